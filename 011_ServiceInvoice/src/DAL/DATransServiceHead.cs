/*
 * Stores and reads the header rows of service-type transactions, each kept in a table whose name
 * comes from the business object or from AssignTransTypeObject. SaveDetails passes a header
 * through SaveValidation and then to InsertDetails or EditDetails, depending on EditMode.
 * FindDetails loads a row back into the object and turns EditMode on, so a later save updates that
 * row instead of inserting a new one. DeleteDetails removes the AccTransaction rows before the
 * header and then resets numbering, while SearchDetails, AccountTransaction and FindDataDetails
 * return DataTables built from the header table and its joins. Every statement is built as SQL
 * text and run through BLDataAccess, whose objErr is copied into the inherited objErr so callers
 * read failures there.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.DAL;
using ServiceInvoice.BOL;
using System;
using System.Data;
using TransTools.BOL;
using TransTools.DAL;

namespace ServiceInvoice.DAL
{
    /// <summary>
    /// Extends DATransHead, which supplies the objErr error holder and the numbering helpers
    /// NextKeyNumber, NextTransNumber, UpdateTransNumber and ResetTransNumber used below.
    /// </summary>
    public class DATransServiceHead : DATransHead
    {
        /// <summary>
        /// Returns false without writing anything when SaveValidation rejects the header. Any
        /// exception is recorded in objErr under this method's name and reported as false, so the
        /// caller should check objErr whenever the result is false.
        /// </summary>
        public bool SaveDetails(BOTransServiceHead boMain)
        {
            bool bolProcessSucceeded = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    // EditMode is set to true by FindDetails. A header that was never loaded from
                    // the table is therefore inserted as a new row.
                    if (boMain.EditMode)
                    {
                        bolProcessSucceeded = EditDetails(boMain);
                    }
                    else
                    {
                        bolProcessSucceeded = InsertDetails(boMain);
                    }
                }

                return bolProcessSucceeded;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : SaveDetails", errObj.Message);

                return false;
            }
        }

        /// <summary>
        /// On success boMain keeps the newly assigned TransHeadNumber and TransactionNumber, so the
        /// caller can go on to save detail rows against them.
        /// </summary>
        public bool InsertDetails(BOTransServiceHead boMain)
        {
            bool bolProcessSucceeded = false;
            string strExecuteCommand = "";
            string strTransactionTable = "";

            try
            {
                strTransactionTable = boMain.TransactionTableName;

                // Both numbers are taken before the command is built, because the INSERT writes
                // them as literal values. If the insert then fails, boMain still holds these
                // numbers, but UpdateTransNumber is not called.
                boMain.TransHeadNumber = NextKeyNumber(boMain);
                boMain.TransactionNumber = NextTransNumber(boMain);

                // The column list and the VALUES list below must keep the same order and count. A
                // column added to one must be added at the same position in the other.
                strExecuteCommand = "INSERT INTO " + strTransactionTable + "(TransHeadNumber, TransactionDate, YearNumber, SeriesNumber, TransactionNumber, CustomerName, TransactionAmount, TransactionRemarks, TransTypeNumber, DocumentNumber, DocumentDate, AccountType, LedgerNumber, GSTNumber, PANNumber, StateNumber, CustomerAddress, CustomerPhone, CustomerPlace, CustomerPost, ServiceStart, ServiceStop, RoundOffAmount, OtherCharges, DiscountAmount, AdvanceAmount, TransDescription)";
                // Text fields go through SqlText and are wrapped in quotes here. The numeric and
                // date-like properties, including TransactionDate, DocumentDate, ServiceStart and
                // ServiceStop, are written into the text exactly as held, with no quotes added. A
                // null text field concatenates as empty text, so it becomes '' in the statement.
                strExecuteCommand = strExecuteCommand + "VALUES (" + boMain.TransHeadNumber + ", " + boMain.TransactionDate + ", " + boMain.YearNumber + ", " + boMain.SeriesNumber + ", " + boMain.TransactionNumber + ", '" + SqlText(boMain.CustomerName) + "', " + boMain.TransactionAmount + ", '" + SqlText(boMain.TransactionRemarks) + "', " + boMain.TransTypeNumber + ", '" + SqlText(boMain.DocumentNumber) + "', " + boMain.DocumentDate + ", " + boMain.AccountType + ", " + boMain.LedgerNumber + ", '" + SqlText(boMain.GSTNumber) + "', '" + SqlText(boMain.PANNumber) + "', " + boMain.StateNumber + ", '" + SqlText(boMain.CustomerAddress) + "', '" + SqlText(boMain.CustomerPhone) + "', '" + SqlText(boMain.CustomerPlace) + "', '" + SqlText(boMain.CustomerPost) + "', " + boMain.ServiceStart + ", " + boMain.ServiceStop + ", " + boMain.RoundOffAmount + ", " + boMain.OtherCharges + ", " + boMain.DiscountAmount + ", " + boMain.AdvanceAmount + ", '" + SqlText(boMain.TransDescription) + "')";

                bolProcessSucceeded = BLDataAccess.ExecuteNonQuery(strExecuteCommand);

                // The data layer's error object replaces this one even on success, so objErr
                // always reflects the last database call.
                objErr = BLDataAccess.objErr;

                if (bolProcessSucceeded)
                {
                    // Runs only after the row exists, so the stored transaction number only moves
                    // on for headers that were actually inserted.
                    UpdateTransNumber(boMain);
                }

                return bolProcessSucceeded;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : InsertDetails", errObj.Message);

                return false;
            }
        }

        /// <summary>
        /// The row is located by TransHeadNumber. YearNumber, SeriesNumber, TransactionNumber and
        /// TransHeadNumber are not in the SET list, so an edit never renumbers a saved header.
        /// </summary>
        public bool EditDetails(BOTransServiceHead boMain)
        {
            bool bolProcessSucceeded = false;
            string strExecuteCommand = "";
            string strTransactionTable = "";

            try
            {
                strTransactionTable = boMain.TransactionTableName;

                // Uses the same quoting rules as InsertDetails. The trailing ", " joins this part
                // to the service and amount columns appended on the next line.
                strExecuteCommand = "UPDATE " + strTransactionTable + " SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + boMain.TransactionAmount + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', TransTypeNumber = " + boMain.TransTypeNumber + ", DocumentNumber = '" + SqlText(boMain.DocumentNumber) + "', DocumentDate = " + boMain.DocumentDate + ", AccountType = " + boMain.AccountType + ", LedgerNumber = " + boMain.LedgerNumber + ", GSTNumber = '" + SqlText(boMain.GSTNumber) + "', PANNumber = '" + SqlText(boMain.PANNumber) + "', StateNumber = " + boMain.StateNumber + ", CustomerAddress = '" + SqlText(boMain.CustomerAddress) + "', CustomerPhone = '" + SqlText(boMain.CustomerPhone) + "', CustomerPlace = '" + SqlText(boMain.CustomerPlace) + "', CustomerPost = '" + SqlText(boMain.CustomerPost) + "', ";
                strExecuteCommand = strExecuteCommand + "ServiceStart = " + boMain.ServiceStart + ", ServiceStop = " + boMain.ServiceStop + ", RoundOffAmount = " + boMain.RoundOffAmount + ", OtherCharges = " + boMain.OtherCharges + ", DiscountAmount = " + boMain.DiscountAmount + ", AdvanceAmount = " + boMain.AdvanceAmount + ", TransDescription = '" + SqlText(boMain.TransDescription) + "' ";
                strExecuteCommand = strExecuteCommand + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                bolProcessSucceeded = BLDataAccess.ExecuteNonQuery(strExecuteCommand);

                objErr = BLDataAccess.objErr;

                return bolProcessSucceeded;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : EditDetails", errObj.Message);

                return false;
            }
        }

        /// <summary>
        /// On failure the empty DataTable created at the start is returned, never null, so callers
        /// can bind the result without a null check.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strExecuteCommand = "";
            BOTransBasic boBasic;
            string strTransactionTable = "";
            DataTable dtbDataTable = new DataTable();

            try
            {
                // The table is chosen by the search's transaction type. An unknown type gives null
                // here, and the next line then throws into the catch block.
                boBasic = AssignTransTypeObject(boSearch.TransTypeNumber);

                strTransactionTable = boBasic.TransactionTableName;

                // SlNumber counts rows from the newest TransactionDate, independently of the final
                // ORDER BY on TransHeadNumber. SeriesCode is always an empty column, which keeps
                // the grid shape.
                strExecuteCommand = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransactionNumber, TransactionDate, CustomerName, TransactionRemarks, TransactionAmount ";
                strExecuteCommand = strExecuteCommand + "FROM " + strTransactionTable + " ";

                // A non-zero TransKeyNumber takes precedence over the date filter and is compared
                // with TransactionNumber, not TransHeadNumber. When neither filter applies, every
                // row in the table is listed.
                if (boSearch.TransKeyNumber != 0)
                {
                    strExecuteCommand = strExecuteCommand + "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition == true)
                {
                    strExecuteCommand = strExecuteCommand + "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    // Limits results to the current BOGlobal.YearNumber and to the inclusive date
                    // range, with both ends formatted as day/abbreviated month/four-digit year
                    // text.
                    strExecuteCommand = strExecuteCommand + "AND (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                strExecuteCommand += "ORDER BY TransHeadNumber DESC;";

                dtbDataTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strExecuteCommand);
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : ListDetailsTable", errObj.Message);
            }

            return dtbDataTable;
        }

        /// <summary>
        /// Returns true only when a row with boMain.TransHeadNumber exists. When no row is found,
        /// boMain is left unchanged and false is returned.
        /// </summary>
        public bool FindDetails(BOTransServiceHead boMain)
        {
            string strExecuteCommand;
            bool bolProcessSucceeded = false;
            string strTransactionTable = "";
            DataTable dtbDataTable = new DataTable();

            try
            {
                strTransactionTable = boMain.TransactionTableName;

                strExecuteCommand = "SELECT " + strTransactionTable + ".TransHeadNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".YearNumber, " + strTransactionTable + ".SeriesNumber, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".CustomerName, " + strTransactionTable + ".TransactionAmount, " + strTransactionTable + ".TransactionRemarks, " + strTransactionTable + ".TransTypeNumber, " + strTransactionTable + ".DocumentNumber, " + strTransactionTable + ".DocumentDate, " + strTransactionTable + ".AccountType, " + strTransactionTable + ".LedgerNumber, MstrLedger.LedgerName, " + strTransactionTable + ".GSTNumber, " + strTransactionTable + ".PANNumber, " + strTransactionTable + ".StateNumber, " + strTransactionTable + ".CustomerAddress, " + strTransactionTable + ".CustomerPhone, " + strTransactionTable + ".CustomerPlace, " + strTransactionTable + ".CustomerPost, " + strTransactionTable + ".ServiceStart, " + strTransactionTable + ".ServiceStop, " + strTransactionTable + ".RoundOffAmount, " + strTransactionTable + ".OtherCharges, " + strTransactionTable + ".DiscountAmount, " + strTransactionTable + ".AdvanceAmount, " + strTransactionTable + ".TransDescription ";
                // The LEFT OUTER JOIN keeps the header even when its LedgerNumber has no
                // MstrLedger row. In that case LedgerName comes back empty.
                strExecuteCommand = strExecuteCommand + "FROM " + strTransactionTable + " LEFT OUTER JOIN MstrLedger ON " + strTransactionTable + ".LedgerNumber = MstrLedger.LedgerNumber ";
                strExecuteCommand = strExecuteCommand + "WHERE (" + strTransactionTable + ".TransHeadNumber = " + boMain.TransHeadNumber + ")";

                dtbDataTable = BLDataAccess.ExecuteDataQuery(strExecuteCommand);

                if (dtbDataTable.Rows.Count != 0)
                {
                    bolProcessSucceeded = true;

                    // Switches the object to edit mode, so passing it to SaveDetails afterwards
                    // goes to EditDetails.
                    boMain.EditMode = true;

                    // Only the first row is read. TransHeadNumber selects a single header, so at
                    // most one row is expected.
                    boMain.TransHeadNumber = BLCommon.UnboxInteger(dtbDataTable.Rows[0]["TransHeadNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(dtbDataTable.Rows[0]["TransactionDate"], 250);
                    boMain.YearNumber = BLCommon.UnboxShortInt(dtbDataTable.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxShortInt(dtbDataTable.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxInteger(dtbDataTable.Rows[0]["TransactionNumber"]);
                    boMain.CustomerName = BLCommon.UnboxString(dtbDataTable.Rows[0]["CustomerName"], 250);
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbDataTable.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(dtbDataTable.Rows[0]["TransactionRemarks"], 250);
                    boMain.TransDescription = BLCommon.UnboxString(dtbDataTable.Rows[0]["TransDescription"], 250);
                    boMain.DocumentNumber = BLCommon.UnboxString(dtbDataTable.Rows[0]["DocumentNumber"], 250);
                    boMain.DocumentDate = BLCommon.UnboxString(dtbDataTable.Rows[0]["DocumentDate"], 250);
                    boMain.AccountType = BLCommon.UnboxShortInt(dtbDataTable.Rows[0]["AccountType"]);
                    boMain.LedgerNumber = BLCommon.UnboxInteger(dtbDataTable.Rows[0]["LedgerNumber"]);
                    boMain.LedgerName = BLCommon.UnboxString(dtbDataTable.Rows[0]["LedgerName"], 250);
                    boMain.GSTNumber = BLCommon.UnboxString(dtbDataTable.Rows[0]["GSTNumber"], 250);
                    boMain.PANNumber = BLCommon.UnboxString(dtbDataTable.Rows[0]["PANNumber"], 250);
                    boMain.StateNumber = BLCommon.UnboxShortInt(dtbDataTable.Rows[0]["StateNumber"]);
                    boMain.CustomerAddress = BLCommon.UnboxString(dtbDataTable.Rows[0]["CustomerAddress"], 250);
                    boMain.CustomerPhone = BLCommon.UnboxString(dtbDataTable.Rows[0]["CustomerPhone"], 250);
                    boMain.CustomerPlace = BLCommon.UnboxString(dtbDataTable.Rows[0]["CustomerPlace"], 250);
                    boMain.CustomerPost = BLCommon.UnboxString(dtbDataTable.Rows[0]["CustomerPost"], 250);
                    boMain.ServiceStart = BLCommon.UnboxString(dtbDataTable.Rows[0]["ServiceStart"], 250);
                    boMain.ServiceStop = BLCommon.UnboxString(dtbDataTable.Rows[0]["ServiceStop"], 250);
                    boMain.RoundOffAmount = BLCommon.UnboxDouble(dtbDataTable.Rows[0]["RoundOffAmount"]);
                    boMain.OtherCharges = BLCommon.UnboxDouble(dtbDataTable.Rows[0]["OtherCharges"]);
                    boMain.DiscountAmount = BLCommon.UnboxDouble(dtbDataTable.Rows[0]["DiscountAmount"]);
                    boMain.AdvanceAmount = BLCommon.UnboxDouble(dtbDataTable.Rows[0]["AdvanceAmount"]);
                }

                return bolProcessSucceeded;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : FindDetails", errObj.Message);

                return false;
            }
        }

        /// <summary>
        /// Works in three steps: ledger postings, then the header row, then numbering. Each step
        /// runs only if the previous one succeeded, and the first failure returns false with the
        /// data layer's error in objErr. Steps already completed are not undone by this method.
        /// </summary>
        public bool DeleteDetails(BOTransServiceHead boMain)
        {
            bool bolProcessSucceeded = false;
            string strExecuteCommand = "";
            string strTransactionTable = "";
            int intTransTypeNumber = 0;
            long lngTransHeadNumber = 0;

            try
            {
                intTransTypeNumber = boMain.TransTypeNumber;
                lngTransHeadNumber = boMain.TransHeadNumber;

                // AccTransaction rows are matched by both transaction type and head number,
                // because head numbers alone can repeat across different transaction types.
                strExecuteCommand = "DELETE FROM AccTransaction ";
                strExecuteCommand = strExecuteCommand + "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (TransHeadNumber = " + lngTransHeadNumber + ")";

                bolProcessSucceeded = BLDataAccess.ExecuteNonQuery(strExecuteCommand);

                if (!bolProcessSucceeded)
                {
                    objErr = BLDataAccess.objErr;

                    return false;
                }

                strTransactionTable = boMain.TransactionTableName;

                strExecuteCommand = "DELETE FROM " + strTransactionTable + " WHERE (TransHeadNumber = " + lngTransHeadNumber + ")";

                bolProcessSucceeded = BLDataAccess.ExecuteNonQuery(strExecuteCommand);

                objErr = BLDataAccess.objErr;

                if (!bolProcessSucceeded)
                {
                    return false;
                }

                // Called with false after both deletes succeed. Its result becomes the result of
                // the whole delete.
                bolProcessSucceeded = ResetTransNumber(boMain, false);

                return bolProcessSucceeded;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : DeleteDetails", errObj.Message);

                return false;
            }
        }

        /// <summary>
        /// Its result decides whether SaveDetails writes anything. As shown, it returns true for
        /// every header.
        /// </summary>
        public bool SaveValidation(BOTransServiceHead boTrans)
        {
            bool bolProcessSucceeded = true;
            DATransValidation daValidate = new DATransValidation();

            try
            {
                return bolProcessSucceeded;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : SaveValidation", errObj.Message);

                return false;
            }
        }

        /// <summary>
        /// Returns one row per combination of service ledger numbers and SalesTaxRate for the given
        /// header, with the detail amounts summed into the SumOf columns. It returns null on an
        /// exception, including an unknown transaction type.
        /// </summary>
        public DataTable AccountTransaction(int intTransTypeNumber, long lngTransHeadNumber)
        {
            string strExecuteCommand = "";
            BOTransBasic boBasic;
            string strTransactionTable = "";
            string strTransactionDetails = "";
            DataTable dtbDataTable = new DataTable();

            try
            {
                boBasic = AssignTransTypeObject(intTransTypeNumber);

                strTransactionTable = boBasic.TransactionTableName;
                // The detail table name comes from TransServiceTableName, which
                // AssignTransTypeObject sets for each type.
                strTransactionDetails = boBasic.TransServiceTableName;

                strExecuteCommand = "SELECT " + strTransactionTable + ".TransHeadNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".AccountType, " + strTransactionTable + ".LedgerNumber, " + strTransactionTable + ".CustomerName, " + strTransactionTable + ".TransactionAmount, " + strTransactionTable + ".RoundOffAmount, ";
                strExecuteCommand = strExecuteCommand + "MstrService.LedgerNumber AS LedgerNumberTaxable, MstrService.LedgerNumberInter, MstrService.LedgerNumberCentre, MstrService.LedgerNumberState, " + strTransactionDetails + ".SalesTaxRate, SUM(" + strTransactionDetails + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransactionDetails + ".SalesTaxAmount) AS SumOfTaxAmount, ";
                strExecuteCommand = strExecuteCommand + "SUM(" + strTransactionDetails + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransactionDetails + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransactionDetails + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransactionDetails + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strTransactionDetails + ".ItemKFCAmount) AS SumOfKFCAmount ";
                // The RIGHT OUTER JOINs keep the header row even when it has no detail rows. In
                // that case the single row has null MstrService columns and null sums.
                strExecuteCommand = strExecuteCommand + "FROM MstrService RIGHT OUTER JOIN " + strTransactionDetails + " ON MstrService.ServiceNumber = " + strTransactionDetails + ".ServiceNumber RIGHT OUTER JOIN " + strTransactionTable + " ON " + strTransactionDetails + ".TransHeadNumber = " + strTransactionTable + ".TransHeadNumber ";
                // Every non-aggregated column in the SELECT must appear here. Because SalesTaxRate
                // and the MstrService ledger numbers are grouped on, details with two different
                // tax rates produce two rows for the same header.
                strExecuteCommand = strExecuteCommand + "GROUP BY " + strTransactionTable + ".TransHeadNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".AccountType, " + strTransactionTable + ".LedgerNumber, " + strTransactionTable + ".CustomerName, " + strTransactionTable + ".TransactionAmount, " + strTransactionTable + ".RoundOffAmount, MstrService.LedgerNumber, MstrService.LedgerNumberInter, MstrService.LedgerNumberCentre, MstrService.LedgerNumberState, " + strTransactionDetails + ".SalesTaxRate ";
                // The header filter is placed in HAVING, after grouping. It uses only a grouped
                // column, so it selects the same rows a WHERE would.
                strExecuteCommand = strExecuteCommand + "HAVING (" + strTransactionTable + ".TransHeadNumber = " + lngTransHeadNumber + ")";

                dtbDataTable = BLDataAccess.ExecuteDataQuery(strExecuteCommand);

                objErr = BLDataAccess.objErr;

                return dtbDataTable;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "SavedAccountsInformation", errObj.Message);

                return null;
            }
        }

        /// <summary>
        /// Returns the header joined with its series name and state code and name. The table is
        /// empty when no row matches, and the result is null when an exception occurs.
        /// </summary>
        public DataTable FindDataDetails(int intTransTypeNumber, long lngKeyNumber)
        {
            string strExecuteCommand = "";
            BOTransBasic boBasic;
            string strTransactionTable = "";
            DataTable dtbDataTable = new DataTable();
            BOTransServiceHead boSales = new BOTransServiceHead();

            try
            {
                boBasic = AssignTransTypeObject(intTransTypeNumber);

                strTransactionTable = boBasic.TransactionTableName;

                strExecuteCommand = "SELECT " + strTransactionTable + ".TransHeadNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".TransactionAmount, " + strTransactionTable + ".CustomerName, " + strTransactionTable + ".TransactionRemarks, " + strTransactionTable + ".GSTNumber, " + strTransactionTable + ".CustomerAddress, " + strTransactionTable + ".CustomerPhone, " + strTransactionTable + ".CustomerPlace, " + strTransactionTable + ".ServiceStart, " + strTransactionTable + ".ServiceStop, MstrSeries.SeriesName, MstrStateCode.StateCode, MstrStateCode.StateName, " + strTransactionTable + ".RoundOffAmount ";
                // Both joins are LEFT OUTER, so a header whose SeriesNumber or StateNumber has no
                // master row is still returned, with those columns null.
                strExecuteCommand = strExecuteCommand + "FROM " + strTransactionTable + " LEFT OUTER JOIN MstrSeries ON " + strTransactionTable + ".SeriesNumber = MstrSeries.SeriesNumber LEFT OUTER JOIN MstrStateCode ON " + strTransactionTable + ".StateNumber = MstrStateCode.StateNumber ";
                strExecuteCommand = strExecuteCommand + "WHERE (" + strTransactionTable + ".TransHeadNumber = " + lngKeyNumber + ")";

                dtbDataTable = BLDataAccess.ExecuteDataQuery(strExecuteCommand);

                return dtbDataTable;
            }
            catch (Exception errObj)
            {
                objErr.SetError(-1, "DATransServiceHead : FindDataDetails", errObj.Message);

                return null;
            }
        }

        /// <summary>
        /// Maps a transaction type to a header object whose TransServiceTableName names its detail
        /// table. Returns null for any type not listed, and also if construction throws.
        /// </summary>
        public BOTransServiceHead AssignTransTypeObject(int intTransTypeNumber)
        {
            BOTransServiceHead boBasic = new BOTransServiceHead();

            try
            {
                switch (intTransTypeNumber)
                {
                    // The goods-style types use a plain BOTransServiceHead and set only the detail
                    // table name. Their TransactionTableName is whatever BOTransServiceHead itself
                    // provides.
                    case (int)ENTransType.Purchase:
                        boBasic.TransServiceTableName = "TransPurchaseService";

                        break;
                    case (int)ENTransType.PurchaseReturn:
                        boBasic.TransServiceTableName = "TransPurchReturnService";

                        break;
                    case (int)ENTransType.PurchaseOrder:
                        boBasic.TransServiceTableName = "TransPurchOrderService";

                        break;
                    case (int)ENTransType.Sales:
                        boBasic.TransServiceTableName = "TransSalesService";

                        break;
                    case (int)ENTransType.SalesReturn:
                        boBasic.TransServiceTableName = "TransSalesReturnService";

                        break;
                    case (int)ENTransType.Quotation:
                        boBasic.TransServiceTableName = "TransQuotationService";

                        break;
                    case (int)ENTransType.SalesOrder:
                        boBasic.TransServiceTableName = "TransSalesOrderService";

                        break;
                    case (int)ENTransType.DeliveryNote:
                        boBasic.TransServiceTableName = "TransDeliveryNoteService";

                        break;                    
                    case (int)ENTransType.StockInward:
                        boBasic.TransServiceTableName = "TransStockInwardService";

                        break;
                    case (int)ENTransType.StockOutward:
                        boBasic.TransServiceTableName = "TransStockOutwardService";

                        break;
                    case (int)ENTransType.GoodsReceive:
                        boBasic.TransServiceTableName = "TransGoodsReceiveService";

                        break;
                    case (int)ENTransType.ServiceReceipt:
                        // The service types replace the default object with a derived header class
                        // before setting the detail table name. Callers then read
                        // TransactionTableName from that derived object.
                        boBasic = new BOTransServiceReceiptHead();
                        boBasic.TransServiceTableName = "TransServiceReceiptDetails";

                        break;
                    case (int)ENTransType.ServicePayment:
                        boBasic = new BOTransServicePaymentHead();
                        boBasic.TransServiceTableName = "TransServicePaymentDetails";

                        break;
                    case (int)ENTransType.ServiceQuotation:
                        boBasic = new BOTransServiceQuotationHead();
                        boBasic.TransServiceTableName = "TransServiceQuotationDetails";

                        break;
                    case (int)ENTransType.CreditNote:
                        boBasic = new BOTransServiceCreditNoteHead();
                        boBasic.TransServiceTableName = "TransCreditNoteDetails";

                        break;
                    case (int)ENTransType.DebitNote:
                        boBasic = new BOTransServiceDebitNoteHead();
                        boBasic.TransServiceTableName = "TransDebitNoteDetails";

                        break;
                    default:
                        boBasic = null;

                        break;
                }

                return boBasic;
            }
            catch (Exception)
            {
                boBasic = null;

                return boBasic;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in a SQL literal; for
        /// example O'Neil becomes O''Neil. A null input returns null, which the calling
        /// concatenation turns into empty text.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
