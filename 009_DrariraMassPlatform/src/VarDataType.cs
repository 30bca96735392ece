/*
 * Variable data types; with no explicit values, members number from 0 in listed order.
 */
namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 变量数据类型
    /// </summary>
    public enum VarDataType
    {
        Force1,
        Force2,
        Force3,
        Force4,
        Force5,
        Force6,
        DistanceDispl,
        DistanceExtensometer,
        DistanceTigenthDispl,
    }
}
