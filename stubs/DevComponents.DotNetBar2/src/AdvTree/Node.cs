// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// A node of an AdvTree. Each node is shown through a Windows Forms TreeNode that it keeps in step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class Node
    {
        private string _text = "";
        private string _tooltip = "";
        private bool _expanded;
        private int _imageIndex = -1;
        private CheckState _checkState;
        private bool _checkBoxVisible;

        public Node()
        {
            TreeNode = new TreeNode { Tag = this };
            Nodes = new NodeCollection(this);
            Cells = new Collection<Cell> { new Cell { Parent = this } };
        }

        /// <summary>The tree node that shows this node.</summary>
        internal TreeNode TreeNode { get; }

        public NodeCollection Nodes { get; }

        /// <summary>The node's cells; the first one is the node's own text.</summary>
        internal Collection<Cell> Cells { get; }

        public string Name
        {
            get { return TreeNode.Name; }
            set { TreeNode.Name = value; }
        }

        /// <summary>The menu shown on a right click on the node (a ContextMenuStrip).</summary>
        public object ContextMenu
        {
            get { return TreeNode.ContextMenuStrip; }
            // Only a ContextMenuStrip is kept here; any other value, such as a Windows Forms
            // ContextMenu or a DotNetBar menu, is stored as null, while the library's Node also
            // accepts those kinds of menu.
            set { TreeNode.ContextMenuStrip = value as ContextMenuStrip; }
        }
        public ElementStyle Style { get; set; }
        public eNodeExpandVisibility ExpandVisibility { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; TreeNode.Text = _text; }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value ?? ""; TreeNode.ToolTipText = _tooltip; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; TreeNode.ImageIndex = value; TreeNode.SelectedImageIndex = value; }
        }

        /// <summary>The parent node; null for a top-level node.</summary>
        public Node Parent { get; internal set; }

        /// <summary>The tree that holds this node, through its parents.</summary>
        internal AdvTree TreeControl { get; set; }

        internal AdvTree Tree
        {
            get
            {
                Node n = this;
                while (n.Parent != null) n = n.Parent;
                return n.TreeControl;
            }
        }

        private NodeCollection Siblings => Parent != null ? Parent.Nodes : Tree?.Nodes;

        public Node PrevNode
        {
            get
            {
                var list = Siblings;
                int i = list?.IndexOf(this) ?? -1;
                return i > 0 ? list[i - 1] : null;
            }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                if (TreeNode.TreeView == null)
                    return;
                if (value) TreeNode.Expand();
                else TreeNode.Collapse();
            }
        }

        internal void SetExpandedFromView(bool expanded)
        {
            _expanded = expanded;
        }

        public bool CheckBoxVisible
        {
            get { return _checkBoxVisible; }
            set { _checkBoxVisible = value; Tree?.UpdateCheckBoxes(); }
        }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                    return;
                _checkState = value;
                SyncCheckToView(eTreeAction.Code);
            }
        }

        public bool Checked
        {
            get { return _checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        private void SyncCheckToView(eTreeAction action)
        {
            bool check = _checkState == CheckState.Checked;
            var tree = Tree;
            if (TreeNode.Checked != check)
            {
                tree?.BeginCodeCheck();
                TreeNode.Checked = check;
                tree?.EndCodeCheck();
            }
            tree?.RaiseAfterCheck(this, action);
        }

        /// <summary>Takes a check made in the view (mouse or keyboard).</summary>
        internal void SetCheckedFromView(bool check, eTreeAction action)
        {
            _checkState = check ? CheckState.Checked : CheckState.Unchecked;
            Tree?.RaiseAfterCheck(this, action);
        }

        /// <summary>Where the node is drawn in the tree, its icon included.</summary>
        public Rectangle Bounds
        {
            get
            {
                Rectangle r = TreeNode.Bounds;
                ImageList images = TreeNode.TreeView?.ImageList;
                if (images != null && r.Width > 0)
                {
                    int w = images.ImageSize.Width + 3;
                    r = new Rectangle(r.X - w, r.Y, r.Width + w, r.Height);
                }
                return r;
            }
        }

        /// <summary>Re-applies the expanded and checked states once the node is shown in a tree.</summary>
        internal void ApplyToView()
        {
            if (_expanded) TreeNode.Expand();
            bool check = _checkState == CheckState.Checked;
            if (TreeNode.Checked != check)
            {
                var tree = Tree;
                tree?.BeginCodeCheck();
                TreeNode.Checked = check;
                tree?.EndCodeCheck();
            }
            foreach (Node child in Nodes)
                child.ApplyToView();
        }

        public override string ToString()
        {
            return _text;
        }
    }

    /// <summary>A cell of a node; the first cell is the node's own text.</summary>
    public class Cell
    {
        public Node Parent { get; internal set; }
    }

    /// <summary>Child nodes of a node or the top-level nodes of a tree; changes go to the shown tree nodes.</summary>
    public class NodeCollection : Collection<Node>
    {
        private readonly Node _ownerNode;
        private readonly AdvTree _ownerTree;

        internal NodeCollection(Node owner)
        {
            _ownerNode = owner;
        }

        internal NodeCollection(AdvTree owner)
        {
            _ownerTree = owner;
        }

        private TreeNodeCollection Target => _ownerNode != null ? _ownerNode.TreeNode.Nodes : _ownerTree.TreeView.Nodes;

        public void AddRange(Node[] nodes)
        {
            foreach (Node n in nodes) Add(n);
        }

        /// <summary>Sorts count nodes from index with the comparer; the tree shows the new order.</summary>
        public void Sort(int index, int count, IComparer comparer)
        {
            var list = new List<Node>(this).GetRange(index, count);
            list.Sort((a, b) => comparer.Compare(a, b));
            var view = Target;
            TreeNode selected = _ownerTree?.TreeView.SelectedNode ?? _ownerNode?.TreeNode.TreeView?.SelectedNode;
            for (int i = 0; i < count; i++)
            {
                Items[index + i] = list[i];
                view.Remove(list[i].TreeNode);
            }
            for (int i = 0; i < count; i++)
                view.Insert(index + i, list[i].TreeNode);
            foreach (Node n in list)
                if (n.TreeNode.TreeView != null)
                    n.ApplyToView();
            if (selected != null && selected.TreeView != null)
                selected.TreeView.SelectedNode = selected;
        }

        protected override void InsertItem(int index, Node item)
        {
            if (item.Parent != null || item.TreeControl != null)
                (item.Parent != null ? item.Parent.Nodes : item.TreeControl.Nodes).Remove(item);
            base.InsertItem(index, item);
            item.Parent = _ownerNode;
            item.TreeControl = _ownerTree;
            Target.Insert(index, item.TreeNode);
            if (item.TreeNode.TreeView != null)
            {
                item.ApplyToView();
                item.Tree?.UpdateCheckBoxes();
            }
        }

        protected override void RemoveItem(int index)
        {
            Node item = this[index];
            base.RemoveItem(index);
            item.TreeNode.Remove();
            item.Parent = null;
            item.TreeControl = null;
        }

        protected override void SetItem(int index, Node item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (Node item in this)
            {
                item.Parent = null;
                item.TreeControl = null;
            }
            base.ClearItems();
            Target.Clear();
        }
    }
}
