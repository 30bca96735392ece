/*
 * Builds start-test commands for the channels of one or more test devices and passes each finished
 * command to SaveCmd. SendStartStep is the public entry point: for ALLDEV it splits the barcodes
 * per device, and for any other type it forwards them unchanged to SendSingleDevStartStep. That
 * method resolves each barcode to a channel and drops channels that are not allowed to start or
 * are locked. It clears the step's encoded-condition buffers and then picks a builder by device
 * type. The SendStart76 to SendStart82 builders compute a channel mask, look up the device, fill a
 * command with a fresh GUID, encoded step data, barcodes and parallel-channel groups, then save
 * it. The shared sysConfig field is copied into every command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        public void SendStartStep(Common.DevType.type devType, ushort sDevID, Common.Step step, List<Common.BarcodeDefine> listBarcode,
            Common.SysConfigParam sysconfig, List<Common.StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            // A null sysconfig keeps the previously stored sysConfig, so later commands reuse the
            // last configuration that was passed in.
            if (sysconfig != null)
            {
                this.sysConfig = sysconfig;
            }
            if (devType == Common.DevType.type.ALLDEV)
            {

                // Grouping on the anonymous (DevType, DevID) key gives one group per physical
                // device, and sDevID is ignored in this branch. For example, barcodes for (76,1),
                // (76,1) and (78,2) produce two groups of two and one. The Select is an identity
                // projection.
                var newList = listBarcode.GroupBy(table => new { table.DevType, table.DevID }).Select(newtable => newtable);

                foreach (var item in newList)
                {
                    var items = item.ToList();
                    // The device type and ID are read from the group's first barcode, and every
                    // barcode in the group shares them because of the grouping key.
                    SendSingleDevStartStep((Common.DevType.type)items[0].DevType, items[0].DevID, step, items, stepList, parent, bIsBusIndexMap);
                }
            }
            else
            {
                // The whole barcode list is forwarded without checking that each barcode belongs
                // to devType and sDevID, because the channel lookup uses the arguments rather than
                // the barcode's own device fields.
                SendSingleDevStartStep(devType, sDevID, step, listBarcode, stepList, parent, bIsBusIndexMap);
            }
        }

        void SendSingleDevStartStep(Common.DevType.type devType, ushort sDevID, Common.Step step, List<Common.BarcodeDefine> listBarcode,
             List<Common.StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            LogHit("整柜启动");

            // This relies on the numeric order of the DevType enum. Types ordered below CBICU76X78
            // are started one unit at a time. All other types gather every channel into a single
            // list.
            if (devType < Common.DevType.type.CBICU76X78)
            {
                List<List<Common.BarcodeDefine>> listGroup = new List<List<Common.BarcodeDefine>>();
                // Grouping on UnitID means each unit gets its own command. For example, barcodes
                // on units 1, 1 and 2 lead to two builder calls.
                var newList = listBarcode.GroupBy(table => table.UnitID).Select(newtable => newtable);

                foreach (var item in newList)
                {
                    listGroup.Add(item.ToList());
                }

                foreach (var items in listGroup)
                {
                    List<Common.Channel> listChl = new List<Common.Channel>();

                    foreach (Common.BarcodeDefine param in items)
                    {
                        // The channel is looked up with the devType and sDevID arguments together
                        // with the barcode's unit and channel IDs.
                        Common.Channel chl = LookForChl(devType, sDevID, param.UnitID, param.ChlID);

                        if (chl != null)
                        {
                            // A rejected channel is logged and skipped, and the other channels of
                            // the same unit still go ahead.
                            if (!Common.WorkType.AllowStart(chl.WorkTypee))
                            {
                                LogErr(string.Format("通道{0}工作状态为:[{1}],不允许启动", chl.ToString(), Common.WorkType.Text(chl.WorkTypee)));
                                continue;
                            }

                            if (chl.Locked)
                            {
                                LogErr(string.Format("通道{0}被锁定，不允许启动", chl.ToString()));
                                continue;
                            }

                            listChl.Add(chl);
                        }
                        else
                        {
                            LogErr(string.Format("通道{0}-{1}-{2}-{3}", devType, sDevID, param.UnitID, param.ChlID));
                        }
                    }

                    // Each unit's encoding starts from empty condition buffers, so nothing SetStep
                    // wrote for the previous unit is carried over. In this branch step is
                    // dereferenced without a null check, so it must not be null.
                    foreach (var sitem in step.ListStep)
                    {
                        sitem.ListEncodeCndBuf.Clear();
                    }

                    // If a unit has no accepted channel, nothing is sent for it and nothing extra
                    // is logged.
                    if (listChl.Count > 0)
                    {
                        // The builder is chosen from the first accepted channel's own DevType, not
                        // from the devType argument.
                        if (listChl[0].DevType == Common.DevType.type.CBICU76)
                        {
                            SendStart76(listChl, step, items);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.CBICU78)
                        {
                            SendStart78(listChl, step, items);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.PowerCycle)
                        {
                            SendStart79(listChl, step, items);
                        }
                        else if (listChl[0].DevType == Common.DevType.type.MBICU)
                        {
                            SendStart80(listChl, step, items, parent);
                        }
                        else if(listChl[0].DevType == Common.DevType.type.Buck)
                        {
                            SendStart81(listChl, step, items,parent);
                        }
                        else
                        {
                            LogErr(string.Format("暂不支持设备类型{0}", listChl[0].DevType));
                            continue;
                        }
                    }
                }
            }
            else
            {
                // For these device types, all accepted channels across all units go into one list,
                // and the builder splits them itself.
                List<Common.Channel> listChl = new List<Common.Channel>();

                foreach (Common.BarcodeDefine param in listBarcode)
                {
                    Common.Channel chl = LookForChl(devType, sDevID, param.UnitID, param.ChlID);

                    if (chl != null)
                    {
                        if (!Common.WorkType.AllowStart(chl.WorkTypee))
                        {
                            LogErr(string.Format("通道{0}工作状态为:[{1}],不允许启动", chl.ToString(), Common.WorkType.Text(chl.WorkTypee)));
                            continue;
                        }

                        if (chl.Locked)
                        {
                            LogErr(string.Format("通道{0}被锁定，不允许启动", chl.ToString()));
                            continue;
                        }

                        listChl.Add(chl);
                    }
                    else
                    {
                        LogErr(string.Format("通道{0}-{1}-{2}-{3}不存在", devType, sDevID, param.UnitID, param.ChlID));
                    }
                }

                if (listChl.Count > 0)
                {
                    // Here step may be null, so the buffer clearing is skipped in that case.
                    if (step != null)
                    {
                        foreach (var sitem in step.ListStep)
                        {
                            sitem.ListEncodeCndBuf.Clear();
                        }
                    }

                    // Dispatch uses the devType argument, while the unsupported-type message
                    // reports the first channel's DevType.
                    if (devType == Common.DevType.type.PowerControl)
                    {
                        SendStart82(listChl, step, listBarcode, stepList, parent, bIsBusIndexMap);
                    }
                    else if (devType == Common.DevType.type.IR || devType == Common.DevType.type.ACIR)
                    {
                        SendStart83(listChl, step, listBarcode, stepList, parent, bIsBusIndexMap);
                    }
                    else if(Common.DevType.IsPlus(devType))
                    {
                        SendStart85(listChl, step, listBarcode, stepList, parent, bIsBusIndexMap);
                    }
                    else
                    {
                        LogErr(string.Format("暂不支持设备类型{0}", listChl[0].DevType));
                    }
                }
                else
                {
                    LogErr("启动的通道个数为0");
                }
            }
        }

        /// <summary>
        /// GetStartChl turns the channels into a start mask. A zero mask is treated as nothing to
        /// start and returns without logging.
        /// </summary>
        void SendStart76(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode)
        {
            ulong StartBit = GetStartChl(listChl, true);

            if (StartBit == 0)
            {
                return;
            }

            // The device is resolved from the first channel, and all channels in the list are
            // assumed to share its type and ID.
            Common.Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);

            if (dev == null)
            {
                LogErr(string.Format("SendStart76 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            // Each command gets a new GUID. It is stored as its 16-byte array and logged in hex.
            Guid guid = Guid.NewGuid();

            CmdStart76 cmd = new CmdStart76(this);
            cmd.sysConfig = sysConfig;
            // DevType and DevID are narrowed to byte, so a DevID above 255 loses its high bits.
            // For example, 300 becomes 44.
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = StartBit;
            cmd.Guid = guid.ToByteArray();
            // The current range comes from the first channel only and applies to the whole
            // command.
            cmd.CurrRange = listChl[0].ChgParalRange;

            // SetStep encodes the step against the device. On failure the parent receives
            // EncodeStepFailed with cmd.ErrCode, and the command is never saved.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }

            // Barcodes, file name, test name and channel list are attached only after SetStep
            // succeeds.
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;

            // Each channel that has parallel partners adds a group with itself first and then its
            // partners. For example, channel 1 with partners 2 and 3 gives [1, 2, 3]. Channels
            // without partners add nothing.
            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listParalChl = new List<Common.Channel>();
                    listParalChl.Add(chl);
                    listParalChl.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParalChl);
                }
            }

            // The start map is assigned before SetBarcodeCmd runs, and ListBarcode was set earlier
            // in this method.
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID, StartBit, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));
            // The command is handed to SaveCmd under the first channel's device type and ID.
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// Follows the same sequence as SendStart76 but builds a CmdStart78.
        /// </summary>
        void SendStart78(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode)
        {
            ulong StartBit = GetStartChl(listChl, true);

            if (StartBit == 0)
            {
                return;
            }

            Common.Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);

            if (dev == null)
            {
                LogErr(string.Format("SendStart78 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();

            CmdStart78 cmd = new CmdStart78(this);
            cmd.sysConfig = sysConfig;
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = StartBit;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = listChl[0].ChgParalRange;

            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;

            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listParalChl = new List<Common.Channel>();
                    listParalChl.Add(chl);
                    listParalChl.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParalChl);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID, StartBit, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// Follows the same sequence as SendStart76 but builds a CmdStart79. It is used for the
        /// PowerCycle type.
        /// </summary>
        private void SendStart79(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode)
        {
            ulong StartBit = GetStartChl(listChl, true);

            if (StartBit == 0)
            {
                return;
            }

            Common.Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);

            if (dev == null)
            {
                LogErr(string.Format("SendStart79 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();

            CmdStart79 cmd = new CmdStart79(this);
            cmd.sysConfig = sysConfig;
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = StartBit;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = listChl[0].ChgParalRange;

            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;

            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listParalChl = new List<Common.Channel>();
                    listParalChl.Add(chl);
                    listParalChl.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParalChl);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID, StartBit, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// Differs from SendStart76 in three ways: it passes parent to the command, sets ListChl
        /// before SetStep, and copies the step's SN.
        /// </summary>
        private void SendStart80(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode,object parent=null)
        {
            ulong StartBit = GetStartChl(listChl, true);

            if (StartBit == 0)
            {
                return;
            }

            Common.Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);

            if (dev == null)
            {
                LogErr(string.Format("SendStart80 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();

            CmdStart80 cmd = new CmdStart80(this);
            cmd.sysConfig = sysConfig;
            cmd.Parent = parent;
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = StartBit;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = listChl[0].ChgParalRange;
            // ListChl is assigned before SetStep here, unlike SendStart76 to SendStart79, so the
            // channel list is already on the command while the step is encoded.
            cmd.ListChl = listChl;

            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.SN = step.SN;

            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listParalChl = new List<Common.Channel>();
                    listParalChl.Add(chl);
                    listParalChl.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParalChl);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID, StartBit, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// Follows the same sequence as SendStart80 but builds a CmdStart81. It is used for the
        /// Buck type.
        /// </summary>
        private void SendStart81(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode,object parent=null)
        {
            ulong startBit = GetStartChl(listChl, true);

            if (startBit == 0)
            {
                return;
            }

            Common.Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);

            if (dev == null)
            {
                LogErr(string.Format("SendStart81 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }

            Guid guid = Guid.NewGuid();

            CmdStart81 cmd = new CmdStart81(this);
            cmd.sysConfig = sysConfig;
            cmd.Parent = parent;
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            cmd.ChannelID = startBit;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = listChl[0].ChgParalRange;
            cmd.ListChl = listChl;

            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.SN = step.SN;

            foreach (Common.Channel chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Common.Channel> listParalChl = new List<Common.Channel>();
                    listParalChl.Add(chl);
                    listParalChl.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParalChl);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID, startBit, step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// SplitSendStart breaks the request into (channels, step, barcodes) tuples, and each tuple
        /// becomes one CmdStart82. The whole body runs inside a try, so an exception is logged and
        /// the remaining tuples are not processed.
        /// </summary>
        void SendStart82(List<Common.Channel> listChlSrc, Common.Step stepSrc, List<Common.BarcodeDefine> listBarcodeSrc,
            List<Common.StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            try
            {
                List<Tuple<List<Common.Channel>, Common.Step, List<Common.BarcodeDefine>>> listTuple;
                SplitSendStart(listChlSrc, stepSrc, listBarcodeSrc, stepList, bIsBusIndexMap, out listTuple);

                foreach (var item in listTuple)
                {
                    List<Common.Channel> listChl = item.Item1;
                    Common.Step step = item.Item2;
                    List<Common.BarcodeDefine> listBarcode = item.Item3;
                    // A non-null stepList switches to the per-channel step path further down, and
                    // the shared step is then not encoded with SetStep.
                    bool step_from = false;
                    if (stepList != null)
                    {
                        step_from = true;
                    }
                    List<List<Common.Channel>> listMutichl;
                    // SplitByUnit yields one channel list per unit. Each list becomes a StartChl
                    // entry holding the unit ID and that unit's mask.
                    listMutichl = SplitByUnit(listChl);
                    if (listMutichl.Count <= 0)
                    {
                        LogErr("启动的通道个数为0");
                        // This return abandons the remaining tuples as well, not just the current
                        // one. The same is true of the other returns inside this loop.
                        return;
                    }
                    //start from 82 packet
                    CmdStart82 cmd = new CmdStart82(this);
                    cmd.Parent = parent;
                    cmd.XmlInfo = step.XmlInfo;
                    cmd.AllowStartConfirm82 = AllowStartConfirm82;
                    cmd.sysConfig = sysConfig;
                    foreach (var chllist in listMutichl)
                    {
                        BTSCS.PacketSendStep80.StartChl sch = new BTSCS.PacketSendStep80.StartChl();
                        sch.btUnitID = chllist[0].UnitID;
                        // The start mask is narrowed to uint, so any bits above bit 31 are
                        // dropped.
                        sch.nChlID = (uint)GetStartChl(chllist, true);
                        cmd.ListStartChl.Add(sch);
                    }

                    Common.Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
                    if (dev == null)
                    {
                        LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                        return;
                    }

                    // The accuracy flag of the first channel is applied to every step limit in
                    // both encoding paths.
                    bool is10000 = listChl[0].Is10000Accuracy;
                    SetStartTempMap(cmd, dev, listChl);

                    Guid guid = Guid.NewGuid();
                    cmd.DevType = (byte)listChl[0].DevType;
                    cmd.DevID = (byte)listChl[0].DevID;
                    cmd.UnitID = listChl[0].UnitID;
                    // ChannelID stays 0 because the per-unit masks are carried in ListStartChl
                    // instead.
                    cmd.ChannelID = 0;
                    cmd.Guid = guid.ToByteArray();
                    cmd.CurrRange = listChl[0].ChgParalRange;
                    cmd.ListBarcode = listBarcode;
                    cmd.StepFileName = step.StepFileName;
                    cmd.TestName = step.TestName;
                    cmd.ListChl = listChl;
                    if (!step_from)
                    {
                        // Shared-step path: every channel receives the same step, encoded once
                        // through SetStep.
                        foreach (var tp in step.ListStep)
                            tp.Limit.Is10000Accuracy = is10000;
                        if (!cmd.SetStep(step, dev))
                        {
                            LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                            SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                            return;
                        }
                        cmd.SN = step.SN;
                    }
                    else
                    {
                        // tempStep holds the step of the first channel that matches an entry in
                        // stepList. Its encoded buffers are then reused for later channels.
                        Common.Step tempStep = null;
                        foreach (var mchls in listMutichl)
                        {
                            foreach (var item_mchl in mchls)
                            {
                                // The key has the form "DevID-UnitID-ChlID" and uses the unit
                                // list's first DevID. For example, device 3, unit 1, channel 5
                                // gives "3-1-5".
                                string chl_mchlId = string.Format("{0}-{1}-{2}", mchls[0].DevID, item_mchl.UnitID, item_mchl.ChlID);
                                int sameIndex = Common.StepDefine.CheckIfChlExist(stepList, chl_mchlId);
                                // A channel with no matching entry in stepList gets no step and is
                                // skipped silently.
                                if (sameIndex == -1)
                                { continue; }
                                else
                                {
                                    foreach (var tp in stepList[sameIndex].ChlStep.ListStep)
                                        tp.Limit.Is10000Accuracy = is10000;
                                }
                                // For each matched channel after the first, the encoded buffers
                                // and the first five AllEncodeCndMap entries are copied from
                                // tempStep before SetChlStep. Only the shorter step count is
                                // copied. For example, with 10 and 8 steps, 8 are copied.
                                if (tempStep != null)
                                {
                                    for (int i = 0; i < Math.Min(tempStep.ListStep.Count, stepList[sameIndex].ChlStep.ListStep.Count); ++i)
                                    {
                                        stepList[sameIndex].ChlStep.ListStep[i].ListEncodeCndBuf.Clear();
                                        stepList[sameIndex].ChlStep.ListStep[i].ListEncodeCndBuf.AddRange(tempStep.ListStep[i].ListEncodeCndBuf);
                                        for (int j = 0; j < 5; ++j)
                                            stepList[sameIndex].ChlStep.ListStep[i].AllEncodeCndMap[j] = tempStep.ListStep[i].AllEncodeCndMap[j];
                                    }
                                }
                                cmd.SetChlStep(stepList[sameIndex].ChlStep, item_mchl, dev);
                                // SetStepDefSetting runs only once, for the first matched channel
                                // and after its SetChlStep.
                                if (tempStep == null)
                                {
                                    tempStep = stepList[sameIndex].ChlStep;
                                    if (!cmd.SetStepDefSetting(stepList[sameIndex].ChlStep, dev))
                                    {
                                        LogErr("设置工步数据包失败");
                                        SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                                        return;
                                    }
                                }
                            }
                        }
                        // The SN is taken from stepList[0], which is not necessarily a matched
                        // entry. An empty stepList throws here, and the catch below logs it.
                        cmd.SN = stepList[0].ChlStep.SN;
                    }
                    foreach (Common.Channel chl in listChl)
                    {
                        if (chl.ParallChls.Count > 0)
                        {
                            List<Common.Channel> listParalChl = new List<Common.Channel>();
                            listParalChl.Add(chl);
                            listParalChl.AddRange(chl.ParallChls);
                            cmd.ListParalChl.Add(listParalChl);
                        }
                    }
                    cmd.ListMap = GetStartMap(listChl);
                    cmd.SetBarcodeCmd();

                    // SMBus and DBC settings come from the tuple's shared step even on the
                    // per-channel path.
                    cmd.SetSmbusAndDBC(step);

                    LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}", listChl[0].DevType, listChl[0].DevID,
                        step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid, false)));

                    SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
                }
            }
            catch (Exception e)
            {
                // Any exception from splitting, encoding or saving ends up here as a logged
                // message, and no event is sent to the parent.
                LogErr(e.ToString());
            }
        }
    }
}
