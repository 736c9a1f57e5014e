/*
 * Stages item rows from a spreadsheet in the ExcelMasterItem table, checks them for clashes, lets
 * clashes be merged or edited row by row, and seeds master tables from the staged values.
 * SaveDetails replaces the staged rows and fills unit, HSN and ledger numbers by joining to
 * masters that already exist. SaveValidation writes a report file for three checks: duplicate
 * codes, duplicate names and HSN codes with mixed tax rates. ShowSummaryValidation,
 * ShowDetailsValidation, MergeMasterValue, UpdateMasterValue and DeleteMasterValue expose the same
 * checks, selected by a mode number (1 code, 2 name, otherwise HSN), so each clash can be
 * resolved. The Create...Master methods add one master record per distinct staged value and write
 * the new numbers back into the staged rows. Most methods copy BLDataAccess.objErr into the static
 * objErr after a query, so callers read the last error there.
 */
namespace Inventory.DAL
{
    using Accounts.BLL;
    using Accounts.BOL;
    using BasicTools.BLL;
    using BasicTools.BOL;
    using DataAccess.BLL;
    using GeneralTools.BLL;
    using GeneralTools.BOL;
    using Inventory.BLL;
    using Inventory.BOL;
    using MasterTools.BLL;
    using MasterTools.BOL;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using BOGeneralOption = Inventory.BOL.BOGeneralOption;
    using BOMstrUnits = Inventory.BOL.BOMstrUnits;
    using BLMstrUnits = Inventory.BLL.BLMstrUnits;

