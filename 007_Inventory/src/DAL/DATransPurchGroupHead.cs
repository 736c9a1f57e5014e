/*
 * Saves, loads, cancels and trashes purchase-group transaction heads through SQL built by string
 * concatenation, with text values passed through SqlText. SaveDetails validates, inserts or
 * updates the head row in the table named by the business object, then rewrites the vehicle and
 * delivery-distance row in TransPurchaseGroupDetails and runs the inherited transfer step. Reading
 * runs the other way: FindDetails or ImportDetails builds the object for a transaction type,
 * SeekDetails selects the head row (locally or from another server) with its ledger code, and
 * FindDetails copies the fields back and sets EditMode so a later save updates. Cancelling zeroes
 * the head's amounts, removes its card-payment and accounting rows and saves a trash entry, while
 * TrashTransaction copies the head, detail and service rows into the trash tables under one new
 * trash number. Failures are reported through objErr, which is usually replaced by the data
 * layer's error object after each statement.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using System.Globalization;
using Inventory.BOL;
using Inventory.BLL;
using TransTools.BOL;
using TransTools.BLL;
using TransTools.DAL;

namespace Inventory.DAL
{
    /// <summary>
    /// Data-access class for purchase-group heads that relies on inherited members such as
    /// SaveValidation, NextKeyNumber, UpdateTransNumber, SaveTransactionTransfer,
    /// AssignTransTypeObject and objErr. No table name is fixed here. Each query reads
    /// TransactionTableName, TransDetailsTableName or TransServiceTableName from the business
    /// object, so the same code serves whichever head table a transaction type maps to.
    /// </summary>
    public class DATransPurchGroupHead : DATransInventoryHead
    {
        #region Save / Edit Data Methods

        /// <summary>
        /// Runs the save in a fixed order: validation, then the head row, then the extra details,
        /// then the transfer. The head comes first because InsertDetails assigns the new
        /// TransHeadNumber, and the two later calls key their rows on it. The returned flag comes
        /// only from the head insert or update. The results of the two later calls are not folded
        /// into it, and those calls run even when the head save returned false.
        /// </summary>
        public bool SaveDetails(BOTransPurchaseGroupHead boMain)
        {
            bool blnRecordSaved = false;
            try
            {
                // When validation fails nothing is written and the method returns false.
                if (SaveValidation(boMain) == true)
                {
                    // EditMode is set by FindDetails after it loads an existing row, so a loaded
                    // record is updated in place and a new one goes through InsertDetails.
                    if (boMain.EditMode == true)
                    {
                        blnRecordSaved = EditDetails(boMain);
                    }
                    else
                    {
                        blnRecordSaved = InsertDetails(boMain);
                    }

                    SavePurchaseGroupDetails(boMain);
                    SaveTransactionTransfer(boMain);
                }
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseHead : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts one head row under a newly drawn TransHeadNumber and, only if the insert
        /// succeeds, calls UpdateTransNumber. Values go straight into the SQL text: numbers and
        /// date properties as they are, and text fields wrapped in quotes after SqlText.
        /// </summary>
        public bool InsertDetails(BOTransPurchaseGroupHead boMain)
        {
            string strSQLQuery = "";
            bool blnInserted = false;
            string strTableName = "";
            try
            {
                //Attach Unique Head Number to boMain
                strTableName = boMain.TransactionTableName;
                // The key is drawn and stored in boMain before the table-name check, so an early
                // return below still leaves boMain carrying the new number.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                // Without a table name the INSERT has no target, so the method records an error
                // and returns false before building any SQL.
                if (string.IsNullOrEmpty(strTableName) == true)
                {
                    objErr.SetError(-1, "DATransPurchaseHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }

                //Insert Value to Head
                CultureInfo usCultureInfo = new CultureInfo("en-IN");
                // EnteredDateTime is built with its own surrounding quotes so it can be appended
                // to VALUES bare, like the other date properties. The pattern gives a two-digit
                // day, abbreviated month name, four-digit year and 24-hour time.
                boMain.EnteredDateTime = "'" + Convert.ToDateTime(DateTime.Now, usCultureInfo).ToString("dd/MMM/yyyy HH:mm:ss") + "'";

                bool blnIsOleDb = BLDataAccess.IsMDBEngine;
                // This column list and the VALUES list on the next line are matched by position
                // only, so adding or moving a column means editing both. Several columns take
                // values under other names: CounterName from CounterCreated, CustPostalCode from
                // CustomerPINCode, TCSAmount and KFCAmount from the Invoice-prefixed properties.
                // UserNumber and LocationNumber come from BOGlobal, not from boMain.
                strSQLQuery = "INSERT INTO " + strTableName + "(TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, DocumentAmount, AccountType, PriceTypeNumber, LedgerNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber, StockPointNumber, CostCentreNumber, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, CounterName, UserNumber, TCSAmount, IncentiveAmount, KFCAmount, CommissionAmount, LocationNumber, TransDescription, CustPostalCode, CustomerPost)";
                // TransactionDate and DocumentDate are appended without quotes, so they must
                // already hold complete SQL date literals, as EnteredDateTime does. Numeric
                // properties are appended in their default string form.
                strSQLQuery += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.YearNumber + ", " + boMain.SeriesNumber + ", " + boMain.TransactionNumber + ", " + boMain.TransactionDate + ", '" + SqlText(boMain.CustomerName) + "', " + boMain.TransactionAmount + ", '" + SqlText(boMain.TransactionRemarks) + "', " + boMain.EnteredDateTime + ", '" + SqlText(boMain.DocumentNumber) + "', " + boMain.DocumentDate + ", " + boMain.DocumentAmount + ", " + boMain.AccountType + ", " + boMain.PriceTypeNumber + ", " + boMain.LedgerNumber + ", '" + SqlText(boMain.CustomerAddress) + "', '" + SqlText(boMain.CustomerPlace) + "', '" + SqlText(boMain.CustomerPhone) + "', '" + SqlText(boMain.GSTNumber) + "', " + boMain.StateNumber + ", " + boMain.StockPointNumber + ", " + boMain.CostCentreNumber + ", " + boMain.InvoiceExpense + ", " + boMain.OtherCharges + ", " + boMain.DiscountRate + ", " + boMain.DiscountAmount + ", " + boMain.SpecialDiscRate + ", " + boMain.SpecialDiscAmount + ", " + boMain.RoundOffAmount + ", '" + SqlText(boMain.CounterCreated) + "', " + BOGlobal.UserNumber + ", " + boMain.InvoiceTCSAmount + ", " + boMain.IncentiveAmount + ", " + boMain.InvoiceKFCAmount + ", " + boMain.CommissionAmount + ", " + BOGlobal.LocationNumber + ", '" + SqlText(boMain.TransDescription) + "', " + boMain.CustomerPINCode + ", '" + SqlText(boMain.CustomerPost) + "')";
                blnInserted = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                // objErr is replaced by the data layer's error object so the caller sees the error
                // from the statement that just ran.
                objErr = BLDataAccess.objErr;
                // Runs only on success, so a failed insert leaves the transaction number where it
                // was.
                if (blnInserted == true)
                {
                    // Update Next Transaction Number
                    UpdateTransNumber(boMain);
                }
                return blnInserted;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseHead : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Overwrites the editable columns of one head row, found by TransHeadNumber alone.
        /// YearNumber, SeriesNumber, TransactionNumber, EnrtyDateTime, CounterName, UserNumber and
        /// LocationNumber are not in the SET list, so an edit keeps the record's numbering and who
        /// created it, when and where. Returns the ExecuteNonQuery result.
        /// </summary>
        public bool EditDetails(BOTransPurchaseGroupHead boMain)
        {
            string strSQLQuery = "";
            bool blnEdited = false;
            string strTableName = "";

            try
            {
                strTableName = boMain.TransactionTableName;

                if (string.IsNullOrEmpty(strTableName) == true)
                {
                    objErr.SetError(-1, "DATransPurchaseHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }
                bool blnIsOleDb = BLDataAccess.IsMDBEngine;
                // As in InsertDetails, the date properties are appended bare and must already be
                // SQL literals, and text fields go through SqlText inside quotes. The Convert
                // calls only change how a number is written into the text.
                strSQLQuery = "UPDATE " + strTableName + " SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', DocumentNumber = '" + SqlText(boMain.DocumentNumber) + "', DocumentDate = " + boMain.DocumentDate + ", DocumentAmount = " + boMain.DocumentAmount + ", AccountType = " + Convert.ToInt16(boMain.AccountType) + ", PriceTypeNumber = " + Convert.ToInt16(boMain.PriceTypeNumber) + ", LedgerNumber = " + Convert.ToInt32(boMain.LedgerNumber) + ", CustomerAddress = '" + SqlText(boMain.CustomerAddress) + "', CustomerPlace = '" + SqlText(boMain.CustomerPlace) + "', CustomerPhone = '" + SqlText(boMain.CustomerPhone) + "', GSTNumber = '" + SqlText(boMain.GSTNumber) + "', ";
                strSQLQuery += "StateNumber = " + boMain.StateNumber + ", StockPointNumber = " + boMain.StockPointNumber + ", CostCentreNumber = " + boMain.CostCentreNumber + ", InvoiceExpense = " + Convert.ToDouble(boMain.InvoiceExpense) + ", OtherCharges = " + Convert.ToDouble(boMain.OtherCharges) + ", DiscountRate = " + Convert.ToDouble(boMain.DiscountRate) + ", DiscountAmount = " + Convert.ToDouble(boMain.DiscountAmount) + ", SpecialDiscRate = " + Convert.ToDouble(boMain.SpecialDiscRate) + ", SpecialDiscAmount = " + Convert.ToDouble(boMain.SpecialDiscAmount) + ", RoundOffAmount = " + boMain.RoundOffAmount + ", TCSAmount = " + boMain.InvoiceTCSAmount + ", IncentiveAmount = " + boMain.IncentiveAmount + ", KFCAmount = " + boMain.InvoiceKFCAmount + ", CommissionAmount = " + boMain.CommissionAmount + ", TransDescription = '" + SqlText(boMain.TransDescription) + "', CustPostalCode = " + boMain.CustomerPINCode + ", CustomerPost = '" + SqlText(boMain.CustomerPost) + "' ";
                // Only TransHeadNumber filters the update. The table name from boMain decides
                // which head table that number is looked up in.
                strSQLQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                blnEdited = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                return blnEdited;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseHead : EditDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Other Fields Details Save/ Edit / Search Methods

        /// <summary>
        /// Keeps at most one TransPurchaseGroupDetails row per TransTypeNumber and TransHeadNumber:
        /// on edit it deletes any old row, and it inserts a new row only when there is something to
        /// store. Example: editing a record to an empty vehicle number and distance 0 deletes the
        /// old row, inserts none, and returns the delete's result. A new record with the same
        /// values runs no SQL and returns false.
        /// </summary>
        public bool SavePurchaseGroupDetails(BOTransPurchaseGroupHead boMain)
        {
            string strSQLQuery = "";
            string strVehicleRegNumber = "";
            string strDeliveryDistance = "";
            bool blnResult = false;

            try
            {
                //Delete If Exists
                if ((boMain.EditMode == true))
                {
                    // Only edits can already have a row. A new head has just been given a fresh
                    // TransHeadNumber, so the delete is skipped for it.
                    strSQLQuery = "DELETE FROM TransPurchaseGroupDetails ";
                    strSQLQuery += "WHERE (TransTypeNumber = " + boMain.TransTypeNumber + ") AND (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                    blnResult = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                }

                strVehicleRegNumber = boMain.VehicleRegNumber;
                strDeliveryDistance = boMain.DeliveryDistance.ToString();

                // A row is written when a vehicle number is present or the distance is non-zero.
                // For example, no vehicle with distance 12 still stores a row with an empty
                // VehicleRegNumber.
                if ((string.IsNullOrEmpty(strVehicleRegNumber) == false) || (BLCommon.UnboxInteger(strDeliveryDistance) != 0))
                {
                    strSQLQuery = "INSERT INTO TransPurchaseGroupDetails (TransTypeNumber, TransHeadNumber, VehicleRegNumber, DeliveryDistance) ";
                    // DeliveryDistance is appended as an unquoted number and VehicleRegNumber as
                    // quoted text.
                    strSQLQuery += "VALUES (" + boMain.TransTypeNumber + ", " + boMain.TransHeadNumber + ", '" + SqlText(boMain.VehicleRegNumber) + "', " + boMain.DeliveryDistance + ")";
                    blnResult = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                    objErr = BLDataAccess.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchGroupHead : SavePurchaseGroupDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Find Data Method

        /// <summary>
        /// Creates the business object for the transaction type through AssignTransTypeObject, sets
        /// its key and loads it with the overload below. The object is returned whether or not a
        /// row was found, so a miss is not signalled by null; only FindDetails(boMain) reports
        /// whether the row exists. If the object for the type is not a BOTransPurchaseGroupHead,
        /// the cast throws and the method returns null.
        /// </summary>
        public BOTransPurchaseGroupHead FindDetails(int TransTypeNumber, long TransHeadNumber)
        {
            try
            {
                //create a business object and attach key to it
                BOTransPurchaseGroupHead boMain = (BOTransPurchaseGroupHead)this.AssignTransTypeObject(TransTypeNumber);
                boMain.TransHeadNumber = TransHeadNumber;

                //retrieve data and fill all its properties
                this.FindDetails(boMain);

                //return bo containing data
                return (boMain);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseHead : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Works like FindDetails(int, long) except that ServerNumber is set first, which makes
        /// SeekDetails read the head from that server instead of through the local static query. A
        /// server number of 0 behaves exactly like FindDetails. The extra details are then read by
        /// SearchPurchaseGroupDetails, which always uses the static BLDataAccess.ExecuteDataQuery.
        /// </summary>
        public BOTransPurchaseGroupHead ImportDetails(int intServerNumber, int TransTypeNumber, long TransHeadNumber)
        {
            try
            {
                //create a business object and attach key to it
                BOTransPurchaseGroupHead boMain = (BOTransPurchaseGroupHead)this.AssignTransTypeObject(TransTypeNumber);
                boMain.TransHeadNumber = TransHeadNumber;
                boMain.ServerNumber = intServerNumber;

                //retrieve data and fill all its properties
                this.FindDetails(boMain);

                //return bo containing data
                return (boMain);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the head row returned by SeekDetails into boMain and reports whether it existed.
        /// On a hit EditMode is set to true, so a later SaveDetails updates this record instead of
        /// inserting a copy. On a miss boMain is left unchanged and false is returned. If
        /// SeekDetails returns null, reading Rows throws and the catch returns false.
        /// </summary>
        public bool FindDetails(BOTransPurchaseGroupHead boMain)
        {
            bool blnRecordExists = false;
            DataTable resultData = new DataTable();
            try
            {
                resultData = SeekDetails(boMain);

                if (resultData.Rows.Count != 0)
                {
                    blnRecordExists = true;
                    boMain.EditMode = true;

                    // Each column is converted with the BLCommon unbox helper that matches its
                    // property type (long, short, int, byte, double or string). Name, address,
                    // place, phone, GST, remark, document number and counter text is trimmed,
                    // while the dates, TransDescription and CustomerPost are copied as stored.
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(resultData.Rows[0]["TransHeadNumber"]);
                    boMain.YearNumber = BLCommon.UnboxShortInt(resultData.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxShortInt(resultData.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxInteger(resultData.Rows[0]["TransactionNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(resultData.Rows[0]["TransactionDate"]);
                    boMain.CustomerName = BLCommon.UnboxString(resultData.Rows[0]["CustomerName"]).Trim();
                    boMain.TransactionAmount = BLCommon.UnboxDouble(resultData.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(resultData.Rows[0]["TransactionRemarks"]).Trim();
                    boMain.DocumentNumber = BLCommon.UnboxString(resultData.Rows[0]["DocumentNumber"]).Trim();
                    boMain.DocumentDate = BLCommon.UnboxString(resultData.Rows[0]["DocumentDate"]);
                    boMain.DocumentAmount = BLCommon.UnboxDouble(resultData.Rows[0]["DocumentAmount"]);
                    boMain.AccountType = BLCommon.UnboxByte(resultData.Rows[0]["AccountType"]);
                    boMain.PriceTypeNumber = BLCommon.UnboxShortInt(resultData.Rows[0]["PriceTypeNumber"]);
                    boMain.LedgerNumber = BLCommon.UnboxInteger(resultData.Rows[0]["LedgerNumber"]);
                    // LedgerCode comes from the MstrLedger join in SeekDetails, not from the head
                    // table. When no ledger matches, the joined value is null and is passed to
                    // UnboxString.
                    boMain.LedgerCode = BLCommon.UnboxString(resultData.Rows[0]["LedgerCode"]);
                    boMain.CustomerAddress = BLCommon.UnboxString(resultData.Rows[0]["CustomerAddress"]).Trim();
                    boMain.CustomerPlace = BLCommon.UnboxString(resultData.Rows[0]["CustomerPlace"]).Trim();
                    boMain.CustomerPhone = BLCommon.UnboxString(resultData.Rows[0]["CustomerPhone"]).Trim();
                    boMain.GSTNumber = BLCommon.UnboxString(resultData.Rows[0]["GSTNumber"]).Trim();
                    boMain.StateNumber = BLCommon.UnboxShortInt(resultData.Rows[0]["StateNumber"]);
                    boMain.StockPointNumber = BLCommon.UnboxInteger(resultData.Rows[0]["StockPointNumber"]);
                    boMain.CostCentreNumber = BLCommon.UnboxInteger(resultData.Rows[0]["CostCentreNumber"]);
                    boMain.InvoiceExpense = BLCommon.UnboxDouble(resultData.Rows[0]["InvoiceExpense"]);
                    boMain.OtherCharges = BLCommon.UnboxDouble(resultData.Rows[0]["OtherCharges"]);
                    boMain.DiscountRate = BLCommon.UnboxDouble(resultData.Rows[0]["DiscountRate"]);
                    boMain.DiscountAmount = BLCommon.UnboxDouble(resultData.Rows[0]["DiscountAmount"]);
                    boMain.SpecialDiscRate = BLCommon.UnboxDouble(resultData.Rows[0]["SpecialDiscRate"]);
                    boMain.SpecialDiscAmount = BLCommon.UnboxDouble(resultData.Rows[0]["SpecialDiscAmount"]);
                    boMain.RoundOffAmount = BLCommon.UnboxDouble(resultData.Rows[0]["RoundOffAmount"]);
                    // CounterName and UserNumber are loaded into the Created properties.
                    // InsertDetails writes CounterCreated back as CounterName, but takes
                    // UserNumber from BOGlobal rather than from this value.
                    boMain.CounterCreated = BLCommon.UnboxString(resultData.Rows[0]["CounterName"]).Trim();
                    boMain.UserNumberCreated = BLCommon.UnboxShortInt(resultData.Rows[0]["UserNumber"]);
                    boMain.InvoiceTCSAmount = BLCommon.UnboxDouble(resultData.Rows[0]["TCSAmount"]);
                    boMain.IncentiveAmount = BLCommon.UnboxDouble(resultData.Rows[0]["IncentiveAmount"]);
                    boMain.InvoiceKFCAmount = BLCommon.UnboxDouble(resultData.Rows[0]["KFCAmount"]);
                    boMain.CommissionAmount = BLCommon.UnboxDouble(resultData.Rows[0]["CommissionAmount"]);
                    boMain.TransDescription = BLCommon.UnboxString(resultData.Rows[0]["TransDescription"]);
                    boMain.CustomerPINCode = BLCommon.UnboxInteger(resultData.Rows[0]["CustPostalCode"]);
                    boMain.CustomerPost = BLCommon.UnboxString(resultData.Rows[0]["CustomerPost"]);
                    // Called last because it needs TransHeadNumber and TransTypeNumber already set
                    // on boMain.
                    SearchPurchaseGroupDetails(boMain);
                }
                return blnRecordExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseHead : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds and runs the head SELECT for any BOTransBasic, prefixing each column with the
        /// table name because MstrLedger is joined in. Returns null when the table name is missing
        /// or the query throws. Otherwise it returns the DataTable, which is empty when no head
        /// matches.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strSQLQuery = "";
            string strTableName = "";
            DataTable resultData = new DataTable();
            try
            {
                strTableName = boHeadBasic.TransactionTableName;
                if (string.IsNullOrEmpty(strTableName) == true)
                {
                    objErr.SetError(-1, "DATransPurchaseHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }
                strSQLQuery = "SELECT " + strTableName + ".TransHeadNumber, " + strTableName + ".YearNumber, " + strTableName + ".SeriesNumber, " + strTableName + ".TransactionNumber, " + strTableName + ".TransactionDate, " + strTableName + ".CustomerName, " + strTableName + ".TransactionAmount, " + strTableName + ".TransactionRemarks, " + strTableName + ".EnrtyDateTime, " + strTableName + ".DocumentNumber, " + strTableName + ".DocumentDate, " + strTableName + ".DocumentAmount, " + strTableName + ".AccountType, " + strTableName + ".PriceTypeNumber, " + strTableName + ".LedgerNumber, MstrLedger.LedgerCode, " + strTableName + ".CustomerAddress, " + strTableName + ".CustomerPlace, " + strTableName + ".CustomerPhone, " + strTableName + ".GSTNumber, " + strTableName + ".StateNumber, " + strTableName + ".StockPointNumber, " + strTableName + ".CostCentreNumber, " + strTableName + ".InvoiceExpense, " + strTableName + ".OtherCharges, " + strTableName + ".DiscountRate, " + strTableName + ".DiscountAmount, " + strTableName + ".SpecialDiscRate, " + strTableName + ".SpecialDiscAmount, " + strTableName + ".RoundOffAmount, " + strTableName + ".CounterName, " + strTableName + ".UserNumber, " + strTableName + ".TCSAmount, " + strTableName + ".IncentiveAmount, " + strTableName + ".KFCAmount, " + strTableName + ".CommissionAmount, " + strTableName + ".TransDescription, " + strTableName + ".CustPostalCode, " + strTableName + ".CustomerPost ";
                // The LEFT OUTER JOIN keeps the head row even when its LedgerNumber has no
                // MstrLedger entry, so such a head is still found, with a null LedgerCode.
                strSQLQuery += "FROM " + strTableName + " LEFT OUTER JOIN MstrLedger ON " + strTableName + ".LedgerNumber = MstrLedger.LedgerNumber ";
                strSQLQuery += "WHERE (" + strTableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";

                // ServerNumber 0 reads through the static local query. Any other value is handed
                // to a new BLDataAccess instance's ExecuteExternalDataQuery together with that
                // server number.
                if (boHeadBasic.ServerNumber == 0)
                {
                    resultData = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                }
                else
                {
                    BLDataAccess oblDataAccess = new BLDataAccess();
                    resultData = oblDataAccess.ExecuteExternalDataQuery(strSQLQuery, boHeadBasic.ServerNumber);
                }
                return resultData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseHead : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills VehicleRegNumber and DeliveryDistance from TransPurchaseGroupDetails for the
        /// head's type and number. Errors are only recorded in objErr, because the method returns
        /// nothing.
        /// </summary>
        public void SearchPurchaseGroupDetails(BOTransPurchaseGroupHead boMain)
        {
            string strSQLQuery = "";
            DataTable objResult = new DataTable();

            try
            {
                // Both fields are cleared before the query, so a head with no details row, or a
                // query that throws, does not keep values from a previously loaded record.
                boMain.DeliveryDistance = 0;
                boMain.VehicleRegNumber = "";
                strSQLQuery = "SELECT TransTypeNumber, TransHeadNumber, VehicleRegNumber, DeliveryDistance ";
                strSQLQuery += "FROM TransPurchaseGroupDetails ";
                strSQLQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";
                objResult = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                // Only the first matching row is read. SavePurchaseGroupDetails keeps at most one
                // row per type and head.
                if (objResult.Rows.Count != 0)
                {
                    boMain.DeliveryDistance = BLCommon.UnboxInteger(objResult.Rows[0]["DeliveryDistance"]);
                    boMain.VehicleRegNumber = BLCommon.UnboxString(objResult.Rows[0]["VehicleRegNumber"]);
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchGroupHead : SearchPurchaseGroupDetails", ex.Message);
            }
        }

        #endregion

        #region Item Details Updation Methods

        /// <summary>
        /// Applies the item-master updates selected in boOption, each passed to the same new
        /// DATransStockDetails. Each call overwrites blnUpdated, so the result is that of the last
        /// update that ran. For example, a failed supplier update followed by a successful cost
        /// update returns true. An exception returns false without recording an error.
        /// </summary>
        public bool UpdateItemMaster(BOTransBasic boHeadBasic, BOInventoryOptions boOption)
        {            
            bool blnUpdated = false;
            DATransStockDetails objDATransStockDetails = new DATransStockDetails();
            try
            {
                
                // This sets the flag on the caller's own options object, so the HSN update below
                // always runs and the caller sees UpdateHSNumber as true afterwards.
                boOption.UpdateHSNumber = true;
                if (boOption.UpdateSupplier == true)
                {
                    // Supplier details warehouse
                    blnUpdated = objDATransStockDetails.UpdateItemSupplier(boHeadBasic);
                }
                if (boOption.UpdateItemCost == true)
                {
                    // Update Cost Rate                
                    blnUpdated = objDATransStockDetails.UpdateItemCost(boHeadBasic);
                }
                if (boOption.UpdateMRPrice == true)
                {
                    // update sales Rate
                    blnUpdated = objDATransStockDetails.UpdateMaxRetailPrice(boHeadBasic);
                }
                if (boOption.UpdateHSNumber == true)
                {
                    // update HSNumber
                    blnUpdated = objDATransStockDetails.UpdateItemHSNumber(boHeadBasic);
                }
                if (boOption.UpdateExpiryDate == true)
                {
                    // update Expiry Date
                    blnUpdated = objDATransStockDetails.UpdateItemExpiryDate(boHeadBasic);
                }

                return blnUpdated;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the sales-price update only when boOption.UpdateSalesPrice is set. Otherwise it
        /// returns false without touching data, the same value a failed update would give.
        /// </summary>
        public bool UpdateItemSalesPrice_New(BOTransBasic boHeadBasic, BOInventoryOptions boOption)
        {
            bool blnSalesPriceUpdated = false;
            DATransStockDetails objDATransStockDetails = new DATransStockDetails();
            try
            {
                if (boOption.UpdateSalesPrice == true)
                {
                    blnSalesPriceUpdated = objDATransStockDetails.UpdateSalesPrice_New(boHeadBasic);
                }
                return blnSalesPriceUpdated;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion

        #region Cancel / Transaction Trash methods

        /// <summary>
        /// Copies a head row and its detail and service rows into TransactionTrashHead,
        /// TransactionTrashDetails and TransactionTrashService with INSERT ... SELECT, so the
        /// database copies the stored values rather than those held in boMain. One
        /// TrashTransNumber, drawn once, links all three copies. Each step runs only if the
        /// previous one succeeded, the result is that of the last step that ran, and the source
        /// rows are left in place.
        /// </summary>
        public bool TrashTransaction(BOTransPurchaseGroupHead boMain, byte bytTrashTypeNumber)
        {
            string strSQLQuery = "";
            bool blnDataTransfered = false;
            string strCurrentDate = "";
            long lngTrashTransNumber = 0;

            try
            {
                //Main Header Table Transaction
                strCurrentDate = DateTime.Now.ToString();
                CultureInfo usCultureInfo = new CultureInfo("en-IN");
                // This key comes from BLDataAccess.NextKeyNumber on the trash table's
                // TrashTransNumber column, not from the inherited NextKeyNumber used for head
                // numbers.
                lngTrashTransNumber = BLDataAccess.NextKeyNumber("TransactionTrashHead", "TrashTransNumber");

                strSQLQuery = "INSERT INTO TransactionTrashHead(TrashTransNumber, TrashTypeNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, TransTypeNumber, ";
                strSQLQuery += "TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, DocumentAmount, AccountType, PriceTypeNumber, LedgerNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, CounterName, UserNumber, IncentiveAmount, CommissionAmount, TransDescription, TCSAmount, KFCAmount, IncentiveRate, CommissionRate, LocationNumber, StockPointNumber, CostCentreNumber)";
                // The trash number, trash type, time, user, machine name and TransTypeNumber are
                // constants in the SELECT list, so every copied row gets the same values, followed
                // by the head columns in the same order as the INSERT list. The current time is
                // turned into a string, read back with the en-IN culture and formatted in the same
                // quoted pattern as EnteredDateTime.
                strSQLQuery += "SELECT " + lngTrashTransNumber + " AS TrashTransNumber, " + bytTrashTypeNumber + " AS TrashTypeNumber, '" + Convert.ToDateTime(strCurrentDate, usCultureInfo).ToString("dd/MMM/yyyy HH:mm:ss") + "' AS TrashDateTime, " + BOGlobal.UserNumber + " AS UserNumberTrash, '" + SqlText(BOGlobal.MachineName) + "' AS CounterNameTrash, " + boMain.TransTypeNumber + ", ";
                strSQLQuery += "TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, DocumentAmount, AccountType, PriceTypeNumber, LedgerNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, CounterName, UserNumber, IncentiveAmount, CommissionAmount, TransDescription, TCSAmount, KFCAmount, IncentiveRate, CommissionRate, LocationNumber, StockPointNumber, CostCentreNumber ";
                strSQLQuery += "FROM " + boMain.TransactionTableName + " WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                blnDataTransfered = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;

                if (blnDataTransfered == true)
                {
                    //Details Table Transaction
                    strSQLQuery = "INSERT INTO TransactionTrashDetails (TrashTransNumber, TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, DiscRateAfterTax, DiscAmountAfterTax, ItemTotalAmount, WastageRate, WastageQuantity, PackingExpRate, PackingExpAmount, OtherExpRate, OtherExpAmount, ItemCostRate, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, BasicQuantity, StockQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, ItemSalesPrice, HSNNumber) ";
                    strSQLQuery += "SELECT " + lngTrashTransNumber + " AS TrashTransNumber, TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, DiscRateAfterTax, DiscAmountAfterTax, ItemTotalAmount, WastageRate, WastageQuantity, PackingExpRate, PackingExpAmount, OtherExpRate, OtherExpAmount, ItemCostRate, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, BasicQuantity, StockQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, ItemSalesPrice, HSNNumber ";
                    // Detail rows are selected by TransHeadNumber alone, from the table named by
                    // TransDetailsTableName.
                    strSQLQuery += "FROM " + boMain.TransDetailsTableName + " WHERE (" + boMain.TransDetailsTableName + ".TransHeadNumber = " + boMain.TransHeadNumber + ") ";
                    blnDataTransfered = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                    objErr = BLDataAccess.objErr;

                    if (blnDataTransfered == true)
                    {
                        //Service Table Transaction
                        strSQLQuery = "INSERT INTO TransactionTrashService (TrashTransNumber, TransHeadNumber, TransSerialNumber, ServiceNumber, UnitNumber, ItemQuantity, ItemNetRate, ItemUnitRate, GrossAmount, ItemDiscRate, ItemDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemDescription, HSNCode, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount) ";
                        strSQLQuery += "SELECT " + lngTrashTransNumber + " AS TrashTransNumber, TransHeadNumber, TransSerialNumber, ServiceNumber, UnitNumber, ItemQuantity, ItemNetRate, ItemUnitRate, GrossAmount, ItemDiscRate, ItemDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemDescription, HSNCode, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount ";
                        // Service rows are copied the same way from TransServiceTableName. Each
                        // statement runs on its own, so a failure here leaves the head and detail
                        // copies already written.
                        strSQLQuery += "FROM " + boMain.TransServiceTableName + " WHERE (" + boMain.TransServiceTableName + ".TransHeadNumber = " + boMain.TransHeadNumber + ") ";
                        blnDataTransfered = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                        objErr = BLDataAccess.objErr;
                    }
                }
                return blnDataTransfered;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : TrashTransaction", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Cancels a head without deleting it: its amount, rate and charge columns are zeroed, its
        /// TransCardPayment and AccTransaction rows are deleted, and a trash record is saved
        /// through DATransactionTrash. The later steps run only if the zeroing update succeeds. The
        /// returned flag is that of the trash save, because each delete's result is overwritten.
        /// </summary>
        public bool CancelDetails(BOTransPurchaseGroupHead boMain)
        {
            string strSQLQuery = "";
            bool blnTransAccepted = false;
            string strTableName = "";

            BOTransactionTrash boTrash = new BOTransactionTrash();
            BLTransactionTrash blTrash = new BLTransactionTrash();

            try
            {
                // The trash record is filled from boMain before the head is zeroed, so it keeps
                // the amount boMain carries rather than the zeroed column.
                boTrash.TrashTypeNumber = 1;
                boTrash.TransTypeNumber = boMain.TransTypeNumber;
                boTrash.TransHeadNumber = boMain.TransHeadNumber;
                boTrash.YearNumber = boMain.YearNumber;
                boTrash.SeriesNumber = boMain.SeriesNumber;
                boTrash.TransactionNumber = boMain.TransactionNumber;
                boTrash.TransactionDate = boMain.TransactionDate;
                boTrash.TransactionAmount = boMain.TransactionAmount;

                strTableName = boMain.TransactionTableName;
                if (string.IsNullOrEmpty(strTableName) == true)
                {
                    objErr.SetError(-1, "DATransSalesHead : CancelDetails", "Transaction Head Table not specified");
                    return false;
                }
                // Only amount, rate and charge columns are set to 0. Keys, numbering, dates,
                // customer and ledger columns stay, so the cancelled head can still be found by
                // its TransHeadNumber.
                strSQLQuery = "UPDATE " + strTableName + " SET TransactionAmount = 0, IncentiveRate = 0, IncentiveAmount = 0, CommissionRate = 0, CommissionAmount = 0, InvoiceExpense = 0, OtherCharges = 0, DiscountRate = 0, DiscountAmount = 0, SpecialDiscRate = 0, SpecialDiscAmount = 0, RoundOffAmount = 0 ";
                strSQLQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                blnTransAccepted = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                if (blnTransAccepted == true)
                {
                    //Delete All References from Payment Details, if Trans is marked for cancel
                    strSQLQuery = "DELETE FROM TransCardPayment ";
                    // Payment and accounting rows are matched on both TransHeadNumber and
                    // TransTypeNumber, so only the rows of this transaction type are removed.
                    strSQLQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";
                    blnTransAccepted = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                    objErr = BLDataAccess.objErr;
                    strSQLQuery = "DELETE FROM AccTransaction ";
                    strSQLQuery += "WHERE ((TransHeadNumber = " + boMain.TransHeadNumber + ") AND (TransTypeNumber = " + boMain.TransTypeNumber + "))";
                    blnTransAccepted = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                    objErr = BLDataAccess.objErr;
                    // Trash Transaction
                    blnTransAccepted = new DATransactionTrash().SaveDetails(boTrash);
                    // The error is read from DATransactionTrash's static objErr, not from the
                    // instance that was just used.
                    objErr = DATransactionTrash.objErr;
                }

                return blnTransAccepted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : CancelDetails", ex.Message);
                return false;
            }

        }


        #endregion

        #region Helper Methods

        // Doubles single quotes so text values stay inside their SQL literal
        private static string SqlText(string strValue)
        {
            // A null value is returned as null, and appending it between quotes gives the empty
            // literal ''. A value such as it's becomes it''s, which SQL reads back as one quote.
            if (strValue == null)
            {
                return strValue;
            }
            return strValue.Replace("'", "''");
        }

        #endregion
    }
}
