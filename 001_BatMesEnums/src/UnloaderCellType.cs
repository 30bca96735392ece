/*
 * Two directions, In and Out, numbered from 1, so default zero names neither.
 */
namespace BatMes.Enums
{
    public enum UnloaderCellType
    {
        In = 1,
        Out = 2
    }
}
