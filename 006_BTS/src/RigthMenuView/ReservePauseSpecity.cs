/*
 * Dialog that reads a cycle number, a step number and an optional timeout from three text rows.
 * Once CheckInput accepts them, it holds the cycle and step in ReserveValue, while the timeout
 * stays available as trimmed text through TimeOut. The cycle and step rows start at "-1" and the
 * timeout row at "0". A blank or "-1" ID means that ID is not used, but at least one of the two
 * must be given.
 */
using System.Windows.Forms;
using Common;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 预约暂停/取消预约暂停: 输入循环号、工步号(-1 或空表示不按该项暂停)和超时时间
    /// </summary>
    public class ReservePauseSpecity : InputRowsForm
    {
        private readonly TextBox _txtCycle;
        private readonly TextBox _txtStep;
        private readonly TextBox _txtTimeOut;
        /// <summary>
        /// Replaced only when CheckInput succeeds; until then it is a fresh, empty value.
        /// </summary>
        private ReservePause.ReservePauseStepOrCycle _reserveValue = new ReservePause.ReservePauseStepOrCycle();

        public ReservePauseSpecity()
            : base(Common.Resource.Resource.Cycle + "/" + Common.Resource.Resource.step)
        {
            _txtCycle = AddRow(Common.Resource.Resource.cycleID, "-1");
            _txtStep = AddRow(Common.Resource.Resource.stepID, "-1");
            _txtTimeOut = AddRow(Common.Resource.Resource.TimeOut, "0");
        }

        public DevType.type DevTypee { get; set; }

        /// <summary>
        /// 取消预约暂停
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// 确定后: 暂停的循环号和工步号
        /// </summary>
        public ReservePause.ReservePauseStepOrCycle ReserveValue
        {
            get { return _reserveValue; }
        }

        /// <summary>
        /// 超时时间(文本, 空为默认)
        /// </summary>
        public string TimeOut
        {
            get { return _txtTimeOut.Text.Trim(); }
        }

        public void SetVisibleTimeOut(bool visible)
        {
            SetRowVisible(_txtTimeOut, visible);
        }

        /// <summary>
        /// Parses both IDs first. A bad number in either one, or a non-numeric timeout while its
        /// row is visible, gives the format error; a hidden or blank timeout is not checked.
        /// Example: cycle "-1" and step "7" give CycleID = INVALID_CYCLE and StepID = 7, while both
        /// "-1" is refused.
        /// </summary>
        protected override bool CheckInput()
        {
            uint cycle, step, timeOut;
            if (!TryParseID(_txtCycle.Text, ReservePause.INVALID_CYCLE, out cycle)
                || !TryParseID(_txtStep.Text, ReservePause.INVALID_STEP, out step)
                || (_txtTimeOut.Visible && TimeOut.Length > 0 && !uint.TryParse(TimeOut, out timeOut)))
            {
                MessageBox.Show(Common.Resource.Resource.inputFormatErr, Common.Resource.Resource.error);
                return false;
            }
            // 循环和工步至少指定一项
            if (cycle == ReservePause.INVALID_CYCLE && step == ReservePause.INVALID_STEP)
            {
                MessageBox.Show(Common.Resource.Resource.inputStepIDErr, Common.Resource.Resource.error);
                return false;
            }
            _reserveValue = new ReservePause.ReservePauseStepOrCycle { CycleID = cycle, StepID = step };
            return true;
        }

        /// <summary>
        /// -1 或空: 不按该项暂停
        /// </summary>
        private static bool TryParseID(string text, uint invalid, out uint id)
        {
            text = text.Trim();
            // Any other negative text, such as "-2", fails uint.TryParse and counts as a format
            // error.
            if (text.Length == 0 || text == "-1")
            {
                id = invalid;
                return true;
            }
            return uint.TryParse(text, out id);
        }
    }
}
