// Stand-in for the middle-machine (中位机) device server: the devices and channels it keeps, and a
// plain run of a started step list (voltage, current, capacity, energy and step time change each tick).
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using SELNEVEX;

namespace DeviceServer
{
    public class SimChannel
    {
        public int ChlID;
        /// <summary>the channel's current range in A: the device info's charge/discharge range, in the live data as mA</summary>
        public const float CurRangeA = 10f;
        public WorkType.type Status = WorkType.type.Idle;
        public List<TStepInfo> Steps = new List<TStepInfo>();
        public int StepIndex;
        public uint TestID;
        public uint Cycle;
        public float Voltage = 3.0f;
        public float Current;
        public float ChgCap, DchgCap, ChgEng, DchgEng;
        /// <summary>step and total run time in ms</summary>
        public ulong StepTime, TotalTime;
        public bool Locked;
        public string Barcode = string.Empty;
        /// <summary>the started list's global protection (TPacketStepData.GlobalProtect), null when none</summary>
        public TProtoStepProtect GlobalPrt;
        /// <summary>protection code sent as the live data's LogInfo (0: none)</summary>
        public uint PrtCode;
        /// <summary>sound/light alarm state (the live data's VoiceLightState): on with a protection, off by the alarm reset</summary>
        public int VoiceLight;
        /// <summary>
        /// the reserve pause point (预约暂停) until the run reaches it: cycle as the client shows it (Cycle + 1)
        /// and step, ReservePause.INVALID_CYCLE / INVALID_STEP for the one not given; null: none
        /// </summary>
        public TProtoStepReserve Reserve;
        /// <summary>the reserve pause's time-out as the client set it</summary>
        public uint ReserveTimeOut;
        int _loopCount;
        bool _tripReported;

        public uint StepID { get { return StepIndex < Steps.Count ? Steps[StepIndex].StepID : 0; } }

        public TStepType CurStepType { get { return StepIndex < Steps.Count ? Steps[StepIndex].StepType : default(TStepType); } }

        /// <summary>Starts the step list at the step whose StepID is startStepID (the first one if none).</summary>
        public void Start(List<TStepInfo> steps, uint startStepID, uint testID, TProtoStepProtect globalPrt = null)
        {
            Steps = steps;
            GlobalPrt = globalPrt;
            PrtCode = 0;
            TestID = testID;
            StepIndex = Math.Max(0, steps.FindIndex(s => s.StepID == startStepID));
            Cycle = 0;                           // the device counts cycles from 0 (the client shows Cycle + 1)
            _loopCount = 0;
            ChgCap = DchgCap = ChgEng = DchgEng = 0;
            StepTime = TotalTime = 0;
            Reserve = null;
            Status = steps.Count > 0 ? WorkType.type.START : WorkType.type.Finish;
        }

        public void Stop() { if (Running || Status == WorkType.type.Pause) { Status = WorkType.type.Stop; Current = 0; Reserve = null; } }

        public void Pause() { if (Running) { Status = WorkType.type.Pause; Current = 0; } }

        public void Resume() { if (Status == WorkType.type.Pause || Status == WorkType.type.Stop || Status == WorkType.type.Protect) { Status = WorkType.type.START; PrtCode = 0; } }

        /// <summary>Hands a paused/stopped test (steps, position, counters) to the channel to; this one is idle again.</summary>
        public void MoveTo(SimChannel to)
        {
            to.Steps = Steps; to.StepIndex = StepIndex; to.TestID = TestID; to.Cycle = Cycle; to._loopCount = _loopCount;
            to.ChgCap = ChgCap; to.DchgCap = DchgCap; to.ChgEng = ChgEng; to.DchgEng = DchgEng;
            to.StepTime = StepTime; to.TotalTime = TotalTime; to.GlobalPrt = GlobalPrt; to.Barcode = Barcode; to.Status = Status;
            Steps = new List<TStepInfo>();
            StepIndex = 0;
            TestID = 0;
            Status = WorkType.type.Idle;
        }

        /// <summary>Goes on at the step whose StepID is stepNo; false when there is none.</summary>
        public bool Jump(uint stepNo)
        {
            int idx = Steps.FindIndex(s => s.StepID == stepNo);
            if (idx < 0)
                return false;
            StepIndex = idx;
            StepTime = 0;
            return true;
        }

        public bool Running { get { return Status == WorkType.type.START; } }

