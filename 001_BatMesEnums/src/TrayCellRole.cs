/*
 * Two cell orderings, RowFirst and ColumnFirst; an unset value of zero matches neither.
 */
namespace BatMes.Enums
{
    public enum TrayCellRole
    {
        RowFirst = 1,
        ColumnFirst = 2,
    }
}
