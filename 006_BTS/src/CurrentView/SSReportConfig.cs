using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Nda.Curve;
using Newtonsoft.Json;

namespace BTS.CurrentView.QuavilorReport
{
    /// <summary>
    /// 导出报表(LgExportWnd)的导出设置: 导出哪层数据、各层导出的字段、横向/竖向, 存为配置目录下的 SSReportConfig.json
    /// </summary>
    [Serializable]
    public class SSReportConfig
    {
        /// <summary>当前导出的层(循环/工步/记录)</summary>
        public DataType LgExportDataType { get; set; } = DataType.Cycle;
        /// <summary>按通道顺序启动(SEQ_CH)时勾选的各层</summary>
        public List<DataType> ListExprtType { get; set; } = new List<DataType>();
        /// <summary>SEQ_CH 时各层是否竖向导出</summary>
        public Dictionary<DataType, bool> DicExprtTypeVertical { get; set; } = new Dictionary<DataType, bool>();
        /// <summary>竖向导出(其他启动方式各层共用)</summary>
        public bool IsLgExportVertical { get; set; }
        public string LgDefaultExportDir { get; set; } = string.Empty;
        /// <summary>对话框方式时导出全部三层</summary>
        public bool LgExportAllLayer { get; set; }
        public List<AxisType> ListLgExportCycle { get; set; } = new List<AxisType>();
        public List<AxisType> ListLgExportStep { get; set; } = new List<AxisType>();
        public List<AxisType> ListLgExportData { get; set; } = new List<AxisType>();

        private static string FilePath()
        {
            return Path.Combine(Common.BTS.ConfigDir(), "SSReportConfig.json");
        }

        public void Load()
        {
            string file = FilePath();
            if (!File.Exists(file))
            {
                return;
            }
            try
            {
                JsonConvert.PopulateObject(File.ReadAllText(file), this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SSReportConfig.Load " + ex);
            }
        }

        public void Save()
        {
            File.WriteAllText(FilePath(), JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }

    /// <summary>
    /// 导出报表窗口的循环统计设置: 循环方式和统计哪些工步(充电/放电/静置), 存为配置目录下的 SSReportWndConfig.json
    /// </summary>
    [Serializable]
    public class SSReportWndConfig
    {
        public CycleMode LGCycleMode { get; set; } = CycleMode.DefaultCycle;
        public bool LGCCModeChecked { get; set; } = true;
        public bool LGDCModeChecked { get; set; } = true;
        public bool LGRestModeChecked { get; set; } = true;

        /// <summary>该类型的工步在统计之内(充电、放电, 其余按静置)</summary>
        public bool IsLgModeChecked(StepType.type t)
        {
            if (StepType.IsCharge(t))
            {
                return LGCCModeChecked;
            }
            if (StepType.IsDisCharge(t))
            {
                return LGDCModeChecked;
            }
            return LGRestModeChecked;
        }

        private static string FilePath()
        {
            return Path.Combine(Common.BTS.ConfigDir(), "SSReportWndConfig.json");
        }

        public void Load()
        {
            string file = FilePath();
            if (!File.Exists(file))
            {
                return;
            }
            try
            {
                JsonConvert.PopulateObject(File.ReadAllText(file), this);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SSReportWndConfig.Load " + ex);
            }
        }

        public void Save()
        {
            File.WriteAllText(FilePath(), JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
