using System;
using System.Data;
using System.Globalization;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.DAL;
using ServiceInvoice.BOL;

namespace ServiceInvoice.DAL
{
    /// <summary>
    /// Reads one service from MstrService for an invoice line: the master columns through the
    /// shared master code (by number, or by code when one is given), then the service's own rates
    /// and ledgers.
    /// </summary>
    public class DAMstrServices : DAMasterDetails
    {
        /// <summary>
        /// EditMode on the returned object says whether the service was found.
        /// </summary>
        public BOServiceMaster FindDetails(long lngServiceNumber, string strServiceCode = "")
        {
            string strSQL = "";
            DataTable dtbService = new DataTable();
            BOServiceMaster boService = new BOServiceMaster();

            try
            {
                boService.Number = lngServiceNumber;
                boService.Code = strServiceCode;

                if (string.IsNullOrEmpty(strServiceCode))
                {
                    FindDetails(boService);
                }
                else
                {
                    FindDetails_Code(boService);
                }

                if (boService.EditMode)
                {
                    strSQL = "SELECT MstrService.ServiceAmount, MstrService.DiscountRate, MstrService.HSNNumber, MstrHSNCode.HSNCode, MstrService.GSTRate, MstrService.CessRate, MstrService.KFCRate, MstrService.ServiceTypeNumber, MstrService.ServiceGroupNumber, MstrService.DaysRenewal, MstrService.LedgerNumber, MstrService.LedgerNumberInter, MstrService.LedgerNumberCentre, MstrService.LedgerNumberState ";
                    strSQL = strSQL + "FROM MstrService LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber ";
                    strSQL = strSQL + "WHERE (MstrService.ServiceNumber = " + boService.Number + ")";

                    dtbService = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;

                    if (dtbService != null && dtbService.Rows.Count != 0)
                    {
                        boService.ServiceAmount = BLCommon.UnboxDouble(dtbService.Rows[0]["ServiceAmount"]);
                        boService.DiscountRate = BLCommon.UnboxDouble(dtbService.Rows[0]["DiscountRate"]);
                        boService.HSNNumber = BLCommon.UnboxLongInt(dtbService.Rows[0]["HSNNumber"]);
                        boService.HSNCode = BLCommon.UnboxString(dtbService.Rows[0]["HSNCode"], 250).Trim();
                        boService.GSTRate = BLCommon.UnboxDouble(dtbService.Rows[0]["GSTRate"]);
                        boService.CessRate = BLCommon.UnboxDouble(dtbService.Rows[0]["CessRate"]);
                        boService.KFCRate = BLCommon.UnboxDouble(dtbService.Rows[0]["KFCRate"]);
                        boService.ServiceTypeNumber = BLCommon.UnboxInteger(dtbService.Rows[0]["ServiceTypeNumber"]);
                        boService.ServiceGroupNumber = BLCommon.UnboxInteger(dtbService.Rows[0]["ServiceGroupNumber"]);
                        boService.DaysRenewal = BLCommon.UnboxInteger(dtbService.Rows[0]["DaysRenewal"]);
                        boService.LedgerNumberTaxable = BLCommon.UnboxInteger(dtbService.Rows[0]["LedgerNumber"]);
                        boService.LedgerNumberInter = BLCommon.UnboxInteger(dtbService.Rows[0]["LedgerNumberInter"]);
                        boService.LedgerNumberCentre = BLCommon.UnboxInteger(dtbService.Rows[0]["LedgerNumberCentre"]);
                        boService.LedgerNumberState = BLCommon.UnboxInteger(dtbService.Rows[0]["LedgerNumberState"]);
                    }
                }

                return boService;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrServices : FindDetails", ex.Message);
                return boService;
            }
        }

        /// <summary>
        /// Saves name, code, status and remarks through the shared master code, then the service's
        /// amount, rates, HSN code and ledgers (numbers only) on the same row.
        /// </summary>
        public bool SaveDetails(BOServiceMaster boService)
        {
            bool blnSaved = false;
            string strSQL = "";

            try
            {
                blnSaved = base.SaveDetails(boService);
                if (blnSaved)
                {
                    strSQL = string.Format(CultureInfo.InvariantCulture, "UPDATE MstrService SET ServiceAmount = {0}, DiscountRate = {1}, HSNNumber = {2}, GSTRate = {3}, CessRate = {4}, KFCRate = {5}, ServiceTypeNumber = {6}, ServiceGroupNumber = {7}, DaysRenewal = {8}, LedgerNumber = {9}, LedgerNumberInter = {10}, LedgerNumberCentre = {11}, LedgerNumberState = {12} WHERE (ServiceNumber = {13})",
                        boService.ServiceAmount, boService.DiscountRate, boService.HSNNumber, boService.GSTRate, boService.CessRate, boService.KFCRate, boService.ServiceTypeNumber, boService.ServiceGroupNumber, boService.DaysRenewal,
                        boService.LedgerNumberTaxable, boService.LedgerNumberInter, boService.LedgerNumberCentre, boService.LedgerNumberState, boService.Number);
                    blnSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrServices : SaveDetails", ex.Message);
                return false;
            }
        }
    }
}
