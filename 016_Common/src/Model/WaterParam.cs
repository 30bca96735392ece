/*
 * Declares an empty class with no fields, properties or methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class WaterParam
    {
    }
}
