using System;
using System.IO;
using System.Windows.Forms;
using Common;
using Network;

namespace BTS.MenuBarView
{
    /// <summary>
    /// 全局保护参数: 编辑所有设备共用的全局保护(配置目录 GlobalPrt.iconf), 确定后保存并下发给所有在线设备
    /// </summary>
    public class GlobalPrtWnd : Form
    {
        private readonly PropertyGrid _grid = new PropertyGrid();
        private SysGlobalPrt _prt;

        public SysConfigParam SysConfig { get; set; }

        public Client CurrClient { get; set; }

        public GlobalPrtWnd()
        {
            Text = Common.Resource.Resource.highPrt;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 480);
            _grid.SetBounds(12, 12, 396, 420);
            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.ToolbarVisible = false;
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.SetBounds(252, 444, 75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += delegate { OnOK(); };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(333, 444, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(_grid);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Load += delegate
            {
                _prt = SysGlobalPrt.Load();
                _grid.SelectedObject = _prt;
            };
        }

        private void OnOK()
        {
            try
            {
                string file = Path.Combine(Common.BTS.ConfigDir(), SysGlobalPrt.GlobalPrtFile);
                IniAttribute.SaveIniConfig<SysGlobalPrt>(_prt, file, SysGlobalPrt.GlobalPrtApp);
                ComSaveIni.SaveIni(file);
                if (CurrClient != null)
                {
                    CurrClient.SendGlobalPrt(_prt, null, true);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GlobalPrtWnd {0}", ex));
                MessageBox.Show(Common.Resource.Resource.saveFailed);
            }
        }
    }
}
