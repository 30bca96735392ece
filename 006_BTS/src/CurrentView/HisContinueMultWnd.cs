/*
 * Shows a batch history-continuation dialog. The task data is loaded on one background thread, and
 * all tasks are run on a second background thread when OK is pressed. HisContinueMultLoading owns
 * the task list and does the work; the form only reads ListTask when the virtual grid asks for
 * cell values. The grid is redrawn when loading finishes, when a run finishes, and whenever the
 * loader raises OnRefreshStatus. Worker threads reach the controls only by marshalling back
 * through Invoke or BeginInvoke. Closing asks for confirmation during a run, then aborts any
 * thread still alive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using BTSDALib;
using Common;
using Common.Resource;
using Network;
using CommonCtrl;

namespace BTS.CurrentView
{
    public partial class HisContinueMultWnd : Form
    {
        /// <summary>
        /// Shared by the UI thread and both workers: the grid reads ListTask while the threads fill
        /// and update it.
        /// </summary>
        private HisContinueMultLoading _loading;
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Both thread references are kept so FormClosing can check whether they are alive and
        /// abort them.
        /// </summary>
        private Thread _threadLoad;
        private Thread _threadRun;

        public HisContinueMultWnd(SysConfigParam sysConfig, IClient iclient,List<Channel> listChl)
        {
            InitializeComponent();
            Icon= ProgramImage.Icon;
            _sysConfig = sysConfig;
            _loading = new HisContinueMultLoading(sysConfig, iclient, listChl);
            _loading.OnRefreshStatus += _loading_OnRefreshStatus;
            RefreshLanguage();

            // RowCount is set only here, from the list as it stands after construction;
            // CellValueNeeded skips any row index at or past the current count.
            dataGridView1.RowCount = _loading.ListTask.Count;
        }

        #region 界面

        private void RefreshLanguage()
        {
            Text = Resource.HisContinueMult;
            colChl.HeaderText = Resource.chl;
            colTestID.HeaderText = Resource.testID;
            colStartTime.HeaderText = Resource.StartTime;
            colStepIndex.HeaderText = Resource.stepIndex;
            colStatus.HeaderText = Resource.status;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// Loading starts off the UI thread, and the form is put into its busy state at once;
        /// OnOpenFinish leaves that state when loading ends.
        /// </summary>
        private void HisContinueMultWnd_Load(object sender, EventArgs e)
        {
            _threadLoad = new Thread(RunThreadInitTasks);
            _threadLoad.IsBackground = true;
            _threadLoad.Start();

            SetEnable(false);
        }

        /// <summary>
        /// False disables OK and shows a spinning progress ring; true enables OK and hides the
        /// ring.
        /// </summary>
        private void SetEnable(Boolean bEnable)
        {
            btnOK.Enabled = bEnable;

            circularProgress.IsRunning = !bEnable;
            circularProgress.Visible = !bEnable;
        }

        private void HisContinueMultWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The user is asked only when the run thread is alive and the loader reports it is
                // running; answering anything but Yes sets e.Cancel and keeps the form open.
                if (_threadRun != null && _threadRun.IsAlive && _loading.IsRunning)
                {
                    if (MessageBox.Show(Resource.existWhenContine, Resource.ask, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }

                    _threadRun.Abort();
                }

                // The load thread is aborted without asking.
                if (_threadLoad != null && _threadLoad.IsAlive)
                {
                    _threadLoad.Abort();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Body of _threadLoad. The finally block always reports back: with an empty string after
        /// success or abort, or with the exception message after any other failure.
        /// </summary>
        private void RunThreadInitTasks()
        {
            string errorCode = string.Empty;
            try
            {
                Common.BTS.RefreshLanguage(_sysConfig.Language);
                Thread.Sleep(1000);

                _loading.InitAllTask();
            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                errorCode = ex.Message;
            }
            finally
            {
                OnOpenFinish(errorCode);
            }
        }

        private delegate void OpenFinishDelegate(Object obj);

        /// <summary>
        /// When called from a worker, it re-enters itself on the UI thread through Invoke, but only
        /// while the form is undisposed and has a handle. On the UI thread it always ends the busy
        /// state. It then either shows the error and leaves the grid as it is, or invalidates the
        /// grid so loaded values are pulled in.
        /// </summary>
        private void OnOpenFinish(Object objErrCode)
        {
            try
            {
                if (InvokeRequired)
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        var d = new OpenFinishDelegate(OnOpenFinish);
                        Invoke(d, objErrCode);
                    }
                }
                else
                {
                    SetEnable(true);

                    var errCode = (string)objErrCode;
                    if (!string.IsNullOrWhiteSpace(errCode))
                    {
                        MessageBox.Show(string.Format(Resource.OpenFileFailed + ":" + errCode));
                        return;
                    }

                    dataGridView1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 列表界面

        /// <summary>
        /// Virtual-mode callback. Header cells (index -1) and rows past the list are left empty,
        /// and columns are matched by the Index of each column object, not by position number.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (e.RowIndex >= _loading.ListTask.Count)
                {
                    return;
                }

                HisContinueMultLoading.TaskItem taskItem = _loading.ListTask[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // The number column is one-based, so row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colChl.Index)
                {
                    e.Value = taskItem.Chl.ToString(false);
                }
                else if (e.ColumnIndex == colTestID.Index)
                {
                    e.Value = taskItem.CurrTestID;
                }
                else if (e.ColumnIndex == colStartTime.Index)
                {
                    e.Value = taskItem.StartTime;
                }
                else if (e.ColumnIndex == colStepIndex.Index)
                {
                    e.Value = taskItem.StepIndex;
                }
                else if (e.ColumnIndex == colStatus.Index)
                {
                    // A load error takes priority and shows in red. Otherwise any status above
                    // Finish shows continueFailed in red. Otherwise StatusStr is shown, in the
                    // grid's default colour for Norun and in green for other statuses, so a task
                    // at Finish shows green.
                    if (!string.IsNullOrWhiteSpace(taskItem.LoadErrCode))
                    {
                        e.Value = taskItem.LoadErrCode;
                        // Both the normal and the selection foreground are set so the colour stays
                        // the same when the row is selected.
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Color.Red;
                    }
                    else if (taskItem.ContinueStatus > HisContinueMultLoading.TaskItem.Status.Finish)
                    {
                        e.Value = Resource.continueFailed;
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Color.Red;
                    }
                    else
                    {
                        e.Value = taskItem.StatusStr;
                        if (taskItem.ContinueStatus == HisContinueMultLoading.TaskItem.Status.Norun)
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                        }
                        else
                        {
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Green;
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Color.Green;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 开始批量接续业务

        /// <summary>
        /// Only tasks without a LoadErrCode can run; if there are none, a message is shown and
        /// nothing starts.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            var lists = _loading.ListTask.Where(
                table => string.IsNullOrWhiteSpace(table.LoadErrCode));

            if (lists.Count() == 0)
            {
                MessageBox.Show(Resource.noContinueChl);
                return;
            }

            // The busy state is set before the thread starts, so OK cannot be clicked a second
            // time while the run is starting.
            SetEnable(false);
            _threadRun = new Thread(RunHisContinueThread);
            _threadRun.IsBackground = true;
            _threadRun.Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Body of _threadRun. An abort from FormClosing is logged as a hit rather than an error,
        /// and the finally block always reports completion with an empty string.
        /// </summary>
        private void RunHisContinueThread()
        {
            try
            {
                _loading.RunAllTask();
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("中断接续流程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                OnContinueFinish("");
            }
        }

        /// <summary>
        /// Reuses OpenFinishDelegate to re-enter itself on the UI thread under the same disposed
        /// and handle checks as OnOpenFinish.
        /// </summary>
        private void OnContinueFinish(Object objErrCode)
        {
            try
            {
                if (InvokeRequired)
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        var d = new OpenFinishDelegate(OnContinueFinish);
                        Invoke(d, objErrCode);
                    }
                }
                else
                {
                    SetEnable(true);
                    // OK is switched off again after SetEnable(true), so a batch can be run only
                    // once per dialog.
                    btnOK.Enabled = false;

                    dataGridView1.Invalidate();

                    var lists = _loading.ListTask.Where(
                        table => table.ContinueStatus != HisContinueMultLoading.TaskItem.Status.Finish);

                    // The dialog closes itself only when every task reached Finish. If any task
                    // did not, Cancel is relabelled as Close and a red tip is shown.
                    if (lists.Count() == 0)
                    {
                        Close();
                        return;
                    }

                    btnCancel.Text = Resource.close;
                    Tip tip = new Tip();
                    tip.MsgColor = Color.Red;
                    tip.Timer = 3600000;
                    tip.TipMsg = Resource.continueFinish;
                    tip.Show(this);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// May be raised on a worker thread. BeginInvoke posts the redraw without making the worker
        /// wait for the UI thread, and each call only invalidates the grid, which then pulls fresh
        /// values through CellValueNeeded.
        /// </summary>
        private void _loading_OnRefreshStatus(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    BeginInvoke(new EventHandler(_loading_OnRefreshStatus), sender, e);
                }
            }
            else
            {
                dataGridView1.Invalidate();
            }
        }

        #endregion

    }
}
