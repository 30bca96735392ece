/*
 * Checks UpgradeLogic's rules for XwjUpdateAll upgrade windows kept in a plain list of forms. A
 * new task for a device whose task is running is refused, and an idle task on the same device is
 * replaced. Leaving while a task runs asks for a password, and clearing keeps running tasks. The
 * last test feeds a progress event straight to one window and checks that its status row keeps
 * SendFile.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Upgrade;
using Xunit;

namespace BTS.Tests
{
    /// <summary>The auto line's upgrade-task rules (025 Upgrade.UpgradeLogic, AutoLine.apUpgradeLogic).</summary>
    public class UpgradeLogicTests
    {
        private static XwjUpdateAll Task(ushort devID, bool running)
        {
            // Each task gets one device ID and one matching status row; the owner and device type
            // are left null and default.
            XwjUpdateAll w = new XwjUpdateAll(null, default(Common.DevType.type), new List<ushort> { devID });
            w.Upgrade.ListXwjInfo.Add(new UpdateXwjStatus { DevID = devID });
            w.Upgrade.IsRunningUpdate = running;
            return w;
        }

        [Fact]
        public void RunningTaskOnSameDeviceBlocksNewTask()
        {
            UpgradeLogic logic = new UpgradeLogic();
            List<Form> list = new List<Form> { Task(3, true) };
            // Device 3 already has a running task, so a second task for it gives false. Device 4
            // gives true, yet the list still holds one entry, so the call does not add the new
            // window itself.
            Assert.False(logic.OnAddUpgradeXwjTask_Isrepeat(Task(3, false), list));
            Assert.True(logic.OnAddUpgradeXwjTask_Isrepeat(Task(4, false), list));
            Assert.Single(list);
        }

        [Fact]
        public void IdleTaskOnSameDeviceIsReplaced()
        {
            UpgradeLogic logic = new UpgradeLogic();
            XwjUpdateAll old = Task(3, false);
            List<Form> list = new List<Form> { old };
            Assert.True(logic.OnAddUpgradeXwjTask_Isrepeat(Task(3, false), list));
            // Returning true also took the earlier idle window for device 3 out of the list.
            Assert.DoesNotContain(old, list);
        }

        [Fact]
        public void ExitDuringUpgradeNeedsPasswordAndClearKeepsRunningTasks()
        {
            UpgradeLogic logic = new UpgradeLogic();
            XwjUpdateAll running = Task(1, true);
            List<Form> list = new List<Form> { running, Task(2, false) };
            bool isNeedPwd = false;
            Assert.True(logic.UpgradeAllowDispose(list, false, ref isNeedPwd));
            Assert.True(isNeedPwd);
            logic.ClearUpgrade(ref list);
            // Equal compares the lists item by item, so only the running window may be left.
            Assert.Equal(new List<Form> { running }, list);
        }

        [Fact]
        public void FailureReportForBoardPastTheListIsIgnored()
        {
            XwjUpdateAll w = Task(3, true);
            UpdateXwjStatus row = w.Upgrade.ListXwjInfo[0];
            row.IsCheck = true;
            row.UpdateStatus = UpdateXwjStatus.type.SendFile;
            w.OnUpdateXwjProgress(new Network.NetEvent { DevID = 3, Msg1 = 2u, Msg2 = 1u, Msg3 = 200u });
            Assert.Equal(UpdateXwjStatus.type.SendFile, row.UpdateStatus);
        }
    }
}
