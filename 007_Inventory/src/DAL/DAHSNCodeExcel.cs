/*
 * Stages HSN code rows imported from a spreadsheet in the ExcelHSNCode table and checks them
 * before they reach the master table MstrHSNCode. SaveDetails replaces the staging contents with
 * the supplied list. SaveValidation then reports duplicate codes and names to a text file, while
 * ShowSummaryValidation and ShowDetailsValidation return the same duplicate groups and their rows
 * for review. Every query is built as SQL text and run through the shared data-access layer. Most
 * methods copy that layer's error object into the static objErr after each call, so objErr
 * reflects the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAHSNCodeExcel
    {
        /// <summary>
        /// Static, so one error object is shared by every instance. Methods replace it with the
        /// data layer's error object after a query, and call SetError on it when an exception is
        /// caught.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// When true, SaveValidation groups by HSNCode and GSTRate together, so one code repeated
        /// with different GST rates is not reported. Example: code 1001 staged twice at rates 5 and
        /// 12 forms two groups of count 1 and passes. With false it forms one group of count 2 and
        /// is flagged.
        /// </summary>
        public bool LetCodeDuplicate { get; set; }

        /// <summary>
        /// Prepares a value for a quoted SQL string literal by doubling each single quote, so a'b
        /// becomes a''b; null yields an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Replaces the whole staging table with boDetails. It first deletes every row, then
        /// inserts each item in list order. It stops at the first insert that fails and returns
        /// false, and rows inserted before that stay in place. An empty list leaves the table empty
        /// and returns true. Numeric fields are written unquoted and text fields are quoted through
        /// SqlText.
        /// </summary>
        public bool SaveDetails(List<BOHSNCodeExcel> boDetails)
        {
            string szQryText = "";
            bool ReturnValue = false;
            BOHSNCodeExcel boData = new BOHSNCodeExcel();
            
            try
            {
                szQryText = "DELETE FROM ExcelHSNCode;";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                for (int i = 0; i < boDetails.Count(); i++)
                {
                    boData = boDetails[i];

                    szQryText = "INSERT INTO ExcelHSNCode(SlNumber, HSNCode, HSNName, GSTRate, CessRate, KFCRate)";
                    szQryText += "VALUES (" + boData.SlNumber + ", '" + SqlText(boData.HSNCode) + "', '" + SqlText(boData.HSNName);
                    szQryText += "', " + boData.GSTRate + ", " + boData.CessRate + ", " + boData.KFCRate + ")";

                    ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                    // objErr was just taken from the data layer, so on this early return it
                    // carries the failed insert's state.
                    if (!ReturnValue) { return false; }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns every staged row as a NumberColumn/NameColumn pair sorted by name; returns null
        /// on an exception.
        /// </summary>
        public DataTable SearchDetails()
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();

            try
            {
                szQryText = "SELECT SlNumber AS NumberColumn, HSNName AS NameColumn ";
                szQryText += "FROM ExcelHSNCode ";
                szQryText += "ORDER BY HSNName ";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads one staged row by SlNumber. When no row matches, the caller gets the freshly
        /// constructed default object rather than null; null comes back only after an exception.
        /// </summary>
        public BOHSNCodeExcel FindDetails(long lngKeyNumber)
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();
            BOHSNCodeExcel boData = new BOHSNCodeExcel();

            try
            {
                szQryText = "SELECT SlNumber, HSNCode, HSNName, GSTRate, CessRate, KFCRate ";
                szQryText += "FROM ExcelHSNCode ";
                szQryText += "WHERE (SlNumber = " + lngKeyNumber + ")";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (dtTable.Rows.Count != 0)
                {
                    boData.SlNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTable.Rows[0]["SlNumber"]);
                    boData.HSNCode = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["HSNCode"], 250);
                    boData.HSNName = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["HSNName"], 250);
                    boData.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTable.Rows[0]["GSTRate"]);
                    boData.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTable.Rows[0]["CessRate"]);
                    boData.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtTable.Rows[0]["KFCRate"]);
                }
                return boData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns all staged rows with every column, ordered by SlNumber; returns null on an
        /// exception.
        /// </summary>
        public DataTable SeekDetails()
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();
            try
            {
                szQryText = "SELECT SlNumber, HSNCode, HSNName, GSTRate, CessRate, KFCRate ";
                szQryText += "FROM ExcelHSNCode ";
                szQryText += "ORDER BY SlNumber";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : SeekDetails", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Removes one staged row by SlNumber and passes back the data layer's result.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string szQryText = "";
            bool ReturnValue = false;

            try
            {
                szQryText = "DELETE FROM ExcelHSNCode WHERE (SlNumber = " + lngKeyNumber + ")";

                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks the staged rows for duplicate codes, then for duplicate names. It writes every
        /// duplicate group with its count to ExcelDataValid.txt under the application startup path,
        /// and FileMode.Create overwrites any earlier report. Both checks always run, so one report
        /// can list both kinds, and the method returns false if either check finds a group. Each
        /// objErr message names only the first group its check returned. Example: a code staged
        /// three times is written as the code followed by (3).
        /// </summary>
        public bool SaveValidation()
        {
            string szQryText = "";
            bool ReturnValue = true;
            DataTable dtTable = new DataTable();
            FileStream fStream;
            string strFileName = "";
            string ItemCode = "";

            string newLine = Environment.NewLine;           

            try
            {
                strFileName = BasicTools.BOL.BOGlobal.AppStartupPath;
                strFileName += @"\ExcelDataValid.txt";
                fStream = new FileStream(strFileName, FileMode.Create, System.IO.FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(fStream);
                sWriter.Write("Validation Report" + newLine);

                szQryText = "SELECT HSNCode, COUNT(HSNCode) AS HSNCount ";
                szQryText += "FROM ExcelHSNCode ";
                szQryText += "GROUP BY HSNCode ";
                // The extra grouping column makes HAVING count rows within each code-and-rate pair
                // instead of each code.
                if (LetCodeDuplicate)
                {
                    szQryText += ", GSTRate ";
                }
                szQryText += "HAVING (COUNT(HSNCode) > 1)";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (dtTable.Rows.Count>0)
                {
                    sWriter.Write("HSN Code Duplication:" + newLine);
                    sWriter.Write("----------------------" + newLine);
                    for (int i = 0; i < dtTable.Rows.Count; i++)
                    {
                        ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["HSNCode"], 250);
                        ItemCode += " (" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["HSNCount"], 250) + ")";
                        sWriter.Write(ItemCode + newLine);
                    }
                    objErr.SetError(1, "SaveValidation", "HSN Code - '" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["HSNCode"], 250) + "' - found duplication");
                    ReturnValue = false;
                }

                // The name check runs whatever LetCodeDuplicate is set to.
                szQryText = "SELECT HSNName, COUNT(HSNName) AS HSNCount ";
                szQryText += "FROM ExcelHSNCode ";
                szQryText += "GROUP BY HSNName ";
                szQryText += "HAVING (COUNT(HSNName) > 1)";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (dtTable.Rows.Count>0)
                {
                    sWriter.Write("HSN Name Duplication:" + newLine);
                    sWriter.Write("----------------------" + newLine);
                    for (int i = 0; i < dtTable.Rows.Count; i++)
                    {
                        ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["HSNName"], 250);
                        ItemCode += " (" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["HSNCount"], 250) + ")";
                        sWriter.Write(ItemCode + newLine);
                    }
                    objErr.SetError(1, "SaveValidation", "HSN Name  - '" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["HSNName"], 250) + "' - found duplication");
                    ReturnValue = false;
                }
                
                // Closing the writer flushes the report and releases the file.
                sWriter.Close();
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : SaveValidation", ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Empties the master table MstrHSNCode, not the staging table, with no filter.
        /// </summary>
        public bool DeleteEntireHSNCode()
        {
            string szQryText = "";
            bool ReturnValue = false;

            try
            {
                szQryText = "DELETE FROM MstrHSNCode;";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : DeleteEntireHSNCode", ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Returns false only when MstrHSNCode has no rows. Any count above zero returns true, and
        /// so does an exception.
        /// </summary>
        public bool CheckHSNCodeExisting()
        {
            string szQryText = "";
            long lngItemCheck = 0;
            bool ReturnValue = true;
            DAItemMasterExcel _boItemMasterExcel = new DAItemMasterExcel();
            try
            {
                szQryText = "SELECT COUNT(HSNCode) FROM MstrHSNCode;";
                lngItemCheck = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(szQryText);
                if (lngItemCheck == 0)
                {
                    ReturnValue = false;
                }

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : CheckHSNCodeExisting", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Returns one row per duplicated value: codes when intValidation is 1, names for any other
        /// value. Each row carries its count and the constant columns ItemMerge 'M' and ItemShow
        /// 'S'. Unlike SaveValidation, it ignores LetCodeDuplicate and never touches objErr; an
        /// exception yields null.
        /// </summary>
        public DataTable ShowSummaryValidation(int intValidation)
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();

            try
            {
                if (intValidation == 1)
                {
                    szQryText = "SELECT HSNCode AS ItemCode, COUNT(HSNCode) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    szQryText += "FROM ExcelHSNCode ";
                    szQryText += "GROUP BY HSNCode ";
                    szQryText += "HAVING (COUNT(HSNCode) > 1)";
                }
                else
                {
                    szQryText = "SELECT HSNName AS ItemCode, COUNT(HSNName) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    szQryText += "FROM ExcelHSNCode ";
                    szQryText += "GROUP BY HSNName ";
                    szQryText += "HAVING (COUNT(HSNName) > 1)";
                }

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                return dtTable;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the staged rows whose code (intValidation 1) or name (any other value) equals
        /// ItemCode, with constant ItemDelete 'D' and ItemSave 'S' columns. ItemCode is quoted
        /// through SqlText. Returns null on an exception and leaves objErr untouched.
        /// </summary>
        public DataTable ShowDetailsValidation(int intValidation, string ItemCode)
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();

            try
            {
                if (intValidation == 1)
                {
                    szQryText = "SELECT SlNumber AS KeyNumber, HSNCode AS ItemCode, 'D' AS ItemDelete, 'S' AS ItemSave ";
                    szQryText += "FROM ExcelHSNCode ";
                    szQryText += "WHERE (HSNCode = '" + SqlText(ItemCode) + "')";
                }
                else
                {
                    szQryText = "SELECT SlNumber AS KeyNumber, HSNName AS ItemCode, 'D' AS ItemDelete, 'S' AS ItemSave ";
                    szQryText += "FROM ExcelHSNCode ";
                    szQryText += "WHERE (HSNName = '" + SqlText(ItemCode) + "')";
                }
                
                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                return dtTable;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
