/*
 * Reads and writes rows of the MstrSeries table by building SQL text and running it through
 * BLDataAccess on the local database, or through BLCentreServer on the central one. SaveDetails is
 * the entry point for writes: it runs the duplicate check and then picks an UPDATE or an INSERT
 * from the record's EditMode flag. Single-record reads share MakeDataQuery and ConvertDataTable,
 * which turn one row into a BOMstrSeries marked for editing. MasterDataSynchronize combines these
 * pieces to copy central rows whose keys are missing locally. UpdateDatabaseStructure passes a
 * column description of the table to UpdateTableStructure, and every method catches its own
 * exceptions and records them in the inherited objErr.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BOL;
using MasterTools.DAL;
using DataAccess.BLL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    /// <summary>
    /// Summary description for DAMstrSeries.
    /// </summary>
    public class DAMstrSeries : DAMasterBasic
    {
        //------------------------------------------------------------------
        /// <summary>Save Details</summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool SaveDetails(BOMstrSeries boMain)
        {
            // Stays false when validation fails, so a duplicate returns false and nothing is
            // written.
            bool blnResult = false;

            try
            {
                // Validation always runs before either write; when it fails, objErr already holds
                // the error copied in SaveValidation.
                if (SaveValidation(boMain))
                {
                    // ConvertDataTable sets EditMode to true, so records loaded through
                    // FindDetails are updated. ObtainDetails sets it to false, so synchronised
                    // records are inserted.
                    if (boMain.EditMode)
                    {
                        blnResult = EditDetails(boMain);
                    }
                    else
                    {
                        blnResult = InsertDetails(boMain);
                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : SaveDetails", ex.Message);
                return false;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Insert Details</summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool InsertDetails(BOMstrSeries boMain)
        {
            try
            {
                // A KeyValue of 0 means no key has been assigned yet, so Number is taken from
                // NextKeyNumber. Records from ObtainDetails carry KeyValue equal to their central
                // Number, so they keep that number here.
                if (boMain.KeyValue == 0) { boMain.Number = NextKeyNumber(boMain); }

                string strSQL = "INSERT INTO MstrSeries(SeriesNumber, SeriesName, SeriesStatus, SeriesTypeNumber, SeriesCode, SeriesRemarks, GSTINRequired, PhoneRequired)";
                // Text fields go through SqlText so embedded quotes are doubled, while numeric and
                // flag fields are concatenated as they are. Example: a name it's is written as
                // 'it''s'.
                strSQL += "VALUES (" + boMain.Number + ", '" + SqlText(boMain.Name) + "', " + boMain.Status + ", ";
                strSQL += boMain.Group.Number + ",'" + SqlText(boMain.Code) + "', '" + SqlText(boMain.Remarks) + "', " + boMain.GSTINRequired + ", " + boMain.PhoneRequired + ")";
                bool blnResult = BLDataAccess.ExecuteNonQuery(strSQL);
                // Takes over the data layer's error object so that callers reading objErr see the
                // outcome of this statement.
                objErr = BLDataAccess.objErr;
                
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : InsertDetails", ex.Message);
                return false;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Edit Details</summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool EditDetails(BOMstrSeries boMain)
        {
            try
            {
                // The name is trimmed before it is stored. Code and Remarks are written as given.
                string strSQL = "UPDATE MstrSeries SET SeriesName = '" + SqlText(boMain.Name.Trim()) + "', SeriesStatus = " + boMain.Status + ", ";
                strSQL += "SeriesTypeNumber = " + boMain.Group.Number + ", SeriesCode = '" + SqlText(boMain.Code) + "', ";
                strSQL += "GSTINRequired = " + boMain.GSTINRequired + ", PhoneRequired = " + boMain.PhoneRequired + ", ";
                strSQL += "SeriesRemarks = '" + SqlText(boMain.Remarks) + "' ";
                // The row is found by Number alone, so Number must hold the existing key. Every
                // other listed column is overwritten with the record's current values.
                strSQL += "WHERE (SeriesNumber = " + boMain.Number + ")";
                bool blnResult = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : EditDetails", ex.Message);
                return false;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Escape a text value for use inside a SQL string literal</summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string SqlText(string strValue)
        {
            // A null value passes through unchanged. Otherwise each single quote becomes two,
            // which is how SQL writes a quote inside a string literal.
            return (strValue == null) ? null : strValue.Replace("'", "''");
        }
        //------------------------------------------------------------------
        /// <summary>Search Query</summary>
        /// <returns></returns>
        public DataTable SearchDetails()
        {
            string strSQL;
            DataTable dtbResult = new DataTable();

            try
            {
                // The constant 0 fills SlNumber on every row. The NumberColumn and NameColumn
                // aliases give the same column names that ListDetails and SearchTaxSeries return.
                strSQL = "SELECT 0 AS SlNumber, SeriesNumber AS NumberColumn, SeriesName AS NameColumn ";
                strSQL += "FROM MstrSeries ";
                strSQL += "ORDER BY SeriesName ";
                dtbResult = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                // On failure the empty table created above is returned rather than null.
                objErr.SetError(-1, "DAMstrSeries : SearchDetails", ex.Message); 
            }
            return dtbResult;
        }
        //------------------------------------------------------------------
        /// <summary>Search Normal Series</summary>
        /// <returns></returns>
        public DataTable ListDetails(bool blnLocation = false, string strFilter = "")
        {
            string strSQL;
            DataTable dtbResult = new DataTable();

            try
            {
                strSQL = "SELECT SeriesNumber AS NumberColumn, SeriesName AS NameColumn ";
                strSQL += "FROM MstrSeries ";
                // Only series whose status is 1 are listed.
                strSQL += "WHERE (SeriesStatus = 1) ";
                if (blnLocation)
                {
                    // The location restriction applies only when the caller asks for it and at
                    // least one global number is nonzero. When it applies, both columns must
                    // match. Example: ServerNumber 2 and LocationNumber 0 add ServerNumber = 2 AND
                    // LocationNumber = 0.
                    if ((BOGlobal.LocationNumber != 0) || (BOGlobal.ServerNumber != 0))
                    {
                        strSQL += "AND (ServerNumber = " + BOGlobal.ServerNumber + ") ";
                        strSQL += "AND (LocationNumber = " + BOGlobal.LocationNumber + ")";
                    }
                }
                if (!string.IsNullOrEmpty(strFilter))
                {
                    strFilter = strFilter.Trim();
                    // Only digits, commas and spaces are kept, so the text can go directly inside
                    // IN (...). Example: " 4, 9x," is trimmed to "4, 9x," and then filtered to "4,
                    // 9,".
                    strFilter = new string(strFilter.Where(chrValue => char.IsDigit(chrValue) || chrValue == ',' || chrValue == ' ').ToArray());
                    // One trailing comma is dropped, so "4, 9," becomes "4, 9". If filtering
                    // leaves an empty string, Substring receives index -1 and throws, and the
                    // catch returns the empty table.
                    if (strFilter.Substring(strFilter.Length - 1, 1) == ",")
                    {
                        strFilter = strFilter.Remove(strFilter.Length - 1);
                    }
                    strSQL += "AND (SeriesNumber IN (" + strFilter + ")) ";
                }
                strSQL += "ORDER BY SeriesName ";
                dtbResult = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : SearchDetails", ex.Message); 
            }
            return dtbResult;
        }
        //------------------------------------------------------------------
        /// <summary>Find Details</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public BOMstrSeries FindDetails(long lngKeyNumber)
        {
            DataTable dtbSearch = new DataTable();
            BOMstrSeries boResult = new BOMstrSeries();

            try
            {
                // SeekDetails returns null when its query fails. ConvertDataTable accepts null and
                // returns an unfilled record rather than throwing.
                dtbSearch = SeekDetails(lngKeyNumber);
                // When no row matches, the record returned is a new BOMstrSeries with none of its
                // fields filled and EditMode not set by this code.
                boResult = ConvertDataTable(dtbSearch);
                return boResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : FindDetails", ex.Message);
                return null;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Seek Details</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL;
            DataTable dtbResult = new DataTable();
            
            try
            {
                // Builds the same single-row SELECT that ObtainDetails uses, but it runs on the
                // local database.
                strSQL = MakeDataQuery(lngKeyNumber);
                dtbResult = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : SeekDetails", ex.Message); 
                return null;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Obtain Details</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public BOMstrSeries ObtainDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtbResult = new DataTable();
            BOMstrSeries boResult = new BOMstrSeries();

            try
            {
                strSQL = MakeDataQuery(lngKeyNumber);
                // Runs the shared query against the central server instead of the local database.
                dtbResult = BLCentreServer.ExecuteDataQuery(strSQL);
                boResult = ConvertDataTable(dtbResult);
                // Setting KeyValue to the fetched number stops InsertDetails from drawing a new
                // key. EditMode false then makes SaveDetails insert, which MasterDataSynchronize
                // relies on.
                boResult.KeyValue = boResult.Number;
                boResult.DataImport = true;
                boResult.EditMode = false;
                return boResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : ObtainDetails", ex.Message); 
                return null;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Make Data Query</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strSQL  = "";
            string strQuery;

            try
            {
                // The column list matches the fields that ConvertDataTable reads, so the two must
                // change together.
                strSQL = "SELECT SeriesNumber, SeriesName, SeriesStatus, SeriesTypeNumber, SeriesCode, SeriesRemarks, GSTINRequired, PhoneRequired ";
                strSQL += "FROM MstrSeries ";
                strSQL += "WHERE (SeriesNumber = " + lngKeyNumber + ")";
                strQuery = strSQL;
            }
            catch (Exception)
            {
                strQuery = "";
            }
            return strQuery;
        }
        //------------------------------------------------------------------
        /// <summary>Convert DataTable</summary>
        /// <param name="dtSearch"></param>
        /// <returns></returns>
        private BOMstrSeries ConvertDataTable(DataTable dtSearch)
        {
            BOMstrSeries boMain = new BOMstrSeries();

            try
            {
                // A null table from a failed SeekDetails and an empty result both fall through to
                // return the unfilled record.
                if ((dtSearch != null) && (dtSearch.Rows.Count > 0))
                {
                    // Marks the record as already stored so that a later SaveDetails updates it
                    // instead of inserting it.
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["SeriesNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["SeriesName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["SeriesStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0]["SeriesCode"], 250);
                    // The type number is read as a byte, which matches the tinyint declared for
                    // SeriesTypeNumber in SeriesDatabaseStructure.
                    boMain.Group.Number = BLCommon.UnboxByte(dtSearch.Rows[0]["SeriesTypeNumber"]);
                    boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["SeriesRemarks"], 250);
                    boMain.GSTINRequired = BLCommon.UnboxByte(dtSearch.Rows[0]["GSTINRequired"]);
                    boMain.PhoneRequired = BLCommon.UnboxByte(dtSearch.Rows[0]["PhoneRequired"]);
                }
                return boMain;
            }
            catch (Exception)
            {
                return null;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Delete Details</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public bool DeleteDetails(long lngKeyNumber) 
        {
            try
            {
                string strSQL = "DELETE FROM MstrSeries WHERE (SeriesNumber = " + lngKeyNumber + ")";
                bool blnResult = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : DeleteDetails", ex.Message);
                return false;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Save Validation</summary>
        /// <param name="boMstr"></param>
        /// <returns></returns>
        public bool SaveValidation(BOMstrSeries boMstr)
        {
            bool blnResult = true;
            DAMasterValidation daMasterValidation = new DAMasterValidation();

            try
            {
                // CheckValuesDuplication alone decides whether the save may go ahead, and its
                // error state replaces this object's objErr.
                blnResult = daMasterValidation.CheckValuesDuplication(boMstr);
                objErr = daMasterValidation.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : SaveValidation", ex.Message);
                return false;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Find Details</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public byte FindTypeDetails(long lngKeyNumber)
        {
            string strSQL = "";
            double dbResult = 0;
            byte bytReturn;

            try
            {
                strSQL = "SELECT SeriesTypeNumber ";
                strSQL += "FROM MstrSeries ";
                strSQL += "WHERE (SeriesNumber = " + lngKeyNumber + ")"; ;
                dbResult = BLDataAccess.ExecuteScalarQuery(strSQL);
                // ExecuteScalarQuery returns a double, and Convert.ToByte rounds it to the nearest
                // whole number. It throws for values outside 0 to 255, and the catch turns that
                // into 0, so a stored 0 and a failure return the same value.
                bytReturn = Convert.ToByte(dbResult);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : FindTypeDetails", ex.Message);
                bytReturn = 0;
            }
            return bytReturn;
        }
        //------------------------------------------------------------------
        /// <summary>Find GSTINRequired</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public byte FindGSTINRequired(long lngKeyNumber)
        {
            string strSQL = "";
            double dbResult = 0;
            byte bytReturn;

            try
            {
                strSQL = "SELECT GSTINRequired ";
                strSQL += "FROM MstrSeries ";
                strSQL += "WHERE (SeriesNumber = " + lngKeyNumber + ")"; ;
                dbResult = BLDataAccess.ExecuteScalarQuery(strSQL);
                // Follows the same conversion as FindTypeDetails: the double is rounded to a byte,
                // and any failure is reported as 0.
                bytReturn = Convert.ToByte(dbResult);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : GSTINRequired", ex.Message);
                bytReturn = 0;
            }
            return bytReturn;
        }
        //------------------------------------------------------------------
        /// <summary>Find PhoneRequired</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public byte FindPhoneRequired(long lngKeyNumber)
        {
            string strSQL = "";
            double dbResult = 0;
            byte bytReturn;

            try
            {
                strSQL = "SELECT PhoneRequired ";
                strSQL += "FROM MstrSeries ";
                strSQL += "WHERE (SeriesNumber = " + lngKeyNumber + ")"; ;
                dbResult = BLDataAccess.ExecuteScalarQuery(strSQL);
                // Follows the same conversion as FindTypeDetails: the double is rounded to a byte,
                // and any failure is reported as 0.
                bytReturn = Convert.ToByte(dbResult);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : PhoneRequired", ex.Message);
                bytReturn = 0;
            }
            return bytReturn;
        }
        //------------------------------------------------------------------
        /// <summary>Find Other Details</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public BOSeriesDetails FindOtherDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtbSearch = new DataTable();
            BOSeriesDetails boSeriesDetail = new BOSeriesDetails();

            try
            {
                // Fetches the three per-series settings in one query, so the separate Find methods
                // are not needed when all three are wanted.
                strSQL = "SELECT SeriesTypeNumber, GSTINRequired, PhoneRequired ";
                strSQL += "FROM MstrSeries ";
                strSQL += "WHERE (SeriesNumber = " + lngKeyNumber + ")"; ;
                dtbSearch = BLDataAccess.ExecuteDataQuery(strSQL);
                // When no row matches, the new BOSeriesDetails is returned with its default
                // values.
                if (dtbSearch.Rows.Count > 0)
                {
                    boSeriesDetail.SeriesTypeNumber = BLCommon.UnboxByte(dtbSearch.Rows[0]["SeriesTypeNumber"]);
                    boSeriesDetail.GSTINRequired = BLCommon.UnboxByte(dtbSearch.Rows[0]["GSTINRequired"]);
                    boSeriesDetail.PhoneRequired = BLCommon.UnboxByte(dtbSearch.Rows[0]["PhoneRequired"]);
                }
                return boSeriesDetail;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : FindOtherDetails", ex.Message);
                return null;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Update Server & Location</summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool UpdateServerLocation(BOSeriesAllocation boMain)
        {
            string strSQL = "";
            bool blnResult = false;
            
            try
            {
                strSQL = "UPDATE MstrSeries ";
                // These two columns are the ones ListDetails compares with the global server and
                // location numbers when blnLocation is set.
                strSQL += "SET LocationNumber = " + boMain.LocationNumber + ", ServerNumber = " + boMain.ServerNumber + " ";
                strSQL += "WHERE (SeriesNumber = " + boMain.SeriesNumber + ") ";
                blnResult = BLDataAccess.ExecuteNonQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : UpdateServerLocation", ex.Message);
                blnResult = false;
            }
            return blnResult;
        }
        //------------------------------------------------------------------
        /// <summary>Select Server & Location</summary>
        /// <param name="lngKeyNumber"></param>
        /// <returns></returns>
        public BOSeriesAllocation SelectServerLocation(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtbSearch = new DataTable();
            BOSeriesAllocation boSeriesAllocation = new BOSeriesAllocation();

            try
            {
                strSQL = "SELECT SeriesNumber, ServerNumber, LocationNumber ";
                strSQL += "FROM MstrSeries ";
                strSQL += "WHERE (SeriesNumber = " + lngKeyNumber + ") ";
                dtbSearch = BLDataAccess.ExecuteDataQuery(strSQL);
                // When no row matches, the returned allocation keeps its default values.
                if (dtbSearch.Rows.Count > 0)
                {
                    boSeriesAllocation.SeriesNumber = BLCommon.UnboxInteger(dtbSearch.Rows[0]["SeriesNumber"]);
                    boSeriesAllocation.ServerNumber = BLCommon.UnboxInteger(dtbSearch.Rows[0]["ServerNumber"]);
                    boSeriesAllocation.LocationNumber = BLCommon.UnboxInteger(dtbSearch.Rows[0]["LocationNumber"]);
                }
                return boSeriesAllocation;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : UpdateServerLocation", ex.Message);
                return null;
            }
        }
        //------------------------------------------------------------------
        /// <summary>Master Data Synchronize</summary>
        /// <returns></returns>
        public bool MasterDataSynchronize()
        {
            string strSQL = "";
            DataTable dtbServer;
            DataTable dtbLocal;
            BOMstrSeries boMain = new BOMstrSeries();

            try
            {
                // The key field and table name come from BOMstrSeries, and the identical query is
                // sent to both the central and the local database.
                strSQL = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strSQL += "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";
                dtbServer = BLCentreServer.ExecuteDataQuery(strSQL);
                dtbLocal = BLDataAccess.ExecuteDataQuery(strSQL);

                // The cast to Int16 expects the key to come back as smallint, which matches
                // SeriesNumber in SeriesDatabaseStructure. Any other type makes the cast throw,
                // and the method then returns false.
                var serverIDs = from row in dtbServer.AsEnumerable() select (Int16)row["NumberColumn"];
                var localIDs = from row in dtbLocal.AsEnumerable() select (Int16)row["NumberColumn"];

                // Except yields the distinct central keys that are absent locally. Example:
                // central keys 1, 2 and 5 with local keys 1 and 2 leave only 5.
                var missingIDs = serverIDs.Except(localIDs);

                foreach (var id in missingIDs.ToArray())
                {
                    boMain = new BOMstrSeries();
                    // ObtainDetails returns a record with EditMode false and its central number as
                    // KeyValue, so SaveDetails validates it and inserts it under the same number.
                    boMain = ObtainDetails(id);
                    SaveDetails(boMain);
                }

                // Returns true once the loop completes, whatever each SaveDetails call returned.
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        } 
        //------------------------------------------------------------------
        /// <summary>Search Tax Series</summary>
        /// <returns></returns>
        public DataTable SearchTaxSeries(int intTypeNumber)
        {
            string strSQL;
            DataTable dtbResult = new DataTable();

            try
            {
                strSQL = "SELECT SeriesNumber AS NumberColumn, SeriesName AS NameColumn ";
                strSQL += "FROM MstrSeries ";
                // This filter uses only the type number. Unlike ListDetails, it also includes
                // series whose status is not 1.
                strSQL += "WHERE (SeriesTypeNumber = " + intTypeNumber + ")";
                strSQL += "ORDER BY SeriesName ";
                dtbResult = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : SearchTaxSeries", ex.Message);
            }
            return dtbResult;
        } 


        /// <summary>Database Structure</summary>
        public bool UpdateDatabaseStructure()
        {
            bool blnResult = false;
            DataTable dtbStructure = new DataTable();

            try
            {
                dtbStructure = SeriesDatabaseStructure();
                // The column description built below is passed to the data layer, which applies it
                // to the table.
                blnResult = BLDataAccess.UpdateTableStructure(dtbStructure);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : CreateDatabaseStructure", ex.Message);
                return false;
            }
        }
        /// <summary>Series Database Structure</summary>
        private DataTable SeriesDatabaseStructure()
        {
            DataTable dtbResult = new DataTable();
            DataTable dtbView = new DataTable();
            // Only the first ten entries are filled, and the remaining entries stay null when the
            // array is handed to ConvertTableStructure.
            string[] strFields = new string[124];

            try
            {
                // Each entry lists the table, column, ordinal position, SQL type and size,
                // separated by commas. The size is left blank for fixed-size types such as
                // smallint and tinyint.
                strFields[0] = "MstrSeries,SeriesNumber,1,smallint,";
                strFields[1] = "MstrSeries,SeriesName,2,varchar,50";
                strFields[2] = "MstrSeries,SeriesStatus,3,tinyint,";
                strFields[3] = "MstrSeries,SeriesCode,4,varchar,25";
                strFields[4] = "MstrSeries,SeriesRemarks,5,varchar,150";
                strFields[5] = "MstrSeries,SeriesTypeNumber,6,tinyint,";
                strFields[6] = "MstrSeries,ServerNumber,7,int,25";
                strFields[7] = "MstrSeries,LocationNumber,8,tinyint,";
                strFields[8] = "MstrSeries,GSTINRequired,9,tinyint,";
                strFields[9] = "MstrSeries,PhoneRequired,10,tinyint,";
                dtbResult = ConvertTableStructure(strFields);
                return dtbResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrSeries : SeriesDatabaseStructure", ex.Message);
                return null;
            }
        }
    }
}
