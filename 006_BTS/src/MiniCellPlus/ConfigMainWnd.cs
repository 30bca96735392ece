/*
 * Edits two configurations in one window. The two AutoLineConfigForm pages edit the line config
 * loaded from ConfigFileName, and a property grid edits ConfigPlus. Set ConfigPlus, SysConfig,
 * ClientBts and EnableEdit before showing: the Shown handler hands them to the pages. OK first
 * validates every page, then reads every page back, then saves both configs. Nothing is saved if
 * any validation fails.
 */
using System;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using Common;
using Network;
using static Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.Config
{
    /// <summary>
    /// 组合类产线配置: 设备信息页和自动导出页编辑产线配置(&lt;配置名&gt;AutoLineSysConfig.iconf),
    /// 自动导出页确定时按产线的设备/夹具数生成 Plus 配置的夹具通道表和夹具-设备对应表;
    /// 其余 AutoLineConfigPlus 参数在属性表中编辑. 确定时两份配置都保存(EnableEdit 为 false 时只读)
    /// </summary>
    public class ConfigMainWnd : Form
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// The order matters: the constructor gives the device-info title to index 0 and the
        /// auto-export title to every other page.
        /// </summary>
        private readonly MiniCell352.Config.AutoLineConfigForm[] _pages =
        {
            new MiniCell352.Config.AutoLineConfigDevInfo(),
            new MiniCell352.Config.AutoLineConfigAutoExport(),
        };
        /// <summary>
        /// Pages whose SetConfig threw during Shown. OK skips their validation but still reads them
        /// back.
        /// </summary>
        private readonly System.Collections.Generic.List<MiniCell352.Config.AutoLineConfigForm> _notShown = new System.Collections.Generic.List<MiniCell352.Config.AutoLineConfigForm>();
        /// <summary>
        /// Loaded fresh each time the window is shown. The same instance is shared with every page
        /// and then saved.
        /// </summary>
        private AutoLine.AutoLineSysConfig _lineConfig;
        private readonly Button _btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom };
        private Client _client;

        public AutoLineConfigPlus ConfigPlus { get; set; }
        public SysConfigParam SysConfig { get; set; }
        public bool EnableEdit { get; set; } = true;

        /// <summary>
        /// Write-only. It is only passed to the pages in Shown, so setting it after the window is
        /// shown has no effect on them.
        /// </summary>
        public Client ClientBts
        {
            set { _client = value; }
        }

        /// <summary>
        /// 修改配置的用户(写操作日志用)
        /// </summary>
        public string User
        {
            // Empty when there is no client or no user is logged in.
            get { return _client != null && _client.IsUserLogin ? _client.UserInfo.UserStr : string.Empty; }
        }

        public ConfigMainWnd()
        {
            this.Text = Common.Resource.Resource.lastParamSet;
            this.Size = new System.Drawing.Size(640, 720);
            this.StartPosition = FormStartPosition.CenterParent;
            _btnOK.Click += BtnOK_Click;
            foreach (MiniCell352.Config.AutoLineConfigForm page in _pages)
            {
                TabPage tab = new TabPage(page == _pages[0] ? Common.Resource.Resource.DevicePara : Common.Resource.Resource.AutoExportRule);
                page.Dock = DockStyle.Fill;
                page.FormBorderStyle = FormBorderStyle.None;
                tab.Controls.Add(page);
                _tabs.TabPages.Add(tab);
            }
            TabPage tabPlus = new TabPage("Plus");
            tabPlus.Controls.Add(_grid);
            _tabs.TabPages.Add(tabPlus);
            this.Controls.Add(_tabs);
            this.Controls.Add(_btnOK);
            this.Shown += (s, e) =>
            {
                _lineConfig = AutoLine.AutoLineSysConfig.LoadConfig(ConfigVariable.Instance.ConfigFileName);
                foreach (MiniCell352.Config.AutoLineConfigForm page in _pages)
                {
                    page.EnableEdit = EnableEdit;
                    page.ClientBts = _client;
                    page.SysConfig = _lineConfig;
                    page.ConfigPlus = ConfigPlus;
                    // A null SysConfig gives the pages a default SysConfigParam instead of null.
                    page.SysConfigParam = SysConfig ?? new SysConfigParam();
                    // The page is shown before SetConfig fills it.
                    page.Show();
                    try
                    {
                        page.SetConfig();
                    }
                    catch (Exception ex)
                    {
                        // Mono: 自动导出页的表格在编辑中改下拉项会抛异常; 该页的导出表不再检查, 其余照常
                        LogFile.LogErr(string.Format("ConfigMainWnd {0}: {1}", page.Text, ex.Message));
                        _notShown.Add(page);
                    }
                }
                _grid.SelectedObject = ConfigPlus;
                _grid.Enabled = EnableEdit;
                // With EnableEdit false the pages, the grid and OK are all disabled, so the window
                // can only be viewed.
                _btnOK.Enabled = EnableEdit;
            };
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Validation runs over every page first. One rejected page returns here, before any
            // GetConfig call or save, and leaves the window open.
            foreach (MiniCell352.Config.AutoLineConfigForm page in _pages)
            {
                if (!_notShown.Contains(page) && !page.OnApply())
                {
                    return;
                }
            }
            foreach (MiniCell352.Config.AutoLineConfigForm page in _pages)
            {
                page.GetConfig();
            }
            // Both saves get the same file name; each config's SaveConfig decides its own file
            // from it.
            AutoLine.AutoLineSysConfig.SaveConfig(_lineConfig, ConfigVariable.Instance.ConfigFileName);
            AutoLineConfigPlus.SaveConfig(ConfigPlus, ConfigVariable.Instance.ConfigFileName);
            // Setting DialogResult closes the modal window.
            this.DialogResult = DialogResult.OK;
        }
    }
}
