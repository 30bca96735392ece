using System.Windows.Forms;
using Common;
using Network;

namespace BTS.DevTree
{
    /// <summary>
    /// 服务器节点的配置: 地址、端口、版本、备注(只读查看)
    /// </summary>
    public class SvrConfig : Form
    {
        public SvrConfig(Client client, SysConfigParam sysConfig)
        {
            Text = client.SvrIP;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 160);
            ListView list = new ListView();
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.HeaderStyle = ColumnHeaderStyle.None;
            list.Columns.Add(string.Empty, 120);
            list.Columns.Add(string.Empty, 220);
            string remark;
            if (sysConfig == null || !sysConfig.DicSvrRemark.TryGetValue(client.SvrIP, out remark))
            {
                remark = string.Empty;
            }
            list.Items.Add(new ListViewItem(new string[] { Common.Resource.Resource.svrIP, client.SvrIP }));
            list.Items.Add(new ListViewItem(new string[] { "Port", client.Port }));
            list.Items.Add(new ListViewItem(new string[] { Common.Resource.Resource.ServerVersion, client.SvrVersion.ToString() }));
            list.Items.Add(new ListViewItem(new string[] { Common.Resource.Resource.remark, remark }));
            Controls.Add(list);
        }
    }
}
