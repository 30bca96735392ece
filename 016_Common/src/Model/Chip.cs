/*
 * Groups a named chip with its registers; the list starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Chip
    {
        public List<Register> listReg = new List<Register>();
        public string ChipName;
    }
}
