/*
 * Reads and writes the per-ledger detail row in MstrLedgerDetails, which holds address, tax
 * numbers, credit terms, bank and cheque data, and runs a few lookups against MstrLedger.
 * FindDetails loads a row into a BOMstrLedgerDetails and sets EditMode when the row exists.
 * SaveDetails then replaces that row by deleting it and inserting the object's values again.
 * Queries are built as SQL text: string values pass through SqlText, and two decimal amounts are
 * sent as parameters. After data calls the class copies BLDataAccess.objErr into its inherited
 * objErr, and it records exceptions through objErr.SetError instead of throwing them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;

namespace Accounts.DAL
{
    public class DAMstrLedgerDetails : MasterTools.DAL.DAMasterBasic
    {
        /// <summary>
        /// Makes a value usable inside a quoted SQL literal by doubling each single quote, so it's
        /// becomes it''s and stays inside the quotes. Null becomes an empty string, so a missing
        /// field is stored as '' rather than NULL.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Writes one detail row keyed by boMain.boLedger.Number, not boMain.Number, so the caller
        /// must have set the ledger object before saving. Returns the result of the last data call
        /// that ran, or false if an exception occurs.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOMstrLedgerDetails boMain)
        {
            string strSQLQuery;
            bool blnResult = true;

            try
            {
                // Nothing is written unless SaveValidation approves the object.
                if (this.SaveValidation(boMain))
                {
                    // In edit mode the existing row is removed first, so the insert below replaces
                    // it instead of adding a second row for the same ledger. A new ledger goes
                    // straight to the insert.
                    if (boMain.EditMode)
                    {
                        strSQLQuery = "DELETE FROM MstrLedgerDetails " +
                                     "WHERE (LedgerNumber = " + boMain.boLedger.Number + ")";

                        blnResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }

                    // The insert runs only if the delete succeeded or was skipped, so a failed
                    // delete does not lead to a second row.
                    if (blnResult)
                    {
                        strSQLQuery = "INSERT INTO MstrLedgerDetails(LedgerNumber, HouseName, LedgerPlace, LedgerPost, PostalCode, PhoneNumber, GSTNumber, LedgerEmail, ContactPerson, StateNumber, SeriesNumber, PriceTypeNumber, AreaCodeNumber, CostGroupNumber, LedgerCreditDays, LedgerCreditLimit, DailyWagesAmount, LedgerNumberAgent, LedgerNumberSalesman, PANCardNumber, VoucherMatching, LedgerSortOrder, BankNameLedger, BankAccNumber, BankBranchName, BankIFSCNumber, ChequeNextNumber, ChequeDesignName, LedgerDistance, LedgerPrintName)";
                        // Only LedgerPrintName is written as an N'' literal, which keeps non-ASCII
                        // characters in that column; the credit limit and daily wages go as
                        // parameters, so a decimal comma of the current culture cannot split them.
                        strSQLQuery += "VALUES (" + boMain.boLedger.Number + ", '" + SqlText(boMain.HouseName) + "', '" + SqlText(boMain.LedgerPlace) + "', '" + SqlText(boMain.LedgerPost) + "', '" + SqlText(boMain.PostalCode) + "', '" + SqlText(boMain.PhoneNumber) + "', '" + SqlText(boMain.GSTNumber) + "', '" + SqlText(boMain.EmailAddress) + "', '" + SqlText(boMain.ContactPerson) + "', " + boMain.StateNumber + ", " + boMain.SeriesNumber + ", " + boMain.PriceTypeNumber + ", " + boMain.AreaCodeNumber + ", " + boMain.CostGroupNumber + ", " + boMain.LedgerCreditDays + ", @p0, @p1, " + boMain.LedgerNumberAgent + ", " + boMain.LedgerNumberSalesman + ", '" + SqlText(boMain.PANCardNumber) + "', " + boMain.VoucherMatching + ", " + boMain.LedgerSortOrder + ", '" + SqlText(boMain.BankNameLedger) + "', '" + SqlText(boMain.BankAccNumber) + "', '" + SqlText(boMain.BankBranchName) + "', '" + SqlText(boMain.BankIFSCNumber) + "', " + boMain.ChequeNumber + ", '" + SqlText(boMain.ChequeDesign) + "','" + SqlText(boMain.LedgerDistance) + "',N'" + SqlText(boMain.LedgerPrintName) + "')";

                        // The two amounts are passed in the order in which @p0 and @p1 appear in
                        // the VALUES list, credit limit first and daily wages second.
                        blnResult = DATransLedgerDetails.ExecuteParameters(strSQLQuery, boMain.LedgerCreditLimit, boMain.DailyWagesAmount);
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }
                }

                return blnResult;
            }
            catch (Exception ex)
            {
                // The message is recorded under this method's name so the caller can read it from
                // objErr, and the save reports false.
                objErr.SetError(-1, "DAMstrLedgerDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists every ledger in MstrLedger sorted by name, with its number and name aliased as
        /// NumberColumn and NameColumn. Returns an empty table if the query throws.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strSQLQuery;
            DataTable dtResultTable = new DataTable();

            try
            {
                strSQLQuery = "SELECT LedgerNumber AS NumberColumn, LedgerName AS NameColumn ";
                strSQLQuery += "FROM MstrLedger ";
                strSQLQuery += "ORDER BY LedgerName ";

                dtResultTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : ListDetailsTable", ex.Message);
            }
            return dtResultTable;
        }

        /// <summary>
        /// Loads the detail row for one ledger. When no row exists, a fresh object is returned with
        /// EditMode untouched, so a following SaveDetails goes straight to the insert. When a row
        /// exists, EditMode is set, so the save deletes the row before inserting it again.
        /// </summary>
        public Accounts.BOL.BOMstrLedgerDetails FindDetails(long lngKeyNumber)
        {
            string strSQLQuery = "";
            DataTable dtTable = new DataTable();
            DataTable dtTemp = new DataTable();
            
            Accounts.BOL.BOMstrLedgerDetails boMain = new Accounts.BOL.BOMstrLedgerDetails();

            try
            {
                strSQLQuery = "SELECT LedgerNumber, HouseName, LedgerPlace, LedgerPost, PostalCode, PhoneNumber, GSTNumber, LedgerEmail, ContactPerson, StateNumber, SeriesNumber, PriceTypeNumber, AreaCodeNumber, CostGroupNumber, LedgerCreditDays, LedgerCreditLimit, DailyWagesAmount, LedgerNumberAgent, LedgerNumberSalesman, PANCardNumber, VoucherMatching, LedgerSortOrder, BankNameLedger, BankAccNumber, BankBranchName, BankIFSCNumber, ChequeNextNumber, ChequeDesignName, LedgerDistance, LedgerPrintName ";
                strSQLQuery += "FROM MstrLedgerDetails ";
                strSQLQuery += "WHERE (LedgerNumber = " + lngKeyNumber + ")";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);

                if (dtTable.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    // Number is filled here, but SaveDetails reads the key from boLedger.Number,
                    // which this method does not set.
                    boMain.Number = BLCommon.UnboxInteger(dtTable.Rows[0]["LedgerNumber"]);
                    boMain.HouseName = BLCommon.UnboxString(dtTable.Rows[0]["HouseName"], 250);
                    boMain.LedgerPlace = BLCommon.UnboxString(dtTable.Rows[0]["LedgerPlace"], 250);
                    boMain.LedgerPost = BLCommon.UnboxString(dtTable.Rows[0]["LedgerPost"], 250);
                    boMain.PostalCode = BLCommon.UnboxString(dtTable.Rows[0]["PostalCode"], 250);
                    boMain.PhoneNumber = BLCommon.UnboxString(dtTable.Rows[0]["PhoneNumber"], 250);
                    boMain.GSTNumber = BLCommon.UnboxString(dtTable.Rows[0]["GSTNumber"], 250);
                    boMain.EmailAddress = BLCommon.UnboxString(dtTable.Rows[0]["LedgerEmail"], 250);
                    boMain.ContactPerson = BLCommon.UnboxString(dtTable.Rows[0]["ContactPerson"], 250);
                    boMain.StateNumber = BLCommon.UnboxShortInt(dtTable.Rows[0]["StateNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxShortInt(dtTable.Rows[0]["SeriesNumber"]);
                    boMain.VoucherMatching = BLCommon.UnboxByte(dtTable.Rows[0]["VoucherMatching"]);
                    boMain.PriceTypeNumber = BLCommon.UnboxShortInt(dtTable.Rows[0]["PriceTypeNumber"]);
                    boMain.AreaCodeNumber = BLCommon.UnboxShortInt(dtTable.Rows[0]["AreaCodeNumber"]);
                    boMain.CostGroupNumber = BLCommon.UnboxShortInt(dtTable.Rows[0]["CostGroupNumber"]);
                    boMain.LedgerCreditDays = BLCommon.UnboxShortInt(dtTable.Rows[0]["LedgerCreditDays"]);
                    // Credit limit and daily wages come back as doubles; these are the two values
                    // SaveDetails sends as parameters.
                    boMain.LedgerCreditLimit = BLCommon.UnboxDouble(dtTable.Rows[0]["LedgerCreditLimit"]);
                    boMain.DailyWagesAmount = BLCommon.UnboxDouble(dtTable.Rows[0]["DailyWagesAmount"]);
                    boMain.LedgerNumberAgent = BLCommon.UnboxInteger(dtTable.Rows[0]["LedgerNumberAgent"]);
                    boMain.LedgerNumberSalesman = BLCommon.UnboxInteger(dtTable.Rows[0]["LedgerNumberSalesman"]);
                    boMain.LedgerSortOrder = BLCommon.UnboxInteger(dtTable.Rows[0]["LedgerSortOrder"]);
                    boMain.PANCardNumber = BLCommon.UnboxString(dtTable.Rows[0]["PANCardNumber"], 250);
                    boMain.BankNameLedger = BLCommon.UnboxString(dtTable.Rows[0]["BankNameLedger"], 250);
                    boMain.BankAccNumber = BLCommon.UnboxString(dtTable.Rows[0]["BankAccNumber"], 250);
                    boMain.BankBranchName = BLCommon.UnboxString(dtTable.Rows[0]["BankBranchName"], 250);
                    boMain.BankIFSCNumber = BLCommon.UnboxString(dtTable.Rows[0]["BankIFSCNumber"], 250);
                    boMain.ChequeNumber = BLCommon.UnboxLongInt(dtTable.Rows[0]["ChequeNextNumber"]);
                    boMain.ChequeDesign= BLCommon.UnboxString(dtTable.Rows[0]["ChequeDesignName"], 250);
                    boMain.LedgerDistance = BLCommon.UnboxString(dtTable.Rows[0]["LedgerDistance"], 250);
                    boMain.LedgerPrintName = BLCommon.UnboxString(dtTable.Rows[0]["LedgerPrintName"], 250);

                    // A salesman or agent number of 0 means none is linked, so the lookup is
                    // skipped and the code and name stay unset. Otherwise the linked ledger's code
                    // and name are fetched from MstrLedger.
                    if (boMain.LedgerNumberSalesman != 0)
                    {
                        strSQLQuery = "SELECT LedgerNumber, LedgerName, LedgerCode ";
                        strSQLQuery += "FROM MstrLedger ";
                        strSQLQuery += "WHERE (LedgerNumber = " + boMain.LedgerNumberSalesman + ")";

                        dtTemp = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);

                        // If the linked ledger has no row in MstrLedger, the salesman code and
                        // name are left unset and no error is recorded.
                        if (dtTemp.Rows.Count != 0)
                        {
                            boMain.LedgerCodeSalesman = BLCommon.UnboxString(dtTemp.Rows[0]["LedgerCode"], 250);
                            boMain.LedgerNameSalesman = BLCommon.UnboxString(dtTemp.Rows[0]["LedgerName"], 250);
                        }
                    }

                    // The agent lookup follows the same steps, reusing strSQLQuery and dtTemp.
                    if (boMain.LedgerNumberAgent != 0)
                    {
                        strSQLQuery = "SELECT LedgerNumber, LedgerName, LedgerCode ";
                        strSQLQuery += "FROM MstrLedger ";
                        strSQLQuery += "WHERE (LedgerNumber = " + boMain.LedgerNumberAgent + ")";

                        dtTemp = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);

                        if (dtTemp.Rows.Count != 0)
                        {
                            boMain.LedgerCodeAgent = BLCommon.UnboxString(dtTemp.Rows[0]["LedgerCode"], 250);
                            boMain.LedgerNameAgent = BLCommon.UnboxString(dtTemp.Rows[0]["LedgerName"], 250);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the partly filled object is still returned, so callers must check
                // objErr to tell an error apart from a missing row.
                objErr.SetError(-1, "DAMstrLedgerDetails : FindDetails", ex.Message);
            }
            return boMain;
        }

        /// <summary>
        /// Removal is delegated to DAMstrLedger.DeleteDetails with the same key. This class issues
        /// no delete of its own here and only copies the shared error state afterwards.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnResult;
            DAMstrLedger daLedger = new DAMstrLedger();

            try
            {
                blnResult = daLedger.DeleteDetails(lngKeyNumber);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// SaveDetails calls this before any write and skips the delete and insert when it returns
        /// false.
        /// </summary>
        public bool SaveValidation(Accounts.BOL.BOMstrLedgerDetails boMstr)
        {
            bool blnResult = true;
            MasterTools.DAL.DAMasterValidation daValidation = new MasterTools.DAL.DAMasterValidation();

            try
            {
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Searches ledgers joined to their detail rows by phone number (bytFindType 1) or GST
        /// number (bytFindType 2). It returns the searched column as CodeColumn next to
        /// NumberColumn and NameColumn, ordered by ledger name. Unlike the other lookups, it
        /// returns null rather than an empty table when an exception occurs.
        /// </summary>
        public DataTable SearchLedgerCustomer(string strLedgerPhone, byte bytFindType)
        {
            string strSQLQuery = "";
            string strColumns = "";
            string strTables = "";
            string strWhere = "";
            DataTable dtTable = new DataTable();

            try
            {

                strColumns = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrLedger.LedgerStatus, MstrLedger.LedgerGroupNumber, MstrLedger.LedgerRemarks, MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.LedgerPost, MstrLedgerDetails.PostalCode, MstrLedgerDetails.PhoneNumber, MstrLedgerDetails.GSTNumber, MstrLedgerDetails.StateNumber, MstrLedgerDetails.SeriesNumber, MstrLedgerDetails.PriceTypeNumber, MstrLedgerDetails.AreaCodeNumber, MstrLedgerDetails.LedgerCreditDays, MstrLedgerDetails.LedgerCreditLimit, MstrLedgerDetails.LedgerNumberAgent, MstrLedgerDetails.PANCardNumber, ";
                // The inner join leaves out ledgers that have no MstrLedgerDetails row, so those
                // ledgers can never match.
                strTables = "FROM MstrLedger INNER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";

                strColumns += "MstrLedger.LedgerNumber AS NumberColumn, MstrLedger.LedgerName AS NameColumn,  ";

                // Each space becomes a LIKE wildcard, so the search words may be separated by
                // anything. For example, "98 45" becomes %98%45% once wrapped below, and it
                // matches 9812345. A null search string throws here, and the method returns null.
                strLedgerPhone = strLedgerPhone.Replace(' ', '%');

                if (bytFindType == 1)
                {
                    strColumns += "MstrLedgerDetails.PhoneNumber AS CodeColumn ";
                    // Phone searches also turn hyphens into wildcards, so 0484-123 becomes
                    // 0484%123 and matches stored numbers with or without the hyphen.
                    strLedgerPhone = strLedgerPhone.Replace('-', '%');
                    // SqlText runs after the wildcard replacement. Quotes in the input are
                    // doubled, but % and _ typed by the user still act as wildcards.
                    strWhere = "WHERE (MstrLedgerDetails.PhoneNumber LIKE '%" + SqlText(strLedgerPhone) + "%')";
                }
                else if (bytFindType == 2)
                {
                    strColumns += "MstrLedgerDetails.GSTNumber AS CodeColumn ";
                    // A GST search keeps hyphens as typed; only spaces are widened.
                    strWhere = "WHERE (MstrLedgerDetails.GSTNumber LIKE '%" + SqlText(strLedgerPhone) + "%')";
                }

                strSQLQuery = strColumns + strTables + strWhere;
                strSQLQuery += "ORDER BY MstrLedger.LedgerName";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);

                return dtTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : SearchLedgerCustomer", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rewrites LedgerName on every row of MstrLedger, because the UPDATE has no WHERE clause.
        /// A value of 2 lowers the names, 1 capitalizes the first letter, and any other value
        /// upper-cases them. Returns false on an exception without recording it in objErr.
        /// </summary>
        public bool ChangeLedgerNameLetterCase(byte byteCaseType)
        {
            bool boolflag = false;
            string strSQLQuery = "";

            try
            {
                strSQLQuery = "UPDATE MstrLedger ";

                //Lower Case
                if (byteCaseType == 2)
                {
                    strSQLQuery += "SET LedgerName = LOWER(LedgerName)";
                }

                //First Letter Upper Case
                else if (byteCaseType == 1)
                {
                    // For example, 'gENERAL sTORE' (13 characters) becomes 'G' plus the lowered
                    // last 12, 'eneral store', giving 'General store'. Later words are not
                    // capitalized.
                    strSQLQuery += "SET LedgerName = UPPER(LEFT(LedgerName, 1)) + LOWER(RIGHT(LedgerName, LEN(LedgerName) - 1)) ";
                }

                //Upper Case
                else
                {
                    strSQLQuery += "SET LedgerName = UPPER(LedgerName)";
                }

                boolflag = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);

                return boolflag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the stored next cheque number for a ledger as a single value, and returns 0 if the
        /// call throws.
        /// </summary>
        public long FindChequeNumber(long lngLedgerNumber)
        {
            string strSQLQuery = "";
            long lngChequeNumber = 0;

            try
            {
                strSQLQuery = "SELECT ChequeNextNumber ";
                strSQLQuery += "FROM MstrLedgerDetails ";
                strSQLQuery += "WHERE (LedgerNumber = " + lngLedgerNumber + ")";

                lngChequeNumber = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQLQuery);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return lngChequeNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : FindChequeNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Overwrites ChequeNextNumber with the value given; the caller works out the next number,
        /// because this method does not increment it.
        /// </summary>
        public bool UpdateChequeNumber(long lngLedgerNumber, long lngChequeNumber)
        {
            string strSQLQuery = "";
            bool blnResult = false;

            try
            {
                strSQLQuery = "UPDATE MstrLedgerDetails ";
                strSQLQuery += "SET ChequeNextNumber = " + lngChequeNumber + " ";
                strSQLQuery += "WHERE (LedgerNumber = " + lngLedgerNumber + ")";

                blnResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : UpdateChequeNumber", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the ledger's cheque design name, or an empty string when no detail row exists or
        /// when the query throws.
        /// </summary>
        public string FindChequeDesignName(long lngLedgerNumber)
        {
            string strSQLQuery = "";
            string strDesignName = "";
            DataTable dtTable = new DataTable();

            try
            {
                strSQLQuery = "SELECT ChequeDesignName ";
                strSQLQuery += "FROM MstrLedgerDetails ";
                strSQLQuery += "WHERE (LedgerNumber = " + lngLedgerNumber + ")";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLQuery);

                if (dtTable.Rows.Count > 0)
                {
                    strDesignName = BLCommon.UnboxString(dtTable.Rows[0]["ChequeDesignName"], 250);
                }

                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return strDesignName;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : FindChequeDesignName", ex.Message);
                return "";
            }
        }

    }
}
