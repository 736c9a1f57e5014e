/*
 * Reads and writes printing option records in the ConfigOptionsPrinting table by building SQL text
 * and running it through BLDataAccess. SaveDetails runs SaveValidation first, then picks
 * EditDetails or InsertDetails from the object's EditMode flag. InsertDetails takes a fresh key
 * from NextKeyNumber before writing. FindDetails reads one row through SeekDetails and maps it
 * onto a new BOConfigOptionsPrinting with EditMode set, so that object saves back as an update.
 * Errors go to the shared objErr: results from the data layer and validator copy their error
 * object, and caught exceptions set code -1 with the method name.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using DataAccess;
using DataAccess.BLL;
using MasterTools;
using Inventory.BOL;
using MasterTools.DAL;
using BasicTools.BLL;

namespace Inventory.DAL
{
    /// <summary>
    /// Each public method catches its own exceptions and signals failure through its return value
    /// and objErr rather than throwing, so callers must check both.
    /// </summary>
    public class DAConfigOptionsPrinting : DAMasterBasic
    {
        #region [-- SAVE DETAILS --]
        /// <summary>
        /// When validation returns false, no write is attempted and the method returns false,
        /// leaving the validator's error in objErr.
        /// </summary>
        public bool SaveDetails(BOConfigOptionsPrinting boMain)
        {
            bool blnRetValue = false;

            try
            {
                // Validation runs before either branch, so a record it rejects never reaches the
                // INSERT or UPDATE.
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                    {//--Update
                        blnRetValue = EditDetails(boMain);
                    }
                    else
                    {//--Insert
                        blnRetValue = InsertDetails(boMain);
                    }
                }

                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region [-- INSERT DETAILS --]
        public bool InsertDetails(BOConfigOptionsPrinting boMain)
        {
            string strQuery = "";
            bool blnRetValue = false;

            try
            {
                // The key is assigned before the query is built, so the caller can read the new
                // number from boMain.Number afterwards. It stays on the object even if the insert
                // fails.
                boMain.Number = NextKeyNumber(boMain);

                strQuery = "INSERT INTO ConfigOptionsPrinting(OptionNumber, OptionName, OptionStatus, SeriesNumber, TransTypeNumber, PrintTypeNumber, PrintModeNumber, PrinterName, PrintDesignName, PrintItemCount, CounterName, DynamicPaperSize, DynamicPaperHight, DynamicItemHeight, DynamicTaxHeight)";
                // Text values go through SqlText and doubles are written with InvariantCulture.
                // For example, 2.5 under a comma-decimal culture would become "2,5" and split into
                // two SQL values. Out-of-range Convert.ToInt16 or ToInt32 calls throw
                // OverflowException, which is caught below.
                strQuery += "VALUES (" + boMain.Number + ", '" + SqlText(boMain.Name) + "', " + boMain.Status + ", "
                                       + Convert.ToInt32(boMain.SeriesNumber) + ", " + boMain.TransTypeNumber + ", "
                                       + Convert.ToInt16(boMain.PrintTypeNumber) + ", " + Convert.ToInt16(boMain.PrintModeNumber) + ", '"
                                       + SqlText(boMain.PrinterName) + "', '" + SqlText(boMain.PrintDesignName) + "', "
                                       + Convert.ToInt64(boMain.PrintItemCount) + ", '" + SqlText(boMain.CounterName) + "', "
                                       + Convert.ToInt16(boMain.DynamicPaperSize) + ", " + Convert.ToDouble(boMain.DynamicPaperHight).ToString(CultureInfo.InvariantCulture) + ", "
                                       + Convert.ToDouble(boMain.DynamicItemHeight).ToString(CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(boMain.DynamicTaxHeight).ToString(CultureInfo.InvariantCulture) + ")";

                blnRetValue = BLDataAccess.ExecuteNonQuery(strQuery);
                // The data layer's error object replaces this one, so the caller sees why the
                // statement failed.
                objErr = BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : InsertDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region [-- EDIT DETAILS --]
        public bool EditDetails(BOConfigOptionsPrinting boMain)
        {
            string strQuery = "";
            bool blnRetValue = false;

            try
            {
                // Every column except OptionNumber is rewritten from the object, so fields left at
                // defaults overwrite stored values. The key only selects the row.
                strQuery = "UPDATE ConfigOptionsPrinting SET OptionName = '" + SqlText(boMain.Name) + "', OptionStatus = " + boMain.Status + ", "
                                                           + "SeriesNumber = " + Convert.ToInt32(boMain.SeriesNumber) + ", TransTypeNumber = " + boMain.TransTypeNumber + ", "
                                                           + "PrintTypeNumber = " + Convert.ToInt16(boMain.PrintTypeNumber) + ", PrintModeNumber = " + Convert.ToInt16(boMain.PrintModeNumber) + ", "
                                                           + "PrinterName = '" + SqlText(boMain.PrinterName) + "', PrintDesignName = '" + SqlText(boMain.PrintDesignName) + "', "
                                                           + "PrintItemCount = " + Convert.ToInt64(boMain.PrintItemCount) + ", CounterName = '" + SqlText(boMain.CounterName) + "', "
                                                           + "DynamicPaperSize = " + Convert.ToInt16(boMain.DynamicPaperSize) + ", DynamicPaperHight = " + Convert.ToDouble(boMain.DynamicPaperHight).ToString(CultureInfo.InvariantCulture) + ", "
                                                           + "DynamicItemHeight = " + Convert.ToDouble(boMain.DynamicItemHeight).ToString(CultureInfo.InvariantCulture) + ", DynamicTaxHeight = " + Convert.ToDouble(boMain.DynamicTaxHeight).ToString(CultureInfo.InvariantCulture) + " ";

                strQuery += "WHERE (OptionNumber = " + boMain.Number + ")";

                blnRetValue = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : EditDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region [-- SEARCH DETAILS --]
        /// <summary>
        /// A status or series of 0 disables that filter. Rows with a null or 0 TransTypeNumber
        /// match every type, and series-0 rows match any series. For example, (3, 2, 1) returns
        /// options with status 1, type 3 or no type, and series 2 or 0.
        /// </summary>
        public DataTable SearchDetails(int intTransTypeNumber, int intSeriesNumber, int intStatus)
        {
            string strQuery = "";
            DataTable dtbMain = new DataTable();

            long intSlNo = 1;

            try
            {
                // SlNumber is selected as a constant 0 placeholder and renumbered after loading.
                strQuery = "SELECT 0 AS SlNumber, OptionNumber AS NumberColumn, OptionName AS NameColumn ";
                strQuery += "FROM ConfigOptionsPrinting ";
                strQuery += "WHERE ((TransTypeNumber IS NULL) OR (TransTypeNumber = 0) OR (TransTypeNumber = " + intTransTypeNumber + "))";
                if (intStatus != 0)
                {
                    strQuery += "AND (OptionStatus = " + intStatus + ")";
                }
                if (intSeriesNumber != 0)
                {
                    strQuery += "AND ((SeriesNumber = " + intSeriesNumber + ") OR (SeriesNumber = 0))";
                }
                strQuery += "ORDER BY OptionName ";

                dtbMain = BLDataAccess.ExecuteDataQuery(strQuery);

                // Rows are numbered 1, 2, 3 and so on in the order they were loaded, which follows
                // ORDER BY OptionName.
                dtbMain.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : ListDetailsTable", ex.Message);
            }

            // After an exception this returns whatever table was last assigned, empty if the query
            // itself failed.
            return dtbMain;
        }
        #endregion

        #region [-- FIND DETAILS --]
        /// <summary>
        /// When no row matches, a fresh object with EditMode false and default values is returned,
        /// so saving it inserts a new record.
        /// </summary>
        public BOConfigOptionsPrinting FindDetails(long lngKeyNumber)
        {
            DataTable dtbMain = new DataTable();
            BOConfigOptionsPrinting boMain = new BOConfigOptionsPrinting();

            try
            {
                //-- SEEK DETAILS --
                dtbMain = SeekDetails(lngKeyNumber);

                if (dtbMain.Rows.Count != 0)
                {
                    // EditMode true makes a later SaveDetails call go to EditDetails instead of
                    // inserting.
                    boMain.EditMode = true;

                    // String fields are unboxed with a 250-character cap and the rest by their
                    // column types.
                    boMain.Number = BLCommon.UnboxLongInt(dtbMain.Rows[0]["OptionNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtbMain.Rows[0]["OptionName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtbMain.Rows[0]["OptionStatus"]);

                    boMain.SeriesNumber = BLCommon.UnboxInteger(dtbMain.Rows[0]["SeriesNumber"]);
                    boMain.TransTypeNumber = BLCommon.UnboxInteger(dtbMain.Rows[0]["TransTypeNumber"]);
                    boMain.PrintTypeNumber = BLCommon.UnboxByte(dtbMain.Rows[0]["PrintTypeNumber"]);
                    boMain.PrintModeNumber = BLCommon.UnboxByte(dtbMain.Rows[0]["PrintModeNumber"]);
                    boMain.PrinterName = BLCommon.UnboxString(dtbMain.Rows[0]["PrinterName"], 250);
                    boMain.PrintDesignName = BLCommon.UnboxString(dtbMain.Rows[0]["PrintDesignName"], 250);
                    boMain.PrintItemCount = BLCommon.UnboxInteger(dtbMain.Rows[0]["PrintItemCount"]);
                    boMain.CounterName = BLCommon.UnboxString(dtbMain.Rows[0]["CounterName"], 250);

                    boMain.DynamicPaperSize = BLCommon.UnboxByte(dtbMain.Rows[0]["DynamicPaperSize"]);
                    boMain.DynamicPaperHight = BLCommon.UnboxDouble(dtbMain.Rows[0]["DynamicPaperHight"]);
                    boMain.DynamicItemHeight = BLCommon.UnboxDouble(dtbMain.Rows[0]["DynamicItemHeight"]);
                    boMain.DynamicTaxHeight = BLCommon.UnboxDouble(dtbMain.Rows[0]["DynamicTaxHeight"]);

                }

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : FindDetails", ex.Message);

                // If SeekDetails failed and returned null, reading Rows throws, so this branch
                // also covers that case.
                return null;
            }
        }

        /// <summary>
        /// This returns the raw row with the same column names FindDetails reads, or null if an
        /// exception occurs.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbMain = new DataTable();

            try
            {
                strQuery = "SELECT OptionNumber, OptionName, OptionStatus, SeriesNumber, TransTypeNumber, PrintTypeNumber, PrintModeNumber, PrinterName, PrintDesignName, PrintItemCount, CounterName, DynamicPaperSize, DynamicPaperHight, DynamicItemHeight, DynamicTaxHeight ";
                strQuery += "FROM ConfigOptionsPrinting ";

                strQuery += "WHERE (OptionNumber = " + lngKeyNumber + ")";

                dtbMain = BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : SeekDetails", ex.Message);
                return null;
            }

        }
        #endregion

        #region [-- DELETE DETAILS --]
        /// <summary>
        /// The row is removed by key only, and the data layer's result and error are passed through
        /// unchanged.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {

                bool blnRetvalue = default(bool);
                string strQuery = "DELETE FROM ConfigOptionsPrinting WHERE (OptionNumber = " + lngKeyNumber + ")";
                blnRetvalue = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnRetvalue;
            }
            catch (Exception ex)
            {

                objErr.SetError(-1, "DAConfigOptionsPrinting : DeleteDetails", ex.Message);

                return false;
            }
        }
        #endregion

        #region [-- SAVE VALIDATION --]
        /// <summary>
        /// The decision is delegated entirely to DAMasterValidation.CheckValuesDuplication. A true
        /// result lets SaveDetails proceed.
        /// </summary>
        public bool SaveValidation(BOConfigOptionsPrinting boMstr)
        {
            bool blnRetvalue = true;
            // A new validator is created on each call, so no validation state carries over between
            // saves.
            DAMasterValidation boValidate = new DAMasterValidation();

            try
            {
                blnRetvalue = boValidate.CheckValuesDuplication(boMstr);
                objErr = boValidate.objErr;
                return blnRetvalue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionsPrinting : SaveValidation", ex.Message);

                return false;
            }
        }
        #endregion

        #region [-- SEARCH SERIES AND COUNTER WISE --]
        /// <summary>
        /// This returns the lowest OptionNumber among options with status 1 for an exact type.
        /// Unlike SearchDetails, there is no fallback to type 0 or series 0 rows. A series of 0 or
        /// an empty counter name skips that filter. For example, (5, 0, "") picks the smallest
        /// active option of type 5.
        /// </summary>
        public int SearchSeriesCounterWise(int intTypeNumber, int intSeriesNumber, string strCounter)
        {
            string strQuery = "";
            int intDefaultOptionNumber = 0;

            try
            {
                strQuery = "SELECT MIN(OptionNumber)AS MinOfOptionNumber ";
                strQuery += "FROM ConfigOptionsPrinting ";
                strQuery += "WHERE (TransTypeNumber = " + intTypeNumber + ") AND (OptionStatus = 1)";

                if (intSeriesNumber != 0)
                {
                    strQuery += "AND (SeriesNumber = " + intSeriesNumber + ") ";
                }

                if (!string.IsNullOrEmpty(strCounter))
                {
                    strQuery += "AND (CounterName = '" + SqlText(strCounter) + "') ";
                }

                intDefaultOptionNumber = (int)BLDataAccess.ExecuteNonScalarQuery(strQuery);

                return intDefaultOptionNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigOptionsPrinting : SearchSeriesCounterWise", ex.Message);
                // The value 0 is returned both on failure and when no default was found.
                return 0;
            }
        }
        #endregion

        #region [-- SQL TEXT --]
        /// <summary>
        /// Null becomes an empty string, and each single quote is doubled, so it's becomes it''s
        /// and the value stays one SQL string literal.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
        #endregion
    }
}
