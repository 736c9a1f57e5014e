/*
 * Copies transaction data from an import source into this program's tables. It covers account
 * ledger entries, physical stock, purchase-type and sales-type documents, and sales filtered by
 * item series. Each Write method turns the rows of a header DataTable into business objects,
 * fetches each header's detail rows through a reader object (a DAImportTransGarsatro or a
 * DAImportTransBranefen) and passes the filled head to a BL class's SaveDetails. The purchase and
 * sales writers note the highest TransHeadNumber before saving, so that afterwards they can remap
 * price type numbers on the new heads only. The other methods list, renumber or delete sales and
 * quotation heads inside the ImportDateStart to ImportDateStop window, and each one records
 * exceptions through objErr and returns false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.BLL;
using MasterTools.BOL;
using TransTools.BOL;
using Accounts.BOL;
using Accounts.BLL;

namespace Inventory.DAL
{
    /// <summary>
    /// Extends DADataImport and uses members that are not declared here, such as AppsImport,
    /// AccImportStart, AccIncrement, pbrImport and objErr. The type is also the declared type of
    /// the reader objects that the Write methods create. Those readers are fresh instances, so none
    /// of this object's property values, such as the import dates, carry over to them.
    /// </summary>
    public class DAImportTransaction:DADataImport
    {
        /// <summary>
        /// WritePurchaseTransaction and WriteSalesTransaction clear their tables only when both
        /// this flag and AskDeletePermission are true. If either flag is false, the new rows are
        /// saved alongside the existing ones. WriteTransAccounts and WriteStockPhysical delete
        /// their rows whatever these flags say.
        /// </summary>
        public bool LetDeleteTransaction { get; set; }
        public bool AskDeletePermission { get; set; }
        public bool DateCondition { get; set; }
        /// <summary>
        /// Start of the date window used by SalesSeriesNumbers, the three renumbering methods and
        /// DeleteSalesTransaction. It is written into the SQL as text in the dd/MMM/yyyy pattern,
        /// so any time of day is dropped, and BETWEEN includes both ends. The renumbering methods
        /// also use it as the strict upper limit when they look for the last number used before the
        /// window.
        /// </summary>
        public DateTime ImportDateStart { get; set; }
        public DateTime ImportDateStop { get; set; }
        /// <summary>
        /// The base versions of these readers return null. The Write methods call
        /// ReadDetailsTransaction on an instance created as DAImportTransGarsatro or
        /// DAImportTransBranefen and read Rows.Count from the result straight away, so the instance
        /// they call must supply a table.
        /// </summary>
        public virtual DataTable ReadTransAccounts(string strTransTypes="") { return null;}
        public virtual DataTable ReadStockPhysical() { return null; }
        public virtual DataTable ReadPurchaseTransaction() { return null; }
        public virtual DataTable ReadPurchaseReturnTransaction() { return null; }
        public virtual DataTable ReadSalesTransaction() { return null; }
        public virtual DataTable ReadSalesReturnTransaction() { return null; }
        public virtual DataTable ReadQuotationTransaction() { return null; }
        /// <summary>
        /// The writers pass their own transaction type and each head's TransHeadNumber here. From
        /// the returned rows they read columns such as ItemNumber, TransDetailsNumberBatch,
        /// ItemBatchNumber, ItemQuantity and the tax columns, so a reader must return those names.
        /// </summary>
        public virtual DataTable ReadDetailsTransaction(int intTransType,long lngHeadNumber) { return null; }
        /// <summary>
        /// Save account transactions
        /// </summary>
        /// <param name="intAccTrans">account transaction type</param>
        /// <param name="dtAccTrans">data table with account details</param>
        public bool WriteTransAccounts(int intAccTrans, DataTable dtAccTrans)
        {
            string strSQL = "";
            long lngCount = 0;
            string strTransID = "";
            string strAmounttField = "";
            string strDateField = "";
            DataTable objDataTable = new DataTable();
            DataTable dtClonedTable = new DataTable();
            BOTransLedgerMain objBOLedger;
            BLTransLedgerMain objBLLedger;
            
            try
            {
                // ReconcileDate comes from ChqPassedDate when BOSettingAccounts.BankReconcile is
                // set; otherwise it comes from TransDate, the same column that fills
                // TransactionDate.
                strDateField = "TransDate";
                if (BOSettingAccounts.BankReconcile) { strDateField = "ChqPassedDate"; }

                // When intAccTrans is 12 the amount is read from CreditAmount; for every other
                // type it is read from DebitAmount. The chosen column must exist in dtAccTrans,
                // because DataRow's indexer throws on an unknown column name, and the catch below
                // would then return false.
                strAmounttField = "DebitAmount";
                if (intAccTrans == 12) { strAmounttField = "CreditAmount"; }
                //Delete transactions
                strSQL = "DELETE FROM TransLedgerMain WHERE TransTypeNumber = " + intAccTrans + ";";
                strSQL += "DELETE FROM AccTransaction WHERE TransTypeNumber = " + intAccTrans + ";";
                // Both deletes run as one batch before anything is written. Every existing ledger
                // and AccTransaction row of this type is therefore removed, even when dtAccTrans
                // has no rows. If a later save throws, the rows saved before it stay and the rest
                // are not written.
                BLDataAccess.ExecuteNonQuery(strSQL);
                //****************************************************************
                //Write to the TransLedgerMain
                lngCount = dtAccTrans.Rows.Count;
                // One BLTransLedgerMain is created for the type and reused for every save. Each
                // row gets its own new BOTransLedgerMain, so no value from one entry can leak into
                // the next.
                objBLLedger = new BLTransLedgerMain(intAccTrans);
                //***********************************************
                for (int j = 0; j < lngCount; j++)
                {
                    // AccTransNumber serves only as a skip test: rows where it unboxes to an empty
                    // string are passed over and the rest are saved.
                    strTransID =BLCommon.UnboxString(dtAccTrans.Rows[j]["AccTransNumber"], 250);
                    if (!string.IsNullOrEmpty(strTransID))
                    {
                        objBOLedger = new BOTransLedgerMain(intAccTrans);
                        // Each entry goes to SaveDetails as a new entry (EditMode false) flagged
                        // with DataImport. How these two settings change the save is up to
                        // SaveDetails.
                        objBOLedger.EditMode = false;
                        objBOLedger.DataImport = true;
                        // Every entry is stamped with BOGlobal.YearNumber rather than a year taken
                        // from the source row.
                        objBOLedger.YearNumber = BOGlobal.YearNumber;
                        strTransID =BLCommon.UnboxString(dtAccTrans.Rows[j]["TransType"], 250);
                        objBOLedger.SeriesNumber = BLCommon.UnboxInteger(dtAccTrans.Rows[j]["SeriesNumber"]);
                        objBOLedger.TransactionNumber = BLCommon.UnboxLongInt(dtAccTrans.Rows[j]["TransNumber"]);
                        objBOLedger.TransactionDate = BLCommon.UnboxDateString(dtAccTrans.Rows[j]["TransDate"]);
                        objBOLedger.TransactionAmount = BLCommon.UnboxDouble(dtAccTrans.Rows[j][strAmounttField]);
                        objBOLedger.LedgerNumberBook = BLCommon.UnboxLongInt(dtAccTrans.Rows[j]["BookNumber"]);
                        objBOLedger.LedgerNumberHead = BLCommon.UnboxLongInt(dtAccTrans.Rows[j]["AccountNumber"]);
                        objBOLedger.TransactionRemarks =BLCommon.UnboxString(dtAccTrans.Rows[j]["Narration"], 250);
                        objBOLedger.ChequeNumber =BLCommon.UnboxString(dtAccTrans.Rows[j]["ChequeNumber"], 250);
                        objBOLedger.ChequeDate = BLCommon.UnboxDateString(dtAccTrans.Rows[j]["ChequeDate"]);
                        objBOLedger.ChequeIssued = BLCommon.UnboxDateString(dtAccTrans.Rows[j]["ChequeDate"]);
                        objBOLedger.ReconcileDate = BLCommon.UnboxDateString(dtAccTrans.Rows[j][strDateField]);
                        
                        // Ledger numbers above AccImportStart are shifted up by AccIncrement, and
                        // the book number gets the same treatment on the next line. With
                        // AccImportStart 1000 and AccIncrement 500, head 1200 becomes 1700. Head
                        // 1000 and head 900 stay as they are, because the test is strictly greater
                        // than.
                        if (objBOLedger.LedgerNumberHead > AccImportStart) { objBOLedger.LedgerNumberHead = objBOLedger.LedgerNumberHead + AccIncrement; }
                        if (objBOLedger.LedgerNumberBook > AccImportStart) { objBOLedger.LedgerNumberBook = objBOLedger.LedgerNumberBook + AccIncrement; }
                        
                        // Rows are saved one at a time. An exception in any save jumps to the
                        // catch, leaving earlier rows saved and later rows unwritten.
                        objBLLedger.SaveDetails(objBOLedger);

                    }
                }
                // Returns true even when no row was saved, for example when dtAccTrans is empty or
                // every AccTransNumber is empty.
                return true;
            }
            catch (Exception Ex) { objErr.SetError(-1, "WriteTransAccounts", Ex.Message);return false; }
        }
        /// <summary>
        /// Save physical stock transactions
        /// </summary>
        /// <param name="intTable">transaction type</param>
        /// <param name="dtTrsHead">data table with header details</param>
        public bool WriteStockPhysical(int intTable,DataTable dtTrsHead)
        {
            string strSQL = "";
            int lngCountTrans = 0;
            long lngCount = 0;
            string strTransID = "";
            DataTable dtClonedTable = new DataTable();
            BLTransStockHead objBLHead = new BLTransStockHead();
            DAImportTransaction objDataHandler;
            BOTransStockHead objBOTrsHead;
            BOTransStockDetails objBODetails;

            try
            {
                // This first head object only supplies the two table names for the delete. The
                // loop builds a new BOTransPhysicalStockHead for every saved row.
                objBOTrsHead = new BOTransPhysicalStockHead();
                strSQL = "DELETE FROM " + objBOTrsHead.TransactionTableName + ";";
                strSQL += "DELETE FROM " + objBOTrsHead.TransDetailsTableName + ";";
                strSQL += "DELETE FROM AccTransaction WHERE TransTypeNumber = " + intTable + ";";
                strSQL += "DELETE FROM TransItemStock WHERE TransTypeNumber = " + intTable + ";";
                // The batch empties the physical stock head and detail tables completely.
                // AccTransaction and TransItemStock lose only the rows whose TransTypeNumber
                // equals intTable. The batch runs before the loop, so the tables are cleared even
                // when dtTrsHead is empty.
                BLDataAccess.ExecuteNonQuery(strSQL);



                // AppsImport 1 selects the DAImportTransGarsatro reader. Any other value selects
                // DAImportTransBranefen.
                if (AppsImport == 1) { objDataHandler = new DAImportTransGarsatro(); }
                else { objDataHandler = new DAImportTransBranefen(); }
                //***********************************************
                lngCount = dtTrsHead.Rows.Count;
                //***********************************************
                for (int j = 0; j < lngCount; j++)
                {
                    // As in the other writers, a header row whose TransHeadNumber unboxes to an
                    // empty string is skipped entirely, and no details are read for it.
                    strTransID = BLCommon.UnboxString(dtTrsHead.Rows[j]["TransHeadNumber"], 250);

                    if (!string.IsNullOrEmpty(strTransID))
                    {
                        objBOTrsHead = new BOTransPhysicalStockHead();
                        // Heads are stamped with the global year number, and TransHeadNumber is
                        // kept from the source. Details are fetched and linked by that same
                        // number.
                        objBOTrsHead.YearNumber = BOGlobal.YearNumber;
                        objBOTrsHead.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                        objBOTrsHead.TransactionDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["TransactionDate"]);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.TransactionNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransactionNumber"]);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.CustomerName = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientName"], 250);
                        // Only these few header fields are carried over for physical stock. There
                        // is no discount, document, price type or ledger data as in the purchase
                        // and sales writers.
                        objBOTrsHead.TransactionAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransactionAmount"]);
                        //**************************************************************
                        //Read details for sales and purchacse transactions
                        dtClonedTable = objDataHandler.ReadDetailsTransaction(intTable, objBOTrsHead.TransHeadNumber);
                        // The reader is asked for the details of type intTable and this head's
                        // number. If it returns no rows, TransDetails is never assigned and the
                        // head is still saved.
                        lngCountTrans = dtClonedTable.Rows.Count;
                        if (lngCountTrans > 0)
                        {
                            List<BOTransStockDetails> lstTrans = new List<BOTransStockDetails>();
                            for (int k = 0; k < lngCountTrans; k++)
                            {
                                objBODetails = new BOTransPurchGroupDetails();
                                // Each detail's TransHeadNumber is read again from the header row
                                // j, so every detail points at the head it was fetched for.
                                objBODetails.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                                objBODetails.ItemNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["ItemNumber"]);
                                objBODetails.BatchNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["TransDetailsNumberBatch"]);
                                objBODetails.BatchCode = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemBatchNumber"], 250);
                                objBODetails.ItemExpiryDate = BLCommon.UnboxDateString(dtClonedTable.Rows[k]["ExpiryDateDetails"]);
                                objBODetails.ExpiryDateInfo = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemExpiryDate"], 250);
                                objBODetails.MaxRetailPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["MaxRetailPrice"]);
                                objBODetails.ItemUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemUnitPrice"]);
                                objBODetails.NetUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetUnitPrice"]);
                                objBODetails.ItemQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemQuantity"]);
                                objBODetails.GrossAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemGrossAmount"]);
                                objBODetails.SalesTaxRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxRate"]);
                                objBODetails.ItemKFCRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyRate"]);
                                objBODetails.ItemCostAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemPurchCostAmount"]);
                                // BasicQuantity is fixed at 1 in every writer. Physical stock sets
                                // StockQuantity to ItemQuantity alone; the purchase and sales
                                // writers add DiscountQuantity to it.
                                objBODetails.BasicQuantity = 1;
                                objBODetails.StockQuantity = objBODetails.ItemQuantity;
                                lstTrans.Add(objBODetails);
                            }

                            // The list is attached only after all detail rows are built, so a head
                            // carries either all of its fetched details or none.
                            objBOTrsHead.TransDetails = lstTrans;
                        }
                        //**************************************************************

                        objBLHead.SaveDetails(objBOTrsHead);
                    }
                }

                // Returns true after all rows are processed. Any exception, including one from the
                // reader or from SaveDetails, ends the method through the catch with false.
                return true;
            }
            catch (Exception Ex) { objErr.SetError(-1, "WriteStockPhysical", Ex.Message);return false; }
        }

        /// <summary>
        /// Save Transactions
        /// </summary>
        /// <param name="intTable">transaction type</param>
        /// <param name="dtTrsHead">data table with header details</param>
        public bool WritePurchaseTransaction(int intTable, DataTable dtTrsHead)
        {
            string strSQL = "";
            int lngCountTrans = 0;
            long lngCount = 0;
            long lngLastHeadNumber = 0;
            string strTransID = "";
            bool blnMode = false;
            DataTable dtClonedTable = new DataTable();
            DataTable objTab = new DataTable();
            BLTransPurchGroupHead objBLHead = new BLTransPurchGroupHead();
            DAImportTransaction objDataHandler;
            BOTransPurchaseGroupHead objBOTrsHead;
            BOTransPurchGroupDetails objBODetails;
            try
            {
                // AppsImport 1 selects the DAImportTransGarsatro reader; any other value selects
                // DAImportTransBranefen, the same choice WriteStockPhysical makes.
                if (AppsImport == 1) { objDataHandler = new DAImportTransGarsatro(); }
                else { objDataHandler = new DAImportTransBranefen(); }
                //****************************************************************
                //Delete existing transactions
                objBOTrsHead = new BOTransPurchaseHead();
                // The head type follows intTable: 104 gives BOTransPurchReturnHead, 120 gives
                // BOTransGoodsReceiveHead and any other value gives BOTransPurchaseHead. The loop
                // repeats this choice for each row. So the table named in the delete, the MAX
                // query and the final UPDATEs is always the same one.
                if (intTable == 104) { objBOTrsHead = new BOTransPurchReturnHead(); }
                if (intTable == 120) { objBOTrsHead = new BOTransGoodsReceiveHead(); }
                // Clearing only happens when both flags are set. It removes every head, detail and
                // service row of the chosen table, plus the AccTransaction and TransItemStock rows
                // of type intTable. This method itself writes no service rows.
                if (LetDeleteTransaction && AskDeletePermission)
                {
                    strSQL = "DELETE FROM " + objBOTrsHead.TransactionTableName + ";";
                    strSQL += "DELETE FROM " + objBOTrsHead.TransDetailsTableName + ";";
                    strSQL += "DELETE FROM " + objBOTrsHead.TransServiceTableName + ";";
                    strSQL += "DELETE FROM AccTransaction WHERE TransTypeNumber = " + intTable + ";";
                    strSQL += "DELETE FROM TransItemStock WHERE TransTypeNumber = " + intTable + ";";

                    BLDataAccess.ExecuteNonQuery(strSQL);
                }
                //****************************************************************
                // Heads saved below are numbered after the last one already there, so only they
                // get their price type shifted and mapped at the end.
                lngLastHeadNumber = BLDataAccess.ExecuteNonScalarQuery("SELECT MAX(TransHeadNumber) FROM " + objBOTrsHead.TransactionTableName);
                lngCount = dtTrsHead.Rows.Count;
                // The progress bar is optional. blnMode records that one exists, so the loop and
                // the finally block touch it only then. Maximum is the header row count cast to
                // int.
                if (pbrImport != null)
                {
                    pbrImport.Minimum = 0;
                    pbrImport.Maximum = (int)lngCount;
                    pbrImport.Value = 0;
                    blnMode = true;
                    pbrImport.Visible = true;
                }
                //***********************************************
                for (int j = 0; j < lngCount; j++)
                {
                    // Header rows whose TransHeadNumber unboxes to an empty string are skipped;
                    // they are not saved and do not move the progress bar.
                    strTransID = BLCommon.UnboxString(dtTrsHead.Rows[j]["TransHeadNumber"], 250);

                    if (!string.IsNullOrEmpty(strTransID))
                    {
                        objBOTrsHead = new BOTransPurchaseHead();
                        if (intTable == 104) { objBOTrsHead = new BOTransPurchReturnHead(); }
                        if (intTable == 120) { objBOTrsHead = new BOTransGoodsReceiveHead(); }
                        objBOTrsHead.YearNumber = BOGlobal.YearNumber;
                        // DataImport is set on every head so that SaveDetails can tell an imported
                        // head from one entered by hand; how the flag is used is decided there.
                        objBOTrsHead.DataImport = true;
                        objBOTrsHead.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                        objBOTrsHead.TransactionDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["TransactionDate"]);
                        objBOTrsHead.DocumentNumber = BLCommon.UnboxString(dtTrsHead.Rows[j]["DespatchDocNumber"], 250);
                        objBOTrsHead.DocumentDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["DespatchDocDate"]);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.TransactionNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransactionNumber"]);
                        objBOTrsHead.AccountType = BLCommon.UnboxByte(dtTrsHead.Rows[j]["AccountType"]);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        // The source price type is stored unchanged here. The two UPDATE steps
                        // after the loop shift and remap it for all heads saved in this run.
                        objBOTrsHead.PriceTypeNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransPriceTypeNumber"]);
                        // The client ledger number is taken as it stands. The AccImportStart shift
                        // that WriteTransAccounts applies to ledger numbers is not applied in this
                        // writer.
                        objBOTrsHead.LedgerNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberClient"]);
                        objBOTrsHead.CustomerName = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientName"], 50);
                        objBOTrsHead.CustomerAddress = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientAddress"], 50);
                        objBOTrsHead.CustomerPhone = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientPhone"], 50);
                        objBOTrsHead.CustomerPlace = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientPlace"], 50);

                        objBOTrsHead.GSTNumber = BLCommon.UnboxString(dtTrsHead.Rows[j]["GSTNumber"], 250);
                        objBOTrsHead.StateNumber= BLCommon.UnboxInteger(dtTrsHead.Rows[j]["StateNumber"]);

                        objBOTrsHead.DiscountRate = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransDiscRate"]);
                        objBOTrsHead.DiscountAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransDiscAmount"]);
                        objBOTrsHead.SpecialDiscRate = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransSplDiscRate"]);
                        objBOTrsHead.SpecialDiscAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransSplDiscAmount"]);
                        objBOTrsHead.InvoiceExpense = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransFreightAmount"]);
                        objBOTrsHead.OtherCharges = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransCoolyAmount"]);
                        objBOTrsHead.RoundOffAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransRoundOffAmount"]);
                        objBOTrsHead.TransactionAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransactionAmount"]);
                        // DocumentAmount and TransactionAmount are both filled from the same
                        // TransactionAmount column of the header row.
                        objBOTrsHead.DocumentAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransactionAmount"]);
                        //**************************************************************
                        //Read details for sales and purchacse transactions
                        dtClonedTable = objDataHandler.ReadDetailsTransaction(intTable, objBOTrsHead.TransHeadNumber);
                        // Details come from the reader for this head. A head with no detail rows
                        // is still saved, with no TransDetails list assigned.
                        lngCountTrans = dtClonedTable.Rows.Count;
                        if (lngCountTrans > 0)
                        {
                            List<BOTransPurchGroupDetails> lstTrans = new List<BOTransPurchGroupDetails>();
                            for (int k = 0; k < lngCountTrans; k++)
                            {
                                objBODetails = new BOTransPurchGroupDetails();
                                objBODetails.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                                objBODetails.ItemNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["ItemNumber"]);
                                objBODetails.BatchNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["TransDetailsNumberBatch"]);
                                objBODetails.BatchCode = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemBatchNumber"], 250);
                                objBODetails.ItemExpiryDate = BLCommon.UnboxDateString(dtClonedTable.Rows[k]["ExpiryDateDetails"]);
                                objBODetails.ExpiryDateInfo = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemExpiryDate"], 250);
                                objBODetails.MaxRetailPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["MaxRetailPrice"]);
                                objBODetails.ItemUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemUnitPrice"]);
                                objBODetails.NetUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetUnitPrice"]);
                                objBODetails.ItemQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemQuantity"]);
                                // DiscQuantity is read separately from ItemQuantity and is later
                                // added into StockQuantity.
                                objBODetails.DiscQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["DiscountQuantity"]);
                                objBODetails.GrossAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemGrossAmount"]);
                                objBODetails.ItemDiscRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemDiscRate"]);
                                objBODetails.ItemDiscAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemDiscAmount"]);
                                objBODetails.SpecialDiscRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SpecialDiscRate"]);
                                objBODetails.SpecialDiscAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SpecialDiscAmount"]);
                                objBODetails.ItemNetAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetAmount"]);
                                objBODetails.SalesTaxRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxRate"]);
                                objBODetails.SalesTaxAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxAmount"]);
                                objBODetails.ItemKFCRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyRate"]);
                                objBODetails.ItemKFCAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyAmount"]);
                                objBODetails.ItemTotalAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemTotalAmount"]);
                                objBODetails.ItemCostAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemPurchCostAmount"]);

                                // The GST split columns are copied as they come from the source,
                                // with no recalculation from the rates.
                                objBODetails.IGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["IGSTRate"]);
                                objBODetails.IGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["IGSTAmount"]);
                                objBODetails.CGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["CGSTRate"]);
                                objBODetails.CGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["CGSTAmount"]);
                                objBODetails.SGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SGSTRate"]);
                                objBODetails.SGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SGSTAmount"]);

                                objBODetails.BasicQuantity = 1;
                                // Stock moves by the charged and discount quantities together:
                                // ItemQuantity 10 with DiscountQuantity 2 gives StockQuantity 12.
                                objBODetails.StockQuantity = objBODetails.ItemQuantity + objBODetails.DiscQuantity;
                                lstTrans.Add(objBODetails);
                            }

                            objBOTrsHead.TransDetails = lstTrans;
                        }
                        //**************************************************************

                        objBLHead.SaveDetails(objBOTrsHead);
                        // The bar is moved to the index of the row just saved, after its save
                        // succeeds.
                        if (blnMode){ pbrImport.Value = j; }
                    }
                }
                //**************************************************************
                //Updation of price type number (10)
                strSQL = "UPDATE " + objBOTrsHead.TransactionTableName + " SET PriceTypeNumber = (PriceTypeNumber + 10) WHERE (TransHeadNumber > " + lngLastHeadNumber + ");";
                // Only heads numbered above the pre-import MAX are touched, so existing heads keep
                // their price type. Every new head's price type first goes up by 10, so an
                // imported value of 2 becomes 12.
                BLDataAccess.ExecuteNonQuery(strSQL);
                // Each row from BOImportUpdate.PriceTypeChanges maps a shifted value in column
                // DXL10 to a final value in NTNew. The rows are applied one after another, again
                // only to new heads.
                objTab = BOImportUpdate.PriceTypeChanges();
                for (int k = 0; k < objTab.Rows.Count; k++)
                {
                    strSQL = "UPDATE " + objBOTrsHead.TransactionTableName + " ";
                    strSQL += "SET PriceTypeNumber = " + objTab.Rows[k]["NTNew"] + " ";
                    // For example, a mapping row with DXL10 12 and NTNew 3 turns the head shifted
                    // to 12 above into 3. Shifted values that match no mapping row keep their
                    // plus-10 value.
                    strSQL += "WHERE (PriceTypeNumber = " + objTab.Rows[k]["DXL10"] + ") AND (TransHeadNumber > " + lngLastHeadNumber + ");";
                    BLDataAccess.ExecuteNonQuery(strSQL);
                }


                // Returns true once the price type remap is done. The finally block then hides the
                // progress bar if one was shown, whether the method succeeds or fails.
                return true;
            }
            catch (Exception Ex) { objErr.SetError(-1, "WritePurchaseTransaction", Ex.Message);return false; }
            finally { if (blnMode) { pbrImport.Visible = false; } } 
        }
        /// <summary>
        /// Save Transactions
        /// </summary>
        /// <param name="intTable">transaction type</param>
        /// <param name="dtTrsHead">data table with header details</param>
        public bool WriteSalesTransaction(int intTable,DataTable dtTrsHead)
        {
            string strSQL = "";
            int lngCountTrans = 0;
            long lngCount = 0;
            long lngLastHeadNumber = 0;
            string strTransID = "";
            bool blnMode = false;
            DataTable dtClonedTable = new DataTable();
            DataTable objTab = new DataTable();
            BLTransSalesGroupHead objBLHead = new BLTransSalesGroupHead();
            DAImportTransaction objDataHandler;
            BOTransSalesGroupHead objBOTrsHead;
            BOTransSalesGroupDetails objBODetails;
            
            try
            {
                // The reader choice is the same as in the other writers: AppsImport 1 selects
                // DAImportTransGarsatro, and anything else selects DAImportTransBranefen.
                if (AppsImport == 1) { objDataHandler = new DAImportTransGarsatro(); }
                else { objDataHandler = new DAImportTransBranefen(); }
                //****************************************************************
                //Delete existing transactions
                objBOTrsHead = new BOTransSalesHead();
                // intTable 113 gives BOTransQuotationHead, 103 gives BOTransSalesReturnHead and
                // any other value gives BOTransSalesHead. The loop makes the same choice again, so
                // all SQL in the method up to the ImportMethod block uses one table.
                if (intTable == 113) { objBOTrsHead = new BOTransQuotationHead(); }
                if (intTable == 103) { objBOTrsHead = new BOTransSalesReturnHead(); }
                // The same two flags as in the purchase writer gate the clearing of the head,
                // detail and service tables, and of the AccTransaction and TransItemStock rows of
                // type intTable.
                if (LetDeleteTransaction && AskDeletePermission)
                {
                    strSQL = "DELETE FROM " + objBOTrsHead.TransactionTableName + ";";
                    strSQL += "DELETE FROM " + objBOTrsHead.TransDetailsTableName + ";";
                    strSQL += "DELETE FROM " + objBOTrsHead.TransServiceTableName + ";";
                    strSQL += "DELETE FROM AccTransaction WHERE TransTypeNumber = " + intTable + ";";
                    strSQL += "DELETE FROM TransItemStock WHERE TransTypeNumber = " + intTable + ";";
                    BLDataAccess.ExecuteNonQuery(strSQL);
                }
                //****************************************************************
                // Heads saved below are numbered after the last one already there, so only they
                // get their price type shifted and mapped at the end.
                lngLastHeadNumber = BLDataAccess.ExecuteNonScalarQuery("SELECT MAX(TransHeadNumber) FROM " + objBOTrsHead.TransactionTableName);

                // A null dtTrsHead counts as zero rows. The loop is skipped, but the price type
                // updates and the ImportMethod block below still run.
                if (dtTrsHead != null){ lngCount = dtTrsHead.Rows.Count;}

                if (pbrImport != null)
                {
                    pbrImport.Minimum = 0;
                    pbrImport.Maximum = (int)lngCount;
                    pbrImport.Value = 0;
                    blnMode = true;
                    pbrImport.Visible = true;
                }
                //***********************************************
                for (int j = 0; j < lngCount; j++)
                {
                    strTransID = BLCommon.UnboxString(dtTrsHead.Rows[j]["TransHeadNumber"], 250);

                    if (!string.IsNullOrEmpty(strTransID))
                    {
                        objBOTrsHead = new BOTransSalesHead();
                        if (intTable == 113) { objBOTrsHead = new BOTransQuotationHead(); }
                        if (intTable == 103) { objBOTrsHead = new BOTransSalesReturnHead(); }

                        // Each imported head is flagged with DataImport and stamped with the
                        // global year number before its fields are filled from row j.
                        objBOTrsHead.DataImport = true;
                        objBOTrsHead.YearNumber = BOGlobal.YearNumber;
                        objBOTrsHead.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                        objBOTrsHead.TransactionDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["TransactionDate"]);
                        objBOTrsHead.DocumentNumber = BLCommon.UnboxString(dtTrsHead.Rows[j]["DespatchDocNumber"], 250);
                        objBOTrsHead.DocumentDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["DespatchDocDate"]);
                        objBOTrsHead.DeliveryTerms = BLCommon.UnboxString(dtTrsHead.Rows[j]["DeliveryTerms"], 250);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.TransactionNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransactionNumber"]);
                        objBOTrsHead.AccountType = BLCommon.UnboxByte(dtTrsHead.Rows[j]["AccountType"]);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.PriceTypeNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransPriceTypeNumber"]);
                        objBOTrsHead.LedgerNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberClient"]);
                        objBOTrsHead.CustomerName = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientName"], 250);
                        objBOTrsHead.CustomerAddress = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientAddress"], 250);
                        objBOTrsHead.CustomerPhone = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientPhone"], 250);
                        objBOTrsHead.CustomerPlace = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientPlace"], 250);

                        objBOTrsHead.GSTNumber = BLCommon.UnboxString(dtTrsHead.Rows[j]["GSTNumber"], 250);
                        objBOTrsHead.StateNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["StateNumber"]);

                        // Sales heads also carry salesman and agent account numbers and
                        // DeliveryTerms, which the purchase writer does not read.
                        objBOTrsHead.SalesmanNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberSalesman"]);
                        objBOTrsHead.AgentNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberAgent"]);
                        objBOTrsHead.DiscountRate = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransDiscRate"]);
                        objBOTrsHead.DiscountAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransDiscAmount"]);
                        objBOTrsHead.SpecialDiscRate = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransSplDiscRate"]);
                        objBOTrsHead.SpecialDiscAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransSplDiscAmount"]);
                        objBOTrsHead.InvoiceExpense = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransFreightAmount"]);
                        objBOTrsHead.OtherCharges = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransCoolyAmount"]);
                        objBOTrsHead.RoundOffAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransRoundOffAmount"]);
                        // Unlike the purchase writer, only TransactionAmount is filled; no
                        // DocumentAmount is set here.
                        objBOTrsHead.TransactionAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransactionAmount"]);
                        //**************************************************************
                        //Read details for sales and purchacse transactions
                        dtClonedTable = objDataHandler.ReadDetailsTransaction(intTable, objBOTrsHead.TransHeadNumber);
                        // The reader returns the detail rows for type intTable and this head's
                        // number. Heads with no rows are saved with no TransDetails list assigned.
                        lngCountTrans = dtClonedTable.Rows.Count;
                        if (lngCountTrans > 0)
                        {
                            List<BOTransSalesGroupDetails> lstTrans = new List<BOTransSalesGroupDetails>();
                            for (int k = 0; k < lngCountTrans; k++)
                            {
                                objBODetails = new BOTransSalesGroupDetails();
                                objBODetails.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                                objBODetails.ItemNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["ItemNumber"]);
                                objBODetails.BatchNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["TransDetailsNumberBatch"]);
                                objBODetails.BatchCode = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemBatchNumber"], 250);
                                objBODetails.ItemExpiryDate = BLCommon.UnboxDateString(dtClonedTable.Rows[k]["ExpiryDateDetails"]);
                                objBODetails.ExpiryDateInfo = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemExpiryDate"], 250);
                                objBODetails.MaxRetailPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["MaxRetailPrice"]);
                                objBODetails.ItemUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemUnitPrice"]);
                                objBODetails.NetUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetUnitPrice"]);
                                objBODetails.ItemQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemQuantity"]);
                                objBODetails.DiscQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["DiscountQuantity"]);
                                objBODetails.GrossAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemGrossAmount"]);
                                objBODetails.ItemDiscRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemDiscRate"]);
                                objBODetails.ItemDiscAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemDiscAmount"]);
                                objBODetails.SpecialDiscRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SpecialDiscRate"]);
                                objBODetails.SpecialDiscAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SpecialDiscAmount"]);
                                objBODetails.ItemNetAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetAmount"]);
                                objBODetails.SalesTaxRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxRate"]);
                                objBODetails.SalesTaxAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxAmount"]);
                                objBODetails.ItemKFCRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyRate"]);
                                objBODetails.ItemKFCAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyAmount"]);
                                objBODetails.ItemTotalAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemTotalAmount"]);
                                objBODetails.ItemCostAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemPurchCostAmount"]);

                                objBODetails.IGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["IGSTRate"]);
                                objBODetails.IGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["IGSTAmount"]);
                                objBODetails.CGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["CGSTRate"]);
                                objBODetails.CGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["CGSTAmount"]);
                                objBODetails.SGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SGSTRate"]);
                                objBODetails.SGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SGSTAmount"]);

                                objBODetails.BasicQuantity = 1;
                                // As in the purchase writer, StockQuantity is ItemQuantity plus
                                // DiscQuantity: for example, 5 sold plus 1 free gives 6.
                                objBODetails.StockQuantity = objBODetails.ItemQuantity + objBODetails.DiscQuantity;
                                lstTrans.Add(objBODetails);
                            }

                            objBOTrsHead.TransDetails = lstTrans;
                        }
                        //**************************************************************

                        objBLHead.SaveDetails(objBOTrsHead);
                        // The progress bar moves only for rows that were actually saved.
                        if (blnMode) { pbrImport.Value = j; }
                    }
                }
                //**************************************************************
                //Updation of price type number (10)
                strSQL = "UPDATE " + objBOTrsHead.TransactionTableName + " SET PriceTypeNumber = (PriceTypeNumber + 10) WHERE (TransHeadNumber > " + lngLastHeadNumber + ");";
                // The same shift by 10 as in the purchase writer, limited to heads above the
                // TransHeadNumber that was highest before this run.
                BLDataAccess.ExecuteNonQuery(strSQL);
                // The PriceTypeChanges mapping is applied in row order, each row turning a DXL10
                // value into its NTNew value on new heads only.
                objTab = BOImportUpdate.PriceTypeChanges();
                for (int k = 0; k < objTab.Rows.Count; k++)
                {
                    strSQL = "UPDATE " + objBOTrsHead.TransactionTableName + " ";
                    strSQL += "SET PriceTypeNumber = " + objTab.Rows[k]["NTNew"] + " ";
                    strSQL += "WHERE (PriceTypeNumber = " + objTab.Rows[k]["DXL10"] + ") AND (TransHeadNumber > " + lngLastHeadNumber + ");";
                    BLDataAccess.ExecuteNonQuery(strSQL);
                }
                //**************************************************************
                //If import method is 1 or 2
                if (DADataImport.ImportMethod == 1 || DADataImport.ImportMethod == 2)
                {
                    // This block always works on TransSalesHead and TransSalesDetails, whatever
                    // intTable is, and touches every matching row in them, not just those saved in
                    // this run. It first moves every head in series 5 into series 11, so the
                    // series 14 filters below see the new series.
                    strSQL = "UPDATE dbo.TransSalesHead ";
                    strSQL += "SET SeriesNumber = 11 ";
                    strSQL += "WHERE SeriesNumber = 5; ";
                    BLDataAccess.ExecuteNonQuery(strSQL);

                    //Set taxrates from and item master to the transactions
                    strSQL = "UPDATE TransSalesDetails ";
                    // Each detail whose head is not in series 14 gets SalesTaxRate and ItemKFCRate
                    // from its item in MstrItems, replacing the imported rates. The four
                    // statements that follow read these rates, so this step must run first.
                    strSQL += "SET SalesTaxRate = MstrItems.GSTRate, ItemKFCRate = MstrItems.KFCRate ";
                    strSQL += "FROM TransSalesDetails INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                    strSQL += "INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSQL += "WHERE (TransSalesHead.SeriesNumber <> 14);";
                    BLDataAccess.ExecuteNonQuery(strSQL);


                    //Calculate net unit price
                    strSQL = "UPDATE TransSalesDetails ";
                    // The net price takes both rates out of the inclusive unit price, rounded to 2
                    // places. For example, ItemUnitPrice 118 with SalesTaxRate 18 and ItemKFCRate
                    // 0 gives 118 / 1.18 = 100.00.
                    strSQL+= "SET NetUnitPrice = ROUND((ItemUnitPrice / (1 + (SalesTaxRate + ItemKFCRate) / 100)),2) ";
                    strSQL+= "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSQL += "WHERE (TransSalesHead.SeriesNumber <> 14);";
                    BLDataAccess.ExecuteNonQuery(strSQL);


                    //Calculate net amount
                    strSQL = "UPDATE TransSalesDetails ";
                    // The net amount uses the NetUnitPrice just written: 100.00 times ItemQuantity
                    // 3 gives 300.00. ItemQuantity alone is used, so DiscountQuantity adds nothing
                    // here.
                    strSQL += "SET ItemNetAmount = ROUND((NetUnitPrice * ItemQuantity),2) ";
                    strSQL += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSQL += "WHERE (TransSalesHead.SeriesNumber <> 14);";
                    BLDataAccess.ExecuteNonQuery(strSQL);


                    //Calculate tax amount
                    strSQL = "UPDATE TransSalesDetails ";
                    // The tax is worked out on the rounded net amount: 300.00 * 18 / 100 = 54.00.
                    // This must follow the net amount step above.
                    strSQL += "SET SalesTaxAmount = ROUND(((ItemNetAmount * SalesTaxRate / 100)),2) ";
                    strSQL += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSQL += "WHERE (TransSalesHead.SeriesNumber <> 14);";
                    BLDataAccess.ExecuteNonQuery(strSQL);

                    //Calculate kfc amount
                    strSQL = "UPDATE TransSalesDetails ";
                    // The KFC amount uses the same net amount and ItemKFCRate; with a rate of 0
                    // the result is 0.00, and with 1 it would be 3.00.
                    strSQL += "SET ItemKFCAmount = ROUND(((ItemNetAmount * ItemKFCRate / 100)),2) ";
                    strSQL += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSQL += "WHERE (TransSalesHead.SeriesNumber <> 14);";
                    BLDataAccess.ExecuteNonQuery(strSQL);
                    //********************************************
                    strSQL = "UPDATE TransSalesDetails ";
                    // Rate and amount are split evenly into CGST and SGST: 18 and 54.00 become 9
                    // and 27.00 on each side. IGST columns are left as imported.
                    strSQL += "SET CGSTRate = (SalesTaxRate / 2), CGSTAmount = (SalesTaxAmount / 2), ";
                    strSQL += "SGSTRate = (SalesTaxRate / 2), SGSTAmount = (SalesTaxAmount / 2) ";
                    strSQL += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSQL += "WHERE (TransSalesHead.SeriesNumber <> 14);";
                    BLDataAccess.ExecuteNonQuery(strSQL);
                }
                // Returns true after the price type remap and, when ImportMethod is 1 or 2, the
                // recalculation. Any failed statement sends control to the catch instead.
                return true;
            }
            catch (Exception Ex) { objErr.SetError(-1, "WriteSalesTransaction", Ex.Message);return false; }
            finally { if (blnMode) { pbrImport.Visible = false; } } 
        }

        /// <summary>
        /// Delete Account transactions
        /// </summary>
        /// <returns></returns>
        public bool DeleteAccountTransactions()
        {
            string sqlSQL = "";
            bool blnReturn = false;
            try
            {
                // Every row of TransLedgerMain is removed, whatever its transaction type.
                sqlSQL = "DELETE FROM TransLedgerMain;";
                BLDataAccess.ExecuteNonQuery(sqlSQL);

                sqlSQL = "DELETE FROM AccTransaction ";
                // AccTransaction keeps only the rows whose TransTypeNumber is one of the four
                // TransType values Sales, SalesReturn, Purchase and PurchReturn; all other rows
                // are deleted.
                sqlSQL += "WHERE TransTypeNumber NOT IN(" + (int)TransType.Sales + "," + (int)TransType.SalesReturn + "," + (int)TransType.Purchase + "," + (int)TransType.PurchReturn + ");";
                blnReturn = BLDataAccess.ExecuteNonQuery(sqlSQL);


                // The return value is the result of the AccTransaction delete only; the result of
                // the ledger delete is not kept.
                return blnReturn;
            }
            catch (Exception Ex) { objErr.SetError(-1, "DeleteAccountTransactions", Ex.Message); return false; }

        }

        /// <summary>
        /// Lists the distinct sales series numbers found among TransSalesHead rows dated within
        /// ImportDateStart to ImportDateStop, both ends included. No year filter is applied. On an
        /// exception it records the error and returns null instead of a table.
        /// </summary>
        public DataTable SalesSeriesNumbers()
        {
            string sqlSQL = "";
            DataTable objTable = new DataTable();
            try
            {
                sqlSQL = "SELECT DISTINCT SeriesNumber ";
                sqlSQL += "FROM TransSalesHead ";
                sqlSQL += "WHERE (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                objTable = BLDataAccess.ExecuteDataQuery(sqlSQL);
                return objTable;
            }
            catch (Exception Ex) { objErr.SetError(-1, "SalesSeriesNumbers", Ex.Message); return null; }
            

        }

        /// <summary>
        /// Renumbers the TransactionNumber of sales heads in one series and year that fall inside
        /// the import window. Numbering continues from the highest number used in that series
        /// before ImportDateStart.
        /// </summary>
        public bool ResetSalesTransactionNumber(int intSeriesNumber)
        {
            string sqlSQL = "";
            bool blnReturn = false;
            long lngLastTransNumber = 0;
            long lngTransHeadNumber = 0;
            DataTable objTable = new DataTable();
            try
            {
                sqlSQL = "SELECT MAX(TransactionNumber) AS LastTransactionNumber ";
                sqlSQL += "FROM TransSalesHead ";
                sqlSQL += "WHERE (TransactionDate < '" + ImportDateStart.ToString("dd/MMM/yyyy") + "') ";
                sqlSQL += "AND (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ")";
                // The highest TransactionNumber in this series and year dated strictly before
                // ImportDateStart becomes the base, and the next line adds 1 to it.
                lngLastTransNumber = BLDataAccess.ExecuteNonScalarQuery(sqlSQL);
                // For example, if the last number before the window is 120, numbering restarts at
                // 121.
                lngLastTransNumber = lngLastTransNumber + 1;


                sqlSQL = "SELECT TransHeadNumber, TransactionNumber, 0 AS TransNumberReset ";
                sqlSQL += "FROM TransSalesHead ";
                sqlSQL += "WHERE (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                sqlSQL += "AND (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ")";
                sqlSQL += "ORDER BY TransactionDate, TransHeadNumber ";
                // The query orders the heads by date and then by head number and adds a
                // TransNumberReset column that starts at 0 for every row.
                objTable = BLDataAccess.ExecuteDataQuery(sqlSQL);

                // Each row in turn takes the current counter value and then moves the counter on.
                // With a base of 121, three rows get 121, 122 and 123.
                objTable.Select().ToList().ForEach(rw =>
                {
                    rw["TransNumberReset"] = lngLastTransNumber++;
                });

               

                // Each head is then updated with its new number, one statement per head,
                // identified by TransHeadNumber. The counter variable is reused to hold each row's
                // assigned number.
                for (int j = 0; j < objTable.Rows.Count; j++)
                {
                    lngTransHeadNumber = BLCommon.UnboxLongInt(objTable.Rows[j]["TransHeadNumber"]);
                    lngLastTransNumber = BLCommon.UnboxLongInt(objTable.Rows[j]["TransNumberReset"]);
                    sqlSQL = "UPDATE TransSalesHead ";
                    sqlSQL += "SET TransactionNumber =  " + lngLastTransNumber + " WHERE (TransHeadNumber = " + lngTransHeadNumber + ")";
                    BLDataAccess.ExecuteNonQuery(sqlSQL);
                }

                blnReturn = true;
                // Returns true once every head in the window has been renumbered; an empty window
                // changes nothing and still returns true.
                return blnReturn;
            }
            catch (Exception Ex) { objErr.SetError(-1, "ResetSalesTransactionNumber", Ex.Message); return false; }
        }

        /// <summary>
        /// Imports sales headers with only the detail rows of item series intItemSeries. This
        /// always reads through DAImportTransGarsatro and deletes nothing first.
        /// </summary>
        public bool WriteDataSeriesItemSales(DataTable dtTrsHead, int intItemSeries)
        {
            string strSQL = "";
            int lngCountTrans = 0;
            long lngCount = 0;
            long lngLastHeadNumber = 0;
            string strTransID = "";
            bool blnMode = false;
            DataTable dtClonedTable = new DataTable();
            DataTable objTab = new DataTable();
            // The head type is fixed to BOTransSalesHead, and the reader below is always
            // DAImportTransGarsatro, whatever AppsImport is.
            BOTransSalesGroupHead objBOTrsHead = new BOTransSalesHead();
            BOTransSalesGroupDetails objBODetails;
            BLTransSalesGroupHead objBLHead = new BLTransSalesGroupHead();
            DAImportTransGarsatro objDataHandler = new DAImportTransGarsatro();
           

            try
            {
                
                //****************************************************************
                // Heads saved below are numbered after the last one already there, so only they
                // get their price type shifted and mapped at the end.
                lngLastHeadNumber = BLDataAccess.ExecuteNonScalarQuery("SELECT MAX(TransHeadNumber) FROM " + objBOTrsHead.TransactionTableName);

                // A null header table counts as zero rows, and the price type steps after the loop
                // still run.
                if (dtTrsHead != null) { lngCount = dtTrsHead.Rows.Count; }

                if (pbrImport != null)
                {
                    pbrImport.Minimum = 0;
                    // Value is reset to Minimum before the new Maximum is applied.
                    pbrImport.Value = pbrImport.Minimum;
                    pbrImport.Maximum = (int)lngCount;
                    blnMode = true;
                    pbrImport.Visible = true;
                }
                //***********************************************
                for (int j = 0; j < lngCount; j++)
                {
                    strTransID = BLCommon.UnboxString(dtTrsHead.Rows[j]["TransHeadNumber"], 250);

                    if (!string.IsNullOrEmpty(strTransID))
                    {
                        objBOTrsHead = new BOTransSalesHead();
                        objBOTrsHead.DataImport = true;
                        objBOTrsHead.YearNumber = BOGlobal.YearNumber;
                        objBOTrsHead.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                        objBOTrsHead.TransactionDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["TransactionDate"]);
                        objBOTrsHead.DocumentNumber = BLCommon.UnboxString(dtTrsHead.Rows[j]["DespatchDocNumber"], 250);
                        objBOTrsHead.DocumentDate = BLCommon.UnboxDateString(dtTrsHead.Rows[j]["DespatchDocDate"]);
                        objBOTrsHead.DeliveryTerms = BLCommon.UnboxString(dtTrsHead.Rows[j]["DeliveryTerms"], 250);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.TransactionNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransactionNumber"]);
                        objBOTrsHead.AccountType = BLCommon.UnboxByte(dtTrsHead.Rows[j]["AccountType"]);
                        objBOTrsHead.SeriesNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["SeriesNumber"]);
                        objBOTrsHead.PriceTypeNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["TransPriceTypeNumber"]);
                        objBOTrsHead.LedgerNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberClient"]);
                        objBOTrsHead.CustomerName = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientName"], 250);
                        objBOTrsHead.CustomerAddress = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientAddress"], 250);
                        objBOTrsHead.CustomerPhone = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientPhone"], 250);
                        objBOTrsHead.CustomerPlace = BLCommon.UnboxString(dtTrsHead.Rows[j]["ClientPlace"], 250);

                        objBOTrsHead.GSTNumber = BLCommon.UnboxString(dtTrsHead.Rows[j]["GSTNumber"], 250);
                        objBOTrsHead.StateNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["StateNumber"]);

                        objBOTrsHead.SalesmanNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberSalesman"]);
                        objBOTrsHead.AgentNumber = BLCommon.UnboxInteger(dtTrsHead.Rows[j]["AccountNumberAgent"]);
                        objBOTrsHead.DiscountRate = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransDiscRate"]);
                        objBOTrsHead.DiscountAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransDiscAmount"]);
                        objBOTrsHead.SpecialDiscRate = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransSplDiscRate"]);
                        objBOTrsHead.SpecialDiscAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransSplDiscAmount"]);
                        objBOTrsHead.InvoiceExpense = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransFreightAmount"]);
                        objBOTrsHead.OtherCharges = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransCoolyAmount"]);
                        objBOTrsHead.RoundOffAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransRoundOffAmount"]);
                        objBOTrsHead.TransactionAmount = BLCommon.UnboxDouble(dtTrsHead.Rows[j]["TransactionAmount"]);
                        //**************************************************************
                        //Read details for sales and purchacse transactions
                        dtClonedTable = objDataHandler.ReadSeriesItemSalesDetails(objBOTrsHead.TransHeadNumber, intItemSeries);
                        // Only detail rows of item series intItemSeries come back. A head with
                        // none is still saved, just without a TransDetails list.
                        lngCountTrans = dtClonedTable.Rows.Count;
                        if (lngCountTrans > 0)
                        {
                            List<BOTransSalesGroupDetails> lstTrans = new List<BOTransSalesGroupDetails>();
                            for (int k = 0; k < lngCountTrans; k++)
                            {
                                objBODetails = new BOTransSalesGroupDetails();
                                objBODetails.TransHeadNumber = BLCommon.UnboxLongInt(dtTrsHead.Rows[j]["TransHeadNumber"]);
                                objBODetails.ItemNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["ItemNumber"]);
                                objBODetails.BatchNumber = BLCommon.UnboxLongInt(dtClonedTable.Rows[k]["TransDetailsNumberBatch"]);
                                objBODetails.BatchCode = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemBatchNumber"], 250);
                                objBODetails.ItemExpiryDate = BLCommon.UnboxDateString(dtClonedTable.Rows[k]["ExpiryDateDetails"]);
                                objBODetails.ExpiryDateInfo = BLCommon.UnboxString(dtClonedTable.Rows[k]["ItemExpiryDate"], 250);
                                objBODetails.MaxRetailPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["MaxRetailPrice"]);
                                objBODetails.ItemUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemUnitPrice"]);
                                objBODetails.NetUnitPrice = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetUnitPrice"]);
                                objBODetails.ItemQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemQuantity"]);
                                objBODetails.DiscQuantity = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["DiscountQuantity"]);
                                objBODetails.GrossAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemGrossAmount"]);
                                objBODetails.ItemDiscRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemDiscRate"]);
                                objBODetails.ItemDiscAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemDiscAmount"]);
                                objBODetails.SpecialDiscRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SpecialDiscRate"]);
                                objBODetails.SpecialDiscAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SpecialDiscAmount"]);
                                objBODetails.ItemNetAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemNetAmount"]);
                                objBODetails.SalesTaxRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxRate"]);
                                objBODetails.SalesTaxAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemSalesTaxAmount"]);
                                objBODetails.ItemKFCRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyRate"]);
                                objBODetails.ItemKFCAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemExciseDutyAmount"]);
                                objBODetails.ItemTotalAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemTotalAmount"]);
                                objBODetails.ItemCostAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["ItemPurchCostAmount"]);

                                objBODetails.IGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["IGSTRate"]);
                                objBODetails.IGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["IGSTAmount"]);
                                objBODetails.CGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["CGSTRate"]);
                                objBODetails.CGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["CGSTAmount"]);
                                objBODetails.SGSTRate = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SGSTRate"]);
                                objBODetails.SGSTAmount = BLCommon.UnboxDouble(dtClonedTable.Rows[k]["SGSTAmount"]);

                                objBODetails.BasicQuantity = 1;
                                // As in the other sales writer, StockQuantity adds the discount
                                // quantity to the charged quantity.
                                objBODetails.StockQuantity = objBODetails.ItemQuantity + objBODetails.DiscQuantity;
                                lstTrans.Add(objBODetails);
                            }

                            objBOTrsHead.TransDetails = lstTrans;
                        }
                        //**************************************************************

                        objBLHead.SaveDetails(objBOTrsHead);
                        // The progress bar moves only for rows that were saved.
                        if (blnMode) { pbrImport.Value = j; }
                    }
                }
                //**************************************************************
                //Updation of price type number (10)
                strSQL = "UPDATE " + objBOTrsHead.TransactionTableName + " SET PriceTypeNumber = (PriceTypeNumber + 10) WHERE (TransHeadNumber > " + lngLastHeadNumber + ");";
                // The same plus-10 shift and PriceTypeChanges mapping as the other writers,
                // limited to TransSalesHead rows above the pre-import MAX. No ImportMethod
                // recalculation follows in this method.
                BLDataAccess.ExecuteNonQuery(strSQL);
                objTab = BOImportUpdate.PriceTypeChanges();
                for (int k = 0; k < objTab.Rows.Count; k++)
                {
                    strSQL = "UPDATE " + objBOTrsHead.TransactionTableName + " ";
                    strSQL += "SET PriceTypeNumber = " + objTab.Rows[k]["NTNew"] + " ";
                    strSQL += "WHERE (PriceTypeNumber = " + objTab.Rows[k]["DXL10"] + ") AND (TransHeadNumber > " + lngLastHeadNumber + ");";
                    BLDataAccess.ExecuteNonQuery(strSQL);
                }
                
                // Returns true once the remap has run; the finally block hides the progress bar if
                // one was shown.
                return true;
            }
            catch (Exception Ex) { objErr.SetError(-1, "WriteDataSeriesItemSales", Ex.Message); return false; }
            finally { if (blnMode){pbrImport.Visible = false;} }
        }

        /// <summary>
        /// Moves every head in series 15 or 16 into intSeriesNumber, then renumbers that series
        /// within the import window and year. The renumbering works the same way as in
        /// ResetSalesTransactionNumber.
        /// </summary>
        public bool ChangeTransactionNumber(int intSeriesNumber)
        {
            string sqlSQL = "";
            bool blnReturn = false;
            long lngLastTransNumber = 0;
            long lngTransHeadNumber = 0;
            DataTable objTable = new DataTable();
            try
            {
                sqlSQL = "SELECT MAX(TransactionNumber) AS LastTransactionNumber ";
                sqlSQL += "FROM TransSalesHead ";
                sqlSQL += "WHERE (TransactionDate < '" + ImportDateStart.ToString("dd/MMM/yyyy") + "') ";
                sqlSQL += "AND (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ")";
                // The base is read before the move below. Heads moved from series 15 or 16
                // therefore never raise the starting number, even if they are dated before the
                // window.
                lngLastTransNumber = BLDataAccess.ExecuteNonScalarQuery(sqlSQL);
                lngLastTransNumber = lngLastTransNumber + 1;

                sqlSQL = "UPDATE TransSalesHead ";
                sqlSQL += "SET SeriesNumber = " + intSeriesNumber + " ";
                sqlSQL += "WHERE (SeriesNumber = 15) OR (SeriesNumber = 16)";
                // The move has no date or year filter, so every head in series 15 or 16 joins
                // intSeriesNumber, including those outside the window. Those outside the window
                // keep their old TransactionNumber.
                BLDataAccess.ExecuteNonQuery(sqlSQL);

                sqlSQL = "SELECT TransHeadNumber, TransactionNumber, 0 AS TransNumberReset ";
                sqlSQL += "FROM TransSalesHead ";
                sqlSQL += "WHERE (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                sqlSQL += "AND (YearNumber = " + BOGlobal.YearNumber + ")";
                sqlSQL += "AND (SeriesNumber = " + intSeriesNumber + ") ";
                sqlSQL += "ORDER BY TransactionDate, TransHeadNumber ";
                // The selection runs after the move, so heads just moved in and dated inside the
                // window are renumbered along with the series' own heads. For example, a base of
                // 50 numbers four such heads 51 to 54.
                objTable = BLDataAccess.ExecuteDataQuery(sqlSQL);

                objTable.Select().ToList().ForEach(rw =>
                {
                    rw["TransNumberReset"] = lngLastTransNumber++;
                });

                for (int j = 0; j < objTable.Rows.Count; j++)
                {
                    lngTransHeadNumber = BLCommon.UnboxLongInt(objTable.Rows[j]["TransHeadNumber"]);
                    lngLastTransNumber = BLCommon.UnboxLongInt(objTable.Rows[j]["TransNumberReset"]);
                    sqlSQL = "UPDATE TransSalesHead ";
                    sqlSQL += "SET TransactionNumber =  " + lngLastTransNumber + " WHERE (TransHeadNumber = " + lngTransHeadNumber + ")";
                    // One UPDATE is sent per head, setting the number assigned to it in
                    // TransNumberReset.
                    BLDataAccess.ExecuteNonQuery(sqlSQL);
                }



                blnReturn = true;
                return blnReturn;
            }
            catch (Exception Ex) { objErr.SetError(-1, "ChangeTransactionNumber", Ex.Message); return false; }
        }

        /// <summary>
        /// Does the same renumbering as ResetSalesTransactionNumber, but on TransQuotationHead: the
        /// count continues from the highest quotation number in the series before ImportDateStart,
        /// and the rows are taken in date, then head-number order.
        /// </summary>
        public bool ChangeQuotationNumber(int intSeriesNumber)
        {
            string sqlSQL = "";
            bool blnReturn = false;
            long lngLastTransNumber = 0;
            long lngTransHeadNumber = 0;
            DataTable objTable = new DataTable();
            try
            {
                sqlSQL = "SELECT MAX(TransactionNumber) AS LastTransactionNumber ";
                sqlSQL += "FROM TransQuotationHead ";
                sqlSQL += "WHERE (TransactionDate < '" + ImportDateStart.ToString("dd/MMM/yyyy") + "') ";
                sqlSQL += "AND (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ")";
                lngLastTransNumber = BLDataAccess.ExecuteNonScalarQuery(sqlSQL);
                // If the last quotation number before the window is 7, the quotations in the
                // window become 8, 9 and so on.
                lngLastTransNumber = lngLastTransNumber + 1;


                sqlSQL = "SELECT TransHeadNumber, TransactionNumber, 0 AS TransNumberReset ";
                sqlSQL += "FROM TransQuotationHead ";
                sqlSQL += "WHERE (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                sqlSQL += "AND (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ")";
                sqlSQL += "ORDER BY TransactionDate, TransHeadNumber ";
                objTable = BLDataAccess.ExecuteDataQuery(sqlSQL);

                objTable.Select().ToList().ForEach(rw =>
                {
                    rw["TransNumberReset"] = lngLastTransNumber++;
                });

                for (int j = 0; j < objTable.Rows.Count; j++)
                {
                    lngTransHeadNumber = BLCommon.UnboxLongInt(objTable.Rows[j]["TransHeadNumber"]);
                    lngLastTransNumber = BLCommon.UnboxLongInt(objTable.Rows[j]["TransNumberReset"]);
                    sqlSQL = "UPDATE TransQuotationHead ";
                    sqlSQL += "SET TransactionNumber =  " + lngLastTransNumber + " WHERE (TransHeadNumber = " + lngTransHeadNumber + ")";
                    BLDataAccess.ExecuteNonQuery(sqlSQL);
                }



                blnReturn = true;
                return blnReturn;
            }
            catch (Exception Ex) { objErr.SetError(-1, "ChangeQuotationNumber", Ex.Message); return false; }
        }


        /// <summary>
        /// Deletes sales heads of series intHeadSeries in the current year and the import window,
        /// together with their details, service rows, and the Sales-type AccTransaction and
        /// TransItemStock rows that belong to them.
        /// </summary>
        public bool DeleteSalesTransaction(int intHeadSeries)
        {
            bool blnReturn = false;
            string sqlSQL = "";
            string sqlInner = "";
            string strCluase = "";
            try
            {
                sqlInner = "SELECT TransHeadNumber ";
                sqlInner += "FROM TransSalesHead ";
                // One WHERE clause serves both as the filter of the head-number subquery and as
                // the filter of the final head delete, so every delete covers the same set of
                // heads.
                strCluase = "WHERE (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                strCluase += "AND (SeriesNumber = " + intHeadSeries + ") AND (YearNumber = " + BOGlobal.YearNumber + ")";
                sqlInner += strCluase;
                //*********************************************
                sqlSQL = "DELETE FROM TransSalesDetails WHERE (TransHeadNumber IN (" + sqlInner + "))";
                // Details are deleted before the heads because this and the next three statements
                // find their rows through a subquery on TransSalesHead. If the heads went first,
                // those subqueries would match nothing.
                blnReturn = BLDataAccess.ExecuteNonQuery(sqlSQL);
                //*********************************************
                sqlSQL = "DELETE FROM TransSalesService WHERE (TransHeadNumber IN (" + sqlInner + "))";
                blnReturn = BLDataAccess.ExecuteNonQuery(sqlSQL);
                //*********************************************
                sqlSQL = "DELETE FROM AccTransaction WHERE (TransTypeNumber = " + (int)TransType.Sales + ")";
                // Only AccTransaction rows of TransType.Sales whose head is in the selected set
                // are removed; other types that share a head number stay.
                sqlSQL += "AND (TransHeadNumber IN (" + sqlInner + "))";
                blnReturn = BLDataAccess.ExecuteNonQuery(sqlSQL);
                //*********************************************
                sqlSQL = "DELETE FROM TransItemStock WHERE (TransTypeNumber = " + (int)TransType.Sales + ")";
                // Stock rows are limited the same way: TransType.Sales and a head number in the
                // selected set.
                sqlSQL += "AND (TransHeadNumber IN (" + sqlInner + "))";
                blnReturn = BLDataAccess.ExecuteNonQuery(sqlSQL);
                //*********************************************
                sqlSQL = "DELETE FROM TransSalesHead ";
                sqlSQL += strCluase;
                // The heads themselves go last, once nothing else needs the subquery. blnReturn is
                // overwritten by each statement, so the method returns the result of this final
                // delete.
                blnReturn = BLDataAccess.ExecuteNonQuery(sqlSQL);
                //*********************************************
                return blnReturn;
            }
            catch (Exception Ex) { objErr.SetError(-1, "DeleteSalesTransaction", Ex.Message); return false; }
        }
    }
}
