/*
 * Takes the user name from BOGlobal.UserName, shown read-only, and passes it with the current, new
 * and retyped passwords to ChangePassword, which both checks the input and applies the change.
 * Success closes the window. A refusal shows the shared error message and leaves the fields as
 * typed, ready for another try.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Changes the logged-in user's password after the current password validates.
    /// </summary>
    public partial class frmUserPassword : Form
    {
        public frmUserPassword()
        {
            InitializeComponent();
        }

        private void frmUserPassword_Load(object sender, EventArgs e)
        {
            txtUserName.Text = BOGlobal.UserName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOMstrUsers boMain = new BOMstrUsers();
            BLMstrUsers blUsers = new BLMstrUsers();
            try
            {
                // The name comes from the read-only box, so the change applies to the globally set
                // user and never to a name typed here.
                boMain.Name = txtUserName.Text;
                boMain.UserPassword = txtPassword.Text;
                boMain.NewPassward = txtNewPassword.Text;
                boMain.ReTypePassward = txtRetype.Text;
                if (blUsers.ChangePassword(boMain))
                {
                    MessageBox.Show("Password changed", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show(BLMstrUsers.objErr.ErrorMessage, "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
