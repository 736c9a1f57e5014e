/*
 * Business layer for user accounts: saving, password changes, login validation and authentication,
 * lookups, deletion and user-location links, each delegated to DAMstrUsers. Guard checks run first
 * and write an error code into the inherited objErr (1 or 2 for blank login fields, 3 for
 * mismatched passwords), and only passing input reaches the data layer, after which several
 * methods copy the static DAMaster.objErr back. ChangePassword reuses ValidateLoginUser to check
 * the current password before writing the new one. Failure handling varies: most methods map
 * exceptions to error -1 and return false or null, the list methods without try/catch let
 * exceptions through, and the location methods swallow them silently.
 */
#region NameSpaces

using System;
using System.Data;
using GeneralTools.BOL;
using GeneralTools.DAL;
using GeneralTools.UIL;
using MasterTools.BLL;
using MasterTools.DAL;

#endregion

namespace GeneralTools.BLL
{
    public class BLMstrUsers : BLMasterGroup
    {
        // Holds an instance of DAMstrUsers data-access-layer
        private DAMstrUsers daMain = new DAMstrUsers();

        #region //MasterGroup Implementation

        #region SaveDetails
        public bool SaveDetails(BOMstrUsers boMain)
        {
            bool blnReturn = false;
            try
            {
                // A rejected record skips the data layer and returns false, leaving the validation
                // error in objErr.
                if (SaveValidation(boMain))
                {
                    blnReturn = daMain.SaveDetails(boMain);
                    objErr = DAMaster.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, no method name is recorded in the error.
                objErr.SetError(-1, "", ex.Message);
                return false;
            }
        }
        #endregion

        #region ChangePassword
        /// <summary>
        /// The checks run in order and stop at the first failure: blank current password, blank new
        /// password, blank retype, then mismatch. The three blank checks only set ErrorMessage and
        /// leave the error number as it was, while a mismatch sets number 3; for example, new 'b'
        /// with retype 'c' gives error 3 and returns false.
        /// </summary>
        public bool ChangePassword(BOMstrUsers boMain)
        {
            bool blnReturn = false;
            bool blnValidPassword = false;
            BOMstrUsers boLogin = new BOMstrUsers();
            try
            {
                // Check if all field's containers are loaded
                if (string.IsNullOrEmpty(boMain.UserPassword))
                    objErr.ErrorMessage = "Password can not be blank";
                else if (string.IsNullOrEmpty(boMain.NewPassward))
                    objErr.ErrorMessage = "New " + "Password can not be blank";
                else if (string.IsNullOrEmpty(boMain.ReTypePassward))
                    objErr.ErrorMessage = "Retype " + "Password can not be blank";
                else if (boMain.NewPassward != boMain.ReTypePassward)
                    objErr.SetError(3, "SaveValidation", "Password and re-entered pasword not matching");
                // Before changing password ensure the user's description is valid
                // by comparing the Name and Password
                else
                {
                    // The current password in UserPassword is checked against the stored login
                    // before anything changes; a wrong one returns false with the error from
                    // ValidateLoginUser.
                    blnValidPassword = ValidateLoginUser(boMain);
                    if (blnValidPassword)
                    {
                        // Overwrites the caller's object, so from here on UserPassword holds the
                        // new password even if the data layer update then fails.
                        boMain.UserPassword = boMain.NewPassward;
                        // objErr is not refreshed from DAMaster here, so a failed update leaves
                        // the error state from the login check.
                        blnReturn = daMain.ChangePassword(boMain);
                    }
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "", ex.Message);
                return false;
            }
        }
        #endregion

        #region ShowUserLogin
        public BOMstrUsers ShowUserLogin()
        {
            BOMstrUsers boReturn;
            frmUserLoginBasic frmUserLogin = new frmUserLoginBasic();
            try
            {
                // Blocks until the modal login form closes; its boUser is read afterwards, so the
                // form must not be disposed before that read.
                frmUserLogin.ShowDialog();

                boReturn = frmUserLogin.boUser;
                frmUserLogin.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return boReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowUserLogin", ex.Message);
                return null;
            }
        }
        #endregion

        #region ValidateLoginUser
        /// <summary>
        /// A blank name gives error 1 and a blank password gives error 2, both marking the record
        /// invalid without a database call. Only when both are present does the data layer decide,
        /// and its error state is copied back. ChangePassword depends on this method for its
        /// current-password check.
        /// </summary>
        public bool ValidateLoginUser(BOMstrUsers boLogin)
        {
            bool blnReturn = false;
            DAMstrUsers daLogin = new DAMstrUsers();
            try
            {
                // Check if all field's containers are loaded
                if (string.IsNullOrEmpty((boLogin).Name))
                {
                    boLogin.Validity = false;
                    objErr.SetError(1, "ValidateLoginUser", "User Name can not be blank");
                }
                else if (string.IsNullOrEmpty(boLogin.UserPassword))
                {
                    boLogin.Validity = false;
                    objErr.SetError(2, "ValidateLoginUser", "Password can not be blank");
                }
                else
                {
                    blnReturn = daLogin.ValidateLoginUser(boLogin);
                    objErr = DAMaster.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ValidateLoginUser", ex.Message);
                return false;
            }
        }
        #endregion

        #region  AuthenticateLoginUser
        /// <summary>
        /// Follows the same pattern as ValidateLoginUser but is keyed on KeyAuthentication alone: a
        /// blank key sets Validity false with error 1; otherwise the data layer decides.
        /// </summary>
        public bool AuthenticateLoginUser(BOMstrUsers boLogin)
        {
            bool blnReturn = false;
            DAMstrUsers daLogin = new DAMstrUsers();

            try
            {
                // Check if all field's containers are loaded
                if (string.IsNullOrEmpty(boLogin.KeyAuthentication))
                {
                    boLogin.Validity = false;
                    objErr.SetError(1, "AuthenticateLoginUser", "Authentication Key can not be blank");
                }
                else
                {
                    blnReturn = daLogin.AuthenticateLoginUser(boLogin);
                    objErr = DAMaster.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "AuthenticateLoginUser", ex.Message);
                return false;
            }
        }
        #endregion

        #region FindDetails
        public BOMstrUsers FindDetails(long lngItemNumber)
        {
            BOMstrUsers boReturn = new BOMstrUsers();
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                boReturn = daMain.FindDetails(lngItemNumber);
                objErr = DAMaster.objErr;
                return boReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region ListDetails
        /// <summary>
        /// There is no try/catch and no objErr update here or in ListNonAdministrators, so
        /// exceptions go straight to the caller.
        /// </summary>
        public DataTable ListDetailsTable()
        {
            DataTable dtReturn;
            DAMstrUsers daMain = new DAMstrUsers();

            dtReturn = daMain.ListDetailsTable();

            return dtReturn;
        }
        #endregion

        #region  ListNonAdministrators
        public DataTable ListNonAdministrators()
        {
            DataTable dtReturn;
            DAMstrUsers daMain = new DAMstrUsers();

            dtReturn = daMain.ListNonAdministrators();
            return dtReturn;
        }
        #endregion

        #region  ListUserwithLevel
        /// <summary>
        /// This method and the two lookups below return null on failure and do not copy
        /// DAMaster.objErr on success, so objErr changes only when an exception is caught.
        /// </summary>
        public DataTable ListUserWithLevels()
        {
            DataTable dtReturn = new DataTable();
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                dtReturn = daMain.ListUserWithLevels();
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListUserWithLevels", ex.Message);
                return null;
            }
        }


        #region  ListUserLevels 
        public DataTable ListUserLevels()
        {
            DataTable dtReturn = new DataTable();
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                dtReturn = daMain.ListUserLevels();
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrUsers:ListUserLevels", ex.Message);
                return null;
            }
        }
        #endregion

        #region  ListUserName 
        public DataTable ListUserName(int intUserLevel)
        {
            DataTable dtReturn = new DataTable();
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                dtReturn = daMain.ListUserName(intUserLevel);
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrUsers:ListUserName", ex.Message);
                return null;
            }
        }
        #endregion



