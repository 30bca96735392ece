/*
 * Sends command 0x1001 with realtime channel data: Encode writes the command, the IP value and
 * ChnlNums, then the raw packed bytes of each StructRealTimeData in ListRetMes. Decode reads
 * nothing, and ChnlNums is written as set rather than counted from the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Common;
namespace NetworkBase
{
    /// <summary>
    /// Sequential layout with Pack = 1 puts fields on the wire in declaration order with no
    /// padding, so reordering, adding or retyping a field changes every record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StructRealTimeData
    {
        public Int16 ChnlIndex;
        public Int32 Status;

        public double StartTime;
        public double TimeCost;

        public double TotalTime;
        public Int32 CircleIndex;
        public Int32 FlowIndex;
        public Int32 StepIndex;
        public Int32 StepName;
        public double FlowBatteriesVol;
        public double Current;
        public double FlowBatteriesTem;
        public double Capacity;
        public double Energy;
        public double InterResis;
        public Int64 ACWaring;
        public Int64 DCWaring;
        public double CircleChargeCap;
        public double CircleDisChargeCap;
        public double CircleChargeEnergy;
        public double CircleDisChargeEnergy;
        public Int32 RealTimeStatus;

        /// <summary>
        /// The fixed array sizes are part of the record size, so FlowGuid and ParaList need arrays
        /// of at least those lengths before StructToBytes runs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] FlowGuid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public char[] ParaList;

    };
    public class PacketRealtimeData : PacketFC
    {
        protected int _ip;
        public int Ip
        {
            set { _ip = value; }
            get { return _ip; }
        }

        protected Int16 _chnlNums;
        public Int16 ChnlNums
        {
            set { _chnlNums = value; }
            get { return _chnlNums; }
        }

        protected List<StructRealTimeData> _listRetMes = new List<StructRealTimeData>();
        public List<StructRealTimeData> ListRetMes
        {
            set { _listRetMes = value; }
            get { return _listRetMes; }
        }
        public PacketRealtimeData()
            : base()
        {
            this._cmd = 0x1001;
        }
        //解码
        public override void Decode(List<byte> data)
        {
        }

        //编码
        public override void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, this._cmd, false);
            EncodeDecodeBase.EncodeValue(data, this._ip, true);
            // The caller must keep ChnlNums equal to ListRetMes.Count, since the receiver has no
            // other way to know how many records follow.
            EncodeDecodeBase.EncodeValue(data, this.ChnlNums, false);
            foreach (var item in _listRetMes)
            {
                data.AddRange(Common.StructChange.StructToBytes(item));
            }
        }
    }
}
