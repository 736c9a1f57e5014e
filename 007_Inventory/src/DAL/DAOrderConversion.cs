/*
 * Serves online orders held in TransOrderOnline, one row per order line. The report methods filter
 * on OrderDate between the report's start and stop dates, wrapped in chrDate, and ShowReport picks
 * one of them by ReportTypeNumber. The conversion methods list an order's lines and load them,
 * with customer, tax and price data, into a BOSalesOrderOnline. UpdateOrderStatus then sets all of
 * the order's rows to OrderStatus 2 with a head number. ShowReportConvertion counts rows per
 * status. Failures are recorded in objErr and return null or false.
 */
using System;
using System.Collections.Generic;

using DataAccess.BLL;
using GeneralTools.BOL;

//Basictools
using BasicTools.BLL;
using BasicTools.BOL;

//Inventory
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAOrderConversion
    {
        #region - Reports -

        /// <summary>
        /// Types 1 to 4 select the order list, order items, item summary and register. Any other
        /// number returns the empty table created above, not null; null means the chosen method
        /// failed.
        /// </summary>
        public System.Data.DataTable ShowReport(BOReportDate boRptBasic)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                if (boRptBasic.ReportTypeNumber == 1)
                {
                    dt = ShowOrderList(boRptBasic);
                }
                else if (boRptBasic.ReportTypeNumber == 2)
                {
                    dt = ShowOrderItems(boRptBasic);
                }
                else if (boRptBasic.ReportTypeNumber == 3)
                {
                    dt = ShowItemSummary(boRptBasic);
                }
                else if (boRptBasic.ReportTypeNumber == 4)
                {
                    dt = ShowOrderRegister(boRptBasic);
                }

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReport", ex.Message);
                return null;
            }
        }

        public System.Data.DataTable ShowOrderList(BOReportDate boRptBasic)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                // Gives one row per order, with its lines' GrossAmount summed into TotalAmount and
                // a constant SaleInvoice column of 1. Only rows with OrderStatus 1 are included.
                strCmd = "SELECT TransOrderOnline.OrderNumber, TransOrderOnline.OrderDate, TransOrderOnline.CustomerCode, MstrLedger.LedgerName, SUM(TransOrderOnline.GrossAmount) AS TotalAmount, 1 AS SaleInvoice ";
                strCmd = strCmd + "FROM TransOrderOnline LEFT OUTER JOIN MstrLedger ON TransOrderOnline.CustomerCode = MstrLedger.LedgerCode ";
                strCmd = strCmd + "WHERE (TransOrderOnline.OrderStatus = 1)";
                strCmd = strCmd + "GROUP BY TransOrderOnline.OrderNumber, TransOrderOnline.OrderDate, TransOrderOnline.CustomerCode, MstrLedger.LedgerName ";
                // The date test sits in HAVING, but OrderDate is a grouping column, so it keeps
                // the same rows a WHERE would. BETWEEN includes both end dates, and the
                // dd/MMM/yyyy text takes its month abbreviation and separator from the current
                // culture.
                strCmd = strCmd + "HAVING (TransOrderOnline.OrderDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                strCmd = strCmd + "ORDER BY TransOrderOnline.OrderNumber";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowSalesOrder", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists every line with OrderStatus 1 in the date range. The LEFT OUTER JOIN on ItemCode
        /// keeps lines whose code matches no item, with a null ItemName.
        /// </summary>
        public System.Data.DataTable ShowOrderItems(BOReportDate boRptBasic)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                strCmd = "SELECT TransOrderOnline.OrderNumber, TransOrderOnline.SerialNumber, TransOrderOnline.OrderDate, TransOrderOnline.CustomerCode, TransOrderOnline.ItemCode, MstrItems.ItemName, TransOrderOnline.ItemUnitPrice, TransOrderOnline.ItemQuantity, TransOrderOnline.GrossAmount, TransOrderOnline.ItemRemarks ";
                strCmd = strCmd + "FROM TransOrderOnline LEFT OUTER JOIN MstrItems ON TransOrderOnline.ItemCode = MstrItems.ItemCode ";
                strCmd = strCmd + "WHERE (TransOrderOnline.OrderStatus = 1) AND (TransOrderOnline.OrderDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                strCmd = strCmd + "ORDER BY TransOrderOnline.OrderNumber, TransOrderOnline.SerialNumber";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowOrderItems", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Totals quantity and amount per item code. AgvUnitPrice is the plain average of the line
        /// prices, not weighted by quantity: lines at 10 and 20 give 15 whatever their quantities.
        /// </summary>
        public System.Data.DataTable ShowItemSummary(BOReportDate boRptBasic)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                strCmd = "SELECT TransOrderOnline.ItemCode, MstrItems.ItemName, AVG(TransOrderOnline.ItemUnitPrice) AS AgvUnitPrice, SUM(TransOrderOnline.ItemQuantity) AS TotalQuantity, SUM(TransOrderOnline.GrossAmount) AS TotalAmount ";
                strCmd = strCmd + "FROM TransOrderOnline LEFT OUTER JOIN MstrItems ON TransOrderOnline.ItemCode = MstrItems.ItemCode ";
                strCmd = strCmd + "WHERE (TransOrderOnline.OrderStatus = 1) AND (TransOrderOnline.OrderDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // ItemName has to be grouped because it is selected. Codes with no matching item
                // then form a group with a null name.
                strCmd = strCmd + "GROUP BY TransOrderOnline.ItemCode, MstrItems.ItemName ";
                strCmd = strCmd + "ORDER BY MstrItems.ItemName";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowItemSummary", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the same lines as ShowOrderItems plus customer name and phone. The RIGHT OUTER
        /// JOIN keeps every order line even when its CustomerCode has no ledger or ledger details
        /// row.
        /// </summary>
        public System.Data.DataTable ShowOrderRegister(BOReportDate boRptBasic)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();


            try
            {
                strCmd = "SELECT TransOrderOnline.OrderNumber, TransOrderOnline.SerialNumber, TransOrderOnline.OrderDate, TransOrderOnline.CustomerCode, MstrLedger.LedgerName, MstrLedgerDetails.PhoneNumber, TransOrderOnline.ItemCode, MstrItems.ItemName, TransOrderOnline.ItemUnitPrice, TransOrderOnline.ItemQuantity, TransOrderOnline.GrossAmount, TransOrderOnline.ItemRemarks ";
                strCmd = strCmd + "FROM MstrLedgerDetails LEFT OUTER JOIN MstrLedger ON MstrLedgerDetails.LedgerNumber = MstrLedger.LedgerNumber RIGHT OUTER JOIN TransOrderOnline ON MstrLedger.LedgerCode = TransOrderOnline.CustomerCode LEFT OUTER JOIN MstrItems ON TransOrderOnline.ItemCode = MstrItems.ItemCode ";
                strCmd = strCmd + "WHERE (TransOrderOnline.OrderStatus = 1) AND (TransOrderOnline.OrderDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strCmd = strCmd + "ORDER BY TransOrderOnline.OrderNumber, TransOrderOnline.SerialNumber ";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowOrderRegister", ex.Message);
                return null;
            }
        }

        #endregion

        #region - OrderConversion-

        /// <summary>
        /// Returns every line of one order in SerialNumber order, with no status or date filter, so
        /// orders that were already converted are shown too.
        /// </summary>
        public System.Data.DataTable ShowDetails(int intOrderNumber)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                strCmd = "SELECT TransOrderOnline.SerialNumber, TransOrderOnline.ItemCode, MstrItems.ItemName, TransOrderOnline.ItemUnitPrice, TransOrderOnline.ItemQuantity, TransOrderOnline.GrossAmount, TransOrderOnline.ItemRemarks ";
                strCmd = strCmd + "FROM TransOrderOnline LEFT OUTER JOIN MstrItems ON TransOrderOnline.ItemCode = MstrItems.ItemCode ";
                strCmd = strCmd + "WHERE (TransOrderOnline.OrderNumber = " + intOrderNumber + ")";
                strCmd = strCmd + "ORDER BY TransOrderOnline.SerialNumber";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Customer fields come from the first row, which has the lowest SerialNumber, and each row
        /// becomes one BOSalesOrderItem. When no rows match, the returned object keeps its defaults
        /// and OrderItem is not set. Null means an exception was recorded in objErr.
        /// </summary>
        public BOSalesOrderOnline FindDetails(int intOrderNumber)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();
            List<BOSalesOrderItem> items = new List<BOSalesOrderItem>();
            int intCount = 0;
            BOSalesOrderOnline bo = new BOSalesOrderOnline();
            BOSalesOrderItem boItem;

            try
            {

                strCmd = "SELECT TransOrderOnline.SerialNumber, TransOrderOnline.OrderDate, TransOrderOnline.CustomerCode, MstrLedger.LedgerNumber, MstrLedger.LedgerName, MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.PhoneNumber, MstrLedgerDetails.GSTNumber, MstrLedgerDetails.StateNumber, TransOrderOnline.ItemCode, MstrItems.ItemNumber, MstrItems.ItemName, TransOrderOnline.ItemUnitPrice, TransOrderOnline.ItemQuantity, TransOrderOnline.GrossAmount, TransOrderOnline.ItemRemarks, MstrItems.GSTRate, MstrItems.CessRate, MstrItems.HSNNumber, MstrItems.UnitNumberBasic, ItemPrice.ItemCostPrice, ItemPrice.MaxRetailPrice ";
                // The nested joins make MstrItems an INNER JOIN, so lines whose ItemCode matches
                // no item are left out here even though ShowDetails lists them. Ledger and ledger
                // details stay optional.
                strCmd = strCmd + "FROM MstrLedgerDetails RIGHT OUTER JOIN MstrItems INNER JOIN TransOrderOnline LEFT OUTER JOIN MstrLedger ON TransOrderOnline.CustomerCode = MstrLedger.LedgerCode ON MstrItems.ItemCode = TransOrderOnline.ItemCode ON MstrLedgerDetails.LedgerNumber = MstrLedger.LedgerNumber ";
                strCmd = strCmd + "LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, BatchNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                strCmd = strCmd + "FROM MstrItemPrice ";
                // Prices come from the batch 0 row of the item's basic unit, which is why each
                // line below gets BatchNumber 0 and UnitNumberBasic as its unit.
                strCmd = strCmd + "WHERE (BatchNumber = 0)) AS ItemPrice ON MstrItems.ItemNumber = ItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = ItemPrice.UnitNumber ";
                strCmd = strCmd + "WHERE (TransOrderOnline.OrderNumber = " + intOrderNumber + ")";
                strCmd = strCmd + "ORDER BY TransOrderOnline.SerialNumber";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                if (dt.Rows.Count > 0)
                {
                    bo.TransactionDate = BLCommon.UnboxString(dt.Rows[0]["OrderDate"], 250);
                    bo.CustomerNumber = BLCommon.UnboxInteger(dt.Rows[0]["LedgerNumber"]);
                    bo.CustomerName = BLCommon.UnboxString(dt.Rows[0]["LedgerName"], 250);
                    bo.CustomerAddress = BLCommon.UnboxString(dt.Rows[0]["HouseName"], 250);
                    bo.CustomerPlace = BLCommon.UnboxString(dt.Rows[0]["LedgerPlace"], 250);
                    bo.CustomerPhone = BLCommon.UnboxString(dt.Rows[0]["PhoneNumber"], 250);
                    bo.GSTNumber = BLCommon.UnboxString(dt.Rows[0]["GSTNumber"], 250);
                    bo.StateNumber = BLCommon.UnboxInteger(dt.Rows[0]["StateNumber"]);

                    for (intCount = 0; intCount < dt.Rows.Count; intCount++)
                    {
                        boItem = new BOSalesOrderItem();

                        boItem.ItemNumber = BLCommon.UnboxInteger(dt.Rows[intCount]["ItemNumber"]);
                        boItem.ItemName = BLCommon.UnboxString(dt.Rows[intCount]["ItemName"], 250);
                        boItem.ItemCode = BLCommon.UnboxString(dt.Rows[intCount]["ItemCode"], 250);
                        boItem.HSNNumber = BLCommon.UnboxInteger(dt.Rows[intCount]["HSNNumber"]);
                        boItem.UnitNumber = BLCommon.UnboxInteger(dt.Rows[intCount]["UnitNumberBasic"]);
                        boItem.BatchNumber = 0;
                        boItem.MaxRetailPrice = BLCommon.UnboxDouble(dt.Rows[intCount]["MaxRetailPrice"]);
                        boItem.ItemCostPrice = BLCommon.UnboxDouble(dt.Rows[intCount]["ItemCostPrice"]);
                        // The order's own ItemUnitPrice becomes the net price, while cost and
                        // maximum retail price come from the MstrItemPrice row joined above.
                        boItem.ItemNetPrice = BLCommon.UnboxDouble(dt.Rows[intCount]["ItemUnitPrice"]);
                        boItem.ItemQuantity = BLCommon.UnboxDouble(dt.Rows[intCount]["ItemQuantity"]);
                        boItem.ItemGrossAmount = BLCommon.UnboxDouble(dt.Rows[intCount]["GrossAmount"]);
                        boItem.ItemTaxRate = BLCommon.UnboxDouble(dt.Rows[intCount]["GSTRate"]);
                        boItem.ItemCessRate = BLCommon.UnboxDouble(dt.Rows[intCount]["CessRate"]);
                        boItem.ItemRemarks = BLCommon.UnboxString(dt.Rows[intCount]["ItemRemarks"], 250);

                        items.Add(boItem);
                    }

                    bo.OrderItem = items;
                }

                return bo;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Marks every line of the order with OrderStatus 2 and the given head number, which takes
        /// the order out of the reports filtered on status 1. No transaction is opened here, and
        /// the ExecuteNonQuery result is returned as is.
        /// </summary>
        public bool UpdateOrderStatus(int intOrderNumber, long lngHeadNumber)
        {
            string strCmd = "";
            bool blnRsltCode = false;

            try
            {
                strCmd = "UPDATE TransOrderOnline ";
                strCmd = strCmd + "SET OrderStatus = 2, HeadNumber = " + lngHeadNumber + " ";
                strCmd = strCmd + "WHERE (OrderNumber = " + intOrderNumber + ")";

                blnRsltCode = BLDataAccess.ExecuteNonQuery(strCmd);

                return blnRsltCode;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UpdateOrderStatus", ex.Message);
                return false;
            }
        }

        #endregion

        #region - ReportConvertion -

        /// <summary>
        /// Counts lines with a non-null TransNumber, not orders, for each OrderStatus in the date
        /// range, so an order with three lines adds 3 to its status. Unlike the other reports it
        /// covers every status.
        /// </summary>
        public System.Data.DataTable ShowReportConvertion(BOReportDate boRptBasic)
        {
            string strCmd = "";
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                strCmd = "SELECT OrderStatus, COUNT(TransNumber) AS TransNumber ";
                strCmd = strCmd + "FROM TransOrderOnline ";
                strCmd = strCmd + "WHERE (OrderDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strCmd = strCmd + "GROUP BY OrderStatus ";
                strCmd = strCmd + "ORDER BY OrderStatus";

                dt = BLDataAccess.ExecuteDataQuery(strCmd);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportConvertion", ex.Message);
                return null;
            }
        }

        #endregion

        #region - Common -

        /// <summary>
        /// Held per instance, unlike the static error objects of the item code classes. Each method
        /// writes error code -1 with the exception message here.
        /// </summary>
        public BOError objErr = new BOError();

        public DAOrderConversion()
        {
        }

        /// <summary>
        /// Static, so it is read once from BLDataAccess.DateChar and placed on both sides of every
        /// date literal in these queries.
        /// </summary>
        static char chrDate = BLDataAccess.DateChar;

        #endregion    
    }
}
