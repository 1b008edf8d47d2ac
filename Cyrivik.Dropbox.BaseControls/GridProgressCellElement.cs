using Cyrivik.Dropbox.BaseControls.Support;
using System;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Cyrivik.Dropbox.BaseControls
{
    /// <summary>
    /// Grid cell showing its value as a progress bar instead of text.
    /// </summary>
    public class GridProgressCellElement : GridDataCellElement
    {
        private RadProgressBarElement progressBar;

        public GridProgressCellElement(GridViewColumn column, GridRowElement row)
            : base(column, row)
        {
        }

        /// <summary>
        /// Reuses the styling of ordinary data cells so themes apply without extra entries.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(GridDataCellElement);
            }
        }

        public override bool IsEditable
        {
            //We do not want to start edit mode for the cell elements that through this class
            get { return false; }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.progressBar = new RadProgressBarElement()
            {
                StretchVertically = true,
                StretchHorizontally = true,
                ShowProgressIndicators = true
            };
            this.Children.Add(this.progressBar);
        }

        //Here is where we check if it is suitable for this visual element to present our column.
        //You must write this leveraging on the Column.Name property or similar properties and to make this element appear only when you want it.
        public override bool IsCompatible(GridViewColumn data, object context)
        {
            // Matches on the column name only, case-sensitively, and only in data rows, so header
            // and filter rows keep their normal cells.
            return string.Compare(data.Name,
                   Constants._CONST_DEFAULT_PROGRESSBAR_COLUMN_FIELD_NAME) == 0
                && context is GridDataRowElement;
        }

        protected override void SetContentCore(object value)
        {
            // The value is converted to an int, so fractions are truncated and null becomes 0; a
            // non-numeric value throws.
            this.progressBar.Value1 = Convert.ToInt32(value);
        }
    }
}
