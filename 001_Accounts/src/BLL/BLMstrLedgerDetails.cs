/*
 * Business logic for ledgers with their extended details, such as address, tax, credit and cheque
 * data, layered over the plain ledger handled by BLMstrLedger. A save writes the base ledger first
 * and then writes the details under the number the base ledger holds. A find reads the details and
 * the base ledger, then copies the base ledger's number and edit mode onto the outer object.
 * Lookups by phone or tax text open a picker dialog when several ledgers match. Cheque helpers
 * read and advance a stored cheque number per ledger, and failures come back as false, null or an
 * empty string with the error in BLMaster.objErr.
 */
using System;
using BasicTools.BLL;
using BasicTools.UIL;
using System.Data;
using Accounts.BOL;
using Accounts.DAL;
using System.Windows.Forms;
using BasicTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.DAL;

namespace Accounts.BLL
{
    /// <summary>
    /// Derives from BLMstrLedger, yet the base ledger is saved and read through separate new
    /// BLMstrLedger instances.
    /// </summary>
    public class BLMstrLedgerDetails:BLMstrLedger
    {
        public bool SaveDetails(BOMstrLedgerDetails boMain)
        {
            bool blnSave = false;
            DAMstrLedgerDetails objDALMain = null;

            try
            {
                objDALMain = new DAMstrLedgerDetails();

                // SaveValidation always returns true, so this branch is always taken.
                if (this.SaveValidation(boMain) == true)
                {
                    // The base ledger is saved first, and the detail row is written under the
                    // number boLedger holds after that save, which the next line copies onto
                    // boMain.
                    blnSave = new BLMstrLedger().SaveDetails(boMain.boLedger);
                    (boMain as BOMaster).Number = (boMain.boLedger as BOMaster).Number;

                    // If the base save fails, the details are not written and the error from the
                    // ledger save is left in place.
                    if (blnSave == true)
                    {
                        blnSave = objDALMain.SaveDetails((BOMstrLedgerDetails)boMain);
                        BLMaster.objErr = DAMaster.objErr;
                    }                    
                }

                return blnSave;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the detail record, then the base ledger by the same key. Number and EditMode are
        /// taken from the base ledger, so the outer object reports the ledger's state.
        /// </summary>
        public BOMstrLedgerDetails FindDetails(long lngKeyNumber)
        {
            BOMstrLedgerDetails boMain = new BOMstrLedgerDetails();
            DAMstrLedgerDetails objDALMain = new DAMstrLedgerDetails();

            try
            {
                boMain = objDALMain.FindDetails(lngKeyNumber);
                BLMaster.objErr = DAMaster.objErr;

                // If the detail read returned null, this assignment throws, and the method returns
                // null with the error recorded.
                boMain.boLedger = new BLMstrLedger().FindDetails(lngKeyNumber);

                (boMain as BOMaster).Number = (boMain.boLedger as BOMaster).Number;
                (boMain as BOMaster).EditMode = (boMain.boLedger as BOMaster).EditMode;

                return boMain;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Holds no checks and always returns true.
        /// </summary>
        private bool SaveValidation(BOMstrLedgerDetails boMain)
        {
            bool blnSave = true;

            try
            {
                return blnSave;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : SaveValidation", ex.Message);
                return false;
            }
        }
        public bool DeleteDetails(BOMstrLedgerDetails boMain)
        {
            bool blnDelete = true;
            DAMstrLedgerDetails objDALMstr = new DAMstrLedgerDetails();
            BLMasterValidation objBLMasterVald = new BLMasterValidation();

            try
            {
                // Deletion through DAMstrLedgerDetails uses only the number, and only after the
                // shared delete validation passes.
                if (objBLMasterVald.DeleteValidation(boMain) == true)
                {
                    blnDelete = objDALMstr.DeleteDetails(boMain.Number);
                    BLMaster.objErr = BLMasterValidation.objErr;
                }
                else
                {
                    BLMaster.objErr = BLMasterValidation.objErr;
                    blnDelete = false;
                }

                return blnDelete;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Searches ledgers by the given text and find type. One match is converted directly.
        /// Several matches open frmSearchPopup so the user picks one, and the chosen number filters
        /// the rows back to one. No match, or a picked number missing from the table, returns an
        /// empty BOMstrLedgerDetails rather than null.
        /// </summary>
        public BOMstrLedgerDetails SearchLedgerPhoneTax(string strLedgerPhone, byte bytFindType)
        {
            BOMstrLedgerDetails boLedger = new BOMstrLedgerDetails();
            DataRow[] arrRowFil;
            long lngLedNumber = 0;
            DataTable dtSearch = new DataTable();
            DAMstrLedgerDetails objDALMstr = new DAMstrLedgerDetails();

            try
            {
                dtSearch = objDALMstr.SearchLedgerCustomer(strLedgerPhone, bytFindType);

                if (dtSearch.Rows.Count == 1)
                {
                    boLedger = this.ConvertToObject(dtSearch);
                }
                else if (dtSearch.Rows.Count > 1)
                {
                    // The dialog is shown modally, so lngMstrNumber is read only after the user
                    // closes it.
                    frmSearchPopup objfrmSearch = new frmSearchPopup();
                    objfrmSearch.dtDataSearch = dtSearch;
                    objfrmSearch.ShowDialog();
                    lngLedNumber = objfrmSearch.lngMstrNumber;
                    objfrmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    // The filter yields one row when the picked number is a listed ledger. Any
                    // other number yields none, and the empty object is returned.
                    arrRowFil = dtSearch.Select("NumberColumn = " + lngLedNumber);
                    if (arrRowFil.Length != 0)
                    {
                        // The matching row is copied into a new one-row table, so ConvertToObject,
                        // which needs exactly one row, can be reused.
                        dtSearch = arrRowFil.CopyToDataTable();
                        boLedger = this.ConvertToObject(dtSearch);
                    }
                }
                return boLedger;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedger : SearchLedgerPhoneTax", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Maps a single-row table to an object, filling the outer detail object and its nested
        /// boLedger with name, status, code and remarks. Any row count other than one returns an
        /// empty object. A missing column records the message and returns the partly filled object
        /// instead of null.
        /// </summary>
        private BOMstrLedgerDetails ConvertToObject(DataTable dtSearch)
        {
            BOMstrLedgerDetails boLedger = new BOMstrLedgerDetails();

            try
            {
                if (dtSearch.Rows.Count == 1)
                {
                    (boLedger as BOMaster).Number = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumber"]);
                    (boLedger as BOMaster).Name = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 250);
                    (boLedger as BOMaster).Status = BLCommon.UnboxByte(dtSearch.Rows[0]["LedgerStatus"]);
                    (boLedger as BOMasterDetail).Code = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerCode"], 250);
                    (boLedger as BOMasterDetail).Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerRemarks"], 250);

                    (boLedger.boLedger as BOMaster).Name = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 250);
                    (boLedger.boLedger as BOMaster).Status = BLCommon.UnboxByte(dtSearch.Rows[0]["LedgerStatus"]);
                    (boLedger.boLedger as BOMasterDetail).Code = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerCode"], 250);
                    (boLedger.boLedger as BOMasterDetail).Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerRemarks"], 250);

                    // The remaining columns map to fields of the detail object, each read with the
                    // Unbox helper matching its type.
                    boLedger.HouseName = BLCommon.UnboxString(dtSearch.Rows[0]["HouseName"], 250);
                    boLedger.LedgerPlace = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerPlace"], 250);
                    boLedger.LedgerPost = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerPost"], 250);
                    boLedger.PostalCode = BLCommon.UnboxString(dtSearch.Rows[0]["PostalCode"], 250);
                    boLedger.PhoneNumber = BLCommon.UnboxString(dtSearch.Rows[0]["PhoneNumber"], 250);
                    boLedger.GSTNumber = BLCommon.UnboxString(dtSearch.Rows[0]["GSTNumber"], 250);
                    boLedger.StateNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["StateNumber"]);
                    boLedger.SeriesNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["SeriesNumber"]);
                    boLedger.PriceTypeNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["PriceTypeNumber"]);
                    boLedger.AreaCodeNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["AreaCodeNumber"]);
                    boLedger.LedgerCreditDays = BLCommon.UnboxShortInt(dtSearch.Rows[0]["LedgerCreditDays"]);
                    boLedger.LedgerCreditLimit = BLCommon.UnboxDouble(dtSearch.Rows[0]["LedgerCreditLimit"]);
                    boLedger.LedgerNumberAgent = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumberAgent"]);
                    boLedger.PANCardNumber = BLCommon.UnboxString(dtSearch.Rows[0]["PANCardNumber"], 250);
                }

                return boLedger;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "ConvertToObject", ex.Message);
                return boLedger;
            }
        }
        /// <summary>
        /// Reads mapping status through the voucher matching data layer. An exception also gives
        /// false, so a failure looks like a false status except for the entry in objErr.
        /// </summary>
        public bool VoucherMappingStatus(long lngLedgerNumber)
        {
            bool blnAllowDelete = false;
            DAAccTransMatching objDAL = new DAAccTransMatching();

            try
            {
                blnAllowDelete = objDAL.VoucherMappingStatus(lngLedgerNumber);

                return blnAllowDelete;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : VoucherMappingStatus", ex.Message);
                return false;
            }
        }
        public bool ChangeLedgerNameLetterCase(byte byteCaseType)
        {
            bool blnChange = false;
            DAMstrLedgerDetails objDALMstr = new DAMstrLedgerDetails();

            try
            {
                // Case type 0 requests no change, so the database is not touched and false is
                // returned.
                if (byteCaseType == 0) //None
                {
                    return false;
                }

                // An exception here returns false without recording an error.
                blnChange = objDALMstr.ChangeLedgerNameLetterCase(byteCaseType);

                return blnChange;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public string FindChequeNumber(long lngLedgerNumber)            
        {
            long lngChequeNumber = 0;
            string strChequeNumber = "";
            DAMstrLedgerDetails objDALMstr = new DAMstrLedgerDetails();

            try
            {
                lngChequeNumber = objDALMstr.FindChequeNumber(lngLedgerNumber);
                // A cheque number of 0 is returned as an empty string, and any other value as its
                // decimal text, for example 1005 gives "1005".
                if(lngChequeNumber!=0)
                {
                    strChequeNumber = lngChequeNumber.ToString();
                }

                return strChequeNumber;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : FindChequeNumber", ex.Message);
                return "";
            }
        }
        public bool UpdateChequeNumber(long lngLedgerNumber, string strChequeNumber)
        {
            bool blnUpdate = false;
            long lngChequeNumber = 0;
            DAMstrLedgerDetails objDALMstr = new DAMstrLedgerDetails();

            try
            {
                // Stores the number after the one given: "1005" is parsed, incremented and saved
                // as 1006.
                lngChequeNumber = BLCommon.UnboxLongInt(strChequeNumber);
                lngChequeNumber++;

                blnUpdate = objDALMstr.UpdateChequeNumber(lngLedgerNumber,lngChequeNumber);

                return blnUpdate;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : UpdateChequeNumber", ex.Message);
                return false;
            }
        }
        public string FindChequeDesignName(long lngLedgerNumber)
        {
            string strDesignName = "";            
            DAMstrLedgerDetails objDALMstr = new DAMstrLedgerDetails();

            try
            {
                // Returns an empty string on exception, with the message recorded.
                strDesignName = objDALMstr.FindChequeDesignName(lngLedgerNumber);
                                
                return strDesignName;
            }
            catch (Exception ex)
            {
                BLMaster.objErr.SetError((sbyte)(-1), "BLMstrLedgerDetails : FindChequeDesignName", ex.Message);
                return "";
            }
        }
    }
}
