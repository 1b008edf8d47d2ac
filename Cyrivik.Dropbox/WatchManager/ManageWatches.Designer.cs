namespace Cyrivik.Dropbox.WatchManager
{
    partial class ManageWatches
    {
        // The control fields, components and Dispose are declared in ManageWatches.cs.

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelWatchList = new Telerik.WinControls.UI.RadPanel();
            this.ListOfWatches = new Telerik.WinControls.UI.RadListControl();
            this.PanelControls = new Telerik.WinControls.UI.RadPanel();
            this.PanelControls_Flow = new System.Windows.Forms.FlowLayoutPanel();
            this.ButtonWatchAdd = new Telerik.WinControls.UI.RadButton();
            this.ButtonWatchRemove = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).BeginInit();
            this.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelWatchList)).BeginInit();
            this.PanelWatchList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListOfWatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelControls)).BeginInit();
            this.PanelControls.SuspendLayout();
            this.PanelControls_Flow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonWatchAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonWatchRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonAccept
            // 
            this.ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ButtonAccept.Click += new System.EventHandler(this.ButtonAccept_Click);
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.PanelWatchList);
            this.PanelContainer.Controls.Add(this.PanelControls);
            // 
            // PanelWatchList
            // 
            this.PanelWatchList.Controls.Add(this.ListOfWatches);
            this.PanelWatchList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWatchList.Location = new System.Drawing.Point(0, 0);
            this.PanelWatchList.Name = "PanelWatchList";
            this.PanelWatchList.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWatchList.Size = new System.Drawing.Size(512, 356);
            this.PanelWatchList.TabIndex = 0;
            // 
            // ListOfWatches
            // 
            this.ListOfWatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListOfWatches.Location = new System.Drawing.Point(5, 5);
            this.ListOfWatches.Name = "ListOfWatches";
            this.ListOfWatches.Size = new System.Drawing.Size(502, 346);
            this.ListOfWatches.TabIndex = 0;
            // 
            // PanelControls
            // 
            this.PanelControls.Controls.Add(this.PanelControls_Flow);
            this.PanelControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelControls.Location = new System.Drawing.Point(512, 0);
            this.PanelControls.Name = "PanelControls";
            this.PanelControls.Size = new System.Drawing.Size(120, 356);
            this.PanelControls.TabIndex = 1;
            // 
            // PanelControls_Flow
            // 
            this.PanelControls_Flow.Controls.Add(this.ButtonWatchAdd);
            this.PanelControls_Flow.Controls.Add(this.ButtonWatchRemove);
            this.PanelControls_Flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelControls_Flow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelControls_Flow.Location = new System.Drawing.Point(0, 0);
            this.PanelControls_Flow.Name = "PanelControls_Flow";
            this.PanelControls_Flow.Padding = new System.Windows.Forms.Padding(5);
            this.PanelControls_Flow.Size = new System.Drawing.Size(120, 356);
            this.PanelControls_Flow.TabIndex = 0;
            this.PanelControls_Flow.WrapContents = false;
            // 
            // ButtonWatchAdd
            // 
            this.ButtonWatchAdd.Image = global::Cyrivik.Dropbox.Properties.Resources.Sync_01_24x24;
            this.ButtonWatchAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ButtonWatchAdd.Location = new System.Drawing.Point(8, 8);
            this.ButtonWatchAdd.Name = "ButtonWatchAdd";
            this.ButtonWatchAdd.Size = new System.Drawing.Size(100, 36);
            this.ButtonWatchAdd.TabIndex = 0;
            this.ButtonWatchAdd.Text = "Add";
            this.ButtonWatchAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonWatchAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonWatchAdd.Click += new System.EventHandler(this.ButtonWatchAdd_Click);
            // 
            // ButtonWatchRemove
            // 
            this.ButtonWatchRemove.Image = global::Cyrivik.Dropbox.Properties.Resources.Delete_01_24x24;
            this.ButtonWatchRemove.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ButtonWatchRemove.Location = new System.Drawing.Point(8, 50);
            this.ButtonWatchRemove.Name = "ButtonWatchRemove";
            this.ButtonWatchRemove.Size = new System.Drawing.Size(100, 36);
            this.ButtonWatchRemove.TabIndex = 1;
            this.ButtonWatchRemove.Text = "Remove";
            this.ButtonWatchRemove.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonWatchRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonWatchRemove.Click += new System.EventHandler(this.ButtonWatchRemove_Click);
            // 
            // ManageWatches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.MyHeaderImage = global::Cyrivik.Dropbox.Properties.Resources.Sync_01_24x24;
            this.MyHeaderText = "Manage Watches";
            this.Name = "ManageWatches";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Manage Watches";
            this.Text = "Manage Watches";
            this.Load += new System.EventHandler(this.ManageWatches_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).EndInit();
            this.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelWatchList)).EndInit();
            this.PanelWatchList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListOfWatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelControls)).EndInit();
            this.PanelControls.ResumeLayout(false);
            this.PanelControls_Flow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonWatchAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonWatchRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
