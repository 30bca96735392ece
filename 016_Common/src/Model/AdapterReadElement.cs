/*
 * One adapter read element keyed by GloIndex; Clone makes a shallow copy through MemberwiseClone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterReadElement
    {
        public int GloIndex;
        public AdapterReadElement Clone()
        {
            return (AdapterReadElement)MemberwiseClone();
        }
    }
}
