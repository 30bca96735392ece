/*
 * Seven time units ordered from Year down to Millisecond, numbered 1 to 7.
 */
namespace BatMes.Enums
{
    public enum TimeUnit
    {
        Year = 1,
        Month = 2,
        Day = 3,
        Hour = 4,
        Minute = 5,
        Second = 6,
        Millisecond = 7,
    }
}
