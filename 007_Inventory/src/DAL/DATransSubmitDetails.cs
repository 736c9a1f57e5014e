/*
 * Reads and writes the TransSubmitDetails rows that belong to one transaction head, each row
 * holding a currency value, a count and an amount. SaveDetails runs SaveValidation first, then in
 * edit mode deletes the head's existing rows before inserting the whole list again, so a save
 * replaces rather than merges. FindDetails builds the list from SeekDetails with EditMode set, so
 * a list it returns can go straight back to SaveDetails. Every method reports failures through the
 * shared objErr field instead of throwing.
 */
using System;
using System.Linq;
using System.Data;
using BasicTools;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;

namespace Inventory.DAL
{
    // Transaction Details
    public class DATransSubmitDetails
    {
        #region Variables and Constructors
        /// <summary>
        /// Holds the last error. After each database call it is replaced with BLDataAccess.objErr,
        /// and the catch blocks fill it through SetError.
        /// </summary>
        public BOError objErr = new BOError();
        #endregion

        #region Insert - Edit - Delete - Search - Validation Fields
        /// <summary>
        /// Returns true only if validation passes, the optional delete succeeds and every insert
        /// runs without an error number. An empty list passes validation and returns true without
        /// touching the database.
        /// </summary>
        public bool SaveDetails(System.Collections.Generic.List<BOTransSubmitDetails> boDetails)
        {
            int iLoop = 0;
            bool blnStatus = false;
            string strText;
            BOTransSubmitDetails boChildItems;

            try
            {
                if (SaveValidation(boDetails) == true)
                {
                    blnStatus = true;
                    boChildItems = new BOTransSubmitDetails();
                    // Only the first item's EditMode and TransHeadNumber are read, so all items
                    // are expected to share one head number. For example, head 15 in edit mode
                    // first loses all its stored rows, and then the list is inserted in their
                    // place.
                    if (boDetails.Count > 0 && boDetails[0].EditMode == true)
                    {
                        strText = "DELETE FROM TransSubmitDetails ";
                        strText = strText + "WHERE (TransHeadNumber = " + boDetails[0].TransHeadNumber + ")";
                        blnStatus = BLDataAccess.ExecuteNonQuery(strText);
                        objErr = BLDataAccess.objErr;
                    }

                    // If the delete failed, no inserts are attempted and false is returned.
                    if (blnStatus == true)
                    {
                        for (iLoop = 0; iLoop < boDetails.Count(); iLoop++)
                        {
                            boChildItems = boDetails[iLoop];
                            strText = "INSERT INTO TransSubmitDetails(TransHeadNumber, CurrencyValue, CurrencyCount, CurrencyAmount)";
                            strText = strText + "VALUES (" + Convert.ToInt64(boChildItems.TransHeadNumber) + ", " + Convert.ToInt32(boChildItems.CurrencyValue) + ", "
                                + Convert.ToDouble(boChildItems.CurrencyCount) + ", " + Convert.ToDouble(boChildItems.CurrencyAmount) + ")";
                            blnStatus = BLDataAccess.ExecuteNonQuery(strText);
                            objErr = BLDataAccess.objErr;
                            // The error number is checked as well as the returned status. Any
                            // nonzero value stops the loop, and inserts already made before the
                            // failure are left in place.
                            if (objErr.ErrorNumber != 0)
                            {
                                blnStatus = false;
                                break;
                            }
                        }
                    }
                }
                return (blnStatus);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitDetails : SaveDetails", exErr.Message);
                return false;
            }
        }

        /// <summary>
        /// A nonzero TransKeyNumber takes precedence over the date range. With neither set, every
        /// row is returned. On an exception, the table built so far, possibly empty, is returned
        /// and objErr is set.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strText = "";
            long intSlNo = 1;
            DataTable dtbTable = new DataTable();

