/*
 * Reads and writes the MstrItemCodes table, where an item can carry up to four codes, each stored
 * as its own row tagged CodeType 1 to 4 (ItemCode, BARCode, EANCode, PLUCode). Each method builds
 * SQL text by string concatenation and runs it through BLDataAccess. Problems are reported through
 * the inherited objErr, and on an exception a method returns false, null or 0. The save methods
 * fetch the next CodeNumber once and number the inserted rows consecutively from it. FindDetails
 * reads those rows back into the same business object, and CreateItemBarCode fills in missing
 * barcodes for every item in one statement.
 */
using System;
using System.Data;

using BasicTools.BLL;
using MasterTools.DAL;
using DataAccess.BLL;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAMstrItemCodes : DAMasterBasic
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input returns null, and concatenating null into the query adds
        /// nothing, so a null code ends up compared or stored as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the codes of one item, unit and batch combination, replacing that combination's
        /// rows in edit mode.
        /// </summary>
        public bool SaveDetails_01(BOMstrItemCodes boMain)
        {
            bool blnRecordSave = false;
            Int64 intCodeNumber = 0;
            string strQry = "";

            try
            {
                if (boMain.EditMode == true)
                {
                    strQry = "DELETE FROM MstrItemCodes ";
                    // ISNULL lets rows whose key column is NULL match a key value of 0, so they
                    // are deleted too.
                    strQry = strQry + "WHERE (ISNULL(ItemNumber, 0) = " + boMain.ItemNumber + ") AND (ISNULL(UnitNumber, 0) = " + boMain.UnitNumber;
                    strQry = strQry + ") AND (ISNULL(BatchNumber, 0) = " + boMain.BatchNumber + ")";
                        
                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);                        
                }

                // The key is fetched once, after any delete. Each insert uses it and then adds
                // one, so a save with ItemCode and EANCode set and a next key of 50 writes rows 50
                // and 51.
                intCodeNumber = BLDataAccess.NextKeyNumber("MstrItemCodes", "CodeNumber");
                // An empty or null code writes no row. The literal after BatchNumber is the
                // CodeType: 1 here, then 2, 3 and 4 in the blocks below.
                if (string.IsNullOrEmpty(boMain.ItemCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + Convert.ToInt32(boMain.ItemNumber) + ", " + Convert.ToInt16(boMain.UnitNumber);
                    strQry = strQry + ", " + Convert.ToInt32(boMain.BatchNumber) + ", " + 1 + ", '" + SqlText(Convert.ToString(boMain.ItemCode)) + "')";

                    // blnRecordSave is overwritten by every statement, so the method returns the
                    // result of the last statement run. It returns false if all four codes are
                    // empty and EditMode is off.
                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;

                    intCodeNumber = intCodeNumber + 1;
                }

                if (string.IsNullOrEmpty(boMain.BARCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + Convert.ToInt32(boMain.ItemNumber) + ", " + Convert.ToInt16(boMain.UnitNumber);
                    strQry = strQry + ", " + Convert.ToInt32(boMain.BatchNumber) + ", " + 2 + ", '" + SqlText(Convert.ToString(boMain.BARCode)) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;

                    intCodeNumber = intCodeNumber + 1;
                }

                if (string.IsNullOrEmpty(boMain.EANCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + Convert.ToInt32(boMain.ItemNumber) + ", " + Convert.ToInt16(boMain.UnitNumber);
                    strQry = strQry + ", " + Convert.ToInt32(boMain.BatchNumber) + ", " + 3 + ", '" + SqlText(Convert.ToString(boMain.EANCode)) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;

                    intCodeNumber = intCodeNumber + 1;
                }

                if (string.IsNullOrEmpty(boMain.PLUCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + Convert.ToInt32(boMain.ItemNumber) + ", " + Convert.ToInt16(boMain.UnitNumber);
                    strQry = strQry + ", " + Convert.ToInt32(boMain.BatchNumber) + ", " + 4 + ", '" + SqlText(Convert.ToString(boMain.PLUCode)) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                
                
                
                return blnRecordSave;            
            }
            catch (Exception exErr)
            {
                // The reported source text reads InsertDetails even though the method is
                // SaveDetails_01.
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : InsertDetails", exErr.Message);
                return false;
            }

        }

        /// <summary>
        /// Saves the codes at item level. UnitNumber is taken from the item's basic unit, and
        /// BatchNumber is always 0 because lngBatchNumber is never reassigned.
        /// </summary>
        public bool SaveDetails(BOMstrItemCodes boMain)
        {
            bool blnRecordSave = false;
            Int64 intCodeNumber = 0;
            string strQry = "";
            Int64 lngItemNumber = 0;
            Int32 intUnitNumber = 0;
            Int64 lngBatchNumber = 0;

            try
            {                
                lngItemNumber = boMain.ItemNumber;
                intUnitNumber = boMain.UnitNumberBasic;

                // Before any delete or insert, one lookup checks all four new codes against every
                // stored code of any item and type. In edit mode this item's own codes, which are
                // deleted next, do not count as duplicates.
                strQry = "SELECT CodeNumber ";
                // All four codes are checked in one query. For example, a BARCode already stored
                // on another item, under any type, makes the query return that row's CodeNumber.
                strQry += "FROM MstrItemCodes ";
                strQry += "WHERE ((ItemCode = '" + SqlText(boMain.ItemCode) + "') OR (ItemCode = '" + SqlText(boMain.BARCode) + "') OR (ItemCode = '" + SqlText(boMain.EANCode) + "') OR (ItemCode = '" + SqlText(boMain.PLUCode) + "'))";
                if (boMain.EditMode == true)
                {
                    // The NOT clause leaves out only this item's type 1 to 4 rows, which are the
                    // rows the delete below removes.
                    strQry += " AND NOT ((ItemNumber = " + lngItemNumber + ") AND (CodeType IN (1, 2, 3, 4)))";
                }

                // ExecuteNonScalarQuery returns the CodeNumber found, and a nonzero value is
                // treated as a clash.
                intCodeNumber = BLDataAccess.ExecuteNonScalarQuery(strQry);

                // Returning here, before the delete, leaves the stored codes untouched when any
                // clash is found.
                if (intCodeNumber != 0)
                {
                    objErr.SetError((sbyte)XErrorCodes.eInformation, "Save", "Code (" + boMain.ItemCode + ")trying to update is already exists");
                    return false;
                }

                if (boMain.EditMode == true)
                {
                    // Removes this item's type 1 to 4 codes across all units and batches, not just
                    // one unit and batch as in SaveDetails_01.
                    strQry = "DELETE FROM MstrItemCodes ";
                    strQry = strQry + "WHERE (ItemNumber = " + lngItemNumber + ") ";
                    strQry = strQry + "AND ((CodeType =  " + 1 + ") OR (CodeType =  " + 2 + ") OR (CodeType =  " + 3 + ") OR (CodeType =  " + 4 + "))";
                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);                        
                }

                intCodeNumber = BLDataAccess.NextKeyNumber("MstrItemCodes", "CodeNumber");
                if (string.IsNullOrEmpty(boMain.ItemCode) == false)
                {
                    // A non-empty ItemCode is also written to MstrItems.ItemCode, so the item
                    // record carries the same value as its type 1 code row.
                    strQry = "UPDATE MstrItems SET ItemCode = '" + SqlText(boMain.ItemCode) + "' ";
                    strQry = strQry + "WHERE (ItemNumber = " + lngItemNumber + ") ";
                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);

                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + lngItemNumber + ", " + intUnitNumber;
                    strQry = strQry + ", " + lngBatchNumber + ", " + 1 + ", '" + SqlText(boMain.ItemCode) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;

                    intCodeNumber = intCodeNumber + 1;
                }

                if (string.IsNullOrEmpty(boMain.BARCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + lngItemNumber + ", " + intUnitNumber;
                    strQry = strQry + ", " + lngBatchNumber + ", " + 2 + ", '" + SqlText(boMain.BARCode) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;

                    intCodeNumber = intCodeNumber + 1;
                }

                if (string.IsNullOrEmpty(boMain.EANCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + lngItemNumber + ", " + intUnitNumber;
                    strQry = strQry + ", " + lngBatchNumber + ", " + 3 + ", '" + SqlText(boMain.EANCode) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;

                    intCodeNumber = intCodeNumber + 1;
                }

                if (string.IsNullOrEmpty(boMain.PLUCode) == false)
                {
                    strQry = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                    strQry = strQry + "VALUES (" + intCodeNumber + "," + lngItemNumber + ", " + intUnitNumber;
                    strQry = strQry + ", " + lngBatchNumber + ", " + 4 + ", '" + SqlText(boMain.PLUCode) + "')";

                    blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                }
                
                
                
                // As in SaveDetails_01, the result is that of the last statement run.
                return blnRecordSave;            
            }
            catch (Exception exErr)
            {
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : InsertDetails", exErr.Message);
                return false;
            }

        }

        /// <summary>
        /// Loads the codes of one item, unit and batch into boMain and returns the same object. If
        /// no row matches, it is returned without changes and EditMode is not altered.
        /// </summary>
        public BOMstrItemCodes FindDetails(BOMstrItemCodes boMain)
        {
            string strQry = "";
            DataTable dsTable = new DataTable();
            int intCount;
            try
            {
                strQry = "SELECT CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode ";
                strQry += "FROM MstrItemCodes ";
                strQry = strQry + "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";

                dsTable = BLDataAccess.ExecuteDataQuery(strQry);
                if (dsTable.Rows.Count != 0)
                {
                    // EditMode is set so that a later SaveDetails_01 call deletes these rows
                    // before inserting.
                    boMain.EditMode = true;

                    // The key fields come from the first row. All rows share them because the
                    // WHERE clause matched on them.
                    boMain.ItemNumber = BLCommon.UnboxInteger(dsTable.Rows[0]["ItemNumber"]);
                    boMain.UnitNumber = BLCommon.UnboxShortInt(dsTable.Rows[0]["UnitNumber"]);
                    boMain.BatchNumber = BLCommon.UnboxInteger(dsTable.Rows[0]["BatchNumber"]);

                    // Each row fills the property for its CodeType. If two rows share a type, the
                    // later row wins, and types outside 1 to 4 are ignored.
                    for (intCount = 0; intCount <= dsTable.Rows.Count - 1; intCount++)
                    {
                        if (BLCommon.UnboxShortInt(dsTable.Rows[intCount]["CodeType"]) == 1)
                        {
                            // The stored value is unboxed with a limit of 250 characters and
                            // trimmed.
                            boMain.ItemCode = BLCommon.UnboxString(dsTable.Rows[intCount]["ItemCode"], 250).Trim();
                        }
                        if (BLCommon.UnboxShortInt(dsTable.Rows[intCount]["CodeType"]) == 2)
                        {
                            boMain.BARCode = BLCommon.UnboxString(dsTable.Rows[intCount]["ItemCode"], 250).Trim();
                        }
                        if (BLCommon.UnboxShortInt(dsTable.Rows[intCount]["CodeType"]) == 3)
                        {
                            boMain.EANCode = BLCommon.UnboxString(dsTable.Rows[intCount]["ItemCode"], 250).Trim();
                        }
                        if (BLCommon.UnboxShortInt(dsTable.Rows[intCount]["CodeType"]) == 4)
                        {
                            boMain.PLUCode = BLCommon.UnboxString(dsTable.Rows[intCount]["ItemCode"], 250).Trim();
                        }
                    }
                }

                return boMain;
            }
            catch (Exception exErr)
            {
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : FindDetails", exErr.Message);
                // Callers get null on an exception and boMain otherwise, so a null result means
                // the lookup failed.
                return null;
            }
        }

        public bool DeleteDetails(BOMstrItemCodes boMain)
        {
            bool blnRecordSave = false;
            string strQry = "";

            try
            {
                strQry = "DELETE FROM MstrItemCodes ";
                // Unlike SaveDetails_01, there is no ISNULL here, so rows with NULL keys are not
                // matched.
                strQry = strQry + "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";

                blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);
                objErr = BLDataAccess.objErr;

                return blnRecordSave;            
            }
            catch (Exception exErr)
            {
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : DeleteDetails", exErr.Message);
                return false;
            }

        }

        /// <summary>
        /// Always returns true unless an exception is thrown. The only other effect is replacing
        /// objErr with the error object of a new DAMasterValidation.
        /// </summary>
        public bool SaveValidation(BOMstrItemCodes boMstr)
        {
            bool blnFormValid = true;

            DAMasterValidation daValidation = new DAMasterValidation();

            try
            {
                objErr = daValidation.objErr;
                return blnFormValid;
            }
            catch (Exception exErr)
            {
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : SaveValidation", exErr.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the ItemNumber that owns a code of any type, or 0 when an exception is thrown. A
        /// null argument throws on Trim and therefore also yields 0.
        /// </summary>
        public Int64 FindItemNumber(string strItemCode)
        {
            string strQry;
            Int64 lngKeyNumber = 0;
            try
            {
                // The input is trimmed before the comparison, and stored codes are compared as
                // they are.
                strQry = "SELECT ItemNumber FROM MstrItemCodes WHERE (ItemCode = '" + SqlText(strItemCode.Trim()) + "')";
                lngKeyNumber = BLCommon.UnboxLongInt(BLDataAccess.ExecuteScalarQuery(strQry));
                return lngKeyNumber;
            }
            catch (Exception exErr)
            {
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : FindItemNumber", exErr.Message);
                return 0;
            }
        }
        
        /// <summary>
        /// Lists the units of one item: the basic unit from MstrItems with BasicUnit 1, plus each
        /// extra unit from MstrItemUnits with BasicUnit 0. The columns are named NumberColumn and
        /// NameColumn, and each row carries its unit name.
        /// </summary>
        public DataTable ItemUnitsList(long lngKeyNumber)
        {
            #region "Declaration part"
            
            string strQry = "";
            DataTable dsGrid = new DataTable();

            #endregion

            try
            {
                strQry = "SELECT ItemUnitsList.UnitNumber AS NumberColumn, MstrUnits.UnitName AS NameColumn, ItemUnitsList.BasicUnit ";
                strQry += "FROM (SELECT ItemNumber, UnitNumberBasic AS UnitNumber, 1 AS BasicUnit ";
                strQry += "FROM MstrItems WHERE (ItemNumber = " + lngKeyNumber + ") ";
                strQry += "UNION ALL ";
                strQry += "SELECT ItemNumber, UnitNumber, 0 AS BasicUnit ";
                strQry += "FROM MstrItemUnits WHERE (ItemNumber = " + lngKeyNumber + ") ";
                // The inner join drops any unit number that has no MstrUnits row.
                strQry += ") AS ItemUnitsList INNER JOIN MstrUnits ON ItemUnitsList.UnitNumber = MstrUnits.UnitNumber ";
                dsGrid = BLDataAccess.ExecuteDataQuery(strQry);                
                return dsGrid;
            }
            catch (Exception)
            {                
                // Returns null on an exception without setting objErr.
                return null;
            }
        }

        /// <summary>
        /// Adds a type 2 (barcode) row for every item in MstrItems that has none, in a single
        /// INSERT ... SELECT, using the basic unit and batch 0.
        /// </summary>
        public bool CreateItemBarCode()
        {
            bool blnRecordSave = false;
            string strQry = "";
            Int64 intCodeNumber = 0;
            byte bytLength = 0;
            string strNumber = "";


            try
            {
                // CodeNumber is ItemNumber plus this next key, so with a next key of 1000, item 5
                // gets CodeNumber 1005.
                intCodeNumber = BLDataAccess.NextKeyNumber("MstrItemCodes", "CodeNumber");
                
                bytLength = Inventory.BOL.BOGeneralOption.BarCodeLength;
                // strNumber is a run of zeros as long as the configured barcode length, and it
                // pads the item number on the left.
                strNumber = new String('0', bytLength);

                strQry = "INSERT INTO MstrItemCodes (CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode) ";
                strQry += "SELECT (ItemNumber + " + intCodeNumber + ") AS CodeNumber, ItemNumber, UnitNumberBasic AS UnitNumber, 0 AS BatchNumber, 2 AS CodeType, ";
                // RIGHT keeps the last bytLength characters of the padded number. With a length of
                // 6, item 123 becomes 000123. With a length of 4, item 12345 becomes 2345.
                strQry += "RIGHT('" + strNumber + "' + CAST(ItemNumber AS varchar), " + bytLength + ") AS ItemCode ";
                strQry += "FROM MstrItems ";
                // An item that already has any type 2 code is skipped, so running this again adds
                // rows only for items added since.
                strQry += "WHERE (ItemNumber NOT IN (SELECT ItemNumber FROM MstrItemCodes WHERE (CodeType = 2)))";
                blnRecordSave = BLDataAccess.ExecuteNonQuery(strQry);                            
                
                return blnRecordSave;            
            }
            catch (Exception exErr)
            {
                objErr.SetError((SByte)XErrorCodes.eException, "DAMstrItemCodes : CreateItemBarCode", exErr.Message);
                return false;
            }

        }
    }
}
