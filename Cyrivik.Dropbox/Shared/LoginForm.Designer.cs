namespace Cyrivik.Dropbox.Shared
{
    partial class LoginForm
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
            this.LabelUserName = new Telerik.WinControls.UI.RadLabel();
            this.TextBoxUserName = new Telerik.WinControls.UI.RadTextBox();
            this.LabelPassword = new Telerik.WinControls.UI.RadLabel();
            this.TextBoxPassword = new Telerik.WinControls.UI.RadTextBox();
            this.CheckBoxRememberMe = new System.Windows.Forms.CheckBox();
            this.LabelMessage = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).BeginInit();
            this.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonAccept
            // 
            this.ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ButtonAccept.Text = "Sign In";
            this.ButtonAccept.Click += new System.EventHandler(this.ButtonAccept_Click);
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.LabelUserName);
            this.PanelContainer.Controls.Add(this.TextBoxUserName);
            this.PanelContainer.Controls.Add(this.LabelPassword);
            this.PanelContainer.Controls.Add(this.TextBoxPassword);
            this.PanelContainer.Controls.Add(this.CheckBoxRememberMe);
            this.PanelContainer.Controls.Add(this.LabelMessage);
            this.PanelContainer.Size = new System.Drawing.Size(400, 190);
            // 
            // LabelUserName
            // 
            this.LabelUserName.Location = new System.Drawing.Point(20, 22);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Size = new System.Drawing.Size(61, 18);
            this.LabelUserName.TabIndex = 0;
            this.LabelUserName.Text = "User name:";
            // 
            // TextBoxUserName
            // 
            this.TextBoxUserName.Location = new System.Drawing.Point(110, 20);
            this.TextBoxUserName.Name = "TextBoxUserName";
            this.TextBoxUserName.Size = new System.Drawing.Size(260, 20);
            this.TextBoxUserName.TabIndex = 1;
            // 
            // LabelPassword
            // 
            this.LabelPassword.Location = new System.Drawing.Point(20, 56);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(56, 18);
            this.LabelPassword.TabIndex = 2;
            this.LabelPassword.Text = "Password:";
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.Location = new System.Drawing.Point(110, 54);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.PasswordChar = '*';
            this.TextBoxPassword.Size = new System.Drawing.Size(260, 20);
            this.TextBoxPassword.TabIndex = 3;
            // 
            // CheckBoxRememberMe
            // 
            this.CheckBoxRememberMe.AutoSize = true;
            this.CheckBoxRememberMe.Location = new System.Drawing.Point(110, 86);
            this.CheckBoxRememberMe.Name = "CheckBoxRememberMe";
            this.CheckBoxRememberMe.Size = new System.Drawing.Size(94, 17);
            this.CheckBoxRememberMe.TabIndex = 4;
            this.CheckBoxRememberMe.Text = "Remember me";
            this.CheckBoxRememberMe.UseVisualStyleBackColor = true;
            // 
            // LabelMessage
            // 
            this.LabelMessage.AutoSize = false;
            this.LabelMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.LabelMessage.Location = new System.Drawing.Point(20, 118);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(350, 50);
            this.LabelMessage.TabIndex = 5;
            this.LabelMessage.Text = "";
            this.LabelMessage.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MyHeaderText = "Sign in to Cyrivik";
            this.Name = "LoginForm";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Sign In";
            this.Text = "Sign In";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).EndInit();
            this.PanelContainer.ResumeLayout(false);
            this.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel LabelUserName;
        private Telerik.WinControls.UI.RadTextBox TextBoxUserName;
        private Telerik.WinControls.UI.RadLabel LabelPassword;
        private Telerik.WinControls.UI.RadTextBox TextBoxPassword;
        private System.Windows.Forms.CheckBox CheckBoxRememberMe;
        private Telerik.WinControls.UI.RadLabel LabelMessage;
    }
}
