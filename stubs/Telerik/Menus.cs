// Stand-in for Telerik UI for WinForms menus and strips: RadMenu (a MenuStrip in a panel that can
// also hold controls), RadMenuItem / RadMenuButtonItem / RadMenuHeaderItem / RadMenuSeparatorItem
// (shown as ToolStrip items), RadDropDownMenu and RadContextMenu (shown as a ContextMenuStrip),
// RadContextMenuManager, RadStatusStrip (a StatusStrip) and CommandBarSeparator.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates Telerik menu items, menus and the status strip with ToolStrip items and strips.
    /// Each owner rebuilds its strip's items from its item collection whenever that collection
    /// changes.
    /// </summary>
    public class RadButtonItem : RadItem
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.ImageBeforeText;
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        internal override void UpdateHost(ToolStripItem item)
        {
            base.UpdateHost(item);
            item.Image = image;
        }
    }

    public class RadMenuItemBase : RadButtonItem
    {
        public RadMenuItemBase()
        {
            Items = new RadItemOwnerCollection();
            Items.Changed += (s, e) => SyncSubItems();
        }

        public RadItemOwnerCollection Items { get; private set; }

        internal override ToolStripItem CreateHostItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Click += (s, e) => PerformClick();
            return item;
        }

        private void SyncSubItems()
        {
            ToolStripMenuItem menuItem = HostItem as ToolStripMenuItem;
            if (menuItem == null) return;
            menuItem.DropDownItems.Clear();
            foreach (RadItem child in Items) menuItem.DropDownItems.Add(child.HostItem);
        }
    }

    /// <summary>A menu item. PerformClick raises Click when the item is enabled.</summary>
    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, object tag) { Text = text; Tag = tag; }
    }

    /// <summary>A button in a menu bar. An empty Text shows the tool tip or the last part of Name.</summary>
    public class RadMenuButtonItem : RadMenuItemBase
    {
        public RadMenuButtonItem() { }
        public RadMenuButtonItem(string text) { Text = text; }

        internal override ToolStripItem CreateHostItem()
        {
            ToolStripButton button = new ToolStripButton();
            button.Click += (s, e) => PerformClick();
            return button;
        }

        internal override void UpdateHost(ToolStripItem item)
        {
            base.UpdateHost(item);
            if (item.Text.Length == 0)
            {
                string fallback = !string.IsNullOrEmpty(ToolTipText) ? ToolTipText : Name ?? string.Empty;
                int cut = fallback == ToolTipText ? -1 : fallback.LastIndexOf('_');
                item.Text = cut >= 0 ? fallback.Substring(cut + 1) : fallback;
            }
            // The host always shows image and text whatever DisplayStyle holds, whereas Telerik
            // lays the button out by DisplayStyle.
            item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            item.AutoToolTip = AutoToolTip;
        }
    }

    public class RadMenuHeaderItem : RadMenuItemBase
    {
        public RadMenuHeaderItem() { }
        public RadMenuHeaderItem(string text) { Text = text; }

        internal override ToolStripItem CreateHostItem()
        {
            return new ToolStripLabel { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold), ForeColor = SystemColors.GrayText };
        }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase
    {
        internal override ToolStripItem CreateHostItem() { return new ToolStripSeparator(); }
    }

    /// <summary>A pop-up menu; Show builds a ContextMenuStrip from Items.</summary>
    public class RadDropDownMenu : IDisposable
    {
        private ContextMenuStrip strip;

        public RadDropDownMenu()
        {
            Items = new RadItemOwnerCollection();
            Items.Changed += (s, e) => Sync();
        }

        public RadItemOwnerCollection Items { get; private set; }
        /// <summary>
        /// ThemeName is only stored here, whereas Telerik applies the named theme.
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>The System.Windows.Forms menu that shows this one.</summary>
        public ContextMenuStrip Strip
        {
            get
            {
                if (strip == null) { strip = new ContextMenuStrip(); Sync(); }
                return strip;
            }
        }

        public bool IsVisible { get { return strip != null && strip.Visible; } }

        private void Sync()
        {
            if (strip == null) return;
            strip.Items.Clear();
            foreach (RadItem item in Items) strip.Items.Add(item.HostItem);
        }

        public void Show(Control control, Point location) { Strip.Show(control, location); }
        public void Show(Point screenLocation) { Strip.Show(screenLocation); }
        public void ClosePopup() { if (strip != null) strip.Close(); }

        public void Dispose()
        {
            if (strip != null) strip.Dispose();
            strip = null;
        }
    }

    public class RadContextMenu : Component
    {
        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { if (container != null) container.Add(this); }

        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();
        public RadItemOwnerCollection Items { get { return DropDown.Items; } }
        public string ThemeName { get; set; }

        public void Show(Control control, Point location) { DropDown.Show(control, location); }
        public void Show(Point screenLocation) { DropDown.Show(screenLocation); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Shows the RadContextMenu assigned to a control when it is right-clicked.</summary>
    public class RadContextMenuManager : Component
    {
        private readonly Dictionary<Control, RadContextMenu> menus = new Dictionary<Control, RadContextMenu>();

        public RadContextMenuManager() { }
        public RadContextMenuManager(IContainer container) { if (container != null) container.Add(this); }

        public RadContextMenu GetRadContextMenu(Control control)
        {
            RadContextMenu menu;
            return menus.TryGetValue(control, out menu) ? menu : null;
        }

        public void SetRadContextMenu(Control control, RadContextMenu menu)
        {
            if (!menus.ContainsKey(control)) control.MouseUp += Control_MouseUp;
            menus[control] = menu;
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            RadContextMenu menu = GetRadContextMenu(control);
            if (e.Button == MouseButtons.Right && menu != null) menu.Show(control, e.Location);
        }
    }

    /// <summary>
    /// A menu bar: a MenuStrip filling a panel (docked to the top, as Telerik's RadMenu is), so that
    /// designers can also add controls to it.
    /// </summary>
    public class RadMenu : Panel, ISupportInitialize
    {
        private readonly MenuStrip strip;

        public RadMenu()
        {
            strip = new MenuStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            Controls.Add(strip);
            Dock = DockStyle.Top;
            Items = new RadItemOwnerCollection();
            Items.Changed += (s, e) =>
            {
                strip.Items.Clear();
                foreach (RadItem item in Items) strip.Items.Add(item.HostItem);
            };
        }

        public RadItemOwnerCollection Items { get; private set; }
        /// <summary>
        /// IsMainMenu is only stored here and has no effect on how the menu behaves.
        /// </summary>
        public bool IsMainMenu { get; set; } = true;
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// ThemeName is only stored here, whereas Telerik applies the named theme.
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>The System.Windows.Forms strip that shows the items.</summary>
        public MenuStrip Strip { get { return strip; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) e.Control.BringToFront();
        }

        protected override Size DefaultSize { get { return new Size(200, 24); } }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Math.Max(height, 24), specified);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum RadStatusBarLayoutStyle { Stack, Overflow }

    public class CommandBarSeparator : RadItem
    {
        /// <summary>
        /// DisplayName and VisibleInOverflowMenu are only stored, since nothing here builds an
        /// overflow menu.
        /// </summary>
        public string DisplayName { get; set; }
        public bool VisibleInOverflowMenu { get; set; }
        internal override ToolStripItem CreateHostItem() { return new ToolStripSeparator(); }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip()
        {
            Items = new RadItemOwnerCollection();
            Items.Changed += (s, e) =>
            {
                base.Items.Clear();
                foreach (RadItem item in Items) base.Items.Add(item.HostItem);
            };
        }

        public new RadItemOwnerCollection Items { get; private set; }
        /// <summary>
        /// LayoutStyle is only stored and hides StatusStrip's own property, so items are laid out
        /// by StatusStrip, not stacked or overflowed as in Telerik.
        /// </summary>
        public new RadStatusBarLayoutStyle LayoutStyle { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }

        /// <summary>
        /// Only RadLabelElement items take a spring here, and any other element is ignored, whereas
        /// Telerik accepts any item.
        /// </summary>
        public void SetSpring(RadElement item, bool value)
        {
            RadLabelElement label = item as RadLabelElement;
            if (label == null) return;
            label.Spring = value;
            ToolStripStatusLabel host = label.HostItem as ToolStripStatusLabel;
            if (host != null) host.Spring = value;
        }

        public bool GetSpring(RadElement item)
        {
            RadLabelElement label = item as RadLabelElement;
            return label != null && label.Spring;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
