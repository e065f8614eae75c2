/*
 * Shows a message form whose caller sets MessageNumber, MessageIcon, MessCaption and CheckBox
 * before the form loads. The Load handler then copies those stored values onto the icon, title,
 * label and checkbox. Toggling the checkbox writes its state back into bCheckBox and the shared
 * CommonConstants overlap flags, and the OK button closes the form.
 */
using System.Windows.Forms;
namespace ClassList
{
    public partial class MesgBox : Form
    {
        public MesgBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the icon, caption, message and check state
        /// </summary>
        private void MesgBox_Load(object sender, System.EventArgs e)
        {
            // The fields are read only on Load, so setting the properties after the form is shown
            // does not change the controls.
            LoadIcon(iIcon);
            ShowCaption(sCaption);
            ShowMessageFromMessageNumber(iMsgno);
            // Setting Checked to true on the unchecked box raises CheckedChanged, so a preset true
            // also updates the CommonConstants flags.
            ShowChkboxCheckedorUncheck(bCheckBox);
        }

        /// <summary>
        /// Writes the check state to the common constants
        /// </summary>
        private void ChbMesgBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbMesgBox.Checked)
            {
                bCheckBox = true;
                CommonConstants.IsOverlappingChecked = true;
                CommonConstants.ShowOverlappingErrorMessage = false;
            }
            else
            {
                // Unchecking does not set ShowOverlappingErrorMessage back to true, so that flag
                // stays false once the box has been checked.
                bCheckBox = false;
                CommonConstants.IsOverlappingChecked = false;
            }

        }

        /// <summary>
        /// Closes the form
        /// </summary>
        private void btMesgBoxOk_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void lbMesgBoxShowMessage_Click(object sender, System.EventArgs e)
        {

        }

        private void pbMesgBoxIcon_Click(object sender, System.EventArgs e)
        {

        }

    }
}
