/*
 * A dialog that edits an AxisParam in place. Assigning AxisPramm fills the axis list and shows one
 * axis, and choosing another axis first writes the boxes back into the shown axis's ScaleParam. OK
 * and Apply run Collect, which saves the shown axis and checks the line width and tick length.
 * Min, max and tick sizes are kept as base-unit strings in invariant "R" format and converted with
 * SystemUnit only for display. The _loading flag stops change handlers from reading the boxes
 * while code fills them, and _shownAxis and _shownUnit record what the boxes currently hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using Common.Resource;
using static Common.Unit;

namespace Curve
{
    /// <summary>
    /// 坐标轴设置窗口: 每个轴的标题、颜色、单位、最小/最大值和主/次刻度(空为自动), 以及Y标题画在图内、背景色、
    /// 轴线宽与刻度长(空为自动). 参数中的数值按基本单位存放, 窗口按所选单位显示.
    /// </summary>
    public class ScaleSetWnd : Form
    {
        /// <summary>一个轴的参数</summary>
        public class ScaleParam
        {
            public Color CurveColor;
            public ValmeDex.AxisType AxisType;
            public string CurveTitle = string.Empty;
            public double MajorSizeAuto;
            public string MajorSize = string.Empty;
            public double MinorSizeAuto;
            public string MinorSize = string.Empty;
            public string AxisStr = string.Empty;
            /// <summary>
            /// This is the unit the four number fields are shown in; ChangeUnit updates it, but the
            /// stored numbers stay in base units.
            /// </summary>
            public UnitIndex UnitIndex;
            public string MinValue = string.Empty;
            public string MaxValue = string.Empty;

            /// <summary>
            /// The copy is shallow, but the strings and Color it shares cannot be changed in place,
            /// so assigning fields on one copy leaves the other as it was.
            /// </summary>
            public ScaleParam Clone()
            {
                return (ScaleParam)MemberwiseClone();
            }
        }

        /// <summary>整张图的参数; 键为 "X","Y1".."Y4"</summary>
        public class AxisParam
        {
            public Dictionary<string, ScaleParam> DicScaleParams = new Dictionary<string, ScaleParam>();
            public bool TitleInAxis;
            public Color BackupColor;
            public string AxisWidth = string.Empty;
            public string MajorAxisLength = string.Empty;
            public string AxisWidthAuto = string.Empty;
            public string MajorAxisLengthAuto = string.Empty;

            public AxisParam Clone()
            {
                // MemberwiseClone alone would share the dictionary and its ScaleParam objects, so
                // both are replaced with copies; otherwise editing the clone would also change the
                // original.
                AxisParam p = (AxisParam)MemberwiseClone();
                p.DicScaleParams = new Dictionary<string, ScaleParam>();
                foreach (KeyValuePair<string, ScaleParam> kv in DicScaleParams)
                    p.DicScaleParams[kv.Key] = kv.Value.Clone();
                return p;
            }
        }

        public event EventHandler OnApply;

        private AxisParam _axisParam = new AxisParam();
        /// <summary>
        /// This is the key selected first when parameters are loaded; a key not in the dictionary
        /// falls back to the first axis.
        /// </summary>
        private string _currAxis = string.Empty;
        /// <summary>
        /// True while code fills controls, so ChangeUnit does nothing and SaveAxis neither reads
        /// the boxes nor writes parameters.
        /// </summary>
        private bool _loading;

        private readonly ComboBox cmbAxis = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtTitle = new TextBox();
        private readonly ComboBox cmbUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtMin = new TextBox();
        private readonly TextBox txtMax = new TextBox();
        private readonly TextBox txtMajor = new TextBox();
        private readonly TextBox txtMinor = new TextBox();
        private readonly Button btnColor = new Button();
        private readonly CheckBox chkTitleInAxis = new CheckBox { Text = "Y轴标题显示在图内", AutoSize = true };
        private readonly Button btnBackColor = new Button();
        private readonly TextBox txtAxisWidth = new TextBox();
        private readonly TextBox txtAxisLength = new TextBox();
        private readonly Button btnOK = new Button { Text = "确定" };
        private readonly Button btnApply = new Button { Text = "应用" };
        private readonly Button btnCancel = new Button { Text = "取消" };
        private readonly Label lblAxis = new Label { Text = "坐标轴", AutoSize = true };
        private readonly Label lblTitle = new Label { Text = "标题", AutoSize = true };
        private readonly Label lblUnit = new Label { Text = "单位", AutoSize = true };
        private readonly Label lblMin = new Label { Text = "最小值", AutoSize = true };
        private readonly Label lblMax = new Label { Text = "最大值", AutoSize = true };
        private readonly Label lblMajor = new Label { Text = "主刻度", AutoSize = true };
        private readonly Label lblMinor = new Label { Text = "次刻度", AutoSize = true };
        private readonly Label lblColor = new Label { Text = "颜色", AutoSize = true };
        private readonly Label lblBackColor = new Label { Text = "背景色", AutoSize = true };
        private readonly Label lblAxisWidth = new Label { Text = "轴线宽", AutoSize = true };
        private readonly Label lblAxisLength = new Label { Text = "刻度长", AutoSize = true };

        public ScaleSetWnd()
        {
            Text = "坐标轴设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Two columns: each row is a label and its editor, added left then right; the check
            // box and the button bar span both columns.
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            Control[][] rows =
            {
                new Control[] { lblAxis, cmbAxis }, new Control[] { lblTitle, txtTitle }, new Control[] { lblUnit, cmbUnit },
                new Control[] { lblMin, txtMin }, new Control[] { lblMax, txtMax }, new Control[] { lblMajor, txtMajor },
                new Control[] { lblMinor, txtMinor }, new Control[] { lblColor, btnColor }, new Control[] { lblBackColor, btnBackColor },
                new Control[] { lblAxisWidth, txtAxisWidth }, new Control[] { lblAxisLength, txtAxisLength },
            };
            foreach (Control[] row in rows)
            {
                row[0].Anchor = AnchorStyles.Left;
                row[1].Width = 160;
                table.Controls.Add(row[0]);
                table.Controls.Add(row[1]);
            }
            table.Controls.Add(chkTitleInAxis);
            table.SetColumnSpan(chkTitleInAxis, 2);
            // Right-to-left flow puts the first button added, Cancel, at the right, so the bar
            // reads OK, Apply, Cancel from left to right.
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnApply, btnOK });
            table.Controls.Add(buttons);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // Saves the axis still held in the boxes before showing the newly chosen one;
            // otherwise its edits would be overwritten without being kept.
            cmbAxis.SelectedIndexChanged += (s, e) => { SaveAxis(); ShowAxis(cmbAxis.SelectedItem as string); };
            cmbUnit.SelectedIndexChanged += (s, e) => ChangeUnit();
            // Lists UnitIndex values by the text GetUnit gives, or by enum name when that text is
            // empty.
            cmbUnit.Format += (s, e) => { if (e.ListItem is UnitIndex) { string t = GetUnit((UnitIndex)e.ListItem); e.Value = string.IsNullOrEmpty(t) ? e.ListItem.ToString() : t; } };
            btnColor.Click += (s, e) => PickColor(btnColor);
            btnBackColor.Click += (s, e) => PickColor(btnBackColor);
            // The dialog closes only when Collect succeeds; on a bad value a warning is shown and
            // editing continues.
            btnOK.Click += (s, e) => { if (Collect()) { DialogResult = DialogResult.OK; Close(); } };
            btnApply.Click += (s, e) => { if (Collect() && OnApply != null) OnApply(this, EventArgs.Empty); };
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            // Replaces some fixed texts with resource strings; labels not named there keep the
            // texts set in their initializers.
            RefreshLanguage();
        }

        /// <summary>先显示的轴</summary>
        public string CurrAxis
        {
            get { return _currAxis; }
            set { _currAxis = value; }
        }

        /// <summary>窗口中的参数; 设置时显示, 确定/应用后为修改后的值</summary>
        public AxisParam AxisPramm
        {
            get { return _axisParam; }
            // Null becomes an empty AxisParam; the object itself, not a copy, is kept and edited.
            set { _axisParam = value ?? new AxisParam(); LoadParam(); }
        }

        public void RefreshLanguage()
        {
            lblMin.Text = Resource.minValue;
            lblMax.Text = Resource.maxValue;
            lblUnit.Text = Resource.unit;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void LoadParam()
        {
            _loading = true;
            cmbAxis.Items.Clear();
            foreach (string key in _axisParam.DicScaleParams.Keys)
                cmbAxis.Items.Add(key);
            chkTitleInAxis.Checked = _axisParam.TitleInAxis;
            btnBackColor.BackColor = _axisParam.BackupColor;
            txtAxisWidth.Text = _axisParam.AxisWidth;
            txtAxisLength.Text = _axisParam.MajorAxisLength;
            // Clearing the shown axis makes the selection change below skip saving, because the
            // boxes still hold values from the previous parameters, which may not have that key.
            _shownAxis = null;
            _loading = false;
            int index = cmbAxis.Items.IndexOf(_currAxis);
            // Clearing the items reset the selection, so setting an index here raises
            // SelectedIndexChanged, now with _loading false, and the axis gets shown; with no axes
            // nothing is shown.
            if (cmbAxis.Items.Count > 0)
                cmbAxis.SelectedIndex = index >= 0 ? index : 0;
        }

        private string _shownAxis;
        private UnitIndex _shownUnit;

        /// <summary>一个轴的参数显示到窗口; 单位可选与该轴单位同类的所有单位</summary>
        private void ShowAxis(string axis)
        {
            ScaleParam p;
            if (axis == null || !_axisParam.DicScaleParams.TryGetValue(axis, out p))
                return;
            _loading = true;
            _shownAxis = axis;
            _shownUnit = p.UnitIndex;
            txtTitle.Text = p.CurveTitle;
            btnColor.BackColor = p.CurveColor;
            cmbUnit.Items.Clear();
            // Offers the axis's own unit and every unit of the same type; with type None, only its
            // own unit is listed.
            type ut = GetUnitType(p.UnitIndex);
            foreach (UnitIndex u in Enum.GetValues(typeof(UnitIndex)))
            {
                if (u == p.UnitIndex || (ut != type.None && GetUnitType(u) == ut))
                {
                    // Enum.GetValues returns a shared value once per member name, so this check
                    // keeps each value in the list once.
                    if (!cmbUnit.Items.Contains(u))
                        cmbUnit.Items.Add(u);
                }
            }
            // This runs while _loading is true, so ChangeUnit does not reread the boxes during the
            // change.
            cmbUnit.SelectedItem = p.UnitIndex;
            ShowValues(p, p.UnitIndex);
            _loading = false;
        }

        private void ShowValues(ScaleParam p, UnitIndex u)
        {
            txtMin.Text = ToShown(p.MinValue, u);
            txtMax.Text = ToShown(p.MaxValue, u);
            txtMajor.Text = ToShown(p.MajorSize, u);
            txtMinor.Text = ToShown(p.MinorSize, u);
        }

        /// <summary>换单位: 先按旧单位收下输入的值, 再按新单位显示</summary>
        private void ChangeUnit()
        {
            if (_loading || _shownAxis == null || !(cmbUnit.SelectedItem is UnitIndex))
                return;
            ScaleParam p = _axisParam.DicScaleParams[_shownAxis];
            if (!ReadValues(p, _shownUnit))
                return;
            _shownUnit = (UnitIndex)cmbUnit.SelectedItem;
            p.UnitIndex = _shownUnit;
            _loading = true;
            ShowValues(p, _shownUnit);
            _loading = false;
        }

        private bool SaveAxis()
        {
            // Nothing needs saving while loading or before an axis is shown, and that counts as
            // success.
            if (_loading || _shownAxis == null)
                return true;
            // Returns false only when a number box fails to parse; the title and color are then
            // not saved either.
            ScaleParam p = _axisParam.DicScaleParams[_shownAxis];
            if (!ReadValues(p, _shownUnit))
                return false;
            p.CurveTitle = txtTitle.Text;
            p.CurveColor = btnColor.BackColor;
            p.UnitIndex = _shownUnit;
            return true;
        }

        private bool ReadValues(ScaleParam p, UnitIndex u)
        {
            string min, max, major, minor;
            // All four boxes are parsed before any field is written, so a failure leaves p
            // unchanged; empty boxes become empty strings, meaning automatic.
            if (!ToBase(txtMin, u, out min) || !ToBase(txtMax, u, out max) || !ToBase(txtMajor, u, out major) || !ToBase(txtMinor, u, out minor))
                return false;
            p.MinValue = min;
            p.MaxValue = max;
            p.MajorSize = major;
            p.MinorSize = minor;
            return true;
        }

        /// <summary>把窗口的值收进参数; 数值错误时提示并返回 false</summary>
        private bool Collect()
        {
            if (!SaveAxis())
                return false;
            // Line width and tick length must be empty or a whole number of at least 0; they are
            // stored trimmed, so " 2 " becomes "2".
            int n;
            foreach (TextBox box in new[] { txtAxisWidth, txtAxisLength })
            {
                if (!string.IsNullOrWhiteSpace(box.Text) && (!int.TryParse(box.Text.Trim(), out n) || n < 0))
                {
                    box.Focus();
                    MessageBox.Show(this, box.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            _axisParam.TitleInAxis = chkTitleInAxis.Checked;
            _axisParam.BackupColor = btnBackColor.BackColor;
            _axisParam.AxisWidth = txtAxisWidth.Text.Trim();
            _axisParam.MajorAxisLength = txtAxisLength.Text.Trim();
            return true;
        }

        private static string ToShown(string baseValue, UnitIndex u)
        {
            if (string.IsNullOrWhiteSpace(baseValue))
                return string.Empty;
            // G10 keeps at most ten significant digits, so 0.30000000000000004 shows as 0.3,
            // formatted in the current culture.
            return SystemUnit.ToDisplayValue(baseValue, u).ToString("G10", CultureInfo.CurrentCulture);
        }

        private bool ToBase(TextBox box, UnitIndex u, out string baseValue)
        {
            baseValue = string.Empty;
            if (string.IsNullOrWhiteSpace(box.Text))
                return true;
            double v;
            // Tries the current culture, then the invariant one. Under a culture with comma
            // decimals, "1.5" fails the first parse because Float does not allow group separators,
            // and the second parse reads it as 1.5.
            if (!double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out v)
                && !double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
            {
                box.Focus();
                MessageBox.Show(this, box.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // "R" with the invariant culture writes a string that parses back to the same double
            // under any culture.
            baseValue = SystemUnit.ToBaseValue(v, u).ToString("R", CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>
        /// The button's BackColor is where the chosen color is kept; SaveAxis and Collect read it
        /// from there.
        /// </summary>
        private void PickColor(Button button)
        {
            using (ColorDialog dlg = new ColorDialog { Color = button.BackColor })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    button.BackColor = dlg.Color;
            }
        }
    }
}
