/*
 * Maintains the ConfigPriceTypes table, which holds each price type's code, caption, profit rate,
 * colour and status. It also holds the five flags that enable the type in purchase, sales,
 * transfer, stock entry and production. FindPriceTypes reads the table, adapting the query to the
 * database, and seeds it through InsertPriceTypes when it is empty. SavePriceTypes writes every
 * edited column back, while SaveTransPriceTypes changes only the flag for one kind of transaction.
 * Errors go to the static objErr, and the methods return false or null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public class DAConfigPriceTypes
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Doubles single quotes so code and caption text can be placed in quoted SQL literals;
        /// null is returned unchanged.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Runs one UPDATE per row, keyed by PriceTypeNumber. The DataTable's names differ from the
        /// database columns: ProfitRate feeds PriceTypeProfitRate, PriceTypeCaption feeds
        /// PriceTypeRemarks, and the Enable* columns feed EnableIn*. These match the aliases
        /// FindPriceTypes produces. Returns true unless an exception is thrown.
        /// </summary>
        public bool SavePriceTypes(DataTable dtPriceTypes)
        {
            string strCommand;
            try
            {
                for (int j = 0; j < dtPriceTypes.Rows.Count; j++)
                {
                    strCommand = "UPDATE ConfigPriceTypes ";
                    // The profit rate is formatted with the invariant culture, so the SQL always
                    // gets a dot as decimal separator: 12.5 stays 12.5 and never becomes 12,5
                    // under a comma-decimal locale.
                    strCommand += "SET PriceTypeStatus = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["PriceTypeStatus"]) + ", PriceTypeCode = '" + EscapeText(BLCommon.UnboxString(dtPriceTypes.Rows[j]["PriceTypeCode"], 250)) + "', PriceTypeProfitRate = " + BLCommon.UnboxDouble(dtPriceTypes.Rows[j]["ProfitRate"]).ToString(CultureInfo.InvariantCulture) + ", PriceTypeColour = " + BLCommon.UnboxInteger(dtPriceTypes.Rows[j]["PriceTypeColour"]) + ", ";
                    strCommand += "EnableInPurchase = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["EnablePurchase"]) + ", EnableInSales = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["EnableSales"]) + ", EnableInTransfer = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["EnableTransfer"]) + ", EnableInStockEntry = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["EnableStockEntry"]) + ", EnableInProduction = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["EnableProduction"]) + ", PriceTypeRemarks = '" + EscapeText(BLCommon.UnboxString(dtPriceTypes.Rows[j]["PriceTypeCaption"], 250)) + "' ";
                    strCommand += "WHERE (PriceTypeNumber = " + BLCommon.UnboxInteger(dtPriceTypes.Rows[j]["PriceTypeNumber"]) + ")";
                    BLDataAccess.ExecuteNonQuery(strCommand);
                }

                return true;
            }
            catch (Exception ex) { objErr.SetError(-1, "DAConfigOptionGeneral : FindPriceTypes", ex.Message); return false; }
        }

        /// <summary>
        /// intSubTranNumber selects the single flag set from each row's PriceTypeTrans: 1 purchase,
        /// 2 sales, 3 stock entry, 4 transfer, 5 production.
        /// </summary>
        public bool SaveTransPriceTypes(DataTable dtPriceTypes, int intSubTranNumber)
        {
            string strCommand;
            try
            {
                for (int j = 0; j < dtPriceTypes.Rows.Count; j++)
                {
                    strCommand = "UPDATE ConfigPriceTypes ";
                    if (intSubTranNumber == 1)
                    {
                        strCommand += "SET EnableInPurchase = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["PriceTypeTrans"]) + ", ";
                    }
                    else if (intSubTranNumber == 2)
                    {
                        strCommand += "SET EnableInSales = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["PriceTypeTrans"]) + ", ";
                    }
                    else if (intSubTranNumber == 4)
                    {
                        strCommand += "SET EnableInTransfer = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["PriceTypeTrans"]) + ", ";
                    }
                    else if (intSubTranNumber == 3)
                    {
                        strCommand += "SET EnableInStockEntry = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["PriceTypeTrans"]) + ", ";
                    }
                    else if (intSubTranNumber == 5)
                    {
                        strCommand += "SET EnableInProduction = " + BLCommon.UnboxByte(dtPriceTypes.Rows[j]["PriceTypeTrans"]) + ", ";
                    }
                    // Every updated row is also given PriceTypeStatus 1, whatever flag value was
                    // written.
                    strCommand += "PriceTypeStatus = 1 ";
                    strCommand += "WHERE (PriceTypeNumber = " + BLCommon.UnboxInteger(dtPriceTypes.Rows[j]["PriceTypeNumber"]) + ")";
                    BLDataAccess.ExecuteNonQuery(strCommand);
                }

                return true;
            }
            catch (Exception ex) { objErr.SetError(-1, "DAConfigOptionGeneral : SaveTransPriceTypes", ex.Message); return false; }
        }

        /// <summary>
        /// PriceTypeColour is read only if that column exists; otherwise the query returns 0 under
        /// the same name, so the result always has the column.
        /// </summary>
        public DataTable FindPriceTypes()
        {
            string strCommand = "";
            bool blnColorExist = false;
            DataTable dtGetDetails = new DataTable();
            try
            {
                blnColorExist = BLDataAccess.CheckColumnExists("ConfigPriceTypes", "PriceTypeColour");
                strCommand = "SELECT PriceTypeNumber, PriceTypeName, PriceTypeStatus, PriceTypeCode, PriceTypeRemarks AS PriceTypeCaption, ";
                if (blnColorExist)
                { strCommand += "PriceTypeColour, "; }
                else { strCommand += "0 AS PriceTypeColour, "; }
                strCommand += "PriceTypeProfitRate AS ProfitRate, PriceTypeDiscount AS DiscountRate, PriceTypeIncentive AS IncentiveRate, PriceTypeCommission AS CommissionRate, ";
                // On the SQL engine, a null flag for one transaction kind falls back to
                // PriceTypeStatus. A row with status 1 and no EnableInSales value therefore reads
                // as enabled for sales. Other engines return the raw columns, nulls included.
                if (BLDataAccess.IsSQLEngine)
                { strCommand += "ISNULL(EnableInPurchase, PriceTypeStatus) AS EnablePurchase, ISNULL(EnableInSales, PriceTypeStatus) AS EnableSales, ISNULL(EnableInTransfer, PriceTypeStatus) AS EnableTransfer, ISNULL(EnableInStockEntry, PriceTypeStatus) AS EnableStockEntry, ISNULL(EnableInProduction, PriceTypeStatus) AS EnableProduction "; }
                else { strCommand += "EnableInPurchase AS EnablePurchase, EnableInSales AS EnableSales, EnableInTransfer AS EnableTransfer, EnableInStockEntry AS EnableStockEntry, EnableInProduction AS EnableProduction "; }
                strCommand += "FROM ConfigPriceTypes ";
                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);

                // An empty table triggers seeding; the seeded rows are then read back, so the
                // first start has their transaction flags too.
                if (dtGetDetails != null && dtGetDetails.Rows.Count == 0)
                { InsertPriceTypes(); dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand); }
                return dtGetDetails;
            }
            catch (Exception ex) { objErr.SetError(-1, "DAConfigOptionGeneral : FindPriceTypes", ex.Message); return null; }
        }

        /// <summary>
        /// Empties ConfigPriceTypes and refills it from BLConfigPriceTypes.ListItemPriceTypes,
        /// enabling each new type in all five kinds of transaction. Returns the source list, or
        /// null after an exception, by which point the delete may already have run.
        /// </summary>
        public DataTable InsertPriceTypes()
        {
            string strCommand;
            DataTable dtPriceList = new DataTable();
            try
            {
                strCommand = "DELETE FROM ConfigPriceTypes ";
                BLDataAccess.ExecuteNonQuery(strCommand);

                dtPriceList = Inventory.BLL.BLConfigPriceTypes.ListItemPriceTypes(11111111L);
                for (int j = 0; j < dtPriceList.Rows.Count; j++)
                {
                    strCommand = "INSERT INTO ConfigPriceTypes (PriceTypeNumber, PriceTypeName, PriceTypeStatus, PriceTypeCode, PriceTypeRemarks, PriceTypeProfitRate, EnableInPurchase, EnableInSales, EnableInTransfer, EnableInStockEntry, EnableInProduction) ";
                    // Discount, incentive, commission and colour are left out of the INSERT, so
                    // only the listed columns receive values.
                    strCommand += "VALUES (" + BLCommon.UnboxInteger(dtPriceList.Rows[j]["PriceTypeNumber"]) + ",'" + EscapeText(BLCommon.UnboxString(dtPriceList.Rows[j]["PriceTypeName"], 250)) + "'," + BLCommon.UnboxByte(dtPriceList.Rows[j]["PriceTypeStatus"]) + ",'" + EscapeText(BLCommon.UnboxString(dtPriceList.Rows[j]["PriceTypeCode"], 250)) + "','" + EscapeText(BLCommon.UnboxString(dtPriceList.Rows[j]["PriceTypeCaption"], 250)) + "'," + BLCommon.UnboxDouble(dtPriceList.Rows[j]["ProfitRate"]).ToString(CultureInfo.InvariantCulture) + ", 1, 1, 1, 1, 1)";
                    BLDataAccess.ExecuteNonQuery(strCommand);
                }

                return dtPriceList;
            }
            catch (Exception ex) { objErr.SetError(-1, "DAConfigOptionGeneral : InsertPriceTypes", ex.Message); return null; }
        }
    }
}
