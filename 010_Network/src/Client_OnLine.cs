/*
 * Handles a device's reply to a get-device-info request and rebuilds the client's picture of that
 * device from it. The packet is decoded, its result checked, and its protobuf payload parsed. Then
 * either the older 4S path runs, or the device fields, sub-module list, main and auxiliary
 * channels, parallel links and peripheral maps are rebuilt in turn. After that the parent is
 * notified, a pending move command is resumed and the adapter-device cache is updated. Shared
 * state is the channel list guarded by _lockListChl, the per-device dictionaries _dicChls,
 * _dicChlInDev, _dicChlReal and _dicCailTool, and _dicAdapterZwj, keyed by device IP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELNEVEX;
using Common;
using Google.ProtocolBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Network
{
	public partial class Client : OnLineEx, IClient
	{
        /// <summary>
        /// Any early return (decode failure, failed result, split payload, unknown device) leaves
        /// the device and its channels as they were. The parallel and move steps run after
        /// OnDevInfoInitChl85, so their channel lookups happen once the new channel objects have
        /// been stored.
        /// </summary>
        private void OnPlusRespGetDevInfo(List<byte> data)
        {
            PacketPlusResp resp = new PacketPlusResp(0x8201, null);
            // Hooking the device-info parser into ParseProto lets Decode fill the packet fields
            // from the raw bytes.
            resp.ParseProto += TRespGetDeviceInfo.ParseFrom;
            // A negative return from Decode means the packet could not be unpacked.
            int iRet = resp.Decode(data.ToArray());
            if (iRet < 0)
            {
                LogErr(string.Format("获取设备信息解包失败"));
                return;
            }
            // ResultSuccess judges ResultEx. On failure, the device type, ID and result text are
            // logged.
            if (ResultSuccess(resp.ResultEx) == false)
            {
                LogErr(string.Format("{0}-{1}获取设备信息回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.ResultStr));
                return;
            }
            // Only a payload with SubFlagg kNone is parsed here. Any other flag makes the handler
            // return without touching the device.
            List<byte> dataSub = OnSubResp(resp);
            TRespGetDeviceInfo proto = null;
            if (resp.SubFlagg == PacketPlus.SubFlag.kNone)
            {
                proto = TRespGetDeviceInfo.ParseFrom(dataSub.ToArray());
            }
            else
            {
                return;
            }
            // The device must already be known by type and ID, because channels and maps are
            // stored on it.
            Common.Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
            if (dev == null)
            {
                LogErr(string.Format("设备{0}-{1}不存在", (DevType.type)resp.DevType, resp.DevID));
                return;
            }
            LogDebug(string.Format("获取设备信息回应"));
            // 4S normal devices take the 83 handler instead of the steps below, but still get
            // adapter info set.
            if (DevType.Is4SNormal(dev.DevType))
            {
                //新版仪器
                OnRespGetDevInfo83(resp, dev, proto);
                SetAdapterInfo(dev, proto);
                return;
            }

            //设备配置信息
			dev.Version = (ushort)proto.Version;
			dev.IP = proto.IP.ToStringUtf8();
			dev.DevInfoPlus = proto;
			dev.ZwjGuid = StrChg.BufToStr16(proto.DeviceInfo.GuidNo.ToByteArray(), false);
			dev.ZwjVer = StrChg.ByteToStr(proto.DeviceInfo.SoftVersion.ToArray(), true);

            //设备的子任务界面功能
            OnDevInfoInitXwj85(dev, resp, proto);

            //通道信息
            OnDevInfoInitChl85(dev, resp, proto);

            //并联信息
            OnDevInfoParal85(resp, proto);

            //其他通道映射
            OnDevInfoOtherMap85(dev, resp, proto);

            //处理从文件加载的通道上锁状态
            if(proto.LockedChlList.Count > 0)
            {
                // The lock list from the reply is passed on only when it has entries.
                InitChlLockReq(dev.DevType, dev.DevID, proto.LockedChlList.ToList());
            }
            // The channel-map update is sent only after channels, parallel links and peripheral
            // maps have all been rebuilt.
            SendMsgToParent(null, resp, NetEvent.type.UpdateChlMap);

            // Resumes a pending move command now that the target device's channels exist again.
            OnDevInfoAfterMove85(resp);

            //如果有设置好的备注，需要发送给客户端
            CmdToSvr cmd = GetLastCmd((DevType.type)resp.DevType, resp.DevID);
            // The remark is converted from UTF-8. A blank or whitespace-only remark sends nothing;
            // otherwise it goes to the parent with the last command and result.
            string sRemark = StrChg.Utf8ToUnicode(proto.Remark);
            if (string.IsNullOrWhiteSpace(sRemark) == false)
            {
                SendMsgToParent(cmd, resp, NetEvent.type.DevInfo, resp.Result, sRemark, 0);
            }

            //把数据包丢到界面上去处理
            SendMsgToParent(cmd, resp, NetEvent.type.OnDevInfoPlus);
            // Adapter info is set last, after the parent already has the device-info event.
            SetAdapterInfo(dev, proto);
            LogDebug(string.Format("{0}通道创建完成", resp.DevID));
        }
		/// <summary>
		/// 获取DD2.0设备信息，处理子任务功能
		/// </summary>
		/// <param name="dev"></param>
		/// <param name="resp"></param>
		/// <param name="proto"></param>
		private void OnDevInfoInitXwj85(Common.Device dev, PacketPlusResp resp, TRespGetDeviceInfo proto)
		{
			// Each 32-bit ZwjFunc word becomes four bytes, lowest first. For example, 0x0A0B0C0D
			// adds 0D, 0C, 0B, 0A, so two words give eight bytes.
			List<byte> listZwjFunc = new List<byte>();
			for (int i = 0; i < proto.DeviceInfo.ZwjFuncCount; i++)
			{
				listZwjFunc.Add((byte)(proto.DeviceInfo.ZwjFuncList[i] & 0xFF));
				listZwjFunc.Add((byte)((proto.DeviceInfo.ZwjFuncList[i] >> 8) & 0xFF));
				listZwjFunc.Add((byte)((proto.DeviceInfo.ZwjFuncList[i] >> 16) & 0xFF));
				listZwjFunc.Add((byte)((proto.DeviceInfo.ZwjFuncList[i] >> 24) & 0xFF));
			}
			dev.ListZwjFunc = listZwjFunc;

            //子任务类型判断
            uint tempId = ValueValidate.MakeDevUid((byte)resp.DevType, (int)resp.DevID);
            bool isContainCailTool = false;
            #region 解析XWJ信息
            // XwjNo counts from 1, so XwjNo 3 writes XwjLanguage[2].
            foreach (var it in proto.DeviceInfo.XwjInfoList)
            {
                if (it.Language == 0)
                {//0 表示不区分语言
                    dev.XwjLanguage[it.XwjNo - 1] = SysConfigParam.Language_Tpye.CH;
                }
                else
                {//1 表示需要区分语言
                    dev.XwjLanguage[it.XwjNo - 1] = SysConfigParam.Language_Tpye.EN;
                }
                //保存子任务信息
                var xwj = dev.AddXwjInfo((int)it.XwjNo);
                xwj.Guid = StrChg.BufToStr16(it.GuidNo.ToByteArray(), false);
                xwj.GuidTime = StrChg.ByteToStr(it.GuidTime.ToByteArray(), true);
                xwj.Ver = StrChg.ByteToStr(it.SoftVersion.ToByteArray(), true);
                // XwjFunction takes the Language value, the same field that chose the language
                // above.
                xwj.XwjFunction = it.Language;

                //判断是否支持擦线工具
                if (it.XwjType == TProtoXWJType.kCailBgr)
                {
                    isContainCailTool = true;
                }
            }
            // The flag is rewritten on every reply, so a device whose sub-modules no longer report
            // kCailBgr goes back to false.
            _dicCailTool[tempId] = isContainCailTool;
            #endregion
            //发送信号到前台，等客户端创造完子任务界面后回应
            SendMsgToParent(null, resp, NetEvent.type.UpdateDevCailToolStatus, 0, 0, 0);
        }
		/// <summary>
		/// 获取DD2.0设备信息，处理设备通道的信息
		/// </summary>
		/// <param name="dev"></param>
		/// <param name="resp"></param>
		/// <param name="proto"></param>
		private void OnDevInfoInitChl85(Common.Device dev, PacketPlusResp resp, TRespGetDeviceInfo proto)
		{
			// Saved barcode, remark, BDMS barcode and mass for this server and device are keyed by
			// the packed unit/channel UID and copied onto matching new channels.
			var dicBarcode = BarcodeFile.LoadTempBarcode(SvrIP, resp.DevType, resp.DevID);
			// dicChls is keyed by MakeUnitChl(0, ChlID) with the 1-based ChlID; dicChlReal is
			// keyed by the 0-based RealChlID.
			Dictionary<uint, Channel> dicChls = new Dictionary<uint, Channel>();
			Dictionary<int, ChlBase> dicChlReal = new Dictionary<int, ChlBase>();
			// iIndex numbers channels in creation order across all sub-modules.
			int iIndex = 0;
			List<Channel> listChlNew = new List<Channel>();
			// listAux gathers an "XwjNo-DataType" string for every data type of every sub-module.
			// It is used later to mark auxiliary channels whose sub-module is present.
			List<string> listAux = new List<string>();

			#region 创建通道信息
			foreach (var xwj in proto.DeviceInfo.XwjInfoList)
			{
				foreach(var auxDataType in xwj.DataTypeList)
				{
					listAux.Add(string.Format("{0}-{1}", xwj.XwjNo, auxDataType.DataType));
				}
				// Only sub-modules whose first data type is kMain produce main channels, and at
				// most 8 each.
				if (xwj.DataTypeCount > 0 && xwj.DataTypeList[0].DataType == TDataType.kMain)
				{
					//主数据类型
					for (int i = 0; i < Math.Min(xwj.XwjChannel, 8); i++)
					{
						// Example: XwjNo 2 with i = 3 gives chlUid 11, so ChlID 12 and RealChlID
						// 11, displayed as module 2, channel 4.
						int chlUid = (((int)xwj.XwjNo - 1) * 8) + i;
						Channel chl = new Channel();
						chl.Dev = dev;
						chl.SvrIP = SvrIP;
						chl.DevType = (DevType.type)resp.DevType;
						chl.DevID = resp.DevID;
						// Shown as sub-module and its 1..8 channel: the map packs them back as (unit - 1) * 8 + chl = ChlID.
						chl.SetDisplayUnitChl((int)xwj.XwjNo, i + 1);
						chl.UnitID = 0;
						chl.ChlID = chlUid + 1;
						chl.RealChlID = chlUid;
						chl.IsOnline = dev.IsOnline;
						chl.IsXwjOnline = true;
						// The last entry of each range list becomes the charge or discharge
						// current range. An empty list leaves the value unset.
						if (xwj.ChgCurRangeCount > 0)
						{
							chl.ChgCurrRange = xwj.ChgCurRangeList[xwj.ChgCurRangeList.Count - 1];
						}
						if (xwj.DchgCurRangeCount > 0)
						{
							chl.DchgCurrRange = xwj.DchgCurRangeList[xwj.DchgCurRangeList.Count - 1];
						}
						// ListStepRange is refilled from the charge ranges in reply order.
						chl.ListStepRange.Clear();
						foreach (var item in xwj.ChgCurRangeList)
						{
							chl.ListStepRange.Add(item);
						}
						chl.VoltRange = Common.BTS.ToUInt32(xwj.VolRange);
						chl.Index = iIndex++;
						// The barcode key packs UnitID 0 and ChlID with MakeUint32. Channels
						// without an entry keep empty barcode fields.
						uint tempChlUID = Common.ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
						if (dicBarcode.ContainsKey(tempChlUID))
						{
							chl.Barcode = dicBarcode[tempChlUID].Item1;
							chl.StartRemark = dicBarcode[tempChlUID].Item2;
							chl.BdmsBarcode = dicBarcode[tempChlUID].Item3;
							chl.BatteryMass = dicBarcode[tempChlUID].Item4;
						}
						uint key = Common.ValueValidate.MakeUnitChl(0, (uint)chl.ChlID);

						dicChls[key] = chl;
						dicChlReal[chl.RealChlID] = chl;
						// If a channel with the same address already exists, its running values
						// are copied so the new object starts from the last known state.
						Channel chlInfo = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
						if (chlInfo != null)
						{//查找之前已创建的通道信息
							chl.Cycle = chlInfo.Cycle;
							chl.StepID = chlInfo.StepID;
							chl.StepType = chlInfo.StepType;
							chl.WorkType = chlInfo.WorkType;
							chl.TestTime = chlInfo.TestTime;
							chl.Volt = chlInfo.Volt;
							chl.Curr = chlInfo.Curr;
							chl.IR = chlInfo.IR;
							chl.Temp = chlInfo.Temp;
							chl.CCap = chlInfo.CCap;
							chl.DCap = chlInfo.DCap;
							chl.CEng = chlInfo.CEng;
							chl.DEng = chlInfo.DEng;
							chl.CurrStepRange = chlInfo.CurrStepRange;
							chl.PrtCode = chlInfo.PrtCode;
							chl.TestID = chlInfo.TestID;
							chl.TotalTime = chlInfo.TotalTime;
							chl.SeqID = chlInfo.SeqID;
							chl.CurrSeqID = chlInfo.CurrSeqID;
							chl.SeqID = chlInfo.SeqID;
							chl.VoiceLightState = chlInfo.VoiceLightState;
							chl.ForbidResume = chlInfo.ForbidResume;
						}
						// Every main channel is added here, whether or not earlier values were
						// restored.
						listChlNew.Add(chl);
					}
				}
			}
			#endregion
            #region 创建辅助通道
            // Aux maps whose main channel was not created from this reply are skipped. MainChlID
            // is 1-based like ChlID.
            foreach (var auxMap in proto.DeviceInfo.AuxChlMapList)
            {//辅助参数映射，通道UID需要从1开始
                uint key = ValueValidate.MakeUnitChl(0, auxMap.MainChlID);
                if (dicChls.ContainsKey(key))
                {
                    for (int i = 0; i < auxMap.AuxChlCount; i++)
                    {//AuxChlID 用于表示序号;DataType X-DataType表示子任务Id(冗余表示法);TypeId表示对应的序号
                        AuxChl auxChl = new AuxChl();

                        auxChl.DevType = (DevType.type)resp.DevType;
                        auxChl.DevID = resp.DevID;
                        auxChl.UnitID = (byte)0;//固定为0
                        auxChl.ChlID = (int)auxMap.MainChlID;
                        // AuxChlID is 1-based and RealChlID is one less. For example, AuxChlID 12
                        // gives RealChlID 11.
                        auxChl.AuxID = (int)auxMap.AuxChlList[i].AuxChlID;//主要用于通道过滤
                        auxChl.RealChlID = (int)auxMap.AuxChlList[i].AuxChlID - 1;
                        // The aux data type is offset by 100 to land in the ChlType values.
                        auxChl.ChlType = (ChlType.type)(int)(auxMap.AuxChlList[i].DataType + 100);
                        auxChl.TypeID = auxMap.AuxChlList[i].TypeID;
                        dicChls[key].ListAuxChl.Add(auxChl);
						// ListAuxChl keeps every aux channel. DicAuxChlPlus keeps one per AuxID,
						// ChlType and TypeID, so a repeated combination overwrites the earlier one
						// there.
						string sKey = string.Format("{0}-{1}-{2}", auxChl.AuxID, auxChl.ChlType, auxChl.TypeID);
						dicChls[key].DicAuxChlPlus[sKey] = auxChl;

						// A temperature aux channel whose RealChlID matches a main channel's
						// RealChlID marks that main channel as mapped.
						if (auxChl.ChlType == ChlType.type.Temp && dicChlReal.ContainsKey(auxChl.RealChlID))
						{
							((Channel)dicChlReal[auxChl.RealChlID]).isMaped = true;
						}

						//判断是否子任务是否在线
						string sTemp = string.Format("{0}-{1}", (auxChl.RealChlID) / 8 + 1, auxMap.AuxChlList[i].DataType);
						if (listAux.Contains(sTemp))
						{//存在
							auxChl.IsXwjOnline = true;
						}
						// An existing aux channel at the same full address hands its last values
						// to the new one.
						AuxChl auxRecord = LookForAuxChl((DevType.type)resp.DevType, resp.DevID, auxChl.UnitID, auxChl.ChlID, auxChl.RealChlID, auxChl.ChlType, auxChl.TypeID);
						if (auxRecord != null)
						{//从之前创建好的通道中恢复数据
							auxChl.CycleID = auxRecord.CycleID;
							auxChl.StepID = auxRecord.StepID;
							auxChl.StepType = auxRecord.StepType;
							auxChl.WorkType = auxRecord.WorkType;
							auxChl.TestTime = auxRecord.TestTime;
							auxChl.Volt = auxRecord.Volt;
							auxChl.Temp = auxRecord.Temp;
							auxChl.IR = auxRecord.IR;
							auxChl.Curr = auxRecord.Curr;
							auxChl.DataFlag = auxRecord.DataFlag;
							auxChl.CCap = auxRecord.CCap;
							auxChl.DCap = auxRecord.DCap;
							auxChl.CEng = auxRecord.CEng;
							auxChl.DEng = auxRecord.DEng;
							auxChl.Value = auxRecord.Value;
						}
					}
				}
            }
            #endregion 创建辅助通道
            //辅助通道以类型分组并添加序号（从1开始）
            foreach (var chl in listChlNew)
            {
                var listAuxChl = chl.ListAuxChl
                                    .GroupBy(p => p.ChlType)
                                    .Select(p => p.ToList())
                                    .ToList();
                foreach (var item in listAuxChl)
                {
                    for (int i = 0; i < item.Count; i++)
                    {
                        item[i].PlusAuxMap = i + 1;
                    }
                }
            }

            // Under the lock, this device's old channels are removed and the new ones appended.
            // ToList snapshots the matches so the list is not changed while it is enumerated.
            lock (_lockListChl)
            {
                //每次update的通道信息会在此刻增加，而且每次update相对应的通道信息都会被删去
				foreach (var it in _listChl.Where(p=>(p.DevType==dev.DevType)&&(p.DevID==dev.DevID)).ToList())
                {
                    _listChl.Remove(it);
                }
                _listChl.AddRange(listChlNew);
            }
            // The three per-device maps are replaced by the ones built here, keyed by the packed
            // device UID.
            uint devUid = ValueValidate.MakeDevUid(resp.DevType, (int)resp.DevID);
            _dicChls.Remove(devUid);
            _dicChls[devUid] = dicChls;

            _dicChlInDev.Remove(devUid);
            _dicChlInDev[devUid] = listChlNew;
            _dicChlReal.Remove(devUid);
            _dicChlReal[devUid] = dicChlReal;

            //2018-9-25 每次创建通道后还得去加载 通道上锁信息（从文件中加载）
            LoadLocalChlLockInfo((byte)dev.DevType, dev.DevID);
        }
        /// <summary>
        /// 获取DD2.0设备信息，处理并联关系
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="proto"></param>
        private void OnDevInfoParal85(PacketPlusResp resp, TRespGetDeviceInfo proto)
		{
			#region 处理并联关系
			// For each parallel group, old sub-channel links are cleared first, so channels
			// dropped from the group stop pointing at the main channel. A missing main channel
			// skips the group, and a missing sub-channel is skipped.
			foreach (var it in proto.DeviceInfo.ParallelList)
			{
				Common.Channel chlMain = LookForChl((DevType.type)resp.DevType, resp.DevID, 0, (int)it.MainCh);
				if (chlMain != null)
				{
					foreach (Common.Channel chlSub in chlMain.ParallChls)
					{//先清零之前的并联关系，再重新创建
						chlSub.ParallMainChl = null;
					}
					chlMain.ParallChls.Clear();

					for (int i = 0; i < it.ParallelChCount; i++)
					{//从1开始的
						// ParallelChList holds 1-based channel IDs, addressed with UnitID 0 like
						// the main channels.
						Common.Channel chlSub = LookForChl((DevType.type)resp.DevType, resp.DevID, 0, (int)it.ParallelChList[i]);
						if (chlSub != null)
						{
							chlSub.ParallMainChl = chlMain;
							chlMain.ParallChls.Add(chlSub);
						}
					}
				}
			}
			#endregion 处理并联关系
		}
		/// <summary>
		/// 获取DD2.0设备信息，处理外设关系（温箱/灯光），并保存在Device中
		/// </summary>
		/// <param name="dev"></param>
		/// <param name="resp"></param>
		/// <param name="proto"></param>
		private void OnDevInfoOtherMap85(Common.Device dev,PacketPlusResp resp, TRespGetDeviceInfo proto)
		{
			//暂时只需要映射关系，不需要温度板和外设板的信息
			dev.TempMap = new TempBoxMap();
			// TempMap and DicOtherDevMap are rebuilt from scratch on each reply, so mappings from
			// earlier replies do not linger.
			dev.DicOtherDevMap.Clear();
			foreach (var it in proto.DeviceInfo.ThermostatList)
			{//映射到 TempBoxMap对象
				// Type 0 gives one temp-box item per channel with thermostat and floor. Type 1
				// gives one item per channel. Any other type gives one item per device ID, all
				// tied to the first channel.
				if (it.DevType == 0)
				{//温箱
					foreach (uint chl in it.ChsList)
					{
						Common.TempBoxMapItem map = new TempBoxMapItem();
						map.DevType = (DevType.type)resp.DevType;
						map.DevID = resp.DevID;
						map.ChlID = (int)chl;
						map.ThermostatID = (int)it.ThermostatID;	//温箱号
						map.FloorID = (int)it.FloorID;	//层
						map.OtherDevType = OtherDev.type.TempBox;
						dev.TempMap.AddMap(map);
					}
				}
				else if (it.DevType == 1)
				{//灯光板
					if (dev.DicOtherDevMap.ContainsKey((OtherDev.type)it.DevType) == false)
					{
						dev.DicOtherDevMap[(OtherDev.type)it.DevType] = new List<TempBoxMapItem>();
					}
					foreach (uint chl in it.ChsList)
					{
						Common.TempBoxMapItem map = new TempBoxMapItem();
						map.DevType = (DevType.type)resp.DevType;
						map.DevID = resp.DevID;
						map.ChlID = (int)chl;
						// Every channel of a type-1 entry takes the first DevIDs value as FloorID,
						// so the entry needs at least one device ID.
						map.FloorID = (int)it.DevIDsList[0];
						map.OtherDevType = (OtherDev.type)it.DevType;
						dev.DicOtherDevMap[(OtherDev.type)it.DevType].Add(map);
					}
				}
				else
				{//其他类型
					if (dev.DicOtherDevMap.ContainsKey((OtherDev.type)it.DevType) == false)
					{
						dev.DicOtherDevMap[(OtherDev.type)it.DevType] = new List<TempBoxMapItem>();
					}
					foreach (uint id in it.DevIDsList)
					{
						Common.TempBoxMapItem map = new TempBoxMapItem();
						map.DevType = (DevType.type)resp.DevType;
						map.DevID = resp.DevID;
						// Every device ID of an entry of another type is tied to the entry's first
						// channel, so ChsList needs at least one entry.
						map.ChlID = (int)it.ChsList[0];
						map.FloorID = (int)id;
						map.OtherDevType = (OtherDev.type)it.DevType;
						dev.DicOtherDevMap[(OtherDev.type)it.DevType].Add(map);
					}
				}
			}
            //外部设备映射表：
            //ListChlCount表示外设通道个数;Chs表示通道ID;DevIDs表示对应所使用通道的ID
            //即用户拿明确的Id 去组织通道
            dev.ListWater.Clear();/* 水流量计 */
            dev.ListPressure.Clear();/* 压力测定器 */
            dev.ListHeightGuage.Clear();/* 高度尺 */
            dev.ListTempMode.Clear();/* 贴体温度模块 */
            // External device types 1 to 4 fill the four lists cleared just above; other types are
            // ignored.
            foreach (var it in proto.DeviceInfo.ExternalDevList)
            {
                if (it.DevType == 1)
                {
                    foreach(var id in it.DevIDsList)
                    {
                        dev.ListWater.Add((int)id);
                    }
                }
                else if (it.DevType == 2)
                {
                    foreach (var id in it.DevIDsList)
                    {
                        dev.ListPressure.Add((int)id);
                    }
                }
                else if (it.DevType == 3)
                {
                    foreach (var id in it.DevIDsList)
                    {
                        dev.ListHeightGuage.Add((int)id);
                    }
                }
                else if (it.DevType == 4)
                {
                    foreach (var id in it.DevIDsList)
                    {
                        dev.ListTempMode.Add((int)id);
                    }
                }
            }
        }
		/// <summary>
		/// 获取DD2.0设备信息，处理拷贝迁移的问题
		/// </summary>
		/// <param name="resp"></param>
		private void OnDevInfoAfterMove85(PacketPlusResp resp)
		{
			//拷贝到目标设备后，需要再发送获取信息包，更新本地通道，然后发送本指令继续后续处理
			CmdToSvr cmd = GetLastCmd((DevType.type)resp.DevType, resp.DevID);
			// Only a last command of type CmdMovePlus is continued here. Any other command, or
			// none, leaves this step without effect.
			if (cmd != null && (cmd is CmdMovePlus))
			{
				if (ResultSuccess(resp.ResultEx))
				{
					CmdMovePlus cmdMove = cmd as CmdMovePlus;
                    //迁移之前拿到的chl变量是旧的引用，当通道更新后，这个chl失去了意义，应该弃用
                    //这里的chl应该在ChlInMap字典中重新被查找取得
					Channel chlNew = LookForChl(cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID);
					if (chlNew != null)
					{
						cmdMove.MoveToChl = chlNew;
						cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID,CmdToSvr.CmdType.Move2, resp.ResultEx);
					}
					else
					{
						LogErr("拷贝迁移通道后获取新的通道失败");
						// Both a missing target channel and a failed result report Move_Failed to
						// the parent.
						SendMsgToParent(cmd, resp, NetEvent.type.Move_Failed);
					}
				}
				else
				{
					SendMsgToParent(cmd, resp, NetEvent.type.Move_Failed);
				}
			}
		}


		/// <summary>
		/// 功能：设置Adapter设备的信息（作为中位机的数据采集设备）
		/// 使用场合，普通设备或者Adapter设备
		/// 前提条件：
		/// 1、Adapter设备给PC机一次上线使其回发信息（设置自己为Adapter设备）；
		/// 2、普通设备（PC上线后获取信息时设置自己设备所使用的Adapter设备的信息）；
		/// 3、Adpater设备关机后普通设备的重新配置信号（_dicAdapterZwj【设备ip 设备对象】）；
		/// </summary>
		/// <param name="dev"></param>
		/// <param name="proto"></param>
		public void SetAdapterInfo(Common.Device dev, TRespGetDeviceInfo proto)
		{
			// Exceptions are logged and swallowed. Because the fields are reset first, an
			// exception midway leaves the adapter info partly filled.
			try
			{
				// Resetting first means a reply without adapter data leaves type None, an empty IP
				// and an empty GUID.
				dev.AdapterType = DevType.AdapterTypes.None;
				dev.AdapterZwjIp = string.Empty;
				dev.AdapterGuid = new List<byte>();

                //缓存 Adapter设备对象 信息
				if (_dicAdapterZwj == null)
				{
					_dicAdapterZwj = new Dictionary<string, Common.Device>();
				}

				// A null reply removes the cache entry for this IP only when it still belongs to
				// this same device (same DevUid), so another device now at that IP keeps its
				// entry.
				if (proto == null)
				{//关机，需要释放资源
					if (_dicAdapterZwj.ContainsKey(dev.IP) && _dicAdapterZwj[dev.IP].DevUid == dev.DevUid)
					{//该IP对应的设备被关机了，则转换器类型恢复默认
						_dicAdapterZwj.Remove(dev.IP);
					}
					return;
				}
                // For Plus devices, only the first ExtAdapterList entry is read, since every path
                // through the loop breaks. Type None stops early, and an all-zero GUID keeps the
                // IP but leaves AdapterGuid empty.
                if (DevType.IsPlus(dev.DevType))
                {//检查是否是BTS-PLUS设备
                    //有Adapter信息的
                    foreach (var it in proto.DeviceInfo.ExtAdapterList)
                    {
                        dev.AdapterType = (DevType.AdapterTypes)(byte)it.AdapterType;//0表示不启用外部数据转换器
                        if(dev.AdapterType==DevType.AdapterTypes.None)
                        {
                            break;
                        }
                        dev.AdapterZwjIp = AdapterConvert.BytesToIp(ByteString.Unsafe.GetBuffer(it.AdapterZwjIP).ToList());
                        List<byte> tempGuid = ByteString.Unsafe.GetBuffer(it.AdapterConfigFileGUID).ToList();
                        if (tempGuid.FindIndex(p => p != 0) == -1)
                        {
                            break;
                        }
                        dev.AdapterGuid = tempGuid;
                        break;
                    }
                    #region 2019-4-11 检查外部适配器信息是否发生过变化
					// The database check runs only when the reply carries ext device map info and
					// at least one entry has PLC info.
					if (proto.DeviceInfo.HasExtDevConfigInfo 
						&& (proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoCount > 0))
					{//检查该设备我们的程序有没有设置RS485/Can映射关系
						int extDevMapIndex = proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoList.ToList().FindIndex(p => p.PlcInfoCount > 0);
						Common.AdapterInfo setInfo = null;
						if (extDevMapIndex != -1)
						{//程序设置了RS485/Can 映射
							 //查找数据库，检查配置是否发生过变化
							setInfo = Common.MySql.GetZwjExternalAdapterConfig(SvrIP, (byte)dev.DevType, dev.DevID);
						}
						if (setInfo != null)
						{
							#region 检查 适配器采集的设备是否不一致
							string sGuid = string.Empty;
							// An empty AdapterGuid compares as an empty string; otherwise the 16
							// bytes are formatted as a Guid string.
							if (dev.AdapterGuid.Count > 0)
							{//等于NULL的时候代表是无转换器采集的
								sGuid = new Guid(dev.AdapterGuid.ToArray()).ToString();
							}
							if (setInfo.GUID.Equals(sGuid))
							{//适配器上使用的都是我们程序配置的、采集数据的设备没有变化
								// listAllSet is indexed by signal number, the same number stored
								// as GloIndex.
								List<AdapterReadElement> listAllSet = setInfo.ListReadElement;
								List<Channel> listChls = LookForChls(dev.DevType, dev.DevID);
								//从数据库中拿出当前采集需要记录的所有通道的映射
								Common.MySql.CreateExternalAdapterMapTable(base.SvrIP);
								List<AdapterMapItem> listMap = Common.MySql.GetAllListAdapterMapItem(base.SvrIP, listChls);
								bool isNeedUpdateDb = false;
								// For each stored channel map: a channel absent from the reply has
								// all its signals cleared. A present one drops signals no PlcInfo
								// lists and gains newly listed ones.
								for (int iCnt = listMap.Count, i = 0; i < iCnt; i++)
								{
									AdapterMapItem map = listMap[i];
									extDevMapIndex = proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoList.ToList().FindIndex(p => p.Chl == map.ChlID);
									if (extDevMapIndex == -1)
									{//当前通道没有外部数据采集
										if (map.ListSignalItem.Count > 0)
										{//数据库更新通道清理
											map.ListSignalItem.Clear();
											isNeedUpdateDb = true;
										}
									}
									else
									{
										var it = proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoList[extDevMapIndex];
										for (int k = 0; k < map.ListSignalItem.Count; k++)
										{
											AdapterReadElement item = map.ListSignalItem[k];
											bool isGLOContain = false;
											foreach (var foo in it.PlcInfoList)
											{
												if (foo.SignalCount > 0 && foo.SignalList.Contains((uint)item.GloIndex))
												{//中位机信息存在该中位机设备存在该信号
													isGLOContain = true;
													break;
												}
											}
											if (!isGLOContain)
											{//当前存储的信号在终端里不存在
												isNeedUpdateDb = true;
												// Stepping k back after RemoveAt keeps the element
												// that moved into slot k from being skipped.
												map.ListSignalItem.RemoveAt(k);
												k--;
											}
										}
										//添加新增信号
										foreach (var foo in it.PlcInfoList)
										{
											foreach(var sigIndex in foo.SignalList)
											{
												// Example: stored signals {1, 3} and reply signals
												// {1, 2}. Signal 3 is removed and signal 2 is cloned
												// from listAllSet[2] when that index exists.
												if(map.ListSignalItem.FindIndex( p=>p.GloIndex==sigIndex)==-1)
												{//当前数据中不存在
                                                 //从适配器映射关系中复制数据
													if (listAllSet.Count > sigIndex)
													{//指定路数存在，增加该信号
														map.ListSignalItem.Add(listAllSet[(int)sigIndex].Clone());
													}
													
													isNeedUpdateDb = true;
												}
											}
										}
										// After changes, the signals are re-sorted by GloIndex in
										// place.
										if (isNeedUpdateDb && map.ListSignalItem.Count > 0)
										{
											List<AdapterReadElement> listTemp = map.ListSignalItem.OrderBy(p => p.GloIndex).ToList();
											map.ListSignalItem.Clear();
											map.ListSignalItem.AddRange(listTemp);
										}
									}
								}
								#region  更新服务端存储的映射关系
								// All channel maps are written in one call, and only when some map
								// changed.
								if (isNeedUpdateDb)
								{//该更新数据库中的映射关系文件
									Common.MySql.UpdateExternalAdapterMap(base.SvrIP, listMap);
									LogHit(string.Format("设备{0}上线后检查外部设备转换器映射信息，更新中位机的映射信息至数据库表",ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID), base.SvrIP));
								}
								#endregion
							}
							#endregion
						}
					}
                    #endregion
                }
                else if (proto.DeviceInfo83.HasExtAdapter)
				{//4S老的设备
					// Old 4S format: a leading 0 byte, then at least 22 bytes in total: 1 flag, 1
					// type, 4 IP bytes and 16 GUID bytes.
					List<byte> lsData = proto.DeviceInfo83.ExtAdapter.ToList();
					int iPos = 0;
					if (EncodeDecodeBase.DecodeByte(lsData, ref iPos) == 0)
					{
						if (lsData.Count >= 22)
						{
							dev.AdapterType = (DevType.AdapterTypes)EncodeDecodeBase.DecodeByte(lsData, ref iPos);
							if (dev.AdapterType != DevType.AdapterTypes.None)
							{
								dev.AdapterZwjIp = AdapterConvert.BytesToIp(lsData.GetRange(iPos, 4));
								iPos += 4;
								List<byte> tempGuid = lsData.GetRange(iPos, 16);
								// An all-zero GUID leaves AdapterGuid empty.
								if (tempGuid.FindIndex(p => p != 0) != -1)
								{
									dev.AdapterGuid = tempGuid;
								}
							}
						}
					}
				}

				//以适配器设备类型存储
				if (dev.AdapterType == DevType.AdapterTypes.BTS_BBU)
				{//当前设备是一个BBU数据采集设备
					_dicAdapterZwj[dev.IP] = dev;//保存该设备
				}
				else if (_dicAdapterZwj.ContainsKey(dev.IP) && _dicAdapterZwj[dev.IP].DevUid == dev.DevUid)
				{//原来有的Adapter设备变更为不是Adpater设备则要清理掉
					_dicAdapterZwj.Remove(dev.IP);
				}
			}
			catch (Exception ex)
			{
				LogErr(ex.ToString());
			}
		}
	}
}
