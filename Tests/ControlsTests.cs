/*
 * Exercises three WinForms controls on a window that is really shown: a LimitTextBox limited to
 * integers from 1 to 100, an AdvTree fed a three-level node hierarchy, and a DataGridViewNF in
 * cell selection mode. Each test creates a Form, adds the control and calls Show before acting, so
 * the control has a handle and a layout when validation, selection or mouse input happens.
 * RightClick raises a right button press through the protected OnMouseDown by reflection, because
 * no public member raises a mouse event.
 */
using System;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.AdvTree;
using Xunit;

namespace BTS.Tests
{
    /// <summary>CommonCtrl and the DotNetBar stand-in on a real window (the test run has a display through xvfb-run).</summary>
    public class ControlsTests
    {
        [Fact]
        public void LimitTextBoxRefusesAValueOutsideItsRange()
        {
            using (var form = new Form())
            {
                // Configured as AutoLineConfigTestParam's txtCapStep.
                var txtCapStep = new LimitTextBox { TextInputType = LimitTextBox.InputType.Int, Min = 1D, Max = 100D, MaxLength = 10 };
                form.Controls.Add(txtCapStep);
                form.Show();

                txtCapStep.Text = "50";
                // ValidateChildren runs the children's validation; 50 is inside 1 to 100, so the
                // text stays as typed.
                form.ValidateChildren();
                Assert.Equal("50", txtCapStep.Text);

                txtCapStep.Text = "300";
                // 300 is above Max of 100, so IsValid rejects it before any validation is run.
                Assert.False(txtCapStep.IsValid(txtCapStep.Text));
                form.ValidateChildren();
                // After validating the out-of-range text, the box is expected to show the last
                // accepted value, 50, not 300 and not an empty text.
                Assert.Equal("50", txtCapStep.Text);
            }
        }

        [Fact]
        public void AdvTreeRaisesSelectionChangeForAFedDeviceNode()
        {
            using (var form = new Form())
            {
                var advTree1 = new AdvTree();
                form.Controls.Add(advTree1);
                form.Show();
                int changes = 0;
                // The handler is attached before any node exists, so every selection change is
                // counted.
                advTree1.SelectedIndexChanged += (s, e) => changes++;

                // As MainFrame builds its device tree: server node, device-type node, device nodes.
                var nodeSvr = new Node { Name = "service127.0.0.1", Text = "127.0.0.1", Tooltip = "IP:127.0.0.1" };
                advTree1.Nodes.Add(nodeSvr);
                var nodeDevType = new Node { Name = "service127.0.0.1devtypeBTS" , Text = "BTS" };
                nodeSvr.Nodes.Add(nodeDevType);
                var devNode = new Node { Name = "service127.0.0.1devtypeBTSdevid1", Text = "1" };
                nodeDevType.Nodes.Add(devNode);
                nodeDevType.Nodes.Add(new Node { Name = "service127.0.0.1devtypeBTSdevid2", Text = "2" });
                // Only the server node is expanded; the device-type node that holds devNode stays
                // collapsed, and the selection below must still raise the event.
                nodeSvr.Expanded = true;

                advTree1.SelectedNode = devNode;

                // One assignment of SelectedNode must give exactly one SelectedIndexChanged.
                Assert.Equal(1, changes);
                Assert.Same(devNode, advTree1.SelectedNode);
                Assert.Same(nodeDevType, devNode.Parent);
            }
        }

        [Fact]
        public void GridKeepsItsSelectedCellsOnARightClick()
        {
            using (var form = new Form())
            {
                // As the list view's grid (ViewList): cells selected, several at once.
                var grid = new DataGridViewNF { SelectionMode = DataGridViewSelectionMode.CellSelect, Dock = DockStyle.Fill };
                grid.ColumnCount = 3;
                grid.RowCount = 3;
                form.Controls.Add(grid);
                form.Show();
                // A shown grid can start with its current cell selected, so the selection is
                // cleared first; otherwise the count of 2 below would be off.
                grid.ClearSelection();
                grid[0, 0].Selected = true;
                grid[1, 1].Selected = true;

                // Cell (2, 2) lies outside the two selected cells, so the click must not replace
                // the selection.
                RightClick(grid, 2, 2);

                Assert.Equal(2, grid.SelectedCells.Count);
                Assert.True(grid[0, 0].Selected && grid[1, 1].Selected);
            }
        }

        /// <summary>A right mouse button press on a cell of the grid, as a user's right click starts.</summary>
        internal static void RightClick(DataGridView grid, int col, int row)
        {
            // GetCellDisplayRectangle gives the cell in the grid's client coordinates; the press
            // goes to its centre, e.g. a cell at X 100 that is 60 wide gets x 130.
            System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(col, row, false);
            // OnMouseDown is protected on Control, so it is found with NonPublic and Instance;
            // Invoke dispatches virtually, so the grid's own override handles the press (one
            // click, wheel delta 0).
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
        }
    }
}
