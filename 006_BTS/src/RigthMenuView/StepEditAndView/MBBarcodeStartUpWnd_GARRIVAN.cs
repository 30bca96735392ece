/*
 * Collects one battery barcode per channel of a fixture plus a step file path, checks them, and
 * hands the result to the auto line. On load the saved step path is read from an ini file and the
 * grid is filled with the fixture's channels; the browse button writes any newly chosen path back
 * to the same ini. The caller sets fixture and autoline before the form is shown; with no fixture
 * the grid stays empty and starting is refused. Starting checks the barcodes and the step file,
 * stores barcodes and step on the fixture, saves progress and closes the dialog.
 */
using Common;
using Common.Resource;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static AutoLine.FixtureStatus;

namespace BTS.RigthMenuView.StepEditAndView
{
    public partial class MBBarcodeStartUpWnd_GARRIVAN : Form
    {
        public string configFileNameGARRIVAN = "GARRIVAN";
        /// <summary>
        /// 配置文件参数
        /// </summary>
        private List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();
        public SysConfigParam SysConfig { get => _sysConfig; set => _sysConfig = value; }
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// 配置文件的通信对象
        /// </summary>
        private Network.Client _client;
        public Network.Client Client { get => _client; set => _client = value; }
        /// <summary>
        /// 与站点间的通信节点
        /// </summary>
        private NodeEx _node;
        public NodeEx Node { get => _node; set => _node = value; }
        public AutoLine.AutoLineSysConfig config;
        public AutoLine.FixtureStatus fixture;
        public AutoLine.AutoLine autoline;
        public MBBarcodeStartUpWnd_GARRIVAN()
        {
            InitializeComponent();

            Icon = ProgramImage.Icon;

            RefreshLanguage();
        }
        /// <summary>
        /// 多语言转换
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.MBBarcodeStartUp;
            grpSortingConditions.Text = Resource.barcode;
            colChl.HeaderText = Resource.chlID;
            colChlCode.HeaderText = Resource.batteryBarcode;
            lblStepDir.Text = Resource.StepFile;
            btnStartTest.Text = Resource.startTest;
        }

        private void MBBarcodeStartUpWnd_GARRIVAN_Load(object sender, EventArgs e)
        {
            // The last chosen step file is restored on every load; with no saved key the box
            // starts blank, and since it is read-only only the browse button can change it.
            txtStepFileDir.Text = ReadIniStr_GARRIVAN("stepfilepath", "");
            Init();
        }

        private void Init()
        {
            if (this.fixture == null)
            {
                return;
            }

            // Each row holds the Channel object itself as the first cell's value, which GetBarcode
            // later casts back to Channel; the barcode cell starts as an empty string.
            dataGridViewMBStartMessage.Rows.Clear();
            foreach (var chl in fixture.DicChls.Values)
            {
                dataGridViewMBStartMessage.Rows.Add(chl, "");
            }
        }


        private void btnStepFileDir_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xml | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtStepFileDir.Text = openFileDialog.FileName;
                // The path is saved as soon as it is picked, even if the test is never started.
                WriteIni_GARRIVAN("stepfilepath", openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 写入 ini文件
        /// </summary>
        public void WriteIni_GARRIVAN(string strKey, string strValue)
        {
            // All keys go to section BTS of GARRIVAN.ini in the program's config folder.
            IniFile.Write(Common.BTS.ConfigDir() + "\\GARRIVAN.ini", "BTS", strKey, strValue);
        }

        /// <summary>
        /// 读取 ini文件
        /// </summary>
        public string ReadIniStr_GARRIVAN(string strKey, string strDefault)
        {
            // Values longer than the 1024-character buffer passed here are cut off.
            return IniFile.Read(Common.BTS.ConfigDir() + "\\GARRIVAN.ini", "BTS", strKey, strDefault, 1024);
        }
 
      /// <summary>
      /// Walks every grid row and skips rows whose first cell is not a Channel; an empty barcode
      /// cell becomes "". Blank barcodes stay in the result, and if the same channel were in two
      /// rows the later row's text would win.
      /// </summary>
      public System.Collections.Generic.Dictionary<Common.Channel, string> GetBarcode()
        {
            Dictionary<Channel, string> dicBarcode = new Dictionary<Channel, string>();
            for (int rowIndex = 0; rowIndex < dataGridViewMBStartMessage.Rows.Count; rowIndex++)
            {
                var chl = dataGridViewMBStartMessage.Rows[rowIndex].Cells[0].Value as Channel;
                string barcode = dataGridViewMBStartMessage.Rows[rowIndex].Cells[1].Value == null ? "" : dataGridViewMBStartMessage.Rows[rowIndex].Cells[1].Value.ToString();
                if (chl == null)
                    continue;
                dicBarcode[chl] = (barcode);
            }
            return dicBarcode;
        }

        private void btnStartTest_Click(object sender, EventArgs e)
        {
            if (fixture == null)
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.fixture), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var dicBarcode = GetBarcode();
            // Refused only when there are no rows or every barcode is blank, so some channels may
            // be left without a barcode.
            if (dicBarcode.Count == 0 || !dicBarcode.Values.Any(item => !string.IsNullOrWhiteSpace(item)))
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.barcode), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Blanks are ignored and values are trimmed before grouping, so "A1" and " A1 " count
            // as a repeat.
            if (dicBarcode.Values.Where(item => !string.IsNullOrWhiteSpace(item)).GroupBy(item => item.Trim()).Any(item => item.Count() > 1))
            {
                MessageBox.Show(Resource.RepeatBarcodeText3, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(txtStepFileDir.Text))
            {
                MessageBox.Show(Resource.stepFileNameEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!File.Exists(txtStepFileDir.Text))
            {
                MessageBox.Show(Resource.stepFileNotExist, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A null step means the file could not be used for this fixture; the message adds the
            // fixture's error text.
            var step = autoline.GetStepInFolder(fixture, txtStepFileDir.Text);
            if (step == null)
            {
                string tips = string.Format(Resource1.IFactory1Send25 + ":" + fixture.Errorr, txtStepFileDir.Text);
                MessageBox.Show(tips, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            // Every channel gets a BarcodeDefine, including those whose barcode is blank. The
            // fixture's per-device list is only created here, keyed by the id GetZwjDevID returns,
            // and is left empty.
            foreach (var chl in dicBarcode.Keys)
            {
                var zwjDevID = autoline.GetZwjDevID(fixture.FixtureID, chl.DevID);
                if (!fixture.DicBarcode.ContainsKey(zwjDevID))
                {
                    fixture.DicBarcode[zwjDevID] = new List<BarcodeDefine>();
                }
                BarcodeDefine b = new BarcodeDefine();
                b.UnitID = chl.UnitID;
                b.ChlID = chl.ChlID;
                b.Barcode = dicBarcode[chl].Trim();
                listBarcode.Add(b);
            }
            // Barcodes and step are stored before the formation name is reset and progress is
            // saved, and the dialog closes only after the save.
            autoline.SetFixBarcode(fixture, listBarcode);
            fixture.ListBarcode = listBarcode;

            fixture.Step = step;
            autoline.ResetFormationName(fixture);

            autoline.SaveProgress(fixture, Progress.Barconde_2, true);
            Close();
        }
    }
}
