/*
 * Shows the battery barcode of one channel and edits that channel's protection count in the
 * server's MySQL table rq_prt_count. The caller sets CurrSvrIP and calls SetSelChlID before
 * showing. Load then reads the barcode, creates the table if it is missing and reads the count.
 * Save writes the count with an insert-or-update keyed by device, unit and channel, and closes
 * only when that succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using MySql.Data.MySqlClient;
using Resource = Common.Resource;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 条码和保护次数：选中通道当前测试的电池条码，以及它的保护次数(服务器库 rq_prt_count，
    /// 每通道一行)；保护次数可改(如清零)后保存
    /// </summary>
    public class BarcodeAndProtectCount : Form
    {
        private readonly Label lblChl = new Label();
        private readonly TextBox txtBarcode = new TextBox();
        private readonly NumericUpDown numPrtCount = new NumericUpDown();
        private readonly Button btnSave = new Button();
        private readonly Button btnClose = new Button();

        /// <summary>
        /// These stay at their defaults until SetSelChlID sets them and _haveChl together.
        /// </summary>
        private DevType.type _devType;
        private ushort _devID;
        private byte _unitID;
        private int _chlID;
        private bool _haveChl;

        /// <summary>服务器 IP</summary>
        public string CurrSvrIP { get; set; } = string.Empty;

        public BarcodeAndProtectCount()
        {
            Icon = ProgramImage.Icon;
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.BarcodeAndPrtCount);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 150);

            lblChl.AutoSize = true;
            lblChl.Location = new Point(12, 12);
            Label lblBarcode = new Label();
            lblBarcode.Text = Resource.Resource.batteryBarcode;
            lblBarcode.AutoSize = true;
            lblBarcode.Location = new Point(12, 44);
            txtBarcode.ReadOnly = true;
            txtBarcode.Location = new Point(130, 40);
            txtBarcode.Width = 215;
            Label lblCount = new Label();
            lblCount.Text = Resource.Resource.protect;
            lblCount.AutoSize = true;
            lblCount.Location = new Point(12, 78);
            numPrtCount.Location = new Point(130, 74);
            // 255 is the upper limit of the unsigned tinyint count column.
            numPrtCount.Maximum = byte.MaxValue;
            btnSave.Text = Resource.Resource.ok;
            btnSave.Location = new Point(180, 112);
            btnSave.Click += (s, e) => SavePrtCount();
            btnClose.Text = Resource.Resource.cancel;
            btnClose.Location = new Point(270, 112);
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblChl, lblBarcode, txtBarcode, lblCount, numPrtCount, btnSave, btnClose });
            CancelButton = btnClose;
            // The database is read when the window loads, so the channel and server IP must be set
            // before Show or ShowDialog.
            Load += (s, e) => LoadChl();
        }

        /// <summary>
        /// 选中的通道
        /// </summary>
        public void SetSelChlID(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID)
        {
            // Only stores the channel. Nothing is read until the window loads.
            _devType = devType;
            _devID = sDevID;
            _unitID = btUnitID;
            _chlID = nChlID;
            _haveChl = true;
        }

        private void CreateTable()
        {
            // 与 MainFrame 保护次数推送所用的表相同
            Common.MySqlHelper.ExecuteNonQuery(CurrSvrIP, @"create table if not exists rq_prt_count (
`dev` tinyint(3) unsigned NOT NULL DEFAULT '0',
`unit` tinyint(3) unsigned NOT NULL DEFAULT '0',
`chl` tinyint(3) unsigned NOT NULL DEFAULT '0',
`count` tinyint(3) unsigned NOT NULL DEFAULT '0',
PRIMARY KEY (`dev`,`unit`,`chl`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8");
        }

        private MySqlParameter[] ChlParams()
        {
            // Load and save share these parameters, so the select and the upsert always address
            // the same row.
            return new MySqlParameter[]
            {
                new MySqlParameter("@dev", _devID),
                new MySqlParameter("@unit", _unitID),
                new MySqlParameter("@chl", _chlID),
            };
        }

        private void LoadChl()
        {
            // Without a selected channel, Save is disabled and nothing is queried; the count stays
            // 0.
            btnSave.Enabled = _haveChl;
            if (!_haveChl)
            {
                return;
            }
            lblChl.Text = string.Format("{0} {1}-{2}-{3}-{4}", CurrSvrIP, _devType, _devID, _unitID, _chlID);
            try
            {
                txtBarcode.Text = Common.MySql.GetBarcode(CurrSvrIP, (byte)_devType, _devID, _unitID, _chlID);
                CreateTable();
                DataSet ds = Common.MySqlHelper.GetDataSet(CurrSvrIP,
                    "select `count` from rq_prt_count where `dev`=@dev and `unit`=@unit and `chl`=@chl", false, ChlParams());
                // A channel with no row yet shows 0.
                int count = 0;
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    count = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                // A stored value above the spinner's maximum is clamped rather than throwing.
                numPrtCount.Value = Math.Min(count, (int)numPrtCount.Maximum);
            }
            catch (Exception ex)
            {
                // A failure while loading is only logged. The dialog stays open with whatever was
                // filled in before the failure, and Save stays enabled.
                LogFile.LogErr(ex.ToString());
            }
        }

        private void SavePrtCount()
        {
            try
            {
                MySqlParameter[] ps = ChlParams();
                // The channel parameters are extended by one slot for @count, which both the
                // insert and the update use.
                Array.Resize(ref ps, ps.Length + 1);
                ps[ps.Length - 1] = new MySqlParameter("@count", (int)numPrtCount.Value);
                Common.MySqlHelper.GetDataSet(CurrSvrIP,
                    "insert into rq_prt_count(`dev`,`unit`,`chl`,`count`) values(@dev,@unit,@chl,@count) on duplicate key update `count`=@count",
                    false, ps);
                // This point is reached only if the statement did not throw. A failure shows the
                // error and leaves the dialog open for another try.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(this, ex.Message, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
