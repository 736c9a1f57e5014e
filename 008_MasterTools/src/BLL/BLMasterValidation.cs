/*
 * Validation gates that run before master records are saved or deleted. Required-field checks are
 * made here, while duplicate and delete-dependency checks go to DAMasterValidation. Each method
 * returns true or false and explains a false through the static objErr. When a data-layer check
 * fails, that field is replaced by the data layer's own error object, so later errors from any
 * instance are written into that object. DeleteValidation chains the Delete privilege check, edit
 * mode, a nonzero key and the data-layer check in that order, stopping at the first failure.
 */
using System;
using MasterTools.BOL;
using MasterTools.DAL;
using BasicTools.BLL;
using BasicTools.BOL;

namespace MasterTools.BLL
{
    public class BLMasterValidation
    {
        static public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public bool SaveValidate(BOMasterBasic boMstr)
        {
            try
            {
                if (string.IsNullOrEmpty(boMstr.Name))
                {
                    // Error number 2 marks a blank name. The detail overload reuses it and adds 4
                    // for a blank code, so the two cases carry distinct numbers.
                    objErr.SetError(2, "SaveValidate", "Name field can not be blank");
                    return false;
                }

                // Only the error number is reset here, not the rest of objErr, so callers judge
                // success by the return value or ErrorNumber.
                objErr.ErrorNumber = 0;
                return true;
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveValidate", ex.Message);
                return false;
            }
        }
        
        public bool SaveValidate(BOMasterDetail boMstr)
        {
            try
            {
                if (string.IsNullOrEmpty(boMstr.Name))
                {
                    objErr.SetError(2, "SaveValidate", "Name field can not be blank");
                    return false;
                }

                // Code is required only when the detail declares a CodeField. With CodeField set
                // and Code empty, the save fails with error 4. With no CodeField, Code is not
                // checked at all.
                if (!string.IsNullOrEmpty(boMstr.CodeField) && string.IsNullOrEmpty(boMstr.Code))
                {
                    objErr.SetError(4, "SaveValidate", "Code field can not be blank");
                    return false;
                }

                objErr.ErrorNumber = 0;
                return true;
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveValidate", ex.Message);
                return false;
            }
        }

        public bool CheckValuesDuplication(BOMasterBasic boMstrValid)
        {
            DAMasterValidation dalMstrValid = new DAMasterValidation();
            try
            {
                // A true from the data layer counts as passing. On false, its error object is
                // taken over so the caller sees the data layer's own number and message.
                if (dalMstrValid.CheckValuesDuplication(boMstrValid))
                {
                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    // This replaces the static reference itself, not just its contents, so the
                    // object created in the field initialiser stops being used.
                    objErr = dalMstrValid.objErr;
                    return false;
                }
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckValuesDuplication", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This follows the same flow as the BOMasterBasic overload, routed to the data layer's
        /// detail overload.
        /// </summary>
        public bool CheckValuesDuplication(BOMasterDetail boMstrValid)
        {
            DAMasterValidation dalMstrValid = new DAMasterValidation();
            try
            {
                if (dalMstrValid.CheckValuesDuplication(boMstrValid))
                {
                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    objErr = dalMstrValid.objErr;
                    return false;
                }
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckValuesDuplication", ex.Message);
                return false;
            }
        }

        public bool DeleteValidation(BOMasterBasic boMstr)
        {
            bool blnPrivilegeValidation = false;
            MasterTools.DAL.DAMasterValidation daMstrValidation = new DAMasterValidation();

            try
            {
                // Privilege comes first, so a user without Delete rights gets the privilege
                // message rather than an edit-mode or key message. PrivilegeValidation has already
                // filled objErr.
                blnPrivilegeValidation = PrivilegeValidation(boMstr.PrivilegeValue);

                if (!blnPrivilegeValidation)
                {
                    return false;
                }

                if (!boMstr.EditMode)
                {
                    objErr.SetError(1, "MasterTools.BLL.BLMasterValidation : DeleteValidation", boMstr.MasterCaption + " not in edit mode.\nPlease find one desired " + boMstr.MasterCaption + " to delete.");
                    return false;
                }

                // A zero Number means no record is loaded, and it is rejected before any database
                // access.
                if (boMstr.Number == 0)
                {
                    objErr.SetError(1, "MasterTools.BLL.BLMasterValidation : DeleteValidation", "Key field value is zero, please find to delete the " + boMstr.MasterCaption);
                    return false;
                }

                // The data layer decides last whether the record may go, and its error object
                // replaces objErr on refusal.
                if (!daMstrValidation.DeleteValidation(boMstr))
                {
                    objErr = daMstrValidation.objErr;
                    return false;
                }

                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "MasterTools.BLL.BLMasterValidation : DeleteValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This resembles DeleteValidation but skips the privilege check.
        /// </summary>
        public bool DeleteConfirmation(BOMasterBasic boMstr)
        {
            DAMasterValidation daMstrValidation = new DAMasterValidation();

            try
            {
                if (!boMstr.EditMode)
                {
                    objErr.SetError(1, "MasterTools.BLL.BLMasterValidation : DeleteConfirmation", boMstr.MasterCaption + " not in edit mode.\nPlease find one desired " + boMstr.MasterCaption + " to delete.");
                    return false;
                }

                // This tests DelConfirmation rather than Number for zero, reusing the zero-key
                // message.
                if (boMstr.DelConfirmation == 0)
                {
                    objErr.SetError(1, "MasterTools.BLL.BLMasterValidation : DeleteConfirmation", "Key field value is zero, please find to delete the " + boMstr.MasterCaption);
                    return false;
                }

                if (!daMstrValidation.DeleteValidation(boMstr))
                {
                    objErr = daMstrValidation.objErr;
                    return false;
                }

                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "MasterTools.BLL.BLMasterValidation : DeleteConfirmation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Validate delete/remove action of user privilege
        /// </summary>
        /// <param name="strUserPrivilege">User privilate value</param>
        /// <returns>true on success</returns>
        public bool PrivilegeValidation(string strUserPrivilege)
        {
            bool blnResult = false;
            string strTemp = "";

            try
            {

                strTemp = "User privilege authentication failed";
                strTemp += "\nRequest your administrator to grant privileges";

                blnResult = BasicTools.BLL.BLUserPrivilege.PrivilegeValidation(strUserPrivilege, ePrivileges.Delete);
                // This uses the same set-then-clear pattern as BLMaster: the denial is always
                // written and cleared only when the Delete privilege is granted.
                objErr.SetError(1, "User Privileges - Delete", strTemp);

                if (blnResult)
                {
                    objErr.Clear();
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "PrivilegeValidation - Delete", ex.Message);
                return false;
            }
        }
    }//End of class BLMasterValidation
}
