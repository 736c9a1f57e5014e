/*
 * Maintains an item's list of additional codes, stored in MstrItemCodes with CodeType 6 together
 * with a unit and batch number per code. SaveDetails first runs SaveValidation. Then, inside one
 * transaction, it deletes every CodeType 6 row of the item and inserts a row for each non-blank
 * entry, so the saved list replaces the old one. FindDetails reads those rows back in CodeNumber
 * order with their unit code. The item number for the whole list is taken from the first entry.
 */
using System;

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
    public class DAItemCodeMultiple
    {
        /// <summary>
        /// Returns false when validation, the delete or any insert fails. An empty MultipleCode
        /// list already fails in SaveValidation, before any row is touched.
        /// </summary>
        public bool SaveDetails(BOItemCodeMultiple boCode)
        {
            bool blnRsltCode = false;

            //Strins
            string strCmd = "";
            string strItemCode = "";

            //Long
            long lngItemNumber = 0;
            long lngCodeNumber = 0;

            //Int
            int intUnitNumber = 0;
            long lngBatchNumber = 0;

            BOMstrItemCodes bo = new BOMstrItemCodes();
            DAMstrItemCodes da = new DAMstrItemCodes();

            try
            {
                blnRsltCode = SaveValidation(boCode);

                if (blnRsltCode)
                {
                    lngItemNumber = boCode.MultipleCode[0].ItemNumber;

                    //Delete Items
                    strCmd = "DELETE FROM MstrItemCodes ";
                    strCmd = strCmd + "WHERE (ItemNumber = " + lngItemNumber + ") ";
                    strCmd = strCmd + "AND (CodeType =  " + 6 + ")";
                    // The delete and inserts share one transaction, so a failed insert keeps the
                    // earlier codes as they were.
                    BLDataAccess.BeginTransaction();
                    blnRsltCode = BLDataAccess.ExecuteNonQuery(strCmd);

                    if (blnRsltCode)
                    {
                        // Numbering starts at the next free CodeNumber and rises by one per
                        // inserted row. With a start of 120 and entries A, blank, B, the rows get
                        // 120 and 121, because blank entries use no number.
                        lngCodeNumber = BLDataAccess.NextKeyNumber("MstrItemCodes", "CodeNumber");

                        //Save Take Over
                        for (int intCount = 0; intCount < boCode.MultipleCode.Count; intCount++)
                        {
                            // Entries whose code is empty or only spaces are skipped, matching the
                            // list that SaveValidation checked.
                            if (!string.IsNullOrEmpty(boCode.MultipleCode[intCount].ItemCode.Trim()))
                            {
                                intUnitNumber = boCode.MultipleCode[intCount].UnitNumber;
                                lngBatchNumber = boCode.MultipleCode[intCount].BatchNumber;
                                strItemCode = boCode.MultipleCode[intCount].ItemCode.Trim();

                                strCmd = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                                strCmd = strCmd + "VALUES (" + lngCodeNumber + "," + lngItemNumber + ", " + intUnitNumber + ", " + lngBatchNumber + ", " + 6 + ", '" + strItemCode.Replace("'", "''") + "')";
                                // The loop stops at the first failed insert, so that failure is
                                // returned.
                                blnRsltCode = BLDataAccess.ExecuteNonQuery(strCmd);
                                objErr = BLDataAccess.objErr;
                                if (!blnRsltCode) { break; }

                                lngCodeNumber = lngCodeNumber + 1;
                            }
                        }
                    }
                    // The final result decides how the transaction ends. A false from the delete
                    // or from an insert is what leaves the earlier codes in place.
                    BLDataAccess.EndTransaction(blnRsltCode);

                    objErr = DAMaster.objErr;
                }

                return blnRsltCode;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAItemCodeMaster : SaveDetails", ex.Message);
                // On an exception the transaction is ended with false, so the delete is not kept
                // either.
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        /// <summary>
        /// Fails when a submitted code exists on another item, or on this item under a type other
        /// than 6, so an extra code cannot repeat one of the item's standard codes. The first clash
        /// is reported with error code 1.
        /// </summary>
        public bool SaveValidation(BOItemCodeMultiple boCode)
        {
            bool blnRsltCode = true;
            string strCmd = "";
            string strItemCode = "";
            string strInvalid = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                //Prepare Item Code
                strItemCode = "";
                for (int intCount = 0; intCount < boCode.MultipleCode.Count; intCount++)
                {
                    if (!string.IsNullOrEmpty(boCode.MultipleCode[intCount].ItemCode.Trim()) && !string.IsNullOrEmpty(boCode.MultipleCode[intCount].ItemCode))
                    { strItemCode = strItemCode + "'" + boCode.MultipleCode[intCount].ItemCode.Trim().Replace("'", "''") + "',"; }
                }

                strItemCode = strItemCode.Trim();
                // If no entry has a code, the string is empty and Substring throws, which the
                // catch turns into error -1 and false.
                strItemCode = strItemCode.Substring(0, strItemCode.Length - 1);

                strCmd = "SELECT CodeType, ItemNumber, ItemCode ";
                strCmd = strCmd + "FROM MstrItemCodes ";
                strCmd = strCmd + "WHERE (ItemCode IN (" + strItemCode + "))";
                strCmd = strCmd + "AND ((ItemNumber <> " + boCode.MultipleCode[0].ItemNumber + ") OR (CodeType <> " + 6 + "))";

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
        /// Returns the item's CodeType 6 rows with UnitNumber and UnitCode renamed to NumberColumn
        /// and NameColumn. The LEFT OUTER JOIN keeps codes whose unit has no MstrUnits row. An
        /// exception returns null without setting objErr.
        /// </summary>
        public System.Data.DataTable FindDetails(long lngKeyNumber)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();
            BOItemCodeMultiple bo = new BOItemCodeMultiple();

            try
            {
                strCmd = "SELECT MstrItemCodes.ItemNumber, MstrItemCodes.UnitNumber AS NumberColumn, MstrUnits.UnitCode AS NameColumn, MstrItemCodes.BatchNumber, MstrItemCodes.ItemCode ";
                strCmd = strCmd + "FROM MstrItemCodes LEFT OUTER JOIN MstrUnits ON MstrItemCodes.UnitNumber = MstrUnits.UnitNumber ";
                strCmd = strCmd + "WHERE (MstrItemCodes.ItemNumber = " + lngKeyNumber + ") AND (MstrItemCodes.CodeType = " + 6 + ") ";
                strCmd = strCmd + "ORDER BY MstrItemCodes.CodeNumber ";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Shared by all instances; SaveDetails reassigns it to the data layer's error objects.
        /// </summary>
        public static BOError objErr = new BOError();
    }
}
