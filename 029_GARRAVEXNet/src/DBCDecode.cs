/*
 * Converts a channel's stored DBC configuration, which arrives as protocol-buffer bytes, into
 * in-memory DBC, SMBUS and custom-variable-group objects. GetChlDBCdata reads the bytes from the
 * database and passes them to the plus decoder or to Decode. Decode splits the items by DbcIndex
 * into CAN DBCs and then RS485 DBCs; DecodeDbc fills each one with media messages first, then
 * custom groups, then control signals. SMBUS and interface-level groups come last, because their
 * references index a name list built from everything decoded before them. DecodeBinData follows
 * the same pattern for binary send data. Every method logs exceptions and reports failure as
 * false.
 */
using BTSCS;
using Common;
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Linq;
using DBCItem = SELNEVEX.DBCItem;
using SmbusItem = SELNEVEX.SmbusItem;
using JoinItem = SELNEVEX.JoinItem;

namespace GARRAVEX.Net
{
    /// <summary>
    /// DBC.cs类的解包全放在这里
    /// </summary>
    public class DBCDecode
    {
        /// <summary>
        /// Loads the stored DBC bytes for one channel; nTestID and nModifyIndex are passed on to
        /// the query unchanged. When nothing is stored, it returns true and leaves listDbc, Smbus
        /// and cusVarGroups as they were. It returns false only when the query throws or the chosen
        /// decoder fails.
        /// </summary>
        public static bool GetChlDBCdata(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID,
            List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                //从数据库里面查找dbc
                byte[] chlDbcChar = Common.MySql.GetSqlDBCdata(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                // A null or empty result counts as "no DBC configured" and falls through to the
                // success return, not to an error.
                if (chlDbcChar != null && chlDbcChar.Count() > 0)
                {
                    if (DevType.IsPlus(btDevType))
                    {
                        //当DeviceProgram为7时，为plus测试，这时候dbc内容是新dbc对象
                        return DBCDecodePlus.Decode(chlDbcChar, ref listDbc, Smbus, cusVarGroups);
                    }
                    else
                    {
                        // Non-plus devices use the ProtocSetDBC layout handled by Decode in this
                        // class.
                        return Decode(chlDbcChar, ref listDbc, Smbus, cusVarGroups);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the query or a decoder is logged with its full stack text and
                // turned into false, so callers only ever see the boolean.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fills the caller-owned listDbc, Smbus and cusVarGroups from one serialized ProtocSetDBC.
        /// The order is fixed: CAN DBCs, RS485 DBCs, SMBUS, then interface-level custom groups,
        /// because those groups resolve their signal references against everything decoded before
        /// them. On success listDbc always holds at least one DBC.
        /// </summary>
        public static bool Decode(byte[] dbcChar, ref List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups)
        {
            try
            {
                ProtocSetDBC data = null;
                // Parsing comes before the clears below, so if the bytes are malformed and
                // ParseFrom throws, the caller's existing DBC list and groups are left untouched.
                data = ProtocSetDBC.ParseFrom(dbcChar);
                listDbc.Clear();
                // The group list is replaced rather than cleared, so every group added later in
                // this call comes from these bytes only.
                cusVarGroups.ListCusGroup = new List<CustomVar>();

                // The count variable is declared once and used by both bus loops; the RS485
                // section reassigns it only when Rs485DbcCount is present.
                int nDbcCount = 0;
                if (data.DBCDataList != null && data.DBCDataList.Count > 0)
                {
                    //先解包CAN信号
                    if (data.HasCanDbcCount)
                        nDbcCount = (int)data.CanDbcCount;

                    // DbcIndex is 1-based: pass i = 0 collects the items tagged 1. For example,
                    // with CanDbcCount 2, the items tagged 1 and 2 become two DBC objects and
                    // items tagged 3 are ignored. If an index has no items, DecodeDbc returns
                    // false, nothing is added for it, and later DBCs move up one place in listDbc.
                    for (int i = 0; i < nDbcCount; i++)
                    {
                        DBC dbc = new DBC();
                        dbc.sendType = DBC.Type.CAN;
                        // The Where filter scans the whole CAN item list on every pass, so the
                        // cost grows as count times items.
                        if (DecodeDbc(data.DBCDataList.Where(p => p.DbcIndex == i + 1).ToList(), dbc, cusVarGroups))
                            listDbc.Add(dbc);
                    }
                }

                if (data.DBC485DataList != null && data.DBC485DataList.Count > 0)
                {
                    //再解包rs485信号
                    if (data.HasRs485DbcCount)
                        nDbcCount = (int)data.Rs485DbcCount;

                    for (int i = 0; i < nDbcCount; i++)
                    {
                        DBC dbc = new DBC();
                        dbc.sendType = DBC.Type.RS485;
                        // RS485 DBCs are appended after all CAN DBCs, so their positions in
                        // listDbc start at the number of CAN DBCs that were decoded.
                        if (DecodeDbc(data.DBC485DataList.Where(p => p.DbcIndex == i + 1).ToList(), dbc, cusVarGroups))
                            listDbc.Add(dbc);
                    }
                }

                if (data.SmbusDataList != null && data.SmbusDataList.Count > 0)
                {
                    //最后解包SMBUS信号
                    Smbus.listChip = new List<Chip>();
                    // The SMBUS path is set before DecodeSmbus runs, so the chip decoding can
                    // already see it.
                    List<SmbusItem> listSmbusItem = data.SmbusDataList.ToList();
                    if (data.HasSmbusPath)
                        Smbus.Path = data.SmbusPath;
                    SmbusDecode.DecodeSmbus(listSmbusItem, Smbus);
                }

                if (data.CustomVarGroupList != null && data.CustomVarGroupList.Count > 0)
                {
                    // This must run after the bus and SMBUS decoding: DecodeCustomVarGroup builds
                    // its index-to-name table from the finished listDbc and Smbus.
                    DecodeCustomVarGroup(data.CustomVarGroupList.ToList(), listDbc, Smbus, cusVarGroups);
                }

                // Fallback: if no DBC was produced, every CAN item, whatever its DbcIndex, is
                // decoded as media signals into one default DBC. This guarantees the caller at
                // least one entry on success.
                if (listDbc.Count == 0)
                {
                    DBC tempDbc = new DBC();
                    if (!DecodeSignalType0(data.DBCDataList.ToList(), ref tempDbc))
                    {
                        LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)SignalType.Media));
                        return false;
                    }
                    listDbc.Add(tempDbc);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the DBC-level settings from the first item only, so all items passed in are
        /// expected to belong to the same DBC. Returns false for an empty list, and Decode then
        /// drops that DBC. Items are split by SignalType and decoded in a fixed order; the first
        /// sub-decoder that fails makes the whole call return false.
        /// </summary>
        public static bool DecodeDbc(List<DBCItem> listDbcData, DBC dbc, Grouping cusVarGroups)
        {
            try
            {
                if (listDbcData.Count == 0)
                    return false;
                if (listDbcData.First().HasPath)
                    dbc.DBCFilePath = listDbcData.First().Path;
                if (listDbcData.First().HasInterfaceID)
                    dbc.CanID = listDbcData.First().InterfaceID;
                if (listDbcData.First().HasCommParam)
                    dbc.CommBaud = listDbcData.First().CommParam;
                // The auxiliary-channel flag is gated on HasAuxID but read from the IsAuxChl
                // field; only the value 1 counts as true.
                if (listDbcData.First().HasAuxID)
                    dbc.IsAuxChl = (listDbcData.First().IsAuxChl == 1) ? true : false;

                if (dbc.sendType == DBC.Type.RS485)
                {
                    // For example, a stored InterfaceID of 12 becomes a CanID of 4 for an RS485
                    // DBC.
                    dbc.CanID -= 8; //因为收包时比发包大8，所以需要减8
                    if (listDbcData.First().HasAdjacentInterval)
                        dbc.AdjacentInterval = listDbcData.First().AdjacentInterval;
                }
                else
                {
                    // CAN FD, message channel and comm box apply only to non-RS485 DBCs; an RS485
                    // DBC keeps its defaults for these fields.
                    if (listDbcData.First().HasIsCanFD)
                        dbc.CanFD = (byte)listDbcData.First().IsCanFD;
                    if (listDbcData.First().HasMessageChannel)
                        dbc.MsgChl = (sbyte)listDbcData.First().MessageChannel;
                    if (listDbcData.First().HasCommBox)
                        dbc.CommBoxType = (byte)listDbcData.First().CommBox;
                }

                //将dbc按信号类型分成两部分怕循环次数多
                List<DBCItem> listDbcType0 = listDbcData.Where(p => p.SignalType == (uint)SignalType.Media).ToList();
                // Items whose SignalType matches none of Media, CusGroup or Control fall into none
                // of the three lists and are silently ignored.
                List<DBCItem> listDbcType1 = listDbcData.Where(p => p.SignalType == (uint)SignalType.CusGroup).ToList();
                List<DBCItem> listDbcType2 = listDbcData.Where(p => p.SignalType == (uint)SignalType.Control).ToList(); ;
                // Media must be decoded first: DecodeSignalType1 links groups to the signals
                // already in dbc.messages, and DecodeSignalType2 looks up existing messages by ID
                // to extend them.
                if (listDbcType0 != null && listDbcType0.Count > 0)
                {
                    if (!DecodeSignalType0(listDbcType0, ref dbc))
                    {
                        LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)SignalType.Media));
                        return false;
                    }
                }
                if (listDbcType1 != null && listDbcType1.Count > 0)
                {
                    if (!DecodeSignalType1(listDbcType1, ref dbc, cusVarGroups))
                    {
                        LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)SignalType.CusGroup));
                        return false;
                    }
                }
                if (listDbcType2 != null && listDbcType2.Count > 0)
                {
                    if (!DecodeSignalType2(listDbcType2, ref dbc))
                    {
                        LogFile.LogErr(string.Format("解包信号类型{0}失败!", (int)SignalType.Control));
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解单CAN报文,数据类型srv＝odtFrame;0x10;CAN or LIN message
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="dbcData"></param>
        /// <returns></returns>
        public static bool DecodeSignalType0(List<DBCItem> listItem, ref DBC dbcData)
        {
            // Groups media items into messages and appends each decoded message to
            // dbcData.messages. RS485 items are grouped by message name; CAN items are grouped by
            // message ID. For CAN it then links multiplexed child signals to their parent control
            // signals.
            try
            {
                if (dbcData.sendType == DBC.Type.RS485)
                {
                    // Because the key is MsgName, two RS485 items with the same name but different
                    // MessageID values end up in one message; the header comes from whichever item
                    // is first.
                    Dictionary<string, List<DBCItem>> dic485 = new Dictionary<string, List<DBCItem>>();
                    foreach (var item in listItem)
                    {
                        if (!dic485.ContainsKey(item.MsgName))
                            dic485[item.MsgName] = new List<DBCItem>();
                        dic485[item.MsgName].Add(item);
                    }
                    foreach (var item in dic485)
                    {
                        DBCMessage Msg = new DBCMessage();
                        if (DecodeMessageSig(item.Value, Msg))
                            dbcData.messages.Add(Msg);
                    }

                }
                else
                {
                    // Because the key is MessageID, CAN items that share an ID but carry different
                    // MsgName values merge into one message named after the first item.
                    Dictionary<uint, List<DBCItem>> dicCAN = new Dictionary<uint, List<DBCItem>>();
                    foreach (var item in listItem)
                    {
                        if (!dicCAN.ContainsKey(item.MessageID))
                            dicCAN[item.MessageID] = new List<DBCItem>();
                        dicCAN[item.MessageID].Add(item);
                    }
                    foreach (var item in dicCAN)
                    {
                        DBCMessage Msg = new DBCMessage();
                        if (DecodeMessageSig(item.Value, Msg))
                            dbcData.messages.Add(Msg);

                        // Parents are numbered in signal order. Each child's source item gives a
                        // CtrlSignalIndex, which picks a parent, and a MultiplexorValue, which is
                        // stored as text under that parent's name. For example, with parents
                        // [MuxA, MuxB], a child with index 1 and value 3 gets
                        // DicMultiplexorValue["MuxB"] = "3". When the fields are absent, both
                        // default to 0, giving the first parent and "0".
                        List<DBCSignal> ctrlParentSignals = Msg.vSignals.FindAll((p) => { return p.CtrlType == DBC.CtrlSignalType.ParentCtrl; });
                        if(ctrlParentSignals != null && ctrlParentSignals.Count>0)
                        {
                            List<DBCSignal> ctrlChildSignals = Msg.vSignals.FindAll((p) => { return p.CtrlType == DBC.CtrlSignalType.ChildCtrl; });
                            // A message with parents but no children has nothing to link, so the
                            // loop moves on to the next message.
                            if (ctrlChildSignals == null || ctrlChildSignals.Count == 0)
                                continue;
                            foreach (var temp in ctrlChildSignals)
                            {
                                // The source item is found by signal name, so if a message has
                                // duplicate signal names, every child with that name takes the
                                // first matching item's index and value.
                                int nPos = item.Value.FindIndex((p) => { return p.SignalName.Equals(temp.strName); });
                                if(nPos != -1)
                                {
                                    uint nCtrlIndex = 0;
                                    if (item.Value[nPos].HasCtrlSignalIndex)
                                        nCtrlIndex = item.Value[nPos].CtrlSignalIndex;

                                    uint multiplexorVal = 0;
                                    if (item.Value[nPos].HasMultiplexorValue)
                                        multiplexorVal = item.Value[nPos].MultiplexorValue;

                                    // An index at or beyond the number of parents is ignored and
                                    // leaves the child without an entry for this item.
                                    if (nCtrlIndex < ctrlParentSignals.Count)
                                        temp.DicMultiplexorValue[ctrlParentSignals[(int)nCtrlIndex].strName] = multiplexorVal.ToString();
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Turns the items of one message into one DBCSignal each, appended in item order. The
        /// first item also fills the message header. The header is written on iteration 0, before
        /// any signal is built, so every signal's ValueType sees the message DataType.
        /// </summary>
        public static bool DecodeMessageSig(List<DBCItem> listData, DBCMessage Msg)
        {
            try
            {
                for (int j = 0; j < listData.Count(); j++)
                {
                    var item = listData[j];
                    DBCSignal cusSig = new DBCSignal();
                    if (j == 0)
                    {
                        Msg.nMessage_Id = item.MessageID;
                        Msg.Name = item.MsgName;
                        Msg.MsgComment = item.MsgComment;
                        Msg.nFrame = (byte)item.MessageType;
                        if (item.HasBinaryParam)
                            Msg.ListBinData = (item.BinaryParam == null ? null : item.BinaryParam.ToByteArray()).ToList();  //二进制密钥参数
                        if (item.HasResHead)
                            Msg.ListResHead = (item.ResHead == null ? null : item.ResHead.ToByteArray()).ToList();
                        if (item.HasResTail)
                            Msg.ListResTail = (item.ResTail == null ? null : item.ResTail.ToByteArray()).ToList();
                        // The response length is taken from the Baud field of the first item.
                        if (item.HasBaud)
                            Msg.ResLen = item.Baud;
                        if (item.HasMessageType)
                        {
                            // MessageType bit layout: bits 1-3 give DataType, bits 4-5 give
                            // InputType, bits 6-7 give SendReceiveMode. nFrame above keeps the
                            // whole low byte. For example, 0x5A gives DataType 5, InputType 1 and
                            // mode 1.
                            Msg.DataType = (byte)((item.MessageType >> 1) & 0B111);  //帧类型_数据类型_repeated自动累加
                            Msg.InputType = (byte)((item.MessageType >> 4) & 0B11);  //输入类型
                            Msg.SendReceiveMode = (BmsEnum.TxRxModes)(byte)((item.MessageType >> 6) & 0B11); // 发送/响应模式
                        }
                    }

                    cusSig.dFactor = item.Scale;
                    cusSig.dOffset = item.Offset;
                    cusSig.iStartBit = item.StartPos;
                    cusSig.iLength = item.Length;
                    cusSig.dMaxinum = item.MaxValue;
                    cusSig.dMininum = item.MinValue;
                    cusSig.IsSigned = item.IsSigned;
                    // ByteFormat bit layout: bit 0 is byte order, bits 1-4 are the data format,
                    // bits 5-6 are dataop. For example, 0x2B gives order 1, format 5 and dataop 1.
                    byte order = (byte)(item.ByteFormat & 0x01);
                    cusSig.Order = order;
                    cusSig.GlobalVariable = item.GlobalVariable;
                    cusSig.DataPos = item.DataPos;
                    cusSig.AuxID = item.AuxID;
                    cusSig.strComment = item.SignalComment;
                    cusSig.Unit = item.Unit;
                    cusSig.strName = item.SignalName;
                    // Each new signal gets the default receiver DBC.DefVector when it has none.
                    if (cusSig.Receiver == null || cusSig.Receiver.Count == 0)
                        cusSig.Receiver.Add(DBC.DefVector);
                    if (item.HasSignalDataType)
                        cusSig.DataType = (byte)item.SignalDataType;
                    byte format = (byte)((item.ByteFormat >> 1) & 0x0F);
                    cusSig.DataFormat = format;
                    byte dataop = (byte)((item.ByteFormat >> 5) & 0x03);  //第2字节的第6位
                    // ValueType depends on the message-level DataType. If the first item had no
                    // MessageType, every signal in the message is converted with the default
                    // DataType.
                    cusSig.ValueType = BmsEnum.ConvertValueTypes((BmsEnum.DataTypes)Msg.DataType, format, cusSig.IsSigned);
                    cusSig.EndianType = BmsEnum.ConvertEndianTypes(order, format, dataop);
                    // CtrlType marks parent and child multiplexor signals; DecodeSignalType0
                    // relies on it afterwards to link them.
                    if (item.HasCtrlSignalType)
                        cusSig.CtrlType = (DBC.CtrlSignalType)item.CtrlSignalType;
                    Msg.vSignals.Add(cusSig);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解包自定义变量组,数据类型srv＝odtFrame;0xFF;CAN dynamic message
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="dbcData"></param>
        /// <param name="cusVarGroups"></param>
        /// <returns></returns>
        public static bool DecodeSignalType1(List<DBCItem> listItem, ref DBC dbcData, Grouping cusVarGroups)
        {
            // Builds one CustomVar per group item, named with the DBC's prefix, and adds it to the
            // shared group list if its ParamGroup bytes parse. It then cross-links groups and
            // signals: each signal whose GlobalVariable appears in a group's list records the
            // group name, and the group records the signal's interface string. The Contains checks
            // keep repeated calls from adding the same link twice.
            try
            {
                string prefix = dbcData.GetPrefix();
                foreach (var item in listItem)
                {
                    // A missing ParamGroup becomes null here, and SetListSignalGlobal then decides
                    // whether the group is kept.
                    byte[] btSignalGlobal = item.ParamGroup == null ? null : item.ParamGroup.ToByteArray();
                    CustomVar cusGroup = new CustomVar();
                    cusGroup.Name = string.Format("{0}_{1}", prefix, item.GroupsName); //自定义变量全名: 来源_组名
                    cusGroup.CusType = (byte)item.CalculateType;
                    cusGroup.Unit = item.Unit;
                    cusGroup.DataPos = item.DataPos;
                    cusGroup.AuxID = item.AuxID;
                    cusGroup.GlobalVar = item.GlobalVariable;
                    if (cusGroup.SetListSignalGlobal(btSignalGlobal))
                    {
                        if (cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(item.GroupsName) && p.DataPos == cusGroup.DataPos) == -1)
                            cusVarGroups.ListCusGroup.Add(cusGroup);
                    }
                }

                // This walks every group in the shared list, including groups added while decoding
                // earlier DBCs, so those groups also pick up matching signals from this DBC. It
                // needs dbcData.messages to be filled already, which DecodeDbc ensures by decoding
                // media first.
                foreach (var group in cusVarGroups.ListCusGroup)
                {
                    foreach (var msg in dbcData.messages)
                    {
                        foreach (var sig in msg.vSignals)
                        {
                            if (group.ListSignalGlobal.Contains(sig.GlobalVariable))
                            {
                                if (!sig.ListCustomVar.Contains(group.Name))
                                    sig.ListCustomVar.Add(group.Name);
                                // The interface string combines the signal with this DBC's prefix,
                                // so identically named signals from different DBCs stay distinct
                                // in a group's list.
                                string if_name = sig.GetIfStr(prefix);
                                if (!group.ListSignalStr.Contains(if_name))
                                    group.ListSignalStr.Add(if_name);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解通讯口自定义变量组
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="listDbc"></param>
        /// <param name="Smbus"></param>
        /// <param name="cusVarGroups"></param>
        /// <returns></returns>
        public static bool DecodeCustomVarGroup(List<DBCItem> listItem, List<DBC> listDbc, SMBUS Smbus, Grouping cusVarGroups)
        {
            // Decodes interface-level custom groups whose members are given as indices into
            // allSigName, the flat list of every DBC and SMBUS signal name. Each group added also
            // appends its own name, so later groups can refer to it by index. An item whose index
            // is not yet in the list is recorded once and resolved in a second pass. For example,
            // with 10 names, item A refers to 11; groups B and C then take 10 and 11; the second
            // pass resolves A to C's name.
            try
            {
                List<DBCItem> noMatchGroup = new List<DBCItem>();
                // An empty Grouping is passed, so the index table holds only DBC and SMBUS signal
                // names at first; group names are appended one by one below.
                List<string> allSigName = Grouping.GetAllIfStr(listDbc, Smbus, new Grouping());
                foreach (var item in listItem)
                {
                    byte[] btSignalGlobal = item.ParamGroup == null ? null : item.ParamGroup.ToByteArray();
                    CustomVar cusVar = new CustomVar();
                    // bRecord makes sure an item goes into noMatchGroup at most once, however many
                    // of its references fail.
                    bool bRecord = false;
                    cusVar.Name = item.GroupsName;
                    cusVar.CusType = (byte)item.CalculateType;
                    cusVar.Unit = item.Unit;
                    cusVar.DataPos = item.DataPos;
                    cusVar.AuxID = item.AuxID;
                    cusVar.GlobalVar = item.GlobalVariable;

                    // FormulaNew groups are built from an ordered list of join parts, each either
                    // a signal reference or literal text. The group is added even if some
                    // references are still unresolved, and it is not checked for a duplicate name.
                    if (cusVar.CusType == (byte)BmsEnum.FunctionTypes.FormulaNew)
                    {
                        cusVar.JoinInfo = new DbcJoin();
                        int nJoinCount = item.ListJoinItemCount;
                        for (int i = 0; i < nJoinCount; ++i)
                        {
                            JoinItem join = item.ListJoinItemList[i];
                            DbcJoinItem joinInfo = new DbcJoinItem();
                            joinInfo.JoinType = (BmsEnum.JoinTypes)(byte)join.JoinType;
                            // A signal join's SignalGlo indexes allSigName. The resolved name is
                            // passed to SetJoinSignalInfo, which fills JoinSignal from the DBCs or
                            // SMBUS. A signal join without SignalGlo keeps empty content.
                            if (joinInfo.JoinType == BmsEnum.JoinTypes.Signal)
                            {
                                if (join.HasSignalGlo)
                                {
                                    if (join.SignalGlo < allSigName.Count)
                                    {
                                        joinInfo.JoinContent = allSigName[(int)join.SignalGlo];
                                        cusVarGroups.SetJoinSignalInfo(joinInfo.JoinContent, listDbc, Smbus, joinInfo.JoinSignal);
                                    }
                                    else if (!bRecord)
                                    {
                                        noMatchGroup.Add(item);
                                        bRecord = true;
                                    }
                                }
                            }
                            else if (joinInfo.JoinType == BmsEnum.JoinTypes.Character)
                            {
                                if (join.HasJoinChar)
                                    joinInfo.JoinContent = join.JoinChar;
                            }
                            // Every join part is appended, resolved or not, so list positions stay
                            // equal to the item's join indices; the second pass depends on this to
                            // patch the right entry.
                            cusVar.JoinInfo.ListJoinItem.Add(joinInfo);
                        }
                        cusVarGroups.ListCusGroup.Add(cusVar);
                        allSigName.Add(cusVar.GetIfStr());
                    }
                    else
                    {
                        // Other group types list their members as global indices. The ParamGroup
                        // bytes come first and any DbcAddParamGroup bytes are appended after them.
                        // If parsing fails, the item is dropped entirely and is not retried.
                        if (item.HasDbcAddParamGroup)
                        {
                            List<byte> listSignalGlobal = new List<byte>();
                            listSignalGlobal.AddRange(btSignalGlobal.ToArray());
                            listSignalGlobal.AddRange(item.DbcAddParamGroup.ToByteArray().ToArray());
                            if (!cusVar.SetListSignalGlobal(listSignalGlobal.ToArray()))
                                continue;
                        }
                        else
                        {
                            if (!cusVar.SetListSignalGlobal(btSignalGlobal))
                                continue;
                        }

                        // Only the first group with a given name is kept. A later item with the
                        // same name is discarded, adds no name to allSigName and is never retried.
                        if (cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(item.GroupsName)) == -1)
                        {
                            // In this pass an index beyond the current name count is simply left
                            // out of ListSignalStr; the whole list is rebuilt in the second pass.
                            for (int j = 0; j < cusVar.ListSignalGlobal.Count; ++j)
                            {
                                uint globalVal = cusVar.ListSignalGlobal[j];
                                if (globalVal < allSigName.Count)
                                    cusVar.ListSignalStr.Add(allSigName[(int)globalVal]);
                                else if (!bRecord)
                                {
                                    noMatchGroup.Add(item);
                                    bRecord = true;
                                }
                            }
                            cusVarGroups.ListCusGroup.Add(cusVar);
                            allSigName.Add(cusVar.GetIfStr());
                        }
                    }
                }

                //如果存在不匹配分组的则找到分组并添加变量，原因是不确定分组和变量是否先后顺序
                foreach (var item in noMatchGroup)
                {
                    // A recorded item is matched to its group by name and GlobalVariable. By now
                    // allSigName includes every group added in the first pass.
                    int nIndex = cusVarGroups.ListCusGroup.FindIndex(p => p.Name.Equals(item.GroupsName) && p.GlobalVar == item.GlobalVariable);
                    if (nIndex != -1)
                    {
                        CustomVar cusVar = cusVarGroups.ListCusGroup[nIndex];
                        if (cusVar.CusType == (byte)BmsEnum.FunctionTypes.FormulaNew)
                        {
                            int nJoinCount = item.ListJoinItemCount;
                            for (int i = 0; i < nJoinCount; ++i)
                            {
                                JoinItem join = item.ListJoinItemList[i];
                                // The index check keeps this from running past the join parts
                                // built in the first pass; extra source joins are ignored.
                                if (cusVar.JoinInfo.ListJoinItem.Count > i)
                                {
                                    var joinItem = cusVar.JoinInfo.ListJoinItem[i];
                                    // Only signal joins that now fall inside the name list are
                                    // filled in; character joins and indices still out of range
                                    // stay as the first pass left them.
                                    if (joinItem.JoinType == BmsEnum.JoinTypes.Signal && join.HasSignalGlo && join.SignalGlo < allSigName.Count)
                                    {
                                        joinItem.JoinContent = allSigName[(int)join.SignalGlo];
                                        cusVarGroups.SetJoinSignalInfo(joinItem.JoinContent, listDbc, Smbus, joinItem.JoinSignal);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // ListSignalStr is rebuilt here in reference order from every name
                            // that now falls inside the list.
                            cusVar.ListSignalStr.Clear();
                            for (int j = 0; j < cusVar.ListSignalGlobal.Count; ++j)
                            {
                                uint globalVal = cusVar.ListSignalGlobal[j];
                                if (globalVal < allSigName.Count)
                                    cusVar.ListSignalStr.Add(allSigName[(int)globalVal]);
                            }
                        }
                    }
                }
                //被添加位置信息
                cusVarGroups.SetSignalListCustomVar(listDbc, Smbus, true);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 解信号类型为2的由激励可设定的信号
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="dbcData"></param>
        /// <returns></returns>
        public static bool DecodeSignalType2(List<DBCItem> listItem, ref DBC dbcData)
        {
            // Applies control (settable) signals. They are grouped by message ID. A signal that
            // already exists by name in its message becomes read/write and gets its initial value,
            // maximum, cycle and step. An unknown signal is added as a new read-only signal. An
            // unknown message ID creates a whole new message with read-only signals.
            try
            {
                Dictionary<uint, List<DBCItem>> msgList = new Dictionary<uint, List<DBCItem>>();
                foreach (var item in listItem)
                {
                    if (!msgList.ContainsKey(item.MessageID))
                        msgList[item.MessageID] = new List<DBCItem>();
                    msgList[item.MessageID].Add(item);
                }
                foreach (var item in msgList)
                {
                    // If several messages share an ID, only the first one found is updated.
                    int pos = dbcData.messages.FindIndex(p => p.nMessage_Id == item.Key);
                    if (pos != -1)
                    {
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            int posSig = dbcData.messages[pos].vSignals.FindIndex(p => p.strName.Equals(item.Value[i].SignalName));
                            if (posSig != -1)
                            {
                                DBCSignal cusSig = dbcData.messages[pos].vSignals[posSig];
                                cusSig.ReadWrite = DBC.ReadWrite.all;
                                // The initial physical value is seeded from the item's MinValue,
                                // and MaxValue overwrites the maximum taken from the media item.
                                cusSig.dValue = item.Value[i].MinValue;
                                cusSig.dMaxinum = item.Value[i].MaxValue;
                                // The raw value is computed after dValue is set, and it uses the
                                // factor, offset and length already on the signal from
                                // DecodeMessageSig.
                                cusSig.nRawValue = DBC.GetRawValue(cusSig.dValue, cusSig.dFactor, cusSig.dOffset, (int)cusSig.iLength);
                                cusSig.CycleTime = item.Value[i].Cycle;
                                cusSig.StepLength = (int)item.Value[i].StepLength;
                            }
                            else
                            {
                                DBCSignal cusSig = new DBCSignal();
                                // 写入数据
                                cusSig.dFactor = item.Value[i].Scale;
                                cusSig.dOffset = item.Value[i].Offset;
                                cusSig.iStartBit = item.Value[i].StartPos;
                                cusSig.iLength = item.Value[i].Length;
                                cusSig.IsSigned = item.Value[i].IsSigned;
                                cusSig.Order = (byte)item.Value[i].ByteFormat;
                                cusSig.GlobalVariable = item.Value[i].GlobalVariable;
                                cusSig.DataPos = item.Value[i].DataPos;
                                cusSig.AuxID = item.Value[i].AuxID;
                                cusSig.strComment = item.Value[i].SignalComment;
                                cusSig.Unit = item.Value[i].Unit;
                                cusSig.strName = item.Value[i].SignalName;      // 信号名称
                                cusSig.ReadWrite = DBC.ReadWrite.readOnly;
                                cusSig.dValue = item.Value[i].MinValue;
                                cusSig.dMaxinum = item.Value[i].MaxValue;
                                // This must come after the factor, offset, length and dValue
                                // assignments above; moving it earlier would compute from default
                                // values.
                                cusSig.nRawValue = DBC.GetRawValue(cusSig.dValue, cusSig.dFactor, cusSig.dOffset, (int)cusSig.iLength);
                                cusSig.CycleTime = item.Value[i].Cycle;
                                cusSig.StepLength = (int)item.Value[i].StepLength;
                                if (cusSig.Receiver == null || cusSig.Receiver.Count == 0)
                                    cusSig.Receiver.Add(DBC.DefVector);
                                dbcData.messages[pos].vSignals.Add(cusSig);
                            }
                        }
                    }
                    else
                    {
                        // The new message's header comes from its first item only, and nFrame
                        // keeps the whole MessageType. DataType, InputType and mode are not split
                        // out here.
                        DBCMessage Msg = new DBCMessage();
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            DBCSignal cusSig = new DBCSignal();
                            if (i == 0)
                            {
                                Msg.nMessage_Id = item.Value[i].MessageID;
                                Msg.Name = item.Value[i].MsgName;
                                Msg.MsgComment = item.Value[i].MsgComment;
                                Msg.nFrame = (byte)item.Value[i].MessageType;
                            }
                            // 写入数据
                            cusSig.dFactor = item.Value[i].Scale;
                            cusSig.dOffset = item.Value[i].Offset;
                            cusSig.iStartBit = item.Value[i].StartPos;
                            cusSig.iLength = item.Value[i].Length;
                            cusSig.IsSigned = item.Value[i].IsSigned;
                            cusSig.Order = (byte)item.Value[i].ByteFormat;
                            cusSig.GlobalVariable = item.Value[i].GlobalVariable;
                            cusSig.DataPos = item.Value[i].DataPos;
                            cusSig.AuxID = item.Value[i].AuxID;
                            cusSig.strComment = item.Value[i].SignalComment;
                            cusSig.Unit = item.Value[i].Unit;
                            cusSig.strName = item.Value[i].SignalName;      // 信号名称
                            cusSig.ReadWrite = DBC.ReadWrite.readOnly;
                            cusSig.dValue = item.Value[i].MinValue;
                            cusSig.dMaxinum = item.Value[i].MaxValue;
                            cusSig.nRawValue = DBC.GetRawValue(cusSig.dValue, cusSig.dFactor, cusSig.dOffset, (int)cusSig.iLength);
                            cusSig.CycleTime = item.Value[i].Cycle;
                            cusSig.StepLength = (int)item.Value[i].StepLength;
                            if (cusSig.Receiver == null || cusSig.Receiver.Count == 0)
                                cusSig.Receiver.Add(DBC.DefVector);
                            Msg.vSignals.Add(cusSig);
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解包二进制发送数据
        /// </summary>
        /// <param name="dbcChar"></param>
        /// <param name="listDbc"></param>
        /// <param name="smbus"></param>
        /// <returns></returns>
        public static bool DecodeBinData(byte[] dbcChar, List<DBC> listDbc, SMBUS smbus)
        {
            // Appends DBCs decoded from a serialized ProtocSendDBC to listDbc without clearing it
            // first. If the first item carries a DbcIndex, items are grouped 1-based into
            // CanDbcCount CAN binary DBCs. Otherwise all items form one DBC whose type comes from
            // SnedType. RS485 binary DBCs and SMBUS binary data follow.
            try
            {
                ProtocSendDBC data = null;
                data = ProtocSendDBC.ParseFrom(dbcChar);
                if (data.DBCDataList.Count > 0)
                {
                    List<DBCItem> listItem = data.DBCDataList.ToList();
                    // Only the first item's HasDbcIndex decides which layout applies to the whole
                    // list.
                    if (listItem.First().HasDbcIndex)
                    {
                        int nDbcCount = 0;
                        if (data.HasCanDbcCount)
                            nDbcCount = (int)data.CanDbcCount;

                        for (int i = 0; i < nDbcCount; i++)
                        {
                            DBC dbc = new DBC();
                            dbc.sendType = DBC.Type.CANBin;
                            DecodeCanBin(data.DBCDataList.Where(p => p.DbcIndex == i + 1).ToList(), dbc);
                            listDbc.Add(dbc);
                        }
                    }
                    else
                    {
                        DBC dbc = new DBC();
                        // SnedType 2 means RS485 binary. Here the message-level CanID, minus 8,
                        // overrides the value that DecodeRs485Bin derived from InterfaceID; for
                        // example, a CanID of 10 becomes 2.
                        if (2 == data.SnedType)
                        {
                            dbc.sendType = DBC.Type.RS485Bin;
                            DecodeRs485Bin(listItem, dbc);
                            dbc.CanID = data.CanID - 8;
                        }
                        else
                        {
                            // Any other SnedType is cast directly to DBC.Type, and the
                            // message-level CanID overrides the InterfaceID value set by
                            // DecodeCanBin.
                            dbc.sendType = (DBC.Type)data.SnedType;
                            DecodeCanBin(listItem, dbc);
                            dbc.CanID = data.CanID;
                        }
                        listDbc.Add(dbc);
                    }
                }

                if (data.Rs485BinDataList != null && data.Rs485BinDataList.Count > 0)
                {
                    int nRs485Count = 0;
                    if (data.HasRs485DbcCount)
                        nRs485Count = (int)data.Rs485DbcCount;

                    for (int i = 0; i < nRs485Count; i++)
                    {
                        DBC dbc = new DBC();
                        dbc.sendType = DBC.Type.RS485Bin;
                        // As with CAN, RS485 DbcIndex is 1-based, and the number of DBCs comes
                        // from Rs485DbcCount, or 0 when that field is absent.
                        DecodeRs485Bin(data.Rs485BinDataList.Where(p => p.DbcIndex == i + 1).ToList(), dbc);
                        listDbc.Add(dbc);
                    }
                }

                if (data.SmbusBinList != null && data.SmbusBinList.Count > 0)
                {
                    // The binary flag is set before DecodeSmbus runs, so SMBUS decoding sees it.
                    smbus.IsBinType = true;
                    SmbusDecode.DecodeSmbus(data.SmbusBinList.ToList(), smbus);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解包CAN二进制报文
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="dbcData"></param>
        /// <returns></returns>
        public static bool DecodeCanBin(List<DBCItem> listItem, DBC dbcData)
        {
            // Pack-level settings come from the first item; then each item becomes one message, in
            // list order. Returns false only for an empty list.
            try
            {
                if (listItem.Count == 0)
                    return false;
                DBCItem first = listItem.First();
                if (first.HasPackInterval)
                    dbcData.Interval = first.PackInterval;
                if (first.HasPackSend)
                    dbcData.SendNum = first.PackSend;
                if (first.HasInterfaceID)
                    dbcData.CanID = first.InterfaceID;
                if (first.HasAdjacentInterval)
                    dbcData.AdjacentInterval = first.AdjacentInterval;
                if (first.HasIsCanFD)
                    dbcData.CanFD = (byte)first.IsCanFD;
                if (first.HasMessageChannel)
                    dbcData.MsgChl = (sbyte)first.MessageChannel;
                if (first.HasCommBox)
                    dbcData.CommBoxType = (byte)first.CommBox;
                if (first.HasCycleType)
                {
                    // CycleType bit 0 selects CycleMode. Bit 1 is the pack send mode, and it is
                    // read only when the mode is Pack. For example, a value of 3 gives mode
                    // (DBC.CycleType)1 and, if that is Pack, send mode (DBC.SendMode)1.
                    uint cycleType = first.CycleType;
                    dbcData.CycleMode = (DBC.CycleType)(byte)(cycleType & 0x01);
                    if (DBC.CycleType.Pack == dbcData.CycleMode)
                        dbcData.PackSend = (DBC.SendMode)(byte)((cycleType >> 1) & 0x01);
                }
                if (first.HasPackRemark)
                    dbcData.Remark = first.PackRemark;

                foreach (var item in listItem)
                {
                    DBCMessage Msg = new DBCMessage();
                    DecodeDBCItemToMsg(ref Msg, item);
                    // These assignments overwrite the SendNum that DecodeDBCItemToMsg took from
                    // Cycle; the per-frame FrameSend value wins.
                    Msg.Interval = item.FrameInterval;
                    Msg.SendNum = item.FrameSend;
                    // A per-frame send mode is taken from the item's bit 1 only in Frame mode. In
                    // every other case the frame is cyclic.
                    if (dbcData.CycleMode == DBC.CycleType.Frame && item.HasCycleType)
                        Msg.SendType = (DBC.SendMode)(byte)((item.CycleType >> 1) & 0x01);
                    else
                        Msg.SendType = DBC.SendMode.Cycle;

                    if (item.ListAutoAddList.Count == 0)
                    {
                        dbcData.messages.Add(Msg);
                    }
                    else
                    {
                        // Each auto-increment entry becomes an enabled DataAdd. For CAN the whole
                        // ByteFormat is used as the order, unlike the RS485 version, which splits
                        // it.
                        foreach (var autoAdd in item.ListAutoAddList)
                        {
                            DataAdd dataAdd = new DataAdd();
                            dataAdd.Enable = true;
                            dataAdd.StartByte = (byte)autoAdd.StartIndex;
                            dataAdd.Len = (byte)autoAdd.AddLengthType;
                            dataAdd.Order = (byte)autoAdd.ByteFormat;
                            dataAdd.StepLen = autoAdd.StepLength;
                            dataAdd.Max = autoAdd.UpperLimit;
                            Msg.ListDataAdd.Add(dataAdd);
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解包RS485二进制报文
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="dbcData"></param>
        /// <returns></returns>
        public static bool DecodeRs485Bin(List<DBCItem> listItem, DBC dbcData)
        {
            // Same structure as DecodeCanBin, but for RS485. InterfaceID is reduced by 8, the
            // CAN-only channel, FD and comm box fields are not read, and auto-add ByteFormat is
            // split into order and format.
            try
            {
                if (listItem.Count == 0)
                    return false;
                DBCItem first = listItem.First();
                if (first.HasPackInterval)
                    dbcData.Interval = first.PackInterval;
                if (first.HasPackSend)
                    dbcData.SendNum = first.PackSend;
                if (first.HasInterfaceID)
                    dbcData.CanID = first.InterfaceID - 8; //因为收包时比发包大8，所以需要减8
                if (first.HasCycleType)
                {
                    uint cycleType = first.CycleType;
                    dbcData.CycleMode = (DBC.CycleType)(byte)(cycleType & 0x01);
                    if (DBC.CycleType.Pack == dbcData.CycleMode)
                        dbcData.PackSend = (DBC.SendMode)(byte)((cycleType >> 1) & 0x01);
                }
                if (first.HasPackRemark)
                    dbcData.Remark = first.PackRemark;
                if (first.HasAdjacentInterval)
                    dbcData.AdjacentInterval = first.AdjacentInterval;

                foreach (var item in listItem)
                {
                    DBCMessage Msg = new DBCMessage();
                    DecodeDBCItemToMsg(ref Msg, item);
                    Msg.Interval = item.FrameInterval;
                    Msg.SendNum = item.FrameSend;
                    if (dbcData.CycleMode == DBC.CycleType.Frame && item.HasCycleType)
                        Msg.SendType = (DBC.SendMode)(byte)((item.CycleType >> 1) & 0x01);
                    else
                        Msg.SendType = DBC.SendMode.Cycle;

                    if (item.ListAutoAddList.Count == 0)
                    {
                        dbcData.messages.Add(Msg);
                    }
                    else
                    {
                        foreach (var autoAdd in item.ListAutoAddList)
                        {
                            DataAdd dataAdd = new DataAdd();
                            dataAdd.Enable = true;
                            dataAdd.StartByte = (byte)autoAdd.StartIndex;
                            dataAdd.Len = (byte)autoAdd.AddLengthType;
                            // Bit 0 is the byte order and the remaining bits are the data format;
                            // for example, ByteFormat 5 gives Order 1 and DataFormat 2.
                            dataAdd.Order = (byte)(autoAdd.ByteFormat & 0x01);
                            dataAdd.DataFormat = (byte)(autoAdd.ByteFormat >> 1);
                            dataAdd.StepLen = autoAdd.StepLength;
                            dataAdd.Max = autoAdd.UpperLimit;
                            Msg.ListDataAdd.Add(dataAdd);
                        }
                        dbcData.messages.Add(Msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Copies the message header and binary payload fields from one item. Exceptions are logged
        /// and swallowed: callers get no failure signal, and any fields after the line that threw
        /// keep their defaults.
        /// </summary>
        public static void DecodeDBCItemToMsg(ref DBCMessage Msg, DBCItem item)
        {
            try
            {
                Msg.nMessage_Id = item.MessageID;
                Msg.Name = item.MsgName;
                Msg.MsgComment = item.MsgComment;
                Msg.nFrame = (byte)item.MessageType;
                // Both callers overwrite SendNum with FrameSend right after this call, so the
                // value taken from Cycle does not survive there.
                Msg.SendNum = item.Cycle;
                Msg.ListBinData = item.BinaryParam.ToByteArray().ToList();
                Msg.ListResHead = item.ResHead.ToByteArray().ToList();
                Msg.ListResTail = item.ResTail.ToByteArray().ToList();
                Msg.ResLen = item.Baud;
                // This uses the same MessageType bit layout as DecodeMessageSig, except that
                // SendReceiveMode is not extracted.
                Msg.DataType = (byte)((item.MessageType >> 1) & 0B111);
                Msg.InputType = (byte)((item.MessageType >> 4) & 0B11);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
