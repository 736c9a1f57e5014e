/*
 * Adds validation, ordered saving and cost spreading on top of the stock-conversion data classes.
 * SaveDetails validates, saves the header, and then saves item lines and service lines through
 * DATransStockDetails. That class keeps TransTypeDetails and objErr as static state that is
 * switched between calls. The search and find calls pass through to the data layer and copy its
 * objErr. Every method records exceptions in the inherited objErr rather than throwing.
 */
using System;
using System.Data;
using Inventory.BOL;
using Inventory.DAL;
using BasicTools.BOL;
using TransTools.BOL;
using BasicTools.BLL;
using Accounts.BLL;

namespace Inventory.BLL
{
    public class BLTransStockConversion : BLTransStockHead
    {
        public bool SaveDetails(BOTransStockConversion boMain)
        {
            bool blnSaved = false;
            BOTransBasic boTransBasic = new BOTransBasic();
            DATransStockConversion objData = new DATransStockConversion();
            DATransStockDetails objStockDetails = new DATransStockDetails();
            try
            {
                // When validation fails nothing is written and false is returned.
                if (SaveValidation(boMain))
                {
                    blnSaved = objData.SaveDetails(boMain);
                    objErr = objData.objErr;
                    if (blnSaved)
                    {

                        // The conversion object itself is used as the header data, replacing the
                        // object created earlier.
                        boTransBasic = boMain;
                        // TransTypeDetails is static, so it must be set right before each
                        // SaveDetails call: 111 tags the item lines and 110 tags the service
                        // lines.
                        DATransStockDetails.TransTypeDetails = 111;
                        blnSaved = objStockDetails.SaveDetails(boMain.TransDetails, boTransBasic);
                        objErr = DATransStockDetails.objErr;

                        // Service lines are saved only after the item lines succeed.
                        if (blnSaved)
                        {
                            DATransStockDetails.TransTypeDetails = 110;
                            blnSaved = objStockDetails.SaveDetails(boMain.TransServices, boTransBasic);
                            objErr = DATransStockDetails.objErr;
                        }

                        //------------StockItem Save------------
                        objStockDetails.SaveItemStockConvertion(boMain);
                    }
                }
                // After a header save this holds the result of the item-line save, or of the
                // service-line save once the items are saved.
                return blnSaved;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransStockConversion : SaveDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Gives null rather than an empty table when the data layer throws.
        /// </summary>
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbl = new DataTable();
            DATransStockConversion objData = new DATransStockConversion();
            try
            {
                dtbl = objData.SearchDetails(boSearch);
                objErr = objData.objErr;
                return dtbl;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransStockConversion : SearchDetails", err.Message);
                return null;
            }
        }

        public BOTransStockConversion FindDetails(int intTransType, long lngKeyNumber)
        {
            BOTransStockConversion boMain = new BOTransStockConversion();
            DATransStockConversion objData = new DATransStockConversion();
            try
            {
                boMain = objData.FindDetails(intTransType, lngKeyNumber);
                objErr = objData.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransStockConversion : FindDetails", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills the passed-in object and returns the data layer's result, unlike the overload that
        /// builds a new object.
        /// </summary>
        public bool FindDetails(BOTransStockConversion boMain)
        {
            bool blnFind = false;
            DATransStockConversion objData = new DATransStockConversion();
            try
            {
                blnFind = objData.FindDetails(boMain);
                objErr = objData.objErr;
                return blnFind;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransStockConversion : FindDetails", err.Message);
                return false;
            }
        }

        public void CalculateCostAmount(BOTransStockConversion boMain)
        {
            double dblConversionPrice = 0;
            double dblConversionQuantity = 0;

            double dblService = 0;
            double dblServiceAmount = 0;
            double dblStockAmount = 0;
            double dblStockRate = 0;
            double dblStockQuantity = 0;

            double dblApportionPercent = 0;
            double dblApportionAmount = 0;
            double dblOtherCharges = 0;
            try
            {
                // Other transaction types leave the item lines unchanged.
                if (boMain.TransTypeNumber == 109)
                {
                    dblService = boMain.TransactionAmount + boMain.InvoiceExpense + boMain.OtherCharges;

                    dblConversionPrice = boMain.ItemTotalAmount;

                    // This is what the transaction, invoice expense and other charges add above
                    // the items' own total. It is negative when they come to less.
                    dblApportionAmount = dblService - dblConversionPrice;

                    foreach (BOTransStockDetails boDetailsItem in boMain.TransDetails)
                    {

                        dblConversionQuantity = boDetailsItem.ItemQuantity;
                        dblStockAmount = boDetailsItem.GrossAmount;

                        // Lines keep their earlier cost values when the items' total or the line
                        // quantity is zero, which avoids dividing by zero.
                        if (dblConversionPrice != 0 && dblConversionQuantity != 0)
                        {
                            // Example: 1000 + 100 against an item total of 1000 leaves 100 to
                            // share. A line with gross 400 and quantity 8 gets 40 percent of it,
                            // so 40 extra and 440 in all.
                            dblApportionPercent = dblStockAmount / dblConversionPrice * 100;
                            dblServiceAmount = dblApportionAmount * dblApportionPercent / 100;

                            dblStockRate = dblStockAmount + dblServiceAmount + dblOtherCharges;
                            // This holds the added share as a percent of gross: (440 - 400) / 400
                            // * 100 = 10 in the example.
                            dblStockQuantity = dblStockAmount != 0 ? (dblStockRate - dblStockAmount) / dblStockAmount * 100 : 0;

                            // Turns the line total into a per-unit cost: 440 / 8 = 55.
                            dblStockRate = dblStockRate / dblConversionQuantity;

                            // The percentage goes to ItemCostRate and the per-unit cost to
                            // ItemCostAmount, both rounded by AmountRound.
                            boDetailsItem.ItemCostRate = BLCommon.AmountRound(dblStockQuantity);
                            boDetailsItem.ItemCostAmount = BLCommon.AmountRound(dblStockRate);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransStockConversion : SaveDetails", err.Message);
            }
        }
    }
}
