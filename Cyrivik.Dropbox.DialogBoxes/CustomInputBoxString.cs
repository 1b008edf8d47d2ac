/*
 * Builds a small modal prompt at run time on the themed base dialog, with a label, a text box
 * prefilled from the caller's value, and OK and Cancel buttons. After the modal form closes, the
 * text box contents are copied into the ref parameter before everything is disposed.
 */
namespace Cyrivik.Dropbox.DialogBoxes
{
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// This class show a Custom Input String Box
    /// </summary>
    public class CustomInputBoxString
    {
        /// <summary>
        /// Show a custom input string box
        /// </summary>
        /// <param name="title">Dialog Title</param>
        /// <param name="promptText">Dialog Prompt text</param>
        /// <param name="ParentForm">Parent form provider.</param>
        /// <param name="value">Response Value Container</param>
        /// <returns>Dialog Result</returns>
        public static DialogResult InputBox(string title, string promptText, Form ParentForm, ref string value)
        {
            using (DialogRadForm form = new DialogRadForm())
            using (RadLabel label = new RadLabel())
            using (RadTextBox textBox = new RadTextBox())
            {
                // The buttons sit outside the using blocks, and once added to the form's Controls
                // they are disposed along with the form.
                RadButton buttonOk = new RadButton();
                RadButton buttonCancel = new RadButton();

                label.Text = promptText;
                label.SetBounds(9, 20, 372, 13);
                label.AutoSize = true;

                textBox.Text = value;
                textBox.SetBounds(12, 36, 372, 20);
                textBox.Anchor = textBox.Anchor | AnchorStyles.Right;

                buttonOk.Text = "OK";
                buttonOk.DialogResult = DialogResult.OK;
                buttonOk.SetBounds(228, 80, 75, 23);
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                buttonCancel.Text = "Cancel";
                buttonCancel.DialogResult = DialogResult.Cancel;
                buttonCancel.SetBounds(309, 80, 75, 23);
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.Text = title;
                form.ClientSize = new System.Drawing.Size(396, 110);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                // Width is at least 300 and otherwise fits the auto-sized label: a label ending at
                // x=109 gives max(300, 119)=300. Shrinking from 396 to 300 moves the
                // right-anchored buttons 96 pixels left and narrows the text box by the same
                // amount.
                form.ClientSize = new System.Drawing.Size(System.Math.Max(300, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                DialogResult dialogResult = form.ShowDialog(ParentForm);
                // This runs for OK and Cancel alike, so edited text comes back even after Cancel.
                value = textBox.Text;

                return dialogResult;
            }
        }
    }
}
