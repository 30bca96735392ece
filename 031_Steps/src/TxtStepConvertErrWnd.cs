/*
 * Shows step-conversion errors in a modeless window built on a virtual-mode grid. GetErrItems
 * flattens per-line messages into numbered ErrItem rows, ShowErr copies them into _listErrMsg and
 * shows the form, and CellValueNeeded reads that list whenever the grid paints a cell.
 * Double-clicking a row raises CellDoubleClick with the row's line number, and the Ignore button,
 * enabled only when ShowErr gets bSaveConvert true, closes the window and raises OnIgnore.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

using Common;
using Common.Resource;

namespace Steps
{
    public partial class TxtStepConvertErrWnd : Form
    {
        public TxtStepConvertErrWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Must follow InitializeComponent, since it overwrites the texts of controls created
            // there with localized resource strings.
            RefreshLanguage();
        }

        public class ErrItem
        {
            /// <summary>
            /// Line in the source text, passed out on double-click; GetErrItems adds no line prefix
            /// when it is 0 or below.
            /// </summary>
            public int LineNo { get; set; }
            public int Index { get; set; }
            public string Msg { get; set; }
        }
        private bool _bSaveConvert;
        List<ErrItem> _listErrMsg = new List<ErrItem>();
        #region 响应错误行双击
        public delegate void ErrLineEvent(ErrEventArgs e);
        public event ErrLineEvent CellDoubleClick;
        public class ErrEventArgs : EventArgs
        {
            public ErrEventArgs(int lineNo)
            {
                LineNo = lineNo;
            }
            public int LineNo { get; set; }
        }
        #endregion
        #region 忽略错误保存
        public delegate void IgnoreEvent(IgnoreEventArgs e);
        public event IgnoreEvent OnIgnore;
        public class IgnoreEventArgs : EventArgs
        {
            public IgnoreEventArgs(TxtStepConvertErrWnd wnd)
            {
                Wnd = wnd;
            }
            public TxtStepConvertErrWnd Wnd { get; set; }
        }
        #endregion
        #region 全局刷新
        private void RefreshLanguage()
        {
            Text = Resource.stepConverterErrMsg;
            colIndex.HeaderText = Resource.index;
            colMsg.HeaderText = Resource.errorMsg;
            btnOK.Text = Resource.Ignore;
            btnCancel.Text = Resource.cancel;
        }
        #endregion
        #region 窗体加载
        private void TxtStepConvertErrWnd_Load(object sender, EventArgs e)
        {

        }
        #endregion
        #region 显示错误信息
        public void ShowErr(List<ErrItem> errItems, IWin32Window parent, bool bSaveConvert)
        {
            _bSaveConvert = bSaveConvert;
            if (bSaveConvert)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
            RefreshErrList(errItems);
            // Show with an owner keeps the window modeless, so the caller continues while it is
            // open.
            Show(parent);
        }
        #endregion
        #region 刷新错误信息
        private void RefreshErrList(List<ErrItem> errItems)
        {
            // The items are copied into the form's own list; RowCount tells the virtual grid how
            // many rows to request, and Invalidate makes it ask for values again.
            _listErrMsg.Clear();
            _listErrMsg.AddRange(errItems);
            dataGridView1.RowCount = _listErrMsg.Count;
            dataGridView1.Invalidate();
        }
        #endregion
        #region 获取错误信息
        public static List<ErrItem> GetErrItems(Dictionary<int, List<string>> dicErr)
        {
            List<ErrItem> list = new List<ErrItem>();
            // Numbering runs from 1 across all keys in dictionary enumeration order. E.g. {3: [a,
            // b], 0: [c]} gives indexes 1, 2, 3; a and b get the row text for 3 prepended, c stays
            // as is.
            int index = 1;
            foreach (var item in dicErr)
            {
                foreach (var msg in item.Value)
                {
                    string strLineMsg = msg;
                    if (item.Key > 0)
                    {
                        strLineMsg = string.Format(Resource1.theRow, item.Key) + " " + msg;
                    }
                    list.Add(new ErrItem()
                    {
                        LineNo = item.Key,
                        Msg = strLineMsg,
                        Index = index,
                    });
                    index++;
                }
            }
            return list;
        }
        #endregion
        #region 错误列表DataGridView
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listErrMsg.Count)
                {
                    return;
                }
                ErrItem item = _listErrMsg[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // The number shown is the row position, not item.Index; both match when the
                    // list comes straight from GetErrItems. The hidden line-number column gets no
                    // value.
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colMsg.Index)
                {
                    e.Value = item.Msg;
                }
                // Every displayed error row is painted red, selected or not, and this runs again
                // on each cell request.
                SetRowForeColor(dataGridView1.Rows[e.RowIndex], System.Drawing.Color.Red);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Fires only when someone subscribed and the row maps to an item, so header
                // double-clicks (row -1) are ignored.
                if (CellDoubleClick != null && e.RowIndex >= 0 && e.RowIndex < _listErrMsg.Count)
                {
                    CellDoubleClick(new ErrEventArgs(this._listErrMsg[e.RowIndex].LineNo));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置列前景色
        /// </summary>
        private void SetRowForeColor(DataGridViewRow row, Color color)
        {
            for (int i = 0; i < row.Cells.Count; i++)
            {
                row.Cells[i].Style.ForeColor = color;
                row.Cells[i].Style.SelectionForeColor = color;
            }
        }
        #endregion

        #region Button事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The window closes before OnIgnore runs; handlers receive the closed window through
            // IgnoreEventArgs.
            Close();
            if (OnIgnore != null)
            {
                OnIgnore(new IgnoreEventArgs(this));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
