using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.Properties;
using Cyrivik.Dropbox.Shared;
using Telerik.WinControls;


namespace Cyrivik.Dropbox
{
    internal static class Program
    {
        /// <summary>Gets / Sets Array of Arguments</summary>
        /// <value>This single dimensional array. Each index is a launch parameter.</value>
        private static string[] m_ArrayOfArguments;


        [STAThread]
        static void Main(string[] args)
        {
            m_ArrayOfArguments = args;

            foreach (string launchArgument in m_ArrayOfArguments)
            {
                // The uninstaller will be launched with the "/uninstall" parameter.
                if (String.Compare(launchArgument.Split(new char[] { '=' })[0], "/uninstall", false) != 0) { continue; }

                try
                {
                    // Call Microsoft's uninstaller utility 
                    String uninstallerPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\msiexec.exe";

                    // The text after '=' is handed to msiexec's /x switch; an argument with no '='
                    // throws here and is caught below, still ending the program.
                    Process.Start(new ProcessStartInfo(uninstallerPath, @"/x " + launchArgument.Split(new char[] { '=' }) [1]));
                }
                catch (Exception caughtException)
                {
                    System.Console.WriteLine("Error un-installing: " + caughtException.Message);
                }
                // Returning after the uninstall argument means the UI never starts, whether or not
                // msiexec launched.
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;

            // Attempt to assign / determine the theme to use. If one isn't configured then just fallback on the Control Default theme.
            try { ThemeResolutionService.ApplicationThemeName = ConfigurationManager.AppSettings["ThemeToUse"]; }
            catch { ThemeResolutionService.ApplicationThemeName = "ControlDefault"; }

            // Runs the application through the single-instance controller with LaunchPad as the
            // starting form.
            SingleInstanceController.Run(new LaunchPad());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
			var thread		= sender as Thread ?? Thread.CurrentThread;
			var caught = e.Exception;
			var message		= string.Format("Thread ID: {0} [ {1} ]", thread.ManagedThreadId, caught.Message);
			DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", message, caught);
        }

    }
}
