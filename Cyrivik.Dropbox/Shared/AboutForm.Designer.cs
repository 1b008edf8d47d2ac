namespace Cyrivik.Dropbox.Shared
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelProductName = new Telerik.WinControls.UI.RadLabel();
            this.LabelVersion = new Telerik.WinControls.UI.RadLabel();
            this.LabelCopyright = new Telerik.WinControls.UI.RadLabel();
            this.ButtonOK = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.LabelProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelCopyright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelProductName
            // 
            this.LabelProductName.AutoSize = false;
            this.LabelProductName.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.LabelProductName.Location = new System.Drawing.Point(20, 20);
            this.LabelProductName.Name = "LabelProductName";
            this.LabelProductName.Size = new System.Drawing.Size(320, 30);
            this.LabelProductName.TabIndex = 0;
            this.LabelProductName.Text = "Cyrivik Dropbox";
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = false;
            this.LabelVersion.Location = new System.Drawing.Point(20, 58);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(320, 18);
            this.LabelVersion.TabIndex = 1;
            this.LabelVersion.Text = "Version";
            // 
            // LabelCopyright
            // 
            this.LabelCopyright.AutoSize = false;
            this.LabelCopyright.Location = new System.Drawing.Point(20, 80);
            this.LabelCopyright.Name = "LabelCopyright";
            this.LabelCopyright.Size = new System.Drawing.Size(320, 18);
            this.LabelCopyright.TabIndex = 2;
            this.LabelCopyright.Text = "Desktop client for the Cyrivik cloud drive.";
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(260, 120);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 30);
            this.ButtonOK.TabIndex = 3;
            this.ButtonOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.ButtonOK;
            this.ClientSize = new System.Drawing.Size(360, 165);
            this.Controls.Add(this.LabelProductName);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.LabelCopyright);
            this.Controls.Add(this.ButtonOK);
            this.Name = "AboutForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.Tag = "About";
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.LabelProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelCopyright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel LabelProductName;
        private Telerik.WinControls.UI.RadLabel LabelVersion;
        private Telerik.WinControls.UI.RadLabel LabelCopyright;
        private Telerik.WinControls.UI.RadButton ButtonOK;
    }
}
