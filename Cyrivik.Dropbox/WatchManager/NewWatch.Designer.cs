namespace Cyrivik.Dropbox.WatchManager
{
    partial class NewWatch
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
            Telerik.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode2 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode3 = new Telerik.WinControls.UI.RadTreeNode();
            this.RadDockMain = new Telerik.WinControls.UI.Docking.RadDock();
            this.RadDockMain_WindowLocal = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.TreeViewLocal = new Telerik.WinControls.UI.RadTreeView();
            this.RadDockMain_MainContainer = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.documentTabStrip1 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.documentTabStrip2 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.RadDockMain_WindowRemote = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.TreeViewSpaces = new Telerik.WinControls.UI.RadTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).BeginInit();
            this.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadDockMain)).BeginInit();
            this.RadDockMain.SuspendLayout();
            this.RadDockMain_WindowLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewLocal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDockMain_MainContainer)).BeginInit();
            this.RadDockMain_MainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip1)).BeginInit();
            this.documentTabStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip2)).BeginInit();
            this.documentTabStrip2.SuspendLayout();
            this.RadDockMain_WindowRemote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewSpaces)).BeginInit();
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
            this.PanelContainer.Controls.Add(this.RadDockMain);
            // 
            // RadDockMain
            // 
            this.RadDockMain.ActiveWindow = this.RadDockMain_WindowLocal;
            this.RadDockMain.CausesValidation = false;
            this.RadDockMain.Controls.Add(this.RadDockMain_MainContainer);
            this.RadDockMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadDockMain.DocumentManager.DocumentInsertOrder = Telerik.WinControls.UI.Docking.DockWindowInsertOrder.InFront;
            this.RadDockMain.DocumentTabsVisible = false;
            this.RadDockMain.IsCleanUpTarget = true;
            this.RadDockMain.Location = new System.Drawing.Point(0, 0);
            this.RadDockMain.MainDocumentContainer = this.RadDockMain_MainContainer;
            this.RadDockMain.Name = "RadDockMain";
            this.RadDockMain.Padding = new System.Windows.Forms.Padding(5);
            this.RadDockMain.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.RadDockMain.RootElement.Padding = new System.Windows.Forms.Padding(5);
            this.RadDockMain.Size = new System.Drawing.Size(632, 356);
            this.RadDockMain.SplitterWidth = 4;
            this.RadDockMain.TabIndex = 0;
            this.RadDockMain.TabStop = false;
            // 
            // RadDockMain_WindowLocal
            // 
            this.RadDockMain_WindowLocal.Controls.Add(this.TreeViewLocal);
            this.RadDockMain_WindowLocal.Location = new System.Drawing.Point(6, 6);
            this.RadDockMain_WindowLocal.Name = "RadDockMain_WindowLocal";
            this.RadDockMain_WindowLocal.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.RadDockMain_WindowLocal.Size = new System.Drawing.Size(297, 334);
            this.RadDockMain_WindowLocal.Text = "Local Folders";
            // 
            // TreeViewLocal
            // 
            this.TreeViewLocal.AutoScroll = true;
            this.TreeViewLocal.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.TreeViewLocal.Cursor = System.Windows.Forms.Cursors.Default;
            this.TreeViewLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewLocal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TreeViewLocal.ForeColor = System.Drawing.Color.Black;
            this.TreeViewLocal.Location = new System.Drawing.Point(0, 0);
            this.TreeViewLocal.Name = "TreeViewLocal";
            this.TreeViewLocal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TreeViewLocal.ShowLines = true;
            this.TreeViewLocal.ShowNodeToolTips = true;
            this.TreeViewLocal.Size = new System.Drawing.Size(297, 334);
            this.TreeViewLocal.SpacingBetweenNodes = -1;
            this.TreeViewLocal.TabIndex = 1;
            this.TreeViewLocal.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.TreeViewLocal_SelectedNodeChanged);
            this.TreeViewLocal.NodesNeeded += new Telerik.WinControls.UI.NodesNeededEventHandler(this.TreeViewLocal_NodesNeeded);
            this.TreeViewLocal.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.TreeViewLocal_NodeFormatting);
            // 
            // RadDockMain_MainContainer
            // 
            this.RadDockMain_MainContainer.CausesValidation = false;
            this.RadDockMain_MainContainer.Controls.Add(this.documentTabStrip1);
            this.RadDockMain_MainContainer.Controls.Add(this.documentTabStrip2);
            this.RadDockMain_MainContainer.Location = new System.Drawing.Point(5, 5);
            this.RadDockMain_MainContainer.Name = "RadDockMain_MainContainer";
            this.RadDockMain_MainContainer.Padding = new System.Windows.Forms.Padding(5);
            this.RadDockMain_MainContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.RadDockMain_MainContainer.RootElement.Padding = new System.Windows.Forms.Padding(5);
            this.RadDockMain_MainContainer.Size = new System.Drawing.Size(622, 346);
            this.RadDockMain_MainContainer.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.RadDockMain_MainContainer.SplitterWidth = 4;
            this.RadDockMain_MainContainer.TabIndex = 0;
            this.RadDockMain_MainContainer.TabStop = false;
            // 
            // documentTabStrip1
            // 
            this.documentTabStrip1.CausesValidation = false;
            this.documentTabStrip1.Controls.Add(this.RadDockMain_WindowLocal);
            this.documentTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.documentTabStrip1.Name = "documentTabStrip1";
            this.documentTabStrip1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip1.SelectedIndex = 0;
            this.documentTabStrip1.Size = new System.Drawing.Size(309, 346);
            this.documentTabStrip1.TabIndex = 0;
            this.documentTabStrip1.TabStop = false;
            this.documentTabStrip1.TabStripVisible = false;
            // 
            // documentTabStrip2
            // 
            this.documentTabStrip2.Controls.Add(this.RadDockMain_WindowRemote);
            this.documentTabStrip2.Location = new System.Drawing.Point(313, 0);
            this.documentTabStrip2.Name = "documentTabStrip2";
            this.documentTabStrip2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip2.SelectedIndex = 0;
            this.documentTabStrip2.Size = new System.Drawing.Size(309, 346);
            this.documentTabStrip2.TabIndex = 1;
            this.documentTabStrip2.TabStop = false;
            this.documentTabStrip2.TabStripVisible = false;
            // 
            // RadDockMain_WindowRemote
            // 
            this.RadDockMain_WindowRemote.Controls.Add(this.TreeViewSpaces);
            this.RadDockMain_WindowRemote.Location = new System.Drawing.Point(6, 6);
            this.RadDockMain_WindowRemote.Name = "RadDockMain_WindowRemote";
            this.RadDockMain_WindowRemote.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.RadDockMain_WindowRemote.Size = new System.Drawing.Size(297, 334);
            this.RadDockMain_WindowRemote.Text = "Cyrivik Folders";
            // 
            // TreeViewSpaces
            // 
            this.TreeViewSpaces.AutoScroll = true;
            this.TreeViewSpaces.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.TreeViewSpaces.Cursor = System.Windows.Forms.Cursors.Default;
            this.TreeViewSpaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewSpaces.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TreeViewSpaces.ForeColor = System.Drawing.Color.Black;
            this.TreeViewSpaces.Location = new System.Drawing.Point(0, 0);
            this.TreeViewSpaces.Name = "TreeViewSpaces";
            radTreeNode1.Name = "Company";
            radTreeNode1.Tag = "Space_C";
            radTreeNode1.Text = "Company Space";
            radTreeNode2.Name = "My";
            radTreeNode2.Tag = "Space_M";
            radTreeNode2.Text = "My Space";
            radTreeNode3.Name = "Shared";
            radTreeNode3.Tag = "Space_S";
            radTreeNode3.Text = "Shared Space";
            this.TreeViewSpaces.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode1,
            radTreeNode2,
            radTreeNode3});
            this.TreeViewSpaces.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TreeViewSpaces.ShowLines = true;
            this.TreeViewSpaces.ShowNodeToolTips = true;
            this.TreeViewSpaces.Size = new System.Drawing.Size(297, 334);
            this.TreeViewSpaces.SpacingBetweenNodes = -1;
            this.TreeViewSpaces.TabIndex = 1;
            // 
            // NewWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.MyHeaderImage = global::Cyrivik.Dropbox.Properties.Resources.Sync_Add_01_32x3;
            this.MyHeaderText = "New Watch";
            this.Name = "NewWatch";
            this.RootElement.ApplyShapeToControl = true;
            this.Tag = "New Watch";
            this.Text = "Base Center Form | cloudfiles.example";
            this.Load += new System.EventHandler(this.NewWatch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelContainer)).EndInit();
            this.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadDockMain)).EndInit();
            this.RadDockMain.ResumeLayout(false);
            this.RadDockMain_WindowLocal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewLocal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDockMain_MainContainer)).EndInit();
            this.RadDockMain_MainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip1)).EndInit();
            this.documentTabStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip2)).EndInit();
            this.documentTabStrip2.ResumeLayout(false);
            this.RadDockMain_WindowRemote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewSpaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.Docking.RadDock RadDockMain;
        private Telerik.WinControls.UI.Docking.DocumentContainer RadDockMain_MainContainer;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        private Telerik.WinControls.UI.Docking.DocumentWindow RadDockMain_WindowLocal;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip2;
        private Telerik.WinControls.UI.Docking.DocumentWindow RadDockMain_WindowRemote;
        private Telerik.WinControls.UI.RadTreeView TreeViewLocal;
        private Telerik.WinControls.UI.RadTreeView TreeViewSpaces;
    }
}
