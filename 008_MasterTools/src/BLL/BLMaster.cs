/*
 * Business rules for generic master records. Key numbering and merging are handed to DAMasterBasic
 * after argument checks, while status lists, enum lists, delete prompts and privilege checks are
 * worked out here. Apart from NextKeyNumber, each method reports failure through the static objErr
 * and returns null, false or a partly built string instead of throwing. That objErr is shared by
 * every BLMaster instance and by the static EnumToDataTable. A form can call DeleteConfirmation
 * repeatedly, since it advances a flag stored on the master object. The privilege overloads leave
 * a denial message in objErr only when access is refused.
 */
using System;
using System.Windows.Forms;
using DataAccess;
using MasterTools.BOL;
using MasterTools.DAL;
using System.Data;

namespace MasterTools.BLL
{
    /// <summary>
    /// Master application middle layer
    /// Business logic layer
    /// Cater business logic
    /// </summary>
    public class BLMaster
    {
        /// <summary>
        /// Because this is static, one error record serves every caller of the class, and a later
        /// failure overwrites an earlier one. Read it straight after the call that returned false
        /// or null.
        /// </summary>
        static public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Unlike the other methods there is no try block here, so any exception from the data
        /// layer reaches the caller instead of objErr.
        /// </summary>
        public long NextKeyNumber(MasterTools.BOL.BOMasterBasic boMain)
        {
            DAMasterBasic daMaster = new DAMasterBasic();

            return daMaster.NextKeyNumber(boMain);
        }

        /// <summary>
        /// Builds a fixed three-row table in the order Enabled, Disabled, Removed. On any exception
        /// objErr gets the message and null is returned.
        /// </summary>
        public DataTable ListMasterStatus()
        {
            DataRow objDR;
            DataTable dtDataTable = new DataTable();

            try
            {
                // The columns run number then name, the reverse of EnumToDataTable, so code that
                // reads columns by position must allow for the difference.
                dtDataTable.Columns.Add("NumberColumn", typeof(byte));
                dtDataTable.Columns.Add("NameColumn", typeof(string));

                objDR = dtDataTable.NewRow();
                // Each status is cast to byte to match the type of NumberColumn, and its name
                // comes from the enum's ToString.
                objDR["NumberColumn"] = (byte)MasterTools.BOL.eMasterStatus.Enabled;
                objDR["NameColumn"] = MasterTools.BOL.eMasterStatus.Enabled.ToString();
                dtDataTable.Rows.Add(objDR);

                objDR = dtDataTable.NewRow();
                objDR["NumberColumn"] = (byte)MasterTools.BOL.eMasterStatus.Disabled;
                objDR["NameColumn"] = MasterTools.BOL.eMasterStatus.Disabled.ToString();
                dtDataTable.Rows.Add(objDR);

                objDR = dtDataTable.NewRow();
                objDR["NumberColumn"] = (byte)MasterTools.BOL.eMasterStatus.Removed;
                objDR["NameColumn"] = MasterTools.BOL.eMasterStatus.Removed.ToString();
                dtDataTable.Rows.Add(objDR);

                return dtDataTable;
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "ListMasterStatus", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Merge two different master and all its dependabiity transation in Master Tranasction Table
        /// Transfer source master id instead of destination master
        /// Master creterion:
        /// 1. Source and destination master entries must be specified
        /// 2. Source and destination master entries must differ
        /// </summary>
        public bool MasterMerging(BOMasterBasic boMaster)
        {
            try
            {
                // The checks run in this order and stop at the first failure, each leaving its own
                // message in objErr. A zero MergeSource or MergeDestination counts as not
                // specified.
                if (string.IsNullOrEmpty(boMaster.MasterTableName))
                {
                    objErr.SetError(-1, "Master Merging", "Master table name not specified");
                    return false;
                }
                if (string.IsNullOrEmpty(boMaster.KeyField))
                {
                    objErr.SetError(-1, "Master Merging", "Master table key field name not specified");
                    return false;
                }
                if (boMaster.MergeSource == 0)
                {
                    objErr.SetError(-1, "Master Merging", "Source master entry not specified");
                    return false;
                }
                if (boMaster.MergeDestination == 0)
                {
                    objErr.SetError(-1, "Master Merging", "Destination master entry not specified");
                    return false;
                }
                // Example: MergeSource 12 and MergeDestination 12 pass both zero checks but fail
                // here, so the data layer is never called.
                if (boMaster.MergeSource == boMaster.MergeDestination)
                {
                    objErr.SetError(-1, "Master Merging", "Source and Destination master entries are same");
                    return false;
                }

                // This is reached only when all five checks pass, and the data layer's result is
                // returned unchanged.
                DAMasterBasic daMaster = new DAMasterBasic();

                return daMaster.MasterMerging(boMaster);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "MasterMerging", ex.Message);
                return false;
            }
        }//End of method MasterMerging
        
        /// <summary>
        /// Create delete confirmation and return question string
        /// </summary>
        public string DeleteConfirmation(MasterTools.BOL.BOMasterBasic boMain)
        {
            // The string starts empty, so a flag other than None or First, or an exception before
            // assignment, returns an empty string.
            string strDeleteConfirm = "";

            try
            {
                // The two-step prompt is kept on the object itself. A call with None returns the
                // general question and moves the flag to First. The next call returns the
                // irreversible-delete warning and moves the flag to Second. A third call finds
                // Second, matches neither branch and returns an empty string, leaving the flag at
                // Second.
                if (boMain.DelConfirmation == (int)BasicTools.BOL.eDelConfirmFlag.DelFlagNone)
                {
                    strDeleteConfirm = "Are you sure to delete the selected " + boMain.MasterCaption + "?";
                    boMain.DelConfirmation = (int)BasicTools.BOL.eDelConfirmFlag.DelFlagFirst;
                }
                else if (boMain.DelConfirmation == (int)BasicTools.BOL.eDelConfirmFlag.DelFlagFirst)
                {
                    strDeleteConfirm = "Deleting " + boMain.MasterCaption + " value will permanently remove it from database. You can not UNDO this action, sure to delete?";
                    boMain.DelConfirmation = (int)BasicTools.BOL.eDelConfirmFlag.DelFlagSecond;
                }
                return strDeleteConfirm;
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "DeleteConfirmation", ex.Message);
                return strDeleteConfirm;
            }
        }

