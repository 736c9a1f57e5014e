/*
 * Business logic for reviewing online orders and turning them into sales transactions. It supplies
 * column layouts for the report grids and fetches report and detail tables from the
 * order-conversion data-access class, adding a serial-number column. It also converts a stored
 * online order into a sales head with item details and saves it through the sales-head logic.
 * Errors are caught and recorded in objErr instead of being thrown, so callers must check for a
 * null or false return and then read objErr. After ConvertOnlineOrder, the caller reads
 * TransactionNumber and SeriesNumber to find the saved sale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using Inventory.BOL;
using UserControls.UIL;

namespace Inventory.BLL
{
    /// <summary>
    /// Holds no data between calls except objErr and the two numbers that ConvertOnlineOrder leaves
    /// behind.
    /// </summary>
    public class BLOrderConversion
    {
        /// <summary>
        /// Carries the last recorded error. ConvertOnlineOrder replaces this instance with the
        /// sales head's error object, so a reference a caller took before that call will not show
        /// later errors.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Set only by ConvertOnlineOrder, from the sales head it tried to save, whether or not the
        /// save succeeded.
        /// </summary>
        public int SeriesNumber { get; set; }
        /// <summary>
        /// Set by ConvertOnlineOrder to the number taken from NextTransNumber, even when
        /// SaveDetails returns false.
        /// </summary>
        public long TransactionNumber { get; set; }
        /// <summary>
        /// Picks a layout by report code: 1 is the order list, 2 item-wise, 3 item summary, and any
        /// other value, including 0 or a negative, falls through to the order register.
        /// ColumnItemDetails is not reachable from here.
        /// </summary>
        public DGVColumn[] ColumnSettings(int intReport)
        {
            try
            {
                if (intReport == 1) return ColumnOrderList();
                else if (intReport == 2) return ColumnItemWise();
                else if (intReport == 3) return ColumnItemSummary();
                else return ColumnOrderRegister();
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }
        public DGVColumn[] ColumnOrderList()
        {
            try
            {
                // Each row describes one grid column: data field name, display position, header
                // text and width, followed by flag entries handed on as they are. Rows here have
                // eight entries, while the other layouts use seven.
                string[,] strArray = new string[,] {
                                                    {   "SlNumber","1","SlNo","50","","","","1" },
                                                    {   "OrderNumber","2","Number","100","","","","1" },
                                                    {   "OrderDate","3","Date","100","","","","1" },
                                                    {   "CustomerCode","4","Code","100","","","","1" },
                                                    {   "LedgerName","5","Customer","250","","","","1" },
                                                    {   "TotalAmount","6","TotalAmount","100","1","1","1","1" }
                                                };
                // The count passed in equals the number of rows in strArray (6 here), so it must
                // change whenever a row is added or removed.
                DGVColumn[] tblColStru = TransTools.BLL.BLReportGeneral.CreateReportColumns(strArray, 6);
                return tblColStru;
            }
            catch (Exception exc)
            {
                // Every column method records its errors under the "ColumnSettings" label, so the
                // error does not show which layout failed.
                objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }

        public DGVColumn[] ColumnItemWise()
        {
            try
            {
                // The field names must match the column names of the table the grid is bound to.
                string[,] strArray = new string[,] {
                                                    {   "SlNumber","1","SlNo","50","","","" },
                                                    {   "OrderNumber","2","Order","100","","","" },
                                                    {   "ItemCode","3","Item Code","100","","","" },
                                                    {   "ItemName","4","Item Name","200","","","" },
                                                    {   "ItemRemarks","5","Remarks","200","","","" },
                                                    {   "ItemUnitPrice","6","UnitPrice","100","1","1","1" }, 
                                                    {   "ItemQuantity","7","Quantity","100","1","1","1" }, 
                                                    {   "GrossAmount","8","GrossAmount","100","1","1","1" }                                                                                              
                                                };
                // Eight rows, so eight is passed as the column count.
                DGVColumn[] tblColStru = TransTools.BLL.BLReportGeneral.CreateReportColumns(strArray, 8);
                return tblColStru;

            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }

        public DGVColumn[] ColumnItemSummary()
        {
            try
            {
                // "AgvUnitPrice" is matched against the data column name exactly as spelled, so it
                // has to agree with the name the data-access layer returns.
                string[,] strArray = new string[,] {
                                                    {   "SlNumber","1","SlNo","50","","","" },
                                                    {   "ItemCode","2","Item Code","100","","","" },
                                                    {   "ItemName","3","Item Name","250","","","" },
                                                    {   "AgvUnitPrice","4","Price","100","1","","1" },                                                       
                                                    {   "TotalQuantity","5","TotalQuantity","100","1","1","" }, 
                                                    {   "TotalAmount","6","TotalAmount","100","1","1","1" }                                                                                              
                                                };
                // Six rows, so six is passed as the column count.
                DGVColumn[] tblColStru = TransTools.BLL.BLReportGeneral.CreateReportColumns(strArray, 6);
                return tblColStru;

            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }
        public DGVColumn[] ColumnOrderRegister()
        {
            try
            {
                // Combines order header fields (number, date, customer, phone) with item fields,
                // so each grid row is one order item.
                string[,] strArray = new string[,] {
                                                    {   "SlNumber","1","SlNo","50","","","" },
                                                    {   "OrderNumber","2","Number","100","","","" },
                                                    {   "OrderDate","3","Date","100","","","" },
                                                    {   "CustomerCode","4","Code","100","","","" },
                                                    {   "LedgerName","5","Customer","200","","","" },
                                                    {   "PhoneNumber","6","Phone","150","","","" },
                                                    {   "ItemCode","7","ItemCode","100","","","" },
                                                    {   "ItemName","8","ItemName","200","","","" },
                                                    {   "ItemRemarks","9","ItemRemarks","150","","","" },
                                                    {   "ItemUnitPrice","10","UnitPrice","100","1","1","1" }, 
                                                    {   "ItemQuantity","11","Quantity","100","1","1","1" }, 
                                                    {   "GrossAmount","12","GrossAmount","100","1","1","1" }                                                                                              
                                                };
                // Twelve rows, so twelve is passed as the column count.
                DGVColumn[] tblColStru = TransTools.BLL.BLReportGeneral.CreateReportColumns(strArray, 12);
                return tblColStru;

            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }

        public DGVColumn[] ColumnItemDetails()
        {
            try
            {
                // Compact layout with narrower widths. The last column, ItemRemarks, is given a
                // width of "0".
                string[,] strArray = new string[,] {
                                                    {   "SlNumber","1","No","40","","","" },
                                                    {   "ItemCode","2","Code","80","","","" },
                                                    {   "ItemName","3","Item Name","150","","","" },
                                                    {   "ItemUnitPrice","4","Price","80","1","1","1" },                                                       
                                                    {   "ItemQuantity","5","Quantity","80","1","1","1" }, 
                                                    {   "GrossAmount","6","Total","80","1","1","1" },      
                                                    {   "ItemRemarks","7","Remarks","0","","","" }                                                     
                };
                // Seven rows, so seven is passed as the column count.
                DGVColumn[] tblColStru = TransTools.BLL.BLReportGeneral.CreateReportColumns(strArray,7);
                return tblColStru;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads the report rows for the given date criteria and adds a leading serial-number
        /// column.
        /// </summary>
        public DataTable ShowReport(BOReportDate boRptBasic)
        {
            try
            {
                int intSlNo = 1;
                DataTable dtbl = new DataTable();
                Inventory.DAL.DAOrderConversion obl = new Inventory.DAL.DAOrderConversion();
                dtbl = obl.ShowReport(boRptBasic);
                // SlNumber is inserted at ordinal 0 so it shows as the first grid column. If the
                // returned table already has a column with that name, Add throws, the error is
                // recorded and null is returned. A null table from the data layer also lands in
                // the catch.
                dtbl.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                // Numbers the rows 1, 2, 3 and so on, in the order Select() returns them. For a
                // three-row result, intSlNo ends at 4. An empty table gets the column but no
                // numbers.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ShowReport", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Same numbering as ShowReport, applied to the item rows of one order.
        /// </summary>
        public DataTable ShowDetails(int intOrderNumber)
        {
            try
            {
                int intSlNo = 1;
                DataTable dtbl = new DataTable();
                Inventory.DAL.DAOrderConversion obl = new Inventory.DAL.DAOrderConversion();
                dtbl = obl.ShowDetails(intOrderNumber);
                dtbl.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ShowDetails", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Loads an online order, builds a sales head and one detail per order item, saves them,
        /// and marks the order as converted. Returns false when the order is not found, the save
        /// fails or an exception occurs.
        /// </summary>
        public bool ConvertOnlineOrder(int intOrderNumber)
        {
            bool blnSave = false;
            bool blnInterState = false;
            BOSalesOrderOnline boOrder = new BOSalesOrderOnline();
            Inventory.DAL.DAOrderConversion dlOrder = new Inventory.DAL.DAOrderConversion();
            BOTransSalesHead boSales = new BOTransSalesHead();
            BLTransSalesGroupHead blSalesHead = new BLTransSalesGroupHead();
            BOTransSalesGroupDetails boSalesDetails;
            List<BOTransSalesGroupDetails> lstDetails = new List<BOTransSalesGroupDetails>();
            try
            {
                // Cleared first so that an error left by an earlier call is not mistaken for a
                // failure of this conversion.
                objErr.Clear();
                // Fetching Order details
                boOrder = dlOrder.FindDetails(intOrderNumber);
                // When no order is found, false is returned with objErr still clear and the two
                // number properties unchanged.
                if (boOrder != null)
                {
                    // TransOptions, YearNumber and SeriesNumber are set before NextTransNumber
                    // runs, because that call receives this sales head and the options of
                    // blSalesHead.
                    blSalesHead.TransOptions = OptionInventory.Sales;
                    boSales.YearNumber = BOGlobal.YearNumber;
                    boSales.SeriesNumber = 11;
                    boSales.TransactionNumber = blSalesHead.NextTransNumber(boSales);
                    boSales.TransactionDate = BLCommon.UnboxDateString(BOGlobal.DateToday);
                    // The online order number is kept as the sale's document number, and the order
                    // date as its document date, so the sale can be traced back to its order.
                    boSales.DocumentNumber = intOrderNumber.ToString();
                    boSales.DocumentDate = BLCommon.UnboxDateString(boOrder.TransactionDate);
                    boSales.LedgerNumber = boOrder.CustomerNumber;
                    boSales.CustomerName = boOrder.CustomerName;
                    boSales.CustomerAddress = boOrder.CustomerAddress;
                    boSales.CustomerPlace = boOrder.CustomerPlace;
                    boSales.CustomerPhone = boOrder.CustomerPhone;
                    boSales.GSTNumber = boOrder.GSTNumber;
                    boSales.StateNumber = boOrder.StateNumber;
                    boSales.PriceTypeNumber = 4;
                    boSales.AccountType = 2;
                    // A customer state of 0 falls back to the company's own state. That sale then
                    // counts as intra-state; only a nonzero state that differs from
                    // BOGlobal.StateNumber marks it inter-state.
                    if (boSales.StateNumber == 0) boSales.StateNumber = BOGlobal.StateNumber;
                    if (boSales.StateNumber != BOGlobal.StateNumber) blnInterState = true;
                    //Loop - Fetching orderItem details
                    for (int i = 0; i < boOrder.OrderItem.Count; i++)
                    {
                        boSalesDetails = new BOTransSalesGroupDetails();
                        // InterState is set before ItemCalculations runs, so the item calculation
                        // sees it. All the amounts copied below are read after that calculation.
                        boOrder.OrderItem[i].InterState = blnInterState;
                        boOrder.OrderItem[i].ItemCalculations();                        
                        boSalesDetails.ItemNumber = boOrder.OrderItem[i].ItemNumber;
                        boSalesDetails.UnitNumber = boOrder.OrderItem[i].UnitNumber;
                        boSalesDetails.HSNNumber = boOrder.OrderItem[i].HSNNumber;
                        boSalesDetails.ItemQuantity = boOrder.OrderItem[i].ItemQuantity;
                        boSalesDetails.ItemUnitPrice = boOrder.OrderItem[i].ItemUnitPrice;
                        // NetUnitPrice and ItemNetPrice both take the item's ItemNetPrice.
                        boSalesDetails.NetUnitPrice = boOrder.OrderItem[i].ItemNetPrice;
                        boSalesDetails.GrossAmount = boOrder.OrderItem[i].ItemGrossAmount;
                        boSalesDetails.ItemDiscAmount = boOrder.OrderItem[i].ItemDiscAmount;
                        boSalesDetails.ItemNetAmount = boOrder.OrderItem[i].ItemNetAmount;
                        boSalesDetails.SalesTaxRate = boOrder.OrderItem[i].ItemTaxRate;
                        boSalesDetails.SalesTaxAmount = boOrder.OrderItem[i].ItemTaxAmount;
                        boSalesDetails.ItemCessRate = boOrder.OrderItem[i].ItemCessRate;
                        boSalesDetails.ItemCessAmount = boOrder.OrderItem[i].ItemCessAmount;
                        boSalesDetails.ItemTotalAmount = boOrder.OrderItem[i].ItemTotalAmount;
                        boSalesDetails.ItemNetPrice = boOrder.OrderItem[i].ItemNetPrice;
                        // BasicQuantity is fixed at 1 and StockQuantity equals the ordered
                        // quantity. For an item ordered as 5, stock quantity is 5.
                        boSalesDetails.BasicQuantity = 1;
                        boSalesDetails.StockQuantity = boOrder.OrderItem[i].ItemQuantity;
                        boSalesDetails.IGSTRate = boOrder.OrderItem[i].IGSTRate;
                        boSalesDetails.IGSTAmount = boOrder.OrderItem[i].IGSTAmount;
                        boSalesDetails.CGSTRate = boOrder.OrderItem[i].CGSTRate;
                        boSalesDetails.CGSTAmount = boOrder.OrderItem[i].CGSTAmount;
                        boSalesDetails.SGSTRate = boOrder.OrderItem[i].SGSTRate;
                        boSalesDetails.SGSTAmount = boOrder.OrderItem[i].SGSTAmount;
                        boSalesDetails.MaxRetailPrice = boOrder.OrderItem[i].MaxRetailPrice;
                        // The item's ItemCostPrice is stored in the detail's ItemCostAmount field.
                        boSalesDetails.ItemCostAmount = boOrder.OrderItem[i].ItemCostPrice;
                        lstDetails.Add(boSalesDetails);
                    }
                    // Runs after every item has gone through ItemCalculations. The discount and
                    // total it produces go onto the sales head.
                    boOrder.TransCalculations();
                    boSales.DiscountRate = boOrder.TransDiscRate;
                    boSales.DiscountAmount = boOrder.TransDiscAmount;
                    boSales.TransactionAmount = boOrder.TransTotalAmount;
                    boSales.TransDetails = lstDetails;
                    // The sales head and its details are saved together in one SaveDetails call.
                    // Its boolean decides the method's result.
                    blnSave = blSalesHead.SaveDetails(boSales);
                    this.TransactionNumber = boSales.TransactionNumber;
                    this.SeriesNumber = boSales.SeriesNumber;
                    // The sales head's error object becomes this class's objErr, so save errors
                    // reach the caller through objErr.
                    this.objErr = blSalesHead.objErr;
                    // The order status is updated only after a successful save and is linked to
                    // the new TransHeadNumber. The result of UpdateOrderStatus is not checked.
                    if (blnSave) dlOrder.UpdateOrderStatus(intOrderNumber, boSales.TransHeadNumber);
                }
                return blnSave;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ShowDetails", exc.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Passes the data-access table back without adding a serial-number column. The data-access
        /// object is created outside the try, so an exception from its constructor reaches the
        /// caller and is not recorded in objErr.
        /// </summary>
        public DataTable ShowReportConvertion(BOReportDate boRptBasic)
        {
            DataTable dtbl = new DataTable();
            Inventory.DAL.DAOrderConversion obl = new Inventory.DAL.DAOrderConversion();
            try
            {
                dtbl = obl.ShowReportConvertion(boRptBasic);
                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "ShowReportConvertion", exc.Message);
                return null;
            }
        }
        
    }
}
