/*
 * Reads and writes ledger voucher headers in the TransLedgerMain table for one transaction type,
 * building every SQL statement as text and running it through BLDataAccess. SaveDetails is the
 * entry point for saving: it runs SaveValidation, then either InsertDetails (which takes new key
 * and transaction numbers first) or EditDetails, and then SaveVoucherMatching when matching is
 * selected. FindDetails loads a voucher through SeekDetails and then fills in member, customer and
 * cost-centre names from their master tables. Other methods search, print, browse, delete and do
 * bank reconciliation. Every method catches its own exceptions, records them in the inherited
 * objErr and returns false or null instead of throwing.
 */
namespace Accounts.DAL {

using System;
using System.Data;
using System.Linq;
using DataAccess;
using DataAccess.BLL;
using BasicTools.BLL;
using TransTools.DAL;
using TransTools.BOL;
using BasicTools.BOL;
using Accounts.BOL;

public class DATransLedgerMain : DATransLedger {
    /// <summary>
    /// The type number is passed to the base class, and the inherited TransTypeNumber used in the
    /// WHERE clauses below comes from there, so one instance serves only one transaction type.
    /// </summary>
    public DATransLedgerMain(int TypeNumber) : base(TypeNumber) {
    }

    /// <summary>
    /// Returns true only if validation passes, the insert or update succeeds and, when
    /// MatchingSelected is set, the matching save also succeeds.
    /// </summary>
    public Boolean SaveDetails(BOTransLedgerMain boMain) {
        Boolean blnFlag = false;
        try {
            if (SaveValidation(boMain)) {
                if (boMain.EditMode)
                    blnFlag = EditDetails(boMain);
                else
                    blnFlag = InsertDetails(boMain);

                // Matching runs after the header save, so a new voucher already has the
                // TransHeadNumber that SaveVoucherMatching copies onto VoucherMatch.
                if ((blnFlag) && (boMain.MatchingSelected))
                    blnFlag = SaveVoucherMatching(boMain);
            }
            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : SaveDetails", e.Message);
            return false;
        }
    }
    
    /// <summary>
    /// Assigns fresh numbers to boMain before building the INSERT, so after a successful call the
    /// caller's object holds the same TransHeadNumber and TransactionNumber as the new row.
    /// </summary>
    public Boolean InsertDetails(BOTransLedgerMain boMain) {
        try {
            boMain.TransHeadNumber = NextKeyNumber(boMain);
            boMain.TransactionNumber = NextTransNumber(boMain);

            Boolean blnFlag;
            string strCommand = "INSERT INTO TransLedgerMain(TransHeadNumber, TransTypeNumber, TransactionDate, ReconcileDate, YearNumber, SeriesNumber, TransactionNumber, CustomerName, LedgerNumberBook, LedgerNumberHead, CostCentreNumber, CustomerNumber, MemberNumber, TransactionAmount, TransactionRemarks, LocationNumber, ChequeNumber, ChequeDate, ChequeIssued, ReferranceNumber, UserNumber, CounterName)";
            // The date fields and the cheque date, cheque issued and reference values are inserted
            // without quotes, so they must already hold complete SQL literals such as a delimited
            // date or NULL.
            strCommand += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.TransTypeNumber + ", " + boMain.TransactionDate + ", " + boMain.ReconcileDate; 
            strCommand += ", " + boMain.YearNumber +  ", " + Convert.ToInt16(boMain.SeriesNumber); 
            // Text values go through BLCommon.UnboxString with 250 and then SqlText, which doubles
            // single quotes so they can sit inside the quoted literals.
            strCommand += ", " + Convert.ToInt32(boMain.TransactionNumber) + ", '" + SqlText(BLCommon.UnboxString(boMain.CustomerName, 250)) + "', " + Convert.ToInt32(boMain.LedgerNumberBook);
            // LocationNumber, UserNumber and the machine name come from BOGlobal, not from boMain,
            // so they record where and by whom the row was created.
            strCommand += ", " + Convert.ToInt32(boMain.LedgerNumberHead) + ", " + Convert.ToInt32(boMain.CostCentreNumber) + ", " + Convert.ToInt32(boMain.CustomerNumber) + ", " + Convert.ToInt32(boMain.MemberNumber) + ", " + Convert.ToDouble(boMain.TransactionAmount) + ", '" + SqlText(BLCommon.UnboxString(boMain.TransactionRemarks, 250)) + "'," + BOGlobal.LocationNumber + ",'" + SqlText(BLCommon.UnboxString(boMain.ChequeNumber, 250)) + "'," + boMain.ChequeDate + "," + boMain.ChequeIssued + ", " + boMain.ReferranceNumber + ", " + BOGlobal.UserNumber + ", '" + SqlText(BOGlobal.MachineName) + "')";
            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            objErr = BLDataAccess.objErr;

            // UpdateTransNumber runs only after the row is stored, so a failed insert does not
            // move the transaction number on.
            if (blnFlag)
                UpdateTransNumber(boMain);

            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : InsertDetails", e.Message);
            return false;
        }
    }
    
