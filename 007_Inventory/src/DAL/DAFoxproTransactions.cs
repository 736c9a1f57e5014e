/*
 * Stages imported sales data in the ExcelTransHead and ExcelTransDetails tables and then posts it
 * into the sales, quotation or sales-return tables. SaveDetails and SaveItemDetails each empty
 * their staging table and insert every incoming row as literal SQL text. Each then copies
 * TransactionNumber into TransHeadNumber and resolves codes to master numbers through joins on
 * MstrLedger, MstrItems, MstrItemBatch and MstrUnits. WriteSalesTransaction runs after both: it
 * takes staged heads in its argument, reading the columns that ReadSalesTransaction returns, and
 * fetches each head's staged lines through ReadDetailsTransaction. It then builds head and line
 * objects and saves each head through BLTransSalesGroupHead. The static objErr and pbrImport are
 * shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.BLL;
using TransTools.BOL;

namespace Inventory.DAL
{
    public class DAFoxproTransactions
    {
        /// <summary>
        /// Doubles each single quote so that a value can sit inside a '...' SQL literal; for
        /// example it's becomes it''s. Null passes through unchanged, and concatenating null adds
        /// nothing, so the literal becomes ''.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the whole content of ExcelTransHead with the rows of dtTrans, one INSERT per
        /// row. dtTrans must have every column named in the VALUES part, and the serial comes from
        /// SlNumber; a missing column throws and ends in the catch. The method returns false at the
        /// first failed insert, and the rows already inserted and the earlier DELETE stay in
        /// effect.
        /// </summary>
        public bool SaveDetails(DataTable dtTrans)
        {
            string mySQL = "";
            bool isSaved = false;

            BOAreaCodeExcel objInfo = new BOAreaCodeExcel();

            try
            {
                // Only the per-row inserts decide the outcome. This DELETE and the two UPDATEs
                // below overwrite isSaved, but it is not tested before the final return true.
                mySQL = "DELETE FROM ExcelTransHead;";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);

                foreach (DataRow dtRow in dtTrans.Rows)
                {
                    mySQL = "INSERT INTO ExcelTransHead(SerialNumber, TransactionNumber, TransactionDate, SeriesName, " +
                        "TransactionRemarks, GSTNumber, DocumentNumber, DocumentDate, TransDescription, YearNumber, AccountType, " +
                        "PriceTypeNumber, CustomerName, LedgerCode, LedgerCodeSman, FreightCharge, CoolyCharge, CommissionAmount, TenderCash, " +
                        "AdvanceAmount, OtherExpAmount, DisplayCharges, DiscountAmount, RoundOffAmount, TransactionAmount)";
                    // Dates from UnboxDateString are written without added quotes, so that
                    // helper's text goes into the statement as it is. Text values are passed
                    // through SqlText before being quoted.
                    mySQL = mySQL + "VALUES (" + BasicTools.BLL.BLCommon.UnboxInteger(dtRow["SlNumber"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxInteger(dtRow["TransactionNumber"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDateString(dtRow["TransactionDate"]) + ", '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["SeriesName"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["TransactionRemarks"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["GSTNumber"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["DocumentNumber"], 250)) + "', " +
                        BasicTools.BLL.BLCommon.UnboxDateString(dtRow["DocumentDate"]) + ", '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["TransDescription"], 250)) + "', " +
                        BasicTools.BLL.BLCommon.UnboxInteger(dtRow["YearNumber"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxInteger(dtRow["AccountType"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxInteger(dtRow["PriceTypeNumber"]) + ", '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["CustomerName"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["LedgerCode"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["LedgerCodeSman"], 250)) + "', " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["FreightCharge"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["CoolyCharge"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["CommissionAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["TenderCash"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["AdvanceAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["OtherExpAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["DisplayCharges"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["DiscountAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["RoundOffAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["TransactionAmount"]) + ")";
                    isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);
                    // Points objErr at BLDataAccess.objErr, so when an insert fails the caller
                    // reads the data layer's error there.
                    objErr = BLDataAccess.objErr;
                    if (!isSaved) return false;
                }

                // Staged heads are keyed by their TransactionNumber. Two input rows with the same
                // transaction number therefore share one TransHeadNumber, and
                // ReadDetailsTransaction returns the lines of both for either head.
                mySQL = "UPDATE ExcelTransHead SET TransHeadNumber = TransactionNumber";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);

                mySQL = "UPDATE ExcelTransHead ";
                // Resolves LedgerCode to LedgerNumber. Rows whose code has no match in MstrLedger
                // are not touched and stay without a resolved ledger number.
                mySQL = mySQL + "SET LedgerNumber = MstrLedger.LedgerNumber ";
                mySQL = mySQL + "FROM ExcelTransHead INNER JOIN MstrLedger ON ExcelTransHead.LedgerCode = MstrLedger.LedgerCode ";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAFoxproTransactions : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Applies the SaveDetails pattern to lines in ExcelTransDetails, then runs four updates
        /// that link each line to its head and resolve item, batch and unit codes. Only the inserts
        /// can make it return false. A line whose codes do not match keeps no resolved number, and
        /// the method still returns true.
        /// </summary>
        public bool SaveItemDetails(DataTable dtTrans)
        {            
            string mySQL = "";
            bool isSaved = false;

            BOAreaCodeExcel objInfo = new BOAreaCodeExcel();

            try
            {
                mySQL = "DELETE FROM ExcelTransDetails;";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);

                foreach (DataRow dtRow in dtTrans.Rows)
                {
                    mySQL = "INSERT INTO ExcelTransDetails(SerialNumber, TransactionNumber, YearNumber, SeriesName, " +
                        "ItemCode, UnitCode, BatchCode, ExpiryDateInfo, MaxRetailPrice, ItemQuantity, ItemUnitPrice, GrossAmount, " +
                        "ItemDiscRate, ItemDiscAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, " +
                        "AddCessRate, AddCessAmount)";

                    // Text fields are escaped with SqlText and quoted; ExpiryDateInfo is stored as
                    // quoted text here, not as a date expression.
                    mySQL = mySQL + "VALUES (" + BasicTools.BLL.BLCommon.UnboxInteger(dtRow["SlNumber"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxInteger(dtRow["TransactionNumber"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxInteger(dtRow["YearNumber"]) + ", '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["SeriesName"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["ItemCode"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["UnitCode"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["BatchCode"], 250)) + "', '" +
                        SqlText(BasicTools.BLL.BLCommon.UnboxString(dtRow["ExpiryDateInfo"], 250)) + "', ";
                    mySQL = mySQL + BasicTools.BLL.BLCommon.UnboxDouble(dtRow["MaxRetailPrice"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["ItemQuantity"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["ItemUnitPrice"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["GrossAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["ItemDiscRate"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["ItemDiscAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["SalesTaxRate"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["SalesTaxAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["ItemCessRate"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["ItemCessAmount"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["AddCessRate"]) + ", " +
                        BasicTools.BLL.BLCommon.UnboxDouble(dtRow["AddCessAmount"]) + ")";
                    isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);
                    objErr = BLDataAccess.objErr;
                    if (!isSaved) return false;
                }

                // Lines are keyed by TransactionNumber, the same way SaveDetails keys heads, so a
                // head's lines can be found by TransHeadNumber. YearNumber and SeriesName play no
                // part in this link, so heads from different years or series that share a number
                // also share lines.
                mySQL = "UPDATE ExcelTransDetails SET TransHeadNumber = TransactionNumber";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);

                mySQL = "UPDATE ExcelTransDetails ";
                // This step must come before the batch update, because the batch join matches on
                // ExcelTransDetails.ItemNumber.
                mySQL = mySQL + "SET ItemNumber = MstrItems.ItemNumber ";
                mySQL = mySQL + "FROM ExcelTransDetails INNER JOIN MstrItems ON ExcelTransDetails.ItemCode = MstrItems.ItemCode";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);
                objErr = BLDataAccess.objErr;

                // Batches are matched on BatchCode within the line's item.
                mySQL = "UPDATE ExcelTransDetails ";
                mySQL = mySQL + "SET BatchNumber = MstrItemBatch.BatchNumber ";
                // A line whose item code did not resolve has no ItemNumber and so gets no batch,
                // and the same batch code under two different items resolves to each item's own
                // batch.
                mySQL = mySQL + "FROM ExcelTransDetails INNER JOIN MstrItemBatch ON ExcelTransDetails.BatchCode = MstrItemBatch.BatchCode " +
                    "AND ExcelTransDetails.ItemNumber = MstrItemBatch.ItemNumber";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);
                objErr = BLDataAccess.objErr;

                mySQL = "UPDATE ExcelTransDetails ";
                mySQL = mySQL + "SET UnitNumber = MstrUnits.UnitNumber ";
                // Units are matched on UnitCode alone, with no reference to the line's item.
                mySQL = mySQL + "FROM ExcelTransDetails INNER JOIN MstrUnits ON ExcelTransDetails.UnitCode = MstrUnits.UnitCode";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(mySQL);
                objErr = BLDataAccess.objErr;

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAFoxproTransactions : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns every staged head ordered by TransHeadNumber, including the LedgerNumber
        /// resolved by SaveDetails. On failure it returns null and leaves objErr unchanged.
        /// </summary>
        public DataTable ReadSalesTransaction()
        {
            string mySQL;
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT TransHeadNumber, SerialNumber, TransactionNumber, TransactionDate, SeriesName, TransactionRemarks, YearNumber," +
                    " SeriesNumber, DiscountAmount, TransactionAmount, AccountType, CustomerName, LedgerCode, LedgerCodeSman, RoundOffAmount, FreightCharge," +
                    " CoolyCharge, PriceTypeNumber, CommissionAmount, TenderCash, AdvanceAmount, TransDescription, GSTNumber, DocumentNumber, DocumentDate," +
                    " OtherExpAmount, DisplayCharges, LedgerNumber ";
                mySQL += "FROM ExcelTransHead ";
                mySQL += "ORDER BY TransHeadNumber";

                dtTemp = BLDataAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the staged lines whose TransHeadNumber equals lngHeadNumber, ordered by serial.
        /// These are the lines SaveItemDetails linked through their TransactionNumber.
        /// </summary>
        public DataTable ReadDetailsTransaction(int intTransType, Int64 lngHeadNumber)
        {
            string mySQL;
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT TransHeadNumber, SerialNumber, TransactionNumber, YearNumber, SeriesName, ItemCode, UnitCode, BatchCode, ExpiryDateInfo," +
                    " MaxRetailPrice, ItemQuantity, ItemUnitPrice, GrossAmount, ItemDiscRate, ItemDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount," +
                    " ItemCessRate, ItemCessAmount, AddCessRate, AddCessAmount, ItemTotalAmount, SeriesNumber, ItemNumber, UnitNumber, BatchNumber ";
                mySQL += "FROM ExcelTransDetails ";
                mySQL += "WHERE (TransHeadNumber = " + lngHeadNumber + ")";
                mySQL += "ORDER BY TransHeadNumber, SerialNumber";

                dtTemp = BLDataAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts staged heads into the tables that belong to intTable. Each head row with a
        /// non-empty TransHeadNumber becomes one head object with its staged lines, and
        /// objBll.SaveDetails saves it. The first failed save returns false, and any exception also
        /// returns false without setting objErr. Heads saved before a failure stay saved.
        /// </summary>
        public bool WriteSalesTransaction(int intTable, DataTable dtTrsHead)
        {
            string mySQL = "";
            int intRowsCount = 0;
            Int64 intHeadRows = 0;
            bool isEvent = false;
            string strNumber = "";
            DataTable dtTrsDetails = new DataTable();
            BOTransSalesGroupHead objInfo;
            Inventory.BOL.BOTransSalesGroupDetails objDetails;
            List<Inventory.BOL.BOTransSalesGroupDetails> objDetailsList;
            BLTransSalesGroupHead objBll = new BLTransSalesGroupHead();

            try
            {
                // Any intTable other than Quotation or SalesReturn falls back to the sales head
                // type. This first object is used only for its table names in the deletes below.
                objInfo = new Inventory.BOL.BOTransSalesHead();
                if (intTable == (int)eTransTypes.Quotation)
                    objInfo = new Inventory.BOL.BOTransQuotationHead();
                else if (intTable == (int)eTransTypes.SalesReturn)
                    objInfo = new Inventory.BOL.BOTransSalesReturnHead();

                // One batch deletes every head, detail and service row of this type and all
                // AccTransaction and TransItemStock rows tagged with intTable. Its result is not
                // checked, and the deletes stay in effect even if a later save fails.
                mySQL = "DELETE FROM " + objInfo.TransactionTableName + ";";
                mySQL = mySQL + "DELETE FROM " + objInfo.TransDetailsTableName + ";";
                mySQL = mySQL + "DELETE FROM " + objInfo.TransServiceTableName + ";";
                mySQL = mySQL + "DELETE FROM AccTransaction WHERE TransTypeNumber = " + intTable + ";";
                mySQL = mySQL + "DELETE FROM TransItemStock WHERE TransTypeNumber = " + intTable + ";";
                BLDataAccess.ExecuteNonQuery(mySQL);

                intHeadRows = dtTrsHead.Rows.Count;                
                // The bar is configured only when a caller has attached one. isEvent records this,
                // so the later updates and the finally block touch the bar only then.
                if (pbrImport != null)
                {
                    pbrImport.Minimum = 0;
                    pbrImport.Maximum = (int)intHeadRows;
                    pbrImport.Value = 0;
                    isEvent = true;
                    pbrImport.Visible = true;
                }

                for (int intRow = 0; intRow < intHeadRows; intRow++)
                {
                    strNumber = BLCommon.UnboxString((dtTrsHead.Rows[intRow])["TransHeadNumber"], 250);
                    // Rows with an empty TransHeadNumber are skipped and do not move the progress
                    // bar.
                    if (!string.IsNullOrEmpty(strNumber))
                    {
                        // A fresh object for each row, so no field or line list from the previous
                        // head carries over.
                        objInfo = new Inventory.BOL.BOTransSalesHead();
                        if (intTable == (int)eTransTypes.Quotation)
                            objInfo = new Inventory.BOL.BOTransQuotationHead();
                        else if (intTable == (int)eTransTypes.SalesReturn)
                            objInfo = new Inventory.BOL.BOTransSalesReturnHead();

                        objInfo.DataImport = true;
                        // The year comes from the current BOGlobal.YearNumber, not from the staged
                        // YearNumber column.
                        objInfo.YearNumber = BOGlobal.YearNumber;
                        objInfo.TransHeadNumber = BLCommon.UnboxLongInt((dtTrsHead.Rows[intRow])["TransHeadNumber"]);
                        objInfo.TransactionDate = BLCommon.UnboxDateString((dtTrsHead.Rows[intRow])["TransactionDate"]);
                        // Set to the text null rather than to a date read from the staged row.
                        objInfo.DocumentDate = "null";
                        objInfo.SeriesNumber = BLCommon.UnboxInteger((dtTrsHead.Rows[intRow])["SeriesNumber"]);
                        // Unboxed as an integer and then widened to Int64.
                        objInfo.TransactionNumber = (Int64)BLCommon.UnboxInteger((dtTrsHead.Rows[intRow])["TransactionNumber"]);
                        objInfo.AccountType = BLCommon.UnboxByte((dtTrsHead.Rows[intRow])["AccountType"]);
                        objInfo.SeriesNumber = BLCommon.UnboxInteger((dtTrsHead.Rows[intRow])["SeriesNumber"]);
                        objInfo.PriceTypeNumber = BLCommon.UnboxInteger((dtTrsHead.Rows[intRow])["PriceTypeNumber"]);
                        objInfo.CustomerName = BLCommon.UnboxString((dtTrsHead.Rows[intRow])["CustomerName"], 250);
                        objInfo.GSTNumber = BLCommon.UnboxString((dtTrsHead.Rows[intRow])["GSTNumber"], 250);
                        objInfo.DiscountAmount = BLCommon.UnboxDouble((dtTrsHead.Rows[intRow])["DiscountAmount"]);
                        // FreightCharge maps to InvoiceExpense and CoolyCharge to OtherCharges.
                        // The staged commission, tender, advance, other-expense, display, remarks
                        // and ledger columns are not copied into objInfo.
                        objInfo.InvoiceExpense = BLCommon.UnboxDouble((dtTrsHead.Rows[intRow])["FreightCharge"]);
                        objInfo.OtherCharges = BLCommon.UnboxDouble((dtTrsHead.Rows[intRow])["CoolyCharge"]);
                        objInfo.RoundOffAmount = BLCommon.UnboxDouble((dtTrsHead.Rows[intRow])["RoundOffAmount"]);
                        objInfo.TransactionAmount = BLCommon.UnboxDouble((dtTrsHead.Rows[intRow])["TransactionAmount"]);

                        // Lines are fetched by the TransHeadNumber that SaveItemDetails set from
                        // TransactionNumber. A head with no staged lines is still saved, and its
                        // TransDetails keeps whatever the new object holds.
                        dtTrsDetails = ReadDetailsTransaction(intTable, objInfo.TransHeadNumber);
                        intRowsCount = dtTrsDetails.Rows.Count;
                        if (intRowsCount > 0)
                        {
                            objDetailsList = new List<Inventory.BOL.BOTransSalesGroupDetails>();
                            for (int intD = 0; intD < intRowsCount; intD++)
                            {
                                objDetails = new Inventory.BOL.BOTransSalesGroupDetails();
                                // The line takes its head number from the head row, not from the
                                // staged line.
                                objDetails.TransHeadNumber = BLCommon.UnboxLongInt((dtTrsHead.Rows[intRow])["TransHeadNumber"]);
                                // ItemNumber and BatchNumber are the numbers resolved in
                                // SaveItemDetails. Lines whose codes did not match hold null
                                // there, and UnboxLongInt receives that null.
                                objDetails.ItemNumber = BLCommon.UnboxLongInt((dtTrsDetails.Rows[intD])["ItemNumber"]);
                                objDetails.BatchNumber = BLCommon.UnboxLongInt((dtTrsDetails.Rows[intD])["BatchNumber"]);
                                objDetails.BatchCode = BLCommon.UnboxString((dtTrsDetails.Rows[intD])["BatchCode"], 250);
                                objDetails.ItemExpiryDate = BLCommon.UnboxDateString((dtTrsDetails.Rows[intD])["ExpiryDateInfo"]);
                                objDetails.MaxRetailPrice = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["MaxRetailPrice"]);
                                objDetails.ItemUnitPrice = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemUnitPrice"]);
                                objDetails.ItemQuantity = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemQuantity"]);
                                objDetails.GrossAmount = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["GrossAmount"]);
                                objDetails.ItemDiscRate = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemDiscRate"]);
                                objDetails.ItemDiscAmount = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemDiscAmount"]);
                                objDetails.ItemNetAmount = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemNetAmount"]);
                                objDetails.SalesTaxRate = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["SalesTaxRate"]);
                                objDetails.SalesTaxAmount = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["SalesTaxAmount"]);
                                objDetails.ItemCessRate = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemCessRate"]);
                                objDetails.ItemCessAmount = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemCessAmount"]);
                                objDetails.ItemTotalAmount = BLCommon.UnboxDouble((dtTrsDetails.Rows[intD])["ItemTotalAmount"]);
                                // BasicQuantity is fixed at 1, and DiscQuantity is not read from
                                // staging. StockQuantity is therefore ItemQuantity plus the
                                // object's own DiscQuantity; for example, quantity 5 gives stock 5
                                // when that value is 0.
                                objDetails.BasicQuantity = 1;
                                objDetails.StockQuantity = objDetails.ItemQuantity + objDetails.DiscQuantity;

                                objDetailsList.Add(objDetails);
                            }
                            objInfo.TransDetails = objDetailsList;
                        }

                        // A failed save ends the import immediately with false; heads saved before
                        // it remain.
                        if (!objBll.SaveDetails(objInfo)) return false;

                        if (isEvent) pbrImport.Value = intRow;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // Hides the bar on every exit, including an early return false or an exception.
                if (isEvent) pbrImport.Visible = false;
            }
        }

        /// <summary>
        /// Static, so shared by every instance. SaveDetails and SaveItemDetails point it at
        /// BLDataAccess.objErr, while the read methods and WriteSalesTransaction never set it.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// An optional progress bar set by the caller. When it is null, WriteSalesTransaction runs
        /// without showing progress.
        /// </summary>
        public static ToolStripProgressBar pbrImport { get; set; }
    }
}
