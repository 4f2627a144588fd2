// Stand-in for Telerik UI for WinForms, written from the calls InventPak makes: the tree view.
// A System.Windows.Forms.TreeView that shows one TreeNode per RadTreeNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class RadTreeViewEventArgs : EventArgs
	{
		internal RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
		public RadTreeNode Node { get; }
	}

	public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);
	public class TreeNodeFormattingEventArgs : EventArgs
	{
		internal TreeNodeFormattingEventArgs(RadTreeNode node, TreeNodeElement element) { Node = node; NodeElement = element; }
		public RadTreeNode Node { get; }
		public TreeNodeElement NodeElement { get; }
	}

	public class ExpanderItem : RadElement { public Image SignImage { get; set; } }
	public class LightVisualElement : RadElement { public static readonly RadProperty ForeColorProperty = new RadProperty(); }
	public class TreeNodeContentElement : LightVisualElement { }
	public class TreeNodeElement : RadElement
	{
		public RadTreeNode Data { get; internal set; }
		public TreeNodeContentElement ContentElement { get; } = new TreeNodeContentElement();
		public ExpanderItem ExpanderElement { get; } = new ExpanderItem();
	}

	public class RadScrollBarElement : RadElement { }

	public class RadTreeViewElement
	{
		readonly Control owner;
		internal RadTreeViewElement(Control owner) { this.owner = owner; }
		public RadContextMenu ContextMenu { set { owner.ContextMenuStrip = value == null ? null : value.Strip; } }
		public RadScrollBarElement VScrollBar { get; } = new RadScrollBarElement();
		public RadScrollBarElement HScrollBar { get; } = new RadScrollBarElement();
	}

	public class RadTreeNode
	{
		internal readonly TreeNode Node;
		public RadTreeNode(string text)
		{
			Node = new TreeNode(text) { Tag = this };
			Nodes = new RadTreeNodeCollection(null, this, Node.Nodes);
		}
		public string Text { get { return Node.Text; } set { Node.Text = value; } }
		public object Tag { get; set; }
		public RadTreeNodeCollection Nodes { get; }
		public RadTreeNode Parent { get; internal set; }
		public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
		public RadTreeView TreeView { get { return Node.TreeView as RadTreeView; } }
		public bool Selected
		{
			get { RadTreeView t = TreeView; return t != null && t.SelectedNode == this; }
			set { RadTreeView t = TreeView; if (t != null && (value || t.SelectedNode == this)) t.SelectedNode = value ? this : null; }
		}
		public bool Expanded { get { return Node.IsExpanded; } set { if (value) Node.Expand(); else Node.Collapse(); } }
		public void Expand() { Node.Expand(); }
		public void ExpandAll() { Node.ExpandAll(); }
	}

	public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
	{
		readonly RadTreeView tree;
		readonly RadTreeNode parent;
		readonly TreeNodeCollection nodes;
		internal RadTreeNodeCollection(RadTreeView tree, RadTreeNode parent, TreeNodeCollection nodes) { this.tree = tree; this.parent = parent; this.nodes = nodes; }
		public void Add(RadTreeNode node)
		{
			node.Parent = parent;
			nodes.Add(node.Node);
			RadTreeView t = tree ?? parent.TreeView;
			if (t != null) t.FormatAll(node);
		}
		public void Clear()
		{
			RadTreeView t = tree ?? parent.TreeView;
			if (t != null)
				for (RadTreeNode n = t.SelectedNode; n != null; n = n.Parent)
					if (n.Parent == parent) { t.SelectedNode = null; break; }
			nodes.Clear();
		}
		public int Count { get { return nodes.Count; } }
		public RadTreeNode this[int index] { get { return (RadTreeNode)nodes[index].Tag; } }
		public IEnumerator<RadTreeNode> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SelectedTreeNodeCollection : IEnumerable<RadTreeNode>
	{
		readonly RadTreeView tree;
		internal SelectedTreeNodeCollection(RadTreeView tree) { this.tree = tree; }
		public void Clear() { tree.SelectedNode = null; }
		public IEnumerator<RadTreeNode> GetEnumerator() { if (tree.SelectedNode != null) yield return tree.SelectedNode; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	// SelectedNodeChanged follows every change of selection, by code or by mouse; NodeFormatting
	// runs when a node joins the tree, is expanded or collapsed, or its selection changes.
	public class RadTreeView : TreeView, ISupportInitialize
	{
		public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
		public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);
		RadTreeNode last;
		public RadTreeView()
		{
			HideSelection = false;
			Nodes = new RadTreeNodeCollection(this, null, base.Nodes);
			SelectedNodes = new SelectedTreeNodeCollection(this);
			TreeViewElement = new RadTreeViewElement(this);
		}
		public new RadTreeNodeCollection Nodes { get; }
		public new RadTreeNode SelectedNode
		{
			get { return base.SelectedNode == null ? null : base.SelectedNode.Tag as RadTreeNode; }
			set { base.SelectedNode = value == null ? null : value.Node; Changed(value); }
		}
		public SelectedTreeNodeCollection SelectedNodes { get; }
		/// <summary>
		/// Stored only: selection here is always a single node, while Telerik's MultiSelect lets
		/// SelectedNodes hold several.
		/// </summary>
		public bool MultiSelect { get; set; }
		/// <summary>
		/// Never read in this stub, so no built-in menu appears, unlike Telerik, which shows its
		/// default node menu when this is true.
		/// </summary>
		public bool AllowDefaultContextMenu { get; set; }
		/// <summary>
		/// Never read here, so nodes keep the TreeView's own spacing, unlike Telerik, which puts
		/// this many pixels between nodes.
		/// </summary>
		public int SpacingBetweenNodes { get; set; }
		public RadTreeViewElement TreeViewElement { get; }
		public event RadTreeViewEventHandler SelectedNodeChanged;
		public new event TreeViewEventHandler NodeMouseClick;
		public event TreeNodeFormattingEventHandler NodeFormatting;
		void Changed(RadTreeNode node)
		{
			if (node == last) return;
			RadTreeNode old = last;
			last = node;
			Format(old);
			Format(node);
			if (SelectedNodeChanged != null) SelectedNodeChanged(this, new RadTreeViewEventArgs(node));
		}
		protected override void OnAfterSelect(TreeViewEventArgs e) { base.OnAfterSelect(e); Changed(e.Node == null ? null : e.Node.Tag as RadTreeNode); }
		protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); Format(e.Node.Tag as RadTreeNode); }
		protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); Format(e.Node.Tag as RadTreeNode); }
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			RadTreeNode n = e.Node.Tag as RadTreeNode;
			if (e.Button == MouseButtons.Right) SelectedNode = n;
			if (NodeMouseClick != null) NodeMouseClick(this, new RadTreeViewEventArgs(n));
		}
		internal void FormatAll(RadTreeNode node)
		{
			Format(node);
			foreach (RadTreeNode n in node.Nodes) FormatAll(n);
		}
		void Format(RadTreeNode node)
		{
			if (node == null || NodeFormatting == null || node.TreeView != this) return;
			TreeNodeElement el = new TreeNodeElement { Data = node };
			el.ContentElement.Font = Font;
			el.ContentElement.ForeColor = ForeColor;
			el.ContentElement.Size = new Size(ClientSize.Width, ItemHeight);
			NodeFormatting(this, new TreeNodeFormattingEventArgs(node, el));
			if (node.Node.NodeFont != el.ContentElement.Font) node.Node.NodeFont = el.ContentElement.Font;
			if (node.Node.ForeColor != el.ContentElement.ForeColor) node.Node.ForeColor = el.ContentElement.ForeColor;
		}
		public void BeginInit() { }
		public void EndInit() { }
	}
}
