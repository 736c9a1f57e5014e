/*
 * Defines column layouts for tax summary reports. Each builder fills a two-dimensional string
 * array with one row per report column. It hands that array, with its row count, to
 * BLReportGeneral.CreateReportColumns and stores the result and a TotalCaption number in a new
 * BOColumnSettings. Four of the five builders read BOGeneralOption.TaxCalculation: a value of 1
 * gives a longer GST layout, and any other value gives a shorter layout captioned VATAmt. The
 * state layout has no such branch. The builders share only the class's objErr field, which
 * receives any exception from building the columns before null is returned, so callers must test
 * the result for null.
 */
using System;
using BasicTools.BOL;
using TransTools.BOL;
using Inventory.BOL;
using TransTools.BLL;
using Microsoft.Reporting.WinForms;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BOColumnSettings = TransTools.BOL.BOColumnSettings;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Builds the per-invoice layout: invoice-level columns (number, date, customer, address,
        /// GSTIN, state) followed by summed amounts. It has no TaxCalculation branch, so the same
        /// 14 rows are used under either tax setting.
        /// </summary>
        private BOColumnSettings ColumnTaxInvoiceSplitup()
        {
            // intCount is passed separately from the array and matches its 14 rows, so adding or
            // removing a row without changing this count leaves the two out of step.
            int intCount = 14;
            // Each row holds seven strings: a data field name, a position counting from "1", a
            // caption, a width and three flag values. Text columns carry "0","0","" in the flag
            // slots, SlNumber leaves all three empty, and summed amount columns carry "1","1","1".
            // KFCAmt and TransHeadNumber are given a width of "0", unlike every other row here.
            string[,] strColumns = {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "InvoiceNumber", "2", "Number", "100","0","0","" },
                                                         { "TransactionDate", "3", "Date", "100","0","0","" },
                                                         { "CustomerName", "4", "Customer", "150","0","0","" },
                                                         { "CustomerInfo", "5", "Address", "150","0","0","" },
                                                         { "GSTNumber", "6", "GSTIN", "100","0","0","" },
                                                         { "CustomerState", "7", "State", "100","0","0","" },
                                                         { "SumOfItemQuantity", "8", "Quantity", "100","1","1","1" },
                                                         { "SumOfItemNetAmount", "9", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "10", "GSTAmt", "70","1","1","1" },
                                                         { "SumOfKFCAmount", "11", "KFCAmt", "0","1","1","1" },
                                                         { "SumOfItemTotalAmount", "12", "TotalAmount", "100","1","1","1" },
                                                         { "TransHeadNumber", "13", "TransHeadNumber", "0","","","" },
                                                         { "SumOfTaxableAmount0", "14", "Taxable0%", "100","1","1","1" }
            };
            // The settings object and the column array are created before the try block, so only
            // the CreateReportColumns call and the two assignments that follow are covered by the
            // catch below.
            BOColumnSettings objCols = new BOColumnSettings();
            try
            {
                objCols.grdColsReport = BLReportGeneral.CreateReportColumns(strColumns, intCount);
                // TotalCaption is 3 here, while the consolidated layouts below use 1 or 2; each
                // builder sets its own value right after building its columns.
                objCols.TotalCaption = 3;
                return objCols;
            }
            catch (Exception ex)
            {
                // On failure the exception message is recorded in objErr with code -1 and the
                // class name, and null is returned instead of a partly filled object, so no
                // exception reaches the caller.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds the rate-wise layout, where tax rate and unit are the only text columns after the
        /// serial number and everything else is a summed amount.
        /// </summary>
        private BOColumnSettings ColumnTaxConsolidated()
        {
            // 13 is the row count of the GST array; the else branch lowers it to 7 to match its
            // shorter array.
            int intCount = 13;
            string[,] strColumns;
            // A TaxCalculation of 1 selects the GST layout with separate CGST, SGST, IGST, KFC,
            // Cess and AddCess columns; any other value falls through to the shorter layout.
            if (BOGeneralOption.TaxCalculation == 1)
            {
                // Unlike the invoice layout, Quantity here has an empty third flag, while every
                // other summed column keeps "1" in all three flag slots.
                strColumns = new string[,] {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "SalesTaxRate", "2", "GSTRate", "100","0","0","" },
                                                         { "UnitName", "3", "Unit", "100","0","0","" },
                                                         { "SumOfItemQuantity", "4", "Quantity", "100","1","1","" },
                                                         { "SumOfItemNetAmount", "5", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "6", "GSTAmt", "100","1","1","1" },
                                                         { "SumOfCGSTAmount", "7", "CGSTAmt", "70","1","1","1" },
                                                         { "SumOfSGSTAmount", "8", "SGSTAmt", "70","1","1","1" },
                                                         { "SumOfIGSTAmount", "9", "IGSTAmt", "70","1","1","1" },
                                                         { "SumOfKFCAmount", "10", "KFCAmt", "70","1","1","1" },
                                                         { "SumOfCessAmount", "11", "CessAmt", "80","1","1","1" },
                                                         { "SumOfAddCessAmount", "12", "AddCess", "80","1","1","1" },
                                                         { "SumOfItemTotalAmount", "13", "TotalAmount", "100","1","1","1" }
                };
            }
            else
            {
                intCount = 7;
                // The short layout keeps SlNo through Taxable unchanged, captions the tax sum
                // VATAmt and renumbers TotalAmount to position 7, so positions stay contiguous
                // from 1 to the row count.
                strColumns = new string[,] {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "SalesTaxRate", "2", "GSTRate", "100","0","0","" },
                                                         { "UnitName", "3", "Unit", "100","0","0","" },
                                                         { "SumOfItemQuantity", "4", "Quantity", "100","1","1","" },
                                                         { "SumOfItemNetAmount", "5", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "6", "VATAmt", "100","1","1","1" },
                                                         { "SumOfItemTotalAmount", "7", "TotalAmount", "100","1","1","1" }
                };
            }
            BOColumnSettings objCols = new BOColumnSettings();
            try
            {
                // Same count-and-array hand-off as the invoice builder; only the TotalCaption
                // value, 1 here, differs in the tail of the method.
                objCols.grdColsReport = BLReportGeneral.CreateReportColumns(strColumns, intCount);
                objCols.TotalCaption = 1;
                return objCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Extends the rate-wise layout with HSNCode and HSNName ahead of the rate and unit
        /// columns. It is the only public builder in this file; the other four are private.
        /// </summary>
        public BOColumnSettings ColumnHSNUnitConsolidated()
        {
            // Row count of the GST array below. It is the 13 rate-wise GST rows plus the two HSN
            // columns, so 13 + 2 = 15. Likewise 7 + 2 = 9 for the VAT branch.
            int intCount = 15;
            string[,] strColumns;
            if (BOGeneralOption.TaxCalculation == 1)
            {
                strColumns = new string[,] {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "HSNCode", "2", "HSNCode", "100","0","0","" },
                                                         { "HSNName", "3", "HSNName", "100","0","0","" },
                                                         { "SalesTaxRate", "4", "GSTRate", "100","0","0","" },
                                                         { "UnitName", "5", "Unit", "100","0","0","" },
                                                         { "SumOfItemQuantity", "6", "Quantity", "100","1","1","" },
                                                         { "SumOfItemNetAmount", "7", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "8", "GSTAmt", "100","1","1","1" },
                                                         { "SumOfCGSTAmount", "9", "CGSTAmt", "70","1","1","1" },
                                                         { "SumOfSGSTAmount", "10", "SGSTAmt", "70","1","1","1" },
                                                         { "SumOfIGSTAmount", "11", "IGSTAmt", "70","1","1","1" },
                                                         { "SumOfKFCAmount", "12", "KFCAmt", "70","1","1","1" },
                                                         { "SumOfCessAmount", "13", "CessAmt", "80","1","1","1" },
                                                         { "SumOfAddCessAmount", "14", "AddCess", "80","1","1","1" },
                                                         { "SumOfItemTotalAmount", "15", "TotalAmount", "100","1","1","1" }
                };
            }
            else
            {
                // Nine rows: the seven VAT rate-wise columns plus HSNCode and HSNName, with
                // positions shifted by two after SlNo.
                intCount = 9;
                strColumns = new string[,] {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "HSNCode", "2", "HSNCode", "100","0","0","" },
                                                         { "HSNName", "3", "HSNName", "100","0","0","" },
                                                         { "SalesTaxRate", "4", "GSTRate", "100","0","0","" },
                                                         { "UnitName", "5", "Unit", "100","0","0","" },
                                                         { "SumOfItemQuantity", "6", "Quantity", "100","1","1","" },
                                                         { "SumOfItemNetAmount", "7", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "8", "VATAmt", "100","1","1","1" },
                                                         { "SumOfItemTotalAmount", "9", "TotalAmount", "100","1","1","1" }
                };
            }
            BOColumnSettings objCols = new BOColumnSettings();
            try
            {
                objCols.grdColsReport = BLReportGeneral.CreateReportColumns(strColumns, intCount);
                // TotalCaption is 2, the same value the HSN and state layouts use.
                objCols.TotalCaption = 2;
                return objCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same as the HSN-and-unit layout without the UnitName column. Every position from
        /// Quantity onward moves down by one, and the counts become 14 and 8.
        /// </summary>
        private BOColumnSettings ColumnHSNConsolidated()
        {
            int intCount = 14;
            string[,] strColumns;
            if (BOGeneralOption.TaxCalculation == 1)
            {
                strColumns = new string[,] {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "HSNCode", "2", "HSNCode", "100","0","0","" },
                                                         { "HSNName", "3", "HSNName", "100","0","0","" },
                                                         { "SalesTaxRate", "4", "GSTRate", "100","0","0","" },
                                                         { "SumOfItemQuantity", "5", "Quantity", "100","1","1","" },
                                                         { "SumOfItemNetAmount", "6", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "7", "GSTAmt", "100","1","1","1" },
                                                         { "SumOfCGSTAmount", "8", "CGSTAmt", "70","1","1","1" },
                                                         { "SumOfSGSTAmount", "9", "SGSTAmt", "70","1","1","1" },
                                                         { "SumOfIGSTAmount", "10", "IGSTAmt", "70","1","1","1" },
                                                         { "SumOfKFCAmount", "11", "KFCAmt", "70","1","1","1" },
                                                         { "SumOfCessAmount", "12", "CessAmt", "80","1","1","1" },
                                                         { "SumOfAddCessAmount", "13", "AddCess", "80","1","1","1" },
                                                         { "SumOfItemTotalAmount", "14", "TotalAmount", "100","1","1","1" }
                };
            }
            else
            {
                // 8 matches the VAT array: SlNo, the two HSN columns, rate, Quantity, Taxable,
                // VATAmt and TotalAmount.
                intCount = 8;
                strColumns = new string[,] {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "HSNCode", "2", "HSNCode", "100","0","0","" },
                                                         { "HSNName", "3", "HSNName", "100","0","0","" },
                                                         { "SalesTaxRate", "4", "GSTRate", "100","0","0","" },
                                                         { "SumOfItemQuantity", "5", "Quantity", "100","1","1","" },
                                                         { "SumOfItemNetAmount", "6", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "7", "VATAmt", "100","1","1","1" },
                                                         { "SumOfItemTotalAmount", "8", "TotalAmount", "100","1","1","1" }
                };
            }
            BOColumnSettings objCols = new BOColumnSettings();
            try
            {
                objCols.grdColsReport = BLReportGeneral.CreateReportColumns(strColumns, intCount);
                // The HSN layout keeps a TotalCaption of 2, matching the HSN-and-unit layout it
                // mirrors.
                objCols.TotalCaption = 2;
                return objCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds a state-wise layout whose only text columns are the customer state, given a 250
        /// width, and the tax rate. It never reads TaxCalculation, so the CGST, SGST, IGST, KFC and
        /// cess columns appear under any tax setting.
        /// </summary>
        private BOColumnSettings ColumnStateConsolidated()
        {
            int intCount = 13;
            // Quantity here carries "1","1","1", as in the invoice layout, rather than the empty
            // third flag used by the rate-wise and HSN layouts.
            string[,] strColumns = {
                                                         { "SlNumber", "1", "SlNo", "50","","","" },
                                                         { "CustomerState", "2", "State", "250","0","0","" },
                                                         { "SalesTaxRate", "3", "GSTRate", "100","0","0","" },
                                                         { "SumOfItemQuantity", "4", "Quantity", "100","1","1","1" },
                                                         { "SumOfItemNetAmount", "5", "Taxable", "100","1","1","1" },
                                                         { "SumOfSalesTaxAmount", "6", "GSTAmt", "100","1","1","1" },
                                                         { "SumOfCGSTAmount", "7", "CGSTAmt", "70","1","1","1" },
                                                         { "SumOfSGSTAmount", "8", "SGSTAmt", "70","1","1","1" },
                                                         { "SumOfIGSTAmount", "9", "IGSTAmt", "70","1","1","1" },
                                                         { "SumOfKFCAmount", "10", "KFCAmt", "70","1","1","1" },
                                                         { "SumOfCessAmount", "11", "CessAmt", "80","1","1","1" },
                                                         { "SumOfAddCessAmount", "12", "AddCess", "80","1","1","1" },
                                                         { "SumOfItemTotalAmount", "13", "TotalAmount", "100","1","1","1" }
            };
            BOColumnSettings objCols = new BOColumnSettings();
            try
            {
                // CreateReportColumns receives the array and its count of 13, and the resulting
                // columns plus a TotalCaption of 2 go into the returned settings.
                objCols.grdColsReport = BLReportGeneral.CreateReportColumns(strColumns, intCount);
                objCols.TotalCaption = 2;
                return objCols;
            }
            catch (Exception ex)
            {
                // As in the other builders, a failure leaves only the message in objErr, and the
                // caller gets null.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
    }
}
