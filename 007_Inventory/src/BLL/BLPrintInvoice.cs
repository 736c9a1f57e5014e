/*
 * Builds print-ready documents for sales invoices and stock entries. FindInvoiceDetails turns the
 * join flags in boPrintSetting into JoinTables, fetches the invoice through DAPrintInvoice, then
 * copies printer, paper and numbering settings onto the result and adds company information and
 * the amount in words. Fill boPrintSetting before calling, since every setting the invoice uses is
 * read from it. JoinTables is created once if null and keeps living between calls, but its flags
 * are rewritten on every invoice. Both methods report failure by returning null and leaving the
 * reason in objErr.
 */
using System;

using BasicTools.BLL;
using BasicTools.BOL;

using TransTools.BLL;
using TransTools.BOL;

using GeneralTools.BLL;
using GeneralTools.BOL;

using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// It is used to display invoice with additionals dependencies.
    /// </summary>
    public class BLPrintInvoice
    {
        #region DECLARING METHODS

        /// <summary>
        /// Replaced by the data layer's error object after each fetch, so it reflects the most
        /// recent call; on an exception SetError writes into whichever object it holds at that
        /// moment.
        /// </summary>
        public BOError objErr = new BOError();
        public BOSettingsPrinting boPrintSetting = new BOSettingsPrinting();

        public BOPrintJoints JoinTables
        {
            get;
            set;
        }

        #region PRINT INVOICE

        /// <summary>
        /// Display the invoice with each of the sales items.
        /// </summary>
        /// <param name="boTrans">Pass the headerdetails in order to get the items with header details</param>
        /// <returns></returns>
        public InvoiceDocument FindInvoiceDetails(BOTransInventoryHead boTrans)
        {
            long lngAmount = 0;
            BODocFormat boFormat = new BODocFormat();
            InvoiceDocument objReturn = new InvoiceDocument();
            DAPrintInvoice objDA = new DAPrintInvoice();
            try
            {
                // Based on the print settings, load the columns to be displayed.
                boTrans.PrintSettings = boPrintSetting;

                // A JoinTables object set by the caller is reused, but the five flags below always
                // overwrite its values from the print settings.
                if (JoinTables == null)
                {
                    JoinTables = new BOPrintJoints();
                }

                // Each byte setting becomes a bool telling the data layer whether to join
                // salesman, area, item supplier, brand group and manufacturer data.
                JoinTables.HeadSalesman = BLCommon.CheckByteToBool(boPrintSetting.PrintJoinInvSalesman);
                JoinTables.HeadArea = BLCommon.CheckByteToBool(boPrintSetting.PrintJoinInvAreacode);
                JoinTables.ItemLedger = BLCommon.CheckByteToBool(boPrintSetting.PrintJoinItmSupplier);
                JoinTables.BrandGroup = BLCommon.CheckByteToBool(boPrintSetting.PrintJoinItmBrandGrp);
                JoinTables.ItemManufacture = BLCommon.CheckByteToBool(boPrintSetting.PrintJoinItmManufact);

                objReturn = objDA.FindInvoiceDetails(boTrans, JoinTables);
                objErr = objDA.objErr;
                // These values are set only after the fetch because objReturn is replaced by the
                // data layer's result.
                objReturn.Header.PrintItemCount = boPrintSetting.PrintItemCount;
                objReturn.Header.PrintItemCountLast = boPrintSetting.PrintItemCountLast;

                // Join the company_information into invoice.
                objReturn.Company = new BLTransaction().CompanyInformation();

                // Math.Round rounds midpoints to even, so 1234.6 gives 1235 but 12.5 gives 12
                // before conversion to words.
                lngAmount = Convert.ToInt64(Math.Round(objReturn.Header.InvoiceAmount));
                objReturn.Header.AmountInWords = BasicTools.BLL.BLGeneral.Number2Words(lngAmount).Trim();

                objReturn.PrintCopies = boPrintSetting.PrintCopies;
                objReturn.PrinterName = boPrintSetting.PrinterName;
                objReturn.PrintGSTogether = boPrintSetting.PrintGSTogether;
                objReturn.PrintPackingSlip = boPrintSetting.PrintPackingSlip;

                objReturn.DynamicPaperSize = boPrintSetting.DynamicPaperSize;
                objReturn.DefaultPaperSize = BLCommon.UnboxInteger(boPrintSetting.DefaultPaperSize);
                objReturn.DynamicHeightTax = BLCommon.UnboxDouble(boPrintSetting.DynamicHeightTax);
                objReturn.DynamicHeightItem = BLCommon.UnboxDouble(boPrintSetting.DynamicHeightItem);

                // The raw invoice number is read into boFormat here, so this must stay before the
                // line that overwrites InvNumber with its formatted form.
                boFormat.InvoiceNumber = objReturn.Header.InvNumber;
                boFormat.SeriesCode = objReturn.Header.Series;
                boFormat.PrintPrefix = boPrintSetting.FormatPrintPrefix;
                boFormat.PrintDigits = boPrintSetting.FormatPrintDigits;
                boFormat.PrintPostfix = boPrintSetting.FormatPrintPostfix;
                objReturn.Header.InvNumber = BLGeneralTools.FormatInvoiceNumber(boFormat);

                return objReturn;

            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "BLPrintInvoice : FindInvoiceDetails", ex.Message);
                // Also reached when boTrans or the returned Header is null; callers must read
                // objErr for the reason.
                return null;
            }
        }

        #endregion


        #region FORMAT PRINT INVOICE

        #region STOCK ENTRY


        /// <summary>
        /// Display the stock-entry with each of the stock-entry items for printing.
        /// </summary>
        /// <param name="boTrans">Specify the header details[report_number] in order to get the items with header details</param>
        /// <returns></returns>
        public PrintStockEntry FindStockEntry(BOTransStockHead boTrans)
        {
            PrintStockEntry objReturn = new PrintStockEntry();
            DAPrintInvoice objDA = new DAPrintInvoice();
            try
            {
                // Unlike invoices, no print settings or table joins are applied; only the company
                // information is added.
                objReturn = objDA.FindStockEntry(boTrans);
                objErr = objDA.objErr;

                // Join the company_information into invoice.
                objReturn.Company = new BLTransaction().CompanyInformation();

                return objReturn;
            }
            catch (Exception ex)
            {
                // Same contract as FindInvoiceDetails: null is returned and the exception message
                // is kept in objErr.
                objErr.SetError((sbyte)-1, "BLPrintInvoice : FindStockEntry", ex.Message);
                return null;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
