/*
 * Business logic for ledger opening balances, with its own static error object instead of the
 * shared BLMaster one. Finds and saves pass straight to DAMstrLedgerOpening and copy
 * DAMaster.objErr afterwards. CreateYearOpeningBalance reads ledger balances for the previous year
 * number through BLReportAccounts and saves them through SaveYearOpening as openings for the new
 * year.
 */
using System;
using System.Data;
using Accounts.BOL;
using Accounts.DAL;
using BasicTools.BOL;
using BasicTools.BLL;
using MasterTools.BLL;
using MasterTools.DAL;

namespace Accounts.BLL
{
    public class BLMstrLedgerOpening
    {
        /// <summary>
        /// This is a separate static error slot, and each call replaces it with the data layer's
        /// error object.
        /// </summary>
        public static BOError objErr = new BOError();

        public BOMstrLedgerOpening FindDetails(long lngItemNumber)
        {
            BOMstrLedgerOpening boOpen = new BOMstrLedgerOpening();
            DAMstrLedgerOpening objDALOpen = new DAMstrLedgerOpening();

            try
            {
                boOpen = objDALOpen.FindDetails(lngItemNumber);
                objErr = DAMaster.objErr;
                return boOpen;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "BLTransLedgerOpening : FindDetails", ex.Message);
                return null;
            }
        }
        public bool SaveDetails(BOMstrLedgerOpening boOpening, bool blnEditMode)
        {
            bool blnSave = false;
            DAMstrLedger objDALLedger = new DAMstrLedger();
            DAMstrLedgerOpening objDALOpening = new DAMstrLedgerOpening();

            try
            {                
                blnSave = objDALOpening.SaveDetails(boOpening, blnEditMode);
                objErr = DAMaster.objErr;
                                
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "BLMstrLedgerOpening : SaveDetails", ex.Message);
                return false;
            }
        }
        public bool SaveYearOpening(DataTable dtYearOpening,byte bytYearNumber)
        {
            bool blnSave = false;
            DAMstrLedgerOpening objDALOpening = new DAMstrLedgerOpening();

            try
            {
                blnSave = objDALOpening.SaveYearOpening(dtYearOpening,bytYearNumber);
                objErr = DAMaster.objErr;

                return blnSave;
            }
            catch (Exception)
            {
                // An exception here returns false without updating objErr.
                return false;
            }
        }
        /// <summary>
        /// Example: NewYearNumber 5 reads the balances of year 4 via LedgerYearBalance with "0" and
        /// saves them as openings for year 5.
        /// </summary>
        public bool CreateYearOpeningBalance(byte NewYearNumber)
        {
            bool blnSave = false;
            byte bytYearNumber = 0;
            DataTable dtBalance = new DataTable();
            BLReportAccounts objBL = new BLReportAccounts();

            try
            {                
                bytYearNumber = BLCommon.UnboxByte(NewYearNumber - 1);
                dtBalance = objBL.LedgerYearBalance("0", bytYearNumber);

                // A null balance table skips the save and returns false.
                if(dtBalance != null)
                {
                    blnSave = this.SaveYearOpening(dtBalance,NewYearNumber);
                }

                return blnSave;
            }
            catch(Exception ex)
            {
                objErr.SetError((sbyte)(-1), "CreateYearOpeningBalance", ex.Message);
                return false;
            }
        }
    }
}
