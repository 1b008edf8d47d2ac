/*
 * Tree element that starts renaming a node when the already-current node is clicked again and no
 * other click follows within the timer interval. Mouse-up records the clicked node and starts or
 * stops the timer. The tick begins an edit only if that node is still current. The base mouse-up
 * handling always runs with AllowEdit false.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.BaseControls
{
    public class RadTreeViewElementCustom : RadTreeViewElement
    {
        private RadTreeNode LastClickedNode;
        private Timer RenameDelayTimer;

        public RadTreeViewElementCustom()
        {
            AllowEdit = true;

            // This is longer than a double click. For example, a 500 ms double-click time gives
            // 700 ms.
            RenameDelayTimer = new Timer {Interval = SystemInformation.DoubleClickTime + 200};
            RenameDelayTimer.Tick += RenameDelayTimer_Tick;
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();

            // This guard lets disposal run more than once without touching a released timer.
            if (RenameDelayTimer == null) return;
            RenameDelayTimer.Dispose();
            RenameDelayTimer = null;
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
            var clickedNode = GetNodeAt(e.Location);

            // A second click on the same current node arms the timer; a click elsewhere replaces
            // LastClickedNode and stops a timer that is still running, so no rename starts.
            if ((clickedNode != null && clickedNode.Current && LastClickedNode != null) &&
                clickedNode == LastClickedNode)
            {
                RenameDelayTimer.Start();
            }
            else RenameDelayTimer.Stop();
            LastClickedNode = clickedNode;
            AllowEdit = false;

            var mouseUp = base.ProcessMouseUp(e);
            // After a right click, AllowEdit stays false until the next mouse-up with a different
            // button.
            if (e.Button != MouseButtons.Right)
                AllowEdit = true;

            return mouseUp;
        }

        protected void RenameDelayTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each arming produces at most one tick.
            RenameDelayTimer.Stop();
            if (LastClickedNode == null || !LastClickedNode.Current) return;
            // Clearing this means the next click on the same node only records it again, so a
            // fresh second click is needed to rename.
            LastClickedNode = null;

            BeginEdit();
        }
    }
}
