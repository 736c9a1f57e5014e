/*
 * Handles item opening stock: it reads and saves an item's opening record, saves a whole year's
 * opening table, deletes the current year's opening stock, and carries closing balances into a new
 * year. Each method forwards to DAMstrItemOpening; the read and both save methods then point the
 * static objErr at DAMaster.objErr so callers see the data layer's error. Any exception becomes a
 * code -1 entry with a false or null result. CreateYearOpeningStock reads the previous year's item
 * balances through the stock report class and saves them with SaveYearOpening.
 */
using System;
using System.Data;
using Inventory.BOL;
using Inventory.DAL;
using BasicTools.BOL;
using BasicTools.BLL;
using MasterTools.DAL;

namespace Inventory.BLL
{
    public class BLMstrItemOpening
    {
        public static BOError objErr = new BOError();

        #region FindDetails
        /// <summary>
        /// To get master details for Opening
        /// </summary>
        /// <returns></returns>
        public BOMstrItemOpening FindDetails(long lngItemNumber)
        {
            BOMstrItemOpening boMain = new BOMstrItemOpening();
            DAMstrItemOpening daMain = new DAMstrItemOpening();

            try
            {
                boMain = daMain.FindDetails(lngItemNumber);
                // After the read, objErr is pointed at DAMaster's static error object, and later
                // SetError calls here write into that object.
                objErr = DAMaster.objErr;
                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransLedgerOpening : FindDetails", err.Message);
                return null;
            }
        }
        #endregion

        #region SaveDetails
        /// <summary>
        /// To Save Values for OPENING
        /// </summary>
        /// <returns></returns>
        public bool SaveDetails(BOMstrItemOpening boOpening, bool blnEditMode)
        {
            bool blnSave = false;

            DAMstrItemOpening daOpening = new DAMstrItemOpening();
            try
            {
                // blnEditMode is passed through unchanged, and this class does no validation of
                // the opening record.
                blnSave = daOpening.SaveDetails(boOpening, blnEditMode);
                objErr = DAMaster.objErr;

                return blnSave;

            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLMstrItemOpening : SaveDetails", err.Message);
                return false;
            }
        }

        #endregion

        public bool SaveYearOpening(DataTable dtYearOpening, byte bytYearNumber)
        {
            bool blnSave = false;

            DAMstrItemOpening daOpening = new DAMstrItemOpening();
            try
            {
                // Also used by CreateYearOpeningStock to store the previous year's balances as the
                // opening of the new year.
                blnSave = daOpening.SaveYearOpening(dtYearOpening, bytYearNumber);
                objErr = DAMaster.objErr;
                return blnSave;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLMstrItemOpening : SaveYearOpening", err.Message);
                return false;
            }
        }



        /// <summary>
        /// To delete the item opening from the database
        /// </summary>
        /// <returns></returns>
        public bool DeleteEntireOpeningStock()
        {
            int intOpeningNumber = 0;
            bool blnClear = false;

            DAMstrItemOpening daLedgerOpening = new DAMstrItemOpening();
            try
            {
                // Deletes the opening stock of the year currently set in BOGlobal.YearNumber,
                // which serves as the opening number. objErr is not taken from the data layer
                // here.
                intOpeningNumber = BOGlobal.YearNumber;
                blnClear = daLedgerOpening.DeleteEntireOpeningStock(intOpeningNumber);

                return blnClear;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLMstrItemOpening : DeleteEntireOpeningStock", err.Message);
                return false;
            }
        }

        /// <summary>
        /// To Create new year opening
        /// </summary>
        /// <param name="NewYearNumber"></param>
        /// <returns></returns>
        public bool CreateYearOpeningStock(byte NewYearNumber)
        {
            bool blnSave = false;
            byte bytOldYear = 0;
            DataTable dtbYearBalance = new DataTable();
            BLReportItemStock blReportItem = new BLReportItemStock();

            try
            {
                // NewYearNumber - 1 is int arithmetic, so the result is converted back to a byte;
                // for example, new year 5 reads the balances of year 4.
                bytOldYear = BLCommon.UnboxByte(NewYearNumber - 1);
                dtbYearBalance = blReportItem.ItemYearBalance(bytOldYear);

                // A null balance table returns false without saving. A non-null table, even an
                // empty one, is passed to SaveYearOpening.
                if (dtbYearBalance != null)
                {
                    blnSave = SaveYearOpening(dtbYearBalance, NewYearNumber);
                }

                return blnSave;
            }
            catch (Exception err)
            {
                // Failures are tagged "CreateItemOpening" in objErr.
                objErr.SetError((sbyte)-1, "CreateItemOpening", err.Message);
                return false;
            }
        }

    }
}
