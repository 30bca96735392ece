/*
 * Shows a fixture's step file in a read-only grid so an operator can accept or reject it, and
 * reports the choice through flags on the shared fix object. Load splits fix.strStepilePath into
 * folder and file name, then fills one grid row per CSV row. OK sets bCheckStep true. Cancel, or
 * closing any other way, leaves it false. Every exit sets bCloseCheckStep true. fix must be
 * assigned before the form is shown, because Load and every handler dereference it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineStepCheck : Form
    {
        /// <summary>
        /// Assigned by the caller; the handlers here only write its bCheckStep and bCloseCheckStep
        /// flags.
        /// </summary>
        public Common.AutoLinePlusConfig.FixStatusPlus fix;
        public Common.AutoLinePlusConfig.AutoLineConfigPlus configPlus;
        /// <summary>
        /// Set only by OK, so FormClosed knows not to overwrite the accepted result with false.
        /// </summary>
        bool bOKButton;

        public AutoLineStepCheck()
        {
            InitializeComponent();       
            this.Icon = Common.ProgramImage.Icon;
            // Replaces the designer texts with resource strings; Column1, the fill column, keeps
            // its designer header.
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            btnCannel.Text = Common.Resource.Resource.cancel;
            btnOK.Text = Common.Resource.Resource.ok;
            lblStepFilePath.Text = Common.Resource.Resource.stepFileDir + ":";
            lblStepFileName.Text = Common.Resource.Resource.StepFile+":";
            this.Text = Common.Resource.Resource.stepVerify;
            colStepID.HeaderText = Common.Resource.Resource.step;
            colStepName.HeaderText = Common.Resource.Resource.stepp;
            ColSetCurrent.HeaderText = Common.Resource.Resource.SetpointCurr;
            ColSetVol.HeaderText = Common.Resource.Resource.SetpointVolt;
            ColEndCurrent.HeaderText = Common.Resource.Resource.cutoffCurr;
            ColEndVol.HeaderText = Common.Resource.Resource.cutoffVolt;
            ColEndCap.HeaderText = Common.Resource.Resource.cutoffCap;
            ColTime.HeaderText=Common.Resource.Resource.time;
            ColTimeUnit.HeaderText=Common.Resource.Resource.timeUnit;
            ColPress.HeaderText=Common.Resource.Resource.press;
            ColTemp.HeaderText=Common.Resource.Resource.temp;
            ColCycle.HeaderText=Common.Resource.Resource.cycleCount;
            ColTempLimit.HeaderText=Common.Resource.Resource.tempH;
            ColChangeTime.HeaderText = Common.Resource.Resource.modifyTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            fix.bCheckStep = true;
            fix.bCloseCheckStep = true;
            // Needed because Close raises FormClosed, which would otherwise reset bCheckStep to
            // false.
            bOKButton = true;
            this.Close();
        }

        private void btnCannel_Click(object sender, EventArgs e)
        {
            // Logs the rejection for this fixture; FormClosed then sets bCheckStep false again,
            // the same value.
            AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID,
                        Common.Log.Leaver.PROCESS, "工步校验失败重新获取工步");
            this.fix.bCheckStep = false;
            this.fix.bCloseCheckStep = true;
            this.Close();
        }

        private void AutoLineStepCheck_Load(object sender, EventArgs e)
        {
            try
            {
                // Splitting on backslash, "D:\a\b.csv" gives ["D:","a","b.csv"]; the loop builds
                // "D:\a\", the trim makes "D:\a", and the name is "b.csv". A path with no
                // backslash leaves strDir empty, so Remove(-1) throws and is caught below.
                string[] strStepPath = fix.strStepilePath.Split('\\');
                string strDir = string.Empty;
                for (int i = 0; i < strStepPath.Count() - 1; i++)
                {
                    strDir += strStepPath[i];
                    strDir += @"\";
                }
                limitTextBox1.Text = strDir.Remove(strDir.Length - 1);
                limitTextBox2.Text = strStepPath[strStepPath.Count() - 1];
                CsvStreamReader csv = new CsvStreamReader(fix.strStepilePath);
                // Starts at row 2, skipping the first CSV row; CSV columns 1 to 14 fill the
                // fourteen step columns in grid order.
                for (int row = 2; row <= csv.RowCount; row++)
                {
                    int rowIndex = dataGridViewJudgStep.Rows.Add();
                    dataGridViewJudgStep.Rows[rowIndex].Cells[colStepID.Name].Value = csv[row, 1];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[colStepName.Name].Value = csv[row, 2];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColSetCurrent.Name].Value = csv[row, 3];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColSetVol.Name].Value = csv[row, 4];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColEndCurrent.Name].Value = csv[row, 5];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColEndVol.Name].Value = csv[row, 6];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColEndCap.Name].Value = csv[row, 7];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColTime.Name].Value = csv[row, 8];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColTimeUnit.Name].Value = csv[row, 9];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColPress.Name].Value = csv[row, 10];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColTemp.Name].Value = csv[row, 11];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColCycle.Name].Value = csv[row, 12];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColTempLimit.Name].Value = csv[row, 13];
                    dataGridViewJudgStep.Rows[rowIndex].Cells[ColChangeTime.Name].Value = csv[row, 14];
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the form stays open with whatever rows were already
                // added.
                Common.LogFile.LogErr("AutoLineStepCheck_Load()" + ex.ToString());
            }
            
        }

        private void AutoLineStepCheck_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close other than through OK, including the window's close box, counts as a
            // rejection.
            if (!bOKButton)
            {
                 fix.bCheckStep = false;
            }
            fix.bCloseCheckStep = true;
        }
    }
}
