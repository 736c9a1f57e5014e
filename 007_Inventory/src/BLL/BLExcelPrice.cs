using System;
using System.Data;
using BasicTools.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// Business-layer wrapper over DAExcelPrice for the Excel price and discount updation screens:
    /// staging the sheet in ExcelPriceUpdation, validating it and moving it into the item prices.
    /// </summary>
    public class BLExcelPrice
    {
        /// <summary>
        /// Static, so the screens read the last error through the class. After each call it holds
        /// the data layer's error object.
        /// </summary>
        public static BOError objErr = new BOError();

        public bool ValidateExcelPrice()
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                bool blnValid = daMain.ValidateExcelPrice();
                objErr = DAExcelPrice.objErr;
                return blnValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : ValidateExcelPrice", ex.Message);
                return false;
            }
        }

        public bool SaveExcelPrice(DataTable dtItemPrice)
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                bool blnSaved = daMain.SaveExcelPrice(dtItemPrice);
                objErr = DAExcelPrice.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : SaveExcelPrice", ex.Message);
                return false;
            }
        }

        public DataTable SearchExcelPrice()
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                DataTable dtPrice = daMain.SearchExcelPrice();
                objErr = DAExcelPrice.objErr;
                return dtPrice;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : SearchExcelPrice", ex.Message);
                return null;
            }
        }

        public bool SaveExcelItemPrice(DataTable dtItemPrice)
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                bool blnSaved = daMain.SaveExcelItemPrice(dtItemPrice);
                objErr = DAExcelPrice.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : SaveExcelItemPrice", ex.Message);
                return false;
            }
        }

        public bool SaveExcelDiscount(DataTable dtItemPrice)
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                bool blnSaved = daMain.SaveExcelDiscount(dtItemPrice);
                objErr = DAExcelPrice.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : SaveExcelDiscount", ex.Message);
                return false;
            }
        }

        public DataTable SearchExcelDiscount()
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                DataTable dtPrice = daMain.SearchExcelDiscount();
                objErr = DAExcelPrice.objErr;
                return dtPrice;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : SearchExcelDiscount", ex.Message);
                return null;
            }
        }

        public bool SaveExcelItemDiscount(DataTable dtItemPrice)
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                bool blnSaved = daMain.SaveExcelItemDiscount(dtItemPrice);
                objErr = DAExcelPrice.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : SaveExcelItemDiscount", ex.Message);
                return false;
            }
        }

        public bool DeleteZeroPrice()
        {
            DAExcelPrice daMain = new DAExcelPrice();
            try
            {
                bool blnDeleted = daMain.DeleteZeroPrice();
                objErr = DAExcelPrice.objErr;
                return blnDeleted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : DeleteZeroPrice", ex.Message);
                return false;
            }
        }
    }
}
