/*
 * Covers library parts used by the auto-line window. These are saving and loading the Plus
 * view-item lists of the line config, moving lower-unit upgrade rows into an XwjUpdate for one
 * fixture, choosing status and merge column sets by PLC type, and per-slot MiniCell status values.
 * The config test writes a file named with a fresh GUID and deletes it in finally, so a failed
 * assertion leaves no file behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Upgrade;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Library pieces the auto-line window (006 MiniCell352) uses: the Plus view items kept in the
    /// line config, the split of a lower-unit upgrade task per fixture, the Plus status header.
    /// </summary>
    public class MiniCellLibraryPartsTests
    {
        [Fact]
        public void LinePlusViewItemsSaveAndLoad_AndStayUnsetWhenNotStored()
        {
            string name = "Test" + Guid.NewGuid().ToString("N");
            AutoLinePlusConfig.AutoLineConfigPlus plus = new AutoLinePlusConfig.AutoLineConfigPlus();
            plus.listMainOutShowItem = new List<AutoLinePlusConfig.MainOutShowItem> { AutoLinePlusConfig.MainOutShowItem.MES, AutoLinePlusConfig.MainOutShowItem.CGQINFO };
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus.SaveConfig(plus, name);
                AutoLinePlusConfig.AutoLineConfigPlus back = AutoLinePlusConfig.AutoLineConfigPlus.LoadConfig(name);

                Assert.Equal(plus.listMainOutShowItem, back.listMainOutShowItem);
                // A list that was never set is expected to load back as null, not as an empty
                // list.
                Assert.Null(back.listBottomRightButtonItem);
            }
            finally
            {
                File.Delete(Path.Combine(Common.BTS.ConfigDir(), name + "AutoLineConfigPlus.iconf"));
            }
        }

        [Fact]
        public void SplitTaskTakesEachBoardOnce_AndReportsItsFixture()
        {
            XwjUpdate from = new XwjUpdate(null, DevType.type.None, new List<ushort>(), null);
            XwjUpdate to = new XwjUpdate(null, DevType.type.None, new List<ushort>(), null) { FixID = 4 };
            List<UpdateXwjStatus> rows = new List<UpdateXwjStatus>
            {
                new UpdateXwjStatus { DevID = 2, XwjID = 1, Index = 7 },
                new UpdateXwjStatus { DevID = 2, XwjID = 3, Index = 9 },
            };
            from.ListXwjInfo.AddRange(rows);
            List<EventUpgradeResult> results = new List<EventUpgradeResult>();
            to.OnUpgradeResult += (s, e) => results.Add(e);

            to.AddRows(rows);
            // This row repeats DevID 2 / XwjID 3; the assertions expect it to be ignored, so each
            // board appears once.
            to.AddRows(new List<UpdateXwjStatus> { new UpdateXwjStatus { DevID = 2, XwjID = 3 } });
            to.SendUpgradeResult(true, string.Empty);

            Assert.Equal(new[] { 1, 3 }, to.ListXwjInfo.Select(p => p.XwjID).ToArray());
            // The receiving task renumbers Index from 1 in insertion order, replacing the 7 and 9
            // of the source rows.
            Assert.Equal(new[] { 1, 2 }, to.ListXwjInfo.Select(p => p.Index).ToArray());
            Assert.Equal(4, results.Single().FixID);
        }

        [Fact]
        public void PlusStatusHeader_M2AuHasItsOwnColumns_OtherTypesKeepTheirsAndMergeAsTheLine()
        {
            PlcStatus.type[] mine = new PlcStatus.type[] { PlcStatus.type.CtrlType };
            PlcStatus.type[] status = mine;
            PlcStatus.type[] merge = null;

            FixStatusMenuHead.GetStatusAndmergeStatus(Device.PlcType.plc112h, ref status, ref merge);
            // For plc112h the array passed in comes back as the same instance, and only merge is
            // filled, with the auto-line merge set.
            Assert.Same(mine, status);
            Assert.Same(PlcStatus.MergeAutoLineStatus, merge);

            FixStatusMenuHead.GetStatusAndmergeStatus(Device.PlcType.plcM2AU, ref status, ref merge);
            Assert.Same(PlcStatus.AllM2AuStatus, status);
            Assert.Same(PlcStatus.MergeM6RStatus, merge);
        }

        [Fact]
        public void MiniCellSlotStatusBitsFollowTheFirstSlot()
        {
            Device.PlcMiniCell plc = new Device.PlcMiniCell();

            // Slot values are offsets from the first slot's member: slot 2 gives FORM_STATUS + 2,
            // and GetMove2(1) gives Move3.
            Assert.Equal(Device.PlcMiniCell.type.FORM_STATUS + 2, plc.GetFormStatus(2));
            Assert.Equal(Device.PlcMiniCell.type.Move3, plc.GetMove2(1));
        }
    }
}
