/*
 * Runs the multi-packet start sequence for one device. SetCmds turns the Step, StartInfo, remark
 * and barcode data into protobuf packets and stores them in one list per phase. The send methods
 * then walk those lists in Progress order. The field k holds the current phase and each list has
 * its own cursor. SendNextCmd either advances the cursor of a list phase or moves k on, and a list
 * Send* method that finds its cursor past the end moves k itself and sends the next phase at once,
 * so empty phases are skipped. Every packet carries the same 16-byte _guid, and the data must be
 * set before SetCmds, and SetCmds called before the first SendCmd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

using SELNEVEX;
using Google.ProtocolBuffers;
using google.protobuf;
using System.Timers;

using GARRAVEX.Net;
using Proto;
using Common;
using DBCItem = SELNEVEX.DBCItem;
using StepType = Common.StepType;



namespace Network
{
    /// <summary>
    /// 开始 命令
    /// </summary>
    public class CmdStart85 : CmdToSvrPlus
    {
        /// <summary>
        /// 续测通道
        /// </summary>
        private Channel _hisContinueChl;
        /// <summary>
        /// MIS设置的测试ID
        /// </summary>
        private UInt32 _hisContinueTestID;  //(续测会被清零，所以需要加变量保存起来) 

        /// <summary>
        /// 续测通道
        /// </summary>
        public Channel HisContinueChl { get { return _hisContinueChl; } set { _hisContinueChl = value; } }
        /// <summary>
        /// MIS设置的测试ID
        /// </summary>
        public UInt32 HisContinueTestID { get { return _hisContinueTestID; } set { _hisContinueTestID = value; } }

        /// <summary>
        /// 启动Guid
        /// </summary>
        protected byte[] _guid = new byte[16];
        /// <summary>
        /// The setter quietly ignores null and any array that is not exactly 16 bytes, keeping the
        /// previous GUID. The getter returns the stored array itself, so changing its bytes changes
        /// the GUID that every later packet copies.
        /// </summary>
        public byte[] Guid
        {
            get { return _guid; }
            set { if (null != value && value.Length == 16) { _guid = value; } }
        }

        /// <summary>
        /// 父指针
        /// </summary>
        private object _parent;
        /// <summary>
        /// 父指针
        /// </summary>
        public object Parent { get { return _parent; } set { _parent = value; } }

        /// <summary>
        /// 启动参数
        /// </summary>
        private TPacketStartInfo _startInfo = TPacketStartInfo.DefaultInstance;
        /// <summary>
        /// 启动参数
        /// </summary>
        public TPacketStartInfo StartInfo { get { return _startInfo; } set { _startInfo = value; } }

        /// <summary>
        /// 工步
        /// </summary>
        protected Common.Step _step = new Common.Step();
        /// <summary>
        /// 工步
        /// </summary>
        public Common.Step Step { get { return _step; } set { _step = value; } }

        /// <summary>
        /// xml 参数文件
        /// </summary>
        private StepStartXmlInfo _xmlInfo = new StepStartXmlInfo();
        /// <summary>
        /// xml 参数文件
        /// </summary>
        public Common.StepStartXmlInfo XmlInfo { get { return _xmlInfo; } set { _xmlInfo = value; } }

        /// <summary>
        /// 备份设置
        /// </summary>
        private BackupParam _backupTask;
        /// <summary>
        /// 备份设置
        /// </summary>
        public BackupParam BackupTask { get { return _backupTask; } set { _backupTask = value; } }

        /// <summary>
        /// 扫码枪条码
        /// </summary>
        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();
        /// <summary>
        /// 扫码枪条码
        /// </summary>
        public List<BarcodeDefine> ListBarcode { get { return _listBarcode; } set { _listBarcode = value; } }

        /// <summary>
        /// 工步是否存在于工艺
        /// </summary>
        private bool _isStepExistInZwj = false;
        /// <summary>
        /// 工步是否存在于工艺
        /// </summary>
        public bool IsStepExistInZwj { get { return _isStepExistInZwj; } set { _isStepExistInZwj = value; } }

        /// <summary>
        /// PC发送来的测试确认ID
        /// </summary>
        private uint _confirmTestID;
        /// <summary>
        /// PC发送来的测试确认ID
        /// </summary>
        public uint ConfirmTestID { get { return _confirmTestID; } set { _confirmTestID = value; } }
        #region 命令组，直接用
        /// <summary>
        /// 启动通道命令
        /// </summary>
        private List<PacketPlus> _listStartChlCmd = new List<PacketPlus>();
        /// <summary>
        /// 工步命令组
        /// </summary>
        protected List<PacketPlus> _listStepCmd = new List<PacketPlus>();
        /// <summary>
        /// DBC命令组
        /// </summary>
        protected List<PacketPlus> _listDbcCmd = new List<PacketPlus>();
        /// <summary>
        /// 备注信息命令组
        /// </summary>
        protected List<PacketPlus> _listRemarkCmd = new List<PacketPlus>();
        /// <summary>
        /// SIM工步命令组
        /// </summary>
        protected List<PacketPlus> _listSimCmd = new List<PacketPlus>();
        #endregion // 命令组，直接用

        /// <summary>
        /// Cursors into the packet lists, all starting at 0 by field default. Each points at the
        /// fragment its phase sends or resends next.
        /// </summary>
        protected int _stepIndex;
        protected int _dbcIndex = 0;
        protected int _remarkIndex = 0;
        private int _chlInfoIndex = 0;
        /// <summary>
        /// This is the only cursor that SetCmds resets, through SetSimFile. The other four are not
        /// reset anywhere in this class.
        /// </summary>
        protected int _simFileIndex = 0;

        /// <summary>
        /// Send phases in the order they go out. NextProgress just increments k, so the declaration
        /// order is the wire order, and inserting a member changes the sequence. SendNextCmd treats
        /// StartConfirm as the last phase.
        /// </summary>
        protected enum Progress
        {
            ChlInfo,       //通道信息
            RemarkInfo,    //备注
            DBC,           //DBC
            Step,          //工步
            SimFile,       //SIM
            GlobalPrt,    //全局保护参数
            Start,         //启动
            StartConfirm,  //启动确认
        }

        /// <summary>
        /// Current phase. As an enum field it starts at ChlInfo (value 0), so a fresh command
        /// begins with the channel-info packets.
        /// </summary>
        protected Progress k;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netWork"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        public CmdStart85(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdToSvr.CmdType.start;

            // A fresh random GUID for each command instance. SetCmds and the Send* methods copy it
            // into their packets, so all packets of one start share the same identifier.
            _guid = System.Guid.NewGuid().ToByteArray();
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        public override void SendCmd()
        {
            // Sends whatever phase k points at, without advancing. The list Send* methods also
            // call this after NextProgress to fall through an exhausted phase, and each such call
            // resets LastSendTime and ResendTimes again.
            SendCurrCmd(k);

            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }
        /// <summary>
        /// 重发命令
        /// </summary>
        public override void ResendCmd()
        {
            // Repeats the packet for the current phase and cursor. Nothing advances, so the same
            // fragment goes out again and only the retry count grows.
            SendCurrCmd(k);

            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        /// <summary>
        /// 推进进度标识
        /// </summary>
        protected virtual void NextProgress()
        {
            // Only moves k by one. Every caller in this class sends the new phase straight
            // afterwards, and the enum order decides what that phase is.
            k++;
        }

        /// <summary>
        /// 发送下个命令
        /// </summary>
        /// <returns>false 发送完成</returns>
        public override bool SendNextCmd()
        {
            // StartConfirm is the last phase. Once it has been sent, the next call reports
            // completion with false and sends nothing.
            if (k >= Progress.StartConfirm)
            {
                return false;
            }

            // For the five list phases only the cursor moves here; the matching Send* method
            // notices when it has run past its list and moves k on itself. Example: with 2 channel
            // packets, the first send uses index 0 and the next call sends index 1. The call after
            // that makes the index 2, so SendChlInfo advances to RemarkInfo and sends its first
            // packet.
            if (k == Progress.ChlInfo)
            {
                _chlInfoIndex++;
            }

            else if (k == Progress.Step)
            {
                _stepIndex++;
            }
            else if (k == Progress.DBC)
            {
                _dbcIndex++;
            }
            else if (k == Progress.SimFile)
            {
                _simFileIndex++;
            }
            else if (k == Progress.RemarkInfo)
            {
                _remarkIndex++;
            }
            else
            {
                // GlobalPrt and Start each send one packet, so the next call goes straight to the
                // following phase: GlobalPrt leads to Start, and Start leads to StartConfirm.
                NextProgress();
            }

            // This call may cascade: an empty or finished phase advances k and sends the next
            // phase before returning here.
            SendCurrCmd(k);

            // Set again after any cascade, so the timestamp belongs to the packet that was
            // actually sent last.
            LastSendTime = DateTime.Now;
            ResendTimes = 0;

            return true;
        }

        /// <summary>
        /// 发送当前命令
        /// </summary>
        private void SendCurrCmd(Progress progress)
        {
            // Dispatches one phase to its sender. The list senders read their own cursor.
            // GlobalPrt, Start and StartConfirm build a fresh packet on each call, so a resend of
            // those rebuilds the same content.
            if (progress == Progress.ChlInfo)
            {
                SendChlInfo();
                return;
            }
            else if (progress == Progress.RemarkInfo)
            {
                SendRemarkInfo();
                return;
            }

            else if (progress == Progress.Step)
            {
                SendStep();
                return;
            }
            else if (progress == Progress.DBC)
            {
                SendDbc();
                return;
            }
            else if (progress == Progress.SimFile)
            {
                SendSim();
                return;
            }
            else if (progress == Progress.GlobalPrt)
            {
                SendGlobalPrt();
                return;
            }
            else if (progress == Progress.Start)
            {
                SendStart();
                return;
            }
            else if (progress == Progress.StartConfirm)
            {
                SendStartConfirm();
                return;
            }

            // Reached only when k holds a value outside the declared phases. Nothing is sent in
            // that case.
            LogFile.LogErr(string.Format("未识别命令:{0}", progress));
        }

        /// <summary>
        /// 设置启动命令
        /// </summary>
        public virtual void SetCmds()
        {
            // The start info is rebuilt with this command's GUID, so StartInfo must be assigned
            // before SetCmds. Assigning StartInfo after this call does not change the packets
            // already queued in _listStartChlCmd.
            _startInfo = _startInfo.ToBuilder().SetGuid(ByteString.CopyFrom(_guid)).Build();

            //启动通道命令组
            SetSubCmd(_startInfo, 515, _listStartChlCmd);  
            //设置备注信息
            TPacketRemarkInfo remarkProtoInfo = GetRemarkProto();
            // Code 519 carries the remark built from _step, ListBarcode and the continue-test
            // fields, so all of those must be set before SetCmds.
            SetSubCmd(remarkProtoInfo, 519, _listRemarkCmd);
            //保存将要发送的工步命令，一个工步可能要分为多个包来发送
            //工步命令不止一个，组成一个命令队列
            //设置工步执行信息
            TPacketStepData stepProtoData = GetStepToProto(_step);
            // Lists are filled in the order channel, remark, step, SIM, DBC, but the send order
            // comes from Progress, where DBC goes before step and SIM. Building also changes _step
            // in place: sub steps inherit rate and capacities, and SIM points are rescaled.
            SetSubCmd(stepProtoData, 516, _listStepCmd); //工步命令组
            //设置sim工步
            SetSimFile();
            //保存将要发送的DBC命令，一个DBC可能要分为多个包来发送
            //DBC命令不止一个，组成一个命令队列
            //设置DBC
            SetSmbusAndDBC();
        }
        /// <summary>
        /// Gathers the step's CAN and colline-MCU DBCs, its RS485 DBCs, the SMBUS definition and
        /// the custom-variable group into one code-550 packet. DBCs of any other send type are
        /// dropped. If every part is empty, no packet is added and the DBC phase is skipped at send
        /// time. Any exception is logged and swallowed, which can leave _listDbcCmd empty while the
        /// rest of the start goes ahead.
        /// </summary>
        public void SetSmbusAndDBC()
        {
            try
            {
                List<Common.DBC> listDbc = new List<Common.DBC>();
                List<Common.DBC> listDbc485 = new List<Common.DBC>();
                if (null != _step.ListDbc && _step.ListDbc.Count > 0)
                {
                    // CAN and colline-MCU DBCs share the CAN list. A null or empty ListDbc leaves
                    // both lists empty instead of failing.
                    listDbc = _step.ListDbc.FindAll(p => { return p.sendType == Common.DBC.Type.can || p.sendType == Common.DBC.Type.collineMCU; });//使用FindAll方法找出所有CAN的DBC，not is 485
                    listDbc485 = _step.ListDbc.FindAll(p => { return p.sendType == Common.DBC.Type.rs485; });//使用FindAll方法找出所有485的DBC
                }
                List<DBCItem> dicListBufCanDBC = new List<DBCItem>();
                List<DBCItem> dicListBufDBC485 = new List<DBCItem>();
                List<SmbusItem> dicListBufSmbus = new List<SmbusItem>();
                List<DBCItem> dicListBufCustomVarGroup = new List<DBCItem>();

                TPacketSetStepDBC.Builder build = new TPacketSetStepDBC.Builder();
                build.Guid = ByteString.CopyFrom(_guid);

                if (null != _step.Smbus && !string.IsNullOrWhiteSpace(_step.Smbus.Path))
                {
                    build.SmbusPath = _step.Smbus.Path;
                }

                // These counts come from the filtered DBC lists. They are separate from how many
                // items the encoders append to the data lists.
                build.CanDbcCount = (uint)listDbc.Count;
                build.Rs485DbcCount = (uint)listDbc485.Count;
                // Sums the buffer sizes that the encoders report across all four parts.
                uint nAllCount = 0;

                EncodeDBCItem(listDbc, dicListBufCanDBC, ref nAllCount);
                EncodeDBCItem(listDbc485, dicListBufDBC485, ref nAllCount);
                EncodeSmbusItem(_step.Smbus, dicListBufSmbus, ref nAllCount);
                EncodeCustomVar(_step.CusVarGroup, dicListBufCustomVarGroup, ref nAllCount);

                build.AddRangeDBCData(dicListBufCanDBC);
                build.AddRangeSmbusData(dicListBufSmbus);
                build.AddRangeDBC485Data(dicListBufDBC485);
                build.AddRangeCustomVarGroup(dicListBufCustomVarGroup);

                if (build.DBCDataList.Count > 0 || build.DBC485DataList.Count > 0 || build.SmbusDataList.Count > 0 || build.CustomVarGroupList.Count > 0)
                {
                    SetSubCmd(build.Build(), 550, _listDbcCmd);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Encodes each DBC in list order, passing its 1-based position (1 for the first), and adds
        /// each reported buffer size into nAllCount. Null or empty input leaves both outputs
        /// untouched. An exception stops the loop and is logged, and the items already appended
        /// stay in the list.
        /// </summary>
        public void EncodeDBCItem(List<Common.DBC> listDbc, List<DBCItem> listBufDBC, ref uint nAllCount)
        {
            try
            {
                if (null == listDbc || 0 == listDbc.Count)
                {
                    return;
                }

                for (int i = 0; i < listDbc.Count; i++)
                {
                    Common.DBC oneDbc = listDbc[i];
                    uint nOneDbcBufSize = 0;
                    DBCEncodePlus.Encode(oneDbc, listBufDBC, (i + 1), ref nOneDbcBufSize);

                    nAllCount += nOneDbcBufSize;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Skips a null SMBUS, or one whose GetAllCount is 0. Otherwise a single encode call
        /// appends its items and adds its size. Errors are logged, not thrown.
        /// </summary>
        public void EncodeSmbusItem(SMBUS smbus, List<SmbusItem> listBufSmbus, ref uint nAllCount)
        {
            try
            {
                if (null == smbus || 0 == smbus.GetAllCount())
                {
                    return;
                }
                uint nOneDbcBufSize = 0;
                SmbusEncodePlus.Encode(smbus, listBufSmbus, ref nOneDbcBufSize);
                nAllCount += nOneDbcBufSize;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Follows the same pattern for the custom-variable group, which is skipped when it is null
        /// or its ListCusGroup is empty. Errors are logged and swallowed here too.
        /// </summary>
        public void EncodeCustomVar(Grouping customVarGroup, List<DBCItem> dicListBufVar, ref uint nAllCount)
        {
            try
            {
                if (null == customVarGroup || 0 == customVarGroup.ListCusGroup.Count)
                {
                    return;
                }
                uint nOneVarBufSize = 0;
                DBCEncodePlus.EncodeCustomVar(customVarGroup, dicListBufVar, ref nOneVarBufSize);
                nAllCount += nOneVarBufSize;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 工步转化为协议数据
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        protected TPacketStepData GetStepToProto(Common.Step step)
        {
            // Builds the top-level step packet from the session GUID, the step file's own GUID and
            // the start step number; StepToProt then fills the entries and global settings.
            // Nothing here catches a Double.Parse error, so a non-numeric SpecificCap throws out
            // to SetCmds.
            TPacketStepData.Builder setIDInfoBuilder = TPacketStepData.CreateBuilder();
            setIDInfoBuilder.Guid = ByteString.CopyFrom(_guid);
            setIDInfoBuilder.StepGuid = ByteString.CopyFrom(step.GUID.ToByteArray());
            setIDInfoBuilder.StartStepID = (uint)step.StartStepID;

            LogFile.LogDebug(string.Format("打包工步，GUID:{0},工步GUID:{1}", StrChg.BufToStr16(_guid, false), StrChg.BufToStr16(step.GUID.ToByteArray(), false)));

            StepToProt(step, setIDInfoBuilder);

            return setIDInfoBuilder.Build();
        }

        private void StepToProt(Common.Step step, TPacketStepData.Builder build)
        {
            uint stepID = 1; //Master机子工步实际ID，不需要PC设置的工步ID连续与否。
            // Each entry gets two numbers. StepID is the 1-based list position, and StepIndex is
            // the running counter that skips cycle-end items. Example: [charge, rest, cycleEnd,
            // discharge] gives StepID 1,2,3,4 and StepIndex 1,2,3,3, because the cycle end shares
            // its index with the step that follows it.
            for (int i = 0; i < step.ListStep.Count; i++)
            {
                StepItem oneItem = step.ListStep[i];

                //循环工步
                if (oneItem.StepTypee == StepType.type.sub)
                {
                    // An empty sub step is skipped before the counter update. It still takes a
                    // StepID slot, since later items keep i+1, but it takes no StepIndex.
                    if (null == oneItem.SubStep || oneItem.SubStep.ListStep.Count <= 0)
                    {
                        LogFile.LogErr(string.Format("子工步为空"));
                        continue;
                    }

                    // A sub step becomes a nested TPacketStepData encoded by this same method, so
                    // sub steps can nest to any depth. Its StepIndex is the single position it
                    // takes in the outer numbering, and the child restarts its own numbering at 1.
                    TPacketStepData.Builder subBuilder = TPacketStepData.CreateBuilder();
                    TStepInfo.Builder stepInfo = TStepInfo.CreateBuilder();

                    stepInfo.StepID = (uint)(i + 1);
                    stepInfo.StepIndex = stepID;
                    stepInfo.StepType = (TStepType)oneItem.StepTypee;
                    subBuilder.StartStepID = (uint)oneItem.SubStep.StartStepID;
                    stepInfo.SubStepRemark = oneItem.SubStep.Remark;

                    // The rate mode and capacities are copied onto the child before the recursion
                    // encodes it. This step changes the caller's
                    // Step object in place.
                    oneItem.SubStep.RateTypee = step.RateTypee;
                    oneItem.SubStep.MultCap = step.MultCap;
                    oneItem.SubStep.SpecificCap = step.SpecificCap;

                    StepToProt(oneItem.SubStep, subBuilder);
                    subBuilder.GlobalRecord = Proto.ProtoStep.EncodeStepRecord(oneItem.SubStep.WholePrt);

                    stepInfo.SubStep = subBuilder.Build();
                    build.StepInfoList.Add(stepInfo.Build());
                }
                else
                {
                    // Ordinary steps are encoded by ProtoStep.Encode against StandardCap. StepID,
                    // StepIndex and the type are written afterwards, so the numbering computed
                    // here overrides anything Encode set.
                    TStepInfo.Builder stepInfo = Proto.ProtoStep.Encode(oneItem, step.StandardCap);
                    stepInfo.StepID = (uint)(i + 1);
                    stepInfo.StepIndex = stepID;
                    stepInfo.StepType = (TStepType)oneItem.StepTypee;

                    build.StepInfoList.Add(stepInfo.Build());
                }

                if (oneItem.StepTypee != StepType.type.cycleEnd)
                {
                    stepID++;  //Master机工步真实ID，连续的
                }
            }

            // Whole-step settings are written once per level, after the entries. A nested builder
            // therefore gets its own record, protection, rate mode and capacities from the sub
            // step, which has just inherited rate and capacities from its parent.
            build.GlobalRecord = Proto.ProtoStep.EncodeStepRecord(step.WholePrt);
            build.GlobalProtect = Proto.ProtoStep.EncodeStepPrt(step.WholePrt);
            build.RateMode = (uint)step.RateTypee;

            if (!string.IsNullOrWhiteSpace(step.MultCap))
            {
                // MultCap is converted through the CurrentN display unit. SpecificCap is parsed as
                // a plain number with no unit conversion, and it throws FormatException when it is
                // not numeric.
                build.MultCap = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(step.MultCap, Unit.UnitIndex.CurrentN)).Build();
            }
            if (!string.IsNullOrWhiteSpace(step.SpecificCap))
            {
                build.NominalCap = FloatValue.CreateBuilder().SetValue((float)System.Double.Parse(step.SpecificCap)).Build();
            }

            build.GlobalParam = Proto.ProtoStep.EncodeStepGlobalPrt(step.StepGlobalPrt);
        }

        /// <summary>
        /// 设置SimStep
        /// </summary>
        protected void SetSimFile()
        {
            // Resets the SIM cursor, then walks the step tree depth first in list order. Each SIM
            // item appends its group of packets to _listSimCmd.
            _simFileIndex = 0;
            SetSim(_step);
        }
        private void SetSim(Common.Step step)
        {
            foreach (StepItem item in step.ListStep)
            {
                if (item.StepTypee == StepType.type.sim)
                {
                    SetSingleSimFile(item);
                }
                else if (item.StepTypee == StepType.type.sub && null != item.SubStep)
                {
                    // Sub steps are searched recursively. A sub item with a null SubStep is passed
                    // over.
                    SetSim(item.SubStep);
                }
            }
        }
        /// <summary>
        /// Splits one SIM item's data points into code-526 file packets of 200 points each. iFlag
        /// records how far the work got, so the log names the stage that failed. The exception is
        /// then rethrown, so a bad SIM item aborts SetCmds, unlike the DBC path, which only logs.
        /// </summary>
        private void SetSingleSimFile(StepItem stepItem)
        {
            int iFlag = 0;

            try
            {
                // A missing SIM parameter or an empty data list is logged and skipped. The start
                // still proceeds, without packets for this step.
                if (null == stepItem.Limit.simStep)
                {
                    LogFile.LogErr(string.Format("工步{0}SIM数据为空", stepItem.StepID));
                    return;
                }
                iFlag = 1;

                List<SimDataItem> listData = stepItem.Limit.simStep.listStartSimData;
                // The back-mode setting chooses which of the two point lists is sent. Only that
                // list is rescaled below.
                if(sysConfig.sysSet.IsBackSimStepMode)
                {
                    listData = stepItem.Limit.simStep.listBackModeSimData;
                }

                if (listData.Count <= 0)
                {
                    LogFile.LogErr(string.Format("工步{0}SIM数据为空2", stepItem.StepID));
                    return;
                }
                iFlag = 2;
                //转换为统一的时间单位
                SimStepParam simParam = stepItem.Limit.simStep;
                // The original units are captured before conversion, because the packet reports
                // them (plus one) while the data itself goes out in the common units.
                int nOldTimeUnit = simParam.GetTimeUnit();
                // Times are rescaled in place to the Current unit, and TimeUnit is then set to
                // Current, so a second pass over the same item does not scale again. Example: if
                // GetScale gives 1000 for the source unit and 1 for Current, a time of 2.5 becomes
                // 2500.
                if (simParam.TimeUnit != Unit.UnitIndex.Current)
                {
                    foreach (SimDataItem oneData in listData)
                    {
                        double fScale = Unit.GetScale(simParam.TimeUnit) / Unit.GetScale(Unit.UnitIndex.Current);
                        oneData.TimeData = oneData.TimeData * fScale;
                    }

                    simParam.TimeUnit = Unit.UnitIndex.Current;
                }
                iFlag = 3;
                // Values are rescaled the same way unless they are already in VoltN or VoltIndex.
                // The target scale is VoltN's, and SetValueUnit(1) is called after the points are
                // converted.
                int nOldValueUnit = simParam.GetValueUnit();
                //转换为统一的数值单位
                if (simParam.ValueUnit != Unit.UnitIndex.VoltN && simParam.ValueUnit != Unit.UnitIndex.VoltIndex)
                {
                    foreach (SimDataItem oneData in listData)
                    {
                        double fScale = Unit.GetScale(simParam.ValueUnit) / Unit.GetScale(Unit.UnitIndex.VoltN);
                        oneData.ValueData = oneData.ValueData * fScale;
                    }

                    simParam.SetValueUnit(1);
                }
                iFlag = 4;
                // The block count is a ceiling division by 200. Example: 450 points give 450/200 =
                // 2 with remainder 50, so there are 3 blocks holding 200, 200 and 50 points.
                int nFileCount = listData.Count / 200;
                if (listData.Count % 200 != 0)
                {
                    nFileCount++;
                }

                // Every block repeats the SIM GUID, the session GUID, the block count, its own
                // 1-based index and the total point count, so each packet states its place in the
                // whole file.
                for (int i = 0; i < nFileCount; i++)
                {
                    TPacketPutFile.Builder bufFile = TPacketPutFile.CreateBuilder();

                    bufFile.FileType = 1u;
                    bufFile.SimGuid = ByteString.CopyFrom(simParam.GUID.ToByteArray());
                    bufFile.Guid = ByteString.CopyFrom(_guid);

                    bufFile.BlockCount = (uint)nFileCount;
                    bufFile.BlockIndex = (uint)(i + 1);
                    bufFile.DataCount = (uint)listData.Count;

                    // OldSimPath takes precedence over SimPath whenever it is not blank.
                    if (!string.IsNullOrWhiteSpace(simParam.OldSimPath))
                    {
                        bufFile.FilePath = simParam.OldSimPath;
                    }
                    else
                    {
                        bufFile.FilePath = simParam.SimPath;
                    }

                    TProtoSimStartInfo.Builder simStartInfo = TProtoSimStartInfo.CreateBuilder();
                    // Reports the pre-conversion units, each shifted up by one.
                    simStartInfo.TimeRealUnit = (uint)(nOldTimeUnit + 1);
                    simStartInfo.ValueRealUnit = (uint)(nOldValueUnit + 1);

                    simStartInfo.TimeMode = (uint)simParam.TimeTypee;

                    bufFile.SetSimStartInfo(simStartInfo);
                    // Serial numbers run across blocks rather than per block: in the 450-point
                    // example the third block carries serials 401 to 450. Times are rounded
                    // half-up by adding 0.5 before the ulong cast, so 2499.5 becomes 2500. Values
                    // go out as float.
                    for (int j = i * 200; j < Math.Min((i + 1) * 200, listData.Count); j++)
                    {
                        TProtoSimData.Builder bufData = TProtoSimData.CreateBuilder();

                        bufData.Serial = (uint)(j + 1);
                        bufData.TimePoint = (ulong)(listData[j].TimeData + 0.5);
                        bufData.Value = (float)listData[j].ValueData;

                        bufFile.SimDataList.Add(bufData.Build());
                    }


                    // Each block becomes its own packet carrying this command's device type and
                    // ID. Packets are only queued here, not sent.
                    PacketPlus onePacket = new PacketPlus(526, bufFile.Build());

                    onePacket.DevType = DevType;
                    onePacket.DevID = DevID;

                    _listSimCmd.Add(onePacket);
                }

                iFlag = 5;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("打包SIM工步异常:{0}", iFlag));
                throw ex;
            }
        }

        /// <summary>
        /// 发送通道信息
        /// </summary>
        private void SendChlInfo()
        {
            // Once the cursor passes the last channel packet, the method moves to the next phase
            // and sends it in the same call. An empty list is passed over at once.
            if (_chlInfoIndex >= _listStartChlCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            // Builds a log text listing each step GUID from StartInfo with its channel-number and
            // barcode pairs. The text is rebuilt on every call but logged only with the final
            // fragment, the one whose SubFlag is end.
            string text = string.Empty;
            
            foreach(TStartChlStep stepinfo in _startInfo.ChAndStepList)
            {
                text += " 工步GUID:" + StrChg.BufToStr16(stepinfo.StepGuid.ToByteArray(), false) + ",通道条码:";
                foreach(TStartChl chl in stepinfo.ChsList)
                {
                    text += string.Format("{0}-{1}、", chl.ChNo, chl.Barcode.ToStringUtf8());
                }
            }


            PacketPlus onePacket = this._listStartChlCmd[_chlInfoIndex];
            if (onePacket.SubFlagg == PacketPlus.SubFlag.end)
            {
                LogFile.LogHit(string.Format("发送启动信息,GUID:{0},分包标识:{1},分包序号:{2},{3}", StrChg.BufToStr16(Guid, false), onePacket.SubFlagg, onePacket.SubIndex, text));
            }
            SendNetWork.SendCmd(onePacket);
        }

        //设置备注命令
        protected TPacketRemarkInfo GetRemarkProto()
        {

            // Assembles the remark packet from the step's descriptive fields, the continue-test
            // source and the per-channel barcode data. Sn falls back to the current time when the
            // step has none, and TestSn is always the current time, both formatted yyyy-MM-dd
            // HH-mm-ss. Because this runs inside SetCmds, that time is when the packets were
            // built, not when they are sent.
            TPacketRemarkInfo.Builder build = TPacketRemarkInfo.CreateBuilder();
            build.Guid = ByteString.CopyFrom(_guid);
            build.Remark = _step.Remark;

            if (string.IsNullOrWhiteSpace(_step.SN))
            {
                string sDataTime = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                build.Sn = sDataTime;//将会话的启动时间作为SN
            }
            else
            {
                build.Sn = _step.SN;
            }
            string sTestSn = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            build.TestSn = sTestSn;

            build.StepName = _step.StepFileName;
            build.TestName = _step.TestName;

            build.Creator = _step.Creator;

            // Battery mass goes out both through BTS.ToUInt32 and as a double. When RateTypee is
            // 105 or below it is converted through the MassAh display unit. Above 105 the string
            // is parsed unchanged, and a non-numeric string then throws out of SetCmds.
            if (!string.IsNullOrWhiteSpace(_step.BatteryMass))
            {
                if ((int)_step.RateTypee <= 105)
                {
                    build.BatteryMass = BTS.ToUInt32(SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.MassAh));
                    build.BatteryMassF = SystemUnit.ToDisplayValue(_step.BatteryMass, Unit.UnitIndex.MassAh);
                }
                else
                {
                    build.BatteryMass = BTS.ToUInt32(double.Parse(_step.BatteryMass));
                    build.BatteryMassF = double.Parse(_step.BatteryMass);
                }
            }
            //续测信息
            if (null != _hisContinueChl)
            {
                // Continue-test fields are added only when HisContinueChl is set. ESTestID comes
                // from HisContinueTestID, so that value has to be set together with the channel.
                build.EsDevType = (uint)_hisContinueChl.DevType;
                build.EsDevID = _hisContinueChl.DevID;
                build.EsUnitID = (uint)_hisContinueChl.UnitID;
                build.EsChlID = (uint)_hisContinueChl.ChlID;
                build.ESTestID = _hisContinueTestID;
            }
            //多通道备注信息
            foreach (BarcodeDefine oneChlBarcode in _listBarcode)
            {
                // One entry per scanned barcode. The entry's Creator field carries BdmsBarcode,
                // and its per-channel mass follows the same RateTypee rule as the step-level mass.
                TStartSingleChlInfo.Builder oneChllBuilder = TStartSingleChlInfo.CreateBuilder();
                oneChllBuilder.ChlID = (uint)oneChlBarcode.ChlID;
                oneChllBuilder.Remark = oneChlBarcode.Remark;
                oneChllBuilder.Creator = oneChlBarcode.BdmsBarcode;
                if (!string.IsNullOrWhiteSpace(oneChlBarcode.BatteryMass))
                {
                    if ((int)_step.RateTypee <= 105)
                    {
                        oneChllBuilder.BatteryMassF = DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(oneChlBarcode.BatteryMass, Unit.UnitIndex.MassAh)).Build();
                    }
                    else
                    {
                        oneChllBuilder.BatteryMassF = DoubleValue.CreateBuilder().SetValue(double.Parse(oneChlBarcode.BatteryMass)).Build();
                    }
                }

                build.ChlInfoList.Add(oneChllBuilder.Build());
            }

            build.Guid = ByteString.CopyFrom(_guid);

            LogFile.LogHit(string.Format("发送启动备注信息,GUID:{0},备注信息:{1},批号：{2},测试批号:{3},工步名称:{4},化成名:{5},创建者:{6},比容量质量:{7}", StrChg.BufToStr16(Guid, false), build.Remark, build.Sn, build.TestSn, build.StepName, build.TestName, build.Creator, build.BatteryMass));

            return build.Build();
        }

        /// <summary>
        /// 发送备注信息
        /// </summary>
        protected void SendRemarkInfo()
        {
            // Follows the same exhaust-and-advance rule as the other list phases, continuing to
            // the DBC phase.
            if (_remarkIndex >= _listRemarkCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            PacketPlus oneCmd = _listRemarkCmd[_remarkIndex];
            LogFile.LogHit(string.Format("发送启动备注信息,GUID:{0},分包标识:{1},分包序号:{2}", StrChg.BufToStr16(Guid, false), oneCmd.SubFlagg, oneCmd.SubIndex));
            SendNetWork.SendCmd(oneCmd);
        }

        /// <summary>
        /// 发送工步信息
        /// </summary>
        protected void SendStep()
        {
            // After the last step fragment, falls through to the SIM phase.
            if (_stepIndex >= _listStepCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            PacketPlus onePacket = _listStepCmd[_stepIndex];
            // Only packets that carry a Proto get the step GUID in the log, and that branch casts
            // Proto to TPacketStepData.
            if (onePacket.Proto != null)
            {
                LogFile.LogHit(string.Format("发送工步信息,GUID:{0},分包标识:{1},分包序号:{2},工步GUID:{3}", StrChg.BufToStr16(Guid, false), onePacket.SubFlagg, onePacket.SubIndex, StrChg.BufToStr16((((TPacketStepData)onePacket.Proto).StepGuid).ToArray(), false)));
            }
            else
            {
                LogFile.LogHit(string.Format("发送工步信息,GUID:{0},分包标识:{1},分包序号:{2}", StrChg.BufToStr16(Guid, false), onePacket.SubFlagg, onePacket.SubIndex));
            }

            SendNetWork.SendCmd(onePacket);
        }

        /// <summary>
        /// 发送dbcFile
        /// </summary>
        protected void SendDbc()
        {
            // After the last DBC fragment, or at once when SetSmbusAndDBC added nothing, moves on
            // to the step phase.
            if (_dbcIndex >= _listDbcCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            PacketPlus onePacket = _listDbcCmd[_dbcIndex];
            LogFile.LogHit(string.Format("发送DBC信息,GUID:{0},分包标识:{1},分包序号:{2}", StrChg.BufToStr16(Guid, false), onePacket.SubFlagg, onePacket.SubIndex));
            SendNetWork.SendCmd(onePacket);
        }

        /// <summary>
        /// 发送SIM
        /// </summary>
        protected void SendSim()
        {
            // When the SIM list is empty or finished, continues to the global protection phase.
            if (_simFileIndex >= _listSimCmd.Count)
            {
                NextProgress();
                SendCmd();

                return;
            }

            PacketPlus oneCmd = _listSimCmd[_simFileIndex];
            // Only the first and last SIM packets are logged at Hit level; the packets in between
            // go to the debug log.
            if (_simFileIndex == 0 || _simFileIndex == _listSimCmd.Count - 1)
            {
                LogFile.LogHit(string.Format("发送SIM工步信息,GUID:{0},分包序号:{1},分包总数:{2},SimGuid:{3},BlockIndex:{4},BlockCount:{5},DataCount:{6}",
                StrChg.BufToStr16(_guid, false),
                _simFileIndex, _listSimCmd.Count,
                StrChg.BufToStr16((_listSimCmd[_simFileIndex].Proto as TPacketPutFile).SimGuid.ToByteArray(), false),
                (_listSimCmd[_simFileIndex].Proto as TPacketPutFile).BlockIndex, (_listSimCmd[_simFileIndex].Proto as TPacketPutFile).BlockCount, (_listSimCmd[_simFileIndex].Proto as TPacketPutFile).DataCount));
            }
            else
            {
                LogFile.LogDebug(string.Format("发送SIM工步信息,GUID:{0},分包序号:{1},分包总数:{2},SimGuid:{3},BlockIndex:{4},BlockCount:{5},DataCount:{6}",
                StrChg.BufToStr16(_guid, false),
                _simFileIndex, _listSimCmd.Count,
                StrChg.BufToStr16((_listSimCmd[_simFileIndex].Proto as TPacketPutFile).SimGuid.ToByteArray(), false),
                (_listSimCmd[_simFileIndex].Proto as TPacketPutFile).BlockIndex, (_listSimCmd[_simFileIndex].Proto as TPacketPutFile).BlockCount, (_listSimCmd[_simFileIndex].Proto as TPacketPutFile).DataCount));
            }

            SendNetWork.SendCmd(oneCmd);
        }

        /// <summary>
        /// 启动
        /// </summary>
        private void SendStart()
        {
            // Built fresh on each call from the default instance with only the GUID set, so a
            // resend sends identical content. StartStepID appears only in the log here, since it
            // was already sent in the step packet.
            PacketPlus bufPack = new PacketPlus(517, TPacketStart.DefaultInstance);
            bufPack.DevType = DevType;
            bufPack.DevID = DevID;

            TPacketStart start = (TPacketStart)bufPack.Proto;
            TPacketStart.Builder build = start.ToBuilder();
            build.Guid = ByteString.CopyFrom(_guid);

            bufPack.Proto = build.Build();

            LogFile.LogHit(string.Format("发送启动信息,GUID:{0},起始工步号:{1}", StrChg.BufToStr16(Guid, false), _step.StartStepID));

            SendNetWork.SendCmd(bufPack);
        }

        /// <summary>
        /// 发送全局保护参数
        /// </summary>
        private void SendGlobalPrt()
        {
            // When the step has no global protection, this phase sends nothing itself and goes
            // straight on to Start.
            if (null == this.Step.GlobalPrt)
            {
                NextProgress();
                SendCmd();
                return;
            }
            // Passing bSend = true sets ProcessType to 2 in the packet. Other callers of
            // PackGlobalPrt get 1 by default.
            PacketPlus onePacket = PackGlobalPrt(this.Step.GlobalPrt, this.DevType, this.DevID,true);
            LogFile.LogHit(string.Format("设备{0}-{1}发送全局保护参数", this.DevType, this.DevID));     
            SendNetWork.SendCmd(onePacket);
        }

        /// <summary>
        /// Static; it reads only its arguments. Each optional field is set only when its source is
        /// non-blank (or non-zero, for ZeroRecord) and is left out of the packet otherwise. The
        /// last four fields are always set.
        /// </summary>
        public static PacketPlus PackGlobalPrt(SysGlobalPrt prt,byte devType,ushort devID,bool bSend=false)
        {
            PacketPlus globalPrt = new PacketPlus(548, TPacketGlobalPrt.DefaultInstance);
            TPacketGlobalPrt.Builder build = ((TPacketGlobalPrt)globalPrt.Proto).ToBuilder();
            globalPrt.DevType = devType;
            globalPrt.DevID = devID;

            // Temperatures, voltages and pressures are converted to display values in their own
            // unit before the float cast.
            if(!string.IsNullOrWhiteSpace(prt.FireTempH))
                build.FireTempUpper = FloatValue.CreateBuilder().SetValue((float) SystemUnit.ToDisplayValue(prt.FireTempH, Unit.UnitIndex.Temp)).Build();
            if(!string.IsNullOrWhiteSpace(prt.FireTempL))
                build.FireTempLower = FloatValue.CreateBuilder().SetValue((float) SystemUnit.ToDisplayValue(prt.FireTempL, Unit.UnitIndex.Temp)).Build();
            if(!string.IsNullOrWhiteSpace(prt.FixErrVoltH))
                build.FixErrVoltUpper = FloatValue.CreateBuilder().SetValue((float) SystemUnit.ToDisplayValue(prt.FixErrVoltH, Unit.UnitIndex.Volt)).Build();
            if(!string.IsNullOrWhiteSpace(prt.FixErrVoltL))
                build.FixErrVoltLower = FloatValue.CreateBuilder().SetValue((float) SystemUnit.ToDisplayValue(prt.FixErrVoltL, Unit.UnitIndex.Volt)).Build();
            if (!string.IsNullOrWhiteSpace(prt.FixErrAuxVoltH))
                build.FixErrAuxVoltUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FixErrAuxVoltH, Unit.UnitIndex.Volt)).Build();
            if(!string.IsNullOrWhiteSpace(prt.FixErrAuxVoltL))
                build.FixErrAuxVoltLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FixErrAuxVoltL, Unit.UnitIndex.Volt)).Build();

            // The release-pressure block is sent only when all four of P1, P2, T1 and T2 are
            // present. T1 and T2 are converted in the Current time unit through BTS.ToUInt32.
            if (!string.IsNullOrWhiteSpace(prt.ReleaseP1) && !string.IsNullOrWhiteSpace(prt.ReleaseP2) && 
            !string.IsNullOrWhiteSpace(prt.ReleaseT1) && !string.IsNullOrWhiteSpace(prt.ReleaseT2))
            {
                TReleaseAirPressureTimeOut.Builder bufRelPrecssure = TReleaseAirPressureTimeOut.CreateBuilder();

                bufRelPrecssure.P1 = (float)SystemUnit.ToDisplayValue(prt.ReleaseP1, Unit.UnitIndex.KgfcmSquare);
                bufRelPrecssure.P2 = (float)SystemUnit.ToDisplayValue(prt.ReleaseP2, Unit.UnitIndex.KgfcmSquare);
                bufRelPrecssure.T1 = BTS.ToUInt32(SystemUnit.ToDisplayValue(prt.ReleaseT1, Unit.UnitIndex.Current));
                bufRelPrecssure.T2 = BTS.ToUInt32(SystemUnit.ToDisplayValue(prt.ReleaseT2, Unit.UnitIndex.Current));

                build.ReleaseAirPressureTimeOut = bufRelPrecssure.Build();
            }

            // The idle pressure check needs both values: the pressure, in Kpa, and the lower
            // voltage.
            if (!string.IsNullOrWhiteSpace(prt.PressCheckCnd) && !string.IsNullOrWhiteSpace(prt.PressCheckVoltL))
            {
                TIdleVoltPress.Builder bufIdle = TIdleVoltPress.CreateBuilder();

                bufIdle.Press = (float)SystemUnit.ToDisplayValue(prt.PressCheckCnd, Unit.UnitIndex.Kpa);
                bufIdle.Volt = (float)SystemUnit.ToDisplayValue(prt.PressCheckVoltL, Unit.UnitIndex.Volt);

                build.IdleVoltPress = bufIdle.Build();
            }
            // A ZeroRecord of 0 leaves RecordZeroTime out of the packet instead of sending 0.
            if (0 != prt.ZeroRecord)
            {
                build.RecordZeroTime = UInt32Value.CreateBuilder().SetValue((uint)prt.ZeroRecord).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.CommunicateErrTime))
            {
                build.CommAbnormalTimeout = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.CommunicateErrTime, Unit.UnitIndex.Current)).Build();
            }
            // The fan block needs at least one of the two times. Both are then converted in the
            // Minute unit and cast to uint.
            if (!string.IsNullOrWhiteSpace(prt.FanOpenTime) || !string.IsNullOrWhiteSpace(prt.FanCloseTime))
            {
                TProtoFanCtrl.Builder bufFan = TProtoFanCtrl.CreateBuilder();
                bufFan.OpenTime = (uint)SystemUnit.ToDisplayValue(prt.FanOpenTime, Unit.UnitIndex.Minute);
                bufFan.CloseTime = (uint)SystemUnit.ToDisplayValue(prt.FanCloseTime, Unit.UnitIndex.Minute);
                build.FanCtrl = bufFan.Build();
            }
            // These four values are always present. The booleans and the CC-delay flag are reduced
            // to 0 or 1, so any non-zero IsCCDelaySampling becomes 1.
            build.StepSwitchProtWhenFanAbor = UInt32Value.CreateBuilder().SetValue((uint)prt.PrtWhenPanErr).Build();
            build.StepSwitchCountTimeWhenRecvXwjData = UInt32Value.CreateBuilder().SetValue((uint)(prt.IsRevDataAddTime ?1:0)).Build();
            build.CCDelaySampling = UInt32Value.CreateBuilder().SetValue((uint)(prt.IsCCDelaySampling != 0 ? 1 : 0)).Build();
            build.ProcessType = UInt32Value.CreateBuilder().SetValue((uint)(bSend ? 2 : 1)).Build();

            globalPrt.Proto = build.Build();

            return globalPrt;
        }

        /// <summary>
        /// 启动确认
        /// </summary>
        private void SendStartConfirm()
        {
            // Final phase. Like Start, the packet is built fresh on each call with the GUID and
            // ConfirmTestID, so ConfirmTestID must be set before this phase is reached, or its
            // default 0 is sent.
            PacketPlus bufPack = new PacketPlus(518, TPacketStartConfirm.DefaultInstance);
            bufPack.DevType = DevType;
            bufPack.DevID = DevID;

            TPacketStartConfirm conf = (TPacketStartConfirm)bufPack.Proto;
            TPacketStartConfirm.Builder build = conf.ToBuilder();
            build.Guid = ByteString.CopyFrom(_guid);
            string err = string.Empty;

                build.TestId = _confirmTestID;

            bufPack.Proto = build.Build();

            LogFile.LogHit(string.Format("发送启动确认,GUID:{0},通道:{1},测试ID：{2}",
                StrChg.BufToStr16(Guid, false), err.TrimEnd('、'), _confirmTestID));
            SendNetWork.SendCmd(bufPack);
        }
    }
}
