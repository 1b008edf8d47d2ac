// Stand-in for Telerik UI for WinForms RadTreeView: a System.Windows.Forms.TreeView showing a tree
// of RadTreeNode objects (RadTreeNode, RadTreeNodeCollection, RadTreeViewElement, TreeNodeElement
// and the tree's events and event arguments).
//
// How it maps: every RadTreeNode that is shown has one TreeNode (Tag = the RadTreeNode). Nodes with
// Visible = false stay in their Nodes collection but have no TreeNode. Disabled nodes are grey and
// cannot be selected. Mouse down (left or right) on a node selects it and raises NodeMouseDown;
// right mouse up raises ContextMenuOpening and shows the node's ContextMenu. Dragging a node onto
// another raises DragEnding (cancellable); if not cancelled the node is moved under the target (as
// Telerik does) and DragEnded is raised. NodesNeeded is raised the first time a childless node is
// expanded. The public Raise*/Perform* methods do the same without a mouse.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeNode
    {
        private string text = string.Empty;
        private Image image;
        private bool enabled = true;
        private bool visible = true;
        internal bool expanded;
        internal bool loaded;
        internal TreeNode shown;
        internal RadTreeNode parent;
        internal RadTreeView ownerTree;
        private TreeNodeElement element;

        public RadTreeNode() { Nodes = new RadTreeNodeCollection(this, null); }
        public RadTreeNode(string text) : this() { Text = text; }
        public RadTreeNode(string text, Image image) : this(text) { Image = image; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RadContextMenu ContextMenu { get; set; }
        public string ToolTipText { get; set; }
        public RadTreeNodeCollection Nodes { get; private set; }
        public RadTreeNode Parent { get { return parent; } }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; if (shown != null) shown.Text = text; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; TreeView?.UpdateLook(this); }
        }

        /// <summary>Disabled nodes are drawn grey and cannot be selected.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; TreeView?.UpdateLook(this); }
        }

        /// <summary>Invisible nodes are not shown but stay in their parent's Nodes.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                RadTreeView tree = TreeView;
                if (tree == null) return;
                if (value) tree.NodeAttached(this); else tree.Hide(this);
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (shown == null || shown.TreeView == null) return;
                if (value) shown.Expand(); else shown.Collapse();
            }
        }

        public void Expand() { Expanded = true; }
        public void Collapse() { Expanded = false; }

        public RadTreeView TreeView
        {
            get
            {
                RadTreeNode root = this;
                while (root.parent != null) root = root.parent;
                return root.ownerTree;
            }
        }

        /// <summary>True for the tree's selected (current) node.</summary>
        public bool Current { get { RadTreeView tree = TreeView; return tree != null && tree.SelectedNode == this; } }
        /// <summary>
        /// Selected is the same as Current here, and setting it to false does nothing. In Telerik,
        /// Current (the focused node) and Selected are separate, several nodes can be selected when
        /// MultiSelect is on, and setting Selected to false deselects the node.
        /// </summary>
        public bool Selected { get { return Current; } set { if (value && TreeView != null) TreeView.SelectedNode = this; } }

        public int Level { get { return parent == null ? 0 : parent.Level + 1; } }

        public int Index
        {
            get
            {
                if (parent != null) return parent.Nodes.IndexOf(this);
                return ownerTree != null ? ownerTree.Nodes.IndexOf(this) : -1;
            }
        }

        /// <summary>Texts from the root down to this node, joined by the tree's PathSeparator.</summary>
        public string FullPath
        {
            get
            {
                RadTreeView tree = TreeView;
                string separator = tree != null ? tree.PathSeparator : "\\";
                return parent == null ? text : parent.FullPath + separator + text;
            }
        }

        internal TreeNodeElement Element
        {
            get { return element ?? (element = new TreeNodeElement(this)); }
        }

        public void Remove()
        {
            if (parent != null) parent.Nodes.Remove(this);
            else if (ownerTree != null) ownerTree.Nodes.Remove(this);
        }

        public override string ToString() { return text; }
    }

    /// <summary>Child nodes; supports LINQ, lookup by Name (case-insensitive) and by index.</summary>
    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        private readonly RadTreeNode ownerNode;
        private readonly RadTreeView ownerTree;

        internal RadTreeNodeCollection(RadTreeNode ownerNode, RadTreeView ownerTree)
        {
            this.ownerNode = ownerNode;
            this.ownerTree = ownerTree;
        }

        private RadTreeView Tree { get { return ownerTree ?? ownerNode.TreeView; } }

        public RadTreeNode this[string name]
        {
            get { return this.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public bool Contains(string name) { return this[name] != null; }

        public RadTreeNode Add(string text)
        {
            RadTreeNode node = new RadTreeNode(text);
            Add(node);
            return node;
        }

        public void AddRange(params RadTreeNode[] nodes) { foreach (RadTreeNode node in nodes) Add(node); }
        public void AddRange(IEnumerable<RadTreeNode> nodes) { foreach (RadTreeNode node in nodes.ToList()) Add(node); }

        protected override void InsertItem(int index, RadTreeNode item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (item.parent != null || item.ownerTree != null)
            {
                if (Items.Contains(item) && Items.IndexOf(item) < index) index--;
                item.Remove();
            }
            base.InsertItem(index, item);
            item.parent = ownerNode;
            item.ownerTree = ownerTree;
            Tree?.NodeAttached(item);
        }

        protected override void RemoveItem(int index)
        {
            RadTreeNode item = this[index];
            Tree?.Hide(item);
            base.RemoveItem(index);
            item.parent = null;
            item.ownerTree = null;
        }

        protected override void ClearItems()
        {
            RadTreeView tree = Tree;
            foreach (RadTreeNode item in this.ToList())
            {
                tree?.Hide(item);
                item.parent = null;
                item.ownerTree = null;
            }
            base.ClearItems();
        }

        protected override void SetItem(int index, RadTreeNode item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }

    /// <summary>The tree's element: editing (BeginEdit/EndEdit), hit testing and mouse-up processing.</summary>
    public class RadTreeViewElement : RadElement
    {
        internal RadTreeView tree;

        public RadTreeView TreeView { get { return tree; } }
        public bool AllowEdit { get; set; }
        public RadTreeNode SelectedNode { get { return tree?.SelectedNode; } }
        public bool IsEditing { get { return tree != null && tree.EditedNode != null; } }

        public virtual RadTreeNode GetNodeAt(Point location) { return tree?.GetNodeAt(location.X, location.Y); }
        public RadTreeNode GetNodeAt(int x, int y) { return GetNodeAt(new Point(x, y)); }

        /// <summary>Called by the tree on every mouse up (after selection); true if handled.</summary>
        protected internal virtual bool ProcessMouseUp(MouseEventArgs e) { return false; }

        /// <summary>Starts a label edit of the selected node when AllowEdit is true.</summary>
        public virtual bool BeginEdit()
        {
            return AllowEdit && tree != null && tree.StartEdit(tree.SelectedNode);
        }

        /// <summary>Commits the running label edit.</summary>
        public virtual bool EndEdit() { return tree != null && tree.FinishEdit(false); }
        public virtual bool CancelEdit() { return tree != null && tree.FinishEdit(true); }
    }

    public class TreeNodeImageElement : LightVisualElement { }

    /// <summary>The visual of one node; Data is the RadTreeNode (sender of ToolTipTextNeeded).</summary>
    public class TreeNodeElement : RadElement
    {
        internal TreeNodeElement(RadTreeNode data)
        {
            Data = data;
            ImageElement = new TreeNodeImageElement();
            Children.Add(ImageElement);
        }

        public RadTreeNode Data { get; private set; }
        public TreeNodeImageElement ImageElement { get; private set; }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeViewMouseEventArgs : RadTreeViewEventArgs
    {
        public RadTreeViewMouseEventArgs(RadTreeNode node, MouseEventArgs original) : base(node) { OriginalEventArgs = original; }
        public MouseEventArgs OriginalEventArgs { get; private set; }
    }

    public class RadTreeViewDragEventArgs : RadTreeViewEventArgs
    {
        public RadTreeViewDragEventArgs(RadTreeNode node, RadTreeNode targetNode) : base(node) { TargetNode = targetNode; }
        public RadTreeNode TargetNode { get; private set; }
    }

    public class RadTreeViewDragCancelEventArgs : RadTreeViewCancelEventArgs
    {
        public RadTreeViewDragCancelEventArgs(RadTreeNode node, RadTreeNode targetNode) : base(node) { TargetNode = targetNode; }
        public RadTreeNode TargetNode { get; private set; }
    }

    public class TreeViewContextMenuOpeningEventArgs : RadTreeViewCancelEventArgs
    {
        public TreeViewContextMenuOpeningEventArgs(RadTreeNode node, RadContextMenu menu) : base(node) { Menu = menu; }
        public RadContextMenu Menu { get; set; }
    }

    public class NodesNeededEventArgs : EventArgs
    {
        public NodesNeededEventArgs(RadTreeNode parent) { Parent = parent; Nodes = new List<RadTreeNode>(); }
        public RadTreeNode Parent { get; private set; }
        public IList<RadTreeNode> Nodes { get; private set; }
    }

    public class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(TreeNodeElement nodeElement) { NodeElement = nodeElement; }
        public TreeNodeElement NodeElement { get; private set; }
        public RadTreeNode Node { get { return NodeElement.Data; } }
    }

    public class TreeNodeEditingEventArgs : RadTreeViewCancelEventArgs
    {
        public TreeNodeEditingEventArgs(RadTreeNode node) : base(node) { }
    }

    public class TreeNodeEditedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeEditedEventArgs(RadTreeNode node, bool canceled) : base(node) { Canceled = canceled; }
        public bool Canceled { get; private set; }
    }

    public delegate void TreeViewContextMenuOpeningEventHandler(object sender, TreeViewContextMenuOpeningEventArgs e);
    public delegate void NodesNeededEventHandler(object sender, NodesNeededEventArgs e);
    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);
    public delegate void TreeNodeEditingEventHandler(object sender, TreeNodeEditingEventArgs e);
    public delegate void TreeNodeEditedEventHandler(object sender, TreeNodeEditedEventArgs e);

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void DragEndingHandler(object sender, RadTreeViewDragCancelEventArgs e);
        public delegate void DragEndedHandler(object sender, RadTreeViewDragEventArgs e);
        public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        private const string DragFormat = "Telerik.WinControls.UI.RadTreeNode";
        private static readonly object LoadingMarker = new object();
        private readonly RadTreeViewElement treeViewElement;
        private readonly ToolTip toolTip = new ToolTip();
        private ImageList images;
        private RadTreeNode toolTipNode;
        private bool allowDragDrop;

        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(null, this);
            treeViewElement = CreateTreeViewElement() ?? new RadTreeViewElement();
            treeViewElement.tree = this;
            RootElement.Children.Add(treeViewElement);
            HideSelection = false;
        }

        /// <summary>Overridden by subclasses to supply their own element.</summary>
        protected virtual RadTreeViewElement CreateTreeViewElement() { return new RadTreeViewElement(); }

        public RadTreeViewElement TreeViewElement { get { return treeViewElement; } }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public virtual string ThemeClassName { get; set; } = typeof(RadTreeView).FullName;
        /// <summary>
        /// The theme name is only stored here and changes nothing on screen. In Telerik, setting
        /// ThemeName applies that theme's styling to the tree.
        /// </summary>
        public string ThemeName { get; set; }
        public new RadTreeNodeCollection Nodes { get; private set; }
        public bool AllowPlusMinusAnimation { get; set; }
        public bool AutoScroll { get { return Scrollable; } set { Scrollable = value; } }
        /// <summary>
        /// The value is stored but never applied, so native TreeView row spacing is kept. In
        /// Telerik, it adds vertical space between neighbouring nodes.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }
        public bool AllowEdit { get { return treeViewElement.AllowEdit; } set { treeViewElement.AllowEdit = value; } }

        /// <summary>Lets the user drag nodes onto other nodes (turns AllowDrop on).</summary>
        public bool AllowDragDrop
        {
            get { return allowDragDrop; }
            set { allowDragDrop = value; if (value) AllowDrop = true; }
        }

        public new RadTreeNode SelectedNode
        {
            get
            {
                TreeNode selected = base.SelectedNode;
                RadTreeNode node = selected == null ? null : selected.Tag as RadTreeNode;
                return node != null && node.shown == selected && selected.TreeView == this ? node : null;
            }
            set { base.SelectedNode = value == null ? null : value.shown; }
        }

        internal RadTreeNode EditedNode { get; private set; }

        public event DragEndingHandler DragEnding;
        public event DragEndedHandler DragEnded;
        public event TreeViewMouseEventHandler NodeMouseDown;
        public event TreeViewMouseEventHandler NodeMouseUp;
        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event TreeViewContextMenuOpeningEventHandler ContextMenuOpening;
        public event NodesNeededEventHandler NodesNeeded;
        public event TreeNodeFormattingEventHandler NodeFormatting;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        public event TreeNodeEditingEventHandler Editing;
        public event TreeNodeEditedEventHandler Edited;

        public new RadTreeNode GetNodeAt(int x, int y)
        {
            TreeNode node = base.GetNodeAt(x, y);
            return node == null ? null : node.Tag as RadTreeNode;
        }

        public new RadTreeNode GetNodeAt(Point location) { return GetNodeAt(location.X, location.Y); }

        /// <summary>
        /// Both methods are empty, so nothing is held back between BeginInit and EndInit. In
        /// Telerik, RadControl's BeginInit and EndInit suspend and then resume the control's
        /// updates and layout.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        // ---- showing nodes -------------------------------------------------------------------

        internal void NodeAttached(RadTreeNode node)
        {
            if (!node.Visible) return;
            TreeNodeCollection target = node.parent == null ? base.Nodes : node.parent.shown?.Nodes;
            if (target == null) return;
            Show(node, target);
        }

        private void Show(RadTreeNode node, TreeNodeCollection target)
        {
            IEnumerable<RadTreeNode> siblings = node.parent == null ? (IEnumerable<RadTreeNode>)Nodes : node.parent.Nodes;
            int position = 0;
            foreach (RadTreeNode sibling in siblings)
            {
                if (sibling == node) break;
                if (sibling.shown != null) position++;
            }
            if (node.parent != null) RemoveLoadingMarker(node.parent);

            TreeNode shown = new TreeNode(node.Text) { Tag = node };
            node.shown = shown;
            // NodeFormatting is raised only once per node, when its TreeNode is created, and once
            // more whenever the node is hidden and then shown again. In Telerik, it is raised
            // whenever a node's visual element is updated, including each time elements are reused
            // while scrolling.
            NodeFormatting?.Invoke(this, new TreeNodeFormattingEventArgs(node.Element));
            UpdateLook(node);
            target.Insert(Math.Min(position, target.Count), shown);

            foreach (RadTreeNode child in node.Nodes)
                if (child.Visible) Show(child, shown.Nodes);
            // Load on demand here only covers a node that has no children and is expanded for the
            // first time, and the placeholder child exists just so the expand glyph appears. In
            // Telerik, NodesNeeded is also raised with a null Parent to fill the root level, which
            // this class never does.
            if (NodesNeeded != null && !node.loaded && node.Nodes.Count == 0)
                shown.Nodes.Add(new TreeNode(string.Empty) { Tag = LoadingMarker });
            if (node.expanded && shown.Nodes.Count > 0) shown.Expand();
            if (node.parent != null && node.parent.expanded && !node.parent.shown.IsExpanded) node.parent.shown.Expand();
        }

        internal void Hide(RadTreeNode node)
        {
            if (node.shown == null) return;
            TreeNode shown = node.shown;
            Forget(node);
            shown.Remove();
        }

        private static void Forget(RadTreeNode node)
        {
            node.shown = null;
            foreach (RadTreeNode child in node.Nodes) Forget(child);
        }

        private static void RemoveLoadingMarker(RadTreeNode node)
        {
            if (node.shown == null) return;
            foreach (TreeNode child in node.shown.Nodes.Cast<TreeNode>().ToList())
                if (child.Tag == LoadingMarker) child.Remove();
        }

        internal void UpdateLook(RadTreeNode node)
        {
            TreeNode shown = node.shown;
            if (shown == null) return;
            shown.ForeColor = node.Enabled ? Color.Empty : SystemColors.GrayText;
            Image image = node.Element.ImageElement.Image ?? node.Image;
            if (image == null && images == null) return;
            if (images == null)
            {
                // Every node image goes through this one 16 by 16 ImageList, so an image of any
                // other size is scaled to 16 by 16. In Telerik, a node's image element draws the
                // image at its own size by default.
                images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
                images.Images.Add(string.Empty, new Bitmap(16, 16));
                ImageList = images;
            }
            string key = string.Empty;
            if (image != null)
            {
                key = "i" + RuntimeHelpers.GetHashCode(image);
                if (!images.Images.ContainsKey(key)) images.Images.Add(key, image);
            }
            shown.ImageKey = key;
            shown.SelectedImageKey = key;
        }

        // ---- selection, expansion, editing -------------------------------------------------------

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            RadTreeNode node = e.Node == null ? null : e.Node.Tag as RadTreeNode;
            if (node == null || !node.Enabled) e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(e.Node == null ? null : e.Node.Tag as RadTreeNode));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            RadTreeNode node = e.Node.Tag as RadTreeNode;
            if (e.Cancel || node == null || node.loaded) return;
            node.loaded = true;
            if (NodesNeeded == null || node.Nodes.Count > 0) { RemoveLoadingMarker(node); return; }
            NodesNeededEventArgs args = new NodesNeededEventArgs(node);
            NodesNeeded(this, args);
            RemoveLoadingMarker(node);
            node.Nodes.AddRange(args.Nodes);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            RadTreeNode node = e.Node.Tag as RadTreeNode;
            if (node != null) node.expanded = true;
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            RadTreeNode node = e.Node.Tag as RadTreeNode;
            if (node != null) node.expanded = false;
        }

        internal bool StartEdit(RadTreeNode node)
        {
            if (node == null || node.shown == null || !node.Enabled || EditedNode != null) return false;
            TreeNodeEditingEventArgs args = new TreeNodeEditingEventArgs(node);
            Editing?.Invoke(this, args);
            if (args.Cancel) return false;
            EditedNode = node;
            LabelEdit = true;
            node.shown.BeginEdit();
            return true;
        }

        internal bool FinishEdit(bool cancel)
        {
            RadTreeNode node = EditedNode;
            if (node == null) return false;
            if (node.shown != null) node.shown.EndEdit(cancel);
            if (EditedNode == node)
            {
                // The label edit ended without AfterLabelEdit.
                EditedNode = null;
                LabelEdit = false;
                Edited?.Invoke(this, new TreeNodeEditedEventArgs(node, true));
            }
            return true;
        }

        /// <summary>True while a node's label is being edited.</summary>
        public bool IsEditing { get { return EditedNode != null; } }

        /// <summary>Starts a label edit of the selected node (when AllowEdit is true).</summary>
        public bool BeginEdit() { return treeViewElement.BeginEdit(); }
        public bool EndEdit() { return treeViewElement.EndEdit(); }
        public bool CancelEdit() { return treeViewElement.CancelEdit(); }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            RadTreeNode node = e.Node.Tag as RadTreeNode ?? EditedNode;
            bool canceled = e.CancelEdit || e.Label == null;
            if (node != null && !canceled) node.Text = e.Label;
            EditedNode = null;
            LabelEdit = false;
            if (node != null) Edited?.Invoke(this, new TreeNodeEditedEventArgs(node, canceled));
        }

        // ---- mouse ------------------------------------------------------------------------------

        private RadTreeNode NodeUnderMouse(Point location)
        {
            TreeViewHitTestInfo hit = HitTest(location);
            if (hit == null || hit.Node == null || hit.Location == TreeViewHitTestLocations.PlusMinus) return null;
            return hit.Node.Tag as RadTreeNode;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            RadTreeNode node = NodeUnderMouse(e.Location);
            if (node != null && node.Enabled && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
                SelectedNode = node;
            base.OnMouseDown(e);
            if (node != null && node.Enabled) NodeMouseDown?.Invoke(this, new RadTreeViewMouseEventArgs(node, e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RadTreeNode node = NodeUnderMouse(e.Location);
            if (node != null && node.Enabled) NodeMouseUp?.Invoke(this, new RadTreeViewMouseEventArgs(node, e));
            treeViewElement.ProcessMouseUp(e);
            if (e.Button == MouseButtons.Right && node != null && node.Enabled) ShowNodeContextMenu(node, e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            RadTreeNode node = GetNodeAt(e.Location);
            if (node == toolTipNode) return;
            toolTipNode = node;
            toolTip.SetToolTip(this, node == null ? null : RaiseToolTipTextNeeded(node));
        }

        /// <summary>Raises ToolTipTextNeeded for the node (sender: its TreeNodeElement) and returns the text.</summary>
        public string RaiseToolTipTextNeeded(RadTreeNode node)
        {
            ToolTipTextNeededEventArgs args = new ToolTipTextNeededEventArgs(node.ToolTipText);
            ToolTipTextNeeded?.Invoke(node.Element, args);
            return args.ToolTipText;
        }

        /// <summary>
        /// What a mouse press on the node does: selects it (left or right button, if enabled) and
        /// raises NodeMouseDown. A right click then also needs ShowNodeContextMenu.
        /// </summary>
        public void RaiseNodeMouseDown(RadTreeNode node, MouseButtons button)
        {
            if (node == null || !node.Enabled) return;
            SelectedNode = node;
            Rectangle bounds = node.shown != null ? node.shown.Bounds : Rectangle.Empty;
            MouseEventArgs args = new MouseEventArgs(button, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
            NodeMouseDown?.Invoke(this, new RadTreeViewMouseEventArgs(node, args));
        }

        /// <summary>
        /// Raises ContextMenuOpening for the node (Menu = its ContextMenu); unless cancelled or left
        /// without a menu, shows the menu at <paramref name="location"/> (tree coordinates).
        /// Returns the menu shown, or null.
        /// </summary>
        public RadContextMenu ShowNodeContextMenu(RadTreeNode node, Point location)
        {
            TreeViewContextMenuOpeningEventArgs args = new TreeViewContextMenuOpeningEventArgs(node, node == null ? null : node.ContextMenu);
            ContextMenuOpening?.Invoke(this, args);
            if (args.Cancel || args.Menu == null) return null;
            args.Menu.Show(this, location);
            return args.Menu;
        }

        public RadContextMenu ShowNodeContextMenu(RadTreeNode node)
        {
            Rectangle bounds = node != null && node.shown != null ? node.shown.Bounds : Rectangle.Empty;
            return ShowNodeContextMenu(node, new Point(bounds.Left, bounds.Bottom));
        }

        // ---- drag and drop ---------------------------------------------------------------------

        /// <summary>
        /// Drops <paramref name="node"/> on <paramref name="target"/> as a user drag would: raises
        /// DragEnding; unless cancelled, moves the node under the target and raises DragEnded.
        /// Returns true when the node was moved.
        /// </summary>
        public bool PerformNodeDrop(RadTreeNode node, RadTreeNode target)
        {
            if (node == null || target == null || node == target || IsInside(target, node)) return false;
            RadTreeViewDragCancelEventArgs ending = new RadTreeViewDragCancelEventArgs(node, target);
            DragEnding?.Invoke(this, ending);
            if (ending.Cancel) return false;
            // Adding the node to target.Nodes always makes it the target's last child. In Telerik,
            // a dragged node can also be dropped before or after the target, depending on where
            // over the target it is released.
            target.Nodes.Add(node);
            DragEnded?.Invoke(this, new RadTreeViewDragEventArgs(node, target));
            return true;
        }

        /// <summary>Raises DragEnter and, if it accepted the data, DragDrop (e.g. a file drop).</summary>
        public DragDropEffects PerformExternalDrop(IDataObject data, Point clientLocation)
        {
            Point screen = PointToScreen(clientLocation);
            DragEventArgs args = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.None);
            OnDragEnter(args);
            if (args.Effect != DragDropEffects.None) OnDragDrop(args);
            return args.Effect;
        }

        private static bool IsInside(RadTreeNode node, RadTreeNode ancestor)
        {
            for (RadTreeNode n = node; n != null; n = n.parent) if (n == ancestor) return true;
            return false;
        }

        private static RadTreeNode DraggedNode(DragEventArgs e)
        {
            return e.Data != null && e.Data.GetDataPresent(DragFormat) ? e.Data.GetData(DragFormat) as RadTreeNode : null;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            TreeNode shown = e.Item as TreeNode;
            RadTreeNode node = shown == null ? null : shown.Tag as RadTreeNode;
            if (allowDragDrop && node != null && node.Enabled)
            {
                DataObject data = new DataObject();
                data.SetData(DragFormat, node);
                DoDragDrop(data, DragDropEffects.Move);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            if (DraggedNode(e) != null) { e.Effect = DragDropEffects.Move; return; }
            base.OnDragEnter(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            RadTreeNode node = DraggedNode(e);
            if (node == null) { base.OnDragOver(e); return; }
            RadTreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            e.Effect = target != null && target.Enabled && !IsInside(target, node) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            RadTreeNode node = DraggedNode(e);
            if (node == null) { base.OnDragDrop(e); return; }
            RadTreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            if (target != null && target.Enabled) PerformNodeDrop(node, target);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                treeViewElement.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
