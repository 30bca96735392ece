/*
 * Builds the column set of the fixture status grid for the configured start mode.
 * ResetFixDataGridview starts from MiniCell default status, merge, temperature and blower type
 * arrays. It then lets GetstatusAndmergeStatus_autolinePlus or GetstatusAndmergeStatus_autoline
 * overwrite the status array, the merge array and some width overrides through ref parameters,
 * chosen by _isAutoLinePlus. Next it clears the grid and adds columns in a fixed order: one per
 * status type, numbered temperature columns, numbered blower columns outside auto-line-plus, then
 * a fill column. Each typed column is recorded in _dicFixStatusCol, and its name goes into
 * MergeColumnNames when its type is in the merge array.
 */
using AutoLine;
using BTSDALib;
using Common;
using CommonCtrl;
using CommonCtrlEx;
using Curve;
using static Common.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using static Common.Step;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BTS.MiniCell352
{
    public partial class MiniCell : System.Windows.Forms.Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Picks, from StartModee, which status types become columns and which of them are merge
        /// columns. The branches form one if/else chain tested top to bottom, so the first match
        /// wins; order matters wherever a helper such as Is10PPM, IsM2, IsFTW or IsWX could also be
        /// true for a mode tested further down. When no branch matches, both ref arrays keep the
        /// values the caller passed in.
        /// </summary>
        void GetstatusAndmergeStatus_autoline(ref PlcStatus.type[] status, ref PlcStatus.type[] mergeStatus, ref int nDevIDWidth, ref int nFloorWidth)
        {
            // A non-empty device resource dictionary sets the dev column override to 100;
            // otherwise the caller's value stays, and 0 from ResetFixDataGridview means no
            // override.
            if (_autoLine.Config.DictDevResource != null && _autoLine.Config.DictDevResource.Count > 0)
            {
                nDevIDWidth = 100;
            }
            // A non-empty station list sets whatever variable the caller passed as the fourth
            // argument to 100.
            if (_autoLine.Config.listStationInfo != null && _autoLine.Config.listStationInfo.Count > 0)
            {
                nFloorWidth = 100;
            }
            if (SystemSet.Is10PPM(this._sysConfig.sysSet.StartModee) && this._sysConfig.sysSet.StartModee != SystemSet.StartMode.模式107)
            {
                // Is10PPM is tested with 模式107 excluded, so that mode falls through to the next
                // branch and gets All10PPM_Reform_Status instead of All10PPMStatus.
                status = PlcStatus.All10PPMStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式107)
            {
                status = PlcStatus.All10PPM_Reform_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.半成品3段混合6_1) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.半成品3段自动6_1) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.中间品3段SOC监控模式))
            {
                status = PlcStatus.All6_1Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式111) {
                // 模式111 uses the M2 status list with its own merge list; because it is tested
                // before the generic IsM2 branch, it never reaches the OneZwjSomeFix choice.
                status = PlcStatus.AllM2AuStatus;
                mergeStatus = PlcStatus.MergeGALDADORStatus;
            }
            else if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.MCELL化成big) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.ModeBluImp) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Mcell伏龙芯))
            {
                // These three modes are also caught ahead of the IsM2 branch, so their merge list
                // is fixed regardless of OneZwjSomeFix.
                status = PlcStatus.AllM2AuStatus;
                mergeStatus = PlcStatus.MergePriralorDcr8ChStatus;
            }
            else if (SystemSet.IsM2(this._sysConfig.sysSet.StartModee))
            {
                status = PlcStatus.AllM2AuStatus;
                // Reached only by IsM2 modes not matched by any earlier branch; the auto-line flag
                // OneZwjSomeFix picks between two merge lists while the status list stays the
                // same.
                if (_autoLine.Config.OneZwjSomeFix)
                {
                    mergeStatus = PlcStatus.MergePriralorDcr8ChStatus;
                }
                else
                {
                    mergeStatus = PlcStatus.MergeM6RStatus;
                }
            }
            else if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.SOC后) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.半成品3段SOC后))
            {
                status = PlcStatus.AllStfStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.温控多路)
            {
                status = PlcStatus.AllTSC132Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式量产监控)
            {
                status = PlcStatus.AllTSC432Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式氮气)
            {
                status = PlcStatus.AllN2Status;
                mergeStatus = PlcStatus.MergeN2Status;
            }
            else if (SystemSet.StartMode.模式L52形成老化 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllL52FromStatus;
                mergeStatus = PlcStatus.MergeL52FromStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式2C形成老化)
            {
                status = PlcStatus.AllC2FormStatus;
                mergeStatus = PlcStatus.MergeC2FormStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式2C分容监控)
            {
                status = PlcStatus.AllC2CapStatus;
                mergeStatus = PlcStatus.MergeC2CapStatus;
            }
            else if (SystemSet.StartMode.模式L52分容监控 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllL52CapStatus;
                mergeStatus = PlcStatus.MergeL52CapStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式潜海老化带氮气)
            {
                status = PlcStatus.AllQHAutoFormStatus;
                mergeStatus = PlcStatus.MergeQHAutoFormStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式低温潜海老化半自动)
            {
                status = PlcStatus.AllQHAutoFormStatus;
                mergeStatus = PlcStatus.MergeQHAutoFormStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式潜海分容带氮气)
            {
                status = PlcStatus.AllQHAutoCapStatus;
                mergeStatus = PlcStatus.MergeQHAutoCapStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式低温潜海分容)
            {
                status = PlcStatus.AllQHAutoCapStatus;
                mergeStatus = PlcStatus.MergeQHAutoCapStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式潜海分容不带氮气)
            {
                status = PlcStatus.AllQH_Manual_Cap;
                mergeStatus = PlcStatus.MergeQH_Manual_Cap;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.短路检测)
            {
                status = PlcStatus.AllShortingStatus;
                // This mode pairs its own status list with the merge list used by 模式氮气.
                mergeStatus = PlcStatus.MergeN2Status;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.短路检测TFE)
            {
                status = PlcStatus.AllShortingTFEStatus;
                mergeStatus = PlcStatus.MergeShortingTFEStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式2C跑台)
            {
                status = PlcStatus.AllC2_generalStatus;
                mergeStatus = PlcStatus.MergeC2_generalStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.三复检分容)
            {
                status = PlcStatus.All3PTCapStatus;
                mergeStatus = PlcStatus.Merge3PTStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.三复检化成)
            {
                status = PlcStatus.All3PTFormStatus;
                mergeStatus = PlcStatus.Merge3PTStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS半成品段化成 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS半成品段化成包絡线)
            {
                status = PlcStatus.AllSELTERIAShellFormStatus;
                mergeStatus = PlcStatus.MergeSELTERIAStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS半成品段分容)
            {
                status = PlcStatus.AllSELTERIAShellCapStatus;
                mergeStatus = PlcStatus.MergeSELTERIAStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.库伯监控)
            {
                status = PlcStatus.AllKBStatus;
                mergeStatus = PlcStatus.MergeKBStatus;
            }
            else if (SystemSet.IsFTW(this._sysConfig.sysSet.StartModee))
            {
                // Only the three listed modes get a status list here; any other mode for which
                // IsFTW is true keeps the caller's status array, although its merge list is still
                // replaced below.
                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.法拉化成模式)
                    status = PlcStatus.AllFtwStatus;
                else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.法拉陈化分容)
                    status = PlcStatus.AllFtwCapStatus;
                else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.法拉SOC)
                    status = PlcStatus.AllFtwSOCStatus;

                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.IsWX(this._sysConfig.sysSet.StartModee) || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.WX加拿大智航)
            {
                status = PlcStatus.AllWXStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式比亚迪老化 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式比亚迪陈化256ch)
            {
                status = PlcStatus.PriralorDcr256chStatus;
                mergeStatus = PlcStatus.MergePriralorDcr256chStatus;
            }

            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式WXDCIR自动)
            {
                status = PlcStatus.AllWxDcirStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式安耐特DCR自动)
            {
                status = PlcStatus.AllJNDCRStatus;
                mergeStatus = PlcStatus.MergeJNDCRStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式新嘉拓内阻半自动)
            {
                status = PlcStatus.AllNORNENIAStatus;
                mergeStatus = PlcStatus.MergeNORNENIAStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式江汽DCIR自动)
            {
                status = PlcStatus.AllJQDcirStatus;
                mergeStatus = PlcStatus.MergeJQDcirStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.短路检测MAUTO)
            {
                status = PlcStatus.AllShortingMAUTOStatus;
                mergeStatus = PlcStatus.MergeShortingMAUTOStatus;
            }
            //PIE-F2-6完善跑台状态监控
            else if (SystemSet.StartMode.OCV电池充放电 == this._sysConfig.sysSet.StartModee || SystemSet.StartMode.电芯化成模式 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllPIEF2_6_MESStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Flash)
            {
                status = PlcStatus.AllPIEF128Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCV恒压测试模式 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCV恒流静置模式)
            {
                status = PlcStatus.AllPIEF_112Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.胖铝壳模式 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模组小循环模式)
            {
                // This branch sets only status, so mergeStatus keeps the caller's array,
                // MergeMiniCellStatus when called from ResetFixDataGridview. The same holds for
                // the 串消模式, 双背靠模式, 惠旺新裕利自动化2 and BSIn化成模式 branches.
                status = PlcStatus.AllMLStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式模组胖铝壳分容 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模组胖铝壳IMR_ND分容 ||
                     this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模组胖铝壳化成 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模组胖铝壳DCIR ||
                     this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模组胖铝壳OCV || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模组胖铝壳老化)
            {
                // The six module modes share the status list of the branch above but, unlike it,
                // also set the merge list to MergeAutoLineStatus.
                status = PlcStatus.AllMLStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.串消模式)
            {
                status = PlcStatus.AllXWD112Status;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.双背靠模式)
            {
                status = PlcStatus.AllDALRONO256Status;
            }

            else if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS软包段化成) ||
                   (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS软包段陈化) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.安耐特软包化成))
            {
                status = PlcStatus.AllSELTERIASoftStatus;
                mergeStatus = PlcStatus.MergeSELTERIASoftStatus;
            }
            else if (SystemSet.StartMode.壳体与外观工序2 == this._sysConfig.sysSet.StartModee || SystemSet.StartMode.壳体与外观工序3 == this._sysConfig.sysSet.StartModee ||
                SystemSet.StartMode.ONLINE融合 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.All_BRANEMEX_Status;
                mergeStatus = PlcStatus.Merge_BRANEMEX_Status;
            }
            else if (SystemSet.StartMode.cytedor1针棒高速内阻测试 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllWxDcir_1CHStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.惠旺新裕利自动化2 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllHX4_DCRStatus;
            }

            else if (SystemSet.StartMode.CC1200 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllCC1200_Status;
                mergeStatus = PlcStatus.MergeCC1200Status;
            }
            else if (SystemSet.StartMode.模式M6R测试 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllM6R_Status;
                mergeStatus = PlcStatus.MergeM6RStatus;
            }
            else if (SystemSet.StartMode.模式MTW5_10V == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllMTW_5_10_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.欣旺达大圆柱高速混合模式 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllT_Cell_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.中迅田自动化 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.All_ABT_Status;
                mergeStatus = PlcStatus.MergeMinicellABTStatus;
            }
            else if (SystemSet.StartMode.安耐特MTW监控模式 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllMinicellMTWStatus;
                mergeStatus = PlcStatus.MergeMinicellMTWStatus;
            }
            else if (SystemSet.StartMode.三复检分容2 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.All3PT_SomeZwjStatus;
                mergeStatus = PlcStatus.Merge3PT_SomeZwjStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.云升自动化模式 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.化成房自动化模式 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.化成房自动化模式修改协议 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.化成小房设备 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.芯达通自动化模式 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.化成房DCIR模式 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.HXQG150Ah圆柱半自动化_精版 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.化成房OCV)
            {
                status = PlcStatus.AllBELVARIXShellStatus;
                mergeStatus = PlcStatus.MergeSELTERIAStatus;
            }
            else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.新奥科化成模式 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.新奥科OCV)
            {
                status = PlcStatus.AllELTENOShellStatus;
                mergeStatus = PlcStatus.MergeSELTERIAStatus;
            }
            else if (SystemSet.StartMode.化成60Ah自动化 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllM2AuStatus;
                // Reuses the M2 status list together with the 模式氮气 merge list.
                mergeStatus = PlcStatus.MergeN2Status;
            }
            else if (SystemSet.StartMode.汇能微草化成单体 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllPriralor_SHStatus;
                mergeStatus = PlcStatus.MergeSELTERIASoftStatus;
            }
            else if (SystemSet.StartMode.惠州惠朋144CH == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllWELNOTRO144Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.广蓝圣泰DCIR自动化 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllBRIMEVIK_DCIRStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.DALRONO_156_Scm197Dcir == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllDALRONO_SCM197_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.DALRONO_156_Shorting == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllDALRONO_Shorting_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.化成房自动化模式1P8S电芯_DALRONO_128Ah == this._sysConfig.sysSet.StartModee ||
                    SystemSet.StartMode.大地电气DCIR自动化 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllDRALARA_DCIR_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.新能泽达分容 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllZENVAREN_DCIRStatus;
                mergeStatus = PlcStatus.MergeZENVAREN_DCIRStatus;
            }
            else if (SystemSet.StartMode.BSIn化成模式 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.XPFormStatus;
            }
            else if (SystemSet.StartMode.欣划专用模式 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllSYDALIN_Status;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.大沟水建内阻自动化 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllTALDAFEN_DCIRStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.武汉蓝特化成专用模式 == this._sysConfig.sysSet.StartModee) {
                status = PlcStatus.AllWH_LT_FormStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.武汉蓝特_移栽专用模式 == this._sysConfig.sysSet.StartModee ||
                     SystemSet.StartMode.武汉蓝特_存储专用模式 == this._sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AWLTStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
            else if (SystemSet.StartMode.武汉蓝特位移自动测试模式 == this._sysConfig.sysSet.StartModee) {
                status = PlcStatus.AllWH_LT_AutoStatus;
                mergeStatus = PlcStatus.MergeAutoLineStatus;
            }
        }

        /// <summary>
        /// Rebuilds every column of dataGridViewFixtureStatus from the current configuration, keeps
        /// its row count, and refreshes _dicFixStatusCol so other code can look up a column by
        /// status type. Columns are cleared first and the row count is written back last. If
        /// anything throws in between, the grid keeps only the columns added so far and the saved
        /// row count is not reapplied.
        /// </summary>
        private void ResetFixDataGridview()
        {
            try
            {
                // Saved before the columns are cleared and written back once every column exists.
                int nRow = dataGridViewFixtureStatus.RowCount;
                dataGridViewFixtureStatus.Columns.Clear();

                // One centred style object is shared by every typed, temperature and blower
                // column; the fill column keeps the grid default.
                DataGridViewCellStyle boldStyle = new DataGridViewCellStyle();
                boldStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//范围内容居中显示
                // Defaults that the mode helper may replace. For unmatched modes they stay as they
                // are, and the merge default also stays for branches that set only status.
                PlcStatus.type[] status = PlcStatus.AllMiniCellStatus;
                PlcStatus.type[] wholestatus = PlcStatus.WholeStatus;
                PlcStatus.type[] mergeStatus = PlcStatus.MergeMiniCellStatus;
                PlcStatus.type[] wholeblowertatus = PlcStatus.WholeBlowerStatus;
                // A value of 0 means no width override; the helpers set 100 when the matching
                // auto-line data exist.
                int nDevIDWidth = 0;
                int nFloorWidth = 0;
                int nContainerID = 0;
                // Both helpers write into the same locals through ref, so everything below runs
                // the same way for either line type.
                if (_isAutoLinePlus)
                {
                    GetstatusAndmergeStatus_autolinePlus(ref status, ref mergeStatus, ref nDevIDWidth, ref nFloorWidth);
                }
                else
                {
                    // The fourth argument here is nContainerID. In this path a non-empty station
                    // list widens the SampleCode column to 100, nFloorWidth stays 0, and the
                    // Cabinet override below does not apply.
                    GetstatusAndmergeStatus_autoline(ref status, ref mergeStatus, ref nDevIDWidth, ref nContainerID);
                }
                // Columns are added in the order of the status array, which sets their
                // left-to-right order in the grid.
                foreach (PlcStatus.type type in status)
                {
                    FixDataGridViewCol col = new FixDataGridViewCol();
                    col.DefaultCellStyle = boldStyle;
                    col.ColType = type;
                    // Name and header text share one value, and MergeColumnNames later matches
                    // columns by this name.
                    col.Name = GetFixStatusHeadMenuName(type);
                    col.HeaderText = col.Name;
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.Width = GetFixStatusHeadMenuWidth(type);
                    // The three overrides form one else-if chain keyed by type, and a zero
                    // override leaves the GetFixStatusHeadMenuWidth value. Example: with device
                    // resources configured, nDevIDWidth is 100, so the dev column becomes 100 wide
                    // whatever its default width.
                    if (nDevIDWidth != 0 && PlcStatus.type.dev == type)
                    {
                        col.Width = nDevIDWidth;
                    }
                    else if (nFloorWidth != 0 && PlcStatus.type.Cabinet == type)
                    {
                        col.Width = nFloorWidth;
                    }
                    else if (nContainerID != 0 && PlcStatus.type.SampleCode == type)
                    {
                        col.Width = nContainerID;
                    }

                    // Mode-specific widths run after the general overrides, so for the types they
                    // list they replace both the default width and any override set just above.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CC1200)
                    {
                        if (type == PlcStatus.type.协议)
                            col.Width = 200;
                        if (type == PlcStatus.type.文件)
                            col.Width = 200;
                    }
                    else if (SystemSet.StartMode.广蓝圣泰DCIR自动化 == this._sysConfig.sysSet.StartModee||
                             SystemSet.StartMode.武汉蓝特位移自动测试模式 == _sysConfig.sysSet.StartModee)
                    {
                        //放气时间、正压时间
                        if (type == PlcStatus.type.放气时间 || type == PlcStatus.type.正压时间)
                            col.Width = 110;
                        else if (type == PlcStatus.type.SOC || type == PlcStatus.type.循环次数 || type == PlcStatus.type.ActualCapacity1 || type == PlcStatus.type.时间ms || type == PlcStatus.type.净重g || type == PlcStatus.type.向下_40_20_self_20_0_20减重g || type == PlcStatus.type.筛选功能)
                            col.Width = 90;
                    }
                    // Freezing a DataGridView column also freezes every column displayed to its
                    // left. Freezing, for example, stepsName therefore pins every earlier status
                    // column while the grid scrolls horizontally.
                    if (type == PlcStatus.type.dev || type == PlcStatus.type.Cabinet || type == PlcStatus.type.SampleCode || type == PlcStatus.type.stepsName || type == PlcStatus.type.High_Power_Equipment_Voltage
                        || type == PlcStatus.type.OffsetCurrent_mA || type == PlcStatus.type.OffsetVoltage_mV)
                    {
                        col.Frozen = true;
                    }

                    // The column is hidden rather than skipped, so it still exists, still gets a
                    // dictionary entry and can still be a merge column.
                    if (!_listPlcStatusDisplay.Contains(type))
                    {
                        col.Visible = false;
                    }

                    dataGridViewFixtureStatus.Columns.Add(col);

                    // Assigned through the indexer, so a type that appears twice does not throw;
                    // the later column replaces the earlier one in the map.
                    _dicFixStatusCol[col.ColType] = col;
                    // MergeColumnNames holds names, not types, so a merge column is found through
                    // the header name set above.
                    if (mergeStatus.Contains(type))
                    {
                        dataGridViewFixtureStatus.MergeColumnNames.Add(col.Name);
                    }
                }
                // A 1-based counter that both limits how many columns are added and numbers their
                // headers; it is reset before the blower loop.
                int value = 0;
                foreach (PlcStatus.type type in wholestatus)
                {
                    value++;
                    // The loop stops once the counter passes the configured fan fixture count, so
                    // at most that many WholeStatus entries become columns and a count of 0 adds
                    // none. The limit comes from the plus configuration or from the auto-line
                    // config, depending on IsAutoLinePlus.
                    if (IsAutoLinePlus)
                    {
                        if (value > AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.FanFixCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (value > _autoLine.Config.FanFixCount)
                        {
                            break;
                        }
                    }

                    FixDataGridViewCol col = new FixDataGridViewCol();
                    col.DefaultCellStyle = boldStyle;
                    col.ColType = type;
                    // Headers are the 检测温度 text followed by the counter, so the third column's
                    // name ends in 3. The width also comes from 检测温度, not from the column's own
                    // type.
                    col.Name = PlcStatus.Text(PlcStatus.type.检测温度) + value;
                    col.HeaderText = col.Name;
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.Width = PlcStatus.Width(PlcStatus.type.检测温度);

                    // Like typed columns, hidden temperature columns still get a map entry and can
                    // still merge.
                    if (!_listPlcStatusDisplay.Contains(type))
                    {
                        col.Visible = false;
                    }

                    dataGridViewFixtureStatus.Columns.Add(col);

                    _dicFixStatusCol[col.ColType] = col;
                    if (mergeStatus.Contains(type))
                    {
                        dataGridViewFixtureStatus.MergeColumnNames.Add(col.Name);
                    }
                }

                // Blower columns are added only outside auto-line-plus. Their limit is BlowerCount
                // from the auto-line config, and the counter restarts so their headers count again
                // from 1.
                if (!IsAutoLinePlus)
                {
                    value = 0;
                    foreach (PlcStatus.type type in wholeblowertatus)
                    {
                        value++;
                        if (value > _autoLine.Config.BlowerCount)
                        {
                            break;
                        }
                        FixDataGridViewCol col = new FixDataGridViewCol();
                        col.DefaultCellStyle = boldStyle;
                        col.ColType = type;
                        // Same naming and width scheme as the temperature columns, with the 风机频率
                        // text as prefix and width source.
                        col.Name = PlcStatus.Text(PlcStatus.type.风机频率) + value;
                        col.HeaderText = col.Name;
                        col.ReadOnly = true;
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                        col.Width = PlcStatus.Width(PlcStatus.type.风机频率);

                        if (!_listPlcStatusDisplay.Contains(type))
                        {
                            col.Visible = false;
                        }

                        dataGridViewFixtureStatus.Columns.Add(col);

                        _dicFixStatusCol[col.ColType] = col;
                        if (mergeStatus.Contains(type))
                        {
                            dataGridViewFixtureStatus.MergeColumnNames.Add(col.Name);
                        }
                    }
                }


                // A trailing untyped column with Fill sizing takes whatever width the fixed-width
                // columns leave over. It is not stored in _dicFixStatusCol, so no status type maps
                // to it.
                DataGridViewTextBoxColumn fillCol = new DataGridViewTextBoxColumn();
                fillCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                fillCol.HeaderText = "";
                fillCol.Name = "colFill";
                fillCol.ReadOnly = true;
                fillCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewFixtureStatus.Columns.Add(fillCol);
                // For these modes the fill column is also a merge column, matched by its name
                // colFill.
                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式Mini小循环 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式BalanceMini ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式Mini在线 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式比亚迪老化 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式比亚迪陈化256ch ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CC1200 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.模式M6R测试 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode.安耐特MTW监控模式 ||
                    this._sysConfig.sysSet.StartModee == SystemSet.StartMode._1P4S_Shorting)
                {
                    dataGridViewFixtureStatus.MergeColumnNames.Add(fillCol.Name);
                }
                dataGridViewFixtureStatus.RowCount = nRow;//必须在列设置完成后才能设置行数，否则行数无效
            }
            catch (Exception e)
            {
                // The exception is only logged: the method returns normally, and the caller gets
                // no signal that the rebuild stopped partway.
                LogFile.LogErr(e.ToString());
            }
        }
    }
}
