/*
 * Grid editor for the five upload fields of each channel in a list, stored in the auto-line
 * config's QuabeDor_UploadSet dictionary. On load, each row is filled from the entry keyed by
 * SetIndex, or left blank when there is none. On OK every cell must be non-empty. The rows are
 * collected into a temporary dictionary first and merged into the config only when all of them
 * pass. The config is then saved under the name "QuabeDor" and IsTrueConfig is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using Resource = Common.Resource;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// QuabeDor 数据上传设置：设备各通道测试结束后上传用的电池厂家、温度、阶段、项目和测试单号
    /// (自动线配置 QuabeDor_UploadSet，键为 (设备号-1)*每设备工装数+通道号)。
    /// 全部填好并确定后 IsTrueConfig 为 true，设置存入自动线配置 "QuabeDor"
    /// </summary>
    public class QuabeDorUploadConfig : Form
    {
        private const string ConfigName = "QuabeDor";
        private readonly AutoLineSysConfig _config;
        private readonly List<Channel> _listChl;
        private readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// Used both as the column headers and as the order of values written into each
        /// QuabeDorUploadSet.
        /// </summary>
        private readonly string[] _colNames = { "BatteryFactory", "Temperature", "Stage", "Project", "TestId" };

        /// <summary>确定且各项都已填写</summary>
        public bool IsTrueConfig { get; private set; }

        public QuabeDorUploadConfig(AutoLineSysConfig config, List<Channel> listAllChl)
        {
            _config = config;
            // A null channel list gives an empty grid. A null config is handled later, in FillGrid
            // and OnOK.
            _listChl = listAllChl ?? new List<Channel>();
            Icon = ProgramImage.Icon;
            Text = Resource.Resource.uploadParamSet;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(760, 480);

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("colChl", Resource.Resource.chl);
            grid.Columns[0].ReadOnly = true;
            foreach (string name in _colNames)
            {
                grid.Columns.Add("col" + name, name);
            }

            Button btnOK = new Button();
            btnOK.Text = Resource.Resource.ok;
            btnOK.Click += (s, e) => OnOK();
            Button btnCancel = new Button();
            btnCancel.Text = Resource.Resource.cancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel panelBottom = new FlowLayoutPanel();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 40;
            panelBottom.FlowDirection = FlowDirection.RightToLeft;
            panelBottom.Controls.AddRange(new Control[] { btnCancel, btnOK });
            CancelButton = btnCancel;

            Controls.Add(grid);
            Controls.Add(panelBottom);
            Load += (s, e) => FillGrid();
        }

        /// <summary>通道在 QuabeDor_UploadSet 里的键</summary>
        public static int SetIndex(Channel chl, int nFixCountEachDev)
        {
            // Example: device 3, 8 fixtures per device and channel 5 give (3-1)*8+5 = 21. Channels
            // with the same computed key share one entry.
            return (chl.DevID - 1) * nFixCountEachDev + chl.ChlID;
        }

        private Dictionary<int, MiniCellConfig.QuabeDorUploadSet> Sets()
        {
            // Creates the dictionary on first use, so callers of Sets always get a dictionary.
            if (_config.QuabeDor_UploadSet == null)
            {
                _config.QuabeDor_UploadSet = new Dictionary<int, MiniCellConfig.QuabeDorUploadSet>();
            }
            return _config.QuabeDor_UploadSet;
        }

        private void FillGrid()
        {
            // Without a config, no rows are added.
            if (_config == null)
            {
                return;
            }
            foreach (Channel chl in _listChl)
            {
                MiniCellConfig.QuabeDorUploadSet set;
                // A missing key leaves set null; it is replaced below by an empty entry, so the
                // row shows blank cells.
                Sets().TryGetValue(SetIndex(chl, _config.FixCountEachDev), out set);
                set = set ?? new MiniCellConfig.QuabeDorUploadSet();
                grid.Rows.Add(chl.ToString(), set.BatteryFactory, set.Temperature, set.Stage, set.Project, set.TestId);
            }
        }

        private void OnOK()
        {
            if (_config == null)
            {
                MessageBox.Show(this, Resource.Resource.loadAutoLineConfigFailed, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            grid.EndEdit();
            Dictionary<int, MiniCellConfig.QuabeDorUploadSet> sets = new Dictionary<int, MiniCellConfig.QuabeDorUploadSet>();
            for (int i = 0; i < _listChl.Count; i++)
            {
                string[] values = new string[_colNames.Length];
                for (int j = 0; j < _colNames.Length; j++)
                {
                    // Reads cell j+1 because column 0 holds the channel label; values[j] follows
                    // the _colNames order.
                    object v = grid.Rows[i].Cells[j + 1].Value;
                    values[j] = v == null ? string.Empty : v.ToString().Trim();
                    // The first empty cell stops the whole save: it is made current and nothing is
                    // written to the config.
                    if (values[j].Length == 0)
                    {
                        MessageBox.Show(this, string.Format("{0} {1}: {2}", _listChl[i], _colNames[j], Resource.Resource.uploadSettingVal),
                            Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grid.CurrentCell = grid.Rows[i].Cells[j + 1];
                        return;
                    }
                }
                MiniCellConfig.QuabeDorUploadSet set = new MiniCellConfig.QuabeDorUploadSet();
                set.BatteryFactory = values[0];
                set.Temperature = values[1];
                set.Stage = values[2];
                set.Project = values[3];
                set.TestId = values[4];
                // If two channels map to the same key, the later row wins.
                sets[SetIndex(_listChl[i], _config.FixCountEachDev)] = set;
            }
            // The merge overwrites only the keys of the listed channels; entries for other
            // channels stay in the config.
            foreach (KeyValuePair<int, MiniCellConfig.QuabeDorUploadSet> kv in sets)
            {
                Sets()[kv.Key] = kv.Value;
            }
            // Saved before IsTrueConfig and DialogResult are set, so an exception from SaveConfig
            // leaves both unset.
            AutoLineSysConfig.SaveConfig(_config, ConfigName);
            IsTrueConfig = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
