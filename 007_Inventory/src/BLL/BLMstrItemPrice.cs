/*
 * Business layer for item prices and rates. It extends BLMstrItemCodes, so a price record also
 * carries the code details. FindDetails fills one object in three passes: price data, then rates
 * through FindItemRates, then the base class's code lookup. Saving requires a non-zero item number
 * before DAMstrItemPrice is called. The class also lists a group's items with extra editing
 * columns, and checks a tax rate against a fixed list, a supplied table or the database.
 */
using System;
using Inventory.BOL;
using Inventory.DAL;
using MasterTools.BLL;
using System.Data;
using BasicTools.BLL;
using System.Linq;


namespace Inventory.BLL
{
    public class BLMstrItemPrice : BLMstrItemCodes
    {
        public bool SaveDetails(BOMstrItemPrice boMain)
        {
            bool blnRet = false;
            DAMstrItemPrice daMain = new DAMstrItemPrice();
            try
            {
                if (SaveValidation(boMain) == true)
                {
                    blnRet = daMain.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : SaveDetails", ex.Message);
                return false;
            }
        }

        public BOMstrItemPrice FindDetails(BOMstrItemPrice boMain)
        {
            DAMstrItemPrice daMain = new DAMstrItemPrice();

            try
            {
                // The three calls share one object. FindItemRates fills rates on the result of the
                // first call. base.FindDetails accepts the object as a BOMstrItemCodes, and its
                // result is cast back to BOMstrItemPrice.
                boMain = (BOMstrItemPrice)daMain.FindDetails(boMain);
                daMain.FindItemRates(boMain);
                boMain = (BOMstrItemPrice)base.FindDetails(boMain);
                // objErr is read from DAMaster only after all three calls, so it reflects whatever
                // the last data-layer call left there.
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : FindDetails", ex.Message);
                return null;
            }
        }

        private bool SaveValidation(BOMstrItemPrice boMain)
        {
            bool blnRet = true;
            BLMasterValidation blVal = new BLMasterValidation();

            try
            {
                // VALIDATION FOR ITEM
                if (boMain.ItemNumber == 0)
                {
                    // A zero item number fails with code 1, not the -1 used for exceptions, and
                    // the save is never attempted.
                    objErr.SetError(1, "SaveValidation", "Item can not be blank");
                    return false;
                }

                // On success, objErr is replaced with BLMasterValidation's static error object.
                objErr = BLMasterValidation.objErr;
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOMstrItemPrice boMain)
        {
            bool blnRet = true;
            DAMstrItemPrice daMain = new DAMstrItemPrice();
            BLMasterValidation blVal = new BLMasterValidation();
            try
            {
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : DeleteDetails", ex.Message);
                return false;
            }
        }

        public Int64 NextKeyNumber(BOMstrItems boMain)
        {
            // There is no try/catch here, so exceptions from the data layer reach the caller.
            return new DAMstrItemPrice().NextKeyNumber(boMain);
        }

        public DataTable ListGroupedItems(byte bytLising, int intGroupType, Int64 lngGroupElement)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = new DAMstrItemPrice().ListGroupedItems(bytLising, intGroupType, lngGroupElement);
                // Each SetOrdinal(0) moves the new column to the front, so after all three the
                // order is UpdatePrice, GroupItem, SlNumber, then the data columns. SlNumber
                // numbers rows from 1 in the order Select() returns them, and the other two start
                // at 0. If the table already has one of these column names, Add throws and null is
                // returned.
                dt.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0); int intSlNo = 1;
                dt.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });
                dt.Columns.Add("GroupItem", typeof(Int32)).SetOrdinal(0);
                dt.Select().ToList().ForEach(rw => { rw["GroupItem"] = 0; });
                dt.Columns.Add("UpdatePrice", typeof(Int32)).SetOrdinal(0);
                dt.Select().ToList().ForEach(rw => { rw["UpdatePrice"] = 0; });
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool SaveItemRates(BOMstrItemPrice boMain)
        {
            bool blnRet = false;
            DAMstrItemPrice daMain = new DAMstrItemPrice();
            try
            {
                // Unlike SaveDetails, rates are saved without the item-number check in
                // SaveValidation.
                blnRet = daMain.SaveItemRates(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : SaveItemRates", ex.Message);
                return false;
            }
        }

        public bool FindItemRates(BOMstrItemPrice boMain)
        {
            bool blnRet = false;
            DAMstrItemPrice daMain = new DAMstrItemPrice();
            try
            {
                blnRet = daMain.FindItemRates(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : FindItemRates", ex.Message);
                return false;
            }
        }

        public bool TaxRateValidation(double dblTaxRate, DataTable dtSource = null)
        {
            bool blnRet = false;
            // Checked in order. Any of the six fixed rates passes at once. Otherwise, if a table
            // is given, the rate must equal some row's GSTRate. Only without a table is the
            // database asked, and only that path sets a message. For example, 18.0 passes
            // directly, 3.0 passes with a table containing 3.0, and 3.0 with no table goes to
            // DAMstrItems. Comparisons are exact double equality, so 17.999 does not match 18.
            double[] dblStandardTax = new[] { 0.0, 1.0, 5.0, 12.0, 18.0, 28.0 };
            try
            {
                if (dblStandardTax.Contains(dblTaxRate))
                {
                    blnRet = true;
                }
                else if (dtSource != null)
                {
                    // Returns true at the first matching row; a table with no match leaves blnRet
                    // false without setting objErr.
                    for (Int32 i = 0; i < dtSource.Rows.Count; i++)
                    {
                        if (dblTaxRate == BLCommon.UnboxDouble(dtSource.Rows[i]["GSTRate"]))
                            return true;
                    }
                }
                else
                {
                    blnRet = new DAMstrItems().TaxRateValidation(dblTaxRate);
                    if (!blnRet)
                        objErr.SetError(1, "TaxRateValidation", "Invalid tax rate");
                }

                return blnRet;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FindItemDetails_MRPBatch(BOMstrItemPrice boItem)
        {
            bool blnRet = false;
            DAMstrItemPrice daMain = new DAMstrItemPrice();
            try
            {
                // objErr is changed here only when the call throws; otherwise the data layer's
                // outcome is returned as is.
                blnRet = daMain.FindItemDetails_MRPBatch(boItem);
                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrItemPrice : FindItemDetails_MRPBatch", ex.Message);
                return false;
            }
        }
    }
}
