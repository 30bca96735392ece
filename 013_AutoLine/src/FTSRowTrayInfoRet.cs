namespace AutoLine
{
    /// <summary>
    /// FTS getTrayInfoByRow 的应答: 与按库位查询同样的 JSON (statusCode, statusMessage, containers)
    /// </summary>
    public class FTSRowTrayInfoRet : FTSLocatRet
    {
    }
}
