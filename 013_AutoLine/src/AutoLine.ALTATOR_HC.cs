/*
 * Takes the finish word and the three channel-status words for one fixture from the second PLC
 * block into a signal dictionary. JudgHC_PLCStatus compares that dictionary with the snapshot in
 * fix.DicHCPlcStatus, OutPutALTATORPlcStatus renders it as a tip line, and UpdateDGJSPLCStatus
 * stores it as the new snapshot. Both the comparison and the snapshot key through
 * ALTATORToPlcType, so a change is only seen if the comparison runs before the update overwrites
 * the snapshot.
 */
using System;
using System.Collections.Generic;
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        // PLC与化成上下料线体: 第二块 (D80..D90) 的完成与通道状态, 状态比较/输出/保存

        /// <summary>
        /// 从第二块读到的 11 个字中取本夹具的完成信号与通道状态
        /// </summary>
        // The second block has the first block's layout (GetALTATOR_PLC): the word at the fixture ID is its
        // finish flag, and the fixture pair's three-word block from word 5 holds the channel states.
        private void GetFinishAndStatus(FixtureStatus fix, Dictionary<ALTATORSinalName, List<short>> Data, short[] pBuf)
        {
            try
            {
                // Integer division gives each pair of fixture numbers a three-word group. Fixture
                // 1: (1/2)*3 = 0, words 5..7. Fixture 2: (2/2)*3 = 3, words 8..10.
                int index_opera = (fix.FixtureID / 2) * 3;
                // Finish is stored before ChlStatus, so if a later index is outside pBuf, the
                // caught exception leaves Finish already filled.
                Data[ALTATORSinalName.Finish] = new List<short> { pBuf[fix.FixtureID] };
                Data[ALTATORSinalName.ChlStatus] = new List<short> { pBuf[index_opera + 5], pBuf[index_opera + 6], pBuf[index_opera + 7] };
            }
            catch (Exception e)
            {
                LogFile.LogErr("GetFinishAndStatus()" + e.ToString());
            }
        }

        // 界面显示用的状态 (MiniCell DG_SJ* 列) 与线体信号的对应
        private static PlcStatus.type ALTATORToPlcType(ALTATORSinalName name)
        {
            switch (name)
            {
                case ALTATORSinalName.Auto: return PlcStatus.type.DG_SJAuto;
                case ALTATORSinalName.HaveMaterial: return PlcStatus.type.DG_SJHaveMaterial;
                case ALTATORSinalName.Req: return PlcStatus.type.DG_SJReq;
                case ALTATORSinalName.Move: return PlcStatus.type.DG_SJMove;
                case ALTATORSinalName.Finish: return PlcStatus.type.DG_SJFinish;
                // ChlStatus and any other signal without its own case map to DG_SJChlStatus.
                default: return PlcStatus.type.DG_SJChlStatus;
            }
        }

        /// <summary>
        /// 判断当前状态是否与夹具保存的旧状态相同 (相同返回 true, 不同则调用者输出状态)
        /// </summary>
        // As JudgeWH_LT_AutoFixStatusChanged (AutoLine.WH_LT_AutoPlc): an empty stored status counts as changed.
        private bool JudgHC_PLCStatus(FixtureStatus fix, Dictionary<ALTATORSinalName, List<short>> data)
        {
            // A null or empty snapshot returns false, so the first reading after start always
            // counts as a change.
            if (fix.DicHCPlcStatus == null || fix.DicHCPlcStatus.Count == 0)
            {
                return false;
            }
            // Only keys present in the new data are compared; extra stored keys are ignored.
            foreach (KeyValuePair<ALTATORSinalName, List<short>> item in data)
            {
                List<short> old;
                // A key missing from the snapshot, or a list of a different length, counts as a
                // change.
                if (!fix.DicHCPlcStatus.TryGetValue(ALTATORToPlcType(item.Key), out old) || old.Count != item.Value.Count)
                {
                    return false;
                }
                for (int i = 0; i < old.Count; i++)
                {
                    if (old[i] != item.Value[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // 输出 PLC 状态内容 (同 OutPutWH_LT_AutoPlcStatus)
        private void OutPutALTATORPlcStatus(Dictionary<ALTATORSinalName, List<short>> data, int fixId)
        {
            string s = string.Empty;
            foreach (KeyValuePair<ALTATORSinalName, List<short>> item in data)
            {
                // A signal is on only if its first word is exactly 1; an empty list or any other
                // value reads as off.
                bool on = item.Value.Count > 0 && item.Value[0] == 1;
                switch (item.Key)
                {
                    case ALTATORSinalName.Auto: s += on ? Common.Resource.Resource.Automatic : Common.Resource.Resource.Manual; break;
                    case ALTATORSinalName.HaveMaterial: s += on ? Common.Resource.Resource.Materials : Common.Resource.Resource.NoMaterial; break;
                    case ALTATORSinalName.Req: s += on ? Common.Resource.Resource.HaveRequest : Common.Resource.Resource.NoRequest; break;
                    case ALTATORSinalName.Finish: s += on ? Common.Resource.Resource.finish : Common.Resource.Resource.Unfinished; break;
                    // ChlStatus prints its raw words, e.g. "ChlStatus:1,0,2".
                    default: s += string.Format("{0}:{1}", item.Key, string.Join(",", item.Value)); break;
                }
                s += " ";
            }
            SendTip(fixId, Leaver.MCU, s);
        }

        // 保存到夹具, 供界面 (MiniCell DG_SJ* 列) 显示
        private void UpdateDGJSPLCStatus(FixtureStatus fix, Dictionary<ALTATORSinalName, List<short>> data)
        {
            try
            {
                foreach (KeyValuePair<ALTATORSinalName, List<short>> item in data)
                {
                    // The list is copied so that later changes to the caller's lists do not alter
                    // the stored snapshot. A null DicHCPlcStatus throws and is only logged.
                    fix.DicHCPlcStatus[ALTATORToPlcType(item.Key)] = new List<short>(item.Value);
                }
            }
            catch (Exception er)
            {
                LogFile.LogErr($"Fix:{fix.FixtureID} UpdateDGJSPLCStatus:{er}");
            }
        }
    }
}
