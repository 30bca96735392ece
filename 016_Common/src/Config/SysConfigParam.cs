/*
 * Holds the system configuration and its ini persistence, together with the enums and lists that
 * drive the channel right-click menu and the choice of main view. RightMenuType and View_Type give
 * several names to one number, so any spelling of a menu item or view resolves to the same value.
 * The Text helpers return enum names, which the TextTo helpers hand to EnumText.Parse.
 * LoadConfigByIni reads the file into an instance, with LoadSpecial handling the three properties
 * marked IniSpecialAttributes, and always finishes with Init. SaveSysConfig writes through
 * SaveSpecial and ComSaveIni. Static fields that read other static fields are declared after them,
 * because static initializers run in textual order.
 */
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
        /// 通道右键菜单项; 各菜单文件对同一项的不同叫法取同一值(检查用的名字为准), 检查和执行才对得上
        /// </summary>
        public enum RightMenuType
        {
            /// <summary>
            /// None (0) is the fallback passed by TextToRightMenuType.
            /// </summary>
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
            /// <summary>
            /// An enum member may refer to one declared later as long as no cycle forms.
            /// ListDisplay_Report therefore takes DataSaveAsReport's value of 210, and every
            /// ListDisplay_ name here is such an alias.
            /// </summary>
            ListDisplay_Report = DataSaveAsReport,
            ListDisplay_Rss = Rss,
            ListDisplay_DCIR = DCIRSaveAsReport,
            ListDisplay_CurveCompare = CurveCompare,
            ListDisplay_BCOReport = BCOSaveAsReport,
            ListDisplay_GFReport = SaveAsGF,
            ListDisplay_CustomReport = CustomizeReport,
            ListDisplay_GeneralReport = GeneralReport,
            ListDisplay_LayerReport = LayeredReport,
            ListDisplay_HuaChengReport = FormationReport,
            ListDisplay_SimReport = SimulationReport,
            ListDisplay_CycleReport = CycleReportReport,
            /// <summary>
            /// Value 210 now has four names: ListDisplay_Report, ExportReport, ChlReport and
            /// DataSaveAsReport. Enum.ToString may return any one of them, so Text, the menu
            /// caption and IsInquireMenu see whichever name it picks.
            /// </summary>
            ExportReport = DataSaveAsReport,
            /// <summary>
            /// Rss has its own number, 29, and ListDisplay_Rss, ViewRss and ExportRss are other
            /// names for it.
            /// </summary>
            Rss = 29,
            DCIR = DCIRSaveAsReport,
            DataCompare = CurveCompare,
            BCO = BCOSaveAsReport,
            MutiChannelReport = SaveAsGF,
            CustomizeReport = 34,
            GeneralReport = 35,
            LayeredReport = 36,
            FormationReport = 37,
            SimulationReport = 38,
            CycleReportReport = 39,
            NetStepStart = StartSingle,
            CycleStart = 41,
            NetStepStop = StopSingle,
            StartAllTest = StartAll,
            FloorStart = StartFloor,
            StopAllTest = StopAll,
            Parall = ParalStart,
            FreeParall = FreeParalStart,
            SetTempBox = 48,
            FreeTempBox = 49,
            Continue = 50,
            Hisview_Continue = HisContinue,
            Hisview_ContinueMult = HighMultContinue,
            NegativePressureContinue = 53,
            Jump = 54,
            JumpNextStep = JumpNext,
            ChlMove = Move,
            ResetStep = 57,
            ResetBarcode = 58,
            ChlCopy = StepCopy,
            LockChl = Lock,
            UnLockChl = Unlock,
            LightChl = Light,
            UnLightChl = UnLight,
            ResetAlarm = 64,
            ChlMap = SetMap,
            AllChlInfo = ChlInfo,
            ClearFlag = 67,
            AutoBackup = 68,
            SaveNda = DataSaveAsNda,
            SaveExcel = DataSaveAsExcel,
            SaveNdaPause = DataSaveAsNdaPause,
            SaveExcelPause = DataSaveAsExcelPause,
            ChlReport = DataSaveAsReport,
            CdReport = 74,
            DcirReport = 75,
            TtmReport = 76,
            LifeReport = 77,
            BatReport = 78,
            JmReport = ExportJmReport,
            NfReport = NfExportReport,
            Export = 81,
            DcirView = DCIRSaveAsReport,
            BCO_Report = BCOSaveAsReport,
            GF_Report = SaveAsGF,
            CyclePause = CyclePauseReport,
            CurveCompare = 86,
            ViewRss = Rss,
            SetUnit = UnitSet,
            ViewLog = 89,
            ViewData = 90,
            SetParallTestPause = ResvPause_Time,
            CancelParallTestPause = ClearResvPause_Time,
            EnablePreTime = EnablePausePreTime,
            CancelPreTime = CancelPausePreTime,
            StartMes = StartMES,
            MBStart = ModelBStart,
            BalanceModbusMBStart = ModelBBarcodeParal,
            OldMBStart = ModelBStartSelectStep,
            MBManualStart = ModelBKeyStart,
            MBBarcodeStart = ModelBBarcodeStart,
            BmsFrame = SendBmsDataFrame,
            BmsFrameAllSend = AllSendBin,
            StopBmsFrame = StopBmsDataFrame,
            StopBmsFrameAll = AllStopBms,
            DbcGeneral = SendDbcGeneral,
            StopCanGeneralData = StopSendDbc,
            CommonSet = 107,
            CanSendBin = SendRs485Bin,
            CanStopSendRs485Data = StopSendRs485,
            UndockingDataHistory = BinDataHistory,
            BarcodeAndPrtCount = BarcodePrtCount,
            SmbusCANGeneralSend = SendSmbusBin,
            StopSmbusCANGeneralSend = StopSendSmbusBin,
            ViewCanBusIndexMap = BusIndexMap,
            ViewWaterMap = WaterMap,
            ViewPressureMap = PressureMap,
            ViewHeightGuageMap = HeightGuageMap,
            ViewTempModeMap = TempModeMap,
            WaterOpen = 119,
            WaterClose = 120,
            OneKeyParall = OneKeyParalStart,
            OneKeyFreeParall = OneKeyFreeParalStart,
            ViewAuxCanBusIndexMap = CanInAuxMap,
            ME_GetModeData = QuabeDorNetStepStart,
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
            ContinueHis = HisContinue,
            ContinueHisMult = HighMultContinue,
            JumpNext = 139,
            Move = 140,
            CopyChl = StepCopy,
            BoardMap = SetMap,
            ChlInfo = 143,
            CleaFlag = ClearFlag,
            ExportNda = DataSaveAsNda,
            ExportExcel = DataSaveAsExcel,
            ExportNdaPause = DataSaveAsNdaPause,
            ExportExcelPause = DataSaveAsExcelPause,
            ExportOcvReport = 149,
            ExportDetail = 150,
            ExportOcvDetail = 151,
            ExportLog = 152,
            ExportXlsx = 153,
            ExportJmReport = 154,
            NfExportReport = 155,
            ExportDcIR = DCIRSaveAsReport,
            ExportBco = BCOSaveAsReport,
            ExportGf = SaveAsGF,
            ExportCyclePause = CyclePauseReport,
            ExportCurveCompare = CurveCompare,
            ExportRss = Rss,
            UnitSet = 162,
            ReservePausePoint = ResvPause_Time,
            CancelReservePausePoint = ClearResvPause_Time,
            EnablePausePreTime = 165,
            CancelPausePreTime = 166,
            StartMES = 167,
            SendBmsData = SendBmsDataFrame,
            AllSendBmsData = AllSendBin,
            SendDbcGeneral = 170,
            StopSendBmsData = StopBmsDataFrame,
            AllStopSendBmsData = AllStopBms,
            StopSendBmsDataOld = StopSendDbc,
            CanCommonSettings = CommonSet,
            AllSendBmsData485 = SendRs485Bin,
            StopSendBmsData485 = StopSendRs485,
            ShowDataHistory = BinDataHistory,
            SetBarcodePrtCount = BarcodePrtCount,
            BusIndex_Map = BusIndexMap,
            WaterMap = 180,
            PressureMap = 181,
            HeightGuageMap = 182,
            TempModeMap = 183,
            AuxCANBusIndex_Map = CanInAuxMap,
            ParalStart = 185,
            FreeParalStart = 186,
            OneKeyParalStart = 187,
            OneKeyFreeParalStart = 188,
            /// <summary>
            /// BarcodeStart, FloorStart and StartFloor all equal 135, so the three are one menu
            /// value.
            /// </summary>
            BarcodeStart = StartFloor,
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
            /// <summary>
            /// BarcodePrtCount holds the highest value, 245, so an unnumbered member appended after
            /// it would get 246. An unnumbered member inserted right after an alias takes the
            /// alias's target plus one: after ExportReport (210) it would get 211 and collide with
            /// DataSaveAsReportEx.
            /// </summary>
            BarcodePrtCount = 245,
        }

        /// <summary>
        /// 主界面视图; 配置里的叫法 Row/Card/List 和 BigSmall/Middle 是 RefreshView 画的 small/middle/list
        /// </summary>
        public enum View_Type
        {
            /// <summary>
            /// None (0) is the fallback of TextToViewType. It is not in DefaultViewType, so
            /// ViewTypeImage maps it to image 0.
            /// </summary>
            None = 0,
            GroupView = 1,
            MiniCellView = 2,
            SimpleView = 3,
            /// <summary>
            /// Row, List and Card refer to small, list and middle, which are declared below.
            /// Counting BigSmall and Middle, value 7 has three names, value 8 has three and value 9
            /// has two.
            /// </summary>
            Row = small,
            List = list,
            Card = middle,
            middle = 7,
            small = 8,
            list = 9,
            gradation = 10,
            team = 11,
            BigSmall = small,
            Middle = middle,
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
                // A null argument gives false instead of throwing. Both parts must match exactly,
                // so Ctrl+S and Ctrl+Shift+S are not equal.
                return other != null && other.ModifierKeys == ModifierKeys && other.Key == Key;
            }

            public override string ToString()
            {
                // With no modifier the text is just the key, for example "F5". Otherwise the
                // comma-separated flags text is joined with '+': modifiers printed as "Shift,
                // Control" with key S give "Shift+Control+S".
                return ModifierKeys == Keys.None ? Key.ToString() : (ModifierKeys.ToString().Replace(", ", "+") + "+" + Key);
            }
        }

        /// <summary>
        /// 通道右键菜单项
        /// </summary>
        public class ToolStripRightMenuItem : ToolStripMenuItem
        {
            public RightMenuType T { get; set; }

            /// <summary>
            /// Refresh uses ShortKey only to fill ShortcutKeyDisplayString.
            /// </summary>
            public Keys ShortKey { get; set; }

            /// <summary>
            /// 按菜单类型和快捷键刷新显示文本
            /// </summary>
            public void Refresh()
            {
                // The call is qualified with the class name because inside a ToolStripMenuItem the
                // bare name Text resolves to the inherited Text property, not to the static
                // method. The caption is the enum name, so an aliased value shows whichever name
                // Enum.ToString picks.
                Text = SysConfigParam.Text(T);
                // ShortcutKeyDisplayString only changes the text drawn beside the item. Keys.None
                // clears that text instead of showing "None".
                ShortcutKeyDisplayString = ShortKey == Keys.None ? string.Empty : ShortKey.ToString();
            }
        }

        /// <summary>
        /// 所有通道右键菜单项(菜单按此顺序生成, Spector 处为分隔线): 每项在检查(ChlViewRightMenu.OnMenuChlViewOpening)
        /// 和执行(MainFrame/ViewList 的 OnRigthMenu)里都有的那些
        /// </summary>
        public static readonly List<RightMenuType> AllRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.StartSingle, RightMenuType.CycleStart, RightMenuType.StopSingle, RightMenuType.StartAll, RightMenuType.StartFloor, RightMenuType.StopAll,
            RightMenuType.QuabeDorNetStepStart, RightMenuType.StartMES, RightMenuType.ModelBStart, RightMenuType.ModelBKeyStart, RightMenuType.ModelBStartSelectStep,
            RightMenuType.ModelBBarcodeStart, RightMenuType.ModelBBarcodeParal, RightMenuType.Spector,
            RightMenuType.Continue, RightMenuType.HisContinue, RightMenuType.HighMultContinue, RightMenuType.NegativePressureContinue, RightMenuType.Jump, RightMenuType.JumpNext,
            RightMenuType.ResetStep, RightMenuType.Move, RightMenuType.StepCopy, RightMenuType.ResetBarcode, RightMenuType.ResvPause_Time, RightMenuType.ClearResvPause_Time,
            RightMenuType.EnablePausePreTime, RightMenuType.CancelPausePreTime, RightMenuType.Spector,
            RightMenuType.Lock, RightMenuType.Unlock, RightMenuType.Light, RightMenuType.UnLight, RightMenuType.ResetAlarm, RightMenuType.ClearFlag,
            RightMenuType.ParalStart, RightMenuType.FreeParalStart, RightMenuType.OneKeyParalStart, RightMenuType.OneKeyFreeParalStart, RightMenuType.SetTempBox, RightMenuType.FreeTempBox, RightMenuType.Spector,
            RightMenuType.SetMap, RightMenuType.BusIndexMap, RightMenuType.CanInAuxMap, RightMenuType.WaterMap, RightMenuType.PressureMap, RightMenuType.HeightGuageMap,
            RightMenuType.TempModeMap, RightMenuType.WaterOpen, RightMenuType.WaterClose, RightMenuType.Spector,
            RightMenuType.ChlInfo, RightMenuType.AutoBackup, RightMenuType.DataSaveAsNda, RightMenuType.DataSaveAsExcel, RightMenuType.DataSaveAsNdaPause, RightMenuType.DataSaveAsExcelPause,
            RightMenuType.DataSaveAsReport, RightMenuType.ExportOcvReport, RightMenuType.ExportDetail, RightMenuType.ExportOcvDetail, RightMenuType.ExportLog, RightMenuType.ExportXlsx,
            RightMenuType.CdReport, RightMenuType.DcirReport, RightMenuType.TtmReport, RightMenuType.LifeReport, RightMenuType.BatReport, RightMenuType.ExportJmReport, RightMenuType.NfExportReport,
            RightMenuType.Export, RightMenuType.DCIRSaveAsReport, RightMenuType.BCOSaveAsReport, RightMenuType.SaveAsGF, RightMenuType.CyclePauseReport, RightMenuType.CurveCompare,
            RightMenuType.Rss, RightMenuType.UnitSet, RightMenuType.ViewLog, RightMenuType.ViewData, RightMenuType.BarcodePrtCount, RightMenuType.Spector,
            RightMenuType.SendBmsDataFrame, RightMenuType.AllSendBin, RightMenuType.StopBmsDataFrame, RightMenuType.AllStopBms, RightMenuType.SendDbcGeneral, RightMenuType.StopSendDbc,
            RightMenuType.CommonSet, RightMenuType.SendRs485Bin, RightMenuType.StopSendRs485, RightMenuType.SendSmbusBin, RightMenuType.StopSendSmbusBin, RightMenuType.BinDataHistory,
        };

        /// <summary>
        /// 默认显示的右键菜单: 通道的常用操作(一屏放得下), 另加历史页的报表菜单
        /// </summary>
        public static readonly List<RightMenuType> DefaultRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.StartSingle, RightMenuType.StopSingle, RightMenuType.StartAll, RightMenuType.StopAll,
            RightMenuType.Continue, RightMenuType.ResvPause_Time, RightMenuType.Jump, RightMenuType.ResetStep, RightMenuType.Move, RightMenuType.StepCopy,
            RightMenuType.Lock, RightMenuType.Unlock, RightMenuType.Light, RightMenuType.UnLight, RightMenuType.ResetAlarm, RightMenuType.ClearFlag, RightMenuType.ParalStart, RightMenuType.FreeParalStart,
            RightMenuType.SetMap, RightMenuType.BusIndexMap, RightMenuType.WaterMap, RightMenuType.PressureMap,
            RightMenuType.ChlInfo, RightMenuType.DataSaveAsNda, RightMenuType.DataSaveAsExcel, RightMenuType.DataSaveAsReport, RightMenuType.CurveCompare, RightMenuType.ViewLog,
            RightMenuType.SendBmsDataFrame, RightMenuType.StopBmsDataFrame, RightMenuType.SendSmbusBin, RightMenuType.BinDataHistory,
        };

        /// <summary>
        /// 查询模式的右键菜单: 只看数据和导出的菜单项
        /// </summary>
        public static readonly List<RightMenuType> InquireRigthMenuType = AllRigthMenuType.FindAll(t => IsInquireMenu(t));

        /// <summary>
        /// LG 模式的右键菜单
        /// </summary>
        public static readonly List<RightMenuType> LgRigthMenuType = new List<RightMenuType>(DefaultRigthMenuType);

        /// <summary>
        /// 自动线模式的右键菜单: 自动产线控制/跟踪/参数
        /// </summary>
        public static readonly List<RightMenuType> AutoLineRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.自动产线控制, RightMenuType.自动产线跟踪, RightMenuType.自动产线参数,
        };

        /// <summary>
        /// 有子菜单的菜单项 -> 子项(代码里没有哪一项带子项)
        /// </summary>
        public static readonly Dictionary<RightMenuType, List<RightMenuType>> AllSubRightMenuType = new Dictionary<RightMenuType, List<RightMenuType>>();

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

        /// <summary>
        /// This method reads AllSubRightMenuType, which is declared above ParentRigthMenuTable and
        /// so is initialized first. Moving that field below would leave it null when this method
        /// runs. Because the dictionary is empty, the table built here is empty too.
        /// </summary>
        static Dictionary<RightMenuType, RightMenuType> BuildParentTable()
        {
            Dictionary<RightMenuType, RightMenuType> dic = new Dictionary<RightMenuType, RightMenuType>();
            foreach (KeyValuePair<RightMenuType, List<RightMenuType>> item in AllSubRightMenuType)
            {
                foreach (RightMenuType t in item.Value)
                {
                    // The indexer overwrites instead of throwing, so a child listed under two
                    // parents keeps the last parent in dictionary order.
                    dic[t] = item.Key;
                }
            }
            return dic;
        }

        /// <summary>
        /// Builds InquireRigthMenuType: an item qualifies when its name contains any of the
        /// keywords, ignoring case.
        /// </summary>
        static bool IsInquireMenu(RightMenuType t)
        {
            // The name comes from Enum.ToString, so for aliased values the chosen name decides the
            // result. BinDataHistory (244) is also named ShowDataHistory, which contains "Show",
            // and BusIndexMap (198) is also named ViewCanBusIndexMap, which contains "View";
            // whether such items count as inquiry items depends on which name ToString returns.
            string name = t.ToString();
            foreach (string key in new string[] { "Export", "Report", "Rss", "View", "Show", "Info", "Query", "Save", "Compare", "ListDisplay", "DCIR", "BCO", "Log" })
            {
                // Examples: DataSaveAsNda matches "Save", ChlInfo matches "Info" and ViewLog
                // matches "View". StartSingle, Lock and UnitSet match nothing and stay out of the
                // inquiry menu.
                if (name.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One of the three properties marked IniSpecialAttributes, together with Language and
        /// CellFont; LoadSpecial and SaveSpecial each have a branch for it.
        /// </summary>
        [IniSpecialAttributes]
        public SystemSet sysSet { get; set; } = new SystemSet();

        [IniJsonSerializeAttributes]
        public SystemUnit SysUnit { get; set; } = new SystemUnit();

        /// <summary>
        /// Starts as Chinese; LoadSpecial replaces it only when the stored text parses as an
        /// integer.
        /// </summary>
        [IniSpecialAttributes]
        public SysConfigParam.Language_Tpye Language { get; set; } = SysConfigParam.Language_Tpye.Chinese;

        [IniConventionalAttributes]
        public Dictionary<string, string> DicDevRemark { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public Dictionary<string, string> DicSvrRemark { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Starts as Row, which is value 8, the same as small and BigSmall. Init replaces it with
        /// the first entry of sysSet.ListViewType when that list is not empty and does not contain
        /// it.
        /// </summary>
        [IniConventionalAttributes]
        public SysConfigParam.View_Type ViewType { get; set; } = SysConfigParam.View_Type.Row;

        [IniJsonSerializeAttributes]
        public SystemDA SysDA { get; set; } = new SystemDA();

        [IniConventionalAttributes]
        public List<SuspendedTip.type> ListSuspendedType { get; set; } = new List<SuspendedTip.type>();

        /// <summary>
        /// 权限模式: 新装时为中位机登录(NetForeSys, 用户和权限在设备服务器的数据库)
        /// </summary>
        [IniConventionalAttributes]
        public SysConfigParam.AuthorityType Authority { get; set; } = SysConfigParam.AuthorityType.NetForeSys;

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

        /// <summary>
        /// Has no initializer, so it stays null until LoadSpecial reads a positive size or Init
        /// supplies the 9-point default.
        /// </summary>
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
            // sysSet must be non-null before sysSet.Init below and before the ListViewType check
            // at the end, so this null check comes first.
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
            // SysDA.Init runs only after the null check above has made sure an instance exists.
            SysDA.Init();
            if (CellFont == null)
            {
                // LoadSpecial uses the same fixed family, because only the size is ever written to
                // the file.
                CellFont = new Font("宋体", 9);
            }
            // Example: ViewType Row with ListViewType {List} fails Contains, so ViewType becomes
            // List. With {small} the check passes, because small and Row are the same value. An
            // empty list leaves ViewType unchanged.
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
            // Enum.ToString picks one name for a shared value, so for 8 the text is one of Row,
            // small or BigSmall, and not necessarily the name a caller used.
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
            // Passes Text as the mapping and None as the fallback.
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
            // DefaultViewType holds Row, List and Card, which are values 8, 9 and 7, and IndexOf
            // compares values. So small or BigSmall give 0, list gives 1, and middle or Middle
            // give 2.
            int index = DefaultViewType.IndexOf(t);
            // Views outside that list, such as GroupView or None, get -1 from IndexOf and fall
            // back to image 0.
            return index < 0 ? 0 : index;
        }

        #region ini

        /// <summary>
        /// 从 ini 文件加载; sysConfig 为 null 时新建. 文件不存在或读错时保留默认值. 返回的配置已 Init
        /// </summary>
        public static SysConfigParam LoadConfigByIni(SysConfigParam sysConfig, string strPath)
        {
            // A null argument is replaced so that the defaults of a new instance apply.
            if (sysConfig == null)
            {
                sysConfig = new SysConfigParam();
            }
            try
            {
                // If the file does not exist, reading is skipped entirely and the object keeps its
                // current or default values.
                if (File.Exists(strPath))
                {
                    IniAttribute.LoadAllConfigParams(strPath);
                    // The returned object replaces sysConfig. LoadSpecial is passed as a bound
                    // delegate, but it works on the sysConfig argument it receives, not on the
                    // instance it is bound to.
                    sysConfig = IniAttribute.LoadIniConfig<SysConfigParam>(sysConfig, strPath, SysConfigParamApp, sysConfig.LoadSpecial);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the full exception text and then swallowed, so the
                // caller still gets a configuration back.
                LogFile.LogErr("LoadConfigByIni SysConfigParam File Exception:" + ex.ToString());
            }
            // Init runs on every path, including a failed or skipped read, to fill null members
            // and correct ViewType.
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
                // A null configuration writes nothing.
                return;
            }
            // The buffer is cleared first and ComSaveIni.SaveIni is called last. SaveSpecial
            // writes through ComSaveIni.WriteIniToDic in between, so these three calls have to
            // keep this order.
            ComSaveIni.dicPathAndContent?.Clear();
            IniAttribute.SaveIniConfig<SysConfigParam>(sysConfig, strPath, SysConfigParamApp, sysConfig.SaveSpecial);
            ComSaveIni.SaveIni(strPath);
        }

        void LoadSpecial(SysConfigParam sysConfig, PropertyInfo pinfo, string strValue, string strPath)
        {
            // Branches on the three properties marked IniSpecialAttributes; any other property
            // name passes through with nothing done.
            if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.Language))
            {
                // 键 language(ini 的键不分大小写)存语言的数值
                int language;
                // Example: " 2 " trims to 2 and sets (Language_Tpye)2. Null or non-numeric text
                // leaves Language unchanged.
                if (strValue != null && int.TryParse(strValue.Trim(), out language))
                {
                    sysConfig.Language = (Language_Tpye)language;
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.sysSet))
            {
                // strValue is not used here: sysSet is read from its own SystemSet section,
                // starting from the current sysSet.
                sysConfig.sysSet = IniAttribute.LoadIniConfig<SystemSet>(sysConfig.sysSet, strPath, SystemSetApp);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.CellFont))
            {
                float size;
                // Parsed with the invariant culture to match SaveSpecial, so "10.5" means 10.5
                // whatever the system locale. Zero, negative or unparsable text leaves CellFont as
                // it was, which may be null until Init runs.
                if (strValue != null && float.TryParse(strValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size) && size > 0)
                {
                    // Only the size comes from the file; the font family is fixed.
                    sysConfig.CellFont = new Font("宋体", size);
                }
            }
        }

        void SaveSpecial(SysConfigParam sysConfig, PropertyInfo pinfo, object obj, string strPath)
        {
            // Mirror of LoadSpecial: it handles the same three properties, each written in the
            // form that LoadSpecial's branch reads back.
            if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.Language))
            {
                // 语言存数值(其他程序按 ReadDocumentsInt("SysConfigParam.iconf", "SysConfigParam", "language") 读)
                ComSaveIni.WriteIniToDic(strPath, SysConfigParamApp, "language", ((int)sysConfig.Language).ToString());
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.sysSet))
            {
                // Writes sysSet as its own SystemSet section rather than as a value in this
                // section.
                IniAttribute.SaveIniConfig<SystemSet>(sysConfig.sysSet, strPath, SystemSetApp);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<SysConfigParam>(a => a.CellFont))
            {
                // A null font writes no key at all.
                if (sysConfig.CellFont != null)
                {
                    // Stores only the size, using the invariant culture, under the property name
                    // CellFont as key. For example, 10.5 is written as "10.5", which is the form
                    // the parse in LoadSpecial expects.
                    ComSaveIni.WriteIniToDic(strPath, SysConfigParamApp, pinfo.Name, sysConfig.CellFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        #endregion
    }
}
