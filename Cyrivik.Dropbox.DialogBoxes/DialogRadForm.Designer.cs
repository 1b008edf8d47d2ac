namespace Cyrivik.Dropbox.DialogBoxes
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Base Form class for all Cyrivik Desktop Windows Forms Clients
    /// </summary>
    public partial class DialogRadForm : RadForm
    {
        #region Telerik Theming and Componentes
        private Telerik.WinControls.Themes.TelerikMetroTheme ThemeTelerikMetro;
        #endregion

        #region System.ComponentModel Components
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Designer generated method.  Initializes all Components and Thypes
        /// that are part of this user control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogRadForm));
            this.ThemeTelerikMetro = new Telerik.WinControls.Themes.TelerikMetroTheme();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogRadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogRadForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Tag = "Base Dialog";
            this.Text = "";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.DialogRadForm_Load);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
		}
        #endregion
    }
}
