/*
 * Pairs a FixtureStatus with an integer time index, both set by the constructor and publicly
 * writable.
 */
using Common;

namespace AutoLine
{
    public class OpenCircuitTest
    {
        public FixtureStatus Fix { get; set; }

        public int TimeIndex { get; set; }

        public OpenCircuitTest(FixtureStatus obj, int nIndex)
        {
            Fix = obj;
            TimeIndex = nIndex;
        }

    }
}
