/*
 * Validates one row of the XJTN judgment grid. On failure it shows a message naming the 1-based
 * row number and returns false.
 */
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigJudgResult
    {
        /// <summary>
        /// XJTN 表的整行检查(工步时间/倍率电流/循环/静置类参数): 规则同 NORNENIA 表 ——
        /// 至少一个比较符; 有值必须有比较符; 有比较符的值必须是数字; 两边都有时下限不大于上限
        /// </summary>
        private bool XJTN_JudgeValueIsRequire(int nRowIndex)
        {
            DataGridViewRow row = dataGridViewJudgCndXJTN.Rows[nRowIndex];
            // A row with no parameter chosen, such as the empty new row, passes without any
            // checks.
            if (row.Cells[xjtnColParam.Index].Value == null || row.Cells[xjtnColParam.Index].Value.ToString() == string.Empty)
            {
                return true;
            }
            // Null cells count as empty, so a cleared cell and an untouched cell are treated
            // alike.
            string minOprator = row.Cells[xjtnColValue1.Index].Value?.ToString() ?? string.Empty;
            string maxOprator = row.Cells[xjtnColValue3.Index].Value?.ToString() ?? string.Empty;
            string minValue = row.Cells[xjtnColValue2.Index].Value?.ToString() ?? string.Empty;
            string maxValue = row.Cells[xjtnColValue4.Index].Value?.ToString() ?? string.Empty;
            string strRow = string.Format(Common.Resource.Resource1.theRow, nRowIndex + 1);
            if (minOprator == string.Empty && maxOprator == string.Empty)
            {
                MessageBox.Show(strRow + Common.Resource.Resource.canNotAllOperatorNull);
                return false;
            }
            // Example: an empty min operator with min value "2" fails here, while a set operator
            // with an empty value passes here and fails the number check below.
            if ((minOprator == string.Empty && minValue != string.Empty) || (maxOprator == string.Empty && maxValue != string.Empty))
            {
                MessageBox.Show(strRow + Common.Resource.Resource.OperatorNullValueNotSet);
                return false;
            }
            if ((minOprator != string.Empty && !ValueValidate.IsNumber(minValue)) || (maxOprator != string.Empty && !ValueValidate.IsNumber(maxValue)))
            {
                MessageBox.Show(strRow + Common.Resource.Resource.inputFormatErr);
                return false;
            }
            // Both values are numeric here because of the previous check. Equal bounds pass, so
            // min ">=" 3 with max "<=" 3 is accepted, while min ">" 5 with max "<" 3 fails because
            // 5 > 3.
            if (minOprator != string.Empty && maxOprator != string.Empty
                && double.Parse(minValue) > double.Parse(maxValue))
            {
                MessageBox.Show(strRow + Common.Resource.Resource.canNotNumMinMaxError);
                return false;
            }
            return true;
        }
    }
}
