/*
 * Builds a printable service invoice. The data-access call loads the invoice using the print
 * settings held in boPrintSetting, so set boPrintSetting before calling FindInvoiceDetails. The
 * company details are then attached and the rounded invoice amount is spelled out in words.
 * Finally the stored invoice number is replaced by a formatted one built from the series and the
 * prefix, digit and postfix settings. Failures are written to the static objErr, which all
 * instances share, and the method then returns null.
 */
using System;
using BasicTools.BLL;

namespace ServiceInvoice.BLL
{
    public class BLPrintInvoice
    {
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        public string ReportPath { get; set; }
        public BOL.BOConfigPrintSettings boPrintSetting = new BOL.BOConfigPrintSettings();

        public BOL.InvoiceDocument FindInvoiceDetails(BOL.BOTransServiceHead boTrans)
        {
            long lngInvAmt = 0;
            BOL.InvoiceDocument boInvoice = new BOL.InvoiceDocument();

            DAL.DAPrintInvoice daInvoice = new DAL.DAPrintInvoice();
            GeneralTools.BOL.BODocFormat boFormat = new GeneralTools.BOL.BODocFormat();
            try
            {
                daInvoice.boPrintSetting = boPrintSetting;
                boInvoice = daInvoice.FindInvoiceDetails(boTrans);
                objErr = daInvoice.objErr;

                TransTools.BLL.BLTransaction blTrans = new TransTools.BLL.BLTransaction();
                boInvoice.Company = blTrans.CompanyInformation();

                // Math.Round with no mode rounds halves to the even neighbour, so 1250.5 gives
                // 1250 and 1251.5 gives 1252 before conversion to words.
                lngInvAmt = Convert.ToInt64(Math.Round(boInvoice.Header.InvoiceAmount));
                boInvoice.Header.AmountInWords = BLGeneral.Number2Words(lngInvAmt).Trim();

                boFormat.InvoiceNumber = boInvoice.Header.InvNumber;
                boFormat.SeriesCode = boInvoice.Header.Series;
                boFormat.PrintPrefix = boPrintSetting.FormatPrintPrefix;
                boFormat.PrintDigits = boPrintSetting.FormatPrintDigits;
                boFormat.PrintPostfix = boPrintSetting.FormatPrintPostfix;
                // This overwrites Header.InvNumber, so the returned header carries only the
                // formatted number, not the raw stored one.
                boInvoice.Header.InvNumber = GeneralTools.BLL.BLGeneralTools.FormatInvoiceNumber(boFormat);

                return boInvoice;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLPrintInvoice : FindInvoiceDetails", ex.Message);
                return null;
            }
        }
    }
}
