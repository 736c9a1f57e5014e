/*
 * Business-layer wrappers for three tax operations on a BOTaxRecalculate. Each one passes the
 * argument unchanged to a new DATaxRecalculate method of the same name. After a call returns,
 * objErr is replaced by the data object's error holder. An exception is caught, written to objErr
 * with code -1 and the method name, and reported as false.
 */
using BasicTools.BOL;
using System;

namespace Inventory.BLL
{
    public class BLTaxRecalculate
    {
        public BOError objErr = new BOError();

        public bool TaxRateUpdate(Inventory.BOL.BOTaxRecalculate boStock)
        {
            bool blnRetun = false;
            Inventory.DAL.DATaxRecalculate daStock = new Inventory.DAL.DATaxRecalculate();

            try
            {
                blnRetun = daStock.TaxRateUpdate(boStock);
                // Replacing objErr here discards any error left from a previous call once this
                // call returns without throwing.
                objErr = daStock.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            { objErr.SetError(-1, "TaxRateUpdate", ex.Message); return false; }
        }
        public bool TaxRateChange(Inventory.BOL.BOTaxRecalculate boTax)
        {
            bool blnRetun = false;
            Inventory.DAL.DATaxRecalculate daStock = new Inventory.DAL.DATaxRecalculate();

            try
            {
                blnRetun = daStock.TaxRateChange(boTax);
                objErr = daStock.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            { objErr.SetError(-1, "TaxRateChange", ex.Message); return false; }
        }
        public bool ReverseCalculatePriceTax(Inventory.BOL.BOTaxRecalculate boStock)
        {
            bool blnRetun = false;
            Inventory.DAL.DATaxRecalculate daStock = new Inventory.DAL.DATaxRecalculate();

            try
            {
                blnRetun = daStock.ReverseCalculatePriceTax(boStock);
                objErr = daStock.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            { objErr.SetError(-1, "ReverseCalculatePriceTax", ex.Message); return false; }
        }
    }
}
