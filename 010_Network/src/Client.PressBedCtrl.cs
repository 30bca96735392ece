/*
 * Builds press-bed (PLC) control commands and handles the press-bed replies and status packets
 * that come back. Outgoing methods branch on DevType.IsPlus: Plus devices get a TPacketPlcCtrl or
 * TPacketPlcFormatResult packet passed to SendCmd, while other devices get a
 * ProtocPLCFormationResult handed to SaveCmd or a ProtocBonCtrl81 passed to SendCmd. Incoming
 * handlers decode a packet, find the matching Device through LookForDev, overwrite parts of that
 * device's stored status, and raise NetEvent notifications to the parent through SendMsgToParent.
 * A decode result below zero always means the handler logs an error and stops before touching any
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELNEVEX;
using BTSCS;
using Common;
using Common.Version;
using NetworkBase;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 发送压力和温度值
        /// <summary>
        /// Sends one ePlcCtrl packet for a single level: nData goes in Process, the floor id is the
        /// only Level entry, and the floats travel as FloatValues. SendPreValue uses it for MTW,
        /// where pressure and temperature go out together.
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID, int nData, TPlcCtrlType plcCtrlType, List<float> listValue)
        {
            var cmd = new PacketPlus((ushort)TPacketCmdType.ePlcCtrl, TPacketPlcCtrl.DefaultInstance);
            // Protobuf messages are immutable, so the fields are set on a builder and the built
            // message must be put back on cmd.Proto before SendCmd, or the packet would carry the
            // empty default instance.
            var builder = (cmd.Proto as TPacketPlcCtrl).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            builder.CtrlType = plcCtrlType;
            builder.Process = (uint)nData;
            builder.AddLevel((uint)btFloorID);
            builder.AddRangeFloatValues(listValue);
            cmd.Proto = builder.Build();
            SendCmd(cmd);
        }
        #endregion

        /// <summary>
        /// Carries per-tray results as raw bytes rather than as a repeated field; Process is 1 or 0
        /// from bAllNg, except for eDisableTray.
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID,  bool bAllNg, TPlcCtrlType plcCtrlType, int[] nResult)
        {
            var cmd = new PacketPlus((ushort)TPacketCmdType.ePlcCtrl, TPacketPlcCtrl.DefaultInstance);
            var builder = (cmd.Proto as TPacketPlcCtrl).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            builder.CtrlType = plcCtrlType;           
            builder.Process = (uint)(bAllNg ? 1 : 0);
            // For eDisableTray nResult must hold at least one element, or nResult[0] throws.
            if (plcCtrlType == TPlcCtrlType.eDisableTray)
            {
                //禁盘时Process传nResult[0]中的盘位置
                builder.Process = (uint)nResult[0];
            }
            builder.AddLevel((uint)btFloorID);
            // Each int becomes 4 bytes in the machine's byte order, so {1, 2} on a little-endian
            // machine gives 01 00 00 00 02 00 00 00.
            byte[] bytes = new byte[nResult.Length * 4];
            Buffer.BlockCopy(nResult, 0, bytes, 0, bytes.Length);
            builder.SetByteValues(Google.ProtocolBuffers.ByteString.Unsafe.FromBytes(bytes));
            cmd.Proto = builder.Build();
            SendCmd(cmd);
        }

        /// <summary>
        /// Same packet without a value list; Process alone carries the command's argument.
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID, int nData,TPlcCtrlType plcCtrlType)
        {
            var cmd = new PacketPlus((ushort)TPacketCmdType.ePlcCtrl, TPacketPlcCtrl.DefaultInstance);
            var builder = (cmd.Proto as TPacketPlcCtrl).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            builder.CtrlType = plcCtrlType;
            builder.Process = (uint)nData;
            builder.AddLevel((uint)btFloorID);
            cmd.Proto = builder.Build();
            SendCmd(cmd);
        }

        /// <summary>
        /// Sends per-tray results as an ePlcResult packet whose payload sits in the nested N112
        /// result message.
        /// </summary>
        private void SendResult80(DevType.type devType, ushort sDevID, byte btFloorID, bool bAllNG,int[] nResults, TPlcResultType plcResultType)
        {
            var cmd = new PacketPlus((ushort)TPacketCmdType.ePlcResult, TPacketPlcFormatResult.DefaultInstance);
            var builder = (cmd.Proto as TPacketPlcFormatResult).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
           
            // The nested message carries the level and the all-NG flag (1 or 0) next to the packed
            // results.
            var bulderN112 = new TProtoPlcResult_N112.Builder();
            bulderN112.LevelNo = (uint)btFloorID;
            bulderN112.AllNG = (uint)(bAllNG ? 1 : 0);
            // The array is sized at 4 bytes per element, and BlockCopy copies exactly that many
            // bytes from the int array.
            byte[] bytes = new byte[nResults.Length * 4];
            Buffer.BlockCopy(nResults, 0, bytes, 0, bytes.Length);
            bulderN112.SetResult(Google.ProtocolBuffers.ByteString.Unsafe.FromBytes(bytes));

            builder.SetN112Result(bulderN112);
            builder.PlcType = 1; //N112
           
            cmd.Proto = builder.Build();
            SendCmd(cmd);
        }

        #region 发送预测温度，压力，公差值
        /// <summary>
        /// Only btResults[0] is used on the Plus path, so the list must not be empty there; a
        /// btPlcType matching none of the three branches sends nothing but is still logged.
        /// </summary>
        public void SendPreValue(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, List<int> btResults, List<float> listValue80)
        {
            if (DevType.IsPlus(devType))//95平台
            {
                if (btPlcType == (byte)Common.Device.PlcType.N112)//压力
                {
                    SendBedCtrl80(devType, sDevID, btFixID, btResults[0], TPlcCtrlType.ePreSetPress);
                }
                else if (btPlcType == (byte)Common.Device.PlcType.AU)//温度
                {
                    SendBedCtrl80(devType, sDevID, btFixID, btResults[0], TPlcCtrlType.ePreSetTemp);
                }
                else if (btPlcType == (byte)Common.Device.PlcType.MTW)//MTW压力，温度一起发
                {
                    SendBedCtrl80(devType, sDevID, btFixID, btResults[0], TPlcCtrlType.ePressTempModal, listValue80);
                }
            }
            else//80平台
            {
                // Non-Plus devices get every value of btResults as formation results in one
                // ProtocPLCFormationResult, built on the proto carried by CmdSendFormResult.
                var formResult = new CmdSendFormResult(this);

                var cmd = (formResult.Cmd.Proto as ProtocPLCFormationResult).ToBuilder();

                cmd.DevType = (int)devType;
                cmd.DevID = (int)sDevID;
                cmd.ZWJInteralJigID = btFixID;
                cmd.PLCDeviceType = btPlcType;
                // AllNg is fixed at 0 here, whereas SendControlPressValue puts its nControlType in
                // the same field.
                cmd.AllNg = 0;
                foreach (var result in btResults)
                {
                    cmd.AddFormationResult(result);
                }

                formResult.Cmd.Proto = cmd.Build();
                // The built command goes to SaveCmd keyed by device type and id, not straight to
                // SendCmd.
                SaveCmd(devType, (int)sDevID, formResult);
            }

            // Runs on both platform paths, including when no Plus branch matched.
            LogHit(string.Format("发送预测压力、预测温度、压力公差、温度公差值"));
        }
        #endregion

        #region   补压补温
        /// <summary>
        /// Plus devices get a TPlcCtrlType derived from nControlType with btResults[0] as Process;
        /// other devices get the whole btResults list with nControlType passed through unchanged as
        /// AllNg.
        /// </summary>
        public void SendControlPressValue(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, List<int> btResults, int nControlType)
        {
            if (DevType.IsPlus(devType))
            {
                // Maps nControlType onto consecutive enum values starting at eStopPress: 1 gives
                // eStopPress, 2 the next value, and so on. Casting an out-of-range int to the enum
                // does not throw, so an unknown type is sent as a raw number.
                var type = (TPlcCtrlType)(nControlType - 1 + (int)TPlcCtrlType.eStopPress);

                // eBuffer and ePause do not follow the offset mapping and are replaced explicitly.
                if (nControlType == (int)PlcStatus.OperationCtrlType.eBuffer)
                {
                    type = TPlcCtrlType.ePressAdd;
                }
                //补压暂停
                else if (nControlType == (int)PlcStatus.OperationCtrlType.ePause)
                {
                    type = TPlcCtrlType.ePausePress;
                }

                SendBedCtrl80(devType, sDevID, btFixID, btResults[0], type);
            }
            else
            {
                var formResult = new CmdSendFormResult(this);

                var cmd = (formResult.Cmd.Proto as ProtocPLCFormationResult).ToBuilder();

                cmd.DevType = (int)devType;
                cmd.DevID = (int)sDevID;
                cmd.ZWJInteralJigID = btFixID;
                cmd.PLCDeviceType = btPlcType;
                // Unlike SendPreValue, AllNg here carries the control type itself.
                cmd.AllNg = nControlType;
                foreach (var result in btResults)
                {
                    cmd.AddFormationResult(result);
                }
                formResult.Cmd.Proto = cmd.Build();
                SaveCmd(devType, (int)sDevID, formResult);
            }

            LogHit(string.Format("下发右键控制压床命令"));
        }
        #endregion

        #region 压床启停

        /// <summary>
        /// Only decodes and logs the reply; no device state changes.
        /// </summary>
        private void OnRespBedOpenClose(List<byte> data)
        {
            var respCmd = new PacketBonCtrl74Resp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("打开或者闭合压床回应解包失败"));
                return;
            }
            LogDebug(string.Format("打开或者闭合压床回应，{0}-{1}-{2}，result:{3}", (DevType.type)(respCmd.DevType), respCmd.DevID, respCmd.UnitID, respCmd.Result));
        }

        /// <summary>
        /// On non-Plus devices exactly one of the three control fields is set and the other two are
        /// zeroed. The chosen field holds the floor id shifted left 4 bits with bit 0 as the open
        /// flag: floor 3 opened gives 0x31, closed gives 0x30.
        /// </summary>
        public void SendBedCtrl(DevType.type devType, ushort sDevID, byte btFloorID, PlcStatus.CtrlType t, bool bOpen)
        {
            if (DevType.IsPlus(devType))
            {
                if (t == PlcStatus.CtrlType.eHighVacuumCtrl)
                {
                    // A CtrlType other than these three sends nothing on the Plus path but still
                    // reaches the log below.
                    SendBedCtrl80(devType, sDevID, btFloorID, bOpen, TPlcCtrlType.eHighVacuumCtrl);
                }
                else if (t == PlcStatus.CtrlType.eLowVacuumCtrl)
                {
                    SendBedCtrl80(devType, sDevID, btFloorID, bOpen, TPlcCtrlType.eLowVacuumCtrl);
                }
                else if (t == PlcStatus.CtrlType.eMocorPositivePressureCtrl)
                {
                    SendBedCtrl80(devType, sDevID, btFloorID, bOpen, TPlcCtrlType.eMocorPositivePressureCtrl);
                }
            }
            else
            {
                // Non-Plus devices use the ProtocBonCtrl81 message under CSProtoType.ePlcCtrl
                // instead of the Plus ePlcCtrl packet.
                var cmd = new PacketProto((ushort)CSProtoType.ePlcCtrl, ProtocBonCtrl81.DefaultInstance);
                var builder = (cmd.Proto as ProtocBonCtrl81).ToBuilder();
                builder.DevType = (int)devType;
                builder.DevID = (int)sDevID;
                if (t == PlcStatus.CtrlType.eHighVacuumCtrl)
                {
                    builder.HighVacuumCtrl = btFloorID << 4;
                    if (bOpen)
                    {
                        builder.HighVacuumCtrl |= 0x01;
                    }
                    builder.LowVacuumCtrl = 0x00;
                    builder.MocorPositivePressureCtrl = 0x00;
                }
                else if (t == PlcStatus.CtrlType.eLowVacuumCtrl)
                {
                    builder.HighVacuumCtrl = 0x00;
                    builder.LowVacuumCtrl = btFloorID << 4;
                    if (bOpen)
                    {
                        builder.LowVacuumCtrl |= 0x01;
                    }
                    builder.MocorPositivePressureCtrl = 0x00;
                }
                else if (t == PlcStatus.CtrlType.eMocorPositivePressureCtrl)
                {
                    builder.HighVacuumCtrl = 0x00;
                    builder.LowVacuumCtrl = 0x00;
                    builder.MocorPositivePressureCtrl = btFloorID << 4;
                    if (bOpen)
                    {
                        builder.MocorPositivePressureCtrl |= 0x01;
                    }
                }
                else
                {
                    // Unknown control types leave here without sending and without logging.
                    return;
                }
                cmd.Proto = builder.Build();
                SendCmd(cmd);
            }
            LogHit(string.Format("设备{0}, 层号{1}发送压床控制{2}：{3}", sDevID, (int)btFloorID, t, bOpen ? "打开" : "闭合"))
            ;
        }

        /// <summary>
        /// The parser has to be attached to ParseProto before Decode, because the packet is created
        /// without a proto type; the reply is only logged.
        /// </summary>
        private void OnRespBedCtrl(List<byte> data)
        {
            var respCmd = new PacketProtoResp((ushort)0, null);
            respCmd.ParseProto += ProtocBonCtrl81Resp.ParseFrom;
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("压床控制回应解包失败"));
                return;
            }
            LogDebug(string.Format("压床控制回应，{0}-{1}-{2}，result:{3}", (DevType.type)(respCmd.DevType), respCmd.DevID, respCmd.UnitID, respCmd.Result));
        }

        #endregion

        #region 上传整机状态数据

        /// <summary>
        /// Updates the device's fan status, CPU, memory and disk information from a
        /// ProtocZwjTotalRT reply, then notifies the parent.
        /// </summary>
        private void OnRespGetWholeMap(List<byte> data)
        {
            var respCmd = new PacketProtoResp((ushort)0, null);
            respCmd.ParseProto += ProtocZwjTotalRT.ParseFrom;
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取整机状态信息解包失败"));
                return;
            }
            var bEx = false;
            var getZwjTotalRT = respCmd.Proto as ProtocZwjTotalRT;
            var devInfo = LookForDev((DevType.type)(respCmd.DevType), respCmd.DevID);

            //工控机上传的数据其实是PLC的压床风扇与温度模块信息
            if (devInfo != null)
            {
                // 1-based counter, used only to number the temperature module log lines.
                var cnt = 1;
                for (var i = 0; i < getZwjTotalRT.PanStatusList.Count; ++i)
                {
                    // A fan in eErr is reported only when it is new: the stored array is missing,
                    // too short, or held another value at that index. A fan already stored as eErr
                    // is not logged or flagged again.
                    if (getZwjTotalRT.PanStatusList[i] == (int)EM_PlcBlowerStatus.eErr)
                    {
                        if (devInfo.PlcWholeStatus.PanStatuss == null || devInfo.PlcWholeStatus.PanStatuss.Count() <= i || devInfo.PlcWholeStatus.PanStatuss[i] != getZwjTotalRT.PanStatusList[i])
                        {
                            LogErr(string.Format("设备{0}-{1},风扇{2}异常", respCmd.DevType, respCmd.DevID, i + 1));
                            bEx = true;
                        }
                    }
                }

                
                // Must stay after the comparison loop, because that loop reads the previous arrays
                // that these lines replace.
                devInfo.PlcWholeStatus.PanStatuss = Array.ConvertAll(getZwjTotalRT.PanStatusList.ToArray(), x => (uint)x); 
                devInfo.PlcWholeStatus.PlcBlowerStatus = Array.ConvertAll(getZwjTotalRT.DraughtFanList.ToArray(), x => (uint)x);

                foreach (var status in getZwjTotalRT.TemperatureList)
                {
                    LogDebug(String.Format("{0} type:{1} status:{2} errcode:{3}", cnt++, status.Type, status.Status, status.ErrCode));
                }
            }

            // Unlike the fan data above, CPU and memory are only updated when the reply marks them
            // as present.
            if (devInfo != null)
            {
                if (getZwjTotalRT.HasCpu)
                {
                    devInfo.ZwjStatuss.CpuInfoo.Rate = getZwjTotalRT.Cpu.Rate;
                }

                if (getZwjTotalRT.HasMemory)
                {
                    devInfo.ZwjStatuss.MemoryInfoo.Total = (double)getZwjTotalRT.Memory.Total;
                    devInfo.ZwjStatuss.MemoryInfoo.Used = (double)getZwjTotalRT.Memory.Used;
                }

                // The disk list is always replaced as a whole, so a reply without disks clears it.
                var newDiskInfo = new List<ZwjStatus.DiskInfo>();
                for (var i = 0; i < getZwjTotalRT.DiskList.Count; ++i)
                {
                    var diskInfo = new ZwjStatus.DiskInfo();
                    diskInfo.Total = (double)getZwjTotalRT.DiskList[i].Total;
                    diskInfo.Used = (double)getZwjTotalRT.DiskList[i].Used;
                    newDiskInfo.Add(diskInfo);
                }

                devInfo.ZwjStatuss.ListDiskInfo = newDiskInfo;

                // DownStatusChanged is raised only when at least one disk was reported.
                if (newDiskInfo.Count > 0)
                {
                    SendMsgToParent(null, respCmd, NetEvent.type.DownStatusChanged);
                }
            }

            // Raised even when no matching device was found, as long as decoding succeeded.
            SendMsgToParent(null, respCmd, NetEvent.type.RecRtData);

            // Raised after RecRtData, only when at least one fan newly entered the error state.
            if (bEx)
            {
                SendMsgToParent(null, respCmd, NetEvent.type.Pan_Exception);
            }
        }
       

        #endregion

        private void OnPlcStatusPlus(List<byte> data)//压床实时状态
        {
            // Clients at Version_1_0_0_2 drop these packets without decoding them.
            if (Version == ClientVersion.Version_1_0_0_2)
            {
                return;
            }

            // Created empty with TPacketPlcStatus.ParseFrom attached, so Decode fills in the
            // command and the proto.
            var plcStatus = new PacketPlus((ushort)0, null);
            plcStatus.ParseProto += TPacketPlcStatus.ParseFrom;
            if (plcStatus.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("PLC数据解包失败"));
                return;
            }

            var plcStatusProto = plcStatus.Proto as TPacketPlcStatus;
            var devInfo = LookForDev((DevType.type)plcStatus.DevType, plcStatus.DevID);

            if (devInfo != null)
            {
                // SetPlcStatusMTW80 returns at once unless the packet's PlcType is eMtwPlus.
                SetPlcStatusMTW80(devInfo, plcStatusProto);
                SetPlcStatusAU80(devInfo, plcStatusProto);
                SetPlcStatus3PT80(devInfo, plcStatusProto);
            }

            // Raised after any successful decode, whether or not the device is known.
            SendMsgToParent(null, plcStatus, NetEvent.type.RecPlcData);
        }

        #region MTW压床状态

        /// <summary>
        /// Flattens each fixture level of an MTW status packet into an integer row stored at
        /// PlcStatusMTWs.PlcStatuss[level - 1], then records the communication status.
        /// </summary>
        private void SetPlcStatusMTW80(Device dev, TPacketPlcStatus proto)
        {
            if (proto.PlcType != (uint)TPlcType.eMtwPlus)
            {
                return;
            }

            dev.PlcTypee = Device.PlcType.eMTW;
            foreach (var fix in proto.MTW.FixList)
            {
                // FixLevel is 1-based on the wire; level 1 becomes index 0.
                var fixLevel = (int)fix.FixLevel - 1;
                var listStr = new List<string>();
                // Position in this list is the row layout stored per level, so inserting, removing
                // or reordering an entry shifts the meaning of every later position. The ints go
                // through ConvertAll to strings here and back to ints when stored.
                listStr = new List<int>
                {
                    GetArrData(fix.SetPressList.ToList(), 0, 10),
                    GetArrData(fix.RealPressList.ToList(), 0, 10),
                    (int)fix.AutoStatus.Value,
                    (int)fix.FixShield.Value,
                    (int)fix.SmokeAlarm.Value,
                    (int)fix.FixStatus.Value,
                    (int)fix.Material.Value,
                    (int)fix.FixTempRange.Value,
                    (int)fix.Request.Value,
                    GetArrData(fix.PressChangeList.ToList(), 0),
                    GetArrData(fix.WorkFinishList.ToList(), 0),
                    GetArrData(fix.HeartList.ToList(), 0),
                    GetArrData(fix.RunStatusList.ToList(), 0),
                    (int)fix.CaliTrigger.Value,
                    (int)fix.CaliFinish.Value,
                    (int)fix.PressErrStop.Value,
                    GetArrData(fix.SetPressList.ToList(), 1, 10),    //保压段1值
                    GetArrData(fix.SetPressList.ToList(), 2, 10),    //保压段2值
                    GetArrData(fix.SetPressList.ToList(), 3, 10),    //保压段3值
                    GetArrData(fix.SetPressList.ToList(), 4, 10),    //保压段4值
                    GetArrData(fix.SetPressList.ToList(), 5, 10),    //保压段5值
                    GetArrData(fix.HeartList.ToList(), 1),
                    GetArrData(fix.HeartList.ToList(), 2),
                    GetArrData(fix.HeartList.ToList(), 3),
                    GetArrData(fix.HeartList.ToList(), 4),
                    GetArrData(fix.HeartList.ToList(), 5),
                    GetArrData(fix.PressChangeList.ToList(), 1),
                    GetArrData(fix.PressChangeList.ToList(), 2),
                    GetArrData(fix.PressChangeList.ToList(), 3),
                    GetArrData(fix.PressChangeList.ToList(), 4),
                    GetArrData(fix.PressChangeList.ToList(), 5),
                    GetArrData(fix.Move2List.ToList(), 0),
                    GetArrData(fix.Move2List.ToList(), 1),
                    GetArrData(fix.Move2List.ToList(), 2),
                    GetArrData(fix.Move2List.ToList(), 3),
                    GetArrData(fix.Move2List.ToList(), 4),
                    GetArrData(fix.Move2List.ToList(), 5),
                    GetArrData(fix.WorkFinishList.ToList(), 1),
                    GetArrData(fix.WorkFinishList.ToList(), 2),
                    GetArrData(fix.WorkFinishList.ToList(), 3),
                    GetArrData(fix.WorkFinishList.ToList(), 4),
                    GetArrData(fix.WorkFinishList.ToList(), 5),
                    GetArrData(fix.RunStatusList.ToList(), 1),
                    GetArrData(fix.RunStatusList.ToList(), 2),
                    GetArrData(fix.RunStatusList.ToList(), 3),
                    GetArrData(fix.RunStatusList.ToList(), 4),
                    GetArrData(fix.RunStatusList.ToList(), 5),
                    GetArrData(fix.FanStatusList.ToList(), 0),
                    GetArrData(fix.FanStatusList.ToList(), 1),
                    GetArrData(fix.FanStatusList.ToList(), 2),
                    GetArrData(fix.FanStatusList.ToList(), 3),
                    GetArrData(fix.FanStatusList.ToList(), 4),
                    GetArrData(fix.FanStatusList.ToList(), 5),
                    (int)fix.Forecast.Value,     //预测运行
                    (int)fix.SpotCheckStart.Value,   //启动抽检
                    (int)fix.SpotCheckResult.Value,  //抽检结果
                    (int)fix.SpotCheckDoing.Value,   //抽检中
                    (int)fix.TempHeartStop.Value,
                    (int)fix.FixPolarity.Value,      //盘极性反保护
                    (int)fix.FixAbnormalAlarm.Value, //压床异常报警
                    (int)fix.ParticleSmokeAlarm.Value,   //颗粒烟雾报警
                    (int)fix.COSmokeAlarm.Value,     //CO烟雾报警
                    (int)fix.AllowFeed.Value,        //可进料
                    (int)fix.VolCurCheck.Value,      //电压电流监测
                    (int)fix.Fire1230.Value,     //火警
                    (int)fix.FireSprayStart.Value,
                    GetArrData(fix.EnvTempList.ToList(),0, 10),  //环境温度
                    GetArrData(fix.EnvTempList.ToList(),1, 10),
                    (int)fix.SysAirPressStatus.Value,    //系统气压状态
                    (int)fix.SmokeExhaustFanStatus.Value,    //排烟风机状态
                    (int)fix.LightActivatStatus.Value,   //光幕状态
                    (int)fix.UrgentPoweroff.Value,   //紧急断电
                    (int)fix.NeedleBedStatus.Value,  //针床状态
                    GetArrData(fix.NeedleBedEventList.ToList(), 0),
                    GetArrData(fix.NeedleBedEventList.ToList(), 1),
                    GetArrData(fix.NeedleBedEventList.ToList(), 2),
                    GetArrData(fix.NeedleBedEventList.ToList(), 3),
                    GetArrData(fix.NeedleBedEventList.ToList(), 4),
                    GetArrData(fix.NeedleBedEventList.ToList(), 5),
                    GetArrData(fix.NeedleBedEventList.ToList(), 6),
                    GetArrData(fix.NeedleBedEventList.ToList(), 7),
                    GetArrData(fix.NeedleBedEventList.ToList(), 8),
                    (int)fix.TrayStatus.Value,   //托盘状态
                    (int)fix.FireSpary.Value,
                    (int)fix.FireSparyFault.Value,
                    (int)fix.ComStatus.Value,    //通讯状态
                    (int)fix.NeedleBedClose.Value,   //针床是否关闭
                    (int)fix.FireLevel.Value,
                    (int)fix.VolSuddenly.Value,
                    (int)fix.SingleCellTempAlarm.Value,            //单体电芯温度异常
                    (int)fix.MultiCellTempAlarm.Value,                 //批量性电芯温度异常
                    (int)fix.SingleCellEarlyTempAlarm.Value,         //单体电芯温度提前预警
                    (int)fix.FixAbnorStop.Value,                   //压床异常停止
                    (int)fix.Move1.Value,
                    (int)fix.TurnCap.Value,                          //翻盖
                    (int)fix.GlobalVolUp.Value,
                    (int)fix.AccessDoor.Value,                      //开门
                    (int)fix.TempChangeOK.Value,
                    (int)fix.PressChangeOK.Value,
                    (int)fix.PushPollInPlace.Value,       //推杆到位
                    (int)fix.PushPollReset.Value,       //推杆复位
                    (int)fix.AirPressure.Value,       //气压
                    (int)fix.VacuumCtrlInfo.Value,
                    (int)fix.ChlError.Value,       //通道异常
                    (int)fix.TrayShield.Value,       //托盘屏蔽
                    (int)fix.Chl5VError.Value,       //5V报警
                    (int)fix.CaliStatus.Value,       //校准状态
                    (int)fix.CaliResult.Value //校准结果

                }.ConvertAll(a => a.ToString());

                // Checked only after the row is built. FixLevel 0 gives index -1 and is rejected;
                // with four stored levels, FixLevel 4 goes to index 3 and FixLevel 5 is rejected.
                // Bad levels are logged and skipped without stopping the loop.
                if (dev.PlcStatusMTWs.PlcStatuss == null || fixLevel < 0 || fixLevel >= dev.PlcStatusMTWs.PlcStatuss.Count())
                {
                    LogErr(string.Format("PLC数据层号{0}无效", fix.FixLevel));
                    continue;
                }

                // Replaces the level's whole row rather than merging it into the previous one.
                dev.PlcStatusMTWs.PlcStatuss[fixLevel] = listStr.ConvertAll(x => Convert.ToInt32(x));
            }

            // Set after the loop, so it is updated even when every level was rejected.
            dev.PlcStatusMTWs.ConnectStatus = (Device.PlcBase.ConnectType)(int)proto.CommStatus;
        }
        #endregion
    }
}
