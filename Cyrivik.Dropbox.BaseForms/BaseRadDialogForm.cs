/*
 * Fixed-size dialog with no minimize or maximize box that centers itself on the primary screen
 * through the base helper once loaded.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.BaseForms
{
    public class BaseRadDialogForm : BaseRadForm
    {
        private System.ComponentModel.IContainer components = null;

        #region General Template Stuff
        public BaseRadDialogForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs after the base Load handler, which subscribed first, so the caption is already set
        /// when the form moves.
        /// </summary>
        private void BaseRadDialogForm_Load(object sender, EventArgs e)
        {
            this.CenterScreenMySelf();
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
            this.components = new System.ComponentModel.Container();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseRadDialogForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseRadDialogForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Tag = "Base Dialog Form";
            this.Load += new System.EventHandler(this.BaseRadDialogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
