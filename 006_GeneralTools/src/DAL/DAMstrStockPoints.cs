/*
 * Maintains stock point master rows in MstrStockPoints, each linked to a ledger, by building SQL
 * text for the local database through BLDataAccess and copying missing rows from BLCentreServer.
 * SaveDetails validates through DAMasterValidation.CheckValuesDuplication, then inserts or updates
 * according to EditMode. FindDetails and ObtainDetails share MakeDataQuery, which joins MstrLedger
 * so the ledger name is loaded, and ConvertDataTable, which maps the first row.
 * MasterDataSynchronize finds central keys absent locally and saves each through ObtainDetails and
 * SaveDetails. Most methods catch their own exceptions, record them in the inherited objErr and
 * return false or null.
 */
using System;
using System.Linq;
using System.Data;

using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    public class DAMstrStockPoints : DAMasterBasic
    {
        /// <summary>
        /// Nothing is written when validation fails; the method returns false and the reason stays
        /// in objErr. The validation result is used as is, with no override here.
        /// </summary>
        public bool SaveDetails(BOMstrStockPoints boMain)
        {
            bool bln = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                        bln = EditDetails(boMain);
                    else bln = InsertDetails(boMain);
                }
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : SaveDetails", err.Message);
                return false;
            }
        }
        public bool InsertDetails(BOMstrStockPoints boMain)
        {
            string strSQL = "";
            bool bln = false;

            try
            {
                // The key is replaced by NextKeyNumber's result before the INSERT, so the object
                // carries the stored key afterwards.
                boMain.Number = NextKeyNumber(boMain);

                strSQL = "INSERT INTO MstrStockPoints(StockPointNumber, StockPointName, StockPointStatus, StockPointCode, StockPointRemarks, ServerNumber, LedgerNumber)";
                // Text values pass through SqlText; ServerNumber and LedgerNumber are written as
                // bare numbers.
                strSQL += "VALUES (" + boMain.Number + ", '" + SqlText(boMain.Name) + "', " + boMain.Status + ", '" + SqlText(boMain.Code) + "', '" + SqlText(boMain.Remarks) +"', " + boMain.ServerNumber + ", " + boMain.LedgerNumber + ")";

                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : InsertDetails", err.Message);
                return false;
            }
        }
        public bool EditDetails(BOMstrStockPoints boMain)
        {
            string strSQL = "";
            bool bln = false;

            try
            {
                // Every editable column, including ServerNumber and LedgerNumber, is rewritten;
                // the key only selects the row.
                strSQL = "UPDATE MstrStockPoints SET StockPointName = '" + SqlText(boMain.Name) + "', StockPointStatus = " + boMain.Status + ", ";
                strSQL += "StockPointCode = '" + SqlText(boMain.Code) + "', ServerNumber = " + boMain.ServerNumber + ", LedgerNumber = " + boMain.LedgerNumber + ", ";
                strSQL += "StockPointRemarks = '" + SqlText(boMain.Remarks) + "' ";
                strSQL += "WHERE (StockPointNumber = " + boMain.Number + ")";

                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : EditDetails", err.Message);
                return false;
            }
        }
        public DataTable SearchDetails()
        {
            string strSQL = "";
            long SlNo = 1;
            DataTable dt = new DataTable();

            try
            {
                // SlNumber is selected as a 0 placeholder so the column exists and can be filled
                // below.
                strSQL = "SELECT 0 AS SlNumber, StockPointNumber AS NumberColumn, StockPointName AS NameColumn ";
                strSQL += "FROM MstrStockPoints ";
                strSQL += "ORDER BY StockPointName ";

                dt = BLDataAccess.ExecuteDataQuery(strSQL);

                // Numbers the rows 1, 2, 3 and so on in the order Select() returns them, so three
                // stock points get 1, 2 and 3. SlNo is captured by the lambda and advances once
                // per row.
                dt.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = SlNo++;
                });
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : ListDetailsTable", err.Message);
            }
            // On an exception the error is recorded and dt is returned as it stood.
            return dt;
        }
        /// <summary>
        /// A missing key gives a new object with no fields loaded; null is returned only when an
        /// exception escapes.
        /// </summary>
        public BOMstrStockPoints FindDetails(long lngKeyNumber)
        {
            DataTable dt = new DataTable();
            BOMstrStockPoints bo = new BOMstrStockPoints();

            try
            {
                dt = SeekDetails(lngKeyNumber);
                bo = ConvertDataTable(dt);
                return bo;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : FindDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Runs the joined query against the local database and returns null on an exception.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dt = new DataTable();

            try
            {
                strSQL = MakeDataQuery(lngKeyNumber);
                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : SeekDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Runs against BLCentreServer, so the ledger join uses the central ledger table.
        /// DataImport true, EditMode false and KeyValue set to the central key prepare the object
        /// for insertion by SaveDetails.
        /// </summary>
        public BOMstrStockPoints ObtainDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dt = new DataTable();
            BOMstrStockPoints bo = new BOMstrStockPoints();

            try
            {
                strSQL = MakeDataQuery(lngKeyNumber);
                dt = BLCentreServer.ExecuteDataQuery(strSQL);
                bo = ConvertDataTable(dt);
                bo.KeyValue = bo.Number;
                bo.DataImport = true;
                bo.EditMode = false;
                return bo;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : ObtainDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Maps only the first row and sets EditMode true when one exists. LedgerName is read from
        /// the joined MstrLedger column, not from MstrStockPoints.
        /// </summary>
        private BOMstrStockPoints ConvertDataTable(DataTable dtSearch)
        {
            BOMstrStockPoints bo = new BOMstrStockPoints();
            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    bo.EditMode = true;

                    bo.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["StockPointNumber"]);
                    bo.Name = BLCommon.UnboxString(dtSearch.Rows[0]["StockPointName"], 250);
                    bo.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["StockPointStatus"]);
                    bo.Code = BLCommon.UnboxString(dtSearch.Rows[0]["StockPointCode"], 250);
                    bo.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["StockPointRemarks"], 250);
                    bo.ServerNumber = BLCommon.UnboxLongInt(dtSearch.Rows[0]["ServerNumber"]);
                    bo.LedgerNumber = BLCommon.UnboxLongInt(dtSearch.Rows[0]["LedgerNumber"]);
                    bo.LedgerName = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 250);
                }

                return bo;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : ObtainDetails", err.Message);
                return null;
            }
        }
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strSQL = "";
            try
            {
                strSQL = "SELECT MstrStockPoints.StockPointNumber, MstrStockPoints.StockPointName, MstrStockPoints.StockPointStatus, MstrStockPoints.StockPointCode, " +
                                 "MstrStockPoints.StockPointRemarks, MstrStockPoints.ServerNumber, MstrStockPoints.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode ";
                // The LEFT OUTER JOIN keeps the stock point even when its LedgerNumber matches no
                // ledger; LedgerName then comes back as a database null.
                strSQL += "FROM MstrStockPoints LEFT OUTER JOIN MstrLedger ON MstrStockPoints.LedgerNumber = MstrLedger.LedgerNumber ";
                strSQL += "WHERE (MstrStockPoints.StockPointNumber = " + lngKeyNumber + ")";

                return strSQL;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : MakeDataQuery", err.Message);
                return "";
            }
        }
        /// <summary>
        /// Deletes by key; the result flag and error object come from BLDataAccess.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool bln;
                string strSQL = "DELETE FROM MstrStockPoints WHERE (StockPointNumber = " + lngKeyNumber + ")";

                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : DeleteDetails", err.Message);
                return false;
            }
        }
        /// <summary>
        /// The outcome and error object come entirely from
        /// DAMasterValidation.CheckValuesDuplication.
        /// </summary>
        public bool SaveValidation(BOMstrStockPoints boMstr)
        {
            bool blnRecordOK = true;
            DAMasterValidation objDA = new DAMasterValidation();

            try
            {
                blnRecordOK = objDA.CheckValuesDuplication(boMstr);
                objErr = objDA.objErr;

                return blnRecordOK;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints : SaveValidation", err.Message);
                return false;
            }
        }
        public bool MasterDataSynchronize()
        {
            string strSQL = "";

            DataTable dt = new DataTable();
            DataTable dtCentre = new DataTable();

            BOMstrStockPoints boMstr = new BOMstrStockPoints();

            try
            {
                // The same key query runs on the central and local servers, built from the
                // business object's KeyField and MasterTableName.
                strSQL = "SELECT " + boMstr.KeyField + " AS NumberColumn ";
                strSQL += "FROM " + boMstr.MasterTableName + " ORDER BY " + boMstr.KeyField + ";";

                dtCentre = BLCentreServer.ExecuteDataQuery(strSQL);
                dt = BLDataAccess.ExecuteDataQuery(strSQL);

                // Keys are converted to int on both sides, as the tinyint key column arrives as a
                // byte.
                var Nummbers = (from row in dtCentre.AsEnumerable()
                                select Convert.ToInt32(row["NumberColumn"])).Except(
                                    from row in dt.AsEnumerable()
                                    select Convert.ToInt32(row["NumberColumn"]));

                // RetVals holds the distinct central keys absent locally; for example, central
                // {1,2,4} against local {1,2} gives {4}.
                var RetVals = Nummbers.ToArray();

                // Each missing key is loaded from the centre and saved. SaveDetails' result is
                // ignored, so the loop continues past a failed row and the method still returns
                // true.
                for (int i = 0; i < RetVals.Length; i++)
                {
                    boMstr = new BOMstrStockPoints();
                    boMstr = ObtainDetails(RetVals[i]);
                    SaveDetails(boMstr);
                }

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrStockPoints: MakeDataQuery", err.Message);
                return false;
            }
        }
        /// <summary>
        /// Doubles single quotes for SQL string literals and turns null into an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
