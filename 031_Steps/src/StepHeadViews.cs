/*
 * Provides read-only windows and text formatters for step header information. ViewListWnd supplies
 * a full-window read-only grid, which ViewSnInfo fills with serial numbers and ViewGlobalPrt fills
 * with protection lines. ViewRemark shows the remark texts. OtherValue and OtherValue9 turn
 * protection data into lists of strings for such views. Windows that take their data through
 * properties copy it in on Load, so those properties must be set before showing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 工步头里双击打开的只读列表窗口的共同部分: 一个占满窗口的只读表格
    /// </summary>
    public class ViewListWnd : Form
    {
        /// <summary>
        /// Protected so that subclasses can add their own columns and rows.
        /// </summary>
        protected readonly DataGridView _grid = new DataGridView();

        public ViewListWnd()
        {
            Size = new Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            // Hides the empty new-row placeholder that a DataGridView shows by default.
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(_grid);
        }
    }

    /// <summary>
    /// 主控和各单元(下位机)的序列号与生产时间
    /// </summary>
    public class ViewSnInfo : ViewListWnd
    {
        public ViewSnInfo(Common.Nda.NdaDefine.NdaZwjSn zwjSn, List<Common.Nda.NdaDefine.NdaXwjSn> listXwjSn)
        {
            Text = "SN";
            _grid.Columns.Add("colID", "ID");
            _grid.Columns.Add("colSN", "SN");
            _grid.Columns.Add("colTime", Resource.time);
            // The main controller comes first with ID "0", then one row per unit, keyed by its
            // btXwjID.
            _grid.Rows.Add("0", SnText(zwjSn.btSN), TimeText(zwjSn.stProductionTime));
            // A null unit list leaves only the main controller row.
            foreach (Common.Nda.NdaDefine.NdaXwjSn xwj in listXwjSn ?? new List<Common.Nda.NdaDefine.NdaXwjSn>())
            {
                _grid.Rows.Add(xwj.btXwjID.ToString(), SnText(xwj.btSN), TimeText(xwj.stProductionTime));
            }
        }

        /// <summary>
        /// ASCII 序列号, 到第一个 0 为止
        /// </summary>
        public static string SnText(byte[] sn)
        {
            // The bytes are decoded as ASCII and cut at the first NUL, so "AB12\0\0" gives "AB12";
            // a null array gives an empty string.
            return sn == null ? string.Empty : Encoding.ASCII.GetString(sn).Split('\0')[0].Trim();
        }

        private static string TimeText(SystemTime.SYSTEMTIME t)
        {
            // A zero year counts as "not set" and shows blank; otherwise every part is zero-padded
            // as yyyy-MM-dd HH:mm:ss.
            return t.wYear == 0 ? string.Empty : string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", t.wYear, t.wMonth, t.wDay, t.wHour, t.wMinute, t.wSecond);
        }
    }

    /// <summary>
    /// 全局保护: ListPrt 每行一个参数, 之后是整体/工步的高级保护(有效项数)
    /// </summary>
    public class ViewGlobalPrt : ViewListWnd
    {
        public ViewGlobalPrt()
        {
            Text = Resource.protectCondition;
            _grid.Columns.Add("colPrt", Resource.protectCondition);
            // Rows are added on Load: the ListPrt lines first, then at most two
            // advanced-protection summary rows.
            Load += (s, e) =>
            {
                foreach (string prt in ListPrt ?? new List<string>())
                {
                    _grid.Rows.Add(prt);
                }
                AddAdvanced(Resource.WholeAdvancedPrt, WholeAdvancedPrt);
                AddAdvanced(Resource.StepAdvancedPrt, StepAdvancedPrt);
            };
        }

        public Step9 Step9 { get; set; }
        public SystemSet.StartMode StartMode { get; set; }
        public List<string> ListPrt { get; set; }
        public StepAtlPrt WholeAdvancedPrt { get; set; }
        public StepAtlPrt StepAdvancedPrt { get; set; }

        private void AddAdvanced(string caption, StepAtlPrt prt)
        {
            // A summary row is added only when both the object and its Atl exist, and it shows the
            // count of valid items rather than the items themselves.
            if (prt != null && prt.Atl != null)
            {
                _grid.Rows.Add(string.Format("{0}: {1}", caption, prt.Atl.GetValidItemCount()));
            }
        }
    }

    /// <summary>
    /// 备注: 拆出的电池类型(备注)、测试编号和完整备注, 只读
    /// </summary>
    public class ViewRemark : Form
    {
        private readonly TextBox _txtRemark = new TextBox();
        private readonly TextBox _txtTestID = new TextBox();
        private readonly TextBox _txtAll = new TextBox();

        public ViewRemark(bool bEdit)
        {
            Text = Resource.remark;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 190);
            string[] captions = { Resource.remark, Resource.testName, Resource.remark };
            TextBox[] boxes = { _txtRemark, _txtTestID, _txtAll };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 14 + i * 32), AutoSize = true });
                boxes[i].SetBounds(110, 10 + i * 32, 295, 24);
                // With bEdit false all three boxes are read-only.
                boxes[i].ReadOnly = !bEdit;
                Controls.Add(boxes[i]);
            }
            // Only the full-remark box is multiline and 80 px high; the other two stay
            // single-line.
            _txtAll.Multiline = true;
            _txtAll.Height = 80;
            // Values are copied in on Load, so the three string properties must be set before the
            // form is shown.
            Load += (s, e) => { _txtRemark.Text = strRemark; _txtTestID.Text = strTestID; _txtAll.Text = strAllRemark; };
        }

        public string strRemark { get; set; }
        public string strTestID { get; set; }
        public string strAllRemark { get; set; }

        private SysConfigParam _sysConfig;

        public void SysConfig(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
        }
    }

    /// <summary>
    /// 整个工步的保护与记录条件, 按显示单位写成 "名称:值单位" 的行
    /// </summary>
    public class OtherValue
    {
        private readonly SysConfigParam _sysConfig;
        private StepPrtItem _prt = new StepPrtItem();

        public OtherValue(SysConfigParam sysConfig, float currRange)
        {
            _sysConfig = sysConfig;
            CurrRange = currRange;
        }

        public float CurrRange { get; set; }

        public void SetPrtValue(StepPrtItem prt, StepLimitItem limit, float currRange, bool bWhole)
        {
            // A null prt becomes an empty item, so GetAllParamStr never dereferences null.
            _prt = prt ?? new StepPrtItem();
            CurrRange = currRange;
        }

        public List<string> GetAllParamStr()
        {
            // Parameters come out in this fixed order, and blank ones are skipped.
            List<string> list = new List<string>();
            Add(list, Resource.record + Resource.time, _prt.recordTime, Unit.type.Time);
            Add(list, Resource.record + Resource.volt, _prt.recordVolt, Unit.type.Voltage);
            Add(list, Resource.record + Resource.curr, _prt.recordCurr, Unit.type.Current);
            Add(list, Resource.VoltH, _prt.prtVoltH, Unit.type.Voltage);
            Add(list, Resource.VoltL, _prt.prtVoltL, Unit.type.Voltage);
            Add(list, Resource.currH, _prt.prtCurrH, Unit.type.Current);
            Add(list, Resource.currL, _prt.prtCurrL, Unit.type.Current);
            Add(list, Resource.capH, _prt.prtCapH, Unit.type.Capacity);
            Add(list, Resource.tempH, _prt.auxPrtTempH, Unit.type.Temp);
            Add(list, Resource.tempL, _prt.auxPrtTempL, Unit.type.Temp);
            Add(list, Resource.prtDelayTime, _prt.delayTime, Unit.type.Time);
            return list;
        }

        private void Add(List<string> list, string name, string value, Unit.type t)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Each value is converted to the configured display unit, and its unit text is
                // appended directly, giving "name:valueunit".
                list.Add(string.Format("{0}:{1}{2}", name, _sysConfig.SysUnit.ToDisplayValueStr(value, t), _sysConfig.SysUnit.GetUnitStr(t)));
            }
        }
    }

    /// <summary>
    /// 9 系列工步的全局保护(Step9.GlobalPrt, 每行或每个 ';' 一个参数)
    /// </summary>
    public class OtherValue9
    {
        private readonly SysConfigParam _sysConfig;
        private string _globalPrt = string.Empty;

        public OtherValue9(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
        }

        public float CurrRange { get; set; }

        public void SetPrtAndRecord(Step9 step)
        {
            // A null GlobalPrt becomes empty, so GetAllParamStr returns an empty list.
            _globalPrt = step.GlobalPrt ?? string.Empty;
        }

        public List<string> GetAllParamStr()
        {
            // Splits on ';' and line breaks, then trims and drops blank parts; for example
            // "VoltH=4.2; ;VoltL=2.5\r\n" gives two entries.
            return _globalPrt.Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }
    }
}
