using Common;

namespace BTS.CurrentView
{
    /// <summary>
    /// 导出报表(LgExportWnd)的任务
    /// </summary>
    public class LgExport
    {
        /// <summary>
        /// 一个通道的导出任务: 通道("设备_单元_通道")、测试、循环范围和测试名(文件名和表名用)
        /// </summary>
        public class TaskParam
        {
            public DevType.type DeviceType { get; set; }
            /// <summary>"设备号_单元号_通道号"(测试迁移后改成迁移到的通道)</summary>
            public string Chl { get; set; } = string.Empty;
            public string TestName { get; set; } = string.Empty;
            /// <summary>0 为通道当前的测试</summary>
            public uint TestID { get; set; }
            /// <summary>起止循环</summary>
            public string From { get; set; } = string.Empty;
            public string To { get; set; } = string.Empty;

            public ushort DevID { get { return ushort.Parse(Part(0)); } }
            public byte UnitID { get { return byte.Parse(Part(1)); } }
            public int ChlID { get { return int.Parse(Part(2)); } }

            /// <summary>任务的键(设备类型、通道和测试)</summary>
            public string Key { get { return string.Format("{0}_{1}_{2}", DeviceType, Chl, TestID); } }

            private string Part(int index)
            {
                string[] parts = Chl.Split('_');
                return index < parts.Length ? parts[index] : "0";
            }
        }
    }
}
