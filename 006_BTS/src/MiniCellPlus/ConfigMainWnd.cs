using System;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using Common;
using Network;
using static Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.Config
{
    /// <summary>
    /// 组合类产线配置: 在属性表中编辑 AutoLineConfigPlus, 确定时保存到 &lt;配置名&gt;AutoLineConfigPlus.iconf
    /// (EnableEdit 为 false 时只读)
    /// </summary>
    public class ConfigMainWnd : Form
    {
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly Button _btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom };
        private Client _client;

        public AutoLineConfigPlus ConfigPlus { get; set; }
        public SysConfigParam SysConfig { get; set; }
        public bool EnableEdit { get; set; } = true;

        public Client ClientBts
        {
            set { _client = value; }
        }

        /// <summary>
        /// 修改配置的用户(写操作日志用)
        /// </summary>
        public string User
        {
            get { return _client != null && _client.IsUserLogin ? _client.UserInfo.UserStr : string.Empty; }
        }

        public ConfigMainWnd()
        {
            this.Text = Common.Resource.Resource.lastParamSet;
            this.Size = new System.Drawing.Size(640, 720);
            this.StartPosition = FormStartPosition.CenterParent;
            _btnOK.Click += BtnOK_Click;
            this.Controls.Add(_grid);
            this.Controls.Add(_btnOK);
            this.Load += (s, e) =>
            {
                _grid.SelectedObject = ConfigPlus;
                _grid.Enabled = EnableEdit;
                _btnOK.Enabled = EnableEdit;
            };
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            AutoLineConfigPlus.SaveConfig(ConfigPlus, ConfigVariable.Instance.ConfigFileName);
            this.DialogResult = DialogResult.OK;
        }
    }
}
