/*
 * Maps a dialog type to a themed RadMessageBox call with matching buttons and icon, either unowned
 * or owned by a given form. The public ShowDialog overloads switch on the type and hand off to
 * private per-type helpers. Only the question path returns the user's choice, and every other path
 * returns DialogResult.None. Text input goes through ShowInputStringDialog instead, which hands
 * off to CustomInputBoxString. No state is kept between calls.
 */
namespace Cyrivik.Dropbox.DialogBoxes
{
    using System;
    using System.Windows.Forms;

    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    /// <summary>
    /// This class rappresent the Dialog Box manager
    /// </summary>
    public class DialogManager
    {
        /// <summary>
        /// This Method init a new dialog box
        /// </summary>
        /// <param name="DialogType">DialogTypeEnum with required type name</param>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="SupportObject">Object For support data</param>
        /// <returns>DialogResult with the User Dialog Box Response if DialogType is Question</returns>
        public static DialogResult ShowDialog(DialogTypeEnum DialogType, string DialogTitle, string DialogMessage, object SupportObject)
        {
            // Stays None unless the question branch overwrites it, so callers only get a
            // meaningful answer for Question.
            DialogResult DialogResultValue = DialogResult.None;

            switch (DialogType)
            {
                case DialogTypeEnum.Information:
                    // Information and warning boxes offer only an OK button, so their results are
                    // not captured.
                    ShowInformationDialog(DialogTitle, DialogMessage);
                    break;

                case DialogTypeEnum.Warning:
                    ShowWarningDialog(DialogTitle, DialogMessage);
                    break;

                // SupportObject holds an Exception, or another object (such as a failed result's
                // message) whose text is shown as the exception's message.
                case DialogTypeEnum.Error:
                    ShowErrorDialog(DialogTitle, DialogMessage, SupportObject as Exception ?? new Exception(Convert.ToString(SupportObject)));
                    break;

                case DialogTypeEnum.Question:
                    DialogResultValue = ShowQuestionDialog(DialogTitle, DialogMessage);
                    break;
                // Input, or any value outside the enum, shows nothing and returns None; text
                // prompts must use ShowInputStringDialog.
                default:
                    break;
            }

            // For Information, Warning and Error this is still None even after the user has closed
            // the box.
            return DialogResultValue;
        }

        /// <summary>
        /// This Method init a new dialog box related to a specific Form
        /// </summary>
        /// <param name="DialogType">DialogTypeEnum with required type name</param>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="SupportObject">Object For support data</param>
        /// <param name="ParentForm">Parent form provider.</param>
        /// <returns>DialogResult with the User Dialog Box Response if DialogType is Question</returns>
        public static DialogResult ShowDialog(DialogTypeEnum DialogType, string DialogTitle, string DialogMessage, object SupportObject, Form ParentForm)
        {
            // Same dispatch as the overload above, but each helper passes ParentForm as the owner
            // so the box is tied to that window.
            DialogResult DialogResultValue = DialogResult.None;

            switch (DialogType)
            {
                case DialogTypeEnum.Information:
                    ShowInformationDialog(DialogTitle, DialogMessage, ParentForm);
                    break;

                case DialogTypeEnum.Warning:
                    ShowWarningDialog(DialogTitle, DialogMessage, ParentForm);
                    break;

                case DialogTypeEnum.Error:
                    // Same Exception requirement on SupportObject as the unowned overload, with
                    // the box owned by ParentForm.
                    ShowErrorDialog(DialogTitle, DialogMessage, SupportObject as Exception ?? new Exception(Convert.ToString(SupportObject)), ParentForm);
                    break;

                case DialogTypeEnum.Question:
                    // In this overload too, only the question branch overwrites the None default.
                    DialogResultValue = ShowQuestionDialog(DialogTitle, DialogMessage, ParentForm);
                    break;
                default:
                    break;
            }

            return DialogResultValue;
        }

