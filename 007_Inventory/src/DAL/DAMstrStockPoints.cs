/*
 * Stores, reads, deletes and lists stock point records in MstrStockPoints on the local database
 * through BLDataAccess, using the BOMstrStockPoints type aliased from GeneralTools.BOL.
 * SaveDetails checks for duplicates with DAMasterValidation, then updates or inserts according to
 * EditMode. InsertDetails takes its key from NextKeyNumber. FindDetails maps the row from
 * SeekDetails onto a new object itself. Each method except EscapeSql catches its exceptions,
 * records them through objErr.SetError and returns false, null or the table as it stands.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using Inventory.BOL;
using BOMstrStockPoints = GeneralTools.BOL.BOMstrStockPoints;

namespace Inventory.DAL
{
    public class DAMstrStockPoints : DAMasterBasic
    {
        /// <summary>
        /// A failed validation returns false without writing, with the reason left in objErr by
        /// SaveValidation. Otherwise EditMode true updates by Number and false inserts under a new
        /// key.
        /// </summary>
        public bool SaveDetails(BOMstrStockPoints boMain)
        {
            bool boolRecordExists = false;

            try
            {
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                    {
                        boolRecordExists = EditDetails(boMain);
                    }
                    else
                    {
                        boolRecordExists = InsertDetails(boMain);
                    }
                }

                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : SaveDetails", excErr.Message);

                return false;
            }
        }

        public bool InsertDetails(BOMstrStockPoints boMain)
        {
            string strQuery = "";
            bool boolRecordExists = false;

            try
            {
                // Replaces any Number the caller set; the object carries the new key after the
                // call.
                boMain.Number = NextKeyNumber(boMain);

                strQuery = "INSERT INTO MstrStockPoints(StockPointNumber, StockPointName, StockPointStatus, StockPointCode, StockPointRemarks, ServerNumber, LedgerNumber)";
                // Name, Code and Remarks are quoted after EscapeSql doubles their apostrophes.
                // ServerNumber and LedgerNumber go through Convert.ToInt64, and any exception it
                // throws becomes false in the catch.
                strQuery += "VALUES (" + boMain.Number + ", '" + EscapeSql(boMain.Name) + "', " + boMain.Status + ", '" + EscapeSql(boMain.Code) + "', '" + EscapeSql(boMain.Remarks) + "', " + 
                    Convert.ToInt64(boMain.ServerNumber) + ", " + Convert.ToInt64(boMain.LedgerNumber) + ")";
                
                boolRecordExists = BLDataAccess.ExecuteNonQuery(strQuery);
                // Takes the data layer's error object so a false result can be explained to the
                // caller.
                objErr = BLDataAccess.objErr;

                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : InsertDetails", excErr.Message);

                return false;
            }
        }

        public bool EditDetails(BOMstrStockPoints boMain)
        {
            string strQuery = "";
            bool boolRecordExists = false;

            try
            {

                // Rewrites every column but the key. The row is chosen by the current Number, so a
                // Number with no matching row changes nothing.
                strQuery = "UPDATE MstrStockPoints SET StockPointName = '" + EscapeSql(boMain.Name) + "', StockPointStatus = " + boMain.Status + ", StockPointCode = '" 
                    + EscapeSql(boMain.Code) + "', StockPointRemarks = '" + EscapeSql(boMain.Remarks) + "', ServerNumber = " + Convert.ToInt64(boMain.ServerNumber) + ", LedgerNumber = " 
                    + Convert.ToInt64(boMain.LedgerNumber) + " ";
                strQuery += "WHERE (StockPointNumber = " + boMain.Number + ")";

                boolRecordExists = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : EditDetails", excErr.Message);

                return false;
            }
        }
        /// <summary>
        /// The constant 0 selected as SlNumber is replaced by 1, 2, 3 and so on in name order. For
        /// example, four stock points are numbered 1 to 4 sorted by name.
        /// </summary>
        public DataTable SearchDetails()
        {
            String strQuery = "";
            DataTable dtbSearchDetails = new DataTable();

            try
            {
                long intSlNo = 1;

                strQuery = "SELECT 0 AS SlNumber, StockPointNumber AS NumberColumn, StockPointName AS NameColumn ";
                strQuery += "FROM MstrStockPoints ";
                strQuery += "ORDER BY StockPointName ";

                dtbSearchDetails = BLDataAccess.ExecuteDataQuery(strQuery);

                dtbSearchDetails.Select()
                    .ToList()
                    .ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : ListDetailsTable", excErr.Message);
            }

            return dtbSearchDetails;
        }

        /// <summary>
        /// Returns an object with no fields set here when no row matches, and null when an
        /// exception is caught.
        /// </summary>
        public BOMstrStockPoints FindDetails(long lngKeyNumber)
        {
            DataTable dtbDetails = new DataTable();
            BOMstrStockPoints boDetail = new BOMstrStockPoints();

            try
            {
                dtbDetails = SeekDetails(lngKeyNumber);

                // If SeekDetails failed, it returned null, so reading Rows throws
                // NullReferenceException. In that case this method returns null instead of a blank
                // object.
                if (dtbDetails.Rows.Count != 0)
                {
                    boDetail.EditMode = true;
                    boDetail.Number = BLCommon.UnboxLongInt(dtbDetails.Rows[0]["StockPointNumber"]);
                    boDetail.Name = BLCommon.UnboxString(dtbDetails.Rows[0]["StockPointName"], (int)250);
                    boDetail.Status = BLCommon.UnboxByte(dtbDetails.Rows[0]["StockPointStatus"]);
                    boDetail.Code = BLCommon.UnboxString(dtbDetails.Rows[0]["StockPointCode"], (int)250);
                    boDetail.Remarks = BLCommon.UnboxString(dtbDetails.Rows[0]["StockPointRemarks"], (int)250);
                    boDetail.ServerNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[0]["ServerNumber"]);
                    boDetail.LedgerNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[0]["LedgerNumber"]);
                }

                return boDetail;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : FindDetails", excErr.Message);

                return null;
            }
        }

        /// <summary>
        /// Returns the raw row for the key, or null on exception with the error recorded in objErr.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbMain = new DataTable();

            try
            {
                strQuery = "SELECT StockPointNumber, StockPointName, StockPointStatus, StockPointCode, StockPointRemarks, ServerNumber, LedgerNumber ";
                strQuery += "FROM MstrStockPoints ";
                strQuery += "WHERE (StockPointNumber = " + lngKeyNumber + ")";

                dtbMain = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbMain;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : SeekDetails", excErr.Message);

                return null;
            }
        }

        /// <summary>
        /// Deletes by key only and returns ExecuteNonQuery's success flag.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQuery = "";
            bool boolRecordExists = false;

            try
            {
                strQuery = "DELETE FROM MstrStockPoints WHERE (StockPointNumber = " + lngKeyNumber + ")";

                boolRecordExists = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : DeleteDetails", excErr.Message);
                return false;
            }
        }

        public bool SaveValidation(BOMstrStockPoints boMstr)
        {
            bool boolValidationPassed = true;
            DAMasterValidation daValidation = new DAMasterValidation();

            try
            {
                // The validator's error object replaces this one, so a duplicate's reason reaches
                // the caller of SaveDetails.
                boolValidationPassed = daValidation.CheckValuesDuplication(boMstr);
                objErr = daValidation.objErr;
                return boolValidationPassed;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrStockPoints : SaveValidation", excErr.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles apostrophes for use inside a quoted SQL literal and leaves null as null, which
        /// concatenation then writes as an empty string.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
