// Channel jobs after a start, through the channel menu as MainFrame joins it (ClientUseTests' fresh start and login):
// move hands a stopped test to an idle channel of the stand-in device server (its steps saved for the target under the
// moved test); parallel grouping comes back as the
// channels' main/sub grouping.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DeviceServer;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Borrows a ClientUseTests instance as its fixture: that instance builds the device server,
    /// window and config, and its private StartAndLogin, _frame, _server and WaitFor are reached
    /// through reflection. Disposing this class disposes that instance, which tears down everything
    /// the start created.
    /// </summary>
    public class ChannelMoveParallelTests : IDisposable
    {
        readonly ClientUseTests _use = new ClientUseTests();

        public void Dispose()
        {
            _use.Dispose();
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for an unknown name, so a
        /// renamed field shows up here as a NullReferenceException.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes ClientUseTests.StartAndLogin with a null argument, which returns the channel
        /// view. It then pulls out the main window and the device server that the call created, so
        /// each test works on the objects the borrowed fixture owns.
        /// </summary>
        ChlView.PanelChlView Start(out MainFrame frame, out Server server)
        {
            var view = (ChlView.PanelChlView)typeof(ClientUseTests).GetMethod("StartAndLogin", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_use, new object[] { null });
            frame = (MainFrame)Field(_use, "_frame");
            server = (Server)Field(_use, "_server");
            return view;
        }

        /// <summary>
        /// Drives the channel context menu as a user would: it selects exactly the listed channels,
        /// marks the first one as the cell under the mouse, shows the menu, and raises the item's
        /// click through ToolStrip.OnItemClicked. chls must be non-empty and chls[0] must be a
        /// shown channel, or First throws.
        /// </summary>
        static void Click(MainFrame frame, ChlView.PanelChlView view, SysConfigParam.RightMenuType t, params int[] chls)
        {
            // Every cell's IsSelect is rewritten, so a selection left by an earlier click does not
            // carry into this one.
            foreach (ChlView.BatteryCellBase c in view.Cells)
                c.ChlItem.IsSelect = chls.Contains((int)c.ChlItem.ChlID);
            view.SetMouseInCell(view.Cells.First(c => (int)c.ChlItem.ChlID == chls[0]), true);
            var menu = (ContextMenuStrip)Field(frame, "_contextMenuStripChlView");
            menu.Show(view, new Point(5, 5));
            // Single throws unless exactly one menu item carries the requested menu type. The
            // Enabled check runs before the click, so an item disabled for this selection fails
            // with its tooltip as the message.
            SysConfigParam.ToolStripRightMenuItem item = menu.Items.OfType<SysConfigParam.ToolStripRightMenuItem>().Single(i => i.T == t);
            Assert.True(item.Enabled, t + ": " + item.ToolTipText);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        static void WaitFor(Func<bool> done, string what)
        {
            // Calls ClientUseTests' private static WaitFor, so both classes poll the same way. An
            // assertion failing inside it reaches xUnit wrapped in a TargetInvocationException.
            typeof(ClientUseTests).GetMethod("WaitFor", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { done, what });
        }

        [Fact]
        public void Move_hands_a_stopped_test_to_an_idle_channel()
        {
            MainFrame frame;
            Server server;
            ChlView.PanelChlView view = Start(out frame, out server);
            // The test treats view channel N and dev.Chl(N) as the same channel.
            SimDevice dev = server.Dev((byte)DevType.type.SELNEVEXMini, 1);
            // channel 2 started by the client with steps made in StepEdit, then stopped
            Channel chl2 = view.Cells.First(c => c.ChlItem.ChlID == 2).ChlItem;
            chl2.Barcode = chl2.StartRemark = chl2.StartLongRemark = chl2.BdmsBarcode = string.Empty;
            chl2.BatteryMass = "0";
            var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
            item.Limit.limitCurr = "1";
            // With a time limit this long, the single constant-current charge step is still
            // running when channel 2 is stopped by hand.
            item.Limit.limitTime = "600000";
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "ChannelMoveParallelTests", StepFileName = "ChannelMoveParallelTests" };
            step.ListStep.Add(item);
            frame.DicClient["127.0.0.1"].SendStartStep(new System.Collections.Generic.List<Channel> { chl2 }, step, frame.SysConfig);
            WaitFor(() => dev.Chl(2).Running, "channel 2 started");
            // The device's test ID is read before the stop. The move is then proven by that same
            // ID turning up on channel 3.
            uint testID = dev.Chl(2).TestID;
            dev.Chl(2).Stop();
            // The menu is clicked only once the client's own channel state shows the stop, not
            // just the device's.
            WaitFor(() => chl2.WorkTypee == WorkType.type.Stop, "channel 2 stopped in the client");
            // Channel 2 comes first in the list, so it is the cell under the mouse; channel 3 is
            // the second selected channel.
            Click(frame, view, SysConfigParam.RightMenuType.Move, 2, 3);
            // All three must hold at once: channel 3 carries the old test ID, channel 3 is
            // running, and channel 2 is back to idle.
            WaitFor(() => dev.Chl(3).TestID == testID && dev.Chl(3).Running && dev.Chl(2).Status == WorkType.type.Idle, "the test moved to channel 3 and going on");
            // the moved test's steps, as copy and jump read them from channel 3
            Channel chl3 = view.Cells.First(c => c.ChlItem.ChlID == 3).ChlItem;
            WaitFor(() => BTSDALib.StepHelper.GetStep(chl3, "127.0.0.1", false, null, testID).ListStep.Count == 1, "the steps saved for channel 3 under the moved test");
        }

        [Fact]
        public void Parallel_grouping_comes_back_as_main_and_sub_channel()
        {
            MainFrame frame;
            Server server;
            ChlView.PanelChlView view = Start(out frame, out server);
            // Channel 6 is listed first, and the wait below expects 6 to come back as the main
            // channel. It checks the link both ways: 6 holds 7 among its parallel channels, and 7
            // points back to 6.
            Click(frame, view, SysConfigParam.RightMenuType.Parall, 6, 7);
            Channel chl6 = view.Cells.First(c => c.ChlItem.ChlID == 6).ChlItem, chl7 = view.Cells.First(c => c.ChlItem.ChlID == 7).ChlItem;
            WaitFor(() => chl6.ParallChls.Contains(chl7) && chl7.ParallMainChl == chl6, "6 main, 7 its parallel channel");
        }
    }
}
