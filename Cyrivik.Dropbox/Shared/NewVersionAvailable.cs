/*
 * Shows a dialog telling the user that a newer release exists, with read-only release notes and a
 * link that opens the stored release address in the default browser. The constructor builds the
 * controls, fills the notes box and keeps the link for the click handler. The OK button carries
 * DialogResult.Cancel and is also the CancelButton, so clicking it or pressing Escape closes the
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.Support;
using System.Diagnostics;


namespace Cyrivik.Dropbox.Shared
{
	public class NewVersionAvailable : BaseRadForm
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set once by the constructor and passed unchanged as the command-line argument to the
		/// browser when the link is clicked.
		/// </summary>
		string releaseLink = "";

		protected override void Dispose(bool disposing)
		{
			// Disposes the container only when it was assigned, and only on an explicit Dispose,
			// not when called from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public NewVersionAvailable(string releaseLink, string releaseNotes)
		{
			// Must run first, since it creates radTextBox1, which the next line fills with the
			// notes.
			InitializeComponent();
			radTextBox1.Text = releaseNotes;
			this.releaseLink = releaseLink;
			this.Tag = "Version Check";
		}

		private void LinkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The browser path comes from the registry lookup in MyFunctions, which runs inside
			// the try with the start of the process, so a failed lookup or launch shows an error
			// and leaves the dialog open.
			try
			{
				string browserPath = MyFunctions.GetDefaultBrowserPath();
				System.Diagnostics.Process.Start(browserPath, releaseLink);
			}
			catch (Exception ex)
			{
				DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while opening the release link.", ex, this);
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Creates each control, sets its position and text, wires the link and button handlers,
		/// and adds the controls to the form; BeginInit and SuspendLayout hold back layout until
		/// all properties are set.
		/// </summary>
		private void InitializeComponent()
		{
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.LinkRegister = new System.Windows.Forms.LinkLabel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(4, 8);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(127, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "New update is available.";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(4, 52);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(81, 18);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "Release Notes";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(8, 80);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.RootElement.StretchVertically = true;
            this.radTextBox1.Size = new System.Drawing.Size(568, 164);
            this.radTextBox1.TabIndex = 2;
            this.radTextBox1.TabStop = false;
            // 
            // LinkRegister
            // 
            this.LinkRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LinkRegister.AutoSize = true;
            this.LinkRegister.Location = new System.Drawing.Point(4, 32);
            this.LinkRegister.Name = "LinkRegister";
            this.LinkRegister.Size = new System.Drawing.Size(130, 13);
            this.LinkRegister.TabIndex = 6;
            this.LinkRegister.TabStop = true;
            this.LinkRegister.Text = "Click here to download.";
            this.LinkRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LinkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkRegister_LinkClicked);
            // 
            // radButton1
            // 
            this.radButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton1.Location = new System.Drawing.Point(488, 256);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(86, 24);
            this.radButton1.TabIndex = 7;
            this.radButton1.Text = "OK";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // NewVersionAvailable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.radButton1;
            this.ClientSize = new System.Drawing.Size(580, 287);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.LinkRegister);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewVersionAvailable";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NewVersionAvailable";
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		
		private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
		private LinkLabel LinkRegister;
        private Telerik.WinControls.UI.RadButton radButton1;

        /// <summary>
        /// Closing needs no code here: the button's DialogResult ends a modal ShowDialog call,
        /// which then returns Cancel.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {

        }

	}
}
