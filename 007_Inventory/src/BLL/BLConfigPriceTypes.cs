/*
 * Lists, filters and looks up eight fixed price types, numbered 1 (Purchase Price) to 8 (Min
 * Operating Price), whose settings live in the static BOGeneralOption.PriceTypes. PriceTypeObject
 * fills that shared object from a table. ListItemPriceTypes, the lookups and the other list
 * methods read it, so until it is filled they give rows without settings, defaults, or caught
 * errors. The list methods narrow rows with DataView filters on status and on one enable flag
 * picked by transaction kind 1 to 5. SavePriceTypes checks rows before passing them to
 * DAConfigPriceTypes, and the Assign methods copy item prices between a grid and a
 * BOMstrItemPrice.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools;
using BasicTools.BOL;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.DAL;
using System.Windows.Forms;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.BLL
{
    // Class Name: BLConfigPriceTypes
    // Description: provides functions used for validate and create objects for BOConfigPriceTypes. calls DAConfigPriceTypes to update data into database
    public class BLConfigPriceTypes
    {

        #region "Global Variable"
        /// <summary>
        /// Static, so every method of the class shares this one error object, including the
        /// instance methods SavePriceTypes, SaveTransPriceTypes and FindPriceTypes. Failures are
        /// recorded here with code -1 for caught exceptions and code 1 for SavePriceTypes
        /// validation failures, each with a method label and a message. Several methods return
        /// null, false, 4 or an empty string without recording anything, so a missing entry here
        /// does not prove a call succeeded.
        /// </summary>
        public static BOError objErr = new BOError();//Object for Error Handling.
        #endregion

        #region Process Functions
        /// <summary>
        /// Returns all eight price types whatever their status, by passing a mask whose eight
        /// digits are all 1. The underscore is only a digit separator, so the value is 11111111.
        /// Rows come back in number order 1 to 8, which is the order every filtered list below
        /// inherits, since no sort is applied anywhere.
        /// </summary>
        public static DataTable ListEntirePriceTypes()
        {
            DataTable dtPriceType = new DataTable();
            try
            {
                dtPriceType = ListItemPriceTypes(1111_1111);
                return dtPriceType;
            }
            catch (Exception excep)
            {
                // Records the failure and returns null. ListPriceType and
                // ListEntirePriceTypes(int) build on this result, so a null table surfaces in them
                // as a caught exception.
                objErr.SetError(-1, "ListEntirePriceTypes", excep.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds a DataTable with one row per selected price type, reading each digit of
        /// lngVisibility as a switch. Positions 0 to 7 of the eight-digit form stand for types 1 to
        /// 8, and only a digit that is exactly 1 includes its type. Rows are appended in type
        /// order, and each row copies the current settings held in BOGeneralOption.PriceTypes, so
        /// the result reflects whatever PriceTypeObject last loaded.
        /// </summary>
        public static DataTable ListItemPriceTypes(long lngVisibility)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: ListItemPriceTypes
           * Description: used to list entire price types in master
           */
            DataRow dRow;
            string strFormat = "";
            DataTable dtPriceType = new DataTable();
            try
            {
                // Left-pads the mask to at least eight characters, so the Substring calls below
                // never run out of range, even for 0 or a short value such as 1.
                strFormat = new string('0', 8);
                strFormat += lngVisibility.ToString();
                // Keeps only the last eight characters. Example: 111111 becomes 00000000111111 and
                // then 00111111, so types 1 and 2 are off and 3 to 8 are on. A value with more
                // than eight digits loses its leading digits: 211111111 keeps 11111111. A digit
                // other than 1, such as 2, counts as off.
                strFormat = strFormat.Substring(strFormat.Length - 8, 8);

                // The schema is fixed, and other code looks these columns up by name: the status
                // and enable filters in ListPriceType and SavePriceTypes, the copies in
                // PriceTypeObject, and the grid cells in the Assign methods. Renaming one breaks
                // those lookups. PriceTypeStatus is a byte, while the five enable columns are
                // doubles, and the filters compare both numerically with 1.
                dtPriceType.Columns.Add("PriceTypeNumber", System.Type.GetType("System.Int32"));
                dtPriceType.Columns.Add("PriceTypeName", System.Type.GetType("System.String"));
                dtPriceType.Columns.Add("PriceTypeStatus", System.Type.GetType("System.Byte"));
                dtPriceType.Columns.Add("PriceTypeCode", System.Type.GetType("System.String"));
                dtPriceType.Columns.Add("PriceTypeColour", System.Type.GetType("System.Int32"));
                dtPriceType.Columns.Add("PriceTypeCaption", System.Type.GetType("System.String"));
                dtPriceType.Columns.Add("SalesPrice", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("ProfitRate", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("Discount", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("Incentive", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("Commission", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("EnablePurchase", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("EnableSales", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("EnableTransfer", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("EnableStockEntry", System.Type.GetType("System.Double"));
                dtPriceType.Columns.Add("EnableProduction", System.Type.GetType("System.Double"));

                // Position 0 controls Purchase Price (type 1). With the 11111111 mask from
                // ListEntirePriceTypes it is 1. With the 111111 mask from ListPriceTypeSales it is
                // 0, so sales listings leave this type out.
                if (strFormat.Substring(0, 1) == "1")
                {
                    // NewRow only creates a detached row with the table's schema. The row joins
                    // the table at Rows.Add below, and any column not set here stays DBNull.
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 1;
                    dRow["PriceTypeName"] = "Purchase Price";
                    // If the settings object has not been filled yet, the row keeps only its
                    // number and fixed name. Its status stays DBNull, so the PriceTypeStatus = 1
                    // filters used by the callers drop it, while unfiltered lists such as
                    // ListPriceTypeSales still show it without caption or flags.
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        // PriceTypeName above is a fixed English literal, while the caption,
                        // status, code and colour come from configuration. PriceTypeObject
                        // replaces an empty caption with the loaded name, so a loaded type
                        // normally has a caption to show.
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeColour;
                        // SalesPrice starts at zero for every type, because the settings hold no
                        // per-item price. AssignPriceTypeToControl is the code here that writes a
                        // SalesPrice cell, and only for types 3 to 8.
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.PurchasePrice.ProfitRate;
                        // The settings' DiscountRate, IncentiveRate and CommissionRate are stored
                        // under the shorter column names Discount, Incentive and Commission. These
                        // are the same cell names the Assign methods read and write in the item
                        // price grid.
                        dRow["Discount"] = BOGeneralOption.PriceTypes.PurchasePrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.PurchasePrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.PurchasePrice.CommissionRate;
                        // The enable flags are stored into double columns, so a flag of 1 becomes
                        // 1.0. The later filter EnablePurchase = 1 still matches, because the
                        // comparison is numeric.
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.PurchasePrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.PurchasePrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.PurchasePrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.PurchasePrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.PurchasePrice.EnableInProduction;
                    }
                    // The row is added whether or not settings were available, so the number of
                    // rows depends only on the mask.
                    dtPriceType.Rows.Add(dRow);
                }

                // Position 1 controls Purchase Cost (type 2). Like position 0 it is 0 in the
                // 111111 sales mask, so only the full mask or a mask such as 1000000 includes it.
                if (strFormat.Substring(1, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 2;
                    dRow["PriceTypeName"] = "Purchase Cost";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.PurchaseCost.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.PurchaseCost.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.PurchaseCost.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.PurchaseCost.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.PurchaseCost.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.PurchaseCost.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.PurchaseCost.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.PurchaseCost.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.PurchaseCost.EnableInProduction;
                    }
                    dtPriceType.Rows.Add(dRow);
                }

                // Position 2 controls Max Retail Price (type 3). It is the first position set to 1
                // by the 111111 mask, so sales listings start from this type. It is also the
                // lowest type the Assign methods copy item prices for.
                if (strFormat.Substring(2, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 3;
                    dRow["PriceTypeName"] = "Max Retail Price";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.MaxRetailPrice.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.MaxRetailPrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.MaxRetailPrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.MaxRetailPrice.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInProduction;
                    }

                    dtPriceType.Rows.Add(dRow);
                }

                // Position 3 controls Retail Price (type 4). This is the number
                // PriceTypeNumberFromCode returns when a code matches nothing or the lookup fails.
                if (strFormat.Substring(3, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 4;
                    dRow["PriceTypeName"] = "Retail Price";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.RetailPrice.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.RetailPrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.RetailPrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.RetailPrice.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.RetailPrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.RetailPrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.RetailPrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.RetailPrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.RetailPrice.EnableInProduction;
                    }

                    dtPriceType.Rows.Add(dRow);
                }

                // Position 4 controls Member Price (type 5). Each block repeats the same copy
                // pattern with a different settings member, so a column added to the schema above
                // must be copied in all eight blocks, or it stays DBNull for the types that were
                // missed.
                if (strFormat.Substring(4, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 5;
                    dRow["PriceTypeName"] = "Member Price";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.MemberPrice.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.MemberPrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.MemberPrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.MemberPrice.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.MemberPrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.MemberPrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.MemberPrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.MemberPrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.MemberPrice.EnableInProduction;
                    }
                    dtPriceType.Rows.Add(dRow);
                }

                // Position 5 controls Dealer Price (type 6). With the full mask this is the sixth
                // row, and that position is what grids and filtered lists built from this table
                // see.
                if (strFormat.Substring(5, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 6;
                    dRow["PriceTypeName"] = "Dealer Price";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.DealerPrice.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.DealerPrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.DealerPrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.DealerPrice.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.DealerPrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.DealerPrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.DealerPrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.DealerPrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.DealerPrice.EnableInProduction;
                    }
                    dtPriceType.Rows.Add(dRow);
                }

                // Position 6 controls Branch Price (type 7). The settings member is BranchPrice,
                // while the item price field named by PriceTypeMasterField is BranchSalesPrice.
                if (strFormat.Substring(6, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 7;
                    dRow["PriceTypeName"] = "Branch Price";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.BranchPrice.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.BranchPrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.BranchPrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.BranchPrice.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.BranchPrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.BranchPrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.BranchPrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.BranchPrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.BranchPrice.EnableInProduction;
                    }
                    dtPriceType.Rows.Add(dRow);
                }

                // Position 7, the last digit, controls Min Operating Price (type 8). It is the
                // units digit of the mask, so the mask 1 gives 00000001 and lists only this type.
                if (strFormat.Substring(7, 1) == "1")
                {
                    dRow = dtPriceType.NewRow();
                    dRow["PriceTypeNumber"] = 8;
                    dRow["PriceTypeName"] = "Min Operating Price";
                    if (BOGeneralOption.PriceTypes != null)
                    {
                        // The settings member here is MinOperatePrice. It differs both from the
                        // row name Min Operating Price and from the item field MinOperatingPrice
                        // used by PriceTypeMasterField and the Assign methods.
                        dRow["PriceTypeCaption"] = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption;
                        dRow["PriceTypeStatus"] = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus;
                        dRow["PriceTypeCode"] = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCode;
                        dRow["PriceTypeColour"] = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour;
                        dRow["SalesPrice"] = 0;
                        dRow["ProfitRate"] = BOGeneralOption.PriceTypes.MinOperatePrice.ProfitRate;
                        dRow["Discount"] = BOGeneralOption.PriceTypes.MinOperatePrice.DiscountRate;
                        dRow["Incentive"] = BOGeneralOption.PriceTypes.MinOperatePrice.IncentiveRate;
                        dRow["Commission"] = BOGeneralOption.PriceTypes.MinOperatePrice.CommissionRate;
                        dRow["EnablePurchase"] = BOGeneralOption.PriceTypes.MinOperatePrice.EnableInPurchase;
                        dRow["EnableSales"] = BOGeneralOption.PriceTypes.MinOperatePrice.EnableInSales;
                        dRow["EnableTransfer"] = BOGeneralOption.PriceTypes.MinOperatePrice.EnableInTransfer;
                        dRow["EnableStockEntry"] = BOGeneralOption.PriceTypes.MinOperatePrice.EnableInStockEntry;
                        dRow["EnableProduction"] = BOGeneralOption.PriceTypes.MinOperatePrice.EnableInProduction;
                    }
                    dtPriceType.Rows.Add(dRow);
                }
                // The table is returned even when it has no rows, for example with mask 0. Callers
                // get an empty table rather than null in that case.
                return dtPriceType;
            }
            catch (Exception excep)
            {
                // Any exception, such as a null member inside PriceTypes, is recorded and null is
                // returned in place of a partly filled table.
                objErr.SetError(-1, "ListPriceType", excep.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every type whose PriceTypeStatus is 1, starting from the full eight-row list.
        /// ToTable copies the filtered rows into a new table with the same columns, so the caller's
        /// table is independent of the one built by ListEntirePriceTypes.
        /// </summary>
        public static DataTable ListPriceType()
        { /* Class Name: BLConfigPriceTypes
           * Method Name: ListPriceType
           * Description: used to list entire price types
           */
            DataTable dtPriceType = new DataTable();
            try
            {
                dtPriceType = ListEntirePriceTypes();
                // The filter compares the byte column with 1 numerically. Any other status, such
                // as 0 or 2, counts as disabled, and so does a DBNull status.
                DataView dtvPriceType = new DataView(dtPriceType) { RowFilter = "PriceTypeStatus = 1" };
                dtPriceType = dtvPriceType.ToTable();
                return dtPriceType;
            }
            catch (Exception)
            {
                // Errors here are swallowed without touching objErr, so this null result carries
                // no message of its own. ListEntirePriceTypes may already have recorded one.
                return null;
            }
        }

        /// <summary>
        /// Lists types 3 to 8 through the mask 111111, which is read as 00111111 and so leaves out
        /// Purchase Price and Purchase Cost. No status filter is applied, so disabled types among 3
        /// to 8 are included.
        /// </summary>
        public static DataTable ListPriceTypeSales()
        {
            DataTable dtPriceType = new DataTable();
            try
            {
                dtPriceType = ListItemPriceTypes(111111);
                return dtPriceType;
            }
            catch (Exception excep)
            {
                objErr.SetError(-1, "ListPriceTypeSales", excep.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the enabled types usable in one transaction kind. The number picks which enable
        /// column must equal 1, and every branch also requires PriceTypeStatus = 1, so a type
        /// turned off globally never appears even if its transaction flag is set.
        /// </summary>
        public static DataTable ListPriceType(int intSubTranNumber)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: ListPriceType
           * Description: used to list entire price types
           */
            DataTable dtPriceType = new DataTable();
            try
            {
                dtPriceType = ListEntirePriceTypes();
                DataView dtvPriceType = new DataView(dtPriceType);
                // Kinds 1 to 5 map to the purchase, sales, stock entry, transfer and production
                // flags. The same map is used in ListEntirePriceTypes(int) and
                // PriceTypeObjectTransaction, so changing it here alone would mismatch them.
                if (intSubTranNumber == 1) //purchase,goods received,sales retrun
                {
                    dtvPriceType.RowFilter = "EnablePurchase = 1 AND PriceTypeStatus = 1";
                }
                else if (intSubTranNumber == 2) //sales ,purchase return
                {
                    dtvPriceType.RowFilter = "EnableSales = 1 AND PriceTypeStatus = 1";
                }
                else if (intSubTranNumber == 4) // transfer entry - incoming , outgoing
                {
                    dtvPriceType.RowFilter = "EnableTransfer = 1 AND PriceTypeStatus = 1";
                }
                else if (intSubTranNumber == 3)
                {
                    dtvPriceType.RowFilter = "EnableStockEntry = 1 AND PriceTypeStatus = 1";
                }
                else if (intSubTranNumber == 5)
                {
                    dtvPriceType.RowFilter = "EnableProduction = 1 AND PriceTypeStatus = 1";
                }
                // For a kind outside 1 to 5 no RowFilter is set, so all eight rows are returned,
                // including disabled ones. For example, kind 0 gives the unfiltered list.
                dtPriceType = dtvPriceType.ToTable();
                return dtPriceType;
            }
            catch (Exception)
            {
                // Failures return null without recording anything in objErr.
                return null;
            }
        }

        /// <summary>
        /// Builds a narrower four-column table for one transaction kind: for each enabled type, the
        /// number, the caption, and that kind's enable flag in PriceTypeTrans.
        /// PriceTypeObjectTransaction reads the same PriceTypeNumber and PriceTypeTrans columns to
        /// write flags back into BOGeneralOption.PriceTypes, so the two methods must agree on these
        /// column names.
        /// </summary>
        public static DataTable ListEntirePriceTypes(int intSubTranNumber)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: ListEntirePriceTypes
           */
            DataRow dRowTemp;
            DataTable dtPriceType = new DataTable();
            DataTable dtPriceTypeTemp = new DataTable();
            try
            {
                dtPriceTypeTemp.Columns.Add("PriceTypeNumber", System.Type.GetType("System.Int32"));
                dtPriceTypeTemp.Columns.Add("PriceTypeCaption", System.Type.GetType("System.String"));
                dtPriceTypeTemp.Columns.Add("PriceTypeTrans", System.Type.GetType("System.Byte"));
                dtPriceTypeTemp.Columns.Add("PriceTypeUser", System.Type.GetType("System.Int32"));

                dtPriceType = ListEntirePriceTypes();
                // Only types with status exactly 1 get a row, so a disabled type's transaction
                // flag cannot be shown or written back through this table.
                DataView dtvPriceType = new DataView(dtPriceType) { RowFilter = "PriceTypeStatus = 1" };
                dtPriceType = dtvPriceType.ToTable();
                for (int i = 0; i < dtPriceType.Rows.Count; i++)
                {
                    dRowTemp = dtPriceTypeTemp.NewRow();
                    // Each value passes through BLCommon.UnboxString and is converted by the
                    // DataRow to the column type, int or byte. A value that cannot be converted
                    // throws, and the whole call then returns null through the catch below.
                    dRowTemp["PriceTypeNumber"] = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeNumber"], 250);
                    dRowTemp["PriceTypeCaption"] = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                    // The kind numbers match ListPriceType(int): 1 purchase, 2 sales, 3 stock
                    // entry, 4 transfer, 5 production. The source column is a double, and its
                    // value is converted into the byte column.
                    if (intSubTranNumber == 1) //purchase,goods received,sales retrun
                    {
                        dRowTemp["PriceTypeTrans"] = BLCommon.UnboxString(dtPriceType.Rows[i]["EnablePurchase"], 250);
                    }
                    else if (intSubTranNumber == 2) //sales ,purchase return
                    {
                        dRowTemp["PriceTypeTrans"] = BLCommon.UnboxString(dtPriceType.Rows[i]["EnableSales"], 250);
                    }
                    else if (intSubTranNumber == 4) // transfer entry - incoming , outgoing
                    {
                        dRowTemp["PriceTypeTrans"] = BLCommon.UnboxString(dtPriceType.Rows[i]["EnableTransfer"], 250);
                    }
                    else if (intSubTranNumber == 3)
                    {
                        dRowTemp["PriceTypeTrans"] = BLCommon.UnboxString(dtPriceType.Rows[i]["EnableStockEntry"], 250);
                    }
                    else if (intSubTranNumber == 5)
                    {
                        dRowTemp["PriceTypeTrans"] = BLCommon.UnboxString(dtPriceType.Rows[i]["EnableProduction"], 250);
                    }
                    // For a kind outside 1 to 5 the row is still added, but PriceTypeTrans stays
                    // DBNull.
                    dtPriceTypeTemp.Rows.Add(dRowTemp);
                }
                return dtPriceTypeTemp;
            }
            catch (Exception excep)
            {
                objErr.SetError(-1, "ListEntirePriceTypes", excep.Message);
                return null;
            }
        }

        /// <summary>
        /// Maps a price type code to its number by comparing it with the configured codes in order
        /// 1 to 8. It needs BOGeneralOption.PriceTypes to be filled; otherwise the first comparison
        /// throws.
        /// </summary>
        public static byte PriceTypeNumberFromCode(string strPriceType)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: PriceTypeNumberFromCode
           */
            byte bytPriceNumber = 0;
            try
            {
                // The input is upper-cased but the stored codes are not, so the comparison is
                // exact and case-sensitive. Only stored codes that are already upper case can
                // match.
                strPriceType = BLCommon.UnboxString(strPriceType, 250).ToUpper();
                // The first match wins, so if two types shared a code the lower number would be
                // returned. SavePriceTypes rejects duplicate codes in a table before it is saved.
                if (strPriceType == BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCode)
                {
                    bytPriceNumber = 1;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCode)
                {
                    bytPriceNumber = 2;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCode)
                {
                    bytPriceNumber = 3;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode)
                {
                    bytPriceNumber = 4;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode)
                {
                    bytPriceNumber = 5;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode)
                {
                    bytPriceNumber = 6;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode)
                {
                    bytPriceNumber = 7;
                }
                else if (strPriceType == BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCode)
                {
                    bytPriceNumber = 8;
                }
                else
                {
                    // An unknown code falls back to 4, Retail Price, rather than signalling
                    // failure. Callers cannot tell a missing code from a real Retail Price code by
                    // the result alone.
                    bytPriceNumber = 4; //RetailPrice
                }
                return bytPriceNumber;
            }
            catch (Exception)
            {
                // Exceptions, such as PriceTypes not yet being filled, also return 4 and record
                // nothing in objErr.
                return 4;
            }
        }

        /// <summary>
        /// Returns the configured code for numbers 1 to 8, read from BOGeneralOption.PriceTypes.
        /// For any other number no branch assigns, so the initial value is returned. An exception,
        /// such as unfilled settings, returns an empty string.
        /// </summary>
        public static string PriceTypeCodeFromNumber(byte bytPriceType)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: PriceTypeCodeFromNumber
           */
            string strCodePriceType = "";
            try
            {
                strCodePriceType = BLCommon.UnboxString(strCodePriceType, 250).ToUpper();
                // The number-to-member order here must stay in step with ListItemPriceTypes and
                // PriceTypeNumberFromCode, which use the same 1 to 8 order. Then a code read back
                // through PriceTypeNumberFromCode gives the original number, provided the stored
                // code is upper case.
                if (bytPriceType == 1)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCode;
                }
                else if (bytPriceType == 2)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCode;
                }
                else if (bytPriceType == 3)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCode;
                }
                else if (bytPriceType == 4)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode;
                }
                else if (bytPriceType == 5)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode;
                }
                else if (bytPriceType == 6)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode;
                }
                else if (bytPriceType == 7)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode;
                }
                else if (bytPriceType == 8)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCode;
                }
                return strCodePriceType;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same dispatch as PriceTypeCodeFromNumber, but it returns the PriceTypeName held in the
        /// settings object. PriceTypeObject loads that name from the table's PriceTypeName column,
        /// so it can differ from the fixed literal names used in ListItemPriceTypes.
        /// </summary>
        public static string PriceTypeNameFromNumber(byte bytPriceType)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: PriceTypeNameFromNumber
           */
            string strCodePriceType = "";
            try
            {
                strCodePriceType = BLCommon.UnboxString(strCodePriceType, 250).ToUpper();
                if (bytPriceType == 1)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeName;
                }
                else if (bytPriceType == 2)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeName;
                }
                else if (bytPriceType == 3)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeName;
                }
                else if (bytPriceType == 4)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeName;
                }
                else if (bytPriceType == 5)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeName;
                }
                else if (bytPriceType == 6)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeName;
                }
                else if (bytPriceType == 7)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeName;
                }
                else if (bytPriceType == 8)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeName;
                }
                // The loaded name is returned as it is, and numbers outside 1 to 8 keep the
                // initial value.
                return strCodePriceType;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the configured caption for numbers 1 to 8. Once PriceTypeObject has loaded a
        /// type, an empty caption in its source table shows up here as the type's name, because the
        /// loader copies the name into an empty caption.
        /// </summary>
        public static string PriceTypeCaptionFromNumber(byte bytPriceType)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: PriceTypeCaptionFromNumber
           */
            string strCodePriceType = "";
            try
            {
                strCodePriceType = BLCommon.UnboxString(strCodePriceType, 250).ToUpper();
                if (bytPriceType == 1)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCaption;
                }
                else if (bytPriceType == 2)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption;
                }
                else if (bytPriceType == 3)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption;
                }
                else if (bytPriceType == 4)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption;
                }
                else if (bytPriceType == 5)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption;
                }
                else if (bytPriceType == 6)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption;
                }
                else if (bytPriceType == 7)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption;
                }
                else if (bytPriceType == 8)
                {
                    strCodePriceType = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption;
                }
                return strCodePriceType;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Maps a price type number to an item price field name. For example, 2 gives ItemCostPrice
        /// and 4 gives RetailSalesPrice. The names for 3 to 8 match the BOMstrItemPrice properties
        /// used in the Assign methods. They are fixed literals, not read from configuration, so
        /// edited captions or codes do not affect them.
        /// </summary>
        public static string PriceTypeMasterField(byte bytPriceType)
        { /* Class Name: BLConfigPriceTypes
           * Method Name: PriceTypeMasterField
           */
            string strFieldName = "";
            try
            {
                strFieldName = BLCommon.UnboxString(strFieldName, 250).ToUpper();
                if (bytPriceType == 1)
                {
                    strFieldName = "PurchasePrice";
                }
                else if (bytPriceType == 2)
                {
                    strFieldName = "ItemCostPrice";
                }
                else if (bytPriceType == 3)
                {
                    strFieldName = "MaxRetailPrice";
                }
                else if (bytPriceType == 4)
                {
                    strFieldName = "RetailSalesPrice";
                }
                else if (bytPriceType == 5)
                {
                    strFieldName = "MemberSalesPrice";
                }
                else if (bytPriceType == 6)
                {
                    strFieldName = "DealerSalesPrice";
                }
                else if (bytPriceType == 7)
                {
                    strFieldName = "BranchSalesPrice";
                }
                else if (bytPriceType == 8)
                {
                    strFieldName = "MinOperatingPrice";
                }
                // Numbers outside 1 to 8 leave the initial value in place. Exceptions return an
                // empty string.
                return strFieldName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Validates an edited price type table and, only if it passes, hands the whole table to
        /// DAConfigPriceTypes.SavePriceTypes and returns that result. It is an instance method, but
        /// its errors still go to the static objErr shared with the static methods.
        /// </summary>
        public Boolean SavePriceTypes(DataTable dtPriceType)
        { /* Class Name: BLConfigPriceTypes 
           * Method Name: SavePriceTypes
           */
            bool blnReturn = true;
            DAConfigPriceTypes daConfigPriceTypes = new DAConfigPriceTypes();
            try
            {
                // Compares every pair of rows once, since j starts after i, so n rows need
                // n(n-1)/2 checks: 28 for the eight types. Captions and codes are compared as
                // strings with exact, case-sensitive equality. A DBNull value converts to an empty
                // string, so two blank captions count as duplicates.
                for (int i = 0; i < dtPriceType.Rows.Count; i++)
                {
                    for (int j = i + 1; j < dtPriceType.Rows.Count; j++)
                    {
                        if (dtPriceType.Rows[i]["PriceTypeCaption"].ToString() == dtPriceType.Rows[j]["PriceTypeCaption"].ToString())
                        {
                            // The message numbers rows from 1, so a clash between i=1 and j=4
                            // reads SlNo.2 and SlNo.5. Validation failures use code 1, unlike the
                            // -1 used for exceptions, and the first clash found ends the check.
                            objErr.SetError(1, "BLConfigPriceTypes:SavePriceTypes", "Duplication found in Price Type Caption (SlNo." + (i + 1) + " and SlNo." + (j + 1) + ")\nCan not Save settings");
                            return false;
                        }
                        // Within each pair the caption is checked before the code, so a pair that
                        // clashes on both reports only the caption.
                        if (dtPriceType.Rows[i]["PriceTypeCode"].ToString() == dtPriceType.Rows[j]["PriceTypeCode"].ToString())
                        {
                            objErr.SetError(1, "BLConfigPriceTypes:SavePriceTypes", "Duplication found in Price Type Code (SlNo." + (i + 1) + " and SlNo." + (j + 1) + ")\nCan not Save settings");
                            return false;
                        }
                    }
                }
                DataTable dtTemp;
                // Disabled types may be saved, but at least one row must have status exactly 1. A
                // table with no rows also fails here, since the duplicate loop passes it without
                // any check.
                DataView dtView = new DataView(dtPriceType) { RowFilter = "PriceTypeStatus = 1" };
                dtTemp = dtView.ToTable();
                if (dtTemp.Rows.Count == 0)
                {
                    objErr.SetError(1, "BLConfigPriceTypes:SavePriceTypes", "Atleast one Price Type should be enabled");
                    return false;
                }
                // The full table, disabled rows included, goes to the data layer. dtTemp serves
                // only for the count above.
                blnReturn = daConfigPriceTypes.SavePriceTypes(dtPriceType);
                return blnReturn;
            }
            catch (Exception excep)
            {
                objErr.SetError(-1, "SavePriceType", excep.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes one transaction kind's flags straight to DAConfigPriceTypes with no checks at
        /// this level. An exception is recorded and gives false.
        /// </summary>
        public Boolean SaveTransPriceTypes(DataTable dtPriceType, int intSubTranNumber)
        { /* Class Name: BLConfigPriceTypes 
           * Method Name: SaveTransPriceTypes
           */
            Boolean blnReturn = true;
            DAConfigPriceTypes daConfigPriceTypes = new DAConfigPriceTypes();
            try
            {
                blnReturn = daConfigPriceTypes.SaveTransPriceTypes(dtPriceType, intSubTranNumber);
                return blnReturn;
            }
            catch (Exception excep)
            {
                objErr.SetError(-1, "SaveTransPriceTypes", excep.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the table read by DAConfigPriceTypes unchanged, or null after recording an
        /// exception.
        /// </summary>
        public DataTable FindPriceTypes()
        { /* Class Name:  BLConfigPriceTypes 
           * Method Name: FindPriceTypes
           */
            DataTable dtPriceType = new DataTable();
            DAConfigPriceTypes daConfigPriceTypes = new DAConfigPriceTypes();

            try
            {
                dtPriceType = daConfigPriceTypes.FindPriceTypes();
                return dtPriceType;
            }
            catch (Exception excep)
            {
                objErr.SetError(-1, "BLConfigPriceTypes : FindPriceTypes", excep.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads price type settings from a table into the shared BOGeneralOption.PriceTypes,
        /// creating it when it is null. Each row is routed by its PriceTypeNumber to one of eight
        /// members. The copied fields are number, name, caption, code, status, colour, profit rate
        /// and the five enable flags. Discount, incentive and commission columns are not read here.
        /// </summary>
        public static void PriceTypeObject(DataTable dtPriceType)
        { /* Class Name:  BLConfigPriceTypes 
           * Method Name: PriceTypeObject
           */
            int intPriceTypeNumber = 0;
            try
            {
                if (dtPriceType != null)
                {
                    // The object is created only when null, so settings for types absent from the
                    // table are kept. A table holding just some types updates only those members.
                    if (BOGeneralOption.PriceTypes == null)
                    {
                        BOGeneralOption.PriceTypes = new BOPriceTypes();
                    }
                    for (int i = 0; i < dtPriceType.Rows.Count; i++)
                    {
                        // Rows with a number outside 1 to 8 fall to the default case and are
                        // ignored. If two rows share a number, the later row overwrites the
                        // earlier one.
                        intPriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                        switch (intPriceTypeNumber)
                        {
                            case 1:
                                BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                // An empty caption is replaced by the name, so the caption lookups
                                // and ListItemPriceTypes give this type a caption whenever the row
                                // had a name.
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCaption = BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeName;
                                }
                                break;
                            case 2:
                                BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption = BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeName;
                                }
                                break;
                            case 3:
                                BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption = BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeName;
                                }
                                break;
                            case 4:
                                BOGeneralOption.PriceTypes.RetailPrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.RetailPrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.RetailPrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption = BOGeneralOption.PriceTypes.RetailPrice.PriceTypeName;
                                }
                                break;
                            case 5:
                                BOGeneralOption.PriceTypes.MemberPrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.MemberPrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.MemberPrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption = BOGeneralOption.PriceTypes.MemberPrice.PriceTypeName;
                                }
                                break;
                            case 6:
                                BOGeneralOption.PriceTypes.DealerPrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.DealerPrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.DealerPrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption = BOGeneralOption.PriceTypes.DealerPrice.PriceTypeName;
                                }
                                break;
                            case 7:
                                BOGeneralOption.PriceTypes.BranchPrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.BranchPrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.BranchPrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption = BOGeneralOption.PriceTypes.BranchPrice.PriceTypeName;
                                }
                                break;
                            case 8:
                                BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeName = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeName"], 250);
                                BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCaption"], 250);
                                BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCode = BLCommon.UnboxString(dtPriceType.Rows[i]["PriceTypeCode"], 250);
                                BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeStatus"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeColour"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.ProfitRate = BLCommon.UnboxDouble(dtPriceType.Rows[i]["ProfitRate"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnablePurchase"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInSales = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableSales"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInTransfer = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableTransfer"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInStockEntry = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableStockEntry"]);
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInProduction = BLCommon.UnboxByte(dtPriceType.Rows[i]["EnableProduction"]);
                                if (string.IsNullOrEmpty(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption))
                                {
                                    BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption = BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeName;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    ListEntirePriceTypes();
                }
            }
            catch (Exception excep)
            {
                // An exception, such as a missing column, stops the loop part-way. Types handled
                // before the failure keep their new values, and the rest keep their old ones.
                objErr.SetError(-1, "BLConfigPriceTypes : FindPriceTypes", excep.Message);
            }
        }
        /// <summary>
        /// Writes one transaction kind's flag for each listed type back into
        /// BOGeneralOption.PriceTypes, reading the PriceTypeNumber and PriceTypeTrans columns that
        /// ListEntirePriceTypes(int) produces. Unlike PriceTypeObject it does not create the
        /// settings object, so the settings must already be loaded; otherwise the first assignment
        /// throws and is recorded.
        /// </summary>
        public static void PriceTypeObjectTransaction(DataTable dtPriceType, int intSubTranNumber)
        { /* Class Name:  BLConfigPriceTypes 
           * Method Name: PriceTypeObjectTransaction
           */
            int intPriceTypeNumber = 0;
            byte bytPriceType = 0;
            try
            {
                if (dtPriceType != null)
                {
                    for (int i = 0; i < dtPriceType.Rows.Count; i++)
                    {
                        intPriceTypeNumber = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                        // PriceTypeTrans is read once per row and applied only to the flag chosen
                        // by intSubTranNumber. The other four flags of that type are left
                        // untouched.
                        bytPriceType = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                        // Kinds follow the same map as ListPriceType(int): 1 purchase, 2 sales, 3
                        // stock entry, 4 transfer, 5 production. Any other kind changes nothing,
                        // and numbers outside 1 to 8 match no branch.
                        if (intPriceTypeNumber == 1)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.PurchasePrice.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 2)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.PurchaseCost.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 3)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.MaxRetailPrice.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 4)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.RetailPrice.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 6)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.DealerPrice.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 5)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.MemberPrice.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 7)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInPurchase = bytPriceType;

                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInSales = bytPriceType;

                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.BranchPrice.EnableInProduction = bytPriceType;
                            }
                        }
                        else if (intPriceTypeNumber == 8)
                        {
                            if (intSubTranNumber == 1)
                            {
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInPurchase = bytPriceType;
                            }
                            else if (intSubTranNumber == 2)
                            {
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInSales = bytPriceType;
                            }
                            else if (intSubTranNumber == 3)
                            {
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInStockEntry = bytPriceType;
                            }
                            else if (intSubTranNumber == 4)
                            {
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInTransfer = bytPriceType;
                            }
                            else if (intSubTranNumber == 5)
                            {
                                BOGeneralOption.PriceTypes.MinOperatePrice.EnableInProduction = bytPriceType;
                            }
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Rows handled before an exception keep their new flags.
                objErr.SetError(-1, "BLConfigPriceTypes : FindPriceTypes", excep.Message);
            }
        }

        /// <summary>
        /// Copies one item's prices and rates from boMain into the grid, matching each row by its
        /// PriceTypeNumber cell. Only types 3 to 8 have fields here, so rows for types 1 and 2, or
        /// any other number, are left as they are. It returns true once every row has been visited,
        /// and false if any cell access throws.
        /// </summary>
        public static bool AssignPriceTypeToControl(DataGridView dgvItemPrice, BOMstrItemPrice boMain)
        { /* Class Name:  BLConfigPriceTypes 
           * Method Name: AssignPriceTypeToControl
           * Description: AssignPriceType to the control based on Price type Number From config
           */
            int intPriceTypeNumber = 0;
            bool blnReturn = false;
            try
            {
                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    // The grid needs cells named PriceTypeNumber, SalesPrice, Discount,
                    // ProfitRate, Incentive and Commission, the column names ListItemPriceTypes
                    // creates. A missing name throws, and the method then returns false.
                    intPriceTypeNumber = BLCommon.UnboxInteger(dgvItemPrice.Rows[i].Cells["PriceTypeNumber"].Value);
                    switch (intPriceTypeNumber)
                    {
                        case 3:
                            // Type 3 pairs the SalesPrice cell with MaxRetailPrice and the rate
                            // cells with the MaxPrice-suffixed rates. Each later case follows the
                            // same pattern with its own suffix: Retail, Member, Dealer, Branch,
                            // MinPrice.
                            dgvItemPrice.Rows[i].Cells["SalesPrice"].Value = boMain.MaxRetailPrice;
                            dgvItemPrice.Rows[i].Cells["Discount"].Value = boMain.DiscRateMaxPrice;
                            dgvItemPrice.Rows[i].Cells["ProfitRate"].Value = boMain.ProfitRateMaxPrice;
                            dgvItemPrice.Rows[i].Cells["Incentive"].Value = boMain.IncenRateMaxPrice;
                            dgvItemPrice.Rows[i].Cells["Commission"].Value = boMain.CommRateMaxPrice;
                            break;
                        case 4:
                            dgvItemPrice.Rows[i].Cells["SalesPrice"].Value = boMain.RetailSalesPrice;
                            dgvItemPrice.Rows[i].Cells["Discount"].Value = boMain.DiscRateRetail;
                            dgvItemPrice.Rows[i].Cells["ProfitRate"].Value = boMain.ProfitRateRetail;
                            dgvItemPrice.Rows[i].Cells["Incentive"].Value = boMain.IncenRateRetail;
                            dgvItemPrice.Rows[i].Cells["Commission"].Value = boMain.CommRateRetail;
                            break;
                        case 5:
                            dgvItemPrice.Rows[i].Cells["SalesPrice"].Value = boMain.MemberSalesPrice;
                            dgvItemPrice.Rows[i].Cells["Discount"].Value = boMain.DiscRateMember;
                            dgvItemPrice.Rows[i].Cells["ProfitRate"].Value = boMain.ProfitRateMember;
                            dgvItemPrice.Rows[i].Cells["Incentive"].Value = boMain.IncenRateMember;
                            dgvItemPrice.Rows[i].Cells["Commission"].Value = boMain.CommRateMember;
                            break;
                        case 6:
                            dgvItemPrice.Rows[i].Cells["SalesPrice"].Value = boMain.DealerSalesPrice;
                            dgvItemPrice.Rows[i].Cells["Discount"].Value = boMain.DiscRateDealer;
                            dgvItemPrice.Rows[i].Cells["ProfitRate"].Value = boMain.ProfitRateDealer;
                            dgvItemPrice.Rows[i].Cells["Incentive"].Value = boMain.IncenRateDealer;
                            dgvItemPrice.Rows[i].Cells["Commission"].Value = boMain.CommRateDealer;
                            break;
                        case 7:
                            dgvItemPrice.Rows[i].Cells["SalesPrice"].Value = boMain.BranchSalesPrice;
                            dgvItemPrice.Rows[i].Cells["Discount"].Value = boMain.DiscRateBranch;
                            dgvItemPrice.Rows[i].Cells["ProfitRate"].Value = boMain.ProfitRateBranch;
                            dgvItemPrice.Rows[i].Cells["Incentive"].Value = boMain.IncenRateBranch;
                            dgvItemPrice.Rows[i].Cells["Commission"].Value = boMain.CommRateBranch;
                            break;
                        case 8:
                            dgvItemPrice.Rows[i].Cells["SalesPrice"].Value = boMain.MinOperatingPrice;
                            dgvItemPrice.Rows[i].Cells["Discount"].Value = boMain.DiscRateMinPrice;
                            dgvItemPrice.Rows[i].Cells["ProfitRate"].Value = boMain.ProfitRateMinPrice;
                            dgvItemPrice.Rows[i].Cells["Incentive"].Value = boMain.IncenRateMinPrice;
                            dgvItemPrice.Rows[i].Cells["Commission"].Value = boMain.CommRateMinPrice;
                            break;
                        default:
                            break;
                    }
                }
                blnReturn = true;
            }
            catch (Exception)
            {
                // A failure part-way leaves earlier rows already updated.
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Reverse of AssignPriceTypeToControl: reads the grid cells back into boMain for types 3
        /// to 8, converting each with BLCommon.UnboxDouble. Fields for types not present in the
        /// grid keep their previous values on boMain.
        /// </summary>
        public static bool AssignPriceTypeToObject(DataGridView dgvItemPrice, BOMstrItemPrice boMain)
        { /* Class Name:  BLConfigPriceTypes 
           * Method Name: AssignPriceTypeToObject
           * Description: AssignPriceType to the control based on Price type Number then Object sent from Transaction screen
           */
            int intPriceTypeNumber = 0;
            bool blnReturn = false;
            try
            {
                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    intPriceTypeNumber = BLCommon.UnboxInteger(dgvItemPrice.Rows[i].Cells["PriceTypeNumber"].Value);
                    switch (intPriceTypeNumber)
                    {
                        case 3:
                            // The field-to-cell pairing is the same as in
                            // AssignPriceTypeToControl, so a value written to the grid and read
                            // back lands on the field it came from.
                            boMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["SalesPrice"].Value);
                            boMain.DiscRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Discount"].Value);
                            boMain.ProfitRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["ProfitRate"].Value);
                            boMain.IncenRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Incentive"].Value);
                            boMain.CommRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Commission"].Value);
                            break;
                        case 4:
                            boMain.RetailSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["SalesPrice"].Value);
                            boMain.DiscRateRetail = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Discount"].Value);
                            boMain.ProfitRateRetail = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["ProfitRate"].Value);
                            boMain.IncenRateRetail = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Incentive"].Value);
                            boMain.CommRateRetail = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Commission"].Value);
                            break;
                        case 5:
                            boMain.MemberSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["SalesPrice"].Value);
                            boMain.DiscRateMember = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Discount"].Value);
                            boMain.ProfitRateMember = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["ProfitRate"].Value);
                            boMain.IncenRateMember = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Incentive"].Value);
                            boMain.CommRateMember = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Commission"].Value);
                            break;
                        case 6:
                            boMain.DealerSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["SalesPrice"].Value);
                            boMain.DiscRateDealer = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Discount"].Value);
                            boMain.ProfitRateDealer = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["ProfitRate"].Value);
                            boMain.IncenRateDealer = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Incentive"].Value);
                            boMain.CommRateDealer = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Commission"].Value);
                            break;
                        case 7:
                            boMain.BranchSalesPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["SalesPrice"].Value);
                            boMain.DiscRateBranch = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Discount"].Value);
                            boMain.ProfitRateBranch = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["ProfitRate"].Value);
                            boMain.IncenRateBranch = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Incentive"].Value);
                            boMain.CommRateBranch = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Commission"].Value);
                            break;
                        case 8:
                            boMain.MinOperatingPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["SalesPrice"].Value);
                            boMain.DiscRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Discount"].Value);
                            boMain.ProfitRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["ProfitRate"].Value);
                            boMain.IncenRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Incentive"].Value);
                            boMain.CommRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice.Rows[i].Cells["Commission"].Value);
                            break;
                        default:
                            break;
                    }
                }
                blnReturn = true;
            }
            catch (Exception)
            {
                // False means an exception occurred. boMain may already hold values from rows
                // handled before the failure.
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Walks a table with PriceTypeNumber and PriceTypeTrans columns and writes the
        /// PriceTypeTrans value of each row numbered 1 to 8 into boPrice. It returns true if the
        /// loop finishes and false if any access throws.
        /// </summary>
        public static bool AssignPriceTypeTranaction(DataTable dtPriceType, BOPriceType boPrice, int intSubTranNumber, int intPriceType)
        {
            bool blnReturn = false;
            try
            {
                for (int i = 0; i < dtPriceType.Rows.Count; i++)
                {
                    intPriceType = BLCommon.UnboxInteger(dtPriceType.Rows[i]["PriceTypeNumber"]);
                    // Rows whose number is outside 1 to 8 fall to the default case and are
                    // skipped.
                    switch (intPriceType)
                    {
                        case 1:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 2:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 3:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 4:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 5:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 6:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 7:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        case 8:
                            boPrice.EnableInPurchase = BLCommon.UnboxByte(dtPriceType.Rows[i]["PriceTypeTrans"]);
                            break;
                        default:
                            break;
                    }
                }
                blnReturn = true;
            }
            catch (Exception)
            {
                // A null table or boPrice, or a missing column, ends here with false, and nothing
                // is recorded in objErr.
                blnReturn = false;
            }
            return blnReturn;
        }
        #endregion
    }
}
