/*
 * Stores and reads collection receipt heads in TransCollectionHead, together with their card
 * payment rows in TransCardPayment, and takes objErr and NextKeyNumber from the DATransHead base
 * class. SaveDetails is the entry point: it validates, then updates or inserts the head depending
 * on EditMode, and replaces the card payments only after a successful head write. FindDetails
 * loads a head through SeekDetails with EditMode set, so handing that same object back to
 * SaveDetails updates the row instead of inserting a new one. Deleting removes the head and its
 * AccTransaction rows, and this class never touches TransCollectionDetails.
 */
using System;
using System.Data;
using System.Linq;

using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;

using Inventory.BOL;
using TransTools.DAL;
using TransTools.BOL;

using BLC = BasicTools.BLL.BLCommon;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;


namespace Inventory.DAL
{
    public class DATransCollectionHead : DATransHead
    {
        /// <summary>
        /// Returns true only when validation passes, the head write succeeds and SaveCardPayment
        /// succeeds. A failed head write skips the card payments entirely, while a failed card
        /// write still leaves the head saved.
        /// </summary>
        public bool SaveDetails(BOTransCollectionHead boMain)
        {
            bool isTransactionSaved = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        isTransactionSaved = EditDetails(boMain);
                    }
                    else
                    {
                        isTransactionSaved = InsertDetails(boMain);
                    }
                    if (isTransactionSaved)
                    {
                        isTransactionSaved = SaveCardPayment(boMain);
                    }
                }
                return isTransactionSaved;
            }

            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransCollectionHead boMain)
        {
            string strSqlCommand = "";
            bool isSaveSuccess = false;

            try
            {
                // The new key from NextKeyNumber is written back into boMain before the insert, so
                // SaveCardPayment and the caller see the key the row was stored under.
                boMain.TransHeadNumber = NextKeyNumber(boMain);
                strSqlCommand = "INSERT INTO TransCollectionHead(TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, CustomerPhone, TransactionAmount, TransactionRemarks, AccountType, TransactionTime, CounterName, UserNumber, NetAmount, DiscountRate, DiscountAmount, RoundOffAmount, TenderCash, BalanceCash)";
                // TransactionDate is concatenated without quotes, so it must already hold a
                // complete SQL date expression. Text fields are quoted after SqlText, and
                // UserNumber comes from BOGlobal rather than from boMain.
                strSqlCommand += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.YearNumber + ", " + boMain.SeriesNumber + ", " + boMain.TransactionNumber + ", " + boMain.TransactionDate + ", '" + SqlText(boMain.CustomerName) + "', '" + SqlText(boMain.CustomerPhone) + "', " + boMain.TransactionAmount + ", '" + SqlText(boMain.TransactionRemarks) + "', " + boMain.AccountType + ", '" + SqlText(boMain.TransactionTime) + "', '" + SqlText(boMain.CounterName) + "', " + BasicTools.BOL.BOGlobal.UserNumber + ", " + boMain.NetAmount + ", " + boMain.DiscountRate + ", " + boMain.DiscountAmount + ", " + boMain.RoundOffAmount + ", " + boMain.TenderCash + ", " + boMain.BalanceCash + ")";
                isSaveSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                objErr = BLDataAccess.objErr;
                return isSaveSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOTransCollectionHead boMain)
        {
            string strSqlCommand = "";
            bool isSaveSuccess = false;

            try
            {
                // Year, series, transaction number, time, counter and user are not in the SET
                // list, so they keep the values written at insert. Only TransHeadNumber selects
                // the row, so it must be the key loaded by FindDetails or set by InsertDetails.
                strSqlCommand = "UPDATE TransCollectionHead SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', CustomerPhone = '" + SqlText(boMain.CustomerPhone) + "', TransactionAmount = " + boMain.TransactionAmount + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', AccountType = " + boMain.AccountType + ", NetAmount = " + boMain.NetAmount + ", DiscountRate = " + boMain.DiscountRate + ", DiscountAmount = " + boMain.DiscountAmount + ", RoundOffAmount = " + boMain.RoundOffAmount + ", TenderCash = " + boMain.TenderCash + ", BalanceCash = " + boMain.BalanceCash + " ";
                strSqlCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                isSaveSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                objErr = BLDataAccess.objErr;
                return isSaveSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : EditDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSqlCommand = "";
            DataTable sourceTable = new DataTable();
            long slNo = 1;

            try
            {
                // The result shows TransHeadNumber under the name TransactionNumber and returns
                // SeriesCode and CustomerName as empty strings. SlNumber starts at 0 and is
                // renumbered below.
                strSqlCommand = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strSqlCommand += "FROM TransCollectionHead ";

                // A nonzero TransKeyNumber matches the stored TransactionNumber and overrides the
                // date range; when there is neither a key nor DateCondition, every head is listed.
                if (boSearch.TransKeyNumber != 0)
                {
                    strSqlCommand += "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition)
                {
                    // Both dates use the dd/MMM/yyyy format, whose month abbreviation follows the
                    // current culture, and BETWEEN includes both ends.
                    strSqlCommand += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                strSqlCommand += "ORDER BY TransactionDate DESC;";
                sourceTable = BLDataAccess.ExecuteDataQuery(strSqlCommand);
                // Rows are numbered 1, 2, 3 in the returned order, newest TransactionDate first,
                // because slNo is incremented once per row.
                sourceTable.Select().ToList().ForEach(rw => rw["SlNumber"] = slNo++);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : ListDetailsTable", ex.Message);
            }
            // On an exception the error is recorded and whatever sourceTable holds at that point
            // is returned instead of null.
            return sourceTable;
        }

        /// <summary>
        /// When no row matches, this returns a new object with its default EditMode rather than
        /// null. Null means an exception, which includes SeekDetails returning null.
        /// </summary>
        public BOTransCollectionHead FindDetails(long lngKeyNumber)
        {
            DataTable sourceTable = new DataTable();
            BOTransCollectionHead boMain = new BOTransCollectionHead();

            try
            {
                if ((sourceTable = SeekDetails(lngKeyNumber)).Rows.Count != 0)
                {
                    // EditMode sends a later SaveDetails down the update path and makes
                    // SaveCardPayment delete the old card rows.
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLC.UnboxLongInt(sourceTable.Rows[0]["TransHeadNumber"]);
                    // YearNumber and SeriesNumber are read as bytes and widened to int.
                    // TransactionDate comes back as text, and this is the same property that
                    // InsertDetails and EditDetails concatenate into SQL.
                    boMain.YearNumber = (int)BLC.UnboxByte(sourceTable.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = (int)BLC.UnboxByte(sourceTable.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLC.UnboxLongInt(sourceTable.Rows[0]["TransactionNumber"]);
                    boMain.TransactionDate = BLC.UnboxString(sourceTable.Rows[0]["TransactionDate"], 250);
                    boMain.CustomerName = BLC.UnboxString(sourceTable.Rows[0]["CustomerName"], 250);
                    boMain.CustomerPhone = BLC.UnboxString(sourceTable.Rows[0]["CustomerPhone"], 250);
                    boMain.TransactionAmount = BLC.UnboxDouble(sourceTable.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLC.UnboxString(sourceTable.Rows[0]["TransactionRemarks"], 250);
                    boMain.AccountType = BLC.UnboxByte(sourceTable.Rows[0]["AccountType"]);
                    boMain.TransactionTime = BLC.UnboxString(sourceTable.Rows[0]["TransactionTime"], 250);
                    boMain.CounterName = BLC.UnboxString(sourceTable.Rows[0]["CounterName"], 250);
                    boMain.NetAmount = BLC.UnboxDouble(sourceTable.Rows[0]["NetAmount"]);
                    boMain.DiscountRate = BLC.UnboxDouble(sourceTable.Rows[0]["DiscountRate"]);
                    boMain.DiscountAmount = BLC.UnboxDouble(sourceTable.Rows[0]["DiscountAmount"]);
                    boMain.RoundOffAmount = BLC.UnboxDouble(sourceTable.Rows[0]["RoundOffAmount"]);
                    boMain.TenderCash = BLC.UnboxDouble(sourceTable.Rows[0]["TenderCash"]);
                    boMain.BalanceCash = BLC.UnboxDouble(sourceTable.Rows[0]["BalanceCash"]);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : FindDetails", ex.Message);
                return null;
            }
        }

        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSqlCommand = "";
            DataTable sourceTable = new DataTable();

            try
            {
                // UserNumber is selected here, but FindDetails does not copy it into the object.
                strSqlCommand = "SELECT TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, CustomerPhone, TransactionAmount, TransactionRemarks, AccountType, TransactionTime, CounterName, UserNumber, NetAmount, DiscountRate, DiscountAmount, RoundOffAmount, TenderCash, BalanceCash ";
                strSqlCommand += "FROM TransCollectionHead ";
                strSqlCommand += "WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                return sourceTable = BLDataAccess.ExecuteDataQuery(strSqlCommand);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes the AccTransaction rows of transaction type 131 for this head, then deletes the
        /// head itself. The return value and objErr reflect only the head delete because the first
        /// result is overwritten. Card payment and detail rows are left in place.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strSqlCommand = "";
            bool isDeleteSuccess = false;
            int intTransTypeNumber = 0;

            try
            {
                intTransTypeNumber = 131;
                strSqlCommand = "DELETE FROM AccTransaction ";
                strSqlCommand = strSqlCommand + "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (TransHeadNumber = " + lngKeyNumber + ")";
                isDeleteSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);

                strSqlCommand = "DELETE FROM TransCollectionHead WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                isDeleteSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                objErr = BLDataAccess.objErr;
                return isDeleteSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Always returns true as written; SaveDetails writes nothing when this returns false.
        /// </summary>
        public bool SaveValidation(BOTransCollectionHead boTrans)
        {
            bool isValid = true;
            try
            {
                return isValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the selected head columns for one key, with objErr taken from the data layer,
        /// and returns null only when an exception is caught.
        /// </summary>
        public DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strSqlCommand = "";
            DataTable sourceTable = new DataTable();

            try
            {
                strSqlCommand = "SELECT TransHeadNumber, TransactionDate, TransactionNumber, AccountType, CustomerName, TransactionAmount, TransactionRemarks ";
                strSqlCommand = strSqlCommand + "FROM TransCollectionHead ";
                strSqlCommand = strSqlCommand + "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") ";
                sourceTable = BLDataAccess.ExecuteDataQuery(strSqlCommand);
                objErr = BLDataAccess.objErr;
                return sourceTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Replaces the card rows of a receipt. In edit mode all rows for the head and
        /// boMain.TransTypeNumber are deleted first, even when no new rows follow, so a receipt
        /// whose AccountType is no longer 3 loses them. Exceptions return false without setting
        /// objErr.
        /// </summary>
        public bool SaveCardPayment(BOTransCollectionHead boMain)
        {
            string strSqlCommand = "";
            bool isTransactionSaved = true;
            string strReconcileDate = "";
            try
            {
                if (boMain.EditMode == true)
                {
                    strSqlCommand = "DELETE FROM TransCardPayment ";
                    strSqlCommand = strSqlCommand + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")AND (TransTypeNumber = " + boMain.TransTypeNumber + ")";
                    isTransactionSaved = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                }

                // Rows are written only when EnableMultiplePayment is on and AccountType is 3.
                // Otherwise the method returns the delete result, or true for a new receipt.
                if (BOGeneralOption.EnableMultiplePayment==true && boMain.AccountType==3)
                {
                    // One reconcile date from CashTender is shared by every row, and it is
                    // inserted exactly as UnboxDateString returns it, without added quotes.
                    strReconcileDate = BLC.UnboxDateString(boMain.CashTender.ReconcileDate);
                    for (int i = 0; i < boMain.CashTender.PayMultiple.Count; i++)
                    {
                        strSqlCommand = "INSERT INTO TransCardPayment ";
                        strSqlCommand += "(TransHeadNumber, TransTypeNumber, TransSerialNumber, CreditCardNumber, PaymentReference, ReconcileDate, TransactionAmount, RoundOffAmount)";
                        // Serial numbers follow list position, so three PayMultiple entries become
                        // TransSerialNumber 1 to 3. CreditCardNumber is inserted unquoted, as a
                        // number.
                        strSqlCommand += "VALUES (" + boMain.TransHeadNumber + "," + boMain.TransTypeNumber + "," + (i + 1) + "," + boMain.CashTender.PayMultiple[i].CreditCardNumber + ",'" + SqlText(boMain.CashTender.PayMultiple[i].PaymentReference) + "'," + strReconcileDate + "," + boMain.CashTender.PayMultiple[i].PaymentAmount + "," + boMain.CashTender.PayMultiple[i].RoundOffAmount + ")";
                        // ExecuteNonQuery comes before && so it still runs after an earlier
                        // failure; with the operands swapped, short-circuiting would skip the
                        // remaining inserts. Once any insert fails, the result stays false.
                        isTransactionSaved = BLDataAccess.ExecuteNonQuery(strSqlCommand) && isTransactionSaved;
                    }
                }
                return isTransactionSaved;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the template number of the active message event whose SettingsNumber is 7.
        /// Returns 0 when anything throws, including when the scalar result is null or not a boxed
        /// int and the (int) cast fails.
        /// </summary>
        public int WhatsAppMessageTemplate()
        {
            string strSqlCommand = "";
            int intTemplateNumber = 0;

            try
            {
                strSqlCommand = "SELECT SettingsTemplate ";
                strSqlCommand += "FROM ConfigMessageEvents ";
                strSqlCommand += "WHERE (SettingsStatus = 1)";
                strSqlCommand += "AND (SettingsNumber = " + 7 + ")";
                intTemplateNumber = (int)BLDataAccess.ExecuteNonScalarQuery(strSqlCommand);
                return intTemplateNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionHead : WhatsAppMessageTemplate", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same quoting helper as the detail class: each ' becomes '', and null passes through and
        /// then concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
