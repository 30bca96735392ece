/*
 * Names a register and lists its bit registers, whose order sets the global variable numbering.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Register
    {
        public List<BitRegister> listBit = new List<BitRegister>();
        public string Name;
    }
}
