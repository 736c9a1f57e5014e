/*
 * Reads and writes each member's extra details in MstrMemberDetails: marital status, plus the
 * nominee's name, relation, document type and document. SaveDetails writes the fields of a
 * BOMstrMemberDetails to the row keyed by its Number. FindMemberDetails copies that row back into
 * the same object. Text goes through SqlText before it is concatenated into the SQL. objErr comes
 * from the DAMasterDetails base class, and on an exception both methods set it and return false.
 */
using System;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using MasterTools.DAL;
using MasterTools.BOL;

using DataAccess.BLL;

namespace Member.DAL
{
    public class DAMstrMemberDetails : DAMasterDetails
    {
        /// <summary>
        /// Saves with an UPDATE in edit mode and with one INSERT of every column otherwise, then
        /// returns the outcome of that final statement, with the data layer's error copied into
        /// objErr.
        /// </summary>
        public bool SaveDetails(Member.BOL.BOMstrMemberDetails boMain)
        {
            bool blnReturn;
            string strQry;
            long lngCount = 0;
            
            try
            {
                // In edit mode the member may still have no details row, so a bare row with only
                // MemberNumber is inserted first and the UPDATE that follows has a row to change.
                if (boMain.EditMode == true)
                {
                   strQry = "SELECT MemberNumber ";
                   strQry += "FROM MstrMemberDetails ";
                   strQry += "WHERE (MemberNumber = " + boMain.Number + ")";

                   // The result is compared with 0 to decide whether a details row exists yet; any
                   // other value skips the bare INSERT.
                   lngCount = BLDataAccess.ExecuteNonScalarQuery(strQry);
                   
                   if (lngCount == 0)
                   {
                       strQry = "INSERT INTO MstrMemberDetails(MemberNumber) ";
                       strQry += "VALUES (" + boMain.Number + ")";

                       // This value is replaced by the UPDATE's result below, so the method
                       // returns only the UPDATE's outcome.
                       blnReturn = BLDataAccess.ExecuteNonQuery(strQry);
                   }


                   strQry = "UPDATE MstrMemberDetails ";
                   strQry += "SET MaritalStatus = " + boMain.MaritalStatus + ", NomineeName = '" + SqlText(boMain.NomineeName) + "', " +
                             "RelationNumberNominee = " + boMain.RelationNumberNominee + ", DocTypeNumberNominee = " + boMain.DocTypeNumberNominee + ", " +
                             "NomineeDocument = '" + SqlText(boMain.NomineeDocument) + "' ";
                   strQry += "WHERE (MemberNumber = " + boMain.Number + ")";
                }
                else
                {
                    strQry = "INSERT INTO MstrMemberDetails(MemberNumber, MaritalStatus, NomineeName, RelationNumberNominee, DocTypeNumberNominee, NomineeDocument) ";
                    strQry += "VALUES (" + boMain.Number + ", " + boMain.MaritalStatus + ", '" + SqlText(boMain.NomineeName) + "', " + boMain.RelationNumberNominee + ", " + boMain.DocTypeNumberNominee + ", '" + SqlText(boMain.NomineeDocument) + "')";
                }

                blnReturn = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;
                        
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberLedger : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the stored fields for boMain.Number into boMain and returns true; with no
        /// matching row it returns false and leaves boMain as it was.
        /// </summary>
        public bool FindMemberDetails(Member.BOL.BOMstrMemberDetails boMain)
        {
            string strQry = "";
            bool blnRetunr = false;

            DataTable dtbDetails = new DataTable();

            try
            {
                strQry = "SELECT MemberNumber, MaritalStatus, NomineeName, RelationNumberNominee, NomineeDocument, DocTypeNumberNominee ";
                strQry += "FROM MstrMemberDetails ";
                strQry += "WHERE (MemberNumber = " + boMain.Number + ")";

                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);

                if (dtbDetails.Rows.Count != 0)
                {
                    blnRetunr = true;
                    // Only the first row is read; text columns are passed to UnboxString with the
                    // limit 250.
                    boMain.MaritalStatus = BLCommon.UnboxInteger(dtbDetails.Rows[0]["MaritalStatus"]);
                    boMain.NomineeName = BLCommon.UnboxString(dtbDetails.Rows[0]["NomineeName"], 250);
                    boMain.NomineeDocument = BLCommon.UnboxString(dtbDetails.Rows[0]["NomineeDocument"], 250);
                    boMain.DocTypeNumberNominee = BLCommon.UnboxInteger(dtbDetails.Rows[0]["DocTypeNumberNominee"]);
                    boMain.RelationNumberNominee = BLCommon.UnboxInteger(dtbDetails.Rows[0]["RelationNumberNominee"]);
                }

                return blnRetunr;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberLedger : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal, e.g. it's
        /// becomes it''s; null is returned as null, which adds nothing when concatenated.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
