/*
 * Picks a past test, by source channel and test ID, to continue on the current channel. It loads
 * that test's step from the database and the last record of its ndc data file. The caller reads
 * HisChl, Step, NdcLast and MaxSeqID after OK. OK is enabled only while a load has succeeded.
 * Changing any input discards the loaded result and disposes its file, so a stale load can never
 * be confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 历史继续：选要接续的历史测试(源通道和测试ID，默认为本通道的当前测试)，
    /// 读出它的工步(数据库)和数据文件(ndc)的最后一条记录，确定后由调用者在本通道上接续。
    /// 本数据文件格式没有 ES 文件，EsBuf 为 null
    /// </summary>
    public class HisContinueWnd : Form
    {
        private readonly Channel _chl;
        private readonly NumericUpDown numDev = new NumericUpDown();
        private readonly NumericUpDown numUnit = new NumericUpDown();
        private readonly NumericUpDown numChl = new NumericUpDown();
        private readonly NumericUpDown numTestID = new NumericUpDown();
        private readonly Button btnLoad = new Button();
        private readonly Label lblInfo = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>历史测试所在的通道(TestID 为历史测试ID)</summary>
        public Channel HisChl { get; private set; }

        /// <summary>历史测试的工步</summary>
        public Step Step { get; private set; }

        /// <summary>历史数据的最后一条记录(已定位)</summary>
        public Common.Ndc.NdcFile NdcLast { get; private set; }

        /// <summary>历史数据的最大序号</summary>
        public uint MaxSeqID { get; private set; }

        /// <summary>ES 文件内容(本格式没有，为 null)</summary>
        public byte[] EsBuf { get; private set; }

        public HisContinueWnd(Channel chl)
        {
            _chl = chl;
            Icon = ProgramImage.Icon;
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.ContinueHis) + " " + chl.ToString(true);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(460, 220);

            string[] names = { Resource.Resource.devID, Resource.Resource.unitID, Resource.Resource.chlID, Resource.Resource.testID };
            NumericUpDown[] nums = { numDev, numUnit, numChl, numTestID };
            // The inputs start at this channel's own device, unit and channel, with test ID 0,
            // which means "current test".
            decimal[] values = { chl.DevID, chl.UnitID, chl.ChlID, 0 };
            for (int i = 0; i < nums.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = names[i];
                lbl.AutoSize = true;
                lbl.Location = new Point(12 + 110 * i, 12);
                nums[i].Location = new Point(12 + 110 * i, 34);
                nums[i].Width = 100;
                // The test ID allows the full uint range and the other fields allow the ushort
                // range. A unit above 255 makes the decimal-to-byte cast in LoadHis throw
                // OverflowException, which is caught and shown as the error text.
                nums[i].Maximum = i == 3 ? uint.MaxValue : ushort.MaxValue;
                nums[i].Value = values[i];
                // Any edit invalidates the previous query; the user must press Query again before
                // OK works.
                nums[i].ValueChanged += (s, e) => ClearLoaded();
                Controls.Add(lbl);
                Controls.Add(nums[i]);
            }
            btnLoad.Text = Resource.Resource.query;
            btnLoad.Location = new Point(12, 68);
            btnLoad.Click += (s, e) => LoadHis();
            lblInfo.Location = new Point(12, 100);
            lblInfo.Size = new Size(436, 70);
            btnOK.Text = Resource.Resource.ok;
            btnOK.Location = new Point(282, 184);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnCancel.Text = Resource.Resource.cancel;
            btnCancel.Location = new Point(370, 184);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnLoad, lblInfo, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // Queries once when the window first appears, so the default (this channel's current
            // test) is ready to confirm.
            Shown += (s, e) => LoadHis();
        }

        private void ClearLoaded()
        {
            btnOK.Enabled = false;
            lblInfo.Text = string.Empty;
            if (NdcLast != null)
            {
                // Closes the previous file before dropping the reference. After OK, NdcLast is
                // left open for the caller.
                NdcLast.Dispose();
                NdcLast = null;
            }
            Step = null;
            HisChl = null;
        }

        /// <summary>
        /// 读历史测试：测试ID 为 0 时取源通道的当前测试；工步和最后一条数据都有时才能确定
        /// </summary>
        private void LoadHis()
        {
            ClearLoaded();
            try
            {
                // Starts as a copy of this channel so that fields the dialog does not edit, such
                // as the server IP and device type, come from it.
                Channel his = new Channel(_chl);
                his.DevID = (ushort)numDev.Value;
                his.UnitID = (byte)numUnit.Value;
                his.ChlID = (int)numChl.Value;
                uint testID = (uint)numTestID.Value;
                // With test ID 0, the test currently on the source channel is used. The test ID
                // shown and stored is the one looked up, not 0.
                if (testID == 0)
                {
                    testID = Common.MySql.GetCurrTestID(his.SvrIP, (byte)his.DevType, his.DevID, his.UnitID, his.ChlID);
                }
                his.TestID = testID;

                Step step = Common.MySql.GetStepChlInfo(his.SvrIP, (byte)his.DevType, his.DevID, his.UnitID, his.ChlID, testID);
                if (step == null)
                {
                    lblInfo.Text = string.Format("{0} ({1}): {2}", his, testID, Resource.Resource.FailedGetStepNotExist);
                    return;
                }
                Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
                ndc.FilePathMain = Common.MySql.GetNdcPath(his, testID);
                uint count = ndc.OpenFile(true) ? ndc.DataCount() : 0;
                // An ndc file that does not open counts as empty. Either case, or a failed Seek,
                // releases the file and shows its path, and OK stays disabled.
                if (count == 0 || !ndc.Seek(0, count))
                {
                    ndc.Dispose();
                    lblInfo.Text = string.Format("{0} ({1}): {2} {3}", his, testID, Resource.Resource.chlOpenNdcFailed, ndc.FilePathMain);
                    return;
                }
                // These are set only after both the step and the data file are found, so OK never
                // sees half-loaded state.
                HisChl = his;
                Step = step;
                NdcLast = ndc;
                MaxSeqID = count;
                EsBuf = null;
                lblInfo.Text = string.Format("{0} ({1})  {2}\r\n{3}: {4}  {5:yyyy-MM-dd HH:mm:ss}  {6:F4}V",
                    his, testID, step.StepFileName, Resource.Resource.index, count, ndc.ATime(), ndc.Volt(Unit.UnitIndex.Volt));
                btnOK.Enabled = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                lblInfo.Text = ex.Message;
            }
        }
    }
}
