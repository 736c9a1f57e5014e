/*
 * Reads inventory lists straight from the database through BLDataAccess. The PLU item query builds
 * one of two SQL texts: a PIVOT subquery for the SQL engine or an Access-style TRANSFORM crosstab
 * for the MDB engine. Both share the same base SELECT/FROM fragment. Both methods copy
 * BLDataAccess.objErr into objErr after a query, so callers read the last query's error state from
 * objErr. On an exception they record the error themselves and return null instead of a table.
 */
using System;
using System.Data;
using BasicTools;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public class DAInventoryOthers
    {
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns one row per item in the chosen group, with the item codes turned into columns by
        /// code type. lngGroupElement is the number to match in the group column picked by
        /// intGroupType.
        /// </summary>
        public DataTable ListPLUItems(int intGroupType, long lngGroupElement)
        {
            string strText = "", strItem = "";
            DataTable dtbTable = new DataTable();

            try
            {
                // Shared base fragment for both engines. Each engine adds its own name, unit and
                // price columns, so the column list differs by engine.
                strItem = "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic AS UnitNumber, MstrItemCodes.ItemCode, MstrItemCodes.CodeType ";

                if (BLDataAccess.IsMDBEngine == true)
                {
                    strItem += ", MstrItems.ItemName, MstrUnits.UnitName, MstrUnits.UnitTypeNumber, ItemPrice.UnitSalesPrice, ItemPrice.MaxRetailPrice ";
                }
                if (BLDataAccess.IsSQLEngine == true)
                {
                    // On the SQL engine the item name is replaced by BarCodePrintName whenever
                    // that value is neither NULL nor empty.
                    strItem += ", (CASE WHEN ISNULL(MstrItemDetails.BarCodePrintName, '') <> '' THEN MstrItemDetails.BarCodePrintName ELSE MstrItems.ItemName END ) AS ItemName ";
                }

                strItem += "FROM (((MstrItems LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) LEFT JOIN MstrItemCodes ON (MstrItems.ItemNumber = MstrItemCodes.ItemNumber) AND (MstrItems.UnitNumberBasic = MstrItemCodes.UnitNumber))) ";

                if (BLDataAccess.IsSQLEngine == true)
                {
                    strText = "SELECT ItemCodeDetails.ItemNumber, ItemCodeDetails.UnitNumber, ItemCodeDetails.ItemName, ItemCodeDetails.ItemCode, ItemCodeDetails.BARCode, ItemCodeDetails.EANCode, ItemCodeDetails.PLUCode, MstrItemPrice.RetailSalesPrice AS UnitSalesPrice, MstrItemPrice.MaxRetailPrice, MstrUnits.UnitName, MstrUnits.UnitTypeNumber ";
                    // The base query becomes SourceTable. The PIVOT takes MIN(ItemCode) per
                    // CodeType 1 to 4, which become ItemCode, BARCode, EANCode and PLUCode. An
                    // item with several codes of one type keeps only the smallest.
                    strText += "FROM (SELECT ItemNumber, ItemName, UnitNumber, [1] AS ItemCode, [2] AS BARCode, [3] AS EANCode, [4] AS PLUCode ";
                    strText += "FROM (" + strItem;
                    // A group type outside the four cases adds no WHERE, so every item is read.
                    switch (intGroupType)
                    {
                        case (int)BOL.eGroupMain.ItemGroup:
                            strText += "WHERE (MstrItems.ItemGroupNumber = " + lngGroupElement + ")";
                            break;
                        case (int)BOL.eGroupMain.Category:
                            strText += "WHERE (MstrItems.CategoryNumber = " + lngGroupElement + ")";
                            break;
                        case (int)BOL.eGroupMain.HSNCode:
                            strText += "WHERE (MstrItems.HSNNumber = " + lngGroupElement + ")";
                            break;
                        case (int)BOL.eGroupMain.PriceGroup:
                            strText += "WHERE (MstrItems.PriceGroupNumber = " + lngGroupElement + ")";
                            break;
                    }
                    strText += ") AS SourceTable PIVOT(MIN(ItemCode) FOR [CodeType] IN([1],[2],[3],[4])) AS PivotTable) AS ItemCodeDetails ";
                    // Prices come only from the BatchNumber 0 row. The LEFT joins keep items that
                    // have no price or unit row.
                    strText += "LEFT OUTER JOIN MstrItemPrice ON MstrItemPrice.ItemNumber = ItemCodeDetails.ItemNumber AND MstrItemPrice.UnitNumber = ItemCodeDetails.UnitNumber AND MstrItemPrice.BatchNumber = 0 LEFT OUTER JOIN MstrUnits ON MstrUnits.UnitNumber = ItemCodeDetails.UnitNumber ";
                    // Only items that carry a non-empty PLU code are returned; a NULL PLUCode also
                    // fails this test.
                    strText += "WHERE (ItemCodeDetails.PLUCode  <> '') ";
                }
                else
                {
                    strText = "TRANSFORM Min(MstrItemCodes.ItemCode) AS MinOfItemCode ";
                    // The base FROM ends with three closing brackets; dropping one leaves a
                    // bracket open for the MstrUnits join, which closes it on the next line. This
                    // gives the nested join form Access needs.
                    strText += strItem.Replace("))) ", ")) ");
                    strText += "LEFT JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) LEFT JOIN (SELECT ItemNumber, UnitNumber, RetailSalesPrice AS UnitSalesPrice, MaxRetailPrice ";
                    strText += "FROM MstrItemPrice ";
                    strText += "WHERE (BatchNumber = 0) ";
                    strText += ") AS ItemPrice ON (MstrItems.ItemNumber = ItemPrice.ItemNumber) AND (MstrItems.UnitNumberBasic = ItemPrice.UnitNumber) ";
                    switch (intGroupType)
                    {
                        case (int)BOL.eGroupMain.ItemGroup:
                            strText += "WHERE (MstrItems.ItemGroupNumber = " + lngGroupElement + ") ";
                            break;
                        case (int)BOL.eGroupMain.Category:
                            strText += "WHERE (MstrItems.CategoryNumber = " + lngGroupElement + ") ";
                            break;
                        case (int)BOL.eGroupMain.HSNCode:
                            strText += "WHERE (MstrItems.HSNNumber = " + lngGroupElement + ") ";
                            break;
                        case (int)BOL.eGroupMain.PriceGroup:
                            strText += "WHERE (MstrItems.PriceGroupNumber = " + lngGroupElement + ") ";
                            break;
                    }
                    strText += "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.UnitNumberBasic, MstrUnits.UnitName, MstrUnits.UnitTypeNumber, ItemPrice.UnitSalesPrice, ItemPrice.MaxRetailPrice ";
                    // PIVOT on CodeType turns each code type into its own column, with Min of
                    // ItemCode as the value. Unlike the SQL path, there is no filter on the PLU
                    // code here.
                    strText += "PIVOT MstrItemCodes.CodeType";
                }

                dtbTable = BLDataAccess.ExecuteDataQuery(strText);

                objErr = BLDataAccess.objErr;
                return (dtbTable);
            }
            catch (Exception exErr)
            {
                objErr.SetError((int)eErrorSource.OtherError, "ListPLUItems", exErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists every counter name used in sales, sales returns and the two ledger tables. UNION
        /// ALL may repeat names across tables, and the outer DISTINCT leaves each name once in
        /// NameColumn.
        /// </summary>
        public DataTable ListSalesCounters()
        {
            string strText = "";
            DataTable dtbTable = new DataTable();

            try
            {
                strText = "SELECT DISTINCT CounterName AS NameColumn ";
                strText += "FROM (";
                strText += "SELECT DISTINCT CounterName FROM TransSalesHead ";
                strText += "UNION ALL ";
                strText += "SELECT DISTINCT CounterName FROM TransSalesReturnHead ";
                strText += "UNION ALL ";
                strText += "SELECT DISTINCT CounterName FROM TransLedgerHead ";
                strText += "UNION ALL ";
                strText += "SELECT DISTINCT CounterName FROM TransLedgerMain ";
                strText += ") AS TransactionCounter ";

                dtbTable = BLDataAccess.ExecuteDataQuery(strText);

                objErr = BLDataAccess.objErr;
                return (dtbTable);
            }
            catch (Exception exErr)
            {
                objErr.SetError((int)eErrorSource.OtherError, "ListSalesCounters", exErr.Message);
                return null;
            }
        }
    }
}
