/*
 * Adds an int property to ViewList's nested channel item class and defines two nested helpers, a
 * limited-length text box column and a menu item, each tagged with a Common.ListParam.type value
 * so code building the list can tell which parameter kind a column or menu entry stands for.
 */
using System.Windows.Forms;
using BTSDALib;

namespace BTS
{
    /// <summary>
    /// 列表控件
    /// </summary>
    public partial class ViewList : Form
    {
        /// <summary>
        /// 列表通道的信息
        /// </summary>
        public partial class ListChlItem
        {
            /// <summary>
            /// Plain auto-property with no checks, so it reads 0 until something assigns it.
            /// </summary>
            public int QuavilorMesBindInfoIsUer { get; set; }
        }

        /// <summary>
        /// 列表单元格的定义
        /// </summary>
        class ListParamCol : CommonCtrl.DataGridViewLimitTextBoxColumn
        {
            /// <summary>
            /// 列表列的类型
            /// </summary>
            Common.ListParam.type _colType;
            /// <summary>
            /// Wraps _colType with no validation, so a column keeps whatever type was last
            /// assigned.
            /// </summary>
            public Common.ListParam.type ColType
            {
                get { return _colType; }
                set { _colType = value; }
            }
        }

        /// <summary>
        /// 列表菜单的定义
        /// </summary>
        class ListParamMunuItem : ToolStripMenuItem
        {
            #region 变量

            /// <summary>
            /// 菜单的品种
            /// </summary>
            Common.ListParam.type _type;
            /// <summary>
            /// Same pattern as ColType, but on a menu item rather than a column.
            /// </summary>
            public Common.ListParam.type Typee
            {
                get { return _type; }
                set { _type = value; }
            }
            #endregion
        }
    }
}
