/*
 * Copies rows from DataTables into the application's master item, master ledger, sales-group and
 * purchase-group records. Each row becomes a fresh business object whose fields are filled from
 * the named columns, and that object is passed to the matching layer's SaveDetails, one row at a
 * time. The transaction methods also fetch each header's detail rows through DADPNTRead, build a
 * detail list, fill in a missing net price, and attach the list to the header before saving.
 * Failures are caught in each method, logged into the shared objErr with the method name, and
 * reported as a false return. The optional pbrImport bar tracks header progress in the two
 * transaction imports.
 */
using System;
using System.Data;

using BasicTools.BOL;
using Inventory.BOL;
using Inventory.BLL;

namespace Inventory.DAL
{
    /// <summary>
    /// One instance can run any of the four imports in any order; the only shared state is
    /// pbrImport and objErr. The transaction methods reset the bar's range at the start of every
    /// call, so one bar can be reused across calls.
    /// </summary>
    public class DADPNTImport
    {
        /// <summary>
        /// Optional progress bar. When it is null, the transaction imports skip every progress
        /// step. When it is set, each transaction import sizes it to the header row count, shows
        /// it, advances it after each saved header and hides it in a finally block. The master item
        /// and ledger imports never touch it.
        /// </summary>
        public System.Windows.Forms.ToolStripProgressBar pbrImport { get; set; }

