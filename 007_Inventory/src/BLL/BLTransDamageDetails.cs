/*
 * Handles the line items of a damage entry: grid edits become item lookups and amount
 * recalculations, and lists of lines are saved, searched, loaded or deleted through
 * DATransDamageDetails. Each calculation calls the next one in a fixed chain (net amount, sales
 * tax, cess, total), so changing any input refreshes every amount after it on the same line. Of
 * the public properties, only TransSeriesType is read here, by the cess step. After each
 * data-layer call the data object's objErr is copied into this one, and saving runs inside a
 * database transaction.
 */
using System;
using System.Collections.Generic;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using Inventory.BOL;
using Inventory.DAL;
using MasterTools.BLL;
using System.Data;

namespace Inventory.BLL
{
    public class BLTransDamageDetails : BLTransDetails
    {
        public byte TaxCalculation { get; set; }
        /// <summary>
        /// Compared with the Estimate series type in CalculateCessAmount; while it holds that
        /// value, every recalculated line gets a zero cess rate.
        /// </summary>
        public byte TransSeriesType { get; set; }
        public bool TransInterState { get; set; }
        public bool TransGSTEntered { get; set; }
        public int TransTypeNumber { get; set; }


        /// <summary>
        /// Applies the text typed into column intColumn to boMain and recalculates the amounts that
        /// depend on it. Returns false only when an item code is not found or an exception is
        /// thrown; numeric columns and unlisted columns return true.
        /// </summary>
        public bool CellValidating(BOTransDamageDetails boMain, int intColumn, string strNewString)
        {
            bool blnError = true;

            try
            {
                // Cleared first so that a message from an earlier edit does not stay on the line
                // once the new value has been accepted.
                boMain.ValidationNote = "";

                switch (intColumn)
                {
                    case (int)eTranColsDamage.ItemCode:
                        blnError = SearchItemCode(boMain, strNewString);
                        if (!blnError)
                        {
                            boMain.ValidationNote = "Item code not found";
                        }
                        break;

                    case (int)eTranColsDamage.ItemQuantity:
                        // The new quantity flows through CalculateNetAmount, which in turn
                        // recomputes tax, cess and total.
                        boMain.ItemQuantity = BLCommon.UnboxDouble(strNewString);
                        CalculateNetAmount(boMain);
                        break;

                    case (int)eTranColsDamage.ItemUnitPrice:
                        boMain.ItemUnitPrice = BLCommon.UnboxDouble(strNewString);
                        CalculateNetAmount(boMain);
                        break;

                    case (int)eTranColsDamage.ItemNetAmount:
                        // Editing the net amount works backwards to the unit price rather than
                        // forwards; tax, cess and total then follow from the typed net amount.
                        boMain.ItemNetAmount = BLCommon.UnboxDouble(strNewString);
                        CalculateUnitAmount(boMain);
                        break;

                    case (int)eTranColsDamage.SalesTaxRate:
                        boMain.SalesTaxRate = BLCommon.UnboxDouble(strNewString);
                        CalculateTaxAmount(boMain);
                        break;


                    default:
                        break;
                }

                return blnError;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs once an edit is committed. Returns true for the item-code column, and for the
        /// item-number column only when the BOMstrItems loaded for that number has EditMode set, in
        /// which case its item code is copied onto the line. Every other column returns false.
        /// </summary>
        public bool CellEditCompleted(BOTransDamageDetails boMain, int intColumn)
        {
            long lngItemNumber = 0;
            bool blnError = false;
            BOMstrItems boItems = new BOMstrItems();


            try
            {
                switch (intColumn)
                {
                    case (int)eTranColsDamage.ItemCode:
                        blnError = true;
                        break;

                    case (int)eTranColsDamage.ItemNumber:
                        lngItemNumber = boMain.ItemNumber;
                        boItems = new BLMstrItems().FindDetails(lngItemNumber);

                        if(boItems.EditMode)
                        {
                            boMain.ItemCode = boItems.ItemCode;
                            blnError = true;

                        }
                        break;



                    default:
                        break;
                }

                return blnError;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the whole list in one database transaction. EndTransaction receives the data
        /// layer's result, or false from the catch block, so a failed or throwing save is not
        /// committed.
        /// </summary>
        public bool SaveDetails(List<BOTransDamageDetails> boMain)
        {
            bool blnSave = false;
            DATransDamageDetails daTransDetail = new DATransDamageDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    // An edit deletes the old lines first; a failed insert rolls them back.
                    DataAccess.BLL.BLDataAccess.BeginTransaction();

                    blnSave = daTransDetail.SaveDetails(boMain);

                    // The data layer's error object replaces this one, so the caller sees why a
                    // save failed.
                    objErr = daTransDetail.objErr;

                    DataAccess.BLL.BLDataAccess.EndTransaction(blnSave);
                }

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageDetails : SaveDetails", e.Message);
                DataAccess.BLL.BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's search table; an exception returns null with objErr set.
        /// </summary>
        public override System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            System.Data.DataTable dtbSearch = new System.Data.DataTable();
            DATransDamageDetails daTransDetail = new DATransDamageDetails();

            try
            {
                dtbSearch = daTransDetail.SearchDetails(boSearch);
                objErr = daTransDetail.objErr;
                return dtbSearch;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageDetails : SearchDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the lines the data layer loads for lngKeyNumber; an exception returns null with
        /// objErr set.
        /// </summary>
        public List<BOTransDamageDetails> FindDetails(long lngKeyNumber)
        {
            List<BOTransDamageDetails> objList = new List<BOTransDamageDetails>();
            DATransDamageDetails daTransDetail = new DATransDamageDetails();

            try
            {
                objList = daTransDetail.FindDetails(lngKeyNumber);

                objErr = daTransDetail.objErr;


                return objList;
            }

            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageDetails : FindDetails", e.Message);
                return null;
            }
        }

        private bool SaveValidation(List<BOTransDamageDetails> boMain)
        {
            bool blnFlagMain = true;

            try
            {

                return blnFlagMain;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageDetails : SaveValidation", e.Message);
                return false;
            }
        }
 

        /// <summary>
        /// Deletes every line stored under boMain.TransHeadNumber, but only after BLTransValidation
        /// approves. If validation refuses, the method returns false and copies the validator's
        /// static objErr into this object.
        /// </summary>
        public bool DeleteDetails(BOTransDamageDetails boMain)
        {
            bool blnSave = true;
            DATransDamageDetails daTransDetail = new DATransDamageDetails();
            BLTransValidation blTransValidation = new BLTransValidation();


            try
            {
                if (blTransValidation.DeleteValidation(boMain))
                {
                    blnSave = daTransDetail.DeleteDetails(boMain.TransHeadNumber);

                    objErr = daTransDetail.objErr;
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnSave = false;
                }

                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "BLTransDamageDetails : DeleteDetails", e.Message);
                return false;
            }
        }

        public bool ReCalculateColumnValues(List<BOTransDamageDetails> lboDetails)
        {
            bool blnFlag = false;

            try
            {
                foreach (BOTransDamageDetails boDetails in lboDetails)
                {            
                }
                return blnFlag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the code through BLMstrItems.FindDetails_Code, which fills boSearchItem. The
        /// item number, code and name are copied onto the line only on a match, so a miss leaves
        /// the line's previous item in place.
        /// </summary>
        public bool SearchItemCode(BOTransDamageDetails boMain, string strItemCode)
        {
            bool blnFlagMain = false;
            BOMstrItems boSearchItem = new BOMstrItems();
            BLMstrItems blMstrItems = new BLMstrItems();

            try
            {
                boSearchItem.ItemCode = strItemCode;

                blnFlagMain = blMstrItems.FindDetails_Code(boSearchItem);

                if (blnFlagMain == true)
                {
                    boMain.ItemNumber = boSearchItem.ItemNumber;
                    boMain.ItemCode = boSearchItem.ItemCode;
                    boMain.ItemName = boSearchItem.ItemName;
                }

                return blnFlagMain;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CalculateNetAmount(BOTransDamageDetails boMain)
        {
            try
            {
                // Example: quantity 4 at unit price 25 gives a net amount of 100; at 5% tax and 1%
                // cess the chain then sets tax 5, cess 1 and total 106.
                boMain.ItemNetAmount = BLCommon.AmountRound(boMain.ItemUnitPrice * (boMain.ItemQuantity));
                CalculateTaxAmount(boMain);
            }
            catch (Exception)
            {

            }
        }

        public void CalculateUnitAmount(BOTransDamageDetails boMain)
        {
            try
            {
                // A zero quantity is replaced by 1 before the division, so the unit price equals
                // the net amount and the quantity column itself shows 1. Without this, the double
                // division would yield infinity or NaN.
                if (boMain.ItemQuantity == 0)
                    boMain.ItemQuantity = 1;

                boMain.ItemUnitPrice = BLCommon.AmountRound(boMain.ItemNetAmount / boMain.ItemQuantity);
                CalculateTaxAmount(boMain);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sales tax is a percentage of the net amount. The cess is then calculated, and both are
        /// added into the total.
        /// </summary>
        public void CalculateTaxAmount(BOTransDamageDetails boMain)
        {
            try
            {
                // Example: a net amount of 200 at a rate of 12 gives 200 * 12 / 100 = 24.
                boMain.SalesTaxAmount = BLCommon.AmountRound(((boMain.ItemNetAmount) * boMain.SalesTaxRate) / 100);
                CalculateCessAmount(boMain);
            }
            catch (Exception)
            {

            }
        }

        public void CalculateCessAmount(BOTransDamageDetails boMain)
        {
            try
            {
                // The rate itself is overwritten with 0, not just the amount, so the zero stays on
                // the line for later recalculations.
                if (TransSeriesType == (int)GeneralTools.BOL.eSeriesType.Estimate)
                {
                    boMain.ItemCessRate = 0;
                }

                boMain.ItemCessAmount = BLCommon.AmountRound(((boMain.ItemNetAmount) * boMain.ItemCessRate) / 100);
                CalculateTotalAmount(boMain);
            }
            catch (Exception)
            {

            }
        }

        public void CalculateTotalAmount(BOTransDamageDetails boMain)
        {
            try
            {
                // The three rounded parts are added and the sum is rounded again; for example, 100
                // + 5 + 1 gives 106.
                boMain.ItemTotalAmount = BLCommon.AmountRound(boMain.ItemNetAmount + boMain.SalesTaxAmount + boMain.ItemCessAmount);
            }
            catch (Exception)
            {

            }
        }

    }
}