            try
            {
                // SlNumber, SeriesCode and CustomerName are placeholder columns. SlNumber is
                // filled after the query.
                strText = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strText = strText + "FROM TransSubmitDetails ";
                if (boSearch.TransKeyNumber != 0)
                {
                    strText = strText + "WHERE (TransHeadNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition == true)
                {
                    strText = strText + "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }
                strText = strText + "ORDER BY TransactionDate DESC;";
                dtbTable = BLDataAccess.ExecuteDataQuery(strText);
                // Numbers rows 1, 2, 3 and so on in the order the query returned them, so the
                // newest transaction gets 1.
                dtbTable.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitDetails : ListDetailsTable", exErr.Message);
            }

            return dtbTable;
        }
        
        /// <summary>
        /// Returns an empty list when the head has no rows and null on any exception. If
        /// SeekDetails fails and returns null, reading its Rows throws here, and that exception is
        /// caught too.
        /// </summary>
        public System.Collections.Generic.List<BOTransSubmitDetails> FindDetails(long lngKeyNumber)
        {
            DataTable dtbTable = new DataTable();
            BOTransSubmitDetails boDetails = new BOTransSubmitDetails();
            System.Collections.Generic.List<BOTransSubmitDetails> boDetailsList = new System.Collections.Generic.List<BOTransSubmitDetails>();

            try
            {
                dtbTable = SeekDetails(lngKeyNumber);
                if (dtbTable.Rows.Count != 0)
                {
                    for (int iLoop = 0; iLoop <= dtbTable.Rows.Count - 1; iLoop++)
                    {
                        boDetails = new BOTransSubmitDetails();
                        // Marking items as editable makes a later SaveDetails delete the stored
                        // rows before re-inserting.
                        boDetails.EditMode = true;

                        // SerialNumber is 1-based and follows SeekDetails' ordering, so it is not
                        // stored in the table.
                        boDetails.SerialNumber = iLoop + 1;
                        boDetails.TransHeadNumber = BLCommon.UnboxLongInt(dtbTable.Rows[iLoop]["TransHeadNumber"]);
                        boDetails.CurrencyValue = BLCommon.UnboxInteger(dtbTable.Rows[iLoop]["CurrencyValue"]);
                        boDetails.CurrencyCount = BLCommon.UnboxDouble(dtbTable.Rows[iLoop]["CurrencyCount"]);
                        boDetails.CurrencyAmount = BLCommon.UnboxDouble(dtbTable.Rows[iLoop]["CurrencyAmount"]);
                        boDetailsList.Add(boDetails);
                    }
                }
                return boDetailsList;
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitDetails : FindDetails", exErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Rows come back with the largest CurrencyValue first. Returns null on an exception.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strText;
            DataTable dtbTable = new DataTable();

            try
            {
                strText = "SELECT TransHeadNumber, CurrencyValue, CurrencyCount, CurrencyAmount ";
                strText += "FROM TransSubmitDetails ";
                strText = strText + "WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                strText += "ORDER BY CurrencyValue DESC";

                dtbTable = BLDataAccess.ExecuteDataQuery(strText);
                return (dtbTable);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitDetails : SeekDetails", exErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes every detail row for the head number. Deleting a head that has no rows still
        /// depends only on what ExecuteNonQuery reports.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                string strText;
                bool blnStatus;

                strText = "DELETE FROM TransSubmitDetails WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                blnStatus = BLDataAccess.ExecuteNonQuery(strText);

                objErr = BLDataAccess.objErr;
                return (blnStatus);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitDetails : DeleteDetails", exErr.Message);
                return false;
            }
        }

        /// <summary>
        /// Performs no checks and returns true for any list, including an empty one, so SaveDetails
        /// always proceeds past its validation step.
        /// </summary>
        public bool SaveValidation(System.Collections.Generic.List<BOTransSubmitDetails> boTrans)
        {
            bool blnStatus = true;

            try
            {
                return blnStatus;
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitDetails : SaveValidation", exErr.Message);
                return false;
            }
        }
        #endregion
    }
}
