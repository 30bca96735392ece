/*
 * Holds five environment readings as plain strings, and nothing here parses or checks their
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class EnvironmentParam
    {
        public string Temp;
        public string Flow;
        public string Press;
        public string AirPress;
        public string Bar;
    }
}
