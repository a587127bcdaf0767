/*
 * Modal dialog for setting a new password. The caller sets userName, shows the form, and reads
 * password when the result is DialogResult.OK. The click handler first rejects an empty entry,
 * then checks userName with the typed text through LoginService001. Only a result of 1 stores the
 * text in password and closes the dialog with OK. Any other result shows a message and leaves the
 * dialog open. Cancel closes the dialog through the designer's cancel button without touching
 * password.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.AllReceiptsFn.Properties;
// The cloud library of 008, under the name this view gives it.
using MivaDexCloudClassLibrary_PSA = FenraLor;

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    public partial class ChangePasswordView : Form
    {
        #region member variables
        //user name
        private string _userName;
        //password
        private string _password;
        #endregion

        #region public Attributes
        /// <summary>
        /// Must be set before the change button is clicked, because the login check sends it.
        /// </summary>
        public string userName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }
        /// <summary>
        /// Assigned only after a successful check, so it keeps its earlier value when the dialog is
        /// cancelled.
        /// </summary>
        public string password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }
        #endregion

        /// <summary>
        /// One instance per dialog, reused on every click.
        /// </summary>
        private MivaDexCloudClassLibrary_PSA.Function SCSFunction = new MivaDexCloudClassLibrary_PSA.Function();

        #region constructer
        public ChangePasswordView()
        {
            //set [ChangePasswordView] forms
            this.InitializeComponent();
            //set [ChangePasswordView] title ICON
            this.Icon = Resources.AppIcon;
        }
        #endregion

        #region Form button EventHandlers
        /// <summary>
        /// button【Change_Password】 event Handler 
        /// </summary>
        private void button_ChangePassword_Click(object sender, EventArgs e)
        {
            #region Form Validation
            //Verify that the new password is empty
            if (this.textBox_NewPassword.Text.ToString().Equals(""))
            {
                //Display "new password is empty. Check your input."  massage
                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                    Resources.String_EmptyPassword, 
                    Resources.String_ChangeThePassword, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                // Returning here keeps the dialog open for another try.
                return;
            }
            #endregion

            #region Authentication Information Check
            // Any return value other than 1 counts as a failure; for example, 0 and -1 both lead
            // to the error message below.
            int loginCode = SCSFunction.LoginService001(this.userName, this.textBox_NewPassword.Text);
            if (loginCode != 1)
            {
                //"New password, you may have mistyped. Check your input." display message 
                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                    Resources.String_NewPaswordIncorrect,
                    Resources.String_ChangeThePassword, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                return;
            }
            else if (loginCode == 1)
            {
                //"Password change Successful. " display message
                MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                    Resources.String_ChangePasswordSuccess,
                    Resources.String_ChangeThePassword, 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                //set target password
                this.password = this.textBox_NewPassword.Text;

                // Setting DialogResult to OK is what tells a ShowDialog caller that password now
                // holds the new text.
                DialogResult = DialogResult.OK;
                Close();
            }
            #endregion
        }
        #endregion
    }
}
