/*
 * Manages the ExcelAreaCode staging table of imported area codes, and the MstrAreaCodes master
 * table. SaveDetails empties and refills the staging table from a list. The search, find, seek and
 * delete methods read or remove its rows, and SaveValidation and the two ShowValidation methods
 * look for area codes or names that occur more than once. DeleteEntireAreaCode and
 * CheckAreaCodeExisting empty the master table or test whether it has rows. Most methods copy the
 * data layer's error object into the static objErr, which every instance shares.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools; 
using BasicTools.BLL;
using Inventory.BOL;
 
namespace Inventory.DAL
{
    public class DAAreaCodeExcel
    {
        /// <summary>
        /// Static, so the last call on any instance decides what it holds.
        /// </summary>
        public static BOError objErr = new BOError();


        /// <summary>
        /// Empties the staging table, then inserts one row per list entry, with SlNumber inlined as
        /// a bare number and the code and name quote-escaped. Returns false on the first failed
        /// insert, leaving the earlier rows in place. An empty list leaves the table empty and
        /// returns true.
        /// </summary>
        public bool SaveDetails(List <BOAreaCodeExcel> boDetails)
        {
            string strQry = "";
            bool boResult = false;
            BOAreaCodeExcel boDetail = new BOAreaCodeExcel();

            try
            {
                strQry = "DELETE FROM ExcelAreaCode;";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                for (int i = 0; i < boDetails.Count(); i++ )
                {
                    boDetail = boDetails[i];
                    
                    strQry = "INSERT INTO ExcelAreaCode(SlNumber, AreaCode, AreaName)";
                    strQry = strQry + "VALUES (" + boDetail.SlNumber + ", '" + EscapeText(boDetail.AreaCode) + "', '" +
                        EscapeText(boDetail.AreaName) + "')";
                    boResult = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                    if (!boResult) { return false; }
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Columns are renamed to NumberColumn and NameColumn and sorted by name. On an exception
        /// it returns null, and objErr is labelled ListDetailsTable.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strQry = "";
            DataTable dtbList = new DataTable();

            try
            {
                strQry = "SELECT SlNumber AS NumberColumn, AreaName AS NameColumn ";
                strQry += "FROM ExcelAreaCode ";
                strQry += "ORDER BY AreaName ";

                dtbList = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;

                return dtbList;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// When no row has the given SlNumber, an object with default field values is returned;
        /// null comes back only on an exception. If several rows share the number, the first one
        /// returned is used.
        /// </summary>
        public BOAreaCodeExcel FindDetails(Int64 lngKeyNumber)
        {
            string strQry;
            DataTable dtDetails = new DataTable();
            BOAreaCodeExcel boDetails = new BOAreaCodeExcel();

            try
            {
                strQry = "SELECT SlNumber, AreaCode, AreaName ";
                strQry += "FROM ExcelAreaCode ";
                strQry += "WHERE (SlNumber = " + lngKeyNumber + ")";

                dtDetails = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;

                if (dtDetails.Rows.Count != 0)
                {
                    boDetails.SlNumber = BLCommon.UnboxInteger(dtDetails.Rows[0]["SlNumber"]);
                    boDetails.AreaCode = BLCommon.UnboxString(dtDetails.Rows[0]["AreaCode"],
                      250);
                    boDetails.AreaName = BLCommon.UnboxString(dtDetails.Rows[0]["AreaName"],
                      250);
                }

                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every staging row ordered by SlNumber, or null on an exception.
        /// </summary>
        public DataTable SeekDetails()
        {
            string strQry;
            DataTable dtDetails = new DataTable();

            try
            {
                strQry = "SELECT SlNumber, AreaCode, AreaName ";
                strQry += "FROM ExcelAreaCode ";
                strQry += "ORDER BY SlNumber";

                dtDetails = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;

                return dtDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes the staging row or rows with the given SlNumber.
        /// </summary>
        public bool DeleteDetails(Int64 lngKeyNumber)
        {
            string strQry = "";
            bool boResult = false;

            try
            {
                strQry = "DELETE FROM ExcelAreaCode WHERE (SlNumber = " + lngKeyNumber + ")";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;

                return boResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a report to ExcelDataValid.txt in the startup folder, replacing any earlier file,
        /// and returns false when any area name occurs more than once. For example, names North,
        /// North and South give the line North (2), and objErr then gets code 1 naming the first
        /// duplicate. With no duplicates the file holds only the heading and the method returns
        /// true.
        /// </summary>
        public bool SaveValidation()
        {
            string strQry = "";
            bool boResult = true;
            DataTable dtbList = new DataTable();
            System.IO.FileStream objFileStream;
            string strFilePath = "";
            string strRead = "";
            string strNewLine = Environment.NewLine;

            try
            {
                strFilePath = BOGlobal.AppStartupPath;
                strFilePath += "\\ExcelDataValid.txt";
                objFileStream = new System.IO.FileStream(strFilePath,
                    System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(objFileStream);
                sw.Write("Validation Report" + strNewLine);

                //Regarding Area Name
                strQry = "SELECT AreaName, COUNT(AreaName) AS AreaCount ";
                strQry += "FROM ExcelAreaCode ";
                strQry += "GROUP BY AreaName ";
                strQry += "HAVING (COUNT(AreaName) > 1)";                
                dtbList = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;

                //Checking
                if (dtbList.Rows.Count > 0)
                {
                    sw.Write("Area Name Duplication:" + strNewLine);
                    sw.Write("----------------------" + strNewLine);

                    for (int i = 0; i < dtbList.Rows.Count; i++)
                    {
                        strRead = BLCommon.UnboxString(dtbList.Rows[i]["AreaName"], 250);
                        strRead = strRead + " (" + BLCommon.UnboxString(dtbList.Rows[i]["AreaCount"],
                            250) + ")";
                        sw.Write(strRead + strNewLine);
                    }
                    objErr.SetError(1, "SaveValidation", "Area Name  - '" +
                        BLCommon.UnboxString(dtbList.Rows[0]["AreaName"],250) +
                        "' - found duplication");

                    boResult = false;
                }
                // Closing the writer flushes the report to the file.
                sw.Close();
                return boResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Empties the whole master table MstrAreaCodes, not the staging table.
        /// </summary>
        public bool DeleteEntireAreaCode( )
        {
            string strQry = "";
            bool boResult = false;

            try
            {
                strQry = "DELETE FROM MstrAreaCodes;";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;

                return boResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : DeleteEntireAreaCode", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the count of non-null AreaCodeName values is zero. On an
        /// exception it returns true, so a failed check reads the same as a table that has rows.
        /// </summary>
        public bool CheckAreaCodeExisting()
        {
            string strQry = "";
            Int64 lngResult = 0;
            bool bolResult = true;
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT COUNT(AreaCodeName) FROM MstrAreaCodes;";
                lngResult = BLDataAccess.ExecuteNonScalarQuery(strQry);
                if (lngResult == 0) { bolResult = false; }
                objErr = BLDataAccess.objErr;

                return bolResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAreaCodeExcel : CheckAreaCodeExisting", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// intValidation 1 groups staging rows by AreaCode, and any other value groups them by
        /// AreaName. Each value seen more than once comes back with its count as ItemCode and
        /// ItemCount, plus the fixed columns ItemMerge 'M' and ItemShow 'S'. On an exception it
        /// returns null without touching objErr.
        /// </summary>
        public DataTable ShowSummaryValidation(int intValidation)
        {
            string strQry = "";
            DataTable dtbList = new DataTable();

            try
            {
                if (intValidation == 1)
                {
                    strQry = "SELECT AreaCode AS ItemCode, COUNT(AreaCode) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    strQry += "FROM ExcelAreaCode ";
                    strQry += "GROUP BY AreaCode ";
                    strQry += "HAVING (COUNT(AreaCode) > 1)";
                }
                else
                {
                    strQry = "SELECT AreaName AS ItemCode, COUNT(AreaName) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    strQry += "FROM ExcelAreaCode ";
                    strQry += "GROUP BY AreaName ";
                    strQry += "HAVING (COUNT(AreaName) > 1)";
                }

                dtbList = BLDataAccess.ExecuteDataQuery(strQry);
                return dtbList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the staging rows whose code (intValidation 1) or name (any other value) equals
        /// ItemCode, keyed by SlNumber, with fixed columns ItemDelete 'D' and ItemSave 'S'. A null
        /// ItemCode compares against '' and so matches only empty values.
        /// </summary>
        public DataTable ShowDetailsValidation(int intValidation, string ItemCode)
        {
            string strQry = "";
            DataTable dtbList = new DataTable();

            try
            {
                if (intValidation == 1)
                {
                    strQry = "SELECT SlNumber AS KeyNumber, AreaCode AS ItemCode, 'D' AS ItemDelete, 'S' AS ItemSave ";
                    strQry += "FROM ExcelAreaCode ";
                    strQry += "WHERE (AreaCode = '" + EscapeText(ItemCode) + "')";
                }
                else
                {
                    strQry = "SELECT SlNumber AS KeyNumber, AreaName AS ItemCode, 'D' AS ItemDelete, 'S' AS ItemSave ";
                    strQry += "FROM ExcelAreaCode ";
                    strQry += "WHERE (AreaName = '" + EscapeText(ItemCode) + "')";
                }

                dtbList = BLDataAccess.ExecuteDataQuery(strQry);
                return dtbList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, e.g. it's becomes it''s; null
        /// is returned as null.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }


}
