/*
 * Two units, MV and V, numbered from 1, so default zero matches neither.
 */
namespace BatMes.Enums
{
    public enum VolUnit
    {
        MV = 1,
        V = 2,
    }
}
