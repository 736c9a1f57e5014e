/*
 * Loads and stores a service master record in two steps. The shared master columns go through the
 * base DAMasterDetails methods, and the service-only columns go through a second query on the same
 * MstrService row, keyed by ServiceNumber. FindDetails reads the rates only after the base lookup
 * has set EditMode and Number. SaveDetails runs its UPDATE only after the base save returns true.
 * Failures are not thrown: they are recorded in objErr, and the method returns the object or
 * false.
 */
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
                // Both keys are copied onto the object the base lookups receive, so whichever
                // lookup runs finds its key already in place.
                boService.Number = lngServiceNumber;
                boService.Code = strServiceCode;

                // An empty code picks the lookup by number. For example, FindDetails(12) searches
                // by number 12, while FindDetails(0, "AB") searches by code "AB".
                if (string.IsNullOrEmpty(strServiceCode))
                {
                    FindDetails(boService);
                }
                else
                {
                    FindDetails_Code(boService);
                }

                // EditMode false means the lookup found no service. The object then returns
                // without the rate query, holding only what the lookup left in it.
                if (boService.EditMode)
                {
                    // The LEFT OUTER JOIN keeps a service whose HSNNumber has no MstrHSNCode row,
                    // so its amount, rates and ledgers still load.
                    strSQL = "SELECT MstrService.ServiceAmount, MstrService.DiscountRate, MstrService.HSNNumber, MstrHSNCode.HSNCode, MstrService.GSTRate, MstrService.CessRate, MstrService.KFCRate, MstrService.ServiceTypeNumber, MstrService.ServiceGroupNumber, MstrService.DaysRenewal, MstrService.LedgerNumber, MstrService.LedgerNumberInter, MstrService.LedgerNumberCentre, MstrService.LedgerNumberState ";
                    strSQL = strSQL + "FROM MstrService LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber ";
                    strSQL = strSQL + "WHERE (MstrService.ServiceNumber = @p0)";

                    // Number here is the value after the base lookup, so after a search by code
                    // this reads the rates of the service that code found.
                    dtbService = BLDataAccess.ExecuteDataQuery(strSQL, new System.Collections.Generic.List<object> { boService.Number });
                    // The data layer's error is copied so callers can see a failed rate query in
                    // objErr, even though the object still comes back.
                    objErr = BLDataAccess.objErr;

                    // If no row is found, the service fields stay unread, but EditMode keeps the
                    // true value the base lookup set.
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
                        // The table's LedgerNumber column fills LedgerNumberTaxable.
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
                // On any exception the error is recorded with code -1 and the partly filled object
                // is returned, so EditMode may be true while rates are missing.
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
                // If the base save fails, the service columns are not written and false is
                // returned.
                blnSaved = base.SaveDetails(boService);
                if (blnSaved)
                {
                    // Parameters go by position: @p0 to @p12 follow the argument order below and
                    // @p13 is Number. A new column must therefore be added to both lists in the
                    // same place.
                    strSQL = "UPDATE MstrService SET ServiceAmount = @p0, DiscountRate = @p1, HSNNumber = @p2, GSTRate = @p3, CessRate = @p4, KFCRate = @p5, ServiceTypeNumber = @p6, ServiceGroupNumber = @p7, DaysRenewal = @p8, LedgerNumber = @p9, LedgerNumberInter = @p10, LedgerNumberCentre = @p11, LedgerNumberState = @p12 WHERE (ServiceNumber = @p13)";
                    // A null result from Execute counts as a failed save.
                    blnSaved = GeneralTools.DAL.DAParameterQuery.Execute(strSQL, boService.ServiceAmount, boService.DiscountRate, boService.HSNNumber, boService.GSTRate, boService.CessRate, boService.KFCRate, boService.ServiceTypeNumber, boService.ServiceGroupNumber, boService.DaysRenewal,
                        boService.LedgerNumberTaxable, boService.LedgerNumberInter, boService.LedgerNumberCentre, boService.LedgerNumberState, boService.Number) != null;
                    objErr = BLDataAccess.objErr;
                }
                return blnSaved;
            }
            catch (Exception ex)
            {
                // An exception here returns false even if the base save already stored the shared
                // columns, so name and code may be saved without the rates.
                objErr.SetError(-1, "DAMstrServices : SaveDetails", ex.Message);
                return false;
            }
        }
    }
}
