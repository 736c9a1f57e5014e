/*
 * Reads and writes ledger transaction headers in TransLedgerHead, building each statement as SQL
 * text and running it through BLDataAccess. SaveDetails runs SaveValidation first, then inserts or
 * edits depending on EditMode; an insert draws its key and transaction number from inherited
 * numbering methods before the row is written. DeleteDetails removes a header with its
 * AccTransaction rows, then rewrites the stored series-1 number from the current maximum. Other
 * methods search headers, split detail lines into posting rows, list a day's sales customers and
 * stage spreadsheet rows in ExcelLedgerEntry. After most queries objErr is taken from the data
 * layer.
 */
namespace Accounts.DAL
{
    public class DATransLedgerHead : TransTools.DAL.DATransHead
    {
        /// <summary>
        /// Prepares text for a quoted SQL literal by doubling each single quote, so it's becomes
        /// it''s. A null value becomes an empty literal.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns false without touching the database when validation fails. It also returns
        /// false, with objErr set, when an exception escapes the insert or the edit.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOTransLedgerHead boMain)
        {
            bool blnReturn = false;
            try
            {

                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnReturn = EditDetails(boMain);
                    }
                    else
                    {
                        blnReturn = InsertDetails(boMain);
                    }
                }

                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : SaveDetails", ex.Message.ToString());
                return false;
            }
        }

        public bool InsertDetails(Accounts.BOL.BOTransLedgerHead boMain)
        {
            try
            {
                bool blnReturn;

                // Find transaction number                                  
                boMain.TransHeadNumber = this.NextKeyNumber(boMain);
                // Both numbers come from inherited numbering methods and are stored on boMain, so
                // the caller holds the new key and transaction number after the save.
                boMain.TransactionNumber = this.NextTransNumber(boMain);


                string strQry;
                strQry = "INSERT INTO TransLedgerHead(TransHeadNumber, TransactionDate, TransTypeNumber, SeriesNumber, YearNumber, TransactionNumber, CostCentreNumber, LocationNumber, AreaCodeNumber, LedgerNumberGroup, TransactionRemarks, UserNumber, CounterName)";
                // TransactionDate is joined in without quotes, so it must already be a complete
                // SQL date literal. Only the remarks are escaped and quoted.
                strQry = strQry + "VALUES (" + boMain.TransHeadNumber + ", " + boMain.TransactionDate + ", " + boMain.TransTypeNumber;
                strQry = strQry + ", " + boMain.SeriesNumber + ", " + boMain.YearNumber + ", " + boMain.TransactionNumber + ", " + boMain.CostCentreNumber;
                // Location, user and machine name come from the global session, not from boMain.
                strQry = strQry + ", " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + boMain.AreaCodeNumber + ", " + boMain.LedgerNumberGroup + ", '" + SqlText(boMain.TransactionRemarks) + "', " + BasicTools.BOL.BOGlobal.UserNumber + ", '" + BasicTools.BOL.BOGlobal.MachineName + "')";
                blnReturn = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                UpdateTransNumber(boMain);

                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : InsertDetails", ex.Message.ToString());
                return false;
            }
        }

        public bool EditDetails(Accounts.BOL.BOTransLedgerHead boMain)
        {
            try
            {
                bool blnReturn;
                string strQry;
                // Only the date, cost centre, area, ledger group and remarks change. Type, series,
                // year and transaction number keep the values written at insert.
                strQry = "UPDATE TransLedgerHead SET TransactionDate = " + boMain.TransactionDate + ", CostCentreNumber = " + boMain.CostCentreNumber + ", AreaCodeNumber = " + boMain.AreaCodeNumber + ", LedgerNumberGroup = " + boMain.LedgerNumberGroup + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "' ";
                strQry = strQry + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                blnReturn = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                // Labels the error object with this method's name, whether or not an error
                // occurred.
                objErr.ErrorName = "DATransLedgerHead : EditDetails";
                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : EditDetails", ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Matches on both key and type, so a key that belongs to another type yields null. Null
        /// also comes back from the catch, so check objErr to tell the two cases apart.
        /// </summary>
        public Accounts.BOL.BOTransLedgerHead FindDetails(long lngKeyNumber, int TransTypeNumber)
        {
            string strQry;
            System.Data.DataTable dtbl = new System.Data.DataTable();
            Accounts.BOL.BOTransLedgerHead boMain = new Accounts.BOL.BOTransLedgerHead(TransTypeNumber);

            try
            {
                strQry = "SELECT TransHeadNumber, TransTypeNumber, TransactionDate, SeriesNumber, YearNumber, TransactionNumber, CostCentreNumber, AreaCodeNumber, LedgerNumberGroup, TransactionRemarks ";
                strQry = strQry + "FROM TransLedgerHead ";
                strQry = strQry + "WHERE (TransHeadNumber = " + lngKeyNumber + ") AND (TransTypeNumber = " + TransTypeNumber + ")";
                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                objErr = DataAccess.BLL.BLDataAccess.objErr;

                if (dtbl.Rows.Count != 0)
                {
                    // A found header comes back with EditMode set, so passing it to SaveDetails
                    // updates the row instead of inserting a new one.
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtbl.Rows[0]["TransHeadNumber"]);
                    boMain.TransactionDate = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["TransactionDate"], 250);
                    boMain.SeriesNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtbl.Rows[0]["SeriesNumber"]);
                    boMain.YearNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtbl.Rows[0]["YearNumber"]);
                    boMain.TransactionNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtbl.Rows[0]["TransactionNumber"]);
                    boMain.CostCentreNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtbl.Rows[0]["CostCentreNumber"]);
                    boMain.AreaCodeNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtbl.Rows[0]["AreaCodeNumber"]);
                    boMain.LedgerNumberGroup = BasicTools.BLL.BLCommon.UnboxLongInt(dtbl.Rows[0]["LedgerNumberGroup"]);
                    // Only the remarks are trimmed.
                    boMain.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["TransactionRemarks"], 250).Trim();
                    return boMain;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : FindDetails", ex.Message.ToString());
                return null;
            }
        }

        public System.Data.DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            string strQry;
            System.Data.DataTable dtbl = new System.Data.DataTable();

            try
            {


                // Returns one row per header and book ledger, with SlNumber fixed at 0.
                // TransactionAmount is the absolute net of receipts and payments: receipts 500 and
                // payments 200 give 300, and so do receipts 200 and payments 500.
                strQry = "SELECT 0 AS SlNumber, TransLedgerHead.TransHeadNumber, TransLedgerHead.SeriesNumber AS SeriesCode, TransLedgerHead.TransactionNumber, TransLedgerHead.TransactionDate, MstrLedgerBook.LedgerName AS CustomerName, TransLedgerHead.TransactionRemarks, ABS(SUM(TransLedgerDetails.ReceiptAmount) - SUM(TransLedgerDetails.PaymentAmount)) AS TransactionAmount ";
                strQry += "FROM ((TransLedgerHead INNER JOIN TransLedgerDetails ON TransLedgerHead.TransHeadNumber = TransLedgerDetails.TransHeadNumber) ";
                strQry += "INNER JOIN MstrLedger AS MstrLedgerBook ON TransLedgerDetails.LedgerNumberBook = MstrLedgerBook.LedgerNumber) ";

                // The second ledger join is added only when filtering is on, because only the
                // ledger-name filter refers to MstrLedgerHead.
                if (boSearch.FilterEnabled == true)
                {
                    strQry += "INNER JOIN MstrLedger AS MstrLedgerHead ON TransLedgerDetails.LedgerNumberHead = MstrLedgerHead.LedgerNumber ";
                }

                strQry += "WHERE (TransLedgerHead.TransTypeNumber = " + boSearch.TransTypeNumber + ") ";

                // A session location of 0 lists every location.
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strQry += "AND (TransLedgerHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }

                // A nonzero key restricts the search to one transaction number and also skips the
                // date range applied after grouping.
                if (boSearch.TransKeyNumber != 0)
                {
                    strQry += "AND (TransLedgerHead.TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }

                if (boSearch.FilterEnabled == true)
                {
                    if (string.IsNullOrEmpty(boSearch.FilterLedger) == false)
                    {
                        strQry += "AND ((MstrLedgerBook.LedgerName LIKE '%" + SqlText(boSearch.FilterLedger) + "%') OR (MstrLedgerHead.LedgerName LIKE '%" + SqlText(boSearch.FilterLedger) + "%'))";
                    }                  

                    // FilterAmount2 is read only when FilterAmount1 is nonzero, so a zero lower
                    // bound turns the amount filter off.
                    if (boSearch.FilterAmount1 != 0)
                    {
                        strQry += "AND (TransLedgerDetails.TransactionAmount BETWEEN " + boSearch.FilterAmount1 + " AND " + boSearch.FilterAmount2 + ") ";
                    }

                    if (string.IsNullOrEmpty(boSearch.FilterRemarks) == false)
                    {
                        strQry += "AND ((TransLedgerDetails.TransNarration LIKE '%" + SqlText(boSearch.FilterRemarks) + "%') OR (MstrLedgerBook.LedgerRemarks LIKE '%" + SqlText(boSearch.FilterRemarks) + "%')) ";
                    }
                }

                // StartNumber and StopNumber are both included, as SQL BETWEEN includes its
                // bounds.
                if (boSearch.NumberCondition)
                {
                    strQry += "AND (TransLedgerHead.TransactionNumber BETWEEN " + boSearch.StartNumber + " AND " + boSearch.StopNumber + ") ";
                }

                strQry += "GROUP BY TransLedgerHead.TransHeadNumber, TransLedgerHead.SeriesNumber, TransLedgerHead.TransactionNumber, TransLedgerHead.TransactionDate, MstrLedgerBook.LedgerName, TransLedgerHead.TransactionRemarks ";

                if (boSearch.TransKeyNumber == 0)
                {
                    if (boSearch.DateCondition)
                    {
                        // Each date is written as dd/MMM/yyyy inside the data layer's DateChar
                        // delimiter. The range includes both ends and applies after grouping.
                        strQry += "HAVING (TransLedgerHead.TransactionDate BETWEEN " + DataAccess.BLL.BLDataAccess.DateChar + boSearch.StartDate.ToString("dd/MMM/yyyy") + DataAccess.BLL.BLDataAccess.DateChar + " AND " + DataAccess.BLL.BLDataAccess.DateChar + boSearch.StopDate.ToString("dd/MMM/yyyy") + DataAccess.BLL.BLDataAccess.DateChar + ")";
                    }
                }

                // Newest headers come first.
                strQry += "ORDER BY TransLedgerHead.TransHeadNumber DESC";
                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtbl;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : ListSearchDetails", ex.Message.ToString());
                return null;
            }
        }

        public System.Data.DataTable ListDetailsTable()
        {
            string strQry;
            System.Data.DataTable dtbl = new System.Data.DataTable();

            try
            {
                // SlNo counts from 1 at the highest TransHeadNumber downward. On an exception, the
                // empty table created above is returned rather than null.
                strQry = "SELECT ROW_NUMBER() OVER(ORDER BY TransHeadNumber DESC) AS SlNo, TransHeadNumber ";
                strQry = strQry + "FROM TransLedgerHead ";

                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : ListDetailsTable", ex.Message.ToString());
            }        

            return dtbl;
        }
        
        public bool DeleteDetails(long lngKeyNumber, int intTransTypeNumber)
        {
            bool blnReturn;

            string strQry;

            long lngVoucher = 0;

            try
            {
                // The header and its AccTransaction rows are removed by two separate statements,
                // and the returned flag comes from the AccTransaction delete.
                strQry = "DELETE FROM TransLedgerHead WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                blnReturn = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                strQry = "DELETE FROM AccTransaction WHERE (TransHeadNumber = " + lngKeyNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                blnReturn = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                // Uses series 1. If the current maximum is 41, the stored number becomes 42.
                lngVoucher = FindLastTransNumber(intTransTypeNumber, 1);

                // Reads the data layer's error from the maximum lookup, because
                // FindLastTransNumber does not copy that error into objErr. The stored number is
                // written only when the lookup succeeded.
                if (DataAccess.BLL.BLDataAccess.objErr.ErrorNumber == 0)
                    SaveLastTransNumber(intTransTypeNumber, 1, lngVoucher + 1);

                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : DeleteDetails", ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// The try block always returns true, so every header passes this check.
        /// </summary>
        public bool SaveValidation(Accounts.BOL.BOTransLedgerHead boMstr)
        {
            bool blnReturn = false;

            MasterTools.DAL.DAMasterValidation daValidation = new MasterTools.DAL.DAMasterValidation();

            try
            {
                blnReturn = true;

                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerHead : SaveValidation", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Splits each detail line of one header into posting rows. A nonzero receipt gives a row
        /// with book and head as stored and VoucherType 11. A nonzero payment gives a row with the
        /// two ledgers swapped and VoucherType 12. A line with receipt 100 and payment 0 gives one
        /// row, a line with both amounts nonzero gives two rows, and a line with both amounts zero
        /// gives none.
        /// </summary>
        public System.Data.DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strQry = "";
            System.Data.DataTable dtbl = new System.Data.DataTable();

            try
            {
                strQry = "SELECT LedgerDetails.TransHeadNumber, TransLedgerHead.TransTypeNumber, TransLedgerHead.TransactionDate, TransLedgerHead.CostCentreNumber, LedgerDetails.ReconcileDate, LedgerDetails.AccountBook AS LedgerNumberBook, LedgerDetails.AccountHead AS LedgerNumberHead, LedgerDetails.CustomerNumber, LedgerDetails.MemberNumber, LedgerDetails.VoucherType, LedgerDetails.TransactionAmount, LedgerDetails.TransNarration AS TransactionRemarks ";
                strQry += "FROM TransLedgerHead INNER JOIN ";
                strQry += "(SELECT TransHeadNumber, ReconcileDate, LedgerNumberBook AS AccountBook, LedgerNumberHead AS AccountHead, ReceiptAmount AS TransactionAmount, TransNarration, CustomerNumber, MemberNumber, 11 AS VoucherType ";
                strQry += "FROM TransLedgerDetails ";
                strQry += "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") AND (ReceiptAmount <> 0) ";

                strQry += "UNION ALL ";
                strQry += "SELECT TransHeadNumber, ReconcileDate, LedgerNumberHead AS AccountBook, LedgerNumberBook AS AccountHead, PaymentAmount AS TransactionAmount, TransNarration, CustomerNumber, MemberNumber, 12 AS VoucherType ";
                strQry += "FROM TransLedgerDetails AS TransLedgerDetailsPayment ";
                strQry += "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") AND (PaymentAmount <> 0) ";

                strQry += ") AS LedgerDetails ON TransLedgerHead.TransHeadNumber = LedgerDetails.TransHeadNumber ";

                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return dtbl;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "AccountTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Finds the highest transaction number for the type and series within the session's year.
        /// </summary>
        public long FindLastTransNumber(int intTransTypeNumber, int intSeriesNumber)
        {
            string strQry = "";
            long lngReturn = 0;

            try
            {
                strQry = "SELECT MAX(TransactionNumber) AS MaxTransactionNumber ";
                strQry += "FROM TransLedgerHead ";
                strQry += "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (SeriesNumber = " + intSeriesNumber + ")";

                lngReturn =  BasicTools.BLL.BLCommon.UnboxLongInt(DataAccess.BLL.BLDataAccess.ExecuteScalarQuery(strQry));
                return lngReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceHead : FindDataDetails", ex.Message.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Overwrites the stored number for this type, series and session year. If no configuration
        /// row matches, no row is updated.
        /// </summary>
        public bool SaveLastTransNumber(int intTransTypeNumber, int intSeriesNumber, long lngTransNumber)
        {
            string strQry = "";
            bool blnReturn = false;

            try
            {
                strQry = "UPDATE ConfigTransNumber ";
                strQry += "SET TransactionNumber = " + lngTransNumber + " ";
                strQry += "WHERE (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (SeriesNumber = " + intSeriesNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";

                blnReturn = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLTransServiceHead : FindDataDetails", ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Lists the sales customers for one day. The date is parsed with Convert.ToDateTime and
        /// written back as a quoted dd/MMM/yyyy literal. LedgerNumberGroup filters on the salesman
        /// ledger and AreaCodeNumber on the customer's area; a zero in either turns that filter
        /// off.
        /// </summary>
        public System.Data.DataTable ListTodayCustomers(Accounts.BOL.BOShowColRecCust boCollEntry)
        {
            string strQry = "";
            System.Data.DataTable dtbl = new System.Data.DataTable();
            Accounts.DAL.DATransLedgerHead daTransMaster = new Accounts.DAL.DATransLedgerHead();

            try
            {
                strQry = "SELECT TransSalesHead.LedgerNumber, TransSalesHead.CustomerName ";
                strQry = strQry + "FROM TransSalesHead LEFT OUTER JOIN MstrLedgerDetails ON TransSalesHead.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                strQry = strQry + "WHERE (TransSalesHead.LedgerNumber <> 0) AND (TransSalesHead.TransactionDate = '" + System.Convert.ToDateTime(boCollEntry.TransactionDate).ToString("dd/MMM/yyyy") + "') ";

                if (boCollEntry.LedgerNumberGroup != 0)
                    strQry = strQry + "AND (TransSalesHead.LedgerNumberSalesman = " + boCollEntry.LedgerNumberGroup + ") ";

                if (boCollEntry.AreaCodeNumber != 0)
                    strQry = strQry + "AND (MstrLedgerDetails.AreaCodeNumber = " + boCollEntry.AreaCodeNumber + ")";

                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);
                return dtbl;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ListTodayCustomers", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Replaces the staging table's contents with the sheet's rows. The sheet needs columns
        /// SlNumber, Date, BookCode, HeadCode, Narration, ReceiptAmount and PaymentAmount. The
        /// first failing statement stops the load and returns false, and rows already inserted stay
        /// in the table. An empty sheet only clears the table and returns true.
        /// </summary>
        public bool SaveExcelData(System.Data.DataTable dtExcel)
        {
            string strQry = "";
            int intSlNumber = 0;
            string strTransactionDate = "";
            string strLedgerCodeBook = "";
            string strLedgerCodeHead = "";
            string strTransactionRemarks = "";
            double dblReceiptAmount = 0;
            double dblPaymentAmount = 0;            
            
            int i;
            bool blnReturn;

            try
            {
                //Delete existing entries
                strQry = "DELETE FROM ExcelLedgerEntry ";
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (objErr.ErrorNumber != 0)
                    return false;

                for (i = 0; i < dtExcel.Rows.Count; i++)
                {
                    intSlNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtExcel.Rows[i]["SlNumber"]);
                    // The date is joined into the insert without quotes, so UnboxDateString must
                    // produce a complete SQL date literal.
                    strTransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(dtExcel.Rows[i]["Date"]);
                    strLedgerCodeBook = BasicTools.BLL.BLCommon.UnboxString(dtExcel.Rows[i]["BookCode"], 250);
                    strLedgerCodeHead = BasicTools.BLL.BLCommon.UnboxString(dtExcel.Rows[i]["HeadCode"], 250);
                    strTransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtExcel.Rows[i]["Narration"], 250);
                    dblReceiptAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtExcel.Rows[i]["ReceiptAmount"]);
                    dblPaymentAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtExcel.Rows[i]["PaymentAmount"]);
                   
                    // insert into database
                    strQry = "INSERT INTO ExcelLedgerEntry (SlNumber, TransactionDate, LedgerCodeBook, LedgerCodeHead, TransactionRemarks, ReceiptAmount, PaymentAmount) ";
                    strQry += "VALUES (" + intSlNumber + "," + strTransactionDate + ",'" + SqlText(strLedgerCodeBook) + "','" + SqlText(strLedgerCodeHead) + "','" + SqlText(strTransactionRemarks) + "'," + dblReceiptAmount + "," + dblPaymentAmount + ")";
                    DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                    if (objErr.ErrorNumber != 0)
                        return false;
                }

                blnReturn = true;
                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : SaveExcelData", ex.Message);
                return false;
            }
        }

        public System.Data.DataTable FindExcelData()
        {
            string strQry = "";
            System.Data.DataTable dtbl = new System.Data.DataTable();

            try
            {                
                // update ledgernumberbook & ledgernumberhead
                strQry = "UPDATE ExcelLedgerEntry "; 
                // Resolves each code to a ledger number by matching LedgerCode. A code with no
                // match leaves its number as it was.
                strQry += "SET LedgerNumberBook = MstrLedger.LedgerNumber ";
                strQry += "FROM ExcelLedgerEntry INNER JOIN MstrLedger ON ExcelLedgerEntry.LedgerCodeBook = MstrLedger.LedgerCode";
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelLedgerEntry ";
                strQry += "SET LedgerNumberHead = MstrLedger.LedgerNumber ";
                strQry += "FROM ExcelLedgerEntry INNER JOIN MstrLedger ON ExcelLedgerEntry.LedgerCodeHead = MstrLedger.LedgerCode";
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQry);

                // The outer joins keep rows whose codes did not resolve, returning null codes and
                // names for them. Rows come back in sheet order by SlNumber.
                strQry = "SELECT ExcelLedgerEntry.SlNumber, ExcelLedgerEntry.TransactionDate, ExcelLedgerEntry.LedgerNumberBook, LedgerBook.LedgerCode AS LedgerCodeBook, LedgerBook.LedgerName AS LedgerNameBook, ExcelLedgerEntry.LedgerNumberHead, LedgerHead.LedgerCode AS LedgerCodeHead, LedgerHead.LedgerName AS LedgerNameHead, ExcelLedgerEntry.TransactionRemarks, ExcelLedgerEntry.ReceiptAmount, ExcelLedgerEntry.PaymentAmount ";
                strQry += "FROM ExcelLedgerEntry LEFT OUTER JOIN MstrLedger AS LedgerHead ON ExcelLedgerEntry.LedgerNumberHead = LedgerHead.LedgerNumber LEFT OUTER JOIN MstrLedger AS LedgerBook ON ExcelLedgerEntry.LedgerNumberBook = LedgerBook.LedgerNumber ";
                strQry += "ORDER BY ExcelLedgerEntry.SlNumber";
               
                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                return dtbl;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLTransLedgerHead : FindExcelData", ex.Message);
                return null;
            }
        }
    }
}
