/*
 * Loads and saves the four standard codes of an item's basic unit, held in MstrItemCodes with
 * CodeType 1 to 4 mapped to ItemCode, BARCode, EANCode and PLUCode. FindDetails turns the item's
 * code rows into one row with a column per type, using T-SQL PIVOT or an Access TRANSFORM query
 * depending on the active engine. SaveDetails copies the edited values into a BOMstrItemCodes and
 * passes it to DAMstrItemCodes only when SaveValidation returns true. Errors go to the static
 * objErr, which all instances share.
 */
using System;
using System.Linq;

//Basictools
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;

//General
using MasterTools.DAL;

//Inventory
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAItemCodeEditing
    {
        public bool SaveDetails(BOItemCodeEditing boCode)
        {
            bool blnRsltCode = false;
            BOMstrItemCodes bo = new BOMstrItemCodes();
            DAMstrItemCodes da = new DAMstrItemCodes();

            try
            {
                //Fill Header Details
                bo.EditMode = boCode.EditMode;
                bo.ItemNumber = boCode.ItemNumber;
                bo.UnitNumberBasic = boCode.UnitNumber;
                bo.ItemCode = boCode.ItemCode;
                bo.EANCode = boCode.EANCode;
                bo.BARCode = boCode.BARCode;
                bo.PLUCode = boCode.PLUCode;

                if (SaveValidation(boCode))
                {
                    blnRsltCode = da.SaveDetails(bo);
                    // After a save attempt the shared objErr is pointed at DAMaster.objErr, so
                    // callers read the save's error state there. A failed validation leaves objErr
                    // as SaveValidation set it.
                    objErr = DAMaster.objErr;
                }

                return blnRsltCode;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the mapping above, gives error code -1 with
                // the exception message and a false result.
                objErr.SetError(-1, "DAItemCodeMaster : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The LEFT OUTER JOIN keeps the item even when it has no codes, and MIN picks one code if
        /// several rows share a type. An unknown item number returns an empty BOItemCodeEditing;
        /// null comes back only on an exception.
        /// </summary>
        public BOItemCodeEditing FindDetails(long lngKeyNumber)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();
            BOItemCodeEditing bo = new BOItemCodeEditing();

            try
            {
                if (BLDataAccess.IsSQLEngine)
                {
                    // The pivot's value list fixes the columns [1] to [4], so all four code
                    // columns exist even when empty and can be read by name below.
                    strCmd = "SELECT ItemNumber, ItemName, UnitNumber, [1] AS ItemCode, [2] AS BARCode, [3] AS EANCode, [4] AS PLUCode ";
                    strCmd = strCmd + "FROM ";
                    strCmd = strCmd + "(";
                    strCmd = strCmd + "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.UnitNumberBasic AS UnitNumber, MstrItemCodes.ItemCode, MstrItemCodes.CodeType ";
                    strCmd = strCmd + "FROM MstrItems LEFT OUTER JOIN MstrItemCodes ON MstrItems.ItemNumber = MstrItemCodes.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemCodes.UnitNumber ";
                    strCmd = strCmd + "WHERE (MstrItems.ItemNumber = " + lngKeyNumber + ") ";
                    strCmd = strCmd + ")AS SourceTable ";
                    strCmd = strCmd + "PIVOT(MIN(ItemCode) ";
                    strCmd = strCmd + "FOR [CodeType] ";
                    strCmd = strCmd + "IN([1],[2],[3],[4])) AS PivotTable;";
                }
                else if (BLDataAccess.IsMDBEngine)
                {
		            // TRANSFORM creates a column only for each CodeType actually present, so an
		            // item with only a type 2 row yields a column named 2 and no column 1, hence
		            // the Contains checks below.
		            strCmd = "TRANSFORM MIN(MstrItemCodes.ItemCode) AS MinOfItemCode ";
                    strCmd = strCmd + "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.UnitNumberBasic AS UnitNumber ";
                    strCmd = strCmd + "FROM MstrItems LEFT JOIN MstrItemCodes ON (MstrItems.UnitNumberBasic = MstrItemCodes.UnitNumber) AND (MstrItems.ItemNumber = MstrItemCodes.ItemNumber) ";
                    strCmd = strCmd + "WHERE (((MstrItems.ItemNumber) = " + lngKeyNumber + ")) ";
                    strCmd = strCmd + "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.UnitNumberBasic ";
                    strCmd = strCmd + "PIVOT MstrItemCodes.CodeType;";
                }

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                if (dt.Rows.Count > 0)
                {
                    bo.ItemNumber = BLCommon.UnboxInteger(dt.Rows[0]["ItemNumber"]);
                    bo.UnitNumber = BLCommon.UnboxShortInt(dt.Rows[0]["UnitNumber"]);
                    bo.ItemName = BLCommon.UnboxString(dt.Rows[0]["ItemName"], 250);

                    if (BLDataAccess.IsSQLEngine)
                    {
                        bo.ItemCode = BLCommon.UnboxString(dt.Rows[0]["ItemCode"], 250);
                        bo.BARCode = BLCommon.UnboxString(dt.Rows[0]["BARCode"], 250);
                        bo.EANCode = BLCommon.UnboxString(dt.Rows[0]["EANCode"], 250);
                        bo.PLUCode = BLCommon.UnboxString(dt.Rows[0]["PLUCode"], 250);
                    }
                    else if (BLDataAccess.IsMDBEngine)
                    {
                        if (dt.Columns.Contains("1"))
                        { bo.ItemCode = BLCommon.UnboxString(dt.Rows[0]["1"], 250); }

                        if (dt.Columns.Contains("2"))
                        { bo.BARCode = BLCommon.UnboxString(dt.Rows[0]["2"], 250); }

                        if (dt.Columns.Contains("3"))
                        { bo.EANCode = BLCommon.UnboxString(dt.Rows[0]["3"], 250); }

                        if (dt.Columns.Contains("4"))
                        { bo.PLUCode = BLCommon.UnboxString(dt.Rows[0]["4"], 250); }
                    }
                }

                return bo;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Fails when any submitted non-empty code already belongs to another item, or to this item
        /// under a type other than 1 to 4. Only the first clashing row is reported, with error code
        /// 1.
        /// </summary>
        public bool SaveValidation(BOItemCodeEditing boCode)
        {
            bool blnRsltCode = true;
            string strCmd = "";
            string strItemCode = "";
            string strInvalid = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                //Prepare Item Code
                if (!string.IsNullOrEmpty(boCode.ItemCode))
                { strItemCode = "'" + boCode.ItemCode.Trim().Replace("'", "''") + "',"; }

                if (!string.IsNullOrEmpty(boCode.BARCode))
                { strItemCode = strItemCode + "'" + boCode.BARCode.Trim().Replace("'", "''") + "',"; }

                if (!string.IsNullOrEmpty(boCode.EANCode))
                { strItemCode = strItemCode + "'" + boCode.EANCode.Trim().Replace("'", "''") + "',"; }

                if (!string.IsNullOrEmpty(boCode.PLUCode))
                { strItemCode = strItemCode + "'" + boCode.PLUCode.Trim().Replace("'", "''") + "',"; }

                strItemCode = strItemCode.Trim();
                // When all four codes are empty the string is empty, Substring gets length -1 and
                // throws, so the catch sets error -1 and validation returns false.
                strItemCode = strItemCode.Substring(0, strItemCode.Length - 1);

                strCmd = "SELECT CodeType, ItemNumber, ItemCode ";
                strCmd = strCmd + "FROM MstrItemCodes ";
                strCmd = strCmd + "WHERE (ItemCode IN (" + strItemCode + "))";
                // Rows of this item with CodeType 1 to 4 do not clash, so re-saving the item's own
                // codes or moving a code between its four types passes.
                strCmd = strCmd + "AND ((ItemNumber <> " + boCode.ItemNumber + ") OR (CodeType NOT IN(1,2,3,4)))";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                if (dt.Rows.Count != 0)
                {
                    strInvalid = BLCommon.UnboxString(dt.Rows[0]["ItemCode"], 250);

                    objErr.SetError(1, "SaveValidation", "Item Code - " + strInvalid + " - already exists");
                    blnRsltCode = false;
                }

                return blnRsltCode;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLItemCodeEditing : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Static, so every instance shares one error object, and SaveDetails may replace it with
        /// DAMaster.objErr.
        /// </summary>
        public static BOError objErr = new BOError();
    }
}
