/*
 * Thin business layer over DAInvoiceRecalculate. It reads current invoice values, runs a
 * recalculation, lists sales or purchase invoices with serial numbers, and saves price
 * recalculations once a price type or discount rate is given. Each method creates its own data
 * access object and returns null or false on failure. The per-instance objErr receives only caught
 * exception messages and the save warning; it is never refreshed from the data access layer.
 */
using System;
using System.Linq;

// Assembly Reference
using System.Data;

// Additional Reference
using Inventory.BOL;
using Inventory.DAL;
using BasicTools.BOL;

namespace Inventory.BLL
{
    public class BLInvoiceRecalculate
    {
        public BOInvoiceCurrentValue InvoiceCurrentValue(BOInvoiceRecalculate boCalc)
        {
            BOInvoiceCurrentValue BoInvoiceCurrentValue = new BOInvoiceCurrentValue();
            try
            {
                DAInvoiceRecalculate objDA = new DAInvoiceRecalculate();
                BoInvoiceCurrentValue = objDA.InvoiceCurrentValue(boCalc);
                return BoInvoiceCurrentValue;
            }
            catch (Exception ex)
            {
                // objErr is the instance field declared at the end of the class, so each
                // BLInvoiceRecalculate keeps its own error state.
                objErr.SetError((sbyte)(-1), "InvoiceCurrentValue", ex.Message);
                return null;
            }
        }
        public bool InvoiceRecalculate(BOInvoiceRecalculate boCalc)
        {
            bool blnRlt = false;
            try
            {
                DAInvoiceRecalculate objDA = new DAInvoiceRecalculate();
                blnRlt = objDA.InvoiceRecalculate(boCalc);
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "InvoiceRecalculate", ex.Message);
                return false;
            }
        }
        public DataTable ShowSalesInvoices(BOInvoiceRecalculate boCalc)
        {
            DataTable dtbl = new DataTable();
            // Created outside the try, so an exception from this constructor reaches the caller
            // instead of becoming null.
            DAInvoiceRecalculate objDA = new DAInvoiceRecalculate();
            int intSlNo = 1;
            try
            {
                dtbl = objDA.ShowSalesInvoices(boCalc);
                // Numbers the rows 1, 2, 3… in the order Select() returns them. The table must
                // have an SlNumber column; if it doesn't, the method records the error and returns
                // null.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "ShowSalesInvoices", ex.Message);
                return null;
            }
        }
        public DataTable ShowPurchaseInvoices(BOInvoiceRecalculate boCalc)
        {
            DataTable dtbl = new DataTable();
            DAInvoiceRecalculate objDA = new DAInvoiceRecalculate();
            int intSlNo = 1;
            try
            {
                dtbl = objDA.ShowPurchaseInvoices(boCalc);
                // Same numbering as the sales list, so both grids show serial numbers starting at
                // 1.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "ShowPurchaseInvoices", ex.Message);
                return null;
            }
        }
        public bool SavePriceRecalculate(DataTable dtSales, byte bytPriceType, double dblDiscRate
                                        , bool blnSaleInvoies)
        {
            bool blnResult = false;
            DAInvoiceRecalculate objDA = new DAInvoiceRecalculate();
            try
            {
                // With both at zero there is nothing to change, so this gives a warning instead of
                // an exception. Example: price type 0 with rate 0 returns false, but price type 0
                // with rate 5.0 goes on to save.
                if (bytPriceType == 0 && dblDiscRate == 0)
                {
                    objErr.SetError((sbyte)SaveErrorType.Warning, "SavePriceRecalculate"
                        , "Please select Price Type or enter Discount Rate to recalculate price");
                    blnResult = false;
                }
                else
                {
                    // The flag only chooses between the sales and purchase save; both receive the
                    // same table, price type and rate.
                    if (blnSaleInvoies)
                        blnResult = objDA.SaveSalesPriceRecalculate(dtSales, bytPriceType, dblDiscRate);
                    else
                        blnResult = objDA.SavePurchasePriceRecalculate(dtSales, bytPriceType, dblDiscRate);
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "SavePriceRecalculate", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// One error holder per instance, shared by all its methods; each failure overwrites the
        /// previous message.
        /// </summary>
        public BOError objErr = new BOError();
    }
}
