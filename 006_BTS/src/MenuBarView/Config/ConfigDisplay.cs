/*
 * A settings page that copies display options from a SystemSet into checkboxes, text boxes and two
 * grids, then writes the edited values back into a SystemSet. SetConfigToDisplay fills the grids
 * with rows chosen by start mode and stores each enum as display text via SysConfigParam.Text.
 * GetConfigFromDisplay turns that text back into enums with TextToViewType and
 * TextToRightMenuType, so those mappings must round-trip. The shared _isLoading flag stops the
 * hide-real-device handler from reacting while values load. The key handler records shortcuts into
 * the right-menu grid, and clicks on controls wired to ConfigDisplay_Click are forwarded through
 * OnClicked.
 */
using System;
using Common;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigDisplay : Form
    {
        #region 构造
        /// <summary>
        /// True only while SetConfigToDisplay assigns control values, so
        /// checkBoxDesplayHideRealDev_CheckedChanged can tell a programmatic load from a user
        /// click.
        /// </summary>
        private bool _isLoading;
        public ConfigDisplay()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it overwrites the designer captions on
            // controls that only exist after that call.
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed captions and column headers with localized Resource
        /// strings and attaches the hide-unit tooltip to cbHideUnit.
        /// </summary>
        private void RefreshLanguage()
        {
            lblDesplay.Text = Resource.displaySetting;
            checkBoxDesplayShowDevType.Text = Resource.showDevType + "(BTS80 BTS81 BTSV...)";
            checkBoxDesplayHideRealDev.Text = Resource.hideRealDev;
            checkBoxShowInTaskBarWhenMin.Text = Resource.ShowInTaskBarWhenMin;
            checkBoxDesplayShowAllChl.Text = Resource.displayAllChlInService;
            lblDesplayViewType.Text = Resource.displayViewSet;
            colDisplayViewTypeSelect.HeaderText = Resource.select;
            colDesplayViewType.HeaderText = Resource.type;
            lblDesplayChlCountEachRow.Text = Resource.chlCountEachRow + ":";
            lblDesplayChlCountEachRowTip.Text = Resource.usedInFixture;
            lblDesplaySplitChlCount.Text = Resource.chlSplit;
            lblDesplaySplitChlCountTip.Text = Resource.chlSplitTip;
            lblDesplayRightMenuType.Text = Resource.rightMenuFunction;
            colDisplayRightMenuTypeSelect.HeaderText = Resource.select;
            colDisplayRightMenuType.HeaderText = Resource.type;
            colDisplayRightMenuShortCut.HeaderText = Resource.shortCutKey;
            lblCurveTime.Text = Resource.RTCurveTime;

            cbHideUnit.Text = Resource.HideUnitIDInMain;
            toolTip1.SetToolTip(cbHideUnit, Resource.HideUnitIDInBigSmall);
        }

        /// <summary>
        /// Rebuilds both grids from scratch. Rows.Clear runs first, so calling this again does not
        /// duplicate rows.
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            _isLoading = true;

            checkBoxDesplayShowDevType.Checked = sysSet.ShowDevType;
            checkBoxDesplayHideRealDev.Checked = sysSet.HideRealDevID;
            checkBoxDesplayShowAllChl.Checked = sysSet.ShowAllChls;
            checkBoxShowInTaskBarWhenMin.Checked = sysSet.ShowInTaskBarWhenMin;
            txtCurveTime.Text = sysSet.CurveTime.ToString();
            cbHideUnit.Checked = sysSet.HideUnitID;

            dataGridViewDisplayViewType.Rows.Clear();
            // In 用户程序 mode only DefaultInquireViewType rows are listed. A type held in
            // ListViewType but missing from that list gets no row, so the next
            // GetConfigFromDisplay drops it.
            if(sysSet.StartModee == SystemSet.StartMode.用户程序)
            {
                foreach (SysConfigParam.View_Type viewType in SysConfigParam.DefaultInquireViewType)
                {
                    // AllowUserToAddRows is false, so there is no placeholder row and RowCount - 1
                    // is the row just added.
                    dataGridViewDisplayViewType.Rows.Add();
                    DataGridViewRow row = dataGridViewDisplayViewType.Rows[dataGridViewDisplayViewType.RowCount - 1];
                    if (sysSet.ListViewType.Contains(viewType))
                    {
                        row.Cells[colDisplayViewTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colDisplayViewTypeSelect.Name].Value = false;
                    }
                    // This text is the key that GetConfigFromDisplay parses back with
                    // TextToViewType.
                    row.Cells[colDesplayViewType.Name].Value = SysConfigParam.Text(viewType);
                }
            }
            else
            {
                foreach (SysConfigParam.View_Type viewType in SysConfigParam.DefaultViewType)
                {
                    dataGridViewDisplayViewType.Rows.Add();
                    DataGridViewRow row = dataGridViewDisplayViewType.Rows[dataGridViewDisplayViewType.RowCount - 1];
                    if (sysSet.ListViewType.Contains(viewType))
                    {
                        row.Cells[colDisplayViewTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colDisplayViewTypeSelect.Name].Value = false;
                    }
                    row.Cells[colDesplayViewType.Name].Value = SysConfigParam.Text(viewType);
                }
            }
            
            txtDesplayChlCountEachRow.Text = sysSet.ChlCountEachRow.ToString();
            txtDesplaySplitChlCount.Text = sysSet.SplitChlCount.ToString();


            #region 右键菜单
            // 无 and Open are skipped in both branches, so they never get rows and are dropped from
            // ListDisplayRightMenu and DicRightMenuShortKey on read-back.
            dataGridViewDisplayRightMenuType.Rows.Clear();
            if (sysSet.StartModee == SystemSet.StartMode.用户程序)
            {
                foreach (SysConfigParam.RightMenuType menuType in SysConfigParam.InquireRigthMenuType)
                {
                    if (menuType == SysConfigParam.RightMenuType.无 || menuType == SysConfigParam.RightMenuType.Open)
                    {
                        continue;
                    }
                    dataGridViewDisplayRightMenuType.Rows.Add();
                    DataGridViewRow row = dataGridViewDisplayRightMenuType.Rows[dataGridViewDisplayRightMenuType.RowCount - 1];
                    if (sysSet.ListDisplayRightMenu.Contains(menuType))
                    {
                        row.Cells[colDisplayRightMenuTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colDisplayRightMenuTypeSelect.Name].Value = false;
                    }
                    row.Cells[colDisplayRightMenuType.Name].Value = SysConfigParam.Text(menuType);
                    // The shortcut cell stays null when no entry exists; the key handler and the
                    // read-back both treat null as having no shortcut.
                    if (sysSet.DicRightMenuShortKey.ContainsKey(menuType))
                    {
                        row.Cells[colDisplayRightMenuShortCut.Name].Value = sysSet.DicRightMenuShortKey[menuType];
                    }
                }
            }
            else
            {
                foreach (SysConfigParam.RightMenuType menuType in SysConfigParam.AllRigthMenuType)
                {
                    if (menuType == SysConfigParam.RightMenuType.无 || menuType == SysConfigParam.RightMenuType.Open)
                    {
                        continue;
                    }
                    // In 嵌入界面 mode the three automatic production line menu types are hidden as
                    // well.
                    if(sysSet.StartModee == SystemSet.StartMode.嵌入界面 && (menuType == SysConfigParam.RightMenuType.自动产线控制 || menuType == SysConfigParam.RightMenuType.自动产线跟踪 || menuType == SysConfigParam.RightMenuType.自动产线参数))
                    {
                        continue;
                    }
                    dataGridViewDisplayRightMenuType.Rows.Add();
                    DataGridViewRow row = dataGridViewDisplayRightMenuType.Rows[dataGridViewDisplayRightMenuType.RowCount - 1];
                    if (sysSet.ListDisplayRightMenu.Contains(menuType))
                    {
                        row.Cells[colDisplayRightMenuTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colDisplayRightMenuTypeSelect.Name].Value = false;
                    }
                    row.Cells[colDisplayRightMenuType.Name].Value = SysConfigParam.Text(menuType);
                    if (sysSet.DicRightMenuShortKey.ContainsKey(menuType))
                    {
                        row.Cells[colDisplayRightMenuShortCut.Name].Value = sysSet.DicRightMenuShortKey[menuType];
                    }
                }
            }
            #endregion

            // Enabled is reset on every load from the start mode, while Checked is still taken
            // from sysSet in every mode.
            if (SystemSet.IsAutoLineStartMode(sysSet.StartModee))
            {
                checkBoxDesplayShowDevType.Enabled = false;
                checkBoxDesplayHideRealDev.Enabled = false;
                checkBoxDesplayShowAllChl.Enabled = false;
            }
            else
            {
                checkBoxDesplayShowDevType.Enabled = true;
                checkBoxDesplayHideRealDev.Enabled = true;
                checkBoxDesplayShowAllChl.Enabled = true;
            }
            _isLoading = false;
        }

        /// <summary>
        /// Updates sysSet in place. ListViewType, ListDisplayRightMenu and DicRightMenuShortKey are
        /// cleared and rebuilt from the grid rows.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.ShowDevType = checkBoxDesplayShowDevType.Checked;
            sysSet.ShowAllChls = checkBoxDesplayShowAllChl.Checked;
            sysSet.HideRealDevID = checkBoxDesplayHideRealDev.Checked;
            sysSet.ShowInTaskBarWhenMin = checkBoxShowInTaskBarWhenMin.Checked;
            // A blank field keeps the previous CurveTime. Non-blank text goes through uint.Parse,
            // which throws on text that is not a valid uint.
            if (!string.IsNullOrWhiteSpace(txtCurveTime.Text))
            {
                sysSet.CurveTime = uint.Parse(txtCurveTime.Text);
            }
            sysSet.HideUnitID = cbHideUnit.Checked;

            sysSet.ListViewType.Clear();
            foreach (DataGridViewRow row in dataGridViewDisplayViewType.Rows)
            {
                // The cast depends on SetConfigToDisplay having set every select cell to true or
                // false.
                if ((bool)row.Cells[colDisplayViewTypeSelect.Name].Value)
                {
                    sysSet.ListViewType.Add(SysConfigParam.TextToViewType(row.Cells[colDesplayViewType.Name].Value.ToString()));
                }
            }
            int temp = 0;
            // Zero or unparsable text keeps the old ChlCountEachRow; for example, "0" changes
            // nothing. SplitChlCount, by contrast, accepts any parsed int, including 0.
            if (int.TryParse(txtDesplayChlCountEachRow.Text, out temp) && temp != 0)
            {
                sysSet.ChlCountEachRow = temp;
            }
            if (int.TryParse(txtDesplaySplitChlCount.Text, out temp))
            {
                sysSet.SplitChlCount = temp;
            }


            # region 右键菜单快捷键
            sysSet.ListDisplayRightMenu.Clear();
            // Created when null and then cleared, so afterwards it holds only the shortcuts
            // currently shown in the grid.
            if (sysSet.DicRightMenuShortKey == null)
            {
                sysSet.DicRightMenuShortKey = new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey>();
            }
            sysSet.DicRightMenuShortKey.Clear();
            foreach (DataGridViewRow row in dataGridViewDisplayRightMenuType.Rows)
            {
                // The enum comes back from the displayed text, so this relies on
                // SysConfigParam.Text producing distinct strings.
                SysConfigParam.RightMenuType type = SysConfigParam.TextToRightMenuType(row.Cells[colDisplayRightMenuType.Name].Value.ToString());
                if ((bool)row.Cells[colDisplayRightMenuTypeSelect.Name].Value)
                {
                    sysSet.ListDisplayRightMenu.Add(type);
                }
                // Empty cells give null through 'as' and are skipped, so a shortcut cleared with
                // Delete disappears from the dictionary.
                SysConfigParam.ShortCutKey key = row.Cells[colDisplayRightMenuShortCut.Name].Value as SysConfigParam.ShortCutKey;
                if (key != null)
                {
                    sysSet.DicRightMenuShortKey[type] = key;
                }
            }
            #endregion

            if (sysSet.ChlColorInfo == null)
            {
                sysSet.ChlColorInfo = new ChlColor();
            }
            // Reading the page back empties the channel colour map; the display page ConfigDisplay2 writes it back.
            sysSet.ChlColorInfo.DicChlColor.Clear();
        }
        #endregion

        /// <summary>
        /// Raised by ConfigDisplay_Click, with the clicked control passed as sender.
        /// </summary>
        public event EventHandler OnClicked;

        // 这里是未了xp 方便关闭下拉菜单  - -
        private void ConfigDisplay_Click(object sender, EventArgs e)
        {
            // With no subscribers the click is ignored.
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Turns a key press into a shortcut for the single selected cell in the shortcut column.
        /// Pressing Ctrl alone is ignored; when F then arrives, Ctrl+F is captured. Navigation
        /// keys, A, Escape, Tab, Caps Lock, Print Screen, Scroll Lock and Pause are ignored, and
        /// Delete or Backspace clears the cell.
        /// </summary>
        private void dataGridViewDisplayRightMenuType_KeyDown(object sender, KeyEventArgs e)
        {
            if(dataGridViewDisplayRightMenuType.SelectedCells.Count != 1)
            {
                return;
            }
            DataGridViewCell cell = dataGridViewDisplayRightMenuType.SelectedCells[0];
            if(cell.ColumnIndex != colDisplayRightMenuShortCut.Index)
            {
                return;
            }
            // Keys.Menu is the Alt key. Bare modifier presses are skipped so the combination is
            // taken when the main key arrives.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey
              || e.KeyCode == Keys.Menu)
            {
                return;
            }
            if (e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.PageUp
                || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.A
                || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Capital
                || e.KeyCode == Keys.PrintScreen || e.KeyCode == Keys.Scroll || e.KeyCode == Keys.Pause)
            {
                return;
            }
            if(e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                cell.Value = null;
                return;
            }
            SysConfigParam.ShortCutKey key = new SysConfigParam.ShortCutKey();
            // Control.ModifierKeys holds the Ctrl, Shift and Alt state at this moment, which is
            // combined with the pressed key.
            key.ModifierKeys = ModifierKeys;
            key.Key = e.KeyCode;
            cell.Value = key;
            // Keeps each shortcut on one row only. For example, assigning Ctrl+F to row 2 while
            // row 5 already holds Ctrl+F clears row 5.
            for (int i = 0; i < dataGridViewDisplayRightMenuType.RowCount; i++)
            {
                if(i == cell.RowIndex)
                {
                    continue;
                }
                DataGridViewCell tempCell = dataGridViewDisplayRightMenuType.Rows[i].Cells[colDisplayRightMenuShortCut.Index];
                SysConfigParam.ShortCutKey tempKey = tempCell.Value as SysConfigParam.ShortCutKey;
                if(tempKey == null)
                {
                    continue;
                }
                if (key.Equal(tempKey))
                {
                    tempCell.Value = null;
                }
            }
        }

        /// <summary>
        /// Ticking hide-real-device also ticks show-device-type. Unticking it changes nothing, and
        /// during SetConfigToDisplay the handler does nothing at all.
        /// </summary>
        private void checkBoxDesplayHideRealDev_CheckedChanged(object sender, EventArgs e)
        {
            if(!_isLoading && checkBoxDesplayHideRealDev.Checked)
            {
                checkBoxDesplayShowDevType.Checked = true;
            }
        }

        // 打开自动产线后启用下显示
        public void EnableDevType()
        {
            // Only Enabled is restored here; the checked states stay as they were.
            checkBoxDesplayShowDevType.Enabled = true;
            checkBoxDesplayHideRealDev.Enabled = true;
            checkBoxDesplayShowAllChl.Enabled = true;
        }

        // 关闭自动产线后禁用一些显示
        public void DisableAutoLine()
        {
            // ShowDevType is unticked first. When HideRealDev is then unticked, the CheckedChanged
            // handler ignores the false value, so ShowDevType stays unticked.
            checkBoxDesplayShowDevType.Checked = false;
            checkBoxDesplayShowDevType.Enabled = false;
            checkBoxDesplayHideRealDev.Checked = false;
            checkBoxDesplayHideRealDev.Enabled = false;
            checkBoxDesplayShowAllChl.Checked = false;
            checkBoxDesplayShowAllChl.Enabled = false;
        }
    }
}
