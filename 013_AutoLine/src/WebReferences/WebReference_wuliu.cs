// 服务引用 WebReference_wuliu: 大物流(WMS)的 HCService (.NET asmx 服务), 库位查询、放料完成、测试完成、封通道、托盘电池列表.
// 写自调用者 (AutoLine.WaitStart/CoolDataAndPutTray/WmsLocation); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_wuliu
{
    /// <summary>
    /// 大物流服务
    /// </summary>
    public class HCService : HCServiceSeal<LocationInfo, LocationPutTrayInfo, Status, DummyCellListForSealChannel, CellListForTray>
    {
    }

    /// <summary>
    /// HCService 的调用: 库位查询、放料、测试完成 (wuliu/L48/New 三个服务引用接口相同, 各回各自的数据类)
    /// </summary>
    public abstract class HCServiceBase<TLocationInfo, TPutTrayInfo, TStatus> : SoapHttpClient
    {
        protected HCServiceBase()
            : base(true)
        {
        }

        /// <summary>
        /// 查询库位状态
        /// </summary>
        public TLocationInfo SelectLocationInfo(string Zone, int RowNo, int ColNo, int LayerNo)
        {
            // Args keeps this order. For example, Zone "A", RowNo 2 becomes
            // <m:Zone>A</m:Zone><m:RowNo>2</m:RowNo>, and the ints are written with the invariant
            // culture.
            return Result<TLocationInfo>(Call("SelectLocationInfo", Args("Zone", Zone, "RowNo", RowNo, "ColNo", ColNo, "LayerNo", LayerNo)));
        }

        /// <summary>
        /// 取库位上放好的托盘
        /// </summary>
        public TPutTrayInfo CompletePutTray(string Zone, int RowNo, int ColNo, int LayerNo)
        {
            return Result<TPutTrayInfo>(Call("CompletePutTray", Args("Zone", Zone, "RowNo", RowNo, "ColNo", ColNo, "LayerNo", LayerNo)));
        }

        /// <summary>
        /// 放料完成通知
        /// </summary>
        public TStatus NoticePutTray(string Zone, int RowNo, int ColNo, int LayerNo, int StatusCode, int TrayType, string StrMsg)
        {
            // A null StrMsg or Zone is left out of the request rather than sent empty.
            return Result<TStatus>(Call("NoticePutTray", Args("Zone", Zone, "RowNo", RowNo, "ColNo", ColNo, "LayerNo", LayerNo,
                "StatusCode", StatusCode, "TrayType", TrayType, "StrMsg", StrMsg)));
        }

        /// <summary>
        /// 测试完成通知
        /// </summary>
        public TStatus TestOperateFinished(string Zone, int RowNo, int ColNo, int LayerNo, string TrayCode, int TrayType)
        {
            // Result takes the first child of the response, the TestOperateFinishedResult element,
            // or default(TStatus) if there is none.
            return Result<TStatus>(Call("TestOperateFinished", Args("Zone", Zone, "RowNo", RowNo, "ColNo", ColNo, "LayerNo", LayerNo,
                "TrayCode", TrayCode, "TrayType", TrayType)));
        }
    }

    /// <summary>
    /// HCService 的调用, 另有封通道和托盘电池列表 (wuliu 与 L48)
    /// </summary>
    public abstract class HCServiceSeal<TLocationInfo, TPutTrayInfo, TStatus, TSeal, TCells> : HCServiceBase<TLocationInfo, TPutTrayInfo, TStatus>
    {
        /// <summary>
        /// 锁定电池后封通道
        /// </summary>
        public TSeal SealChannel(string Zone, string TrayCode)
        {
            // Only Zone and TrayCode are sent; there is no row, column or layer.
            return Result<TSeal>(Call("SealChannel", Args("Zone", Zone, "TrayCode", TrayCode)));
        }

        /// <summary>
        /// 库位上扎针电池的参数
        /// </summary>
        public TCells getWmsCellListByTrayId(string Zone, string TrayCode)
        {
            return Result<TCells>(Call("getWmsCellListByTrayId", Args("Zone", Zone, "TrayCode", TrayCode)));
        }
    }

    /// <summary>
    /// 调用结果: Code 为 0 表示成功
    /// </summary>
    public class Status
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    public class LocationInfo
    {
        /// <summary>
        /// asmx wraps the array in one EachLocationInfo element whose children share the type name,
        /// so ReadArray unwraps it.
        /// </summary>
        public EachLocationInfo[] EachLocationInfo { get; set; }
        public Status Status { get; set; }
    }

    /// <summary>
    /// 一个库位: 区域, 排, 列, 层, 库位标记(0-否, 1-是), 库位状态
    /// </summary>
    public class EachLocationInfo
    {
        public string Zone { get; set; }
        public int row { get; set; }
        public int col { get; set; }
        public int layerNo { get; set; }
        public int LocationFlag { get; set; }
        public int LocationState { get; set; }
    }

    public class LocationPutTrayInfo
    {
        public TrayInfo TrayInfo { get; set; }
        public Status Status { get; set; }
    }

    public class TrayInfo
    {
        public string oprationType { get; set; }
        public string trayCode { get; set; }
    }

    public class DummyCellListForSealChannel
    {
        public Status Status { get; set; }
    }

    public class CellListForTray
    {
        /// <summary>
        /// The Result wrapper holds CellList children, which ReadArray unwraps into one item per
        /// cell.
        /// </summary>
        public CellList[] Result { get; set; }
        public Status Status { get; set; }
    }

    /// <summary>
    /// 托盘上的一个电池: 位置(通道序号), 电压时间
    /// </summary>
    public class CellList
    {
        /// <summary>
        /// A missing element leaves the value at 0.
        /// </summary>
        public int Position { get; set; }
        public int VoltageTime { get; set; }
    }
}
