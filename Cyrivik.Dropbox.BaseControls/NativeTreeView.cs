/*
 * Standard tree view that applies the "explorer" visual style through uxtheme. This runs after
 * every handle creation, so the style survives when the handle is recreated.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Cyrivik.Dropbox.BaseControls
{
    public class NativeTreeView : TreeView
    {
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(
            IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        protected override void CreateHandle()
        {
            base.CreateHandle();
            SetWindowTheme(Handle, "explorer", null);
        }
    }
}
