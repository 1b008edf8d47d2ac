// Stand-in for Telerik UI for WinForms (Telerik.WinControls): the element tree base types
// (RadElement, RadItem, RootRadElement and their collections), ElementVisibility, DisplayStyle,
// tool tip events, ThemeResolutionService, RadMessageBox and the HTML-like text helper.
// Elements are plain objects holding the values designers set; controls built on
// System.Windows.Forms read the few that change what is shown.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum DisplayStyle { None, Text, Image, ImageAndText }

    /// <summary>A node of the (stand-in) element tree. Most members only store what is set.</summary>
    public class RadElement : IDisposable
    {
        private string text = string.Empty;
        private ElementVisibility visibility = ElementVisibility.Visible;
        private bool enabled = true;
        private string toolTipText;

        public RadElement()
        {
            Children = new RadElementCollection(this);
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; OnChanged(); }
        }

        public object Tag { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { value = value ?? string.Empty; if (text == value) return; text = value; OnChanged(); }
        }

        public ElementVisibility Visibility
        {
            get { return visibility; }
            set { if (visibility == value) return; visibility = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { if (enabled == value) return; enabled = value; OnChanged(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; OnChanged(); }
        }

        public bool AutoToolTip { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public bool AutoSize { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }

        public RadElement Parent { get; internal set; }
        public RadElementCollection Children { get; private set; }
        public bool IsDisposed { get; private set; }

        /// <summary>Returns child <paramref name="index"/>, adding plain elements up to it if missing.</summary>
        public RadElement GetChildAt(int index)
        {
            while (Children.Count <= index) Children.Add(new RadElement());
            return Children[index];
        }

        public event EventHandler Click;

        /// <summary>Raises Click when the element is enabled (as ToolStripItem.PerformClick does).</summary>
        public virtual void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        /// <summary>Called once by the control that hosts the element, after construction.</summary>
        protected internal virtual void CreateChildElements() { }

        protected virtual void DisposeManagedResources() { }

        protected virtual Type ThemeEffectiveType { get { return GetType(); } }

        /// <summary>Raised when a shown value (text, visibility, enabled, tool tip, image) changes.</summary>
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            DisposeManagedResources();
            foreach (RadElement child in Children) child.Dispose();
        }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement owner;

        internal RadElementCollection(RadElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            if (item != null) item.Parent = owner;
        }

        protected override void SetItem(int index, RadElement item)
        {
            base.SetItem(index, item);
            if (item != null) item.Parent = owner;
        }
    }

    /// <summary>Root of a control's element tree (RootElement in designers).</summary>
    public class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>An element that can sit in an item collection (menus, status strip).</summary>
    public class RadItem : RadElement
    {
        private ToolStripItem host;

        /// <summary>The System.Windows.Forms item that shows this element; created on first use.</summary>
        internal ToolStripItem HostItem
        {
            get
            {
                if (host == null)
                {
                    host = CreateHostItem();
                    UpdateHost(host);
                    Changed += (s, e) => UpdateHost(host);
                }
                return host;
            }
        }

        internal virtual ToolStripItem CreateHostItem() { return new ToolStripLabel(); }

        internal virtual void UpdateHost(ToolStripItem item)
        {
            item.Text = HtmlText.ToPlain(Text);
            item.Enabled = Enabled;
            item.Visible = Visibility == ElementVisibility.Visible;
            item.ToolTipText = ToolTipText;
            item.Name = Name;
        }
    }

    /// <summary>Item collection of menus and status strips; owners rebuild their strips on change.</summary>
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        internal event EventHandler Changed;

        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items) Items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public ToolTipTextNeededEventArgs() { }
        public ToolTipTextNeededEventArgs(string toolTipText) { ToolTipText = toolTipText; }
        public string ToolTipText { get; set; }
    }

    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }
    }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    /// <summary>Shows a real System.Windows.Forms message box and returns the user's answer.</summary>
    public static class RadMessageBox
    {
        /// <summary>
        /// Stand-in only: when set, Show calls it (owner, text, caption, buttons, icon) and returns
        /// its answer instead of showing a box, so unattended runs can answer dialogs.
        /// </summary>
        public static Func<IWin32Window, string, string, MessageBoxButtons, RadMessageIcon, DialogResult> AutoResponder { get; set; }

        public static string ThemeName { get; set; }

        public static DialogResult Show(string text) { return Show(null, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None); }
        public static DialogResult Show(string text, string caption) { return Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(null, text, caption, buttons, RadMessageIcon.None); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) { return Show(null, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window parent, string text) { return Show(parent, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None); }
        public static DialogResult Show(IWin32Window parent, string text, string caption) { return Show(parent, text, caption, MessageBoxButtons.OK, RadMessageIcon.None); }
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons) { return Show(parent, text, caption, buttons, RadMessageIcon.None); }

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            Func<IWin32Window, string, string, MessageBoxButtons, RadMessageIcon, DialogResult> responder = AutoResponder;
            if (responder != null) return responder(parent, text, caption, buttons, icon);

            MessageBoxIcon boxIcon =
                icon == RadMessageIcon.Info ? MessageBoxIcon.Information :
                icon == RadMessageIcon.Question ? MessageBoxIcon.Question :
                icon == RadMessageIcon.Exclamation ? MessageBoxIcon.Warning :
                icon == RadMessageIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.None;
            return parent == null
                ? MessageBox.Show(text, caption, buttons, boxIcon)
                : MessageBox.Show(parent, text, caption, buttons, boxIcon);
        }
    }

    /// <summary>Turns Telerik's HTML-like markup into readable plain text.</summary>
    internal static class HtmlText
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex CutTag = new Regex(@"^[A-Za-z]*(=\s*[A-Za-z#0-9]*)?\s*/?>");
        private static readonly Regex Tag = new Regex(
            @"</?\s*(html|b|i|u|s|strike|color|size|font|span|p|a|sub|sup|img|param)\b[^>]*>",
            RegexOptions.IgnoreCase);

        public static string ToPlain(string markup)
        {
            if (string.IsNullOrEmpty(markup)) return string.Empty;
            if (markup.IndexOfAny(new[] { '<', '>', '&' }) < 0) return markup;
            // A tag cut in two (e.g. a log trimmed from the front to "olor= Red>...") loses its tail too.
            string s = CutTag.Replace(markup, string.Empty, 1);
            s = LineBreak.Replace(s, "\n");
            s = Tag.Replace(s, string.Empty);
            return s.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&nbsp;", " ").Replace("&amp;", "&");
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : RadElement { }

    public class FillPrimitive : BasePrimitive
    {
        public Color BackColor2 { get; set; }
    }

    public class BorderPrimitive : BasePrimitive
    {
        public float Width { get; set; } = 1f;
        public float LeftWidth { get; set; } = 1f;
        public float TopWidth { get; set; } = 1f;
        public float RightWidth { get; set; } = 1f;
        public float BottomWidth { get; set; } = 1f;
    }

    public class TextPrimitive : BasePrimitive { }

    public class ImagePrimitive : BasePrimitive
    {
        public Image Image { get; set; }
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>The Metro theme component; the stand-in draws with System.Windows.Forms colours.</summary>
    public class TelerikMetroTheme : Component
    {
        public string ThemeName { get { return "TelerikMetro"; } }
    }
}

namespace Telerik.WinControls.Data
{
    /// <summary>Present so that `using Telerik.WinControls.Data;` resolves; nothing calls it.</summary>
    public sealed class SortDescriptor
    {
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>Present so that `using Telerik.WinControls.Localization;` resolves.</summary>
    public abstract class LocalizationProvider<T>
    {
        public static T CurrentProvider { get; set; }
        public abstract string GetLocalizedString(string id);
    }
}

namespace Telerik.WinControls.UI.Localization
{
    /// <summary>Present so that `using Telerik.WinControls.UI.Localization;` resolves.</summary>
    public class RadGridLocalizationProvider : Telerik.WinControls.Localization.LocalizationProvider<RadGridLocalizationProvider>
    {
        public override string GetLocalizedString(string id) { return id; }
    }
}

namespace Telerik.WinControls.Styles
{
    /// <summary>Present so that `using Telerik.WinControls.Styles;` resolves.</summary>
    public class XmlStyleSheet
    {
        public string ThemeName { get; set; }
    }
}
