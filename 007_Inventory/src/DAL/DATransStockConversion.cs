/*
 * Reads and writes the header row of a stock conversion in TransConvertionHead, building SQL text
 * from a BOTransStockConversion. Saving goes through base-class validation and then either an
 * update or an insert, chosen by EditMode. An insert takes a new head key from the base class
 * first and advances the transaction number only after the row is written. Loading fills the
 * object from one row and sets EditMode, so a later save becomes an update. Errors are recorded in
 * the inherited objErr, and the methods return false or null.
 */
using System;
using System.Data;

using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using Inventory.BOL;

namespace Inventory.DAL
{
	/// <summary>
	/// This Class deals about Database (SQL Server) Access. Table : TransConvertionHead
	/// </summary>
	public class DATransStockConversion : DATransStockHead
	{
		#region BOTransStockConversion Operation for SQL SERVER

        /// <summary>
        /// If validation fails, the result is false and this method records no error of its own.
        /// </summary>
        public bool SaveDetails(BOTransStockConversion boMain)
        {
            bool blnRecordSaved = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    // EditMode is set to true by FindDetails after a successful load, so a loaded
                    // record is updated and a new one is inserted.
                    if (boMain.EditMode == true)
                    {
                        blnRecordSaved = EditDetails(boMain);
                    }
                    else
                    {
                        blnRecordSaved = InsertDetails(boMain);
                    }
                }
                return blnRecordSaved;
            }
            catch (Exception fex)
            {
                objErr.SetError(-1, "DATransStockConversion : SaveDetails" , fex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransStockConversion boMain)
        {
            string strInsertQuery = "";
            bool blnRecordSaved = false;

            try
            {
                // The new key overwrites any TransHeadNumber already on boMain, so callers should
                // read the key from boMain after saving.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                strInsertQuery = "INSERT INTO TransConvertionHead (TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, PriceTypeNumber, DocumentNumber, DocumentDate, InvoiceExpense, OtherCharges, LocationNumber, TransDescription)";
                // TransactionDate and DocumentDate are concatenated without quotes, so they must
                // already be valid SQL date expressions.
                strInsertQuery += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.YearNumber + ", " + boMain.SeriesNumber + ", " + boMain.TransactionNumber + ", " + boMain.TransactionDate;
                strInsertQuery +=  ", '" + SqlText(boMain.CustomerName) + "', " + boMain.TransactionAmount + ", '" + SqlText(boMain.TransactionRemarks) + "', " + boMain.PriceTypeNumber + ", ";
                strInsertQuery +=  "'" + SqlText(boMain.DocumentNumber) + "', " + boMain.DocumentDate + ", "  + boMain.InvoiceExpense + ", " + boMain.OtherCharges + ", ";
                // The location comes from BOGlobal, not from boMain, so the row is stored under
                // the current session's location.
                strInsertQuery += BOGlobal.LocationNumber + ", '" + SqlText(boMain.TransDescription) + "')";
                
                blnRecordSaved = BLDataAccess.ExecuteNonQuery(strInsertQuery);
                // objErr is replaced with the data layer's error object, so the caller sees the
                // database error after a failed insert.
                objErr = BLDataAccess.objErr;
                
                if (blnRecordSaved == true)
                {
                    // The series' transaction number is updated only after the insert succeeds, so
                    // a failed insert does not use up a number.
                    base.UpdateTransNumber(boMain);
                }
                
                return blnRecordSaved;
            }
            catch (Exception fex)
            {
                objErr.SetError(-1, "DATransStockConversion : InsertDetails", fex.Message);
                return false;
            }
        }

        public bool EditDetails(BOTransStockConversion boMain)
        {
            string strEditQuery = "";
            bool blnRecordUpdated = false;

            try
            {
                // Year, series, transaction number and location are left unchanged. Only the
                // editable header fields are rewritten.
                strEditQuery = "UPDATE TransConvertionHead SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', ";
                strEditQuery += "PriceTypeNumber = " + boMain.PriceTypeNumber +", DocumentNumber = '" + SqlText(boMain.DocumentNumber) +"', DocumentDate = " + boMain.DocumentDate + ", InvoiceExpense = " + boMain.InvoiceExpense + ", OtherCharges = " + boMain.OtherCharges + ", TransDescription = '" + SqlText(boMain.TransDescription) + "' ";
                // The row is matched by TransHeadNumber alone, so boMain must carry the key of a
                // loaded record.
                strEditQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRecordUpdated = BLDataAccess.ExecuteNonQuery(strEditQuery);
                objErr = BLDataAccess.objErr;
                
                return blnRecordUpdated;
            }
            catch (Exception fex)
            {
                objErr.SetError(-1, "DATransStockConversion : EditDetails", fex.Message);
                return false;
            }
        }

		/// <summary>
		/// Returns the object even when no row matches. In that case only TransHeadNumber is set
		/// and EditMode is left at its default. The result is null only when an exception is
		/// raised.
		/// </summary>
		public BOTransStockConversion FindDetails(int TransTypeNumber, long TransHeadNumber)
		{
			BOTransStockConversion boMain = new BOTransStockConversion();
			
			try
			{
                boMain.TransHeadNumber = TransHeadNumber;
                FindDetails(boMain);
                return boMain;
			}
			catch (Exception fex)
			{
                objErr.SetError(-1, "DATransStockConversion : FindDetails", fex.Message);
				return null;
			}
		}

        public bool FindDetails(BOTransStockConversion boMain)
        {
            bool blnFindDetails = false;
            DataTable dtblSalesRecords = new DataTable();

            try
            {
                dtblSalesRecords = SeekDetails(boMain);
                
                // If SeekDetails returned null, reading Rows throws here. The catch then records
                // the error and returns false.
                if (dtblSalesRecords.Rows.Count != 0)
                {
                    blnFindDetails = true;

                    // Only the first row is used. TransHeadNumber is unique in the seek query's
                    // WHERE clause.
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(dtblSalesRecords.Rows[0]["TransHeadNumber"]);
                    boMain.YearNumber = (int)BLCommon.UnboxShortInt(dtblSalesRecords.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = (int)BLCommon.UnboxShortInt(dtblSalesRecords.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxInteger(dtblSalesRecords.Rows[0]["TransactionNumber"]);
                    // Date fields are kept untrimmed as strings, ready to be concatenated back
                    // into SQL by InsertDetails or EditDetails.
                    boMain.TransactionDate = BLCommon.UnboxString(dtblSalesRecords.Rows[0]["TransactionDate"], 250);
                    boMain.CustomerName = BLCommon.UnboxString(dtblSalesRecords.Rows[0]["CustomerName"], 250).Trim();
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtblSalesRecords.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(dtblSalesRecords.Rows[0]["TransactionRemarks"], 250).Trim();
                    boMain.PriceTypeNumber = BLCommon.UnboxInteger(dtblSalesRecords.Rows[0]["PriceTypeNumber"]);
                    boMain.DocumentNumber = BLCommon.UnboxString(dtblSalesRecords.Rows[0]["DocumentNumber"], 250).Trim();
                    boMain.DocumentDate = BLCommon.UnboxString(dtblSalesRecords.Rows[0]["DocumentDate"], 250);
                    boMain.InvoiceExpense = BLCommon.UnboxDouble(dtblSalesRecords.Rows[0]["InvoiceExpense"]);
                    boMain.OtherCharges = BLCommon.UnboxDouble(dtblSalesRecords.Rows[0]["OtherCharges"]);
                    boMain.TransDescription = BLCommon.UnboxString(dtblSalesRecords.Rows[0]["TransDescription"], 250).Trim();
                }
                
                return blnFindDetails;
            }
            catch (Exception fex)
            {
                objErr.SetError(-1, "DATransStockConversion : FindDetails", fex.Message);
                return false;
            }
        }

        /// <summary>
        /// Takes a BOTransBasic, so any header object that carries TransHeadNumber can be used to
        /// fetch the row.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strSeekQuery = "";
            DataTable dtblSeekDetails = new DataTable();

            try
            {
                strSeekQuery = "SELECT TransConvertionHead.TransHeadNumber, TransConvertionHead.YearNumber, TransConvertionHead.SeriesNumber, TransConvertionHead.TransactionNumber, TransConvertionHead.TransactionDate, TransConvertionHead.CustomerName, TransConvertionHead.TransactionAmount, TransConvertionHead.TransactionRemarks, ";
                strSeekQuery += "TransConvertionHead.PriceTypeNumber, TransConvertionHead.DocumentNumber, TransConvertionHead.DocumentDate, TransConvertionHead.InvoiceExpense, TransConvertionHead.OtherCharges, TransConvertionHead.TransDescription ";
                strSeekQuery += "FROM TransConvertionHead WHERE (TransConvertionHead.TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";

                dtblSeekDetails = BLDataAccess.ExecuteDataQuery(strSeekQuery);

                return dtblSeekDetails;
            }
            catch (Exception fex)
            {
                objErr.SetError(-1, "DATransStockConversion : SeekDetails", fex.Message);
                return null;
            }
        }
		#endregion BOTransStockConversion Operation.

        /// <summary>
        /// Doubles each single quote so text stays inside its SQL string literal: it's becomes
        /// it''s. A null value becomes empty text through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
	}
}
