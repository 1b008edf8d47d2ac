/*
 * Runs a form under the Visual Basic application model, so a second launch signals the first
 * process and passes its arguments on instead of opening another window.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Cyrivik.Dropbox.Shared;

namespace Cyrivik.Dropbox.Properties
{
    sealed class SingleInstanceController : WindowsFormsApplicationBase
    {

        /// <summary>
        /// Static so that the static next-instance handler can reach the running form.
        /// </summary>
        private static SingleInstanceController _application;

        private SingleInstanceController()
        {
            IsSingleInstance = true;
        }

        public static void Run(Form form)
        {
            _application = new SingleInstanceController { MainForm = form };
            _application.StartupNextInstance += new StartupNextInstanceEventHandler(NextInstanceHandler);
            // Runs the message loop until the main form closes.
            _application.Run(Environment.GetCommandLineArgs());
        }

        private static void NextInstanceHandler(object sender, StartupNextInstanceEventArgs e)
        {
            e.BringToForeground = true;
            // Arguments are dropped when the main form is not a LaunchPad or the new launch had
            // none.
            if (_application.MainForm is LaunchPad && e.CommandLine.Count > 0)
            {
                (_application.MainForm as LaunchPad).RecieveCommandLineArgs(e.CommandLine);
            }
        } // NextInstanceHandler
    } // SingleInstanceController
}
