/*
 * Sets the communication box's CAN or RS485 baud rate for a list of channels by sending DBC
 * settings through the network client. The dialog builds one DBC from the chosen bus type and baud
 * rate. SetBaudReboot instead takes every DBC in a step that has a baud rate, checks them all and
 * sends only their bus settings. Both paths go through SendBaud, which fails when there is no
 * client or no channel and otherwise calls Client.SendBmsData with the whole channel list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 通讯设置(通讯盒波特率): 选中通道的 CAN / RS485 通讯波特率设置下发给中位机, 由中位机设置通讯盒并重启;
    /// SetBaudReboot 在启动前按工步里 DBC 的波特率做同样的设置
    /// </summary>
    public class UsrWnd : Form
    {
        private static readonly string[] CanBauds = { "125000", "250000", "500000", "1000000" };
        private static readonly string[] Rs485Bauds = { "9600", "19200", "38400", "57600", "115200" };

        private readonly Client _client;
        private readonly List<Channel> _listChl;
        private readonly ComboBox _cbType = new ComboBox();
        private readonly ComboBox _cbBaud = new ComboBox();

        public UsrWnd(Client client, List<Channel> listChl)
        {
            _client = client;
            _listChl = listChl ?? new List<Channel>();
            Text = Resource.BaudRate;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 130);
            Label lblType = new Label { Text = Resource.type, Location = new Point(12, 18), AutoSize = true };
            Label lblBaud = new Label { Text = Resource.BaudRate, Location = new Point(12, 52), AutoSize = true };
            _cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbType.Items.AddRange(new object[] { "CAN", "RS485" });
            _cbType.SetBounds(110, 14, 170, 24);
            // Switching the bus type refills the baud list with that bus's rates and selects the
            // first one.
            _cbType.SelectedIndexChanged += (s, e) =>
            {
                _cbBaud.Items.Clear();
                _cbBaud.Items.AddRange(_cbType.SelectedIndex == 0 ? CanBauds : Rs485Bauds);
                _cbBaud.SelectedIndex = 0;
            };
            _cbBaud.SetBounds(110, 48, 170, 24);
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(110, 90), Size = new Size(80, 26) };
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(200, 90), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.AddRange(new Control[] { lblType, lblBaud, _cbType, _cbBaud, btnOK, btnCancel });
            CancelButton = btnCancel;
            // Set last, after the handler is attached, so the baud list is filled with the CAN
            // rates when the dialog opens.
            _cbType.SelectedIndex = 0;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            uint baud;
            // The baud box is editable, so a typed value must parse as a positive whole number.
            if (!uint.TryParse(_cbBaud.Text, out baud) || baud == 0)
            {
                MessageBox.Show(Resource.BaudRate, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Index 0 is CAN and index 1 is RS485, matching the order in which the type list is
            // filled.
            DBC dbc = new DBC { sendType = _cbType.SelectedIndex == 0 ? DBC.Type.CANBin : DBC.Type.RS485Bin, CommBaud = baud.ToString() };
            string err = string.Empty;
            if (!SendBaud(_listChl, new List<DBC> { dbc }, _client, ref err))
            {
                MessageBox.Show(err, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 启动前设置通讯盒波特率并重启: 工步里带波特率的 DBC(CAN/RS485) 才需要设置, 没有时直接通过;
        /// 波特率不是正整数、没有通道或客户端时失败, 失败原因写进 strErr
        /// </summary>
        public static bool SetBaudReboot(List<Channel> listChl, Step step, Client client, ref string strErr)
        {
            // A step without DBC entries needs no setting, so this counts as success.
            if (step == null || step.ListDbc == null)
            {
                return true;
            }
            // Only entries with a non-blank baud rate are considered, and null entries are
            // skipped.
            List<DBC> listBaud = step.ListDbc.Where(p => p != null && !string.IsNullOrWhiteSpace(p.CommBaud)).ToList();
            if (listBaud.Count == 0)
            {
                return true;
            }
            // Every rate is checked before anything is sent, so one bad value stops the whole
            // setting. For example, " 500000 " passes after trimming, while "0" or "abc" fails.
            foreach (DBC dbc in listBaud)
            {
                uint baud;
                if (!uint.TryParse(dbc.CommBaud.Trim(), out baud) || baud == 0)
                {
                    strErr = string.Format("{0}: {1}", Resource.BaudRate, dbc.CommBaud);
                    return false;
                }
            }
            // Only the bus settings go out: the frames themselves are sent with the start.
            List<DBC> listSet = listBaud.Select(p => new DBC { sendType = p.sendType, CanID = p.CanID, CommBaud = p.CommBaud.Trim(), CommBoxType = p.CommBoxType, MsgChl = p.MsgChl }).ToList();
            return SendBaud(listChl, listSet, client, ref strErr);
        }

        private static bool SendBaud(List<Channel> listChl, List<DBC> listDbc, Client client, ref string strErr)
        {
            // The error text asks the user to select a channel, even when the client is what is
            // missing.
            if (client == null || listChl == null || listChl.Count == 0)
            {
                strErr = Resource.selectChl;
                return false;
            }
            // Returns true once the settings are handed to the client, for all channels in one
            // call.
            client.SendBmsData(listChl, listDbc);
            return true;
        }
    }
}
