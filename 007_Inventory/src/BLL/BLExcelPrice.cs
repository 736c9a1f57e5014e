using System;
using System.Data;
using System.Runtime.CompilerServices;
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
            return CallData(daMain => daMain.ValidateExcelPrice(), false);
        }

        public bool SaveExcelPrice(DataTable dtItemPrice)
        {
            return CallData(daMain => daMain.SaveExcelPrice(dtItemPrice), false);
        }

        public DataTable SearchExcelPrice()
        {
            return CallData(daMain => daMain.SearchExcelPrice(), null);
        }

        public bool SaveExcelItemPrice(DataTable dtItemPrice)
        {
            return CallData(daMain => daMain.SaveExcelItemPrice(dtItemPrice), false);
        }

        public bool SaveExcelDiscount(DataTable dtItemPrice)
        {
            return CallData(daMain => daMain.SaveExcelDiscount(dtItemPrice), false);
        }

        public DataTable SearchExcelDiscount()
        {
            return CallData(daMain => daMain.SearchExcelDiscount(), null);
        }

        public bool SaveExcelItemDiscount(DataTable dtItemPrice)
        {
            return CallData(daMain => daMain.SaveExcelItemDiscount(dtItemPrice), false);
        }

        public bool DeleteZeroPrice()
        {
            return CallData(daMain => daMain.DeleteZeroPrice(), false);
        }

        /// <summary>
        /// Runs one data-layer call and takes over its error object; an exception is recorded
        /// under the calling method's name and gives tFailed.
        /// </summary>
        private static T CallData<T>(Func<DAExcelPrice, T> fnCall, T tFailed, [CallerMemberName] string strMethod = "")
        {
            try
            {
                T tResult = fnCall(new DAExcelPrice());
                objErr = DAExcelPrice.objErr;
                return tResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLExcelPrice : " + strMethod, ex.Message);
                return tFailed;
            }
        }
    }
}
