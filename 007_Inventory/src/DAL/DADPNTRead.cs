/*
 * Reads master items, ledgers, sales heads and purchase heads, and the detail lines of one head,
 * as DataTables through BLExtraAccess.ExecuteDataQuery. The master and head readers take a
 * starting number and return every row whose key is at or above it, ordered by that key, so
 * passing the next unread number returns only rows from that point on. The two detail readers take
 * one head number and return that head's lines in serial order. On any exception each method
 * records error code -1, its own name and the message in objErr and returns null, so callers must
 * test for null and read objErr for the reason.
 */
using System;
using System.Data;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;

namespace Inventory.DAL
{
    public class DADPNTRead
    {
        /// <summary>
        /// Joins each item to its details row and to one base price. The derived ItemPrice table
        /// keeps only MstrItemPrice rows with BatchNumber 0, and the join also requires the price's
        /// UnitNumber to equal the item's UnitNumberBasic, so batch prices and prices in other
        /// units are left out. Both joins are LEFT OUTER, so an item with no details or no matching
        /// price still appears with those columns null, and an item with several detail rows or
        /// several matching price rows appears once per combination.
        /// </summary>
        public DataTable ReadMasterItems(long lngNextNumber)
        {
            string mySQL = "";
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemStatus, MstrItems.ItemCode, MstrItems.ItemRemarks, MstrItems.UnitNumberBasic,"
                    + " MstrItems.VolumeQuantity, MstrItems.HSNNumber, MstrItems.GSTRate, MstrItems.CessRate, MstrItems.KFCRate, MstrItems.AddCessRate,"
                    + " MstrItems.DiscountRate, MstrItems.ItemGroupNumber, MstrItems.CategoryNumber, MstrItems.PriceGroupNumber, MstrItems.PriceCalculation,"
                    + " MstrItems.ItemPrintName, "
                    + "MstrItemDetails.SeriesNumber, MstrItemDetails.StockPointNumber, MstrItemDetails.ManufactureNumber,"
                    + " MstrItemDetails.LedgerNumberSupplier, "
                    + "ItemPrice.PurchasePrice, ItemPrice.ItemCostPrice, ItemPrice.MinOperatingPrice, ItemPrice.BranchSalesPrice, ItemPrice.DealerSalesPrice,"
                    + " ItemPrice.MemberSalesPrice, ItemPrice.RetailSalesPrice, ItemPrice.MaxRetailPrice ";
                mySQL += "FROM MstrItems LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber";
                mySQL = mySQL + " LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice,"
                    + " MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice FROM MstrItemPrice"
                    + " WHERE (BatchNumber = 0)) AS ItemPrice ON MstrItems.ItemNumber = ItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = ItemPrice.UnitNumber ";
                // The long is concatenated straight into the text, so lngNextNumber 500 produces
                // WHERE (MstrItems.ItemNumber >= 500), and passing 0 returns every item whose
                // number is zero or more.
                mySQL += "WHERE (MstrItems.ItemNumber >= " + lngNextNumber + ")";
                // There is no space before ORDER BY, but the closing parenthesis ends the WHERE
                // clause, so the text still reads as ...>= 500)ORDER BY MstrItems.ItemNumber.
                mySQL += "ORDER BY MstrItems.ItemNumber";

                dtTemp = ExtraAccess.BLL.BLExtraAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                // The null return is the only failure signal the caller gets; objErr tells it
                // which read failed and why.
                objErr.SetError(-1, "ReadMasterItems", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns ledgers numbered lngNextNumber or higher together with their address, tax,
        /// credit, agent, salesman, bank and cheque settings from MstrLedgerDetails. The LEFT OUTER
        /// JOIN keeps ledgers that have no details row, with those columns null.
        /// </summary>
        public DataTable ReadMasterLedgers(long lngNextNumber)
        {
            string mySQL = "";
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrLedger.LedgerStatus, MstrLedger.LedgerGroupNumber,"
                    + " MstrLedger.LedgerRemarks, MstrLedger.LedgerSortOrder, "
                    + "MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.LedgerPost, MstrLedgerDetails.PostalCode,"
                    + " MstrLedgerDetails.PhoneNumber, MstrLedgerDetails.LedgerEmail, MstrLedgerDetails.GSTNumber, MstrLedgerDetails.StateNumber,"
                    + " MstrLedgerDetails.ContactPerson, MstrLedgerDetails.PriceTypeNumber, MstrLedgerDetails.AreaCodeNumber, MstrLedgerDetails.CostGroupNumber,"
                    + " MstrLedgerDetails.LedgerCreditDays, MstrLedgerDetails.LedgerCreditLimit, MstrLedgerDetails.DailyWagesAmount,"
                    + " MstrLedgerDetails.LedgerNumberAgent, MstrLedgerDetails.LedgerNumberLinked, MstrLedgerDetails.LedgerNumberSalesman,"
                    + " MstrLedgerDetails.PANCardNumber, MstrLedgerDetails.BankNameLedger, MstrLedgerDetails.BankAccNumber, MstrLedgerDetails.BankBranchName,"
                    + " MstrLedgerDetails.BankIFSCNumber, MstrLedgerDetails.SeriesNumber, MstrLedgerDetails.VoucherMatching,"
                    + " MstrLedgerDetails.ChequeNextNumber, MstrLedgerDetails.ChequeDesignName ";
                mySQL += "FROM MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                // With lngNextNumber 120, only ledgers numbered 120 and above come back, in
                // ascending order.
                mySQL += "WHERE (MstrLedger.LedgerNumber >= " + lngNextNumber + ") ";
                mySQL += "ORDER BY MstrLedger.LedgerNumber";

                dtTemp = ExtraAccess.BLL.BLExtraAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReadMasterLedgers", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads sales heads from TransSalesHead alone, with no joins. DeliveryAddress,
        /// DeliveryPlace and DeliveryTerms are not table columns here; they are empty string
        /// literals, so the result carries those three columns and they are always empty.
        /// </summary>
        public DataTable ReadSalesTransaction(long lngNextNumber)
        {
            string mySQL = "";
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount,"
                    + " TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, '' AS DeliveryAddress, '' AS DeliveryPlace, '' AS DeliveryTerms,"
                    + " AccountType, PriceTypeNumber, LedgerNumber, MemberNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber,"
                    + " StateNumber, LedgerNumberAgent, LedgerNumberSalesman, CostCentreNumber, StockPointNumber, IncentiveRate, IncentiveAmount,"
                    + " CommissionRate, CommissionAmount, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount, SpecialDiscRate, SpecialDiscAmount,"
                    + " RoundOffAmount, AdvanceAmount, TenderCash, BalanceCash, CounterName, UserNumber, AreaCodeNumber, TransactionTime, TransDescription,"
                    + " CustPostalCode, CustomerPost, CustomerEmail ";
                mySQL += "FROM TransSalesHead ";
                mySQL += "WHERE (TransHeadNumber >= " + lngNextNumber + ") ";
                mySQL += "ORDER BY TransHeadNumber ";

                dtTemp = ExtraAccess.BLL.BLExtraAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReadSalesTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the lines of one sales head, matched on an exact TransHeadNumber and ordered by
        /// TransSerialNumber. A head with no lines gives an empty result rather than null; null
        /// means the query failed.
        /// </summary>
        public DataTable ReadDetailsTransaction(int intTransType, Int64 lngHeadNumber)
        {
            string mySQL = "";
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemNetPrice, ItemUnitPrice, ExtraPrice, "
                    + "NetUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount,"
                    + " ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemCostAmount,"
                    + " ItemExpiryDate, ExpiryDateInfo, ItemRemarks, BasicQuantity, StockQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount,"
                    + " SGSTRate, SGSTAmount, ServiceRate, ServiceAmount, LedgerNumber, PriceTypeNumber, AddCessRate, AddCessAmount ";
                mySQL += "FROM TransSalesDetails ";
                mySQL += "WHERE (TransHeadNumber = " + lngHeadNumber + ")";
                mySQL += "ORDER BY TransSerialNumber";

                dtTemp = ExtraAccess.BLL.BLExtraAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReadDetailsTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Follows the ReadSalesTransaction pattern on TransPurchaseHead. It has no delivery
        /// placeholders and none of the member, agent, salesman, cost-centre, tender, area or time
        /// columns, so code that handles both results must not assume the same column list.
        /// </summary>
        public DataTable ReadPurchaseTransaction(long lngNextNumber)
        {
            string mySQL = "";
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks,"
                    + " EnrtyDateTime, DocumentNumber, DocumentDate, AccountType, PriceTypeNumber, LedgerNumber, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, StateNumber,"
                    + " StockPointNumber, IncentiveRate, IncentiveAmount, CommissionRate, CommissionAmount, InvoiceExpense, OtherCharges, DiscountRate, DiscountAmount,"
                    + " SpecialDiscRate, SpecialDiscAmount, RoundOffAmount, AdvanceAmount, CounterName, UserNumber, TransDescription, CustPostalCode, CustomerPost,"
                    + " CustomerEmail";
                mySQL += " FROM TransPurchaseHead ";
                mySQL += "WHERE (TransHeadNumber >= " + lngNextNumber + ") ";
                mySQL += "ORDER BY TransHeadNumber ";

                dtTemp = ExtraAccess.BLL.BLExtraAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReadPurchaseTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lines of one purchase head from TransPurchaseDetails. Unlike the sales version it
        /// carries no net or extra prices, service amounts, ledger or price-type columns.
        /// </summary>
        public DataTable ReadPurchaseDetailsTransaction(int intTransType, Int64 lngHeadNumber)
        {
            string mySQL = "";
            DataTable dtTemp = new DataTable();

            try
            {
                mySQL = "SELECT TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemUnitPrice, ItemQuantity, DiscQuantity, GrossAmount,"
                    + " ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate,"
                    + " ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, BasicQuantity,"
                    + " StockQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, AddCessRate, AddCessAmount ";
                mySQL += "FROM TransPurchaseDetails ";
                mySQL += "WHERE (TransHeadNumber = " + lngHeadNumber + ")";
                mySQL += "ORDER BY TransSerialNumber";

                dtTemp = ExtraAccess.BLL.BLExtraAccess.ExecuteDataQuery(mySQL);
                return dtTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReadPurchaseDetailsTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Each object creates this error holder once, and every catch block above writes to it
        /// through SetError. Successful reads never reset it, so after a success it can still show
        /// an earlier failure.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
    }
}
