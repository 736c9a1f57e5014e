/*
 * Handles member charge records in the TransMemberCharges table, such as subscriptions, and
 * answers questions about a member's subscription and penalty standing. SaveDetails routes to
 * EditDetails or InsertDetails by EditMode. FindDetails loads a record through SeekDetails and
 * sets EditMode, and DeleteDetails removes the linked AccTransaction postings before the charge
 * row. MemberLatestSubscription and LastPaidSubscription read a member's newest subscription
 * period, while MemberPendingPenalties nets penalties against penalty payments held in
 * TransMemberPending. All SQL is built as text and run through BLDataAccess; failures are recorded
 * in the inherited objErr and turned into false, null, an empty string or an empty table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;
using TransTools.DAL;
using Accounts.BLL;

using Member.BOL;

namespace Member.DAL
{
    public class DATransMemberCharges : DATransHead
    {
        /// <summary>
        /// Returns false without writing when SaveValidation does not pass; otherwise it returns
        /// the result of the update or insert chosen by EditMode.
        /// </summary>
        public bool SaveDetails(BOTransMemberCharges boMain)
        {
            bool blnRetValue = false;

            try
            {
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                    {
                        blnRetValue = EditDetails(boMain);
                    }
                    else
                    {
                        blnRetValue = InsertDetails(boMain);
                    }
                }

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : SaveDetails", exc.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransMemberCharges boMain)
        {
            string strSQL = "";

            bool blnRetValue = false;

            try
            {
                // Takes a fresh head number and stores it on boMain before the statement is built,
                // so the caller sees the key even if the insert fails.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                // Columns and values are listed in the same order, so a new column must be added
                // to both lists at the same position.
                strSQL = "INSERT INTO TransMemberCharges(TransHeadNumber, TransTypeNumber, TransactionDate, SeriesNumber, YearNumber, TransactionNumber, CustomerName, TransactionAmount, TransactionRemarks, LedgerNumberBook, MemberNumber, SubscriptionStart, SubscriptionStop)";
                strSQL = strSQL + "VALUES (" + boMain.TransHeadNumber + ", ";
                strSQL = strSQL + boMain.TransTypeNumber + ", ";
                strSQL = strSQL + boMain.TransactionDate + ", ";
                strSQL = strSQL + boMain.SeriesNumber + ", ";
                strSQL = strSQL + boMain.YearNumber + ", ";
                strSQL = strSQL + boMain.TransactionNumber + ", ";
                // Only CustomerName and TransactionRemarks are quoted and passed through SqlText;
                // every other value is appended in its own string form.
                strSQL = strSQL + "'" + SqlText(boMain.CustomerName) + "', ";
                strSQL = strSQL + boMain.TransactionAmount + ", ";
                strSQL = strSQL + "'" + SqlText(boMain.TransactionRemarks) + "', ";
                strSQL = strSQL + boMain.LedgerNumberBook + ", ";
                strSQL = strSQL + boMain.MemberNumber + ", ";
                strSQL = strSQL + boMain.SubscriptionStart + ", ";
                strSQL = strSQL + boMain.SubscriptionStop + ")";

                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                // Copies the data layer's error state, so callers read the outcome from this
                // object's objErr.
                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : InsertDetails", exc.Message);
                return false;
            }
        }

        public bool EditDetails(BOTransMemberCharges boMain)
        {
            string strSQL = "";

            bool blnRetValue = false;

            try
            {
                // The record is located by TransHeadNumber alone; TransTypeNumber is neither
                // changed nor checked here, unlike in DeleteDetails.
                strSQL = "UPDATE TransMemberCharges SET TransHeadNumber = " + boMain.TransHeadNumber + ", ";
                strSQL = strSQL + "TransactionDate = " + boMain.TransactionDate + ", ";
                strSQL = strSQL + "SeriesNumber = " + boMain.SeriesNumber + ", ";
                strSQL = strSQL + "YearNumber = " + boMain.YearNumber + ", ";
                strSQL = strSQL + "TransactionNumber = " + boMain.TransactionNumber + ", ";
                strSQL = strSQL + "CustomerName = '" + SqlText(boMain.CustomerName) + "', ";
                strSQL = strSQL + "TransactionAmount = " + boMain.TransactionAmount + ", ";
                strSQL = strSQL + "TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', ";
                strSQL = strSQL + "LedgerNumberBook = " + boMain.LedgerNumberBook + ", ";
                strSQL = strSQL + "MemberNumber = " + boMain.MemberNumber + ", ";
                strSQL = strSQL + "SubscriptionStart = " + boMain.SubscriptionStart + ", ";
                strSQL = strSQL + "SubscriptionStop = " + boMain.SubscriptionStop + " ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : EditDetails", exc.Message);
                return false;
            }
        }

        public System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            // Counter for the serial numbers written into the result after the query, starting at
            // 1.
            long intSlNo = 1;
            string strSQL;
            DataTable tblList = new DataTable();

            try
            {
                // SlNumber comes back as 0 and CustomerName as empty. The column list matches the
                // member deposit search, so both produce the same table shape.
                strSQL = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";

                strSQL = strSQL + "FROM TransMemberCharges ";
                // Only charges of the requested transaction type are ever listed.
                strSQL = strSQL + "WHERE (TransTypeNumber = " + boSearch.TransTypeNumber + ") ";
                // A nonzero TransKeyNumber takes precedence: the date range is applied only when
                // no transaction number is given, and neither filter is applied when both are
                // absent.
                if (boSearch.TransKeyNumber != 0)
                {
                    strSQL = strSQL + "AND (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition == true)
                {
                    strSQL = strSQL + "AND (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }
                strSQL = strSQL + "ORDER BY TransactionDate DESC;";

                // Rows arrive newest first, and the statement below then overwrites each SlNumber
                // in that order, so three rows become 1, 2 and 3.
                tblList = BLDataAccess.ExecuteDataQuery(strSQL);

                // Serial numbers
                tblList.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

            }
            catch (Exception exc)
            {
                // The empty table created above is returned on failure, not null.
                objErr.SetError(-1, "DATransMemberCharges : ListDetailsTable", exc.Message);
            }

            return tblList;
        }

        /// <summary>
        /// Fills the caller's object in place and returns true only when a row with its
        /// TransHeadNumber exists; when nothing matches, the object is left untouched and EditMode
        /// keeps its value.
        /// </summary>
        public bool FindDetails(BOTransMemberCharges boMain)
        {
            bool blnRetValue = false;
            DataTable tblTrans = new DataTable();

            try
            {
                // If SeekDetails fails it returns null, so reading Rows throws and the catch below
                // turns that into false.
                tblTrans = SeekDetails(boMain.TransHeadNumber);

                if (tblTrans.Rows.Count != 0)
                {
                    blnRetValue = true;

                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(tblTrans.Rows[0]["TransHeadNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(tblTrans.Rows[0]["TransactionDate"], 250);
                    boMain.SeriesNumber = BLCommon.UnboxByte(tblTrans.Rows[0]["SeriesNumber"]);
                    boMain.YearNumber = BLCommon.UnboxByte(tblTrans.Rows[0]["YearNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxLongInt(tblTrans.Rows[0]["TransactionNumber"]);
                    boMain.CustomerName = BLCommon.UnboxString(tblTrans.Rows[0]["CustomerName"], 250);
                    boMain.TransactionAmount = BLCommon.UnboxDouble(tblTrans.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(tblTrans.Rows[0]["TransactionRemarks"], 250);
                    boMain.LedgerNumberBook = BLCommon.UnboxLongInt(tblTrans.Rows[0]["LedgerNumberBook"]);
                    boMain.MemberNumber = BLCommon.UnboxLongInt(tblTrans.Rows[0]["MemberNumber"]);
                    // MemberCode and the subscription amount come from the joined member and
                    // member type tables, not from the charge row; the member type's
                    // SubscriptionAmount is stored as MemberAmount.
                    boMain.MemberCode = BLCommon.UnboxString(tblTrans.Rows[0]["MemberCode"], 250);
                    boMain.MemberAmount = BLCommon.UnboxDouble(tblTrans.Rows[0]["SubscriptionAmount"]);
                    boMain.SubscriptionStart = BLCommon.UnboxString(tblTrans.Rows[0]["SubscriptionStart"], 250);
                    boMain.SubscriptionStop = BLCommon.UnboxString(tblTrans.Rows[0]["SubscriptionStop"], 250);
                }

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : FindDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Outer joins keep the charge row even when its member, or that member's type, is missing;
        /// MemberCode and SubscriptionAmount then come back null. Returns null on exception.
        /// </summary>
        public System.Data.DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable tblTable = new DataTable();

            try
            {
                strSQL = "SELECT TransMemberCharges.TransHeadNumber, TransMemberCharges.TransactionDate, TransMemberCharges.SeriesNumber, ";
                strSQL = strSQL + "TransMemberCharges.YearNumber, TransMemberCharges.TransactionNumber, TransMemberCharges.CustomerName, ";
                strSQL = strSQL + "TransMemberCharges.TransactionAmount, TransMemberCharges.TransactionRemarks, ";
                strSQL = strSQL + "TransMemberCharges.LedgerNumberBook, TransMemberCharges.MemberNumber, MstrMember.MemberCode, ";
                strSQL = strSQL + "TransMemberCharges.SubscriptionStart, TransMemberCharges.SubscriptionStop, MstrMemberType.SubscriptionAmount ";
                strSQL = strSQL + "FROM TransMemberCharges LEFT OUTER JOIN ";
                strSQL = strSQL + "MstrMember ON TransMemberCharges.MemberNumber = MstrMember.MemberNumber LEFT OUTER JOIN ";
                strSQL = strSQL + "MstrMemberType ON MstrMember.MemberTypeNumber = MstrMemberType.MemberTypeNumber ";
                strSQL = strSQL + "WHERE (TransMemberCharges.TransHeadNumber = " + lngKeyNumber + ")";

                tblTable = BLDataAccess.ExecuteDataQuery(strSQL);
                return tblTable;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : SeekDetails", exc.Message);
                return null;
            }
        }

        public bool DeleteDetails(BOTransMemberCharges boMain)
        {
            string strSQL = "";
            bool blnresult = false;
            long lngTransHeadNumber = 0;
            int intTransTypeNumber = 0;

            try
            {
                // Both deletes filter on type and head number, so a row with the same head number
                // under another transaction type is left alone.
                intTransTypeNumber = boMain.TransTypeNumber;
                lngTransHeadNumber = boMain.TransHeadNumber;

                strSQL = "DELETE FROM AccTransaction ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (TransHeadNumber = " + lngTransHeadNumber + ")";
                blnresult = BLDataAccess.ExecuteNonQuery(strSQL);
                // Postings are removed first; if that fails the method returns before the charge
                // row is deleted, so a charge is never removed while its postings remain.
                if (blnresult == false)
                {
                    objErr = BLDataAccess.objErr;
                    return false;
                }

                strSQL = "DELETE FROM TransMemberCharges WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (TransHeadNumber = " + lngTransHeadNumber + ")";
                blnresult = BLDataAccess.ExecuteNonQuery(strSQL);

                objErr = BLDataAccess.objErr;
                return blnresult;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : DeleteDetails", exc.Message);
                return false;
            }
        }

        public bool SaveValidation(BOTransMemberCharges boTrans)
        {
            bool blnResult = true;
            try
            {
                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : SaveValidation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the head number, date, name, amount, remarks and book ledger of one charge; an
        /// empty table when none matches, null on exception.
        /// </summary>
        public DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strSQL = "";
            DataTable tblTable = new DataTable();

            try
            {
                strSQL = "SELECT TransHeadNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, LedgerNumberBook ";
                strSQL = strSQL + "FROM TransMemberCharges ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") ";

                tblTable = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return tblTable;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "SavedAccountsInformation", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Describes the member's most recent subscription charge. When one exists, IsCharged is
        /// true and the start, stop and member type amount are filled in; otherwise IsCharged is
        /// false and only the amount comes from the member master. An unknown member yields an
        /// object with default values, and an exception yields null.
        /// </summary>
        public MemberChargeLatest MemberLatestSubscription(long lngMemberNumber)
        {
            string strSQL = "";
            int intTransTypeNumber = 0;
            DataTable tblTable = new DataTable();
            MemberChargeLatest boCharges = new MemberChargeLatest();

            try
            {
                intTransTypeNumber = (int)BOTransBasic.TransactionType.MemberSubscription;

                strSQL = "SELECT TransMemberCharges.TransHeadNumber, TransMemberCharges.MemberNumber, TransMemberCharges.SubscriptionStart, TransMemberCharges.SubscriptionStop, MstrMemberType.SubscriptionAmount ";
                // The inner join drops charges whose member is not in MstrMember, while the outer
                // join to the member type keeps them with a null amount.
                strSQL = strSQL + "FROM TransMemberCharges INNER JOIN ";
                strSQL = strSQL + "MstrMember ON TransMemberCharges.MemberNumber = MstrMember.MemberNumber LEFT OUTER JOIN ";
                strSQL = strSQL + "MstrMemberType ON MstrMember.MemberTypeNumber = MstrMemberType.MemberTypeNumber ";
                // The subquery groups by member and keeps only this member's group, so it yields
                // at most one value: the latest SubscriptionStop among subscription charges. The
                // outer query then picks this member's subscription rows ending on that date, and
                // if several share it only the first is read below. With no subscription charges
                // the subquery gives NULL, nothing matches and the fallback branch runs.
                strSQL = strSQL + "WHERE (TransMemberCharges.SubscriptionStop = (SELECT MAX(SubscriptionStop) AS LatestCharges FROM TransMemberCharges AS TransMemberChargesLatest WHERE (TransMemberChargesLatest.TransTypeNumber = " + intTransTypeNumber + ") GROUP BY MemberNumber HAVING (MemberNumber = " + lngMemberNumber + "))) ";
                strSQL = strSQL + "AND (TransMemberCharges.MemberNumber = " + lngMemberNumber + ") AND (TransMemberCharges.TransTypeNumber = " + intTransTypeNumber + ")";

                tblTable = BLDataAccess.ExecuteDataQuery(strSQL);

                if (tblTable.Rows.Count != 0)
                {
                    boCharges.IsCharged = true;
                    boCharges.MemberNumber = lngMemberNumber;
                    boCharges.ChargeStart = BLCommon.UnboxString(tblTable.Rows[0]["SubscriptionStart"], 250);
                    boCharges.ChargeStop = BLCommon.UnboxString(tblTable.Rows[0]["SubscriptionStop"], 250);
                    boCharges.MemberAmount = BLCommon.UnboxDouble(tblTable.Rows[0]["SubscriptionAmount"]);
                }
                else
                {
                    // Fallback for a member with no subscription charge. The right join keeps the
                    // member even without a member type, so the amount may be null, and
                    // ChargeStart and ChargeStop keep their defaults.
                    strSQL = "SELECT MstrMember.MemberNumber, MstrMemberType.SubscriptionAmount ";
                    strSQL = strSQL + "FROM MstrMemberType RIGHT OUTER JOIN ";
                    strSQL = strSQL + "MstrMember ON MstrMemberType.MemberTypeNumber = MstrMember.MemberTypeNumber ";
                    strSQL = strSQL + "WHERE (MstrMember.MemberNumber = " + lngMemberNumber + ")";

                    tblTable = BLDataAccess.ExecuteDataQuery(strSQL);

                    if (tblTable.Rows.Count != 0)
                    {
                        boCharges.IsCharged = false;
                        boCharges.MemberNumber = lngMemberNumber;
                        boCharges.MemberAmount = BLCommon.UnboxDouble(tblTable.Rows[0]["SubscriptionAmount"]);
                    }
                }

                return boCharges;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : MemberLatestSubscription", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the member's outstanding penalty as MemberAmount: total penalty amounts minus
        /// total penalty payments in TransMemberPending, never below zero. IsCharged is not set,
        /// and an exception yields null.
        /// </summary>
        public MemberChargeLatest MemberPendingPenalties(long lngMemberNumber)
        {
            string strSQL = "";
            double dblMemberAmount = 0;

            MemberChargeLatest boCharges = new MemberChargeLatest();

            try
            {
                // Total Pending Penalties
                strSQL = "SELECT SUM(TransactionAmount) AS TransactionAmount ";
                strSQL = strSQL + "FROM TransMemberPending ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + (int)BOTransBasic.TransactionType.MemberPenalty + ") AND (MemberNumber = " + lngMemberNumber + ")";
                dblMemberAmount = BLDataAccess.ExecuteScalarQuery(strSQL);

                // Total Paid Penalties
                strSQL = "SELECT SUM(TransactionAmount) AS TransactionAmount ";
                strSQL = strSQL + "FROM TransMemberPending ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + (int)BOTransBasic.TransactionType.MemberPenaltyPaid + ") AND (MemberNumber = " + lngMemberNumber + ")";
                dblMemberAmount -= BLDataAccess.ExecuteScalarQuery(strSQL);

                // Overpayment is not carried forward. Penalties of 200 with payments of 120 give
                // 80, but payments of 250 give -50, which is reported as 0.
                if (dblMemberAmount < 0)
                {
                    dblMemberAmount = 0;
                }

                boCharges.MemberAmount = dblMemberAmount;
                boCharges.MemberNumber = lngMemberNumber;

                return boCharges;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : MemberPendingPenalties", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the member's latest subscription stop date as text, or an empty string on
        /// exception.
        /// </summary>
        public string LastPaidSubscription(long lngMemberNumber)
        {
            string strSQL = "";
            string strLatestCharges = "";
            int intTransTypeNumber = 0;
            DataTable tblTable = new DataTable();

            try
            {
                intTransTypeNumber = (int)BOTransBasic.TransactionType.MemberSubscription;

                strSQL = "SELECT MAX(SubscriptionStop) AS LatestCharges ";
                strSQL = strSQL + "FROM TransMemberCharges ";
                strSQL = strSQL + "WHERE (MemberNumber = " + lngMemberNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";

                // An aggregate without GROUP BY returns one row even when the member has no
                // subscription charges, with LatestCharges NULL, so the row check alone does not
                // show that a subscription exists.
                tblTable = BLDataAccess.ExecuteDataQuery(strSQL);

                if (tblTable.Rows.Count != 0)
                {
                    strLatestCharges = BLCommon.UnboxString(tblTable.Rows[0]["LatestCharges"], 250);
                    // A value that parses as a date is reformatted to day, abbreviated month name
                    // and four-digit year, the pattern used by the search filters; anything else
                    // is returned as unboxed.
                    if (BLCommon.CheckIsDate(strLatestCharges))
                    {
                        strLatestCharges = Convert.ToDateTime(strLatestCharges).ToString("dd/MMM/yyyy");
                    }
                }

                return strLatestCharges;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberCharges : LastPaidSubscription", exc.Message);
                return "";
            }
        }

        /// <summary>
        /// Doubles each apostrophe so the value fits inside a quoted SQL literal, so it's becomes
        /// it''s; null becomes an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
