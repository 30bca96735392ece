/*
 * Keeps the list of open upgrade windows consistent. A ZwjUpdateAll or XwjUpdateAll window covers
 * a set of device numbers, and it counts as running while its upgrade has started and not
 * finished; any other Form covers nothing and never runs. Adding a task drops idle windows that
 * overlap it, and the add is refused if an overlapping window is running. Leaving is refused while
 * a middle board is sending a file, and it needs a password while anything is running. Clearing
 * disposes every idle window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Upgrade
{
    /// <summary>
    /// 拉线的升级任务列表 (中位机 ZwjUpdateAll / 下位机 XwjUpdateAll 窗口) 的规则: 同一设备不重复建任务, 退出前的检查, 清除
    /// </summary>
    public class UpgradeLogic
    {
        /// <summary>
        /// 任务覆盖的设备号
        /// </summary>
        public static List<int> TaskDevIDs(Form upd)
        {
            if (upd is ZwjUpdateAll)
            {
                // Device numbers come from the checked middle-board rows, so unchecked devices do
                // not count as covered.
                return ((ZwjUpdateAll)upd).ListUpgradeZwj.Select(p => (int)p.DevID).ToList();
            }
            if (upd is XwjUpdateAll)
            {
                return ((XwjUpdateAll)upd).SelectedDevIDs.Select(p => (int)p).ToList();
            }
            return new List<int>();
        }

        /// <summary>
        /// 任务正在升级 (已开始且未结束)
        /// </summary>
        public static bool IsRunning(Form upd)
        {
            if (upd is ZwjUpdateAll)
            {
                ZwjUpgrade up = ((ZwjUpdateAll)upd).Upgrade;
                return up != null && up.IsRunningUpdate && !up.IsUpdateFinished;
            }
            if (upd is XwjUpdateAll)
            {
                XwjUpdate up = ((XwjUpdateAll)upd).Upgrade;
                return up != null && up.IsRunningUpdate && !up.IsUpdateFinished;
            }
            return false;
        }

        /// <summary>
        /// 中位机正在下发升级文件 (此时断开会损坏固件, ZwjUpgrade.CheckFinish 也等它结束)
        /// </summary>
        private static bool IsSendingFile(Form upd)
        {
            ZwjUpdateAll zwj = upd as ZwjUpdateAll;
            return zwj != null && zwj.Upgrade != null && zwj.Upgrade.IsRunningUpdate
                && zwj.Upgrade.GetSelectRows().Any(p => p.UpdateStatus == UpdateXwjStatus.type.SendFile);
        }

        /// <summary>
        /// 新任务可加入: 没有正在升级的任务覆盖同一设备; 覆盖同一设备的旧任务 (未开始或已结束) 从列表中去掉
        /// </summary>
        private bool CanAdd(Form newTask, List<int> listDevID, List<Form> listUpgrade)
        {
            // Overlap on any one device number is enough. The new task itself is excluded, so
            // re-adding a window that is already in the list does not compare it against itself.
            List<Form> same = listUpgrade.Where(p => p != newTask && TaskDevIDs(p).Intersect(listDevID).Any()).ToList();
            // This is checked before anything is removed, so a refusal leaves the list unchanged.
            if (same.Any(IsRunning))
            {
                return false;
            }
            foreach (Form old in same)
            {
                listUpgrade.Remove(old);
                old.Dispose();
            }
            return true;
        }

        /// <summary>
        /// 中位机升级任务: false 表示同一设备已有任务在升级, 不能再加
        /// </summary>
        public bool OnAddUpgradeZwjTask_Isrepeat(ZwjUpdateAll zwjUp, List<Form> listUpgrade)
        {
            return CanAdd(zwjUp, TaskDevIDs(zwjUp), listUpgrade);
        }

        /// <summary>
        /// 下位机升级任务: false 表示同一设备已有任务在升级, 不能再加
        /// </summary>
        public bool OnAddUpgradeXwjTask_Isrepeat(XwjUpdateAll xwjUp, List<Form> listUpgrade)
        {
            return CanAdd(xwjUp, TaskDevIDs(xwjUp), listUpgrade);
        }

        /// <summary>
        /// 能否退出: 中位机下发文件中不能退出; 有任务在升级时可退出但要管理员密码 (isNeedPwd)
        /// </summary>
        /// <param name="bOneZwjSomeFix">一个中位机多夹具的排布; 任务按设备号记, 两种排布用同一规则</param>
        public bool UpgradeAllowDispose(List<Form> listUpgrade, bool bOneZwjSomeFix, ref bool isNeedPwd)
        {
            if (listUpgrade == null)
            {
                return true;
            }
            // Sending a file is checked first, so it wins over the password case: while any middle
            // board is receiving a file, the user only gets a warning and exit is refused.
            if (listUpgrade.Any(IsSendingFile))
            {
                MessageBox.Show(Common.Resource.Resource.Upgrading, Common.Resource.Resource.upgrade, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (listUpgrade.Any(IsRunning))
            {
                // Only ever set to true here. The caller must pass it in as false, since a true
                // value passed in is kept.
                isNeedPwd = true;
            }
            return true;
        }

        /// <summary>
        /// 清除升级任务: 关闭不在升级中的任务窗口并从列表去掉, 正在升级的保留
        /// </summary>
        public void ClearUpgrade(ref List<Form> listUpgrade)
        {
            if (listUpgrade == null)
            {
                return;
            }
            // ToList snapshots the idle windows before the loop, so removing them from listUpgrade
            // does not break the enumeration.
            foreach (Form upd in listUpgrade.Where(p => !IsRunning(p)).ToList())
            {
                listUpgrade.Remove(upd);
                upd.Dispose();
            }
        }
    }
}
