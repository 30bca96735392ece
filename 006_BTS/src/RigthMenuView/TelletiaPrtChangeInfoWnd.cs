/*
 * A dialog that lists protection-parameter changes held in a StepChangeInfo, using a virtual-mode
 * grid. On load, the row count is set to the number of formation changes plus capacity changes.
 * CellValueNeeded maps each row to the formation list first and to the capacity list after it.
 * stepChangeInfo must be assigned before the form loads, and StartModee picks how protection types
 * are worded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;
namespace BTS.RigthMenuView
{
    public partial class TelletiaPrtChangeInfoWnd : Form
    {

        private StepChangeInfo _stepChangeInfo = null;

        public StepChangeInfo stepChangeInfo
        {
            // Write-only: the form reads the value only in Load and in the grid callback.
            set { _stepChangeInfo = value; }
        }

        public Common.SystemSet.StartMode StartModee { get; set; }

        public TelletiaPrtChangeInfoWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Replaces the designer's header texts and caption with localized resource strings.
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            Text = Resource.Resource.prtParamModifyInfo;
            this.colProcessType.HeaderText = Resource.Resource.TheTypeOfProcess;
            this.colStepType.HeaderText = Resource.Resource.stepType;
            this.colPrtType.HeaderText = Resource.Resource.prtType;
            this.colOriginalValue.HeaderText = Resource.Resource.OriginalValue;
            this.colModifyValue.HeaderText = Resource.Resource.ModifyValue;
        }

        private void TelletiaPrtChangeInfoWnd_Load(object sender, EventArgs e)
        {
            this.dataGridViewShow.RowCount = _stepChangeInfo.listChangeInfoPrtForm.Count + _stepChangeInfo.listChangeInfoPrtCap.Count;
            this.dataGridViewShow.Invalidate();
            // Shows either the all-equipment text or the device text followed by devID, plus the
            // retest text when bRetestPrt is set.
            string strInfo = string.Format("{0} {1}",
                _stepChangeInfo.bApplyAll ? Resource.Resource.AllEquipment : Resource.Resource.device + _stepChangeInfo.devID,
                _stepChangeInfo.bRetestPrt?Resource.Resource.InputTrayText1:"");
            lblInfo.Text = strInfo;
        }



        private void dataGridViewShow_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells (negative indices) and rows beyond both lists get no value.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                int count1 = _stepChangeInfo.listChangeInfoPrtForm.Count;
                int count2 = _stepChangeInfo.listChangeInfoPrtCap.Count;
                if (e.RowIndex >= count1 + count2)
                {
                    return;
                }

                Common.ChangeInfoPrt tmp = new ChangeInfoPrt();
                string sTransType = "";
                // Rows below count1 come from the formation list. Later rows index the capacity
                // list at RowIndex - count1, so with 3 formation rows, row 4 reads capacity item
                // 1.
                if (e.RowIndex < count1)
                {
                    tmp = _stepChangeInfo.listChangeInfoPrtForm[e.RowIndex];
                    sTransType = Resource.Resource.formation;
                }
                else
                {
                    tmp = _stepChangeInfo.listChangeInfoPrtCap[e.RowIndex - count1];
                    sTransType = Resource.Resource.cap;
                }

                if (e.ColumnIndex == this.colProcessType.Index) //工艺类型
                {
                    e.Value = sTransType;
                }
                else if (e.ColumnIndex == this.colStepType.Index)//工步类型
                {
                    // A Null step type shows as an empty cell. The fill column matches no branch,
                    // so it stays blank.
                    e.Value = tmp.stepType == StepChangeInfo.StepChangeType.Null ? "" : StepChangeInfo.Text(tmp.stepType);
                }
                else if (e.ColumnIndex == this.colPrtType.Index)//保护类型
                {
                    e.Value = StepChangeInfo.Text(tmp.prtType, StartModee);
                }
                else if (e.ColumnIndex == this.colOriginalValue.Index)//原值
                {
                    e.Value = tmp.OriginalValue;
                }
                else if (e.ColumnIndex == this.colModifyValue.Index)//修改值
                {
                    e.Value = tmp.ModifyValue;
                }

            }
            catch (Exception err)
            {
                // Errors are logged rather than raised out of the grid's paint-time callback.
                LogFile.LogErr(err.ToString());
            }
        }


    }
}
