/*
 * Tree view that uses RadTreeViewElementCustom for delayed click-to-rename and reports
 * RadTreeView's theme class name. Assigning ThemeClassName has no effect.
 */
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.BaseControls
{
    public class RadTreeViewCustom : RadTreeView
    {
        protected override RadTreeViewElement CreateTreeViewElement()
        {
            return new RadTreeViewElementCustom();
        }

        public override string ThemeClassName
        {
            get
            {
                return typeof(RadTreeView).FullName;
            }
            set
            {
            }
        }
    }
}
