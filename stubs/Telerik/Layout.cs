// Stand-in for Telerik UI for WinForms layout controls: RadPageView / RadPageViewPage (a TabControl
// with TabPages), RadSplitContainer and SplitPanel (panels laid out side by side or stacked, with
// draggable splitters), and the docking family RadDock, DocumentContainer, DocumentTabStrip,
// DocumentWindow (documents shown as panels inside those splits).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates the Telerik layout and docking classes with plain WinForms controls. Sizes, themes,
    /// tab strips and docking settings that Telerik acts on are mostly just stored here.
    /// </summary>
    [Flags]
    public enum StripViewButtons { None = 0, Scroll = 1, Close = 2, ItemList = 4, Auto = 8, All = Scroll | Close | ItemList }

    public class RadPageViewElement : RadElement { }

    public class RadPageViewStripElement : RadPageViewElement
    {
        /// <summary>
        /// StripButtons is only stored, so no scroll, close or item-list buttons appear, whereas
        /// Telerik shows the chosen buttons on the strip.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>Tabs. The handles of every page's controls are created with the view's handle.</summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        public RadPageView()
        {
            RootElement.Children.Add(new RadPageViewStripElement());
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadPageViewElement ViewElement { get { return (RadPageViewElement)RootElement.Children[0]; } }
        /// <summary>
        /// ThemeName is only stored here, whereas Telerik applies the named theme.
        /// </summary>
        public string ThemeName { get; set; }

        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        public event EventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Controls on pages that are not selected get their handles too, so that code which
            // skips controls without a handle (e.g. Invoke helpers) still updates them.
            foreach (Control page in Controls) CreateHandles(page);
        }

        private static void CreateHandles(Control control)
        {
            IntPtr handle = control.Handle;
            foreach (Control child in control.Controls) CreateHandles(child);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
        public RadPageViewPage() { }
        public RadPageViewPage(string text) : base(text) { }
    }

    public class SplitPanelSizeInfo
    {
        public SplitPanelSizeMode SizeMode { get; set; }
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
        public Size AbsoluteSize { get; set; }
        public SizeF RelativeRatio { get; set; }
    }

    public class SplitPanel : Panel, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// SizeInfo is never read by RadSplitContainer's layout, which weights panels by their
        /// sizes at first layout, whereas Telerik sizes split panels from these settings.
        /// </summary>
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Lays its child controls out in Controls order, side by side (Orientation.Vertical, the
    /// default) or stacked (Orientation.Horizontal), sharing the space in proportion to the sizes
    /// the children had when the container was first shown. The gaps are draggable splitters.
    /// </summary>
    public class RadSplitContainer : SplitPanel
    {
        private Orientation orientation = Orientation.Vertical;
        private int splitterWidth = 4;
        private readonly Dictionary<Control, double> weights = new Dictionary<Control, double>();
        private int dragIndex = -1;

        public RadSplitContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; weights.Clear(); PerformLayout(); }
        }

        public int SplitterWidth
        {
            get { return splitterWidth; }
            set { splitterWidth = Math.Max(0, value); PerformLayout(); }
        }

        public bool IsCleanUpTarget { get; set; }

        private bool Stacked { get { return orientation == Orientation.Horizontal; } }

        private List<Control> Panes()
        {
            return Controls.Cast<Control>().ToList();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!IsHandleCreated) return;
            List<Control> panes = Panes();
            if (panes.Count == 0) return;
            foreach (Control pane in panes)
                if (!weights.ContainsKey(pane))
                    weights[pane] = Math.Max(1, Stacked ? pane.Height : pane.Width);

            Rectangle area = DisplayRectangle;
            int total = (Stacked ? area.Height : area.Width) - splitterWidth * (panes.Count - 1);
            double sum = panes.Sum(p => weights[p]);
            int position = Stacked ? area.Top : area.Left;
            for (int i = 0; i < panes.Count; i++)
            {
                int length = i == panes.Count - 1
                    ? (Stacked ? area.Bottom : area.Right) - position
                    : (int)Math.Round(total * weights[panes[i]] / sum);
                length = Math.Max(0, length);
                panes[i].Bounds = Stacked
                    ? new Rectangle(area.Left, position, area.Width, length)
                    : new Rectangle(position, area.Top, length, area.Height);
                position += length + splitterWidth;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            weights.Remove(e.Control);
        }

        private int SplitterAt(Point p)
        {
            List<Control> panes = Panes();
            for (int i = 0; i < panes.Count - 1; i++)
            {
                int end = Stacked ? panes[i].Bottom : panes[i].Right;
                int at = Stacked ? p.Y : p.X;
                if (at >= end && at <= end + splitterWidth) return i;
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) dragIndex = SplitterAt(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragIndex < 0)
            {
                Cursor = SplitterAt(e.Location) >= 0 ? (Stacked ? Cursors.HSplit : Cursors.VSplit) : Cursors.Default;
                return;
            }
            List<Control> panes = Panes();
            if (dragIndex >= panes.Count - 1) return;
            Control first = panes[dragIndex], second = panes[dragIndex + 1];
            int start = Stacked ? first.Top : first.Left;
            int pair = Stacked ? first.Height + second.Height : first.Width + second.Width;
            int firstLength = Math.Max(25, Math.Min(pair - 25, (Stacked ? e.Y : e.X) - start));
            double pairWeight = weights[first] + weights[second];
            weights[first] = pairWeight * firstLength / Math.Max(1, pair);
            weights[second] = pairWeight - weights[first];
            PerformLayout();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragIndex = -1;
        }
    }
}

