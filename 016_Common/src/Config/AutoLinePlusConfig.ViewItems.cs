/*
 * Enums for the optional parts of the AutoLinePlus main window, and the two AutoLineConfigPlus
 * lists that pick them. The output list starts with every MainOutShowItem value, because it is
 * built from Enum.GetValues in ascending numeric order. The button list starts as null.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 自动线Plus主界面上可按配置显示的部分: 下方输出栏的页和右下角的按钮
    /// </summary>
    public partial class AutoLinePlusConfig
    {
        /// <summary>
        /// 主界面下方输出栏的页
        /// </summary>
        public enum MainOutShowItem
        {
            /// <summary>过程记录</summary>
            GZJL,
            /// <summary>
            /// Values are implicit from 0, so the order here fixes the number stored for each page.
            /// </summary>
            MES,
            /// <summary>
            /// DPL sits at 2 and YCXX at 3, so inserting a member before them shifts both.
            /// </summary>
            DPL,
            /// <summary>异常信息</summary>
            YCXX,
            /// <summary>报警信息</summary>
            BJXX,
            /// <summary>火警报警</summary>
            XMLC,
            /// <summary>传感器信息</summary>
            CGQINFO,
        }

        /// <summary>
        /// 主界面右下角的按钮
        /// </summary>
        public enum BottomRightButtonItem
        {
            /// <summary>火灾报警</summary>
            XMLC,
            /// <summary>统计</summary>
            TJ,
            /// <summary>日志</summary>
            RZ,
            /// <summary>测试代码|生效密码</summary>
            CESDM_SXMM,
            /// <summary>错误缓存</summary>
            CWLB,
        }

        public partial class AutoLineConfigPlus
        {
            /// <summary>输出栏显示的页(新配置为全部页); 为空(null或没有项)时不显示输出栏</summary>
            [IniConventionalAttributes]
            public List<MainOutShowItem> listMainOutShowItem { get; set; } = new List<MainOutShowItem>((MainOutShowItem[])Enum.GetValues(typeof(MainOutShowItem)));

            /// <summary>显示的右下角按钮; null 时按钮保持界面原样</summary>
            [IniConventionalAttributes]
            public List<BottomRightButtonItem> listBottomRightButtonItem { get; set; }
        }
    }
}
