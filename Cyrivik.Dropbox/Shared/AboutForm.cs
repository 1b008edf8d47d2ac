/*
 * About window: the product name and the version of the running assembly, closed with OK, Enter or
 * Escape.
 */
using System;
using System.Reflection;
using Cyrivik.Dropbox.BaseForms;

namespace Cyrivik.Dropbox.Shared
{
    public partial class AboutForm : BaseRadDialogForm
    {
        public AboutForm()
        {
            this.InitializeComponent();
            this.LabelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
