using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.BaseControls
{
    /// <summary>
    /// Starts renaming when an already selected node is clicked again, after a delay longer than a
    /// double click.
    /// </summary>
    public class RadTreeViewElementCustom : RadTreeViewElement
    {
        private RadTreeNode LastClickedNode;
        private Timer InnerLameTimer;

        public RadTreeViewElementCustom()
        {
            AllowEdit = true;

            // The delay exceeds the system double-click time by 200 ms so that a double click is
            // not taken as a rename request.
            InnerLameTimer = new Timer {Interval = SystemInformation.DoubleClickTime + 200};
            InnerLameTimer.Tick += InnerLameTimer_Tick;
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();

            if (InnerLameTimer == null) return;
            InnerLameTimer.Dispose();
            InnerLameTimer = null;
        }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof (RadTreeViewElement);
            }
        }

        protected override bool ProcessMouseUp(MouseEventArgs e)
        {
            var selectedItem = GetNodeAt(e.Location);

            // A second click on the same current node arms the timer; a click elsewhere replaces
            // LastClickedNode and stops a timer that is still running, so no rename starts.
            if ((selectedItem != null && selectedItem.Current && LastClickedNode != null) &&
                selectedItem == LastClickedNode)
            {
                InnerLameTimer.Start();
            }
            else InnerLameTimer.Stop();
            LastClickedNode = selectedItem;
            // Editing is off during base handling so a click alone never starts an edit; it stays
            // off after a right click.
            AllowEdit = false;

            var mouseUp = base.ProcessMouseUp(e);
            if (e.Button != MouseButtons.Right)
                AllowEdit = true;

            return mouseUp;
        }

        protected void InnerLameTimer_Tick(object sender, EventArgs e)
        {
            InnerLameTimer.Stop();
            // Skips editing if the node lost the current state while the timer was running.
            if (LastClickedNode == null || !LastClickedNode.Current) return;
            LastClickedNode = null;

            BeginEdit();
        }
    }
}
