using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 系统配置: 语言、视图、右键菜单、显示项, 以及系统设置 sysSet.
    /// 存为 ini 文件(SysConfigParam.iconf, BuildTestConfig.iconf, BTSDAConfig.iconf):
    /// 节 SysConfigParam 存本类的属性(language 为语言的数值), 节 SystemSet 存 sysSet
    /// </summary>
    [Serializable]
    public partial class SysConfigParam
    {
        /// <summary>
        /// 本类属性所在的节
        /// </summary>
        public const string SysConfigParamApp = "SysConfigParam";

        /// <summary>
        /// sysSet 所在的节
        /// </summary>
        public const string SystemSetApp = "SystemSet";

        /// <summary>
        /// 通道右键菜单项
        /// </summary>
        public enum RightMenuType
        {
            None = 0,
            禁止未调零继续 = 1,
            ManuRetestUseSelectStep = 2,
            ManuStopWithResult = 3,
            GotoFirstStep = 4,
            QueryBarcode = 5,
            ExportCoolData = 6,
            RemoveBoard = 7,
            DoubleBoard = 8,
            Liquunfill = 9,
            ChrBtsBack = 10,
            ShowBarcodeOperLogAndStep = 11,
            ShowCapVsStepData = 12,
            UnitDistribution = 13,
            CalibrationStope = 14,
            CalibrationStopFix = 15,
            ListDisplay_Report = 16,
            ListDisplay_Rss = 17,
            ListDisplay_DCIR = 18,
            ListDisplay_CurveCompare = 19,
            ListDisplay_BCOReport = 20,
            ListDisplay_GFReport = 21,
            ListDisplay_CustomReport = 22,
            ListDisplay_GeneralReport = 23,
            ListDisplay_LayerReport = 24,
            ListDisplay_HuaChengReport = 25,
            ListDisplay_SimReport = 26,
            ListDisplay_CycleReport = 27,
            ExportReport = 28,
            Rss = 29,
            DCIR = 30,
            DataCompare = 31,
            BCO = 32,
            MutiChannelReport = 33,
            CustomizeReport = 34,
            GeneralReport = 35,
            LayeredReport = 36,
            FormationReport = 37,
            SimulationReport = 38,
            CycleReportReport = 39,
            NetStepStart = 40,
            CycleStart = 41,
            NetStepStop = 42,
            StartAllTest = 43,
            FloorStart = 44,
            StopAllTest = 45,
            Parall = 46,
            FreeParall = 47,
            SetTempBox = 48,
            FreeTempBox = 49,
            Continue = 50,
            Hisview_Continue = 51,
            Hisview_ContinueMult = 52,
            NegativePressureContinue = 53,
            Jump = 54,
            JumpNextStep = 55,
            ChlMove = 56,
            ResetStep = 57,
            ResetBarcode = 58,
            ChlCopy = 59,
            LockChl = 60,
            UnLockChl = 61,
            LightChl = 62,
            UnLightChl = 63,
            ResetAlarm = 64,
            ChlMap = 65,
            AllChlInfo = 66,
            ClearFlag = 67,
            AutoBackup = 68,
            SaveNda = 69,
            SaveExcel = 70,
            SaveNdaPause = 71,
            SaveExcelPause = 72,
            ChlReport = 73,
            CdReport = 74,
            DcirReport = 75,
            TtmReport = 76,
            LifeReport = 77,
            BatReport = 78,
            JmReport = 79,
            NfReport = 80,
            Export = 81,
            DcirView = 82,
            BCO_Report = 83,
            GF_Report = 84,
            CyclePause = 85,
            CurveCompare = 86,
            ViewRss = 87,
            SetUnit = 88,
            ViewLog = 89,
            ViewData = 90,
            SetParallTestPause = 91,
            CancelParallTestPause = 92,
            EnablePreTime = 93,
            CancelPreTime = 94,
            StartMes = 95,
            MBStart = 96,
            BalanceModbusMBStart = 97,
            OldMBStart = 98,
            MBManualStart = 99,
            MBBarcodeStart = 100,
            BmsFrame = 101,
            BmsFrameAllSend = 102,
            StopBmsFrame = 103,
            StopBmsFrameAll = 104,
            DbcGeneral = 105,
            StopCanGeneralData = 106,
            CommonSet = 107,
            CanSendBin = 108,
            CanStopSendRs485Data = 109,
            UndockingDataHistory = 110,
            BarcodeAndPrtCount = 111,
            SmbusCANGeneralSend = 112,
            StopSmbusCANGeneralSend = 113,
            ViewCanBusIndexMap = 114,
            ViewWaterMap = 115,
            ViewPressureMap = 116,
            ViewHeightGuageMap = 117,
            ViewTempModeMap = 118,
            WaterOpen = 119,
            WaterClose = 120,
            OneKeyParall = 121,
            OneKeyFreeParall = 122,
            ViewAuxCanBusIndexMap = 123,
            ME_GetModeData = 124,
            无 = 125,
            Open = 126,
            自动产线控制 = 127,
            自动产线跟踪 = 128,
            自动产线参数 = 129,
            Spector = 130,
            ClickCopy = 131,
            StartSingle = 132,
            StopSingle = 133,
            StartAll = 134,
            StartFloor = 135,
            StopAll = 136,
            ContinueHis = 137,
            ContinueHisMult = 138,
            JumpNext = 139,
            Move = 140,
            CopyChl = 141,
            BoardMap = 142,
            ChlInfo = 143,
            CleaFlag = 144,
            ExportNda = 145,
            ExportExcel = 146,
            ExportNdaPause = 147,
            ExportExcelPause = 148,
            ExportOcvReport = 149,
            ExportDetail = 150,
            ExportOcvDetail = 151,
            ExportLog = 152,
            ExportXlsx = 153,
            ExportJmReport = 154,
            NfExportReport = 155,
            ExportDcIR = 156,
            ExportBco = 157,
            ExportGf = 158,
            ExportCyclePause = 159,
            ExportCurveCompare = 160,
            ExportRss = 161,
            UnitSet = 162,
            ReservePausePoint = 163,
            CancelReservePausePoint = 164,
            EnablePausePreTime = 165,
            CancelPausePreTime = 166,
            StartMES = 167,
            SendBmsData = 168,
            AllSendBmsData = 169,
            SendDbcGeneral = 170,
            StopSendBmsData = 171,
            AllStopSendBmsData = 172,
            StopSendBmsDataOld = 173,
            CanCommonSettings = 174,
            AllSendBmsData485 = 175,
            StopSendBmsData485 = 176,
            ShowDataHistory = 177,
            SetBarcodePrtCount = 178,
            BusIndex_Map = 179,
            WaterMap = 180,
            PressureMap = 181,
            HeightGuageMap = 182,
            TempModeMap = 183,
            AuxCANBusIndex_Map = 184,
            ParalStart = 185,
            FreeParalStart = 186,
            OneKeyParalStart = 187,
            OneKeyFreeParalStart = 188,
            BarcodeStart = 189,
            HisContinue = 190,
            HighMultContinue = 191,
            StepCopy = 192,
            Lock = 193,
            Unlock = 194,
            Light = 195,
            UnLight = 196,
            SetMap = 197,
            BusIndexMap = 198,
            CanInAuxMap = 199,
            ModelBStart = 200,
            ModelBKeyStart = 201,
            ModelBStartSelectStep = 202,
            ModelBBarcodeStart = 203,
            ModelBBarcodeParal = 204,
            QuabeDorNetStepStart = 205,
            DataSaveAsNda = 206,
            DataSaveAsExcel = 207,
            DataSaveAsNdaPause = 208,
            DataSaveAsExcelPause = 209,
            DataSaveAsReport = 210,
            DataSaveAsReportEx = 211,
            DCIRSaveAsReport = 212,
            BCOSaveAsReport = 213,
            SaveAsGF = 214,
            CyclePauseReport = 215,
            AgingSaveAsReport = 216,
            PrSaveAsReport = 217,
            ExSaveAsReport = 218,
            ExceedSaveAsReport = 219,
            HPPCSaveAsReport = 220,
            EISSaveAsReport = 221,
            EISSaveAsReportM2 = 222,
            CCEISSaveAsReport = 223,
            BrasatorMacroTestSaveAsReport = 224,
            ResvPause_Vol = 225,
            ResvPause_Time = 226,
            ResvPause_Rec = 227,
            ResvPause_Park = 228,
            ResvPause_Hum = 229,
            ClearResvPause_Vol = 230,
            ClearResvPause_Time = 231,
            ClearResvPause_Rec = 232,
            ClearResvPause_Park = 233,
            ClearResvPause_Hum = 234,
            SendBmsDataFrame = 235,
            StopBmsDataFrame = 236,
            AllStopBms = 237,
            StopSendDbc = 238,
            SendRs485Bin = 239,
            StopSendRs485 = 240,
            AllSendBin = 241,
            SendSmbusBin = 242,
            StopSendSmbusBin = 243,
            BinDataHistory = 244,
            BarcodePrtCount = 245,
        }

        /// <summary>
        /// 主界面视图
        /// </summary>
        public enum View_Type
        {
            None = 0,
            GroupView = 1,
            MiniCellView = 2,
            SimpleView = 3,
            Row = 4,
            List = 5,
            Card = 6,
            middle = 7,
            small = 8,
            list = 9,
            gradation = 10,
            team = 11,
            BigSmall = 12,
            Middle = 13,
        }

        /// <summary>
        /// 权限模式: 本地/服务器
        /// </summary>
        public enum AuthorityType
        {
            None = 0,
            NetWareSys = 1,
            NetForeSys = 2,
        }

        /// <summary>
        /// 通道图标大小
        /// </summary>
        public enum ChlViewType
        {
            Normal = 0,
        }

        /// <summary>
        /// 测试方式
        /// </summary>
        public static class CTestWay
        {
            public const SystemSet.StartMode TWCheckLearn = SystemSet.StartMode.TWCheckLearn;
        }

        /// <summary>
        /// 日志级别
        /// </summary>
        public enum LogLeaverr
        {
            levelWarining = 0,
        }

        /// <summary>
        /// 右键菜单的快捷键
        /// </summary>
        [Serializable]
        public class ShortCutKey
        {
            public Keys ModifierKeys { get; set; }

            public Keys Key { get; set; }

            /// <summary>
            /// 同一组合键
            /// </summary>
            public bool Equal(ShortCutKey other)
            {
                return other != null && other.ModifierKeys == ModifierKeys && other.Key == Key;
            }

            public override string ToString()
            {
                return ModifierKeys == Keys.None ? Key.ToString() : (ModifierKeys.ToString().Replace(", ", "+") + "+" + Key);
            }
        }

        /// <summary>
        /// 通道右键菜单项
        /// </summary>
        public class ToolStripRightMenuItem : ToolStripMenuItem
        {
            public RightMenuType T { get; set; }

            public Keys ShortKey { get; set; }

            /// <summary>
            /// 按菜单类型和快捷键刷新显示文本
            /// </summary>
            public void Refresh()
            {
                Text = SysConfigParam.Text(T);
                ShortcutKeyDisplayString = ShortKey == Keys.None ? string.Empty : ShortKey.ToString();
            }
        }

        /// <summary>
        /// 所有右键菜单项(菜单按此顺序生成, 父项在子项之前)
        /// </summary>
        public static readonly List<RightMenuType> AllRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.禁止未调零继续, RightMenuType.ManuRetestUseSelectStep, RightMenuType.ManuStopWithResult, RightMenuType.GotoFirstStep, RightMenuType.QueryBarcode,
            RightMenuType.ExportCoolData, RightMenuType.RemoveBoard, RightMenuType.DoubleBoard, RightMenuType.Liquunfill, RightMenuType.ChrBtsBack,
            RightMenuType.ShowBarcodeOperLogAndStep, RightMenuType.ShowCapVsStepData, RightMenuType.UnitDistribution, RightMenuType.CalibrationStope, RightMenuType.CalibrationStopFix,
            RightMenuType.ListDisplay_Report, RightMenuType.ListDisplay_Rss, RightMenuType.ListDisplay_DCIR, RightMenuType.ListDisplay_CurveCompare, RightMenuType.ListDisplay_BCOReport,
            RightMenuType.ListDisplay_GFReport, RightMenuType.ListDisplay_CustomReport, RightMenuType.ListDisplay_GeneralReport, RightMenuType.ListDisplay_LayerReport, RightMenuType.ListDisplay_HuaChengReport,
            RightMenuType.ListDisplay_SimReport, RightMenuType.ListDisplay_CycleReport, RightMenuType.ExportReport, RightMenuType.Rss, RightMenuType.DCIR,
            RightMenuType.DataCompare, RightMenuType.BCO, RightMenuType.MutiChannelReport, RightMenuType.CustomizeReport, RightMenuType.GeneralReport,
            RightMenuType.LayeredReport, RightMenuType.FormationReport, RightMenuType.SimulationReport, RightMenuType.CycleReportReport, RightMenuType.NetStepStart,
            RightMenuType.CycleStart, RightMenuType.NetStepStop, RightMenuType.StartAllTest, RightMenuType.FloorStart, RightMenuType.StopAllTest,
            RightMenuType.Parall, RightMenuType.FreeParall, RightMenuType.SetTempBox, RightMenuType.FreeTempBox, RightMenuType.Continue,
            RightMenuType.Hisview_Continue, RightMenuType.Hisview_ContinueMult, RightMenuType.NegativePressureContinue, RightMenuType.Jump, RightMenuType.JumpNextStep,
            RightMenuType.ChlMove, RightMenuType.ResetStep, RightMenuType.ResetBarcode, RightMenuType.ChlCopy, RightMenuType.LockChl,
            RightMenuType.UnLockChl, RightMenuType.LightChl, RightMenuType.UnLightChl, RightMenuType.ResetAlarm, RightMenuType.ChlMap,
            RightMenuType.AllChlInfo, RightMenuType.ClearFlag, RightMenuType.AutoBackup, RightMenuType.SaveNda, RightMenuType.SaveExcel,
            RightMenuType.SaveNdaPause, RightMenuType.SaveExcelPause, RightMenuType.ChlReport, RightMenuType.CdReport, RightMenuType.DcirReport,
            RightMenuType.TtmReport, RightMenuType.LifeReport, RightMenuType.BatReport, RightMenuType.JmReport, RightMenuType.NfReport,
            RightMenuType.Export, RightMenuType.DcirView, RightMenuType.BCO_Report, RightMenuType.GF_Report, RightMenuType.CyclePause,
            RightMenuType.CurveCompare, RightMenuType.ViewRss, RightMenuType.SetUnit, RightMenuType.ViewLog, RightMenuType.ViewData,
            RightMenuType.SetParallTestPause, RightMenuType.CancelParallTestPause, RightMenuType.EnablePreTime, RightMenuType.CancelPreTime, RightMenuType.StartMes,
            RightMenuType.MBStart, RightMenuType.BalanceModbusMBStart, RightMenuType.OldMBStart, RightMenuType.MBManualStart, RightMenuType.MBBarcodeStart,
            RightMenuType.BmsFrame, RightMenuType.BmsFrameAllSend, RightMenuType.StopBmsFrame, RightMenuType.StopBmsFrameAll, RightMenuType.DbcGeneral,
            RightMenuType.StopCanGeneralData, RightMenuType.CommonSet, RightMenuType.CanSendBin, RightMenuType.CanStopSendRs485Data, RightMenuType.UndockingDataHistory,
            RightMenuType.BarcodeAndPrtCount, RightMenuType.SmbusCANGeneralSend, RightMenuType.StopSmbusCANGeneralSend, RightMenuType.ViewCanBusIndexMap, RightMenuType.ViewWaterMap,
            RightMenuType.ViewPressureMap, RightMenuType.ViewHeightGuageMap, RightMenuType.ViewTempModeMap, RightMenuType.WaterOpen, RightMenuType.WaterClose,
            RightMenuType.OneKeyParall, RightMenuType.OneKeyFreeParall, RightMenuType.ViewAuxCanBusIndexMap, RightMenuType.ME_GetModeData, RightMenuType.Open,
            RightMenuType.自动产线控制, RightMenuType.自动产线跟踪, RightMenuType.自动产线参数, RightMenuType.ClickCopy, RightMenuType.StartSingle,
            RightMenuType.StopSingle, RightMenuType.StartAll, RightMenuType.StartFloor, RightMenuType.StopAll, RightMenuType.ContinueHis,
            RightMenuType.ContinueHisMult, RightMenuType.JumpNext, RightMenuType.Move, RightMenuType.CopyChl, RightMenuType.BoardMap,
            RightMenuType.ChlInfo, RightMenuType.CleaFlag, RightMenuType.ExportNda, RightMenuType.ExportExcel, RightMenuType.ExportNdaPause,
            RightMenuType.ExportExcelPause, RightMenuType.ExportOcvReport, RightMenuType.ExportDetail, RightMenuType.ExportOcvDetail, RightMenuType.ExportLog,
            RightMenuType.ExportXlsx, RightMenuType.ExportJmReport, RightMenuType.NfExportReport, RightMenuType.ExportDcIR, RightMenuType.ExportBco,
            RightMenuType.ExportGf, RightMenuType.ExportCyclePause, RightMenuType.ExportCurveCompare, RightMenuType.ExportRss, RightMenuType.UnitSet,
            RightMenuType.ReservePausePoint, RightMenuType.CancelReservePausePoint, RightMenuType.EnablePausePreTime, RightMenuType.CancelPausePreTime, RightMenuType.StartMES,
            RightMenuType.SendBmsData, RightMenuType.AllSendBmsData, RightMenuType.SendDbcGeneral, RightMenuType.StopSendBmsData, RightMenuType.AllStopSendBmsData,
            RightMenuType.StopSendBmsDataOld, RightMenuType.CanCommonSettings, RightMenuType.AllSendBmsData485, RightMenuType.StopSendBmsData485, RightMenuType.ShowDataHistory,
            RightMenuType.SetBarcodePrtCount, RightMenuType.BusIndex_Map, RightMenuType.WaterMap, RightMenuType.PressureMap, RightMenuType.HeightGuageMap,
            RightMenuType.TempModeMap, RightMenuType.AuxCANBusIndex_Map,
            RightMenuType.ParalStart, RightMenuType.FreeParalStart, RightMenuType.OneKeyParalStart, RightMenuType.OneKeyFreeParalStart, RightMenuType.BarcodeStart,
            RightMenuType.HisContinue, RightMenuType.HighMultContinue, RightMenuType.StepCopy, RightMenuType.Lock, RightMenuType.Unlock,
            RightMenuType.Light, RightMenuType.UnLight, RightMenuType.SetMap, RightMenuType.BusIndexMap, RightMenuType.CanInAuxMap,
            RightMenuType.ModelBStart, RightMenuType.ModelBKeyStart, RightMenuType.ModelBStartSelectStep, RightMenuType.ModelBBarcodeStart, RightMenuType.ModelBBarcodeParal,
            RightMenuType.QuabeDorNetStepStart, RightMenuType.DataSaveAsNda, RightMenuType.DataSaveAsExcel, RightMenuType.DataSaveAsNdaPause, RightMenuType.DataSaveAsExcelPause,
            RightMenuType.DataSaveAsReport, RightMenuType.DataSaveAsReportEx, RightMenuType.DCIRSaveAsReport, RightMenuType.BCOSaveAsReport, RightMenuType.SaveAsGF,
            RightMenuType.CyclePauseReport, RightMenuType.AgingSaveAsReport, RightMenuType.PrSaveAsReport, RightMenuType.ExSaveAsReport, RightMenuType.ExceedSaveAsReport,
            RightMenuType.HPPCSaveAsReport, RightMenuType.EISSaveAsReport, RightMenuType.EISSaveAsReportM2, RightMenuType.CCEISSaveAsReport, RightMenuType.BrasatorMacroTestSaveAsReport,
            RightMenuType.ResvPause_Vol, RightMenuType.ResvPause_Time, RightMenuType.ResvPause_Rec, RightMenuType.ResvPause_Park, RightMenuType.ResvPause_Hum,
            RightMenuType.ClearResvPause_Vol, RightMenuType.ClearResvPause_Time, RightMenuType.ClearResvPause_Rec, RightMenuType.ClearResvPause_Park, RightMenuType.ClearResvPause_Hum,
            RightMenuType.SendBmsDataFrame, RightMenuType.StopBmsDataFrame, RightMenuType.AllStopBms, RightMenuType.StopSendDbc, RightMenuType.SendRs485Bin,
            RightMenuType.StopSendRs485, RightMenuType.AllSendBin, RightMenuType.SendSmbusBin, RightMenuType.StopSendSmbusBin, RightMenuType.BinDataHistory,
            RightMenuType.BarcodePrtCount,
        };

        /// <summary>
        /// 默认显示的右键菜单: 全部
        /// </summary>
        public static readonly List<RightMenuType> DefaultRigthMenuType = new List<RightMenuType>(AllRigthMenuType);

        /// <summary>
        /// 查询模式的右键菜单: 只看数据和导出的菜单项
        /// </summary>
        public static readonly List<RightMenuType> InquireRigthMenuType = AllRigthMenuType.FindAll(t => IsInquireMenu(t));

        /// <summary>
        /// LG 模式的右键菜单
        /// </summary>
        public static readonly List<RightMenuType> LgRigthMenuType = new List<RightMenuType>(AllRigthMenuType);

        /// <summary>
        /// 自动线模式的右键菜单: 自动产线控制/跟踪/参数
        /// </summary>
        public static readonly List<RightMenuType> AutoLineRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.自动产线控制, RightMenuType.自动产线跟踪, RightMenuType.自动产线参数,
        };

        /// <summary>
        /// 有子菜单的菜单项 -> 子项
        /// </summary>
        public static readonly Dictionary<RightMenuType, List<RightMenuType>> AllSubRightMenuType = new Dictionary<RightMenuType, List<RightMenuType>>
        {
            { RightMenuType.ExportReport, new List<RightMenuType>
                {
                    RightMenuType.ListDisplay_Report, RightMenuType.ListDisplay_Rss, RightMenuType.ListDisplay_DCIR, RightMenuType.ListDisplay_CurveCompare, RightMenuType.ListDisplay_BCOReport,
                    RightMenuType.ListDisplay_GFReport, RightMenuType.ListDisplay_CustomReport, RightMenuType.ListDisplay_GeneralReport, RightMenuType.ListDisplay_LayerReport, RightMenuType.ListDisplay_HuaChengReport,
                    RightMenuType.ListDisplay_SimReport, RightMenuType.ListDisplay_CycleReport,
                }
            },
        };

        /// <summary>
        /// 子菜单项 -> 父项
        /// </summary>
        public static readonly Dictionary<RightMenuType, RightMenuType> ParentRigthMenuTable = BuildParentTable();

        /// <summary>
        /// 默认视图
        /// </summary>
        public static readonly List<View_Type> DefaultViewType = new List<View_Type> { View_Type.Row, View_Type.List, View_Type.Card };

        /// <summary>
        /// 查询模式的默认视图
        /// </summary>
        public static readonly List<View_Type> DefaultInquireViewType = new List<View_Type> { View_Type.List };

        static Dictionary<RightMenuType, RightMenuType> BuildParentTable()
        {
            Dictionary<RightMenuType, RightMenuType> dic = new Dictionary<RightMenuType, RightMenuType>();
            foreach (KeyValuePair<RightMenuType, List<RightMenuType>> item in AllSubRightMenuType)
            {
                foreach (RightMenuType t in item.Value)
                {
                    dic[t] = item.Key;
                }
            }
            return dic;
        }

        static bool IsInquireMenu(RightMenuType t)
        {
            string name = t.ToString();
            foreach (string key in new string[] { "Export", "Report", "Rss", "View", "Show", "Info", "Query", "Save", "Compare", "ListDisplay", "DCIR", "BCO", "Log" })
            {
                if (name.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        [IniSpecialAttributes]
        public SystemSet sysSet { get; set; } = new SystemSet();

        [IniJsonSerializeAttributes]
        public SystemUnit SysUnit { get; set; } = new SystemUnit();

        [IniSpecialAttributes]
        public SysConfigParam.Language_Tpye Language { get; set; } = SysConfigParam.Language_Tpye.Chinese;

        [IniConventionalAttributes]
        public Dictionary<string, string> DicDevRemark { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public Dictionary<string, string> DicSvrRemark { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public SysConfigParam.View_Type ViewType { get; set; } = SysConfigParam.View_Type.Row;

        [IniJsonSerializeAttributes]
        public SystemDA SysDA { get; set; } = new SystemDA();

        [IniConventionalAttributes]
        public List<SuspendedTip.type> ListSuspendedType { get; set; } = new List<SuspendedTip.type>();

        [IniConventionalAttributes]
        public SysConfigParam.AuthorityType Authority { get; set; } = SysConfigParam.AuthorityType.None;

        [IniConventionalAttributes]
        public string AuthorityIP { get; set; } = "";

        [IniConventionalAttributes]
        public List<int> ListPrtCode { get; set; } = new List<int>();

        [IniConventionalAttributes]
        public List<ChlViewDisplay.type> ListLargeChlViewDisplay { get; set; } = new List<ChlViewDisplay.type>();

        [IniConventionalAttributes]
        public List<ChlViewDisplay.type> ListBigFinishViewDisplay { get; set; } = new List<ChlViewDisplay.type>();

        [IniConventionalAttributes]
        public List<ChlViewDisplay.type> ListSmallChlViewDisplay { get; set; } = new List<ChlViewDisplay.type>();

        [IniConventionalAttributes]
        public List<string> ListHideSmallAuxParam { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public List<string> ListHideLargeAuxParam { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public int BatterySize { get; set; } = 100;

        [IniConventionalAttributes]
        public int AlarmType { get; set; }

        [IniConventionalAttributes]
        public bool IsBeep { get; set; }

        [IniConventionalAttributes]
        public bool GlobalPrtApplyToAll { get; set; }

        [IniConventionalAttributes]
        public bool AtlPrtApplyToAll { get; set; }

        [IniConventionalAttributes]
        public bool TelletiaPrtApplyToAll { get; set; }

        [IniConventionalAttributes]
        public int MaxAuxCountInSmall { get; set; }

        [IniConventionalAttributes]
        public int MaxAuxCountInSmallPlus { get; set; }

        [IniConventionalAttributes]
        public Dictionary<uint, int> dicLogGrade_voice { get; set; } = new Dictionary<uint, int>();

        [IniConventionalAttributes]
        public Dictionary<int, string> dicgradePath { get; set; } = new Dictionary<int, string>();

        [IniConventionalAttributes]
        public bool AuxDBCShowCommentInLarge { get; set; }

        [IniConventionalAttributes]
        public List<string> AllSvrList { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public bool HideAuxDefaultInLarge { get; set; }

        [IniSpecialAttributes]
        public Font CellFont { get; set; }

        [IniConventionalAttributes]
        public int CellValueHeight { get; set; }

        [IniConventionalAttributes]
        public bool ShowFreeWhenPrt { get; set; }

        [IniConventionalAttributes]
        public List<string> ListFormFlow { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public List<string> ListCapFlow { get; set; } = new List<string>();

        /// <summary>
        /// 检查并补齐配置: 空的集合补默认值
        /// </summary>
        public void Init()
        {
            if (sysSet == null)
            {
                sysSet = new SystemSet();
            }
            sysSet.Init();
            if (SysUnit == null)
            {
                SysUnit = new SystemUnit();
            }
            if (SysDA == null)
            {
                SysDA = new SystemDA();
            }
            SysDA.Init();
            if (CellFont == null)
            {
                CellFont = new Font("宋体", 9);
            }
            if (!sysSet.ListViewType.Contains(ViewType) && sysSet.ListViewType.Count > 0)
            {
                ViewType = sysSet.ListViewType[0];
            }
        }

        /// <summary>
        /// 工步编辑器首次运行时(Version.ini 的 EnableCutoffVoltBuildTest 未置): 打开工步的截止条件检查
        /// </summary>
        public void AddDefaultCutoffVolt()
        {
            // 充电/放电工步必须设截止条件
            sysSet.MustSetCutoffCurrWhenCCCVChg = true;
            sysSet.MustSetCutoffCurrWhenCCCVDCChg = true;
            sysSet.MustSeCutoffCurrWhenCVChg = true;
            sysSet.MustSetCutoffCurrWhenCVDChg = true;
            sysSet.MustSetCutoffCurrWhenPCCCV = true;
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(View_Type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(RightMenuType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向
        /// </summary>
        public static View_Type TextToViewType(string str)
        {
            return EnumText.Parse<View_Type>(str, Text, View_Type.None);
        }

        /// <summary>
        /// Text 的反向
        /// </summary>
        public static RightMenuType TextToRightMenuType(string str)
        {
            return EnumText.Parse<RightMenuType>(str, Text, RightMenuType.None);
        }

        /// <summary>
        /// 视图按钮的图标序号(imageListView 中按视图的顺序)
        /// </summary>
        public static int ViewTypeImage(View_Type t)
        {
            int index = DefaultViewType.IndexOf(t);
            return index < 0 ? 0 : index;
        }

        #region ini

        /// <summary>
        /// 从 ini 文件加载; sysConfig 为 null 时新建. 文件不存在或读错时保留默认值. 返回的配置已 Init
        /// </summary>
        public static SysConfigParam LoadConfigByIni(SysConfigParam sysConfig, string strPath)
        {
            if (sysConfig == null)
            {
                sysConfig = new SysConfigParam();
            }
            try
            {
                if (File.Exists(strPath))
                {
                    IniAttribute.LoadAllConfigParams(strPath);
                    sysConfig = IniAttribute.LoadIniConfig<SysConfigParam>(sysConfig, strPath, SysConfigParamApp, sysConfig.LoadSpecial);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LoadConfigByIni SysConfigParam File Exception:" + ex.ToString());
            }
            sysConfig.Init();
            return sysConfig;
        }

        /// <summary>
        /// 保存到 ini 文件
        /// </summary>
        public static void SaveSysConfig(SysConfigParam sysConfig, string strPath)
        {
            if (sysConfig == null)
            {
                return;
            }
            ComSaveIni.dicPathAndContent?.Clear();
            IniAttribute.SaveIniConfig<SysConfigParam>(sysConfig, strPath, SysConfigParamApp, sysConfig.SaveSpecial);
            ComSaveIni.SaveIni(strPath);
        }

        void LoadSpecial(SysConfigParam sysConfig, PropertyInfo pinfo, string strValue, string strPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.Language))
            {
                // 键 language(ini 的键不分大小写)存语言的数值
                int language;
                if (strValue != null && int.TryParse(strValue.Trim(), out language))
                {
                    sysConfig.Language = (Language_Tpye)language;
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.sysSet))
            {
                sysConfig.sysSet = IniAttribute.LoadIniConfig<SystemSet>(sysConfig.sysSet, strPath, SystemSetApp);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.CellFont))
            {
                float size;
                if (strValue != null && float.TryParse(strValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size) && size > 0)
                {
                    sysConfig.CellFont = new Font("宋体", size);
                }
            }
        }

        void SaveSpecial(SysConfigParam sysConfig, PropertyInfo pinfo, object obj, string strPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.Language))
            {
                // 语言存数值(其他程序按 ReadDocumentsInt("SysConfigParam.iconf", "SysConfigParam", "language") 读)
                ComSaveIni.WriteIniToDic(strPath, SysConfigParamApp, "language", ((int)sysConfig.Language).ToString());
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.sysSet))
            {
                IniAttribute.SaveIniConfig<SystemSet>(sysConfig.sysSet, strPath, SystemSetApp);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.CellFont))
            {
                if (sysConfig.CellFont != null)
                {
                    ComSaveIni.WriteIniToDic(strPath, SysConfigParamApp, pinfo.Name, sysConfig.CellFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        #endregion
    }
}
