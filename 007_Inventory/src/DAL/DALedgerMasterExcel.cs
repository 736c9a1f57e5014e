/*
 * Stages ledger rows imported from a spreadsheet in ExcelMasterLedger and resolves their links to
 * areas, salesmen and ledger groups. It also checks them for duplicates before they reach the
 * master ledger tables. SaveDetails replaces the staging rows and fills AreaCodeNumber and
 * LedgerNumberSalesman, while UpdateLedgerGroups separately fills GroupNumber. SaveValidation
 * writes a duplicate report, and the summary, details, merge, update and delete helpers let each
 * duplicate group be inspected and resolved row by row. Join updates are written in two SQL
 * dialects chosen by the data layer's IsMDBEngine flag, and all queries are plain SQL text run
 * through that shared layer.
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
    public class DALedgerMasterExcel
    {
        /// <summary>
        /// Static error object shared across instances. Data-access calls replace it with the data
        /// layer's error object, and caught exceptions are recorded on it with SetError. The
        /// validation, merge, update and delete-by-key helpers near the end leave it untouched.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// When true, SaveValidation skips the ledger-name duplicate check entirely; ledger codes
        /// are always checked.
        /// </summary>
        public bool LetNameDuplicate { get; set; }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so a'b becomes a''b; null
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Deletes every staging row, inserts each list item in order, then runs two join updates
        /// that turn text references into row numbers. An insert failure returns false at once,
        /// leaving earlier rows staged and neither update run. The updates must follow all inserts,
        /// because a referenced row, such as a salesman's own ledger, may come later in the list.
        /// </summary>
        public bool SaveDetails(List<BOLedgerMasterExcel> boDetails)
        {
            string szQryText = "";
            bool ReturnValue = false;
            BOLedgerMasterExcel boData = new BOLedgerMasterExcel();
            try
            {
                szQryText = "DELETE FROM ExcelMasterLedger;";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                for (int i = 0; i < boDetails.Count(); i++)
                {
                    boData = boDetails[i];

                    // AreaCodeNumber, LedgerNumberSalesman and GroupNumber are not inserted; the
                    // two updates below fill the first two, and UpdateLedgerGroups fills the
                    // third.
                    szQryText = "INSERT INTO ExcelMasterLedger(SlNumber, LedgerCode, LedgerName, GroupCode, LedgerOpening, LedgerAddress, LedgerPlace, LedgerPost, LedgerPhone, GSTNumber, AreaCode, LedgerSalesman, LedgerRemarks)";
                    szQryText += "VALUES (" + boData.SlNumber + ", '" + SqlText(boData.LedgerCode) + "', '" + SqlText(boData.LedgerName);
                    szQryText += "', '" + SqlText(boData.GroupCode) + "', " + boData.LedgerOpening + ", '" + SqlText(boData.LedgerAddress) + "', '" + SqlText(boData.LedgerPlace);
                    szQryText += "', '" + SqlText(boData.LedgerPost) + "', '" + SqlText(boData.LedgerPhone) + "', '" + SqlText(boData.GSTNumber) + "', '" + SqlText(boData.AreaCode) + "', '" + SqlText(boData.LedgerSalesman);
                    szQryText += "', '" + SqlText(boData.LedgerRemarks) + "')";

                    ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                    if (!ReturnValue) { return false; }
                }

                // AreaCodeNumber
                szQryText = "UPDATE ExcelMasterLedger ";
                // The MDB branch puts the join before SET, and the other branch uses UPDATE ...
                // SET ... FROM with the join. Both copy ExcelAreaCode.SlNumber into staged rows
                // whose AreaCode text matches. Rows without a match are not touched by this
                // statement.
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                {
                    szQryText += "INNER JOIN ExcelAreaCode ON ExcelMasterLedger.AreaCode = ExcelAreaCode.AreaCode ";
                    szQryText += "SET ExcelMasterLedger.AreaCodeNumber = ExcelAreaCode.SlNumber ";
                }
                else
                {
                    szQryText += "SET AreaCodeNumber = ExcelAreaCode.SlNumber ";
                    szQryText += "FROM ExcelMasterLedger INNER JOIN ExcelAreaCode ON ExcelMasterLedger.AreaCode = ExcelAreaCode.AreaCode ";
                }
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (!ReturnValue) { return false; }

                // LedgerNumberSalesman
                szQryText = "UPDATE ExcelMasterLedger ";
                // This is a self-join: each row whose LedgerSalesman equals another staged row's
                // LedgerCode receives that row's SlNumber. Example: row 5 has code S01 and row 9
                // names S01 as its salesman, so row 9's LedgerNumberSalesman becomes 5.
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                {
                    szQryText += "INNER JOIN ExcelMasterLedger AS ExcelMasterLedgerSman ON ExcelMasterLedger.LedgerSalesman = ExcelMasterLedgerSman.LedgerCode ";
                    szQryText += "SET ExcelMasterLedger.LedgerNumberSalesman = ExcelMasterLedgerSman.SlNumber ";
                }
                else
                {
                    szQryText += "SET LedgerNumberSalesman = ExcelMasterLedgerSman.SlNumber ";
                    szQryText += "FROM ExcelMasterLedger INNER JOIN ExcelMasterLedger AS ExcelMasterLedgerSman ON ExcelMasterLedger.LedgerSalesman = ExcelMasterLedgerSman.LedgerCode";
                }
                // The result of this update does not change the outcome: once the statement has
                // run, the method returns true.
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns staged ledgers as NumberColumn/NameColumn pairs sorted by name; returns null on
        /// an exception.
        /// </summary>
        public DataTable SearchDetails()
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();
            try
            {
                szQryText = "SELECT SlNumber AS NumberColumn, LedgerName AS NameColumn ";
                szQryText += "FROM ExcelMasterLedger ";
                szQryText += "ORDER BY LedgerName ";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads one staged row by SlNumber. LedgerPost, LedgerRemarks and the resolved area and
        /// salesman numbers are not selected, so those properties keep their defaults. No match
        /// returns a default object, and only an exception returns null.
        /// </summary>
        public BOLedgerMasterExcel FindDetails(long lngKeyNumber)
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();
            BOLedgerMasterExcel boData = new BOLedgerMasterExcel();
            try
            {
                szQryText = "SELECT SlNumber, LedgerCode, LedgerName, GroupCode, GroupNumber, LedgerOpening, LedgerAddress, LedgerPlace, LedgerPhone, GSTNumber, AreaCode, LedgerSalesman ";
                szQryText += "FROM ExcelMasterLedger ";
                szQryText += "WHERE (SlNumber = " + lngKeyNumber + ")";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (dtTable.Rows.Count != 0)
                {
                    boData.SlNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTable.Rows[0]["SlNumber"]);
                    boData.LedgerCode = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerCode"], 250);
                    boData.LedgerName = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerName"], 250);
                    boData.GroupCode = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["GroupCode"], 250);
                    boData.GroupNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtTable.Rows[0]["GroupNumber"]);
                    boData.LedgerOpening = BasicTools.BLL.BLCommon.UnboxDouble(dtTable.Rows[0]["LedgerOpening"]);
                    boData.LedgerAddress = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerAddress"], 250);
                    boData.LedgerPlace = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerPlace"], 250);
                    boData.LedgerPhone = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerPhone"], 250);
                    boData.GSTNumber = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["GSTNumber"], 250);
                    boData.AreaCode = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["AreaCode"], 250);
                    boData.LedgerSalesman = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerSalesman"], 250);
                }
                return boData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every staged row, including the resolved GroupNumber, AreaCodeNumber and
        /// LedgerNumberSalesman, ordered by SlNumber. Those three hold values only after
        /// SaveDetails and UpdateLedgerGroups have run.
        /// </summary>
        public DataTable SeekDetails()
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();
            try
            {
                szQryText = "SELECT SlNumber, LedgerCode, LedgerName, GroupCode, GroupNumber, LedgerOpening, LedgerAddress, LedgerPlace, LedgerPost, LedgerPhone, GSTNumber, LedgerRemarks, AreaCodeNumber, LedgerNumberSalesman ";
                szQryText += "FROM ExcelMasterLedger ";
                szQryText += "ORDER BY SlNumber";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : SeekDetails", ex.Message);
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
                szQryText = "DELETE FROM ExcelMasterLedger WHERE (SlNumber = " + lngKeyNumber + ")";
                
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes ExcelDataValid.txt under the application startup path, overwriting any earlier
        /// report. It lists duplicate ledger codes and then, unless LetNameDuplicate is set,
        /// duplicate names, each with its count. It returns false when either check finds a group.
        /// Each objErr message names the first group its check returned.
        /// </summary>
        public bool SaveValidation()
        {
            string szQryText = "";
            bool ReturnValue = true;
            DataTable dtTable = new DataTable();
            FileStream fStream;
            string strFileName = "";
            string strDuplicateLine = "";

            string newLine = Environment.NewLine;

            try
            {
                strFileName = BasicTools.BOL.BOGlobal.AppStartupPath;
                strFileName += @"\ExcelDataValid.txt";
                fStream = new FileStream(strFileName, FileMode.Create, System.IO.FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(fStream);
                sWriter.Write("Validation Report" + newLine);

                szQryText = "SELECT LedgerCode, COUNT(LedgerCode) AS LedgerCount ";
                szQryText += "FROM ExcelMasterLedger ";
                szQryText += "GROUP BY LedgerCode ";
                szQryText += "HAVING (COUNT(LedgerCode) > 1)";

                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (dtTable.Rows.Count > 0)
                {
                    sWriter.Write("Ledger Code Duplication:" + newLine);
                    sWriter.Write("----------------------" + newLine);
                    for (int i = 0; i < dtTable.Rows.Count; i++)
                    {
                        strDuplicateLine = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["LedgerCode"], 250);
                        strDuplicateLine += " (" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["LedgerCount"], 250) + ")";
                        sWriter.Write(strDuplicateLine + newLine);
                    }
                    objErr.SetError(1, "SaveValidation", "Ledger Code - '" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerCode"], 250) + "' - found duplication");
                    ReturnValue = false;
                }

                // The name check counts only rows whose group does not allow duplicate names,
                // meaning rows where LedgerNameDuplication in MstrLedgerGroup is not 1.
                if (!LetNameDuplicate)
                {
                    szQryText = "SELECT ExcelMasterLedger.LedgerName, COUNT(ExcelMasterLedger.LedgerName) AS LedgerCount ";
                    szQryText += "FROM ExcelMasterLedger LEFT OUTER JOIN MstrLedgerGroup ON ExcelMasterLedger.GroupCode = MstrLedgerGroup.LedgerGroupCode ";
                    // With the left join, a row whose GroupCode matches no group has a NULL flag.
                    // On the SQL engine, ISNULL turns it into 0, so such rows are still counted.
                    // In the other branch, the comparison with NULL is not true, so such rows drop
                    // out of the check.
                    if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    {
                        szQryText += "WHERE (ISNULL(MstrLedgerGroup.LedgerNameDuplication, 0) <> 1) ";
                    }
                    else
                    {
                        szQryText += "WHERE (MstrLedgerGroup.LedgerNameDuplication <> 1) ";
                    }
                    szQryText += "GROUP BY ExcelMasterLedger.LedgerName ";
                    szQryText += "HAVING (COUNT(ExcelMasterLedger.LedgerName) > 1)";

                    dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                    if (dtTable.Rows.Count > 0)
                    {
                        sWriter.Write("Ledger Name Duplication:" + newLine);
                        sWriter.Write("----------------------" + newLine);
                        for (int i = 0; i < dtTable.Rows.Count; i++)
                        {
                            strDuplicateLine = BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["LedgerName"], 250);
                            strDuplicateLine += " (" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[i]["LedgerCount"], 250) + ")";
                            sWriter.Write(strDuplicateLine + newLine);
                        }
                        objErr.SetError(1, "SaveValidation", "Ledger Name  - '" + BasicTools.BLL.BLCommon.UnboxString(dtTable.Rows[0]["LedgerName"], 250) + "' - found duplication");
                        ReturnValue = false;
                    }
                }

                // Closing flushes the report and releases the file.
                sWriter.Close();
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : SaveValidation", ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Removes ledgers numbered above 10000 from the master, details and opening tables; rows
        /// numbered 10000 or below stay. The return value and objErr reflect only the last of the
        /// three deletes.
        /// </summary>
        public bool DeleteEntireLedger()
        {
            string szQryText = "";
            bool ReturnValue = false;

            try
            {
                szQryText = "DELETE FROM MstrLedger WHERE (LedgerNumber > 10000); ";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);

                szQryText = "DELETE FROM MstrLedgerDetails WHERE (LedgerNumber > 10000); ";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);

                szQryText = "DELETE FROM TransLedgerOpening WHERE (LedgerNumber > 10000); ";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : DeleteEntireLedger", ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Counts master ledgers above 10000, the same range DeleteEntireLedger clears. Returns
        /// false only for a zero count; an exception returns true.
        /// </summary>
        public bool CheckLedgerExisting()
        {
            string szQryText = "";
            long lngLedgerCount = 0;
            bool ReturnValue = true;
            DAItemMasterExcel _boItemMasterExcel = new DAItemMasterExcel();

            try
            {
                szQryText = "SELECT COUNT(LedgerNumber) FROM MstrLedger WHERE (LedgerNumber > 10000);";
                lngLedgerCount = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(szQryText);
                if (lngLedgerCount == 0)
                {
                    ReturnValue = false;
                }
                
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLLedgerMasterExcel : CheckLedgerExisting", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Fills GroupNumber on staged rows by matching GroupCode to
        /// MstrLedgerGroup.LedgerGroupCode, using the dialect chosen by IsMDBEngine. The insert in
        /// SaveDetails leaves GroupNumber unset, so this must run before GroupNumber is read. Rows
        /// with a GroupCode that no group has are not updated.
        /// </summary>
        public bool UpdateLedgerGroups()
        {
            string szQryText = "";
            bool ReturnValue = true;

            try
            {
                szQryText = "UPDATE ExcelMasterLedger ";
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                {
                    szQryText += "INNER JOIN MstrLedgerGroup ON ExcelMasterLedger.GroupCode = MstrLedgerGroup.LedgerGroupCode ";
                    szQryText += "SET ExcelMasterLedger.GroupNumber = MstrLedgerGroup.LedgerGroupNumber ";
                }
                else
                {
                    szQryText += "SET GroupNumber = MstrLedgerGroup.LedgerGroupNumber ";
                    szQryText += "FROM ExcelMasterLedger INNER JOIN MstrLedgerGroup ON ExcelMasterLedger.GroupCode = MstrLedgerGroup.LedgerGroupCode ";
                }
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALedgerMasterExcel : UpdateLedgerGroups", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns one row per duplicated code (intValidation 1) or name (any other value), with
        /// its count and the constant columns ItemMerge 'M' and ItemShow 'S'. The name branch
        /// applies the same group filter and NULL handling as SaveValidation, but it runs even when
        /// LetNameDuplicate is true. objErr is untouched, and an exception yields null.
        /// </summary>
        public DataTable ShowSummaryValidation(int intValidation)
        {
            string szQryText = "";
            DataTable dtTable = new DataTable();

            try
            {
                if (intValidation == 1)
                {
                    szQryText = "SELECT LedgerCode AS ItemCode, COUNT(LedgerCode) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    szQryText += "FROM ExcelMasterLedger ";
                    szQryText += "GROUP BY LedgerCode ";
                    szQryText += "HAVING (COUNT(LedgerCode) > 1)";
                }
                else
                {
                    szQryText = "SELECT ExcelMasterLedger.LedgerName AS ItemCode, COUNT(ExcelMasterLedger.LedgerName) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    szQryText += "FROM ExcelMasterLedger LEFT OUTER JOIN MstrLedgerGroup ON ExcelMasterLedger.GroupCode = MstrLedgerGroup.LedgerGroupCode ";
                    if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    {
                        szQryText += "WHERE (ISNULL(MstrLedgerGroup.LedgerNameDuplication, 0) <> 1) ";
                    }
                    else
                    {
                        szQryText += "WHERE (MstrLedgerGroup.LedgerNameDuplication <> 1) ";
                    }
                    szQryText += "GROUP BY ExcelMasterLedger.LedgerName ";
                    szQryText += "HAVING (COUNT(ExcelMasterLedger.LedgerName) > 1)";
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
        /// Lists staged rows whose code (intValidation 1) or name (any other value) equals
        /// ItemCode, using the generic column names the select assigns. ItemValue repeats whichever
        /// column is being matched. The select, from and where parts are kept separate so that
        /// ItemValue is appended to the shared select list before FROM is added.
        /// </summary>
        public DataTable ShowDetailsValidation(int intValidation, string ItemCode)
        {
            string szQryText = "";
            string szSelectText = "";
            string szFromText = "";
            string szWhereText = "";
            DataTable dtTable = new DataTable();

            try
            {
                szSelectText = "SELECT SlNumber AS KeyNumber, LedgerCode AS ItemCode, LedgerName AS ItemName, LedgerPlace AS ItemPrice, GroupCode AS ItemCost, 'D' AS ItemDelete, 'S' AS ItemSave ";
                szFromText = "FROM ExcelMasterLedger ";
                if (intValidation == 1)
                {
                    szSelectText += ", LedgerCode AS ItemValue ";
                    szWhereText = "WHERE (LedgerCode = '" + SqlText(ItemCode) + "')";
                }
                else
                {
                    szSelectText += ", LedgerName AS ItemValue ";
                    szWhereText = "WHERE (LedgerName = '" + SqlText(ItemCode) + "')";
                }

                szQryText = szSelectText + szFromText + szWhereText;
                dtTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(szQryText);
                return dtTable;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Collapses one duplicate group to a single staged row. For codes (1) the row with the
        /// highest SlNumber is kept, and for names (2) the lowest. Example: rows 3, 7 and 12
        /// sharing a value keep row 12 as a code group but row 3 as a name group, and the other two
        /// rows are deleted. Any other intValidation does nothing and returns false. Exceptions
        /// return false without touching objErr.
        /// </summary>
        public bool MergeMasterValue(int intValidation, string ItemCode)
        {
            string szQryText = "";
            bool ReturnValue = false;
            // The MAX or MIN query replaces this value before use, and the delete keeps that one
            // row by excluding its SlNumber.
            long lngKeyNumber = 1;
            DataTable dtTable = new DataTable();

            try
            {
                if (intValidation == 1)
                {
                    szQryText = "SELECT MAX(SlNumber) AS KeyNumber ";
                    szQryText += "FROM ExcelMasterLedger ";
                    szQryText += "WHERE (LedgerCode = '" + SqlText(ItemCode) + "')";
                    lngKeyNumber = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(szQryText);

                    szQryText = "DELETE FROM ExcelMasterLedger ";
                    szQryText += "WHERE (LedgerCode = '" + SqlText(ItemCode) + "') AND (SlNumber <> " + lngKeyNumber + ")";
                    ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                }
                else if (intValidation == 2)
                {
                    szQryText = "SELECT MIN(SlNumber) AS KeyNumber ";
                    szQryText += "FROM ExcelMasterLedger ";
                    szQryText += "WHERE (LedgerName = '" + SqlText(ItemCode) + "')";
                    lngKeyNumber = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(szQryText);

                    szQryText = "DELETE FROM ExcelMasterLedger ";
                    szQryText += "WHERE (LedgerName = '" + SqlText(ItemCode) + "') AND (SlNumber <> " + lngKeyNumber + ")";
                    ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                }

                return ReturnValue;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Resolves a duplicate by rewriting one row's LedgerCode (1) or LedgerName (2) to
        /// ItemCode, selecting the row by SlNumber. Any other intValidation changes nothing and
        /// returns false.
        /// </summary>
        public bool UpdateMasterValue(int intValidation, string ItemCode, int intKeyNumber)
        {
            string szQryText = "";
            bool ReturnValue = false;

            try
            {
                if (intValidation == 1)
                {
                    szQryText = "UPDATE ExcelMasterLedger ";
                    szQryText += "SET LedgerCode = '" + SqlText(ItemCode) + "' ";
                    szQryText += "WHERE (SlNumber = " + intKeyNumber + ")";
                    ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                }
                else if (intValidation == 2)
                {
                    szQryText = "UPDATE ExcelMasterLedger ";
                    szQryText += "SET LedgerName = '" + SqlText(ItemCode) + "' ";
                    szQryText += "WHERE (SlNumber = " + intKeyNumber + ")";
                    ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);
                }

                return ReturnValue;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes one staged row by SlNumber. Unlike DeleteDetails, it leaves objErr alone and
        /// returns false on an exception.
        /// </summary>
        public bool DeleteMasterValue(int intKeyNumber)
        {
            string szQryText = "";
            bool ReturnValue = false;

            try
            {
                szQryText = "DELETE FROM ExcelMasterLedger ";
                szQryText += "WHERE (SlNumber = " + intKeyNumber + ")";
                ReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(szQryText);

                return ReturnValue;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }
}
