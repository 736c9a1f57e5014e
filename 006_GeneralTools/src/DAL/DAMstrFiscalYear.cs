/*
 * Stores, edits, deletes and looks up fiscal year rows in the MstrFiscalYear table by building SQL
 * text and running it through BLDataAccess, keyed by YearNumber. SaveDetails runs SaveValidation,
 * then either EditDetails or InsertDetails depending on EditMode, and afterwards writes the year
 * code into a YearShortName column, adding that column on first use. FindDetails rebuilds a
 * BOMstrFiscalYear from several separate queries, and FindLatestYear and FindFiscalYear choose
 * which year number to load. Every method reports failures through the shared static objErr rather
 * than by throwing, returning false, 0, null or an empty table instead.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.DAL;
using System;
using System.Data;
using System.Windows.Forms;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    public class DAMstrFiscalYear
    {
        /// <summary>
        /// Static, so every instance and caller shares one error holder; several methods replace it
        /// with BLDataAccess.objErr after running a statement, so it should be read straight after
        /// the call whose outcome is wanted.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Returns the insert or edit result only; the later YearShortName update runs only when
        /// that save succeeded, and its own result is not returned.
        /// </summary>
        public bool SaveDetails(BOMstrFiscalYear boMain)
        {
            bool blnSaved = false;
            string strSQLQuery = "";
            try
            {
                // Insert or edit runs only when validation passes; otherwise blnSaved stays false
                // and nothing is written.
                if (SaveValidation(boMain) == true)
                {
                    // EditMode is set to true by FindDetails when a row was loaded, so an object
                    // read back from the table is updated and a new object is inserted.
                    if (boMain.EditMode == true)
                    {
                        blnSaved = EditDetails(boMain);
                    }
                    else
                    {
                        blnSaved = InsertDetails(boMain);
                    }

                    //Confirm Save
                    if (blnSaved == true)
                    {
                        // The column is added on demand, so the first save against a table without
                        // YearShortName alters the schema before writing to it.
                        if (BLDataAccess.CheckColumnExists("MstrFiscalYear", "YearShortName") == false)
                        {
                            strSQLQuery = String.Format("ALTER TABLE MstrFiscalYear ADD YearShortName varchar(25) NULL");
                            BLDataAccess.ExecuteNonQuery(strSQLQuery);
                        }
                        // YearNumber is already correct here even for new rows, because
                        // InsertDetails writes the generated key back into boMain before this
                        // update runs.
                        strSQLQuery = "UPDATE MstrFiscalYear SET YearShortName = '" + SqlText(boMain.YearCode) + "' ";
                        strSQLQuery = strSQLQuery + String.Format("WHERE (YearNumber = {0})", boMain.YearNumber);
                        BLDataAccess.ExecuteNonQuery(strSQLQuery);
                    }
                }
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts a new year under the next key and then clears CurrentYear on every other row, so
        /// after a successful insert the new row is the only one that can be flagged current.
        /// </summary>
        public bool InsertDetails(BOMstrFiscalYear boMain)
        {
            bool blnSaved = false;
            string strSQLQuery = "";
            try
            {
                // The key comes from the data layer before the INSERT and is stored on boMain, so
                // the caller and SaveDetails both see the new number.
                boMain.YearNumber = (int)BLDataAccess.NextKeyNumber("MstrFiscalYear", "YearNumber");
                strSQLQuery = "INSERT INTO MstrFiscalYear(YearNumber, YearDescription, YearStartDate, YearStopDate, OpeningStock, CurrentYear, YearLocked, YearRemarks)";
                // Convert.ToInt16 throws above 32767; the catch then records the error and returns
                // false without inserting.
                strSQLQuery = strSQLQuery + "VALUES (" + Convert.ToInt16(boMain.YearNumber) + ", '" + SqlText(boMain.YearDescription) + "', ";
                // Date values from UnboxDateString are placed without surrounding quotes, unlike
                // the text fields, which are wrapped in quotes after SqlText doubles any embedded
                // quote.
                strSQLQuery = strSQLQuery + BLCommon.UnboxDateString(boMain.YearStartDate) + ", " + BLCommon.UnboxDateString(boMain.YearStopDate) + ", ";
                strSQLQuery = strSQLQuery + BLCommon.UnboxDateString(boMain.OpeningStock) + ", ";
                // CurrentYear and YearLocked go in as bare numbers; FindDetails reads them back as
                // bytes.
                strSQLQuery = strSQLQuery + boMain.CurrentYear + ", " + boMain.YearLocked + ", '" + SqlText(boMain.YearRemarks) + "')";

                blnSaved = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                // Picks up the data layer's error holder so a failed INSERT's message is visible
                // through objErr.
                objErr = BLDataAccess.objErr;
                if (blnSaved == false)
                {
                    return false;
                }

                //Make Other Year not current year
                strSQLQuery = "UPDATE MstrFiscalYear SET CurrentYear = 0 ";
                strSQLQuery = strSQLQuery + "WHERE (YearNumber <> " + boMain.YearNumber + ")";

                // This UPDATE runs only after a successful INSERT, and its result becomes the
                // return value.
                blnSaved = BLDataAccess.ExecuteNonQuery(strSQLQuery);

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites every editable column of the row matching boMain.YearNumber; unlike
        /// InsertDetails it does not clear CurrentYear on other rows, so an edit can leave more
        /// than one year flagged current.
        /// </summary>
        public bool EditDetails(BOMstrFiscalYear boMain)
        {
            try
            {
                bool blnSaved;
                string strSQLQuery = "UPDATE MstrFiscalYear SET YearDescription = '" + SqlText(boMain.YearDescription) + "', ";
                strSQLQuery = strSQLQuery + "YearStartDate = " + BLCommon.UnboxDateString(boMain.YearStartDate) + ", ";
                strSQLQuery = strSQLQuery + "YearStopDate = " + BLCommon.UnboxDateString(boMain.YearStopDate) + ", ";
                strSQLQuery = strSQLQuery + "OpeningStock = " + BLCommon.UnboxDateString(boMain.OpeningStock) + ", ";
                strSQLQuery = strSQLQuery + "CurrentYear = " + boMain.CurrentYear + ", YearLocked = " + boMain.YearLocked + ", ";
                strSQLQuery = strSQLQuery + "YearRemarks = '" + SqlText(boMain.YearRemarks) + "' ";
                strSQLQuery = strSQLQuery + "WHERE (YearNumber = " + boMain.YearNumber + ")";

                blnSaved = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Produces the fixed three-column shape (SlNumber always 0, NumberColumn, NameColumn)
        /// sorted by description; on an exception it returns the empty table created up front.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strSQLQuery;
            DataTable tblSearch = new DataTable();
            try
            {
                strSQLQuery = "SELECT 0 AS SlNumber, YearNumber AS NumberColumn, YearDescription AS NameColumn ";
                strSQLQuery += "FROM MstrFiscalYear ";
                strSQLQuery += "ORDER BY YearDescription ";

                tblSearch = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                return tblSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : ListDetailsTable", ex.Message);
                return tblSearch;
            }
        }

        /// <summary>
        /// Returns a fresh object with EditMode false when no row matches, a filled object with
        /// EditMode true when one does, and null if any step throws, for example Convert.ToDateTime
        /// on a null start or stop date.
        /// </summary>
        public BOMstrFiscalYear FindDetails(long lngKeyNumber)
        {
            string strSQLQuery;
            DataTable dtblFind = new DataTable();
            BOMstrFiscalYear boMain = new BOMstrFiscalYear();
            try
            {
                strSQLQuery = "SELECT YearNumber, YearDescription, YearStartDate, YearStopDate, CurrentYear, YearLocked, YearRemarks ";
                strSQLQuery += "FROM MstrFiscalYear ";
                strSQLQuery += String.Format("WHERE (YearNumber = {0})", lngKeyNumber);
                dtblFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                //Confirm Exists
                if (dtblFind.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.YearNumber = BLCommon.UnboxInteger(dtblFind.Rows[0]["YearNumber"]);
                    boMain.YearDescription = BLCommon.UnboxString(dtblFind.Rows[0]["YearDescription"], 250);
                    boMain.YearStartDate = Convert.ToDateTime(dtblFind.Rows[0]["YearStartDate"]);
                    boMain.YearStopDate = Convert.ToDateTime(dtblFind.Rows[0]["YearStopDate"]);
                    boMain.CurrentYear = BLCommon.UnboxByte(dtblFind.Rows[0]["CurrentYear"]);
                    boMain.YearLocked = BLCommon.UnboxByte(dtblFind.Rows[0]["YearLocked"]);
                    boMain.YearRemarks = BLCommon.UnboxString(dtblFind.Rows[0]["YearRemarks"], 250);

                    strSQLQuery = "SELECT OpeningStock ";
                    strSQLQuery += "FROM MstrFiscalYear ";
                    strSQLQuery += String.Format("WHERE (YearNumber = {0})", lngKeyNumber);
                    // OpeningStock is fetched separately from the main row; a null table or a
                    // DBNull value falls back to the start date, while an empty result leaves
                    // OpeningStock at its default.
                    dtblFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                    if (dtblFind == null)
                    {
                        boMain.OpeningStock = boMain.YearStartDate;
                    }
                    else if (dtblFind.Rows.Count != 0)
                    {
                        if (dtblFind.Rows[0]["OpeningStock"].GetType() != typeof(System.DBNull))
                        {
                            boMain.OpeningStock = Convert.ToDateTime(dtblFind.Rows[0]["OpeningStock"]);
                        }
                        else
                        {
                            boMain.OpeningStock = boMain.YearStartDate;
                        }
                    }

                    //DataYear Code
                    boMain.YearCode = boMain.YearStartDate.ToString("yy") + "-" + boMain.YearStopDate.ToString("yy");

                    // A stored, non-empty YearShortName overrides the computed code; an empty or
                    // null value keeps the computed one.
                    if (BLDataAccess.CheckColumnExists("MstrFiscalYear", "YearShortName") == true)
                    {
                        strSQLQuery = "SELECT YearShortName ";
                        strSQLQuery += "FROM MstrFiscalYear ";
                        strSQLQuery += String.Format("WHERE (YearNumber = {0})", lngKeyNumber);
                        dtblFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                        if (dtblFind.Rows.Count != 0)
                        {
                            if (String.IsNullOrEmpty(BLCommon.UnboxString(dtblFind.Rows[0]["YearShortName"], 250)) == false)
                            {
                                boMain.YearCode = BLCommon.UnboxString(dtblFind.Rows[0]["YearShortName"], 250);
                            }
                        }
                    }
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns how many years are flagged current and puts the highest such YearNumber into the
        /// ref argument; with years 1, 2 and 3 and only 2 flagged it returns 1 and sets 2.
        /// </summary>
        public short FindFiscalYear(ref short intYearNumber)
        {
            string strSQLQuery;
            short intFinYearCount = 0;
            DataTable dtblFind = new DataTable();
            try
            {
                strSQLQuery = "SELECT MAX(YearNumber)AS LastFinYear, COUNT(YearNumber) AS FinYearCount ";
                strSQLQuery += "FROM MstrFiscalYear ";
                strSQLQuery += "WHERE (CurrentYear = 1)";
                dtblFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                if (dtblFind != null)
                {
                    if (dtblFind.Rows.Count != 0)
                    {
                        intFinYearCount = BLCommon.UnboxShortInt(dtblFind.Rows[0]["FinYearCount"]);
                        intYearNumber = BLCommon.UnboxShortInt(dtblFind.Rows[0]["LastFinYear"]);
                    }
                }

                // When no current year is found the query repeats over all rows; with years 1 to 3
                // and none flagged it returns 3 and sets 3. A nonzero incoming value skips this
                // fallback if the first query yields no rows.
                if (intYearNumber == 0)
                {
                    strSQLQuery = "SELECT MAX(YearNumber)AS LastFinYear, COUNT(YearNumber) AS FinYearCount ";
                    strSQLQuery += "FROM MstrFiscalYear ";
                    dtblFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                    if (dtblFind != null)
                    {
                        if (dtblFind.Rows.Count != 0)
                        {
                            intFinYearCount = BLCommon.UnboxShortInt(dtblFind.Rows[0]["FinYearCount"]);
                            intYearNumber = BLCommon.UnboxShortInt(dtblFind.Rows[0]["LastFinYear"]);
                        }
                    }
                }

                return intFinYearCount;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindFiscalYear", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Loads the row with the highest YearNumber; with an empty table it returns a blank
        /// object, and on an exception it returns null without recording an error.
        /// </summary>
        public BOMstrFiscalYear FindLatestYear()
        {
            string strSQLQuery;
            short intYearNumber = 0;
            DataTable dtblFind = new DataTable();
            BOMstrFiscalYear boMain = new BOMstrFiscalYear();

            try
            {
                strSQLQuery = "SELECT MAX(YearNumber) AS LatestYear ";
                strSQLQuery += "FROM MstrFiscalYear ";
                // The scalar result is narrowed to short, so the latest key must fit in 16 bits
                // for the cast to keep its value.
                intYearNumber = (short)BLDataAccess.ExecuteNonScalarQuery(strSQLQuery);
                if (intYearNumber != 0)
                {
                    // FindDetails can itself return null, which then passes straight to the
                    // caller.
                    boMain = FindDetails(intYearNumber);
                }
                return boMain;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnSaved;
            try
            {
                string strSQLQuery;
                strSQLQuery = "DELETE FROM MstrFiscalYear WHERE (YearNumber = " + lngKeyNumber + ")";
                blnSaved = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Does not inspect boMstr; once the validator's error holder is copied into objErr it
        /// returns true, and false only if that copy throws.
        /// </summary>
        public bool SaveValidation(BOMstrFiscalYear boMstr)
        {
            bool blnOk = true;
            // Created outside the try block, so an exception from this constructor reaches the
            // caller instead of being caught here.
            DAMasterValidation objValidate = new DAMasterValidation();
            try
            {
                objErr = objValidate.objErr;

                return blnOk;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrFiscalYear : SaveValidation", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Converts the value to text and doubles each single quote so it can sit inside a quoted
        /// SQL literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
