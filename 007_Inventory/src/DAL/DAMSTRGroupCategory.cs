/*
 * Reads and writes item-group settings and the colour of master records by building SQL text and
 * running it through BLDataAccess. The colour methods take the table, key and column names from
 * the business object, so one pair of methods serves any master table. The group-settings methods
 * work on the MstrItemGroups header and its tier rows in MstrGroupSettings: saving deletes and
 * reinserts the tiers, and loading reads the header first, then the tiers.
 * UpdateItemDetailsSettings copies one flag onto every item of a group. After each call the class
 * takes BLDataAccess.objErr as its own, and exceptions are recorded in objErr and returned as
 * false or null.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.DAL;
using MasterTools.BOL;
using DataAccess.BLL;
using System.Data;
using System.Data.SqlClient;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAMstrGroupCategory
    {
        /// <summary>
        /// Holds the error state of the most recent operation, replaced after each data-access call
        /// by BLDataAccess.objErr, so callers should read it right after the method they care
        /// about.
        /// </summary>
        public BOError objErr = new BOError();
        /// <summary>
        /// Writes GroupColour into the column named by ColourField of the table MasterTableName, on
        /// the row whose KeyField equals Number; the result is whatever ExecuteNonQuery reports.
        /// </summary>
        public bool SaveColourDetails(BOItemGroupCategory boMain)
        {

            bool blnFlag = false;
            string strQuery = "";
            try
            {
                strQuery = "UPDATE " + boMain.MasterTableName + " ";
                strQuery = strQuery + "SET " + boMain.ColourField + " = " + boMain.GroupColour + " ";
                strQuery = strQuery + "WHERE (" + boMain.KeyField + " =" + boMain.Number + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrGroupCategory : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the colour column for one keyed row back into boMain.GroupColour and returns true
        /// once the value is stored.
        /// </summary>
        public bool FindColourDetails(BOItemGroupCategory boMain)
        {
            string strQuery = "";
            try
            {
                strQuery = "SELECT ";
                strQuery = strQuery + boMain.ColourField + " ";
                strQuery = strQuery + "FROM " + boMain.MasterTableName + " ";
                strQuery = strQuery + "WHERE (" + boMain.KeyField + " =" + boMain.Number + ")";
                // The explicit (int) cast unboxes the scalar, so any result that is not a boxed
                // int throws here and the method returns false through the catch.
                boMain.GroupColour = (int)BLDataAccess.ExecuteNonScalarQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrGroupCategory : FindDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Saves the group's header totals and replaces all its tier rows with those in
        /// SalesPromotion. Tiers are deleted and reinserted rather than updated, so rows removed
        /// from the table also disappear from the database.
        /// </summary>
        public bool SaveGroupSettings(BOMstrItemGroups boMain)
        {
            string strQuery = "";
            bool blnFlag = false;
            // Serial numbers start at 1 and advance only for inserted tiers, so the stored
            // GroupSerialNumber values stay contiguous.
            int j = 1;

            double dblTotalSalesMinimum = 0;
            double dblTotalSalesMaximum = 0;
            double dblIncentiveAmount = 0;
            double dblCommissionAmount = 0;
            int i = 0;
            try
            {
                strQuery = "UPDATE MstrItemGroups ";
                strQuery = strQuery + "SET TotalSalesAmount = " + boMain.TotalSalesAmount + ", IncentiveAmount = " + boMain.IncentiveAmount + ", CommissionAmount = " + boMain.CommissionAmount + " ";
                strQuery = strQuery + "WHERE (ItemGroupNumber = " + boMain.Number + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                //Deleting Particulars
                strQuery = "DELETE FROM MstrGroupSettings ";
                strQuery = strQuery + "WHERE (ItemGroupNumber = " + boMain.Number + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                //Saving Other Particulars
                for (i = 0; i < boMain.SalesPromotion.Rows.Count; i++)
                {
                    dblTotalSalesMinimum = BLCommon.UnboxDouble(boMain.SalesPromotion.Rows[i]["TotalSalesMinimum"]);
                    dblTotalSalesMaximum = BLCommon.UnboxDouble(boMain.SalesPromotion.Rows[i]["TotalSalesMaximum"]);
                    dblIncentiveAmount = BLCommon.UnboxDouble(boMain.SalesPromotion.Rows[i]["IncentiveAmount"]);
                    dblCommissionAmount = BLCommon.UnboxDouble(boMain.SalesPromotion.Rows[i]["CommissionAmount"]);
                    // Tiers with both incentive and commission at zero are dropped; for example,
                    // rows with (incentive, commission) of (0,0), (5,0), (0,2) store only the last
                    // two, with serials 1 and 2.
                    if (dblIncentiveAmount != 0 || dblCommissionAmount != 0)
                    {
                        strQuery = "INSERT INTO MstrGroupSettings (ItemGroupNumber, GroupSerialNumber, TotalSalesMinimum, TotalSalesMaximum, IncentiveAmount, CommissionAmount) ";
                        // Doubles are written with invariant culture formatting.
                        strQuery = strQuery + "VALUES (" + boMain.Number + "," + j + "," + dblTotalSalesMinimum.ToString(CultureInfo.InvariantCulture) + ", " + dblTotalSalesMaximum.ToString(CultureInfo.InvariantCulture) + "," + dblIncentiveAmount.ToString(CultureInfo.InvariantCulture) + "," + dblCommissionAmount.ToString(CultureInfo.InvariantCulture) + ") ";
                        blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                        objErr = BLDataAccess.objErr;
                        j++;
                    }
                }
                // Returns the result of the last statement run: the delete when no tier qualifies,
                // otherwise the last insert.
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrGroupCategory : SaveGroupSettings", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Sets one flag column of MstrItemDetails, selected by the code intSettings, for every
        /// item whose MstrItems row belongs to the given group.
        /// </summary>
        public bool UpdateItemDetailsSettings(long lngGroupNumber, int intSettings, bool blnEnable)
        {
            string strQuery = "";
            string strField = "";
            bool blnFlag = false;
            try
            {
                // Codes 1 to 9 each select one column; for example 6 with blnEnable true sets
                // BatchEnabled on all items of the group.
                switch (intSettings)
                {
                    case 3:
                        strField = "LetMRPGreater";
                        break;
                    case 4:
                        strField = "LetMOPLess";
                        break;
                    case 2:
                        strField = "LetCostLess";
                        break;
                    case 1:
                        strField = "LetZeroStock";
                        break;
                    case 6:
                        strField = "BatchEnabled";
                        break;
                    case 5:
                        strField = "StockPointNumber";
                        break;
                    case 7:
                        strField = "RawMaterial";
                        break;
                    case 8:
                        strField = "ProductionItem";
                        break;
                    case 9:
                        strField = "FinishedItem";
                        break;
                }
                // Any other code leaves strField empty, so no query runs and the method returns
                // false.
                if (!string.IsNullOrEmpty(strField))
                {
                    // UPDATE with FROM and a join lets the filter on MstrItems.ItemGroupNumber
                    // pick the detail rows to change; the boolean is converted by
                    // BLCommon.CheckBoolToByte before it goes into the SQL.
                    strQuery = "UPDATE MstrItemDetails SET " + strField + " = " + BLCommon.CheckBoolToByte(blnEnable) + " ";
                    strQuery = strQuery + "FROM MstrItemDetails INNER JOIN MstrItems ON MstrItemDetails.ItemNumber = MstrItems.ItemNumber ";
                    strQuery = strQuery + "WHERE (MstrItems.ItemGroupNumber = " + lngGroupNumber + ")";
                    blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                    objErr = BLDataAccess.objErr;
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrGroupCategory : UpdateItemDetailsSettings", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads a group's header amounts and its tiers, ordered by GroupSerialNumber, in the order
        /// SaveGroupSettings numbered them.
        /// </summary>
        public BOMstrItemGroups FindGroupSettings(int intGroupNumber)
        {

            string strQuery = "";
            DataTable dtbGroup = new DataTable();
            BOMstrItemGroups boMain = new BOMstrItemGroups(); ;
            try
            {
                //Fetching Particulars
                strQuery = "SELECT ItemGroupNumber, TotalSalesAmount, IncentiveAmount, CommissionAmount ";
                strQuery = strQuery + "FROM MstrItemGroups ";
                strQuery = strQuery + "WHERE (ItemGroupNumber = " + intGroupNumber + ")";
                dtbGroup = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;
                // When no header row exists, a fresh BOMstrItemGroups with default values is
                // returned and SalesPromotion is not filled; a null return means an exception, so
                // callers must tell these apart.
                if (dtbGroup.Rows.Count != 0)
                {
                    boMain.Number = BLCommon.UnboxLongInt(dtbGroup.Rows[0]["ItemGroupNumber"]);
                    boMain.TotalSalesAmount = BLCommon.UnboxDouble(dtbGroup.Rows[0]["TotalSalesAmount"]);
                    boMain.IncentiveAmount = BLCommon.UnboxDouble(dtbGroup.Rows[0]["IncentiveAmount"]);
                    boMain.CommissionAmount = BLCommon.UnboxDouble(dtbGroup.Rows[0]["CommissionAmount"]);
                    strQuery = "SELECT ItemGroupNumber, GroupSerialNumber, TotalSalesMinimum, TotalSalesMaximum, IncentiveAmount, CommissionAmount ";
                    strQuery = strQuery + "FROM MstrGroupSettings ";
                    strQuery = strQuery + "WHERE (ItemGroupNumber = " + intGroupNumber + ")";
                    strQuery = strQuery + "ORDER BY GroupSerialNumber";
                    boMain.SalesPromotion = BLDataAccess.ExecuteDataQuery(strQuery);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrGroupCategory : FindGroupSettings", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Clears a group's price-rule flags and sales amounts to zero and deletes all its tier
        /// rows.
        /// </summary>
        public bool RemoveGroupSettings(int intGroupNumber)
        {
            bool blnFlag = false;
            string strQuery = "";
            try
            {
                strQuery = "UPDATE MstrItemGroups ";
                strQuery = strQuery + "SET LetMRPGreater = 0, LetMOPLess = 0, LetCostLess = 0, LetZeroStock = 0, TotalSalesAmount = 0, IncentiveAmount = 0, CommissionAmount = 0 ";
                strQuery = strQuery + "WHERE (ItemGroupNumber = " + intGroupNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                //Deleting Particulars
                strQuery = "DELETE FROM MstrGroupSettings ";
                strQuery = strQuery + "WHERE (ItemGroupNumber = " + intGroupNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                // The returned flag is the result of the tier delete, the last statement run.
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)errTypes.Error, "DAMstrGroupCategory : RemoveGroupSettings", ex.Message);
                return false;
            }
        }
    }
}
