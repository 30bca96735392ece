/*
 * A value text tagged by a type enum that declares no members, so T stays at its default of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CVStepItem
    {
        public enum type
        {
        }
        public CVStepItem.type T;
        public string Value;
    }
}
