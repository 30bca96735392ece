/*
 * Four levels: un is 0 and the others follow in order as 1 to 3.
 */
namespace Common.Nda.Curve
{
    /// <summary>导出/显示的数据层: 循环层、工步层、详细数据(记录)层</summary>
    public enum DataType
    {
        un = 0,
        Cycle,
        Step,
        Detail,
    }
}
