/*
 * Reads and writes the line items of a service transaction. Each statement runs on a table whose
 * name comes from the transaction-type object, so one class serves any type that names a service
 * table. SaveDetails replaces a transaction's lines by deleting and reinserting them in edit mode,
 * and CancelDetails zeroes the amounts and saves through the same path. FindDetails resolves the
 * type through DATransServiceHead, runs SeekDetails and maps each row to a detail object, while
 * FindTaxSummary totals the stored lines per HSN code and rate set. Each method that builds SQL
 * first checks that the table name is set, and after each statement objErr is replaced by
 * BLDataAccess.objErr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using TransTools.DAL;
using DataAccess.BLL;
using BasicTools.BLL;

namespace ServiceInvoice.DAL
{
    public class DATransServiceDetails : TransTools.DAL.DATransHead
    {
        /// <summary>
        /// Returns true only when validation passes, the table name is set, the edit-mode delete
        /// succeeds and no insert reports an error. An empty list in insert mode returns true
        /// without touching the database. A null list throws at Count() and comes back as false
        /// through the catch, after any edit-mode delete has already run.
        /// </summary>
        public bool SaveDetails(List<BOL.BOTransServiceDetails> boDetails, TransTools.BOL.BOTransBasic boHeadBasic)
        {
            int i = 0;
            bool blnValid = false;
            string strSQL = "";
            string strTableName = "";

            BOL.BOTransServiceDetails boDetail = new BOL.BOTransServiceDetails();
            try
            {
                if (SaveValidation(boDetails))
                {
                    // Starting at true lets a new transaction, which is not in edit mode, go
                    // straight to the inserts.
                    blnValid = true;

                    strTableName = boHeadBasic.TransServiceTableName;
                    if (string.IsNullOrEmpty(strTableName))
                    {
                        objErr.SetError(-1, "DATransServiceDetails : SaveDetails", "Transaction Service Table not specified");
                        return false;
                    }

                    // Edit mode removes every existing row for the head number, so the save
                    // replaces the whole set instead of merging it. A line left out of the list is
                    // gone from the table afterwards.
                    if (boHeadBasic.EditMode)
                    {
                        // The delete and the inserts run in the caller's transaction (the service,
                        // sales or purchase save), so a failed insert rolls the old rows back.
                        strSQL = "DELETE FROM " + strTableName + " WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        blnValid = BLDataAccess.ExecuteNonQuery(strSQL);
                        objErr = BLDataAccess.objErr;
                    }

                    if (blnValid)
                    {
                        for (i = 0; i <= boDetails.Count() - 1; i++)
                        {
                            boDetail = boDetails[i];
                            // Lines with ServiceNumber 0 are skipped, but they still take up a
                            // serial position because the serial comes from the list index.
                            if (boDetail.ServiceNumber != 0)
                            {
                                // The column order here must match the VALUES order built below.
                                // ItemTaxRate and ItemTaxAmount are stored in the SalesTaxRate and
                                // SalesTaxAmount columns.
                                strSQL = "INSERT INTO " + strTableName + "(TransHeadNumber, TransSerialNumber, ServiceNumber, ItemQuantity, ItemNetRate, ItemUnitRate, GrossAmount, ItemDiscRate, ItemDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemDescription, HSNCode, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount)";
                                // TransSerialNumber is i + 1. For lines with services 5, 0 and 7,
                                // the two rows are stored with serials 1 and 3.
                                strSQL = strSQL + "VALUES (" + boHeadBasic.TransHeadNumber + ", " + (i + 1) + ", " + boDetail.ServiceNumber + ", " + boDetail.ItemQuantity + ", " + boDetail.ItemNetRate + ", " + boDetail.ItemUnitRate + ", " + boDetail.GrossAmount + ",";
                                strSQL = strSQL + "" + boDetail.ItemDiscRate + "," + boDetail.ItemDiscAmount + "," + boDetail.ItemNetAmount + ", " + boDetail.ItemTaxRate + ", " + boDetail.ItemTaxAmount + ", " + boDetail.ItemCessRate + ", " + boDetail.ItemCessAmount + ", " + boDetail.ItemKFCRate + ", " + boDetail.ItemKFCAmount + ", " + boDetail.ItemTotalAmount + ", '" + SqlText(boDetail.ItemDescription) + "', '" + SqlText(boDetail.HSNCode) + "', " + boDetail.IGSTRate + ", " + boDetail.IGSTAmount + ", " + boDetail.CGSTRate + ", " + boDetail.CGSTAmount + ", " + boDetail.SGSTRate + ", " + boDetail.SGSTAmount + ")";

                                blnValid = BLDataAccess.ExecuteNonQuery(strSQL);
                                objErr = BLDataAccess.objErr;
                                // The loop stops at the first failing insert. Rows already
                                // inserted go with the caller's rollback.
                                if (objErr.ErrorNumber != 0)
                                {
                                    blnValid = false;
                                    return blnValid;
                                }
                            }
                        }
                    }
                }

                return blnValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so it's
        /// becomes it''s. Null becomes an empty string, which keeps the concatenation from failing.
        /// </summary>
        private static string SqlText(string strValue)
        {
            if (strValue == null) return "";
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Numbers the matching transactions by date, newest first. SeriesCode and CustomerName
        /// come back as empty strings, and TransHeadNumber is repeated as TransactionNumber.
        /// Returns null when the table name is missing or an exception is caught.
        /// </summary>
        public DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            string strSQL = "";
            string strTableName = "";
            DataTable tblQuery = new DataTable();
            try
            {
                strTableName = boSearch.TransServiceTableName;
                if (string.IsNullOrEmpty(strTableName))
                {
                    objErr.SetError(-1, "DATransServiceDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                strSQL = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strSQL = strSQL + "FROM " + strTableName + " ";

                // BETWEEN includes both end dates. The dates are written as day, abbreviated month
                // name and four-digit year, and the month name follows the current culture.
                if (boSearch.DateCondition)
                {
                    strSQL = strSQL + "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                // Without a filter, the FROM clause already ends in a space. With a filter, the
                // closing parenthesis separates the WHERE clause from ORDER BY.
                strSQL = strSQL + "ORDER BY TransactionDate DESC;";

                tblQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                return tblQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Only TransTypeNumber and TransHeadNumber are taken from boHeadBasic. The other overload
        /// rebuilds the type object from the number, so other fields set here, such as the table
        /// name, are not used.
        /// </summary>
        public List<BOL.BOTransServiceDetails> FindDetails(TransTools.BOL.BOTransBasic boHeadBasic)
        {
            try
            {
                List<BOL.BOTransServiceDetails> boTransDetails = FindDetails(boHeadBasic.TransTypeNumber, boHeadBasic.TransHeadNumber);
                return boTransDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The type object, which supplies the table name SeekDetails needs, is built from the type
        /// number through DATransServiceHead.AssignTransTypeObject. The result is never null: with
        /// no rows, or after an exception, an empty list is returned and the failure shows only in
        /// objErr.
        /// </summary>
        public List<BOL.BOTransServiceDetails> FindDetails(int intTransTypeNumber, long lngTransHeadNumber)
        {
            TransTools.BOL.BOTransBasic boHeadBasic = new TransTools.BOL.BOTransBasic();
            BOL.BOTransServiceDetails boDetail = new BOL.BOTransServiceDetails();

            DataTable tblQuery = new DataTable();
            List<BOL.BOTransServiceDetails> boTransDetails = new List<BOL.BOTransServiceDetails>();
            try
            {
                DATransServiceHead daHead = new DATransServiceHead();
                boHeadBasic = daHead.AssignTransTypeObject(intTransTypeNumber);
                boHeadBasic.TransHeadNumber = lngTransHeadNumber;

                // If SeekDetails returns null, the Rows access below throws and the catch records
                // the error under this method's name, replacing the message SeekDetails set.
                tblQuery = SeekDetails(boHeadBasic);

                if (tblQuery.Rows.Count != 0)
                {
                    for (int i = 0; i <= tblQuery.Rows.Count - 1; i++)
                    {
                        boDetail = new BOL.BOTransServiceDetails();

                        boDetail.EditMode = true;
                        boDetail.TransHeadNumber = BLCommon.UnboxInteger(tblQuery.Rows[i]["TransHeadNumber"]);

                        boDetail.ServiceNumber = BLCommon.UnboxInteger(tblQuery.Rows[i]["ServiceNumber"]);
                        boDetail.ServiceName = BLCommon.UnboxString(tblQuery.Rows[i]["ServiceName"], 250).Trim();
                        boDetail.ServiceCode = BLCommon.UnboxString(tblQuery.Rows[i]["ServiceCode"], 250).Trim();

                        boDetail.ItemQuantity = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemQuantity"]);
                        boDetail.ItemNetRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemNetRate"]);
                        boDetail.ItemUnitRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemUnitRate"]);
                        boDetail.GrossAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["GrossAmount"]);

                        boDetail.ItemDiscRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemDiscRate"]);
                        boDetail.ItemDiscAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemDiscAmount"]);
                        boDetail.ItemNetAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemNetAmount"]);

                        // These map the stored SalesTaxRate and SalesTaxAmount back to ItemTaxRate
                        // and ItemTaxAmount, the reverse of the insert in SaveDetails.
                        boDetail.ItemTaxRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["SalesTaxRate"]);
                        boDetail.ItemTaxAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["SalesTaxAmount"]);
                        boDetail.ItemCessRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemCessRate"]);
                        boDetail.ItemCessAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemCessAmount"]);
                        boDetail.ItemKFCRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemKFCRate"]);
                        boDetail.ItemKFCAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemKFCAmount"]);
                        boDetail.ItemTotalAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["ItemTotalAmount"]);
                        boDetail.ItemDescription = BLCommon.UnboxString(tblQuery.Rows[i]["ItemDescription"], 250).Trim();
                        boDetail.HSNCode = BLCommon.UnboxString(tblQuery.Rows[i]["HSNCode"], 250).Trim();

                        boDetail.IGSTRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["IGSTRate"]);
                        boDetail.IGSTAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["IGSTAmount"]);
                        boDetail.CGSTRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["CGSTRate"]);
                        boDetail.CGSTAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["CGSTAmount"]);
                        boDetail.SGSTRate = BLCommon.UnboxDouble(tblQuery.Rows[i]["SGSTRate"]);
                        boDetail.SGSTAmount = BLCommon.UnboxDouble(tblQuery.Rows[i]["SGSTAmount"]);

                        // The cache fields take the current rates from MstrService through the
                        // join, not the rates saved on the line. They can differ from the saved
                        // rates if the master changed after the transaction was saved.
                        boDetail.TaxRateCache = BLCommon.UnboxDouble(tblQuery.Rows[i]["GSTRate"]);
                        boDetail.CessRateCache = BLCommon.UnboxDouble(tblQuery.Rows[i]["CessRate"]);
                        boDetail.KFCRateCache = BLCommon.UnboxDouble(tblQuery.Rows[i]["KFCRate"]);

                        boTransDetails.Add(boDetail);
                    }
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : FindDetails", ex.Message);
            }
            return boTransDetails;
        }

        /// <summary>
        /// The LEFT OUTER JOIN keeps a line whose service is absent from MstrService, with null
        /// name, code and master rates. Ordering by TransSerialNumber gives the lines back in their
        /// saved order. Returns null when the table name is missing or an exception is caught.
        /// </summary>
        public DataTable SeekDetails(TransTools.BOL.BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strTableName = "";
            DataTable tblQuery = new DataTable();
            try
            {
                strTableName = boHeadBasic.TransServiceTableName;
                if (string.IsNullOrEmpty(strTableName))
                {
                    objErr.SetError(-1, "DATransServiceDetails : SeekDetails", "Transaction Details Table not specified");
                    return null;
                }
                strSQL = "SELECT " + strTableName + ".TransSerialNumber, " + strTableName + ".TransHeadNumber, " + strTableName + ".ServiceNumber, MstrService.ServiceName, MstrService.ServiceCode, MstrService.GSTRate, MstrService.CessRate, MstrService.KFCRate, " + strTableName + ".ItemQuantity, " + strTableName + ".ItemNetRate, " + strTableName + ".ItemUnitRate, " + strTableName + ".GrossAmount, " + strTableName + ".ItemDiscRate, " + strTableName + ".ItemDiscAmount, " + strTableName + ".ItemNetAmount, " + strTableName + ".SalesTaxRate, " + strTableName + ".SalesTaxAmount, " + strTableName + ".ItemCessRate, " + strTableName + ".ItemCessAmount, " + strTableName + ".ItemKFCRate, " + strTableName + ".ItemKFCAmount, " + strTableName + ".ItemTotalAmount, " + strTableName + ".ItemDescription, " + strTableName + ".HSNCode, " + strTableName + ".IGSTRate, " + strTableName + ".IGSTAmount, " + strTableName + ".CGSTRate, " + strTableName + ".CGSTAmount, " + strTableName + ".SGSTRate, " + strTableName + ".SGSTAmount ";
                strSQL = strSQL + "FROM " + strTableName + " LEFT OUTER JOIN MstrService ON " + strTableName + ".ServiceNumber = MstrService.ServiceNumber ";
                // The WHERE clause ends with a closing parenthesis, which is what separates it
                // from the ORDER BY that follows without a space.
                strSQL = strSQL + "WHERE (" + strTableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                strSQL = strSQL + "ORDER BY " + strTableName + ".TransSerialNumber ";

                tblQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                return tblQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes every line for the head number with the same statement as the edit-mode delete
        /// in SaveDetails. Returns the ExecuteNonQuery result and leaves objErr as BLDataAccess
        /// reported it.
        /// </summary>
        public bool DeleteDetails(TransTools.BOL.BOTransBasic boHeadBasic)
        {
            bool blnDelete = false;
            string strSQL = "";
            string strTableName = "";
            try
            {
                strTableName = boHeadBasic.TransServiceTableName;
                if (string.IsNullOrEmpty(strTableName))
                {
                    objErr.SetError(-1, "DATransServiceDetails : DeleteDetails", "Transaction Details Table not specified");
                    return false;
                }

                strSQL = "DELETE FROM " + strTableName + " WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                blnDelete = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return blnDelete;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Cancels by zeroing the quantities, rates and amounts of each line and then saving
        /// through the edit-mode path. The caller's objects are changed in place. Net rate,
        /// description and HSN code are kept.
        /// </summary>
        public bool CancelDetails(List<BOL.BOTransServiceDetails> boDetails, TransTools.BOL.BOTransBasic boHeadBasic)
        {
            int i = 0;
            bool blnValid = false;
            try
            {
                // ServiceNumber is left untouched, so every line with a non-zero service is
                // written back, now with zero amounts.
                for (i = 0; i <= boDetails.Count() - 1; i++)
                {
                    boDetails[i].ItemQuantity = 0;
                    boDetails[i].ItemUnitRate = 0;
                    boDetails[i].GrossAmount = 0;
                    boDetails[i].ItemDiscRate = 0;
                    boDetails[i].ItemDiscAmount = 0;
                    boDetails[i].ItemNetAmount = 0;
                    boDetails[i].ItemCessRate = 0;
                    boDetails[i].ItemCessAmount = 0;
                    boDetails[i].ItemKFCRate = 0;
                    boDetails[i].ItemKFCAmount = 0;
                    boDetails[i].ItemTaxRate = 0;
                    boDetails[i].ItemTaxAmount = 0;
                    boDetails[i].ItemTotalAmount = 0;
                    boDetails[i].IGSTRate = 0;
                    boDetails[i].IGSTAmount = 0;
                    boDetails[i].CGSTRate = 0;
                    boDetails[i].CGSTAmount = 0;
                    boDetails[i].SGSTRate = 0;
                    boDetails[i].SGSTAmount = 0;
                }

                // SaveDetails deletes the old rows only when boHeadBasic.EditMode is set. Without
                // it, the zeroed lines are inserted next to the existing ones under the same head
                // number.
                blnValid = SaveDetails(boDetails, boHeadBasic);
                return blnValid;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SaveValidation(List<BOL.BOTransServiceDetails> boTrans)
        {
            bool blnValid = true;
            TransTools.DAL.DATransValidation daTrans = new TransTools.DAL.DATransValidation();
            try
            {
                return blnValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns one row per distinct combination of HSN code and sales, CGST, SGST and IGST
        /// rates, with the net and tax amounts summed. For example, two lines with the same code
        /// and rates and net amounts 100 and 250 give one row with NetAmount 350. A third line with
        /// another CGST rate gets its own row. Lines cancelled through CancelDetails have zero
        /// rates, so they fall into a separate zero-rate group for their code. Without ORDER BY,
        /// the row order is not fixed.
        /// </summary>
        public DataTable FindTaxSummary(TransTools.BOL.BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strTableName = "";
            DataTable tblQuery = new DataTable();
            try
            {
                strTableName = boHeadBasic.TransServiceTableName;
                if (string.IsNullOrEmpty(strTableName))
                {
                    objErr.SetError(-1, "DATransServiceDetails : FindTaxSummary", "Transaction Details Table not specified");
                    return null;
                }
                strSQL = "SELECT HSNCode, SalesTaxRate, SUM(ItemNetAmount) AS NetAmount, CGSTRate, SUM(CGSTAmount) AS CGSTAmount, SGSTRate, SUM(SGSTAmount) AS SGSTAmount, IGSTRate, SUM(IGSTAmount) AS IGSTAmount ";
                strSQL = strSQL + "FROM " + strTableName + " ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                strSQL = strSQL + "GROUP BY HSNCode, SalesTaxRate, CGSTRate, SGSTRate, IGSTRate ";


                tblQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                return tblQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransServiceDetails : FindTaxSummary", ex.Message);
                return null;
            }
        }
    }
}
