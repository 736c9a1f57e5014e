/*
 * Business logic for wages vouchers: a head with a wages ledger, start and stop dates, and a list
 * of employee detail lines. SaveDetails validates, writes the head, copies its number and edit
 * mode onto every detail, writes the details, then rebuilds the postings through SaveAccounts.
 * SaveAccounts turns the head and each employee row into postings saved in one transaction.
 * Deletes remove the details before the head, and the list methods number their rows for display.
 * objErr is replaced by the error object of the last layer called.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace Accounts.BLL
{
    public class BLTransWagesHead : TransTools.BLL.BLTransHead
    {
        #region Function SaveDetails

        /// <summary>
        /// Returns true once head and details are written, even if the postings rebuild fails; that
        /// failure only adds a repost note to objErr. A failed validation or head write returns
        /// false before the details are written.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOTransWagesHead boMain)
        {
            bool blnReturn = false;
            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();
            Accounts.DAL.DATransWagesDetails daDetails = new Accounts.DAL.DATransWagesDetails();
            try
            {
                if (SaveValidation(boMain))
                {
                    blnReturn = daMain.SaveDetails(boMain);
                    objErr = daMain.objErr;

                    if (blnReturn)
                    {
                        #region CurrentNumber Updation

                        // Runs after the head write, so each detail takes the head number as it
                        // stands once saved, along with the head's edit mode.
                        boMain.TransDetails.ToList().ForEach(c => { c.TransHeadNumber = boMain.TransHeadNumber; });
                        boMain.TransDetails.ToList().ForEach(c => { c.EditMode = boMain.EditMode; });
                        #endregion

                        blnReturn = daDetails.SaveDetails(boMain.TransDetails);
                        objErr = daDetails.objErr;

                        if (blnReturn && !SaveAccounts(boMain.TransHeadNumber, boMain.EditMode))
                        {
                            objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                        }
                    }
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransWagesHead : SaveDetails", ex.Message);
                return false;
            }
        }

        #endregion
        #region Function SearchDetails

        /// <summary>
        /// Returns the data layer's table and error object as they come, with no row numbering.
        /// </summary>
        public override DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtMain = new DataTable();
            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();

            try
            {
                dtMain = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;

                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransWagesHead : SearchDetails", ex.Message);

                return null;
            }

        }
        #endregion
        #region Function FindDetails

        /// <summary>
        /// The object created above is replaced by the data layer's result; an exception returns
        /// null, with the error in objErr.
        /// </summary>
        public Accounts.BOL.BOTransWagesHead FindDetails(long lngKeyNumber)
        {
            Accounts.BOL.BOTransWagesHead boMain = new Accounts.BOL.BOTransWagesHead();
            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = daMain.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransWagesHead : FindDetails", ex.Message);

                return null;
            }
        }
        #endregion
        #region Function SaveValidation

        /// <summary>
        /// Runs the shared validation and takes its static error object. It then checks, in order,
        /// the wages ledger, the start date, the stop date and the detail list, returning false at
        /// the first failure with that message set. A null list and an empty list give the same
        /// message. On success it may fill in blank remarks, so validation can change boMain.
        /// </summary>
        private bool SaveValidation(Accounts.BOL.BOTransWagesHead boMain)
        {
            bool blnReturn = true;
            string strRemarks="";

			TransTools.BLL.BLTransValidation blValidation = new TransTools.BLL.BLTransValidation();

			try
			{
				blnReturn = blValidation.SaveValidate(boMain);
				objErr = TransTools.BLL.BLTransValidation.objErr;
				
				if (blnReturn)					
				{
					if (boMain.LedgerNumber == 0)					
					{
							objErr.SetError(1, "BLTransValidation : SaveValidate", "Wages ledger not selected");							
							return false;
					}
					if (!BasicTools.BLL.BLCommon.CheckIsDate(boMain.TransactionStart))
					{
							objErr.SetError(1, "BLTransValidation : SaveValidate", "Invalid transaction starting date");							
							return false;
					}
					if (!BasicTools.BLL.BLCommon.CheckIsDate(boMain.TransactionStop))
					{
							objErr.SetError(1, "BLTransValidation : SaveValidate", "Invalid transaction ending date");							
							return false;
					}
					if (boMain.TransDetails == null)
					{
							objErr.SetError(1, "BLTransValidation : SaveValidate", "No details entered");							
							return false;
					}
					if (boMain.TransDetails.Count == 0)
					{
							objErr.SetError(1, "BLTransValidation : SaveValidate", "No details entered");														
							return false;
					}
                    if(string.IsNullOrEmpty(boMain.TransactionRemarks))
                    {
                        // Blank remarks become the transaction date's three-letter month and
                        // two-digit year. Single quotes are stripped before parsing, and the slash
                        // in the format is replaced by the current culture's date separator. A
                        // date that Convert.ToDateTime cannot parse throws, and validation then
                        // returns false.
                        strRemarks=Convert.ToDateTime(boMain.TransactionDate.Replace("'","")).ToString("MMM/yy");
                        boMain.TransactionRemarks=strRemarks;
                    }
				}

				return blnReturn;				
			
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransWagesHead : SaveValidation", ex.Message);

                return false;
            }
        }
        #endregion
        #region Function DeleteDetails

        /// <summary>
        /// Delete validation runs first, then the details are removed before the head, and the head
        /// only if the detail delete succeeded. A failed validation returns false with the
        /// validator's static error object.
        /// </summary>
        public bool DeleteDetails(Accounts.BOL.BOTransWagesHead boMain)
        {
            bool blnReturn = true;
            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();
            Accounts.DAL.DATransWagesDetails daDetails = new Accounts.DAL.DATransWagesDetails();
            TransTools.BLL.BLTransValidation blValidation = new TransTools.BLL.BLTransValidation();


            try
            {
                if (blValidation.DeleteValidation(boMain))
                {
                    blnReturn = daDetails.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daDetails.objErr;

                    if (blnReturn)
                    {
                        blnReturn = daMain.DeleteDetails(boMain.TransHeadNumber);
                        objErr = daMain.objErr;
                    }
                }
                else
                {
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                    blnReturn = false;
                }
                return blnReturn;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransWagesHead : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion


        #region Accounts

        /// <summary>
        /// Builds the wages postings for a saved voucher from the rows returned for its head
        /// number: one head posting from the first row, then one posting per row for each employee.
        /// All postings use the fixed type 36 and the caller's edit mode. Returns true without
        /// saving when there are no rows or every amount is zero.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnReturn = false;
            int intAccountType = 0;
            long lngAccountNumber = 0;
            Accounts.BOL.BOAccTransaction boMain;
            DataTable dtbMain = new DataTable();

            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();
            BLL.BLAccTransaction blMain = new BLL.BLAccTransaction();
            List<Accounts.BOL.BOAccTransaction> lstMain = new List<Accounts.BOL.BOAccTransaction>();

            try
            {
                blnReturn = true;
                dtbMain = daMain.AccountTransaction(lngHeadNumber);

                if (dtbMain.Rows.Count > 0)
                {
                    lngAccountNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[0]["TransHeadNumber"]);

                    boMain = new Accounts.BOL.BOAccTransaction(36);
                    boMain.EditMode = blnEditMode;
                    boMain.TransHeadNumber = lngAccountNumber;

                    // The account type is read from the first row only and decides the ledger
                    // placement for every posting.
                    intAccountType = BasicTools.BLL.BLCommon.UnboxInteger(dtbMain.Rows[0]["AccountType"]);

                    boMain.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbMain.Rows[0]["TransactionDate"]);
                    // Both the transaction date and the reconcile date come from the
                    // TransactionDate column.
                    boMain.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbMain.Rows[0]["TransactionDate"]);

                    // Type 2 puts the wages ledger in the head slot with book 2, any other type
                    // swaps them, and employee postings take the opposite placement. Example with
                    // type 2, net amounts 500, 0 and 300, and a head amount of 800: a head posting
                    // of 800 on the wages ledger, then employee postings of 500 and 300 with head
                    // 2 and the employee ledger as book. The zero row is dropped.
                    if (intAccountType == 2)
                    {
                        boMain.LedgerNumberBook = 2;
                        boMain.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[0]["LedgerNumber"]);
                    }
                    else
                    {
                        boMain.LedgerNumberHead = 2;
                        boMain.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[0]["LedgerNumber"]);
                    }

                    boMain.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbMain.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtbMain.Rows[0]["TransactionRemarks"],250);

                    if (boMain.TransactionAmount != 0)
                    {
                        lstMain.Add(boMain);
                    }

                    // The loop starts at row 0, so the first row yields both the head posting
                    // above and its own employee posting.
                    for (int intI = 0; intI <= dtbMain.Rows.Count - 1; intI++)
                    {
                        boMain = new Accounts.BOL.BOAccTransaction(36);
                        boMain.EditMode = blnEditMode;
                        boMain.TransHeadNumber = lngAccountNumber;

                        boMain.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbMain.Rows[intI]["TransactionDate"]);
                        boMain.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbMain.Rows[intI]["TransactionDate"]);

                        if (intAccountType == 2)
                        {
                            boMain.LedgerNumberHead = 2;
                            boMain.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["LedgerNumberEmployee"]);
                        }
                        else
                        {
                            boMain.LedgerNumberBook = 2;
                            boMain.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxLongInt(dtbMain.Rows[intI]["LedgerNumberEmployee"]);
                        }

                        // Employee postings use the row's net wages amount, not the head's
                        // transaction amount.
                        boMain.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbMain.Rows[intI]["WagesNetAmount"]);
                        boMain.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(dtbMain.Rows[intI]["TransactionRemarks"],250);

                        if (boMain.TransactionAmount != 0)
                        {
                            lstMain.Add(boMain);
                        }
                    }

                    if (lstMain.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnReturn = blMain.SaveDetails(lstMain);
                        objErr = blMain.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnReturn);
                    }
                }
                else
                {
                    objErr = daMain.objErr;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveAccounts", ex.Message);
                return false;
            }
        }


        #endregion



        /// <summary>
        /// Rows are numbered 1, 2, 3 and so on into SlNumber in the data layer's order; an
        /// exception, such as a missing SlNumber column, gives null with an error.
        /// </summary>
        public DataTable ListEmployeeLedgers(int intAccGroup)
        {
            DataTable dtMain = new DataTable();
            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();
            int intSlNo = 1;
            try
            {
                dtMain = daMain.ListEmployeeLedgers(intAccGroup);
                dtMain.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListEmployeeLedgers", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// The two dates are passed through as given strings, and rows are numbered into SlNumber
        /// the same way as in ListEmployeeLedgers.
        /// </summary>
        public DataTable ListEmployeeWorkingDays(string strStartDate,string strStopDate)
        {
            DataTable dtMain = new DataTable();
            Accounts.DAL.DATransWagesHead daMain = new Accounts.DAL.DATransWagesHead();
            int intSlNo = 1;
            try
            {
                dtMain = daMain.ListEmployeeWorkingDays(strStartDate,strStopDate);
                dtMain.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListEmployeeWorkingDays", ex.Message);
                return null;
            }
        }

    }
}
