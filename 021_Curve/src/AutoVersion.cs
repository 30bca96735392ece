/*
 * Holds the build stamp as a compile-time string constant, and the class has no other state.
 */
using System;

namespace Curve
{
    public class AutoVersion
    {
        public const String BUILD_DATA = "2025.01.23";

        public AutoVersion()
        {
        }
    }
}