        #endregion

        #region DeleteDetails
        public bool DeleteDetails(BOMstrUsers boMain)
        {
            bool blnReturn = false;
            DAMstrUsers daMain = new DAMstrUsers();
            BLMasterValidation blMain = new BLMasterValidation();
            try
            {
                if (blMain.DeleteValidation(boMain))
                {
                    // Deletion is by the Number key only, and happens only after
                    // BLMasterValidation.DeleteValidation approves the record.
                    blnReturn = daMain.DeleteDetails(boMain.Number);
                    objErr = DAMaster.objErr;
                }
                else
                {
                    objErr = BLMasterValidation.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region PrivateFunctions
        #region SaveValidation
        /// <summary>
        /// SaveValidation Private Function Validates if the input value is valid or invalid.
        /// </summary>
        /// <returns>
        /// Returns True If the value is valid.
        ///         False If the value is invalid.
        /// </returns>
        private bool SaveValidation(BOMstrUsers boMain)
        {
            bool blnReturn = false;
            BLMasterValidation blMain = new BLMasterValidation();
            try
            {
                // The password and the retyped password must match before the shared validation
                // runs; a mismatch returns error 3 at once. Two null values compare equal here, so
                // this check alone does not reject missing passwords.
                if (boMain.UserPassword != boMain.ReTypePassward)
                {
                    objErr.SetError(3, "SaveValidation", "Password and re-entered pasword not matching");
                    return false;
                }
                blnReturn = blMain.SaveValidate(boMain);
                // Unlike the user levels version, the validation error state is copied whether
                // validation passed or failed.
                objErr = BLMasterValidation.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveValidation", ex.Message);
                return false;
            }

        }
        #endregion

        #endregion




        /// <summary>
        /// The location methods delegate without touching objErr and turn any exception into false,
        /// so a failure leaves no error record.
        /// </summary>
        public bool SaveUserLocation(BOUserLocation boMain)
        {
            bool blnReturn = false;
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                blnReturn = daMain.SaveUserLocation(boMain);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public int SelectUserLocation(long lngUserNumber)
        {
            int lngReturn = 0;
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                lngReturn = daMain.SelectUserLocation(lngUserNumber);
                return lngReturn;
            }
            catch (Exception)
            {
                // A failure also yields 0, which callers cannot tell apart from a 0 returned by
                // the data layer.
                return 0;
            }

        }

        public bool DeleteUserLocation(BOUserLocation boMain)
        {
            bool blnReturn = false;
            DAMstrUsers daMain = new DAMstrUsers();
            try
            {
                blnReturn = daMain.DeleteUserLocation(boMain);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }

        }






        #endregion
    }
}
