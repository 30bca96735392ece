/*
 * Holds a reserved pause as a list of cycle/step positions plus a timeout and a preset-time flag,
 * and packs it into or reads it from a byte list. Encode appends a 6-byte header and then 8 bytes
 * per position. Decode reads the same layout starting at a running index, so the caller can go on
 * to read further fields from the same buffer.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 预约暂停: 在指定循环/工步暂停, 可带超时时间; PreTime为预设时间暂停
    /// 旧协议把它编码进ProtocReserveStop82.ReserveStopBuf, Plus协议只取第一项
    /// </summary>
    public class ReservePause
    {
        /// <summary>
        /// 操作类型, 旧协议按数值下发(ReserveStopOpType): 1设置, 2取消, 3中止预设时间暂停;
        /// Plus协议只分设置(1)和其他(2)
        /// </summary>
        public enum Action
        {
            /// <summary>
            /// Several names share one value, so compare by value; Enum.ToString on 1 or 2 may
            /// return any of that value's names.
            /// </summary>
            设置预约暂停 = 1,
            Set = 1,
            Add = 1,
            Clear = 2,
            Del = 2,
            ABORT = 3,
        }

        /// <summary>
        /// 暂停位置: 循环号、工步号; 0xFFFFFFFE/0xFFFE表示不按循环/工步暂停(界面上的-1)
        /// </summary>
        public class ReservePauseStepOrCycle
        {
            /// <summary>
            /// New positions start as "no pause here"; CycleIDStr then shows 4294967294 and
            /// StepIDStr shows 65534.
            /// </summary>
            public uint CycleID = INVALID_CYCLE;
            public uint StepID = INVALID_STEP;

            public string CycleIDStr
            {
                get { return CycleID.ToString(); }
                // After trimming, only digits that fit in uint are accepted; "-1" or blank text
                // throws, and null throws on Trim.
                set { CycleID = uint.Parse(value.Trim()); }
            }

            public string StepIDStr
            {
                get { return StepID.ToString(); }
                set { StepID = uint.Parse(value.Trim()); }
            }

            /// <summary>显示用循环号</summary>
            public string CycleIDDisplay
            {
                get { return CycleIDStr; }
            }
        }

        public const uint INVALID_CYCLE = 0xFFFFFFFE;
        public const uint INVALID_STEP = 0xFFFE;

        public List<ReservePauseStepOrCycle> ListReserveStepOrCycle = new List<ReservePauseStepOrCycle>();

        /// <summary>超时时间, 0为不超时</summary>
        public uint TimeOut;

        /// <summary>预设时间暂停</summary>
        public bool PreTime;

        public bool HaveTimeOut
        {
            get { return TimeOut != 0; }
        }

        /// <summary>
        /// 编码: PreTime(1) TimeOut(4) 个数(1) {CycleID(4) StepID(4)}..., 小端
        /// </summary>
        public void Encode(List<byte> data)
        {
            // Example: PreTime true, TimeOut 60 and one position with cycle 2, step 5 give 14
            // bytes on a little-endian machine: 01, 3C 00 00 00, 01, 02 00 00 00, 05 00 00 00.
            data.Add((byte)(PreTime ? 1 : 0));
            data.AddRange(BitConverter.GetBytes(TimeOut));
            // The count is a single byte, so positions past the 255th are not written.
            int nCount = Math.Min(ListReserveStepOrCycle.Count, byte.MaxValue);
            data.Add((byte)nCount);
            for (int i = 0; i < nCount; i++)
            {
                data.AddRange(BitConverter.GetBytes(ListReserveStepOrCycle[i].CycleID));
                // StepID is written as 4 bytes even though its invalid marker fits in 2.
                data.AddRange(BitConverter.GetBytes(ListReserveStepOrCycle[i].StepID));
            }
        }

        /// <summary>
        /// 解码Encode的格式, nIndex前移; 数据不足时返回false, 已解出的项保留
        /// </summary>
        public bool Decode(List<byte> data, ref int nIndex)
        {
            ListReserveStepOrCycle.Clear();
            // The six header bytes are the flag, the 4-byte timeout and the count. The list is
            // emptied first, so a failed call keeps no positions from an earlier decode.
            if (data == null || data.Count < nIndex + 6)
            {
                return false;
            }
            // Copies the whole list into an array so BitConverter can read from it.
            byte[] buf = data.ToArray();
            PreTime = buf[nIndex] != 0;
            TimeOut = BitConverter.ToUInt32(buf, nIndex + 1);
            int nCount = buf[nIndex + 5];
            nIndex += 6;
            for (int i = 0; i < nCount; i++)
            {
                // Each position needs 8 more bytes; for example, count 2 read from index 0 needs
                // 22 bytes in all.
                if (buf.Length < nIndex + 8)
                {
                    return false;
                }
                ReservePauseStepOrCycle item = new ReservePauseStepOrCycle();
                item.CycleID = BitConverter.ToUInt32(buf, nIndex);
                item.StepID = BitConverter.ToUInt32(buf, nIndex + 4);
                ListReserveStepOrCycle.Add(item);
                nIndex += 8;
            }
            // nIndex now points just past the last position.
            return true;
        }
    }
}
