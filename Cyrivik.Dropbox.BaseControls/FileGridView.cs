/*
 * Grid view that carries an arbitrary parent object for its callers and reports RadGridView's
 * class name, so the standard grid theme applies.
 */
using System.ComponentModel;
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.BaseControls
{
    public class FileGridView : RadGridView
    {
        [Browsable(false)]
        public object BoundParentFSO { get; set; }

        public override string ThemeClassName
        {
            get
            {
                return typeof(RadGridView).FullName;
            }
        }
    }
}
