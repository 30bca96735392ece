/*
 * Edits the range settings of SysConfig.sysSet. The boxes are filled when the form loads. On OK
 * they are validated, and then every field is written back into that same SystemSet object.
 * Nothing is written if any value fails, and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 工步编辑器(BuildTest)的量程设置: 电压、电流、辅助电压、辅助温度量程, 电流档位(逗号分开),
    /// 工步管理根目录, 9 系列; 确定后改过的值写回 SysConfig
    /// </summary>
    public class StepConfigSet : Form
    {
        private readonly TextBox _txtVolt = new TextBox();
        private readonly TextBox _txtCurr = new TextBox();
        private readonly TextBox _txtAuxVolt = new TextBox();
        private readonly TextBox _txtAuxTemp = new TextBox();
        private readonly TextBox _txtCurrRange = new TextBox();
        private readonly TextBox _txtStepDir = new TextBox();
        private readonly CheckBox _ckb9s = new CheckBox();
        /// <summary>
        /// This is never null, because the SysConfig setter replaces null with a new
        /// SysConfigParam.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        public StepConfigSet()
        {
            Text = Resource.set;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 290);
            // Captions and boxes pair by index; both arrays have six entries.
            string[] captions = { Resource.volt, Resource.curr, Resource.auxChl + Resource.volt, Resource.auxChl + Resource.temp, Resource.curr + "(,)", Resource.stepManager };
            TextBox[] boxes = { _txtVolt, _txtCurr, _txtAuxVolt, _txtAuxTemp, _txtCurrRange, _txtStepDir };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 16 + i * 32), AutoSize = true });
                // Rows are 32 pixels apart, so the 9S checkbox that follows lands at y = 12 + 6 *
                // 32 = 204.
                boxes[i].SetBounds(150, 12 + i * 32, 250, 24);
                Controls.Add(boxes[i]);
            }
            _ckb9s.Text = "9S";
            _ckb9s.Location = new Point(150, 12 + boxes.Length * 32);
            Controls.Add(_ckb9s);
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(220, 250), Size = new Size(85, 26) };
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(315, 250), Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            // Filling on Load means a SysConfig assigned after construction but before the dialog
            // is shown is the one displayed.
            Load += (s, e) => ShowConfig();
        }

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value ?? new SysConfigParam(); }
        }

        private void ShowConfig()
        {
            SystemSet set = _sysConfig.sysSet;
            _txtVolt.Text = set.VoltRange.ToString();
            _txtCurr.Text = set.CurrRange.ToString();
            _txtAuxVolt.Text = set.AuxVoltRange.ToString();
            _txtAuxTemp.Text = set.AuxTempRange.ToString();
            // The invariant culture keeps "." as the decimal point and "," free as the separator;
            // the list [0.5, 10] shows as "0.5,10".
            _txtCurrRange.Text = string.Join(",", set.ListCurrRange.Select(p => p.ToString(CultureInfo.InvariantCulture)));
            _txtStepDir.Text = set.StepManagerDir;
            _ckb9s.Checked = set.Is9sDev;
        }

        /// <summary>
        /// 四个量程必须是正整数, 档位是数值; 不对时提示并不关闭
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The values start at zero because the short-circuit below may leave later ones
            // unparsed.
            int volt = 0, curr = 0, auxVolt = 0, auxTemp = 0;
            List<float> ranges = new List<float>();
            // Parsing stops at the first failure; "0", "-5" and "1.5" all fail, because each range
            // must be a positive int.
            bool ok = int.TryParse(_txtVolt.Text, out volt) && volt > 0
                && int.TryParse(_txtCurr.Text, out curr) && curr > 0
                && int.TryParse(_txtAuxVolt.Text, out auxVolt) && auxVolt > 0
                && int.TryParse(_txtAuxTemp.Text, out auxTemp) && auxTemp > 0;
            // Empty entries are dropped: "1,,5," yields 1 and 5, and an empty box yields an empty
            // list, which is accepted. "1, ,5" fails, because the blank entry trims to "".
            foreach (string s in _txtCurrRange.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                float f;
                // Zero or negative gears are rejected; the loop stops at the first bad entry.
                if (!float.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f) || f <= 0)
                {
                    ok = false;
                    break;
                }
                ranges.Add(f);
            }
            if (!ok)
            {
                MessageBox.Show(Resource.error, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // All fields are overwritten, changed or not, and the folder path is trimmed but not
            // checked for existence.
            SystemSet set = _sysConfig.sysSet;
            set.VoltRange = volt;
            set.CurrRange = curr;
            set.AuxVoltRange = auxVolt;
            set.AuxTempRange = auxTemp;
            set.ListCurrRange = ranges;
            set.StepManagerDir = _txtStepDir.Text.Trim();
            set.Is9sDev = _ckb9s.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
