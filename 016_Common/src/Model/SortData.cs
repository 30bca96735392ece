/*
 * Carries one channel's identity and its test results for sorting and grouping. The constructor
 * copies the identity from a Channel. The result fields start at their defaults: 0 for numbers and
 * empty strings for table names.
 */
namespace Common
{
    /// <summary>
    /// 分选/配组中一个通道的测试数据(从服务器数据库查出)
    /// </summary>
    public class SortData : ChlBase
    {
        /// <summary>
        /// Copies only the identity and the server address. TestID, table names and all measured
        /// values stay at their defaults until set.
        /// </summary>
        public SortData(Channel chl)
        {
            DevType = chl.DevType;
            DevID = chl.DevID;
            UnitID = chl.UnitID;
            ChlID = chl.ChlID;
            UnitIDDisplay = chl.UnitIDDisplay;
            ChlIDDisplay = chl.ChlIDDisplay;
            SvrIP = chl.SvrIP;
        }

        public string SvrIP;
        /// <summary>最后一次测试</summary>
        public uint TestID;
        /// <summary>测试的明细表名</summary>
        public string FirstTable = string.Empty;
        public string SecondTable = string.Empty;
        /// <summary>测试的电流量程</summary>
        public float CurrRange;

        public double ChgCap;
        public float ChgCapRange;
        public double DchgCap;
        public float DchgCapRange;
        public double DchgTime;
        /// <summary>放电容量所在工步(中值电压在这个工步的记录中找)</summary>
        public uint DchgCapSeqID;
        public int DchgCapCycleID;
        public int DchgCapStepID;

        public double PlatCap1;
        public double PlatCap2;
        public double PlatCap3;
        public float PlatRange1;
        public float PlatRange2;
        public float PlatRange3;
        public double PlatTime1;
        public double PlatTime2;
        public double PlatTime3;

        public double OpenVolt;
        public double MidVolt;
        public double EndVolt;
        public double RecveryVolt;
        public double CcchgTime;
        public double ChgdchgEfficiency;
        /// <summary>容量保持率(CapSort.type.FailureCapRate / StdDev)</summary>
        public double StdDev;

        /// <summary>
        /// 设备-单元-通道
        /// </summary>
        public string devUnitChl_ID_ToString()
        {
            // Uses the internal IDs, not the display IDs. For example, DevID 1, UnitID 2 and ChlID
            // 3 give "1-2-3".
            return string.Format("{0}-{1}-{2}", DevID, UnitID, ChlID);
        }
    }
}
