/*
 * Shows the temperature-box controllers known to the network client and edits the settings of two
 * boxes on the selected controller. Selecting a controller in the NUID combo sets the shared
 * _currentController and fills the info fields and the eight area controls. Each box's type combo
 * then decides how many of that box's area controls are shown and whether its IP field can be
 * edited. Save, or a box's own save button, either sends manual area values for the box's current
 * configuration or sends a whole local XML configuration, and Save then also sends a changed
 * controller name. UpDateConfigList must have been called with file paths before any file-based
 * type can be chosen, and most actions do nothing while no controller is selected.
 */
using BTS9;
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static BTS9.TempBoxEnum;

namespace BTS.BTS9s.TempBox9s
{
    /// <summary>
    /// 温箱管理窗口
    /// </summary>
    public partial class TempBoxManagementWnd : Form
    {
        /// <summary>
        /// 网络数据对象
        /// </summary>
        private Network.Client9 _client = null;

        /// <summary>
        /// 当前温箱控制器对象
        /// </summary>
        private TempBoxController _currentController = null;

        /// <summary>
        /// 最新的可用的温箱控制器列表
        /// </summary>
        private List<TempBoxController> _controllerList = new List<TempBoxController>();

        /// <summary>
        /// 温箱设置文件配置
        /// </summary>
        private Dictionary<string, string> _dicConfigFiles = new Dictionary<string, string>();

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="client"></param>
        public TempBoxManagementWnd(Network.Client9 client)
        {
            // The controls must exist before anything below touches them; the client is only
            // stored here, and the controller list is read later, when the window loads.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            _client = client;
        }

