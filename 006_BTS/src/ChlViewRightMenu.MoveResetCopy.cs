/*
 * Handles four channel context-menu actions: moving a test from one channel to another, resetting
 * a running step, resetting barcodes, and copying a channel's step to other channels. Each public
 * entry point first runs its matching Opening check and stops if that check fails. When the client
 * is a Client9 (or, for reset and copy, the device is a 9S type), work goes to a separate method
 * ending in 9; otherwise it continues with a Network.Client. Each path gathers data from the
 * database or a dialog, sends one request through the client, then writes one LogAction entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTS;
using Common;
using Network;
using Steps;
using AutoLine;
using BTSDALib;
using System.Windows.Forms;
using Common.Resource;

namespace BTS
{
    public partial class ChlViewRightMenu
    {
        public static void OnMenuMove(SysConfigParam sysConfig, IClient iclient, Common.Channel currChl, List<Common.Channel> listChl, NodeEx currNode)
        {
            if (!OnMenuMoveOpening(sysConfig, iclient, currChl, listChl, currNode, null)) return;
            if (iclient is Network.Client9)
            {
                OnMenuMove9(sysConfig, iclient, currChl, listChl, currNode);
                return;
            }
            Network.Client client = iclient as Network.Client;
            if (client == null) return;
            Common.Channel chlMoveFrom = null;
            Common.Channel chlMoveTo = null;
            // Picks the direction from the first listed channel: if its work type allows moving
            // from it, it is the source and the second is the target; otherwise the roles are
            // swapped.
            if (WorkType.AllowMoveFrom(listChl[0].WorkTypee))
            {
                chlMoveFrom = listChl[0];
                chlMoveTo = listChl[1];
            }
            else
            {
                chlMoveTo = listChl[0];
                chlMoveFrom = listChl[1];
            }

            // If the source has aux channels, the user chooses whether they move too. Choosing No
            // requires the two aux lists to match position by position. A source without aux
            // channels cannot move onto a target that has them.
            bool bMoveAux = false;
            if (chlMoveFrom.ListAuxChl.Count() > 0)
            {
                if (MessageBox.Show(Resource.queryMoveAuxChl, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bMoveAux = true;
                }
                else
                {
                    //移动子通道一致性验证
                    if (chlMoveFrom.ListAuxChl.Count() != chlMoveTo.ListAuxChl.Count())
                    {
                        MessageBox.Show(Resource.moveAuxChlErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    //测试通道对应关系检查
                    for (int i = 0; i < chlMoveFrom.ListAuxChl.Count(); i++)
                    {
                        // Plus devices compare only ChlType per position; other devices must also
                        // match AuxID. For example, source aux [AuxID 1, AuxID 2] against target
                        // [AuxID 1, AuxID 3] fails on a non-Plus device.
                        if (DevType.IsPlus(chlMoveFrom.DevType) )
                        {
                            if (chlMoveFrom.ListAuxChl[i].ChlType != chlMoveTo.ListAuxChl[i].ChlType)//去掉AuxId判断，因为Plus子通道AuxID从1开始
                            {
                                MessageBox.Show(Resource.moveAuxChlMapErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            if (chlMoveFrom.ListAuxChl[i].AuxID != chlMoveTo.ListAuxChl[i].AuxID || chlMoveFrom.ListAuxChl[i].ChlType != chlMoveTo.ListAuxChl[i].ChlType)
                            {
                                MessageBox.Show(Resource.moveAuxChlMapErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                if (chlMoveTo.ListAuxChl.Count() > 0)
                {
                    MessageBox.Show(Resource.moveAuxChlMapError, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The settings are stored on the client just before the request is sent, in the same
            // order the reset path uses.
            client.sysConfig = sysConfig;
            client.SendMoveChl(chlMoveFrom, chlMoveTo, bMoveAux);

            // The log call takes lists, so each single channel is wrapped in a one-element list,
            // and the aux choice is recorded with them.
            List<Common.Channel> listChlFrom = new List<Common.Channel>();
            listChlFrom.Add(chlMoveFrom);
            List<Common.Channel> listChlTo = new List<Common.Channel>();
            listChlTo.Add(chlMoveTo);
            LogAction.WriteLine(LogAction.LogType.move, client.CurrUserName, " ", listChlFrom, listChlTo, bMoveAux);
        }

        /// <summary>
        /// Declared async void, so OnMenuMove returns as soon as the first await yields. The
        /// checks, prompts and send then finish later on the UI context.
        /// </summary>
        private static async void OnMenuMove9(SysConfigParam sysConfig, IClient iclient, Common.Channel currChl, List<Common.Channel> listChl, NodeEx currNode)
        {
            Network.Client9 client = iclient as Network.Client9;
            if (client == null) return;
            Common.Channel chlMoveFrom = currChl;
            // The target is the first listed channel that is not the clicked one. If there is none
            // it stays null, and MoveCheck9 reports an empty target.
            Common.Channel chlMoveTo = listChl.Where(ch => ch != currChl).FirstOrDefault();
            // A true result from the upload check stops the move with a timeout warning before any
            // validation runs.
            if (await client.AsyncCheckChlUploadDF())
            {
                MessageBox.Show(null, Resource.checkDFTimeout, Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string msg = string.Empty;
            // A false result with a blank msg, as after an exception in MoveCheck9, ends the move
            // silently.
            if (!MoveCheck9(chlMoveFrom, chlMoveTo, client, ref msg))
            {
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    MessageBox.Show(null, msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // Only an explicit Yes goes on to send the move, and only the channel pair is logged,
            // with no aux flag (false is passed).
            if (MessageBox.Show(null, string.Format(Resource2.confirmTestMove, chlMoveFrom, chlMoveTo), Resource.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            client.SendMoveChl(chlMoveFrom, chlMoveTo);
            List<Common.Channel> from = new List<Common.Channel>();
            from.Add(chlMoveFrom);
            List<Common.Channel> to = new List<Common.Channel>();
            to.Add(chlMoveTo);
            LogAction.WriteLine(LogAction.LogType.move, client.CurrUserName, " ", from, to, false);
        }

        /// <summary>
        /// Validates a Client9 move, returning false with a user-facing message in msg at the first
        /// failing rule. Both channels and their Zwj must exist, and the source's last test must
        /// have start info, an image buffer, test info and a step. That test must not already have
        /// been moved, neither channel may be uploading or have ended within the last minute, and
        /// the aux channel mappings must agree.
        /// </summary>
        private static bool MoveCheck9(Channel chlMoveFrom, Channel chlMoveTo, Client9 client, ref string msg)
        {
            try
            {
                if (chlMoveFrom == null)
                {
                    msg = string.Format(Resource1.empty, Resource.sourceChl);
                    return false;
                }
                if (chlMoveFrom.Zwj == null)
                {
                    msg = string.Format(Resource1.empty, Resource.sourceChl + " " + Resource.zwj);
                    return false;
                }
                if (chlMoveTo == null)
                {
                    msg = string.Format(Resource1.empty, Resource.targetChl);
                    return false;
                }
                if (chlMoveTo.Zwj == null)
                {
                    msg = string.Format(Resource1.empty, Resource.targetChl + " " + Resource.zwj);
                    return false;
                }
                // currTestID is used only for the source end-time check below. Image, step and
                // move-twice checks all use lastTestID.
                uint currTestID = MySqlHelper9.GetCurrTestID(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, 0);
                uint lastTestID = MySqlHelper9.GetLastTestID(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, 0);//只能移动上一个测试记录
                BTS9.StepImageTestInfo stepImageTestInfo = MySqlHelper9.GetStepImageTestInfo(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, lastTestID);
                if (stepImageTestInfo == null)
                {
                    msg = $"{Resource.sourceChl} {chlMoveFrom}-{lastTestID} " + Resource.startInfoEmptyCannotMove;
                    return false;
                }
                if (stepImageTestInfo.ChlImageBuf == null)
                {
                    msg = $"{Resource.sourceChl} {chlMoveFrom}-{lastTestID} " + Resource.imageFileEmptyCannotMove;
                    return false;
                }
                // The image buffer must be longer than 1028 bytes; a buffer of exactly 1028 bytes
                // is still rejected.
                if (stepImageTestInfo.ChlImageBuf.Length <= 1 + 1024 + 1 + 1 + 1)
                {
                    msg = $"{Resource.sourceChl} {chlMoveFrom}-{lastTestID} " + Resource.imageFileLengthErrCannotMove;
                    return false;
                }
                if (stepImageTestInfo.TestInfo == null)
                {
                    msg = $"{Resource.sourceChl} {chlMoveFrom}-{lastTestID} " + Resource.testinfoEmptyCannotMove;
                    return false;
                }
                // A step freshly loaded for the last test replaces the one stored with the image
                // info. The stored step is kept only when loading returns null, and if both are
                // null the move is refused.
                Step9 step9 = StepHelper.GetStep9(chlMoveFrom, chlMoveFrom.SvrIP, lastTestID, -1, 0, false, true);
                if (step9 != null) stepImageTestInfo.Step = step9;
                if (stepImageTestInfo.Step == null)
                {
                    msg = $"{Resource.sourceChl} {chlMoveFrom}-{lastTestID} " + string.Format(Resource1.empty, Resource.stepInfo);
                    return false;
                }
                // A non-null target recorded for this source test means it was moved before, so a
                // second move is refused.
                if (MySqlHelper9.GetMoveToChl(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, (uint)chlMoveFrom.UnitID, chlMoveFrom.RealChlID, lastTestID) != null)
                {
                    msg = $"{Resource.sourceChl} {chlMoveFrom}-{lastTestID} " + Resource.noMoveTwice;
                    return false;
                }
                if (chlMoveFrom.IsUploadingDF || chlMoveTo.IsUploadingDF)
                {
                    msg = Resource.waitUpDF;
                    return false;
                }
                DateTime endTime = MySqlHelper9.GetEndTime(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, currTestID);
                // An end time less than a minute old blocks the move. For example, a test that
                // ended 30 seconds ago gives 0.5 minutes and is rejected with the wait-for-upload
                // message.
                if ((DateTime.Now - endTime).TotalMinutes < 1)
                {
                    msg = Resource.waitUpDF;
                    return false;
                }
                // The target's end time is read with test ID 0, unlike the source check, which
                // uses currTestID.
                DateTime endTime2 = MySqlHelper9.GetEndTime(chlMoveTo.SvrIP, chlMoveTo.Zwj.Nuid, chlMoveTo.RealChlID, 0);
                if ((DateTime.Now - endTime2).TotalMinutes < 1)
                {
                    msg = Resource.waitUpDF;
                    return false;
                }
                List<Common.Channel> sourceAuxChls = new List<Common.Channel>();
                List<Common.Channel> targetAuxChls = new List<Common.Channel>();
                // Across different Nuids, the aux channels mapped to each main channel are sorted
                // by Index and must pair up exactly. For example, source indexes [1,2] against
                // target [1,3] fail at the second position.
                if (chlMoveFrom.Zwj.Nuid != chlMoveTo.Zwj.Nuid)
                {
                    sourceAuxChls = client.LookForAuxChls(chlMoveFrom.Zwj.Nuid).Where(aux => aux.AuxMapUnitID == chlMoveFrom.UnitID && aux.AuxMapChlID == chlMoveFrom.ChlID).ToList();
                    targetAuxChls = client.LookForAuxChls(chlMoveTo.Zwj.Nuid).Where(aux => aux.AuxMapUnitID == chlMoveTo.UnitID && aux.AuxMapChlID == chlMoveTo.ChlID).ToList();
                    sourceAuxChls = sourceAuxChls.OrderBy(aux => aux.Index).ToList();
                    targetAuxChls = targetAuxChls.OrderBy(aux => aux.Index).ToList();
                    if (sourceAuxChls.Count != targetAuxChls.Count)
                    {
                        msg = Resource.moveAuxChlMapError;
                        return false;
                    }
                    for (int i = 0; i < sourceAuxChls.Count; i++)
                    {
                        if (sourceAuxChls[i].Index != targetAuxChls[i].Index)
                        {
                            msg = Resource.moveAuxChlMapError;
                            return false;
                        }
                    }
                }
                else
                {
                    //主柜内移动,source和target交换只需分别加上source的aux和target的aux
                    List<Common.Channel> allAuxChls = client.LookForAuxChls(chlMoveFrom.Zwj.Nuid);
                    sourceAuxChls = allAuxChls.Where(aux => aux.AuxMapUnitID == chlMoveFrom.UnitID && aux.AuxMapChlID == chlMoveFrom.ChlID).ToList();
                    targetAuxChls = allAuxChls.Where(aux => aux.AuxMapUnitID == chlMoveTo.UnitID && aux.AuxMapChlID == chlMoveTo.ChlID).ToList();
                    // Within one Nuid only the aux counts are compared; indexes are not checked.
                    if (sourceAuxChls.Count != targetAuxChls.Count)
                    {
                        msg = Resource.moveAuxChlMapError;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged and treated as a failed check; msg keeps whatever it
                // held when the exception was thrown.
                LogFile.LogErr(e.ToString());
                return false;
            }
        }
        public static void OnMenuResetStep(SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, NodeEx currNode)
        {
            if (chl == null) return;
            if (!OnMenuResetStepOpening(sysConfig, iclient, listChl, null)) return;
            // A 9S device type also takes the Client9 path. OnMenuResetStep9 returns without
            // action if the client is not actually a Client9.
            if (iclient is Network.Client9 || DevType.Is9S(chl.DevType))
            {
                OnMenuResetStep9(sysConfig, iclient, chl, listChl, currNode);
                return;
            }

            Network.Client client = iclient as Network.Client;
            if (client == null) return;

            // The range lookup fills a copy of the channel, and only its ChgParalRange is used
            // (for CurrRange). The volt and step ranges are read from the original chl.
            Common.Channel ch = new Common.Channel(chl);
            Common.MySql.GetChlRange(ch.SvrIP, ch);
            using StepEdit dlg = new StepEdit(sysConfig, chl.DevType, chl.DevID, StepEdit.type.reset_step);
            dlg.Client = client;
            dlg.StartDev = client.LookForDev(chl.DevType, chl.DevID);
            dlg.EnableZwjVer = client.AllowZwjFunc;
            dlg.ClientVersion = MainFrame.Title;
            dlg.UserName = client.UserInfo.UserStr;

            // Loads the channel's current step so the dialog opens with it. The dialog is passed
            // in so the helper can use it while building the step.
            Common.Step rstStep = StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID, dlg, 0, -1, 0, false, true);
            // In the OutBarcode start mode, a stored non-blank outside remark overwrites the
            // step's Remark; a blank one leaves it unchanged.
            if (sysConfig.sysSet.StartModee == SystemSet.StartMode.OutBarcode)
            {
                string BarCode = Common.MySql.GetOutRemark(chl);
                if (!string.IsNullOrWhiteSpace(BarCode)) rstStep.Remark = BarCode;
            }
            // Whether the step carries XML info decides three things together: the dbc-map reset
            // flag, whether the SN is reloaded from the database, and whether the dialog loads
            // XML.
            dlg.IsRestDbcMap = rstStep.HasXmlInfo();
            if (rstStep.HasXmlInfo())
            {
                rstStep.SN = Common.MySql.GetSn(chl, 0);
            }
            dlg.beforResetStep = rstStep;
            dlg.IsLoadXml = rstStep.HasXmlInfo();
            dlg.CurrChl = chl;
            // config is a class-level value; when it is null, the dialog's Aldetor-step setting is
            // left at its default.
            if (config != null)
            {
                dlg.EnableAldetorStep = config.EnableAldetorStep;
            }

            //各量程
            dlg.CurrRange = ch.ChgParalRange;
            dlg.VoltRange = (int)chl.VoltRange;
            dlg.ListStepRange = chl.ListParalRange;
            // Aux volt and temperature ranges come from the first aux channel only.
            if (chl.ListAuxChl.Count > 0)
            {
                dlg.HaveAux = true;
                dlg.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                dlg.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
            }
            else
            {
                dlg.HaveAux = false;
            }
            dlg.StepFileName = rstStep.StepFileName;
            dlg.SetStep(rstStep, false);

            // Cancelling the dialog sends nothing and writes no log.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Common.Step step = dlg.StartStep;
            client.sysConfig = sysConfig;
            // Sends the step edited in the dialog, with the dbc-map flag read back from the
            // dialog, then logs its start step ID for every selected channel.
            client.SendResetStep(chl, step, null, sysConfig.sysSet.IsBusIndexMap, dlg.IsRestDbcMap);
            LogAction.WriteLine(LogAction.LogType.rest_step, client.CurrUserName, " ", listChl, step.StartStepID.ToString());
        }

        static void OnMenuResetStep9(SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, NodeEx currNode)
        {
            Network.Client9 client = iclient as Network.Client9;
            if (client == null) return;
            if (chl == null) return;
            // The reset Opening check is run again here with the Client9 instance.
            if (!OnMenuResetStepOpening(sysConfig, client, listChl, null)) return;

            using StepEdit dlg = new StepEdit(sysConfig, chl, StepEdit.type.reset_step, listChl, listChl, false, null);
            dlg.ClientVersion = MainFrame.Title;
            dlg.UserName = iclient.CurrUserName;
            dlg.CurrRange = chl.ChgParalRange;
            dlg.VoltRange = (int)chl.VoltRange;
            // chl.TestID is passed as the last argument. The resulting test ID selects which start
            // record supplies the battery model, batch, names and creator.
            uint testID = MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
            Step9 rstStep = StepHelper.GetStep9(chl, chl.SvrIP, 0, -1, 0, false, true);
            // When no step can be loaded, the dialog opens without a preset step and no start info
            // is read.
            if (rstStep != null)
            {
                BTS9.SqlStartInfo9 sqlStartInfo = MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, testID);
                if (sqlStartInfo != null)
                {
                    rstStep.BatteryStyle = sqlStartInfo.battery_model;
                    rstStep.SN = sqlStartInfo.batch;
                    rstStep.TestName = sqlStartInfo.stepname;
                    rstStep.Creator = sqlStartInfo.creator;
                    rstStep.StepName = sqlStartInfo.filename;
                }
                dlg.SetStep(rstStep);
            }
            if (dlg.ShowDialog() != DialogResult.OK) return;
            Step9 step = dlg.GetStep9();
            // The step from the dialog is sent for the whole selection, not only the clicked
            // channel.
            client.StartRestStep(step, listChl);
            LogAction.WriteLine(LogAction.LogType.rest_step, client.CurrUserName, " ", listChl, step.StartStepID.ToString());
        }

        /// <summary>
        /// Fills the barcode dialog with one row per selected channel. Each row holds the channel's
        /// address, its current test ID as text in FormResult, and its stored barcode. Client9
        /// looks these up by Nuid and RealChlID; the other client uses DevType, DevID, UnitID and
        /// ChlID.
        /// </summary>
        public static void OnMenuResetBarcode(SysConfigParam sysConfig, IClient iclient, List<Common.Channel> listChl, ViewList wndViewList)
        {               
            if (!OnMenuResetBarcodeOpening(sysConfig, iclient, listChl, null)) return;

            CurrentView.ResetBarcode dlg = new CurrentView.ResetBarcode();
            dlg.SysConfig = sysConfig;

            if (iclient is Network.Client9)
            {
                Network.Client9 client9 = iclient as Network.Client9;
                dlg.Client9 = iclient as Network.Client9;
                dlg.Client = null;                
                foreach (Common.Channel ch in listChl)
                {
                    BarcodeDefine data = new BarcodeDefine();
                    data.DevType = (byte)ch.DevType;
                    data.DevID = ch.DevID;
                    data.UnitID = ch.UnitID;
                    data.ChlID = ch.ChlID;
                    // Test ID 0 is passed to fetch the current test, and that ID also selects
                    // which barcode is read.
                    uint testID = Common.MySqlHelper9.GetCurrTestID(client9.SvrIP, ch.Zwj.Nuid, ch.RealChlID, 0); 
                    data.FormResult = testID.ToString();
                    data.Barcode = MySqlHelper9.GetBarcode(ch, testID);
                    dlg.ListBarcode.Add(data);
                }
                dlg.ListChl = listChl;
                dlg.WndViewList = wndViewList;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only the Client9 path writes a log, and only when the dialog returns OK.
                    LogAction.WriteLine(LogAction.LogType.reset_barcode, client9.CurrUserName,  " ", listChl);
                }
            }
            else
            {
                Network.Client client = iclient as Network.Client;
                dlg.Client9 = null;
                dlg.Client = client;
                foreach (Common.Channel ch in listChl)
                {
                    BarcodeDefine data = new BarcodeDefine();
                    data.DevType = (byte)ch.DevType;
                    data.DevID = ch.DevID;
                    data.UnitID = ch.UnitID;
                    data.ChlID = ch.ChlID;
                    data.FormResult= Common.MySql.GetCurrTestID(client.SvrIP, (byte)ch.DevType, (int)ch.DevID, (int)ch.UnitID, ch.ChlID).ToString();
                    data.Barcode = Common.MySql.GetBarcode(client.SvrIP, (byte)ch.DevType, (int)ch.DevID, (int)ch.UnitID, ch.ChlID, 0);
                    dlg.ListBarcode.Add(data);
                }
                dlg.WndViewList = wndViewList;
                dlg.ShowDialog();
            }            
            // The dialog is disposed after either path, whether or not it was confirmed.
            dlg.Dispose();
        }

        public static void OnMenuChlCopy(SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, NodeEx currNode)
        {
            // Copying works only from a device node and needs a clicked channel.
            if (currNode == null || currNode.NodeType != NodeEx.type.device) return;
            if (chl == null)
            {
                return;
            }
            if (!OnMenuStepCopyOpening(sysConfig, iclient, listChl, currNode, null))
            {
                return;
            }
            if (iclient is Network.Client9 || DevType.Is9S(chl.DevType))
            {
                OnMenuChlCopy9(sysConfig, iclient, chl, listChl, currNode);
                return;
            }

            Network.Client client = iclient as Network.Client;
            if (client == null) return;


            using StepEdit dlg = new StepEdit(sysConfig, chl.DevType, chl.DevID, StepEdit.type.start_copy);
            dlg.CurrChl = chl;
            dlg.Client = client;
            dlg.StartDev = client.LookForDev(chl.DevType, chl.DevID);
            dlg.EnableZwjVer = client.AllowZwjFunc;
            // Backup is enabled in the dialog only when the user has Backup permission for this
            // channel.
            dlg.EnableBackup = Allow(client, UserManager.type.Backup, chl, null);
            dlg.EnableNdc = client.AllowDownloadNdc;
            dlg.ClientVersion = MainFrame.Title;
            dlg.UserName = client.UserInfo.UserStr;
            // Every channel of the node's device is offered to the dialog, which returns the
            // chosen targets in ListCopyChl.
            dlg.ListChl = client.LookForChls(currNode.DeviceType, currNode.DevID);
            dlg.CurrChl = chl;

            //各量程
            dlg.CurrRange = chl.ChgParalRange;
            dlg.VoltRange = (int)chl.VoltRange;
            dlg.ListStepRange = chl.ListParalRange;
            if (chl.ListAuxChl.Count > 0)
            {
                dlg.HaveAux = true;
                dlg.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                dlg.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
            }
            else
            {
                dlg.HaveAux = false;
            }
            Common.Step rstStep = StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID, dlg, 0, -1, 0, false, true);
            // The loaded step's SN is blanked before it is shown.
            rstStep.SN = "";
            dlg.SetStep(rstStep, false);
            dlg.StepFileName = rstStep.StepFileName;

            //加载默认备份参数
            Common.BackupParam backupParam = Common.BackupManager.GetParam(client.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            if (backupParam != null)
            {
                dlg.BackupParam = backupParam;
                dlg.IsSetBackup = true;
            }
            else
            {
                dlg.BackupParam = Common.BackupManager.GetDefault();
            }

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            Common.Step step = dlg.StartStep;
            //记录默认备份参数
            if (dlg.IsSetBackup)
            {
                Common.BackupManager.SetIsSetBackup(true);
                Common.BackupManager.SetDefault(dlg.BackupParam);
            }
            else
            {
                Common.BackupManager.SetIsSetBackup(false);
            }

            // Nothing is sent when the dialog returns no target channels.
            if (dlg.ListCopyChl.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(Resource.copyChlEmpty);
                return;
            }


            List<Common.Channel> emptyBarcodeChls = dlg.ListCopyChl.Where(table => string.IsNullOrWhiteSpace(table.Barcode)).ToList();
            if (emptyBarcodeChls.Count > 0)//拷贝会修改条码, 所以拷贝前需要确认条码非空 
            {
                string chlStr = string.Empty;//显示拷贝通道列表信息
                // Builds a comma-separated list of channels with empty barcodes, such as
                // "3-1-2,3-1-4", from DevID and the display unit and channel IDs.
                foreach (var ch in emptyBarcodeChls)
                {
                    if (!string.IsNullOrWhiteSpace(chlStr)) chlStr += ",";
                    chlStr += $"{ch.DevID}-{ch.UnitIDDisplay}-{ch.ChlIDDisplay}";
                }
                // noTip forbids the copy outright, and queryTip lets the user cancel. Any other
                // setting sends the copy without a prompt.
                if (sysConfig.sysSet.NoBarcodeWhenStart == SystemSet.TipType.noTip)
                {
                    chlStr = Resource.chl + ":" + chlStr + "," + Resource.barcodeEmptyForbitChlCopy;
                    MessageBox.Show(chlStr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (sysConfig.sysSet.NoBarcodeWhenStart == SystemSet.TipType.queryTip)
                {
                    chlStr = Resource.chl + ":" + chlStr + "," + Resource.barcodeEmptyQueryChlCopy;
                    if (MessageBox.Show(chlStr, Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            List<Common.Channel> listTo = dlg.ListCopyChl;

            // The global protection settings are loaded onto the step right before it is sent.
            step.GlobalPrt = SysGlobalPrt.Load();

            // One start request covers every target channel. The log then records the source
            // channel and all targets.
            client.SendStartStep(listTo, step, sysConfig, null, sysConfig.sysSet.IsBusIndexMap);

            List<Common.Channel> listFrom = new List<Common.Channel>();
            listFrom.Add(chl);
            LogAction.WriteLine(LogAction.LogType.start_copy, client.CurrUserName, " ", listFrom, listTo, true);
        }
    }
}
