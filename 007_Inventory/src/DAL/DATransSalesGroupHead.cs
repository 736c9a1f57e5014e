/*
 * Saves and reloads sales-group transaction heads by building SQL text and running it through
 * BLDataAccess; the head table for each record comes from TransactionTableName. SaveDetails is the
 * write entry point. After validation it inserts or updates the head row, then rewrites the
 * delivery row in TransSalesGroupDetails, the card or finance rows in TransCardPayment and the
 * transfer data. FindDetails reverses that path: SeekDetails reads the head row and the party
 * names, then SearchCardPayment and SearchSalesGroupDetails refill the same business object. Other
 * methods cancel a head or copy it into the trash tables, and list and update card reconciliation,
 * each catching its own errors and returning false or null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.BOL;
using TransTools.BLL;
using TransTools.DAL;
using DataAccess.BLL;
using Inventory.BOL;
using Inventory.DAL;
using System.Linq;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL
{
    /// <summary>
    /// NextKeyNumber, UpdateTransNumber, SaveValidation, SaveTransactionTransfer,
    /// AssignTransTypeObject and objErr are not declared here, so they come from
    /// DATransInventoryHead. Every method works on one head at a time, keyed by TransHeadNumber.
    /// </summary>
    public class DATransSalesGroupHead : DATransInventoryHead
    {
       /// <summary>
       /// Returns true only when validation passes, the head write succeeds and all three follow-up
       /// saves succeed. The follow-up saves all depend on boMain.TransHeadNumber, which
       /// InsertDetails assigns for new records. So the head must be written before them.
       /// </summary>
       public bool SaveDetails(BOTransSalesGroupHead boMain)
        {
            bool blnRecordSaved = false;

            try
            {
                // When SaveValidation rejects the object, nothing is written and the method
                // returns false.
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnRecordSaved = EditDetails(boMain);
                    }
                    else
                    {
                        blnRecordSaved = InsertDetails(boMain);
                    }
                    if (blnRecordSaved)
                    {
                        // SaveSalesGroupDetails and SaveCardPayment read EditMode, which this
                        // method never changes, so edited records lose their old delivery and
                        // payment rows before the new ones are inserted.
                        blnRecordSaved = SaveSalesGroupDetails(boMain);
                        // Each save call sits on the left of &&, so it runs even after an earlier
                        // step has failed, and the flag only collects the failure. Swapping the
                        // operands would skip the later saves as soon as one returns false.
                        blnRecordSaved = SaveCardPayment(boMain) && blnRecordSaved;
                        blnRecordSaved = SaveTransactionTransfer(boMain) && blnRecordSaved;
                    }
                }
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                // Any exception ends the save with false and the exception message in objErr.
                // Statements that already ran are not rolled back by this method.
                objErr.SetError(-1, "DATransSalesHead : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts a new head row into the table named by TransactionTableName and returns whether
        /// the statement succeeded. The new key is written onto boMain, so SaveDetails can pass the
        /// same object to the detail saves that follow.
        /// </summary>
        public bool InsertDetails(BOTransSalesGroupHead boMain)
        {
            string strCommand = "";
            bool blnRecordSaved = false;
            string strTransTableName = "";

            try
            {
                strTransTableName = boMain.TransactionTableName;
                // The key number is assigned before the table-name check, so boMain carries a new
                // TransHeadNumber even when the method then returns false for a missing table.
                boMain.TransHeadNumber = NextKeyNumber(boMain);
                if (string.IsNullOrEmpty(strTransTableName))
                {
                    objErr.SetError(-1, "DATransSalesHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }

                CultureInfo culture = new CultureInfo("en-IN");
                // The entry time comes from the local clock and uses the en-IN culture. It is
                // formatted as a two-digit day, an abbreviated month name, a four-digit year and
                // 24-hour time. It is wrapped in single quotes so it can go straight into the
                // VALUES list as a literal.
                boMain.EnteredDateTime = "'" + Convert.ToDateTime(System.DateTime.Now, culture).ToString("dd/MMM/yyyy HH:mm:ss") + "'";

                // The column list must match, one for one, the value order built in the lines that
                // follow. A new column needs its value added at the same position. LocationNumber
                // comes from BOGlobal rather than boMain, so a new head records the location of
                // the program that saves it.
                strCommand = "INSERT INTO " + strTransTableName + "(TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, AccountType, PriceTypeNumber, LedgerNumber, MemberNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber, LedgerNumberAgent, LedgerNumberSalesman, CostCentreNumber, StockPointNumber, IncentiveRate, IncentiveAmount, CommissionRate, CommissionAmount, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, AdvanceAmount, TenderCash, BalanceCash, CounterName, UserNumber, LocationNumber, AreaCodeNumber, TransactionTime, TransDescription, CustPostalCode, CustomerPost, CustomerEmail)";
                // TransactionDate and DocumentDate are joined in without quotes, so boMain must
                // already hold them as complete SQL literals. Text fields go through SqlText so
                // that apostrophes inside them do not end the string literal.
                strCommand += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.YearNumber + ", " + boMain.SeriesNumber + ", " + boMain.TransactionNumber + ", " + boMain.TransactionDate + ", '" + SqlText(boMain.CustomerName) + "', " + boMain.TransactionAmount + ", '" + SqlText(boMain.TransactionRemarks) + "', " + boMain.EnteredDateTime + ", '" + SqlText(boMain.DocumentNumber) + "', " + boMain.DocumentDate + ", "; 
                strCommand += boMain.AccountType + ", " + boMain.PriceTypeNumber + ", " + boMain.LedgerNumber + ", " + boMain.MemberNumber + ", '" + SqlText(boMain.CustomerAddress) + "', '";
                strCommand += SqlText(boMain.CustomerPlace) + "', '" + SqlText(boMain.CustomerPhone) + "', '" + SqlText(boMain.GSTNumber) + "', " + boMain.StateNumber + ", " + boMain.AgentNumber + ", " + boMain.SalesmanNumber + ", "; 
                strCommand += boMain.CostCentreNumber + ", " + boMain.StockPointNumber + ", " + boMain.IncentiveRate + ", " + boMain.IncentiveAmount + ", " + boMain.CommissionRate + ", " +boMain.CommissionAmount + ", ";
                strCommand += boMain.InvoiceExpense + ", " + boMain.OtherCharges + ", " + boMain.DiscountRate + ", " + boMain.DiscountAmount + ", " + boMain.SpecialDiscRate + ", " + boMain.SpecialDiscAmount + ", " + boMain.RoundOffAmount + ", " + boMain.AdvanceAmount + ", ";
                strCommand += boMain.TenderCash + ", " + boMain.BalanceCash + ", '";
                // CounterCreated and UserNumberCreated fill CounterName and UserNumber.
                // EditDetails never rewrites these columns, so they keep the values from the first
                // save.
                strCommand += SqlText(boMain.CounterCreated) + "', " + boMain.UserNumberCreated + ", " + BOGlobal.LocationNumber + ", " + boMain.AreaCodeNumber + ", '" + SqlText(boMain.TransactionTime) + "', '" + SqlText(boMain.TransDescription) + "', " + boMain.CustomerPINCode + ", '";
                strCommand += SqlText(boMain.CustomerPost) + "', '" + SqlText(boMain.CustomerEmail) + "')";
                 
                blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                // objErr is replaced with the data layer's error object after the statement, so
                // the caller sees the status of the last command that ran.
                objErr = BLDataAccess.objErr;

                if (blnRecordSaved)
                {
                    // UpdateTransNumber is not called when the insert fails.
                    UpdateTransNumber(boMain);
                }
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the head row matched by TransHeadNumber alone. YearNumber, SeriesNumber,
        /// TransactionNumber, EnrtyDateTime, CounterName, UserNumber and LocationNumber are not in
        /// the SET list. Numbering, entry time, creator and location therefore stay as first
        /// inserted.
        /// </summary>
        public bool EditDetails(BOTransSalesGroupHead boMain)
        {
            string strCommand ="";
            bool blnRecordSaved = false;
            string strTransTableName = "";

            try
            {
                strTransTableName = boMain.TransactionTableName;
                if (string.IsNullOrEmpty(strTransTableName))
                {
                    objErr.SetError(-1, "DATransSalesHead : SearchDetails", "Transaction Head Table not specified");
                    return false;
                }
                bool blnMDB = BLDataAccess.IsMDBEngine;

                // As in InsertDetails, the date fields are placed unquoted and must arrive as
                // complete SQL literals. Every text field is passed through SqlText.
                strCommand = "UPDATE "+strTransTableName+" SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + boMain.TransactionAmount + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', DocumentNumber = '" + SqlText(boMain.DocumentNumber) + "', DocumentDate = " + boMain.DocumentDate + ", AccountType = " + boMain.AccountType + ", PriceTypeNumber = " + boMain.PriceTypeNumber + ", LedgerNumber = " + boMain.LedgerNumber + ", LedgerNumberAgent = " + boMain.AgentNumber + ", LedgerNumberSalesman = " + boMain.SalesmanNumber; 
                strCommand +=", CostCentreNumber = " + boMain.CostCentreNumber + ", StockPointNumber = " + boMain.StockPointNumber + ", MemberNumber = " + boMain.MemberNumber + ", CustomerAddress = '" + SqlText(boMain.CustomerAddress) + "', CustomerPlace = '" + SqlText(boMain.CustomerPlace) + "', CustomerPhone = '" + SqlText(boMain.CustomerPhone) + "', GSTNumber = '" + SqlText(boMain.GSTNumber) + "', StateNumber = " + boMain.StateNumber + ", "; 
                strCommand +="IncentiveRate = " + boMain.IncentiveRate + ", IncentiveAmount = " + boMain.IncentiveAmount + ", CommissionRate = " + boMain.CommissionRate + ", CommissionAmount = "+ boMain.CommissionAmount; 
                strCommand +=", InvoiceExpense = " + boMain.InvoiceExpense + ", OtherCharges = " + boMain.OtherCharges + ", DiscountRate = " + boMain.DiscountRate + ", DiscountAmount = " + boMain.DiscountAmount + ", SpecialDiscRate = " + boMain.SpecialDiscRate + ", SpecialDiscAmount = " + boMain.SpecialDiscAmount + ", RoundOffAmount = " + boMain.RoundOffAmount + ", AdvanceAmount = " + boMain.AdvanceAmount+ ", TenderCash = " + boMain.TenderCash + ", BalanceCash = " + boMain.BalanceCash + ", AreaCodeNumber = " + boMain.AreaCodeNumber + ", TransactionTime = '"+SqlText(boMain.TransactionTime)+ "', TransDescription =  '" + SqlText(boMain.TransDescription) + "', CustPostalCode = " + boMain.CustomerPINCode + ", CustomerPost = '"+ SqlText(boMain.CustomerPost) + "', CustomerEmail = '"+SqlText(boMain.CustomerEmail)+"' ";
                strCommand +="WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = BLDataAccess.objErr;
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Keeps at most one TransSalesGroupDetails row per TransTypeNumber and TransHeadNumber. In
        /// edit mode the old row is deleted first. A new row is then inserted only when the object
        /// carries delivery text or a non-zero transport value, so a head whose delivery data has
        /// been cleared ends with no row at all.
        /// </summary>
        public bool SaveSalesGroupDetails(BOTransSalesGroupHead boMain)
        {
            string strCommand = "";
        string strHeadData;
        string strDetailData;
            bool blnRecordSaved = true;

            try
            {
                if (boMain.EditMode)
                {
                    //DELETE TransDetails
                    strCommand = "DELETE FROM TransSalesGroupDetails ";
                    strCommand +="WHERE (TransTypeNumber = " + boMain.TransTypeNumber + ") AND (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                    // The delete result seeds blnRecordSaved, and the insert result is later
                    // combined with it. A failed delete therefore makes the method return false
                    // even when the insert succeeds.
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                }

                // Ten text fields are joined into one string. C# concatenation treats null pieces
                // as empty, so strHeadData is empty only when every one of these fields is null or
                // empty.
                strHeadData = boMain.DeliveryName + boMain.DeliveryAddress + boMain.DeliveryPlace + boMain.DeliveryPost + boMain.DeliveryTerms;
                strHeadData += boMain.VehicleRegNumber + boMain.TransporterName + boMain.TransporterCode + boMain.TransportDocNumber + boMain.TransportDocDate;

                // SearchSalesGroupDetails fills TransportMode, VehicleTypeNumber and
                // DeliveryDistance from UnboxByte and UnboxInteger. The + operator therefore adds
                // them left to right as numbers, and the trailing empty string only turns the sum
                // into text. For example, 1 + 2 + 15 gives "18", a non-zero value that forces an
                // insert, while all three at zero give "0".
                strDetailData = (boMain.TransportMode+ boMain.VehicleTypeNumber + boMain.DeliveryDistance+"");
                // Either test alone is enough to write the row: any delivery or transport text, or
                // a non-zero sum of the three numeric fields.
                if (!string.IsNullOrEmpty(strHeadData) || BLCommon.UnboxInteger(strDetailData) != 0)
                {
                    //INSERT TransDetails
                    strCommand = "INSERT INTO TransSalesGroupDetails (TransTypeNumber, TransHeadNumber, DeliveryName, DeliveryAddress, DeliveryPlace, DeliveryPost, DeliveryPINCode, DeliveryTerms, TransportMode, VehicleTypeNumber, VehicleRegNumber, DeliveryDistance, TransporterName, TransporterCode, TransportDocNumber, TransportDocDate) "; 
                    strCommand +="VALUES (" + boMain.TransTypeNumber + ", " + boMain.TransHeadNumber + ", '" + SqlText(boMain.DeliveryName) + "', '" + SqlText(boMain.DeliveryAddress) + "', '" + SqlText(boMain.DeliveryPlace) + "', '" + SqlText(boMain.DeliveryPost) ; 
                    strCommand +="', " + boMain.DeliveryPINCode + ", '" + SqlText(boMain.DeliveryTerms) + "', " + boMain.TransportMode + ", " + boMain.VehicleTypeNumber + ", '" + SqlText(boMain.VehicleRegNumber) +"', "+ boMain.DeliveryDistance + ", '" + SqlText(boMain.TransporterName) ; 
                    strCommand +="', '" + SqlText(boMain.TransporterCode) + "', '" + SqlText(boMain.TransportDocNumber) + "', '" + SqlText(boMain.TransportDocDate) +"')"; 
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand) && blnRecordSaved;
                    objErr = BLDataAccess.objErr;
                }
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : SaveSalesGroupDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the business object for the given transaction type through AssignTransTypeObject
        /// and loads it. If that object is not a BOTransSalesGroupHead, the cast throws and the
        /// method returns null. The object is returned whether or not the record exists. The bool
        /// overload sets EditMode to true only when it finds the row.
        /// </summary>
        public BOTransSalesGroupHead FindDetails(int TransTypeNumber, long TransHeadNumber)
        {
            try
            {
                BOTransSalesGroupHead boMain = (BOTransSalesGroupHead)AssignTransTypeObject(TransTypeNumber);
                boMain.TransHeadNumber =TransHeadNumber;
                FindDetails(boMain);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Works like the lookup overload but also sets ServerNumber. A non-zero ServerNumber makes
        /// SeekDetails read the head row through ExecuteExternalDataQuery on that server instead of
        /// the local connection.
        /// </summary>
        public BOTransSalesGroupHead ImportDetails(int intServerNumber, int TransTypeNumber, long TransHeadNumber)
        {
            try
            {
                BOTransSalesGroupHead boMain = (BOTransSalesGroupHead)AssignTransTypeObject(TransTypeNumber);
                boMain.TransHeadNumber = TransHeadNumber;
                boMain.ServerNumber = intServerNumber;
                FindDetails(boMain);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the first head row into boMain and marks the object as existing by setting
        /// EditMode, which later makes SaveDetails update instead of insert. If SeekDetails returns
        /// null after an error, reading Rows throws, and the catch records a FindDetails error and
        /// returns false.
        /// </summary>
        public bool FindDetails(BOTransSalesGroupHead boMain)
        {
            bool blnRecordFound = false;
            DataTable dtbHead = new DataTable();

            try
            {
                dtbHead = SeekDetails(boMain);
                if (dtbHead.Rows.Count != 0)
                {
                    blnRecordFound = true;
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(dtbHead.Rows[0]["TransHeadNumber"]);
                    boMain.YearNumber = BLCommon.UnboxShortInt(dtbHead.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxShortInt(dtbHead.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["TransactionNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(dtbHead.Rows[0]["TransactionDate"], 250);
                    boMain.CustomerName = BLCommon.UnboxString(dtbHead.Rows[0]["CustomerName"], 250);
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(dtbHead.Rows[0]["TransactionRemarks"], 250);
                    boMain.TransDescription = BLCommon.UnboxString(dtbHead.Rows[0]["TransDescription"], 250);
                    boMain.DocumentNumber = BLCommon.UnboxString(dtbHead.Rows[0]["DocumentNumber"], 250);
                    boMain.DocumentDate = BLCommon.UnboxString(dtbHead.Rows[0]["DocumentDate"], 250);
                    boMain.AccountType = BLCommon.UnboxByte(dtbHead.Rows[0]["AccountType"]);
                    boMain.PriceTypeNumber = BLCommon.UnboxShortInt(dtbHead.Rows[0]["PriceTypeNumber"]);
                    boMain.LedgerNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumber"]);
                    // LedgerCode, LedgerName and the other name and code columns are empty
                    // placeholders in SeekDetails' query. They are filled only by its master
                    // lookups, so they stay empty when the referenced master row is missing or its
                    // number is zero.
                    boMain.LedgerCode = BLCommon.UnboxString(dtbHead.Rows[0]["LedgerCode"], 250);
                    boMain.LedgerName = BLCommon.UnboxString(dtbHead.Rows[0]["LedgerName"], 250);

                    boMain.MemberNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["MemberNumber"]);
                    boMain.MemberCode = BLCommon.UnboxString(dtbHead.Rows[0]["MemberCode"],250);
                    boMain.MemberName = BLCommon.UnboxString(dtbHead.Rows[0]["MemberName"], 250);
                    boMain.CustomerAddress = BLCommon.UnboxString(dtbHead.Rows[0]["CustomerAddress"],250);
                    boMain.CustomerPlace = BLCommon.UnboxString(dtbHead.Rows[0]["CustomerPlace"],250);
                    boMain.CustomerPhone = BLCommon.UnboxString(dtbHead.Rows[0]["CustomerPhone"],250);

                    boMain.GSTNumber = BLCommon.UnboxString(dtbHead.Rows[0]["GSTNumber"], 250);
                    boMain.StateNumber = BLCommon.UnboxShortInt(dtbHead.Rows[0]["StateNumber"]);
                    boMain.AgentNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumberAgent"]);
                    boMain.AgentName = BLCommon.UnboxString(dtbHead.Rows[0]["AgentName"], 250);
                    boMain.AgentCode = BLCommon.UnboxString(dtbHead.Rows[0]["AgentCode"], 250);
                    boMain.SalesmanNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumberSalesman"]);
                    boMain.SalesmanName = BLCommon.UnboxString(dtbHead.Rows[0]["SalesmanName"], 250);
                    boMain.SalesmanCode = BLCommon.UnboxString(dtbHead.Rows[0]["SalesmanCode"], 250);
                    boMain.CostCentreNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["CostCentreNumber"]);
                    boMain.StockPointNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["StockPointNumber"]);
                    
                    boMain.IncentiveRate = BLCommon.UnboxDouble(dtbHead.Rows[0]["IncentiveRate"]);
                    boMain.IncentiveAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["IncentiveAmount"]);
                    boMain.CommissionRate = BLCommon.UnboxDouble(dtbHead.Rows[0]["CommissionRate"]);
                    boMain.CommissionAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["CommissionAmount"]);
                    boMain.InvoiceExpense = BLCommon.UnboxDouble(dtbHead.Rows[0]["InvoiceExpense"]);
                    boMain.OtherCharges = BLCommon.UnboxDouble(dtbHead.Rows[0]["OtherCharges"]);
                    boMain.DiscountRate = BLCommon.UnboxDouble(dtbHead.Rows[0]["DiscountRate"]);
                    boMain.DiscountAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["DiscountAmount"]);
                    boMain.SpecialDiscRate = BLCommon.UnboxDouble(dtbHead.Rows[0]["SpecialDiscRate"]);
                    boMain.SpecialDiscAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["SpecialDiscAmount"]);
                    boMain.RoundOffAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["RoundOffAmount"]);
                    boMain.AdvanceAmount = BLCommon.UnboxDouble(dtbHead.Rows[0]["AdvanceAmount"]);
                    boMain.TenderCash = BLCommon.UnboxDouble(dtbHead.Rows[0]["TenderCash"]);
                    boMain.BalanceCash = BLCommon.UnboxDouble(dtbHead.Rows[0]["BalanceCash"]);
                    // CounterName and UserNumber are read back into the Created properties,
                    // matching how InsertDetails writes them.
                    boMain.CounterCreated = BLCommon.UnboxString(dtbHead.Rows[0]["CounterName"], 250);
                    boMain.UserNumberCreated = BLCommon.UnboxShortInt(dtbHead.Rows[0]["UserNumber"]);
                    boMain.UserNameCreated = BLCommon.UnboxString(dtbHead.Rows[0]["UserName"], 250);
                    boMain.AreaCodeNumber = BLCommon.UnboxInteger(dtbHead.Rows[0]["AreaCodeNumber"]);
                    boMain.TransactionTime = BLCommon.UnboxString(dtbHead.Rows[0]["TransactionTime"], 250);
                    // The database returns the entry time as a stored value, so the single quotes
                    // that InsertDetails wrapped around it for the SQL literal are not part of
                    // what is read back.
                    boMain.EnteredDateTime = BLCommon.UnboxString(dtbHead.Rows[0]["EnrtyDateTime"], 250);

                    boMain.CustomerPINCode = BLCommon.UnboxInteger(dtbHead.Rows[0]["CustPostalCode"]);
                    boMain.CustomerPost = BLCommon.UnboxString(dtbHead.Rows[0]["CustomerPost"], 250);
                    boMain.CustomerEmail = BLCommon.UnboxString(dtbHead.Rows[0]["CustomerEmail"], 250);
                    // The card and delivery reads run last. SearchCardPayment branches on
                    // AccountType, and both queries filter on TransHeadNumber and TransTypeNumber,
                    // so those values must already be on boMain.
                    SearchCardPayment(boMain);
                    SearchSalesGroupDetails(boMain);
                }
                return blnRecordFound;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a table holding the head row, an empty table when no row matches, or null on
        /// error. The result includes placeholder columns that are then filled from the ledger and
        /// member masters. The head query goes to a remote server when ServerNumber is non-zero,
        /// while the lookups below always use ExecuteDataQuery.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strCommand="";
            string strTransTableName = "";
            DataTable dtbHead = new DataTable();
            DataTable dtbParty = new DataTable();

            try
            {
                // The table name is read from the BOTransBasic parameter, so any head type that
                // sets TransactionTableName can be read by this method.
                strTransTableName = boHeadBasic.TransactionTableName;
                if (string.IsNullOrEmpty(strTransTableName))
                {
                    objErr.SetError(-1, "DATransSalesHead : SearchDetails", "Transaction Head Table not specified");
                    return null;
                }

                strCommand = "SELECT " + strTransTableName + ".TransHeadNumber, " + strTransTableName + ".YearNumber, " + strTransTableName + ".SeriesNumber, ";
                strCommand += strTransTableName + ".TransactionNumber, " + strTransTableName + ".TransactionDate, " + strTransTableName + ".CustomerName, ";
                strCommand += strTransTableName + ".TransactionAmount, " + strTransTableName + ".TransactionRemarks, " + strTransTableName + ".EnrtyDateTime, ";
                // Each column selected as '' becomes a writable string column in the result.
                // Without these columns, the assignments further down and the reads in FindDetails
                // would fail on unknown column names.
                strCommand += strTransTableName + ".DocumentNumber, " + strTransTableName + ".DocumentDate,'' AS DeliveryAddress, '' AS DeliveryPlace, '' AS DeliveryTerms, ";
                strCommand += strTransTableName + ".AccountType, " + strTransTableName + ".PriceTypeNumber, ";
                strCommand += strTransTableName + ".LedgerNumber, '' AS LedgerCode, '' AS LedgerName, ";
                strCommand += strTransTableName + ".MemberNumber, '' AS MemberCode, '' AS MemberName, ";
                strCommand += strTransTableName + ".CustomerAddress, " + strTransTableName + ".CustomerPlace, " + strTransTableName + ".CustomerPhone, ";
                strCommand += strTransTableName + ".GSTNumber, " + strTransTableName + ".StateNumber, " + strTransTableName + ".LedgerNumberAgent, '' AS AgentName, '' AS AgentCode, ";
                strCommand += strTransTableName + ".LedgerNumberSalesman, '' AS SalesmanName, '' AS SalesmanCode, " + strTransTableName + ".CostCentreNumber, " + strTransTableName + ".StockPointNumber, '' AS VehicleNumber, '' AS TransportMode, ";
                strCommand += strTransTableName + ".IncentiveRate, " + strTransTableName + ".IncentiveAmount, " + strTransTableName + ".CommissionRate, ";
                strCommand += strTransTableName + ".CommissionAmount, " + strTransTableName + ".InvoiceExpense, " + strTransTableName + ".OtherCharges, ";
                strCommand += strTransTableName + ".DiscountRate, " + strTransTableName + ".DiscountAmount, " + strTransTableName + ".SpecialDiscRate, " + strTransTableName + ".SpecialDiscAmount, ";
                strCommand += strTransTableName + ".RoundOffAmount, " + strTransTableName + ".AdvanceAmount, " + strTransTableName + ".TenderCash, " + strTransTableName + ".BalanceCash, ";
                strCommand += strTransTableName + ".CounterName, " + strTransTableName + ".UserNumber, MstrUsers.UserName, " + strTransTableName + ".AreaCodeNumber, '' AS AreaCodeName, " + strTransTableName + ".TransactionTime, " + strTransTableName + ".TransDescription, " + strTransTableName + ".CustPostalCode, " + strTransTableName + ".CustomerPost, " + strTransTableName + ".CustomerEmail, '' AS DeliveryName, '' AS DeliveryPost, '' AS DeliveryPINCode, '' AS DeliveryDistance ";
                // The LEFT OUTER JOIN keeps the head row even when its UserNumber has no MstrUsers
                // entry; UserName is then DBNull.
                strCommand += "FROM " + strTransTableName + " LEFT OUTER JOIN MstrUsers ON " + strTransTableName + ".UserNumber = MstrUsers.UserNumber ";
                strCommand += "WHERE (" + strTransTableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                // ServerNumber 0 means the local database, and any other value selects the
                // external server passed to ExecuteExternalDataQuery.
                if (boHeadBasic.ServerNumber == 0)
                {
                    dtbHead = BLDataAccess.ExecuteDataQuery(strCommand);
                }
                else
                {
                    BLDataAccess boDataAccess = new BLDataAccess();
                    dtbHead = boDataAccess.ExecuteExternalDataQuery(strCommand, boHeadBasic.ServerNumber);
                }

                if (dtbHead.Rows.Count > 0)
                {
                    // A ledger number of zero or below means the head has no party ledger. The
                    // lookup is then skipped, and LedgerCode and LedgerName stay empty.
                    if (BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumber"]) > 0)
                    {
                        strCommand = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, MstrLedgerDetails.AreaCodeNumber ";
                        strCommand +="FROM MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                        strCommand += "WHERE (MstrLedger.LedgerNumber = " + BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumber"]) + ")";
                        dtbParty = BLDataAccess.ExecuteDataQuery(strCommand);
                        if (dtbParty.Rows.Count != 0)
                        {
                            dtbHead.Rows[0]["LedgerCode"] = BLCommon.UnboxString(dtbParty.Rows[0]["LedgerCode"], 250);
                            dtbHead.Rows[0]["LedgerName"] = BLCommon.UnboxString(dtbParty.Rows[0]["LedgerName"], 250);
                            // The party's area code replaces the stored head value only when it is
                            // non-zero, so a ledger without an area keeps the head's own area.
                            if (BLCommon.UnboxInteger(dtbParty.Rows[0]["AreaCodeNumber"]) != 0)
                            {
                                dtbHead.Rows[0]["AreaCodeNumber"] = BLCommon.UnboxInteger(dtbParty.Rows[0]["AreaCodeNumber"]);
                            }
                        }
                    }

                    if (BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumberSalesman"]) > 0)
                    {
                        strCommand = "SELECT LedgerNumber, LedgerName, LedgerCode ";
                        strCommand +="FROM MstrLedger ";
                        strCommand += "WHERE (LedgerNumber = " + BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumberSalesman"]) + ")";
                        dtbParty = BLDataAccess.ExecuteDataQuery(strCommand);
                        if (dtbParty.Rows.Count != 0)
                        {
                            dtbHead.Rows[0]["SalesmanName"] = BLCommon.UnboxString(dtbParty.Rows[0]["LedgerName"], 250);
                            dtbHead.Rows[0]["SalesmanCode"] = BLCommon.UnboxString(dtbParty.Rows[0]["LedgerCode"], 250);
                        }
                    }

                    if (BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumberAgent"]) > 0)
                    {
                        strCommand = "SELECT LedgerNumber, LedgerName, LedgerCode ";
                        strCommand += "FROM MstrLedger ";
                        strCommand += "WHERE (LedgerNumber = " + BLCommon.UnboxInteger(dtbHead.Rows[0]["LedgerNumberAgent"]) + ")";
                        dtbParty = BLDataAccess.ExecuteDataQuery(strCommand);
                        if (dtbParty.Rows.Count != 0)
                        {
                            dtbHead.Rows[0]["AgentName"] = BLCommon.UnboxString(dtbParty.Rows[0]["LedgerName"], 250);
                            dtbHead.Rows[0]["AgentCode"] = BLCommon.UnboxString(dtbParty.Rows[0]["LedgerCode"], 250);
                        }
                    }

                    // The member lookup runs after the ledger lookup, so a non-zero member area
                    // code wins. For example, a head stored with area 3, a ledger with area 5 and
                    // a member with area 7 ends with 7. With the member's area at 0 it ends with
                    // 5, and with both at 0 it keeps 3.
                    if (BLCommon.UnboxInteger(dtbHead.Rows[0]["MemberNumber"]) > 0)
                    {
                        strCommand = "SELECT MstrMember.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrMember.AreaCodeNumber ";
                        strCommand += "FROM MstrMember ";
                        strCommand += "WHERE (MstrMember.MemberNumber = " + BLCommon.UnboxInteger(dtbHead.Rows[0]["MemberNumber"]) + ")";
                        dtbParty = BLDataAccess.ExecuteDataQuery(strCommand);
                        if (dtbParty.Rows.Count != 0)
                        {
                            dtbHead.Rows[0]["MemberCode"] = BLCommon.UnboxString(dtbParty.Rows[0]["MemberCode"], 250);
                            dtbHead.Rows[0]["MemberName"] = BLCommon.UnboxString(dtbParty.Rows[0]["MemberName"], 250);
                            if (BLCommon.UnboxInteger(dtbParty.Rows[0]["AreaCodeNumber"]) != 0)
                            {
                                dtbHead.Rows[0]["AreaCodeNumber"] = BLCommon.UnboxInteger(dtbParty.Rows[0]["AreaCodeNumber"]);
                            }
                        }
                    }
                }
                return dtbHead;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Voids a head without deleting its row. The head's money columns are set to zero, the
        /// linked card payments, account postings and item expenses are deleted, and a trash record
        /// of the cancelled head is saved. The trash object is filled from boMain before the
        /// update, so it keeps the original amount, numbering and date.
        /// </summary>
        public bool CancelDetails(BOTransSalesGroupHead boMain)
        {
            string strCommand = "";
            bool blnRecordSaved = false;
            string strTransTableName = "";
            BOTransactionTrash boTrash = new BOTransactionTrash ();
            BLTransactionTrash mthTrash = new BLTransactionTrash();

            try
            {
                // TrashTypeNumber is fixed at 1 on this path, while TrashTransaction receives its
                // trash type from the caller.
                boTrash.TrashTypeNumber = (byte) 1;
                boTrash.TransTypeNumber = boMain.TransTypeNumber;
                boTrash.TransHeadNumber = boMain.TransHeadNumber;
                boTrash.YearNumber = boMain.YearNumber;
                boTrash.SeriesNumber = boMain.SeriesNumber;
                boTrash.TransactionNumber = boMain.TransactionNumber;
                boTrash.TransactionDate = boMain.TransactionDate;
                boTrash.TransactionAmount = boMain.TransactionAmount;
                
                strTransTableName = boMain.TransactionTableName;
                if (string.IsNullOrEmpty(strTransTableName))
                {
                    objErr.SetError(-1, "DATransSalesHead : CancelDetails", "Transaction Head Table not specified");
                    return false;
                }

                // Only the listed money columns are zeroed. The row, its numbering and its
                // customer fields remain, so the transaction number stays occupied by the
                // cancelled head.
                strCommand = "UPDATE " + strTransTableName + " SET TransactionAmount = 0, IncentiveRate = 0, IncentiveAmount = 0, CommissionRate = 0, CommissionAmount = 0, ";
                strCommand += "InvoiceExpense = 0, OtherCharges = 0, DiscountRate = 0, DiscountAmount = 0, SpecialDiscRate = 0, SpecialDiscAmount = 0, ";
                strCommand += "RoundOffAmount = 0, TenderCash = 0, BalanceCash = 0 ";
                strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = BLDataAccess.objErr;
                // The three deletes and the trash save run only after the head update succeeds.
                // The value returned is the result of the trash save.
                if (blnRecordSaved)
                {
                    strCommand = "DELETE FROM TransCardPayment ";
                    strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";

                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                    objErr = BLDataAccess.objErr;

                    strCommand = "DELETE FROM AccTransaction ";
                    strCommand += "WHERE ((TransHeadNumber = " + boMain.TransHeadNumber + ") AND (TransTypeNumber = " + boMain.TransTypeNumber + "))";
                    
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                    objErr = BLDataAccess.objErr;

                    strCommand = "DELETE FROM TransItemExpense ";
                    strCommand += "WHERE ((TransHeadNumber = " + boMain.TransHeadNumber + ") AND (TransTypeNumber = " + boMain.TransTypeNumber + ")) ";
                    
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                    // DATransactionTrash saves the trash record built at the start of the method,
                    // and its error object replaces objErr.
                    blnRecordSaved = new DATransactionTrash().SaveDetails(boTrash);
                    objErr = DATransactionTrash.objErr;
                }
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : CancelDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the TransCardPayment rows for this head. In edit mode the old rows are removed
        /// first, then one of three row layouts is inserted depending on the settings and
        /// AccountType. Other account types insert nothing, so an edited sale that is no longer
        /// card or finance ends with no payment rows.
        /// </summary>
        public bool SaveCardPayment(BOTransSalesGroupHead boMain)
        {
            string strCommand = "";
            bool blnRecordSaved = true;
            string strDate = "";
            bool blnMultiple = false;

            try
            {

                if (boMain.EditMode)
                {
                    strCommand = "DELETE FROM TransCardPayment ";
                    strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";

                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                }

                // Several rows are written only when BOGeneralOption.EnableMultiplePayment is on
                // and either a cash sale is paid by card, or a delivery sale or delivery-school
                // sale is paid by card with a non-zero AdvanceAmount. In every other case the
                // single-row branches below apply.
                if (BOGeneralOption.EnableMultiplePayment)
                {
                    if (boMain.TransTypeNumber == (int)TypeTransaction.CashSales && boMain.AccountType == (int)eAccTypeMain.Card)
                    {
                        blnMultiple = true;
                    }
                    else if (boMain.TransTypeNumber == (int)TypeTransaction.DeliverySales || boMain.TransTypeNumber == (int)TypeTransaction.DeliverySchool)
                    {
                        if (boMain.AccountType == (int)eAccTypeMain.Card && boMain.AdvanceAmount != 0)
                        {
                            blnMultiple = true;
                        }
                    }
                }

                if (blnMultiple)
                {
                    strDate = BLCommon.UnboxDateString(boMain.CashTender.ReconcileDate);
                    // Each PayMultiple entry becomes one row, with TransSerialNumber counting from
                    // 1; three entries give serials 1, 2 and 3. All rows share the single
                    // ReconcileDate held on CashTender. An empty list inserts nothing and returns
                    // the delete result.
                    for (int lngIndex = 0; lngIndex <= boMain.CashTender.PayMultiple.Count - 1; lngIndex++)
                    {
                        strCommand = "INSERT INTO TransCardPayment ";
                        strCommand += "(TransHeadNumber, TransTypeNumber, TransSerialNumber, CreditCardNumber, PaymentReference, ReconcileDate, TransactionAmount, RoundOffAmount)";
                        // strDate is placed unquoted, so the value from UnboxDateString must
                        // already be a complete SQL literal. Text passes through SqlText.
                        strCommand += "VALUES (" + boMain.TransHeadNumber + "," + boMain.TransTypeNumber + "," + (lngIndex + 1) + "," + boMain.CashTender.PayMultiple[lngIndex].CreditCardNumber + ",'" + SqlText(boMain.CashTender.PayMultiple[lngIndex].PaymentReference) + "'," + strDate + "," + boMain.CashTender.PayMultiple[lngIndex].PaymentAmount + "," + boMain.CashTender.PayMultiple[lngIndex].RoundOffAmount + ")";
                        // The execution call is on the left of &&, so every entry is attempted
                        // even after an earlier insert fails.
                        blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand) && blnRecordSaved;
                    }
                }
                else if (boMain.AccountType == (int)eAccTypeMain.Finance)
                {
                    // A finance sale stores one row with serial 1. It uses the transaction date as
                    // ReconcileDate and stores the full TransactionAmount together with the
                    // installment amount from FinPayment.
                    strDate = BLCommon.UnboxDateString(boMain.TransactionDate);
                    strCommand = "INSERT INTO TransCardPayment ";
                    strCommand += "(TransHeadNumber, TransTypeNumber, TransSerialNumber, CreditCardNumber, PaymentReference, ReconcileDate, TransactionAmount, InstallmentAmount)";
                    strCommand += "VALUES (" + boMain.TransHeadNumber + "," + boMain.TransTypeNumber + ",1," + boMain.FinPayment.CreditCardNumber + ",'" + SqlText(boMain.FinPayment.PaymentReference) + "'," + strDate + "," + boMain.TransactionAmount + "," + boMain.FinPayment.InstallmentAmount + ")";
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand) && blnRecordSaved;

                }
                else if (boMain.AccountType == (int)eAccTypeMain.Card)
                {
                    // A single card payment stores one row with serial 1, the whole
                    // TransactionAmount, and the round-off and reconcile date taken from
                    // CashTender.
                    strDate = BLCommon.UnboxDateString(boMain.CashTender.ReconcileDate);
                    strCommand = "INSERT INTO TransCardPayment ";
                    strCommand += "(TransHeadNumber, TransTypeNumber, TransSerialNumber, CreditCardNumber, PaymentReference, ReconcileDate, TransactionAmount, RoundOffAmount)";
                    strCommand += "VALUES (" + boMain.TransHeadNumber + "," + boMain.TransTypeNumber + ",1," + boMain.CashTender.CreditCardNumber + ",'" + SqlText(boMain.CashTender.PaymentReference) + "'," + strDate + "," + boMain.TransactionAmount + "," + boMain.CashTender.RoundOffAmount + ")";
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand) && blnRecordSaved;
                    
                }
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Refills payment fields from the first TransCardPayment row of the head. CashTender is
        /// cleared before the query, so a non-card sale does not keep card data from an earlier
        /// record. Only row 0 is read, even when several rows were saved.
        /// </summary>
        public void SearchCardPayment(BOTransSalesGroupHead boMain)
        {
            string strCommand = "";
            DataTable dtbCardPayment = new DataTable();

            try
            {
                boMain.CashTender.Clear();
                if ((boMain.AccountType == (int)eAccTypeMain.Card) || (boMain.AccountType == (int)eAccTypeMain.Finance))
                {

                    strCommand = "SELECT CreditCardNumber, PaymentReference, ReconcileDate, InstallmentAmount ";
                    strCommand += "FROM TransCardPayment ";
                    strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";

                    dtbCardPayment = BLDataAccess.ExecuteDataQuery(strCommand);

                    if (dtbCardPayment.Rows.Count != 0)
                    {
                        // The same query serves both account types. The branch decides whether row
                        // 0 goes to CashTender or to FinPayment, and InstallmentAmount is used
                        // only for finance.
                        if (boMain.AccountType == (int)eAccTypeMain.Card)
                        {
                            boMain.CashTender.CreditCardNumber = BLCommon.UnboxInteger(dtbCardPayment.Rows[0]["CreditCardNumber"]);
                            boMain.CashTender.PaymentReference = BLCommon.UnboxString(dtbCardPayment.Rows[0]["PaymentReference"], 250);
                            boMain.CashTender.ReconcileDate = BLCommon.UnboxString(dtbCardPayment.Rows[0]["ReconcileDate"], 250);
                        }
                        else if (boMain.AccountType == (int)eAccTypeMain.Finance)
                        {
                            boMain.FinPayment.CreditCardNumber = BLCommon.UnboxInteger(dtbCardPayment.Rows[0]["CreditCardNumber"]);
                            boMain.FinPayment.PaymentReference = BLCommon.UnboxString(dtbCardPayment.Rows[0]["PaymentReference"], 250);
                            boMain.FinPayment.InstallmentAmount = BLCommon.UnboxDouble(dtbCardPayment.Rows[0]["InstallmentAmount"]);

                        }
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// ClearDelivery runs before the query, so a head without a delivery row ends with empty
        /// delivery fields rather than values left from an earlier record. Any exception is
        /// ignored, which can leave the fields cleared or only partly filled.
        /// </summary>
        public void SearchSalesGroupDetails(BOTransSalesGroupHead boMain)
        {
            string strCommand = "";
            DataTable dtbSalesGroup = new DataTable();

            try
            {
                boMain.ClearDelivery();
               
                strCommand = "SELECT TransTypeNumber, TransHeadNumber, DeliveryName, DeliveryAddress, DeliveryPlace, DeliveryPost, DeliveryPINCode, DeliveryTerms, TransportMode, VehicleTypeNumber, VehicleRegNumber, DeliveryDistance, TransporterName, TransporterCode, TransportDocNumber, TransportDocDate ";
                strCommand += "FROM TransSalesGroupDetails ";
                strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";

                dtbSalesGroup = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtbSalesGroup.Rows.Count != 0)
                {

                    boMain.DeliveryName = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["DeliveryName"], 250);
                    boMain.DeliveryAddress = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["DeliveryAddress"], 250);
                    boMain.DeliveryPlace = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["DeliveryPlace"], 250);
                    boMain.DeliveryPost = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["DeliveryPost"], 250);
                    boMain.DeliveryPINCode = BLCommon.UnboxInteger(dtbSalesGroup.Rows[0]["DeliveryPINCode"]);
                    boMain.DeliveryDistance = BLCommon.UnboxInteger(dtbSalesGroup.Rows[0]["DeliveryDistance"]);
                    boMain.DeliveryTerms = BLCommon.UnboxString (dtbSalesGroup.Rows[0]["DeliveryTerms"],250);
                    boMain.VehicleRegNumber = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["VehicleRegNumber"], 250);
                    boMain.VehicleTypeNumber = BLCommon.UnboxByte(dtbSalesGroup.Rows[0]["VehicleTypeNumber"]);
                    boMain.TransportMode = BLCommon.UnboxByte(dtbSalesGroup.Rows[0]["TransportMode"]);
                    boMain.TransporterName = BLCommon.UnboxString (dtbSalesGroup.Rows[0]["TransporterName"],250);
                    boMain.TransporterCode = BLCommon.UnboxString (dtbSalesGroup.Rows[0]["TransporterCode"],250);
                    boMain.TransportDocNumber = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["TransportDocNumber"], 250);
                    boMain.TransportDocDate = BLCommon.UnboxString(dtbSalesGroup.Rows[0]["TransportDocDate"], 250);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Lists the card payments of one transaction type within a date range, joined to their
        /// head rows. Delivery note sales read their heads from TransDeliveryNoteHead, and every
        /// other type reads from TransSalesHead. A zero salesman, area or card number means that
        /// filter is not applied.
        /// </summary>
        public DataTable ShowSalesReconciliation(BOFilterReconcile boFiter)
        {
            string strCommand = "";
            string strTableTransDelivery="TransSalesHead";
            DataTable dtbReconcile = new DataTable();
            try 
	        {	        
                if (boFiter.TypeNumber == (int)TypeTransaction.DeliveryNoteSales)
                {
                    strTableTransDelivery = "TransDeliveryNoteHead";
                }

                // PaymentReceived is 1 once a ReconcileDate is recorded and 0 while it is NULL.
                // UpdatePrice is a constant 0 column in every row.
                strCommand = "SELECT TransCardPayment.TransHeadNumber, " + strTableTransDelivery + ".TransactionNumber, " + strTableTransDelivery + ".TransactionDate, " + strTableTransDelivery + ".CustomerName, " + strTableTransDelivery + ".CustomerPhone, TransCardPayment.CreditCardNumber, MstrCreditCards.CreditCardName, TransCardPayment.PaymentReference, TransCardPayment.ReconcileDate, TransCardPayment.TransactionAmount, CASE WHEN TransCardPayment.ReconcileDate IS NULL THEN 0 ELSE 1 END AS PaymentReceived, 0 AS UpdatePrice ";
                strCommand += "FROM TransCardPayment LEFT OUTER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                // The INNER JOIN keeps only payments whose head exists in the chosen table. The
                // earlier LEFT join keeps payments whose card number has no MstrCreditCards row,
                // with CreditCardName NULL.
                strCommand = strCommand + "INNER JOIN " + strTableTransDelivery + " ON TransCardPayment.TransHeadNumber = " + strTableTransDelivery + ".TransHeadNumber ";
                // Both dates are written as two-digit day, abbreviated month and four-digit year.
                // BETWEEN includes both end dates.
                strCommand = strCommand + "WHERE (" + strTableTransDelivery + ".TransactionDate BETWEEN '" + Convert.ToDateTime(boFiter.StartDate).ToString("dd/MMM/yyyy") + "' AND '" + Convert.ToDateTime(boFiter.StopDate).ToString("dd/MMM/yyyy") + "') ";
                strCommand = strCommand + "AND (TransCardPayment.TransTypeNumber = " + boFiter.TypeNumber + ") ";
                
                // PaymentPending narrows the list to payments that have no reconcile date yet.
                if (boFiter.PaymentPending)
                {
                    strCommand = strCommand + "AND (TransCardPayment.ReconcileDate IS NULL) ";
                }

                if (boFiter.SalesmanNumber != 0)
                {
                    strCommand = strCommand + "AND (" + strTableTransDelivery + ".LedgerNumberSalesman = " + boFiter.SalesmanNumber + ") ";
                }

                if (boFiter.AreaCodeNumber != 0)
                {
                    strCommand = strCommand + "AND (" + strTableTransDelivery + ".AreaCodeNumber = " + boFiter.AreaCodeNumber + ") ";
                }

                if (boFiter.CreditCardNumber != 0)
                {
                    strCommand = strCommand + "AND (TransCardPayment.CreditCardNumber = " + boFiter.CreditCardNumber + ") ";
                }

                strCommand = strCommand + "ORDER BY " + strTableTransDelivery + ".TransactionNumber ";

                dtbReconcile = BLDataAccess.ExecuteDataQuery(strCommand);
                // SlNumber is added after the query and numbered in row order, which follows ORDER
                // BY TransactionNumber; three rows get 1, 2 and 3. The lambda captures intSlNo and
                // increments it after each assignment.
                dtbReconcile.Columns.Add("SlNumber", typeof(double));
                int intSlNo = 1;
                dtbReconcile.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbReconcile;
            }
	        catch (Exception ex)
	        {
                return null;
	        }
        }

        /// <summary>
        /// Records a reconciliation by updating the card, date and reference on TransCardPayment
        /// for one head and type. The WHERE clause has no TransSerialNumber condition, so when a
        /// head has several payment rows, all of them receive the same values.
        /// </summary>
        public bool SaveSalesReconciliation(BOCardPayment boPayment)
        {
            string strCommand = "";
            bool blnRecordSaved = false;
            string strDate = "";

            try
            {
                // The reconcile date is converted once and placed in the statement unquoted, as in
                // SaveCardPayment.
                strDate = BLCommon.UnboxDateString(boPayment.ReconcileDate);

                strCommand = "UPDATE TransCardPayment ";
                strCommand += "SET CreditCardNumber = " + boPayment.CreditCardNumber + ", ReconcileDate = " + strDate + ", PaymentReference = '" + SqlText(boPayment.PaymentReference) + "' ";
                strCommand += "WHERE ((TransHeadNumber = " + boPayment.TransHeadNumber + ") AND (TransTypeNumber = " + boPayment.TransTypeNumber + "))";

                blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = BLDataAccess.objErr;
                return blnRecordSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError((int)ErrorCodes.DBException, "SalesReconciliation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes the AccTransaction rows of the ReconcileAccounts type for this head number. It
        /// then returns the reconciled card payments under the same head number but of the
        /// DeliveryNoteSales type, so the two statements work on different transaction types. The
        /// delete's result is not checked, and objErr reflects it only until the query replaces it.
        /// </summary>
        public DataTable SaveAccountsReconciliation(long lngTransHeadNumber)
        {
            string strCommand = "";
            int intTransTypeNumber = 0;
            DataTable dtbPayment = new DataTable();

            try
            {                
                    intTransTypeNumber = (int)TypeTransaction.ReconcileAccounts;
                    strCommand = "DELETE FROM AccTransaction ";
                    strCommand += "WHERE ((TransHeadNumber = " + lngTransHeadNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + "))";
                    BLDataAccess.ExecuteNonQuery(strCommand);
                    objErr = BLDataAccess.objErr;

                intTransTypeNumber = (int)TypeTransaction.DeliveryNoteSales;
                strCommand = "SELECT TransCardPayment.TransHeadNumber, TransCardPayment.TransTypeNumber, TransCardPayment.TransSerialNumber, ";
                strCommand += "TransCardPayment.CreditCardNumber, TransCardPayment.PaymentReference, TransCardPayment.ReconcileDate, TransCardPayment.TransactionAmount, ";
                strCommand +="MstrCreditCards.LedgerNumberCard ";
                // The INNER JOIN and the LedgerNumberCard > 0 test keep only payments whose card
                // maps to a ledger. The ReconcileDate test excludes payments that have not been
                // reconciled.
                strCommand += "FROM TransCardPayment INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                strCommand += "WHERE (TransCardPayment.TransHeadNumber = " + lngTransHeadNumber + ") AND (TransCardPayment.TransTypeNumber = " + intTransTypeNumber + ")";
                strCommand += " AND (NOT (TransCardPayment.ReconcileDate IS NULL)) AND (MstrCreditCards.LedgerNumberCard > 0)";

                dtbPayment = BLDataAccess.ExecuteDataQuery(strCommand);
                objErr = BLDataAccess.objErr;
                return dtbPayment;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "AccountTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Copies a head, its item details and its service lines into the trash tables under one
        /// new TrashTransNumber. It uses INSERT ... SELECT, so the copied values come from the
        /// stored rows rather than from boMain. Each copy runs only if the one before it succeeded.
        /// The source rows are left in place by this method.
        /// </summary>
        public bool TrashTransaction(BOTransSalesGroupHead boMain, byte bytTrashTypeNumber)
        {
            string strCommand = "";
            bool blnRecordDeleted = false;
            string strDays = "";
            long lngTrashTransNumber = 0;
            CultureInfo culture = new CultureInfo("en-IN");

            try
            {
                // The current time is turned into text with en-IN and parsed back with the same
                // culture before being formatted as day, abbreviated month, year and 24-hour time.
                // Using one culture in both directions keeps the round trip consistent.
                DateTime time = System.DateTime.Now;
                strDays = time.ToString(culture);
                // The new number is shared by the head, detail and service copies, which is the
                // only value linking the three trash tables for this record.
                lngTrashTransNumber = BLDataAccess.NextKeyNumber("TransactionTrashHead", "TrashTransNumber");
                
                strCommand = "INSERT INTO TransactionTrashHead(TrashTransNumber, TrashTypeNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, TransTypeNumber, ";
                strCommand += "TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, AccountType, PriceTypeNumber, LedgerNumber, MemberNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber, LedgerNumberAgent, LedgerNumberSalesman, CostCentreNumber, StockPointNumber, IncentiveRate, IncentiveAmount, CommissionRate, CommissionAmount, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, AdvanceAmount, TenderCash, BalanceCash, CounterName, UserNumber, LocationNumber, TransDescription)";
                // The trash columns are filled from constants and BOGlobal. TransTypeNumber is
                // taken from boMain because it is not among the head columns copied from the
                // source table.
                strCommand += "SELECT " + lngTrashTransNumber + " AS TrashTransNumber, " + bytTrashTypeNumber + " AS TrashTypeNumber, '" + Convert.ToDateTime(strDays, culture).ToString("dd/MMM/yyyy HH:mm:ss") + "' AS TrashDateTime, " + BOGlobal.UserNumber + " AS UserNumberTrash, '" + BOGlobal.MachineName + "' AS CounterNameTrash, " + boMain.TransTypeNumber + ", ";
                strCommand += "TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, AccountType, PriceTypeNumber, LedgerNumber, MemberNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber, LedgerNumberAgent, LedgerNumberSalesman, CostCentreNumber, StockPointNumber, IncentiveRate, IncentiveAmount, CommissionRate, CommissionAmount, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, AdvanceAmount, TenderCash, BalanceCash, CounterName, UserNumber, LocationNumber, TransDescription ";
                // All three source table names come from boMain, so TransactionTableName,
                // TransDetailsTableName and TransServiceTableName must be set for the transaction
                // type.
                strCommand += "FROM " + boMain.TransactionTableName + " WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRecordDeleted = BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = BLDataAccess.objErr;
                if (blnRecordDeleted)
                {
                    // The target column list and the SELECT list must stay in the same order,
                    // since INSERT ... SELECT matches them by position, not by name.
                    strCommand = "INSERT INTO TransactionTrashDetails (TrashTransNumber, TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemNetPrice, ItemUnitPrice, ExtraPrice, NetUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, StockQuantity, BasicQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount) ";
                    strCommand += "SELECT " + lngTrashTransNumber + " AS TrashTransNumber, TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemNetPrice, ItemUnitPrice, ExtraPrice, NetUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, StockQuantity, BasicQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount ";
                    strCommand += "FROM " + boMain.TransDetailsTableName + " WHERE (" + boMain.TransDetailsTableName + ".TransHeadNumber = " + boMain.TransHeadNumber + ") ";

                    blnRecordDeleted = BLDataAccess.ExecuteNonQuery (strCommand);
                    objErr = BLDataAccess.objErr;               
                    if (blnRecordDeleted)
                    {
                        strCommand = "INSERT INTO TransactionTrashService (TrashTransNumber, TransHeadNumber, TransSerialNumber, ServiceNumber, UnitNumber, ItemQuantity, ItemNetRate, ItemUnitRate, GrossAmount, ItemDiscRate, ItemDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemDescription, HSNCode, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount) ";
                        strCommand += "SELECT " + lngTrashTransNumber + " AS TrashTransNumber, TransHeadNumber, TransSerialNumber, ServiceNumber, UnitNumber, ItemQuantity, ItemNetRate, ItemUnitRate, GrossAmount, ItemDiscRate, ItemDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemDescription, HSNCode, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount ";
                        strCommand += "FROM " + boMain.TransServiceTableName + " WHERE (" + boMain.TransServiceTableName + ".TransHeadNumber = " + boMain.TransHeadNumber + ") ";
                        blnRecordDeleted = BLDataAccess.ExecuteNonQuery(strCommand);
                        objErr = BLDataAccess.objErr;               
                    }

                }
                // The result is true only when the head, detail and service copies all succeed. A
                // failure at any step skips the later copies and returns false.
                return blnRecordDeleted;
            }
            catch (Exception ex)
            {
                objErr.SetError (-1, "DATransSalesHead : TrashTransaction", ex.Message );
                return false;
            }
        }

        /// <summary>
        /// Returns head numbers from TransSalesHead for the current BOGlobal.YearNumber and one
        /// series, with TransactionNumber inside an inclusive range. For example, 100 to 105 can
        /// match up to six heads, and a start above the stop gives an empty table.
        /// </summary>
        public DataTable SearchInvoices(int intSeries, long lngStartNumber, long lngStopNumber)
        {
            string strCommand = "";
            DataTable dtbInvoice = new DataTable();

            try
            {
                strCommand = "SELECT TransHeadNumber ";
                strCommand +="FROM TransSalesHead ";
                strCommand += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                strCommand += "AND (SeriesNumber = " + intSeries + ") ";
                strCommand += "AND (TransactionNumber BETWEEN " + lngStartNumber + " AND " + lngStopNumber + ")";
                dtbInvoice = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtbInvoice;
            }
            catch(Exception ex)
            {
                return null ;
            }
        }

        /// <summary>
        /// Returns true only when a TransGSPOnline row exists for the type and head and its
        /// eInvAckNumber is non-zero. A missing row or a zero acknowledgement number both give
        /// false, and only the first row is checked.
        /// </summary>
        public bool CheckIRNExists(int intTypeNumber, long lngHeadNumber)
        {
            string strCommand = "";
            bool blnIRNExists = false;
            DataTable dtbEInvoice = new DataTable();
            
            try
            {
                strCommand = "SELECT eInvAckNumber, eInvAckDate, InvRefNumber ";
                strCommand += "FROM TransGSPOnline ";
                strCommand += "WHERE (TransTypeNumber = " + intTypeNumber + ") AND (TransHeadNumber = " + lngHeadNumber + ")";
                dtbEInvoice = BLDataAccess.ExecuteDataQuery(strCommand);
                if (dtbEInvoice.Rows.Count > 0)
                {
                    blnIRNExists = BLCommon.UnboxLongInt(dtbEInvoice.Rows[0]["eInvAckNumber"]) != 0;
                }
                return blnIRNExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckIRNExists", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the template number configured for an event, considering only entries with
        /// SettingsStatus 1.
        /// </summary>
        public int WhatsAppMessageTemplate(int intEventNumber)
        {
            string strCommand ="";
            int intTemplateNumber = 0;

            try
            {
                strCommand = "SELECT SettingsTemplate ";
                strCommand +="FROM ConfigMessageEvents ";
                strCommand +="WHERE (SettingsStatus = 1)";
                strCommand += "AND (SettingsNumber = " + intEventNumber + ")";
                // The scalar result is unboxed directly to int. Any result that is not a boxed int
                // makes the cast throw, and the method then sets objErr and returns 0.
                intTemplateNumber = (int) BLDataAccess.ExecuteNonScalarQuery(strCommand);
                return intTemplateNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : WhatsAppMessageTemplate", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Turns any value into statement text by doubling each single quote, so the value can sit
        /// between the quotes of a SQL string literal. For example, it's becomes it''s, and
        /// Convert.ToString gives an empty string for null.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
