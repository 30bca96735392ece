using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// DCR 参数页的控件: 声明的控件按声明顺序依次排列(标签在其输入框前), 分组框/面板也按顺序排入;
    /// 同一组的单选按钮(采样方式 序号/时间, 首/末条记录, 计算方式)各放在一个小面板里互斥
    /// </summary>
    public partial class AutoLineConfigDCR
    {
        /// <summary>
        /// 单选按钮所属的组: radioV1Seq/radioV1Time → V1Mode, radioIFirstRecord2/radioILastRecord2 → I2Record,
        /// radioBtnCal1..3 → Cal; 其余各自一组
        /// </summary>
        private static string RadioGroupKey(string name)
        {
            // For example, radioV1Seq and radioV1Time both give "V1Mode", and radioI2Time gives
            // "I2Mode".
            Match m = Regex.Match(name, @"^radio(V\d|I\d?)(Seq|Time)$");
            if (m.Success)
            {
                return m.Groups[1].Value + "Mode";
            }
            // For example, radioIFirstRecord2 gives "I2Record", radioV1LastRecord gives
            // "V1Record", and radioIFirstRecord, with no digit, gives "IRecord".
            m = Regex.Match(name, @"^radio(V\d|I)(First|Last)Record(\d?)$");
            if (m.Success)
            {
                return m.Groups[1].Value + m.Groups[3].Value + "Record";
            }
            // Any other radio name, such as radioISelectInput, becomes its own key and so gets a
            // panel to itself.
            return name.StartsWith("radioBtnCal") ? "Cal" : name;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            FlowLayoutPanel root = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Dictionary<string, FlowLayoutPanel> radioGroups = new Dictionary<string, FlowLayoutPanel>();
            foreach (FieldInfo field in typeof(AutoLineConfigDCR).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!typeof(Control).IsAssignableFrom(field.FieldType))
                {
                    continue;
                }
                Control ctrl = (Control)System.Activator.CreateInstance(field.FieldType);
                ctrl.Name = field.Name;
                if (!(ctrl is TextBoxBase) && !(ctrl is ComboBox))
                {
                    ctrl.Text = field.Name;
                    ctrl.AutoSize = true;
                }
                field.SetValue(this, ctrl);
                if (ctrl is RadioButton)
                {
                    string key = RadioGroupKey(field.Name);
                    if (!radioGroups.TryGetValue(key, out FlowLayoutPanel group))
                    {
                        group = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
                        radioGroups.Add(key, group);
                        root.Controls.Add(group);
                    }
                    group.Controls.Add(ctrl);
                }
                else
                {
                    root.Controls.Add(ctrl);
                }
            }
            this.radioBtnCal1.CheckedChanged += this.radioBtnCal1_CheckedChanged;
            this.radioBtnCal2.CheckedChanged += this.radioBtnCal2_CheckedChanged;
            this.radioBtnCal3.CheckedChanged += this.radioBtnCal3_CheckedChanged;
            this.chkUseTempCompen.CheckedChanged += this.chkUseTempCompen_CheckedChanged;
            this.radioV1Seq.CheckedChanged += this.radioV1Seq_CheckedChanged;
            this.radioV1Time.CheckedChanged += this.radioV1Time_CheckedChanged;
            this.radioV2Seq.CheckedChanged += this.radioV2Seq_CheckedChanged;
            this.radioV2Time.CheckedChanged += this.radioV2Time_CheckedChanged;
            this.radioI1Seq.CheckedChanged += this.radioI1Seq_CheckedChanged;
            this.radioI1Time.CheckedChanged += this.radioI1Time_CheckedChanged;
            this.radioI2Seq.CheckedChanged += this.radioI2Seq_CheckedChanged;
            this.radioI2Time.CheckedChanged += this.radioI2Time_CheckedChanged;
            this.radioV3Seq.CheckedChanged += this.radioV3Seq_CheckedChanged;
            this.radioV3Time.CheckedChanged += this.radioV3Time_CheckedChanged;
            this.radioV4Seq.CheckedChanged += this.radioV4Seq_CheckedChanged;
            this.radioV4Time.CheckedChanged += this.radioV4Time_CheckedChanged;
            this.radioI3Seq.CheckedChanged += this.radioI3Seq_CheckedChanged;
            this.radioI3Time.CheckedChanged += this.radioI3Time_CheckedChanged;
            this.radioI4Seq.CheckedChanged += this.radioI4Seq_CheckedChanged;
            this.radioI4Time.CheckedChanged += this.radioI4Time_CheckedChanged;
            this.radioISelectInput.Click += this.radioISelectInput_Click;
            this.toolTip1.Popup += this.toolTip1_Popup;
            this.ckbIsUseDcirOffset.CheckedChanged += this.ckbIsUseDcirOffset_CheckedChanged;
            this.checkBoxFileMatchesBarcode.CheckedChanged += this.checkBoxFileMatchesBarcode_CheckedChanged;
            this.btnSelDcirOffsetFilePath.Click += this.btnSelDcirOffsetFilePath_Click;
            this.ckbIsUseDcirOffsetTemp.CheckedChanged += this.ckbIsUseDcirOffsetTemp_CheckedChanged;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Name = "AutoLineConfigDCR";
            this.Controls.Add(root);
        }
    }
}