    /// <summary>
    /// Updates the row found by TransHeadNumber. TransTypeNumber, YearNumber, SeriesNumber,
    /// TransactionNumber, LocationNumber and UserNumber are not part of the SET list, so they keep
    /// the values written at insert.
    /// </summary>
    public Boolean EditDetails(BOTransLedgerMain boMain) {
        try {
            Boolean blnFlag;
            // Unlike InsertDetails, text fields here go straight to SqlText without UnboxString,
            // and a null becomes an empty string.
            string strCommand = "UPDATE TransLedgerMain SET TransactionDate = " + boMain.TransactionDate + ", ReconcileDate = " + boMain.ReconcileDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', LedgerNumberBook = " + Convert.ToInt32(boMain.LedgerNumberBook) + ", LedgerNumberHead = " + Convert.ToInt32(boMain.LedgerNumberHead);
            strCommand += ", CostCentreNumber = " + Convert.ToInt32(boMain.CostCentreNumber) +  ", CustomerNumber = " + Convert.ToInt32(boMain.CustomerNumber) + ", MemberNumber = " + Convert.ToInt32(boMain.MemberNumber) + ", TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', ReferranceNumber = " + boMain.ReferranceNumber; 
            strCommand += ", ChequeDate = " + boMain.ChequeDate + ", ChequeIssued = " + boMain.ChequeIssued + ", ChequeNumber = '" + SqlText(boMain.ChequeNumber) + "' ";
            strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            objErr = BLDataAccess.objErr;
            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : EditDetails", e.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns false without saving anything when the type is neither 11 nor 12. SaveDetails will
    /// then report failure for any other type that has MatchingSelected set.
    /// </summary>
    public Boolean SaveVoucherMatching(BOTransLedgerMain boMain) {
        Boolean blnFlag = false;
        DAAccTransMatching daMatching = new DAAccTransMatching();
        try {
            if ((boMain.TransTypeNumber == 11) || (boMain.TransTypeNumber == 12)) {
                // Type 11 matches against the head ledger with VoucherType 2. Type 12 matches
                // against the book ledger with VoucherType 1.
                if (boMain.TransTypeNumber == 11) {
                    boMain.VoucherMatch.VoucherType = 2;
                    boMain.VoucherMatch.LedgerNumber = boMain.LedgerNumberHead;
                }
                else {
                    boMain.VoucherMatch.VoucherType = 1;
                    boMain.VoucherMatch.LedgerNumber = boMain.LedgerNumberBook;
                }

                // The header's edit mode, key and type are copied onto VoucherMatch so the
                // matching rows link back to this voucher.
                boMain.VoucherMatch.EditMode = boMain.EditMode;
                boMain.VoucherMatch.TransHeadNumber = boMain.TransHeadNumber;
                boMain.VoucherMatch.TransTypeNumber = boMain.TransTypeNumber;
                blnFlag = daMatching.SaveDetails(boMain.VoucherMatch);
                objErr = daMatching.objErr;
            }
            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : SaveVoucherMatching", e.Message);
            return false;
        }
    }
    
    /// <summary>
    /// Returns the vouchers of this type, newest TransHeadNumber first, limited to the current
    /// location when BOGlobal.LocationNumber is not 0.
    /// </summary>
    public DataTable SearchDetails(BOTransSearch boSearch) {
        int intSlNo = 1;
        string strCommand = "";
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT 0 AS SlNumber, TransLedgerMain.TransHeadNumber, '' AS SeriesCode, TransLedgerMain.TransactionNumber, TransLedgerMain.TransactionDate, MstrLedger.LedgerName AS CustomerName, TransLedgerMain.TransactionRemarks, TransLedgerMain.TransactionAmount ";
            strCommand += "FROM (TransLedgerMain LEFT OUTER JOIN MstrLedger ON TransLedgerMain.LedgerNumberHead = MstrLedger.LedgerNumber) ";
            strCommand += "WHERE (TransLedgerMain.TransTypeNumber = " + TransTypeNumber + ") ";
            if (BOGlobal.LocationNumber != 0)
                strCommand += "AND (TransLedgerMain.LocationNumber = " + BOGlobal.LocationNumber + ") ";

            // A non-zero TransKeyNumber looks up by transaction number and ignores the date range.
            // The date filter is applied only when no key is given and DateCondition is set.
            if (boSearch.TransKeyNumber != 0)
                strCommand += "AND (TransLedgerMain.TransactionNumber = " + boSearch.TransKeyNumber + ") ";
            else if (boSearch.DateCondition)
                strCommand += "AND (TransLedgerMain.TransactionDate BETWEEN " + BLDataAccess.DateChar + boSearch.StartDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + boSearch.StopDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";

            strCommand += "ORDER BY TransLedgerMain.TransHeadNumber DESC;";

            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            // SlNumber comes back from the query as 0 and is renumbered here in row order. For
            // three rows, the one with the highest TransHeadNumber gets 1 and the lowest gets 3.
            dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
            return dtbl;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : ListDetailsTable", e.Message);
            return null;
        }
    }

    /// <summary>
    /// When no row matches, a new BOTransLedgerMain with EditMode left unchanged is returned rather
    /// than null. Null is returned only after an exception, including when SeekDetails itself
    /// failed and returned null.
    /// </summary>
    public BOTransLedgerMain FindDetails(long lngKeyNumber) {
        DataTable dtbl = new DataTable();
        BOTransLedgerMain boMain = new BOTransLedgerMain(TransTypeNumber);
        try {
            dtbl = SeekDetails(lngKeyNumber);
            if (dtbl.Rows.Count != 0) {
                boMain.EditMode = true;
                boMain.TransHeadNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["TransHeadNumber"]);
                boMain.TransactionDate = BLCommon.UnboxString(dtbl.Rows[0]["TransactionDate"], 250);
                boMain.SeriesNumber = BLCommon.UnboxShortInt(dtbl.Rows[0]["SeriesNumber"]);
                boMain.YearNumber = BLCommon.UnboxShortInt(dtbl.Rows[0]["YearNumber"]);
                boMain.TransactionNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["TransactionNumber"]);
                boMain.ReconcileDate = BLCommon.UnboxString(dtbl.Rows[0]["ReconcileDate"], 250);
                boMain.LedgerNumberBook = BLCommon.UnboxInteger(dtbl.Rows[0]["LedgerNumberBook"]);
                // AccBookName and AccHeadName are the aliases SeekDetails gives to the two joins
                // on MstrLedger, and LedgerGroupNumber comes from the book ledger.
                boMain.LedgerNameBook = BLCommon.UnboxString(dtbl.Rows[0]["AccBookName"], 250);
                boMain.LedgerNumberHead = BLCommon.UnboxInteger(dtbl.Rows[0]["LedgerNumberHead"]);
                boMain.LedgerNameHead = BLCommon.UnboxString(dtbl.Rows[0]["AccHeadName"], 250);
                boMain.LedgerGroupNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["LedgerGroupNumber"]);
                boMain.CustomerName = BLCommon.UnboxString(dtbl.Rows[0]["CustomerName"], 250);
                boMain.CostCentreNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["CostCentreNumber"]);
                boMain.CustomerNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["CustomerNumber"]);
                boMain.MemberNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["MemberNumber"]);
                boMain.TransactionRemarks = BLCommon.UnboxString(dtbl.Rows[0]["TransactionRemarks"], 250);
                boMain.TransactionAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["TransactionAmount"]);
                boMain.ChequeNumber = BLCommon.UnboxString(dtbl.Rows[0]["ChequeNumber"], 250);
                boMain.ChequeDate = BLCommon.UnboxString(dtbl.Rows[0]["ChequeDate"], 250);
                boMain.ChequeIssued = BLCommon.UnboxString(dtbl.Rows[0]["ChequeIssued"], 250);
                boMain.ReferranceNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["ReferranceNumber"]);

                // The lookups run only for non-zero numbers. CustomerDetails overwrites the
                // CustomerName just read from the voucher with the name from MstrCustomer when
                // that customer exists.
                if (boMain.MemberNumber != 0)
                    MemberDetails(boMain);

                if (boMain.CustomerNumber != 0)
                    CustomerDetails(boMain);

                if (boMain.CostCentreNumber != 0)
                    CostCentreDetails(boMain);
            }
            return boMain;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : FindDetails", e.Message);
            return null;
        }
    }

    /// <summary>
    /// Matches on both TransHeadNumber and this instance's type, so a key belonging to another type
    /// returns an empty table.
    /// </summary>
    public DataTable SeekDetails(long lngKeyNumber) {
        string strCommand = "";
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT TransLedgerMain.TransHeadNumber, TransLedgerMain.TransTypeNumber, TransLedgerMain.TransactionDate, TransLedgerMain.ReconcileDate, TransLedgerMain.YearNumber, TransLedgerMain.SeriesNumber, TransLedgerMain.TransactionNumber, TransLedgerMain.CustomerName, TransLedgerMain.LedgerNumberBook, AccountBook.LedgerName AS AccBookName, AccountBook.LedgerGroupNumber, TransLedgerMain.LedgerNumberHead, AccountHead.LedgerName AS AccHeadName, TransLedgerMain.CostCentreNumber, TransLedgerMain.CustomerNumber, TransLedgerMain.MemberNumber, TransLedgerMain.TransactionRemarks, TransLedgerMain.ReferranceNumber, TransLedgerMain.TransactionAmount, TransLedgerMain.ChequeNumber, TransLedgerMain.ChequeDate, TransLedgerMain.ChequeIssued ";
            // LEFT OUTER JOINs keep the voucher even when its book or head ledger is missing, and
            // the ledger names then come back null.
            strCommand += "FROM ((TransLedgerMain LEFT OUTER JOIN MstrLedger AS AccountBook ON TransLedgerMain.LedgerNumberBook = AccountBook.LedgerNumber) LEFT OUTER JOIN MstrLedger AS AccountHead ON TransLedgerMain.LedgerNumberHead = AccountHead.LedgerNumber) ";
            strCommand += "WHERE ((TransLedgerMain.TransHeadNumber = " + lngKeyNumber + ") AND (TransLedgerMain.TransTypeNumber = " + TransTypeNumber + "))";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            return dtbl;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : FindDetails", e.Message);
            return null;
        }
    }

    /// <summary>
    /// Removes the header, its AccTransaction and AccTransDetails rows, and its matching rows, in
    /// that order. The header delete filters on TransHeadNumber only, while the others also filter
    /// on this type.
    /// </summary>
    public Boolean DeleteDetails(long lngKeyNumber) {
        try {
            Boolean blnFlag;
            string strCommand = "DELETE FROM TransLedgerMain WHERE (TransHeadNumber = " + lngKeyNumber + ")";
            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            objErr = BLDataAccess.objErr;

            strCommand = "DELETE FROM AccTransaction WHERE (TransHeadNumber = " + lngKeyNumber + ") AND (TransTypeNumber = " + TransTypeNumber + ")";
            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            objErr = BLDataAccess.objErr;

            strCommand = "DELETE FROM AccTransDetails WHERE (TransHeadNumber = " + lngKeyNumber + ") AND (TransTypeNumber = " + TransTypeNumber + ")";
            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            objErr = BLDataAccess.objErr;

            strCommand = "DELETE FROM TransAccMatching WHERE (TransHeadNumberMain = " + lngKeyNumber + ") AND (TransTypeNumberMain = " + TransTypeNumber + ")";
            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            objErr = BLDataAccess.objErr;
            // The returned flag and objErr come from the last statement only, because each step
            // overwrites them.
            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : DeleteDetails", e.Message);
            return false;
        }
    }

    /// <summary>
    /// Always returns true, so SaveDetails never stops at this step.
    /// </summary>
    public Boolean SaveValidation(BOTransLedgerMain boTrans) {
        Boolean blnFlag = true;
        DATransValidation daValid = new DATransValidation();
        try {
            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : SaveValidation", e.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns the posting-relevant header fields for one voucher of this type, and objErr is
    /// refreshed from BLDataAccess even when the query succeeds.
    /// </summary>
    public DataTable AccountTransaction(long lngTransHeadNumber) {
        string strCommand = "";
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT TransHeadNumber, TransTypeNumber, TransactionNumber, TransactionDate, ReconcileDate, LedgerNumberBook, LedgerNumberHead, CostCentreNumber, CustomerNumber, MemberNumber, TransactionAmount, TransactionRemarks ";
            strCommand += "FROM TransLedgerMain ";
            strCommand += "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") AND (TransTypeNumber = " + TransTypeNumber + ")";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            objErr = BLDataAccess.objErr;
            return dtbl;
        }
        catch (Exception e) {
            objErr.SetError(-1, "AccountTransaction", e.Message);
            return null;
        }
    }

    /// <summary>
    /// Filters by TransHeadNumber alone and joins ledger, cost centre and member names for
    /// printing. The joins are outer joins, so a missing master record leaves the name null rather
    /// than dropping the voucher.
    /// </summary>
    public DataTable GetPrintDetails(long lngKeyNumber) {
        string strCommand;
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT TransLedgerMain.TransHeadNumber, TransLedgerMain.TransactionNumber, TransLedgerMain.TransactionDate, TransLedgerMain.LedgerNumberHead, MstrLedger.LedgerName, TransLedgerMain.CustomerName, MstrCostCentres.CostCentreName, TransLedgerMain.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, TransLedgerMain.TransactionAmount, TransLedgerMain.TransactionRemarks ";
            strCommand += "FROM (((TransLedgerMain LEFT OUTER JOIN MstrLedger ON TransLedgerMain.LedgerNumberHead = MstrLedger.LedgerNumber) LEFT OUTER JOIN MstrCostCentres ON TransLedgerMain.CostCentreNumber = MstrCostCentres.CostCentreNumber) LEFT OUTER JOIN MstrMember ON TransLedgerMain.MemberNumber = MstrMember.MemberNumber) ";
            strCommand += "WHERE (TransLedgerMain.TransHeadNumber = " + lngKeyNumber + ")";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            return dtbl;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : GetPrintDetails", e.Message);
            return null;
        }
    }

    /// <summary>
    /// Uses the type passed in rather than this instance's type, and skips vouchers whose amount is
    /// zero.
    /// </summary>
    public DataTable MultiplePrinting(int intTransTypeNumber) {
        string strCommand;
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT TransLedgerMain.TransHeadNumber, TransLedgerMain.TransactionNumber, TransLedgerMain.TransactionDate, MstrLedger.LedgerName, TransLedgerMain.CustomerName, MstrCostCentres.CostCentreName, TransLedgerMain.TransactionAmount, TransLedgerMain.TransactionRemarks ";
            strCommand += "FROM TransLedgerMain LEFT OUTER JOIN MstrLedger ON TransLedgerMain.LedgerNumberHead = MstrLedger.LedgerNumber LEFT OUTER JOIN MstrCostCentres ON TransLedgerMain.CostCentreNumber = MstrCostCentres.CostCentreNumber ";
            strCommand += "WHERE (TransLedgerMain.TransTypeNumber = " + intTransTypeNumber + ")";
            strCommand += "AND (TransLedgerMain.TransactionAmount <> 0)";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            return dtbl;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : GetPrintDetails", e.Message);
            return null;
        }
    }
 
    #region Details Functions
    
    /// <summary>
    /// Fills MemberCode and MemberName when the member exists. It leaves them unchanged otherwise,
    /// and on error it only records objErr.
    /// </summary>
    private void MemberDetails(BOTransLedgerMain boMain) {
        string strCommand = "";
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT MemberNumber, MemberName, MemberCode ";
            strCommand += "FROM MstrMember ";
            strCommand += "WHERE (MemberNumber = " + boMain.MemberNumber + ")";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            if (dtbl.Rows.Count != 0) {
                boMain.MemberCode = BLCommon.UnboxString(dtbl.Rows[0]["MemberCode"], 250);
                boMain.MemberName = BLCommon.UnboxString(dtbl.Rows[0]["MemberName"], 250);
            }
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : MemberDetails", e.Message);
        }
    }

    private void CustomerDetails(BOTransLedgerMain boMain) {
        string strCommand = "";
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT CustomerNumber, CustomerName, CustomerCode ";
            strCommand += "FROM MstrCustomer ";
            strCommand += "WHERE (CustomerNumber = " + boMain.CustomerNumber + ")";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            if (dtbl.Rows.Count != 0) {
                boMain.CustomerCode = BLCommon.UnboxString(dtbl.Rows[0]["CustomerCode"], 250);
                boMain.CustomerName = BLCommon.UnboxString(dtbl.Rows[0]["CustomerName"], 250);
            }
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : CustomerDetails", e.Message);
        }
    }

    private void CostCentreDetails(BOTransLedgerMain boMain) {
        string strCommand = "";
        DataTable dtbl = new DataTable();
        try {
            strCommand = "SELECT CostCentreNumber, CostCentreName, CostCentreCode ";
            strCommand += "FROM MstrCostCentres ";
            strCommand += "WHERE (CostCentreNumber = " + boMain.CostCentreNumber + ")";
            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            if (dtbl.Rows.Count != 0) {
                boMain.CostCentreCode = BLCommon.UnboxString(dtbl.Rows[0]["CostCentreCode"], 250);
                boMain.CostCentreName = BLCommon.UnboxString(dtbl.Rows[0]["CostCentreName"], 250);
            }
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : CostCentreDetails", e.Message);
        }
    }

    /// <summary>
    /// Steps to the neighbouring voucher of the same type in the table named by
    /// boMain.TransactionTableName. Next takes the smallest key above the current one, and previous
    /// takes the largest key below it. For keys 5, 8 and 12 with the current key 8, next gives 12
    /// and previous gives 5.
    /// </summary>
    public Int64 BrowseNextNumber(BOTransMaster boMain, Boolean blnNext) {
        string strCommand = "";
        Int64 lngNext = 0;
        try {
            if (blnNext) {
                strCommand = "SELECT MIN(TransHeadNumber) AS NextTransHeadNumber ";
                strCommand += "FROM " + boMain.TransactionTableName + " ";
                strCommand += "WHERE (TransHeadNumber > " + boMain.TransHeadNumber + ")";
            }
            else {
                strCommand = "SELECT MAX(TransHeadNumber) AS NextTransHeadNumber ";
                strCommand += "FROM " + boMain.TransactionTableName + " ";
                strCommand += "WHERE (TransHeadNumber < " + boMain.TransHeadNumber + ")";
            }
            strCommand += "AND (TransTypeNumber = " + boMain.TransTypeNumber + ") ";
            // The location filter keeps browsing within the current location when one is set,
            // matching SearchDetails.
            if (BOGlobal.LocationNumber != 0)
                strCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
            lngNext = BLDataAccess.ExecuteNonScalarQuery(strCommand);
            return lngNext;
        }
        catch (Exception) {
            // Any failure returns 0, which callers receive as the same value as the empty key used
            // before a voucher is saved.
            return 0;
        }
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside one SQL string literal. For example,
    /// it's becomes it''s, and null becomes an empty string.
    /// </summary>
    private static string SqlText(string strValue) {
        if (strValue == null)
            return "";
        return strValue.Replace("'", "''");
    }
    #endregion

    #region ReconcileReport
    /// <summary>
    /// SearchDateNumber picks the date column the range applies to: 2 uses ChequeDate, 3 uses
    /// ReconcileDate and any other value uses TransactionDate.
    /// </summary>
    public DataTable ShowBankReconciliation(BOFilterReconcile boFilter) {
        string strCommand = "";
        string strReconDate = "TransactionDate";
        DataTable dtbl = new DataTable();
        try {
            if (boFilter.SearchDateNumber == 2)
                strReconDate = "ChequeDate";
            if (boFilter.SearchDateNumber == 3)
                strReconDate = "ReconcileDate";

            // UpdateCheck starts at 0 for every row, and Reconcile is 1 when a ReconcileDate is
            // present and 0 when it is not.
            strCommand = "SELECT 0 AS SlNumber, TransLedgerMain.TransHeadNumber, TransLedgerMain.TransactionDate, TransLedgerMain.TransTypeNumber, TransLedgerMain.TransactionNumber, TransLedgerMain.ReconcileDate, TransLedgerMain.LedgerNumberBook, TransLedgerMain.LedgerNumberHead, TransLedgerMain.TransactionRemarks, TransLedgerMain.TransactionAmount, TransLedgerMain.ChequeNumber, TransLedgerMain.ChequeDate, TransLedgerMain.ChequeIssued, MstrLedgerBook.LedgerName AS LedgerNameBook, MstrLedgerHead.LedgerName AS LedgerNameHead, 0 AS UpdateCheck, ";
            // SQL Server needs CASE, while the other engine uses IIf, so the same column is built
            // in the syntax the active engine accepts.
            if (BLDataAccess.IsSQLEngine)
                strCommand += "CASE WHEN TransLedgerMain.ReconcileDate IS NULL THEN 0 ELSE 1 END AS Reconcile ";
            else
                strCommand += "IIf(TransLedgerMain.ReconcileDate Is Null, 0, 1) AS Reconcile ";

            // INNER JOINs drop any voucher whose book or head ledger has no MstrLedger row.
            strCommand += "FROM ((TransLedgerMain INNER JOIN MstrLedger AS MstrLedgerBook ON TransLedgerMain.LedgerNumberBook = MstrLedgerBook.LedgerNumber) INNER JOIN MstrLedger AS MstrLedgerHead ON TransLedgerMain.LedgerNumberHead = MstrLedgerHead.LedgerNumber) ";
            strCommand += "WHERE (TransLedgerMain.TransTypeNumber = " + boFilter.TransTypeNumber + ")";
            // StartDate and StopDate are inserted using their default string form between DateChar
            // delimiters, unlike SearchDetails, which formats them explicitly.
            strCommand += "AND (TransLedgerMain." + strReconDate + " BETWEEN " + BLDataAccess.DateChar + boFilter.StartDate + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + boFilter.StopDate + BLDataAccess.DateChar + ") ";
            strCommand += "AND (TransLedgerMain.LedgerNumberBook = " + boFilter.LedgerNumberBook + ")";
            // A head ledger of 0 means all heads for the chosen book.
            if (boFilter.LedgerNumberHead != 0)
                strCommand += "AND (TransLedgerMain.LedgerNumberHead = " + boFilter.LedgerNumberHead + ")";

            // SearchReconcile 2 keeps only unreconciled rows, 3 keeps only reconciled rows, and
            // any other value keeps both.
            if (boFilter.SearchReconcile == 2)
                strCommand += "AND (TransLedgerMain.ReconcileDate IS NULL)";
            if (boFilter.SearchReconcile == 3)
                strCommand += "AND (TransLedgerMain.ReconcileDate IS NOT NULL)";

            dtbl = BLDataAccess.ExecuteDataQuery(strCommand);
            return dtbl;
        }
        catch (Exception e) {
            objErr.SetError(-1, "DATransLedgerMain : ShowReconcileReport", e.Message);
            return null;
        }
    }

    /// <summary>
    /// Writes each row's ReconcileDate to both the voucher header and its AccTransaction rows so
    /// the two tables agree. An empty table returns false, and otherwise the result reflects only
    /// the last update run.
    /// </summary>
    public Boolean SaveBankReconciliation(DataTable dtReconcile) {
        string strCommand = "";
        Boolean blnFlag = false;
        string strDate = "";
        long lngHeadNumber = 0;
        try {
            for (int i = 0; i < dtReconcile.Rows.Count; i++) {
                // The date string is inserted unquoted, so BLCommon.UnboxDateString must yield a
                // complete literal, or NULL to clear the reconciliation.
                strDate = BLCommon.UnboxDateString(dtReconcile.Rows[i]["ReconcileDate"]);
                lngHeadNumber = BLCommon.UnboxLongInt(dtReconcile.Rows[i]["TransHeadNumber"]);

                strCommand = "UPDATE TransLedgerMain ";
                strCommand += "SET ReconcileDate = " + strDate + " ";
                strCommand += "WHERE (TransHeadNumber = " + lngHeadNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);

                strCommand = "UPDATE AccTransaction ";
                strCommand += "SET ReconcileDate = " + strDate + " ";
                // AccTransaction rows are limited to this instance's type, while the header update
                // uses TransHeadNumber alone.
                strCommand += "WHERE (TransTypeNumber = " + TransTypeNumber + ") AND (TransHeadNumber = " + lngHeadNumber + ") ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
            }
            return blnFlag;
        }
        catch (Exception e) {
            objErr.SetError(-1, "SaveBankReconciliation", e.Message);
            return false;
        }
    }
   #endregion
 }
}