namespace Telerik.WinControls.UI.Docking
{
    public enum DockWindowInsertOrder { Default, InFront, ToBack }
    public enum DockWindowCloseAction { Close, CloseAndDispose, Hide }
    public enum DockState { Docked, TabbedDocument, Hidden, AutoHide, Floating }
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Fill }

    public class DocumentManager
    {
        /// <summary>
        /// DocumentInsertOrder is only stored and does not change where new documents go, unlike in
        /// Telerik.
        /// </summary>
        public DockWindowInsertOrder DocumentInsertOrder { get; set; }
    }

    /// <summary>The dock: a split container whose child is the main DocumentContainer.</summary>
    public class RadDock : RadSplitContainer
    {
        /// <summary>
        /// ActiveWindow is only stored, so setting it neither selects nor activates a window,
        /// unlike in Telerik.
        /// </summary>
        public DockWindow ActiveWindow { get; set; }
        public DocumentManager DocumentManager { get; } = new DocumentManager();
        public DocumentContainer MainDocumentContainer { get; set; }
        /// <summary>
        /// DocumentTabsVisible is only stored here, whereas Telerik shows or hides the document
        /// tabs with it.
        /// </summary>
        public bool DocumentTabsVisible { get; set; } = true;
    }

    public class DocumentContainer : RadSplitContainer { }

    /// <summary>Shows the window at SelectedIndex filling the strip (its tabs are not drawn).</summary>
    public class DocumentTabStrip : SplitPanel
    {
        private int selectedIndex;

        /// <summary>
        /// TabStripVisible is only stored here, whereas Telerik shows or hides the strip's tabs
        /// with it.
        /// </summary>
        public bool TabStripVisible { get; set; } = true;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; ShowSelected(); }
        }

        public DockWindow ActiveWindow
        {
            get { return selectedIndex >= 0 && selectedIndex < Controls.Count ? Controls[selectedIndex] as DockWindow : null; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            ShowSelected();
        }

        private void ShowSelected()
        {
            int index = Math.Max(0, Math.Min(selectedIndex, Controls.Count - 1));
            for (int i = 0; i < Controls.Count; i++) Controls[i].Visible = i == index;
        }
    }

    public class DockWindow : Panel
    {
        /// <summary>
        /// CloseAction is only stored, so nothing here closes, hides or disposes a window by it as
        /// Telerik does.
        /// </summary>
        public DockWindowCloseAction CloseAction { get; set; }
        public DockState PreviousDockState { get; set; }
        public DockState DockState { get; set; } = DockState.TabbedDocument;

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }

    public class DocumentWindow : DockWindow
    {
        public DocumentWindow() { }
        public DocumentWindow(string text) { Text = text; }
    }
}
