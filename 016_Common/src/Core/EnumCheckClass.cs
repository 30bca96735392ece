/*
 * Checks that each View_Type except None, and each right-menu type in AllRigthMenuType, turns into
 * display text and back to the same value. It logs an error for every failing value instead of
 * stopping at the first, and returns true only when none failed.
 */
using System;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 启动时检查界面按文字找回的枚举: 视图、右键菜单的显示文字须能换回原值(菜单项按名字找回类型)
    /// </summary>
    public static class EnumCheckClass
    {
        /// <summary>
        /// 检查并记录换不回的值; 返回是否全部一致
        /// </summary>
        public static bool EnumCheck()
        {
            bool ok = true;
            foreach (SysConfigParam.View_Type t in Enum.GetValues(typeof(SysConfigParam.View_Type)).Cast<SysConfigParam.View_Type>())
            {
                if (t != SysConfigParam.View_Type.None && SysConfigParam.TextToViewType(SysConfigParam.Text(t)) != t)
                {
                    LogFile.LogErr(string.Format("EnumCheck 视图 {0} 的文字\"{1}\"不能换回", t, SysConfigParam.Text(t)));
                    ok = false;
                }
            }
            // Distinct keeps a value listed twice from being checked and logged twice.
            foreach (SysConfigParam.RightMenuType t in SysConfigParam.AllRigthMenuType.Distinct())
            {
                if (SysConfigParam.TextToRightMenuType(SysConfigParam.Text(t)) != t)
                {
                    LogFile.LogErr(string.Format("EnumCheck 右键菜单 {0} 的文字\"{1}\"不能换回", t, SysConfigParam.Text(t)));
                    ok = false;
                }
            }
            return ok;
        }
    }
}
