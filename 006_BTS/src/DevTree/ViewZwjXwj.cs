using System;
using System.Windows.Forms;
using Common;
using Network;

namespace BTS.DevTree
{
    /// <summary>
    /// 查看设备的通道视图: 打开时向服务器要通道视图(GetChlView), 回应中每个字节是一个通道的通道类型
    /// </summary>
    public class ViewZwjXwj : Form
    {
        private readonly DevType.type _devType;
        private readonly ushort _devID;
        private readonly Client _client;
        private readonly ListView _list = new ListView();

        /// <summary>
        /// 设备上有自动线夹具在运行时只读
        /// </summary>
        public bool IsEnable { get; set; } = true;

        public ViewZwjXwj(DevType.type devType, ushort devID, Client client)
        {
            _devType = devType;
            _devID = devID;
            _client = client;
            Text = string.Format("{0} {1}", DevType.Text(devType), devID);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 420);
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add(Common.Resource.Resource.chl, 100);
            _list.Columns.Add(Common.Resource.Resource.chlType, 200);
            Controls.Add(_list);
            Load += delegate
            {
                _list.Enabled = IsEnable;
                _client.SendGetChlView(_devType, _devID, this);
            };
        }

        /// <summary>
        /// 通道视图回应(主界面从 NetEvent.GetChlView 转来, 可能在网络线程)
        /// </summary>
        public void OnGetChlView(byte[] content)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<byte[]>(OnGetChlView), content);
                return;
            }
            _list.BeginUpdate();
            _list.Items.Clear();
            for (int i = 0; i < content.Length; i++)
            {
                _list.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), ChlType.Text((ChlType.type)content[i]) }));
            }
            _list.EndUpdate();
        }
    }
}
