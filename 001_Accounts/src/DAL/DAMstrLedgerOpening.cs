/*
 * Stores opening debit and credit balances per year, ledger and location in TransLedgerOpening.
 * Each save first deletes the matching rows and then inserts fresh ones, skipping entries whose
 * debit and credit are both zero, so a zero balance is stored as no row at all. The location
 * always comes from BasicTools.BOL.BOGlobal.LocationNumber, and FindDetails also takes the year
 * from BOGlobal.YearNumber.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;
using DataAccess.BLL;

namespace Accounts.DAL
{
    public class DAMstrLedgerOpening : MasterTools.DAL.DAMasterBasic
    {
        /// <summary>
        /// Replaces one ledger's opening for boMain.YearNumber at the current location. The delete
        /// always runs, and the insert follows only when an amount is non-zero and the delete
        /// succeeded. With both amounts at 0, the method returns the result of the delete alone,
        /// which clears the opening.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOMstrLedgerOpening boMain, bool blnEditMode)
        {
            bool blnResult = false;
            string strSQLQuery;

            try
            {
                strSQLQuery = "DELETE FROM TransLedgerOpening ";
                strSQLQuery += "WHERE (YearNumber = " + boMain.YearNumber + ") ";
                strSQLQuery += "AND (LedgerNumber = " + boMain.LedgerNumber + ")";
                strSQLQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";


                blnResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                if (boMain.DebitAmount != 0 || boMain.CreditAmount != 0)
                {
                    if (blnResult)
                    {
                        strSQLQuery = "INSERT INTO TransLedgerOpening(YearNumber, LedgerNumber, LocationNumber, DebitAmount, CreditAmount)";
                        strSQLQuery += "VALUES (" + boMain.YearNumber + ", " + boMain.LedgerNumber + ", " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + boMain.DebitAmount + ", " + boMain.CreditAmount + ")";

                        blnResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerOpening : InsertDetails", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Reads the opening for a ledger in the global current year. With a location set, the row
        /// for that location is read. With location 0, no location filter is added and only the
        /// first returned row is used. When nothing matches, the new object comes back with its
        /// constructed values.
        /// </summary>
        public Accounts.BOL.BOMstrLedgerOpening FindDetails(long lngKeyNumber)
        {
            string strSQLQuery;
            DataTable tblTable = new DataTable();
            Accounts.BOL.BOMstrLedgerOpening boMain = new Accounts.BOL.BOMstrLedgerOpening();

            try
            {
                strSQLQuery = "SELECT YearNumber, LedgerNumber, DebitAmount, CreditAmount ";
                strSQLQuery += "FROM TransLedgerOpening ";
                strSQLQuery += "WHERE (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (LedgerNumber = " + lngKeyNumber + ") ";

                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }

                tblTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);

                if (tblTable.Rows.Count != 0)
                {
                    boMain.YearNumber = BasicTools.BLL.BLCommon.UnboxShortInt(tblTable.Rows[0]["YearNumber"]);
                    boMain.LedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(tblTable.Rows[0]["LedgerNumber"]);
                    boMain.DebitAmount = BasicTools.BLL.BLCommon.UnboxDouble(tblTable.Rows[0]["DebitAmount"]);
                    boMain.CreditAmount = BasicTools.BLL.BLCommon.UnboxDouble(tblTable.Rows[0]["CreditAmount"]);
                }

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerOpening : FindDetails", ex.Message);
            }
            return boMain;
        }

        /// <summary>
        /// Deletes the year's rows for the current location (location 0, which FindDetails reads
        /// across all locations, clears them all), then inserts the given rows under the current
        /// location. A null table therefore just clears the year for that location.
        /// </summary>
        public bool SaveYearOpening(DataTable dtYearOpening, byte bytYearNumber)
        {
            bool blnResult = false;
            string strSQLQuery = "";
            long lngLedgerNumber = 0;
            double dblDebitBalance = 0;
            double dblCreditBalance = 0;

            try
            {
                strSQLQuery = "DELETE FROM TransLedgerOpening ";
                strSQLQuery += "WHERE (YearNumber = " + bytYearNumber + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSQLQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                blnResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                // A failed delete skips all inserts, and the method returns false.
                if (blnResult && dtYearOpening != null)
                {
                    // The rows carry DebitBalance and CreditBalance columns, which are stored as
                    // DebitAmount and CreditAmount. For example, given rows (5, 100, 0), (6, 0, 0)
                    // and (7, 0, 50), two rows are inserted and ledger 6 is skipped.
                    for (int i = 0; i < dtYearOpening.Rows.Count; i++)
                    {
                        lngLedgerNumber = BLCommon.UnboxLongInt(dtYearOpening.Rows[i]["LedgerNumber"]);

                        dblDebitBalance = BLCommon.UnboxDouble(dtYearOpening.Rows[i]["DebitBalance"]);
                        dblCreditBalance = BLCommon.UnboxDouble(dtYearOpening.Rows[i]["CreditBalance"]);

                        if (dblDebitBalance != 0 || dblCreditBalance != 0)
                       {
                            // Once an insert fails, blnResult stays false, the remaining rows are
                            // passed over without inserting, and the method returns false. Rows
                            // already inserted are not removed by this method.
                            if (blnResult)
                            {
                                strSQLQuery = "INSERT INTO TransLedgerOpening(YearNumber, LedgerNumber, LocationNumber, DebitAmount, CreditAmount)";
                                // The row is written under the current location number, even when
                                // that number is 0.
                                strSQLQuery += "VALUES (" + bytYearNumber + ", " + lngLedgerNumber + ", " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + dblDebitBalance + ", " + dblCreditBalance + ")";

                                blnResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);
                                objErr = DataAccess.BLL.BLDataAccess.objErr;
                            }
                        }
                    }
                }

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerOpening : SaveYearOpening", ex.Message);
                return false;
            }
        }

    }
}
