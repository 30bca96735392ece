/*
 * Handles the judgement-settings form's grid events, and each method picks its grid from the
 * system start mode or from the event's column. A context-menu delete removes the selected rows
 * from whichever grid matches the start mode. Two validators check the DCR selection grid and the
 * judgement-condition grid and return false on the first rule they find broken. A custom header
 * paint joins the two DCR range headers into one. The limit-column headers in the WH_LT grid
 * follow the parameter of the current row.
 */
namespace BTS.MiniCell352.Config
{
	using Common;
	using Common.BTSJudgOKNG;
	using Common.Resource;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class AutoLineConfigJudgResult : AutoLineConfigForm
	{
		/// <summary>
		/// The start mode picks the grid; in DCR and WH_LT mode the user must confirm before
		/// anything is removed, while other modes go straight to DeleteDataGridViewRow.
		/// </summary>
		private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
		{
			if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCRModel)
			{
				// EndEdit commits any pending cell edit first, so the edited value is not left
				// pointing at a row about to vanish.
				dataGridViewDcrJudgCndSelect.EndEdit();
				if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				// The selection is copied into an array because removing rows changes the grid's
				// live SelectedCells collection during the loop.
				DataGridViewCell[] dcrSelectedCells = new DataGridViewCell[dataGridViewDcrJudgCndSelect.SelectedCells.Count];
				dataGridViewDcrJudgCndSelect.SelectedCells.CopyTo(dcrSelectedCells, 0);
				for (int i = 0; i < dcrSelectedCells.Length; i++)
				{
					// Header cells (index -1) and the last row are skipped; in a grid that lets
					// users add rows, that last row is the uncommitted new row, which cannot be
					// removed.
					if (dcrSelectedCells[i].RowIndex >= 0 && dcrSelectedCells[i].RowIndex != dataGridViewDcrJudgCndSelect.RowCount - 1)
					{
						dataGridViewDcrJudgCndSelect.Rows.RemoveAt(dcrSelectedCells[i].RowIndex);
					}
				}
			}
			else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WH_LT_Test)
			{
				dataGridViewJudgCndWH_LT_Auto.EndEdit();
				if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				// Same copy-then-remove pattern as the DCR branch, for the WH_LT grid.
				DataGridViewCell[] whSelectedCells = new DataGridViewCell[dataGridViewJudgCndWH_LT_Auto.SelectedCells.Count];
				dataGridViewJudgCndWH_LT_Auto.SelectedCells.CopyTo(whSelectedCells, 0);
				for (int i = 0; i < whSelectedCells.Length; i++)
				{
					if (whSelectedCells[i].RowIndex >= 0 && whSelectedCells[i].RowIndex != dataGridViewJudgCndWH_LT_Auto.RowCount - 1)
					{
						dataGridViewJudgCndWH_LT_Auto.Rows.RemoveAt(whSelectedCells[i].RowIndex);
					}
				}
			}
			else
			{
				DeleteDataGridViewRow(sender, e);
			}
		}

		/// <summary>
		/// Fills column headers and menu text from Resource strings. Both DCR columns get the same
		/// DcrRange title, which the header painting draws once across the pair.
		/// </summary>
		private void RefreshLanguage()
		{
			colCustomType.HeaderText = Common.Resource.Resource.JudgResource1;
			colCustomValue.HeaderText = Common.Resource.Resource.JudgResource2;
			ColParam.HeaderText = Common.Resource.Resource.param;
			ColValue1.HeaderText = Common.Resource.Resource.value;
			ColValue2.HeaderText = Common.Resource.Resource.value;
			ColValue3.HeaderText = Common.Resource.Resource.value;
			ColValue4.HeaderText = Common.Resource.Resource.value;
			xjtnColParam.HeaderText = Common.Resource.Resource.param;
			xjtnColValue1.HeaderText = Common.Resource.Resource.operationalCharacter;
			xjtnColValue2.HeaderText = Common.Resource.Resource.value;
			xjtnColValue3.HeaderText = Common.Resource.Resource.operationalCharacter;
			xjtnColValue4.HeaderText = Common.Resource.Resource.value;
			chkPerformAutoJudg.Text = Common.Resource.Resource.JudgResource3;
			ToolStripMenuItemDelete.Text = Common.Resource.Resource.delete;
			// Each call appends another yes/no pair to ColValue4's drop-down items.
			ColValue4.Items.Add(Common.Resource.Resource.yes);
			ColValue4.Items.Add(Common.Resource.Resource.no);
			ColCheck.HeaderText = Common.Resource.Resource.select;
			ColType.HeaderText = Common.Resource.Resource.Model1;
			ColDcrMin.HeaderText = Common.Resource.Resource.DcrRange;
			ColDcrMax.HeaderText = Common.Resource.Resource.DcrRange;
			colTestType.HeaderText = Common.Resource.Resource.TestType;
			colWH_LT_AutoParam.HeaderText = Common.Resource.Resource.param;
			collimitMaxWH_LT_Auto.HeaderText = Common.Resource.Resource.upper;
			collimitMinWH_LT_Auto.HeaderText = Common.Resource.Resource.lower;
			colStepWH_LT_Auto.HeaderText = Common.Resource.Resource.designetedStep;
			colMesNameWH_LT_Auto.HeaderText = Common.Resource.Resource.mesParamName;
			colIsJudgWH_LT_Auto.HeaderText = Common.Resource.Resource.isJudg;
		}

		/// <summary>
		/// An empty DataError handler stops the grid from showing its default error dialog when a
		/// cell value does not fit its column.
		/// </summary>
		private void dataGridViewJudgCndXJTN_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void dataGridViewJudgCnd_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Draws the header text at an offset worked out from the cell height and the text width.
		/// For a header 20 high with text 10 wide, the max column text starts 5 px past its own
		/// left edge, and the min column text starts Width + 5 px past its left edge, on the far
		/// side of that cell.
		/// </summary>
		private void PaintingFont(DataGridViewCellPaintingEventArgs e)
		{
			SolidBrush solidBrush = null;
			int textX = 0;
			int textY = 0;
			solidBrush = new SolidBrush(e.CellStyle.ForeColor);
			// Measured sizes are cast to int, so fractions are cut off before centring.
			int textHeight = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height;
			int textWidth = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width;
			int height = e.CellBounds.Height;
			if (e.ColumnIndex == ColDcrMax.Index)
			{
				textX = e.CellBounds.X + (height - textWidth) / 2;
				textY = e.CellBounds.Y + (height - textHeight) / 2;
			}
			else if (e.ColumnIndex == ColDcrMin.Index)
			{
				textX = e.CellBounds.X + e.CellBounds.Width + (height - textWidth) / 2;
				textY = e.CellBounds.Y + (height - textHeight) / 2;
			}
			e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, solidBrush, textX, textY);
		}

		/// <summary>
		/// Checks every row that has a type: both DCR bounds must be present, numeric and strictly
		/// ascending. At least one such row must exist and at least one must be ticked. Each
		/// failure shows its own message and returns false at once.
		/// </summary>
		private bool dataGridViewDcrJudgCndSelect_Judg()
		{
			int rowCount = 0;
			bool anyChecked = false;
			foreach (DataGridViewRow row in dataGridViewDcrJudgCndSelect.Rows)
			{
				if (row.Cells[ColType.Name].Value != null)
				{
					if (row.Cells[ColDcrMin.Name].Value == null || row.Cells[ColDcrMax.Name].Value == null)
					{
						MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					// A cell holding only spaces counts as empty, and any other non-numeric text gets
					// the same message.
					if (string.IsNullOrWhiteSpace(row.Cells[ColDcrMin.Name].Value.ToString()) || string.IsNullOrWhiteSpace(row.Cells[ColDcrMax.Name].Value.ToString()))
					{
						MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					double dcrMin, dcrMax;
					if (!double.TryParse(row.Cells[ColDcrMin.Name].Value.ToString(), out dcrMin) || !double.TryParse(row.Cells[ColDcrMax.Name].Value.ToString(), out dcrMax))
					{
						MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					// Equal bounds also fail; min "5" with max "5" shows JudgMessage3.
					if (dcrMin >= dcrMax)
					{
						MessageBox.Show(Common.Resource.Resource.JudgMessage3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					// Convert.ToBoolean turns a null checkbox value into false, so unticked new
					// rows do not count.
					if (Convert.ToBoolean(row.Cells[ColCheck.Index].Value))
					{
						anyChecked = true;
					}
					rowCount++;
				}
			}
			if (rowCount <= 0)
			{
				MessageBox.Show(Common.Resource.Resource.JudgMessage6, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (!anyChecked)
			{
				MessageBox.Show(Common.Resource.Resource.JudgMessage8, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Any content click in ColCheck unchecks every ticked box in column 0, which the cast
		/// requires to hold checkbox cells.
		/// </summary>
		private void dataGridViewDcrJudgCndSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != ColCheck.Index)
			{
				return;
			}
			for (int i = 0; i < dataGridViewDcrJudgCndSelect.Rows.Count; i++)
			{
				DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)dataGridViewDcrJudgCndSelect.Rows[i].Cells[0];
				if (Convert.ToBoolean(dataGridViewCheckBoxCell.Value))
				{
					dataGridViewCheckBoxCell.Value = false;
				}
			}
		}

		/// <summary>
		/// Paints only header cells (row -1) of the columns from ColDcrMin to ColDcrMax. It fills
		/// the background and draws the text, then draws only the top and bottom border lines. With
		/// no vertical separator, the two headers read as one.
		/// </summary>
		private void dataGridViewDcrJudgCndSelect_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			if (e.RowIndex != -1)
			{
				return;
			}
			if (e.ColumnIndex >= ColDcrMin.Index && e.ColumnIndex <= ColDcrMax.Index)
			{
				if (e.CellStyle.Alignment == DataGridViewContentAlignment.NotSet)
				{
					e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
				SolidBrush brush = new SolidBrush(dataGridView.GridColor);
				SolidBrush backBrush = new SolidBrush(e.CellStyle.SelectionForeColor);
				Pen pen = new Pen(brush);
				e.Graphics.FillRectangle(backBrush, e.CellBounds);
				PaintingFont(e);
				e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Y, e.CellBounds.Right - 1, e.CellBounds.Y);
				e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
				// Handled = true stops the grid's default header painting, which would otherwise
				// draw over this one.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Collects each parameter row's four values by type, then checks the sets of keys. If any
		/// key from the voltage group or the temperature group is present, every key of that group
		/// must be present. With no key from either group the result is false. For example, rows
		/// for 设置电压 and 温度 only give false, because both groups are partly filled.
		/// </summary>
		private bool BTSjudg()
		{
			bool anyVoltageKey = false;
			bool anyTempKey = false;
			bool allVoltageKeys = false;
			bool allTempKeys = false;
			Dictionary<BTSJudgOKNG.type, string[]> valuesByType = new Dictionary<BTSJudgOKNG.type, string[]>();
			foreach (DataGridViewRow row in dataGridViewJudgCnd.Rows)
			{
				if (row.Cells[ColParam.Name].Value != null)
				{
					BTSJudgOKNG.type key = BTSJudgOKNG.TextToType(row.Cells[ColParam.Name].Value.ToString());
					string[] values = new string[4];
					// Null cells become "", so every stored values has exactly four entries.
					values[0] = ((row.Cells[ColValue1.Name].Value == null) ? "" : row.Cells[ColValue1.Name].Value.ToString());
					values[1] = ((row.Cells[ColValue2.Name].Value == null) ? "" : row.Cells[ColValue2.Name].Value.ToString());
					values[2] = ((row.Cells[ColValue3.Name].Value == null) ? "" : row.Cells[ColValue3.Name].Value.ToString());
					values[3] = ((row.Cells[ColValue4.Name].Value == null) ? "" : row.Cells[ColValue4.Name].Value.ToString());
					// Dictionary.Add throws if two rows map to the same type.
					valuesByType.Add(key, values);
				}
			}
			if (valuesByType.ContainsKey(BTSJudgOKNG.type.设置电压) || valuesByType.ContainsKey(BTSJudgOKNG.type.MOSFET工作范围最大值) || valuesByType.ContainsKey(BTSJudgOKNG.type.MOSFET工作范围最小值))
			{
				anyVoltageKey = true;
			}
			if (valuesByType.ContainsKey(BTSJudgOKNG.type.温度) || valuesByType.ContainsKey(BTSJudgOKNG.type.上升缓慢度阀值1) || valuesByType.ContainsKey(BTSJudgOKNG.type.上升缓慢度阀值2))
			{
				anyTempKey = true;
			}
			if (valuesByType.ContainsKey(BTSJudgOKNG.type.设置电压) && valuesByType.ContainsKey(BTSJudgOKNG.type.MOSFET工作范围最大值) && valuesByType.ContainsKey(BTSJudgOKNG.type.MOSFET工作范围最小值))
			{
				allVoltageKeys = true;
			}
			if (valuesByType.ContainsKey(BTSJudgOKNG.type.温度) && valuesByType.ContainsKey(BTSJudgOKNG.type.上升缓慢度阀值1) && valuesByType.ContainsKey(BTSJudgOKNG.type.上升缓慢度阀值2))
			{
				allTempKeys = true;
			}
			if (anyVoltageKey && anyTempKey)
			{
				if (allVoltageKeys && allTempKeys)
				{
					return true;
				}
				return false;
			}
			if (anyVoltageKey)
			{
				if (allVoltageKeys)
				{
					return true;
				}
				return false;
			}
			if (anyTempKey)
			{
				if (allTempKeys)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// The grid reuses one editing ComboBox across cells, so the handler is removed before it
		/// is added again. Otherwise it would be attached once more on every edit.
		/// </summary>
		private void dataGridViewJudgCndWH_LT_Auto_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				if (this.dataGridViewJudgCndWH_LT_Auto.CurrentCell is DataGridViewComboBoxCell && this.colTestType.Index == this.dataGridViewJudgCndWH_LT_Auto.CurrentCell.ColumnIndex)
				{
					ComboBox comboBox = (ComboBox)e.Control;
					comboBox.SelectedIndexChanged -= this.WH_LT_AutoJudgComboBox_SelectedIndexChanged;
					comboBox.SelectedIndexChanged += this.WH_LT_AutoJudgComboBox_SelectedIndexChanged;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Updates the limit-column units from the combo text only when the current cell is in the
		/// parameter column.
		/// </summary>
		private void WH_LT_AutoJudgComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			int columnIndex = this.dataGridViewJudgCndWH_LT_Auto.CurrentCell.ColumnIndex;
			int rowIndex = this.dataGridViewJudgCndWH_LT_Auto.CurrentCell.RowIndex;
			if (this.colTestType.Index != this.dataGridViewJudgCndWH_LT_Auto.Columns[columnIndex].Index && this.colWH_LT_AutoParam.Index == this.dataGridViewJudgCndWH_LT_Auto.Columns[columnIndex].Index)
			{
				string paramName = comboBox.Text;
				this.RefreshWH_LT_AutoHeader(paramName);
			}
		}

		/// <summary>
		/// Runs whenever the current cell moves. It reads the parameter of the current row, and a
		/// null value becomes an empty string, so the limit headers always match that row or fall
		/// back to plain labels.
		/// </summary>
		private void dataGridViewJudgCndWH_LT_Auto_CurrentCellChanged(object sender, EventArgs e)
		{
			if (this.dataGridViewJudgCndWH_LT_Auto.CurrentCell == null)
			{
				return;
			}
			int rowIndex = this.dataGridViewJudgCndWH_LT_Auto.CurrentCell.RowIndex;
			int columnIndex = this.dataGridViewJudgCndWH_LT_Auto.CurrentCell.ColumnIndex;
			if (rowIndex < 0 || columnIndex < 0)
			{
				return;
			}
			string strType = string.Empty;
			if (this.dataGridViewJudgCndWH_LT_Auto.Rows[rowIndex].Cells[this.colWH_LT_AutoParam.Index].Value != null)
			{
				strType = this.dataGridViewJudgCndWH_LT_Auto.Rows[rowIndex].Cells[this.colWH_LT_AutoParam.Index].Value.ToString();
			}
			this.RefreshWH_LT_AutoHeader(strType);
		}

		/// <summary>
		/// Maps a parameter text to the unit shown after the upper and lower headers. For 容量差 the
		/// headers become the upper and lower Resource text followed by "(Ah)". Unmatched or blank
		/// input gives the plain labels.
		/// </summary>
		private void RefreshWH_LT_AutoHeader(string strType)
		{
			if (!string.IsNullOrWhiteSpace(strType))
			{
				if (strType == BTSJudgOKNG.Text(BTSJudgOKNG.type.负极电压) || strType == BTSJudgOKNG.Text(BTSJudgOKNG.type.正极电压) || strType == BTSJudgOKNG.Text(BTSJudgOKNG.type.电压差))
				{
					this.collimitMaxWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.upper, "mV");
					this.collimitMinWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.lower, "mV");
					return;
				}
				if (strType == BTSJudgOKNG.Text(BTSJudgOKNG.type.容量差))
				{
					this.collimitMaxWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.upper, "Ah");
					this.collimitMinWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.lower, "Ah");
					return;
				}
				if (strType == BTSJudgOKNG.Text(BTSJudgOKNG.type.电阻差))
				{
					this.collimitMaxWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.upper, "mΩ");
					this.collimitMinWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.lower, "mΩ");
					return;
				}
				if (strType == BTSJudgOKNG.Text(BTSJudgOKNG.type.稳压电压变化量))
				{
					this.collimitMaxWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.upper, "%");
					this.collimitMinWH_LT_Auto.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.lower, "%");
					return;
				}
				this.collimitMaxWH_LT_Auto.HeaderText = Common.Resource.Resource.upper;
				this.collimitMinWH_LT_Auto.HeaderText = Common.Resource.Resource.lower;
				return;
			}
			else
			{
				this.collimitMaxWH_LT_Auto.HeaderText = Common.Resource.Resource.upper;
				this.collimitMinWH_LT_Auto.HeaderText = Common.Resource.Resource.lower;
			}
		}

		/// <summary>
		/// Disposes the designer's component container when disposing is true, then lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
