/*
 * Copies PLC status sections from a received ProtocPLCStatus into the matching status objects on a
 * Device. It also builds the outgoing formation-result, tray-status and bed open/close commands
 * and handles the formation-result reply. Each SetPlcStatus* method fills one device model in
 * place: lists and dictionaries are grown or overwritten by index but never shortened, so entries
 * past the incoming count keep earlier values. Plus device types are sent through SendBedCtrl80 or
 * SendResult80. Other types get a ProtocPLCFormationResult inside a CmdSendFormResult handed to
 * SaveCmd. OnRespFormationResult decodes the reply, calls SendNextCmd with the same device type
 * and ID, and passes the jig and PLC type of a returned CmdSendFormResult to SendMsgToParent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Device;
using Google.ProtocolBuffers;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Does nothing unless the 10PPM section is present. Each list uses the same
        /// grow-or-overwrite pattern: if the device holds 5 entries and the message holds 3,
        /// indexes 0–2 are overwritten and 3–4 keep the values of an earlier message.
        /// </summary>
        private void SetPlcStatus10PPM(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatus10PPM)
            {
                dev.Plc10PPMStatus.ConnectStatus = (PlcBase.ConnectType)proto.PLCStatus10PPM.ConnectStatus;
                // Hot statuses are plain values, so they are stored directly rather than through
                // an item object.
                for (var i = 0; i < proto.PLCStatus10PPM.HotStatusCount; i++)
                {
                    if (dev.Plc10PPMStatus.ListHotStatus.Count <= i)
                        dev.Plc10PPMStatus.ListHotStatus.Add(proto.PLCStatus10PPM.HotStatusList[i]);
                    else
                        dev.Plc10PPMStatus.ListHotStatus[i] = proto.PLCStatus10PPM.HotStatusList[i];
                }
                // Cool entries are objects. One is created only when the list is too short, and
                // existing objects are updated field by field rather than replaced.
                for (var i = 0; i < proto.PLCStatus10PPM.CoolStatusCount; i++)
                {
                    if (dev.Plc10PPMStatus.ListCoolStatus.Count <= i)
                        dev.Plc10PPMStatus.ListCoolStatus.Add(new Plc10PPMCool());
                    dev.Plc10PPMStatus.ListCoolStatus[i].Status = proto.PLCStatus10PPM.CoolStatusList[i].Status;
                    dev.Plc10PPMStatus.ListCoolStatus[i].TempIn = proto.PLCStatus10PPM.CoolStatusList[i].TempIn;
                    dev.Plc10PPMStatus.ListCoolStatus[i].TempOut1 = proto.PLCStatus10PPM.CoolStatusList[i].TempOut1;
                    dev.Plc10PPMStatus.ListCoolStatus[i].TempOut2 = proto.PLCStatus10PPM.CoolStatusList[i].TempOut2;
                    dev.Plc10PPMStatus.ListCoolStatus[i].Press = proto.PLCStatus10PPM.CoolStatusList[i].Press;
                    dev.Plc10PPMStatus.ListCoolStatus[i].PressSet = proto.PLCStatus10PPM.CoolStatusList[i].PressSet;
                    dev.Plc10PPMStatus.ListCoolStatus[i].ComeFrom = proto.PLCStatus10PPM.CoolStatusList[i].ComeFrom;
                }
            }
        }

        /// <summary>
        /// Same in-place update as the 10PPM case, applied to the M2AU section. It also fills
        /// nested barcode lists, per-cooler temperature lists and battery locations.
        /// </summary>
        private void SetPlcStatusM2AU(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusM2AU)
            {
                dev.PlcM2AUStatus.ConnectStatus = (PlcBase.ConnectType)proto.PLCStatusM2AU.ConnectStatus;
                for (var i = 0; i < proto.PLCStatusM2AU.HotStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListHotStatus.Count <= i)
                        dev.PlcM2AUStatus.ListHotStatus.Add(proto.PLCStatusM2AU.HotStatusList[i]);
                    else
                        dev.PlcM2AUStatus.ListHotStatus[i] = proto.PLCStatusM2AU.HotStatusList[i];
                }
                // BarcodeInfoList[i] becomes ListBarcode[i]. Each group is an inner list of
                // strings with its own grow-or-overwrite step, so a group can keep extra barcodes
                // from an earlier, longer message.
                for (var i = 0; i < proto.PLCStatusM2AU.BarcodeInfoCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListBarcode.Count <= i)
                        dev.PlcM2AUStatus.ListBarcode.Add(new List<string>());
                    for (var j = 0; j < proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeCount; j++)
                    {
                        if (dev.PlcM2AUStatus.ListBarcode[i].Count <= j)
                            dev.PlcM2AUStatus.ListBarcode[i].Add(proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j]);
                        else
                            dev.PlcM2AUStatus.ListBarcode[i][j] = proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j];
                    }

                }
                for (var i = 0; i < proto.PLCStatusM2AU.CoolStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= i)
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new PlcM2AUCool());
                    dev.PlcM2AUStatus.ListCoolStatus[i].Status = proto.PLCStatusM2AU.CoolStatusList[i].Status;
                    dev.PlcM2AUStatus.ListCoolStatus[i].Press = proto.PLCStatusM2AU.CoolStatusList[i].Press;
                    dev.PlcM2AUStatus.ListCoolStatus[i].PressSet = proto.PLCStatusM2AU.CoolStatusList[i].PressSet;
                    dev.PlcM2AUStatus.ListCoolStatus[i].ComeFrom = proto.PLCStatusM2AU.CoolStatusList[i].ComeFrom;
                    // Every cool entry carries its own temperature list, sized by that entry's
                    // TempCount rather than by a shared count.
                    for (var k = 0; k < proto.PLCStatusM2AU.CoolStatusList[i].TempCount; k++)
                    {
                        if (k >= dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp.Count)
                            dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp.Add(
                                proto.PLCStatusM2AU.CoolStatusList[i].TempList[k]);
                        else
                            dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp[k] =
                                proto.PLCStatusM2AU.CoolStatusList[i].TempList[k];
                    }
                }

                // Battery locations are kept in a flat list parallel to the hot statuses, not
                // attached to them.
                for (var i = 0; i < proto.PLCStatusM2AU.BatteryLocCount; i++)
                {
                    if (dev.PlcM2AUStatus.listBatteryLoc.Count <= i)
                        dev.PlcM2AUStatus.listBatteryLoc.Add(proto.PLCStatusM2AU.BatteryLocList[i]);
                    else
                        dev.PlcM2AUStatus.listBatteryLoc[i] = proto.PLCStatusM2AU.BatteryLocList[i];
                }
            }
        }

        /// <summary>
        /// Reads the same M2AU section as SetPlcStatusM2AU but groups the data per heater. Each
        /// ListHotStatus item gathers its status, barcodes, serial-number index, extra statuses and
        /// location. HotStatusCount drives the loop, and every other source list is checked with
        /// Count &gt; i because it may be shorter. Heaters with no matching entry keep their
        /// previous values for that field.
        /// </summary>
        private void SetPlcStatusM2AU_Plus(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusM2AU)
            {
                dev.PlcM2AUStatus_Plus.ConnectStatus = (PlcBase.ConnectType)proto.PLCStatusM2AU.ConnectStatus;
                // Records only whether the message carries a barcode index field, not its value.
                dev.PlcM2AUStatus_Plus.IsBatterySerialNumber = proto.PLCStatusM2AU.HasBarcodeIndex;
                for (var i = 0; i < proto.PLCStatusM2AU.HotStatusCount; i++)
                {
                    // A new PlcM2AUHeat_Plus is created before any field is written, so every
                    // later index i in this iteration is valid on the device side.
                    if (dev.PlcM2AUStatus_Plus.ListHotStatus.Count <= i)
                        dev.PlcM2AUStatus_Plus.ListHotStatus.Add(new PlcM2AUHeat_Plus());

                    if (proto.PLCStatusM2AU.HotStatusList.Count > i)
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].Status = proto.PLCStatusM2AU.HotStatusList[i];

                    // Barcodes for heater i come from BarcodeInfoList[i]. If there is no such
                    // group, the heater's barcode list is left untouched.
                    if (proto.PLCStatusM2AU.BarcodeInfoList.Count > i)
                    {
                        for (var j = 0; j < proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeCount; j++)
                        {
                            // A slot is first added as an empty string so the assignment below can
                            // always write by index.
                            if (dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode.Count <= j)
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode.Add("");

                            if (proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList.Count > j)
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode[j] =
                                    proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j];
                        }
                    }

                    // Copied from the separate hot-barcode index list. A heater without an entry
                    // there keeps its older serial-number value.
                    if (proto.PLCStatusM2AU.HotBarcodeIndexList.Count > i)
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].BatterySerialNumber =
                            proto.PLCStatusM2AU.HotBarcodeIndexList[i];

                    // This guard only checks that heater i has some entry. The flat-index check
                    // inside does the real bounds test. Example: with OtherZwj = 3 and i = 2,
                    // entries 6, 7 and 8 are read. If the list holds 7 entries, j = 1 and 2 are
                    // skipped and listStatus keeps its older values at those positions.
                    if (proto.PLCStatusM2AU.OtherZwjHotStatusList.Count > i)
                    {
                        //for循环新状态信息
                        for (var j = 0; j < proto.PLCStatusM2AU.OtherZwj; j++)
                        {
                            // The incoming list holds OtherZwj entries per heater, one heater after
                            // another; this heater's entries start at i * OtherZwj.
                            if (i * proto.PLCStatusM2AU.OtherZwj + j < proto.PLCStatusM2AU.OtherZwjHotStatusCount)
                            {
                                //如果没有这个新状态插入0
                                if (dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus.Count <= j)
                                    dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus.Add(0);
                                //添加新状态
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus[j] =
                                    proto.PLCStatusM2AU.OtherZwjHotStatusList[i * proto.PLCStatusM2AU.OtherZwj + j];
                            }
                        }
                    }
                    // Battery locations are attached to each heater here, unlike the flat
                    // listBatteryLoc of the non-Plus model.
                    if (proto.PLCStatusM2AU.BatteryLocList.Count > i)
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].LocationAddress = proto.PLCStatusM2AU.BatteryLocList[i];
                }

                // Cool entries are filled as in SetPlcStatusM2AU, with an extra serial-number
                // index taken from CoolBarcodeIndexList when one exists for index i.
                for (var i = 0; i < proto.PLCStatusM2AU.CoolStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus_Plus.ListCoolStatus.Count <= i)
                        dev.PlcM2AUStatus_Plus.ListCoolStatus.Add(new PlcM2AUCool_Plus());

                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Status = proto.PLCStatusM2AU.CoolStatusList[i].Status;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Press = proto.PLCStatusM2AU.CoolStatusList[i].Press;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].PressSet = proto.PLCStatusM2AU.CoolStatusList[i].PressSet;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].ComeFrom = proto.PLCStatusM2AU.CoolStatusList[i].ComeFrom;

                    for (var k = 0; k < proto.PLCStatusM2AU.CoolStatusList[i].TempCount; k++)
                    {
                        if (k >= dev.PlcM2AUStatus_Plus.ListCoolStatus[i].ListTemp.Count)
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[i].ListTemp.Add(
                                proto.PLCStatusM2AU.CoolStatusList[i].TempList[k]);
                        else
                            dev.PlcM2AUStatus_Plus.ListCoolStatus[i].ListTemp[k] =
                                proto.PLCStatusM2AU.CoolStatusList[i].TempList[k];
                    }

                    // A cooler with no matching index entry keeps its previous
                    // BatterySerialNumber.
                    if (proto.PLCStatusM2AU.CoolBarcodeIndexList.Count > i)
                        dev.PlcM2AUStatus_Plus.ListCoolStatus[i].BatterySerialNumber =
                            proto.PLCStatusM2AU.CoolBarcodeIndexList[i];
                }
            }
        }

        /// <summary>
        /// Copies the 3PT section into Plc3PT. The status list grows to the incoming StatusList
        /// count, and items beyond it are left as they were.
        /// </summary>
        private void SetPlcStatus3PT(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasPlcStatus3PT)
            {
                dev.Plc3PT.ConnectStatus = (PlcBase.ConnectType)proto.PlcStatus3PT.ConnectStatus;
                dev.Plc3PT.GeneralStatus = proto.PlcStatus3PT.GeneralStatus;
                dev.Plc3PT.WholeStatus = proto.PlcStatus3PT.WholeStatus;
                for (var i = 0; i < proto.PlcStatus3PT.StatusList.Count; i++)
                {
                    if (dev.Plc3PT.ListStatus.Count <= i)
                        dev.Plc3PT.ListStatus.Add(new PlcLY3PTItem());
                    dev.Plc3PT.ListStatus[i].Status = proto.PlcStatus3PT.StatusList[i].Status;

                    // Casting through short keeps only the low 16 bits and reads them as signed,
                    // so a raw 65526 (0xFFF6) becomes -10. The same conversion is used for every
                    // environment temperature below, but not for Status, CtrlType or ErrCode.
                    dev.Plc3PT.ListStatus[i].AirPressure = (int)(short)proto.PlcStatus3PT.StatusList[i].Press;
                    dev.Plc3PT.ListStatus[i].EvnTempLeft = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp;
                    dev.Plc3PT.ListStatus[i].CtrlType = proto.PlcStatus3PT.StatusList[i].CtrlType;
                    dev.Plc3PT.ListStatus[i].ErrCode = proto.PlcStatus3PT.StatusList[i].ErrCode;
                    dev.Plc3PT.ListStatus[i].EvnTempRight = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTempRight;
                    dev.Plc3PT.ListStatus[i].EvnTemp3 = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp3;
                    dev.Plc3PT.ListStatus[i].EvnTemp4 = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp4;
                    dev.Plc3PT.ListStatus[i].EvnTemp5 = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp5;
                    dev.Plc3PT.ListStatus[i].EvnTemp6 = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp6;
                    dev.Plc3PT.ListStatus[i].EvnTemp7 = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp7;
                    dev.Plc3PT.ListStatus[i].EvnTemp8 = (int)(short)proto.PlcStatus3PT.StatusList[i].EvnTemp8;
                }
            }
        }

        /// <summary>
        /// Copies the TFE section into fixed-size arrays indexed by layer: 0 upper, 1 middle, 2
        /// lower. Tray and pressure arrays add a second index for trays 1–4 as 0–3. The arrays must
        /// already be allocated at least 3 and 3×4 in size. Numeric fields are cast to the enum
        /// types without any range check.
        /// </summary>
        private void SetPlcStatusTFE(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusTFE)
            {
                var PlcStatusTFE = dev.PlcStatusTFE;
                BTSCS.PLCStatusTFEInfo infoTFE = proto.PLCStatusTFE;

                PlcStatusTFE.ConnectStatus = (PlcBase.ConnectType)infoTFE.ConnectStatus;

                //bed
                PlcStatusTFE.BedSttus[0] = (PlcTFE.BedStatusType)infoTFE.StatusUpper;
                PlcStatusTFE.BedSttus[1] = (PlcTFE.BedStatusType)infoTFE.StatusMiddle;
                PlcStatusTFE.BedSttus[2] = (PlcTFE.BedStatusType)infoTFE.StatusLower;

                //auto
                PlcStatusTFE.Auto = (PlcTFE.AutoType)infoTFE.Auto;

                //door
                PlcStatusTFE.SafeDoor = (PlcTFE.SafeDoorType)infoTFE.Door;

                //smoke
                PlcStatusTFE.SmokeAny = (PlcTFE.SmokeType)infoTFE.Smoke;
                // SmokeAny holds the section's overall smoke value, and the three layer values
                // follow it.
                PlcStatusTFE.Smoke[0] = (PlcTFE.SmokeType)infoTFE.SmokeUpper;
                PlcStatusTFE.Smoke[1] = (PlcTFE.SmokeType)infoTFE.SmokeMiddle;
                PlcStatusTFE.Smoke[2] = (PlcTFE.SmokeType)infoTFE.SmokeLower;

                //tray
                PlcStatusTFE.TrayStatus[0, 0] = (PlcTFE.TrayStatusType)infoTFE.Tray1Upper;
                // Row 0 is the upper layer, and the column is the tray number minus one. The
                // middle and lower rows below follow the same layout.
                PlcStatusTFE.TrayStatus[0, 1] = (PlcTFE.TrayStatusType)infoTFE.Tray2Upper;
                PlcStatusTFE.TrayStatus[0, 2] = (PlcTFE.TrayStatusType)infoTFE.Tray3Upper;
                PlcStatusTFE.TrayStatus[0, 3] = (PlcTFE.TrayStatusType)infoTFE.Tray4Upper;

                PlcStatusTFE.TrayStatus[1, 0] = (PlcTFE.TrayStatusType)infoTFE.Tray1Middle;
                PlcStatusTFE.TrayStatus[1, 1] = (PlcTFE.TrayStatusType)infoTFE.Tray2Middle;
                PlcStatusTFE.TrayStatus[1, 2] = (PlcTFE.TrayStatusType)infoTFE.Tray3Middle;
                PlcStatusTFE.TrayStatus[1, 3] = (PlcTFE.TrayStatusType)infoTFE.Tray4Middle;

                PlcStatusTFE.TrayStatus[2, 0] = (PlcTFE.TrayStatusType)infoTFE.Tray1Lower;
                PlcStatusTFE.TrayStatus[2, 1] = (PlcTFE.TrayStatusType)infoTFE.Tray2Lower;
                PlcStatusTFE.TrayStatus[2, 2] = (PlcTFE.TrayStatusType)infoTFE.Tray3Lower;
                PlcStatusTFE.TrayStatus[2, 3] = (PlcTFE.TrayStatusType)infoTFE.Tray4Lower;

                //气压
                PlcStatusTFE.Pressure[0, 0] = infoTFE.Pressure1Upper;
                PlcStatusTFE.Pressure[0, 1] = infoTFE.Pressure2Upper;
                PlcStatusTFE.Pressure[0, 2] = infoTFE.Pressure3Upper;
                PlcStatusTFE.Pressure[0, 3] = infoTFE.Pressure4Upper;

                PlcStatusTFE.Pressure[1, 0] = infoTFE.Pressure1Middle;
                PlcStatusTFE.Pressure[1, 1] = infoTFE.Pressure2Middle;
                PlcStatusTFE.Pressure[1, 2] = infoTFE.Pressure3Middle;
                PlcStatusTFE.Pressure[1, 3] = infoTFE.Pressure4Middle;

                PlcStatusTFE.Pressure[2, 0] = infoTFE.Pressure1Lower;
                PlcStatusTFE.Pressure[2, 1] = infoTFE.Pressure2Lower;
                PlcStatusTFE.Pressure[2, 2] = infoTFE.Pressure3Lower;
                PlcStatusTFE.Pressure[2, 3] = infoTFE.Pressure4Lower;

                //温度报警            
                PlcStatusTFE.TempAlarm = infoTFE.TempAlarm.ToString();

                //真空
                PlcStatusTFE.HighVacuum[0] = infoTFE.HighVaccummUpper;
                // The high-vacuum and low-vacuum arrays use the same upper/middle/lower order as
                // the bed status.
                PlcStatusTFE.HighVacuum[1] = infoTFE.HighVaccummMiddle;
                PlcStatusTFE.HighVacuum[2] = infoTFE.HighVaccummLower;
                PlcStatusTFE.LowVacuum[0] = infoTFE.LowVacuumUpper;
                PlcStatusTFE.LowVacuum[1] = infoTFE.LowVacuumMiddle;
                PlcStatusTFE.LowVacuum[2] = infoTFE.LowVacuumLower;
            }
        }

        /// <summary>
        /// The connection state comes from the top-level ConnectStatus, not from the JN section.
        /// Six separate repeated fields each fill one property of the JNDcrItem at the same index.
        /// Each loop can add items, so the list ends as long as the longest field. Example: with 2
        /// statuses and 4 locations, items 2 and 3 get a location but their Status stays at its
        /// default or older value.
        /// </summary>
        private void SetPlcStatusJN(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasPlcStatusJN)
            {
                dev.PlcJN.ConnectStatus = (PlcBase.ConnectType)proto.ConnectStatus;

                //运行模式
                for (var i = 0; i < proto.PlcStatusJN.StatusCount; i++)
                {
                    // Every loop repeats this growth check because any field may be longer than
                    // the ones processed before it.
                    if (dev.PlcJN.ListStatus.Count <= i)
                        dev.PlcJN.ListStatus.Add(new JNDcrItem());
                    dev.PlcJN.ListStatus[i].Status = proto.PlcStatusJN.GetStatus(i);
                }

                //当前测试通道的位置
                for (var i = 0; i < proto.PlcStatusJN.LocationCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                        dev.PlcJN.ListStatus.Add(new JNDcrItem());
                    dev.PlcJN.ListStatus[i].CurrTestChlPosition = proto.PlcStatusJN.GetLocation(i);
                }

                //自动上下料状态
                for (var i = 0; i < proto.PlcStatusJN.AutoCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                        dev.PlcJN.ListStatus.Add(new JNDcrItem());
                    dev.PlcJN.ListStatus[i].nAutoType = proto.PlcStatusJN.GetAuto(i);
                }

                //托盘动子状态
                for (var i = 0; i < proto.PlcStatusJN.TrayStatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                        dev.PlcJN.ListStatus.Add(new JNDcrItem());
                    dev.PlcJN.ListStatus[i].nTrayStatuType = proto.PlcStatusJN.GetTrayStatus(i);
                }

                //转线状态  
                for (var i = 0; i < proto.PlcStatusJN.RotateStatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                        dev.PlcJN.ListStatus.Add(new JNDcrItem());
                    dev.PlcJN.ListStatus[i].nRollerLineStatus = proto.PlcStatusJN.GetRotateStatus(i);
                }

                //流程处理状态  
                for (var i = 0; i < proto.PlcStatusJN.ProcessStatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                        dev.PlcJN.ListStatus.Add(new JNDcrItem());
                    dev.PlcJN.ListStatus[i].nProcessStatus = proto.PlcStatusJN.GetProcessStatus(i);
                }
            }
        }

        /// <summary>
        /// Guarded by the top-level HasConnectStatus rather than a dedicated section flag. When
        /// fewer than two status words arrive, Status keeps its previous value but the connection
        /// state is still updated.
        /// </summary>
        private void SetPlcStatusShortingM(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            if (proto.HasConnectStatus)
            {
                if (proto.PLCStatus432Count >= 2)
                {
                    var data = new List<byte>();
                    // The bytes of element 0 go first in the buffer, so on a little-endian host
                    // ToUInt64 at offset 0 treats them as the low-order part. For 32-bit elements,
                    // [0x1, 0x2] gives 0x0000000200000001.
                    var data1 = System.BitConverter.GetBytes(proto.PLCStatus432List[0]);
                    var data2 = System.BitConverter.GetBytes(proto.PLCStatus432List[1]);
                    data.AddRange(data1);
                    data.AddRange(data2);
                    dev.PlcStatus_shortingM.Status = System.BitConverter.ToUInt64(data.ToArray(), 0);
                }

                dev.PlcStatus_shortingM.ConnectStatus = (PlcBase.ConnectType)proto.ConnectStatus;
            }
        }

        /// <summary>
        /// Fills at most 16 entries, keyed by list index. Each key receives a fresh List built by
        /// ToList, replacing the older list object. Keys above the incoming count stay in the
        /// dictionary, and the connection state is written with no presence check.
        /// </summary>
        private void SetPlcStatusMTW(Device dev, BTSCS.ProtocPLCStatus proto)
        {
            for (int i = 0; i < System.Math.Min(16, proto.PlcStatusMTWCount); i++)
            {
                if (!dev.PlcStatusMTWs.PlcStatuss.ContainsKey(i))
                {
                    dev.PlcStatusMTWs.PlcStatuss.Add(i, proto.PlcStatusMTWList[i].StatusList.ToList());
                }
                else
                {
                    dev.PlcStatusMTWs.PlcStatuss[i] = proto.PlcStatusMTWList[i].StatusList.ToList();
                }
            }

            dev.PlcStatusMTWs.ConnectStatus = (PlcBase.ConnectType)proto.ConnectStatus;
        }

        /// <summary>
        /// 电压电阻化成结果
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btFixID"></param>
        /// <param name="btPlcType"></param>
        /// <param name="bAllNG"></param>
        /// <param name="btResults"></param>
        public void SendFormationResult(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, bool bAllNG, int[] btResults)
        {
            // Plus types send no protobuf here. The PLC type selects the bed-control action: 251
            // GET_TRAY, 250 GET_TRAY_MIX with the results, 249 PUT_TRAY, 252 PUT_TRAY_MIX with the
            // results. Any other value goes to SendResult80 as a FORMATION result.
            if (DevType.IsPlus(devType))
            {
                if (btPlcType == 251)
                {
                    SendBedCtrl80(devType, sDevID, btFixID, false, SELNEVEX.TPlcCtrlType.GET_TRAY);
                }
                else if (btPlcType == 250)
                {
                    SendBedCtrl80(devType, sDevID, btFixID, bAllNG, SELNEVEX.TPlcCtrlType.GET_TRAY_MIX, btResults);
                }
                else if (btPlcType == 249)
                {
                    SendBedCtrl80(devType, sDevID, btFixID, false, SELNEVEX.TPlcCtrlType.PUT_TRAY);
                }
                else if (btPlcType == 252)
                {
                    SendBedCtrl80(devType, sDevID, btFixID, bAllNG, SELNEVEX.TPlcCtrlType.PUT_TRAY_MIX, btResults);
                }
                else
                {
                    SendResult80(devType, sDevID, btFixID, bAllNG, btResults, SELNEVEX.TPlcResultType.FORMATION);
                }
                LogHit("发送化成结果");
                // Returning here keeps Plus devices off the CmdSendFormResult path below.
                return;
            }
            var cmd = new CmdSendFormResult(this);
            // The command's default proto is turned into a builder. Changes only reach the command
            // when the built message is assigned back before saving.
            var proto = ((BTSCS.ProtocPLCFormationResult)cmd.Cmd.Proto).ToBuilder();
            proto.DevType = (int)devType;
            proto.DevID = sDevID;
            proto.PLCDeviceType = btPlcType;
            proto.ZWJInteralJigID = btFixID;
            proto.AllNg = bAllNG ? 1 : 0;
            // Types below 5 always carry exactly 100 words, one result per word in the upper 16
            // bits, padded with 0. Results past the hundredth are dropped. Example: a result of 3
            // becomes 0x00030000 = 196608.
            if (btPlcType < 5)
            {
                for (var i = 0; i < 100; i++)
                {
                    if (i >= btResults.Count())
                    {
                        proto.AddFormationResult(0);
                        continue;
                    }
                    var formatResult = (uint)(btResults[i] << 16);
                    proto.AddFormationResult((int)formatResult);
                }
            }
            else if (btPlcType < 10)
            {
                // Types 5–9 pack two results per word. Word 0 starts with ValueValidate.MakeUint16
                // of the all-NG flag and the result count cast to a byte.
                var u81AllOK = (byte)(bAllNG ? 1 : 0);
                var ucCount = (byte)btResults.Count();
                var res = new uint[100];
                res[0] = ValueValidate.MakeUint16(u81AllOK, ucCount);
                for (var i = 0; i < btResults.Count(); i++)
                {
                    // Result i goes to word (i+1)/2, in the upper half when (i+1) is odd. So
                    // result 0 shares word 0 with the header in its upper half, result 1 takes the
                    // low half of word 1, and result 2 takes the high half of word 1. Index 100
                    // stops the loop, so at most 199 results fit.
                    var iIndex = (i + 1) / 2;
                    var iPos = (i + 1) % 2;
                    if (iIndex >= 100)
                        break;
                    if (iPos == 0)
                    {
                        res[iIndex] |= (uint)btResults[i];
                    }
                    else
                    {
                        res[iIndex] |= (uint)(btResults[i] << 16);
                    }
                }

                // The packed array is always sent as exactly 100 words, unused ones left at 0.
                for (var i = 0; i < 100; i++)
                {
                    proto.AddFormationResult((int)res[i]);
                }
            }
            else if (btPlcType == 251)
            {
                //托盘放入开始动作
            }
            else if (btPlcType == 250)
            {
                // For type 250, AllNg carries the first result instead of the flag, so btResults
                // must hold at least one element.
                proto.AllNg=btResults[0];
            }
            else if (btPlcType == 249)
            {
                //托盘放入完成动作
                proto.AllNg = 0;
            }
            else
            {
                // Remaining types send each result truncated to one byte in the FormationResultEx
                // byte string instead of repeated words. AllNg still holds the flag set above.
                var arrayResults = new byte[btResults.Count()];
                for (var i = 0; i < btResults.Count(); i++)
                {
                    arrayResults[i] = (byte)btResults[i];
                }
                proto.FormationResultEx = ByteString.CopyFrom(arrayResults);
            }

            cmd.Cmd.Proto = proto.Build();
            // The command is handed to SaveCmd under this device type and ID.
            // OnRespFormationResult later calls SendNextCmd with the device type and ID from the
            // reply.
            SaveCmd(devType, sDevID, cmd);
            LogHit("发送化成结果");
        }

        /// <summary>
        /// 发送放货完成状态
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btFixID"></param>
        /// <param name="btPlcType"></param>
        /// <param name="bFinish"></param>
        public void SendPutTrayStatus(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, bool bFinish)
        {
            // Plus types send PUT_TRAY_FINISH through SendBedCtrl80. The finish flag becomes the
            // Process value and the jig ID is sent as the level.
            if (DevType.IsPlus(devType))
            {
                //托盘放入完成动作
                SendBedCtrl80(devType, sDevID, btFixID, bFinish, SELNEVEX.TPlcCtrlType.PUT_TRAY_FINISH);
                LogHit(string.Format("设备{0}, 夹具{1}发送放货完成状态", sDevID, btFixID));
                return;
            }
            // Other types reuse the formation-result command with only the header and AllNg set,
            // so the reply comes back through OnRespFormationResult like a formation result.
            var cmd = new CmdSendFormResult(this);
            var proto = ((BTSCS.ProtocPLCFormationResult)cmd.Cmd.Proto).ToBuilder();
            proto.DevType = (int)devType;
            proto.DevID = sDevID;
            proto.PLCDeviceType = btPlcType;
            proto.ZWJInteralJigID = btFixID;
            proto.AllNg = bFinish ? 1 : 0;
            cmd.Cmd.Proto = proto.Build();
            SaveCmd(devType, sDevID, cmd);
            LogHit(string.Format("设备{0}, 夹具{1}发送放货完成状态", sDevID, btFixID));
        }

        /// <summary>
        /// 化成腔响应
        /// </summary>
        /// <param name="data"></param>
        void OnRespFormationResult(List<byte> data)
        {
            // The parser must be attached before Decode so the body is read as a
            // ProtocPLCFormationResultResp. A negative Decode result logs and returns without
            // calling SendNextCmd.
            var packetResp = new BTSCS.PacketProtoResp(SELNEVEX.Command.NONE);
            packetResp.ParseProto += BTSCS.ProtocPLCFormationResultResp.ParseFrom;
            if (packetResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("化成结果回应解包失败"));
                return;
            }
            LogDebug(string.Format("化成结果回应，{0}-{1}-{2}，result:{3}",
                (DevType.type)packetResp.DevType, packetResp.DevID, packetResp.UnitID, packetResp.Result));
            // SendNextCmd receives the reply's result and returns a command. Only a
            // CmdSendFormResult reaches the parent, with its jig ID and PLC type read back from
            // the stored proto and narrowed to bytes.
            var cmdOk = SendNextCmd((DevType.type)packetResp.DevType, packetResp.DevID, CmdToSvr.CmdType.FormationResult, packetResp.Result);
            if (cmdOk is CmdSendFormResult)
            {
                var proto = (BTSCS.ProtocPLCFormationResult)((CmdSendFormResult)cmdOk).Cmd.Proto;
                SendMsgToParent(cmdOk, packetResp, NetEvent.type.FormationResult, packetResp.Result, (byte)proto.ZWJInteralJigID, (byte)proto.PLCDeviceType);
            }
        }
        #region 压床打开闭合
        /// <summary>
        /// 压床打开闭合
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btFloorID"></param>
        /// <param name="bOpen"></param>
        public void SendBedOpenClose(DevType.type devType, ushort sDevID, byte btFloorID, bool bOpen)
        {
            // Plus types use SendBedCtrl80 with its default cylinder control type, and Process is
            // 1 to open and 0 to close.
            if (DevType.IsPlus(devType))
            {
                SendBedCtrl80(devType, sDevID, btFloorID, bOpen);
                LogHit(string.Format("设备{0}, 层号{1}发送压床打开:{2}", sDevID, btFloorID, bOpen ? "打开" : "闭合"));
                return;
            }
            var cmd = new BTSCS.PacketBonCtrl74();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            // The floor number takes the upper four bits and bit 0 is the open flag: floor 3
            // opening gives 0x31. Only floors 0–15 survive the byte cast, so floor 16 becomes 0.
            cmd.LayerNumCtrl = (byte)(btFloorID << 4);
            if (bOpen)
            {
                cmd.LayerNumCtrl |= 0x01;
            }
            // Sent directly through SendCmd rather than SaveCmd, so it does not go through the
            // SaveCmd/SendNextCmd path of the formation result.
            SendCmd(cmd);
            LogHit(string.Format("设备{0}, 层号{1}发送压床打开:{2}", sDevID, btFloorID, bOpen ? "打开" : "闭合"));
        }

        /// <summary>
        /// Builds a BED_CONTROL packet whose TPacketPlcCtrl holds one control type, a Process of 1
        /// or 0, and a single level. The caller's floor or jig ID is used as that level.
        /// </summary>
        void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID,
            bool bOpen,
            SELNEVEX.TPlcCtrlType plcCtrlType = SELNEVEX.TPlcCtrlType.ctpctCylinder)
        {
            var cmd = new SELNEVEX.PacketPlus(SELNEVEX.Command.BED_CONTROL,
               SELNEVEX.TPacketPlcCtrl.DefaultInstance);
            var ctrl = ((SELNEVEX.TPacketPlcCtrl)cmd.Proto).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            ctrl.CtrlType = plcCtrlType;
            ctrl.Process = (uint)(bOpen ? 1 : 0);
            ctrl.AddLevel(btFloorID);
            // The builder is a separate copy, so without this assignment the packet would still
            // carry the default instance it was created with.
            cmd.Proto = ctrl.Build();
            SendCmd(cmd);
        }
        #endregion
    }
}
