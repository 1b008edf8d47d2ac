/*
 * Base themed form: creates the Metro theme component and the icon, and on Load turns the designer
 * Tag into the window caption.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
                                                 
namespace Cyrivik.Dropbox.BaseForms
{
    public class BaseRadForm : RadForm
    {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.TelerikMetroTheme ThemeTelerikMetro;

        #region General Template Stuff
        public BaseRadForm()
        {
            this.InitializeComponent();
        }

        private void BaseRadForm_Load(object sender, EventArgs e)
        {
            this.SetupFormTitle();
        }

        private void SetupFormTitle()
        {
            // Runs on Load, after every constructor, so the most derived class's Tag wins; for
            // example, "Base Center Form" becomes "Base Center Form | Cyrivik LLC.". A null Tag
            // leaves Text unchanged.
            if (this.Tag != null)
            {
                this.Text = this.Tag + " | Cyrivik LLC.";
            }
        }

        /// <summary>
        /// Uses primary-screen bounds, not the working area: a 1920x1080 screen and a 632x446 form
        /// give (644, 317).
        /// </summary>
        protected void CenterScreenMySelf()
        {
            var width = Screen.PrimaryScreen.Bounds.Width;
            var height = Screen.PrimaryScreen.Bounds.Height;
            var x = width - this.Width;
            var y = height - this.Height;
            this.Location = new System.Drawing.Point(x / 2, y / 2);
        }
        #endregion

        #region Desginer Generated Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseRadForm));
            this.ThemeTelerikMetro = new Telerik.WinControls.Themes.TelerikMetroTheme();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ThemeTelerikMetro
            // 
            // 
            // BaseRadForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseRadForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Tag = "Base Form";
            this.Text = "";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.BaseRadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