        /// <summary>
        /// Show a information dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        private static void ShowInformationDialog(string DialogTitle, string DialogMessage)
        {
            // OK is the only button and the return value is discarded, so this helper just blocks
            // until the box is closed.
            RadMessageBox.Show(DialogMessage, DialogTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Show a information dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="ParentForm">Parent form provider.</param>
        private static void ShowInformationDialog(string DialogTitle, string DialogMessage, Form ParentForm)
        {
            // The owner overload of RadMessageBox.Show takes ParentForm first, and the other
            // arguments match the unowned version.
            RadMessageBox.Show(ParentForm, DialogMessage, DialogTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Show a Warning dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        private static void ShowWarningDialog(string DialogTitle, string DialogMessage)
        {
            // The Exclamation icon is all that separates a warning from the information box, and
            // the buttons stay OK only.
            RadMessageBox.Show(DialogMessage, DialogTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
        }

        /// <summary>
        /// Show a Warning dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="ParentForm">Parent form provider.</param>
        private static void ShowWarningDialog(string DialogTitle, string DialogMessage, Form ParentForm)
        {
            RadMessageBox.Show(ParentForm, DialogMessage, DialogTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
        }

        /// <summary>
        /// Show a Error dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="TheException">Catched Exception</param>
        private static void ShowErrorDialog(string DialogTitle, string DialogMessage, Exception TheException)
        {
            // Format example: message "Upload failed" and exception message "Timeout" produce
            // "Upload failed", a newline, "Message:", a newline, then "Timeout", because index 1
            // is reused for both line breaks. Only the exception's Message is shown, not its type
            // or stack trace.
            RadMessageBox.Show(string.Format("{0}{1}Message:{1}{2}", DialogMessage, Environment.NewLine, TheException.Message), DialogTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        /// <summary>
        /// Show a Error dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="TheException">Catched Exception</param>
        /// <param name="ParentForm">Parent form provider.</param>
        private static void ShowErrorDialog(string DialogTitle, string DialogMessage, Exception TheException, Form ParentForm)
        {
            // Same text layout as the unowned error box, shown with ParentForm as owner.
            RadMessageBox.Show(ParentForm, string.Format("{0}{1}Message:{1}{2}", DialogMessage, Environment.NewLine, TheException.Message), DialogTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        /// <summary>
        /// Show a Question dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <returns>DialogResult with user response</returns>
        private static DialogResult ShowQuestionDialog(string DialogTitle, string DialogMessage)
        {
            // Returns the button the user picked, and ShowDialog passes it straight back to its
            // caller.
            return RadMessageBox.Show(DialogMessage, DialogTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
        }

        /// <summary>
        /// Show a Question dialog with Telerik RadMessageBox
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="ParentForm">Parent form provider.</param>
        /// <returns>DialogResult with user response</returns>
        private static DialogResult ShowQuestionDialog(string DialogTitle, string DialogMessage, Form ParentForm)
        {
            // Owned variant, and its result flows back through the ParentForm overload of
            // ShowDialog.
            return RadMessageBox.Show(ParentForm, DialogMessage, DialogTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
        }

        /// <summary>
        /// Show a input String Dialog box
        /// </summary>
        /// <param name="DialogTitle">String with the dialog box title</param>
        /// <param name="DialogMessage">String with the dialog box message</param>
        /// <param name="ResponseValue">reference to target string value</param>
        /// <param name="ParentForm">Parent form provider.</param>
        /// <returns>DialogResult with user response</returns>
        public static DialogResult ShowInputStringDialog(string DialogTitle, string DialogMessage, ref string ResponseValue, Form ParentForm)
        {
            // ResponseValue is passed by ref to the input box, which overwrites it with the text
            // box contents whether the user pressed OK or Cancel, so check the result before using
            // the value.
            return CustomInputBoxString.InputBox(DialogTitle, DialogMessage, ParentForm, ref ResponseValue);
        }
    }
}
