using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Network;

namespace BTS
{
    /// <summary>
    /// 设备(资产)管理: 列出服务器上的设备、在线状态、IP、中位机版本和备注
    /// </summary>
    public class AssetManager : Form
    {
        private readonly ListView _list = new ListView();

        public Client Client { get; set; }

        public AssetManager()
        {
            Text = Common.Resource.Resource.devID;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 400);
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add(Common.Resource.Resource.devID, 120);
            _list.Columns.Add("IP", 120);
            _list.Columns.Add(Common.Resource.Resource.online, 60);
            _list.Columns.Add(Common.Resource.Resource.ZwjVersion, 160);
            _list.Columns.Add(Common.Resource.Resource.remark, 160);
            Controls.Add(_list);
            Load += delegate { RefreshList(); };
        }

        private void RefreshList()
        {
            _list.Items.Clear();
            if (Client == null)
            {
                return;
            }
            List<Device> devs = Client.LookForAllDev();
            if (devs == null)
            {
                return;
            }
            foreach (Device dev in devs)
            {
                _list.Items.Add(new ListViewItem(new string[] {
                    string.Format("{0} {1}", DevType.Text(dev.DevType), dev.DevID),
                    dev.IP ?? string.Empty,
                    dev.IsOnline ? "√" : string.Empty,
                    dev.ZwjVer ?? string.Empty,
                    dev.Remark ?? string.Empty }));
            }
        }
    }
}
