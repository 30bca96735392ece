/*
 * Builds the reply to a channel inquiry: each ListChl entry pairs a Channel with a selector and a
 * barcode, and Encode turns it into one inquire node under list. A selector of 0 writes the
 * channel's full live state, its DBC, SMBUS and custom-variable readings, and every auxiliary
 * channel. Any other selector writes only the dev key and the auxiliary channel with that AuxID.
 * Auxiliary values go through EncodeAuxPlus for plus device types and EncodeAux otherwise;
 * EncodeAux unpacks several sensor values packed into 64-bit fields. The finished document is
 * returned by the base encoder.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Common;
using GARRAVEX.Net;

namespace BTS.PipeAPI
{
    using Ndc = Common.Ndc;
    public class PacketInquireResp : PacketBase
    {
        public List<Tuple<Channel, int, string>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Item3 is the barcode, which is written only when Item2 is 0.
        /// </summary>
        private List<Tuple<Channel, int, string>> _listChl = new List<Tuple<Channel, int, string>>();

        public PacketInquireResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketInquireResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquire_resp";
        }

        #region 成员方法
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null)
                return base.Encode();

            XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
            if (nodeList == null)
                return base.Encode();
            // The count is the list size, including entries whose inquire node could not be
            // created.
            SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());
            foreach (Tuple<Channel, int, string> iloop in _listChl)
            {
                XmlNode nodeInq = GetChlNode(_xmlDoc, nodeList, "inquire", false, true);
                if (nodeInq == null)
                    continue;

                Channel chl = iloop.Item1;
                // The dev key joins device type, device ID, display sub-device ID, display channel
                // ID and selector with dashes; for example, type 19, ID 1, unit 2, channel 3 and
                // selector 0 give "19-1-2-3-0".
                SetAttribute(_xmlDoc, nodeInq, "dev", string.Format("{0}-{1}-{2}-{3}-{4}", (int)chl.DevType, chl.DevID,
                                                                                     chl.UnitIDDisplay, chl.ChlIDDisplay, iloop.Item2));
                if (iloop.Item2 == 0)
                {
                    // The stored cycle is shown one higher, so a Cycle of 0 is reported as 1.
                    SetAttribute(_xmlDoc, nodeInq, "cycle_id", (chl.Cycle + 1).ToString());
                    SetAttribute(_xmlDoc, nodeInq, "step_id", chl.StepIDStr);
                    SetAttribute(_xmlDoc, nodeInq, "step_type", GetStepType(chl.StepType));
                    // Either lock flag overrides the work type, so a locked channel reports
                    // "lock".
                    if (chl.Locked
                        || chl.mesLocked)
                        SetAttribute(_xmlDoc, nodeInq, "workstatus", "lock");
                    else
                        SetAttribute(_xmlDoc, nodeInq, "workstatus", GetWorkType(chl.WorkTypee));
                    SetAttribute(_xmlDoc, nodeInq, "barcode", (string)iloop.Item3);

                    // Current, capacity and energy are divided by the range scale before
                    // formatting, while voltage and times are not; with a scale of 1000, a raw
                    // current of 5000 is formatted as 5. The step range is also passed to each
                    // formatter in this block.
                    double CurrScale = Unit.GetCurrScale((float)chl.CurrStepRange, chl.DevType);
                    float steprg = chl.CurrStepRange;
                    SetAttribute(_xmlDoc, nodeInq, "current", SystemUnit.ToDisplayValueStr(chl.Curr / CurrScale,
                                                                                           Unit.UnitIndex.CURR_IN_TEST, (float)steprg));
                    SetAttribute(_xmlDoc, nodeInq, "voltage", SystemUnit.ToDisplayValueStr(chl.Volt,
                                                                                           Unit.UnitIndex.VOLT_IN_TEST, (float)steprg));
                    SetAttribute(_xmlDoc, nodeInq, "capacity", SystemUnit.ToDisplayValueStr(chl.Cap / CurrScale,
                                                                                           Unit.UnitIndex.CAP_IN_TEST, (float)steprg));
                    SetAttribute(_xmlDoc, nodeInq, "energy", SystemUnit.ToDisplayValueStr(chl.Eng / CurrScale,
                                                                                           Unit.UnitIndex.ENG_IN_TEST, (float)steprg));
                    SetAttribute(_xmlDoc, nodeInq, "totaltime", SystemUnit.ToDisplayValueStr((float)chl.TotalTime, Unit.UnitIndex.TIME, (float)steprg));
                    SetAttribute(_xmlDoc, nodeInq, "relativetime", SystemUnit.ToDisplayValueStr((float)chl.TestTime, Unit.UnitIndex.TIME, (float)steprg));
                    // Only auxiliary channel 1 supplies auxtemp and auxvol; when it doesn't exist,
                    // both attributes are left out.
                    AuxChl AuxTc = chl.LookForAuxChl(1);
                    if (AuxTc != null)
                    {
                        SetAttribute(_xmlDoc, nodeInq, "auxtemp", SystemUnit.ToDisplayValueStr((float)AuxTc.Temp, 
                            Unit.UnitIndex.TEMP_CHA, (float)steprg));
                        SetAttribute(_xmlDoc, nodeInq, "auxvol", SystemUnit.ToDisplayValueStr(AuxTc.VoltF, 
                            Unit.UnitIndex.VOLT_IN_TEST, (float)steprg));
                    }
                    // Only bit 0 of IR counts: IR 5 gives "1" and IR 4 gives "0".
                    SetAttribute(_xmlDoc, nodeInq, "open_or_close", ((chl.IR & 1) != 0) ? "1" : "0");
                    SetAttribute(_xmlDoc, nodeInq, "log_code", chl.PrtCode.ToString());
                    // DBC, SMBUS and custom-variable children are added only for selector 0.
                    EncodeDbc(chl, nodeInq);
                }

                // This loop runs for every selector. With a nonzero selector, only the auxiliary
                // channel whose AuxID equals it is written, so a selector of 3 writes only aux 3's
                // values after the dev key.
                foreach(AuxChl aux in chl.ListAuxChl)
                {
                    if (iloop.Item2 == 0 || iloop.Item2 == aux.AuxID)
                    {
                        if (DevType.IsPlus(chl.DevType))
                            EncodeAuxPlus(chl, aux, nodeInq);
                        else
                            EncodeAux(aux, nodeInq);
                    }
                }
            }

            return base.Encode();
        }

        /// <summary>
        /// Writes one auxiliary channel's readings as attributes on the inquire node, choosing
        /// names and decoding by its ChlType. The type sets are checked one after another, so a
        /// type in several sets gets several attributes. Packed types split a 64-bit field into
        /// signed pieces.
        /// </summary>
        void EncodeAux( AuxChl aux, XmlNode nodeChl)
        {
            // Names carry the AuxID, so voltage from aux 3 is written as V3.
            if (ChlType.VoltAuxType.Contains(aux.ChlType))
                SetAttribute(_xmlDoc, nodeChl, string.Format("V{0}", aux.AuxID), SystemUnit.ToDisplayValue(aux.VoltF, Unit.UnitIndex.VOLT_IN_TEST).ToString());

            if (ChlType.CurrAuxType.Contains(aux.ChlType))
                SetAttribute(_xmlDoc, nodeChl, string.Format("I{0}", aux.AuxID), SystemUnit.ToDisplayValue(aux.CurrF, Unit.UnitIndex.CURR_IN_TEST).ToString());

            if (ChlType.TempAuxType.Contains(aux.ChlType))
                SetAttribute(_xmlDoc, nodeChl, string.Format("T{0}", aux.AuxID), SystemUnit.ToDisplayValue(Convert.ToSingle(aux.Temp), Unit.UnitIndex.TEMP_CHA).ToString());
            if(ChlType.FixTempAuxType.Contains(aux.ChlType))
            {
                // Only the low 16 bits count, read as signed: a CCap of 0xFFF6 gives -10 before
                // unit conversion.
                SetAttribute(_xmlDoc, nodeChl, "FT1", SystemUnit.ToDisplayValue((float)(Int16)aux.CCap, Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "FT2", SystemUnit.ToDisplayValue((float)(Int16)aux.DEng, Unit.UnitIndex.TEMP_CHA).ToString());
            }
            if (ChlType.AirPressureAuxType.Contains(aux.ChlType))
            {
                // Pressure types other than the two below keep 0; the two vacuum types read
                // thousandths, so 101325 becomes 101.325.
                double value = 0.0f;
                if (aux.ChlType == ChlType.type.O_vac_index)
                    value = (Int32)aux.CCap / 1000.0;
                else if (aux.ChlType == ChlType.type.O_MT7_VAC_INDEX)
                    value = (Int32)aux.DCap / 1000.0;
                SetAttribute(_xmlDoc, nodeChl, string.Format("P{0}", aux.AuxID), SystemUnit.ToDisplayValue(value, Unit.UnitIndex.PRESSURE_IN_TEST).ToString());
            }
            
            if (ChlType.PressureAuxType.Contains(aux.ChlType))
            {   
                // The default is the low 16 bits of CEng as a signed value; the O_vac_index type
                // instead uses CCap in thousandths, as for air pressure.
                double value =(Int16)aux.CEng;
                if (aux.ChlType == ChlType.type.O_vac_index)
                    value = (Int32)aux.CCap / 1000.0;
                SetAttribute(_xmlDoc, nodeChl, string.Format("FP{0}", aux.AuxID), SystemUnit.ToDisplayValue(value, Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
            }

            if (ChlType.FireTemAuxType.Contains(aux.ChlType))
            {
                // CEng holds two signed 32-bit temperatures: FT1 comes from the low half and FT2
                // from the high half.
                SetAttribute(_xmlDoc, nodeChl, "FT1", SystemUnit.ToDisplayValue((float)(int)(UInt32)aux.CEng, Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "FT2", SystemUnit.ToDisplayValue((float)(int)(UInt32)(aux.CEng >> 32), Unit.UnitIndex.TEMP_CHA).ToString());
            }

            if (aux.ChlType == ChlType.type.MAX_TM_8CH_INDEX)
            {
                // Each of CCap, DCap and CEng is split into two signed 32-bit values, low half
                // first: a CCap of 0x0000001EFFFFFFF6 gives T11 -10 and T12 30.
                SetAttribute(_xmlDoc, nodeChl, "T11", SystemUnit.ToDisplayValue((float)(int)(aux.CCap & 0xFFFFFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "T12", SystemUnit.ToDisplayValue((float)(int)(aux.CCap >> 32), Unit.UnitIndex.TEMP_CHA).ToString());

                SetAttribute(_xmlDoc, nodeChl, "T21", SystemUnit.ToDisplayValue((float)(int)(aux.DCap & 0xFFFFFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "T22", SystemUnit.ToDisplayValue((float)(int)(aux.DCap >>32), Unit.UnitIndex.TEMP_CHA).ToString());

                SetAttribute(_xmlDoc, nodeChl, "TP1", SystemUnit.ToDisplayValue((float)(int)(aux.CEng & 0xFFFFFFFF), Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TP2", SystemUnit.ToDisplayValue((float)(int)(aux.CEng >> 32), Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
            }
            if (aux.ChlType == ChlType.type.MAX_TM_18CH_INDEX)
            {
                // Each 64-bit field holds four signed 16-bit temperatures in L, R, U, D order from
                // the low bits up, so bits 16–31 give TR1 and bits 48–63 give TD1.
                SetAttribute(_xmlDoc, nodeChl, "TL1", SystemUnit.ToDisplayValue((float)(Int16)(aux.CCap & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TR1", SystemUnit.ToDisplayValue((float)(Int16)((aux.CCap >> 16) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TU1", SystemUnit.ToDisplayValue((float)(Int16)((aux.CCap >> 32) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TD1", SystemUnit.ToDisplayValue((float)(Int16)((aux.CCap >> 48) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());

                SetAttribute(_xmlDoc, nodeChl, "TL2", SystemUnit.ToDisplayValue((float)(Int16)(aux.DCap & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TR2", SystemUnit.ToDisplayValue((float)(Int16)((aux.DCap >> 16) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TU2", SystemUnit.ToDisplayValue((float)(Int16)((aux.DCap >> 32) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TD2", SystemUnit.ToDisplayValue((float)(Int16)((aux.DCap >> 48) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());

                // The pressures are CEng's two 32-bit halves, read as signed.
                SetAttribute(_xmlDoc, nodeChl, "P1", SystemUnit.ToDisplayValue((float)(int)(aux.CEng & 0xFFFFFFFF), Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
                SetAttribute(_xmlDoc, nodeChl, "P2", SystemUnit.ToDisplayValue((float)(int)((aux.CEng >> 32) & 0xFFFFFFFF), Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
            }

            if (aux.ChlType == ChlType.type.NDC_KEY_INDEX)
            {
                // Custom data types are read in order until the first 0 entry; that entry and
                // everything after it are ignored.
                for (int i = 0; i < aux.ListCustomDataType.Count; ++i)
                {
                    if (aux.ListCustomDataType[i] == 0)
                        break;
                    DataFlag.Custom type = (DataFlag.Custom)aux.ListCustomDataType[i];
                    // The data index passed for naming is one-based, so the first slot is index 1.
                    string attrName = DataFlag.Text(type, aux.AuxID, (Ndc.NdcDefine.NDC_DATA_TYPE)(i + 1));
                    double value = aux.ListCustomData[i];
                    if (type == DataFlag.Custom.CUSTOM_SHORT)
                    {
                        // Signed short types are reread as signed 16-bit, so 0xFFFF becomes -1.
                        value = (Int16)aux.ListCustomData[i];
                    }
                    else if (type == DataFlag.Custom.CUSTOM_USHORT)
                    {
                        // Unsigned short types are reread as unsigned 16-bit.
                        value = (UInt16)aux.ListCustomData[i];
                    }
                    Unit.UnitIndex ui = Unit.GetPlusDefaultIndex(DataFlag.GetUnitType(type));
                    SetAttribute(_xmlDoc, nodeChl, attrName, SystemUnit.ToDisplayValue(value, ui).ToString());
                }
                for (int i = 0; i < aux.ListCustomDDataType.Count; ++i)
                {
                    if (aux.ListCustomDDataType[i] == 0)
                        break;
                    DataFlag.CustomDUnit type = (DataFlag.CustomDUnit)aux.ListCustomDDataType[i];
                    // This list's indexes are offset by 12, so its first slot is index 13.
                    string attrName = DataFlag.Text(type, aux.AuxID, (Ndc.NdcDefine.NDC_DATA_TYPE)(i + 1 + 12));
                    // Unlike the first list, these values are multiplied by the scale of their own
                    // unit before display conversion.
                    double value = aux.ListCustomDData[i] * Unit.GetScale(DataFlag.GetUnit(type));
                    Unit.UnitIndex ui = Unit.GetPlusDefaultIndex(DataFlag.GetUnitType(type));
                    SetAttribute(_xmlDoc, nodeChl, attrName, SystemUnit.ToDisplayValue(value, ui).ToString());
                }
            }

            if (aux.ChlType == ChlType.type.MAX_TM_16CH_INDEX)
            {
                UInt64 T = 0;
                string tName = string.Empty;
                // Twelve signed 16-bit temperatures: T1–T4 come from CCap, T5–T8 from DCap and
                // T9–T12 from CEng, each shifted by 16 times its position in its group; T6, for
                // example, is bits 16–31 of DCap.
                for(int i = 1; i <= 12; ++i)
                {
                    if (i > 8)
                        T = aux.CEng;
                    else if (i > 4 && i <= 8)
                        T = aux.DCap;
                    else
                        T = aux.CCap;
                    tName = string.Format("T{0}", i);
                    SetAttribute(_xmlDoc, nodeChl, tName, SystemUnit.ToDisplayValue((float)(Int16)((T >> ((i-1) % 4 * 16)) & 0xFFFF), Unit.UnitIndex.TEMP_CHA).ToString());
                }
            // The two pressures are DEng's low and high 32-bit halves, read as signed.
            SetAttribute(_xmlDoc, nodeChl, "P1", SystemUnit.ToDisplayValue((float)(int)(aux.DEng & 0xFFFFFFFF), Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
            SetAttribute(_xmlDoc, nodeChl, "P2", SystemUnit.ToDisplayValue((float)(int)((aux.DEng >> 32) & 0xFFFFFFFF), Unit.UnitIndex.SPRESSURE_IN_TEST).ToString());
            }
        }
        /// <summary>
        /// Writes one value for a plus-device auxiliary channel, named by its type text followed by
        /// PlusAuxMap.
        /// </summary>
        void EncodeAuxPlus(Channel chl, AuxChl aux, XmlNode nodeChl)
        {
            // Types at or after NDC_ST_TIF_SENSOR_INDEX in the enum are left out when their
            // reading is 2 seconds or more older than the channel's. A reading 1.5 s older is
            // written, and a reading newer than the channel's gives a negative gap and is written
            // too.
            if (aux.ChlType >= ChlType.type.NDC_ST_TIF_SENSOR_INDEX)
            {
                if ((chl.DtRecTime - aux.DtRecTime).TotalSeconds >= 2.0)
                    return;

            }
            string itemName = string.Format("{0}{1}", ChlType.Text(aux.ChlType), aux.PlusAuxMap);
            SetAttribute(_xmlDoc, nodeChl, itemName, aux.Value.ToString());
        }

        /// <summary>
        /// Appends DBC, SMBUS and DBCCustom child nodes to the inquire node from the channel's
        /// virtual auxiliary data. Any exception is caught and logged, so nodes already added stay
        /// in the reply and the rest are left out.
        /// </summary>
        void EncodeDbc(Channel chl, XmlNode nodeChl)
        {
            string displayValue = null;
            try
            {
                // With no virtual auxiliary channels there is no data to decode, so nothing is
                // added.
                if (chl.ListVirtualAuxChl.Count <= 0)
                    return;
                if (chl.bRequery)//60158
                {

                    // The definitions are reloaded when the test ID changed or the query check is
                    // true. bRequery is cleared only when the check turns false after reloading;
                    // otherwise the reload repeats on later inquiries.
                    if (chl.bTestIDChange || Grouping.QueryDecodeDbcSmbus(chl.ListDbc, chl.Smbus))//60263重新查询
                    {

                        DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
                                          chl.ListDbc, chl.Smbus, chl.CusVarGroup, chl.TestID);
                        if (!Grouping.QueryDecodeDbcSmbus(chl.ListDbc, chl.Smbus))
                            chl.bRequery = false;
                    }
                }
                foreach (Common.DBC dbc in chl.ListDbc)
                    foreach (DBCMessage message in dbc.messages)
                        foreach (DBCSignal Sig in message.vSignals)
                        {
              // A signal is written only when a virtual auxiliary channel with its AuxID exists;
              // other signals are skipped.
              VirtualAuxChl auxChannel = chl.ListVirtualAuxChl.Find(p => p.AuxID == (Int64)Sig.AuxID);//BUG6110
                            if (auxChannel != null)
                            {
                                int sigLen = (int)Sig.GetLength();
                                XmlNode nodeDbc = GetChlNode(_xmlDoc, nodeChl, "DBC", false, true);
                                SetAttribute(_xmlDoc, nodeDbc, "message_name", message.Name);
                                SetAttribute(_xmlDoc, nodeDbc, "signal_name", Sig.strName);
                                SetAttribute(_xmlDoc, nodeDbc, "signal_remark", Sig.strComment);
                                // The raw and scaled values are stored back on the signal object,
                                // and the value attribute is the text GetValue returns through
                                // displayValue.
                                Sig.nRawValue = Common.DBC.GetRawValue(auxChannel.ListData, (int)Sig.DataPos, sigLen);
                                Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)Sig.iLength, ref displayValue, Sig.DataType, Sig.DataFormat);
                                SetAttribute(_xmlDoc, nodeDbc, "value", displayValue);
                                SetAttribute(_xmlDoc, nodeDbc, "unit", Sig.Unit);
                            }
                        }

                foreach (Chip chip in chl.Smbus.listChip)
                    foreach (Register reg in chip.listReg)
                        foreach (BitRegister bit in reg.listBit)
                        {
                            VirtualAuxChl auxChannel = chl.ListVirtualAuxChl.Find(p => p.AuxID == (Int64)bit.AuxID);//BUG6110
                            // Bits whose auxiliary channel is missing are skipped, as are
                            // format-10 bits.
                            if (null != auxChannel && bit.nFormat != 10)//Conv.DataFlag.DATA_FORMAT__BITSTREAM
                            {
                                XmlNode nodeDbc = GetChlNode(_xmlDoc, nodeChl, "SMBUS", false, true);
                                SetAttribute(_xmlDoc, nodeDbc, "chip_name", chip.ChipName);
                                SetAttribute(_xmlDoc, nodeDbc, "register_name", reg.Name);
                                SetAttribute(_xmlDoc, nodeDbc, "bit_name", bit.Name);
                                SetAttribute(_xmlDoc, nodeDbc, "bit_remark", bit.Comment);

                                // Unlike signals, the bit's result is only written to the node and
                                // isn't stored back on the bit.
                                double value = Common.DBC.GetValue(Common.DBC.GetRawValue(auxChannel.ListData, (int)bit.DataPos, (int)bit.Length),
                                                                            bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);
                                SetAttribute(_xmlDoc, nodeDbc, "value", value.ToString());
                                SetAttribute(_xmlDoc, nodeDbc, "unit", bit.Unit);
                            }
                        }

                // Every custom variable gets a DBCCustom node, with no AuxID match as above; its
                // value text is computed by cv.GetValue from the virtual auxiliary channels.
                foreach (CustomVar cv in chl.CusVarGroup.ListCusGroup)
                {
                    string value = cv.GetValue(chl.ListVirtualAuxChl);
                    XmlNode nodeDbc = GetChlNode(_xmlDoc, nodeChl, "DBCCustom", false, true);
                    SetAttribute(_xmlDoc, nodeDbc, "custom_name", cv.Name);
                    SetAttribute(_xmlDoc, nodeDbc, "value", value);
                    SetAttribute(_xmlDoc, nodeDbc, "unit", cv.Unit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("EncodeDbc()" + ex.ToString());
            }
        }
        #endregion
    }
}
