/*
 * Shows the session's current watches in a list, lets the user add one through a NewWatch dialog
 * or remove the selected one after a confirmation, and saves the whole list on accept. On load,
 * each WatchSetEntity in SessionLifetimeStuff.CurrentWatchSet becomes a list item. Adding and
 * removing change only the list. Nothing is stored until ButtonAccept_Click hands every list item
 * to MyFunctions.SaveWatchesInformation. Each button handler catches any exception and reports it
 * through DialogManager, so a failure never closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.Support;
using Cyrivik.Dropbox.Properties;
using Telerik.WinControls.UI;


namespace Cyrivik.Dropbox.WatchManager
{
    public sealed partial class ManageWatches : BaseRadCenterForm
    {
        private RadPanel PanelWatchList;
        private RadPanel PanelControls;
        private FlowLayoutPanel PanelControls_Flow;
        private RadButton ButtonWatchAdd;
        private RadButton ButtonWatchRemove;
        private RadListControl ListOfWatches;
        private System.ComponentModel.IContainer components = null;

        public ManageWatches()
        {
            InitializeComponent();
        }

        private void ManageWatches_Load(object sender, EventArgs e)
        {
            LoadCurrentWatchesIntoList();
        }

        #region Private Methods
        private void LoadCurrentWatchesIntoList()
        {
            try
            {
                // The null check comes first so that Count is never read on a null set; a missing
                // or empty set leaves the list empty without an error.
                if (SessionLifetimeStuff.CurrentWatchSet == null)                       { return;    }
                if (SessionLifetimeStuff.CurrentWatchSet.Count <= 0)   { return;    }


                foreach(WatchSetEntity watchEntity in SessionLifetimeStuff.CurrentWatchSet)
                {
                    // The item carries all four entity fields: the Cyrivik path as Text, the local
                    // path as DescriptionText, the OID as Value and the folder ID as Tag.
                    ListOfWatches.Items.Add(new DescriptionTextListDataItem
                    {
                        Image           = Resources.Sync_01_24x24,
                        Text            = watchEntity.CyrivikFolderPath,
                        DescriptionText = watchEntity.LocalFolderPath,
                        Value           = watchEntity.OID,
                        Tag             = watchEntity.CyrivikFolderID
                    });
                }
            }
            catch(Exception caughtException)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while loading watches.", caughtException, this);
            }
        }

        private void AddWatchSet()
        {
            using (NewWatch newWatchForm = new NewWatch())
            {
                newWatchForm.ShowDialog(this);

                // Only a non-null NewWatchSet is added, and it is read before the using block
                // disposes the form.
                if (newWatchForm.NewWatchSet != null) { ListOfWatches.Items.Add(newWatchForm.NewWatchSet); }
            }
        }

        private void RemoveWatchSet()
        {
            // With nothing selected, no prompt is shown; any answer other than Yes keeps the item.
            if(ListOfWatches.SelectedItem == null)                                                                                                                              { return; }
            if (DialogManager.ShowDialog(DialogTypeEnum.Question, "Dropbox", "Are you sure you want to remove this watch?", null, this) != DialogResult.Yes)  { return; }

            ListOfWatches.Items.Remove(ListOfWatches.SelectedItem);
        }
        #endregion

        #region Button Events
        private void ButtonWatchAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddWatchSet();
            }
            catch (Exception caughtException)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while adding a watch.", caughtException, this);
            }
        }

        private void ButtonWatchRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveWatchSet();
            }
            catch (Exception caughtException)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while removing a watch.", caughtException, this);
            }
        }

        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // If saving throws, the form stays open, its list keeps the user's edits and
                // DialogResult is not set to OK.
                MyFunctions.SaveWatchesInformation(ListOfWatches.Items);

                this.DialogResult   = DialogResult.OK;
                this.Close();
            }
            catch (Exception caughtException)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while saving watches.", caughtException, this);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer; the base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
