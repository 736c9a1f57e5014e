/*
 * Stores and reads the extra units of measure for one inventory item in the MstrItemUnits table,
 * through the shared BLDataAccess helper. SaveDetails replaces an item's unit rows inside one
 * transaction: it deletes the old rows when the first entry is in edit mode, then inserts each
 * entry under a new key. FindDetails turns the joined rows from SeekDetails into business objects.
 * ListItemUnits puts the item's basic unit ahead of those rows. Failures are reported through the
 * shared objErr field.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using DataAccess.BLL;
using DataAccess.BOL;
using Inventory.BOL;
#endregion

namespace Inventory.DAL
{
    public class DAMstrItemUnits
    {

        #region Object Declaration

        /// <summary>
        /// After each executed statement this is replaced by BLDataAccess.objErr, so callers read
        /// the outcome of the last statement here; caught exceptions instead record code -1 and the
        /// method name.
        /// </summary>
        public BOError objErr = new BasicTools.BOL.BOError();
        #endregion

        #region Save
        /// <summary>
        /// Returns true only when validation passes and the optional delete and every insert
        /// succeed. The list needs at least one element, because index 0 is read; an empty list
        /// throws inside the transaction, and the catch returns false.
        /// </summary>
        public bool SaveDetails(List<BOMstrItemUnits> boDetails)
        {
            int idxList;
            string strQuery = "";
            bool blnRetValue = false;
            long lngNumber = 0;
            BOMstrItemUnits boTrans = null;
            
            try
            {
                if (SaveValidation(boDetails) == true)
                {
                    blnRetValue = true;
                    boTrans = new BOMstrItemUnits();
                    // The delete and the inserts share one transaction, so a failed insert keeps
                    // the item's units as they were.
                    BLDataAccess.BeginTransaction();

                    // Only the first entry's EditMode and ItemNumber decide the delete, so all
                    // entries are expected to share one item. The delete clears every unit row of
                    // that item, and the loop below rebuilds the full set.
                    if (boDetails[0].EditMode == true)
                    {
                        strQuery = "DELETE FROM MstrItemUnits ";
                        strQuery += "WHERE (ItemNumber = " + boDetails[0].ItemNumber + ")";
                        blnRetValue = BLDataAccess.ExecuteNonQuery(strQuery);
                        objErr = BLDataAccess.objErr;
                    }
                    
                    // When the delete fails, no insert runs and the failure goes straight to
                    // EndTransaction.
                    if (blnRetValue == true)
                    {
                        // The key is read once and then counted up locally: if NextKeyNumber
                        // returns 40, three saved units get 40, 41 and 42.
                        lngNumber = BLDataAccess.NextKeyNumber("MstrItemUnits", "ItemUnitNumber");

                        for (idxList = 0; idxList < boDetails.Count(); idxList++)
                        {
                            boTrans = boDetails[idxList];
                            // Entries with UnitNumber 0 are skipped and use no key number, so the
                            // keys stay consecutive.
                            if (boTrans.UnitNumber != 0)
                            {
                                strQuery = "INSERT INTO MstrItemUnits(ItemUnitNumber, ItemNumber, UnitNumber, BasicQuantity, SecondQuantity, ItemUnitCode)";
                                // Quantities use the invariant culture so a decimal point reaches
                                // the SQL text; 2.5 stays "2.5" even where the current culture
                                // writes "2,5". Single quotes in ItemUnitCode are doubled so the
                                // value stays inside its string literal.
                                strQuery += "VALUES (" + lngNumber + ", " + Convert.ToInt64(boTrans.ItemNumber) + ", " + Convert.ToInt16(boTrans.UnitNumber) + ", " + Convert.ToDouble(boTrans.BasicQuantity).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(boTrans.SecondQuantity).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + (Convert.ToString(boTrans.ItemUnitCode) ?? "").Replace("'", "''") + "')";
                                blnRetValue = BLDataAccess.ExecuteNonQuery(strQuery);
                                objErr = BLDataAccess.objErr;
                                lngNumber++;
                                // The loop stops at the first error, and the transaction then
                                // takes back the earlier inserts and the delete before them.
                                if (objErr.ErrorNumber != 0)
                                {
                                    blnRetValue = false;
                                    break;
                                }
                            }
                        }
                    }
                    // The overall outcome is passed here, so one failed statement decides how the
                    // whole delete-and-insert group ends.
                    BLDataAccess.EndTransaction(blnRetValue);
                }
                return blnRetValue; 
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrItemUnits : SaveDetails", e.Message);
                BLDataAccess.EndTransaction(false);
                return false; 
            }
        }
        #endregion

        #region Seek Data
        /// <summary>
        /// Because of the inner join, unit rows whose UnitNumber has no match in MstrUnits are left
        /// out of the result. On an exception it records the error and returns null instead of a
        /// table.
        /// </summary>
        public DataTable SeekDetails(long lngItemNumber)
        {
            string strQuery;

            DataTable tblDetails = new DataTable();

            try
            {
                strQuery = "SELECT MstrItemUnits.ItemUnitNumber, MstrItemUnits.ItemNumber, MstrItemUnits.UnitNumber, MstrUnits.UnitName, MstrUnits.UnitCode, MstrItemUnits.BasicQuantity, MstrItemUnits.SecondQuantity, MstrItemUnits.ItemUnitCode ";
                strQuery += "FROM MstrItemUnits INNER JOIN MstrUnits ON MstrItemUnits.UnitNumber = MstrUnits.UnitNumber ";
                strQuery += "WHERE (MstrItemUnits.ItemNumber = " + lngItemNumber + ")";

                tblDetails = BLDataAccess.ExecuteDataQuery(strQuery);
                return tblDetails;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrItemUnits : FindDetails", e.Message);
                return null;
            }
        }
        #endregion

        #region Find
        /// <summary>
        /// Always returns a list, which is empty when nothing is found or an error occurs, so
        /// callers must read objErr to tell the two cases apart. A null table from SeekDetails
        /// fails on Rows and ends in the catch.
        /// </summary>
        public List<BOMstrItemUnits> FindDetails(long lngItemNumber)
        {
            DataTable tblDetails = new DataTable();
            BOMstrItemUnits boTrans = null;
            List<BOMstrItemUnits> lstTrans = new List<BOMstrItemUnits>();

            try
            {
                tblDetails = SeekDetails(lngItemNumber);

                if (tblDetails.Rows.Count != 0)
                {
                    for (int idxRow = 0; idxRow <= tblDetails.Rows.Count - 1; idxRow++)
                    {
                        boTrans = new BOMstrItemUnits();

                        // EditMode is set so that these objects, when passed back to SaveDetails,
                        // take the delete-then-insert path.
                        boTrans.EditMode = true;
                        boTrans.ItemUnitNumber = BasicTools.BLL.BLCommon.UnboxLongInt(tblDetails.Rows[idxRow]["ItemUnitNumber"]);
                        boTrans.ItemNumber = BasicTools.BLL.BLCommon.UnboxLongInt(tblDetails.Rows[idxRow]["ItemNumber"]);
                        boTrans.UnitNumber = BasicTools.BLL.BLCommon.UnboxByte(tblDetails.Rows[idxRow]["UnitNumber"]);
                        boTrans.UnitName = BasicTools.BLL.BLCommon.UnboxString(tblDetails.Rows[idxRow]["UnitName"], 250);
                        boTrans.BasicQuantity = BasicTools.BLL.BLCommon.UnboxDouble(tblDetails.Rows[idxRow]["BasicQuantity"]);
                        boTrans.SecondQuantity = BasicTools.BLL.BLCommon.UnboxDouble(tblDetails.Rows[idxRow]["SecondQuantity"]);
                        boTrans.ItemUnitCode = BasicTools.BLL.BLCommon.UnboxString(tblDetails.Rows[idxRow]["ItemUnitCode"], 250);

                        lstTrans.Add(boTrans);
                    }
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrItemUnits : FindDetails", ex.Message);
            }
            return lstTrans;
        }
        #endregion

        #region Delete
        /// <summary>
        /// The key is an item number, so all unit rows of that item are removed in a single
        /// statement, with no transaction opened here.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRetValue;

                string strQuery = "DELETE FROM MstrItemUnits WHERE (ItemNumber = " + lngKeyNumber + ")";
                blnRetValue = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnRetValue;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrItemUnits : DeleteDetails", ex.Message);
                return false; 
            }
        }
        #endregion

        #region Save Validation
        /// <summary>
        /// As written it returns true for any list, including an empty one, so SaveDetails always
        /// goes on to open its transaction.
        /// </summary>
        public bool SaveValidation(List<BOMstrItemUnits> boTrans)
        {
            bool blnRetValue = true;

            try
            {

                    return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrItemUnits : SaveValidation", ex.Message);
                return false; 
            }
        }
        #endregion

        #region List
        /// <summary>
        /// The first SELECT returns the item's basic unit from MstrItems with BasicQuantity fixed
        /// at 1. UNION ALL then appends each extra unit with its stored BasicQuantity, under the
        /// same column aliases. Duplicates are kept: if the basic unit also has a row in
        /// MstrItemUnits, it is listed twice. On an exception the method returns null.
        /// </summary>
        public DataTable ListItemUnits(long lngItemNumber)
        {
            string strQuery;

            DataTable tblDetails = new DataTable();

            try
            {
                strQuery = "SELECT MstrItems.UnitNumberBasic AS NumberColumn, MstrUnits.UnitName AS NameColumn, MstrUnits.UnitCode AS CodeColumn, 1 AS BasicQuantity ";
                strQuery += "FROM MstrItems INNER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber ";
                strQuery += "WHERE (MstrItems.ItemNumber = " + lngItemNumber + ")";

                strQuery += "UNION ALL ";

                strQuery += "SELECT MstrItemUnits.UnitNumber AS NumberColumn, MstrUnits.UnitName AS NameColumn, MstrUnits.UnitCode AS CodeColumn, BasicQuantity ";
                strQuery += "FROM MstrItemUnits INNER JOIN MstrUnits ON MstrItemUnits.UnitNumber = MstrUnits.UnitNumber ";
                strQuery += "WHERE (MstrItemUnits.ItemNumber = " + lngItemNumber + ")";

                tblDetails = BLDataAccess.ExecuteDataQuery(strQuery);

                return tblDetails;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrItemUnits : FindDetails", e.Message);
                return null;
            }
        }
        #endregion
    }
}
