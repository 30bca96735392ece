/*
 * Dialog that collects one sort criterion, a numeric range and a grade count. OnOK parses and
 * checks the range, and only a successful OK stores Min and Max, so both stay 0 until then.
 */
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS
{
    /// <summary>
    /// 添加分选范围(ViewSort): 一种判据的最小值、最大值和档数，ViewSort 把它均分到前几档
    /// </summary>
    public class CapSortRangeSet : RowsDialog
    {
        private ComboBox cmbType = new ComboBox();
        private TextBox txtMin = new TextBox();
        private TextBox txtMax = new TextBox();
        private NumericUpDown numGrade = new NumericUpDown();

        public CapSortRangeSet() : base(Resource.addGradRange)
        {
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.Items.AddRange(CapSort.CapSortTypes.Select(t => (object)CapSort.Text(t)).ToArray());
            // Selecting index 0 needs CapSortTypes to have at least one entry.
            cmbType.SelectedIndex = 0;
            numGrade.Minimum = 1;
            // Grade count runs from 1 up to the number of entries in GradeTable.
            numGrade.Maximum = CapSort.GradeTable.Length;
            AddRow(Resource.grad, cmbType);
            AddRow("Min", txtMin);
            AddRow("Max", txtMax);
            AddRow(Resource.grade, numGrade);
            AddButtons();
        }

        /// <summary>判据名(范围表格的列名)</summary>
        public string ValueType
        {
            // Returns the displayed text of the chosen criterion, not its enum value.
            get { return cmbType.Text; }
        }

        public double Min { get; private set; }

        public double Max { get; private set; }

        public int GradeCount
        {
            get { return (int)numGrade.Value; }
        }

        /// <summary>
        /// 最小值和最大值要是数字且最小值小于最大值
        /// </summary>
        protected override bool OnOK()
        {
            double min, max;
            // Both fields are trimmed and parsed with the current culture, and min must be
            // strictly below max. "5"/"5" and "8"/"3" are rejected just like non-numeric text.
            if (!double.TryParse(txtMin.Text.Trim(), out min) || !double.TryParse(txtMax.Text.Trim(), out max) || min >= max)
            {
                MessageBox.Show(Resource.gradMustNum, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Min and Max are assigned only after every check passes, so a rejected attempt leaves
            // the previous values in place.
            Min = min;
            Max = max;
            return true;
        }
    }
}
