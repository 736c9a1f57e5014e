/*
 * Stores and loads a member's family list in MstrMemberFamily, one row per family member.
 * SaveFamilyDetails takes the DataTable of family rows for one member and inserts one table row
 * per named entry. In edit mode it first deletes all of that member's rows, so each save replaces
 * the whole list. FindFamilyDetails returns the stored rows as a DataTable. Errors are kept in the
 * instance's objErr.
 */
using System;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using DataAccess.BLL;

namespace Member.DAL
{
    public class DAMstrMemberFamily
    {
        /// <summary>
        /// Holds the latest error; after each insert SaveFamilyDetails replaces it with the data
        /// layer's error object.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns true when every insert succeeded or none was needed, and false at the first
        /// failed insert or on an exception.
        /// </summary>
        public bool SaveFamilyDetails(DataTable dtMemFamily, long lngMemberNumber, bool blnEditMode)
        {
            string strQry = "";
            string strMemberName = "";
            int intMemberGender = 0;
            int intMemberAge = 0;
            int intRelationNumber = 0;
            int intMaritalStatus = 0;
            string strMemberRemarks = "";
            
            try
            {
                if (blnEditMode == true)
                {
                    strQry = "DELETE FROM MstrMemberFamily ";
                    strQry += "WHERE (MemberNumber = " + lngMemberNumber + ")";
               
                    // The delete's result is not checked; only insert failures end the save early.
                    BLDataAccess.ExecuteNonQuery(strQry);
                }

                for (int i = 0; i < dtMemFamily.Rows.Count; i++)
                {
                    // Rows marked Deleted are skipped, since reading column values from a deleted
                    // DataRow throws.
                    if (dtMemFamily.Rows[i].RowState != DataRowState.Deleted)
                    {
                        strMemberName = BLCommon.UnboxString(dtMemFamily.Rows[i]["MemberName"], 250);
                        intMemberGender = BLCommon.UnboxInteger(dtMemFamily.Rows[i]["MemberGender"]);
                        intMemberAge = BLCommon.UnboxInteger(dtMemFamily.Rows[i]["MemberAge"]);
                        intRelationNumber = BLCommon.UnboxInteger(dtMemFamily.Rows[i]["RelationNumber"]);
                        intMaritalStatus = BLCommon.UnboxInteger(dtMemFamily.Rows[i]["MaritalStatus"]);
                        strMemberRemarks = BLCommon.UnboxString(dtMemFamily.Rows[i]["MemberRemarks"], 250);
                        
                        // Entries whose name is null or empty are not saved, whatever their other
                        // columns hold.
                        if (!string.IsNullOrEmpty(strMemberName))
                        {
                            strQry = "INSERT INTO MstrMemberFamily(MemberNumber, SerialNumber, MemberName, MemberGender, MemberAge, RelationNumber, MaritalStatus, MemberRemarks) ";
                            // SerialNumber is the row index plus one, counting skipped and deleted
                            // rows, so numbers can have gaps: if row 0 is deleted and row 1 is
                            // kept, the saved row gets 2.
                            strQry += "VALUES (" + lngMemberNumber + ", " + (i + 1) + ", '" + SqlText(strMemberName) + "', " + intMemberGender + ", " + intMemberAge + ", " + intRelationNumber + ", " + intMaritalStatus + ", '" + SqlText(strMemberRemarks) + "')";

                            bool blnSaved = BLDataAccess.ExecuteNonQuery(strQry);
                            objErr = BLDataAccess.objErr;
                            if (!blnSaved) return false;
                        }
                    }
                }
                
                // A failed insert returns false at once, with its reason in objErr.
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberFamily : SaveFamilyDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the member's rows (possibly none), in no set order since the query has no ORDER
        /// BY, or null if the query throws.
        /// </summary>
        public DataTable FindFamilyDetails(long lngMemberNumber)
        {
            string strQry = "";

            DataTable dtbDetails = new DataTable();

            try
            {
                strQry = "SELECT MemberNumber, SerialNumber, MemberName, MemberGender, MemberAge, RelationNumber, MaritalStatus, MemberRemarks ";
                strQry += "FROM MstrMemberFamily ";
                strQry += "WHERE (MemberNumber = " + lngMemberNumber + ")";

                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberFamily : FindFamilyDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Doubles each single quote so embedded text stays inside its SQL literal; null passes
        /// through and concatenates as nothing.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
