using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置(ConfigWnd)里嵌在面板中的子页面: 一行一个设置项, 从上往下排;
    /// 点击页面或其中的控件时通知宿主(OnClicked), 宿主据此选中左边对应的导航项
    /// </summary>
    public class ConfigPage : Form
    {
        const int RowHeight = 28;
        const int LabelX0 = 30;
        const int InputX0 = 200;

        int _nextY = 6;

        public event EventHandler OnClicked;

        public ConfigPage()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            AutoScaleMode = AutoScaleMode.None;
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(560, _nextY);
            Click += Page_Click;
        }

        protected void Page_Click(object sender, EventArgs e)
        {
            if (OnClicked != null) OnClicked(sender, e);
        }

        /// <summary>
        /// 控件放到下一行, 页面高度随行数增长
        /// </summary>
        private void AddRow(params Control[] ctrls)
        {
            foreach (Control c in ctrls)
            {
                c.Top += _nextY;
                c.Click += Page_Click;
                Controls.Add(c);
            }
            _nextY += RowHeight;
            ClientSize = new Size(560, _nextY + 4);
        }

        private LabelX NewLabel(string text, int x)
        {
            LabelX lbl = new LabelX();
            lbl.AutoSize = true;
            lbl.BackgroundStyle.CornerType = eCornerType.Square;
            lbl.Location = new Point(x, 4);
            lbl.Text = text;
            return lbl;
        }

        protected CheckBoxX AddCheck(string text)
        {
            CheckBoxX ckb = new CheckBoxX();
            ckb.BackgroundStyle.CornerType = eCornerType.Square;
            ckb.AutoSize = true;
            ckb.Location = new Point(LabelX0, 2);
            ckb.Text = text;
            AddRow(ckb);
            return ckb;
        }

        protected LimitTextBox AddText(string label, LimitTextBox.InputType t, string unit = null, int width = 100)
        {
            LimitTextBox txt = new LimitTextBox();
            txt.BorderStyle = BorderStyle.FixedSingle;
            txt.Location = new Point(InputX0, 0);
            txt.Size = new Size(width, 23);
            txt.TextInputType = t;
            if (unit == null)
            {
                AddRow(NewLabel(label, LabelX0), txt);
            }
            else
            {
                AddRow(NewLabel(label, LabelX0), txt, NewLabel(unit, InputX0 + width + 6));
            }
            return txt;
        }

        /// <summary>
        /// 枚举值的下拉框, 选项是枚举的全部值
        /// </summary>
        protected ComboBox AddCombo<T>(string label) where T : struct
        {
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Location = new Point(InputX0, 0);
            cmb.Size = new Size(200, 23);
            foreach (object v in Enum.GetValues(typeof(T)))
            {
                cmb.Items.Add(v);
            }
            AddRow(NewLabel(label, LabelX0), cmb);
            return cmb;
        }

        protected static void SetCombo<T>(ComboBox cmb, T value) where T : struct
        {
            cmb.SelectedItem = value;
        }

        /// <summary>
        /// 选中项; 没有选中时为缺省值 def
        /// </summary>
        protected static T GetCombo<T>(ComboBox cmb, T def) where T : struct
        {
            return cmb.SelectedItem is T ? (T)cmb.SelectedItem : def;
        }

        /// <summary>
        /// 9系列设备只能改这里给出的控件, 其他控件禁用
        /// </summary>
        protected void EnableOnly(params Control[] ctrls)
        {
            foreach (Control c in Controls)
            {
                c.Enabled = false;
            }
            foreach (Control c in ctrls)
            {
                c.Enabled = true;
            }
        }

        /// <summary>
        /// 整数文本框的值; 空或不是整数时提示"{label}格式错误"并返回false
        /// </summary>
        protected static bool TryGetInt(LimitTextBox txt, string label, int min, out int value)
        {
            if (!int.TryParse(txt.Text, out value) || value < min)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.ParamFormatErr, label));
                txt.Focus();
                return false;
            }
            return true;
        }
    }
}
