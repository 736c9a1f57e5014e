/*
 * Builds print models for inventory transactions by running SQL text assembled from the table
 * names carried on the transaction object. FindInvoiceDetails fills one InvoiceDocument in a fixed
 * order: the head row, the sales-only extras, item lines, service lines, a tax summary and an
 * optional packing slip. It then pads the detail list with null rows to fill printed pages.
 * FindStockEntry does a smaller head-and-lines read for stock entries. Every query goes through
 * BLDataAccess, and after each checked query the class copies BLDataAccess.objErr into its public
 * objErr. The BOPrintJoints flags, the PrintSettings values and the transaction's direct base type
 * decide which columns, joins and sections appear.
 */
using System;
using System.Data;
using DataAccess.BLL;
using Accounts;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using TransTools.BOL;
using UserControls;

namespace Inventory.DAL
{
    /// <summary>
    /// Its only state is objErr, so after any call objErr describes that call alone and is
    /// overwritten by the next one.
    /// </summary>
    public class DAPrintInvoice
    {
        #region Public Members

        /// <summary>
        /// Status of the most recent call. It is replaced by BLDataAccess.objErr after each checked
        /// query and set to -1 with the method name and exception text when an exception is caught.
        /// Callers should read ErrorNumber because FindInvoiceDetails returns a partly filled
        /// document, not null, after an exception.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        #endregion

        #region Object Returning Methods

