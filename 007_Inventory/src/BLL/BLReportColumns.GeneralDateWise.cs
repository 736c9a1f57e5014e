/*
 * Builds the column layouts for several report grids, with one public method per report, and each
 * call returns a new BOColumnSettings. Every method fills a string table with one row per column:
 * a data field name, a position string, a header caption, a width string and then flag fields. It
 * passes that table and its row count to TransTools.BLL.BLReportGeneral.CreateReportColumns and
 * stores the returned DGVColumn array in grdColsReport. Some methods then set TotalCaption or
 * left-align the leading columns. The methods share no state except objErr, which gets the message
 * of any exception just before the method returns null.
 */
using BasicTools.BOL;
using System.Windows.Forms;
using TransTools.BOL;
using System;
using UserControls.UIL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Layout for the general receipt and payment report: serial number, transaction type,
        /// ledger, and two amount columns.
        /// </summary>
        public BOColumnSettings ColumnGeneralReport()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();

                // The two amount columns have "1" in the first and third flag fields. The three
                // text columns leave every flag empty.
                CaptionColNames = new string[,]
               {
                    { "SlNumber", "1", "SlNo", "50","","","" },
                    { "TransTypeName", "2", "Transaction Type", "250",  "", "", "" },
                    { "LedgerName", "3", "LedgerName/Type", "250",  "", "","" },
                    { "ReceiptAmount", "4", "Receipt Amount", "150", "1", "","1"  },
                    { "PaymentAmount", "5", "Payment Amount", "150", "1", "","1" }                    
                };

                // The count argument must stay equal to the number of rows in CaptionColNames,
                // here 5. Raise it whenever a row is added.
                ColumnSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 5);
                // Only this method and ColumnDateWiseSummary set TotalCaption, both to 2. The
                // other builders leave it at the value BOColumnSettings starts with.
                ColumnSetting.TotalCaption = 2;
                return ColumnSetting;
            }
            catch (Exception ex)
            {
                // Failures are reported through objErr instead of being thrown, so the caller gets
                // only a null result and has to check for it.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Layout for a per-date, per-counter summary with cash, credit, card and total amounts.
        /// The intKeyValue argument is not read in the body shown.
        /// </summary>
        public BOColumnSettings ColumnDateWiseSummary(int intKeyValue)
        {
            int GridColumnCount = 0;
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();

                // Kept in a variable and passed to CreateReportColumns, so it must equal the seven
                // rows below.
                GridColumnCount = 7;
                // Each of the four amount rows has "1" in all three flag fields. The serial, date
                // and counter rows leave their flags empty.
                CaptionColNames = new string[,]
                    {
                            { "SlNumber", "0", "SlNo", "40","","","" },
                            { "TransactionDate", "1", "Date", "120",  "", "", "" },
                            { "CounterName", "2", "CounterName", "200", "", "","" },
                            { "SumOfCashAmount","3","CashAmount","150","1","1","1"},
                            { "SumOfCreditAmount","4","CreditAmount","150","1","1","1"},
                            { "SumOfCardAmount","5","CardAmount","150","1","1","1"},
                            { "SumOfTransAmount","5","TotalAmount","150","1","1","1"}
                    };

                ColumnSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, GridColumnCount);
                ColumnSetting.TotalCaption = 2;

                return ColumnSetting;
            }
            catch (Exception ex)
            {
                // Same error handling as the other builders: the message goes to objErr and the
                // method returns null.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Layout for an invoice list grouped by area code, with discount and total amount columns
        /// and a trailing TransHeadNumber column.
        /// </summary>
        public BOColumnSettings ColumnInvoiceAreaWise()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();
                DGVColumn[] myColumns;

                // Rows here have six fields, one fewer than the other builders. TransHeadNumber is
                // given width "0" while still being passed to CreateReportColumns, so it stays in
                // the column array.
                CaptionColNames = new string[,]
                   {
                        {"SlNumber","1","SlNo","50","","" },
                        {"TransactionNumber","2","Number","100","","" },
                        {"TransactionDate","3","Date","150","","" },
                        {"AccountType","4","A/c Type","100","","" },
                        {"CustomerName","5","Customer","250","","" },
                        {"CustomerPhone","6","Phone", "150", "","" },
                        { "AreaCodeName", "7", "AreaCode", "200", "", "" },
                        { "DiscountAmount", "8", "Discount", "150", "1", "1" },
                        { "TransactionAmount", "9", "TotalAmount", "150", "1", "1" },
                        { "TransHeadNumber","10","TransHeadNumber","0","","" }
                   };

                myColumns = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 10);
                // Overrides the alignment CreateReportColumns produced for the first two columns,
                // SlNo and Number. The indexes follow row order, so reordering the rows changes
                // which columns become left-aligned.
                myColumns[0].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                ColumnSetting.grdColsReport = myColumns;
                return ColumnSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same layout as ColumnInvoiceAreaWise, except that the seventh column shows
        /// CostCentreName in place of AreaCodeName.
        /// </summary>
        public BOColumnSettings ColumnInvoiceCostCentre()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();
                DGVColumn[] myColumns;

                // Row shapes, widths and flags match the area-wise table row for row. Only the
                // seventh field and caption differ.
                CaptionColNames = new string[,]
                   {
                        {"SlNumber","1","SlNo","50","","" },
                        {"TransactionNumber","2","Number","100","","" },
                        {"TransactionDate","3","Date","150","","" },
                        {"AccountType","4","A/c Type","100","","" },
                        {"CustomerName","5","Customer","250","","" },
                        {"CustomerPhone","6","Phone", "150", "","" },
                        {"CostCentreName","7","CostCentre","200","","" },
                        { "DiscountAmount", "8", "Discount", "150", "1", "1" },
                        { "TransactionAmount", "9", "TotalAmount", "150", "1", "1" },
                        { "TransHeadNumber","10","TransHeadNumber","0","","" }
                   };

                myColumns = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 10);
                myColumns[0].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                ColumnSetting.grdColsReport = myColumns;
                return ColumnSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Layout for an item-wise movement report with quantity and amount pairs for purchases,
        /// sales, sales returns and purchase returns.
        /// </summary>
        public BOColumnSettings ColumnMainTransaction()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();
                DGVColumn[] myColumns;

                // Quantity columns carry flags "1","1","" and amount columns carry "1","1","1".
                // ItemNumber comes last with width "0".
                CaptionColNames = new string[,]
                    {
                        {"SlNumber","1","SlNo","50","","","" },
                        {"ItemName","2","ItemName","250","","","" },
                        {"ItemCode","3","ItemCode","100","","","" },
                        {"PurchaseQty","4","Purch Qty","100","1","1","" },
                        {"PurchaseValue","5","Purch Amt","100","1","1","1" },
                        {"SalesQty","6","Sales Qty","100","1","1","" },
                        {"SalesValue","7","Sales Amt","100","1","1","1" },
                        {"SalesReturnQty","8","SR Qty","100","1","1","" },
                        {"SalesReturnValue","9","SR Amt","100","1","1","1" },
                        {"PurchReturnQty","10","PR Qty","100","1","1","" },
                        {"PurchReturnValue","11","PR Amt","100","1","1","1" },
                        {"ItemNumber","12","ItemNumber","0","","","" }
                    };

                myColumns = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 12);
                // Left-aligns SlNo and ItemName, the first two rows of the table.
                myColumns[0].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                ColumnSetting.grdColsReport = myColumns;
                return ColumnSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Layout for an item master listing with unit, HSN, tax rates, category and item group.
        /// </summary>
        public BOColumnSettings ColumnItemListView()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();
                DGVColumn[] myColumns;

                // Only GSTRate and KFCRate set the first flag field. Every other row leaves all
                // three flags empty.
                CaptionColNames = new string[,]
                    {
                        {"SlNumber","1","SlNo","50","","","" },
                        {"ItemName","2","ItemName","250","","","" },
                        {"ItemCode","3","ItemCode","100","","","" },
                        {"UnitName","4","Unit","100","","","" },
                        {"HSNCode","5","HSN","100","","","" },
                        {"GSTRate","6","GST","100","1","","" },
                        { "KFCRate","7","KFC","100","1","","" },
                        {"CategoryName","8","Category","200","","","" },
                        {"ItemGroupName","9","ItemGroup","200","","","" }
                    };

                // The count 9 matches the nine rows above.
                myColumns = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 9);
                myColumns[0].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                ColumnSetting.grdColsReport = myColumns;
                return ColumnSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Layout for a price list that shows eight price columns per item after serial number,
        /// name, code and unit.
        /// </summary>
        public BOColumnSettings ColumnPriceListView()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();
                DGVColumn[] myColumns;

                // The price headers are read from the PriceTypes captions each time this method
                // runs, so the grid headers follow those configured captions rather than fixed
                // text. The field names stay fixed.
                CaptionColNames = new string[,]
                    {
                        {"SlNumber","1","SlNo","50","","","" },
                        {"ItemName","2","ItemName","250","","","" },
                        {"ItemCode","3","ItemCode","150","","","" },
                        {"UnitName","4","Unit","80","","","" },
                        {"PurchasePrice","5",Inventory.BOL.BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeCaption,"100","1","","1" },
                        {"ItemCostPrice","6",Inventory.BOL.BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeCaption,"100","1","","1" },
                        { "MaxRetailPrice","7",Inventory.BOL.BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeCaption,"100","1","","1"},
                        { "RetailSalesPrice","8",Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption,"100","1","","1"},
                        { "MemberSalesPrice","9",Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption,"100","1","","1"},
                        { "DealerSalesPrice","10",Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption,"100","1","","1"},
                        { "BranchSalesPrice","11",Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption,"100","1","","1"},
                        { "MinOperatingPrice","12",Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption,"100","1","","1"}
                    };

                myColumns = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 12);
                // Four columns are left-aligned here, one more than the two used elsewhere,
                // because the first four rows (SlNo, ItemName, ItemCode, Unit) are all text.
                myColumns[0].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[2].Align = DataGridViewContentAlignment.MiddleLeft;
                myColumns[3].Align = DataGridViewContentAlignment.MiddleLeft;
                ColumnSetting.grdColsReport = myColumns;

                return ColumnSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Layout for a purchase report per invoice and item, with unit and sales prices, summed
        /// quantities and amounts, a profit percentage and a trailing TransHeadNumber.
        /// </summary>
        public BOColumnSettings ColumnPurchaseLiability()
        {
            string[,] CaptionColNames;
            try
            {
                BOColumnSettings ColumnSetting = new BOColumnSettings();

                // UnitPrice and SalesPrice have "0" in the second flag field where the summed
                // columns have "1". GrossAmount has width "0" even though its flags match the
                // other sums. Profit% is bound to the CostPriceRate field.
                CaptionColNames = new string[,]
                {
                    { "SlNumber", "1", "SlNo", "50","","","" },
                    { "TransactionNumber", "2", "Invoice", "70", "", "","" },
                    { "TransactionDate", "3", "Date", "100", "", "","" },
                     { "ItemName", "4", "ItemName", "250", "", "","" },
                    { "ItemUnitPrice", "5", "UnitPrice", "100", "1", "0","1" },
                    { "ItemSalesPrice", "6", "SalesPrice", "100", "1", "0","1" },
                    { "SumOfItemQuantity", "7", "Quantity", "100", "1", "1","" },
                    {"SumOfGrossAmount", "8", "GrossAmount", "0", "1", "1","1" },
                    { "SumOfNetAmount", "9", "NetAmount", "120", "1", "1","1" },
                    { "SumOfTotalAmount", "10", "TotalAmount", "120", "1", "1","1" },
                    { "SumOfSalesAmount", "11", "SalesAmount", "120", "1", "1","1" },
                    { "SumOfMasterPrice", "12", "MasterAmount", "120", "1", "1","1" },
                    { "CostPriceRate", "13", "Profit%", "80", "1", "","1" },
                    { "TransHeadNumber", "14", "TransHeadNumber","0","","","" }
                };

                // Here the array is stored directly, with no TotalCaption and no alignment
                // override, so every column keeps whatever CreateReportColumns set. The count 14
                // matches the rows.
                ColumnSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(CaptionColNames, 14);

                return ColumnSetting;
            }
            catch (Exception ex)
            {
                // On any exception the message is passed to objErr and the method returns null,
                // with no partial column settings.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
    }
}