    /// <summary>
    /// Every statement is built as SQL text and run through BLDataAccess. Text values pass through
    /// SqlText, and numbers are concatenated unquoted.
    /// </summary>
    public class DAItemMasterExcel
    {
        /// <summary>
        /// Shared by all instances. Most methods point it at BLDataAccess.objErr after a query, so
        /// a later SetError in a catch block writes to whichever error object it currently
        /// references.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Returns true only when every insert and all three lookup updates succeed. It stops and
        /// returns false at the first failing statement, so later rows and lookups are not run.
        /// </summary>
        public bool SaveDetails(List<BOItemMasterExcel> boDetails)
        {
            string strQry = "";
            bool blnFlag = false;
            BOItemMasterExcel ExcelDetails = new BOItemMasterExcel();
            try
            {
                // The result of this delete is not checked. blnFlag is overwritten by the first
                // insert or, with an empty list, by the unit lookup update.
                strQry = "DELETE FROM ExcelMasterItem;";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                for (int i = 0; i < boDetails.Count(); i++)
                {
                    ExcelDetails = boDetails[i];
                    strQry = "INSERT INTO ExcelMasterItem(SlNo, ItemCode, ItemName, Unit, MRP, Price, Cost, Tax, Cess, Stock, Category, Price2, Price3, Price4, PPRice, DiscRate, HSNCode, EANCode, BARCode, Supplier, Remarks, ItemGroup, BrandName, Description)";
                    // Text fields go through SqlText, which doubles single quotes. ItemName,
                    // Remarks and Description are written as N'' literals. Example: the name
                    // O'Neil becomes N'O''Neil'. Numeric fields are appended without quotes.
                    strQry += "VALUES (" + ExcelDetails.SlNumber + ", '" + SqlText(ExcelDetails.ItemCode) + "', N'" + SqlText(ExcelDetails.ItemName) + "', '" + SqlText(ExcelDetails.Unit) + "', " + ExcelDetails.MRP + ", " + ExcelDetails.Price + ", " + ExcelDetails.Cost + ", " + ExcelDetails.Tax + ", " + ExcelDetails.Cess + ", " + ExcelDetails.Stock + ", '" + SqlText(ExcelDetails.Category) + "', " + ExcelDetails.Price2 + ", " + ExcelDetails.Price3 + ", " + ExcelDetails.Price4 + ", " + ExcelDetails.PPrice + ", " + ExcelDetails.DiscRate + ", '" + SqlText(ExcelDetails.HSNCode) + "', '" + SqlText(ExcelDetails.EANCode) + "', '" + SqlText(ExcelDetails.BARCode) + "', '" + SqlText(ExcelDetails.Supplier) + "', N'" + SqlText(ExcelDetails.Remarks) + "', '" + SqlText(ExcelDetails.ItemGroup) + "', '" + SqlText(ExcelDetails.BrandName) + "', N'" + SqlText(ExcelDetails.Description) +"')";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    // Copied after each insert so that a false return carries the data layer's
                    // error for the failing row.
                    objErr = BLDataAccess.objErr;
                    if (!blnFlag)
                    {
                        return false;
                    }
                }

                // Sets each staged row's UnitNumber from the MstrUnits row whose UnitCode equals
                // the staged Unit text. Rows with no match keep their current UnitNumber.
                strQry = "UPDATE ExcelMasterItem ";
                // The MDB engine takes the UPDATE ... INNER JOIN ... SET form. The other engine
                // takes UPDATE ... SET ... FROM ... INNER JOIN. Both forms set the same column
                // from the same join.
                if (BLDataAccess.IsMDBEngine)
                {
                    strQry += "INNER JOIN MstrUnits ON ExcelMasterItem.Unit = MstrUnits.UnitCode ";
                    strQry += "SET ExcelMasterItem.UnitNumber = MstrUnits.UnitNumber ";
                }
                else
                {
                    strQry += "SET UnitNumber = MstrUnits.UnitNumber ";
                    strQry += "FROM ExcelMasterItem INNER JOIN MstrUnits ON ExcelMasterItem.Unit = MstrUnits.UnitCode ";
                }
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (!blnFlag)
                {
                    return false;
                }

                // Sets HSNNumber from the MstrHSNCode row with the same HSNCode. It uses the same
                // engine split as the unit lookup.
                strQry = "UPDATE ExcelMasterItem ";
                if (BLDataAccess.IsMDBEngine)
                {
                    strQry += "INNER JOIN MstrHSNCode ON ExcelMasterItem.HSNCode = MstrHSNCode.HSNCode ";
                    strQry += "SET ExcelMasterItem.HSNNumber = MstrHSNCode.HSNNumber ";
                }
                else
                {
                    strQry += "SET HSNNumber = MstrHSNCode.HSNNumber ";
                    strQry += "FROM ExcelMasterItem INNER JOIN MstrHSNCode ON ExcelMasterItem.HSNCode = MstrHSNCode.HSNCode ";
                }
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (!blnFlag)
                {
                    return false;
                }

                // Here the staged Supplier text is matched against MstrLedger.LedgerCode.
                // CreateItemSupplier matches the same text against LedgerName.
                strQry = "UPDATE ExcelMasterItem ";
                if (BLDataAccess.IsMDBEngine)
                {
                    strQry += "INNER JOIN MstrLedger ON ExcelMasterItem.Supplier = MstrLedger.LedgerCode ";
                    strQry += "SET ExcelMasterItem.LedgerNumber = MstrLedger.LedgerNumber ";
                }
                else
                {
                    strQry += "SET LedgerNumber = MstrLedger.LedgerNumber ";
                    strQry += "FROM ExcelMasterItem INNER JOIN MstrLedger ON ExcelMasterItem.Supplier = MstrLedger.LedgerCode ";
                }
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (!blnFlag)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are reported with code -1. Only SaveValidation uses code 1, for rule
                // failures.
                objErr.SetError(-1, "DAItemMasterExcel : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns one row per staged item as SlNumber, NumberColumn (the SlNo) and NameColumn (the
        /// item code), ordered by code. Returns null if an exception occurs.
        /// </summary>
        public DataTable SearchDetails()
        {
            long intSlNo = 1;
            string strQry = "";
            DataTable dt = new DataTable();
            try
            {
                // 0 AS SlNumber only creates the column in the result. Its real values are
                // assigned after the query.
                strQry = "SELECT 0 AS SlNumber,SlNo AS NumberColumn,ItemCode AS NameColumn ";
                strQry += "FROM ExcelMasterItem ";
                strQry += "ORDER BY ItemCode ";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                // Numbers the rows 1, 2, 3… in the order the query returned them, so the numbering
                // follows item code order. Example: codes B, A, C come back as A, B, C and get 1,
                // 2 and 3; the post-increment hands out 1 first.
                dt.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads one staged row by SlNo. If no row matches, it returns an empty object rather than
        /// null. It returns null only on an exception.
        /// </summary>
        public BOItemMasterExcel FindDetails(long lngKeyNumber)
        {
            string strQry = "";
            DataTable dt = new DataTable();
            BOItemMasterExcel boItemExcel = new BOItemMasterExcel();

            try
            {
                strQry = "SELECT SlNo, ItemCode, ItemName, Unit, MRP, Price, Cost, Tax, Cess, Stock, Category, Price2, Price3, Price4, EANCode, HSNCode, Supplier ";
                strQry += "FROM ExcelMasterItem ";
                strQry += "WHERE (SlNo = " + lngKeyNumber + ")";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                // Only the selected columns are copied. Fields such as PPrice, DiscRate, BARCode
                // and Remarks keep the object's defaults.
                if (dt.Rows.Count != 0)
                {
                    boItemExcel.SlNumber = (int)BLCommon.UnboxInteger(dt.Rows[0]["SlNo"]);
                    boItemExcel.ItemCode = BLCommon.UnboxString(dt.Rows[0]["ItemCode"], 250);
                    boItemExcel.ItemName = BLCommon.UnboxString(dt.Rows[0]["ItemName"], 250);
                    boItemExcel.Unit = BLCommon.UnboxString(dt.Rows[0]["Unit"], 250);
                    boItemExcel.MRP = BLCommon.UnboxDouble(dt.Rows[0]["MRP"]);
                    boItemExcel.Price = BLCommon.UnboxDouble(dt.Rows[0]["Price"]);
                    boItemExcel.Cost = BLCommon.UnboxDouble(dt.Rows[0]["Cost"]);
                    boItemExcel.Tax = BLCommon.UnboxDouble(dt.Rows[0]["Tax"]);
                    boItemExcel.Cess = BLCommon.UnboxDouble(dt.Rows[0]["Cess"]);
                    boItemExcel.Stock = BLCommon.UnboxDouble(dt.Rows[0]["Stock"]);
                    boItemExcel.Category = BLCommon.UnboxString(dt.Rows[0]["Category"], 250);
                    boItemExcel.Price2 = BLCommon.UnboxDouble(dt.Rows[0]["Price2"]);
                    boItemExcel.Price3 = BLCommon.UnboxDouble(dt.Rows[0]["Price3"]);
                    boItemExcel.Price4 = BLCommon.UnboxDouble(dt.Rows[0]["Price4"]);
                    boItemExcel.EANCode = BLCommon.UnboxString(dt.Rows[0]["EANCode"], 250);
                    boItemExcel.HSNCode = BLCommon.UnboxString(dt.Rows[0]["HSNCode"], 250);
                    boItemExcel.Supplier = BLCommon.UnboxString(dt.Rows[0]["Supplier"], 250);
                }
                return boItemExcel;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every staged column, including the numbers filled by the lookup updates and the
        /// Create...Master methods, ordered by SlNo. Returns null on an exception.
        /// </summary>
        public DataTable SeekDetails()
        {
            string strQry = "";
            DataTable dt = new DataTable();
            try
            {
                strQry = "SELECT SlNo, ItemCode, ItemName, Unit, MRP, Price, Cost, Tax, Cess, Stock, Category, UnitNumber, CategoryNumber, ";
                strQry += "Price2, Price3, Price4, EANCode, HSNCode, Supplier, HSNNumber, LedgerNumber, Remarks, ";
                strQry += "DiscRate, PPrice, BARCode, Description, ItemGroupNumber, BrandNumber ";
                strQry += "FROM ExcelMasterItem ";
                strQry += "ORDER BY SlNo";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes a single staged row by its SlNo. The result comes from ExecuteNonQuery.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQry = "";
            bool blnFlag = false;
            try
            {
                strQry = "DELETE FROM ExcelMasterItem WHERE (SlNo = " + lngKeyNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// When true, the HSN tax checks also group by Tax. Each tax value then forms its own
        /// group, so MIN(Tax) equals MAX(Tax) and the HAVING clause drops every group. The
        /// mixed-rate check therefore returns no rows.
        /// </summary>
        public bool LetCodeDuplicate { get; set; }

        /// <summary>
        /// Runs the three clash checks and writes each non-empty result as a section of a text
        /// report. It returns false when any check finds rows. Each failing check calls SetError
        /// with code 1 and its first offending value, in the order code, name, HSN.
        /// </summary>
        public bool SaveValidation()
        {
            string strQry = "";
            bool blnFlag = true;
            DataTable dt = new DataTable();
            FileStream fileStream;
            string fileName = "";
            string strNewLine = "";
            string strText = System.Environment.NewLine;

            try
            {
                // The report path is the application startup folder plus ExcelDataValid.txt.
                fileName = BOGlobal.AppStartupPath;
                fileName += "\\ExcelDataValid.txt";
                // FileMode.Create truncates any earlier report, so the file only holds the latest
                // run.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fileStream);
                sw.Write("Validation Report" + strText);

                // Treats item code, EAN code and bar code as one shared key space. An EAN code is
                // added only when it is non-empty and differs from the item code, and a bar code
                // only when it is non-empty and differs from the row's other two codes, so a row
                // that repeats one value across its own fields counts it once.
                // Example: row 1 has code X and EAN X, which counts X once. Row 2 has code Y and
                // bar code X, which adds a second X, so X is reported with count 2.
                strQry = "SELECT ItemCode, COUNT(ItemCode) AS ItemCount ";
                strQry += "FROM (";
                strQry += "SELECT ItemCode FROM ExcelMasterItem ";
                strQry += "UNION ALL ";
                strQry += "SELECT EANCode AS ItemCode ";
                strQry += "FROM ExcelMasterItem ";
                strQry += "WHERE (EANCode <> ItemCode) AND (EANCode <> '')";
                strQry += "UNION ALL ";
                strQry += "SELECT BARCode AS ItemCode ";
                strQry += "FROM ExcelMasterItem ";
                strQry += "WHERE (BARCode <> ItemCode) AND (BARCode <> EANCode) AND (BARCode <> '')";
                strQry += ") AS ExcelMaster ";
                strQry += "GROUP BY ItemCode ";
                strQry += "HAVING (COUNT(ItemCode) > 1) ";
                strQry += "ORDER BY ItemCode";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                // A section heading is written only when the check found rows, so a clean run
                // leaves just the title line.
                if (dt.Rows.Count > 0)
                {
                    sw.Write("Item Code Duplication:" + strText);
                    sw.Write("----------------------" + strText);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strNewLine = BLCommon.UnboxString(dt.Rows[i]["ItemCode"], 250);
                        // Each line is the value followed by its count in parentheses. Example: X
                        // occurring twice is written as "X (2)".
                        strNewLine += " (" + BLCommon.UnboxString(dt.Rows[i]["ItemCount"], 250) + ")";
                        sw.Write(strNewLine + strText);
                    }
                    objErr.SetError(1, "SaveValidation", "Item Code - '" + BLCommon.UnboxString(dt.Rows[0]["ItemCode"], 250) + "' - found duplication");
                    blnFlag = false;
                }

                // The name check runs only when BOGeneralOption.ItemNameDuplication is false. When
                // it is true, repeated names are allowed and are neither reported nor counted
                // against the result.
                if (!BOGeneralOption.ItemNameDuplication)
                {
                    strQry = "SELECT ItemName, COUNT(ItemName) AS ItemCount ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "GROUP BY ItemName ";
                    strQry += "HAVING (COUNT(ItemName) > 1)";
                    dt = BLDataAccess.ExecuteDataQuery(strQry);
                    objErr = BLDataAccess.objErr;
                    if (dt.Rows.Count > 0)
                    {
                        sw.Write("Item Name Duplication:" + strText);
                        sw.Write("----------------------" + strText);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            strNewLine = BLCommon.UnboxString(dt.Rows[i]["ItemName"], 250);
                            strNewLine += " (" + BLCommon.UnboxString(dt.Rows[i]["ItemCount"], 250) + ")";
                            sw.Write(strNewLine + strText);
                        }
                        objErr.SetError(1, "SaveValidation", "Item Name  - '" + BLCommon.UnboxString(dt.Rows[0]["ItemName"], 250) + "' - found duplication");
                        blnFlag = false;
                    }
                }

                // For each HSN code, compares the lowest and highest tax among its staged rows.
                // Example: code H with rows taxed 5 and 12 gives MinTax 5 and MaxTax 12 and is
                // written as "H (5, 12)". Rows with an empty HSN code are excluded by the HAVING
                // clause.
                strQry = "SELECT HSNCode, MIN(Tax) AS MinTax, MAX(Tax) AS MaxTax ";
                strQry += "FROM ExcelMasterItem ";
                strQry += "GROUP BY HSNCode ";
                if (LetCodeDuplicate)
                {
                    strQry += ", Tax ";
                }
                strQry += "HAVING ((MIN(Tax) <> MAX(Tax)) AND (HSNCode <> ''))";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count > 0)
                {
                    sw.Write("HSN Code With Different Tax Rate:" + strText);
                    sw.Write("---------------------------------" + strText);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strNewLine = BLCommon.UnboxString(dt.Rows[i]["HSNCode"], 250);
                        strNewLine += " (" + BLCommon.UnboxString(dt.Rows[i]["MinTax"], 250);
                        strNewLine += ", " + BLCommon.UnboxString(dt.Rows[i]["MaxTax"], 250) + ")";
                        sw.Write(strNewLine + strText);
                    }
                    objErr.SetError(1, "SaveValidation", "Same HSN Code have different Tax Rate specified.\n(Eg: HSN '" + BLCommon.UnboxString(dt.Rows[0]["HSNCode"], 250) + "' Tax - " + BLCommon.UnboxString(dt.Rows[0]["MinTax"], 250) + ", " + BLCommon.UnboxString(dt.Rows[0]["MaxTax"], 250) + ")");
                    blnFlag = false;
                }
                sw.Close();
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Clears the item masters, their stock and price tables, MstrCategory and the physical
        /// stock tables, one statement each. Every result overwrites blnFlag, so the return value
        /// reflects only the last delete, and a failed delete does not stop the ones after it.
        /// </summary>
        public bool DeleteEntireItems()
        {
            string strQry = "";
            bool blnFlag = false;
            try
            {
                strQry = "DELETE FROM TransItemStock; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItemDetails; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItemCodes; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItemPrice; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItemRates; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItemBatch; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItemUnits; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrItems;";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM MstrCategory; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM TransPhysicalStockDetails; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM TransPhysicalStockHead; ";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);

                // Error state is copied only once, after all deletes, so it shows whatever the
                // data layer last recorded.
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrItemDetails : DeleteEntireItems", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true when MstrItems has at least one non-null ItemNumber, since COUNT(column)
        /// skips nulls. On an exception it returns true, so callers treat a failed check as "items
        /// exist".
        /// </summary>
        public bool CheckItemExisting()
        {
            string strQry = "";
            long lngCount = 0;
            bool blnFlag = true;
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT COUNT(ItemNumber) FROM MstrItems;";
                lngCount = BLDataAccess.ExecuteNonScalarQuery(strQry);
                if (lngCount == 0)
                {
                    blnFlag = false;
                }
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CheckItemExisting", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Same pattern as CheckItemExisting, counting UnitNumber in MstrUnits. It returns true on
        /// an exception.
        /// </summary>
        public bool CheckUnitExisting()
        {
            string strQry = "";
            long lngCount = 0;
            bool blnFlag = true;
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT COUNT(UnitNumber) FROM MstrUnits;";
                lngCount = BLDataAccess.ExecuteNonScalarQuery(strQry);
                if (lngCount == 0)
                {
                    blnFlag = false;
                }
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : CheckUnitExisting", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Same pattern, counting HSNNumber in MstrHSNCode. It returns true on an exception.
        /// </summary>
        public bool CheckHSNExisting()
        {
            string strQry = "";
            long lngCount = 0;
            bool blnFlag = true;
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT COUNT(HSNNumber) FROM MstrHSNCode;";
                lngCount = BLDataAccess.ExecuteNonScalarQuery(strQry);
                if (lngCount == 0)
                {
                    blnFlag = false;
                }
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : CheckHSNExisting", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Adds one active unit per distinct staged Unit value, then links the staged rows to the
        /// units by code. With an empty staging table it adds nothing and returns true.
        /// </summary>
        public bool CreateUnitMaster()
        {
            string strQry = "";
            bool blnFlag = true;
            BOMstrUnits boMasterUnits;
            DataTable dt = new DataTable();
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                // DISTINCT keeps one unit per spelling. A null or empty Unit becomes its own
                // entry.
                strQry = "SELECT DISTINCT Unit AS UnitName FROM ExcelMasterItem;";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        boMasterUnits = new BOMstrUnits();
                        boMasterUnits.Status = Convert.ToByte(1);
                        // Numbers are 1..n in the order the distinct query returned them.
                        boMasterUnits.Number = i + 1;
                        boMasterUnits.Name = BLCommon.UnboxString(dt.Rows[i]["UnitName"], 250);
                        boMasterUnits.UnitCode = BLCommon.UnboxString(dt.Rows[i]["UnitName"], 250);
                        // The save result is ignored. The method's return value comes only from
                        // the write-back update.
                        new BLMstrUnits().SaveDetails(boMasterUnits);
                    }

                    // Matches the staged Unit against UnitCode, which was set to the same text as
                    // the unit name just above.
                    strQry = "UPDATE ExcelMasterItem ";
                    strQry += "SET UnitNumber = MstrUnits.UnitNumber ";
                    strQry += "FROM ExcelMasterItem INNER JOIN MstrUnits ON ExcelMasterItem.Unit = MstrUnits.UnitCode ";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateUnitMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one active category per distinct staged Category through BLMasterBasic, then writes
        /// CategoryNumber back by matching Category to CategoryName. An empty staging table returns
        /// true with no changes.
        /// </summary>
        public bool CreateCategoryMaster()
        {
            string strQry = "";
            bool blnFlag = true;
            BOMstrCategory boCategory;
            DataTable dt = new DataTable();
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT DISTINCT Category AS CategoryName FROM ExcelMasterItem;";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        boCategory = new BOMstrCategory();
                        boCategory.Status = Convert.ToByte(1);
                        // Category numbers run 1..n in distinct-query order, and each save result
                        // is ignored.
                        boCategory.Number = i + 1;
                        boCategory.Name = BLCommon.UnboxString(dt.Rows[i]["CategoryName"], 250);
                        new BLMasterBasic().SaveDetails(boCategory);
                    }

                    // Uses the same MDB and non-MDB update forms as the lookups in SaveDetails.
                    strQry = "UPDATE ExcelMasterItem ";
                    if (BLDataAccess.IsMDBEngine)
                    {
                        strQry += "INNER JOIN MstrCategory ON ExcelMasterItem.Category = MstrCategory.CategoryName ";
                        strQry += "SET ExcelMasterItem.CategoryNumber = MstrCategory.CategoryNumber ";
                    }
                    else
                    {
                        strQry += "SET CategoryNumber = MstrCategory.CategoryNumber ";
                        strQry += "FROM ExcelMasterItem INNER JOIN MstrCategory ON ExcelMasterItem.Category = MstrCategory.CategoryName ";
                    }
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateCategoryMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one active HSN record per distinct staged combination of HSN code, tax and cess,
        /// then writes HSNNumber back by code.
        /// </summary>
        public bool CreateHSNMaster()
        {
            string strQry = "";
            bool blnFlag = true;
            BOMstrHSNCode boHSNCode;
            DataTable dt = new DataTable();
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                // DISTINCT covers HSNCode, Tax and Cess together. A code staged with two tax rates
                // therefore gives two rows and two records with the same code. Example: H with
                // taxes 5 and 12 creates two H records.
                strQry = "SELECT DISTINCT HSNCode, Tax, Cess FROM ExcelMasterItem ORDER BY HSNCode;";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        boHSNCode = new BOMstrHSNCode();
                        boHSNCode.Status = Convert.ToByte(1);
                        boHSNCode.DataImport = true;
                        boHSNCode.Number = i + 1;
                        boHSNCode.Name = BLCommon.UnboxString(dt.Rows[i]["HSNCode"], 250);
                        boHSNCode.Code = BLCommon.UnboxString(dt.Rows[i]["HSNCode"], 250);
                        boHSNCode.GSTRate = BLCommon.UnboxDouble(dt.Rows[i]["Tax"]);
                        boHSNCode.KFCRate = BLCommon.UnboxDouble(dt.Rows[i]["Cess"]);
                        // Each save overwrites blnFlag, but the write-back update overwrites it
                        // again, so only the update's result is returned.
                        blnFlag = new BLMstrHSNCode().SaveDetails(boHSNCode);
                    }

                    strQry = "UPDATE ExcelMasterItem ";
                    if (BLDataAccess.IsMDBEngine)
                    {
                        strQry += "INNER JOIN MstrHSNCode ON ExcelMasterItem.HSNCode = MstrHSNCode.HSNCode ";
                        strQry += "SET ExcelMasterItem.HSNNumber = MstrHSNCode.HSNNumber ";
                    }
                    else
                    {
                        strQry += "SET HSNNumber = MstrHSNCode.HSNNumber ";
                        strQry += "FROM ExcelMasterItem INNER JOIN MstrHSNCode ON ExcelMasterItem.HSNCode = MstrHSNCode.HSNCode ";
                    }
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateUnitMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one active ledger per distinct staged Supplier under ledger group 27, then writes
        /// LedgerNumber back into the staged rows.
        /// </summary>
        public bool CreateItemSupplier()
        {
            string strQry = "";
            bool blnFlag = true;
            BOMstrLedger boLedger;
            DataTable dt = new DataTable();
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            BLMstrLedger blLedger = new BLMstrLedger();
            try
            {
                strQry = "SELECT DISTINCT Supplier FROM ExcelMasterItem;";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        boLedger = new BOMstrLedger();
                        boLedger.Status = Convert.ToByte(1);
                        // Each ledger takes its number from NextKeyNumber, and its code is that
                        // number as text. Example: number 15 gives code "15".
                        boLedger.Number = blLedger.NextKeyNumber(boLedger);
                        boLedger.Code = boLedger.Number.ToString();
                        boLedger.Name = BLCommon.UnboxString(dt.Rows[i]["Supplier"], 250);
                        boLedger.LedgerGroupNumber = 27;
                        new BLMstrLedger().SaveDetails(boLedger);
                    }

                    // The supplier text is stored as the ledger name, not its code, so the
                    // write-back matches Supplier against LedgerName.
                    strQry = "UPDATE ExcelMasterItem ";
                    strQry += "SET LedgerNumber = MstrLedger.LedgerNumber ";
                    strQry += "FROM ExcelMasterItem INNER JOIN MstrLedger ON ExcelMasterItem.Supplier = MstrLedger.LedgerName ";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : CreateUnitMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one active item group per distinct staged ItemGroup through BLMasterBasic, numbered
        /// 1..n, then writes ItemGroupNumber back by matching the group name.
        /// </summary>
        public bool CreateGroupMaster()
        {
            string strQry = "";
            bool blnFlag = true;
            BOMstrItemGroups boItemGroup;
            DataTable dt = new DataTable();
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT DISTINCT ItemGroup AS ItemGroupName FROM ExcelMasterItem;";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        boItemGroup = new BOMstrItemGroups();
                        boItemGroup.Status = Convert.ToByte(1);
                        boItemGroup.Number = i + 1;
                        boItemGroup.Name = BLCommon.UnboxString(dt.Rows[i]["ItemGroupName"], 250);
                        new BLMasterBasic().SaveDetails(boItemGroup);
                    }

                    strQry = "UPDATE ExcelMasterItem ";
                    if (BLDataAccess.IsMDBEngine)
                    {
                        strQry += "INNER JOIN MstrItemGroups ON ExcelMasterItem.ItemGroup = MstrItemGroups.ItemGroupName ";
                        strQry += "SET ExcelMasterItem.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                    }
                    else
                    {
                        strQry += "SET ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                        strQry += "FROM ExcelMasterItem INNER JOIN MstrItemGroups ON ExcelMasterItem.ItemGroup = MstrItemGroups.ItemGroupName ";
                    }
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateGroupMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one active brand per distinct staged BrandName, numbered 1..n, then writes
        /// BrandNumber back by matching the brand name. An empty staging table returns true with no
        /// changes.
        /// </summary>
        public bool CreateBrandMaster()
        {
            string strQry = "";
            bool blnFlag = true;
            BOMstrBrandGroup boItemGroup;
            DataTable dt = new DataTable();
            DAItemMasterExcel daItemMasterExcel = new DAItemMasterExcel();
            try
            {
                strQry = "SELECT DISTINCT BrandName FROM ExcelMasterItem;";
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                objErr = BLDataAccess.objErr;
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        boItemGroup = new BOMstrBrandGroup();
                        boItemGroup.Status = Convert.ToByte(1);
                        boItemGroup.Number = i + 1;
                        boItemGroup.Name = BLCommon.UnboxString(dt.Rows[i]["BrandName"], 250);
                        new BLMasterBasic().SaveDetails(boItemGroup);
                    }

                    strQry = "UPDATE ExcelMasterItem ";
                    if (BLDataAccess.IsMDBEngine)
                    {
                        strQry += "INNER JOIN MstrBrandGroup ON ExcelMasterItem.BrandName = MstrBrandGroup.BrandName ";
                        strQry += "SET ExcelMasterItem.BrandNumber = MstrBrandGroup.BrandNumber ";
                    }
                    else
                    {
                        strQry += "SET BrandNumber = MstrBrandGroup.BrandNumber ";
                        strQry += "FROM ExcelMasterItem INNER JOIN MstrBrandGroup ON ExcelMasterItem.BrandName = MstrBrandGroup.BrandName ";
                    }
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemMasterExcel : CreateBrandMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ItemStatus to 1 on every MstrItems row. On an exception it records the error but
        /// still returns true.
        /// </summary>
        public bool EnableItemStatus()
        {
            string strQry = "";
            bool blnFlag = true;
            try
            {
                strQry = "UPDATE MstrItems SET ItemStatus = 1";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemMasterExcel : EnableItemStatus", ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Returns the clash groups for one check in a shared shape: ItemCode (the clashing value),
        /// ItemCount, and the constant columns ItemMerge 'M' and ItemShow 'S'. Errors return null
        /// without touching objErr.
        /// </summary>
        public DataTable ShowSummaryValidation(int intValidation)
        {
            string strQry = "";
            DataTable dt = new DataTable();
            try
            {
                // Mode 1 uses the same code, EAN and bar code union as SaveValidation, so the same
                // groups appear in the same order.
                if (intValidation == 1)
                {
                    strQry = "SELECT ItemCode, COUNT(ItemCode) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    strQry += "FROM (";
                    strQry += "SELECT ItemCode FROM ExcelMasterItem ";
                    strQry += "UNION ALL ";
                    strQry += "SELECT EANCode AS ItemCode ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "WHERE (EANCode <> ItemCode) AND (EANCode <> '')";
                    strQry += "UNION ALL ";
                    strQry += "SELECT BARCode AS ItemCode ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "WHERE (BARCode <> ItemCode) AND (BARCode <> EANCode) AND (BARCode <> '')";
                    strQry += ") AS ExcelMaster ";
                    strQry += "GROUP BY ItemCode ";
                    strQry += "HAVING (COUNT(ItemCode) > 1) ";
                    strQry += "ORDER BY ItemCode";
                }
                else if (intValidation == 2)
                {
                    // Unlike SaveValidation, this name check runs whatever
                    // BOGeneralOption.ItemNameDuplication says.
                    strQry = "SELECT ItemName AS ItemCode, COUNT(ItemName) AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "GROUP BY ItemName ";
                    strQry += "HAVING (COUNT(ItemName) > 1)";
                }
                else
                {
                    // Any mode other than 1 or 2 runs the HSN mixed-tax check, with the HSN code
                    // returned in the ItemCode column.
                    strQry = "SELECT HSNCode AS ItemCode, ";
                    // On the SQL engine, ItemCount holds the range as text, for example "5 - 12".
                    // On other engines it holds only the lowest tax.
                    if (BLDataAccess.IsSQLEngine)
                    {
                        strQry += "CAST(MIN(Tax) AS VARCHAR(16)) + ' - ' + CAST(MAX(Tax) AS VARCHAR(16))";
                    }
                    else
                    {
                        strQry += "MIN(Tax) ";
                    }
                    strQry += "AS ItemCount, 'M' AS ItemMerge, 'S' AS ItemShow ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "GROUP BY HSNCode ";
                    if (LetCodeDuplicate)
                    {
                        strQry += ", Tax ";
                    }
                    strQry += "HAVING ((MIN(Tax) <> MAX(Tax)) AND (HSNCode <> ''))";
                }
                dt = BLDataAccess.ExecuteDataQuery(strQry);

                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the staged rows behind one summary value. Each row has SlNo as KeyNumber, code and
        /// name, the constant columns 'D' and 'S', MRP and Cost, and ItemValue holding the field
        /// being checked for the chosen mode.
        /// </summary>
        public DataTable ShowDetailsValidation(int intValidation, string ItemCode)
        {
            string strQry = "";
            string DisplayQry = "";
            string FromQry = "";
            string WhereQry = "";
            DataTable dt = new DataTable();
            try
            {
                DisplayQry = "SELECT SlNo AS KeyNumber, ItemCode, ItemName, 'D' AS ItemDelete, 'S' AS ItemSave, MRP AS ItemPrice, Cost AS ItemCost, ";
                FromQry = "FROM ExcelMasterItem ";

                // The ItemCode parameter carries the summary value: a code in mode 1, a name in
                // mode 2, an HSN code otherwise.
                if (intValidation == 1)
                {
                    DisplayQry += "ItemCode AS ItemValue ";
                    // Matches the value in any of the three code columns, mirroring the union.
                    // Example: for X, this lists both the row coded X and a row whose bar code is
                    // X.
                    WhereQry = "WHERE ((ItemCode = '" + SqlText(ItemCode) + "') OR (EANCode = '" + SqlText(ItemCode) + "') OR (BARCode = '" + SqlText(ItemCode) + "'))";
                }
                else if (intValidation == 2)
                {
                    DisplayQry += "ItemName AS ItemValue ";
                    WhereQry = "WHERE (ItemName = '" + SqlText(ItemCode) + "')";
                }
                else
                {
                    DisplayQry += "Tax AS ItemValue ";
                    WhereQry = "WHERE (HSNCode = '" + SqlText(ItemCode) + "')";
                }

                strQry = DisplayQry + FromQry + WhereQry;
                dt = BLDataAccess.ExecuteDataQuery(strQry);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves one clash group in place. Mode 1 keeps the row with the highest SlNo. Mode 2
        /// keeps the lowest. Mode 3 sets the most common tax on every row of the HSN code. Any
        /// other mode returns false.
        /// </summary>
        public bool MergeMasterValue(int intValidation, string ItemCode)
        {
            string strQry = "";
            double dblTax = 0;
            bool blnFlag = false;
            long intKeyNumber = 0;
            DataTable dt = new DataTable();
            try
            {
                // Example: rows 3, 7 and 9 carry X in one of their code columns. Row 9 is kept and
                // rows 3 and 7 are deleted.
                if (intValidation == 1)
                {
                    strQry = "SELECT MAX(SlNo) AS KeyNumber ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "WHERE ((ItemCode = '" + SqlText(ItemCode) + "') OR (EANCode = '" + SqlText(ItemCode) + "') OR (BARCode = '" + SqlText(ItemCode) + "'))";
                    intKeyNumber = BLDataAccess.ExecuteNonScalarQuery(strQry);

                    // With an empty code, the match would hit every row whose EAN or bar code is
                    // empty, so the delete is skipped and false is returned.
                    if (!string.IsNullOrEmpty(ItemCode))
                    {
                        strQry = "DELETE FROM ExcelMasterItem ";
                        strQry += "WHERE ((ItemCode = '" + SqlText(ItemCode) + "') OR (EANCode = '" + SqlText(ItemCode) + "') OR (BARCode = '" + SqlText(ItemCode) + "'))";
                        strQry += "AND (SlNo <> " + intKeyNumber + ")";
                        blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    }
                }
                else if (intValidation == 2)
                {
                    // Keeps the first row with the name and deletes the other rows with exactly
                    // that name.
                    strQry = "SELECT MIN(SlNo) AS KeyNumber ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "WHERE (ItemName = '" + SqlText(ItemCode) + "')";
                    intKeyNumber = BLDataAccess.ExecuteNonScalarQuery(strQry);

                    strQry = "DELETE FROM ExcelMasterItem ";
                    strQry += "WHERE (ItemName = '" + SqlText(ItemCode) + "') AND (SlNo <> " + intKeyNumber + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                }
                else if (intValidation == 3)
                {
                    // Counts rows per tax value for the HSN code, most frequent first. When counts
                    // tie, the order among the tied rates is not set by the query.
                    strQry = "SELECT HSNCode, Tax, COUNT(Tax) AS TaxCount ";
                    strQry += "FROM ExcelMasterItem ";
                    strQry += "WHERE HSNCode = '" + SqlText(ItemCode) + "' ";
                    strQry += "GROUP BY HSNCode, Tax ";
                    strQry += "ORDER BY COUNT(Tax) DESC ";
                    dt = BLDataAccess.ExecuteDataQuery(strQry);

                    // Example: HSN code H has tax 5 on three rows and 12 on one. 5 comes first and
                    // is written to all four rows. If no row has the code, nothing changes and
                    // false is returned.
                    if (dt.Rows.Count > 0)
                    {
                        dblTax = BLCommon.UnboxDouble(dt.Rows[0]["Tax"]);

                        strQry = "UPDATE ExcelMasterItem ";
                        strQry += "SET Tax = " + dblTax + " ";
                        strQry += "WHERE (HSNCode = '" + SqlText(ItemCode) + "')";
                        blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                    } 
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Edits one staged row, chosen by SlNo. The ItemCode parameter carries the new value: a
        /// code in mode 1, a name in mode 2, or a tax in mode 3 given as text and converted with
        /// UnboxDouble. Any other mode returns false.
        /// </summary>
        public bool UpdateMasterValue(int intValidation, string ItemCode, int intKeyNumber)
        {
            string strQry = "";
            bool blnFlag = false;
            try
            {
                if(intValidation == 1)
                {
                    strQry = "UPDATE ExcelMasterItem ";
                    strQry += "SET ItemCode = '" + SqlText(ItemCode) + "' ";
                    strQry += "WHERE (SlNo = " + intKeyNumber + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                }
                else if (intValidation == 2)
                {
                    strQry = "UPDATE ExcelMasterItem ";
                    // The name is written as an N'' literal, as in SaveDetails.
                    strQry += "SET ItemName = N'" + SqlText(ItemCode) + "' ";
                    strQry += "WHERE (SlNo = " + intKeyNumber + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                }
                else if (intValidation == 3)
                {
                    strQry = "UPDATE ExcelMasterItem ";
                    strQry += "SET Tax = " + BLCommon.UnboxDouble(ItemCode) + " ";
                    strQry += "WHERE (SlNo = " + intKeyNumber + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                }

                return blnFlag;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes one staged row by SlNo. Errors return false without setting objErr.
        /// </summary>
        public bool DeleteMasterValue(int intKeyNumber)
        {
            string strQry = "";
            bool blnFlag = false;
            try
            {
                strQry = "DELETE FROM ExcelMasterItem ";
                strQry += "WHERE (SlNo = " + intKeyNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQry);
                return blnFlag;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and every single quote is doubled so
        /// the value can sit inside a quoted SQL literal. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object objValue)
        {
            return Convert.ToString(objValue).Replace("'", "''");
        }
    }
}