        /// <summary>Runs the current step for the given seconds and moves on when its cut-off is reached.</summary>
        public void Tick(double seconds)
        {
            if (!Running)
            {
                Current = 0;
                return;
            }
            if (StepIndex >= Steps.Count)
            {
                Finish();
                return;
            }
            TStepInfo step = Steps[StepIndex];
            var type = (Common.StepType.type)(int)step.StepType;
            string name = type.ToString().ToLower();
            if (name == "end" || name.Contains("stepend") || name.Contains("typeend"))
            {
                Finish();
                return;
            }
            if (type == Common.StepType.type.cycleEnd)
            {
                // loop back to the cycle start step until the loop count is reached
                uint loops = step.HasStepSet ? step.StepSet.CycleLoopCnt : 0;
                if (++_loopCount < loops && Jump(step.StepSet.CycleStartNo))
                {
                    Cycle++;
                    StepBegins();
                    return;
                }
                _loopCount = 0;
                NextStep();
                return;
            }

            int sign = Common.StepType.IsCharge(type) ? 1 : Common.StepType.IsDisCharge(type) ? -1 : 0;
            float set = step.HasStepSet && step.StepSet.HasCurrent ? Math.Abs(step.StepSet.Current.Value) : 1f;
            Current = sign * set;
            Voltage = Math.Max(2.0f, Math.Min(4.5f, Voltage + (float)(sign * 0.01 * seconds)));
            double ah = Math.Abs(Current) * seconds / 3600.0;
            if (sign > 0) { ChgCap += (float)ah; ChgEng += (float)(ah * Voltage); }
            if (sign < 0) { DchgCap += (float)ah; DchgEng += (float)(ah * Voltage); }
            ulong ms = (ulong)(seconds * 1000);
            StepTime += ms;
            TotalTime += ms;

            // voltage outside the step's or the list's protection limits: the channel stops protected
            if (VoltTripped(step.HasStepProtect ? step.StepProtect : null) || VoltTripped(GlobalPrt))
            {
                PrtCode = VoltPrtCode;
                VoiceLight = 1;
                _tripReported = false;
                Status = WorkType.type.Protect;
                Current = 0;
                return;
            }

            if (step.HasStepCut)
            {
                TProtoStepCutoff cut = step.StepCut;
                // the cut-off time comes in s (ProtoStep.EncodeCutoff), the step time runs in ms
                bool end = cut.HasTime && cut.Time.Value > 0 && StepTime >= cut.Time.Value * 1000;
                if (cut.HasVoltage && cut.Voltage.Value > 0)
                    end |= (sign > 0 && Voltage >= cut.Voltage.Value) || (sign < 0 && Voltage <= cut.Voltage.Value);
                if (end)
                    NextStep();
            }
        }

        /// <summary>the stand-in's log code for a voltage protection (LogInfo of the live data)</summary>
        public const uint VoltPrtCode = 0x0101;

        bool VoltTripped(TProtoStepProtect prt)
        {
            return prt != null && ((prt.HasVolUpper && prt.VolUpper.Value > 0 && Voltage > prt.VolUpper.Value)
                || (prt.HasVolLower && prt.VolLower.Value > 0 && Voltage < prt.VolLower.Value));
        }

        void NextStep()
        {
            StepIndex++;
            StepTime = 0;
            if (StepIndex >= Steps.Count)
                Finish();
            else
                StepBegins();
        }

        /// <summary>a step begins: at the reserve point (its step, in its cycle) the channel pauses and the point is dropped</summary>
        void StepBegins()
        {
            if (Reserve == null || (Reserve.StepNo != ReservePause.INVALID_STEP && Reserve.StepNo != StepID)
                || (Reserve.CycleNo != ReservePause.INVALID_CYCLE && Reserve.CycleNo != Cycle + 1))
                return;
            Reserve = null;
            Pause();
        }

        void Finish()
        {
            Status = WorkType.type.Finish;
            Current = 0;
            Reserve = null;
        }

        public TProtoOneRt ToRt()
        {
            var main = TProtoMainRt.CreateBuilder();
            main.ChStatus = (uint)Status;
            main.CurRange = SystemUnit.GetZwjCurrRange(CurRangeA);
            main.LogInfo = PrtCode;
            main.VoiceLightState = VoiceLight;
            if (PrtCode != 0 && !_tripReported)
            {
                // the frame that brings the code still carries the step's working mode: the client
                // reports a protection of a channel that was working in CC/CV (Client.CheckChlPrtected)
                main.ChStatus = (uint)WorkType.type.CC;
                _tripReported = true;
            }
            main.StepType = CurStepType;
            main.StepNoList.Add(StepID);
            main.CycleNo = Cycle;
            if (Reserve != null)
            {
                // a reserve point to come: type 1, the step or cycle not given as 0xFFFF / 0xFFFFFFFF
                main.ReserveType = 1;
                main.ReserveStepNo = Reserve.StepNo == ReservePause.INVALID_STEP ? 0xFFFF : (int)Reserve.StepNo;
                main.ReserveCycle = Reserve.CycleNo == ReservePause.INVALID_CYCLE ? uint.MaxValue : Reserve.CycleNo;
            }
            main.StepRunTime = StepTime;
            main.TotolRunTime = TotalTime;
            main.Voltage = Voltage;
            main.Current = Current;
            main.ChgCap = ChgCap;
            main.DchgCap = DchgCap;
            main.ChgEnergy = ChgEng;
            main.DchgEEnergy = DchgEng;
            return TProtoOneRt.CreateBuilder().SetChNo((uint)ChlID).SetMainRt(main.Build()).Build();
        }
    }

    public class SimDevice
    {
        public byte DevType;
        public ushort DevID;
        public string Remark = string.Empty;
        public string IP;
        public List<SimChannel> Channels = new List<SimChannel>();
        /// <summary>the line's PLC behind the device (Plc.cs)</summary>
        public readonly Plc Plc;

        public SimDevice(DeviceSetting setting)
        {
            Plc = new Plc(setting);
            DevType = setting.DevType;
            DevID = setting.DevID;
            IP = setting.IP;
            for (int i = 1; i <= setting.Channels; i++)
                Channels.Add(new SimChannel { ChlID = i });
        }

        public SimChannel Chl(uint chNo)
        {
            return Channels.FirstOrDefault(c => c.ChlID == chNo);
        }
    }
}
