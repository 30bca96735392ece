/*
 * Shows a dialog that collects a date range and a .7z save path, starts a log download through a
 * DownloadLogManager bound to one server address, and shows its progress as four stacked rows: zip
 * server log, download server log, zip client log, finish. The manager's progress and
 * running-state events are handed to the UI thread with Invoke. Each progress event first calls
 * SetStep, which highlights the current row and marks earlier rows finished, and then updates the
 * progress bar or an error label according to the reported state. Four parallel lists, filled by
 * InitStep during Load, map each row position to its controls, and every step lookup indexes them
 * with the step's numeric value minus one. A 300 ms timer animates the running dots, inputs are
 * disabled while the manager is running, and closing during a run asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BTS.MenuBarView {
    /// <summary>
    /// Dialog form that owns its own DownloadLogManager and timer. The server address and the
    /// auto-close choice must be supplied at construction, because Load reads the address to build
    /// the window title.
    /// </summary>
    public class DownloadLogWnd : Form {
        public enum Status {
            Running,
            Finish,
            Error
        }

        /// <summary>
        /// When true, the time-range checkbox is hidden and the group box caption shows the label
        /// instead. Because Init also ticks the checkbox, the date range then always applies.
        /// RefreshLanguage and Init read this during Load, so it only has an effect if set before
        /// the form is shown.
        /// </summary>
        public bool HideEnabelTime = true;
        private Network.DownloadLogManager _dowloadLogManager = new Network.DownloadLogManager();
        private Timer _timer = new Timer();
        /// <summary>
        /// When true, the progress handler closes the form as soon as the Finish step is reported.
        /// </summary>
        private bool _closeWhenFinish = false;
        /// <summary>
        /// Tick counter taken modulo 3 to choose the dot pattern. It is reset before it can
        /// overflow.
        /// </summary>
        private int _tickTimes = 0;
        /// <summary>
        /// Five parallel lists indexed by row position: 0 zip server, 1 download server, 2 zip
        /// client, 3 finish. A null entry means that row has no such control, so every access
        /// checks for null first. The download row has no status label because it uses the progress
        /// bar instead.
        /// </summary>
        private List<PictureBox> _listStepPic = new List<PictureBox>();
        private List<Panel> _listStepPanel = new List<Panel>();
        private List<Label> _listLabelFinsh = new List<Label>();
        private List<Label> _listLabelStatus = new List<Label>();
        private List<Label> _listLabelErr = new List<Label>();
        private Color _defaultPanelColor = Color.White;
        /// <summary>
        /// Background colour of the row for the current step. Every other row is painted with
        /// _defaultPanelColor.
        /// </summary>
        private Color _curPanelColor = Color.FromArgb(192, 212, 212);

        /// <summary>
        /// The address is stored on the manager before Load, because RefreshLanguage appends it to
        /// the title. By default the form targets the local machine and closes itself when the run
        /// finishes.
        /// </summary>
        public DownloadLogWnd(string svrIP = "127.0.0.1", bool closeWhenFinish = true) {

            InitializeComponent();
            this._closeWhenFinish = closeWhenFinish;
            this._dowloadLogManager.SvrIP = svrIP;
        }

        /// <summary>
        /// The order matters. Init calls InitStep, which fills the row lists, and the event
        /// handlers index those lists, so the handlers are only subscribed after Init. The timer
        /// starts last, once the status labels exist and the handle is created.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            Init();
            this._dowloadLogManager.ProgressDownloadLogEvent += this._dowloadLogManager_ProgressDownloadLogEvent;
            this._dowloadLogManager.IsRunningChangedEvent += this._dowloadLogManager_IsRunningChangedEvent;
            this._timer.Tick += this._timer_Tick;
            this._timer.Interval = 300;
            this._timer.Start();
        }
        /// <summary>
        /// Closing while the manager reports IsRunning needs a Yes answer. Any other answer sets
        /// e.Cancel and keeps the form open.
        /// </summary>
        private void MainForm_FormClosing(object sender,FormClosingEventArgs e) {
            if (this._dowloadLogManager.IsRunning) {
                if (MessageBox.Show(Common.Resource.Resource.makeSureExit, Common.Resource.Resource.ask,   MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Disables the inputs and the download button while a run is active and enables them again
        /// when it stops. SetEnable does its own Invoke, so this works on whichever thread raises
        /// the event.
        /// </summary>
        private void _dowloadLogManager_IsRunningChangedEvent(object sender, EventArgs e) {
            this.SetEnable(!this._dowloadLogManager.IsRunning);
        }

        /// <summary>
        /// Handles each progress report. It moves the row highlight to the reported step, then
        /// applies the state: Running sets the step's progress, Finished forces it to 100, and each
        /// error state shows a localized message on that step's row. Control.Invoke is synchronous,
        /// so the raising thread waits for the UI update, including any error message box, until
        /// the user dismisses it.
        /// </summary>
        private void _dowloadLogManager_ProgressDownloadLogEvent(object sender, Network.DownloadLogManager.DownloadLogEventArg e) {
            try {
                this.Invoke((Action)(() => {
                    // Runs before the state branch, because SetStep hides every error label.
                    // Calling it afterwards would wipe out an error shown for the same event.
                    this.SetStep(e.Step);
                    if (e.State == Network.DownloadLogManager.DownloadState.Running) {
                        this.SetProcessStepProgress(e.Step, e.Progress);
                    }
                    else if (e.State == Network.DownloadLogManager.DownloadState.Finished) {
                        this.SetProcessStepProgress(e.Step, 100);
                    } else if (e.State == Network.DownloadLogManager.DownloadState.Crc32CheckError) {
                        this.SetProcessStepErr(e.Step, Common.Resource.Resource.crc32CheckErr);
                    } else if (e.State == Network.DownloadLogManager.DownloadState.DecodeError) {
                        this.SetProcessStepErr(e.Step, Common.Resource.Resource.decodeFailed);
                    }else if (e.State == Network.DownloadLogManager.DownloadState.ConnectServerError) {
                        this.SetProcessStepErr(e.Step, Common.Resource.Resource.connectserverfail);
                    }
                    else if (e.State == Network.DownloadLogManager.DownloadState.WriteFileError) {
                        this.SetProcessStepErr(e.Step, Common.Resource.Resource.fileWriteFail);
                    }

                    // The Finish step closes the form only if auto-close was requested in the
                    // constructor. Otherwise the finished rows stay visible.
                    if (e.Step == Network.DownloadLogManager.DownloadStep.Finish && this._closeWhenFinish) {
                        this.Close();
                    }

                }));
            } catch (Exception err) {
                // Invoke can throw, for example once the form's handle is gone. The failure is
                // logged instead of escaping into the manager's thread.
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Copies the localized strings onto every visible caption. The designer texts are replaced
        /// here.
        /// </summary>
        private void RefreshLanguage() {
            this.Text = Common.Resource.Resource.downloadLog+ "(" + this._dowloadLogManager.SvrIP + ")";
            this.chx_enableTime.Text=Common.Resource.Resource.timeRange;
            // The checkbox sits on the group box's caption line at (6,0). When the checkbox is
            // hidden, the group's own caption carries the same text.
            if (this.HideEnabelTime) {
                this.grp_Time.Text = Common.Resource.Resource.timeRange;
            }
            this.lbl_from.Text = Common.Resource.Resource.from;
            this.lbl_to.Text = Common.Resource.Resource.to;
            this.lbl_savePath.Text = Common.Resource.Resource.savePath;
            this.lbl_zipServer.Text = Common.Resource.Resource.zipServerLog;
            this.lbl_downlLoadServer.Text = Common.Resource.Resource.DownloadServerLog;
            this.lbl_zipClient.Text = Common.Resource.Resource.zipClientLog;
            this.lbl_finsh.Text = Common.Resource.Resource.finish;

            this.grp_progress.Text = Common.Resource.Resource.downloadProgress;
            this.btn_download.Text = Common.Resource.Resource.download;
            this.btn_cancel.Text = Common.Resource.Resource.close;
            lbl_finishZipClient.Text= Common.Resource.Resource.finish;
            lbl_finshDownloadSvr.Text = Common.Resource.Resource.finish;
            lbl_finishZipClient.Text = Common.Resource.Resource.finish;

            lbl_errZipSvr.Text = Common.Resource.Resource.failed;
            lbl_errDownloadSvr.Text = Common.Resource.Resource.failed;
            lbl_errZipClient.Text = Common.Resource.Resource.failed;

            lbl_finishZipSvr.Text = Common.Resource.Resource.finish;

        }

        /// <summary>
        /// Sets the default range to the last seven days, ending at midnight today. For example, if
        /// today is the 10th, start is midnight on the 3rd and end is midnight on the 10th.
        /// </summary>
        private void Init() {
             this.chx_enableTime.Checked = true;
            this.dateTimePicker_end.Value = DateTime.Now.Date;
            this.dateTimePicker_start.Value = this.dateTimePicker_end.Value.AddDays(-7);
            if (this.HideEnabelTime) {
                this.chx_enableTime.Visible = false;
            }
            this.txt_savePath.Text = this.GetDefaultSavePath();
            // Moves the finish, error and running labels of each row to one shared spot. Only
            // their visibility changes afterwards, so at most one state is meant to show in that
            // spot.
            this.lbl_errDownloadSvr.Location = lbl_finshDownloadSvr.Location;
            // Chained assignment: the error label and the running label both take the finish
            // label's location.
            this.lbl_statusRunningZipSvr.Location = lbl_errZipSvr.Location = lbl_finishZipSvr.Location;
            this.lbl_statusRunningZipClient.Location = this.lbl_errZipClient.Location = this.lbl_finishZipClient.Location;


            this.InitStep();
        }

        private string GetDefaultSavePath() {
            // BaseDirectory normally ends with a path separator, so the file name is simply
            // appended to give a path in the program folder.
            return AppDomain.CurrentDomain.BaseDirectory + "BTS_LOG.7z";
        }

        /// <summary>
        /// Toggles every input that could change a running job. The close button stays enabled, so
        /// a confirmed close is still possible.
        /// </summary>
        private void SetEnable(bool enable) {
            try {

                this.Invoke((Action)(()=> {

                    this.chx_enableTime.Enabled = enable;
                    this.dateTimePicker_start.Enabled = enable;
                    this.dateTimePicker_end.Enabled = enable;
                    this.btn_selectFile.Enabled = enable;
                    this.btn_download.Enabled = enable;
                }));

            } catch (Exception e) {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// The save-path box is read-only, so this dialog is the only way to change the path. It
        /// opens in the folder of the current path and offers only .7z files.
        /// </summary>
        private void btn_selectFile_Click(object sender, EventArgs e) {
            try {

                SaveFileDialog d = new SaveFileDialog();
                if (!string.IsNullOrWhiteSpace(this.txt_savePath.Text)) {
                    d.InitialDirectory = Path.GetDirectoryName(this.txt_savePath.Text);
                }
                 d.Filter = "*.7z|*.7z";
                if (d.ShowDialog() == DialogResult.OK) {
                    this.txt_savePath.Text = d.FileName;
                }

            } catch (Exception ex) {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btn_download_Click(object sender, EventArgs e) {
            try {

                // Rejects a start date that is not strictly earlier than the end date, so equal
                // dates are rejected too. The check applies only when the time range is enabled.
                if (this.chx_enableTime.Checked && (this.dateTimePicker_start.Value >= this.dateTimePicker_end.Value)) {
                    MessageBox.Show(Common.Resource.Resource.EndLessThanStartTimeNotQuery, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string savePath = this.txt_savePath.Text;
                // An existing file is deleted after the user confirms, before the run starts.
                // Declining aborts without starting. If the delete fails, the exception is logged
                // and no download starts.
                if (File.Exists(savePath)) {
                    if (MessageBox.Show(Common.Resource.Resource.fileExist, Common.Resource.Resource.ask,MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) {
                        return;
                    }
                    File.Delete(savePath);
                }

                // Highlights the first row with its running dots right away, before the manager
                // reports anything, and then passes the range flag, both dates and the path to the
                // manager.
                this.SetStep(Network.DownloadLogManager.DownloadStep.ZipServer);
                this._dowloadLogManager.StartDownload(this.chx_enableTime.Checked, this.dateTimePicker_start.Value, this.dateTimePicker_end.Value, savePath);
            } catch (Exception ex) {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Fills the lists in row order, so a list index equals the step value minus one. It then
        /// highlights the first row with start set to true, which shows the arrow but keeps the
        /// running dots hidden until a download begins.
        /// </summary>
        private void InitStep() {

            this._listStepPanel.Add(this.panel_zipSvr);
            this._listStepPanel.Add(this.panel_downloadSvr);
            this._listStepPanel.Add(this.panel_zipClient);
            this._listStepPanel.Add(this.panel_finish);

            this._listStepPic.Add(this.pic_runZipSvr);
            this._listStepPic.Add(this.pic_runDownloadSvr);
            this._listStepPic.Add(this.pic_runZipClient);
            this._listStepPic.Add(this.pic_runFinish);

            this._listLabelFinsh.Add(this.lbl_finishZipSvr);
            this._listLabelFinsh.Add(this.lbl_finshDownloadSvr);
            this._listLabelFinsh.Add(this.lbl_finishZipClient);
            this._listLabelFinsh.Add(null);

            this._listLabelErr.Add(this.lbl_errZipSvr);
            this._listLabelErr.Add(this.lbl_errDownloadSvr);
            this._listLabelErr.Add(this.lbl_errZipClient);
            this._listLabelErr.Add(null);

            this._listLabelStatus.Add(this.lbl_statusRunningZipSvr);
            this._listLabelStatus.Add(null);
            this._listLabelStatus.Add(this.lbl_statusRunningZipClient );
            this._listLabelStatus.Add(null);
            this.SetStep(Network.DownloadLogManager.DownloadStep.ZipServer, true);
        }

        /// <summary>
        /// Redraws all four rows for the given step. Earlier rows show their finish label. The
        /// current row gets the arrow, the highlight colour, and its running dots unless start is
        /// true. Later rows are cleared. Null is treated as the first step. For example, at the
        /// step with index 1, row 0 shows finished, row 1 shows the progress bar with its current
        /// percent, and rows 2 and 3 are blank.
        /// </summary>
        private void SetStep(Network.DownloadLogManager.DownloadStep step, bool start = false) {
            try {

                this.Invoke((Action)(()=> {
                    if (step == Network.DownloadLogManager.DownloadStep.Null) {
                        step = Network.DownloadLogManager.DownloadStep.ZipServer;
                    }

                    for (int i = 0; i < this._listStepPic.Count; i++) {
                        if (i < (int)step-1) {
                            this._listStepPic[i].Visible = false;
                            this._listStepPanel[i].BackColor = this._defaultPanelColor;
                            if (this._listLabelFinsh[i] != null) {
                                this._listLabelFinsh[i].Visible = true;
                            }
                            if (this._listLabelStatus[i] != null) {
                                this._listLabelStatus[i].Visible = false;
                            }
                            if (this._listLabelErr[i] != null) {
                                this._listLabelErr[i].Visible = false;
                            }

                            // Row 1 is the only row with a progress bar and percent label, which
                            // are handled here outside the lists.
                            if (i == 1) { //是下载服务器日志
                                this.prgs_downloadServer.Visible = false;
                                this.lbl_downSvrPercent.Visible = false;
                            }
                        }else if (i == (int)step-1) {
                            this._listStepPic[i].Visible = true;
                            this._listStepPanel[i].BackColor = this._curPanelColor;
                            if (this._listLabelFinsh[i] != null) {
                                this._listLabelFinsh[i].Visible = false;
                            }
                            if (this._listLabelStatus[i] != null) {
                                this._listLabelStatus[i].Visible = !start;
                            }
                            if (this._listLabelErr[i] != null) {
                                this._listLabelErr[i].Visible = false;
                            }
                            if (i == 1) { //是下载服务器日志
                                this.prgs_downloadServer.Visible = true;
                                this.lbl_downSvrPercent.Visible = true;
                                this.lbl_downSvrPercent.Text =this.prgs_downloadServer.Value.ToString() + "%";
                            }
                        } 
                        else if (i > (int)step-1) {
                            this._listStepPic[i].Visible = false;
                            this._listStepPanel[i].BackColor = this._defaultPanelColor;
                            if (this._listLabelFinsh[i] != null) {
                                this._listLabelFinsh[i].Visible = false;
                            }
                            if (this._listLabelStatus[i] != null) {
                                this._listLabelStatus[i].Visible = false;
                            } if (this._listLabelErr[i] != null) {
                                this._listLabelErr[i].Visible = false;
                            }
                            if (i == 1) { //是下载服务器日志
                                // Resets the bar to 0 whenever the download row lies ahead of the
                                // current step, so a new run starts from 0%.
                                this.prgs_downloadServer.Value = 0;
                                this.prgs_downloadServer.Visible = false;
                                this.lbl_downSvrPercent.Visible = false;
                                this.lbl_downSvrPercent.Text = this.prgs_downloadServer.Value.ToString() + "%";
                            }
                        }
                    }

                }));

            } catch (Exception e) {
                Common.LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// For the download step, sets the bar and writes its value as text, so 45 becomes "45%".
        /// For the other steps, shows that row's running dots. ProgressBar.Value throws for values
        /// outside its range, which defaults to 0 to 100. The exception passes back through Invoke
        /// and is logged here.
        /// </summary>
        private void SetProcessStepProgress(Network.DownloadLogManager.DownloadStep step,int progress) {
            try {

                this.Invoke((Action)(() => {
                    if (step == Network.DownloadLogManager.DownloadStep.Null) {
                        step = Network.DownloadLogManager.DownloadStep.ZipServer;
                    }

                    if (step == Network.DownloadLogManager.DownloadStep.DownloadServer) {
                        this.prgs_downloadServer.Value = progress;
                        this.lbl_downSvrPercent.Text = this.prgs_downloadServer.Value.ToString() + "%";
                    }else if(this._listLabelStatus[(int)step - 1] != null){
                        this._listLabelStatus[(int)step - 1].Visible = true;
                    }
                }));

            } catch (Exception e) {
                Common.LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Marks a step as failed. The error label gets the message as its tooltip, the row's
        /// status and finish labels are made visible, and the download row's bar and percent are
        /// hidden. The message then appears in a modal box. Null is treated as the first step.
        /// </summary>
        private void SetProcessStepErr(Network.DownloadLogManager.DownloadStep step,string errStr) {
            try {

                this.Invoke((Action)(() => {
                    if (step == Network.DownloadLogManager.DownloadStep.Null) {
                        step = Network.DownloadLogManager.DownloadStep.ZipServer;
                    }
                    Label t = this._listLabelErr[(int)step - 1];
                    if (t != null) {
                        t.Visible = true;
                        toolTip1.SetToolTip(t, errStr);
                    }
                    if (this._listLabelStatus[(int)step - 1] != null) {
                        this._listLabelStatus[(int)step - 1].Visible = true;
                    }
                    if (this._listLabelFinsh[(int)step - 1] != null) {
                        this._listLabelFinsh[(int)step - 1].Visible = true;
                    }
                    if (step == Network.DownloadLogManager.DownloadStep.DownloadServer) {
                        this.prgs_downloadServer.Visible = false;
                        this.lbl_downSvrPercent.Visible = false;
                    }

                    MessageBox.Show(errStr,Common.Resource.Resource.error,MessageBoxButtons.OK,MessageBoxIcon.Error);
                }));

            } catch (Exception e) {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// WinForms Timer ticks arrive on the UI thread. The handle check makes sure no Invoke is
        /// attempted before the handle exists.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e) {
            try {
                if (!this.IsHandleCreated) {
                    return;
                }
                this.Invoke((Action)(() => {

                    // Cycles through the patterns by tick count: 0 gives ".", 1 gives ". .", 2
                    // gives ". . .", and 3 starts again at ".". Both running labels always get the
                    // same text, and SetStep decides which one is visible.
                    if (this._tickTimes % 3 == 0) {
                        lbl_statusRunningZipSvr.Text = lbl_statusRunningZipClient.Text = ".";
                    }
                    else if (_tickTimes % 3 == 1) {
                        lbl_statusRunningZipSvr.Text = lbl_statusRunningZipClient.Text = ". .";
                    }
                    else if (_tickTimes % 3 == 2) {
                        lbl_statusRunningZipSvr.Text = lbl_statusRunningZipClient.Text = ". . .";
                    }
                }));
                this._tickTimes++;

                if (this._tickTimes >= int.MaxValue - 1) {
                    this._tickTimes = 0;
                }
            } catch (Exception ex) {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which holds toolTip1, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The four row panels sit in a top-down flow panel, 34 pixels
        /// apart. Each has an arrow picture and a caption on the left, and a bordered sub-panel at
        /// x=208 holding that row's status controls.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadLogWnd));
            this.grp_Time = new System.Windows.Forms.GroupBox();
            this.lbl_to = new System.Windows.Forms.Label();
            this.dateTimePicker_end = new System.Windows.Forms.DateTimePicker();
            this.lbl_from = new System.Windows.Forms.Label();
            this.dateTimePicker_start = new System.Windows.Forms.DateTimePicker();
            this.chx_enableTime = new System.Windows.Forms.CheckBox();
            this.grp_progress = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_zipSvr = new CommonCtrl.PanelExBorder();
            this.panelExBorder1 = new CommonCtrl.PanelExBorder();
            this.lbl_errZipSvr = new System.Windows.Forms.Label();
            this.lbl_statusRunningZipSvr = new System.Windows.Forms.Label();
            this.lbl_finishZipSvr = new System.Windows.Forms.Label();
            this.pic_runZipSvr = new System.Windows.Forms.PictureBox();
            this.lbl_zipServer = new System.Windows.Forms.Label();
            this.panel_downloadSvr = new CommonCtrl.PanelExBorder();
            this.panelExBorder2 = new CommonCtrl.PanelExBorder();
            this.lbl_errDownloadSvr = new System.Windows.Forms.Label();
            this.lbl_downSvrPercent = new System.Windows.Forms.Label();
            this.lbl_finshDownloadSvr = new System.Windows.Forms.Label();
            this.prgs_downloadServer = new System.Windows.Forms.ProgressBar();
            this.pic_runDownloadSvr = new System.Windows.Forms.PictureBox();
            this.lbl_downlLoadServer = new System.Windows.Forms.Label();
            this.panel_zipClient = new CommonCtrl.PanelExBorder();
            this.panelExBorder3 = new CommonCtrl.PanelExBorder();
            this.lbl_errZipClient = new System.Windows.Forms.Label();
            this.lbl_statusRunningZipClient = new System.Windows.Forms.Label();
            this.lbl_finishZipClient = new System.Windows.Forms.Label();
            this.pic_runZipClient = new System.Windows.Forms.PictureBox();
            this.lbl_zipClient = new System.Windows.Forms.Label();
            this.panel_finish = new CommonCtrl.PanelExBorder();
            this.panelExBorder4 = new CommonCtrl.PanelExBorder();
            this.pic_runFinish = new System.Windows.Forms.PictureBox();
            this.lbl_finsh = new System.Windows.Forms.Label();
            this.lbl_errMsg = new System.Windows.Forms.Label();
            this.btn_download = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_savePath = new System.Windows.Forms.Label();
            this.txt_savePath = new System.Windows.Forms.TextBox();
            this.btn_selectFile = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grp_Time.SuspendLayout();
            this.grp_progress.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_zipSvr.SuspendLayout();
            this.panelExBorder1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runZipSvr)).BeginInit();
            this.panel_downloadSvr.SuspendLayout();
            this.panelExBorder2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runDownloadSvr)).BeginInit();
            this.panel_zipClient.SuspendLayout();
            this.panelExBorder3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runZipClient)).BeginInit();
            this.panel_finish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runFinish)).BeginInit();
            this.SuspendLayout();
            // 
            // grp_Time
            // 
            this.grp_Time.Controls.Add(this.lbl_to);
            this.grp_Time.Controls.Add(this.dateTimePicker_end);
            this.grp_Time.Controls.Add(this.lbl_from);
            this.grp_Time.Controls.Add(this.dateTimePicker_start);
            this.grp_Time.Controls.Add(this.chx_enableTime);
            this.grp_Time.Location = new System.Drawing.Point(17, 12);
            this.grp_Time.Name = "grp_Time";
            this.grp_Time.Size = new System.Drawing.Size(460, 73);
            this.grp_Time.TabIndex = 3;
            this.grp_Time.TabStop = false;
            // 
            // lbl_to
            // 
            this.lbl_to.AutoSize = true;
            this.lbl_to.Location = new System.Drawing.Point(221, 32);
            this.lbl_to.Name = "lbl_to";
            this.lbl_to.Size = new System.Drawing.Size(20, 17);
            this.lbl_to.TabIndex = 4;
            this.lbl_to.Text = "至";
            // 
            // dateTimePicker_end
            // 
            this.dateTimePicker_end.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_end.Location = new System.Drawing.Point(278, 28);
            this.dateTimePicker_end.Name = "dateTimePicker_end";
            this.dateTimePicker_end.Size = new System.Drawing.Size(130, 23);
            this.dateTimePicker_end.TabIndex = 3;
            // 
            // lbl_from
            // 
            this.lbl_from.AutoSize = true;
            this.lbl_from.Location = new System.Drawing.Point(6, 32);
            this.lbl_from.Name = "lbl_from";
            this.lbl_from.Size = new System.Drawing.Size(20, 17);
            this.lbl_from.TabIndex = 2;
            this.lbl_from.Text = "从";
            // 
            // dateTimePicker_start
            // 
            this.dateTimePicker_start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_start.Location = new System.Drawing.Point(49, 28);
            this.dateTimePicker_start.Name = "dateTimePicker_start";
            this.dateTimePicker_start.Size = new System.Drawing.Size(130, 23);
            this.dateTimePicker_start.TabIndex = 50;
            // 
            // chx_enableTime
            // 
            this.chx_enableTime.AutoSize = true;
            this.chx_enableTime.Location = new System.Drawing.Point(6, 0);
            this.chx_enableTime.Name = "chx_enableTime";
            this.chx_enableTime.Size = new System.Drawing.Size(75, 21);
            this.chx_enableTime.TabIndex = 0;
            this.chx_enableTime.Text = "时间范围";
            this.chx_enableTime.UseVisualStyleBackColor = true;
            // 
            // grp_progress
            // 
            this.grp_progress.Controls.Add(this.flowLayoutPanel1);
            this.grp_progress.Controls.Add(this.lbl_errMsg);
            this.grp_progress.Location = new System.Drawing.Point(17, 123);
            this.grp_progress.Name = "grp_progress";
            this.grp_progress.Size = new System.Drawing.Size(460, 168);
            this.grp_progress.TabIndex = 4;
            this.grp_progress.TabStop = false;
            this.grp_progress.Text = "下载进度";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.panel_zipSvr);
            this.flowLayoutPanel1.Controls.Add(this.panel_downloadSvr);
            this.flowLayoutPanel1.Controls.Add(this.panel_zipClient);
            this.flowLayoutPanel1.Controls.Add(this.panel_finish);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(14, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(433, 139);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // panel_zipSvr
            // 
            this.panel_zipSvr.BackColor = System.Drawing.Color.White;
            this.panel_zipSvr.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel_zipSvr.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panel_zipSvr.Controls.Add(this.panelExBorder1);
            this.panel_zipSvr.Controls.Add(this.pic_runZipSvr);
            this.panel_zipSvr.Controls.Add(this.lbl_zipServer);
            this.panel_zipSvr.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_zipSvr.Location = new System.Drawing.Point(0, 0);
            this.panel_zipSvr.Margin = new System.Windows.Forms.Padding(0);
            this.panel_zipSvr.Name = "panel_zipSvr";
            this.panel_zipSvr.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_zipSvr.Size = new System.Drawing.Size(436, 34);
            this.panel_zipSvr.TabIndex = 10;
            this.panel_zipSvr.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // panelExBorder1
            // 
            this.panelExBorder1.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelExBorder1.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder1.Controls.Add(this.lbl_errZipSvr);
            this.panelExBorder1.Controls.Add(this.lbl_statusRunningZipSvr);
            this.panelExBorder1.Controls.Add(this.lbl_finishZipSvr);
            this.panelExBorder1.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder1.Location = new System.Drawing.Point(208, 0);
            this.panelExBorder1.Name = "panelExBorder1";
            this.panelExBorder1.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panelExBorder1.Size = new System.Drawing.Size(223, 34);
            this.panelExBorder1.TabIndex = 5;
            this.panelExBorder1.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // lbl_errZipSvr
            // 
            this.lbl_errZipSvr.AutoEllipsis = true;
            this.lbl_errZipSvr.AutoSize = true;
            this.lbl_errZipSvr.ForeColor = System.Drawing.Color.Red;
            this.lbl_errZipSvr.Location = new System.Drawing.Point(1, 8);
            this.lbl_errZipSvr.Name = "lbl_errZipSvr";
            this.lbl_errZipSvr.Size = new System.Drawing.Size(32, 17);
            this.lbl_errZipSvr.TabIndex = 5;
            this.lbl_errZipSvr.Text = "失败";
            this.lbl_errZipSvr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_statusRunningZipSvr
            // 
            this.lbl_statusRunningZipSvr.AutoEllipsis = true;
            this.lbl_statusRunningZipSvr.AutoSize = true;
            this.lbl_statusRunningZipSvr.Location = new System.Drawing.Point(104, 8);
            this.lbl_statusRunningZipSvr.Name = "lbl_statusRunningZipSvr";
            this.lbl_statusRunningZipSvr.Size = new System.Drawing.Size(25, 17);
            this.lbl_statusRunningZipSvr.TabIndex = 4;
            this.lbl_statusRunningZipSvr.Text = ". . .";
            // 
            // lbl_finishZipSvr
            // 
            this.lbl_finishZipSvr.AutoEllipsis = true;
            this.lbl_finishZipSvr.AutoSize = true;
            this.lbl_finishZipSvr.ForeColor = System.Drawing.Color.Green;
            this.lbl_finishZipSvr.Location = new System.Drawing.Point(24, 8);
            this.lbl_finishZipSvr.Name = "lbl_finishZipSvr";
            this.lbl_finishZipSvr.Size = new System.Drawing.Size(32, 17);
            this.lbl_finishZipSvr.TabIndex = 3;
            this.lbl_finishZipSvr.Text = "完成";
            this.lbl_finishZipSvr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_runZipSvr
            // 
            this.pic_runZipSvr.Image = global::BTS.Properties.Resources.right_arrow;
            this.pic_runZipSvr.Location = new System.Drawing.Point(9, 3);
            this.pic_runZipSvr.Name = "pic_runZipSvr";
            this.pic_runZipSvr.Size = new System.Drawing.Size(24, 24);
            this.pic_runZipSvr.TabIndex = 4;
            this.pic_runZipSvr.TabStop = false;
            this.pic_runZipSvr.Visible = false;
            // 
            // lbl_zipServer
            // 
            this.lbl_zipServer.AutoEllipsis = true;
            this.lbl_zipServer.Location = new System.Drawing.Point(45, 7);
            this.lbl_zipServer.Name = "lbl_zipServer";
            this.lbl_zipServer.Size = new System.Drawing.Size(157, 19);
            this.lbl_zipServer.TabIndex = 2;
            this.lbl_zipServer.Text = "压缩服务器日志";
            // 
            // panel_downloadSvr
            // 
            this.panel_downloadSvr.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel_downloadSvr.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panel_downloadSvr.Controls.Add(this.panelExBorder2);
            this.panel_downloadSvr.Controls.Add(this.pic_runDownloadSvr);
            this.panel_downloadSvr.Controls.Add(this.lbl_downlLoadServer);
            this.panel_downloadSvr.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_downloadSvr.Location = new System.Drawing.Point(0, 34);
            this.panel_downloadSvr.Margin = new System.Windows.Forms.Padding(0);
            this.panel_downloadSvr.Name = "panel_downloadSvr";
            this.panel_downloadSvr.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_downloadSvr.Size = new System.Drawing.Size(436, 34);
            this.panel_downloadSvr.TabIndex = 11;
            this.panel_downloadSvr.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // panelExBorder2
            // 
            this.panelExBorder2.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelExBorder2.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder2.Controls.Add(this.lbl_errDownloadSvr);
            this.panelExBorder2.Controls.Add(this.lbl_downSvrPercent);
            this.panelExBorder2.Controls.Add(this.lbl_finshDownloadSvr);
            this.panelExBorder2.Controls.Add(this.prgs_downloadServer);
            this.panelExBorder2.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder2.Location = new System.Drawing.Point(208, 0);
            this.panelExBorder2.Name = "panelExBorder2";
            this.panelExBorder2.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panelExBorder2.Size = new System.Drawing.Size(223, 34);
            this.panelExBorder2.TabIndex = 6;
            this.panelExBorder2.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // lbl_errDownloadSvr
            // 
            this.lbl_errDownloadSvr.AutoEllipsis = true;
            this.lbl_errDownloadSvr.AutoSize = true;
            this.lbl_errDownloadSvr.ForeColor = System.Drawing.Color.Red;
            this.lbl_errDownloadSvr.Location = new System.Drawing.Point(1, 7);
            this.lbl_errDownloadSvr.Name = "lbl_errDownloadSvr";
            this.lbl_errDownloadSvr.Size = new System.Drawing.Size(32, 17);
            this.lbl_errDownloadSvr.TabIndex = 6;
            this.lbl_errDownloadSvr.Text = "失败";
            this.lbl_errDownloadSvr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_downSvrPercent
            // 
            this.lbl_downSvrPercent.AutoEllipsis = true;
            this.lbl_downSvrPercent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_downSvrPercent.Location = new System.Drawing.Point(183, 7);
            this.lbl_downSvrPercent.Name = "lbl_downSvrPercent";
            this.lbl_downSvrPercent.Size = new System.Drawing.Size(37, 20);
            this.lbl_downSvrPercent.TabIndex = 5;
            this.lbl_downSvrPercent.Text = "0%";
            this.lbl_downSvrPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_finshDownloadSvr
            // 
            this.lbl_finshDownloadSvr.AutoEllipsis = true;
            this.lbl_finshDownloadSvr.AutoSize = true;
            this.lbl_finshDownloadSvr.ForeColor = System.Drawing.Color.Green;
            this.lbl_finshDownloadSvr.Location = new System.Drawing.Point(24, 8);
            this.lbl_finshDownloadSvr.Name = "lbl_finshDownloadSvr";
            this.lbl_finshDownloadSvr.Size = new System.Drawing.Size(32, 17);
            this.lbl_finshDownloadSvr.TabIndex = 4;
            this.lbl_finshDownloadSvr.Text = "完成";
            this.lbl_finshDownloadSvr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prgs_downloadServer
            // 
            this.prgs_downloadServer.Location = new System.Drawing.Point(27, 12);
            this.prgs_downloadServer.MarqueeAnimationSpeed = 30;
            this.prgs_downloadServer.Name = "prgs_downloadServer";
            this.prgs_downloadServer.Size = new System.Drawing.Size(150, 10);
            this.prgs_downloadServer.TabIndex = 3;
            // 
            // pic_runDownloadSvr
            // 
            this.pic_runDownloadSvr.Image = global::BTS.Properties.Resources.right_arrow;
            this.pic_runDownloadSvr.Location = new System.Drawing.Point(9, 3);
            this.pic_runDownloadSvr.Name = "pic_runDownloadSvr";
            this.pic_runDownloadSvr.Size = new System.Drawing.Size(24, 24);
            this.pic_runDownloadSvr.TabIndex = 4;
            this.pic_runDownloadSvr.TabStop = false;
            this.pic_runDownloadSvr.Visible = false;
            // 
            // lbl_downlLoadServer
            // 
            this.lbl_downlLoadServer.AutoEllipsis = true;
            this.lbl_downlLoadServer.Location = new System.Drawing.Point(45, 7);
            this.lbl_downlLoadServer.Name = "lbl_downlLoadServer";
            this.lbl_downlLoadServer.Size = new System.Drawing.Size(157, 19);
            this.lbl_downlLoadServer.TabIndex = 2;
            this.lbl_downlLoadServer.Text = "下载服务器日志";
            // 
            // panel_zipClient
            // 
            this.panel_zipClient.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel_zipClient.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panel_zipClient.Controls.Add(this.panelExBorder3);
            this.panel_zipClient.Controls.Add(this.pic_runZipClient);
            this.panel_zipClient.Controls.Add(this.lbl_zipClient);
            this.panel_zipClient.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_zipClient.Location = new System.Drawing.Point(0, 68);
            this.panel_zipClient.Margin = new System.Windows.Forms.Padding(0);
            this.panel_zipClient.Name = "panel_zipClient";
            this.panel_zipClient.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_zipClient.Size = new System.Drawing.Size(436, 34);
            this.panel_zipClient.TabIndex = 12;
            this.panel_zipClient.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // panelExBorder3
            // 
            this.panelExBorder3.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelExBorder3.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder3.Controls.Add(this.lbl_errZipClient);
            this.panelExBorder3.Controls.Add(this.lbl_statusRunningZipClient);
            this.panelExBorder3.Controls.Add(this.lbl_finishZipClient);
            this.panelExBorder3.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder3.Location = new System.Drawing.Point(208, 0);
            this.panelExBorder3.Name = "panelExBorder3";
            this.panelExBorder3.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panelExBorder3.Size = new System.Drawing.Size(223, 34);
            this.panelExBorder3.TabIndex = 6;
            this.panelExBorder3.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // lbl_errZipClient
            // 
            this.lbl_errZipClient.AutoEllipsis = true;
            this.lbl_errZipClient.AutoSize = true;
            this.lbl_errZipClient.ForeColor = System.Drawing.Color.Red;
            this.lbl_errZipClient.Location = new System.Drawing.Point(1, 7);
            this.lbl_errZipClient.Name = "lbl_errZipClient";
            this.lbl_errZipClient.Size = new System.Drawing.Size(32, 17);
            this.lbl_errZipClient.TabIndex = 6;
            this.lbl_errZipClient.Text = "失败";
            this.lbl_errZipClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_statusRunningZipClient
            // 
            this.lbl_statusRunningZipClient.AutoEllipsis = true;
            this.lbl_statusRunningZipClient.AutoSize = true;
            this.lbl_statusRunningZipClient.Location = new System.Drawing.Point(104, 9);
            this.lbl_statusRunningZipClient.Name = "lbl_statusRunningZipClient";
            this.lbl_statusRunningZipClient.Size = new System.Drawing.Size(25, 17);
            this.lbl_statusRunningZipClient.TabIndex = 5;
            this.lbl_statusRunningZipClient.Text = ". . .";
            // 
            // lbl_finishZipClient
            // 
            this.lbl_finishZipClient.AutoEllipsis = true;
            this.lbl_finishZipClient.AutoSize = true;
            this.lbl_finishZipClient.ForeColor = System.Drawing.Color.Green;
            this.lbl_finishZipClient.Location = new System.Drawing.Point(24, 8);
            this.lbl_finishZipClient.Name = "lbl_finishZipClient";
            this.lbl_finishZipClient.Size = new System.Drawing.Size(32, 17);
            this.lbl_finishZipClient.TabIndex = 4;
            this.lbl_finishZipClient.Text = "完成";
            this.lbl_finishZipClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_runZipClient
            // 
            this.pic_runZipClient.Image = global::BTS.Properties.Resources.right_arrow;
            this.pic_runZipClient.Location = new System.Drawing.Point(9, 3);
            this.pic_runZipClient.Name = "pic_runZipClient";
            this.pic_runZipClient.Size = new System.Drawing.Size(24, 24);
            this.pic_runZipClient.TabIndex = 4;
            this.pic_runZipClient.TabStop = false;
            this.pic_runZipClient.Visible = false;
            // 
            // lbl_zipClient
            // 
            this.lbl_zipClient.AutoEllipsis = true;
            this.lbl_zipClient.Location = new System.Drawing.Point(45, 7);
            this.lbl_zipClient.Name = "lbl_zipClient";
            this.lbl_zipClient.Size = new System.Drawing.Size(157, 19);
            this.lbl_zipClient.TabIndex = 2;
            this.lbl_zipClient.Text = "压缩客户端日志";
            // 
            // panel_finish
            // 
            this.panel_finish.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel_finish.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_finish.Controls.Add(this.panelExBorder4);
            this.panel_finish.Controls.Add(this.pic_runFinish);
            this.panel_finish.Controls.Add(this.lbl_finsh);
            this.panel_finish.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_finish.Location = new System.Drawing.Point(0, 102);
            this.panel_finish.Margin = new System.Windows.Forms.Padding(0);
            this.panel_finish.Name = "panel_finish";
            this.panel_finish.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panel_finish.Size = new System.Drawing.Size(436, 34);
            this.panel_finish.TabIndex = 13;
            this.panel_finish.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // panelExBorder4
            // 
            this.panelExBorder4.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelExBorder4.BottomBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panelExBorder4.LeftBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelExBorder4.Location = new System.Drawing.Point(208, 0);
            this.panelExBorder4.Name = "panelExBorder4";
            this.panelExBorder4.RightBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panelExBorder4.Size = new System.Drawing.Size(223, 34);
            this.panelExBorder4.TabIndex = 7;
            this.panelExBorder4.TopBorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            // 
            // pic_runFinish
            // 
            this.pic_runFinish.Image = global::BTS.Properties.Resources.right_arrow;
            this.pic_runFinish.Location = new System.Drawing.Point(9, 3);
            this.pic_runFinish.Name = "pic_runFinish";
            this.pic_runFinish.Size = new System.Drawing.Size(24, 24);
            this.pic_runFinish.TabIndex = 4;
            this.pic_runFinish.TabStop = false;
            this.pic_runFinish.Visible = false;
            // 
            // lbl_finsh
            // 
            this.lbl_finsh.AutoEllipsis = true;
            this.lbl_finsh.Location = new System.Drawing.Point(45, 7);
            this.lbl_finsh.Name = "lbl_finsh";
            this.lbl_finsh.Size = new System.Drawing.Size(157, 19);
            this.lbl_finsh.TabIndex = 2;
            this.lbl_finsh.Text = "完成";
            // 
            // lbl_errMsg
            // 
            this.lbl_errMsg.AutoSize = true;
            this.lbl_errMsg.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lbl_errMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_errMsg.Location = new System.Drawing.Point(8, 90);
            this.lbl_errMsg.Name = "lbl_errMsg";
            this.lbl_errMsg.Size = new System.Drawing.Size(0, 16);
            this.lbl_errMsg.TabIndex = 2;
            // 
            // btn_download
            // 
            this.btn_download.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_download.Location = new System.Drawing.Point(133, 297);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(96, 28);
            this.btn_download.TabIndex = 0;
            this.btn_download.Text = "下载";
            this.btn_download.UseVisualStyleBackColor = true;
            this.btn_download.Click += new System.EventHandler(this.btn_download_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_cancel.Location = new System.Drawing.Point(267, 297);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(96, 28);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "关闭";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // lbl_savePath
            // 
            this.lbl_savePath.AutoSize = true;
            this.lbl_savePath.Location = new System.Drawing.Point(14, 96);
            this.lbl_savePath.Name = "lbl_savePath";
            this.lbl_savePath.Size = new System.Drawing.Size(56, 17);
            this.lbl_savePath.TabIndex = 7;
            this.lbl_savePath.Text = "保存路径";
            // 
            // txt_savePath
            // 
            this.txt_savePath.BackColor = System.Drawing.Color.White;
            this.txt_savePath.Location = new System.Drawing.Point(94, 93);
            this.txt_savePath.Name = "txt_savePath";
            this.txt_savePath.ReadOnly = true;
            this.txt_savePath.Size = new System.Drawing.Size(337, 23);
            this.txt_savePath.TabIndex = 8;
            // 
            // btn_selectFile
            // 
            this.btn_selectFile.Location = new System.Drawing.Point(437, 92);
            this.btn_selectFile.Name = "btn_selectFile";
            this.btn_selectFile.Size = new System.Drawing.Size(40, 25);
            this.btn_selectFile.TabIndex = 9;
            this.btn_selectFile.Text = "···";
            this.btn_selectFile.UseVisualStyleBackColor = true;
            this.btn_selectFile.Click += new System.EventHandler(this.btn_selectFile_Click);
            // 
            // DownloadLogWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(495, 336);
            this.Controls.Add(this.btn_selectFile);
            this.Controls.Add(this.txt_savePath);
            this.Controls.Add(this.lbl_savePath);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_download);
            this.Controls.Add(this.grp_progress);
            this.Controls.Add(this.grp_Time);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadLogWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载日志";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.grp_Time.ResumeLayout(false);
            this.grp_Time.PerformLayout();
            this.grp_progress.ResumeLayout(false);
            this.grp_progress.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_zipSvr.ResumeLayout(false);
            this.panelExBorder1.ResumeLayout(false);
            this.panelExBorder1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runZipSvr)).EndInit();
            this.panel_downloadSvr.ResumeLayout(false);
            this.panelExBorder2.ResumeLayout(false);
            this.panelExBorder2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runDownloadSvr)).EndInit();
            this.panel_zipClient.ResumeLayout(false);
            this.panelExBorder3.ResumeLayout(false);
            this.panelExBorder3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_runZipClient)).EndInit();
            this.panel_finish.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_runFinish)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer-created controls. The per-row ones are also collected into the step lists by
        /// InitStep.
        /// </summary>
        private System.Windows.Forms.GroupBox grp_Time;
        private System.Windows.Forms.CheckBox chx_enableTime;
        private System.Windows.Forms.Label lbl_from;
        private System.Windows.Forms.DateTimePicker dateTimePicker_start;
        private System.Windows.Forms.Label lbl_to;
        private System.Windows.Forms.DateTimePicker dateTimePicker_end;
        private System.Windows.Forms.GroupBox grp_progress;
        private System.Windows.Forms.Button btn_download;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lbl_savePath;
        private System.Windows.Forms.TextBox txt_savePath;
        private System.Windows.Forms.Button btn_selectFile;
        private System.Windows.Forms.Label lbl_errMsg;
        private System.Windows.Forms.ToolTip toolTip1;
        private CommonCtrl.PanelExBorder panel_zipSvr;
        private System.Windows.Forms.PictureBox pic_runZipSvr;
        private System.Windows.Forms.Label lbl_zipServer;
        private CommonCtrl.PanelExBorder panel_finish;
        private System.Windows.Forms.PictureBox pic_runFinish;
        private System.Windows.Forms.Label lbl_finsh;
        private CommonCtrl.PanelExBorder panel_zipClient;
        private System.Windows.Forms.PictureBox pic_runZipClient;
        private System.Windows.Forms.Label lbl_zipClient;
        private CommonCtrl.PanelExBorder panel_downloadSvr;
        private System.Windows.Forms.PictureBox pic_runDownloadSvr;
        private System.Windows.Forms.ProgressBar prgs_downloadServer;
        private System.Windows.Forms.Label lbl_downlLoadServer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CommonCtrl.PanelExBorder panelExBorder1;
        private CommonCtrl.PanelExBorder panelExBorder2;
        private CommonCtrl.PanelExBorder panelExBorder3;
        private CommonCtrl.PanelExBorder panelExBorder4;
        /// <summary>
        /// Finish, running and error labels that Init stacks at one location per row. Their
        /// visibility is driven by SetStep, SetProcessStepProgress and SetProcessStepErr.
        /// </summary>
        private System.Windows.Forms.Label lbl_finishZipSvr;
        private System.Windows.Forms.Label lbl_finshDownloadSvr;
        private System.Windows.Forms.Label lbl_finishZipClient;
        private System.Windows.Forms.Label lbl_statusRunningZipSvr;
        private System.Windows.Forms.Label lbl_statusRunningZipClient;
        private System.Windows.Forms.Label lbl_downSvrPercent;
        private System.Windows.Forms.Label lbl_errZipSvr;
        private System.Windows.Forms.Label lbl_errDownloadSvr;
        private System.Windows.Forms.Label lbl_errZipClient;
    }
}
