/*
 * Builds the right-click menu over the fixture-status grid, which lets the operator choose which
 * PLC status columns are shown. InitFixStatusHeadMenu picks the status list for the current line.
 * In autoline-plus mode GetstatusAndmergeStatus_autolinePlus supplies it; otherwise
 * Getstatus_autoline maps the configured start mode to one of PlcStatus's arrays. It then adds
 * checkable items for those statuses, followed by merged-fan items and, outside plus mode, blower
 * items. Each item starts checked when its type is already in _listPlcStatusDisplay. Toggling an
 * item runs Item_CheckedChanged, which keeps that list and the visibility of the matching column
 * in _dicFixStatusCol in step and then saves the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Regedit;
using Network;
using AutoLineProject;
using Common;
using System.Net.NetworkInformation;
using Bramedor.BTS.Service;
using AutoLineLogistics.Offer.Other;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Overwrites status with the array for the configured start mode. The branches are tested
        /// top to bottom and the first match wins, so a mode accepted by an earlier helper such as
        /// IsM2 or Is10PPM never reaches a later branch. If no branch matches, status keeps the
        /// value the caller passed in. InitFixStatusHeadMenu passes AllMiniCellStatus, so that list
        /// is the fallback.
        /// </summary>
        private void Getstatus_autoline(ref PlcStatus.type[] status)
        {

            // FTW10PPM_oldLittleBox is excluded here by name, so it always reaches the next branch
            // and gets the reform list, whether or not Is10PPM accepts it.
            if (SystemSet.Is10PPM(_sysConfig.sysSet.StartModee) && _sysConfig.sysSet.StartModee != SystemSet.StartMode.FTW10PPM_oldLittleBox)
            {
                status = PlcStatus.All10PPMStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FTW10PPM_oldLittleBox)
            {
                status = PlcStatus.All10PPM_Reform_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCH6 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCH6_ERROR)
            {
                // DCH6 and DCH6_ERROR share the same list that DCH6_1 gets further down the chain.
                status = PlcStatus.All6_1Status;
            }
            else if (SystemSet.IsM2(_sysConfig.sysSet.StartModee) ||
                 _sysConfig.sysSet.StartModee == SystemSet.StartMode.M1_D1||
                 _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCM1_LittleBox ||
                 _sysConfig.sysSet.StartModee == SystemSet.StartMode.U4 ||
                 _sysConfig.sysSet.StartModee == SystemSet.StartMode.U3)
            {
                // Any mode IsM2 accepts, plus the four listed by name, share one list, and that
                // list is chosen before any later branch is tried.
                status = PlcStatus.AllM2AuStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TE)
            {
                status = PlcStatus.AllN2Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.L5_2)
            {
                status = PlcStatus.AllL52FromStatus;
            }
            else if (SystemSet.StartMode.C2_Form == _sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllC2FormStatus;
            }
            else if (SystemSet.StartMode.C2_Cap == _sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllC2CapStatus;
            }
            else if (SystemSet.StartMode.L5_2C_CAP == _sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllL52CapStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SpeedQH_Device)
            {
                // SpeedQH_Device and Qh_Device_Cap both get the auto form list, while the cap-only
                // and new cap modes below get the auto cap list.
                status = PlcStatus.AllQHAutoFormStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Qh_Device_Cap)
            {
                status = PlcStatus.AllQHAutoFormStatus;
            }

            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Qh_Device_Cap_Only)
            {
                status = PlcStatus.AllQHAutoCapStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Qh_Device_Cap_NEW)
            {
                status = PlcStatus.AllQHAutoCapStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Qh_Device_Cap_Manual)
            {
                // The manual cap mode has its own list, separate from the two automatic cap modes
                // above.
                status = PlcStatus.AllQH_Manual_Cap;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCellShorting)
            {
                status = PlcStatus.AllShortingStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SHORTING_TFE)
            {
                status = PlcStatus.AllShortingTFEStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.C2_General)
            {
                status = PlcStatus.AllC2_generalStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.STF10PPM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.STF10PPM_10A_LOW)
            {
                // Both STF10PPM variants, including the 10A low one, share a single list.
                status = PlcStatus.AllStfStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC806pcs_2C)
            {
                status = PlcStatus.AllTSC132Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC428pcs_2C)
            {
                status = PlcStatus.AllTSC432Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CAP_3PT)
            {
                status = PlcStatus.All3PTCapStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FORM_3PT)
            {
                status = PlcStatus.All3PTFormStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCH6_PO_Shell_Form || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCH6_Soft_Pack)
            {
                // The shell form mode and the soft pack mode share one list; the shell cap mode
                // below has its own.
                status = PlcStatus.AllAHLSShellFormStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCH6_PO_SHELL_CAP)
            {
                status = PlcStatus.AllAHLSShellCapStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC106pcs_0B04E10)
            {
                status = PlcStatus.AllKBStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCH6_1)//6-1
            {
                status = PlcStatus.All6_1Status;
            }
            else if (SystemSet.IsFTW(_sysConfig.sysSet.StartModee))
            {
                // Only three FTW modes set a list here. Any other mode IsFTW accepts stops the
                // chain at this branch without assigning, so status stays as the caller passed it.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FTW10PPM)
                {
                    status = PlcStatus.AllFtwStatus;
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FTW10PPM_CAP)
                {
                    status = PlcStatus.AllFtwCapStatus;
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FTW10PPM_SOC)
                {
                    status = PlcStatus.AllFtwSOCStatus;
                }
            }
            else if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                // Every mode IsWX accepts gets the same list, provided no earlier branch matched
                // it first.
                status = PlcStatus.AllWXStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PriralorDcr256ch_TK_T_UNSHORTING ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.PriralorDcr256ch_TK_T
                )
            {
                status = PlcStatus.PriralorDcr256chStatus;
            }
            else if (SystemSet.StartMode.DCIR256ch_SHM == _sysConfig.sysSet.StartModee || SystemSet.StartMode.DCIR256ch_SHM_JC == _sysConfig.sysSet.StartModee)
            {
                status = PlcStatus.AllWxDcirStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRJN_4Local)
            {
                status = PlcStatus.AllJNDCRStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRXJTN)
            {
                status = PlcStatus.AllXJTNStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.JQDcir)
            {
                status = PlcStatus.AllJQDcirStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCellShortingTKAuto || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MINI_SHORTING)
            {
                // Both mini shorting modes share the M-auto shorting list.
                status = PlcStatus.AllShortingMAUTOStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PIEF2_6 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MES_PIEF2_6)
            {
                status = PlcStatus.AllPIEF2_6_MESStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PIEF_128ch)
            {
                status = PlcStatus.AllPIEF128Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR_112ch_PIEF || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR_112ch_PIEF)
            {
                status = PlcStatus.AllPIEF_112Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR112chML || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ShortingML || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ML_DCIR_112ch_VI || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ML_16chDCIR_288pcs || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ML_ShortCitCut || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MLDcir552ch || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ML16chDcirManual288pcs || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MLFormingBreakSmallpipe)
            {
                // Eight ML modes, covering DCIR, shorting and forming variants, all share the
                // single ML list.
                status = PlcStatus.AllMLStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.XWD_112ch)
            {
                status = PlcStatus.AllXWD112Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DALRONO544ch_DCIR)
            {
                status = PlcStatus.AllDALRONO256Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS2D_TK || _sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS_20pcs_DCIR || _sysConfig.sysSet.StartModee == SystemSet.StartMode.AHLS_6_pouch)
            {
                // The three AHLS soft-pack and DCIR modes share one list.
                status = PlcStatus.AllAHLSSoftStatus;
            }

            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.JMYW_Soft_Pack_DCIR || _sysConfig.sysSet.StartModee == SystemSet.StartMode.JMYW_Shell_DCIR || _sysConfig.sysSet.StartModee == SystemSet.StartMode.JMYW_14_Lamination_Three_Two_DCIR)
            {
                // All three JMYW DCIR modes share one list.
                status = PlcStatus.All_JMYW_Status;
            }

            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR1Local)
            {
                status = PlcStatus.AllWxDcir_1CHStatus;
            }

            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DcirSwitch)
            {
                status = PlcStatus.AllHX4_DCRStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MTW_5_10_Replace)
            {
                status = PlcStatus.AllMTW_5_10_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.T_Cell)
            {
                status = PlcStatus.AllT_Cell_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Cell_Check_Box)
            {
                status = PlcStatus.All_ABT_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniMtwOffline)
            {
                status = PlcStatus.AllMinicellMTWStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR112CH_ATMH ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR112CH_ATMH2  ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR112CH_ATMH3  ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR112CH_ATMH4 ||
                SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.PriralorDcirATMH2B2 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR_112_ATMH_Form ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR_112_ASMH_Form2)
            {
                // The ATMH shell list covers the four DCIR112CH_ATMH modes, every mode IsTJ_Space
                // accepts, and three further DCIR modes.
                status = PlcStatus.AllATMHShellStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIR58chTrayShell || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ShortingELTENOShell)
            {
                status = PlcStatus.AllELTENOShellStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PriralorDcirSH)
            {
                status = PlcStatus.AllPriralor_SHStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.H4_94_KB)
            {
                status = PlcStatus.AllHZHP144Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GLST_DCIR)
            {
                status = PlcStatus.AllGLST_DCIRStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CC1200_DCIR_Shorting)
            {
                status = PlcStatus.AllCC1200_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DALRONO_SCM166)
            {
                status = PlcStatus.AllDALRONO_SCM197_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DALRONO_Shorting)
            {
                status = PlcStatus.AllDALRONO_Shorting_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DZDS_DCIR || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DZDS_DCIR_KB)
            {
                // Both DZDS DCIR modes, including the KB one, share one list.
                status = PlcStatus.AllDZDS_DCIR_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.XNZD_88_DCIR)
            {
                status = PlcStatus.AllXNZD_DCIRStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.XP_FORM)
            {
                status = PlcStatus.XPFormStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.HZSX)
            {
                status = PlcStatus.AllHZSX_Status;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DGSJ_DCIR)
            {
                status = PlcStatus.AllDGSJ_DCIRStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WHLT_Form)
            {
                status = PlcStatus.AllWH_LT_FormStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AWLT_Auto_Water || _sysConfig.sysSet.StartModee == SystemSet.StartMode.AWLT_Auto_Water_2)
            {
                // Both AWLT auto water modes share one list.
                status = PlcStatus.AWLTStatus;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WHLT_AUTO)
            {
                status = PlcStatus.AllWH_LT_AutoStatus;
            }


        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitFixStatusHeadMenu()
        {
            // The menu is rebuilt from scratch on every call: items are cleared and then re-added
            // from the lists chosen below.
            this._menuFixStatusHead.Name = "MenuFixStatusHead";
            this._menuFixStatusHead.AutoSize = true;

            // These are the defaults. In plus mode the helper may replace allStatus and
            // mergeDisplayStatus2 and fill the column counts; otherwise only allStatus is
            // replaced. mergeDisplayStatus and bowerDisplayStatus are never replaced, so the fan
            // and blower items always come from the whole-status arrays.
            PlcStatus.type[] allStatus = PlcStatus.AllMiniCellStatus;
            PlcStatus.type[] mergeDisplayStatus = PlcStatus.WholeStatus;
            PlcStatus.type[] mergeDisplayStatus2 = PlcStatus.MergeMiniCellStatus;
            PlcStatus.type[] bowerDisplayStatus = PlcStatus.WholeBlowerStatus;
            int fColCount = 0, bowerColCount = 0;
            // In plus mode, mode-specific status selection is delegated to the helper.
            // Getstatus_autoline is used only for the plain autoline case.
            if (this._isAutoLinePlus)
            {
                GetstatusAndmergeStatus_autolinePlus(ref allStatus, ref mergeDisplayStatus2, ref fColCount, ref bowerColCount);
            }
            else
            {
                Getstatus_autoline(ref allStatus);
            }
            // Clearing first keeps a second call from doubling the items. The old items are
            // dropped from the menu without their handlers being detached.
            this._menuFixStatusHead.Items.Clear();
            int count = 0;
            // Adds one item per status, in array order, so the menu order follows the order of the
            // chosen PlcStatus array.
            foreach (PlcStatus.type st in allStatus)
            {
                FixStatusMunuItem item = new FixStatusMunuItem();
                item.Typee = st;
                // The item name doubles as its visible text, and the wording depends on the mode;
                // see GetFixStatusHeadMenuName.
                item.Name = GetFixStatusHeadMenuName(st);
                item.AutoSize = true;
                item.Text = item.Name;
                item.CheckOnClick = true;
                // The saved selection is applied before CheckedChanged is subscribed. Restoring
                // the checked state therefore does not call Item_CheckedChanged and does not
                // trigger a save for each item.
                if (this._listPlcStatusDisplay.Contains(st))
                {
                    item.Checked = true;
                }
                // Start and pause items are disabled, so the operator cannot toggle them. Their
                // checked state stays whatever the saved list holds.
                if (st == PlcStatus.type.start || st == PlcStatus.type.pause)
                {
                    item.Enabled = false;
                }
                item.CheckedChanged += new EventHandler(this.Item_CheckedChanged);
                this._menuFixStatusHead.Items.Add(item);
            }
            // count serves two purposes: it is the 1-based number shown in each merged item's
            // name, and it is the cap checked against the configured fan count.
            count = 0;
            foreach (PlcStatus.type st in mergeDisplayStatus)
            {
                count++;
                // The cap is checked before the item is built. For example, with FanFixCount 3,
                // count reaches 4 on the fourth entry and the loop breaks, leaving items 1 to 3.
                // If neither _autoLine nor _autoLinePlus is set, every WholeStatus entry gets an
                // item.
                if (this._autoLine != null)
                {
                    if (count > this._autoLine.Config.FanFixCount)
                        break;
                }
                else if (this._autoLinePlus != null && count > AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.FanFixCount)
                    break;
                FixStatusMunuItem item = new FixStatusMunuItem();
                item.Typee = st;
                // Every merged item is named from the allMerge text plus its number rather than
                // from its own status type. The second entry therefore reads as the allMerge text
                // followed by 2.
                item.Name = PlcStatus.Text(PlcStatus.type.allMerge) + count.ToString();
                item.AutoSize = true;
                item.Text = item.Name;
                item.CheckOnClick = true;
                // As in the first loop, the checked state is restored before the handler is
                // attached, so rebuilding does not trigger saves.
                if (this._listPlcStatusDisplay.Contains(st))
                {
                    item.Checked = true;
                }
                if (st == PlcStatus.type.start || st == PlcStatus.type.pause)
                {
                    item.Enabled = false;
                }
                item.CheckedChanged += new EventHandler(this.Item_CheckedChanged);
                this._menuFixStatusHead.Items.Add(item);
            }
            // Blower items are added only outside plus mode. They are capped by BlowerCount only
            // when _autoLine is set; otherwise every WholeBlowerStatus entry is added.
            if (!this._isAutoLinePlus)
            {
                count = 0;
                foreach (PlcStatus.type st in bowerDisplayStatus)
                {
                    count++;
                    if (this._autoLine != null && count > this._autoLine.Config.BlowerCount)
                        break;
                    FixStatusMunuItem item = new FixStatusMunuItem();
                    item.Typee = st;
                    // Blower names follow the same pattern as merged items: the blower text plus a
                    // 1-based number.
                    item.Name = PlcStatus.Text(PlcStatus.type.blower) + count.ToString();
                    item.AutoSize = true;
                    item.Text = item.Name;
                    item.CheckOnClick = true;
                    if (this._listPlcStatusDisplay.Contains(st))
                    {
                        item.Checked = true;
                    }
                    if (st == PlcStatus.type.start || st == PlcStatus.type.pause)
                    {
                        item.Enabled = false;
                    }
                    item.CheckedChanged += new EventHandler(this.Item_CheckedChanged);
                    this._menuFixStatusHead.Items.Add(item);
                }
            }

        }

        /// <summary>
        /// 获取右键菜单name
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private string GetFixStatusHeadMenuName(PlcStatus.type t)
        {
            // Plus mode takes names from the logistics library's PlcStatusName, and the plain
            // autoline mode takes them from PlcStatus.Text. The same status can therefore be
            // labelled differently in the two modes.
            if (this._isAutoLinePlus)
            {
                return AutoLineLogistics.Offer.Other.Other.PlcStatusName(t);
            }
            else
            {
                return PlcStatus.Text(t);
            }
        }

        /// <summary>
        /// 获取右键菜单宽度
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private int GetFixStatusHeadMenuWidth(PlcStatus.type t)
        {
            // In plus mode the width is the larger of the PlcStatus width and 15 pixels per
            // character of the plus-mode name. For example, a 6-character name gives 90, which
            // wins over a stored width of 80 but loses to one of 120. Outside plus mode the stored
            // width is used as is.
            if (this._isAutoLinePlus)
            {
                int w = PlcStatus.Width(t);
                return Math.Max(AutoLineLogistics.Offer.Other.Other.PlcStatusName(t).Length * 15, w);
            }
            else
            {
                return PlcStatus.Width(t);
            }
        }

        /// <summary>
        /// 状态Item点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            // Only menu items built by InitFixStatusHeadMenu carry a Typee. Senders of any other
            // type are ignored, and nothing is saved for them.
            if (sender is FixStatusMunuItem)
            {
                FixStatusMunuItem menu = (FixStatusMunuItem)sender;
                if (menu.Checked)
                {
                    // The Contains check keeps the display list free of duplicates, even if the
                    // same type is checked again from a different item.
                    if (!this._listPlcStatusDisplay.Contains(menu.Typee))
                    {
                        this._listPlcStatusDisplay.Add(menu.Typee);
                    }
                    // A status can appear in the menu without having a grid column, for example
                    // when the grid was built for a different list. The lookup is guarded so
                    // toggling such an item changes only the saved list.
                    if (this._dicFixStatusCol.ContainsKey(menu.Typee))
                    {
                        this._dicFixStatusCol[menu.Typee].Visible = true;
                    }
                }
                else
                {
                    // List.Remove takes out only the first occurrence and does nothing if the type
                    // is absent, so unchecking is harmless either way.
                    this._listPlcStatusDisplay.Remove(menu.Typee);
                    if (this._dicFixStatusCol.ContainsKey(menu.Typee))
                    {
                        this._dicFixStatusCol[menu.Typee].Visible = false;
                    }
                }
                // The selection is saved after every single toggle, so the next rebuild restores
                // exactly the current checked set.
                this.SavePlcStatusDisplay();
            }
        }

        #region 状态datagridview

        /// <summary>
        /// 右键菜单显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewFixtureStatus_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report an index of -1. The bounds check therefore ignores clicks on
            // column and row headers and acts only on data cells.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Each mode handles the right click on a data cell with its own routine. This
                    // check reads the IsAutoLinePlus property, while the other methods here read
                    // the _isAutoLinePlus field.
                    if (this.IsAutoLinePlus)
                    {
                        this.dataGridViewFixtureStatus_Right_autolinePlus(sender, e);
                    }
                    else
                    {
                        this.dataGridViewFixtureStatus_Right_autoline(sender, e);
                    }
                }

            }

        }

        #endregion
    }
}
