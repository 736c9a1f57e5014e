using System;
using System.Collections.Generic;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Accounts.BOL;

namespace Accounts.DAL
{
    /// <summary>
    /// Lines of the many-line ledger vouchers (TransLedgerDetails), saved and read by head number.
    /// </summary>
    public class DATransLedgerDetails
    {
        public BOError objErr = new BOError();

        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the lines of the head the first line names: an edited voucher loses its old
        /// lines first, then every line is inserted with its serial number from 1.
        /// </summary>
        public bool SaveDetails(List<BOTransLedgerDetails> boDetails)
        {
            string strQuery = "";
            bool blnReturn = true;
            try
            {
                if (boDetails.Count == 0)
                {
                    return true;
                }
                if (boDetails[0].EditMode)
                {
                    blnReturn = DeleteDetails(boDetails[0].TransHeadNumber);
                }
                for (int intRow = 0; intRow < boDetails.Count && blnReturn; intRow++)
                {
                    boDetails[intRow].TransSerialNumber = intRow + 1;
                    strQuery = "INSERT INTO TransLedgerDetails (TransHeadNumber, TransSerialNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, CustomerNumber, MemberNumber, TransNarration, ReceiptAmount, PaymentAmount) ";
                    strQuery = strQuery + "VALUES (" + boDetails[intRow].TransHeadNumber + ", " + boDetails[intRow].TransSerialNumber + ", " + BLCommon.UnboxDateString(boDetails[intRow].ReconcileDate);
                    strQuery = strQuery + ", " + boDetails[intRow].LedgerNumberBook + ", " + boDetails[intRow].LedgerNumberHead + ", " + boDetails[intRow].CustomerNumber + ", " + boDetails[intRow].MemberNumber;
                    strQuery = strQuery + ", '" + SqlText(boDetails[intRow].TransNarration) + "', " + Convert.ToDouble(boDetails[intRow].ReceiptAmount) + ", " + Convert.ToDouble(boDetails[intRow].PaymentAmount) + ")";
                    blnReturn = BLDataAccess.ExecuteNonQuery(strQuery);
                    objErr = BLDataAccess.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        public List<BOTransLedgerDetails> FindDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbDetails;
            BOTransLedgerDetails boItem;
            List<BOTransLedgerDetails> boDetails = new List<BOTransLedgerDetails>();
            try
            {
                strQuery = "SELECT TransHeadNumber, TransSerialNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, CustomerNumber, MemberNumber, TransNarration, ReceiptAmount, PaymentAmount ";
                strQuery = strQuery + "FROM TransLedgerDetails ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + lngKeyNumber + ") ";
                strQuery = strQuery + "ORDER BY TransSerialNumber";
                dtbDetails = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                for (int intRow = 0; intRow < dtbDetails.Rows.Count; intRow++)
                {
                    boItem = new BOTransLedgerDetails();
                    boItem.EditMode = true;
                    boItem.TransHeadNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["TransHeadNumber"]);
                    boItem.TransSerialNumber = BLCommon.UnboxInteger(dtbDetails.Rows[intRow]["TransSerialNumber"]);
                    boItem.ReconcileDate = BLCommon.DateDataBoxing(dtbDetails.Rows[intRow]["ReconcileDate"]);
                    boItem.LedgerNumberBook = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["LedgerNumberBook"]);
                    boItem.LedgerNumberHead = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["LedgerNumberHead"]);
                    boItem.CustomerNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["CustomerNumber"]);
                    boItem.MemberNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["MemberNumber"]);
                    boItem.TransNarration = BLCommon.UnboxString(dtbDetails.Rows[intRow]["TransNarration"], 250);
                    boItem.ReceiptAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["ReceiptAmount"]);
                    boItem.PaymentAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["PaymentAmount"]);
                    boDetails.Add(boItem);
                }
                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerDetails : FindDetails", ex.Message);
                return null;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnReturn;
            try
            {
                blnReturn = BLDataAccess.ExecuteNonQuery("DELETE FROM TransLedgerDetails WHERE (TransHeadNumber = " + lngKeyNumber + ")");
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerDetails : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
