namespace Inventory.DAL
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using TransTools.DAL;
    using Inventory.BOL;
    using BasicTools.BOL;
    using TransTools.BOL;
    using DataAccess.BLL;
    using BasicTools.BLL;

    /// <summary>
    /// Class that deals with the maintenance of stock transaction head objects.
    /// The head and details table names are taken from the transaction object.
    /// </summary>
    public class DATransStockHead : DATransHead
    {
        #region Saving and Updation Functions
        /// <summary>
        /// Function to save the new master instance
        /// </summary>
        /// <returns>True or False depending on save operation</returns>
        public bool SaveDetails(BOTransStockHead boMain)
        {
            // Starts false so a failed validation returns false without calling either insert or
            // edit.
            bool blnSaved = false;

            try
            {
                //Check for validation before saving
                if (this.SaveValidation(boMain))
                {
                    //Check whether adding or editing mode
                    if (boMain.EditMode)
                        blnSaved = this.EditDetails(boMain);
                    else
                        blnSaved = this.InsertDetails(boMain);
                }

                return blnSaved;
            }
            catch (Exception ex)
            {
                // Any exception from validation, insert or edit is reported here, and the caller
                // only sees false.
                this.objErr.SetError(-1, "DATransStockHead : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Function to Insert the new Detail instance
        /// </summary> 
        /// <returns>True or False depending on Insertion</returns>
        public bool InsertDetails(BOTransStockHead boMain)
        {
            string strSQL = "";
            bool blnInserted = false;
            string strTableName = "";

            try
            {
                // The head table comes from the transaction object, so one class serves every
                // stock document type.
                strTableName = boMain.TransactionTableName;

                //get the new head number
                boMain.TransHeadNumber = this.NextKeyNumber(boMain);

                //Check whether table name specified or not
                if (string.IsNullOrEmpty(strTableName))
                {
                    // The error source reads SearchDetails although this is the insert path;
                    // search for that text when tracing this message.
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }

                //SQL Command to insert the values to the fields.

                strSQL = "INSERT INTO " + strTableName + "(TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, " +
                                                         "CustomerName, TransactionAmount, LocationNumber, TransactionRemarks)" +
                         "VALUES (" + boMain.TransHeadNumber + ", " +
                                      boMain.YearNumber + ", " +
                                      boMain.SeriesNumber + ", " +
                                      boMain.TransactionNumber + ", " +
                                      SqlDate(boMain.TransactionDate) + ", " +
                                      "'" + SqlText(boMain.CustomerName) + "', " +
                                      Convert.ToDouble(boMain.TransactionAmount).ToString(CultureInfo.InvariantCulture) + ", " +
                                      BOGlobal.LocationNumber + ", " +
                                      "'" + SqlText(boMain.TransactionRemarks) + "')";

                //Check the query execution status
                
                blnInserted = BLDataAccess.ExecuteNonQuery(strSQL);
                // The data access error object replaces this class's error object, so a failed
                // insert shows the database message.
                this.objErr = BLDataAccess.objErr;
                // The transaction number counter only advances after the head row is really
                // written, so a failed insert does not use up a number.
                if (blnInserted)
                    this.UpdateTransNumber(boMain);

                // Only the head row is written here; detail, stock and account rows are saved
                // elsewhere.
                return blnInserted;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Function to update the new Detail instance
        /// </summary> 
        /// <returns>True or False depending on updation</returns>
        public bool EditDetails(BOTransStockHead boMain)
        {
            string strSQL = "";
            bool blnUpdated = false;
            string strTableName = "";

            try
            {
                // Only date, customer, amount and remarks change on edit; head, year, series,
                // transaction number and location stay as first saved.
                strTableName = boMain.TransactionTableName;

                //Check whether table name specified or not
                if (string.IsNullOrEmpty(strTableName))
                {
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }

                //SQL Query to update
                strSQL = "UPDATE " +  strTableName + " SET TransactionDate = " + SqlDate(boMain.TransactionDate) + ", CustomerName = '" + 
                        SqlText(boMain.CustomerName) + "', TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount).ToString(CultureInfo.InvariantCulture) + 
                        ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "' " +
                         "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                //Check the query execution status
                blnUpdated = BLDataAccess.ExecuteNonQuery(strSQL);
                // The database error replaces any earlier error so the caller sees why the update
                // failed.
                this.objErr = BLDataAccess.objErr;

                return blnUpdated;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : EditDetails", ex.Message);

                return false;
            }
        }
        #endregion

        #region Searching and Importing Functions
        /// <summary>
        /// This is a overloading used by import transaction modules
        /// The object instance will be created using a unique index
        /// </summary>
        /// <param name="TransTypeNumber">Number for identifying the transaction type</param>
        /// <param name="TransHeadNumber">Number for directly accessing the DB rows</param>
        /// <returns>BOTransStockHead type object containing the current loaded details</returns>
        public BOTransStockHead FindDetails(int TransTypeNumber, long TransHeadNumber)
        {
            try
            {
                //Create object instance instace and ignore master instance
                BOTransStockHead bo = AssignTransTypeObject(TransTypeNumber);
                // The head number must be set before the search because SeekDetails filters on it
                // alone.
                bo.TransHeadNumber = TransHeadNumber;

                // The result of the search is ignored; an unknown head number still returns an
                // object, with EditMode false and no fields loaded.
                this.FindDetails(bo);

                return bo;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : FindDetails", ex.Message);
                // Null is also returned, with no error set, when the type number is not one
                // AssignTransTypeObject knows, because setting the head number on null throws
                // here.
                return null;
            }
        }

        /// <summary>
        /// Search the table and find the given instance and load the details into business object.
        /// If not found, EditMode will remain as false and no data will be loaded.
        /// </summary>
        /// <param name="boMain">Current instance of the master object</param>
        /// <returns>True if the document is identified and loaded, false if there is some error in loading</returns>
        public bool FindDetails(BOTransStockHead boMain)
        {
            bool blnFound = false;
            DataTable tabSet = new DataTable();

            try
            {
                // SeekDetails returns null for a missing table name or a query error, and reading
                // Rows on null throws into the catch below, so those cases return false with an
                // error set.
                tabSet = this.SeekDetails(boMain);

                //Checking whether any row found with given query finding options
                if (tabSet.Rows.Count != 0)
                {
                    //Change the search status and assign the head number
                    blnFound = true;
                    // EditMode true makes the next SaveDetails call update this row rather than
                    // insert a new one.
                    boMain.EditMode = true;
                    // Only the first row is read; the head number is expected to match a single
                    // row.
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(tabSet.Rows[0]["TransHeadNumber"]);
                    boMain.YearNumber = BLCommon.UnboxShortInt(tabSet.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxShortInt(tabSet.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxInteger(tabSet.Rows[0]["TransactionNumber"]);
                    // The date is kept as text, trimmed to 250 characters, and is parsed again by
                    // SqlDate when it is saved.
                    boMain.TransactionDate = BLCommon.UnboxString(tabSet.Rows[0]["TransactionDate"], 250);
                    boMain.CustomerName = BLCommon.UnboxString(tabSet.Rows[0]["CustomerName"], 250).Trim();
                    boMain.TransactionAmount = BLCommon.UnboxDouble(tabSet.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(tabSet.Rows[0]["TransactionRemarks"], 250).Trim();
                }

                return blnFound;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Function to seek the current head details and return them as collection so that genric
        /// functions can work.
        /// </summary>
        /// <param name="boHeadBasic">Transaction object containing the table name and head number</param>
        /// <returns>DataTable containing the head row</returns>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            // This method does not check location, so any head number in the table can be read
            // regardless of BOGlobal.LocationNumber.
            string strSQL = "";
            string strTableName = "";
            DataTable tabSet = new DataTable();

            try
            {
                strTableName = boHeadBasic.TransactionTableName;

                //Check whether table name specified or not
                if (string.IsNullOrEmpty(strTableName))
                {
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }

                strSQL = "SELECT " + strTableName + ".TransHeadNumber, " + strTableName + ".YearNumber, " +
                                     strTableName + ".SeriesNumber, " + strTableName + ".TransactionNumber, " +
                                     strTableName + ".TransactionDate, " + strTableName + ".CustomerName, " +
                                     strTableName + ".TransactionAmount, " + strTableName + ".TransactionRemarks ";
                strSQL += "FROM " + strTableName + " " +
                          "WHERE (" + strTableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                //Check for global or external database setting.
                if (boHeadBasic.ServerNumber == 0)
                    tabSet = BLDataAccess.ExecuteDataQuery(strSQL);
                else
                    tabSet = new BLDataAccess().ExecuteExternalDataQuery(strSQL, boHeadBasic.ServerNumber);

                return tabSet;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This is a overloading used by import transaction modules from external database
        /// The object instance will be created using a unique index
        /// </summary>
        /// <param name="intServerNumber">Server number of the external database to which conenction is need to be made</param>
        /// <param name="TransTypeNumber">Number for identifying the transaction type</param>
        /// <param name="TransHeadNumber">Number for directly accessing the DB rows</param>
        /// <returns>BOTransStockHead type object containing the current loaded details</returns>
        public BOTransStockHead ImportDetails(int intServerNumber, int TransTypeNumber, long TransHeadNumber)
        {
            try
            {
                //Create object instance instace and ignore master instance
                BOTransStockHead bo = AssignTransTypeObject(TransTypeNumber);
                bo.TransHeadNumber = TransHeadNumber;
                // The server number must be set before FindDetails so that SeekDetails sends the
                // query to the external database.
                bo.ServerNumber = intServerNumber;

                this.FindDetails(bo);

                return bo;
            }
            catch (Exception ex)
            {
                // The error source names the sales head class; search for that text when tracing
                // import errors from this class.
                this.objErr.SetError(-1, "DATransSalesHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to return a table containing the records specified in the search condition.
        /// All the fields and all the records will be returned
        /// </summary>
        /// <param name="boSearch">Search condition to be used</param>
        /// <returns>DataTable containing the row sets found</returns>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSQL = "";
            // Serial numbers start at 1 and follow the ORDER BY of the query, newest date first.
            int intSlNo = 1;
            DataTable tabSet = new DataTable();

            try
            {
                strSQL = this.CreateQueryDetails(boSearch);
                // The search always runs against the local database; ImportDetails is the variant
                // that honours ServerNumber.
                tabSet = BLDataAccess.ExecuteDataQuery(strSQL);

                // Select() takes a copy of the rows so each row's SlNumber can be set while going
                // through them; SlNumber is a column only because the query selects 0 AS SlNumber.
                tabSet.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });

                return tabSet;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : SearchDetails", ex.Message);

                // A null or empty query from CreateQueryDetails fails in the query call and ends
                // here, returning null.
                return null;
            }
        }

        /// <summary>
        /// Function to import the local or external database details
        /// </summary>
        /// <param name="boSearch">Business object instance containing the search queries</param>
        /// <returns>DataTable containing the dataset</returns>
        public DataTable ImportDetails(BOTransSearch boSearch)
        {
            string strSQL = "";
            int intServerNumber = 0;
            DataTable tabSet = new DataTable();

            try
            {
                strSQL = this.CreateQueryDetails(boSearch);
                // The same query text runs on local and external databases, so the external tables
                // must have the same names and columns.
                intServerNumber = boSearch.ServerNumber;

                //Check for global or external database setting.
                if (intServerNumber == 0)
                    tabSet = BLDataAccess.ExecuteDataQuery(strSQL);
                else
                    tabSet = new BLDataAccess().ExecuteExternalDataQuery(strSQL, boSearch.ServerNumber);

                // Unlike SearchDetails, the rows here keep SlNumber 0.
                return tabSet;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This functions browses the nect number before saving so that next number operations
        /// will be faster
        /// </summary>
        /// <param name="boMain">Current business object instance</param>
        /// <param name="blnNext">Indicates whether next or previou isntance is required</param>
        /// <returns>Returns the number of head number row to use them as pivot</returns>
        public long BrowseNextNumber(BOTransStockHead boMain, bool blnNext)
        {
            string strSQL = "";
            long lonNumber = 0;

            try
            {
                // Next means the smallest head number above the current one, previous the largest
                // below it; this follows head number order, not date order.
                if (blnNext)
                {
                    strSQL = "SELECT MIN(TransHeadNumber) AS NextTransHeadNumber ";
                    strSQL += "FROM " + boMain.TransactionTableName + " ";
                    // The location condition is added with no space before it; this depends on the
                    // closing parenthesis to keep the SQL readable.
                    strSQL += "WHERE (TransHeadNumber > " + boMain.TransHeadNumber + ")";

                    // Location 0 means no location filter, so every location's documents are
                    // browsed.
                    if (BOGlobal.LocationNumber != 0)
                        strSQL += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                else
                {
                    strSQL = "SELECT MAX(TransHeadNumber) AS NextTransHeadNumber ";
                    strSQL += "FROM " + boMain.TransactionTableName + " ";
                    strSQL += "WHERE (TransHeadNumber < " + boMain.TransHeadNumber + ")";

                    if (BOGlobal.LocationNumber != 0)
                        strSQL += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                // When there is no next or previous row the result is whatever the scalar call
                // gives for a null MAX or MIN.
                lonNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                return lonNumber;
            }
            catch (Exception)
            {
                // Any error returns 0, which callers cannot tell apart from a no-row result.
                return 0;
            }
        }

        /// <summary>
        /// Function to create an SQL query statement for searching details
        /// selected value in SELECT clause.
        /// </summary>
        /// <returns>SQL query string</returns>
        private string CreateQueryDetails(BOTransSearch boSearch)
        {
            string strSQL = "";
            string strFields = "";
            string strTableName = "";
            DataTable tabSet = new DataTable();

            try
            {
                //Get the table name
                strTableName = boSearch.TransactionTableName;

                //Check whether table name specified or not
                if (string.IsNullOrEmpty(strTableName))
                {
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }

                //Create the field setting
                strSQL = "SELECT 0 AS SlNumber, TransHeadNumber, MstrSeries.SeriesCode, TransactionNumber, " +
                                 "TransactionDate, CustomerName, TransactionRemarks, TransactionAmount ";

                // The left join keeps documents whose series has no row in MstrSeries; their
                // SeriesCode is null.
                strSQL += "FROM (" + strTableName + " LEFT OUTER JOIN " +
                          "MstrSeries ON " + strTableName + ".SeriesNumber = MstrSeries.SeriesNumber) ";

                //Filter by location when not importing
                if (boSearch.TransTypeImport == 0 && BOGlobal.LocationNumber != 0)
                    strFields += "(" + strTableName + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                //Goto specific record irrespective of the search conditions
                if (boSearch.TransKeyNumber != 0)
                {
                    //Create where condition string
                    if (!string.IsNullOrEmpty(strFields))
                        strFields += "AND ";

                    strFields += "(TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else
                {
                    //Date condition
                    if (boSearch.DateCondition)
                    {
                        //Create where condition string
                        if (!string.IsNullOrEmpty(strFields))
                            strFields += "AND ";

                        // Dates are written as dd/MMM/yyyy, for example 05/Mar/2024, inside the
                        // database's date delimiter, so the month is spelt out and day and month
                        // cannot be swapped.
                        strFields += "(TransactionDate BETWEEN " + BLDataAccess.DateChar + boSearch.StartDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar +
                                    " AND " + BLDataAccess.DateChar + boSearch.StopDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ")";
                    }

                    //Filter conditions
                    if (boSearch.FilterEnabled)
                    {
                        if (boSearch.SeriesNumber != 0)
                        {
                            if (!string.IsNullOrEmpty(strFields))
                                strFields += "AND ";

                            strFields += "(" + strTableName + ".SeriesNumber = " + boSearch.SeriesNumber + ") ";
                        }

                        if (!string.IsNullOrEmpty(boSearch.FilterLedger))
                        {
                            if (!string.IsNullOrEmpty(strFields))
                                strFields += "AND ";

                            strFields += "(CustomerName LIKE '%" + SqlText(boSearch.FilterLedger) + "%') ";
                        }

                        if (!string.IsNullOrEmpty(boSearch.FilterPhone))
                        {
                            if (!string.IsNullOrEmpty(strFields))
                                strFields += "AND ";

                            // One phone filter matches either the phone or the GST number column,
                            // so the head table must have both columns when this filter is used.
                            strFields += "((CustomerPhone LIKE '%" + SqlText(boSearch.FilterPhone) + "%') OR (GSTNumber LIKE '%" + SqlText(boSearch.FilterPhone) + "%')) ";
                        }

                        // Either amount being non zero turns on the range, so setting only the
                        // first amount, for example 100 and 0, gives BETWEEN 100 AND 0, which
                        // matches only when the first amount is not above the second.
                        if (boSearch.FilterAmount1 != 0 || boSearch.FilterAmount2 != 0)
                        {
                            if (!string.IsNullOrEmpty(strFields))
                                strFields += "AND ";

                            strFields += "(TransactionAmount BETWEEN " + boSearch.FilterAmount1 + " AND " + boSearch.FilterAmount2 + ") ";
                        }
                    }

                    //Check for excluding the imported rows
                    if (boSearch.ExcludeImported)
                    {
                        if (!string.IsNullOrEmpty(strFields))
                            strFields += "AND ";

                        // Only transfers out of the type being imported count, so a document
                        // carried into one type is hidden in later imports of that type.
                        strFields += "(TransHeadNumber NOT IN" +
                                      "(SELECT TransHeadNumberSource " +
                                      "FROM TransactionTransfer " +
                                      "WHERE (TransTypeNumberSource = " + boSearch.TransTypeImport + ")))";
                    }
                }

                // WHERE is only added when at least one condition was built, so an empty filter
                // lists the whole table.
                if (!string.IsNullOrEmpty(strFields))
                    strSQL += "WHERE ";

                // Ordering by head number second keeps documents dated the same day in a fixed
                // order, newest saved first.
                strSQL += strFields + "ORDER BY TransactionDate DESC, TransHeadNumber DESC;";

                return strSQL;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : CreateQueryDetails", ex.Message);

                return "";
            }
        }

        /// <summary>
        /// Function to delete the details in the local database
        /// </summary>
        /// <param name="boTrnMaster">Object instance containing the correct details to be deleted</param>
        /// <returns>True or false depending on execution status</returns>
        public bool DeleteDetails(BOTransMaster boTrnMaster)
        {
            string strSQL = "";
            bool blnDeleted = false;
            string strTableName = "";
            string strDetails = "";

            try
            {
                strTableName = boTrnMaster.TransactionTableName;
                strDetails = boTrnMaster.TransDetailsTableName;
                // The service table name is read but no service rows are deleted here.
                string strService = boTrnMaster.TransServiceTableName;

                //Check the Transaction table specification
                if (string.IsNullOrEmpty(strTableName))
                {
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }

                if (string.IsNullOrEmpty(strDetails))
                {
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Details Table not specified");
                    return false;
                }

                //Delete the stock changes
                {
                    //Formulate delete query
                    strSQL = "DELETE FROM TransItemStock " +
                             "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                    // The result of each early delete is overwritten by the next; only the detail
                    // and head deletes decide the return value.
                    blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);                    
                }

                //Delete from timely account voucher 

                strSQL = "DELETE FROM AccTransaction " +
                         "WHERE (TransTypeNumber = " + boTrnMaster.TransTypeNumber + ") AND (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);                    
                
                //Drop the details
                strSQL = "DELETE FROM " + strDetails + " WHERE (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                //Delete the head table row
                strSQL = "DELETE FROM " + strTableName + " WHERE (TransHeadNumber = " + boTrnMaster.TransHeadNumber + ")";
                // The head goes last and only after its details, so a failure leaves the head in
                // place with its error, and the document can be found and deleted again.
                blnDeleted = blnDeleted && BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                //Reset the transaction numbers
                this.ResetTransNumber(boTrnMaster);

                // True says the details and the head were deleted; the earlier deletes are not
                // part of the result.
                return blnDeleted;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : DeleteDetails", ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Validate the details before saving
        /// </summary>
        /// <returns>True if the details can be saved</returns>
        public bool SaveValidation(BOTransStockHead boTrans)
        {
            // Edits are always valid here; only new documents are checked.
            bool blnValid = true;
            DATransValidation dav = new DATransValidation();

            try
            {
                //case for new instances only
                if (!boTrans.EditMode)
                {
                    // A new document gets its transaction number at validation time, before the
                    // duplicate check, so the number the user typed is replaced.
                    boTrans.TransactionNumber = this.NextTransNumber(boTrans);
                    //Check for transaction number duplication
                    blnValid = dav.CheckNumberDuplication(boTrans);
                }

                return blnValid;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : SaveValidation", ex.Message);

                return false;
            }
        }
        #endregion

        #region Miscellaneous Functions
        /// <summary>
        /// Function that returns the account transaction values to view the
        /// details in the grid
        /// </summary>
        /// <returns>DataTable object containing the table sets for account transaction</returns>
        public DataTable AccountTransaction(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strTableName = "";
            DataTable tabSet = new DataTable();

            try
            {
                strTableName = boHeadBasic.TransactionTableName;

                //Check whether table name specified or not
                if (string.IsNullOrEmpty(strTableName))
                {
                    this.objErr.SetError(-1, "DATransStockHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }

                // CustomerName is returned empty so the grid gets the same columns as other
                // transaction types without a ledger name.
                strSQL = "SELECT TransHeadNumber, TransactionDate, '' AS CustomerName, TransactionAmount, AccountType, LedgerNumber, TransactionRemarks ";
                strSQL += "FROM " + strTableName + " " +
                          "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                tabSet = BLDataAccess.ExecuteDataQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                return tabSet;
            }
            catch (Exception ex)
            {
                // The error source here is a fixed name, not this class and method.
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Function to return the object depending on the transaction types number.
        /// As all classes are derived form the base class and here we are uisng polymorphism
        /// </summary>
        /// <param name="intTransTypeNumber">index number for the object creation</param>
        /// <returns>Object instance with the current transaction type</returns>
        public BOTransStockHead AssignTransTypeObject(int intTransTypeNumber)
        {
            try
            {
                // These type numbers are the stock document types this class handles; any other
                // number returns null, and callers that use the result straight away then throw.
                switch (intTransTypeNumber)
                {
                    //Inventory
                    case (int)eTransTypes.PhysicalStock:
                        return new BOTransPhysicalStockHead();
                    case (int)eTransTypes.StockAdjust:
                        return new BOTransStockAdjustHead();
                    case (int)eTransTypes.StockConvertion:
                    // Types 109, 110 and 111 all use the conversion object, which keeps its own
                    // type number.
                    case (int)eTransTypes.Production:
                    case (int)eTransTypes.Consumption:
                        return new BOTransStockConversion();
                    case (int)eTransTypes.DamageStock:
                        return new BOTransDamageStockHead();
                    
                    default: return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This shortucut fuction is mainly used for working with receipts and 
        /// payment transction module actions. The search conditions passed with BOTransSearch
        /// will be converted in an SQL query to get the head number as the first
        /// </summary>
        /// <param name="boSearch">Search condition</param>
        /// <returns>DataTable containing the fields sets</returns>
        public DataTable SearchTransaction(BOTransSearch boSearch)
        {
            string strSQL = "";
            DataTable tabSet = new DataTable();

            try
            {
                strSQL = "SELECT TransHeadNumber ";
                strSQL += "FROM " + boSearch.TransactionTableName + " AS TransTableName ";
                // Only the current financial year and the given series are searched; there is no
                // location filter.
                strSQL += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") AND (SeriesNumber = " + boSearch.SeriesNumber + ")";

                if (boSearch.DateCondition)
                    strSQL += "AND (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "') ";

                if (boSearch.NumberCondition)
                    strSQL += "AND (TransactionNumber BETWEEN " + boSearch.StartNumber + " AND " + boSearch.StopNumber + ") ";

                return BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : SearchTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This shortucut fuction is mainly used for working with receipts and payment
        /// transction module actions. The search conditions passed with BOTransSearch
        /// will be converted in an SQL query to get the TransHeadNumber as the first
        /// </summary>
        /// <param name="boSearch">Search condition</param>
        /// <returns>long containing the head number</returns>
        public long SearchTransHeadNumber(BOTransSearch boSearch)
        {
            string strSQL = "";
            long lonTransHeadNumber = 0;
            DataTable tabSet = new DataTable();

            try
            {
                strSQL = "SELECT TransHeadNumber ";
                strSQL += "FROM " + boSearch.TransactionTableName + " AS TransTableName ";
                strSQL += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                // No space follows this condition; the next line starts with AND, so the closing
                // parenthesis keeps them apart.
                strSQL += "AND (SeriesNumber = " + boSearch.SeriesNumber + ")";
                // StartNumber is used as the one transaction number to look for; StopNumber is not
                // used.
                strSQL += "AND (TransactionNumber = " + boSearch.StartNumber + ") ";

                //Execute query and get number.
                lonTransHeadNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                return lonTransHeadNumber;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "DATransStockHead : SearchTransHeadNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// This shortucut fuction is mainly used for working with receipts and payment
        /// transction module actions. The search conditions passed with BOTransSearch
        /// will be converted in an SQL query to get the TransHeadNumber as the first
        /// </summary>
        /// <param name="boSearch">Search condition</param>
        /// <returns>long containing the head number</returns>
        public long SearchPhoneTransHeadNumber(BOTransSearch boSearch)
        {
            string strSQL = "";
            long lonTransHeadNumber = 0;
            DataTable tabSet = new DataTable();

            try
            {
                // MAX picks the latest saved document for a matching phone, so several matches
                // give one head number.
                strSQL = "SELECT MAX(TransHeadNumber) AS TransHeadNumber ";
                strSQL += "FROM " + boSearch.TransactionTableName + " AS TransTableName ";
                strSQL += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                strSQL += "AND (CustomerPhone LIKE '%" + SqlText(boSearch.FilterPhone) + "%') ";

                //Execute query and get number.
                lonTransHeadNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                return lonTransHeadNumber;
            }
            catch (Exception ex)
            {
                // The error source names SearchTransHeadNumber, so errors from this phone search
                // look as if they came from the number search.
                this.objErr.SetError(-1, "DATransStockHead : SearchTransHeadNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Function to save the transaction transfer detils to the database
        /// for a highly effecient backup and foward tracing mechanism and deactivate the
        /// cutomized controls
        /// </summary>
        /// <returns>True or False depending on saving status</returns>
        public bool SaveTransactionTransfer(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool blnFlag = true;

            try
            {
                //Deletion check for edit mode only
                if (boHeadBasic.EditMode)
                {
                    strSQL = "DELETE FROM TransactionTransfer " +
                             "WHERE (((TransactionTransfer.TransTypeNumberDestination) = " + boHeadBasic.TransTypeNumber + ") " +
                             "AND ((TransactionTransfer.TransHeadNumberDestination) = " + boHeadBasic.TransHeadNumber + "))";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strSQL);
                    // SetError is called with code 1 even on success, copying whatever message the
                    // data access layer holds.
                    this.objErr.SetError(1, "SaveTransactionTransfer", BLDataAccess.objErr.ErrorMessage);                    
                }

                //Create the insert query if it is imported
                if (boHeadBasic.TransTypeImport != 0)
                {
                    strSQL = "INSERT INTO TransactionTransfer (TransTypeNumberSource, TransTypeNumberDestination, " +
                             "TransHeadNumberSource, TransHeadNumberDestination) " +
                             "VALUES (" + boHeadBasic.TransTypeImport + "," + boHeadBasic.TransTypeNumber + "," +
                             boHeadBasic.TransHeadImport + "," + boHeadBasic.TransHeadNumber + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strSQL);
                    this.objErr.SetError(1, "SaveTransactionTransfer", BLDataAccess.objErr.ErrorMessage);                    
                }

                // The result is the last statement run, so a failed delete followed by a good
                // insert still returns true.
                return blnFlag;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "SaveTransactionTransfer", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Function to check whther the transaction mentioned is imported or not
        /// </summary>
        /// <returns>True or False</returns>
        public bool CheckTransactionImported(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            // Starts true and is set false only when no transfer row is counted, so missing import
            // numbers return false.
            bool blnFlag = true;
            long lonRowCount = 0;

            try
            {
                // Both source type and source head must be set; otherwise no query runs and the
                // count stays 0.
                if (boHeadBasic.TransTypeImport != 0 && boHeadBasic.TransHeadImport != 0)
                {
                    strSQL = "SELECT COUNT(TransTypeNumberSource) AS ImportCount ";
                    strSQL += "FROM TransactionTransfer ";
                    strSQL += "WHERE (TransTypeNumberSource = " + boHeadBasic.TransTypeImport + ") ";
                    strSQL += "AND (TransHeadNumberSource = " + boHeadBasic.TransHeadImport + ")";
                    // The destination type is part of the check, so the same source may be
                    // imported once into each destination type.
                    strSQL += "AND (TransTypeNumberDestination = " + boHeadBasic.TransTypeNumber + ") ";

                    lonRowCount = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    objErr.SetError(1, "CheckTransactionImported",
                                    BLDataAccess.objErr.ErrorMessage);
                }

                if (lonRowCount == 0)
                    blnFlag = false;

                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTransactionImported", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Function to make a text value safe for use inside an SQL string literal
        /// </summary>
        /// <param name="value">Text value</param>
        /// <returns>Text with the single quotes doubled</returns>
        private static string SqlText(string value)
        {
            // Null becomes empty text, and each single quote is doubled so 'O'Brien' is written as
            // O''Brien inside the literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Function to turn a date text into an SQL date literal
        /// </summary>
        /// <param name="value">Date text, with or without the date delimiters</param>
        /// <returns>Date literal enclosed in the date delimiters</returns>
        private static string SqlDate(string value)
        {
            // DateChar is turned into text so the same code works whatever delimiter the database
            // uses, including an empty one.
            string delim = "" + BLDataAccess.DateChar;
            string text = (value ?? "").Trim();
            DateTime date;

            // A date that already carries the delimiters, such as one read back from the database,
            // is stripped before parsing so the delimiter is not added twice.
            if (delim.Length > 0 && text.Length >= 2 * delim.Length && text.StartsWith(delim) && text.EndsWith(delim))
                text = text.Substring(delim.Length, text.Length - 2 * delim.Length).Trim();

            // Parsing uses the current culture, so a text like 03/04/2024 is read as day first or
            // month first depending on the machine's settings.
            if (!DateTime.TryParse(text, out date))
                throw new FormatException("Invalid transaction date");

            // A date with no time part is written as dd/MMM/yyyy, for example 05/Mar/2024; a date
            // with a time adds HH:mm:ss in 24 hour form.
            string format = date.TimeOfDay == TimeSpan.Zero ? "dd/MMM/yyyy" : "dd/MMM/yyyy HH:mm:ss";
            return delim + date.ToString(format) + delim;
        }
        #endregion
    }
}
