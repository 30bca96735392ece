namespace WCFManager
{
    /// <summary>
    /// 批发Mes接口打开程序: the line controller keeps one instance (AutoLine.BatMesHelperIns) handed to it by its owner
    /// </summary>
    public class BatMesHelper
    {
    }
}
