/*
 * Constructs the themed base dialog and adds helpers that build the caption from Tag and place the
 * form in the middle of the primary screen.
 */
namespace Cyrivik.Dropbox.DialogBoxes
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base dialog form with title and centering helpers.
    /// </summary>
    public partial class DialogRadForm
    {
        public DialogRadForm()
        {
            InitializeComponent();
        }

        private void DialogRadForm_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Setup the Current Forms Title
        /// </summary>
        private void SetupFormTitle()
        {
            if (this.Tag != null)
            {
                // Tag is "Base Dialog" after designer setup, so the caption becomes that text
                // followed by a fixed separator and suffix.
                this.Text = this.Tag + " | Cyrivik LLC.";
            }
        }

        /// <summary>
        /// Paint current form to the Center Desktop Screen
        /// </summary>
        protected void CenterScreenMySelf()
        {
            int WidthScreen = Screen.PrimaryScreen.Bounds.Width;
            int HeightScreen = Screen.PrimaryScreen.Bounds.Height;

            int SpareWidth = WidthScreen - this.Width;
            int SpareHeight = HeightScreen - this.Height;

            // Halving the spare space centres the form: a 1920x1080 screen and a 640x480 form give
            // (640, 300).
            this.Location = new Point(SpareWidth / 2, SpareHeight / 2);
        }
    }
}
