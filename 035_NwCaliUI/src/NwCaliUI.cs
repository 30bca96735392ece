using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace NwCaliUI
{
    /// <summary>
    /// 负压校准窗口. 校准库(任务页、校准文件、读表)不在代码中, 没有写: 这里只是一个普通窗口,
    /// 带主界面和自动线窗口用到的成员, 显示标题、语言和收到的设备-夹具对应
    /// </summary>
    public partial class NwCaliUI : Form
    {
        private readonly ListView _list = new ListView();
        private readonly Label _label = new Label();
        private SysConfigParam.Language_Tpye _language;

        /// <summary>
        /// 自动线的校准(由主界面在自动线启动方式下设置)
        /// </summary>
        public bool IsAutoLineCali { get; set; }

        /// <summary>
        /// ALDETOR 启动方式
        /// </summary>
        public bool isALDETORMode { get; set; }

        /// <summary>
        /// (设备号从1起, 通道平铺序号从0起, 夹具号)
        /// </summary>
        public List<Tuple<int, int, int>> ListDevToRealAndFix { get; } = new List<Tuple<int, int, int>>();

        /// <summary>
        /// 是否允许关闭窗体资源: 校准程序 BTSCali 的窗口关闭即退出; 客户端里的窗口关闭只隐藏, 再次打开时用同一个窗口
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// 校准程序 BTSCali 的窗口: 界面语言取 BTS.Language (程序启动时从 SysConfigParam.iconf 读出),
        /// 并接收 BTSCali 再次启动时的置顶通知
        /// </summary>
        public NwCaliUI()
            : this(string.Format("BTSCali {0}(R3)", Application.ProductVersion), BTS.Language)
        {
            // 升级服务器设置(校准版本检查用); 客户端在自己启动时读
            SoftwareVersionUpdate.UpdateProcess.GetUpdateConfig();
            Load += delegate { StartPipeListen(); };
            FormClosed += delegate { StopPipeListen(); };
        }

        public NwCaliUI(string title, SysConfigParam.Language_Tpye language)
        {
            Text = title;
            _language = language;
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterScreen;
            _label.Dock = DockStyle.Top;
            _label.Height = 24;
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add("Dev", 80);
            _list.Columns.Add("Chl", 80);
            _list.Columns.Add("Fix", 80);
            Controls.Add(_list);
            Controls.Add(_label);
            Shown += delegate { RefreshView(); };
            Load += delegate { StartCheckCaliVersion(); };
        }

        /// <summary>
        /// 主界面语言变了: 窗口随之刷新
        /// </summary>
        public void CheckLanguageChange(SysConfigParam.Language_Tpye language)
        {
            if (_language == language)
            {
                return;
            }
            _language = language;
            RefreshView();
        }

        /// <summary>
        /// 不允许关闭窗体资源时(客户端), 关闭只隐藏, 再次打开时用同一个窗口
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!AllowDispose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }

        private void RefreshView()
        {
            _label.Text = string.Format("{0} {1}", _language, IsAutoLineCali ? "AutoLine" : string.Empty);
            _list.Items.Clear();
            foreach (Tuple<int, int, int> item in ListDevToRealAndFix)
            {
                _list.Items.Add(new ListViewItem(new string[] { item.Item1.ToString(), item.Item2.ToString(), item.Item3.ToString() }));
            }
        }
    }
}
