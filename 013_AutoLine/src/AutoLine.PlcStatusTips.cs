/*
 * Turns PLC status that arrives per device into tips for each fixture. Each handler maps a
 * device-local index to a global fixture number and compares the current PLC data with what it saw
 * last time. For each fixture whose data differs, it calls NotifyPlcChanged, which sends a
 * PLC-level tip and raises FixStatusChanged with that fixture's status. The N2 handler keeps the
 * last status word per fixture in _dicN2PlcStatusLast. The LY 3PT handler keeps a cloned snapshot
 * per device in _dic3PTPlcLast. The MiniCell handler keeps its backup on the device itself in
 * PlcMiniCellBackup.
 */
using Common;
using static Common.Log;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 中位机转来的 PLC 状态 (N2 / MiniCell / LY 3PT): 与上次相比有变化的夹具发提示并通知界面刷新,
    /// 与 OnPlcTFE/OnPlcM2AUCellData 的做法相同
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// N2: 上次的 PLC 状态字 (键: 夹具号)
        /// </summary>
        private readonly Dictionary<int, ushort> _dicN2PlcStatusLast = new Dictionary<int, ushort>();

        /// <summary>
        /// LY 3PT: 上次的 PLC 状态 (键: 设备号)
        /// </summary>
        private readonly Dictionary<ushort, Device.PlcLY3PT> _dic3PTPlcLast = new Dictionary<ushort, Device.PlcLY3PT>();

        /// <summary>
        /// 设备上第 nIndexInDev 个夹具的夹具号 (从 1 起); 超出夹具总数为 0
        /// </summary>
        private int FixIDOfDevIndex(ushort sDevID, int nIndexInDev)
        {
            // Fixtures are numbered consecutively across devices, with a 1-based device number and
            // a 0-based index. For example, with FixCountEachDev = 4, device 2 index 1 gives
            // (2-1)*4+1+1 = 6.
            int nFixID = (sDevID - 1) * _config.FixCountEachDev + nIndexInDev + 1;
            // A number past the fixture list is returned as 0, and the callers stop their loops on
            // 0.
            return nFixID <= _listFistureStatus.Count ? nFixID : 0;
        }

        private void NotifyPlcChanged(int nFixID, string strMsg)
        {
            // The tip is sent even for fixture number 0. Only the UI event needs a real fixture,
            // because it indexes _listFistureStatus with nFixID - 1.
            SendTip(nFixID, Leaver.PLC, strMsg);
            if (nFixID > 0 && FixStatusChanged != null)
            {
                FixStatusChanged(_listFistureStatus[nFixID - 1], EventArgs.Empty);
            }
        }

        /// <summary>
        /// N2: 每个夹具一个状态字 (PlcStatuss[层])
        /// </summary>
        private void OnPlcN2(Device dev)
        {
            if (dev.PlcStatuss == null || dev.PlcStatuss.PlcStatuss == null)
            {
                return;
            }
            // The loop is bounded by both the reported array and the fixtures per device, so extra
            // status words are ignored.
            for (int i = 0; i < dev.PlcStatuss.PlcStatuss.Length && i < _config.FixCountEachDev; i++)
            {
                int nFixID = FixIDOfDevIndex(dev.DevID, i);
                if (nFixID == 0)
                {
                    break;
                }
                ushort value = dev.PlcStatuss.PlcStatuss[i];
                ushort last;
                // A missing entry means there was no earlier report, so the first value for a
                // fixture is always announced.
                if (_dicN2PlcStatusLast.TryGetValue(nFixID, out last) && last == value)
                {
                    continue;
                }
                // The value is stored before notifying, so the same word is not announced again on
                // the next call.
                _dicN2PlcStatusLast[nFixID] = value;
                // The status word is shown as four uppercase hex digits, e.g. 10 becomes 0x000A.
                NotifyPlcChanged(nFixID, string.Format("{0}{1} PLC 0x{2:X4}", Common.Resource.Resource.device, dev.DevID, value));
            }
        }

        /// <summary>
        /// MiniCell: 与设备的 PlcMiniCellBackup 比较, 比较后备份
        /// </summary>
        private void OnPlcMiniCellData(Device dev)
        {
            if (dev.PlcMiniCellStatus == null)
            {
                return;
            }
            Device.PlcBase now = dev.PlcMiniCellStatus;
            // 一个设备多个工装: 设备上的各工装; 否则设备所属的工装, 状态字为它在 PLC 中的序号 (同 GetProgressCnd)
            for (int i = 0; i < (_config.OneZwjSomeFix ? _config.FixCountEachDev : 1); i++)
            {
                // With several fixtures on one device, index i goes through FixIDOfDevIndex.
                // Otherwise the loop runs once, and GetFixID's result plus one is used as the
                // 1-based fixture number.
                int nFixID = _config.OneZwjSomeFix ? FixIDOfDevIndex(dev.DevID, i) : _config.GetFixID(dev.DevID) + 1;
                if (nFixID == 0 || nFixID > _listFistureStatus.Count)
                {
                    break;
                }
                // This is the position compared inside the PLC data. It is the loop index for
                // multi-fixture devices, otherwise the fixture's slot in its PLC. For example,
                // fixture 7 with FixCountEachPlc = 4 gives (7-1)%4 = 2.
                int nIndex = _config.OneZwjSomeFix ? i : (nFixID - 1) % _config.FixCountEachPlc;
                // A device without a backup yet counts as changed for every fixture.
                if (dev.PlcMiniCellBackup != null && now.Equal((Device.PlcBase)dev.PlcMiniCellBackup, nIndex))
                {
                    continue;
                }
                NotifyPlcChanged(nFixID, string.Format("{0}{1} {2}", Common.Resource.Resource.device, dev.DevID, dev.PlcMiniCellStatus.ConnectStatusStr));
            }
            // The backup is created on first use and refreshed only after the loop, so the next
            // call compares against this call's data.
            if (dev.PlcMiniCellBackup == null)
            {
                dev.PlcMiniCellBackup = new Device.PlcMiniCell();
            }
            ((Device.PlcBase)dev.PlcMiniCellBackup).Clone(now);
        }

        /// <summary>
        /// LY 3PT: 每个工装一项 (Plc3PT.ListStatus), 与上次的备份比较
        /// </summary>
        private void OnPlc3PT(Device dev)
        {
            if (dev.Plc3PT == null)
            {
                return;
            }
            Device.PlcLY3PT last;
            // last stays null for a device seen for the first time, and then every fixture of it
            // is announced.
            _dic3PTPlcLast.TryGetValue(dev.DevID, out last);
            for (int i = 0; i < dev.Plc3PT.ListStatus.Count; i++)
            {
                int nFixID = FixIDOfDevIndex(dev.DevID, i);
                if (nFixID == 0)
                {
                    break;
                }
                // If the status list grew since last time, the new positions have no old entry and
                // count as changed. -1 is passed as Equal's index argument.
                if (last != null && i < last.ListStatus.Count && dev.Plc3PT.ListStatus[i].Equal(last.ListStatus[i], -1))
                {
                    continue;
                }
                NotifyPlcChanged(nFixID, string.Format("{0}{1} {2}", Common.Resource.Resource.device, dev.DevID, dev.Plc3PT.ConnectStatusStr));
            }
            // A new object is filled by Clone and stored under the device number, replacing the
            // previous snapshot.
            Device.PlcLY3PT copy = new Device.PlcLY3PT();
            copy.Clone(dev.Plc3PT);
            _dic3PTPlcLast[dev.DevID] = copy;
        }
    }
}
