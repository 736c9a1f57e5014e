/*
 * Runs a login dialog, and the caller reads DialogResult and boUser after it closes. Load clears
 * boUser and, in key mode, hides the name row and relabels the password box, so KeyLogin must be
 * set before the form loads. Each press of Login builds a fresh object and checks either the key
 * alone or the name and password.
 */
using System;
using System.Windows.Forms;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Login window: user name and password, or the authentication key alone when KeyLogin is
    /// set. A refused login stays open for another try; boUser holds the user once accepted and
    /// stays null when cancelled.
    /// </summary>
    public partial class frmUserLoginBasic : Form
    {
        public BOMstrUsers boUser;
        public bool KeyLogin { get; set; }

        public frmUserLoginBasic()
        {
            InitializeComponent();
        }

        private void frmUserLoginBasic_Load(object sender, EventArgs e)
        {
            try
            {
                boUser = null;
                if (KeyLogin)
                {
                    lblUserName.Visible = false;
                    txtUserName.Visible = false;
                    lblPassword.Text = "Key";
                }
                this.Text = string.IsNullOrEmpty(BOConfigProduct.ProductName) ? "User Login" : BOConfigProduct.ProductName + " : User Login";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            bool blnValid = false;
            BOMstrUsers boLogin = new BOMstrUsers();
            BLMstrUsers blUsers = new BLMstrUsers();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (KeyLogin)
                {
                    boLogin.KeyAuthentication = txtPassword.Text;
                    // Only the key is sent in this mode, and the hidden name box is ignored.
                    blnValid = blUsers.AuthenticateLoginUser(boLogin);
                }
                else
                {
                    boLogin.Name = txtUserName.Text.Trim();
                    boLogin.UserPassword = txtPassword.Text;
                    blnValid = blUsers.ValidateLoginUser(boLogin);
                }

                if (blnValid)
                {
                    boUser = boLogin;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // A refusal shows the reason in the red label and clears only the password, so
                    // the name stays filled in for the next try.
                    lblMessage.Text = BLMstrUsers.objErr.ErrorMessage;
                    txtPassword.Text = "";
                    txtPassword.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is restored in finally so that an exception during validation does
                // not leave the wait cursor showing.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the caller gets a Cancel result along with
            // the null user.
            boUser = null;
            this.Close();
        }
    }
}
