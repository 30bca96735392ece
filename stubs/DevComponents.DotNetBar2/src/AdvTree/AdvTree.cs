// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// AdvTree: a tree of Nodes shown through a Windows Forms TreeView, with the events callers handle.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class AdvTree : Control, System.ComponentModel.ISupportInitialize
    {
        // designer code brackets its set-up with BeginInit/EndInit; nothing to defer here
        public void BeginInit() { }
        public void EndInit() { }

        private int _codeCheck;

        public AdvTree()
        {
            TreeView = new TreeView
            {
                Dock = DockStyle.Fill,
                HideSelection = false,
                ShowNodeToolTips = true,
                BorderStyle = BorderStyle.None,
            };
            Nodes = new NodeCollection(this);
            TreeView.AfterSelect += (s, e) =>
            {
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            TreeView.AfterExpand += (s, e) => OnExpandChanged(e, true);
            TreeView.AfterCollapse += (s, e) => OnExpandChanged(e, false);
            TreeView.NodeMouseClick += (s, e) => RaiseMouse(NodeClick, e);
            TreeView.NodeMouseDoubleClick += (s, e) => RaiseMouse(NodeDoubleClick, e);
            TreeView.AfterCheck += (s, e) =>
            {
                if (_codeCheck == 0 && e.Node.Tag is Node n)
                    n.SetCheckedFromView(e.Node.Checked, ToAction(e.Action));
            };
            TreeView.MouseDown += (s, e) => OnMouseDown(e);
            TreeView.MouseUp += (s, e) => OnMouseUp(e);
            TreeView.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(TreeView);
        }

        /// <summary>The view that shows the nodes.</summary>
        internal TreeView TreeView { get; }

        public NodeCollection Nodes { get; }

        /// <summary>
        /// These settings are only stored, and nothing in this stub reads them. Drag and drop, grid
        /// lines, alternate rows and node styles therefore behave as in the plain TreeView, where
        /// DotNetBar's AdvTree applies them.
        /// </summary>
        public bool AllowExternalDrop { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CellStyleDefault { get; set; }
        public Color AlternateRowColor { get; set; }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public int ExpandWidth { get; set; }
        public bool FormattingEnabled { get; set; }
        public Color GridLinesColor { get; set; }
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleMouseOver { get; set; }
        public ElementStyle NodeStyleSelected { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public eSelectionStyle SelectionBoxStyle { get; set; }
        public Collection<ElementStyle> Styles { get; } = new Collection<ElementStyle>();
        public Color TileGroupLineColor { get; set; }

        /// <summary>
        /// A set value is ignored here and the getter reports TreeView.Scrollable, unlike
        /// DotNetBar, where this shows or hides the scroll bar.
        /// </summary>
        public bool HScrollBarVisible
        {
            get { return TreeView.Scrollable; }
            set { }
        }

        public bool VScrollBarVisible
        {
            get { return TreeView.Scrollable; }
            set { }
        }

        public string PathSeparator
        {
            get { return TreeView.PathSeparator; }
            set { TreeView.PathSeparator = value; }
        }

        public ImageList ImageList
        {
            get { return TreeView.ImageList; }
            set { TreeView.ImageList = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; TreeView.BackColor = value; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; TreeView.ContextMenuStrip = value; }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; TreeView.AllowDrop = value; }
        }

        public event EventHandler SelectedIndexChanged;
        public event AdvTreeNodeEventHandler AfterExpand;
        public event AdvTreeNodeEventHandler AfterCollapse;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event AdvTreeCellEventHandler AfterCheck;

        public Node SelectedNode
        {
            get { return TreeView.SelectedNode?.Tag as Node; }
            set { TreeView.SelectedNode = value?.TreeNode; }
        }

        /// <summary>Index of the selected node among the top-level nodes; setting it selects that node.</summary>
        public int SelectedIndex
        {
            get { return SelectedNode == null ? -1 : Nodes.IndexOf(SelectedNode); }
            set { SelectedNode = value >= 0 && value < Nodes.Count ? Nodes[value] : null; }
        }

        internal void BeginCodeCheck()
        {
            _codeCheck++;
        }

        internal void EndCodeCheck()
        {
            _codeCheck--;
        }

        internal void RaiseAfterCheck(Node node, eTreeAction action)
        {
            AfterCheck?.Invoke(this, new AdvTreeCellEventArgs(action, node.Cells[0]));
        }

        /// <summary>The view shows check boxes when any node asks for one.</summary>
        internal void UpdateCheckBoxes()
        {
            bool any = false;
            foreach (Node n in Nodes)
                any |= AnyCheckBox(n);
            // TreeView.CheckBoxes covers the whole control, so here every node gets a box once any
            // node asks for one. DotNetBar shows a box only on nodes with CheckBoxVisible.
            if (TreeView.CheckBoxes != any)
            {
                TreeView.CheckBoxes = any;
                foreach (Node n in Nodes)
                    n.ApplyToView();
            }
        }

        private static bool AnyCheckBox(Node n)
        {
            if (n.CheckBoxVisible)
                return true;
            foreach (Node c in n.Nodes)
                if (AnyCheckBox(c)) return true;
            return false;
        }

        private void OnExpandChanged(TreeViewEventArgs e, bool expanded)
        {
            if (!(e.Node.Tag is Node n))
                return;
            n.SetExpandedFromView(expanded);
            var args = new AdvTreeNodeEventArgs(ToAction(e.Action), n);
            (expanded ? AfterExpand : AfterCollapse)?.Invoke(this, args);
        }

        private void RaiseMouse(TreeNodeMouseEventHandler handler, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is Node n)
                handler?.Invoke(this, new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, e.X, e.Y));
        }

        private static eTreeAction ToAction(TreeViewAction action)
        {
            return action == TreeViewAction.ByMouse ? eTreeAction.Mouse
                : action == TreeViewAction.ByKeyboard ? eTreeAction.Keyboard : eTreeAction.Code;
        }
    }

    /// <summary>The lines between nodes; only their colour is kept.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node)
        {
            Action = action;
            Node = node;
        }

        public eTreeAction Action { get; }
        public Node Node { get; }
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(eTreeAction action, Cell cell)
        {
            Action = action;
            Cell = cell;
        }

        public eTreeAction Action { get; }
        public Cell Cell { get; }
    }

    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int x, int y)
        {
            Node = node;
            Button = button;
            Clicks = clicks;
            X = x;
            Y = y;
        }

        public Node Node { get; }
        public MouseButtons Button { get; }
        public int Clicks { get; }
        public int X { get; }
        public int Y { get; }
    }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
}