        public static DataTable EnumToDataTable(Type enumType)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("NameColumn", typeof(string));
                // NumberColumn takes the enum's underlying type. A Type that is not an enum makes
                // GetUnderlyingType throw, and the catch turns that into a null result.
                dt.Columns.Add("NumberColumn", Enum.GetUnderlyingType(enumType));

                // The loop makes one row per name, in the order Enum.GetNames gives them, so two
                // names sharing one value each get a row. Underscores become spaces: a member
                // Sales_Return yields the name "Sales Return".
                foreach (string s in Enum.GetNames(enumType))
                    dt.Rows.Add(s.Replace('_', ' '), Enum.Parse(enumType, s));

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EnumToDataTable", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Function to check nad get user privilege
        /// </summary>
        public bool PrivilegeValidation(string strPrivilege, bool blnEditMode)
        {
            bool blnResult = false;

            try
            {
                // Edit mode requires the Edit privilege and any other mode requires View. The
                // check and its error handling happen in the other overload.
                if (blnEditMode)
                {
                    blnResult = PrivilegeValidation(strPrivilege, BasicTools.BOL.ePrivileges.Edit);
                }
                else
                {
                    blnResult = PrivilegeValidation(strPrivilege, BasicTools.BOL.ePrivileges.View);
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "PrivilegeValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Validate add/edit action of user privilege
        /// </summary>
        /// <param name="strUserPrivilege">User privilate value</param>
        /// <returns>true on success</returns>
        public bool PrivilegeValidation(string strUserPrivilege, BasicTools.BOL.ePrivileges ePrivilege)
        {
            bool blnResult = false;
            string strDeniedMessage = "";

            try
            {

                strDeniedMessage = "User privilege authentication failed";
                strDeniedMessage += "\nRequest your administrator to grant privileges";

                blnResult = BasicTools.BLL.BLUserPrivilege.PrivilegeValidation(strUserPrivilege, ePrivilege);
                // The denial is written into objErr before the result is tested and cleared on
                // success. So after this call objErr holds the message exactly when false is
                // returned. The enum member's name is appended to the source text.
                objErr.SetError(1, "User Privileges - " + ePrivilege, strDeniedMessage);

                if (blnResult)
                {
                    objErr.Clear();
                }
                return blnResult;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "PrivilegeValidation" + ePrivilege, ex.Message);
                return false;
            }
        }
    }//End of class BLMaster
}
