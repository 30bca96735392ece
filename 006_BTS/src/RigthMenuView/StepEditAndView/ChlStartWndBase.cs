/*
 * Base form for the start windows. It fills a grid with channels from the overridable GetChannels
 * and lets the user type or scan a barcode per channel; on OK it reads the chosen step file and
 * sends it. The start path is OnStart, LoadStep, GetBarcodes, CheckStart, SendStart, and any
 * failing stage leaves the window open. _listShow holds the channels in grid-row order, and
 * GetBarcodes relies on that order to pair each row with its channel. Derived windows override
 * GetChannels, CheckStart or SendStart, and call OnLoadChannels to refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using Network;
using Resource = Common.Resource;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// 启动窗口的共用部分：列出要启动的通道(设备-单元-通道)，逐个扫/填电池条码，选工步文件，
    /// 确定后读工步文件、检查条码，按设备下发启动(Client.SendStartStep)。
    /// 派生窗口给出要启动的通道和启动前的检查。
    /// </summary>
    public class ChlStartWndBase : Form
    {
        protected readonly DataGridView gridChl = new DataGridView();
        protected readonly TextBox txtStepFile = new TextBox();
        protected readonly Button btnBrowse = new Button();
        protected readonly Button btnOK = new Button();
        protected readonly Button btnCancel = new Button();
        protected readonly Panel panelTop = new Panel();
        private readonly Label lblStepFile = new Label();

        /// <summary>
        /// Grid column indexes. The first three columns hold read-only IDs; only the barcode column
        /// is editable.
        /// </summary>
        private const int ColDev = 0;
        private const int ColUnit = 1;
        private const int ColChl = 2;
        private const int ColBarcode = 3;

        /// <summary>
        /// Supplies the system settings read by LoadStep, GetBarcodes and SendStart: the byte-code
        /// path, the empty-barcode rule and the bus index mapping.
        /// </summary>
        public SysConfigParam SysConfig { get; set; } = new SysConfigParam();

        public Client Client { get; set; }

        public NodeEx Node { get; set; }

        public AutoLineSysConfig config = null;

        /// <summary>表格里的通道(Load 时填入)</summary>
        private List<Channel> _listShow = new List<Channel>();

        public ChlStartWndBase()
        {
            Icon = ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(640, 520);
            MinimizeBox = false;
            MaximizeBox = false;

            lblStepFile.Text = Resource.Resource.stepFileName;
            lblStepFile.AutoSize = true;
            lblStepFile.Location = new Point(10, 14);
            txtStepFile.Location = new Point(110, 10);
            txtStepFile.Width = 430;
            txtStepFile.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            btnBrowse.Text = "...";
            btnBrowse.Width = 40;
            btnBrowse.Location = new Point(550, 9);
            btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowse.Click += (s, e) => BrowseStepFile();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 44;
            panelTop.Controls.AddRange(new Control[] { lblStepFile, txtStepFile, btnBrowse });

            gridChl.Dock = DockStyle.Fill;
            gridChl.AllowUserToAddRows = false;
            gridChl.AllowUserToDeleteRows = false;
            gridChl.RowHeadersVisible = false;
            gridChl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridChl.Columns.Add("colDev", Resource.Resource.devID);
            gridChl.Columns.Add("colUnit", Resource.Resource.unitID);
            gridChl.Columns.Add("colChl", Resource.Resource.chlID);
            gridChl.Columns.Add("colBarcode", Resource.Resource.batteryBarcode);
            for (int i = ColDev; i <= ColChl; i++)
            {
                gridChl.Columns[i].ReadOnly = true;
            }
            // The default fill weight is 100, so the barcode column takes three times the width
            // share of each ID column.
            gridChl.Columns[ColBarcode].FillWeight = 300;

            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Click += (s, e) => OnStart();
            FlowLayoutPanel panelBottom = new FlowLayoutPanel();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 40;
            panelBottom.FlowDirection = FlowDirection.RightToLeft;
            panelBottom.Controls.AddRange(new Control[] { btnCancel, btnOK });
            CancelButton = btnCancel;

            // The Fill grid is added first. WinForms docks later-added controls first, so the top
            // and bottom panels claim their edges and the grid fills what is left.
            Controls.Add(gridChl);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            // Filled on Load, which comes after callers have set properties such as Client and the
            // channel lists.
            Load += (s, e) => OnLoadChannels();
        }

        /// <summary>
        /// 要启动的通道(派生窗口给出)；默认为当前设备节点的可启动通道
        /// </summary>
        protected virtual List<Channel> GetChannels()
        {
            // Without a client or node there is nothing to list. Only online channels whose work
            // type allows a start are kept.
            if (Client == null || Node == null)
            {
                return new List<Channel>();
            }
            return Client.LookForChls(Node.DeviceType, Node.DevID).Where(chl => chl.IsOnline && WorkType.AllowStart(chl.WorkTypee)).ToList();
        }

        /// <summary>
        /// 读到工步和条码之后、下发之前的检查；返回 false 不启动(由派生窗口提示原因)
        /// </summary>
        protected virtual bool CheckStart(Step step, List<BarcodeDefine> listBarcode)
        {
            return true;
        }

        /// <summary>
        /// 下发启动：按设备分组，每台设备一次 SendStartStep
        /// </summary>
        protected virtual void SendStart(Step step, List<BarcodeDefine> listBarcode)
        {
            // Sends once per device. Items are grouped by a "type-ID" key, so barcodes for devices
            // 1-2 and 1-3 produce two SendStartStep calls, each with only that device's items.
            foreach (IGrouping<string, BarcodeDefine> dev in listBarcode.GroupBy(b => b.DevType + "-" + b.DevID))
            {
                BarcodeDefine first = dev.First();
                Client.SendStartStep((DevType.type)first.DevType, first.DevID, step, dev.ToList(), SysConfig, null, null, SysConfig.sysSet.IsBusIndexMap);
            }
            // Logged once for the whole list, after every device has been sent.
            LogAction.WriteLine(LogAction.LogType.StartTests, Client.CurrUserName, Text, listBarcode);
        }

        /// <summary>
        /// 按 GetChannels 重新填表
        /// </summary>
        protected void OnLoadChannels()
        {
            // Rows and _listShow are rebuilt together in the same order. A null list from an
            // override is treated as empty.
            gridChl.Rows.Clear();
            _listShow = GetChannels() ?? new List<Channel>();
            foreach (Channel chl in _listShow)
            {
                gridChl.Rows.Add(chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay, chl.Barcode);
            }
        }

        private void BrowseStepFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "*.xml|*.xml|*.*|*.*";
                // Opens in the folder of the current path only when that file exists.
                if (File.Exists(txtStepFile.Text))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(txtStepFile.Text);
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtStepFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 读工步文件，失败时提示并返回 null
        /// </summary>
        protected Step LoadStep()
        {
            string file = txtStepFile.Text.Trim();
            if (string.IsNullOrEmpty(file))
            {
                MessageBox.Show(this, Resource.Resource.stepPathEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!File.Exists(file))
            {
                MessageBox.Show(this, Resource.Resource.stepFileNotExist + ": " + file, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // A null result means parsing failed; the reason is taken from XmlStep.ErrCode.
            Step step = new XmlStep().LoadFile(file, SysConfig.sysSet.ByteCodePath);
            if (step == null)
            {
                MessageBox.Show(this, file + ": " + XmlStep.ErrCode, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // Only the file name is kept, so "steps\A.xml" becomes "A.xml". AllStart compares
            // barcodes against this name.
            step.StepFileName = Path.GetFileName(file);
            return step;
        }

        /// <summary>
        /// 表格里的条码；空条码按系统设置 NoBarcodeWhenStart 禁止或询问，返回 null 表示不启动
        /// </summary>
        protected List<BarcodeDefine> GetBarcodes()
        {
            // Commits a barcode cell that is still being edited, so its typed text is read below.
            gridChl.EndEdit();
            List<BarcodeDefine> list = new List<BarcodeDefine>();
            List<string> listEmpty = new List<string>();
            for (int i = 0; i < _listShow.Count; i++)
            {
                Channel chl = _listShow[i];
                // Row i belongs to _listShow[i] because OnLoadChannels added them in the same
                // order.
                object value = gridChl.Rows[i].Cells[ColBarcode].Value;
                string barcode = value == null ? string.Empty : value.ToString().Trim();
                if (string.IsNullOrEmpty(barcode))
                {
                    // Shown as device-unit-channel using display numbers, such as "2-1-3", while
                    // the sent item keeps the raw UnitID and ChlID.
                    listEmpty.Add(string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay));
                }
                BarcodeDefine item = new BarcodeDefine();
                item.DevType = (byte)chl.DevType;
                item.DevID = chl.DevID;
                item.UnitID = chl.UnitID;
                item.ChlID = chl.ChlID;
                item.Barcode = barcode;
                item.Remark = chl.StartRemark;
                item.BatteryMass = chl.BatteryMass;
                list.Add(item);
            }
            // Other setting values let empty barcodes through, and such items are still sent with
            // an empty Barcode.
            if (listEmpty.Count > 0)
            {
                string chls = Resource.Resource.chl + ":" + string.Join(",", listEmpty) + ",";
                if (SysConfig.sysSet.NoBarcodeWhenStart == SystemSet.TipType.TipAndNotStart)
                {
                    MessageBox.Show(this, chls + Resource.Resource.barcodeEmptyForbitStart, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                // With the ask setting, any answer but OK cancels the start.
                if (SysConfig.sysSet.NoBarcodeWhenStart == SystemSet.TipType.TipAndAsk
                    && MessageBox.Show(this, chls + Resource.Resource.barcodeEmptyQueryStart, Resource.Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return null;
                }
            }
            return list;
        }

        private void OnStart()
        {
            try
            {
                // Returns silently without a client, since SendStart needs one.
                if (Client == null)
                {
                    return;
                }
                if (_listShow.Count == 0)
                {
                    MessageBox.Show(this, Resource.Resource.selectChlNull, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Step step = LoadStep();
                if (step == null)
                {
                    return;
                }
                List<BarcodeDefine> listBarcode = GetBarcodes();
                // CheckStart runs only after both the step and the barcodes are valid; a false
                // result leaves the window open.
                if (listBarcode == null || !CheckStart(step, listBarcode))
                {
                    return;
                }
                SendStart(step, listBarcode);
                // DialogResult OK is set only after sending. StartFloor's close handler saves its
                // path based on this value.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from loading, checking or sending is logged with the window title
                // and shown, and the window stays open.
                LogFile.LogErr(string.Format("{0}: {1}", Text, ex.ToString()));
                MessageBox.Show(this, ex.Message, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
