/*
 * Turns PLC status messages into per-device status lists and packs on/off flags into integer
 * bitmasks. It also routes plus-protocol responses to their handlers by command code and splits
 * large outgoing messages into numbered sub-frames. Incoming sub-frames are gathered again into
 * one buffer per device and command. Two PLC layouts are decoded: PlcType 3 fills
 * dev.PlcM2AUStatus, and PlcType 4 fills dev.Plc3PT. In both, a fixture's FixLevel, counted from
 * 1, picks the first list slot it writes. The GetAuStatus overloads set one bit for each flag
 * equal to 1, and GetArrData reads list entries that may be missing.
 */
using SELNEVEX;
using Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using static SELNEVEX.PacketPlus;
using static SELNEVEX.TPacket;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Writes the hot and cold fixture data of a PlcType 3 message into dev.PlcM2AUStatus. Each
        /// fixture's lists are copied into consecutive slots, starting at FixLevel - 1. A slot is
        /// appended only when it lies exactly at the end of a list, so the lists grow in order and
        /// never get gaps.
        /// </summary>
        private void SetPlcStatusAU80( Common.Device dev, TPacketPlcStatus proto)
        {
            // Any other PlcType returns at once and leaves dev unchanged, not even its PlcTypee or
            // connect status.
            if (proto.PlcType != 3)
            {
                return;
            }
            dev.PlcTypee = Device.PlcType.AU80;
            // CommStatus is cast directly to the connect enum, so the numbers sent by the PLC must
            // match that enum's values.
            dev.PlcM2AUStatus.ConnectStatus =(Device.PlcBase.ConnectType) proto.CommStatus;

            foreach (var lift in proto.AU.FixList)
            {
                // FixLevel counts from 1. A FixLevel of 0 gives -1, and the fixture is skipped
                // whole.
                int nIndex = (int)lift.FixLevel-1;
                if (nIndex < 0)
                {
                    continue;
                }
                foreach (var status in lift.StatusList)
                {
                    // A slot may be at most one past the end of the list. Example: ListHotStatus
                    // holds 4 entries and FixLevel is 3. The statuses then overwrite slots 2 and 3
                    // and append slot 4. With FixLevel 7, nIndex is 6, which is greater than 4, so
                    // nothing is written.
                    if (nIndex > dev.PlcM2AUStatus.ListHotStatus.Count)
                    {
                        break;
                    }
                    // Each status item becomes one bitmask, with one bit per flag that equals 1.
                    int u = this.GetAUStatus(status);
                    if (dev.PlcM2AUStatus.ListHotStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListHotStatus.Add(u);
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListHotStatus[nIndex] = u;
                    }
                    ++nIndex;
                }
                // n is the position inside one barcode list. It restarts at 0 for every fixture,
                // while nIndex goes back to the fixture's first slot.
                nIndex = (int)lift.FixLevel - 1;
                int n = 0;
                foreach (var barcode in lift.BarCodeList)
                {
                    // nIndex does not move in this loop, so this check is made against the
                    // fixture's first slot for every barcode.
                    if (nIndex > dev.PlcM2AUStatus.ListBarcode.Count)
                    {
                        break;
                    }
                    if (dev.PlcM2AUStatus.ListBarcode.Count <= nIndex)
                    {
                        // A missing slot gets an empty barcode list first, so the inner list can
                        // then be indexed or grown.
                        dev.PlcM2AUStatus.ListBarcode.Add(new List<string>());
                    }
                    if (dev.PlcM2AUStatus.ListBarcode[nIndex].Count <= n)
                    {
                        // The barcode bytes are decoded with the system's default encoding, so the
                        // text depends on the machine's code page.
                        dev.PlcM2AUStatus.ListBarcode[nIndex].Add(Encoding.Default.GetString(Google.ProtocolBuffers.ByteString.Unsafe.GetBuffer(barcode)));
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListBarcode[nIndex][n] = Encoding.Default.GetString(Google.ProtocolBuffers.ByteString.Unsafe.GetBuffer(barcode));
                    }
                    ++n;
                }

                // nIndex is still the fixture's first slot here, because the barcode loop did not
                // advance it. Each location address fills the next slot, under the same rule of at
                // most one past the end.
                foreach (var loc in lift.LocationAddrList)
                {
                    if (nIndex > dev.PlcM2AUStatus.listBatteryLoc.Count)
                    {
                        break;
                    }
                    if (dev.PlcM2AUStatus.listBatteryLoc.Count<=nIndex)
                    {
                        dev.PlcM2AUStatus.listBatteryLoc.Add((int)loc);
                    }
                        
                    dev.PlcM2AUStatus.listBatteryLoc[nIndex] = (int)loc;
                    ++nIndex;
                }
            }
            

            // Cold fixtures fill ListCoolStatus. Four parallel lists (status, set pressure, real
            // pressure, origin) each restart at FixLevel - 1 and write one field of consecutive
            // cooling entries.
            foreach (var lift in proto.AU.ColdFixList)
            {
                int nIndex = (int)lift.FixLevel - 1;
                if (nIndex < 0)
                {
                    continue;
                }
                foreach (var status in lift.StatusList)
                {
                    if (nIndex > dev.PlcM2AUStatus.ListCoolStatus.Count)
                    {
                        break;
                    }
                    // Whichever of the four lists reaches a slot first creates its PlcM2AUCool
                    // entry. Later lists then only set their own field on it.
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }

                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].Status = this.GetAUStatus(status);
                    ++nIndex;
                }

                nIndex = (int)lift.FixLevel - 1;
                foreach (var val in lift.SetPressList)
                {
                    if (nIndex > dev.PlcM2AUStatus.ListCoolStatus.Count)
                    {
                        break;
                    }
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }

                    // Pressure is multiplied by ten before the int cast, so one decimal place is
                    // kept as an integer. For example, 3.4 is stored as 34.
                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].PressSet = (int)(val * 10);
                    ++nIndex;
                    
                }

                nIndex = (int)lift.FixLevel - 1;
                foreach (var val in lift.RealPressList)
                {
                    if (nIndex > dev.PlcM2AUStatus.ListCoolStatus.Count)
                    {
                        break;
                    }
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }

                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].Press = (int)(val * 10);
                    ++nIndex;


                }

                nIndex = (int)lift.FixLevel - 1;
                foreach (var val in lift.FixComeFromList)
                {
                    if (nIndex > dev.PlcM2AUStatus.ListCoolStatus.Count)
                    {
                        break;
                    }
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }

                    // The origin value is stored as a plain int, without scaling.
                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].ComeFrom = (int)val;
                    ++nIndex;

                }

                // Temperatures go into the fixture's first slot, and only when it already
                // exists. No cooling entry is created for them.
                nIndex = (int)lift.FixLevel - 1;
                // The check nIndex < Count also blocks the append-at-end case used above. A
                // fixture whose first cooling slot was never created keeps no temperatures.
                if (nIndex < dev.PlcM2AUStatus.ListCoolStatus.Count)
                {
                    int n = 0;
                    foreach (var val in lift.TempList)
                    {
                        if (dev.PlcM2AUStatus.ListCoolStatus[nIndex].ListTemp.Count <= n)
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[nIndex].ListTemp.Add((int)(val * 10));
                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[nIndex].ListTemp[n] = (int)(val * 10);
                        }
                        n++;
                    }
                }

            }
        }

        /// <summary>
        /// Packs all flags of one AU status item into an int, calling GetAuStatus once for each
        /// flag, in order. Each flag whose value is exactly 1 sets the bit given by its enum value.
        /// Example: if only the flags whose enum values are 0 and 3 are 1, the result is 9.
        /// </summary>
        private int GetAUStatus(TProtoAUStatusItem fixststus)
        {
            // Starts from 0, so a flag with any value other than 1 leaves its bit clear.
            int nData = 0;
            this.GetAuStatus(fixststus.RunStatus.Value, Device.PlcM2AU.type.RunStatus, ref nData);
            this.GetAuStatus(fixststus.Request.Value , Device.PlcM2AU.type.Request, ref nData);
            this.GetAuStatus(fixststus.WorkFinish.Value, Device.PlcM2AU.type.WorkFinish, ref nData);
            this.GetAuStatus(fixststus.ReqStop.Value, Device.PlcM2AU.type.ReqStop, ref nData);
            this.GetAuStatus(fixststus.Move2.Value, Device.PlcM2AU.type.Move2, ref nData);
            this.GetAuStatus(fixststus.SmokeAlarm1.Value, Device.PlcM2AU.type.SmokeAlarm1, ref nData);
            this.GetAuStatus(fixststus.Material.Value, Device.PlcM2AU.type.Material, ref nData);
            this.GetAuStatus(fixststus.FixTempRange.Value, Device.PlcM2AU.type.FixTempRange, ref nData);
            this.GetAuStatus(fixststus.PressAlarm.Value, Device.PlcM2AU.type.PressAlarm, ref nData);
            this.GetAuStatus(fixststus.AllNG.Value, Device.PlcM2AU.type.AllNG, ref nData);
            this.GetAuStatus(fixststus.PressChange.Value, Device.PlcM2AU.type.PressChange, ref nData);
            this.GetAuStatus(fixststus.AutoStatus.Value, Device.PlcM2AU.type.AutoStatus, ref nData);
            this.GetAuStatus(fixststus.PowerCali.Value, Device.PlcM2AU.type.PowerCali, ref nData);
            this.GetAuStatus(fixststus.TestingAddr.Value, Device.PlcM2AU.type.TestingAddr, ref nData);
            this.GetAuStatus(fixststus.BarCodeBind.Value, Device.PlcM2AU.type.BarCodeBind, ref nData);
            this.GetAuStatus(fixststus.FixShield.Value, Device.PlcM2AU.type.FixShield, ref nData);
            this.GetAuStatus(fixststus.SmokeAlarmOpp.Value, Device.PlcM2AU.type.SmokeAlarmOpp, ref nData);
            this.GetAuStatus(fixststus.FixStatus.Value, Device.PlcM2AU.type.FixStatus, ref nData);
            this.GetAuStatus(fixststus.FixTempRangeOpp.Value, Device.PlcM2AU.type.FixTempRangeOpp, ref nData);
            this.GetAuStatus(fixststus.Heart.Value, Device.PlcM2AU.type.Heart, ref nData);
            this.GetAuStatus(fixststus.Form5Verr.Value, Device.PlcM2AU.type.Form5Verr, ref nData);
            this.GetAuStatus(fixststus.FireAlarm.Value, Device.PlcM2AU.type.FireAlarm, ref nData);
            this.GetAuStatus(fixststus.FixDoorClose.Value, Device.PlcM2AU.type.FixDoorClose, ref nData);
            this.GetAuStatus(fixststus.FixOpen.Value, Device.PlcM2AU.type.FixOpen, ref nData);
            this.GetAuStatus(fixststus.WholeError.Value, Device.PlcM2AU.type.WholeError, ref nData);
            this.GetAuStatus(fixststus.SmokeAlarm2.Value, Device.PlcM2AU.type.SmokeAlarm2, ref nData);
            this.GetAuStatus(fixststus.MESFireAlarm.Value, Device.PlcM2AU.type.MESFireAlarm, ref nData);
            this.GetAuStatus(fixststus.FixReqSpray.Value, Device.PlcM2AU.type.FixReqSpray, ref nData);
            this.GetAuStatus(fixststus.TurnCap.Value, Device.PlcM2AU.type.TurnCap, ref nData);
            this.GetAuStatus(fixststus.FanStatus.Value, Device.PlcM2AU.type.FanStatus, ref nData);

            return nData;
        }

        /// <summary>
        /// Writes a PlcType 4 air-pressure message into dev.Plc3PT. It builds two whole-unit
        /// bitmasks, then one status bitmask and a set of scaled readings for each fixture slot.
        /// </summary>
        private void SetPlcStatus3PT80(Common.Device dev, TPacketPlcStatus proto)
        {
            // Any exception ends the update silently. Fields already written stay as they are, and
            // the fixtures after the failing one are not updated.
            try
            {
                // Only PlcType 4 is handled. Other types leave dev unchanged.
                if (proto.PlcType != 4)
                {
                    return;
                }
                dev.PlcTypee = Device.PlcType.LYAirPressure;
                dev.Plc3PT.ConnectStatus =(Device.PlcBase.ConnectType) proto.CommStatus;
                // nStatus is used again for three separate masks. It is reset to 0 before each new
                // mask, so bits do not carry over between them.
                int nStatus = 0;
                this.GetAuStatus(proto.Air.Whole.NearFireAlarm.Value, Device.PlcLY3PT.GeneralStatusType.NearFireAlarm, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.FixAbnormal.Value, Device.PlcLY3PT.GeneralStatusType.FixAbnormal, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.WholeDoorStatus.Value, Device.PlcLY3PT.GeneralStatusType.WholeDoorStatus, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.WholeHeart.Value, Device.PlcLY3PT.GeneralStatusType.WholeHeart, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.WholeAutoState.Value, Device.PlcLY3PT.GeneralStatusType.WholeAutoState, ref nStatus);
                dev.Plc3PT.GeneralStatus = nStatus;
                nStatus = 0;
                this.GetAuStatus(proto.Air.Whole.WholeProtect.Value, Device.PlcLY3PT.WholeStatusType.WholeProtect, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.SystemRun.Value, Device.PlcLY3PT.WholeStatusType.SystemRun, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.Mode.Value, Device.PlcLY3PT.WholeStatusType.Mode, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.AlarmReset.Value, Device.PlcLY3PT.WholeStatusType.AlarmReset, ref nStatus);
                this.GetAuStatus(proto.Air.Whole.OnlineDetection.Value, Device.PlcLY3PT.WholeStatusType.OnlineDetection, ref nStatus);
                dev.Plc3PT.WholeStatus = nStatus;
                foreach (var fix in proto.Air.FixList)
                {
                    int nIndex = (int)fix.FixLevel - 1;
                    // Like the AU lists, a fixture may write an existing slot or append exactly
                    // one new slot. A fixture that starts further out is skipped, and the loop
                    // goes on with the next fixture.
                    if (nIndex < 0 || nIndex > dev.Plc3PT.ListStatus.Count)
                    {
                        continue;
                    }
                    nStatus = 0;
                    // GetArrData returns 0 when the tray list is shorter than the index asked for.
                    // Missing tray entries therefore leave their bits clear.
                    this.GetAuStatus(this.GetArrData(fix.InTrayList.ToList(), 0), Device.PlcLY3PTItem.type.InTray1, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.InTrayList.ToList(), 1), Device.PlcLY3PTItem.type.InTray2, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.HasTrayList.ToList(), 0), Device.PlcLY3PTItem.type.HasTray1, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.HasTrayList.ToList(), 1), Device.PlcLY3PTItem.type.HasTray2, ref nStatus);

                    this.GetAuStatus((int)fix.CylinderForeIn.Value, Device.PlcLY3PTItem.type.CylinderForeIn, ref nStatus);
                    this.GetAuStatus((int)fix.CylinderBackIn.Value, Device.PlcLY3PTItem.type.CylinderBackIn, ref nStatus);
                    this.GetAuStatus((int)fix.SmokeParticls.Value, Device.PlcLY3PTItem.type.SmokeParticls, ref nStatus);
                    this.GetAuStatus((int)fix.SmokeScope.Value, Device.PlcLY3PTItem.type.SmokeScope, ref nStatus);
                    this.GetAuStatus((int)fix.DoorState.Value, Device.PlcLY3PTItem.type.DoorState, ref nStatus);
                    this.GetAuStatus((int)fix.CylinderPowerState.Value, Device.PlcLY3PTItem.type.CylinderPowerState, ref nStatus);
                    this.GetAuStatus((int)fix.WzyAirState.Value, Device.PlcLY3PTItem.type.WzyAirState, ref nStatus);
                    this.GetAuStatus((int)fix.LowAirState.Value, Device.PlcLY3PTItem.type.LowAirState, ref nStatus);
                    this.GetAuStatus((int)fix.HighAirState.Value, Device.PlcLY3PTItem.type.HighAirState, ref nStatus);
                    this.GetAuStatus((int)fix.IsTrayTop.Value, Device.PlcLY3PTItem.type.IsTrayTop, ref nStatus);
                    this.GetAuStatus((int)fix.AutoState.Value, Device.PlcLY3PTItem.type.AutoState, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.InTrayList.ToList(), 2), Device.PlcLY3PTItem.type.InTray3, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.InTrayList.ToList(), 3), Device.PlcLY3PTItem.type.InTray4, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.HasTrayList.ToList(), 2), Device.PlcLY3PTItem.type.HasTray3, ref nStatus);
                    this.GetAuStatus(this.GetArrData(fix.HasTrayList.ToList(), 3), Device.PlcLY3PTItem.type.HasTray4, ref nStatus);
                    this.GetAuStatus((int)fix.LightState.Value, Device.PlcLY3PTItem.type.LightState, ref nStatus);
                    this.GetAuStatus((int)fix.SprayRequest.Value, Device.PlcLY3PTItem.type.SprayRequest, ref nStatus);
                    // The mask is built before the slot exists. When nIndex equals Count, a new
                    // item is appended so the indexed writes below are valid.
                    if (dev.Plc3PT.ListStatus.Count <= nIndex)
                    {
                        dev.Plc3PT.ListStatus.Add(new Device.PlcLY3PTItem());
                    }
                    dev.Plc3PT.ListStatus[nIndex].Status = nStatus;

                    // Readings are multiplied by ten inside GetArrData and then rounded, not
                    // truncated. For example, 25.37 becomes 253.7 and is stored as 254. A missing
                    // entry is stored as 0.
                    dev.Plc3PT.ListStatus[nIndex].AirPressure = this.GetArrData(fix.NegAirValueList.ToList(), 0,10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTempLeft = this.GetArrData(fix.EnvTempList.ToList(), 0, 10);
                    dev.Plc3PT.ListStatus[nIndex].CtrlType = this.GetArrData(fix.OptionTypeList.ToList(), 0);
                    dev.Plc3PT.ListStatus[nIndex].ErrCode = this.GetArrData(fix.ErrCodeList.ToList(), 0);
                    dev.Plc3PT.ListStatus[nIndex].EvnTempRight = this.GetArrData(fix.EnvTempList.ToList(), 1, 10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTemp3 = this.GetArrData(fix.EnvTempList.ToList(), 2, 10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTemp4 = this.GetArrData(fix.EnvTempList.ToList(), 3, 10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTemp5 = this.GetArrData(fix.EnvTempList.ToList(), 4, 10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTemp6 = this.GetArrData(fix.EnvTempList.ToList(), 5, 10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTemp7 = this.GetArrData(fix.EnvTempList.ToList(), 6, 10);
                    dev.Plc3PT.ListStatus[nIndex].EvnTemp8 = this.GetArrData(fix.EnvTempList.ToList(), 7, 10);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Each of the four GetAuStatus overloads sets bit t in nData only when the flag is exactly
        /// 1. A flag of 0 or any other value leaves nData unchanged, and a bit that is already set
        /// is never cleared. The enum value must stay below 31 for the shift to land inside the
        /// int.
        /// </summary>
        private void GetAuStatus(int uStatus, Device.PlcLY3PTItem.type t, ref int nData)
        {
            if (uStatus == 1)
                nData |= (1 << (int)t);
        }

        private void GetAuStatus(uint uStatus, Device.PlcLY3PT.WholeStatusType t, ref int nData)
        {
            if (uStatus == 1)
                nData |= (1 << (int)t);
        }

        private void GetAuStatus(uint uStatus, Device.PlcLY3PT.GeneralStatusType t, ref int nData)
        {
            if (uStatus == 1)
                nData |= (1 << (int)t);
        }

        private void GetAuStatus(uint uStatus, Device.PlcM2AU.type t, ref int nData)
        {
            if (uStatus == 1)
                nData |= (1 << (int)t);
        }
        /// <summary>
        /// Returns element Indx multiplied by nMult and converted to an int. It returns 0 when the
        /// list is null or shorter than Indx + 1, so callers can read optional positions without
        /// checking the list length.
        /// </summary>
        private int GetArrData<T>(List<T> listData,int Indx,int nMult=1)
        {
            int nValue = 0;
            if(listData != null)
            {
                if(listData.Count-1>=Indx)
                {
                    // dynamic lets the multiplication work for whatever numeric type T is.
                    // Convert.ToInt32 then rounds fractional results to the nearest integer, with
                    // halves going to the even neighbour, instead of truncating them.
                    nValue = Convert.ToInt32((dynamic)listData[Indx] * nMult);
                }
                
            }

            return nValue;
        }

        /// <summary>
        /// Reports whether the plus heartbeat may be used. A server version below 2048 always gives
        /// false. Otherwise it gives true when SvrData is on or after the fixed date built below,
        /// and false when that comparison throws.
        /// </summary>
        bool AllowPlusHeartBeat
        {
            get
            {
                if ((int)this.SvrVersion < 2048) return false;  //之前的服务端版本
                try
                {
                    DateTime t = new DateTime(2019, 9, 6);
                    // TotalDays >= 0 counts a SvrData equal to the fixed date as allowed.
                    if((SvrData- t).TotalDays>=0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        #region plus server
        /// <summary>
        /// Routes a plus-protocol response to its handler by command code. The 0x8201 response
        /// matches the 0x201 device-info request sent below. Codes 0x202, 0x221 and 0x228 are
        /// routed here as well as the 0x82xx codes.
        /// </summary>
        protected void OnRespPlus(ushort sCmd, List<byte> listRecBuf)
        {
            switch (sCmd)
            {
                case 0x8201:
                    OnPlusRespGetDevInfo(listRecBuf);
                    break;
                case 0x202:
                    OnPlusCmdRt(listRecBuf);
                    break;
                case 0x8207:
                    OnPlusRespSendStartRemarkInfo(listRecBuf);
                    break;
                case 0x8204:
                    OnPlusRespSendStep(listRecBuf);
                    break;
                case 0x8224:
                    OnPlusRespSendGlobalPrt(listRecBuf);
                    break;
                case 0x8225:
                    OnPlusRespSendDBC(listRecBuf);
                    break;
                case 0x8226:
                    OnPlusRespSetStepDBC(listRecBuf);
                    break;
                case 0x8205:
                    OnPlusRespSendStart(listRecBuf);
                    break;
                case 0x8206:
                    OnPlusRespStartConfirm(listRecBuf);
                    break;
                case 0x8203:
                    OnPlusRespStartInfo(listRecBuf);
                    break;
                case 0x8208:
                    OnPlusRespStop(listRecBuf);
                    break;
                case 0x8209:
                    OnPlusRespContinue(listRecBuf);
                    break;
                case 0x820A:
                    OnPlusRespJump(listRecBuf);
                    break;
                case 0x820B:
                    OnPlusRespClear(listRecBuf);
                    break;
                case 0x820C:
                    OnPlusRespGetVersionInfo(listRecBuf);
                    break;
                case 0x820D:
                    OnPlusRespSetMap(listRecBuf);
                    break;
                case 0x820E:
                    OnRespPutFile(listRecBuf);
                    break;
                case 0x820F:
                    OnPlusRespResetStep(listRecBuf);
                    break;
                case 0x8210:
                    OnPlusRespMove(listRecBuf);
                    break;
                case 0x8211:
                    OnPlusRespHeartBeat(listRecBuf);
                    break;
                case 0x8212:
                    OnRespSendTftpPlus(listRecBuf);
                    break;
                case 0x8213:
                    OnRespSetParalDbPlus(listRecBuf);
                    break;
                case 0x8214:
                    OnRespReservePausePlus(listRecBuf);
                    break;
                case 0x8215:
                    OnRespGetReservePausePlus(listRecBuf);
                    break;
                case 0x8216:
                    OnRespSetDevIDPlus(listRecBuf);
                    break;
                case 0x8217:
                    OnRespRestartZwjPlus(listRecBuf);
                    break;
                case 0x8218:
                    OnRespLightPlus(listRecBuf);
                    break;
                case 0x8219:
                    OnPlusRespHisConginue(listRecBuf);
                    break;
                case 0x821A:
                    OnRespSendTempMapPlus(listRecBuf);
                    break;
                case 0x821B:
                    OnRespGetDevListPlus(listRecBuf);
                    break;
                case 0x821C:
                    OnRespAlnormalDevStatus(listRecBuf);
                    break;
                case 0x821D:
                    OnRespUpdateDevStatusPlus(listRecBuf);
                    break;
                case 0x821E:
                    OnRespDelOfflineDevPlus(listRecBuf);
                    break;
                case 0x821F:
                    OnRespSelectDevPlus(listRecBuf);
                    break;
                case 0x221:
                    OnCmdUpdateXwjProgress(listRecBuf);
                    break;
                case 0x8222:
                    OnRespSetAlarmPlus(listRecBuf);
                    break;
                case 0x8223:
                    OnRespSendSetRtcPlus(listRecBuf);
                    break;
                case 0x228:
                    // Command 0x228 carries PLC status, which is the data the status decoders
                    // above turn into device lists.
                    OnPlcStatusPlus(listRecBuf);
                    break;
                case 0x822B:
                    OnPlusRespSearchBms(listRecBuf);
                    break;
                case 0x822A:
                    OnRespGetZwjAdapter(listRecBuf);
                    break;
                case 0x822C:
                    OnRespChlLock(listRecBuf);
                    break;
                case 0x822D:
                    OnRespChlLockReq(listRecBuf);
                    break;
                case 0x822E:
                    OnRespResetBarcode(listRecBuf);
                    break;
                default:
                    // An unknown code is only logged, and its buffer is dropped.
                    LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                    break;
            }
        }

        /// <summary>
        /// Gathers the sub-frames of one split response. Frames are keyed by device type, device ID
        /// and command, so different devices and commands keep separate buffers. The list that is
        /// returned is the one stored in _dicPlusSubBuf, so it keeps growing across calls.
        /// </summary>
        private List<byte> OnSubResp(PacketPlusResp resp)
        {
            string sKey = string.Format("{0}-{1}-{2}", resp.DevType, resp.DevID, resp.CmdEx);
            List<byte> listSub = null;
            if (_dicPlusSubBuf.ContainsKey(sKey))
            {
                listSub = _dicPlusSubBuf[sKey];
            }
            else
            {
                listSub = new List<byte>();
                _dicPlusSubBuf[sKey] = listSub;
            }

            // SubIndex 0 starts a new message and throws away bytes left over from an earlier one
            // with the same key. Example: frames 0, 1 and 2 of 3996, 3996 and 1000 bytes add up to
            // 8992 bytes.
            if (resp.SubIndex == 0)
            {
                listSub.Clear();
            }
            // Frames are appended in the order they arrive. SubIndex is only checked for 0, so
            // frames that arrive out of order would be joined in the wrong order.
            listSub.AddRange(resp.ProtoBuf);
            return listSub;
        }

        /// <summary>
        /// Sends a plus packet. A serialized message larger than 3996 bytes is cut into sub-frames
        /// numbered from 0, and the last one is marked End so the receiver knows the message is
        /// complete. A packet without a Proto, or with 3996 bytes or fewer, is sent in one piece.
        /// </summary>
        private bool SendPlusCmd(PacketPlus packet)
        {
            if (packet.Proto != null)
            {
                int nSerialNo = 0;
                int nBufLen = packet.Proto.SerializedSize;
                // Example: 9000 bytes are sent as 3996, 3996 and 1008 bytes, with SubIndex 0, 1
                // and 2. A message of exactly 3996 bytes is still sent unsplit.
                if (nBufLen > 3996)
                {
                    List<PacketPlus> subPackts = new List<PacketPlus>();
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    packet.Proto.WriteTo(ms);
                    int nIndex = 0;
                    PacketPlus sp = null;
                    while (nIndex < nBufLen)
                    {
                        int nSubBufLen = 3996;
                        // The last piece is shortened to the bytes that remain. The >= also covers
                        // a remainder of exactly 3996 bytes.
                        if (nIndex + nSubBufLen >= nBufLen)
                        {
                            nSubBufLen = nBufLen - nIndex;
                        }
                        // Each sub-frame has no Proto of its own. It carries a raw slice of the
                        // serialized bytes in ProtoBuf, together with the device and command of
                        // the original packet.
                        sp = new PacketPlus(packet.CmdEx, null);
                        sp.DevType = packet.DevType;
                        sp.DevID = packet.DevID;
                        sp.ProtoBuf = new byte[nSubBufLen];
                        sp.SubIndex = (ushort)nSerialNo;
                        nSerialNo++;
                        sp.SubFlagg = SubFlag.Sub;
                        // The stream is positioned again before every read, so each slice starts
                        // at byte nIndex of the serialized message.
                        ms.Seek(nIndex, System.IO.SeekOrigin.Begin);
                        ms.Read(sp.ProtoBuf, 0, nSubBufLen);
                        subPackts.Add(sp);
                        nIndex += nSubBufLen;
                    }
                    // Every frame is first built as Sub, and only the last one is changed to End
                    // afterwards.
                    if (sp != null)
                    {//标记为结束帧
                        sp.SubFlagg = SubFlag.End;
                    }

                    // Frames go out in order. The first failed send returns false, and the frames
                    // after it are not sent.
                    foreach (PacketPlus p in subPackts)
                    {
                        if (!SendCmd(p))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {//否则正常发送
                    return SendCmd(packet);
                }
            }

            //否则正常发送
            return SendCmd(packet);
        }

        /// <summary>
        /// Asks for device info when the device is online or was not known before. A known device
        /// that is offline gets no request.
        /// </summary>
        private void UpdateDevicePlus(Device dev, bool bExist)
        {
            if (dev.IsOnline || !bExist)
            {
                SendGetPlusDevInfo(dev.DevType, dev.DevID);
            }
        }

        /// <summary>
        /// Casts the raw byte to the device-type enum and asks for that device's info.
        /// </summary>
        private void UpdateDevicePlus(byte btDevType, ushort sDevID)
        {
            this.SendGetPlusDevInfo((DevType.type)btDevType, sDevID);
        }

        /// <summary>
        /// Sends command 0x201 with an empty device-info message. Its answer comes back as 0x8201
        /// and is handled by OnPlusRespGetDevInfo.
        /// </summary>
        public void SendGetPlusDevInfo(Common.DevType.type devType, ushort sDevID)
        {//发送获取设备信息
            // The empty default message is far below 3996 bytes, so SendPlusCmd always sends it as
            // one frame.
            PacketPlus packet = new PacketPlus(0x201, SELNEVEX.TPacketGetDeviceInfo.DefaultInstance);
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            LogDebug(string.Format("设备{0}-{1}发送获取设备信息", devType, sDevID));
            SendPlusCmd(packet);
        }
        #endregion

        /// <summary>
        /// SvrStatus and DiskEnableTime give direct access to their backing fields, with no checks.
        /// </summary>
        public ServerStatus SvrStatus => _svrStatus;
        public ulong DiskEnableTime { get => _DiskEnableTime; set => _DiskEnableTime = value; }
    }
}
