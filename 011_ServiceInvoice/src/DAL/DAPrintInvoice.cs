/*
 * Builds a printable invoice document for one service transaction by reading its header, flood
 * cess total, service lines and tax summary. The table names come from the passed
 * BOTransServiceHead, so one method serves whichever transaction tables that object names. Every
 * query replaces the shared dtbInvoice table and then the objErr field, so the steps must run in
 * their written order. The padding step counts rows in dtbInvoice, so it has to come straight
 * after the service query and before the tax summary query reuses that table. A failed query
 * returns null, while a thrown exception returns the partly filled document with objErr set.
 */
using System;
using BasicTools.BOL;
using BasicTools.BLL;
using System.Data;
using DataAccess.BLL;
using MasterTools.BLL;
using TransTools.DAL;

namespace ServiceInvoice.DAL
{
    /// <summary>
    /// Holds the print settings and the last error for one invoice read, so the caller can adjust
    /// settings before the call and read objErr after it.
    /// </summary>
    public class DAPrintInvoice
    {
        /// <summary>
        /// Only PrintItemCount is read here, to pad the service list; the caller may replace or
        /// change this object before calling FindInvoiceDetails.
        /// </summary>
        public ServiceInvoice.BOL.BOConfigPrintSettings boPrintSetting = new ServiceInvoice.BOL.BOConfigPrintSettings();
        /// <summary>
        /// Overwritten with BLDataAccess.objErr after each query, so after the call it reflects the
        /// last query run or the caught exception.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns null when any query reports ErrorNumber below zero, but returns the document
        /// built so far when an exception is caught, so callers need to check both the result and
        /// objErr.
        /// </summary>
        public ServiceInvoice.BOL.InvoiceDocument FindInvoiceDetails(ServiceInvoice.BOL.BOTransServiceHead boTrans)
        {
            string strSQLQuery = "";
            ServiceInvoice.BOL.PrintTaxWiseSummary prtSummary;
            Int32 intItemsCount = 0, intRowAdjust = 0;
            double curAmount = 0;
            ServiceInvoice.BOL.PrintServiceDetails prtInvDetails;
            string strTransTableName = "", strTransDetailsTableName = "", strTransServiceTableName = "";

            DataTable dtbInvoice = new DataTable();
            DataTable dtbTransInfo = new DataTable();
            ServiceInvoice.BOL.InvoiceDocument invDocs = new ServiceInvoice.BOL.InvoiceDocument();
            ServiceInvoice.BOL.TransInformation boTransInfo = new ServiceInvoice.BOL.TransInformation();

            try
            {
                // All three names are spliced straight into the SQL text, so each must be a real
                // table name; an empty service table name only skips the service detail block, not
                // the flood cess query.
                strTransTableName = boTrans.TransactionTableName;
                strTransDetailsTableName = boTrans.TransDetailsTableName;
                strTransServiceTableName = boTrans.TransServiceTableName;

                #region Invoice Header
                // Left joins to the state and series masters keep the header row even when its
                // state or series number has no master entry, leaving those name columns empty.
                strSQLQuery = "SELECT " + strTransTableName + ".TransHeadNumber, MstrSeries.SeriesName, MstrStateCode.StateCode, MstrStateCode.StateName, ";
                strSQLQuery += strTransTableName + ".TransactionNumber, " + strTransTableName + ".TransactionDate, " + strTransTableName + ".CustomerName, " + strTransTableName + ".TransactionAmount, " + strTransTableName + ".TransactionRemarks, " + strTransTableName + ".AccountType, " + strTransTableName + ".LedgerNumber, " + strTransTableName + ".DocumentNumber, " + strTransTableName + ".DocumentDate, ";
                strSQLQuery += strTransTableName + ".CustomerAddress, " + strTransTableName + ".CustomerPlace, " + strTransTableName + ".CustomerPhone, " + strTransTableName + ".CustomerPost, " + strTransTableName + ".GSTNumber, " + strTransTableName + ".PANNumber, " + strTransTableName + ".StateNumber, " + strTransTableName + ".OtherCharges, " + strTransTableName + ".RoundOffAmount ";
                strSQLQuery += "FROM " + strTransTableName + " LEFT OUTER JOIN MstrStateCode ON " + strTransTableName + ".StateNumber = MstrStateCode.StateNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrSeries ON " + strTransTableName + ".SeriesNumber = MstrSeries.SeriesNumber ";
                // The head number is concatenated as a bare number, so it must be numeric for the
                // SQL to parse.
                strSQLQuery += "WHERE (" + strTransTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ")";

                dtbInvoice = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                // A negative ErrorNumber marks a failed query; zero or positive values let the
                // method go on.
                objErr = BLDataAccess.objErr;
                if (objErr.ErrorNumber < 0)
                {
                    // Leaves the method before any later section runs, so the caller gets no
                    // partial document in this case.
                    return null;
                }

                // With no matching header row the header fields keep their defaults, but the
                // method still goes on to load lines and summaries.
                if (dtbInvoice.Rows.Count != 0)
                {
                    invDocs.Header.Series = BLCommon.UnboxString(dtbInvoice.Rows[0]["SeriesName"]);
                    invDocs.Header.AccountType = BLCommon.UnboxByte(dtbInvoice.Rows[0]["AccountType"]);
                    invDocs.Header.InvNumber = BLCommon.UnboxString(dtbInvoice.Rows[0]["TransactionNumber"]);
                    // Unlike the other fields this is converted directly, so a null or non-date
                    // value throws and lands in the catch block.
                    invDocs.Header.InvDate = Convert.ToDateTime(dtbInvoice.Rows[0]["TransactionDate"]);
                    invDocs.Header.RoundOff = BLCommon.AmountFormat(dtbInvoice.Rows[0]["RoundOffAmount"]);
                    invDocs.Header.CoolyAmount = BLCommon.AmountFormat(dtbInvoice.Rows[0]["OtherCharges"]);
                    invDocs.Header.InvoiceAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[0]["TransactionAmount"]);
                    invDocs.Header.DocNumber = BLCommon.UnboxString(dtbInvoice.Rows[0]["DocumentNumber"]);
                    invDocs.Header.DocDate = BLCommon.UnboxString(dtbInvoice.Rows[0]["DocumentDate"]);
                    // DocumentDate is reformatted to day/month/year only when present, so an empty
                    // document date stays empty rather than failing conversion.
                    if (!string.IsNullOrEmpty(invDocs.Header.DocDate))
                    {
                        invDocs.Header.DocDate = Convert.ToDateTime(invDocs.Header.DocDate).ToString("dd/MM/yyyy");
                    }
                    invDocs.Header.Remarks = BLCommon.UnboxString(dtbInvoice.Rows[0]["TransactionRemarks"]);
                    // Only the customer name is trimmed; the address, place and other text fields
                    // keep any padding stored in the table.
                    invDocs.Header.CustName = BLCommon.UnboxString(dtbInvoice.Rows[0]["CustomerName"]).Trim();
                    invDocs.Header.CustAddress = BLCommon.UnboxString(dtbInvoice.Rows[0]["CustomerAddress"]);
                    invDocs.Header.CustPlace = BLCommon.UnboxString(dtbInvoice.Rows[0]["CustomerPlace"]);
                    // Joins code and name with a hyphen, so code "A" and name "B" print as "A-B";
                    // a missing state leaves just "-" with whatever sides are empty.
                    invDocs.Header.CustState = BLCommon.UnboxString(dtbInvoice.Rows[0]["StateCode"]) + "-" + BLCommon.UnboxString(dtbInvoice.Rows[0]["StateName"]);
                    invDocs.Header.CustPhone = BLCommon.UnboxString(dtbInvoice.Rows[0]["CustomerPhone"]);
                    invDocs.Header.CustPost = BLCommon.UnboxString(dtbInvoice.Rows[0]["CustomerPost"]);
                    invDocs.Header.CustPANNumber = BLCommon.UnboxString(dtbInvoice.Rows[0]["PANNumber"]);
                    invDocs.Header.CustGSTNumber = BLCommon.UnboxString(dtbInvoice.Rows[0]["GSTNumber"]);
                }

                // SUM returns a single row whether or not any service lines match, so the
                // following row check passes even for an invoice with no lines.
                strSQLQuery = "SELECT SUM(ItemKFCAmount) AS FloodCessAmount ";
                strSQLQuery += "FROM " + strTransServiceTableName + " ";
                strSQLQuery += "WHERE (TransHeadNumber = " + boTrans.TransHeadNumber + ")";

                dtbInvoice = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                if (objErr.ErrorNumber < 0)
                {
                    return null;
                }
                if (dtbInvoice.Rows.Count != 0)
                {
                    // curAmount starts at zero, so the stored header value is just this one sum
                    // passed through AmountFormat.
                    curAmount = curAmount + BLCommon.UnboxDouble(dtbInvoice.Rows[0]["FloodCessAmount"]);
                }
                invDocs.Header.FloodCessAmount = BLCommon.AmountFormat(curAmount);
                #endregion

                #region Service Details
                // The service line block runs only when a service table name is supplied.
                if (!string.IsNullOrEmpty(strTransServiceTableName))
                {
                    // The inner join to MstrService drops any line whose service number has no
                    // master entry, while the HSN join is outer so lines without an HSN code still
                    // print.
                    strSQLQuery = "SELECT " + strTransServiceTableName + ".TransHeadNumber, " + strTransServiceTableName + ".TransSerialNumber, " + strTransServiceTableName + ".ServiceNumber, MstrService.ServiceCode, MstrService.ServiceName, MstrHSNCode.HSNCode, " + strTransServiceTableName + ".ItemQuantity, " + strTransServiceTableName + ".ItemUnitRate, " + strTransServiceTableName + ".ItemNetRate, " + strTransServiceTableName + ".GrossAmount, " + strTransServiceTableName + ".ItemDiscAmount, " + strTransServiceTableName + ".ItemNetAmount, " + strTransServiceTableName + ".SalesTaxRate, " + strTransServiceTableName + ".SalesTaxAmount, " + strTransServiceTableName + ".ItemCessRate, " + strTransServiceTableName + ".ItemCessAmount, " + strTransServiceTableName + ".ItemKFCRate, " + strTransServiceTableName + ".ItemKFCAmount, " + strTransServiceTableName + ".ItemTotalAmount, " + strTransServiceTableName + ".ItemDescription ";
                    strSQLQuery += "FROM " + strTransServiceTableName + " INNER JOIN MstrService ON " + strTransServiceTableName + ".ServiceNumber = MstrService.ServiceNumber ";
                    strSQLQuery += "LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber ";
                    strSQLQuery += "WHERE (" + strTransServiceTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ")";
                    strSQLQuery += "ORDER BY " + strTransServiceTableName + ".TransSerialNumber";

                    dtbInvoice = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                    objErr = BLDataAccess.objErr;
                    if (objErr.ErrorNumber < 0)
                    {
                        return null;
                    }

                    if (dtbInvoice.Rows.Count != 0)
                    {
                        for (int intRow = 0; intRow < dtbInvoice.Rows.Count; intRow++)
                        {
                            prtInvDetails = new ServiceInvoice.BOL.PrintServiceDetails();
                            // Serial numbers are the row position plus one, so stored
                            // TransSerialNumber values 2, 5 and 9 print as 1, 2 and 3.
                            prtInvDetails.SLNumber = BLCommon.UnboxString(intRow + 1);
                            prtInvDetails.ItemName = BLCommon.UnboxString(dtbInvoice.Rows[intRow]["ServiceName"]);
                            prtInvDetails.HSNCode = BLCommon.UnboxString(dtbInvoice.Rows[intRow]["HSNCode"]);
                            prtInvDetails.ItemQuantity = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["ItemQuantity"]);
                            prtInvDetails.ItemUnitRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["ItemUnitRate"]);
                            prtInvDetails.ItemNetRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["ItemNetRate"]);
                            prtInvDetails.GrossAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["GrossAmount"]);
                            prtInvDetails.DiscAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["ItemDiscAmount"]);
                            prtInvDetails.NetAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["ItemNetAmount"]);
                            prtInvDetails.GSTRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SalesTaxRate"]);
                            prtInvDetails.GSTAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SalesTaxAmount"]);
                            prtInvDetails.TotalAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["ItemTotalAmount"]);
                            prtInvDetails.Description = BLCommon.UnboxString(dtbInvoice.Rows[intRow]["ItemDescription"]);
                            invDocs.Services.Add(prtInvDetails);
                        }
                    }
                }
                #endregion

                #region Invoice Service Alignment
                // At this point dtbInvoice must still hold the service line rows, which is why
                // this block sits before the tax summary query.
                intItemsCount = dtbInvoice.Rows.Count;
                intRowAdjust = boPrintSetting.PrintItemCount;
                // A PrintItemCount of zero turns padding off and leaves the list at its real
                // length.
                if (intRowAdjust != 0)
                {
                    // Adds null entries until the list reaches PrintItemCount, so 3 lines with a
                    // count of 10 get 7 blank rows; 12 lines with a count of 10 get none and are
                    // not cut.
                    for (int intRow = intItemsCount; intRow < intRowAdjust; intRow++)
                    {
                        invDocs.Services.Add(null);
                    }
                }
                #endregion

                #region Tax Summary
                // This summary reads the transaction details table rather than the service table
                // used for the printed lines.
                strSQLQuery = "SELECT MstrHSNCode.HSNCode, " + strTransDetailsTableName + ".SalesTaxRate, " + strTransDetailsTableName + ".IGSTRate, " + strTransDetailsTableName + ".CGSTRate, " + strTransDetailsTableName + ".SGSTRate, ";
                strSQLQuery += "SUM(" + strTransDetailsTableName + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransDetailsTableName + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTableName + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTableName + ".SGSTAmount) AS SumOfSGSTAmount ";
                strSQLQuery += "FROM " + strTransDetailsTableName + " INNER JOIN MstrService ON " + strTransDetailsTableName + ".ServiceNumber = MstrService.ServiceNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber ";
                strSQLQuery += "WHERE (TransHeadNumber = " + boTrans.TransHeadNumber + ") ";
                // Grouping on HSN code plus all four rates gives one summary row per distinct
                // combination, so two lines with the same HSN code at the same rates merge and
                // their net and tax amounts add up.
                strSQLQuery += "GROUP BY MstrHSNCode.HSNCode, " + strTransDetailsTableName + ".SalesTaxRate, " + strTransDetailsTableName + ".IGSTRate, " + strTransDetailsTableName + ".CGSTRate, " + strTransDetailsTableName + ".SGSTRate ";
                strSQLQuery += "ORDER BY MstrHSNCode.HSNCode, " + strTransDetailsTableName + ".SalesTaxRate ";

                dtbInvoice = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                if (objErr.ErrorNumber < 0)
                {
                    return null;
                }
                if (dtbInvoice.Rows.Count != 0)
                {
                    for (int intRow = 0; intRow < dtbInvoice.Rows.Count; intRow++)
                    {
                        prtSummary = new ServiceInvoice.BOL.PrintTaxWiseSummary();
                        prtSummary.HSNCode = BLCommon.UnboxString(dtbInvoice.Rows[intRow]["HSNCode"]);
                        prtSummary.GSTRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SalesTaxRate"]);
                        prtSummary.NetAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SumOfNetAmount"]);
                        prtSummary.CGSTRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["CGSTRate"]);
                        prtSummary.CGSTAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SumOfCGSTAmount"]);
                        prtSummary.SGSTRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SGSTRate"]);
                        prtSummary.SGSTAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SumOfSGSTAmount"]);
                        prtSummary.IGSTRate = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["IGSTRate"]);
                        prtSummary.IGSTAmount = BLCommon.UnboxDouble(dtbInvoice.Rows[intRow]["SumOfIGSTAmount"]);
                        invDocs.TaxSummary.Add(prtSummary);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Records the exception text but does not rethrow, so execution falls through to
                // return the document as built so far.
                objErr.SetError((SByte)BErrorCodes.SystemException, "GetInvoiceDetails", ex.Message);
            }
            // On success every section has been filled in order: header, flood cess, padded
            // services, then tax summary.
            return invDocs;
        }
    }
}