        /// <summary>
        /// Shared error holder for every write method on this instance. When a method catches an
        /// exception, it records the exception message here together with the method's own name and
        /// then returns false. Callers should read this field after any false result.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Saves every row of dtItems as an enabled master item and returns true once all rows are
        /// saved. Any exception returns false after logging. A null table or a missing column
        /// throws inside the try, so it also ends in false rather than escaping.
        /// </summary>
        public bool WriteMasterItems(DataTable dtItems)
        {
            long numberOfRecordsInDt = 0;
            BOMstrItemDetails boItem;
            // One business-layer instance is reused for every row; only the item object is
            // recreated per row.
            BLMstrItems blItem = new BLMstrItems();

            try
            {
                // The count is read once before the loop, so the loop bound is fixed at the
                // table's size when the import starts.
                numberOfRecordsInDt = dtItems.Rows.Count;

                for (int i = 0; i < numberOfRecordsInDt; i++)
                {
                    // A new object for each row keeps any field that a row leaves unset from
                    // carrying over from the previous item.
                    boItem = new BOMstrItemDetails();

                    // These flags are set on every imported item regardless of the row's contents.
                    // The status enum is cast to int, while the ledger import casts the same enum
                    // to byte.
                    boItem.ItemStatus = (int)MasterTools.BOL.eMasterStatus.Enabled;
                    boItem.DataImport = true;
                    boItem.PriceChanged = true;

                    // The ItemNumber column becomes the record's KeyValue, so the source's item
                    // number is passed to SaveDetails as the item's key.
                    boItem.KeyValue = BasicTools.BLL.BLCommon.UnboxLongInt(dtItems.Rows[i]["ItemNumber"]);
                    // ItemCode is read with 250 as the second UnboxString argument, while ItemName
                    // and PrintName below get 50.
                    boItem.ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["ItemCode"], 250);
                    boItem.ItemName = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["ItemName"], 50);
                    boItem.PrintName = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["ItemPrintName"], 50);
                    // Category, series, supplier ledger, manufacturer and basic unit are all read
                    // as integers.
                    boItem.CategoryNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["CategoryNumber"]);
                    boItem.SeriesNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["SeriesNumber"]);
                    boItem.LedgerNumberSupplier = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["LedgerNumberSupplier"]);
                    boItem.ManufactureNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["ManufactureNumber"]);
                    boItem.UnitNumberBasic = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["UnitNumberBasic"]);

                    // All prices from cost price through minimum operating price are read as
                    // doubles and stored as given; nothing here recalculates them.
                    boItem.ItemCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["ItemCostPrice"]);
                    boItem.PurchasePrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["PurchasePrice"]);
                    boItem.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["MaxRetailPrice"]);
                    boItem.RetailSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["RetailSalesPrice"]);
                    boItem.MemberSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["MemberSalesPrice"]);
                    boItem.DealerSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["DealerSalesPrice"]);
                    boItem.BranchSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["BranchSalesPrice"]);
                    boItem.MinOperatingPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["MinOperatingPrice"]);
                    // The three tax rates are doubles, but the HSN number is unboxed as an integer
                    // rather than a string.
                    boItem.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["GSTRate"]);
                    boItem.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["KFCRate"]);
                    boItem.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["CessRate"]);
                    boItem.HSNNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["HSNNumber"]);

                    // Each item is saved as soon as it is built. If row 5 of 10 throws, rows 0 to
                    // 4 have already gone through SaveDetails, and this method does nothing to
                    // undo them.
                    blItem.SaveDetails(boItem);
                }

                // Reached only after the loop completes without an exception; an empty table also
                // returns true, with nothing saved.
                return true;
            }
            catch (Exception ex)
            {
                // The exception is reduced to its message, tagged with the error category and this
                // method's name, and stored in objErr before returning false.
                objErr.SetError((sbyte)BasicTools.BOL.BOError.ErrorSystem.Exception,
                                   "WriteMasterItems",
                                   ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Saves each row of the table as an enabled master ledger, filling both the outer
        /// ledger-details object and its nested boLedger. Returns true after all rows are saved and
        /// false after logging any exception.
        /// </summary>
        public bool WriteMasterLedgers(DataTable dtItems)
        {
            long numberOfRecordsInDt = 0;
            // Holds the row's LedgerNumber so the same value can feed three separate key fields
            // below.
            long lngLedgerNumber = 0;
            Accounts.BOL.BOMstrLedgerDetails boMasterLedger;
            // One business-layer instance is reused for every row, as in WriteMasterItems.
            Accounts.BLL.BLMstrLedgerDetails blMasterLedger = new Accounts.BLL.BLMstrLedgerDetails();

            try
            {
                numberOfRecordsInDt = dtItems.Rows.Count;

                for (int i = 0; i < numberOfRecordsInDt; i++)
                {
                    // Read first because KeyValue and Number on the outer object and KeyValue on
                    // the nested boLedger all take this same value.
                    lngLedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtItems.Rows[i]["LedgerNumber"]);

                    boMasterLedger = new Accounts.BOL.BOMstrLedgerDetails();

                    // The same Enabled status as in the item import, cast to byte here.
                    boMasterLedger.Status = (byte)MasterTools.BOL.eMasterStatus.Enabled;
                    // DataImport and KeyValue are set on both the nested boLedger and the outer
                    // object. Changing the key on one of them without the other would leave the
                    // two parts of a saved ledger with different keys.
                    boMasterLedger.boLedger.DataImport = true;
                    boMasterLedger.boLedger.KeyValue = lngLedgerNumber;
                    // Code, name, remarks and group go into the nested boLedger. All the text
                    // fields in this method use 250 as the length argument.
                    boMasterLedger.boLedger.Code = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["LedgerCode"], 250);
                    boMasterLedger.boLedger.Name = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["LedgerName"], 250);
                    boMasterLedger.boLedger.Remarks = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["LedgerRemarks"], 250);
                    boMasterLedger.boLedger.LedgerGroupNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["LedgerGroupNumber"]);
                    boMasterLedger.DataImport = true;
                    boMasterLedger.KeyValue = lngLedgerNumber;
                    boMasterLedger.Number = lngLedgerNumber;

                    // The address and contact columns go on the outer object. The LedgerEmail
                    // column maps to EmailAddress.
                    boMasterLedger.HouseName = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["HouseName"], 250);
                    boMasterLedger.LedgerPlace = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["LedgerPlace"], 250);
                    boMasterLedger.LedgerPost = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["LedgerPost"], 250);
                    boMasterLedger.PostalCode = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["PostalCode"], 250);
                    boMasterLedger.PhoneNumber = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["PhoneNumber"], 250);
                    boMasterLedger.GSTNumber = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["GSTNumber"], 250);
                    boMasterLedger.EmailAddress = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["LedgerEmail"], 250);
                    boMasterLedger.ContactPerson = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["ContactPerson"], 250);
                    // StateNumber and the lookup numbers below are unboxed as short integers,
                    // VoucherMatching as a byte, and the agent, salesman and sort order fields as
                    // full integers.
                    boMasterLedger.StateNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtItems.Rows[i]["StateNumber"]);

                    boMasterLedger.SeriesNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtItems.Rows[i]["SeriesNumber"]);
                    boMasterLedger.VoucherMatching = BasicTools.BLL.BLCommon.UnboxByte(dtItems.Rows[i]["VoucherMatching"]);
                    boMasterLedger.PriceTypeNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtItems.Rows[i]["PriceTypeNumber"]);
                    boMasterLedger.AreaCodeNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtItems.Rows[i]["AreaCodeNumber"]);
                    boMasterLedger.CostGroupNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtItems.Rows[i]["CostGroupNumber"]);
                    boMasterLedger.LedgerCreditDays = BasicTools.BLL.BLCommon.UnboxShortInt(dtItems.Rows[i]["LedgerCreditDays"]);
                    // Credit limit and daily wages are the only floating-point values in the
                    // ledger row.
                    boMasterLedger.LedgerCreditLimit = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["LedgerCreditLimit"]);
                    boMasterLedger.DailyWagesAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtItems.Rows[i]["DailyWagesAmount"]);
                    // These columns share their names with the ones the sales header import reads
                    // into AgentNumber and SalesmanNumber.
                    boMasterLedger.LedgerNumberAgent = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["LedgerNumberAgent"]);
                    boMasterLedger.LedgerNumberSalesman = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["LedgerNumberSalesman"]);
                    boMasterLedger.LedgerSortOrder = BasicTools.BLL.BLCommon.UnboxInteger(dtItems.Rows[i]["LedgerSortOrder"]);
                    // The PAN and bank fields are plain strings with the same 250 length argument.
                    boMasterLedger.PANCardNumber = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["PANCardNumber"], 250);
                    boMasterLedger.BankNameLedger = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["BankNameLedger"], 250);
                    boMasterLedger.BankAccNumber = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["BankAccNumber"], 250);
                    boMasterLedger.BankBranchName = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["BankBranchName"], 250);
                    boMasterLedger.BankIFSCNumber = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["BankIFSCNumber"], 250);
                    // The column names differ from the property names here: ChequeNextNumber goes
                    // to ChequeNumber as a long, and ChequeDesignName goes to ChequeDesign.
                    boMasterLedger.ChequeNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtItems.Rows[i]["ChequeNextNumber"]);
                    boMasterLedger.ChequeDesign = BasicTools.BLL.BLCommon.UnboxString(dtItems.Rows[i]["ChequeDesignName"], 250);

                    // Each ledger is saved inside the loop, so a failure on a later row leaves
                    // earlier ledgers saved.
                    blMasterLedger.SaveDetails(boMasterLedger);
                }

                return true;
            }
            catch (Exception ex)
            {
                // The error is logged under this method's name; the parameter is called dtItems
                // here as well, but it holds ledger rows.
                objErr.SetError((sbyte)BasicTools.BOL.BOError.ErrorSystem.Exception,
                                   "WriteMasterLedgers",
                                   ex.Message);
                return false;
            }            
        }

        /// <summary>
        /// Imports sales-group headers, and for each header its detail lines, then saves them as
        /// one object per header. intTable chooses both the concrete header type and which detail
        /// table DADPNTRead queries. The method returns true after every header is saved and false
        /// after logging an exception; the progress bar is hidden in either case.
        /// </summary>
        public bool WriteSalesTransaction(int intTable, System.Data.DataTable dtTrsHead)
        {           
            int intRowMax = 0;
            bool blnShowProgress = false;
            BOTransSalesGroupHead boTransSalesHead;            
            // This placeholder table is replaced on every header by the result of
            // ReadDetailsTransaction.
            DataTable dtTrsDetail = new DataTable();
            BOTransSalesGroupDetails boTransSalesDetail;
            System.Collections.Generic.List<BOTransSalesGroupDetails> lstTransSalesDetail;
 
            BLTransSalesGroupHead blTransSalesHead = new BLTransSalesGroupHead();

            try
            {
                // The bar is set up only when one was supplied. blnShowProgress records that
                // choice, so later steps never touch a null bar. Example: with 10 header rows, the
                // range is 0 to 10 and the bar starts at 0.
                if(pbrImport != null)
                {
                    pbrImport.Minimum = 0;
                    pbrImport.Maximum = dtTrsHead.Rows.Count;
                    pbrImport.Value = 0;

                    blnShowProgress = true;
                    pbrImport.Visible = true;
                }

                // The count is re-read from the table on each pass.
                for (int i = 0; i < dtTrsHead.Rows.Count; i++)
                {
                    // A plain sales header is the default. It is replaced when intTable is the
                    // quotation or sales-return table number. Any other table number, including
                    // ones that are neither, keeps the sales header.
                    boTransSalesHead = new BOTransSalesHead();
                    if (intTable == (int)BasicTools.BOL.BOTable.TableNumber.QuotationHead)
                    {
                        boTransSalesHead = new BOTransQuotationHead();
                    }
                    if (intTable == (int)BasicTools.BOL.BOTable.TableNumber.SalesReturnHead)
                    {
                        boTransSalesHead = new BOTransSalesReturnHead();
                    }

                    // Marks the header as imported before SaveDetails sees it.
                    boTransSalesHead.DataImport = true;

                    // TransHeadNumber is filled first among the data fields because the detail
                    // query below uses it to find this header's lines.
                    boTransSalesHead.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTrsHead.Rows[i]["TransHeadNumber"]);
                    boTransSalesHead.YearNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["YearNumber"]);
                    boTransSalesHead.SeriesNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["SeriesNumber"]);
                    boTransSalesHead.TransactionNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["TransactionNumber"]);
                    // Transaction and document dates go through UnboxDateString. The time, entry
                    // date-time and expiry fields further down are read as plain strings.
                    boTransSalesHead.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(dtTrsHead.Rows[i]["TransactionDate"]);
                    boTransSalesHead.CustomerName = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerName"], 250);
                    boTransSalesHead.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["TransactionAmount"]);
                    boTransSalesHead.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["TransactionRemarks"], 250);

                    boTransSalesHead.TransDescription = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["TransDescription"], 250);
                    boTransSalesHead.DocumentNumber = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["DocumentNumber"], 250);
                    boTransSalesHead.DocumentDate = BasicTools.BLL.BLCommon.UnboxDateString(dtTrsHead.Rows[i]["DocumentDate"]);
                    boTransSalesHead.AccountType = BasicTools.BLL.BLCommon.UnboxByte(dtTrsHead.Rows[i]["AccountType"]);
                    boTransSalesHead.PriceTypeNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["PriceTypeNumber"]);
                    boTransSalesHead.LedgerNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["LedgerNumber"]);
                    boTransSalesHead.MemberNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["MemberNumber"]);
                    boTransSalesHead.CustomerAddress = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerAddress"], 250);
                    boTransSalesHead.CustomerPlace = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerPlace"], 250);
                    boTransSalesHead.CustomerPhone = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerPhone"], 250);
                    boTransSalesHead.GSTNumber = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["GSTNumber"], 250);
                    boTransSalesHead.StateNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["StateNumber"]);

                    // Agent and salesman numbers come from the LedgerNumberAgent and
                    // LedgerNumberSalesman columns, not from columns named after the properties.
                    boTransSalesHead.AgentNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["LedgerNumberAgent"]);
                    boTransSalesHead.SalesmanNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["LedgerNumberSalesman"]);
                    boTransSalesHead.CostCentreNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["CostCentreNumber"]);
                    boTransSalesHead.StockPointNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["StockPointNumber"]);                    

                    // Incentive, commission, expense and charge figures are copied as stored; none
                    // are recomputed from the rates.
                    boTransSalesHead.IncentiveRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["IncentiveRate"]);
                    boTransSalesHead.IncentiveAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["IncentiveAmount"]);
                    boTransSalesHead.CommissionRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["CommissionRate"]);
                    boTransSalesHead.CommissionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["CommissionAmount"]);
                    boTransSalesHead.InvoiceExpense = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["InvoiceExpense"]);
                    boTransSalesHead.OtherCharges = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["OtherCharges"]);

                    // Header discounts and round-off are also copied as stored, so the header
                    // total relies on the source's own TransactionAmount.
                    boTransSalesHead.DiscountRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["DiscountRate"]);
                    boTransSalesHead.DiscountAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["DiscountAmount"]);
                    boTransSalesHead.SpecialDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["SpecialDiscRate"]);
                    boTransSalesHead.SpecialDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["SpecialDiscAmount"]);
                    boTransSalesHead.RoundOffAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["RoundOffAmount"]);
                    boTransSalesHead.AdvanceAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["AdvanceAmount"]);
                    // Tender and balance cash are read only in the sales import; the purchase
                    // import has no equivalent.
                    boTransSalesHead.TenderCash = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["TenderCash"]);
                    boTransSalesHead.BalanceCash = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["BalanceCash"]);

                    // CounterName feeds CounterCreated, and UserNumber feeds UserNumberCreated.
                    boTransSalesHead.CounterCreated = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CounterName"], 250);
                    boTransSalesHead.UserNumberCreated = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["UserNumber"]);
                    boTransSalesHead.AreaCodeNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["AreaCodeNumber"]);
                    boTransSalesHead.TransactionTime = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["TransactionTime"], 250);
                    // The column is read by the name EnrtyDateTime exactly as written; a source
                    // table without that exact column name throws here and fails the whole import.
                    boTransSalesHead.EnteredDateTime = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["EnrtyDateTime"], 250);

                    // The customer PIN code comes from CustPostalCode and is read as an integer,
                    // unlike the ledger's PostalCode, which is a string.
                    boTransSalesHead.CustomerPINCode = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["CustPostalCode"]);
                    boTransSalesHead.CustomerPost = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerPost"], 250);
                    boTransSalesHead.CustomerEmail = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerEmail"], 250);

                    // Runs one detail query per header, passing the same table number used to
                    // choose the header type. A header with 100 rows therefore issues 100 detail
                    // reads.
                    dtTrsDetail = new DADPNTRead().ReadDetailsTransaction(intTable, boTransSalesHead.TransHeadNumber);
                    intRowMax = dtTrsDetail.Rows.Count;

                    // With no detail rows, TransDetails is left unassigned here and the header is
                    // still saved.
                    if (intRowMax > 0)
                    {
                        lstTransSalesDetail = new System.Collections.Generic.List<BOTransSalesGroupDetails>();
                        for (int j = 0; j < intRowMax; j++)
                        {
                            // A new detail object per line, so no value leaks from one line into
                            // the next.
                            boTransSalesDetail = new BOTransSalesGroupDetails();

                            boTransSalesDetail.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTrsDetail.Rows[j]["TransHeadNumber"]);
                            boTransSalesDetail.ItemNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsDetail.Rows[j]["ItemNumber"]);
                            boTransSalesDetail.UnitNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsDetail.Rows[j]["UnitNumber"]);
                            boTransSalesDetail.BatchNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTrsDetail.Rows[j]["BatchNumber"]);
                            // On detail lines, PriceTypeNumber is unboxed as a byte, while the
                            // header reads it as a short integer.
                            boTransSalesDetail.PriceTypeNumber = BasicTools.BLL.BLCommon.UnboxByte(dtTrsDetail.Rows[j]["PriceTypeNumber"]);

                            // ItemNetPrice is read here but may be overwritten by the fallback
                            // calculation below.
                            boTransSalesDetail.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["MaxRetailPrice"]);
                            boTransSalesDetail.ItemNetPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemNetPrice"]);
                            boTransSalesDetail.ItemUnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemUnitPrice"]);
                            boTransSalesDetail.ExtraPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ExtraPrice"]);
                            boTransSalesDetail.NetUnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["NetUnitPrice"]);
                            boTransSalesDetail.ItemQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemQuantity"]);
                            boTransSalesDetail.DiscQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["DiscQuantity"]);
                            boTransSalesDetail.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["GrossAmount"]);

                            // Discount and net amounts are taken from the source as-is.
                            boTransSalesDetail.ItemDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemDiscRate"]);
                            boTransSalesDetail.ItemDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemDiscAmount"]);
                            boTransSalesDetail.SpecialDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SpecialDiscRate"]);
                            boTransSalesDetail.SpecialDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SpecialDiscAmount"]);
                            boTransSalesDetail.TotalDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["TotalDiscAmount"]);
                            boTransSalesDetail.ItemNetAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemNetAmount"]);

                            // The SalesTaxRate and cess and KFC rates read here are reused below
                            // for the cache fields and the net price fallback.
                            boTransSalesDetail.SalesTaxRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SalesTaxRate"]);
                            boTransSalesDetail.SalesTaxAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SalesTaxAmount"]);
                            boTransSalesDetail.ItemCessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCessRate"]);
                            boTransSalesDetail.ItemCessAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCessAmount"]);
                            boTransSalesDetail.ItemKFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemKFCRate"]);
                            boTransSalesDetail.ItemKFCAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemKFCAmount"]);
                            boTransSalesDetail.ItemTotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemTotalAmount"]);
                            boTransSalesDetail.ItemCostAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCostAmount"]);

                            // Expiry date and expiry info are stored as strings, not parsed as
                            // dates.
                            boTransSalesDetail.ItemExpiryDate = BasicTools.BLL.BLCommon.UnboxString(dtTrsDetail.Rows[j]["ItemExpiryDate"], 250);
                            boTransSalesDetail.ExpiryDateInfo = BasicTools.BLL.BLCommon.UnboxString(dtTrsDetail.Rows[j]["ExpiryDateInfo"], 250);
                            boTransSalesDetail.ItemRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTrsDetail.Rows[j]["ItemRemarks"], 250);
                            boTransSalesDetail.StockQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["StockQuantity"]);
                            boTransSalesDetail.BasicQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["BasicQuantity"]);
                            boTransSalesDetail.VolumeQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["VolumeQuantity"]);

                            // The IGST, CGST and SGST rates and amounts are copied as stored; they
                            // do not enter the net price fallback.
                            boTransSalesDetail.IGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["IGSTRate"]);
                            boTransSalesDetail.IGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["IGSTAmount"]);
                            boTransSalesDetail.CGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["CGSTRate"]);
                            boTransSalesDetail.CGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["CGSTAmount"]);
                            boTransSalesDetail.SGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SGSTRate"]);
                            boTransSalesDetail.SGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SGSTAmount"]);

                            // The cache fields are read from the same columns as the rate fields
                            // just read. As a result, each cache starts equal to its rate:
                            // TaxRateCache equals SalesTaxRate, CessRateCache equals ItemCessRate,
                            // and KFCRateCache equals ItemKFCRate.
                            boTransSalesDetail.TaxRateCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SalesTaxRate"]);
                            boTransSalesDetail.CessRateCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCessRate"]);
                            boTransSalesDetail.KFCRateCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemKFCRate"]);
                            // AddCessRate feeds both AddCessCache and AddCessRate, so the two
                            // always match on import.
                            boTransSalesDetail.AddCessCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["AddCessRate"]);
                            boTransSalesDetail.AddCessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["AddCessRate"]);
                            boTransSalesDetail.AddCessAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["AddCessAmount"]);
                            boTransSalesDetail.ServiceRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ServiceRate"]);
                            boTransSalesDetail.ServiceAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ServiceAmount"]);

                            // A ledger number is also carried on each detail line, separate from
                            // the header's LedgerNumber.
                            boTransSalesDetail.LedgerNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsDetail.Rows[j]["LedgerNumber"]);

                            // A stored net price of exactly zero is rebuilt as unit price plus
                            // tax, cess and KFC percentages of it. Example: unit price 200, tax
                            // 12, cess 1, KFC 0 gives 200 + 200 × 13 / 100 = 226. Additional cess,
                            // service rate and the GST split are not included. A zero unit price
                            // leaves the net price at zero.
                            if(boTransSalesDetail.ItemNetPrice == 0)
                            {
                                boTransSalesDetail.ItemNetPrice = boTransSalesDetail.ItemUnitPrice + 
                                    (boTransSalesDetail.ItemUnitPrice * 
                                    (boTransSalesDetail.SalesTaxRate + boTransSalesDetail.ItemCessRate + 
                                boTransSalesDetail.ItemKFCRate) / 100);
                            }

                            // Rounding applies to every line, whether the net price came from the
                            // source or from the fallback above.
                            boTransSalesDetail.ItemNetPrice = BasicTools.BLL.BLCommon.AmountRound(boTransSalesDetail.ItemNetPrice);

                            lstTransSalesDetail.Add(boTransSalesDetail);
                        }

                        // The list is attached only after all lines are built, so the header
                        // carries its full set of details into SaveDetails.
                        boTransSalesHead.TransDetails = lstTransSalesDetail;
                    }

                    // Each header and its lines are saved together before the next header is read.
                    // A failure on a later header leaves earlier ones saved.
                    blTransSalesHead.SaveDetails(boTransSalesHead);
                    // The bar is set to i, the zero-based index of the header just saved. With 10
                    // headers, it reads 9 after the last save and is then hidden by the finally
                    // block.
                    if (blnShowProgress) pbrImport.Value = i;
                }

                // An empty header table reaches here without saving anything; if a bar was
                // supplied, it is still shown and hidden.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the detail read, the field mapping or SaveDetails all end here
                // under this method's name.
                objErr.SetError((sbyte)BasicTools.BOL.BOError.ErrorSystem.Exception,
                                   "WriteSalesTransaction",
                                   ex.Message);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so a supplied bar never stays visible after
                // the import ends.
                if (blnShowProgress) pbrImport.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the sales import for purchase-group headers and lines. The difference is that
        /// only the purchase-return table number changes the header type, and fewer header columns
        /// are read. It returns true after all headers are saved and false after logging an
        /// exception, and it hides the bar in the finally block.
        /// </summary>
        public bool WritePurchaseTransaction(int intTable, System.Data.DataTable dtTrsHead)
        {
            
            int intRowMax = 0;
            bool blnShowProgress = false;
            BOTransPurchaseGroupHead boTransPurchaseHead;
            DataTable dtTrsDetail = new DataTable();
            BOTransPurchGroupDetails boTransPurchaseDetail;
            System.Collections.Generic.List<BOTransPurchGroupDetails> lstTransPurchaseDetail;

            BLTransPurchGroupHead blTransPurchaseHead = new BLTransPurchGroupHead();

            try
            {
                // Same progress setup as the sales import: the range runs from 0 to the header
                // count, and blnShowProgress guards every later use.
                if (pbrImport != null)
                {
                    pbrImport.Minimum = 0;
                    pbrImport.Maximum = dtTrsHead.Rows.Count;
                    pbrImport.Value = 0;

                    blnShowProgress = true;
                    pbrImport.Visible = true;
                }

                for (int i = 0; i < dtTrsHead.Rows.Count; i++)
                {
                    // A purchase header is the default. Only the purchase-return table number
                    // switches it to a return header; any other value keeps the purchase header.
                    boTransPurchaseHead = new BOTransPurchaseHead();
                    if (intTable == (int)BasicTools.BOL.BOTable.TableNumber.PurchaseReturnHead)
                    {
                        boTransPurchaseHead = new BOTransPurchReturnHead();
                    }

                    // Marks the header as imported before it is saved.
                    boTransPurchaseHead.DataImport = true;

                    // TransHeadNumber is read first because the detail query below looks up this
                    // header's lines with it.
                    boTransPurchaseHead.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTrsHead.Rows[i]["TransHeadNumber"]);
                    boTransPurchaseHead.YearNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["YearNumber"]);
                    boTransPurchaseHead.SeriesNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["SeriesNumber"]);
                    boTransPurchaseHead.TransactionNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["TransactionNumber"]);
                    boTransPurchaseHead.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(dtTrsHead.Rows[i]["TransactionDate"]);
                    boTransPurchaseHead.CustomerName = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerName"], 250);
                    boTransPurchaseHead.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["TransactionAmount"]);
                    boTransPurchaseHead.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["TransactionRemarks"], 250);

                    boTransPurchaseHead.TransDescription = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["TransDescription"], 250);
                    boTransPurchaseHead.DocumentNumber = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["DocumentNumber"], 250);
                    boTransPurchaseHead.DocumentDate = BasicTools.BLL.BLCommon.UnboxDateString(dtTrsHead.Rows[i]["DocumentDate"]);
                    boTransPurchaseHead.AccountType = BasicTools.BLL.BLCommon.UnboxByte(dtTrsHead.Rows[i]["AccountType"]);
                    boTransPurchaseHead.PriceTypeNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["PriceTypeNumber"]);
                    // Unlike the sales import, no member, agent, salesman, area code, tender cash
                    // or balance cash columns are read, so the source table does not need them.
                    boTransPurchaseHead.LedgerNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["LedgerNumber"]);
                    boTransPurchaseHead.CustomerAddress = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerAddress"], 250);
                    boTransPurchaseHead.CustomerPlace = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerPlace"], 250);
                    boTransPurchaseHead.CustomerPhone = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerPhone"], 250);
                    boTransPurchaseHead.GSTNumber = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["GSTNumber"], 250);
                    boTransPurchaseHead.StateNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["StateNumber"]);
                    
                    // Cost centre and stock point are read as integers, as in the sales header.
                    boTransPurchaseHead.CostCentreNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["CostCentreNumber"]);
                    boTransPurchaseHead.StockPointNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["StockPointNumber"]);

                    boTransPurchaseHead.IncentiveRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["IncentiveRate"]);
                    boTransPurchaseHead.IncentiveAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["IncentiveAmount"]);
                    boTransPurchaseHead.CommissionRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["CommissionRate"]);
                    boTransPurchaseHead.CommissionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["CommissionAmount"]);
                    boTransPurchaseHead.InvoiceExpense = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["InvoiceExpense"]);
                    boTransPurchaseHead.OtherCharges = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["OtherCharges"]);

                    // Discounts, round-off and advance are copied as stored.
                    boTransPurchaseHead.DiscountRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["DiscountRate"]);
                    boTransPurchaseHead.DiscountAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["DiscountAmount"]);
                    boTransPurchaseHead.SpecialDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["SpecialDiscRate"]);
                    boTransPurchaseHead.SpecialDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["SpecialDiscAmount"]);
                    boTransPurchaseHead.RoundOffAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["RoundOffAmount"]);
                    boTransPurchaseHead.AdvanceAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsHead.Rows[i]["AdvanceAmount"]);
                    
                    // CounterName and UserNumber map to the created-by fields.
                    boTransPurchaseHead.CounterCreated = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CounterName"], 250);
                    boTransPurchaseHead.UserNumberCreated = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsHead.Rows[i]["UserNumber"]);                    
                    boTransPurchaseHead.TransactionTime = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["TransactionTime"], 250);
                    // This also reads the column named EnrtyDateTime exactly as written, as the
                    // sales import does.
                    boTransPurchaseHead.EnteredDateTime = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["EnrtyDateTime"], 250);

                    // The postal code is read as an integer from CustPostalCode, as in the sales
                    // import.
                    boTransPurchaseHead.CustomerPINCode = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsHead.Rows[i]["CustPostalCode"]);
                    boTransPurchaseHead.CustomerPost = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerPost"], 250);
                    boTransPurchaseHead.CustomerEmail = BasicTools.BLL.BLCommon.UnboxString(dtTrsHead.Rows[i]["CustomerEmail"], 250);

                    // One detail query per header, keyed by table number and TransHeadNumber.
                    dtTrsDetail = new DADPNTRead().ReadDetailsTransaction(intTable, boTransPurchaseHead.TransHeadNumber);
                    intRowMax = dtTrsDetail.Rows.Count;

                    // Headers without detail rows are saved with TransDetails left unassigned
                    // here.
                    if (intRowMax > 0)
                    {
                        lstTransPurchaseDetail = new System.Collections.Generic.List<BOTransPurchGroupDetails>();
                        for (int j = 0; j < intRowMax; j++)
                        {
                            // A new detail object per line.
                            boTransPurchaseDetail = new BOTransPurchGroupDetails();

                            boTransPurchaseDetail.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTrsDetail.Rows[j]["TransHeadNumber"]);
                            boTransPurchaseDetail.ItemNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsDetail.Rows[j]["ItemNumber"]);
                            boTransPurchaseDetail.UnitNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtTrsDetail.Rows[j]["UnitNumber"]);
                            boTransPurchaseDetail.BatchNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtTrsDetail.Rows[j]["BatchNumber"]);
                            // The detail price type is a byte, as in the sales lines.
                            boTransPurchaseDetail.PriceTypeNumber = BasicTools.BLL.BLCommon.UnboxByte(dtTrsDetail.Rows[j]["PriceTypeNumber"]);

                            boTransPurchaseDetail.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["MaxRetailPrice"]);
                            boTransPurchaseDetail.ItemNetPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemNetPrice"]);
                            boTransPurchaseDetail.ItemUnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemUnitPrice"]);
                            boTransPurchaseDetail.ExtraPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ExtraPrice"]);
                            boTransPurchaseDetail.NetUnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["NetUnitPrice"]);
                            boTransPurchaseDetail.ItemQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemQuantity"]);
                            boTransPurchaseDetail.DiscQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["DiscQuantity"]);
                            boTransPurchaseDetail.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["GrossAmount"]);

                            boTransPurchaseDetail.ItemDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemDiscRate"]);
                            boTransPurchaseDetail.ItemDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemDiscAmount"]);
                            boTransPurchaseDetail.SpecialDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SpecialDiscRate"]);
                            boTransPurchaseDetail.SpecialDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SpecialDiscAmount"]);
                            boTransPurchaseDetail.TotalDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["TotalDiscAmount"]);
                            boTransPurchaseDetail.ItemNetAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemNetAmount"]);

                            // Purchase lines also read their tax rate from a column named
                            // SalesTaxRate.
                            boTransPurchaseDetail.SalesTaxRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SalesTaxRate"]);
                            boTransPurchaseDetail.SalesTaxAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SalesTaxAmount"]);
                            boTransPurchaseDetail.ItemCessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCessRate"]);
                            boTransPurchaseDetail.ItemCessAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCessAmount"]);
                            boTransPurchaseDetail.ItemKFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemKFCRate"]);
                            boTransPurchaseDetail.ItemKFCAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemKFCAmount"]);
                            boTransPurchaseDetail.ItemTotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemTotalAmount"]);
                            boTransPurchaseDetail.ItemCostAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCostAmount"]);

                            // Expiry fields and remarks are strings, stored unparsed.
                            boTransPurchaseDetail.ItemExpiryDate = BasicTools.BLL.BLCommon.UnboxString(dtTrsDetail.Rows[j]["ItemExpiryDate"], 250);
                            boTransPurchaseDetail.ExpiryDateInfo = BasicTools.BLL.BLCommon.UnboxString(dtTrsDetail.Rows[j]["ExpiryDateInfo"], 250);
                            boTransPurchaseDetail.ItemRemarks = BasicTools.BLL.BLCommon.UnboxString(dtTrsDetail.Rows[j]["ItemRemarks"], 250);
                            boTransPurchaseDetail.StockQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["StockQuantity"]);
                            boTransPurchaseDetail.BasicQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["BasicQuantity"]);
                            boTransPurchaseDetail.VolumeQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["VolumeQuantity"]);

                            // The GST split is copied as stored and plays no part in the net price
                            // fallback.
                            boTransPurchaseDetail.IGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["IGSTRate"]);
                            boTransPurchaseDetail.IGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["IGSTAmount"]);
                            boTransPurchaseDetail.CGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["CGSTRate"]);
                            boTransPurchaseDetail.CGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["CGSTAmount"]);
                            boTransPurchaseDetail.SGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SGSTRate"]);
                            boTransPurchaseDetail.SGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SGSTAmount"]);

                            // Each cache field starts equal to the rate read from the same column.
                            boTransPurchaseDetail.TaxRateCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["SalesTaxRate"]);
                            boTransPurchaseDetail.CessRateCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemCessRate"]);
                            boTransPurchaseDetail.KFCRateCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ItemKFCRate"]);
                            boTransPurchaseDetail.AddCessCache = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["AddCessRate"]);
                            boTransPurchaseDetail.AddCessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["AddCessRate"]);
                            boTransPurchaseDetail.AddCessAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["AddCessAmount"]);
                            boTransPurchaseDetail.ServiceRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ServiceRate"]);
                            boTransPurchaseDetail.ServiceAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtTrsDetail.Rows[j]["ServiceAmount"]);

                            // A per-line ledger number, separate from the header's.
                            boTransPurchaseDetail.LedgerNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTrsDetail.Rows[j]["LedgerNumber"]);

                            // The same fallback as on sales lines applies. Example: unit price 50,
                            // tax 5, cess 0, KFC 0 gives 50 + 50 × 5 / 100 = 52.5.
                            if (boTransPurchaseDetail.ItemNetPrice == 0)
                            {
                                boTransPurchaseDetail.ItemNetPrice = boTransPurchaseDetail.ItemUnitPrice +
                                    (boTransPurchaseDetail.ItemUnitPrice *
                                    (boTransPurchaseDetail.SalesTaxRate + boTransPurchaseDetail.ItemCessRate +
                                boTransPurchaseDetail.ItemKFCRate) / 100);
                            }

                            // Every line's net price is rounded, whether computed or read.
                            boTransPurchaseDetail.ItemNetPrice = BasicTools.BLL.BLCommon.AmountRound(boTransPurchaseDetail.ItemNetPrice);

                            lstTransPurchaseDetail.Add(boTransPurchaseDetail);
                        }

                        // The full detail list is attached before the header is saved.
                        boTransPurchaseHead.TransDetails = lstTransPurchaseDetail;
                    }

                    // Each header is saved with its lines inside the loop; earlier headers stay
                    // saved if a later one throws.
                    blTransPurchaseHead.SaveDetails(boTransPurchaseHead);
                    // Progress shows the zero-based index of the header just saved.
                    if (blnShowProgress) pbrImport.Value = i;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The failure is logged under this method's name before returning false.
                objErr.SetError((sbyte)BasicTools.BOL.BOError.ErrorSystem.Exception,
                                   "WritePurchaseTransaction",
                                   ex.Message);
                return false;
            }
            finally
            {
                // Hides a supplied bar on both the success and the failure path.
                if (blnShowProgress) pbrImport.Visible = false;
            }
        }
    }
}
