/*
 * Business-layer wrapper that hands a BOStockRecalculate to a new DAStockRecalculate, adopts its
 * error holder and returns its result. Any exception is recorded in objErr with code -1 and turned
 * into false.
 */
using BasicTools.BOL;
using System;

namespace Inventory.BLL
{
    public class BLStockRecalculate
    {
        public BOError objErr = new BOError();

        public bool StockRecalculate(Inventory.BOL.BOStockRecalculate boStock)
        {
            bool blnRetun = false;
            Inventory.DAL.DAStockRecalculate daStock = new Inventory.DAL.DAStockRecalculate();

            try
            {
                blnRetun = daStock.StockRecalculate(boStock);
                objErr = daStock.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            { objErr.SetError(-1, "StockRecalculate", ex.Message); return false; }
        }
    }
}
