/*
 * Saves and loads the single attribute row of a batch in MstrBatchDetails, which holds its colour,
 * size and brand numbers. FindDetails sets EditMode when a row exists, and SaveDetails uses that
 * flag to delete the old row before inserting the new one. Loading before saving therefore keeps
 * one row per batch.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using Inventory.BOL;
using MasterTools.BLL;
using MasterTools.DAL;
using System;
using System.Data;

namespace Inventory.DAL
{
    public class DAMstrBatchDetails
    {
        /// <summary>
        /// Static, so every instance of this class shares one error field.
        /// </summary>
        static public BOError objErr = new BOError();

        #region Save and Delete Details ...
        public bool SaveDetails(BOMstrBatchDetails boMain)
        {
            bool blnFlag = false;
            string strSql = "";

            try
            {
                // The insert runs only when SaveValidation returns true; otherwise the method
                // returns false without touching the table.
                if (SaveValidation(boMain))
                {
                    // Without EditMode no delete runs, so the insert assumes no row exists yet for
                    // this batch.
                    if (boMain.EditMode)
                    {
                        strSql = "DELETE FROM MstrBatchDetails WHERE (BatchNumber = " + boMain.BatchNumber + ")";
                        blnFlag = BLDataAccess.ExecuteNonQuery(strSql);
                    }

                    strSql = "INSERT INTO MstrBatchDetails (BatchNumber, ColourNumber, SizeNumber, BrandNumber) ";
                    strSql += "VALUES (" + boMain.BatchNumber + "," + boMain.ColourNumber + "," + boMain.SizeNumber + "," + boMain.BrandNumber + ")";

                    // The delete's result is overwritten here, and objErr is refreshed only after
                    // the insert.
                    blnFlag = BLDataAccess.ExecuteNonQuery(strSql);

                    objErr = BLDataAccess.objErr;
                    return blnFlag;
                }

                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrBatchDetails : SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a default object with EditMode unset when no row matches, and null if the query
        /// throws. Only the first row is read.
        /// </summary>
        public BOMstrBatchDetails FindDetails(long lngKeyNumber)
        {
            string strSql = "";
            DataTable dt = new DataTable();
            BOMstrBatchDetails boMain = new BOMstrBatchDetails();

            try
            {
                strSql = "SELECT BatchNumber, BrandNumber, ColourNumber, SizeNumber ";
                strSql += "FROM MstrBatchDetails ";
                strSql += "WHERE (BatchNumber = " + lngKeyNumber + ")";

                dt = BLDataAccess.ExecuteDataQuery(strSql);
                if (dt.Rows.Count != 0)
                {
                    boMain.EditMode = true;

                    boMain.BatchNumber = BLCommon.UnboxLongInt(dt.Rows[0]["BatchNumber"]);
                    boMain.BrandNumber = BLCommon.UnboxInteger(dt.Rows[0]["BrandNumber"]);
                    boMain.ColourNumber = BLCommon.UnboxInteger(dt.Rows[0]["ColourNumber"]);
                    boMain.SizeNumber = BLCommon.UnboxInteger(dt.Rows[0]["SizeNumber"]);
                }
                return boMain;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrBatchDetails : FindDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns true inside the try for any boMstr, so it does not block a save.
        /// </summary>
        public bool SaveValidation(BOMstrBatchDetails boMstr)
        {
            bool blnFlag = true;
            DAMasterValidation daMsgBox = new DAMasterValidation();

            try
            {
                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrBatchDetails : SaveValidation", e.Message);
                return false;
            }
        }
        #endregion Save and Delete the Details
    }
}
