/*
 * Exercises the Common pieces behind the channel context menu. Permission bytes are built as a
 * 512-bit BitArray and checked with UserManager.Allow. Window sizes are stored and read by key
 * through BTSAuto. The start item's enablement is checked on a package line whose fixture reports
 * Free. The mapped state of a MapNodeChl is checked last. The size test uses a fresh GUID key, and
 * the fixture test swaps the static LookForFixStatus delegate and restores it in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// What the channel context menu relies on in Common: permission bits, remembered window sizes,
    /// the channel-map node.
    /// </summary>
    public class RightMenuTests
    {
        /// <summary>
        /// BitArray.CopyTo packs bit i into byte i/8 at bit i%8, lowest bit first. A type of value
        /// 10, for example, sets 0x04 in byte 1. The 512 bits fill the 64 bytes exactly, and a
        /// value of 512 or more would throw in Set.
        /// </summary>
        private static byte[] Popedom(params UserManager.type[] granted)
        {
            BitArray bits = new BitArray(512);
            foreach (UserManager.type t in granted)
            {
                bits.Set((int)t, true);
            }
            byte[] bytes = new byte[64];
            bits.CopyTo(bytes, 0);
            return bytes;
        }

        [Fact]
        public void PermissionFollowsTheBitOfTheAction()
        {
            byte[] popedom = Popedom(UserManager.type.Jump);
            Assert.True(UserManager.Allow(false, popedom, UserManager.type.Jump));
            Assert.False(UserManager.Allow(false, popedom, UserManager.type.StopSingle));
        }

        [Fact]
        public void AdminHasEveryRightAndAdminOnlyActionsNeedAdmin()
        {
            byte[] none = new byte[64];
            // An admin is allowed an action even with no bit set.
            Assert.True(UserManager.Allow(true, none, UserManager.type.StopSingle));
            // The Admin action is refused to a non-admin, even one holding another bit.
            Assert.False(UserManager.Allow(false, Popedom(UserManager.type.Jump), UserManager.type.Admin));
            Assert.True(UserManager.Allow(false, none, UserManager.type.undefine));
            // A null permission array refuses the action.
            Assert.False(UserManager.Allow(false, null, UserManager.type.Jump));
        }

        [Fact]
        public void WindowSizeIsRememberedAndFallsBackToTheDefault()
        {
            // A GUID makes the key unique, so no value stored earlier can be read back.
            string key = "RightMenuTestsSize" + Guid.NewGuid().ToString("N");
            Assert.Equal(new Size(1096, 639), BTSAuto.ReadSize(key, "1096, 639"));
            // An empty default text gives Size.Empty when nothing is stored.
            Assert.True(BTSAuto.ReadSize(key, "").IsEmpty);
            BTSAuto.WriteSize(key, new Size(900, 450));
            Assert.Equal(new Size(900, 450), BTSAuto.ReadSize(key, "1096, 639"));
            BTSAuto.Write(key, null);
        }

        [Fact]
        public void FixtureStepStartOfAPackageLineWaitsForTheFixturesCollection()
        {
            SysConfigParam cfg = new SysConfigParam();
            cfg.sysSet.StartModee = SystemSet.StartMode.LorviNo_Package;
            ChlViewRightMenu.DelegateLookForFixStatus saved = ChlViewRightMenu.LookForFixStatus;
            // The stub reports every channel's fixture as Free.
            ChlViewRightMenu.LookForFixStatus = chl => new AutoLine.FixtureStatus { Progres = AutoLine.FixtureStatus.Progress.Free };
            try
            {
                using (ToolStripMenuItem item = new ToolStripMenuItem())
                {
                    // The array follows OnMenuMBStartOpening's parameter order. The item is last,
                    // and its ToolTipText is checked afterwards.
                    object[] args = { cfg, null, new Channel(), new List<Channel> { new Channel() }, null, item };
                    object enabled = typeof(ChlViewRightMenu).GetMethod("OnMenuMBStartOpening", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
                    Assert.False((bool)enabled);
                    Assert.Equal(Common.Resource.Resource.StatusNotCompleted, item.ToolTipText);
                }
            }
            finally
            {
                ChlViewRightMenu.LookForFixStatus = saved;
            }
        }

        [Fact]
        public void MapNodeIsMappedWhileAnyCellHoldsIt()
        {
            MapNodeChl node = new MapNodeChl(ChlType.type.V, 21, 2);
            Assert.Equal("21-2", node.RealChlIDStr);
            MapChlPanelBase cell = new MapChlPanelBase { MapUnitID = 1, MapChlID = 3, MapAuxChlID = 1 };
            node.ListMapChl.Add(cell);
            node.MapChannel = cell;
            node.MapChannel = null;
            // IsMaped follows ListMapChl, not MapChannel, so clearing MapChannel leaves the node
            // mapped while the list still holds the cell.
            Assert.True(node.IsMaped);
            node.ListMapChl.Remove(cell);
            Assert.False(node.IsMaped);

            // This constructor gives a three-part id, joined with dashes.
            MapNodeChl supper = new MapNodeChl(DevType.type.Bts, 5, 2u, 7u);
            Assert.Equal("5-2-7", supper.RealChlIDStr);
        }
    }
}
