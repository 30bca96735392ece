/*
 * Builds a settings page by reflection from a list of AutoLineSysConfig property names, so each
 * small page passes only a title and names. Each usable name becomes a row in a two-column
 * scrolling table: a check box for bool properties, or a label and text box for any other type.
 * SetConfig copies the shared _sysConfig values into the controls. OnApply rejects the page if any
 * text box fails to convert, and GetConfig writes the control values back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using AutoLine;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 产线参数页: 每个 AutoLineSysConfig 参数一行(开关为勾选框, 其余为文本框),
    /// SetConfig 把参数显示出来, OnApply 检查能否转换, GetConfig 写回配置
    /// </summary>
    public class AutoLineConfigFieldsPage : AutoLineConfigForm
    {
        /// <summary>
        /// Pairs each edited property with its input control. The constructor fills it once, and
        /// the three overrides walk it in the order the names were given.
        /// </summary>
        private readonly List<KeyValuePair<PropertyInfo, Control>> _rows = new List<KeyValuePair<PropertyInfo, Control>>();

        /// <param name="title">页标题</param>
        /// <param name="names">本页编辑的 AutoLineSysConfig 属性名</param>
        protected AutoLineConfigFieldsPage(string title, params string[] names)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.None;
            TableLayoutPanel table = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                ColumnCount = 2,
            };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (string name in names)
            {
                PropertyInfo prop = typeof(AutoLineSysConfig).GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                // A name that is not a public instance property, or that lacks a getter or setter,
                // gets no row and no message, so a misspelled name simply disappears from the
                // page.
                if (prop == null || !prop.CanRead || !prop.CanWrite)
                {
                    continue;
                }
                Control input;
                if (prop.PropertyType == typeof(bool))
                {
                    input = new CheckBox { Text = name, AutoSize = true };
                    // The empty label fills the first column so the check box, which shows the
                    // name as its own text, lands in the second column.
                    table.Controls.Add(new Label());
                }
                else
                {
                    input = new TextBox { Width = 240 };
                    table.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
                }
                input.Name = name;
                table.Controls.Add(input);
                _rows.Add(new KeyValuePair<PropertyInfo, Control>(prop, input));
            }
            this.Controls.Add(table);
        }

        public override void SetConfig()
        {
            _loading = true;
            foreach (KeyValuePair<PropertyInfo, Control> row in _rows)
            {
                object value = row.Key.GetValue(_sysConfig, null);
                if (row.Value is CheckBox chk)
                {
                    // A value that is not a bool, or is null, leaves the box unchecked.
                    chk.Checked = value is bool b && b;
                }
                else
                {
                    // Invariant culture keeps a dot as the decimal point, so 2.5 shows as "2.5"
                    // whatever the machine's regional settings; a null value shows as an empty
                    // box.
                    row.Value.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                row.Value.Enabled = _enableEdit;
            }
            _loading = false;
        }

        public override bool OnApply()
        {
            foreach (KeyValuePair<PropertyInfo, Control> row in _rows)
            {
                if (row.Value is CheckBox)
                {
                    continue;
                }
                // Only text boxes can fail here. The first bad one ends the check, shows the page
                // title with the property name, and takes focus.
                if (!TryConvert(row.Value.Text, row.Key.PropertyType, out object _))
                {
                    MessageBox.Show(string.Format("{0}: {1}", this.Text, row.Key.Name), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    row.Value.Focus();
                    return false;
                }
            }
            return true;
        }

        public override void GetConfig()
        {
            foreach (KeyValuePair<PropertyInfo, Control> row in _rows)
            {
                if (row.Value is CheckBox chk)
                {
                    // Check-box values are written even when unchanged.
                    row.Key.SetValue(_sysConfig, chk.Checked, null);
                }
                else if (TryConvert(row.Value.Text, row.Key.PropertyType, out object value) && !Equals(value, row.Key.GetValue(_sysConfig, null)))
                {
                    // 只写改过的值(有的参数在某些布局下是推算的, 写入会抛异常)
                    row.Key.SetValue(_sysConfig, value, null);
                }
            }
        }

        /// <summary>
        /// 界面文字转为参数的类型(字符串原样; 数字按不变区域格式)
        /// </summary>
        private static bool TryConvert(string text, Type type, out object value)
        {
            value = null;
            try
            {
                // Strings are kept untrimmed. Other types are trimmed first, so " 12 " becomes 12
                // for an int property, while "" or "abc" throws and gives false.
                value = type == typeof(string) ? text : Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
