using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Network;
using static Common.Nda.NdaDefine;

namespace BTS.DevTree
{
    /// <summary>
    /// 查看设备各通道的版本: 打开时为每个通道发 GetVersion, 回应逐行填入
    /// </summary>
    public class ViewVersion : Form
    {
        private readonly Client _client;
        private readonly ListView _list = new ListView();

        /// <summary>
        /// 要查看的通道(打开前由主界面给出)
        /// </summary>
        public List<Channel> ListChl { get; set; } = new List<Channel>();

        public ViewVersion(Client client)
        {
            _client = client;
            Text = Common.Resource.Resource.ZwjVersion;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(720, 420);
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add(Common.Resource.Resource.devID, 70);
            _list.Columns.Add(Common.Resource.Resource.unit, 50);
            _list.Columns.Add(Common.Resource.Resource.chl, 50);
            _list.Columns.Add(Common.Resource.Resource.ServerVersion, 130);
            _list.Columns.Add(Common.Resource.Resource.ZwjVersion, 130);
            _list.Columns.Add(Common.Resource.Resource.MainXwjVersion, 130);
            _list.Columns.Add(Common.Resource.Resource.AuxXwjVersion, 150);
            Controls.Add(_list);
            Load += delegate
            {
                if (ListChl == null)
                {
                    return;
                }
                foreach (Channel chl in ListChl)
                {
                    _client.SendGetVersionInfo(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, this);
                }
            };
        }

        /// <summary>
        /// 一个通道的版本回应(主界面从 NetEvent.GetVersion 转来, 可能在网络线程)
        /// </summary>
        public void OnGetVersion(byte devType, ushort devID, byte unitID, int chlID, NdaVersionInfo ver)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(delegate { OnGetVersion(devType, devID, unitID, chlID, ver); }));
                return;
            }
            List<string> aux = new List<string>();
            if (ver.auxXwjVer != null)
            {
                for (int i = 0; i < ver.btAuxXwjCount && i < ver.auxXwjVer.Length; i++)
                {
                    aux.Add(string.Format("{0}:{1}", ver.auxXwjVer[i].btXwjID, Str(ver.auxXwjVer[i].btXwjVer)));
                }
            }
            string[] row = new string[] { devID.ToString(), unitID.ToString(), chlID.ToString(),
                Str(ver.btServerVer), Str(ver.btZwjVer), Str(ver.btMainXwjVer), string.Join(" ", aux) };
            string key = string.Format("{0}-{1}-{2}", devID, unitID, chlID);
            ListViewItem item = _list.Items.ContainsKey(key) ? _list.Items[key] : null;
            if (item == null)
            {
                item = new ListViewItem(row) { Name = key };
                _list.Items.Add(item);
            }
            else
            {
                for (int i = 0; i < row.Length; i++)
                {
                    item.SubItems[i].Text = row[i];
                }
            }
        }

        private static string Str(byte[] buf)
        {
            return buf == null ? string.Empty : StrChg.ByteToStr(buf, true);
        }
    }
}
