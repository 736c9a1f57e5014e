/*
 * Routes a report request to the query that builds its rows. ShowReport reads ReportNumber from
 * the passed BOReportGeneral, matches it against the ReportTypeConstants values, and hands the
 * whole request object to one method of a new DAReportDataQuery or DAReportGeneral. It then
 * returns that method's DataTable. ShowSubReport does the same for a secondary table, and only one
 * report number has one. Neither method keeps state between calls except the public objErr, where
 * an exception from the chosen query is recorded before null is returned; a caller gets either a
 * table or null, and only the failure path writes objErr.
 */
using System;
using System.Data;
using GeneralTools.BOL;
using GeneralTools.Model;
using BasicTools.BOL;

namespace Inventory.DAL
{
    #region ReportInventory
    /// <summary>
    /// Holds no connection or query state of its own: each case creates its query object inline, so
    /// one instance can serve many ShowReport and ShowSubReport calls in turn, sharing only objErr.
    /// </summary>
    public class DAReportInventory
    {
        /// <summary>
        /// Error slot shared by both methods of the instance. A caught exception is written here
        /// with code -1, the name of the failing method and the exception message. Nothing in this
        /// class clears it after a later successful call, so an earlier error can still be present
        /// when the next report returns a table.
        /// </summary>
        public BOError objErr = new BOError();
        /// <summary>
        /// Function to show the report --- General TransTools Report.
        /// </summary>
        public DataTable ShowReport(TransTools.BOL.BOReportGeneral boRptBasic)
        {
            // Starts as an empty table rather than null. Only a case that breaks without
            // assigning, such as the literal 95 below, lets this empty table reach the caller;
            // every other case overwrites it, and the default sets it to null.
            DataTable tbl = new DataTable();
            // Every query call sits inside this try. An exception from any report builder, such as
            // a failing database read, does not escape to the caller but becomes a null result
            // with objErr filled.
            try
            {
                // ReportNumber is an int compared against enum members cast to int; those casts
                // are constant expressions, which case labels require. Adding a report means
                // adding a case here. Two enum members with the same underlying value would clash
                // as duplicate case labels and fail to compile.
                switch (boRptBasic.ReportNumber)
                {
                    // The detail and date-only invoice registers share one query and so produce
                    // the same main table. They differ only in ShowSubReport, where only the
                    // date-only variant also gets an item split table.
                    case (int)Constants.ReportTypeConstants.InvoiceRegister:
                    case (int)Constants.ReportTypeConstants.InvoiceRegisterDateOnly:
                        tbl = new DAReportDataQuery().ShowReportInvoiceWise(boRptBasic);
                        break;
                    // The total form uses its own query rather than summing the detail rows here;
                    // no aggregation or row handling happens anywhere in this class, only routing.
                    case (int)Constants.ReportTypeConstants.InvoiceRegisterTotal:
                        tbl = new DAReportDataQuery().ShowReportInvoiceWiseTotal(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.InvoiceRegisterDocumentDateTotal:
                        tbl = new DAReportDataQuery().ShowReportDocumentDateWise(boRptBasic);
                        break;
                    // Area-wise and cost-centre registers each have a dedicated query instead of
                    // reusing the invoice-wise one with a filter. A change to one of them does not
                    // reach the others.
                    case (int)Constants.ReportTypeConstants.InvoiceAreaWise:
                        tbl = new DAReportDataQuery().ShowReportInvoiceAreaWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.InvoiceRegisterCostCentre:
                        tbl = new DAReportDataQuery().ShowReportInvoiceCostCentre(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemwiseSales:
                        tbl = new DAReportDataQuery().ShowReportItemWise(boRptBasic);
                        break;
                    // Invoice and item summaries go to queries separate from their detail
                    // counterparts above, so the two views are built independently.
                    case (int)Constants.ReportTypeConstants.InvoiceSummary:
                        tbl = new DAReportDataQuery().ShowReportInvoiceSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemSalesSummary:
                        tbl = new DAReportDataQuery().ShowReportItemSummary(boRptBasic);
                        break;
                    // Tax, HSN, item group and simple tax reports each map one-to-one to a query
                    // method; the request object is passed unchanged.
                    case (int)Constants.ReportTypeConstants.TaxReport:
                        tbl = new DAReportDataQuery().ShowTaxWiseReport(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.HSNWise:
                        tbl = new DAReportDataQuery().ReportItemHSNWiseSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemGroupWise:
                        tbl = new DAReportDataQuery().ShowReportItemGroupWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TaxwiseSimple:
                        tbl = new DAReportDataQuery().ShowTaxWiseSimple(boRptBasic);
                        break;
                    // The stock reports from here to opening stock each run their own query,
                    // except the ledger pair just below.
                    case (int)Constants.ReportTypeConstants.StockRegister:
                        tbl = new DAReportDataQuery().ShowStockRegister(boRptBasic);
                        break;
                    // Stock ledger and item account share ShowStockLedger. Any difference in their
                    // output can only come from values inside boRptBasic, such as its
                    // ReportNumber, since nothing else is passed.
                    case (int)Constants.ReportTypeConstants.StockLedger:
                    case (int)Constants.ReportTypeConstants.ItemAccount:
                        tbl = new DAReportDataQuery().ShowStockLedger(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.StockValuation:
                        tbl = new DAReportDataQuery().ShowStockValuation(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.StockSummary:
                        tbl = new DAReportDataQuery().ShowStockSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.StockValueSummary:
                        tbl = new DAReportDataQuery().ShowStockValueSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.OpeningStock:
                        tbl = new DAReportDataQuery().ShowReportOpeningStock(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemMovement:
                        tbl = new DAReportDataQuery().ShowItemMovement(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.MovementSummary:
                        tbl = new DAReportDataQuery().ShowMovementSummary(boRptBasic);
                        break;
                    // Weekly and monthly summaries are separate queries; no period grouping is
                    // done in this class.
                    case (int)Constants.ReportTypeConstants.WeeklySummary:
                        tbl = new DAReportDataQuery().ShowWeeklySummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.MonthlySummary:
                        tbl = new DAReportDataQuery().ShowMonthlySummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesRegister:
                        tbl = new DAReportDataQuery().ShowInvoiceRegister(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PurchaseRegister:
                        tbl = new DAReportDataQuery().ShowPurchaseRegister(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ProfitCalculation:
                        tbl = new DAReportDataQuery().ShowProfitCalculation(boRptBasic);
                        break;
                    // Each report in the batch group (ledger, register, valuation, amount, expiry)
                    // has its own query method, unlike the stock ledger pair above.
                    case (int)Constants.ReportTypeConstants.BatchStockLedger:
                        tbl = new DAReportDataQuery().ShowBatchStockLedger(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.BatchStockRegister:
                        tbl = new DAReportDataQuery().ShowBatchStockRegister(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.BatchStockValuation:
                        tbl = new DAReportDataQuery().ShowBatchStockValuation(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.BatchStockAmount:
                        tbl = new DAReportDataQuery().ShowBatchStockAmount(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.BatchExpiry:
                        tbl = new DAReportDataQuery().ShowBatchExpiry(boRptBasic);
                        break;
                    // The general report and, further down, the item price list are the only cases
                    // served by DAReportGeneral; every other case in ShowReport uses
                    // DAReportDataQuery.
                    case (int)Constants.ReportTypeConstants.ReportGeneral:
                        tbl = new DAReportGeneral().ShowReportGeneral(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.EInvoice:
                        tbl = new DAReportDataQuery().ShowIRNReport(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.EWayBill:
                        tbl = new DAReportDataQuery().ShowEWBReport(boRptBasic);
                        break;
                    // The account and salesman cases from here down to agent commission each map
                    // one report number to one query, with the same request object passed through.
                    case (int)Constants.ReportTypeConstants.DateWiseAccountStatement:
                        tbl = new DAReportDataQuery().ShowReportDateWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CustomerAccountSummary:
                        tbl = new DAReportDataQuery().ShowReportCustomerSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanAccountSummary:
                        tbl = new DAReportDataQuery().ShowReportSalesman(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanDateWiseSummary:
                        tbl = new DAReportDataQuery().ShowReportSalesmanDateWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanItemwiseSummary:
                        tbl = new DAReportDataQuery().ShowReportSalesmanItemDetails(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanServicewiseSummary:
                        tbl = new DAReportDataQuery().ShowReportSalesmanServiceDetails(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemwiseSalesSalesman:
                        tbl = new DAReportDataQuery().ShowReportItemWiseSalesman(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.GroupWiseSalesman:
                        tbl = new DAReportDataQuery().ShowReportGroupWiseIncentive(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.AgentAccountSummary:
                        tbl = new DAReportDataQuery().ShowReportAgentCommission(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.AccountRegister:
                        tbl = new DAReportDataQuery().ShowReportMainTransactions(boRptBasic);
                        break;
                    // Liability register, purchase liability, transaction liability and payment
                    // tracking summary are four separate queries. They share nothing in this class
                    // beyond the request they receive.
                    case (int)Constants.ReportTypeConstants.LiabilityRegister:
                        tbl = new DAReportDataQuery().ShowLiabilityRegister(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PurchaseLiability:
                        tbl = new DAReportDataQuery().ShowPurchaseLiability(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TransactionLiability:
                        tbl = new DAReportDataQuery().ShowTransactionLiability(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PaymentTrackingSummary:
                        tbl = new DAReportDataQuery().ShowLiabilitySummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemMaster:
                        tbl = new DAReportDataQuery().ShowItemMasterList(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemMasterPrice:
                        tbl = new DAReportGeneral().ShowItemPriceList(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TransactionTrash:
                        tbl = new DAReportDataQuery().ReportTaxValueValidation(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TransactionValidation:
                        tbl = new DAReportDataQuery().ReportTransactionTrash(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TransactionTransfer:
                        tbl = new DAReportDataQuery().ReportTransactionTransfer(boRptBasic);
                        break;
                    // Counter-wise collection is the only case that also reads ReportKeyNumber.
                    // When it equals the sales key, the sales-by-counter query runs; any other key
                    // value goes to the collection query. For example, ReportNumber set to
                    // CounterWiseCollection with ReportKeyNumber set to sales yields
                    // ReportCounterWiseSales output.
                    case (int)Constants.ReportTypeConstants.CounterWiseCollection:
                        if (boRptBasic.ReportKeyNumber == (int)Constants.ReportTypeConstantsKey.sales)
                            tbl = new DAReportDataQuery().ReportCounterWiseSales(boRptBasic);
                        else
                            tbl = new DAReportDataQuery().ReportCounterWiseCollection(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.StockLevels:
                        tbl = new DAReportDataQuery().ShowStockLevels(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemMasterExpiry:
                        tbl = new DAReportDataQuery().ShowItemMasterExpiry(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PurchaseVariation:
                        tbl = new DAReportDataQuery().ShowReportPurchaseVariation(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesVariation:
                        tbl = new DAReportDataQuery().ShowReportItemPriceTrash(boRptBasic);
                        break;    
                    // The three service invoice register forms (detail, total, group total) use
                    // three distinct queries.
                    case (int)Constants.ReportTypeConstants.ServiceInvoiceRegister:
                        tbl = new DAReportDataQuery().ShowReportServiceWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ServiceInvoiceRegisterTotal:
                        tbl = new DAReportDataQuery().ShowReportServiceSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ServiceInvoiceRegisterGroupTotal:
                        tbl = new DAReportDataQuery().ShowReportServiceGroupWise(boRptBasic);
                        break;
                    // Route statement, loading sheet and trip sheet each run their own query with
                    // the unchanged request.
                    case (int)Constants.ReportTypeConstants.RouteStatement:
                        tbl = new DAReportDataQuery().ShowRouteStatement(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.LoadingSheet:
                        tbl = new DAReportDataQuery().ShowLoadingSheet(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TripSheet:
                        tbl = new DAReportDataQuery().ShowTripSheet(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CreditCardTotal:
                        tbl = new DAReportDataQuery().ShowReportSalesCreditCards(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.LegalMetrology:
                        tbl = new DAReportDataQuery().ShowReportLegalMetrology(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.InventoryProfit:
                        tbl = new DAReportDataQuery().ShowReportInventoryProfitLoss(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PRequisitionWise:
                        tbl = new DAReportDataQuery().ShowReportPurchaseRequisition(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CreditCardWise:
                        tbl = new DAReportDataQuery().ShowReportCreditCardDetails(boRptBasic);
                        break;
                    // The member reports and the collection reports below are plain one-to-one
                    // routes; the pending and postponed collection reports are separate queries,
                    // not filters applied here.
                    case (int)Constants.ReportTypeConstants.MemberInvoiceRegister:
                        tbl = new DAReportDataQuery().ShowReportMemberInvoice(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.MemberItemSummary:
                        tbl = new DAReportDataQuery().ShowReportMemberItemSummary(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.MemberItemWise:
                        tbl = new DAReportDataQuery().ShowReportMemberWiseItem(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CollectionCounterSummary:
                        tbl = new DAReportDataQuery().ShowReportCounterCollection(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CollectionDetails:
                        tbl = new DAReportDataQuery().ShowReportCollectionDetails(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CollectionPending:
                        tbl = new DAReportDataQuery().ShowReportCollectionPending(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CollectionPostponed:
                        tbl = new DAReportDataQuery().ShowReportCollectionPostpond(boRptBasic);
                        break;
                    // The export case returns a DataTable like every other case. Any export
                    // formatting happens in the query or in the caller, not here.
                    case (int)Constants.ReportTypeConstants.ExportDataForExcelTally:
                        tbl = new DAReportDataQuery().ShowReportExportDataExcelTally(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanGroup:
                        tbl = new DAReportDataQuery().ShowReportSalesmanGroupWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.LocationWiseInvoice:
                        tbl = new DAReportDataQuery().ShowReportLocationInvoiceTotal(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.LocationWiseDate:
                        tbl = new DAReportDataQuery().ShowReportLocationDateTotal(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CustomerPhoneNo:
                        tbl = new DAReportDataQuery().ShowReportCustomerPhone(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanWisePending:
                        tbl = new DAReportDataQuery().ShowReportSalesmanDocument(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.SalesmanProfit:
                        tbl = new DAReportDataQuery().ShowReportSalesmanProfit(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PaymentMethodSales:
                        tbl = new DAReportDataQuery().ShowReportInvoicePaymentWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.FinanceReportInstallment:
                        tbl = new DAReportDataQuery().ShowReportFinanceInstallment(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.InventoryStoreWisePdf:
                        tbl = new DAReportDataQuery().ShowReportStoreInventory(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.ItemBatchWiseSales:
                        tbl = new DAReportDataQuery().ShowReportFinanceItemBatch(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.FinanceReportItemWise:
                        tbl = new DAReportDataQuery().ShowReportFinanceItemWise(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.BatchTransaction:
                        tbl = new DAReportDataQuery().ShowBatchTransaction(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.LocationWise:
                        tbl = new DAReportDataQuery().ShowReportLocationInvoice(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.TopNumberItems:
                        tbl = new DAReportDataQuery().ShowTopTenTransaction(boRptBasic);
                        break;
                    // Invoice, liability and card payment comparisons each have a dedicated query;
                    // this class compares nothing itself.
                    case (int)Constants.ReportTypeConstants.InvoiceDataComparison:
                        tbl = new DAReportDataQuery().ShowInvoiceWiseCounterWiseDifference(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PurchasePrice:
                        tbl = new DAReportDataQuery().ShowPurchasePrice(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PurchasePriceItem:
                        tbl = new DAReportDataQuery().ShowPurchasePriceItem(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.LiabilityComparison:
                        tbl = new DAReportDataQuery().ShowLiabilityDifference(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.CardPaymentComparison:
                        tbl = new DAReportDataQuery().ShowCardPaymentDifference(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.PriceTypeVariation:
                        tbl = new DAReportDataQuery().ShowPriceTypeVariation(boRptBasic);
                        break;
                    case (int)Constants.ReportTypeConstants.AuthenticationReport:
                        tbl = new DAReportDataQuery().ShowReportAuthentication(boRptBasic);
                        break;
                    // This literal value has no named constant here. Matching it runs no query and
                    // leaves tbl as the empty table from the start, so the caller receives a table
                    // with no columns and no rows instead of null.
                    case 95:
                        break;
                    // Any number not listed, including zero or a negative value, ends here with
                    // null and no error written to objErr, unlike the catch path.
                    default:
                        tbl = null;
                        break;
                }
                // Reached only when no exception was thrown. The returned value is whatever the
                // chosen case left in tbl: a query result, the initial empty table, or null.
                return tbl;
            }
            catch (Exception ex)
            {
                // Only the message is kept, under the method name ShowReport for every report
                // number. Which report failed therefore has to be known from the request the
                // caller sent.
                objErr.SetError(-1, "ShowReport", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the secondary table for a report that has one, taking the same request object as
        /// ShowReport. Only InvoiceRegisterDateOnly is matched, and it runs ShowReportItemSplit;
        /// every other number returns null with no error set. For example, InvoiceRegister gets
        /// null here, while InvoiceRegisterDateOnly gets the item split, though both share one main
        /// query in ShowReport.
        /// </summary>
        public DataTable ShowSubReport(TransTools.BOL.BOReportGeneral boRptBasic)
        {
            // Unlike in ShowReport, both branches below assign tbl, so this initial empty table
            // never reaches the caller.
            DataTable tbl = new DataTable();
            try
            {
                switch (boRptBasic.ReportNumber)
                {
                    case (int)Constants.ReportTypeConstants.InvoiceRegisterDateOnly:
                        tbl = new DAReportDataQuery().ShowReportItemSplit(boRptBasic);
                        break;
                    default:
                        tbl = null;
                        break;
                }
                return tbl;
            }
            catch (Exception ex)
            {
                // Recorded under the name ShowSubReport, so objErr shows whether the main report
                // or the sub-report failed.
                objErr.SetError(-1, "ShowSubReport", ex.Message);
                return null;
            }
        }
    }
    #endregion ReportInventory
}
