/*
 * Links members to ledgers through the LedgerNumber column of MstrMember rather than a table of
 * its own. SaveDetails sets that link and DeleteDetails resets it to 0. FindDetails reads one
 * member together with its ledger's name and code. SearchDetails lists all members by name with
 * running serial numbers. objErr is static, so every instance shares the last error written.
 */
using System;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using MasterTools.BOL;

using DataAccess.BLL;
using System.Linq;

namespace Member.DAL
{
    public class DAMstrMemberLedger
    {
        /// <summary>
        /// Static, so an error set through one instance is seen through all of them, and any later
        /// call may overwrite it.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Writes only MstrMember.LedgerNumber for boMain.MemberNumber; an UPDATE adds no row, so
        /// the member must already exist.
        /// </summary>
        public bool SaveDetails(Member.BOL.BOMstrMemberLedger boMain)
        {
            try
            {
                bool blnReturn;
                String strQry = "UPDATE MstrMember SET LedgerNumber = " + boMain.LedgerNumber + " ";
                strQry += "WHERE (MemberNumber = " + boMain.MemberNumber + ")";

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

        public DataTable SearchDetails()
        {
            string strQry = "";
            
            long intSlNo = 1;
            
            DataTable dtbDetails = new DataTable();

            try
            {
                // SlNumber comes back as a constant 0 only so that the table has the column; it is
                // renumbered below.
                strQry = "SELECT 0 AS SlNumber, MemberNumber AS NumberColumn, MemberName AS NameColumn ";
                strQry += "FROM MstrMember ";
                strQry += "ORDER BY MemberName ";

                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);
                
                // Numbers the rows 1, 2, 3 and so on in the MemberName order of the query, so the
                // first and second rows get 1 and 2; intSlNo is captured by the lambda and
                // advances once per row.
                dtbDetails.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberLedger : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Because of the INNER JOIN, a member whose LedgerNumber matches no MstrLedger row gives
        /// no result, so this returns false just as for a missing member.
        /// </summary>
        public bool FindDetails(Member.BOL.BOMstrMemberLedger boMain)
        {
            string strQry = "";
            bool blnRetunr = false;

            DataTable dtbDetails = new DataTable();

            try
            {
                strQry = "SELECT MstrMember.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrMember.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode ";
                strQry += "FROM MstrMember INNER JOIN MstrLedger ON MstrMember.LedgerNumber = MstrLedger.LedgerNumber ";
                strQry += "WHERE (MstrMember.MemberNumber = " + boMain.MemberNumber + ")";

                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);

                if (dtbDetails.Rows.Count != 0)
                {
                    blnRetunr = true;
                    boMain.MemberNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[0]["MemberNumber"]);
                    boMain.MemberName = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberName"], 250); 
                    boMain.MemberCode = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberCode"], 250);
                    boMain.LedgerNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[0]["LedgerNumber"]);
                    boMain.LedgerName = BLCommon.UnboxString(dtbDetails.Rows[0]["LedgerName"], 250);
                    boMain.LedgerCode = BLCommon.UnboxString(dtbDetails.Rows[0]["LedgerCode"], 250);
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
        /// Unlinks rather than deletes: the member row stays and its LedgerNumber becomes 0;
        /// lngKeyNumber is the MemberNumber.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnReturn;
                String strQry = "UPDATE MstrMember SET LedgerNumber = 0 ";
                strQry += "WHERE (MemberNumber = " + lngKeyNumber + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQry);

                objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberLedger : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
