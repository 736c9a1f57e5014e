/*
 * Reads, checks and deletes the stored records of inventory transactions such as purchases, sales,
 * returns, stock transfers, quotations and orders. Each method builds SQL text from a transaction
 * business object or plain arguments and runs it through BLDataAccess. SearchHeadNumberSynchronize
 * also queries BLCentreServer. Failures are not thrown: most methods catch exceptions, record them
 * in the objErr field inherited from DATransStockHead, and return false, null, 0 or an empty
 * string. After a query, many methods replace objErr with BLDataAccess.objErr, so callers should
 * inspect objErr after a false or null result. Table names come either from properties on the
 * passed object or from FindTransTablesInventory, which maps a transaction type number to its
 * head, detail and service tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BLL;
using Inventory.BOL;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Inherits SaveValidation, ResetTransNumber and the objErr error holder from DATransStockHead
    /// and adds inventory-specific validation, deletion, account queries and lookups on top of
    /// them.
    /// </summary>
    public class DATransInventoryHead : DATransStockHead
    {
        /// <summary>
        /// When true, SaveValidation skips DateValidation, so a transaction can be saved with a
        /// date that is out of sequence with its neighbouring transaction numbers.
        /// </summary>
        public bool EnableRandomDate { get; set; }

        #region User Enabling and Disabling controls

        /// <summary>
        /// This procedure SaveValidation is to Validate the General Details
        /// </summary>
        /// <param name="boMain">Object of BOTransInventoryHead</param>
        /// <returns>True if OK</returns>
        public bool SaveValidation(BOTransInventoryHead boMain)
        {
            // Stays true unless a check below sets it to false; the value returned is the result
            // of the last check that ran.
            bool blnOK = true;
            try
            {
                // A new record that comes from a data import skips every check, including the base
                // validation. An imported record opened for editing is still validated like any
                // other.
                if (boMain.DataImport && boMain.EditMode == false)
                {
                    return true;
                }
                else
                {
                    blnOK = base.SaveValidation(boMain);
                }
                // The date check runs only after base validation passes, so objErr keeps the first
                // failure's message rather than a later one.
                if (blnOK == true && EnableRandomDate == false)
                {
                    blnOK = DateValidation(boMain);
                }
            }
            catch (Exception ex)
            {
                // Any exception is turned into a false result with the message stored in objErr,
                // so callers never see it thrown.
                objErr.SetError(-1, "BLTransSalesHead : SaveValidation", ex.Message);
                return false;
            }
            return blnOK;
        }

        #endregion

        # region User Delete Bill - Transactions

        /// <summary>
        /// This is to delete the transaction using BOTransInventoryHead object
        /// </summary>
        /// <param name="boTrnMaster">BOTransInventoryHead object</param>
        /// <returns>True:OK, False:Error</returns>
        public bool DeleteDetails(BOTransMaster boTrnMaster)
        {
            // Deletes one transaction together with its dependent rows, returning the result of
            // the final head-row delete.
            string strSQL = "";
            bool blnRetValue = false;
            string strHeadTable = "";
            string strDetailTable = "";
            string strServiceTable = "";
            try
            {
                strHeadTable = boTrnMaster.TransactionTableName;
                strDetailTable = boTrnMaster.TransDetailsTableName;
                strServiceTable = boTrnMaster.TransServiceTableName;
                // All three table names on the object must be set before anything is deleted; a
                // missing one stops the method with objErr set and no rows touched.
                if (string.IsNullOrEmpty(strHeadTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }
                if (string.IsNullOrEmpty(strDetailTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Item Details Table not specified");
                    return false;
                }
                if (string.IsNullOrEmpty(strServiceTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Service Details Table not specified");
                    return false;
                }

                // These shared tables are filtered by TransTypeNumber as well as TransHeadNumber,
                // so rows of other transaction types that happen to share the same head number are
                // left alone.
                strSQL = "DELETE FROM TransCardPayment ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") ";
                strSQL = strSQL + "AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                // blnRetValue is overwritten by each statement. Only the outcome of the last
                // delete, the head row, reaches the caller.
                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);

                strSQL = "DELETE FROM TransItemExpense ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") ";
                strSQL = strSQL + "AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);

                strSQL = "DELETE FROM AccTransaction ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") ";
                strSQL = strSQL + "AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);

                strSQL = "DELETE FROM TransItemStock ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") ";
                strSQL = strSQL + "AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);

                // The comparison is against the runtime type's direct base class, not an "is"
                // check. An object whose class is BOTransPurchaseGroupHead itself, or a class two
                // levels below it, does not match and keeps its group detail rows.
                if (boTrnMaster.GetType().BaseType == typeof(BOTransPurchaseGroupHead))
                {
                    strSQL = "DELETE FROM TransPurchaseGroupDetails ";
                    strSQL = strSQL + "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") ";
                    strSQL = strSQL + "AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                    blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                }
                else if (boTrnMaster.GetType().BaseType == typeof(BOTransSalesGroupHead))
                {
                    strSQL = "DELETE FROM TransSalesGroupDetails ";
                    strSQL = strSQL + "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") ";
                    strSQL = strSQL + "AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                    blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                }


                // The head row is removed after its dependent rows. It is filtered by head number
                // alone because the head table already belongs to a single transaction type.
                strSQL = "DELETE FROM " + strHeadTable + " ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                // Takes over the data-access error object, so a failure in the head delete is what
                // the caller reads from objErr.
                objErr = BLDataAccess.objErr;

                // Runs after every delete statement whatever their results were, since none of the
                // results above is checked before this call.
                ResetTransNumber(boTrnMaster);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockHead : DeleteDetails", ex.Message);
                return false;
            }
            return blnRetValue;
        }

        /// <summary>
        /// This return a  BOTransInventoryHead based on input type number
        /// </summary>
        /// <param name="intTransTypeNumber">Transaction Type Number</param>
        /// <returns>BOTransInventoryHead object based on inout transaction type number</returns>
        public BOTransInventoryHead AssignTransTypeObject(int intTransTypeNumber)
        {
            // Creates an empty head object of the concrete class that matches a transaction type
            // number. For example, (int)eTransTypes.Sales gives a new BOTransSalesHead. Any type
            // number without a case, such as physical stock, yields null, so callers must check
            // for null before using the result.
            BOTransInventoryHead boMain;
            try
            {
                switch (intTransTypeNumber)
                {
                    case (int)eTransTypes.Purchase:
                        boMain = new BOTransPurchaseHead();
                        break;
                    case (int)eTransTypes.PurchaseReturn:
                        boMain = new BOTransPurchReturnHead();
                        break;
                    case (int)eTransTypes.Sales:
                        boMain = new BOTransSalesHead();
                        break;
                    case (int)eTransTypes.SalesReturn:
                        boMain = new BOTransSalesReturnHead();
                        break;
                    case (int)eTransTypes.TransferInward:
                        boMain = new BOTransStockInwardHead();
                        break;
                    case (int)eTransTypes.TransferOutward:
                        boMain = new BOTransStockOutwardHead();
                        break;
                    case (int)eTransTypes.Quotation:
                        boMain = new BOTransQuotationHead();
                        break;
                    case (int)eTransTypes.SalesOrder:
                        boMain = new BOTransSalesOrderHead();
                        break;
                    case (int)eTransTypes.DeliveryChellan:
                        boMain = new BOTransDeliveryNoteHead();
                        break;
                    case (int)eTransTypes.PurchaseOrder:
                        boMain = new BOTransPurchOrderHead();
                        break;
                    case (int)eTransTypes.GoodsReceiveNote:
                        boMain = new BOTransGoodsReceiveHead();
                        break;
                    default:
                        boMain = null;
                        break;
                }

            }
            catch (Exception)
            {
                return null;
            }
            return boMain;
        }

        #endregion

        #region Account Information Query

        /// <summary>
        /// To get the saved account informations of the selected sales bill
        /// </summary>
        /// <returns>Account information datatable</returns>
        public DataTable AccountTransaction(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strHeadTable = "";
            DataTable dtbTemp = new DataTable();
            try
            {
                // The head table is taken from the object itself, so the same query serves every
                // transaction type that fills in TransactionTableName.
                strHeadTable = boHeadBasic.TransactionTableName;
                if (string.IsNullOrEmpty(strHeadTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }
                
                strSQL = "SELECT TransHeadNumber, TransactionDate, CustomerName, TransactionAmount,  ";
                strSQL += "TransactionRemarks, AccountType, LedgerNumber, InvoiceExpense, OtherCharges, ";
                strSQL += "DiscountAmount, RoundOffAmount, IncentiveAmount, CommissionAmount, SeriesTypeNumber ";
                // Every branch returns the same column names so callers can read one shape of row.
                // Sales and sales returns read agent, salesman, cost centre and advance from the
                // head and report TCS and KFC as 0. Other types do the reverse.
                if (boHeadBasic.TransTypeNumber == (int)eTransTypes.Sales || boHeadBasic.TransTypeNumber == (int)eTransTypes.SalesReturn)
                {
                    strSQL += ", TransactionNumber ";
                    strSQL += ", LedgerNumberAgent, LedgerNumberSalesman, CostCentreNumber, AdvanceAmount, 0 AS TCSAmount, 0 AS KFCAmount ";
                }
                else
                {
                    if (boHeadBasic.TransTypeNumber == (int)eTransTypes.Purchase)
                    {
                        // Purchases expose the supplier's DocumentNumber under the
                        // TransactionNumber alias. The caller therefore gets the supplier's bill
                        // number in that column instead of the internal number.
                        strSQL += ", DocumentNumber AS TransactionNumber ";
                    }
                    else
                    {
                        strSQL += ", TransactionNumber ";
                    }
                    strSQL += ", 0 AS LedgerNumberAgent, 0 AS LedgerNumberSalesman, 0 AS CostCentreNumber, 0 AS AdvanceAmount, TCSAmount, KFCAmount ";
                }
                // The inner join with MstrSeries means a head whose SeriesNumber has no series
                // master row returns an empty table rather than a row.
                strSQL += "FROM " + strHeadTable + " INNER JOIN MstrSeries ON " +
                "" + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";
                strSQL += "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return dtbTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// To get the saved account informations for details
        /// </summary>
        /// <returns>Account information datatable</returns>
        public DataTable AccountTransDetails(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strDetailTable = "";
            DataTable dtbTemp = new DataTable();
            try
            {
                // Totals the item lines of one transaction per tax rate and attaches the tax
                // ledgers configured for that rate.
                strDetailTable = boHeadBasic.TransDetailsTableName;
                if (string.IsNullOrEmpty(strDetailTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }
                // Gives one row per distinct SalesTaxRate. For example, three lines at 5 and two
                // at 12 produce two rows, each with the summed net, tax, cess, KFC, additional
                // cess, IGST, CGST and SGST amounts of its lines.
                strSQL = "SELECT " + strDetailTable + ".TransHeadNumber, " + strDetailTable + ".SalesTaxRate, ";
                strSQL += "SUM(" + strDetailTable + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strDetailTable + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + strDetailTable + ".ItemCessAmount) AS SumOfCessAmount, ";
                strSQL += "SUM(" + strDetailTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strDetailTable + ".AddCessAmount) AS SumOfAddCessAmount, ";
                strSQL += "SUM(" + strDetailTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strDetailTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strDetailTable + ".SGSTAmount) AS SumOfSGSTAmount, ";
                strSQL += "TaxLedgers.LedgerNumber, TaxLedgers.LedgerNumberInter, TaxLedgers.LedgerNumberCentre, TaxLedgers.LedgerNumberState ";
                strSQL = strSQL + "FROM " + strDetailTable + " ";
                // The ledger lookup is restricted to this transaction type and SeriesTypeNumber 1.
                // Because it is a left join, a rate with no configured ledgers still returns its
                // totals, with null ledger numbers.
                strSQL += "LEFT OUTER JOIN (SELECT SalesTaxRate, LedgerNumber, LedgerNumberInter, LedgerNumberCentre, LedgerNumberState ";
                strSQL += "FROM ConfigTransLedgers ";
                strSQL += "WHERE (TransTypeNumber = " + boHeadBasic.TransTypeNumber + ") AND (SeriesTypeNumber = 1)) AS TaxLedgers ";
                strSQL += "ON TaxLedgers.SalesTaxRate = " + strDetailTable + ".SalesTaxRate ";
                strSQL += "GROUP BY " + strDetailTable + ".TransHeadNumber, " + strDetailTable + ".SalesTaxRate, ";
                strSQL += "TaxLedgers.LedgerNumber, TaxLedgers.LedgerNumberInter, TaxLedgers.LedgerNumberCentre, TaxLedgers.LedgerNumberState ";
                // The head filter sits in HAVING after grouping. Since TransHeadNumber is a
                // grouping column, this keeps just the groups of the requested transaction.
                strSQL = strSQL + "HAVING (" + strDetailTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";

                dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return dtbTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// To get the saved account informations of the selected service bill
        /// </summary>
        /// <returns>Account information datatable</returns>
        public DataTable AccountTransService(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strServiceTable = "";
            DataTable dtbTemp = new DataTable();
            try
            {
                // Totals the service lines of one transaction per tax rate and per the ledgers
                // defined on each service master.
                strServiceTable = boHeadBasic.TransServiceTableName;
                if (string.IsNullOrEmpty(strServiceTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Service Table not specified");
                    return null;
                }
                strSQL = "SELECT " + strServiceTable + ".TransHeadNumber, MstrService.LedgerNumber, MstrService.LedgerNumberInter, MstrService.LedgerNumberCentre, ";
                strSQL += "MstrService.LedgerNumberState, " + strServiceTable + ".SalesTaxRate, SUM(" + strServiceTable + ".ItemNetAmount) AS SumOfNetAmount, ";
                strSQL += "SUM(" + strServiceTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strServiceTable + ".ItemKFCAmount) AS SumOfKFCAmount, ";
                strSQL += "SUM(" + strServiceTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strServiceTable + ".CGSTAmount) AS SumOfCGSTAmount, ";
                strSQL += "SUM(" + strServiceTable + ".SGSTAmount) AS SumOfSGSTAmount ";
                // The inner join with MstrService drops any service line whose ServiceNumber has
                // no master row, so its amounts are left out of the totals.
                strSQL += "FROM " + strServiceTable + " INNER JOIN MstrService ON " + strServiceTable + ".ServiceNumber = MstrService.ServiceNumber ";
                // Grouping on the ledger columns merges services that share the same ledgers and
                // rate into one row. Services at the same rate but with different ledgers stay in
                // separate rows.
                strSQL += "GROUP BY " + strServiceTable + ".TransHeadNumber, " + strServiceTable + ".SalesTaxRate, MstrService.LedgerNumber, MstrService.LedgerNumberInter, MstrService.LedgerNumberCentre, MstrService.LedgerNumberState ";
                strSQL = strSQL + "HAVING (" + strServiceTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";

                dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return dtbTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Account Information of multiple card or cash payment informations for input bill
        /// </summary>
        /// <param name="boHeadBasic">Transaction head object</param>
        /// <returns>Query table</returns>
        public DataTable AccountMultiplePayment(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            DataTable objDtbl = new DataTable();
            try
            {
                // Lists the card and cash payment entries recorded against one transaction, each
                // with the ledger of its card from MstrCreditCards. The payment table is fixed, so
                // no table-name check is needed.
                strSQL = "SELECT TransCardPayment.TransHeadNumber, TransCardPayment.TransTypeNumber, TransCardPayment.TransSerialNumber, ";
                strSQL += "TransCardPayment.CreditCardNumber, TransCardPayment.PaymentReference, TransCardPayment.ReconcileDate, ";
                strSQL += "TransCardPayment.TransactionAmount, TransCardPayment.RoundOffAmount, MstrCreditCards.LedgerNumberCard ";
                // An inner join, so a payment row whose CreditCardNumber has no card master row is
                // not returned.
                strSQL += "FROM TransCardPayment INNER JOIN MstrCreditCards ON ";
                strSQL += "TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                strSQL += "WHERE (TransCardPayment.TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (TransCardPayment.TransTypeNumber = " + boHeadBasic.TransTypeNumber + ") ";
                // Ordered by TransSerialNumber so the entries come back in the order they were
                // recorded.
                strSQL += "ORDER BY TransCardPayment.TransSerialNumber";

                objDtbl = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return objDtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "AccountMultiplePayment", ex.Message);
                return null;
            }
        }

        #endregion

        #region Item Setting

        public BOInwardItemPrice ItemSalesPriceCalculation(long lngItemNumber)
        {
            // Builds a price-setting object for one item: its profit rates from the item's price
            // group and the list of units it can be sold in, with each unit's quantity in basic
            // units. Unlike most methods here, it sets no objErr on failure.
            string strSql = "";
            BOUnitPriceType boPriceType;
            DataTable dtb = new DataTable();
            BOInwardItemPrice boItem = new BOInwardItemPrice();

            try
            {
                strSql = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, ItemMultipleUnits.UnitName, ";
                strSql += "ItemMultipleUnits.UnitNumber, ItemMultipleUnits.BasicQuantity, MstrPriceGroup.ProfitRateRetail, ";
                strSql += "MstrPriceGroup.ProfitRateMember, MstrPriceGroup.ProfitRateDealer, ";
                strSql += "MstrPriceGroup.ProfitRateBranch, MstrPriceGroup.ProfitRateMinPrice ";
                // The left join to MstrPriceGroup keeps the item even when it has no price group;
                // the profit-rate columns are then null.
                strSql += "FROM MstrItems LEFT OUTER JOIN ";
                strSql += "MstrPriceGroup ON MstrItems.PriceGroupNumber = MstrPriceGroup.PriceGroupNumber ";
                strSql += "LEFT OUTER JOIN (SELECT MstrUnits.UnitName, ItemUnits.ItemNumber, ItemUnits.UnitNumber, ";
                strSql += "ItemUnits.BasicQuantity ";
                // Unit rows come from two sources. MstrItemUnits holds the item's extra units and
                // their quantities, and the item's own basic unit is added with a quantity of 1.
                strSql += "FROM (SELECT ItemNumber, UnitNumber, BasicQuantity FROM MstrItemUnits ";
                strSql += "UNION ALL ";
                strSql += "SELECT ItemNumber, UnitNumberBasic, 1 AS BasicQuantity FROM MstrItems AS MstrItems_1 ";
                strSql += ") AS ItemUnits INNER JOIN MstrUnits ON ItemUnits.UnitNumber = MstrUnits.UnitNumber ";
                strSql += "WHERE (ItemUnits.ItemNumber = " + lngItemNumber + ") ";
                strSql += ") AS ItemMultipleUnits ON MstrItems.ItemNumber = ItemMultipleUnits.ItemNumber ";
                strSql += "WHERE (MstrItems.ItemNumber = " + lngItemNumber + ") ";
                // One row per unit, ordered by quantity. For example, an item sold by the piece
                // and in boxes of 12 yields piece (1) then box (12).
                strSql += "ORDER BY ItemMultipleUnits.BasicQuantity ";
                dtb = BLDataAccess.ExecuteDataQuery(strSql);

                // When no item row is found, the object is returned without its fields filled in,
                // not null; null is returned only when an exception occurs.
                if (dtb.Rows.Count != 0)
                {
                    // The item name and profit rates repeat on every unit row, so they are read
                    // once from the first row.
                    boItem.ItemNumber = lngItemNumber;
                    boItem.ItemName = BLCommon.UnboxString(dtb.Rows[0]["ItemName"], 250);
                    boItem.RetailRate = BLCommon.UnboxDouble(dtb.Rows[0]["ProfitRateRetail"]);
                    boItem.MemberRate = BLCommon.UnboxDouble(dtb.Rows[0]["ProfitRateMember"]);
                    boItem.DealerRate = BLCommon.UnboxDouble(dtb.Rows[0]["ProfitRateDealer"]);
                    boItem.BranchRate = BLCommon.UnboxDouble(dtb.Rows[0]["ProfitRateBranch"]);
                    boItem.MinOprRate = BLCommon.UnboxDouble(dtb.Rows[0]["ProfitRateMinPrice"]);
                    boItem.UnitPrices = new System.Collections.Generic.List<BOUnitPriceType>();
                    for (int i = 0; i <= dtb.Rows.Count - 1; i++)
                    {
                        boPriceType = new BOUnitPriceType();
                        boPriceType.UnitNumber = BLCommon.UnboxInteger(dtb.Rows[i]["UnitNumber"]);
                        boPriceType.UnitName = BLCommon.UnboxString(dtb.Rows[i]["UnitName"], 250);
                        boPriceType.UnitQuantity = BLCommon.UnboxDouble(dtb.Rows[i]["BasicQuantity"]);
                        boItem.UnitPrices.Add(boPriceType);
                    }
                }
                return boItem;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Validation and Checking

        /// <summary>
        /// This is to validate the dates entered by users..whether it has been already entered any transaction
        /// after this transaction
        /// </summary>
        /// <param name="boMain">BOTransInventoryHead object, with properties initialised</param>
        /// <returns>True : OK, False : Error</returns>
        public bool DateValidation(BOTransInventoryHead boMain)
        {
            string strSQL = "";
            string strTxnDate = "";
            string strPrevTxnDate = "";
            int intDays = 0;
            string strErrMessage = "";
            bool blnRetValue = true;
            DataTable dtbTemp = new DataTable();
            DATransInventoryHead daTransInvent = new DATransInventoryHead();
            try
            {
                // An edited transaction must fall between its neighbours. It is compared with the
                // transaction numbered one less and one more in the same series and year.
                if (boMain.EditMode)
                {
                    strSQL = "SELECT TransactionDate ";
                    strSQL = strSQL + "FROM " + boMain.TransactionTableName + " ";
                    strSQL = strSQL + "WHERE (SeriesNumber = " + boMain.SeriesNumber + ") ";
                    strSQL = strSQL + "AND (YearNumber = " + boMain.YearNumber + ") ";
                    // Both neighbour lookups depend on TransactionNumber being the sequence number
                    // within series and year. A missing neighbour, such as the first number in a
                    // series, simply skips that side of the check.
                    strSQL = strSQL + "AND (TransactionNumber = " + (boMain.TransactionNumber - 1) + ")";
                    dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                    if (dtbTemp.Rows.Count != 0)
                    {
                        strPrevTxnDate = BLCommon.UnboxString(dtbTemp.Rows[0]["TransactionDate"], 250);
                        // Single quotes in the entered date are replaced with spaces and trimmed
                        // before parsing. If CheckIsDate rejects the text, the date check is
                        // skipped and does not fail.
                        strTxnDate = boMain.TransactionDate.Replace('\'', ' ').Trim();
                        if (BLCommon.CheckIsDate(strTxnDate))
                        {
                            // TimeSpan.Days truncates toward zero, so only whole days count.
                            // Example: editing No. 10 to 05/03 when No. 9 is dated 07/03 gives -2
                            // and fails; the same date gives 0 and passes.
                            intDays = (Convert.ToDateTime(strTxnDate) - Convert.ToDateTime(strPrevTxnDate)).Days;
                            if (intDays < 0)
                            {
                                blnRetValue = false;
                                strErrMessage = "Can not enter a date earlier than previous transaction";
                                strErrMessage = strErrMessage + "\nPrevious transaction date is " + Convert.ToDateTime(strPrevTxnDate).ToString("dd/MM/yyyy") + " (No : " + (boMain.TransactionNumber - 1) + ")";
                                objErr.SetError(1, "Transaction Date Validation", strErrMessage);
                            }
                        }
                    }
                    // Unlike the earlier branches, this check also runs after a failure above. If
                    // both sides fail, this message replaces the first one in objErr while the
                    // result stays false.
                    strSQL = "SELECT TransactionDate ";
                    strSQL = strSQL + "FROM " + boMain.TransactionTableName + " ";
                    strSQL = strSQL + "WHERE (SeriesNumber = " + boMain.SeriesNumber + ") ";
                    strSQL = strSQL + "AND (YearNumber = " + boMain.YearNumber + ") ";
                    strSQL = strSQL + "AND (TransactionNumber = " + (boMain.TransactionNumber + 1) + ")";
                    dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                    if (dtbTemp.Rows.Count != 0)
                    {
                        // strPrevTxnDate is reused here to hold the following transaction's date.
                        strPrevTxnDate = BLCommon.UnboxString(dtbTemp.Rows[0]["TransactionDate"], 250);
                        strTxnDate = boMain.TransactionDate.Replace('\'', ' ').Trim();
                        if (BLCommon.CheckIsDate(strTxnDate))
                        {
                            intDays = (Convert.ToDateTime(strTxnDate) - Convert.ToDateTime(strPrevTxnDate)).Days;
                            // Fails only when the new date is strictly later than the next
                            // transaction's date. Equal dates are allowed.
                            if (intDays > 0)
                            {
                                blnRetValue = false;
                                strErrMessage = "Cannot enter a later date than next transaction";
                                strErrMessage = strErrMessage + "\nNext transaction date is " + Convert.ToDateTime(strPrevTxnDate).ToString("dd/MM/yyyy") + " (No : " + (boMain.TransactionNumber + 1) + ")";
                                objErr.SetError(1, "Transaction Date Validation", strErrMessage);
                            }
                        }
                    }
                }
                else
                {
                    // A new transaction is compared with the date stored in ConfigTransNumber for
                    // its type, series and year; the message points the user to the screen where
                    // that stored date can be changed.
                    strSQL = "SELECT TransTypeNumber, SeriesNumber, YearNumber, TransactionNumber, TransactionDate ";
                    strSQL = strSQL + "FROM ConfigTransNumber ";
                    strSQL = strSQL + "WHERE (TransTypeNumber = " + boMain.TransTypeNumber + ") ";
                    strSQL = strSQL + "AND (SeriesNumber = " + boMain.SeriesNumber + ") ";
                    strSQL = strSQL + "AND (YearNumber = " + boMain.YearNumber + ")";
                    dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                    if (dtbTemp.Rows.Count != 0)
                    {
                        strPrevTxnDate = BLCommon.UnboxString(dtbTemp.Rows[0]["TransactionDate"], 250);
                        strTxnDate = boMain.TransactionDate.Replace('\'', ' ').Trim();
                        if (BLCommon.CheckIsDate(strTxnDate))
                        {
                            intDays = (Convert.ToDateTime(strTxnDate) - Convert.ToDateTime(strPrevTxnDate)).Days;
                            // Any date earlier than the stored date fails. The same or a later
                            // date passes, and when there is no ConfigTransNumber row there is
                            // nothing to compare, so the check passes.
                            if (intDays < 0)
                            {
                                blnRetValue = false;
                                strErrMessage = "Can not enter a transaction with previous date. ";
                                strErrMessage += "\nLast transaction date recorded is " + Convert.ToDateTime(strPrevTxnDate).ToString("dd/MMM/yyyy") + ". ";
                                strErrMessage += "\nYou can chnage the date in (Tools-> Advanced Tools-> Series Number)";
                                // Validation failures use code 1, while exceptions caught below
                                // use -1, so callers can tell a rule violation from an error.
                                objErr.SetError(1, "Transaction Date Validation", strErrMessage);
                            }
                        }
                    }
                }
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockHead : DateValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks that the document number is not already used for the same ledger in the year
        /// </summary>
        /// <param name="boInventory">BOTransInventoryHead object</param>
        /// <returns>True : OK, False : Error</returns>
        public bool CheckDocumentValidation(BOTransInventoryHead boInventory)
        {
            // Checks that another transaction in the same year does not already use this document
            // number for the same ledger.
            string strSQL = "";
            bool blnOK = false;
            long lngTransNumber = 0;
            string strError = "";
            DataTable dtbTemp = new DataTable();
            try
            {
                strSQL = "SELECT TransactionNumber ";
                strSQL = strSQL + "FROM " + boInventory.TransactionTableName;
                // A null DocumentNumber is searched as an empty string, and single quotes are
                // doubled so the value stays inside the SQL string literal.
                strSQL = strSQL + " WHERE (DocumentNumber = '" + (boInventory.DocumentNumber ?? "").Replace("'", "''") + "') ";
                strSQL = strSQL + "AND (LedgerNumber = " + boInventory.LedgerNumber + ") ";
                strSQL = strSQL + "AND (YearNumber = " + boInventory.YearNumber + ") ";
                // When editing, the record's own head number is excluded so it is not reported as
                // a duplicate of itself.
                if (boInventory.EditMode)
                {
                    strSQL = strSQL + "AND (TransHeadNumber <> " + boInventory.TransHeadNumber + ") ";
                }
                lngTransNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                // A scalar result of 0 is read as "no match". Otherwise the returned
                // TransactionNumber is quoted to the user. Example: document "INV-7" already saved
                // as No. 15 for the same ledger gives false and a message naming No. 15.
                if (lngTransNumber == 0)
                {
                    objErr = BLDataAccess.objErr;
                    blnOK = true;
                }
                else
                {
                    strError = "Document Number " + boInventory.DocumentNumber + " already exists for the specified supplier";
                    strError = strError + "\nPlease check the Transaction No. " + lngTransNumber + " in current year";
                    objErr.SetError(-1, "DATransInventoryHead : CheckDocumentValidation", strError);
                }
                return blnOK;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransInventoryHead : CheckDocumentValidation", ex.Message);
                return false;
            }
        }


        #endregion

        #region Account Information Query

        /// <summary>
        /// To get the saved account informations of Quotation / Order
        /// </summary>
        /// <returns>Account information datatable</returns>
        public DataTable AccountQuotationOrderAdvance(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strHeadTable = "";
            DataTable dtbTemp = new DataTable();
            try
            {
                // Returns the advance-related head fields of a quotation or order. Like
                // AccountTransaction, the inner join with MstrSeries yields no row when the series
                // master row is missing.
                strHeadTable = boHeadBasic.TransactionTableName;
                if (string.IsNullOrEmpty(strHeadTable))
                {
                    objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }
                strSQL = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, AdvanceAmount, ";
                strSQL += "AccountType, LedgerNumber ";
                strSQL += "FROM " + strHeadTable + " INNER JOIN MstrSeries ON " +
                "" + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";
                strSQL += "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return dtbTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "AccountQuotationOrderAdvance", ex.Message);
                return null;
            }
        }

        #endregion


        /// <summary>
        /// This Function SearchHeadNumberSynchronize is to Search Missing Head Numbers
        /// </summary>
        /// <param name="boMain">Object of BOTransInventoryHead</param>
        /// <returns>DataTable</returns>
        public DataTable SearchHeadNumberSynchronize(BOTransInventoryHead boMain)
        {
            // Finds head numbers that exist on the central server but not in the local database
            // for the given head table.
            string strSQL = "";
            DataRow dtr;
            DataTable dtbCentre = new DataTable();
            DataTable dtbLocal = new DataTable();
            DataTable dtbMissing = new DataTable();
            try
            {
                strSQL = "SELECT TransHeadNumber ";
                strSQL = strSQL + "FROM " + boMain.TransactionTableName;
                strSQL = strSQL + " ORDER BY TransHeadNumber;";
                // The same statement is run against both databases, so the table name must exist
                // on both sides.
                dtbCentre = BLCentreServer.ExecuteDataQuery(strSQL);
                dtbLocal = BLDataAccess.ExecuteDataQuery(strSQL);
                var centreNumbers = from row in dtbCentre.AsEnumerable() select Convert.ToInt64(row["TransHeadNumber"]);
                var localNumbers = from row in dtbLocal.AsEnumerable() select Convert.ToInt64(row["TransHeadNumber"]);
                // Except gives the distinct numbers of the first sequence missing from the second,
                // in the first sequence's ascending order. Example: centre {1,2,3,5} and local
                // {1,3} give 2 and 5; numbers only present locally are ignored.
                var missingLocally = centreNumbers.Except(localNumbers);
                long[] lngMissingNumbers = missingLocally.ToArray();
                // The result is a fresh one-column table, built even when nothing is missing, in
                // which case it has no rows.
                dtbMissing.Columns.Add("TransHeadNumber", typeof(Int64));
                for (int i = 0; i < lngMissingNumbers.Length; i++)
                {
                    dtr = dtbMissing.NewRow();
                    dtr["TransHeadNumber"] = lngMissingNumbers[i];
                    dtbMissing.Rows.Add(dtr);
                }
                return dtbMissing;
            }
            catch (Exception)
            {
                // Any failure, including a query on either server, returns null without setting
                // objErr.
                return null;
            }
        }

        public DataTable SearchCustomerPhoneTax(string strLedgerPhone, byte bytFindType, int intTypeNumber = (int)eTransTypes.Sales)
        {
            // Returns the latest head, the one with the highest TransHeadNumber, whose customer
            // phone or GST number contains the search text. It is used to prefill customer
            // details.
            string strCols = "";
            string strFrom = "";
            string strWhere = "";
            string strTable = "";
            string strSQL = "";
            DataTable dtbData = new DataTable();
            try
            {
                strCols = "SELECT TransHeadNumber, CustomerName, TransactionRemarks, LedgerNumber, LedgerNumberSalesman, CustomerAddress, ";
                strCols += "CustomerPlace, CustomerPhone, GSTNumber, StateNumber, TransDescription, ";
                // Delivery challan type numbers read the delivery note head, 135 reads
                // TransEventOrderHead, and any other type number falls back to the sales head
                // table.
                if (intTypeNumber == (int)eTransTypes.DeliveryChellan)
                {
                    strTable = "TransDeliveryNoteHead";
                }
                if (intTypeNumber == 135)
                {
                    strTable = "TransEventOrderHead";
                }

                if (string.IsNullOrEmpty(strTable))
                {
                    strTable = "TransSalesHead";
                    strCols += "PriceTypeNumber, MemberNumber, LedgerNumberAgent, CostCentreNumber, AreaCodeNumber, ";
                }
                else
                {
                    // Tables other than the sales head return zeros for the price-type, agent,
                    // cost-centre and area columns so the result keeps those names. MemberNumber
                    // is returned only from the sales head.
                    strCols += "0 AS PriceTypeNumber, 0 AS LedgerNumberAgent, 0 AS CostCentreNumber, 0 AS AreaCodeNumber, ";
                }

                strFrom = "FROM " + strTable + " AS TransHeadTable ";
                strWhere = "WHERE (TransHeadNumber = (SELECT MAX(TransHeadNumber) AS MaxOfTransHeadNumber FROM " + strTable + " AS TransSalesHeadSearch ";
                // The aliases NumberColumn, NameColumn and CodeColumn give the result the same
                // column names as other search queries.
                strCols += "TransHeadNumber AS NumberColumn, CustomerName AS NameColumn, ";
                // Spaces become SQL wildcards, so "98 76" matches "98-76" as well as "9876".
                // Quotes are doubled to stay inside the literal. For phone searches, hyphens also
                // become wildcards.
                strLedgerPhone = strLedgerPhone.Replace(' ', '%');
                strLedgerPhone = strLedgerPhone.Replace("'", "''");
                // A bytFindType of 1 searches CustomerPhone and 2 searches GSTNumber. The matching
                // text column is returned as CodeColumn.
                if (bytFindType == 1)
                {
                    strCols += "CustomerPhone AS CodeColumn ";
                    strLedgerPhone = strLedgerPhone.Replace('-', '%');
                    // The three closing parentheses end the LIKE test, the subquery's MAX
                    // selection and the outer WHERE clause.
                    strWhere = strWhere + "WHERE (CustomerPhone LIKE '%" + strLedgerPhone + "%')))";
                }
                else if (bytFindType == 2)
                {
                    strCols += "GSTNumber AS CodeColumn ";
                    strWhere = strWhere + "WHERE (GSTNumber LIKE '%" + strLedgerPhone + "%')))";
                }
                strSQL = strCols + strFrom + strWhere;
                dtbData = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedgerDetails : SearchLedgerCustomer", ex.Message);
                return null;
            }
        }

        public DataTable SearchVehicleNumber(string strVehNumber)
        {
            // Lists distinct vehicle registration numbers containing the text, gathered from both
            // sales and purchase group details. NumberColumn is a constant 0, since only the name
            // is meaningful.
            string strSQL = "";
            DataTable dtbTemp = new DataTable();
            try
            {
            // A null argument is treated as empty, which matches every registration. Quotes are
            // doubled to keep the value inside the literal.
            strVehNumber = (strVehNumber ?? "").Replace("'", "''");
            // DISTINCT over the UNION ALL removes a registration that appears in both tables or
            // several times.
            strSQL += "SELECT DISTINCT NumberColumn, NameColumn ";
            strSQL += "FROM (";
            strSQL += "SELECT 0 AS NumberColumn, VehicleRegNumber AS NameColumn ";
            strSQL += "FROM TransSalesGroupDetails ";
	        strSQL = strSQL + "WHERE (VehicleRegNumber LIKE '%" + strVehNumber + "%') ";
            strSQL += "UNION ALL ";
            strSQL += "SELECT 0 AS NumberColumn, VehicleRegNumber AS NameColumn ";
            strSQL += "FROM TransPurchaseGroupDetails ";
	        strSQL = strSQL + "WHERE (VehicleRegNumber LIKE '%" + strVehNumber + "%')";
            strSQL += ") AS VehicleDetails ";
            dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
            if (dtbTemp.Rows.Count == 0)
            {
                dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            return dtbTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SearchVehicleNumber", ex.Message);
                return null;
            }
        }

        #region Account Information Query

        /// <summary>
        /// To get the saved account informations of the selected delivery note bill
        /// </summary>
        /// <returns>Account information datatable</returns>
        public DataTable SaveAccountsOrderDelivery(long lngTransHeadNumber)
        {
            // Returns one delivery note's head amounts and, per detail ledger, the summed cost and
            // service amounts used for its accounting entries.
            string strSQL = "";
            DataTable dtbTemp = new DataTable();
            try
            {
                strSQL = "SELECT TransDeliveryNoteHead.TransHeadNumber, TransDeliveryNoteHead.TransactionNumber, ";
                strSQL += "TransDeliveryNoteHead.TransactionDate, TransDeliveryNoteHead.CustomerName, ";
                strSQL += "TransDeliveryNoteHead.TransactionAmount, TransDeliveryNoteHead.TransactionRemarks, ";
                strSQL += "TransDeliveryNoteHead.InvoiceExpense, TransDeliveryNoteHead.OtherCharges,  ";
                strSQL += "TransDeliveryNoteHead.DiscountAmount, TransDeliveryNoteHead.RoundOffAmount, ";
                // Cost is quantity times unit cost per line before summing. Example: lines costing
                // 10 × 3 and 4 × 5 on the same ledger give SumOfCostAmount 50.
                strSQL += "TransDeliveryNoteDetails.LedgerNumber, SUM(TransDeliveryNoteDetails.ItemCostAmount * TransDeliveryNoteDetails.ItemQuantity) ";
                strSQL += "AS SumOfCostAmount, SUM(TransDeliveryNoteDetails.ServiceAmount) AS SumOfServiceAmount ";
                // The left join keeps a delivery note that has no detail lines, which returns a
                // single row with null ledger and sums.
                strSQL += "FROM TransDeliveryNoteHead LEFT OUTER JOIN TransDeliveryNoteDetails  ";
                strSQL += "ON TransDeliveryNoteHead.TransHeadNumber = TransDeliveryNoteDetails.TransHeadNumber ";
                strSQL += "GROUP BY TransDeliveryNoteHead.TransHeadNumber, TransDeliveryNoteHead.TransactionNumber, ";
                strSQL += "TransDeliveryNoteHead.TransactionDate, TransDeliveryNoteHead.CustomerName, ";
                strSQL += "TransDeliveryNoteHead.TransactionAmount, TransDeliveryNoteHead.TransactionRemarks, ";
                strSQL += "TransDeliveryNoteHead.InvoiceExpense, TransDeliveryNoteHead.OtherCharges,  ";
                strSQL += "TransDeliveryNoteHead.DiscountAmount, TransDeliveryNoteHead.RoundOffAmount, ";
                strSQL += "TransDeliveryNoteDetails.LedgerNumber ";
                strSQL += "HAVING (TransDeliveryNoteHead.TransHeadNumber = " + lngTransHeadNumber + ")";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return dtbTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "AccountTransaction", ex.Message);
                return null;
            }
        }

        #endregion

        #region Inventory Least

        public int LocateDefaultSeries(int intTransType)
        {
            string strSQL = "";
            // Reads the default series number stored under option 41 for the given transaction
            // type. An exception returns 0 with objErr set.
            int intSeriesNumber = 0;
            try
            { 
                strSQL = "SELECT OptionValueOthers ";
	            strSQL = strSQL + "FROM ConfigOptionValues ";
	            strSQL = strSQL + "WHERE (OptionNumber = 41) AND (TransTypeNumber = " + intTransType + ")";
                // OptionValueOthers is converted with Convert.ToInt32, so a stored value that is
                // not a number raises an exception and yields 0.
                intSeriesNumber = Convert.ToInt32(BLDataAccess.ExecuteNonScalarQuery(strSQL));
                return intSeriesNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "LocateDefaultSeries", ex.Message);
                return 0;
            }
        }

        public string FindTransHeadTableName(int intTypeNumber)
        {
            // Returns the head table name for a type number, or an empty string when
            // FindTransTablesInventory has no mapping for it.
            string strRetData = "";
            BOTransTablesNames boTransTables = new BOTransTablesNames();
            // A separate instance does the lookup, so any error it records stays in that
            // instance's objErr, not this one's.
            DATransInventoryHead DaTransInventory = new DATransInventoryHead();
            try
            {
            boTransTables.TransTypeNumber = intTypeNumber;
            if (DaTransInventory.FindTransTablesInventory(boTransTables) == true)
            {
                strRetData = boTransTables.TransactionTableName;
            }  
            return strRetData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindTransHeadTableName", ex.Message);
                return "";
            }
        }

        public string FindTransDetailsTableName(int intTypeNumber)
        {
            // Returns the item detail table name for a type number, or an empty string for
            // unmapped types.
            string strRetData = "";
            BOTransTablesNames boTransTables = new BOTransTablesNames();
            DATransInventoryHead DaTransInventory = new DATransInventoryHead();
            try
            {
            boTransTables.TransTypeNumber = intTypeNumber;
            if (DaTransInventory.FindTransTablesInventory(boTransTables) == true)
            {
                strRetData = boTransTables.TransDetailsTableName; ;
            }
            return strRetData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindTransDetailsTableName", ex.Message);
                return "";
            }
        }

        public string FindTransServiceTableName(int intTypeNumber)
        {
            // Returns the service table name for a type number. An empty string means either an
            // unmapped type or physical stock, which has no service table.
            string strRetData = "";
            BOTransTablesNames boTransTables = new BOTransTablesNames();
            DATransInventoryHead DaTransInventory = new DATransInventoryHead();
            try
            {
            boTransTables.TransTypeNumber = intTypeNumber;
            if (DaTransInventory.FindTransTablesInventory(boTransTables) == true)
            {
                strRetData = boTransTables.TransServiceTableName;
            }
            return strRetData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindTransServiceTableName", ex.Message);
                return "";
            }
        }

        public bool FindTransTablesInventory(BOTransTablesNames boInvTrans)
        {
            // Fills the three table names for the seven type numbers handled below and returns
            // true. Any other type, such as returns, outward transfers, delivery notes or purchase
            // orders, returns false and leaves the object's names unchanged.
            bool blnOK=true;
            try
            {
            switch (boInvTrans.TransTypeNumber)
            {
               case (int)eTransTypes.PhysicalStock:
                    boInvTrans.TransactionTableName = "TransPhysicalStockHead";
                    boInvTrans.TransDetailsTableName = "TransPhysicalStockDetails";
                    // Physical stock has no service lines, so its service table name is set to an
                    // empty string rather than left as it was.
                    boInvTrans.TransServiceTableName = "";
                    break;
               case (int)eTransTypes.Purchase:
                   boInvTrans.TransactionTableName = "TransPurchaseHead";
                   boInvTrans.TransDetailsTableName = "TransPurchaseDetails";
                   boInvTrans.TransServiceTableName = "TransPurchaseService";
                   break;
               case (int)eTransTypes.TransferInward:
                   boInvTrans.TransactionTableName = "TransStockInwardHead";
                   boInvTrans.TransDetailsTableName = "TransStockInwardDetails";
                   boInvTrans.TransServiceTableName = "TransStockInwardService";
                   break;
               case (int)eTransTypes.GoodsReceiveNote:
                   boInvTrans.TransactionTableName = "TransGoodsReceiveHead";
                   boInvTrans.TransDetailsTableName = "TransGoodsReceiveDetails";
                   boInvTrans.TransServiceTableName = "TransGoodsReceiveService";
                   break;
               case (int)eTransTypes.Sales:
                   boInvTrans.TransactionTableName = "TransSalesHead";
                   boInvTrans.TransDetailsTableName = "TransSalesDetails";
                   boInvTrans.TransServiceTableName = "TransSalesService";
                   break;
               case (int)eTransTypes.SalesOrder:
                   boInvTrans.TransactionTableName = "TransSalesOrderHead";
                   boInvTrans.TransDetailsTableName = "TransSalesOrderDetails";
                   boInvTrans.TransServiceTableName = "TransSalesOrderService";
                   break;
               case (int)eTransTypes.Quotation:
                   boInvTrans.TransactionTableName = "TransQuotationHead";
                   boInvTrans.TransDetailsTableName = "TransQuotationDetails";
                   boInvTrans.TransServiceTableName = "TransQuotationService";
                   break;
                    default:
                    blnOK=false;
                    break;
            }
            return blnOK;
        }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindTransTablesInventory", ex.Message);
                return false;
            }
        }


        #endregion
    }
}