        /// <summary>
        /// Fills the header from the head row and then, for sales, from the transport, ledger,
        /// member, card and online tax lookups. It then adds item lines with running tax totals,
        /// service lines, a tax summary and packing items, and pads Details with null rows to fill
        /// printed pages. A negative ErrorNumber from any checked query returns null at once. An
        /// exception returns whatever was filled before it.
        /// </summary>
        public InvoiceDocument FindInvoiceDetails(BOTransInventoryHead boTrans, BOPrintJoints boJoin)
        {
            string strSQL = "";
            int i = 0;
            // Counts the rows that take space on the page for padding. Item lines are added first,
            // then service lines, then tax summary rows, and the two padding steps read it at
            // different points in that sequence.
            int intItemCount = 0;
            int intItemCountTotal = 0;
            int intPrintItemCount = 0;
            int intPrintItemCountLast = 0;

            // Running sums over item lines only. Service lines never add to them, so the header
            // tax totals cover goods alone.
            double dblPFICessAmount = 0;
            double dblTaxAmountGST = 0;
            double dblCessAmount = 0;
            double dblIGSTAmount = 0;
            double dblCGSTAmount = 0;
            double dblSGSTAmount = 0;
            double dblRetailSaved = 0;
            long lngLedgerNumber = 0;

            string strInvoiceNumber = "";
            string strTransTableName = "";
            string strDetailTableName = "";
            string strServiceTableName = "";

            var objInvDet = new InvoiceDocument();
            var objPrintDetails = default(PrintInvoiceDetails);
            var objPrintTax = default(PrintTaxWiseSummary);
            var objPrintService = default(PrintServiceDetails);
            // objTrDt holds the result of each main query in turn and is overwritten by the next.
            // objTrDt1 holds the short side lookups made while filling the header.
            DataTable objTrDt = new System.Data.DataTable();
            DataTable objTrDt1 = new System.Data.DataTable();
            var objDAConfigControls = new Inventory.BLL.BLConfigBarCode();
            var objTransInfo = new TransInformation();

            try
            {
                // Table names come from the transaction object, so the same SQL text serves
                // whatever head, detail and service tables that transaction type uses.
                strTransTableName = boTrans.TransactionTableName;
                strDetailTableName = boTrans.TransDetailsTableName;
                strServiceTableName = boTrans.TransServiceTableName;

                // Rows per printed page and rows reserved on the last page. If the last-page value
                // is 0, one padding rule applies just after the service lines; otherwise a second
                // rule applies after the tax summary.
                intPrintItemCount = boTrans.PrintSettings.PrintItemCount;
                intPrintItemCountLast = boTrans.PrintSettings.PrintItemCountLast;

                strSQL = "SELECT " + strTransTableName + ".TransHeadNumber, MstrSeries.SeriesName, MstrStateCode.StateCode, MstrStateCode.StateName, ";
                strSQL += strTransTableName + ".TransactionNumber, " + strTransTableName + ".TransactionDate, " + strTransTableName + ".CustomerName, " + strTransTableName + ".TransactionAmount, " + strTransTableName + ".TransactionRemarks, ";
                strSQL += strTransTableName + ".EnrtyDateTime, " + strTransTableName + ".DocumentNumber, " + strTransTableName + ".DocumentDate, " + strTransTableName + ".AccountType, " + strTransTableName + ".PriceTypeNumber, " + strTransTableName + ".LedgerNumber, ";
                strSQL += strTransTableName + ".CustomerAddress, " + strTransTableName + ".CustomerPlace, " + strTransTableName + ".CustomerPhone, " + strTransTableName + ".GSTNumber, " + strTransTableName + ".StateNumber, " + strTransTableName + ".InvoiceExpense, " + strTransTableName + ".OtherCharges, ";
                strSQL += strTransTableName + ".DiscountRate, " + strTransTableName + ".DiscountAmount, " + strTransTableName + ".SpecialDiscRate, " + strTransTableName + ".SpecialDiscAmount, " + strTransTableName + ".RoundOffAmount, ";
                strSQL += strTransTableName + ".CounterName, " + strTransTableName + ".UserNumber, MstrUsers.UserName, ";
                strSQL += strTransTableName + ".IncentiveRate, " + strTransTableName + ".IncentiveAmount, " + strTransTableName + ".CommissionRate, " + strTransTableName + ".CommissionAmount, " + strTransTableName + ".TransDescription ";
                // GetType().BaseType matches only the immediate base class. A type derived from a
                // subclass of BOTransSalesGroupHead takes the non-sales path here and in every
                // later check of the same form.
                if ((boTrans.GetType().BaseType == typeof(BOTransSalesGroupHead)))
                {
                    // These columns appear only in the sales SELECT. The sales block below reads
                    // them, including MemberNumber, so any read of them must stay inside the same
                    // type check.
                    strSQL += ", " + strTransTableName + ".MemberNumber, " + strTransTableName + ".LedgerNumberAgent, " + strTransTableName + ".LedgerNumberSalesman, " + strTransTableName + ".AdvanceAmount, " + strTransTableName + ".TenderCash, " + strTransTableName + ".BalanceCash, " + strTransTableName + ".TransactionTime ";
                    // The salesman columns exist only when this join flag is set. The header fill
                    // below reads them under the same flag, so the two checks must stay matched.
                    if (boJoin.HeadSalesman == true)
                    {
                        strSQL += ", MstrLedger.LedgerName AS LedgerNameSalesman, MstrLedger.LedgerCode AS LedgerCodeSalesman ";
                    }
                }
                // The three opening parentheses pair with the closing one after each of the three
                // fixed joins. The optional salesman join is appended after them without a pair of
                // its own.
                strSQL += "FROM (((" + strTransTableName + " LEFT OUTER JOIN MstrStateCode ON " + strTransTableName + ".StateNumber = MstrStateCode.StateNumber) ";
                strSQL += "LEFT OUTER JOIN MstrSeries ON " + strTransTableName + ".SeriesNumber = MstrSeries.SeriesNumber) ";
                strSQL += "LEFT OUTER JOIN MstrUsers ON " + strTransTableName + ".UserNumber = MstrUsers.UserNumber) ";
                if (boTrans.GetType().BaseType == typeof(BOTransSalesGroupHead))
                {
                    if (boJoin.HeadSalesman == true)
                    {
                        strSQL += "LEFT OUTER JOIN MstrLedger ON " + strTransTableName + ".LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                    }
                }

                // The row is chosen by TransHeadNumber alone, because the table name already fixes
                // the transaction type.
                strSQL += "WHERE (" + strTransTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ")";

                // A negative ErrorNumber returns null before any part of the document is filled.
                // The same check follows every main query below.
                objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                if (objErr.ErrorNumber < 0)
                {
                    return default;
                }


                // With no head row the header keeps its defaults and lngLedgerNumber stays 0, but
                // the item, service, tax, packing and padding steps still run.
                if ((objTrDt.Rows.Count != 0))
                {
                    objInvDet.Header.Series = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["SeriesName"], 250);
                    objInvDet.Header.AccountType = BasicTools.BLL.BLCommon.UnboxByte(objTrDt.Rows[0]["AccountType"]);
                    strInvoiceNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["TransactionNumber"], 250);
                    objInvDet.Header.InvNumber = strInvoiceNumber;
                    // Kept for the ledger balance and receipt lookups at the end, which run after
                    // the other queries have reused objTrDt.
                    lngLedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(objTrDt.Rows[0]["LedgerNumber"]);
                    // Convert.ToDateTime throws on a DBNull value. That sends control to the
                    // catch, which returns the document with only the fields set before this line.
                    objInvDet.Header.InvDate = System.Convert.ToDateTime(objTrDt.Rows[0]["TransactionDate"]);
                    objInvDet.Header.RoundOff = BasicTools.BLL.BLCommon.AmountFormat(objTrDt.Rows[0]["RoundOffAmount"]);
                    objInvDet.Header.DiscRate = BasicTools.BLL.BLCommon.AmountFormat(objTrDt.Rows[0]["DiscountRate"]);
                    objInvDet.Header.DiscAmount = BasicTools.BLL.BLCommon.AmountFormat(objTrDt.Rows[0]["DiscountAmount"]);
                    objInvDet.Header.FreightAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["InvoiceExpense"]);
                    objInvDet.Header.CoolyAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["OtherCharges"]);
                    // ["IncentiveAmount"], CASH APPLIED AMOUNT IN FORM WITHOUT REF TO ACCOUNT
                    objInvDet.Header.PackingAmount = BasicTools.BLL.BLCommon.AmountFormat(objTrDt.Rows[0]["IncentiveAmount"]);
                    // ["CommissionAmount"],CASH CHANGE AMOUNT IN FORM WITHOUT REF TO ACCOUNT
                    objInvDet.Header.WastageAmount = BasicTools.BLL.BLCommon.AmountFormat(objTrDt.Rows[0]["CommissionAmount"]);
                    objInvDet.Header.InvoiceAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["TransactionAmount"]);
                    objInvDet.Header.DocNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["DocumentNumber"], 250);
                    // DocumentDate is read as text first. When it is not empty it is parsed with
                    // the current culture and rewritten as day/month/year, so day 5 of month 3
                    // prints as 05/03 followed by the four-digit year.
                    objInvDet.Header.DocDate = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["DocumentDate"], 250);
                    if ((!string.IsNullOrEmpty(objInvDet.Header.DocDate)))
                    {
                        objInvDet.Header.DocDate = System.Convert.ToDateTime(objInvDet.Header.DocDate).ToString("dd/MM/yyyy");
                    }

                    objInvDet.Header.Remarks = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["TransactionRemarks"], 250);
                    objInvDet.Header.Description = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["TransDescription"], 250);
                    // Only the customer name is trimmed; the other customer fields keep any
                    // padding stored with them.
                    objInvDet.Header.CustName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["CustomerName"], 250).Trim();
                    objInvDet.Header.CustAddress = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["CustomerAddress"], 250);
                    objInvDet.Header.CustPlace = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["CustomerPlace"], 250);
                    // State code and name are joined by a hyphen. For example, code 07 and name X
                    // give 07-X.
                    objInvDet.Header.CustState = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["StateCode"], 250) + "-" + BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["StateName"], 250);
                    objInvDet.Header.CustPhone = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["CustomerPhone"], 250);
                    objInvDet.Header.CustGSTNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["GSTNumber"], 250);
                    objInvDet.Header.UserName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["UserName"], 250);
                    objInvDet.Header.CounterName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["CounterName"], 250);
                    objInvDet.Header.PriceTypeName = Inventory.BLL.BLConfigPriceTypes.PriceTypeCaptionFromNumber(BasicTools.BLL.BLCommon.UnboxByte(objTrDt.Rows[0]["PriceTypeNumber"]));
                    // The barcode value is produced by objDAConfigControls.PrecisionID_C128_A from
                    // the same invoice number stored in InvNumber.
                    objInvDet.Header.InvoiceBarCode = objDAConfigControls.PrecisionID_C128_A(strInvoiceNumber);

                    // The default payment text is the eAccTypeMain member name for AccountType.
                    // The card summary below replaces it only when card rows are found.
                    objInvDet.Header.PaymentMethods = ((eAccTypeMain)objInvDet.Header.AccountType).ToString();

                    // - SALES INVOICES ONLY
                    if ((boTrans.GetType().BaseType == typeof(BOTransSalesGroupHead)))
                    {
                        // These head columns exist only in the sales SELECT built above, which is
                        // why they are read only inside this branch.
                        objInvDet.Header.DocumentTime = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["TransactionTime"], 250);
                        objInvDet.Header.AdvanceAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["AdvanceAmount"]);
                        objInvDet.Header.TenderCash = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["TenderCash"]);
                        objInvDet.Header.BalanceCash = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["BalanceCash"]);

                        // - SALES TRANSPORT INFO
                        strSQL = "SELECT TransTypeNumber, TransHeadNumber, DeliveryName, DeliveryAddress, DeliveryPlace, DeliveryPost, DeliveryPINCode, DeliveryTerms, TransportMode, VehicleTypeNumber, VehicleRegNumber, DeliveryDistance, TransporterName, TransporterCode, TransportDocNumber, TransportDocDate ";
                        strSQL += "FROM TransSalesGroupDetails ";
                        strSQL += "WHERE (TransHeadNumber = " + boTrans.TransHeadNumber + ")AND (TransTypeNumber = " + boTrans.TransTypeNumber + ")";

                        // An empty result leaves every delivery and transport field at its
                        // default.
                        objTrDt1 = BLDataAccess.ExecuteDataQuery(strSQL);
                        if ((objTrDt1.Rows.Count != 0))
                        {
                            objInvDet.Header.DelTerms = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["DeliveryTerms"], 250);
                            objInvDet.Header.DelPlace = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["DeliveryPlace"], 250);
                            objInvDet.Header.DelAddress = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["DeliveryAddress"], 250);
                            objInvDet.Header.VehicleNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["VehicleRegNumber"], 250);
                            objInvDet.Header.TransportMode = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["TransportMode"], 250);
                            objInvDet.Header.DelName = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["DeliveryName"], 250);
                            objInvDet.Header.DelPost = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["DeliveryPost"], 250);
                            objInvDet.Header.DelPINCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["DeliveryPINCode"], 250);
                            // Distance and vehicle type are read as integers; every other field in
                            // this group is text.
                            objInvDet.Header.DeliveryDistance = BasicTools.BLL.BLCommon.UnboxInteger(objTrDt1.Rows[0]["DeliveryDistance"]);
                            objInvDet.Header.VehicleTypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(objTrDt1.Rows[0]["VehicleTypeNumber"]);
                            objInvDet.Header.TransporterName = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["TransporterName"], 250);
                            objInvDet.Header.TransporterCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["TransporterCode"], 250);
                            objInvDet.Header.TransportDocNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["TransportDocNumber"], 250);
                            objInvDet.Header.TransportDocDate = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["TransportDocDate"], 250);
                        }

                        // - FIND SALESMAN IN INVOICE HEADER
                        if (boJoin.HeadSalesman == true)
                        {
                            objInvDet.Header.SalesmanCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["LedgerCodeSalesman"], 250);
                            objInvDet.Header.SalesmanName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["LedgerNameSalesman"], 250);
                        }

                        // - SALES ACCOUNT
                        if (BasicTools.BLL.BLCommon.UnboxInteger(objTrDt.Rows[0]["LedgerNumber"]) > 0)
                        {
                            strSQL = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, MstrLedgerDetails.AreaCodeNumber, MstrAreaCodes.AreaCodeName ";
                            strSQL += "FROM ((MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber) LEFT OUTER JOIN MstrAreaCodes ON MstrLedgerDetails.AreaCodeNumber = MstrAreaCodes.AreaCodeNumber) ";
                            // Concatenating this object with a string gives the same text as
                            // concatenating the string itself, so the WHERE clause simply extends
                            // the query.
                            object objSQL = strSQL;
                            strSQL = objSQL + "WHERE (MstrLedger.LedgerNumber = " + BasicTools.BLL.BLCommon.UnboxInteger(objTrDt.Rows[0]["LedgerNumber"]) + ")";

                            objTrDt1 = BLDataAccess.ExecuteDataQuery(strSQL);
                            if ((objTrDt1.Rows.Count != 0))
                            {
                                objInvDet.Header.LedgerCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["LedgerCode"], 250);
                                // The area name is copied only for a nonzero area code, so a
                                // ledger without one leaves any earlier AreaCodeName in place.
                                if (BasicTools.BLL.BLCommon.UnboxInteger(objTrDt1.Rows[0]["AreaCodeNumber"]) != 0)
                                {
                                    objInvDet.Header.AreaCodeName = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["AreaCodeName"], 250);
                                }
                            }
                        }

                        // - CASH/BANK A/C'S SALES MEMBER
                        if (BasicTools.BLL.BLCommon.UnboxInteger(objTrDt.Rows[0]["MemberNumber"]) > 0)
                        {
                            strSQL = "SELECT MstrMember.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrMember.AreaCodeNumber, MstrAreaCodes.AreaCodeName ";
                            strSQL += "FROM MstrMember LEFT OUTER JOIN MstrAreaCodes ON MstrMember.AreaCodeNumber = MstrAreaCodes.AreaCodeNumber ";
                            object objSQL = strSQL;
                            strSQL = objSQL + "WHERE (MstrMember.MemberNumber = " + BasicTools.BLL.BLCommon.UnboxInteger(objTrDt.Rows[0]["MemberNumber"]) + ")";
                            objTrDt1 = BLDataAccess.ExecuteDataQuery(strSQL);
                            if ((objTrDt1.Rows.Count != 0))
                            {
                                objInvDet.Header.MemberCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["MemberCode"], 250);
                                if (BasicTools.BLL.BLCommon.UnboxInteger(objTrDt1.Rows[0]["AreaCodeNumber"]) != 0)
                                {
                                    objInvDet.Header.AreaCodeName = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["AreaCodeName"], 250);
                                }
                            }
                        }

                        // - CARD SUMMARY
                        if ((boTrans.PrintSettings.PrintPaymentMethods == 1))
                        {
                            if ((objInvDet.Header.AccountType == (byte)eAccTypeMain.Card))
                            {
                                strSQL = "SELECT MstrCreditCards.CreditCardName, TransCardPayment.TransactionAmount ";
                                strSQL += "FROM TransCardPayment LEFT OUTER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                                object objSQL = strSQL;
                                strSQL = objSQL + "WHERE (TransCardPayment.TransTypeNumber = " + boTrans.TransTypeNumber + ") AND (TransCardPayment.TransHeadNumber = " + boTrans.TransHeadNumber + ") ";
                                // Ordering by TransSerialNumber lists the cards in the order the
                                // payments were entered.
                                strSQL += "ORDER BY TransCardPayment.TransSerialNumber ";

                                objTrDt1 = BLDataAccess.ExecuteDataQuery(strSQL);

                                if ((objTrDt1.Rows.Count != 0))
                                {
                                    // Each card adds "name:amount, " with two decimals. For two
                                    // cards the text first ends in ", ", for example "A:100.00,
                                    // B:50.00, ". Trim drops the final space and Remove drops the
                                    // trailing comma, giving "A:100.00, B:50.00".
                                    objInvDet.Header.PaymentMethods = "";
                                    for (i = 0; i <= objTrDt1.Rows.Count - 1; i++)
                                    {
                                        objInvDet.Header.PaymentMethods += BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[i]["CreditCardName"], 250) + ":";
                                        objInvDet.Header.PaymentMethods += BasicTools.BLL.BLCommon.UnboxDouble(objTrDt1.Rows[i]["TransactionAmount"]).ToString("0.00") + ", ";
                                    }

                                    objInvDet.Header.PaymentMethods = objInvDet.Header.PaymentMethods.Trim();
                                    objInvDet.Header.PaymentMethods = objInvDet.Header.PaymentMethods.Remove(objInvDet.Header.PaymentMethods.Length - 1);
                                }
                            }
                        }
                    }

                    // Online invoice data is read only when the server setting is on and the
                    // transaction has either the IRN or the e-way bill flag set.
                    if ((BOServerOnline.EnableGSPOnline == true))
                    {
                        // The single | evaluates both flags, and either flag being true is enough
                        // to run the read.
                        if ((boTrans.TransIRNOnline == true | boTrans.TransEWBOnline == true))
                        {
                            strSQL = "SELECT TransTypeNumber, TransHeadNumber, eInvAckNumber, eInvAckDate, InvRefNumber, EWBNumber, EWBDate, EWBValidity ";
                            strSQL += "FROM TransGSPOnline ";
                            object objSQL = strSQL;
                            strSQL = objSQL + "WHERE ((TransTypeNumber = " + boTrans.TransTypeNumber + ") ";
                            object objSQL1 = strSQL;
                            strSQL = objSQL1 + "AND (TransHeadNumber = " + boTrans.TransHeadNumber + "))";

                            objTrDt1 = BLDataAccess.ExecuteDataQuery(strSQL);
                            if ((objTrDt1.Rows.Count != 0))
                            {
                                // Acknowledgement, reference and e-way bill values, including
                                // their dates, are kept as text exactly as stored.
                                objInvDet.Header.eInvAckNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["eInvAckNumber"], 250);
                                objInvDet.Header.eInvAckDate = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["eInvAckDate"], 250);
                                objInvDet.Header.eInvRefNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["InvRefNumber"], 250);
                                objInvDet.Header.eWayBillNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["EWBNumber"], 250);
                                objInvDet.Header.eWayBillDate = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["EWBDate"], 250);
                                objInvDet.Header.eWayBillValidity = BasicTools.BLL.BLCommon.UnboxString(objTrDt1.Rows[0]["EWBValidity"], 250);

                                // Binary Data
                                strSQL = "SELECT ImageStreamValue ";
                                strSQL += "FROM TransGSPOnline ";
                                object objSQL2 = strSQL;
                                strSQL = objSQL2 + "WHERE ((TransTypeNumber = " + boTrans.TransTypeNumber + ") ";
                                object objSQL3 = strSQL;
                                strSQL = objSQL3 + "AND (TransHeadNumber = " + boTrans.TransHeadNumber + "))";

                                // ExecuteScalarArray returns the value of the single selected
                                // column, which is stored directly on the header.
                                objInvDet.Header.eInvQRCImage = BLDataAccess.ExecuteScalarArray(strSQL);
                            }
                        }
                    }
                }

                // COMMON SALES AND PURCHASE ITEMS
                // ###################################################################
                strSQL = "SELECT " + strDetailTableName + ".TransHeadNumber, MstrItems.ItemCode, MstrItems.ItemName, MstrItems.ItemPrintName, MstrHSNCode.HSNCode, MstrItems.VolumeQuantity, ";
                strSQL += strDetailTableName + ".MaxRetailPrice, " + strDetailTableName + ".ItemUnitPrice, " + strDetailTableName + ".ItemQuantity, " + strDetailTableName + ".DiscQuantity, " + strDetailTableName + ".GrossAmount, ";
                strSQL += strDetailTableName + ".ItemDiscRate, " + strDetailTableName + ".ItemDiscAmount, " + strDetailTableName + ".SpecialDiscRate, " + strDetailTableName + ".SpecialDiscAmount, " + strDetailTableName + ".ItemNetAmount, " + strDetailTableName + ".SalesTaxRate, " + strDetailTableName + ".SalesTaxAmount, " + strDetailTableName + ".ItemCessRate, " + strDetailTableName + ".ItemCessAmount, " + strDetailTableName + ".ItemKFCRate, " + strDetailTableName + ".ItemKFCAmount, " + strDetailTableName + ".ItemTotalAmount, " + strDetailTableName + ".ItemCostAmount, ";
                strSQL += "MstrUnits.UnitCode, MstrUnits.UnitName, MstrUnits.UnitTypeNumber, " + strDetailTableName + ".BatchNumber, MstrItemBatch.BatchCode, " + strDetailTableName + ".ItemExpiryDate, " + strDetailTableName + ".ExpiryDateInfo, " + strDetailTableName + ".ItemRemarks, " + strDetailTableName + ".BasicQuantity, ";
                strSQL += strDetailTableName + ".IGSTRate, " + strDetailTableName + ".CGSTRate, " + strDetailTableName + ".SGSTRate, " + strDetailTableName + ".IGSTAmount, " + strDetailTableName + ".CGSTAmount, " + strDetailTableName + ".SGSTAmount ";
                if ((boTrans.GetType().BaseType == typeof(BOTransSalesGroupHead)))
                {
                    // Sales add the net price and quantity formula. The ledger, brand and
                    // manufacturer names are selected only when their join flags are set, matching
                    // the joins added below.
                    strSQL += ", " + strDetailTableName + ".ItemNetPrice, " + strDetailTableName + ".QuantityFormula ";
                    if (boJoin.ItemLedger == true)
                    {
                        strSQL += ", MstrLedger.LedgerName ";
                    }

                    if (boJoin.BrandGroup == true)
                    {
                        strSQL += ", MstrBrandGroup.BrandName ";
                    }

                    if (boJoin.ItemManufacture)
                    {
                        strSQL += ", MstrManufacture.ManufactureName ";
                    }
                }
                else if ((boTrans.GetType().BaseType == typeof(BOTransPurchaseGroupHead)))
                {
                    // Purchases add only the sales price, which the loop reads under the same
                    // purchase type check.
                    strSQL += ", " + strDetailTableName + ".ItemSalesPrice ";
                }

                // Eight opening parentheses are balanced by four fixed joins, one ")" each at the
                // two optional joins, and "))" after the manufacturer join. Because those closings
                // are appended whether or not their joins are, the count stays eight for every
                // combination of flags.
                strSQL += "FROM ((((((((" + strDetailTableName + " INNER JOIN MstrItems ON " + strDetailTableName + ".ItemNumber = MstrItems.ItemNumber) ";
                strSQL += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";
                strSQL += "LEFT OUTER JOIN MstrUnits ON " + strDetailTableName + ".UnitNumber = MstrUnits.UnitNumber) ";
                strSQL += "LEFT OUTER JOIN MstrItemBatch ON " + strDetailTableName + ".BatchNumber = MstrItemBatch.BatchNumber) ";
                // The brand and manufacturer joins are added for any transaction type when their
                // flags are set, although their name columns are selected only for sales.
                if (boJoin.BrandGroup == true)
                {
                    strSQL += "LEFT OUTER JOIN MstrBrandGroup ON MstrItems.BrandNumber = MstrBrandGroup.BrandNumber ";
                }

                strSQL += ")";
                // MstrLedger is joined on the detail row's own LedgerNumber. This is separate from
                // the salesman join on the head query.
                if (boJoin.ItemLedger == true)
                {
                    strSQL += "LEFT OUTER JOIN MstrLedger ON " + strDetailTableName + ".LedgerNumber = MstrLedger.LedgerNumber ";
                }

                strSQL += ")";
                if (boJoin.ItemManufacture)
                {
                    // This join uses strDetailTableName, so it works with whichever detail table
                    // is used.
                    strSQL += "LEFT OUTER JOIN MstrItemDetails ON " + strDetailTableName + ".ItemNumber = MstrItemDetails.ItemNumber ";
                    strSQL += "LEFT OUTER JOIN MstrManufacture ON MstrItemDetails.ManufactureNumber = MstrManufacture.ManufactureNumber ";
                }

                strSQL += "))";

                object objSQL5 = strSQL;
                // Lines are ordered by TransSerialNumber, so the 1-based SLNumber below follows
                // entry order.
                strSQL = objSQL5 + "WHERE (" + strDetailTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ") ";
                strSQL += "ORDER BY " + strDetailTableName + ".TransSerialNumber";

                // ###################################################################

                objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                if (objErr.ErrorNumber < 0)
                {
                    return default;
                }

                // With no item rows, ItemTotalCount, AmountSaved and the header tax totals keep
                // the values they had before this step.
                if ((objTrDt.Rows.Count != 0))
                {
                    dblRetailSaved = 0;
                    dblPFICessAmount = 0;
                    dblTaxAmountGST = 0;
                    dblCessAmount = 0;
                    dblIGSTAmount = 0;
                    dblCGSTAmount = 0;
                    dblSGSTAmount = 0;

                    objInvDet.Header.ItemTotalCount = 0;


                    // intItemCount starts at the number of item lines. Service and tax summary
                    // rows are added to it later.
                    intItemCount = objTrDt.Rows.Count;
                    for (i = 0; i <= objTrDt.Rows.Count - 1; i++)
                    {
                        objPrintDetails = new PrintInvoiceDetails();

                        // Serial numbers are 1-based, so the first row prints as 1.
                        objPrintDetails.SLNumber = BasicTools.BLL.BLCommon.UnboxInteger((i + 1));
                        objPrintDetails.ItemCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemCode"], 250);
                        objPrintDetails.ItemName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemName"], 250);
                        objPrintDetails.HSNCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["HSNCode"], 250);
                        objPrintDetails.UnitName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["UnitName"], 250);
                        objPrintDetails.UnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemUnitPrice"]);
                        objPrintDetails.Quantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemQuantity"]);
                        // Volume quantity is the line quantity times the item's volume. For
                        // example, 3 units of volume 0.5 give 1.5.
                        objPrintDetails.QtyVolume = objPrintDetails.Quantity;
                        objPrintDetails.QtyVolume *= BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["VolumeQuantity"]);
                        objPrintDetails.QtyVolMaster = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["VolumeQuantity"]);

                        objPrintDetails.DiscQuantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["DiscQuantity"]);
                        objPrintDetails.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["MaxRetailPrice"]);
                        objPrintDetails.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["GrossAmount"]);
                        objPrintDetails.DiscRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemDiscRate"]);
                        objPrintDetails.DiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemDiscAmount"]);
                        objPrintDetails.SpDiscRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SpecialDiscRate"]);
                        objPrintDetails.SpDiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SpecialDiscAmount"]);

                        objPrintDetails.NetAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemNetAmount"]);
                        objPrintDetails.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxRate"]);
                        objPrintDetails.GSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxAmount"]);
                        objPrintDetails.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemCessRate"]);
                        objPrintDetails.CessAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemCessAmount"]);
                        objPrintDetails.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemKFCRate"]);
                        objPrintDetails.KFCAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemKFCAmount"]);
                        objPrintDetails.TotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemTotalAmount"]);
                        objPrintDetails.ItemCostAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemCostAmount"]);

                        objPrintDetails.BatchCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["BatchCode"], 250);
                        objPrintDetails.ExpiryInfo = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ExpiryDateInfo"], 250);

                        objPrintDetails.BasicQuantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["BasicQuantity"]);
                        objPrintDetails.SGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SGSTRate"]);
                        objPrintDetails.SGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SGSTAmount"]);
                        objPrintDetails.CGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["CGSTRate"]);
                        objPrintDetails.CGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["CGSTAmount"]);
                        objPrintDetails.IGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["IGSTRate"]);
                        objPrintDetails.IGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["IGSTAmount"]);

                        // COUNT QUANTITY OR ITEMS
                        if (BasicTools.BLL.BLCommon.UnboxInteger(objTrDt.Rows[i]["UnitTypeNumber"]) == 1)
                        {
                            objInvDet.Header.ItemTotalCount += BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemQuantity"]);
                        }
                        else
                        {
                            objInvDet.Header.ItemTotalCount += 1;
                        }
                        // ALTERNATIVE ADDITION OF ITEM COUNT
                        objPrintDetails.Description = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemName"], 250);
                        objPrintDetails.PrintName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemPrintName"], 250);
                        objPrintDetails.ItemRemarks = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemRemarks"], 250);
                        // LedgerName is in the result only for sales with ItemLedger set, so both
                        // conditions must hold before reading it.
                        if (boJoin.ItemLedger == true && boTrans.GetType().BaseType == typeof(BOTransSalesGroupHead))
                        {
                            objPrintDetails.LedgerName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["LedgerName"], 250);
                        }

                        // An empty print name falls back to the full item name.
                        if (string.IsNullOrEmpty(objPrintDetails.PrintName))
                        {
                            objPrintDetails.PrintName = objPrintDetails.ItemName;
                        }

                        if ((!string.IsNullOrEmpty(objPrintDetails.ItemRemarks)))
                        {
                            objPrintDetails.Description = objPrintDetails.ItemRemarks;
                        }
                        // NetPrice is set here for sales, but further down the unit price plus its rates
                        // overwrites it for every line.
                        if ((boTrans.GetType().BaseType == typeof(BOTransSalesGroupHead)))
                        {
                            objPrintDetails.NetPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemNetPrice"]);
                            objPrintDetails.QuantityFormula = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["QuantityFormula"], 250);
                            // An empty formula falls back to the quantity as text, so a quantity
                            // of 2.5 shows as "2.5" in the current culture's format.
                            if (string.IsNullOrEmpty(objPrintDetails.QuantityFormula))
                            {
                                objPrintDetails.QuantityFormula = objPrintDetails.Quantity.ToString();
                            }

                            if (boJoin.BrandGroup == true)
                            {
                                objPrintDetails.BrandName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["BrandName"], 250);
                            }

                            if (boJoin.ItemManufacture)
                            {
                                objPrintDetails.Manufacture = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ManufactureName"], 250);
                            }
                        }
                        else if ((boTrans.GetType().BaseType == typeof(BOTransPurchaseGroupHead)))
                        {
                            // This column exists only in the purchase SELECT, which is why it is
                            // read under the same type check.
                            objPrintDetails.ItemSalesPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemSalesPrice"]);
                        }

                        // Totals are taken from the line values after they are read. Flood cess on
                        // the header is the sum of the KFC amounts.
                        dblPFICessAmount += objPrintDetails.KFCAmount;
                        dblCessAmount += objPrintDetails.CessAmount;
                        dblTaxAmountGST += objPrintDetails.GSTAmount;
                        dblIGSTAmount += objPrintDetails.IGSTAmount;
                        dblCGSTAmount += objPrintDetails.CGSTAmount;
                        dblSGSTAmount += objPrintDetails.SGSTAmount;
                        // The line is added to Details before the MRP saving and NetPrice steps
                        // below run on the same object.
                        objInvDet.Details.Add(objPrintDetails);

                        // PRINT DETAILS
                        if (objPrintDetails.MaxRetailPrice != 0)
                        {
                            dblRetailSaved += objPrintDetails.MaxRetailPrice * objPrintDetails.Quantity - objPrintDetails.TotalAmount;
                        }

                        // Net price is the unit price plus the GST, cess and KFC rates on it. For
                        // example, 100 at rates 18, 1 and 0 gives 119 before rounding.
                        objPrintDetails.NetPrice = objPrintDetails.UnitPrice + objPrintDetails.UnitPrice * (objPrintDetails.GSTRate + objPrintDetails.CessRate + objPrintDetails.KFCRate) / 100;

                        objPrintDetails.NetPrice = BasicTools.BLL.BLCommon.AmountRound(objPrintDetails.NetPrice);
                    }

                    // The sums are formatted once after the loop rather than once per line.
                    objInvDet.Header.AmountSaved = BasicTools.BLL.BLCommon.AmountFormat(dblRetailSaved);
                    objInvDet.Header.FloodCessAmount = BasicTools.BLL.BLCommon.AmountFormat(dblPFICessAmount);
                    objInvDet.Header.GSTAmount = BasicTools.BLL.BLCommon.AmountFormat(dblTaxAmountGST);
                    objInvDet.Header.CessAmount = BasicTools.BLL.BLCommon.AmountFormat(dblCessAmount);
                    objInvDet.Header.IGSTAmount = BasicTools.BLL.BLCommon.AmountFormat(dblIGSTAmount);
                    objInvDet.Header.CGSTAmount = BasicTools.BLL.BLCommon.AmountFormat(dblCGSTAmount);
                    objInvDet.Header.SGSTAmount = BasicTools.BLL.BLCommon.AmountFormat(dblSGSTAmount);
                }

                // Service lines are printed only when PrintServiceItem is 1 and the service table
                // name is not empty. The tax summaries below use the same condition, so summaries
                // include services exactly when service lines are read here.
                if ((boTrans.PrintSettings.PrintServiceItem == 1) & !string.IsNullOrEmpty(strServiceTableName))
                {
                    strSQL = "SELECT " + strServiceTableName + ".TransHeadNumber, " + strServiceTableName + ".TransSerialNumber, " + strServiceTableName + ".ServiceNumber, MstrService.ServiceCode, MstrService.ServiceName, MstrHSNCode.HSNCode, ";
                    strSQL += strServiceTableName + ".ItemQuantity, " + strServiceTableName + ".ItemUnitRate, " + strServiceTableName + ".GrossAmount, " + strServiceTableName + ".ItemNetAmount, " + strServiceTableName + ".SalesTaxRate, " + strServiceTableName + ".SalesTaxAmount, " + strServiceTableName + ".ItemCessRate, " + strServiceTableName + ".ItemCessAmount, " + strServiceTableName + ".ItemTotalAmount, " + strServiceTableName + ".ItemDescription ";

                    strSQL += "FROM ((" + strServiceTableName + " INNER JOIN MstrService ON " + strServiceTableName + ".ServiceNumber = MstrService.ServiceNumber) ";
                    strSQL += "LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber) ";

                    object objSQL = strSQL;
                    strSQL = objSQL + "WHERE (" + strServiceTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ")";
                    strSQL += "ORDER BY " + strServiceTableName + ".TransSerialNumber";

                    objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                    if (objErr.ErrorNumber < 0)
                    {
                        return default;
                    }

                    if ((objTrDt.Rows.Count != 0))
                    {
                        // Service lines take page space like item lines, so they are added to
                        // intItemCount before the first padding step.
                        intItemCount += objTrDt.Rows.Count;
                        for (i = 0; i <= objTrDt.Rows.Count - 1; i++)
                        {
                            objPrintService = new PrintServiceDetails();

                            // Service serial numbers restart at 1 and are stored as text,
                            // independent of the item numbering.
                            objPrintService.SLNumber = BasicTools.BLL.BLCommon.UnboxString((i + 1), 250);
                            objPrintService.ItemName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ServiceName"], 250);
                            objPrintService.HSNCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["HSNCode"], 250);
                            objPrintService.Quantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemQuantity"]);
                            objPrintService.UnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemUnitRate"]);
                            objPrintService.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["GrossAmount"]);
                            objPrintService.NetAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemNetAmount"]);
                            objPrintService.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxRate"]);
                            objPrintService.GSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxAmount"]);
                            objPrintService.TotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemTotalAmount"]);
                            objPrintService.Description = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemDescription"], 250);

                            // A zero unit rate or gross amount falls back to the net amount, so a
                            // service stored with only a net amount of 500 shows 500 in all three
                            // columns.
                            if (objPrintService.UnitPrice == 0)
                            {
                                objPrintService.UnitPrice = objPrintService.NetAmount;
                            }

                            if (objPrintService.GrossAmount == 0)
                            {
                                objPrintService.GrossAmount = objPrintService.NetAmount;
                            }

                            // Every service line goes to Services. With PrintGSTogether set to 1,
                            // a copy is also appended to Details below.
                            objInvDet.Services.Add(objPrintService);

                            // SERVICE GST BY PRODUCT LINE
                            if ((boTrans.PrintSettings.PrintGSTogether == 1))
                            {
                                // COUNT QUANTITY OR ITEMS
                                objInvDet.Header.ItemTotalCount += 1;
                                // ALTERNATIVE ADDITION OF ITEM COUNT
                                objPrintDetails = new PrintInvoiceDetails();
                                // The copy continues the item numbering. After 5 item lines the
                                // first service copy is numbered 6. Because intItemCount already
                                // counted this service once, the copy does not add to it again.
                                objPrintDetails.SLNumber = objInvDet.Details.Count + 1;
                                objPrintDetails.ItemName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ServiceName"], 250);
                                objPrintDetails.HSNCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["HSNCode"], 250);
                                objPrintDetails.Quantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemQuantity"]);
                                objPrintDetails.UnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemUnitRate"]);
                                objPrintDetails.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["GrossAmount"]);
                                objPrintDetails.NetAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemNetAmount"]);
                                objPrintDetails.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxRate"]);
                                objPrintDetails.GSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxAmount"]);
                                objPrintDetails.TotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemTotalAmount"]);
                                objPrintDetails.Description = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemDescription"], 250);

                                if (objPrintDetails.UnitPrice == 0)
                                {
                                    objPrintDetails.UnitPrice = objPrintDetails.NetAmount;
                                }

                                if (objPrintDetails.GrossAmount == 0)
                                {
                                    objPrintDetails.GrossAmount = objPrintDetails.NetAmount;
                                }

                                objInvDet.Details.Add(objPrintDetails);
                            }
                        }
                    }
                }

                // ADJUST BLANK LINES
                if ((intPrintItemCountLast == 0))
                {
                    for (i = intItemCount; i <= intPrintItemCount - 1; i++)
                    {
                        objInvDet.Details.Add(null);
                    }
                }
                // The HSN summary sums item lines, and service lines when they are printed, for
                // each HSN code and rate set. The other branch sums by rate set alone.
                if ((boTrans.PrintSettings.PrintHSNSummary == 1))
                {
                    strSQL = "SELECT MstrHSNCode.HSNCode, SalesTaxRate, IGSTRate, CGSTRate, SGSTRate, ";
                    strSQL += "SUM(ItemNetAmount) AS SumOfNetAmount, SUM(IGSTAmount) AS SumOfIGSTAmount, SUM(CGSTAmount) AS SumOfCGSTAmount, SUM(SGSTAmount) AS SumOfSGSTAmount, SUM(ItemTotalAmount) AS SumOfTotalAmount ";


                    strSQL += "FROM (";
                    strSQL += "SELECT MstrItems.HSNNumber, " + strDetailTableName + ".SalesTaxRate, " + strDetailTableName + ".IGSTRate, " + strDetailTableName + ".CGSTRate, " + strDetailTableName + ".SGSTRate, ";
                    strSQL += strDetailTableName + ".ItemNetAmount, " + strDetailTableName + ".IGSTAmount, " + strDetailTableName + ".CGSTAmount, " + strDetailTableName + ".SGSTAmount, " + strDetailTableName + ".ItemTotalAmount ";
                    strSQL += "FROM (" + strDetailTableName + " INNER JOIN MstrItems ON " + strDetailTableName + ".ItemNumber = MstrItems.ItemNumber) ";

                    object objSQL = strSQL;
                    // The inner WHERE limits the item rows to this transaction before they are
                    // combined with the service rows.
                    strSQL = objSQL + "WHERE (TransHeadNumber = " + boTrans.TransHeadNumber + ") ";

                    if ((boTrans.PrintSettings.PrintServiceItem == 1) & !string.IsNullOrEmpty(strServiceTableName))
                    {
                        // UNION ALL keeps identical rows from the two sources, so every line
                        // contributes to the sums.
                        strSQL += "UNION ALL ";
                        strSQL += "SELECT MstrService.HSNNumber, " + strServiceTableName + ".SalesTaxRate, " + strServiceTableName + ".IGSTRate, " + strServiceTableName + ".CGSTRate, " + strServiceTableName + ".SGSTRate, ";
                        strSQL += strServiceTableName + ".ItemNetAmount, " + strServiceTableName + ".IGSTAmount, " + strServiceTableName + ".CGSTAmount, " + strServiceTableName + ".SGSTAmount, " + strServiceTableName + ".ItemTotalAmount ";
                        strSQL += "FROM " + strServiceTableName + " INNER JOIN MstrService ON " + strServiceTableName + ".ServiceNumber = MstrService.ServiceNumber ";

                        object objSQL1 = strSQL;
                        strSQL = objSQL1 + "WHERE (" + strServiceTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ")";
                    }

                    // The LEFT join keeps rows whose HSN number has no code; those group together
                    // under an empty HSNCode.
                    strSQL += ") AS TaxSummary LEFT OUTER JOIN MstrHSNCode ON TaxSummary.HSNNumber = MstrHSNCode.HSNNumber ";

                    // Each distinct combination of HSN code and rates becomes one row. For
                    // example, two lines of code A at 18 and one of code A at 12 give two rows.
                    strSQL += "GROUP BY MstrHSNCode.HSNCode, SalesTaxRate, IGSTRate, CGSTRate, SGSTRate ";
                    strSQL += "ORDER BY MstrHSNCode.HSNCode, SalesTaxRate ";

                    objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                    if (objErr.ErrorNumber < 0)
                    {
                        return default;
                    }

                    if ((objTrDt.Rows.Count != 0))
                    {
                        // Tax summary rows count as page rows for the padding rule that uses the
                        // last-page reserve.
                        intItemCount += objTrDt.Rows.Count;
                        for (i = 0; i <= objTrDt.Rows.Count - 1; i++)
                        {
                            objPrintTax = new PrintTaxWiseSummary();

                            objPrintTax.HSNCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["HSNCode"], 250);
                            objPrintTax.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxRate"]);
                            objPrintTax.NetAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfNetAmount"]);
                            objPrintTax.CGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["CGSTRate"]);
                            objPrintTax.CGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfCGSTAmount"]);
                            objPrintTax.SGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SGSTRate"]);
                            objPrintTax.SGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfSGSTAmount"]);
                            objPrintTax.IGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["IGSTRate"]);
                            objPrintTax.IGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfIGSTAmount"]);
                            // The row total is the net amount plus the three GST sums, so cess is
                            // not part of it. For example, net 1000 with CGST 90 and SGST 90 gives
                            // 1180.
                            objPrintTax.TotalAmount = objPrintTax.NetAmount + objPrintTax.CGSTAmount + objPrintTax.SGSTAmount + objPrintTax.IGSTAmount;

                            objInvDet.TaxSummary.Add(objPrintTax);
                        }
                    }
                }
                else
                {
                    // Without HSN codes, lines are grouped only by their tax rate set, with
                    // services joined in under the same condition as above.
                    strSQL = "SELECT SalesTaxRate, IGSTRate, CGSTRate, SGSTRate, SUM(ItemNetAmount) AS SumOfNetAmount, SUM(IGSTAmount) AS SumOfIGSTAmount, SUM(CGSTAmount) AS SumOfCGSTAmount, SUM(SGSTAmount) AS SumOfSGSTAmount, SUM(ItemTotalAmount) AS SumOfTotalAmount ";

                    strSQL += "FROM (";
                    strSQL += "SELECT SalesTaxRate, IGSTRate, CGSTRate, SGSTRate, ItemNetAmount, IGSTAmount, CGSTAmount, SGSTAmount, ItemTotalAmount ";
                    strSQL += "FROM " + strDetailTableName + " ";

                    object objSQL = strSQL;
                    strSQL = objSQL + "WHERE (TransHeadNumber = " + boTrans.TransHeadNumber + ") ";

                    if ((boTrans.PrintSettings.PrintServiceItem == 1) & !string.IsNullOrEmpty(strServiceTableName))
                    {
                        strSQL += "UNION ALL ";
                        strSQL += "SELECT SalesTaxRate, IGSTRate, CGSTRate, SGSTRate, ItemNetAmount, IGSTAmount, CGSTAmount, SGSTAmount, ItemTotalAmount ";
                        strSQL += "FROM " + strServiceTableName + " ";

                        object objSQL1 = strSQL;
                        strSQL = objSQL1 + "WHERE (TransHeadNumber = " + boTrans.TransHeadNumber + ") ";
                    }

                    strSQL += ") AS TaxSummary ";

                    strSQL += "GROUP BY SalesTaxRate, IGSTRate, CGSTRate, SGSTRate ";
                    strSQL += "ORDER BY SalesTaxRate ";

                    objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                    if (objErr.ErrorNumber < 0)
                    {
                        return default;
                    }

                    if ((objTrDt.Rows.Count != 0))
                    {
                        intItemCount += objTrDt.Rows.Count;
                        for (i = 0; i <= objTrDt.Rows.Count - 1; i++)
                        {
                            objPrintTax = new PrintTaxWiseSummary();

                            objPrintTax.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxRate"]);
                            objPrintTax.NetAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfNetAmount"]);
                            objPrintTax.CGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["CGSTRate"]);
                            objPrintTax.CGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfCGSTAmount"]);
                            objPrintTax.SGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SGSTRate"]);
                            objPrintTax.SGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfSGSTAmount"]);
                            objPrintTax.IGSTRate = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["IGSTRate"]);
                            objPrintTax.IGSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SumOfIGSTAmount"]);
                            // As in the HSN branch, the total is net plus CGST, SGST and IGST.
                            objPrintTax.TotalAmount = objPrintTax.NetAmount + objPrintTax.CGSTAmount + objPrintTax.SGSTAmount + objPrintTax.IGSTAmount;

                            objInvDet.TaxSummary.Add(objPrintTax);
                        }
                    }
                }

                // The packing slip uses inner joins to units and item details and keeps only items
                // whose StockPointNumber is nonzero. Lines missing a unit or item detail row are
                // left out. Packing items go to PackItems and are not part of the padding.
                if ((boTrans.PrintSettings.PrintPackingSlip == 1))
                {
                    strSQL = "SELECT " + strDetailTableName + ".TransHeadNumber, " + strDetailTableName + ".TransSerialNumber, " + strDetailTableName + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, ";
                    strSQL += strDetailTableName + ".UnitNumber, MstrUnits.UnitName, MstrItems.VolumeQuantity, ";
                    strSQL += strDetailTableName + ".ItemUnitPrice, " + strDetailTableName + ".ItemQuantity, " + strDetailTableName + ".DiscQuantity, " + strDetailTableName + ".GrossAmount, ";
                    strSQL += strDetailTableName + ".ItemDiscAmount, " + strDetailTableName + ".ItemNetAmount, " + strDetailTableName + ".SalesTaxAmount, " + strDetailTableName + ".ItemCessAmount, " + strDetailTableName + ".ItemTotalAmount ";
                    strSQL += "FROM ((" + strDetailTableName + " INNER JOIN MstrItems ON " + strDetailTableName + ".ItemNumber = MstrItems.ItemNumber) INNER JOIN MstrUnits ON " + strDetailTableName + ".UnitNumber = MstrUnits.UnitNumber) INNER JOIN MstrItemDetails ON " + strDetailTableName + ".ItemNumber = MstrItemDetails.ItemNumber ";

                    object objSQL = strSQL;
                    strSQL = objSQL + "WHERE (" + strDetailTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ") AND (MstrItemDetails.StockPointNumber <> 0) ";
                    strSQL += "ORDER BY " + strDetailTableName + ".TransSerialNumber ";

                    objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                    if (objErr.ErrorNumber < 0)
                    {
                        return default;
                    }

                    if ((objTrDt.Rows.Count != 0))
                    {
                        for (i = 0; i <= objTrDt.Rows.Count - 1; i++)
                        {
                            objPrintDetails = new PrintInvoiceDetails();

                            objPrintDetails.SLNumber = BasicTools.BLL.BLCommon.UnboxInteger((i + 1));
                            objPrintDetails.ItemCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemCode"], 250);
                            objPrintDetails.ItemName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemName"], 250);
                            objPrintDetails.UnitName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["UnitName"], 250);
                            objPrintDetails.UnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemUnitPrice"]);
                            objPrintDetails.Quantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemQuantity"]);
                            objPrintDetails.DiscQuantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["DiscQuantity"]);
                            objPrintDetails.QtyVolMaster = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["VolumeQuantity"]);
                            // A zero or missing item volume is stored as 1 on packing lines,
                            // whereas the invoice lines above keep it as read.
                            if (objPrintDetails.QtyVolMaster == 0)
                            {
                                objPrintDetails.QtyVolMaster = 1;
                            }

                            objPrintDetails.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["GrossAmount"]);
                            objPrintDetails.DiscAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemDiscAmount"]);
                            objPrintDetails.NetAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemNetAmount"]);
                            objPrintDetails.GSTAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["SalesTaxAmount"]);
                            objPrintDetails.CessAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemCessAmount"]);
                            objPrintDetails.TotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemTotalAmount"]);

                            objInvDet.PackItems.Add(objPrintDetails);
                        }
                    }
                }


                // With a last-page reserve, nulls fill out the final page. For a page of 10 and a
                // reserve of 6: 14 rows give 10 - (14 - 6) % 10 = 2 nulls, 8 rows give 10 - (8 -
                // 6) = 8, and 4 rows give 6 - 4 = 2.
                if (intPrintItemCountLast != 0)
                {
                    if (intItemCount > intPrintItemCountLast)
                    {
                        if (intItemCount > intPrintItemCount)
                        {
                            intItemCountTotal = intPrintItemCount - (intItemCount - intPrintItemCountLast) % intPrintItemCount;
                        }

                        else
                        {
                            intItemCountTotal = intPrintItemCount - (intItemCount - intPrintItemCountLast);
                        }
                    }

                    else
                    {
                        intItemCountTotal = intPrintItemCountLast - intItemCount;
                    }

                    for (i = 0; i <= intItemCountTotal - 1; i++)
                    {
                        objInvDet.Details.Add(null);
                    }
                }
                // - SHOW LEDGER CLOSING
                if ((boTrans.PrintSettings.PrintLedgerBalance == 1))
                {
                    // BY CONFIGURATIONS
                    var objRpt = new Accounts.BLL.BLReportAccounts();
                    // Closing and opening balances are looked up for the ledger read from the head
                    // row as of the invoice date. With no head row, the ledger number is 0.
                    objInvDet.Header.LedgerBalance = objRpt.LedgerClosing(lngLedgerNumber, objInvDet.Header.InvDate);
                    objInvDet.Header.LedgerOpening = objRpt.LedgerOpening(lngLedgerNumber, objInvDet.Header.InvDate);
                }

                if ((boTrans.PrintSettings.PrintReceiptAmount == 1))
                {
                    var objRpt = new Accounts.BLL.BLReportAccounts();
                    // The latest receipt amount uses the same ledger number and invoice date as
                    // the balance lookups.
                    objInvDet.Header.ReceiptAmount = objRpt.LatestReceiptAmount(lngLedgerNumber, objInvDet.Header.InvDate);
                }
            }
            catch (Exception ex)
            {
                // The error is recorded, but the partly filled document is still returned below,
                // so callers must check objErr rather than test for null.
                objErr.SetError(-1, "FindInvoiceDetails", ex.Message);
            }

            return objInvDet;
        }

        /// <summary>
        /// Reads a stock entry's head row and its lines into a PrintStockEntry. A negative status
        /// after the head query returns null. Any nonzero status after the lines query skips the
        /// lines but still returns the header. An exception returns null.
        /// </summary>
        public PrintStockEntry FindStockEntry(BOTransStockHead boTrans)
        {
            string strSQL = "";
            string strTransTableName = "";
            string strDetailTableName = "";

            var objPrintItems = new PrintStockItems();
            DataTable objTrDt = new System.Data.DataTable();
            DataTable objTrDt1 = new System.Data.DataTable();
            var objPrintStock = new PrintStockEntry();
            var objTransInfo = new TransInformation();


            try
            {
                strTransTableName = boTrans.TransactionTableName;
                strDetailTableName = boTrans.TransDetailsTableName;

                // Only the first head row is used, and only for series, number, date, amount,
                // remarks, user and counter.
                strSQL = "SELECT " + strTransTableName + ".TransHeadNumber, " + strTransTableName + ".YearNumber, " + strTransTableName + ".SeriesNumber, MstrSeries.SeriesName, MstrSeries.SeriesCode, " + strTransTableName + ".TransactionNumber, " + strTransTableName + ".TransactionDate, " + strTransTableName + ".CustomerName, " + strTransTableName + ".TransactionAmount, " + strTransTableName + ".TransactionRemarks, " + strTransTableName + ".CounterName, " + strTransTableName + ".UserNumber, MstrUsers.UserName ";

                // These joins are chained without parentheses, unlike the nested form used in the
                // invoice queries.
                strSQL += "FROM " + strTransTableName + " LEFT OUTER JOIN MstrSeries ON " + strTransTableName + ".SeriesNumber = MstrSeries.SeriesNumber LEFT OUTER JOIN MstrUsers ON " + strTransTableName + ".UserNumber = MstrUsers.UserNumber ";

                object objSQL = strSQL;
                strSQL = objSQL + "WHERE (" + strTransTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ")";

                objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                if (objErr.ErrorNumber < 0)
                {
                    return default;
                }

                // With no head row, the header keeps its defaults while the lines are still read.
                if ((objTrDt.Rows.Count != 0))
                {
                    objPrintStock.Header.TransSeries = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["SeriesName"], 250);
                    objPrintStock.Header.TransNumber = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["TransactionNumber"], 250);
                    objPrintStock.Header.TransDate = System.Convert.ToDateTime(objTrDt.Rows[0]["TransactionDate"]);
                    objPrintStock.Header.TransAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[0]["TransactionAmount"]);
                    objPrintStock.Header.TransRemarks = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["TransactionRemarks"], 250);
                    objPrintStock.Header.UserName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["UserName"], 250);
                    objPrintStock.Header.CounterName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[0]["CounterName"], 250);
                }

                // The lines query selects more columns than the loop reads, including the stock
                // counts. Only the columns copied in the loop reach the print model.
                strSQL = "SELECT " + strDetailTableName + ".TransHeadNumber, " + strDetailTableName + ".TransSerialNumber, " + strDetailTableName + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, " + strDetailTableName + ".UnitNumber, MstrUnits.UnitName, MstrUnits.UnitCode, " + strDetailTableName + ".BatchNumber, " + strDetailTableName + ".MaxRetailPrice, " + strDetailTableName + ".ItemUnitPrice, " + strDetailTableName + ".ItemQuantity, " + strDetailTableName + ".GrossAmount, " + strDetailTableName + ".ItemTotalAmount, " + strDetailTableName + ".ItemCostAmount, " + strDetailTableName + ".ItemExpiryDate, " + strDetailTableName + ".ExpiryDateInfo, " + strDetailTableName + ".CurrentStock, " + strDetailTableName + ".PhysicalStock ";

                strSQL += "FROM " + strDetailTableName + " LEFT OUTER JOIN MstrUnits ON " + strDetailTableName + ".UnitNumber = MstrUnits.UnitNumber LEFT OUTER JOIN MstrItems ON " + strDetailTableName + ".ItemNumber = MstrItems.ItemNumber ";
                object objSQL1 = strSQL;
                strSQL = objSQL1 + "WHERE (" + strDetailTableName + ".TransHeadNumber = " + boTrans.TransHeadNumber + ") ";

                strSQL += "ORDER BY " + strDetailTableName + ".TransSerialNumber";

                objTrDt = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;
                // Lines are filled only when ErrorNumber is exactly 0. A negative value here does
                // not return null; the header-only entry is returned with objErr set.
                if (objErr.ErrorNumber == 0)
                {
                    if ((objTrDt.Rows.Count != 0))
                    {
                        for (int i = 0, loopTo = objTrDt.Rows.Count - 1; i <= loopTo; i++)
                        {
                            objPrintItems = new PrintStockItems();

                            // Serial numbers are 1-based and follow TransSerialNumber order.
                            objPrintItems.SLNumber = BasicTools.BLL.BLCommon.UnboxInteger((i + 1));
                            objPrintItems.ItemCode = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemCode"], 250);
                            objPrintItems.ItemName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ItemName"], 250);
                            objPrintItems.UnitName = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["UnitName"], 250);
                            objPrintItems.UnitPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemUnitPrice"]);
                            objPrintItems.Quantity = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemQuantity"]);
                            objPrintItems.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["MaxRetailPrice"]);
                            objPrintItems.GrossAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["GrossAmount"]);
                            objPrintItems.TotalAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemTotalAmount"]);
                            objPrintItems.ItemCostAmount = BasicTools.BLL.BLCommon.UnboxDouble(objTrDt.Rows[i]["ItemCostAmount"]);
                            objPrintItems.ExpiryInfo = BasicTools.BLL.BLCommon.UnboxString(objTrDt.Rows[i]["ExpiryDateInfo"], 250);

                            objPrintStock.Details.Add(objPrintItems);
                        }
                    }
                }

                return objPrintStock;
            }
            catch (Exception ex)
            {
                // Unlike FindInvoiceDetails, an exception here discards the partial result and
                // returns null.
                objErr.SetError(-1, "FindStockEntry", ex.Message);
                return default;
            }
        }

        #endregion
    }
}
