/*
 * Builds SQL text from business-object values and runs it through BLDataAccess to number, look up
 * and browse transaction headers. ConfigTransNumber keeps one counter per type, series and year
 * holding the next number to hand out: NextTransNumber reads it, seeding a row at 1 when it reads
 * 0; CheckTransNumber refuses a number already used for a new record; UpdateTransNumber stores the
 * saved number plus one; ResetTransNumber rebuilds it from the head table. Head keys are the key
 * column's MAX plus one. Exceptions never escape: methods return 0, false or null, and most record
 * the error in objErr.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

using GeneralTools.BOL;
using GeneralTools.BLL;

using TransTools.BOL;

namespace TransTools.DAL
{
    /// <summary>
    /// The only state is objErr; every method builds its own query from the object passed in.
    /// </summary>
    public class DATransHead
    {
        #region Methods

        /// <summary>
        /// Returns the counter stored for boMain's type, series and year, which already is the
        /// number the next new transaction should take, so it is returned with no increment. When
        /// the lookup yields 0 the counter is seeded and 1 is returned; the insert's own result is
        /// not checked. Example: a stored counter of 46 returns 46 and writes nothing.
        /// </summary>
        public long NextTransNumber(BOTransMaster boMain)
        {
            string strQuery = "";
            long LongPrevNumber = 0;

            try
            {
                strQuery = "SELECT ConfigTransNumber.TransactionNumber ";
                strQuery += "FROM ConfigTransNumber ";
                // A counter row is identified by the type, series and year triple; every counter
                // read and write in this class uses this same filter.
                strQuery += "WHERE (((ConfigTransNumber.TransTypeNumber)=" + boMain.TransTypeNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.SeriesNumber)=" + boMain.SeriesNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.YearNumber)=" + boMain.YearNumber + "));";

                LongPrevNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);
                objErr = BLDataAccess.objErr;

                if (LongPrevNumber == 0)
                {
                    // TransactionNumber must be set before the insert, because
                    // InsertConfigTransNumber writes boMain.TransactionNumber as the new row's
                    // starting value.
                    LongPrevNumber = 1;
                    boMain.TransactionNumber = 1;
                    InsertConfigTransNumber(boMain);
                }

                // Return Next Number 
                return LongPrevNumber;
            }
            catch (Exception Ex)
            {
                // Because a successful read of 0 is replaced by 1, a return of 0 from this method
                // only ever means failure.
                objErr.SetError((sbyte)enumErrors.eNormal, "NextTransNumber", Ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Advances the counter past the number just used by storing boMain.TransactionNumber + 1:
        /// saving transaction 45 leaves 46 for the next NextTransNumber call. Call it once the
        /// transaction with that number is saved. It also stamps the counter row with
        /// boMain.TransactionDate and returns what ExecuteNonQuery reports.
        /// </summary>
        public Boolean UpdateTransNumber(BOTransMaster boMain)
        {
            string strQuery = "";
            Boolean blnDone = false;

            try
            {
                // SQL Query
                strQuery = "UPDATE ConfigTransNumber ";
                strQuery += "SET TransactionNumber = " + (boMain.TransactionNumber + 1) + ", ";
                // The date is spliced in with no quotes added, so boMain.TransactionDate must
                // already be text the SQL engine accepts as a date value.
                strQuery += "TransactionDate = " + boMain.TransactionDate + " ";
                strQuery += "WHERE (((ConfigTransNumber.TransTypeNumber)=" + boMain.TransTypeNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.SeriesNumber)=" + boMain.SeriesNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.YearNumber)=" + boMain.YearNumber + "));";

                blnDone = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return blnDone;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "UpdateTransNumber", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds a counter row for boMain's type, series and year. Its TransSeriesNumber key is the
        /// table's current maximum plus one (a maximum of 7 gives 8), the counter starts at
        /// boMain.TransactionNumber, and the row's date is the working year's start.
        /// </summary>
        public long InsertConfigTransNumber(BOTransMaster boMain)
        {
            long LongPrevNumber = 0;
            string strQuery = "";
            double dblPrevNumber = 0;

            try
            {
                dblPrevNumber = BLDataAccess.ExecuteScalarQuery("SELECT MAX(TransSeriesNumber) FROM ConfigTransNumber");

                strQuery = "INSERT INTO ConfigTransNumber (TransSeriesNumber, TransTypeNumber, SeriesNumber, YearNumber, TransactionNumber, TransactionDate) ";
                // Here the date is quoted and formatted as dd/MMM/yyyy, unlike the
                // caller-formatted date UpdateTransNumber writes.
                strQuery += "VALUES(" + Convert.ToInt64(dblPrevNumber + 1) + "," + boMain.TransTypeNumber + "," + boMain.SeriesNumber + "," + boMain.YearNumber + "," + boMain.TransactionNumber + ",'" + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + "');";

                // The value returned is whatever the insert's scalar result converts to;
                // NextTransNumber ignores it.
                LongPrevNumber = BLCommon.UnboxLongInt(BLDataAccess.ExecuteScalarQuery(strQuery).ToString());
                objErr = BLDataAccess.objErr;

                return LongPrevNumber;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "InsertConfigTransNumber", Ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Proposes the next key for boMain's table among rows of its own transaction type only:
        /// MAX of the key column for that TransTypeNumber, plus one. Example: rows of that type
        /// with keys 3 and 8 give 9. Table and column names come from boMain and go straight into
        /// the SQL, so they must be valid identifiers.
        /// </summary>
        public long NextTransTypeNumber(BOTransHead boMain)
        {
            long LongPrevNumber = 0;
            string strQuery = "";
            string strCount = "";

            try
            {
                #region SQL Query

                // Only the single scalar is read back, so the alias name does not matter to
                // callers.
                strQuery = "SELECT MAX(" + boMain.KeyColumnName + ") MaxOfHeadNumber ";
                strQuery += "FROM " + boMain.TransactionTableName + " AS TableTransaction ";
                strQuery += "WHERE (TransTypeNumber = " + boMain.TransTypeNumber + "); ";

                #endregion

                strCount = BLDataAccess.ExecuteScalarQuery(strQuery).ToString();
                // An empty result string, as for a type with no rows yet, is read as 0, so the
                // first key becomes 1.
                LongPrevNumber = Convert.ToInt64(string.IsNullOrEmpty(strCount) ? "0" : strCount);
                objErr = BLDataAccess.objErr;

                // Next Number
                LongPrevNumber++;

                return LongPrevNumber;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "NextTransTypeNumber", Ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same MAX plus one as NextTransTypeNumber but over the whole table, so the result is one
        /// past the largest key of any type; use it where the key must be unique across the table.
        /// </summary>
        public long NextKeyNumber(BOTransHead boMain)
        {
            string strQuery = "";
            string strCount = "";
            long lngNextKeyNumber = 0;

            try
            {
                // SQL Query
                strQuery = "SELECT MAX(" + boMain.KeyColumnName + ") AS MaxOfHeadNumber ";
                strQuery += "FROM " + boMain.TransactionTableName + " AS TableTransaction ";

                strCount = BLDataAccess.ExecuteScalarQuery(strQuery).ToString();
                // The same empty-string-as-0 rule applies, giving 1 for an empty table.
                lngNextKeyNumber = Convert.ToInt64(string.IsNullOrEmpty(strCount) ? "0" : strCount);

                objErr = BLDataAccess.objErr;

                // Next Number
                lngNextKeyNumber++;

                return lngNextKeyNumber;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "NextKeyNumber", Ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Rebuilds the ConfigTransNumber counter from the data: it takes the highest
        /// TransactionNumber in boMain's table for the series and year, narrowed to the type only
        /// when blnTransType is true, and stores that plus one. Example: a highest number of 57
        /// sets the counter to 58; a lookup yielding 0 sets it to 1.
        /// </summary>
        public bool ResetTransNumber(BOTransMaster boMain, bool blnTransType = false)
        {
            long lngNumber = 0;
            bool blnUpdate = false;
            string strQuery = "";

            try
            {
                // SQL Query
                strQuery = "SELECT MAX(TransactionNumber) AS MaxOfTransNumber ";
                strQuery += "FROM " + boMain.TransactionTableName + " ";
                strQuery += "WHERE ((SeriesNumber = " + boMain.SeriesNumber + ") ";
                // Narrow by type only for tables that hold several transaction types; on a table
                // without a TransTypeNumber column the query would fail.
                if (blnTransType) strQuery += "AND (TransTypeNumber = " + boMain.TransTypeNumber + ") ";
                strQuery += "AND (YearNumber = " + boMain.YearNumber + "));";

                lngNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);
                // Adding 1 turns the last used number into the next free one, the same meaning
                // UpdateTransNumber gives the counter.
                lngNumber++;

                // SQL Query
                strQuery = "UPDATE ConfigTransNumber ";
                strQuery += "SET TransactionNumber = " + lngNumber + " ";
                strQuery += "WHERE (((ConfigTransNumber.TransTypeNumber)=" + boMain.TransTypeNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.SeriesNumber)=" + boMain.SeriesNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.YearNumber)=" + boMain.YearNumber + "));";

                blnUpdate = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return blnUpdate;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "UpdateTransNumber", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same rebuild, but the type filter is decided by boMain.TransTypeColumnExist instead of a
        /// flag. A call passing only boMain binds to this overload, because C# prefers the
        /// candidate that needs no default for an omitted optional parameter; the other one is
        /// reached only by passing blnTransType explicitly.
        /// </summary>
        public bool ResetTransNumber(BOTransMaster boMain)
        {
            long lngNumber = 0;
            bool blnUpdate = false;
            string strQuery = "";

            try
            {
                // SQL Query
                strQuery = "SELECT MAX(TransactionNumber) AS MaxOfTransNumber ";
                strQuery += "FROM " + boMain.TransactionTableName + " ";
                strQuery += "WHERE ((SeriesNumber = " + boMain.SeriesNumber + ") ";
                if (boMain.TransTypeColumnExist) strQuery += "AND (TransTypeNumber = " + boMain.TransTypeNumber + ") ";
                strQuery += "AND (YearNumber = " + boMain.YearNumber + "));";

                lngNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);
                lngNumber++;

                // SQL Query
                strQuery = "UPDATE ConfigTransNumber ";
                strQuery += "SET TransactionNumber = " + lngNumber + " ";
                strQuery += "WHERE (((ConfigTransNumber.TransTypeNumber)=" + boMain.TransTypeNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.SeriesNumber)=" + boMain.SeriesNumber + ") ";
                strQuery += "AND ((ConfigTransNumber.YearNumber)=" + boMain.YearNumber + "));";

                blnUpdate = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return blnUpdate;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "UpdateTransNumber", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up the key of the head row matching boMain's series, year and transaction number,
        /// returned under the alias TransHeadNumber whatever the real key column is called. On an
        /// exception the still-zero lngNumber is returned, so failure yields 0 like the other
        /// lookups.
        /// </summary>
        public long FindKeyNumber(BOTransHead boMain)
        {
            string strQuery = "";
            long lngNumber = 0;

            try
            {
                // SQL Query
                strQuery = "SELECT " + boMain.KeyColumnName + " AS TransHeadNumber ";
                strQuery += "FROM " + boMain.TransactionTableName + " ";
                strQuery += "WHERE ((SeriesNumber = " + boMain.SeriesNumber + ") ";
                strQuery += "AND (TransactionNumber = " + boMain.TransactionNumber + ") ";
                strQuery += "AND (YearNumber = " + boMain.YearNumber + "));";

                lngNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return lngNumber;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "FindKeyNumber", Ex.Message);
                return lngNumber;
            }

        }

        /// <summary>
        /// Returns the highest TransactionNumber in the series and year across all types in the
        /// table, with no type filter and nothing added, so this is the last number used, not the
        /// next one.
        /// </summary>
        public long LastTransNumber(BOTransMaster boMain)
        {
            string strQuery = "";
            long lngNumber = 0;

            try
            {
                strQuery = "SELECT MAX(TransactionNumber) AS MaxOfTransNumber ";
                strQuery += "FROM " + boMain.TransactionTableName + " ";
                strQuery += "WHERE ((SeriesNumber = " + boMain.SeriesNumber + ") ";
                strQuery += "AND (YearNumber = " + boMain.YearNumber + "));";

                lngNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return lngNumber;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "DATransHead : LastTransNumber", Ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Guards new records against reusing a transaction number. When EditMode is false it looks
        /// for a head row with the same series, year and number and, if one exists, returns false
        /// with error code 1 and a message pointing to the series-number tool. In edit mode it
        /// returns true without querying.
        /// </summary>
        public bool CheckTransNumber(BOTransMaster boMain)
        {
            string strQuery = "";
            long lngNumber = 0;
            bool blnDone = true;
            string strMessage = "";

            try
            {
                if (!boMain.EditMode)
                {
                    strQuery = "SELECT TransHeadNumber ";
                    strQuery += "FROM " + boMain.TransactionTableName + " ";
                    strQuery += "WHERE ((SeriesNumber = " + boMain.SeriesNumber + ") ";
                    strQuery += "AND (YearNumber = " + boMain.YearNumber + ")";
                    strQuery += "AND (TransactionNumber = " + boMain.TransactionNumber + "));";

                    lngNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);

                    // Any nonzero key means another header already holds this number; zero is
                    // taken as free.
                    if ((lngNumber != 0))
                    {
                        blnDone = false;
                        strMessage = "Transaction Number -" + boMain.TransactionNumber + "- for the selected Year and Series already exists. ";
                        strMessage += "Please update Next Number in (Tools-> Advanced Tools-> Series Number)";

                        objErr.SetError(1, "Transaction Number Duplication", strMessage);
                    }

                    // The data layer's error replaces objErr only when it reports one, so a clean
                    // query leaves the duplication message set above in place.
                    if (BLDataAccess.objErr.ErrorNumber != 0)
                    {
                        objErr = BLDataAccess.objErr;
                    }
                }

                return blnDone;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "DATransHead : CheckTransNumber", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Steps through head keys for record navigation: with blnNext the smallest key above
        /// boMain.TransHeadNumber, otherwise the largest below it. Example: keys 3, 5 and 9 with
        /// current 5 give 9 forward and 3 backward. Errors are swallowed, giving 0, and objErr is
        /// not touched.
        /// </summary>
        public long BrowseNextNumber(BOTransMaster boMain, bool blnNext)
        {
            string strQuery = "";
            long lngNumber = 0;

            try
            {
                if (blnNext)
                {
                    strQuery = "SELECT MIN(TransHeadNumber) AS NextTransHeadNumber ";
                    strQuery += "FROM " + boMain.TransactionTableName + " ";
                    strQuery += "WHERE (TransHeadNumber > " + boMain.TransHeadNumber + ")";
                }
                else
                {
                    strQuery = "SELECT MAX(TransHeadNumber) AS NextTransHeadNumber ";
                    strQuery += "FROM " + boMain.TransactionTableName + " ";
                    strQuery += "WHERE (TransHeadNumber < " + boMain.TransHeadNumber + ")";
                }

                // Stays within the same transaction type when the table holds several types.
                if (boMain.TransTypeColumnExist) strQuery += "AND (TransTypeNumber = " + boMain.TransTypeNumber + ") ";
                // A LocationNumber of 0 turns the location filter off, so every location's rows
                // are browsed.
                if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                lngNumber = BLDataAccess.ExecuteNonScalarQuery(strQuery);

                return lngNumber;
            }
            catch (Exception Ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the eTransTypeGroup enum as a table, keeping only the groups ConfigTransType
        /// actually uses. The distinct group numbers are read, joined into a comma list such as
        /// 1,3, and fed to a DataTable.Select IN filter over the enum table. Any error returns null
        /// and leaves objErr untouched.
        /// </summary>
        public DataTable ListConfigTransGroups()
        {
            string strQuery = "";
            string strItems = "";
            byte[] arrTranGroup;
            DataTable dtblMain = new DataTable();
            DataTable dtblItem = new DataTable();

            try
            {
                strQuery = "SELECT DISTINCT TransTypeGroup AS NumberColumn ";
                strQuery += "FROM ConfigTransType ";
                strQuery += "ORDER BY TransTypeGroup";

                dtblItem = BLDataAccess.ExecuteDataQuery(strQuery);

                // EnumToDataTable supplies the NumberColumn that the filter below matches against.
                dtblMain = BLGeneral.EnumToDataTable(typeof(eTransTypeGroup));

                // Field<Byte> requires TransTypeGroup to come back as a byte column; any other
                // type throws and the method returns null.
                arrTranGroup = (from r in dtblItem.AsEnumerable() select r.Field<Byte>("NumberColumn")).ToArray();
                strItems = String.Join(",", Array.ConvertAll(arrTranGroup, x => x.ToString()));

                DataRow[] rows = dtblMain.Select("NumberColumn IN ("+ strItems + ")");
                // CopyToDataTable throws when no rows match, so an empty match also ends in the
                // catch and returns null.
                dtblMain = rows.CopyToDataTable();

                return dtblMain;
            }
            catch (Exception Ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists transaction types as NumberColumn and NameColumn pairs sorted by name. A
        /// bytTypeGroup of 0 lists every group; any other value restricts the list to that group.
        /// Returns null on error.
        /// </summary>
        public DataTable ListConfigTransactions(byte bytTypeGroup = 0)
        {
            string strQuery = "";
            DataTable dtblMain = new DataTable();

            try
            {
                strQuery = "SELECT TransTypeNumber AS NumberColumn, TransTypeName AS NameColumn ";
                strQuery += "FROM ConfigTransType ";
                if (bytTypeGroup != 0) strQuery += "WHERE (TransTypeGroup = " + bytTypeGroup + ") ";
                strQuery += "ORDER BY TransTypeName";
                dtblMain = BLDataAccess.ExecuteDataQuery(strQuery);

                return dtblMain;
            }
            catch (Exception Ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Fills boTrans with the last number and date used for its type and series in the current
        /// working year. The head table is resolved first through TransactionHeadTableName, and the
        /// query runs only if that succeeds. The return value is that resolution's result, so an
        /// empty query result still returns true. Example: a last number of 120 sets
        /// TransactionNumber to 120 and TransNextNumber to 121.
        /// </summary>
        public bool RefreshTransactionNumber(ref BOTransTable boTrans)
        {
            bool blnDone = false;
            string strQuery = "";
            DataTable dtblMain = new DataTable();

            try
            {
                blnDone = TransactionHeadTableName(ref boTrans);

                if (blnDone && !string.IsNullOrEmpty(boTrans.TransactionTableName))
                {
                    #region SQL Query

                    strQuery = "SELECT MAX(TransactionNumber) AS LastTransactionNumber, MAX(TransactionDate) AS LastTransactionDate ";
                    strQuery += "FROM " + boTrans.TransactionTableName + " AS TransactionTable ";
                    // The year comes from BOGlobal.YearNumber, not from boTrans, so this always
                    // reports on the current working year.
                    strQuery += "WHERE (SeriesNumber = " + boTrans.SeriesNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    // Shared tables hold several types, so they need the type filter that per-type
                    // tables do not.
                    if (boTrans.CommonTransTypeTable) strQuery += "AND (TransTypeNumber = " + boTrans.TransTypeNumber + ") ";

                    #endregion

                    dtblMain = BLDataAccess.ExecuteDataQuery(strQuery);

                    if (dtblMain.Rows.Count > 0)
                    {
                        boTrans.TransactionNumber = BLCommon.UnboxLongInt(dtblMain.Rows[0]["LastTransactionNumber"]);
                        // This next number is derived from the head table itself, not read from
                        // the ConfigTransNumber counter.
                        boTrans.TransNextNumber = boTrans.TransactionNumber + 1;
                        boTrans.TransactionDate = BLCommon.UnboxString(dtblMain.Rows[0]["LastTransactionDate"], 250);

                        // Any value that fails the date check is replaced by the working year's
                        // start in dd/MM/yyyy form, a different format from the dd/MMM/yyyy used
                        // when seeding counters.
                        if (!BLCommon.CheckIsDate(boTrans.TransactionDate))
                        {
                            boTrans.TransactionDate = BOGlobal.DateYearStart.ToString("dd/MM/yyyy");
                        }
                    }
                }

                return blnDone;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "RefreshTransactionNumber", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps boTrans.TransTypeNumber to the head table holding that type's transactions and sets
        /// CommonTransTypeTable when several types share the table. Returns false with an empty
        /// table name for codes without a head table here, including any unlisted code. A new
        /// transaction type needs its own case here, or RefreshTransactionNumber will skip it.
        /// </summary>
        public bool TransactionHeadTableName(ref BOTransTable boTrans)
        {
            bool blnDone = true;

            try
            {
                // Cleared first so a flag left over from an earlier type never survives into a
                // per-type table mapping.
                boTrans.CommonTransTypeTable = false;

                switch (boTrans.TransTypeNumber)
                {
                    case 11:
                    case 12:
                    case 13:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 31:
                    case 32:
                    case 37:
                    case 38:
                        // These codes share one table, so queries on it must also filter by
                        // TransTypeNumber.
                        boTrans.TransactionTableName = "TransLedgerMain";
                        boTrans.CommonTransTypeTable = true;
                        break;
                    case 14:
                    case 16:
                        boTrans.TransactionTableName = "TransLedgerHead";
                        boTrans.CommonTransTypeTable = true;
                        break;
                    case 18:
                    case 36:
                    case 41:
                    case 42:
                        // These listed codes have no head table and fail the same way as unknown
                        // codes.
                        boTrans.TransactionTableName = "";
                        blnDone = false;
                        break;

                    // Each type from here on has a table of its own, so CommonTransTypeTable stays
                    // false.
                    case 101:   // Purchase Bill
                        boTrans.TransactionTableName = "TransPurchaseHead";
                        break;
                    case 102:    // Sales Bill
                        boTrans.TransactionTableName = "TransSalesHead";
                        break;
                    case 103:   // Sales Return
                        boTrans.TransactionTableName = "TransSalesReturnHead";
                        break;
                    case 104:   // Purchase Return
                        boTrans.TransactionTableName = "TransPurchReturnHead";
                        break;
                    case 105:   // Stock Inward
                        boTrans.TransactionTableName = "TransStockInwardHead";
                        break;
                    case 106:   // Stock Outward
                        boTrans.TransactionTableName = "TransStockOutwardHead";
                        break;
                    case 107:   // Physical Stock
                        boTrans.TransactionTableName = "TransPhysicalStockHead";
                        break;
                    case 108:   // Stock Adjust
                        boTrans.TransactionTableName = "TransStockAdjustHead";
                        break;
                    case 109:   // Convert
                        boTrans.TransactionTableName = "TransConvertionHead";
                        break;
                    case 110:   // Process/Make
                        boTrans.TransactionTableName = "TransMakeProcessHead";
                        break;
                    case 112:   // Damage Stock
                        boTrans.TransactionTableName = "TransDamageStockHead";
                        break;
                    case 113:   // Quotation
                        boTrans.TransactionTableName = "TransQuotationHead";
                        break;
                    case 114:   // Sales Order
                        boTrans.TransactionTableName = "TransSalesOrderHead";
                        break;
                    case 115:   // Purchase Order
                        boTrans.TransactionTableName = "TransPurchOrderHead";
                        break;
                    case 111:
                    case 116:
                    case 117:
                    case 118:
                    case 119:
                    case 120:
                        boTrans.TransactionTableName = "";
                        blnDone = false;
                        break;
                    default:
                        boTrans.TransactionTableName = "";
                        blnDone = false;
                        break;
                }

                return blnDone;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "TransactionHeadTableName", Ex.Message);
                return false;
            }
        }

        #region Lock/Unlock Transaction

        /// <summary>
        /// Writes the three lock settings for one transaction type into ConfigTransType. The values
        /// go in unquoted, so TransTypeLockDate must already be a literal the SQL engine accepts.
        /// Errors return false and are not recorded in objErr.
        /// </summary>
        public bool SaveTransLockDetails(BOTransHead boHead)
        {
            string strQuery = "";
            bool blnDone = false;

            try
            {
                strQuery = "UPDATE ConfigTransType ";
                strQuery += "SET TransTypeLocked = " + boHead.TransTypeLocked + ", TransTypeLockDays = " + boHead.TransTypeLockDays + ", TransTypeLockDate = " + boHead.TransTypeLockDate + " ";
                strQuery += "WHERE (TransTypeNumber = " + boHead.TransTypeNumber + ")";

                blnDone = BLDataAccess.ExecuteNonQuery(strQuery);
                return blnDone;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Records boHead.TransactionNumber as TransactionNumberUnlock on the counter row for its
        /// type and series; the year is always the global working year, never a year carried by
        /// boHead.
        /// </summary>
        public bool SaveUnlockTransaction(BOTransHead boHead)
        {
            string strQuery = "";
            bool blnDone = false;

            try
            {
                strQuery = "UPDATE ConfigTransNumber ";
                strQuery += "SET TransactionNumberUnlock = " + boHead.TransactionNumber + " ";
                strQuery += "WHERE (TransTypeNumber = " + boHead.TransTypeNumber + ") AND (SeriesNumber = " + boHead.SeriesNumber + ") ";
                strQuery += "AND (YearNumber = " + BOGlobal.YearNumber + ")";

                blnDone = BLDataAccess.ExecuteNonQuery(strQuery);
                return blnDone;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the lock settings of boHead's type back into boHead, the counterpart of
        /// SaveTransLockDetails. Returns false when the type has no row or the query fails.
        /// </summary>
        public bool SearchTransLockDetails(BOTransHead boHead)
        {
            string strQuery = "";
            bool blnFound = false;
            DataTable dtblMain = new DataTable();

            try
            {
                strQuery = "SELECT TransTypeNumber, TransTypeLocked, TransTypeLockDays, TransTypeLockDate ";
                strQuery += "FROM ConfigTransType ";
                strQuery += "WHERE (TransTypeNumber = " + boHead.TransTypeNumber + ")";
                dtblMain = BLDataAccess.ExecuteDataQuery(strQuery);

                if (dtblMain.Rows.Count > 0)
                {
                    blnFound = true;
                    boHead.TransTypeLocked = BLCommon.UnboxByte(dtblMain.Rows[0]["TransTypeLocked"]);
                    boHead.TransTypeLockDays = BLCommon.UnboxInteger(dtblMain.Rows[0]["TransTypeLockDays"]);
                    boHead.TransTypeLockDate = BLCommon.UnboxString(dtblMain.Rows[0]["TransTypeLockDate"], 250);
                }

                return blnFound;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads TransactionNumberUnlock for boHead's type, series and working year into
        /// boHead.TransactionNumber, overwriting the number boHead held, so a caller that still
        /// needs the original must keep it first.
        /// </summary>
        public bool SearchUnlockTransaction(BOTransHead boHead)
        {
            string strQuery = "";
            bool blnFound = false;
            DataTable dtblMain = new DataTable();

            try
            {
                strQuery = "SELECT TransactionNumberUnlock ";
                strQuery += "FROM ConfigTransNumber ";
                strQuery += "WHERE (TransTypeNumber = " + boHead.TransTypeNumber + ") AND (SeriesNumber = " + boHead.SeriesNumber + ")";
                strQuery += "AND (YearNumber = " + BOGlobal.YearNumber + ")";
                dtblMain = BLDataAccess.ExecuteDataQuery(strQuery);

                if (dtblMain.Rows.Count > 0)
                {
                    blnFound = true;
                    // The value is unboxed as an integer before it is stored in the long property.
                    boHead.TransactionNumber = BLCommon.UnboxInteger(dtblMain.Rows[0]["TransactionNumberUnlock"]);
                }

                return blnFound;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Error state for the last call: most methods replace it with BLDataAccess.objErr after
        /// querying, and their catch blocks call SetError on whatever it then holds. The browse,
        /// list and lock methods never touch it, so after those it can still carry an earlier
        /// call's error.
        /// </summary>
        public BOError objErr = new BOError();

        #endregion
    }
}
