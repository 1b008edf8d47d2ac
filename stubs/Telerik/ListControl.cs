// Stand-in for Telerik UI for WinForms RadListControl: an owner-drawn System.Windows.Forms.ListBox
// showing RadListDataItem / DescriptionTextListDataItem objects (image, text and a grey
// description line) kept in a RadListDataItemCollection.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates Telerik's list control with an owner-drawn ListBox. Each item the collection adds
    /// or removes is mirrored into the ListBox's own items at the same index, and the item is
    /// linked to its list so that changing its text, image or description repaints it.
    /// </summary>
    public class RadListDataItem
    {
        private string text = string.Empty;
        private Image image;
        internal RadListControl owner;

        public RadListDataItem() { }
        public RadListDataItem(string text) { this.text = text ?? string.Empty; }
        public RadListDataItem(string text, object value) : this(text) { Value = value; }

        public string Text { get { return text; } set { text = value ?? string.Empty; owner?.Invalidate(); } }
        public Image Image { get { return image; } set { image = value; owner?.Invalidate(); } }
        public object Value { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Selected can only be read here, whereas Telerik's can also be set to select the item.
        /// </summary>
        public bool Selected { get { return owner != null && owner.SelectedItem == this; } }
        public override string ToString() { return Text; }
    }

    public class DescriptionTextListDataItem : RadListDataItem
    {
        private string descriptionText = string.Empty;

        public DescriptionTextListDataItem() { }
        public DescriptionTextListDataItem(string text) : base(text) { }

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value ?? string.Empty; owner?.Invalidate(); }
        }
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly RadListControl owner;

        internal RadListDataItemCollection(RadListControl owner) { this.owner = owner; }

        public void AddRange(params RadListDataItem[] items) { foreach (RadListDataItem item in items) Add(item); }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            item.owner = owner;
            owner.HostItems.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].owner = null;
            base.RemoveItem(index);
            owner.HostItems.RemoveAt(index);
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (RadListDataItem item in this) item.owner = null;
            base.ClearItems();
            owner.HostItems.Clear();
        }
    }

    public class RadListControl : ListBox, ISupportInitialize
    {
        public RadListControl()
        {
            Items = new RadListDataItemCollection(this);
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 36;
            IntegralHeight = false;
        }

        public new RadListDataItemCollection Items { get; private set; }
        internal ObjectCollection HostItems { get { return base.Items; } }
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// ThemeName is only stored here, whereas Telerik applies the named theme.
        /// </summary>
        public string ThemeName { get; set; }

        public new RadListDataItem SelectedItem
        {
            get { return base.SelectedItem as RadListDataItem; }
            set { base.SelectedItem = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            RadListDataItem item = Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Rectangle area = e.Bounds;
            int left = area.Left + 4;
            if (item.Image != null)
            {
                int side = Math.Min(24, area.Height - 4);
                e.Graphics.DrawImage(item.Image, new Rectangle(left, area.Top + (area.Height - side) / 2, side, side));
                left += side + 6;
            }
            Color textColor = selected ? SystemColors.HighlightText : ForeColor;
            DescriptionTextListDataItem described = item as DescriptionTextListDataItem;
            if (described == null || described.DescriptionText.Length == 0)
            {
                TextRenderer.DrawText(e.Graphics, item.Text, Font, new Rectangle(left, area.Top, area.Right - left, area.Height), textColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            else
            {
                int half = area.Height / 2;
                using (Font bold = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, item.Text, bold, new Rectangle(left, area.Top, area.Right - left, half), textColor,
                        TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                TextRenderer.DrawText(e.Graphics, described.DescriptionText, Font, new Rectangle(left, area.Top + half, area.Right - left, half),
                    selected ? SystemColors.HighlightText : SystemColors.GrayText, TextFormatFlags.Top | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
