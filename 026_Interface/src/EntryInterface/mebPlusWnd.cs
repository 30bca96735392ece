/*
 * A fixture barcode entry dialog. On load it shows any barcode file already recorded for the
 * fixture in dicFixbarcodePath. On OK it writes the non-blank trimmed lines to
 * Dev<dev>_Fix<fix>.txt in LocalbarcodePath, or in the application base folder when that is blank,
 * and records the path for the fixture. The config object passed in is changed in place, and
 * _fixIDRename and _devDRename must be set before the window loads to appear in its header.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using static Common.AutoLinePlusConfig;

namespace Interface.EntryInterface
{
    /// <summary>
    /// 工装手动录入条码 (Plus 流程): 每行一个条码, 按通道顺序; 确定后写入工装条码文件,
    /// 并把文件路径记入配置的 dicFixbarcodePath (调用方随后保存配置)
    /// </summary>
    public class mebPlusWnd : Form
    {
        private readonly AutoLineConfigPlus _config;
        private readonly int _fixID;
        private readonly int _devID;
        private readonly TextBox txtBarcodes = new TextBox();
        private readonly Label lblInfo = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>工装显示名 (重命名后)</summary>
        public string _fixIDRename = "";
        /// <summary>设备显示名 (重命名后)</summary>
        public string _devDRename = "";

        public mebPlusWnd(AutoLineConfigPlus config, int fixID, int devID)
        {
            _config = config;
            _fixID = fixID;
            _devID = devID;
            Text = "Barcode";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 480);
            lblInfo.SetBounds(10, 8, 400, 20);
            txtBarcodes.Multiline = true;
            txtBarcodes.ScrollBars = ScrollBars.Vertical;
            txtBarcodes.SetBounds(10, 32, 400, 400);
            txtBarcodes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOK.Text = "OK";
            btnOK.SetBounds(250, 442, 75, 28);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(335, 442, 75, 28);
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Click += btnOK_Click;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblInfo, txtBarcodes, btnOK, btnCancel });
            Load += (s, e) =>
            {
                lblInfo.Text = string.Format("{0} / {1}", _fixIDRename, _devDRename);
                string path;
                // an existing barcode file of this fixture is shown for editing
                if (_config.dicFixbarcodePath.TryGetValue(_fixID, out path) && File.Exists(path))
                {
                    txtBarcodes.Lines = File.ReadAllLines(path);
                }
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank lines are dropped and surrounding spaces removed, so " A1 ", "", "B2" is
                // saved as the two lines A1 and B2, in the order entered.
                string[] codes = txtBarcodes.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
                // the file lies in the configured local barcode folder, named after device and fixture
                string dir = string.IsNullOrWhiteSpace(_config.LocalbarcodePath) ? AppDomain.CurrentDomain.BaseDirectory : _config.LocalbarcodePath;
                Directory.CreateDirectory(dir);
                // E.g. device 3 and fixture 12 give Dev3_Fix12.txt; the file is overwritten on
                // every OK.
                string path = Path.Combine(dir, string.Format("Dev{0}_Fix{1}.txt", _devID, _fixID));
                File.WriteAllLines(path, codes);
                // Adds or replaces the fixture's entry in the in-memory config only.
                _config.dicFixbarcodePath[_fixID] = path;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On any failure the dialog stays open with the message, and dicFixbarcodePath is
                // left unchanged because it is set only after the write succeeds.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
