/*
 * Stores, reads and deletes credit card master rows in MstrCreditCards through BLDataAccess, and
 * copies rows that exist only on the central server through BLCentreServer. SaveDetails runs the
 * duplication check first and then chooses insert or update from EditMode. Both read paths build
 * one query with MakeDataQuery and map the first row with ConvertDataTable. Exceptions are caught
 * in every method and recorded in objErr, and the caller gets false, null or an empty result
 * instead. MasterDataSynchronize compares the key sets of the two databases and, for each missing
 * key, calls ObtainDetails and then SaveDetails.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.DAL;
using Accounts.BOL;
using Accounts.DAL;
using Inventory.BOL;
using BOMstrCreditCards = Inventory.BOL.BOMstrCreditCards;

namespace Inventory.DAL
{
    public class DAMstrCreditCards : DAMasterBasic
    {
        #region Methods
        /// <summary>
        /// When validation fails nothing is written and the method returns false; objErr then holds
        /// the validator's error, because SaveValidation copies it in.
        /// </summary>
        public bool SaveDetails(BOMstrCreditCards boMain)
        {
            bool Success = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        Success = EditDetails(boMain);
                    }
                    else
                    {
                        Success = InsertDetails(boMain);
                    }
                }
                return Success;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrCreditCards boMain)
        {
            try
            {
                // The new key replaces whatever Number held, so after the call the caller's object
                // carries the number that was inserted.
                boMain.Number = NextKeyNumber(boMain);
                bool Success = false;
                string SQLQuery = "INSERT INTO MstrCreditCards(CreditCardNumber, CreditCardName, CreditCardStatus, CreditCardCode, CreditCardRemarks, LedgerNumberCard, ServiceChargeRate, ChargableAmount, PriceTypeNumber)";

                // Text fields are quoted and escaped; numeric fields are spliced in unquoted. A
                // double such as 2.5 is formatted by the invariant culture, so the decimal
                // separator is always a point.
                SQLQuery += "VALUES (" + boMain.Number + ", '" + SqlText(boMain.Name) + "', " + boMain.Status + ", '" + SqlText(boMain.Code) + "', '" + SqlText(boMain.Remarks) + "', " + boMain.LedgerNumber + ", " + boMain.ServiceChargeRate.ToString(CultureInfo.InvariantCulture) + ", " + boMain.ChargableAmount.ToString(CultureInfo.InvariantCulture) + ", " + boMain.PriceTypeNumber + ")";
                Success = BLDataAccess.ExecuteNonQuery(SQLQuery);
                // Copies the data layer's error object, so after a failed statement the caller can
                // read that error from this class.
                objErr = BLDataAccess.objErr;
                return Success;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMstrCreditCards boMain)
        {
            try
            {
                bool Success = false;
                // Rewrites every stored column except the key. LedgerName is left out because it
                // exists only through the ledger join. If no row has this number, nothing changes,
                // and the result is whatever ExecuteNonQuery reports.
                string SQLQuery = "UPDATE MstrCreditCards SET CreditCardName = '" + SqlText(boMain.Name) + "', CreditCardStatus = " + boMain.Status + ", CreditCardCode = '" + SqlText(boMain.Code) + "', LedgerNumberCard = " + boMain.LedgerNumber + ", ServiceChargeRate = " + boMain.ServiceChargeRate.ToString(CultureInfo.InvariantCulture) + ", ChargableAmount = " + boMain.ChargableAmount.ToString(CultureInfo.InvariantCulture) + ", PriceTypeNumber = " + boMain.PriceTypeNumber + ", CreditCardRemarks = '" + SqlText(boMain.Remarks) + "' ";
                SQLQuery += "WHERE (CreditCardNumber = " + boMain.Number + ")";
                Success = BLDataAccess.ExecuteNonQuery(SQLQuery);
                objErr = BLDataAccess.objErr;
                return Success;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns every card as NumberColumn and NameColumn, sorted by name. On an exception it
        /// returns the empty table created up front, not null.
        /// </summary>
        public DataTable SearchDetails()
        {
            string SQLQuery;
            DataTable dtSetup = new DataTable();
            try
            {
                SQLQuery = "SELECT CreditCardNumber AS NumberColumn, CreditCardName AS NameColumn ";
                SQLQuery += "FROM MstrCreditCards ";
                SQLQuery += "ORDER BY CreditCardName ";
                dtSetup = BLDataAccess.ExecuteDataQuery(SQLQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : SearchDetails", ex.Message);
            }
            return dtSetup;
        }

        /// <summary>
        /// If no row matches, or SeekDetails returns null, ConvertDataTable still returns a new
        /// object, but only a found row sets EditMode to true.
        /// </summary>
        public BOMstrCreditCards FindDetails(long lngKeyNumber)
        {
            DataTable dtSearch = new DataTable();
            BOMstrCreditCards boMain = new BOMstrCreditCards();

            try
            {
                dtSearch = SeekDetails(lngKeyNumber);
                boMain = ConvertDataTable(dtSearch);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : FindDetails", ex.Message);
            }
            return boMain;
        }

        /// <summary>
        /// Unlike SearchDetails, returns null on an exception; ConvertDataTable treats null the
        /// same as an empty table.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string SQLQuery = "";
            DataTable dtSearch = new DataTable();
            try
            {
                SQLQuery = MakeDataQuery(lngKeyNumber);
                dtSearch = BLDataAccess.ExecuteDataQuery(SQLQuery);
                return dtSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Matches rows on CreditCardNumber, so only the card with that key is removed.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool Success = false;
                string SQLQuery = "DELETE FROM MstrCreditCards WHERE (CreditCardNumber = " + lngKeyNumber + ")";
                Success = BLDataAccess.ExecuteNonQuery(SQLQuery);
                objErr = BLDataAccess.objErr;
                return Success;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The outcome is whatever CheckValuesDuplication returns for this object; objErr is
        /// replaced with the validator's error object.
        /// </summary>
        public bool SaveValidation(BOMstrCreditCards boMstr)
        {
            bool success = true;
            DAMasterValidation da = new DAMasterValidation();
            try
            {
                success = da.CheckValuesDuplication(boMstr);
                objErr = da.objErr;
                return success;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the same query as SeekDetails but against the central server. The result is marked
        /// as imported and not in edit mode, so a later SaveDetails inserts it. KeyValue keeps the
        /// central server's number.
        /// </summary>
        public BOMstrCreditCards ObtainDetails(long lngKeyNumber)
        {
            string SQLQuery = "";
            DataTable dtSearch = new DataTable();
            BOMstrCreditCards boMain = new BOMstrCreditCards();

            try
            {
                SQLQuery = MakeDataQuery(lngKeyNumber);
                dtSearch = BLCentreServer.ExecuteDataQuery(SQLQuery);
                boMain = ConvertDataTable(dtSearch);
                boMain.KeyValue = boMain.Number;
                boMain.DataImport = true;
                boMain.EditMode = false;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : ObtainDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Reads only row 0; an empty table leaves every field at its starting value and EditMode
        /// unset.
        /// </summary>
        private BOMstrCreditCards ConvertDataTable(DataTable dtSearch)
        {
            BOMstrCreditCards boMain = new BOMstrCreditCards();
            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    boMain.EditMode = true;

                    boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["CreditCardNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["CreditCardName"], 100);
                    boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["CreditCardStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0]["CreditCardCode"], 100);
                    boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["CreditCardRemarks"], 100);
                    boMain.ServiceChargeRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["ServiceChargeRate"]);
                    boMain.ChargableAmount = BLCommon.UnboxDouble(dtSearch.Rows[0]["ChargableAmount"]);
                    boMain.PriceTypeNumber = BLCommon.UnboxByte(dtSearch.Rows[0]["PriceTypeNumber"]);
                    boMain.LedgerNumber = BLCommon.UnboxLongInt(dtSearch.Rows[0]["LedgerNumberCard"]);
                    // The LEFT OUTER JOIN keeps a card whose ledger number has no MstrLedger row;
                    // in that case LedgerName is DB-null here.
                    boMain.LedgerName = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 100);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : ConvertDataTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Used by both the local and the central read paths, so its column list must contain every
        /// column ConvertDataTable reads, including the joined LedgerName.
        /// </summary>
        private string MakeDataQuery(long lngKeyNumber)
        {
            string SQLQuery = "";
            try
            {
                SQLQuery = "SELECT MstrCreditCards.CreditCardNumber, MstrCreditCards.CreditCardName, MstrCreditCards.CreditCardStatus, MstrCreditCards.CreditCardCode, MstrCreditCards.CreditCardRemarks, MstrCreditCards.LedgerNumberCard, MstrLedger.LedgerName, MstrCreditCards.ServiceChargeRate, MstrCreditCards.ChargableAmount, MstrCreditCards.PriceTypeNumber ";
                SQLQuery += "FROM MstrCreditCards LEFT OUTER JOIN MstrLedger ON MstrCreditCards.LedgerNumberCard = MstrLedger.LedgerNumber ";
                SQLQuery += "WHERE (MstrCreditCards.CreditCardNumber = " + lngKeyNumber + ")";
                return SQLQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : MakeDataQuery", ex.Message);
                return "";
            }
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote, so Bob's becomes Bob''s inside the literal. Null comes
            // back as null, and concatenating null in C# adds nothing, so the literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// Copies only cards whose key is on the central server but not locally. Cards that already
        /// exist locally are never updated, and cards that exist only locally are left alone.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            string SQLQuery = "";
            DataTable dtSource = new DataTable();
            DataTable dtDestination = new DataTable();
            BOMstrCreditCards boMain = new BOMstrCreditCards();
            try
            {
                SQLQuery = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                SQLQuery += "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";
                // The same query text goes to both databases, so the two tables must share the
                // table and key column names.
                dtSource = BLCentreServer.ExecuteDataQuery(SQLQuery);
                dtDestination = BLDataAccess.ExecuteDataQuery(SQLQuery);
                var SourceRowKeys = from row in dtSource.AsEnumerable() select Convert.ToInt64(row["NumberColumn"]);
                var DestinationRowKeys = from row in dtDestination.AsEnumerable() select Convert.ToInt64(row["NumberColumn"]);
                // Except returns the distinct source keys missing from the destination, in source
                // order. Because of the ORDER BY that order is ascending: source 1, 2, 5 against
                // destination 1, 5 yields 2 only.
                var DifferenceRowKeys = SourceRowKeys.Except(DestinationRowKeys);
                long[] DifferenceKeys = DifferenceRowKeys.ToArray();
                for (int i = 0; i < DifferenceKeys.Length; i++)
                {
                    boMain = new BOMstrCreditCards();
                    boMain = ObtainDetails(DifferenceKeys[i]);
                    // Each copy goes through SaveDetails, so the duplication check applies to
                    // imported cards as well.
                    SaveDetails(boMain);
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrCreditCards : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
    }
}
