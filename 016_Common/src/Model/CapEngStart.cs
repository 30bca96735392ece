/*
 * Holds a starting capacity, a starting energy and a clear value as plain numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CapEngStart
    {
        public double Cap;
        public int Eng;
        public int ClearValue;
    }
}
