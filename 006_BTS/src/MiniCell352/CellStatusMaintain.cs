using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 电芯状态切到维护: 填写维护原因, 勾选要维护的通道(不勾选为整个夹具)
    /// </summary>
    public class CellStatusMaintain : Form
    {
        private readonly TextBox _txtInfo = new TextBox { Dock = DockStyle.Top };
        private readonly CheckedListBox _listChl = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public FixtureStatus Fixture { get; set; }
        public SysConfigParam SysConfig { get; set; }
        public List<Channel> ListChl { get; set; }

        public string MaintainInfo
        {
            get { return _txtInfo.Text.Trim(); }
        }

        /// <summary>
        /// 勾选的通道("DevUid-UnitID-ChlID", AutoLine 按此匹配通道)
        /// </summary>
        public List<string> ListMaintainSrtChl
        {
            get
            {
                List<string> list = new List<string>();
                foreach (object item in _listChl.CheckedItems)
                {
                    list.Add(item.ToString());
                }
                return list;
            }
        }

        public CellStatusMaintain()
        {
            this.Text = FixtureStatus.Text(FixtureStatus.CellStatus.Maintain);
            this.Size = new System.Drawing.Size(360, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) =>
            {
                if (MaintainInfo.Length == 0)
                {
                    _txtInfo.Focus();
                    return;
                }
                this.DialogResult = DialogResult.OK;
            };
            this.Controls.Add(_listChl);
            this.Controls.Add(_txtInfo);
            this.Controls.Add(btnOK);
            this.Load += (s, e) =>
            {
                if (ListChl == null)
                {
                    return;
                }
                foreach (Channel chl in ListChl)
                {
                    _listChl.Items.Add(string.Format("{0}-{1}-{2}", chl.DevUid, chl.UnitID, chl.ChlID));
                }
            };
        }
    }
}
