/*
 * Layout form with a 40-pixel header holding an icon and a larger title label, a filling content
 * panel exposed to derived classes, and a 50-pixel footer with Save and Close buttons. Save is the
 * AcceptButton and returns DialogResult.OK, and Close is the CancelButton and returns Cancel, so
 * Enter and Escape map to them. The custom properties let the designer change the header and Save
 * button text and images without reaching the private controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.BaseForms
{
    public class BaseRadCenterForm : BaseRadForm
    {
        private System.ComponentModel.IContainer components = null;


        #region General Template Stuff
        public BaseRadCenterForm()
        {
            InitializeComponent();
            this.SetupLookAndFeelThings();
        }

        /// <summary>
        /// Must run after InitializeComponent creates LabelHeader; it keeps the form's font family
        /// and style but sets the size to 12.25.
        /// </summary>
        public void SetupLookAndFeelThings()
        {
            LabelHeader.Font = new Font(this.Font.FontFamily, 12.25F, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet);
        }

        // Close
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // Needed when the form is shown modelessly, where a button's DialogResult alone does
            // not close it.
            this.Close();
        }
        #endregion

        #region Designer Generated Code
        private Telerik.WinControls.UI.RadPanel PanelHeader;
        private Telerik.WinControls.UI.RadPanel PanelFooter;
        private Telerik.WinControls.UI.RadButton ButtonClose;
        protected internal Telerik.WinControls.UI.RadButton ButtonAccept;
        /// <summary>
        /// Added to Controls before the header and footer, so its Fill dock is laid out last and
        /// takes only the space between them.
        /// </summary>
        protected internal Telerik.WinControls.UI.RadPanel PanelContainer;
        private System.Windows.Forms.PictureBox PictureTitle;
        private Telerik.WinControls.UI.RadLabel LabelHeader;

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
            this.PanelContainer = new Telerik.WinControls.UI.RadPanel();
            this.PanelHeader = new Telerik.WinControls.UI.RadPanel();
            this.LabelHeader = new Telerik.WinControls.UI.RadLabel();
            this.PictureTitle = new System.Windows.Forms.PictureBox();
            this.PanelFooter = new Telerik.WinControls.UI.RadPanel();
            this.ButtonAccept = new Telerik.WinControls.UI.RadButton();
            this.ButtonClose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelHeader)).BeginInit();
            this.PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelFooter)).BeginInit();
            this.PanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelContainer
            // 
            this.PanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelContainer.Location = new System.Drawing.Point(0, 40);
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.Size = new System.Drawing.Size(632, 356);
            this.PanelContainer.TabIndex = 5;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.PanelContainer.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
            this.PanelContainer.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // PanelHeader
            // 
            this.PanelHeader.Controls.Add(this.LabelHeader);
            this.PanelHeader.Controls.Add(this.PictureTitle);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(632, 40);
            this.PanelHeader.TabIndex = 4;
            // 
            // LabelHeader
            // 
            this.LabelHeader.AutoSize = false;
            this.LabelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelHeader.Location = new System.Drawing.Point(40, 0);
            this.LabelHeader.Name = "LabelHeader";
            this.LabelHeader.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.LabelHeader.RootElement.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.LabelHeader.Size = new System.Drawing.Size(592, 40);
            this.LabelHeader.TabIndex = 1;
            this.LabelHeader.Text = "Title Text";
            this.LabelHeader.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureTitle
            // 
            this.PictureTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureTitle.Image = global::Cyrivik.Dropbox.BaseForms.Properties.Resources.Icon_Question_32x32;
            this.PictureTitle.Location = new System.Drawing.Point(0, 0);
            this.PictureTitle.Name = "PictureTitle";
            this.PictureTitle.Size = new System.Drawing.Size(40, 40);
            this.PictureTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureTitle.TabIndex = 0;
            this.PictureTitle.TabStop = false;
            // 
            // PanelFooter
            // 
            this.PanelFooter.Controls.Add(this.ButtonAccept);
            this.PanelFooter.Controls.Add(this.ButtonClose);
            this.PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFooter.Location = new System.Drawing.Point(0, 396);
            this.PanelFooter.Name = "PanelFooter";
            this.PanelFooter.Size = new System.Drawing.Size(632, 50);
            this.PanelFooter.TabIndex = 3;
            // 
            // ButtonAccept
            // 
            this.ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonAccept.Image = global::Cyrivik.Dropbox.BaseForms.Properties.Resources.Icon_Save_16x16;
            this.ButtonAccept.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ButtonAccept.Location = new System.Drawing.Point(92, 8);
            this.ButtonAccept.Name = "ButtonAccept";
            this.ButtonAccept.Size = new System.Drawing.Size(80, 36);
            this.ButtonAccept.TabIndex = 1;
            this.ButtonAccept.Text = "Save";
            this.ButtonAccept.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // ButtonClose
            // 
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Image = global::Cyrivik.Dropbox.BaseForms.Properties.Resources.Icon_Close_16x16;
            this.ButtonClose.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ButtonClose.Location = new System.Drawing.Point(8, 8);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(80, 36);
            this.ButtonClose.TabIndex = 0;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // BaseRadCenterForm
            // 
            this.AcceptButton = this.ButtonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.PanelContainer);
            this.Controls.Add(this.PanelHeader);
            this.Controls.Add(this.PanelFooter);
            this.Name = "BaseRadCenterForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Tag = "Base Center Form";
            this.Text = "Base Form | Cyrivik.com";
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelHeader)).EndInit();
            this.PanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LabelHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelFooter)).EndInit();
            this.PanelFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #region Custom Properties
        
        [
        Category("Custom"),
        DisplayName("MyHeaderText"),
        Description("Text of the form's header."),
        Browsable(true)
        ]
        public String MyHeaderText
        {
            get { return LabelHeader.Text; }
            set { LabelHeader.Text = value; }
        }

        [
        Category("Custom"),
        DisplayName("MyHeaderImage"),
        Description("Image of the form's header."),
        Browsable(true)
        ]
        public Image MyHeaderImage
        {
            get { return PictureTitle.Image; }
            set { PictureTitle.Image = value; }
        }

        [
        Category("Custom"),
        DisplayName("MyAcceptButtonText"),
        Description("Text of the form's accept button."),
        Browsable(true)
        ]
        public String MyAcceptButtonText
        {
            get { return ButtonAccept.Text; }
            set { ButtonAccept.Text = value; }
        }

        [
        Category("Custom"),
        DisplayName("MyAcceptButtonImage"),
        Description("Image of the form's accept button."),
        Browsable(true)
        ]
        public Image MyAcceptButtonImage
        {
            get { return ButtonAccept.Image; }
            set { ButtonAccept.Image = value; }
        }
        #endregion
        #endregion
    }
}
