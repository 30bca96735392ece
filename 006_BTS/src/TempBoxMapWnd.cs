using System.Windows.Forms;
using BTS.RigthMenuView;

namespace BTS
{
    /// <summary>
    /// 温度箱组合: 输入温箱号和层号(非负整数)
    /// </summary>
    public class TempBoxMapWnd : InputRowsForm
    {
        private readonly TextBox _txtTempBoxID;
        private readonly TextBox _txtFloorID;

        public TempBoxMapWnd()
            : base(Common.Resource.Resource.tempBox)
        {
            _txtTempBoxID = AddRow(Common.Resource.Resource.tempBoxID);
            _txtFloorID = AddRow(Common.Resource.Resource.floorID);
        }

        public string TempBoxID
        {
            // Trimmed so that surrounding spaces, as in " 3 ", still pass the number check in
            // CheckInput.
            get { return _txtTempBoxID.Text.Trim(); }
            set { _txtTempBoxID.Text = value; }
        }

        public string FloorID
        {
            get { return _txtFloorID.Text.Trim(); }
            set { _txtFloorID.Text = value; }
        }

        protected override bool CheckInput()
        {
            uint n;
            // Both fields must parse as uint; n is only scratch space. Empty, negative or
            // fractional text such as "", "-1" or "1.5" fails the check.
            if (!uint.TryParse(TempBoxID, out n) || !uint.TryParse(FloorID, out n))
            {
                MessageBox.Show(Common.Resource.Resource.inputFormatErr, Common.Resource.Resource.error);
                return false;
            }
            return true;
        }
    }
}