        /// <summary>
        /// 窗口加载执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TempBoxManagementWnd_Load(object sender, EventArgs e)
        {
            // Init runs before RefreshLanguage, so the first controller is already selected and
            // shown when the captions are replaced.
            Init();
            RefreshLanguage();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // With a null client the list is not touched, so the combo is rebuilt from
                // whatever the list already held. AddRange copies the client's entries at this
                // moment, so later changes on the client side only appear after Init runs again.
                if (_client != null)
                {
                    _controllerList.Clear();
                    _controllerList.AddRange(_client.ListTempBoxController);
                }

                // The combo holds the controller objects themselves, and
                // cbxCtrlNuid_SelectedIndexChanged casts SelectedItem back to TempBoxController.
                cbxCtrlNuid.Items.Clear();
                for (int i = 0; i < _controllerList.Count; i++)
                {
                    cbxCtrlNuid.Items.Add(_controllerList[i]);
                }
                // Setting the index raises SelectedIndexChanged, which loads the first controller
                // into the fields; with an empty list nothing is selected.
                if (cbxCtrlNuid.Items.Count > 0)
                {
                    cbxCtrlNuid.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the window keeps whatever was filled before it.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新界面显示语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Replaces the designer's captions; the NUID and IP labels use fixed text, the others
            // come from the resources.
            Text = Resource.tempBoxManagement;
            grpControllerInfo.Text = Resource.tempBoxControllerInfo;
            lblCtrlNUID.Text = "NUID";
            lblCtrlName.Text = Resource.Name;
            lblCtrlIP.Text = "IP";
            lblCtrlBuildDate.Text = Resource.compiledDate;
            lblCtrlSn.Text = Resource.SerialNum;

            // The box number is appended to the shared resource text, so the two boxes differ only
            // by the trailing 1 or 2.
            grpTempbox1.Text = Resource.tempBox + "1";
            grpTempbox2.Text = Resource.tempBox + "2";
            lblTempBoxType1.Text = lblTempBoxType2.Text = Resource.tempboxConfig;
            lblIP1.Text = lblIP2.Text = "IP";
            btnReset1.Text = btnReset2.Text = Resource.resetValue;
            btnTempBoxSave1.Text = btnTempBoxSave2.Text = Resource.save;
        }

        /// <summary>
        /// 刷新本地温箱的配置文件列表
        /// </summary>
        /// <param name="configFileList"></param>
        public void UpDateConfigList(List<string> configFileList)
        {
            try
            {
                // Keys are file names without extension, so two paths such as a/X.xml and b/X.cfg
                // both give key X and the later one in the list wins. Paths that no longer exist
                // are skipped.
                _dicConfigFiles.Clear();
                foreach (string file in configFileList)
                {
                    if (File.Exists(file))
                    {
                        string keyName = Path.GetFileNameWithoutExtension(file);
                        if (!string.IsNullOrWhiteSpace(keyName))
                        {
                            _dicConfigFiles[keyName] = file;
                        }
                    }
                }

                // The current texts are kept because clearing the items drops the selection; they
                // are restored after the list is rebuilt.
                string selectType1 = cbxTempBoxType1.Text;
                string selectType2 = cbxTempBoxType2.Text;

                cbxTempBoxType1.Items.Clear();
                cbxTempBoxType2.Items.Clear();

                // Index 0 is always the blank entry, meaning this box is left unchanged on save,
                // and index 1 is the current-configuration marker; file keys start at index 2. The
                // type handlers rely on this layout.
                cbxTempBoxType1.Items.Add("");
                cbxTempBoxType1.Items.Add("(" + Resource.current + ")");
                cbxTempBoxType2.Items.Add("");
                cbxTempBoxType2.Items.Add("(" + Resource.current + ")");

                foreach (string key in _dicConfigFiles.Keys)
                {
                    cbxTempBoxType1.Items.Add(key);
                    cbxTempBoxType2.Items.Add(key);
                }

                // Setting Text selects the entry with that text, which raises SelectedIndexChanged
                // and re-applies the area visibility for the new list.
                if (!string.IsNullOrWhiteSpace(selectType1))
                {
                    cbxTempBoxType1.Text = selectType1;
                }
                else
                {
                    // With no previous choice the blank entry is selected, and the handler then
                    // hides all four areas of the box.
                    cbxTempBoxType1.SelectedIndex = 0;
                }

                if (!string.IsNullOrWhiteSpace(selectType2))
                {
                    cbxTempBoxType2.Text = selectType2;
                }
                else
                {
                    cbxTempBoxType2.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置client
        /// </summary>
        /// <param name="client"></param>
        public void SetClient(Network.Client9 client)
        {
            try
            {
                // Init rebuilds the controller combo from the new client and selects its first
                // entry, so the previous controller choice is not kept.
                _client = client;
                Init();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存界面数据
        /// </summary>
        public void Save()
        {
            // Without a selected controller nothing is sent at all.
            if (_currentController == null)
            {
                return;
            }

            // Box 1, box 2, then the name; each call catches its own errors and stops only its own
            // part, so a failure or a message box for box 1 does not keep box 2 or the name from
            // being sent.
            SaveTempBoxConfig(1);
            SaveTempBoxConfig(2);
            SaveControllerConfig();
        }

        /// <summary>
        /// 保存温箱的设置数据
        /// </summary>
        /// <param name="tempboxindex">温箱编号1，2</param>
        private void SaveTempBoxConfig(byte tempboxindex)
        {
            try
            {
                // Any index other than 2 reads box 1's controls.
                string type = cbxTempBoxType1.Text;
                if (tempboxindex == 2)
                {
                    type = cbxTempBoxType2.Text;
                }

                // A blank type, the entry at index 0, means this box is left as it is.
                if (string.IsNullOrWhiteSpace(type))
                {
                    return;
                }

                // The stored configuration for this server, controller and box is read to tell
                // whether the chosen file name is the one already applied.
                TempBoxConfig localConfigXml = Common.MySqlHelper9.GetTempBoxConfigXmlInfoFromSql(_client.SvrIP, (uint)_currentController.NUID, tempboxindex);

                // Both the current marker and a file whose name equals the stored ConfigName take
                // the manual-values path; for example, with a stored ConfigName of X, choosing
                // file X sends area values and does not resend the file.
                if (type == "(" + Resource.current + ")" || (localConfigXml != null && localConfigXml.ConfigName == type))
                {
                    //操作当前配置
                    bool assignToCurrentConfig = false;
                    float temp = 0, hum = 0;
                    // tableLayoutPanel2 holds box 1's area controls and tableLayoutPanel3 holds
                    // box 2's.
                    TableLayoutControlCollection collections = tableLayoutPanel2.Controls;
                    if (tempboxindex == 2)
                    {
                        collections = tableLayoutPanel3.Controls;
                    }
                    //发送区域
                    foreach (TempBoxAreaManagementCtrl ctrl in collections)
                    {
                        // Only areas that the type combo made visible and that are bound to an
                        // area of the controller take part.
                        if (ctrl.ShowAreaInfo && ctrl.TempBoxAreaItem != null)
                        {
                            // A false result stops the rest of this box, while areas already
                            // handled in the loop have already been sent.
                            if (!ctrl.GetManualData(ref assignToCurrentConfig, ref temp, ref hum))
                            {
                                return;
                            }
                            if (assignToCurrentConfig)
                            {
                                // Controller NUID, box index and area ID come from the bound area
                                // item, not from _currentController.
                                _client.SendSetTempBoxCmd((uint)ctrl.TempBoxAreaItem.CtrlNUID, (byte)ctrl.TempBoxAreaItem.TempBoxIndex, (byte)ctrl.TempBoxAreaItem.AreaID, temp, hum);
                            }
                        }
                    }
                }
                else
                {
                    // Any other choice is treated as a local file key from UpDateConfigList.
                    string configPath = string.Empty;
                    _dicConfigFiles.TryGetValue(type, out configPath);

                    // The file may have been removed since the list was built; the message names
                    // the box and the chosen key.
                    if (string.IsNullOrWhiteSpace(configPath) || !File.Exists(configPath))
                    {
                        MessageBox.Show($"{Resource.tempBox}{tempboxindex} " + string.Format(Resource1.selectedConfigFileNotExist, type), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The file is loaded again on each save, so changes made to it after it was
                    // selected are sent.
                    TempBoxConfig config = XmlTempBox.LoadFile(configPath);
                    if (config == null)
                    {
                        MessageBox.Show($"{Resource.tempBox}{tempboxindex} " + string.Format(Resource1.loadConfigFileFailed, type), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The configuration takes the combo key as its name, the same name compared
                    // with the stored ConfigName above.
                    config.ConfigName = type;

                    // Only network-connected boxes take the IP field; other connection types keep
                    // whatever the file holds.
                    if (config.ComCofig.ComType == TempBoxConnectMode.Net)
                    {
                        string ip = txtTempBoxIP1.Text;
                        if (tempboxindex == 2)
                        {
                            ip = txtTempBoxIP2.Text;
                        }

                        // An invalid address stops only this box, with a message naming it.
                        if (!ValueValidate.IsIP(ip))
                        {
                            MessageBox.Show($"{Resource.tempBox}{tempboxindex} " + Resource.ipFormatErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        config.ComCofig.IPAddress = ip;
                    }

                    // Any entry returned by CheckError stops the send for this box.
                    if (config.CheckError().Count > 0)
                    {
                        MessageBox.Show($"{Resource.tempBox}{tempboxindex} " + string.Format(Resource1.configFileCheckFailed, type), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The whole configuration goes to the selected controller for this box index.
                    _client.SendSetTempBoxProtocal((uint)_currentController.NUID, tempboxindex, config);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存控制器配置
        /// </summary>
        private void SaveControllerConfig()
        {
            try
            {
                if (_currentController == null)
                {
                    return;
                }

                // Nothing is sent for a blank name or one equal to the stored name; for example,
                // with a stored name of Box-1, the text Box-1 sends nothing while Box-2 sends a
                // rename.
                string name = txtCtrlName.Text;
                if (!string.IsNullOrWhiteSpace(name) && name != _currentController.Name)
                {
                    _client.SendSetTempBoxCtrlName((uint)_currentController.NUID, name);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 控制器NUID选中项变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxCtrlNuid_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as-cast gives null when no entry is selected, and the fields are then left
                // empty.
                _currentController = cbxCtrlNuid.SelectedItem as TempBoxController;
                //清空显示信息
                txtCtrlName.Text = string.Empty;
                txtCtrlIP.Text = string.Empty;
                txtCtrlBuildDate.Text = string.Empty;
                txtCtrlSn.Text = string.Empty;
                txtTempBoxIP1.Text = string.Empty;
                txtTempBoxIP2.Text = string.Empty;
                // All eight area controls are unbound first, so a controller with fewer boxes or
                // areas leaves no areas behind from the previous one.
                tempBoxAreaManagementCtrl1_1.TempBoxAreaItem = tempBoxAreaManagementCtrl1_2.TempBoxAreaItem = tempBoxAreaManagementCtrl1_3.TempBoxAreaItem = tempBoxAreaManagementCtrl1_4.TempBoxAreaItem = null;
                tempBoxAreaManagementCtrl2_1.TempBoxAreaItem = tempBoxAreaManagementCtrl2_2.TempBoxAreaItem = tempBoxAreaManagementCtrl2_3.TempBoxAreaItem = tempBoxAreaManagementCtrl2_4.TempBoxAreaItem = null;
                if (_currentController != null)
                {
                    txtCtrlName.Text = _currentController.Name;
                    txtCtrlIP.Text = _currentController.IP;
                    // Shown with a 24-hour clock, in year-month-day order.
                    txtCtrlBuildDate.Text = _currentController.BulidTime.ToString("yyyy-MM-dd HH:mm:ss");
                    txtCtrlSn.Text = _currentController.SN;

                    // Boxes are sorted by Index and matched by position, so Index values such as 3
                    // and 5 become box 1 and box 2.
                    if (_currentController.ListTempBox.Count >= 1)
                    {
                        TempBox tempbox1 = _currentController.ListTempBox.OrderBy(item => item.Index).ToList()[0];
                        txtTempBoxIP1.Text = tempbox1.Ip;
                        // Areas are sorted by AreaID and filled into slots by position: IDs 2 and
                        // 7 go to slots 1 and 2, slots 3 and 4 get null, and areas beyond the
                        // fourth are not shown.
                        List<TempBoxArea> areaList1 = tempbox1.ListTempBoxArea.OrderBy(area => area.AreaID).ToList();
                        for (int i = 0; i < 4; i++)
                        {
                            TempBoxArea area = null;
                            if (i < areaList1.Count)
                            {
                                area = areaList1[i];
                            }

                            if (i == 0)
                            {
                                tempBoxAreaManagementCtrl1_1.TempBoxAreaItem = area;
                            }
                            else if (i == 1)
                            {
                                tempBoxAreaManagementCtrl1_2.TempBoxAreaItem = area;
                            }
                            else if (i == 2)
                            {
                                tempBoxAreaManagementCtrl1_3.TempBoxAreaItem = area;
                            }
                            else if (i == 3)
                            {
                                tempBoxAreaManagementCtrl1_4.TempBoxAreaItem = area;
                            }
                        }
                    }

                    if (_currentController.ListTempBox.Count >= 2)
                    {
                        // The second box in Index order feeds the box 2 controls in the same way.
                        TempBox tempbox2 = _currentController.ListTempBox.OrderBy(item => item.Index).ToList()[1];
                        txtTempBoxIP2.Text = tempbox2.Ip;
                        List<TempBoxArea> areaList2 = tempbox2.ListTempBoxArea.OrderBy(area => area.AreaID).ToList();
                        for (int i = 0; i < 4; i++)
                        {
                            TempBoxArea area = null;
                            if (i < areaList2.Count)
                            {
                                area = areaList2[i];
                            }

                            if (i == 0)
                            {
                                tempBoxAreaManagementCtrl2_1.TempBoxAreaItem = area;
                            }
                            else if (i == 1)
                            {
                                tempBoxAreaManagementCtrl2_2.TempBoxAreaItem = area;
                            }
                            else if (i == 2)
                            {
                                tempBoxAreaManagementCtrl2_3.TempBoxAreaItem = area;
                            }
                            else if (i == 3)
                            {
                                tempBoxAreaManagementCtrl2_4.TempBoxAreaItem = area;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 温箱一类型下拉框选中变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxTempBoxType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Areas are hidden and the IP field disabled before any checks, so each early
                // return leaves the box with nothing shown.
                tempBoxAreaManagementCtrl1_1.ShowAreaInfo = false;
                tempBoxAreaManagementCtrl1_2.ShowAreaInfo = false;
                tempBoxAreaManagementCtrl1_3.ShowAreaInfo = false;
                tempBoxAreaManagementCtrl1_4.ShowAreaInfo = false;
                txtTempBoxIP1.Enabled = false;

                // The blank entry at index 0, or no selection at all, leaves everything hidden.
                if (string.IsNullOrWhiteSpace(cbxTempBoxType1.Text) || cbxTempBoxType1.SelectedIndex <= 0)
                {
                    return;
                }

                TempBoxConfig config = null;
                if (cbxTempBoxType1.Text == "(" + Resource.current + ")")
                {
                    if (_currentController == null)
                    {
                        MessageBox.Show(Resource.noSelectTempboxController, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Going back to index 0 runs this handler again, which hides the areas and
                        // stops at the blank-entry check.
                        cbxTempBoxType1.SelectedIndex = 0;
                        return;
                    }
                    // The current configuration of box 1 is read from the database for the
                    // selected controller.
                    config = MySqlHelper9.GetTempBoxConfigXmlInfoFromSql(_client.SvrIP, (uint)_currentController.NUID, 1);
                    if (config == null)
                    {
                        MessageBox.Show(string.Format(Resource1.readCurrTempboxConfigFailed, 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cbxTempBoxType1.SelectedIndex = 0;
                        return;
                    }

                    // The stored configuration is accepted only when its name matches the protocol
                    // name the first box reports; a mismatch is treated as a read failure.
                    if (_currentController.ListTempBox.Count >= 1)
                    {
                        TempBox tempbow = _currentController.ListTempBox.OrderBy(item => item.Index).ToList()[0];
                        if (config.ConfigName != tempbow.TempBoxProtocalName)
                        {
                            MessageBox.Show(string.Format(Resource1.readCurrTempboxConfigFailed, 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            cbxTempBoxType1.SelectedIndex = 0;
                            return;
                        }
                    }
                    else
                    {
                        // With no boxes on the controller the handler returns silently, keeping
                        // the selection but showing no areas.
                        return;
                    }
                }
                else
                {
                    // In the file branch a failure keeps the selection, unlike the current branch,
                    // which resets it to the blank entry.
                    string configPath = string.Empty;
                    _dicConfigFiles.TryGetValue(cbxTempBoxType1.Text, out configPath);

                    if (string.IsNullOrWhiteSpace(configPath) || !File.Exists(configPath))
                    {
                        MessageBox.Show(string.Format(Resource1.selectedConfigFileNotExist, cbxTempBoxType1.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    config = XmlTempBox.LoadFile(configPath);
                    if (config == null)
                    {
                        MessageBox.Show(string.Format(Resource1.loadConfigFileFailed, cbxTempBoxType1.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // TempArea decides how many area controls become visible: 3 shows areas 1 to 3, 0
                // shows none, and any value above 4 shows all four.
                uint areaCount = config.ComCofig.TempArea;
                if (areaCount >= 1)
                {
                    tempBoxAreaManagementCtrl1_1.ShowAreaInfo = true;
                }
                if (areaCount >= 2)
                {
                    tempBoxAreaManagementCtrl1_2.ShowAreaInfo = true;
                }
                if (areaCount >= 3)
                {
                    tempBoxAreaManagementCtrl1_3.ShowAreaInfo = true;
                }
                if (areaCount >= 4)
                {
                    tempBoxAreaManagementCtrl1_4.ShowAreaInfo = true;
                }

                // The IP field is editable only for network-connected boxes, matching the IP check
                // in SaveTempBoxConfig.
                if (config.ComCofig.ComType == TempBoxConnectMode.Net)
                {
                    txtTempBoxIP1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 温箱二类型下拉框选中变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxTempBoxType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the box 1 handler, reading box 2's stored configuration and controls.
                tempBoxAreaManagementCtrl2_1.ShowAreaInfo = false;
                tempBoxAreaManagementCtrl2_2.ShowAreaInfo = false;
                tempBoxAreaManagementCtrl2_3.ShowAreaInfo = false;
                tempBoxAreaManagementCtrl2_4.ShowAreaInfo = false;
                txtTempBoxIP2.Enabled = false;

                // Returns only when the text is blank and no later entry is selected; the blank
                // entry at index 0 meets both conditions.
                if ((string.IsNullOrWhiteSpace(cbxTempBoxType2.Text)) && cbxTempBoxType2.SelectedIndex <= 0)
                {
                    return;
                }

                TempBoxConfig config = null;
                if (cbxTempBoxType2.Text == "(" + Resource.current + ")")
                {
                    if (_currentController == null)
                    {
                        MessageBox.Show(Resource.noSelectTempboxController, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cbxTempBoxType2.SelectedIndex = 0;
                        return;
                    }
                    config = MySqlHelper9.GetTempBoxConfigXmlInfoFromSql(_client.SvrIP, (uint)_currentController.NUID, 2);
                    if (config == null)
                    {
                        MessageBox.Show(string.Format(Resource1.readCurrTempboxConfigFailed, 2), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cbxTempBoxType2.SelectedIndex = 0;
                        return;
                    }

                    if (_currentController.ListTempBox.Count >= 2)
                    {
                        TempBox tempbox = _currentController.ListTempBox.OrderBy(item => item.Index).ToList()[1];
                        // Box 2 skips the name comparison when the second box reports a blank
                        // protocol name, so any stored configuration is then accepted.
                        if (!string.IsNullOrWhiteSpace(tempbox.TempBoxProtocalName))
                        {
                            if (config.ConfigName != tempbox.TempBoxProtocalName)
                            {
                                MessageBox.Show(string.Format(Resource1.readCurrTempboxConfigFailed, 2), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                cbxTempBoxType2.SelectedIndex = 0;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With fewer than two boxes on the controller the handler returns silently
                        // and no areas are shown.
                        return;
                    }
                }
                else
                {
                    string configPath = string.Empty;
                    _dicConfigFiles.TryGetValue(cbxTempBoxType2.Text, out configPath);

                    if (string.IsNullOrWhiteSpace(configPath) || !File.Exists(configPath))
                    {
                        MessageBox.Show(string.Format(Resource1.selectedConfigFileNotExist, cbxTempBoxType2.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    config = XmlTempBox.LoadFile(configPath);
                    if (config == null)
                    {
                        MessageBox.Show(string.Format(Resource1.loadConfigFileFailed, cbxTempBoxType2.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Same rule as for box 1: the area count from the configuration decides which of
                // the four area controls are shown.
                uint areaCount = config.ComCofig.TempArea;
                if (areaCount >= 1)
                {
                    tempBoxAreaManagementCtrl2_1.ShowAreaInfo = true;
                }
                if (areaCount >= 2)
                {
                    tempBoxAreaManagementCtrl2_2.ShowAreaInfo = true;
                }
                if (areaCount >= 3)
                {
                    tempBoxAreaManagementCtrl2_3.ShowAreaInfo = true;
                }
                if (areaCount >= 4)
                {
                    tempBoxAreaManagementCtrl2_4.ShowAreaInfo = true;
                }

                if (config.ComCofig.ComType == TempBoxConnectMode.Net)
                {
                    txtTempBoxIP2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// These three handlers are attached to the group boxes' SizeChanged events in the designer
        /// and do nothing; layout follows the anchoring and docking set there.
        /// </summary>
        private void grpControllerInfo_SizeChanged(object sender, EventArgs e)
        {
        }

        private void grpTempbox1_SizeChanged(object sender, EventArgs e)
        {
        }

        private void grpTempbox2_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves only box 1's settings, without the controller name that Save also sends.
        /// </summary>
        private void btnTempBoxSave1_Click(object sender, EventArgs e)
        {
            SaveTempBoxConfig(1);
        }

        /// <summary>
        /// Saves only box 2's settings.
        /// </summary>
        private void btnTempBoxSave2_Click(object sender, EventArgs e)
        {
            SaveTempBoxConfig(2);
        }

        /// <summary>
        /// 温箱板卡复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset1_Click(object sender, EventArgs e)
        {
            try
            {
                // With no controller selected, nothing is sent.
                if (_currentController == null)
                {
                    return;
                }

                // The command goes to the selected controller by NUID; the second argument, 0x01
                // here, is the only value that differs from box 2's reset.
                _client.SendTempBoxOperationCmd((uint)_currentController.NUID, 0x01, 0x00, TempBoxMsgMode.TempBoxMsgCtrl);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 温箱板卡二复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset2_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currentController == null)
                {
                    return;
                }

                // Same command as box 1's reset with 0x02 as the second argument.
                _client.SendTempBoxOperationCmd((uint)_currentController.NUID, 0x02, 0x00, TempBoxMsgMode.TempBoxMsgCtrl);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
