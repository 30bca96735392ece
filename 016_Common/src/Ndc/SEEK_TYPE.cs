namespace Common.Ndc
{
    /// <summary>
    /// NdcFile.Seek 的数据类别 (作 nKey): 层数据即主数据记录 (0), 项数据 (1)
    /// </summary>
    public enum SEEK_TYPE
    {
        SEEK_TYPE_LAYER_DATA = 0,
        SEEK_TYPE_ITEM_DATA = 1,
    }
}
