/*
 * Lets code on any thread run an action against a Windows Forms control. Calls from other threads
 * are marshalled synchronously to the control's thread, and calls already on that thread run
 * inline. EndInvokeEx forwards to EndInvoke to complete an asynchronous call.
 */
using System;
using System.Windows.Forms;

namespace Cyrivik.Dropbox.HelpingExtensions
{
    /// <summary>
    /// InvokeEx is a extension method 
    /// to the Control class that handles all the tedious boilerplate 
    /// of invoking. The basic idea is that the form will stay 
    /// unresponsive until the the Action you've supplied 
    /// has completed processing.
    /// </summary>
    public static class InvokeExtensions
    {
        // Method which handles most common invokation
        // Helps to eliminate calls to control.Invoke all together
        // Note that the type is constrained to System.Windows.Forms.Control
        public static void InvokeEx<T>(this T @this, Action<T> action) where T : Control
        {
            if (@this.InvokeRequired)
            {
                // Invoke blocks the caller until the action has finished on the UI thread, and
                // passes the control in as the action's argument.
                @this.Invoke(action, @this);
            }
            else
            {
                // On the UI thread, a control without a handle silently skips the action.
                if (@this.IsHandleCreated == false) return;
                else if (@this.IsDisposed) throw new ObjectDisposedException("@this is disposed.");

                action(@this);
            }
        }

        /// <summary>
        /// End of the invokation handling to pass on the async
        /// result to continue process and help to eliminate 
        /// calls to control.EndInvoke entirely
        /// </summary>
        public static void EndInvokeEx<T>(this T @this, IAsyncResult result) where T : Control
        {
            @this.EndInvoke(result);
        }
    }

}
