/*
 * Manages credit card master records in MstrCreditCards through SQL text run on BLDataAccess, and
 * also pulls records from a central server through BLCentreServer. Writes go through SaveDetails,
 * which runs the duplicate check and then inserts or updates depending on EditMode. Reads by key
 * share MakeDataQuery, which joins in the ledger name, and ConvertDataTable, which maps the first
 * row to a BOMstrCreditCards. MasterDataSynchronize ties these together: it finds card keys
 * present centrally but not locally, loads each with ObtainDetails, which marks it for insert, and
 * saves it through SaveDetails. Other methods return lists filtered by AccountType or status, or
 * single column values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using Accounts.BOL;
using System.Linq;
using System.Linq.Expressions;

namespace Accounts.DAL
{
    public class DAMstrCreditCards : DAMasterBasic
    {
        public bool SaveDetails(BOMstrCreditCards boMain)
        {
            try
            {
                bool blnReturn = false;
                // A failed duplicate check returns false without writing anything, leaving the
                // validation error in DAMaster.objErr.
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode == true)
                    {
                        blnReturn = EditDetails(boMain);
                    }
                    else
                    {
                        blnReturn = InsertDetails(boMain);
                    }
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrCreditCards boMain)
        {
            try
            {
                // The key comes from NextKeyNumber before the SQL is built, so boMain.Number holds
                // the inserted row's key afterwards.
                boMain.Number = NextKeyNumber(boMain);
                bool blnRetun;
                string strSQL = "INSERT INTO MstrCreditCards(CreditCardNumber, CreditCardName, CreditCardStatus, CreditCardCode, CreditCardRemarks, LedgerNumberCard, ServiceChargeRate, ChargableAmount, PriceTypeNumber, AccountType, CardSortOrder)";
                // ServiceChargeRate and ChargableAmount are formatted with InvariantCulture so the
                // decimal separator is always a dot; a comma from another culture would split one
                // value into two items of the VALUES list.
                strSQL = strSQL + "VALUES (" + boMain.Number + ", '" + EscapeSql(boMain.Name) + "', " + boMain.Status + ", '" + EscapeSql(boMain.Code) + "', '" + EscapeSql(boMain.Remarks) + "', " + boMain.LedgerNumber + ", " + boMain.ServiceChargeRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.ChargableAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + boMain.PriceTypeNumber + ", " + boMain.AccountType + ", " + boMain.SortOrder + ")";
                blnRetun = BLDataAccess.ExecuteNonQuery(strSQL);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMstrCreditCards boMain)
        {
            try
            {
                bool blnRetun;
                // Updates every editable column by key; CreditCardNumber itself is not changed,
                // and the same InvariantCulture formatting keeps the doubles valid SQL numbers.
                string strSQL = "UPDATE MstrCreditCards SET CreditCardName = '" + EscapeSql(boMain.Name) + "', CreditCardStatus = " + boMain.Status + ", CreditCardCode = '" + EscapeSql(boMain.Code) + "', LedgerNumberCard = " + boMain.LedgerNumber + ", ServiceChargeRate = " + boMain.ServiceChargeRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ChargableAmount = " + boMain.ChargableAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", PriceTypeNumber = " + boMain.PriceTypeNumber + ", AccountType = " + boMain.AccountType + ", CardSortOrder = " + boMain.SortOrder + ", CreditCardRemarks = '" + EscapeSql(boMain.Remarks) + "' ";
                strSQL = strSQL + "WHERE (CreditCardNumber = " + boMain.Number + ")";
                blnRetun = BLDataAccess.ExecuteNonQuery(strSQL);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : EditDetails", ex.Message);
                return false;
            }

        }

        public DataTable SearchDetails()
        {
            string strSQL = "";
            DataTable dtbReturn = new DataTable();
            try
            {
                // The aliases NumberColumn and NameColumn match those used by
                // ListActiveCreditCards and ListFinanciers, so callers can bind any of these
                // tables the same way.
                strSQL = "SELECT CreditCardNumber AS NumberColumn, CreditCardName AS NameColumn ";
                strSQL += "FROM MstrCreditCards ";
                strSQL += "ORDER BY CreditCardName ";

                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : SearchDetails", ex.Message);
            }
            return dtbReturn;
        }

        public DataTable ListActiveCreditCards()
        {
            string strSQL = "";
            DataTable dtbReturn = new DataTable();
            try
            {
                strSQL = "SELECT CreditCardNumber AS NumberColumn, CreditCardName AS NameColumn ";
                strSQL += "FROM MstrCreditCards ";
                // Only cards with CreditCardStatus 1 are listed; rows with any other status are
                // left out.
                strSQL += "WHERE (CreditCardStatus = 1) ";
                strSQL += "ORDER BY CreditCardName ";

                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : SearchDetails", ex.Message);
            }
            return dtbReturn;
        }

        public DataTable ListCreditCards()
        {
            string strSQL = "";
            DataRow drw;
            DataTable dtbReturn = new DataTable();
            try
            {
                strSQL = "SELECT CreditCardNumber, CreditCardName ";
                strSQL += "FROM MstrCreditCards ";
                // Keeps cards whose AccountType is 3 or 0 and sorts by CardSortOrder first, using
                // the name only to break ties.
                strSQL += "WHERE (AccountType = 3) OR (AccountType = 0) ";
                strSQL += "ORDER BY CardSortOrder, CreditCardName ";

                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQL);
                // A placeholder row with number 0 and name "-" is appended after the sorted rows,
                // so it always comes last, even when the query matches no cards.
                drw = dtbReturn.NewRow();
                drw["CreditCardNumber"] = 0;
                drw["CreditCardName"] = "-";
                dtbReturn.Rows.Add(drw);
                return (dtbReturn);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : ListCreditCards", ex.Message);
                // Unlike SearchDetails, a failure here returns null rather than a table, so
                // callers need to check for it.
                return null;
            }
        }
        public DataTable ListFinanciers()
        {
            string strSQL = "";
            DataTable dtbReturn = new DataTable();
            try
            {
                strSQL = "SELECT CreditCardNumber AS NumberColumn, CreditCardName AS NameColumn ";
                strSQL += "FROM MstrCreditCards ";
                // Financiers are the rows with AccountType 5, in the same order as ListCreditCards
                // but without the placeholder row.
                strSQL += "WHERE (AccountType = 5)";
                strSQL += "ORDER BY CardSortOrder, CreditCardName ";

                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQL);
                return (dtbReturn);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : ListFinanciers", ex.Message);
                return null;
            }
        }
        public BOMstrCreditCards FindDetails(long lngKeyNumber)
        {
            DataTable dtbSearch = new DataTable();
            BOMstrCreditCards boMain = new BOMstrCreditCards();
            try
            {
                dtbSearch = SeekDetails(lngKeyNumber);
                // ConvertDataTable accepts a null table from SeekDetails, so a failed or empty
                // lookup gives an object without EditMode set to true; an exception inside
                // ConvertDataTable makes it return null, which is passed on here.
                boMain = ConvertDataTable(dtbSearch);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : FindDetails", ex.Message);
            }
            return boMain;
        }

        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtb = new DataTable();
            try
            {
                // Shares its query text with ObtainDetails, so local and central lookups read the
                // same columns, including the joined LedgerName.
                strSQL = MakeDataQuery(lngKeyNumber);
                dtb = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtb;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : SeekDetails", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Deletes the card whose CreditCardNumber is the value passed in.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRetun;
                string strSql = "DELETE FROM MstrCreditCards WHERE (CreditCardNumber = " + lngKeyNumber + ")";

                blnRetun = BLDataAccess.ExecuteNonQuery(strSql);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : DeleteDetails", ex.Message);
                return false;
            }

        }

        public bool SaveValidation(BOMstrCreditCards boMstr)
        {
            try
            {
                bool blnReturn = true;
                DAMasterValidation daVal = new DAMasterValidation();
                blnReturn = daVal.CheckValuesDuplication(boMstr);
                DAMaster.objErr = daVal.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : SaveValidation", ex.Message);
                return false;
            }
        }
        public long FindCardLedger(long lngKeyNumber)
        {
            long lngReturn = 0;
            string strSQL = "";
            try
            {
                strSQL = "SELECT LedgerNumberCard ";
                strSQL += "FROM MstrCreditCards ";
                strSQL += "WHERE (CreditCardNumber = " + lngKeyNumber + ")";

                // The scalar result becomes the ledger key; an exception inside the try returns 0
                // instead.
                lngReturn = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                return lngReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : FindCardLedger", ex.Message);
                return 0;
            }
        }
        public long FindCreditCardNumber(byte bytAccType)
        {
            long lngReturn = 0;
            string strSQL = "";
            try
            {
                // MIN picks the lowest active card number of the given account type: with active
                // cards 4 and 9 of that type the result is 4.
                strSQL = "SELECT MIN(CreditCardNumber) AS CardNumber ";
                strSQL += "FROM MstrCreditCards ";
                strSQL += "WHERE (CreditCardStatus = 1) AND (AccountType = " + bytAccType + ")";

                lngReturn = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                return lngReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : FindCreditCardNumber", ex.Message);
                return 0;
            }
        }
        public BOMstrCreditCards ObtainDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtbSearch = new DataTable();
            BOMstrCreditCards boMaster = new BOMstrCreditCards();
            try
            {
                strSQL = MakeDataQuery(lngKeyNumber);
                // Reads from the central server, not from the local database that SeekDetails
                // uses.
                dtbSearch = BLCentreServer.ExecuteDataQuery(strSQL);
                boMaster = (this.ConvertDataTable(dtbSearch));
                // KeyValue keeps the central key and DataImport is set to true, while EditMode
                // false overrides the true set by ConvertDataTable so SaveDetails takes the insert
                // path.
                boMaster.KeyValue = boMaster.Number;
                boMaster.DataImport = true;
                boMaster.EditMode = false;
                return boMaster;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : ObtainDetails", ex.Message);
                return null;
            }
        }
        private BOMstrCreditCards ConvertDataTable(DataTable dtSearch)
        {
            BOMstrCreditCards boMaster = new BOMstrCreditCards();
            try
            {
                // Only the first row is mapped; a null or empty table leaves the new object with
                // its defaults and EditMode not set to true.
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    boMaster.EditMode = true;
                    boMaster.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["CreditCardNumber"]);
                    boMaster.Name = BLCommon.UnboxString(dtSearch.Rows[0]["CreditCardName"], 250);
                    boMaster.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["CreditCardStatus"]);
                    boMaster.Code = BLCommon.UnboxString(dtSearch.Rows[0]["CreditCardCode"], 250);
                    boMaster.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["CreditCardRemarks"], 250);
                    boMaster.ServiceChargeRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["ServiceChargeRate"]);
                    boMaster.ChargableAmount = BLCommon.UnboxDouble(dtSearch.Rows[0]["ChargableAmount"]);
                    boMaster.PriceTypeNumber = BLCommon.UnboxByte(dtSearch.Rows[0]["PriceTypeNumber"]);
                    boMaster.LedgerNumber = BLCommon.UnboxLongInt(dtSearch.Rows[0]["LedgerNumberCard"]);
                    // LedgerName exists only in tables built from MakeDataQuery's join; a table
                    // lacking that column throws here and makes this method return null.
                    boMaster.LedgerName = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 250);
                    boMaster.AccountType = BLCommon.UnboxByte(dtSearch.Rows[0]["AccountType"]);
                    boMaster.SortOrder = BLCommon.UnboxInteger(dtSearch.Rows[0]["CardSortOrder"]);
                }
                return boMaster;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : ConvertDataTable", ex.Message);
                return null;
            }
        }

        private string MakeDataQuery(long lngKeyNumber)
        {
            string strSQL = "";
            string strQuery = "";
            try
            {
                strSQL = "SELECT MstrCreditCards.CreditCardNumber, MstrCreditCards.CreditCardName, MstrCreditCards.CreditCardStatus, MstrCreditCards.CreditCardCode, MstrCreditCards.CreditCardRemarks, MstrCreditCards.LedgerNumberCard, MstrLedger.LedgerName, MstrCreditCards.ServiceChargeRate, MstrCreditCards.ChargableAmount, MstrCreditCards.PriceTypeNumber, MstrCreditCards.AccountType, MstrCreditCards.CardSortOrder ";
                // The LEFT OUTER JOIN keeps a card whose LedgerNumberCard has no match in
                // MstrLedger; its LedgerName is then null.
                strSQL += "FROM MstrCreditCards LEFT OUTER JOIN MstrLedger ON MstrCreditCards.LedgerNumberCard = MstrLedger.LedgerNumber ";
                strSQL += "WHERE (MstrCreditCards.CreditCardNumber = " + lngKeyNumber + ")";

                strQuery = strSQL;
                return strQuery;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : MakeDataQuery", ex.Message);
                return "";
            }
        }

        public bool MasterDataSynchronize()
        {
            string strSql = "";
            DataTable dtbTable = new DataTable();
            DataTable dtbSelected = new DataTable();
            BOMstrCreditCards boMstr = new BOMstrCreditCards();
            try
            {
                // KeyField and MasterTableName come from a fresh BOMstrCreditCards, and the same
                // SQL text is run against both the central and the local database.
                strSql = "SELECT " + boMstr.KeyField + " AS NumberColumn ";
                strSql = strSql + "FROM " + boMstr.MasterTableName + " ORDER BY " + boMstr.KeyField + ";";

                dtbSelected = BLCentreServer.ExecuteDataQuery(strSql);
                dtbTable = BLDataAccess.ExecuteDataQuery(strSql);

                var distTable = from row in dtbSelected.AsEnumerable()
                                select Convert.ToInt64(row["NumberColumn"]);
                var distDataTable = from row in dtbTable.AsEnumerable()
                                    select Convert.ToInt64(row["NumberColumn"]);
                // Except yields the distinct central keys with no local counterpart: central 1, 2,
                // 5 against local 1, 2 gives only 5. Keys found only locally are ignored, and rows
                // present on both sides are not compared.
                var result = (distTable).Except(distDataTable);
                long[] longArray = result.ToArray();

                for (int i = 0; i < longArray.Length; i++)
                {
                    boMstr = new BOMstrCreditCards();
                    boMstr = ObtainDetails(longArray[i]);
                    // Each save's result is not checked; the method returns true once the loop
                    // finishes, and DAMaster.objErr holds whatever the last save left there.
                    SaveDetails(boMstr);
                }
                return true;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
        public DataTable SearchPaymentDetails(int lngTransTypeNumber, long lngTransHeadNumber)
        {
            string strSQL = "";
            DataTable dtbReturn = new DataTable();
            try
            {
                // Reads the card payments recorded for one transaction, selected by head number
                // and transaction type and ordered by TransSerialNumber, with amounts aliased as
                // PaymentAmount.
                strSQL = "SELECT CreditCardNumber AS NumberColumn, TransactionAmount AS PaymentAmount ";
                strSQL += "FROM TransCardPayment ";
                strSQL += "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") AND (TransTypeNumber = " + lngTransTypeNumber + ")";
                strSQL += "ORDER BY TransSerialNumber";

                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : SearchPaymentDetails", ex.Message);
            }
            return dtbReturn;
        }

        public long FindCardAccountType(long lngKeyNumber)
        {
            long lngReturn = 0;
            string strSQL = "";
            try
            {
                strSQL = "SELECT AccountType ";
                strSQL += "FROM MstrCreditCards ";
                strSQL += "WHERE (CreditCardNumber = " + lngKeyNumber + ")";

                // AccountType comes back as a long through the scalar helper; 0 is also returned
                // when an exception is caught, and ListCreditCards treats 0 as a real account
                // type, so 0 alone does not show a failure.
                lngReturn = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                return lngReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrCreditCards : FindCardAccountType", ex.Message);
                return 0;
            }
        }

        private static string EscapeSql(string strValue)
        {
            // Doubles each single quote so quoted text stays inside its SQL literal; null stays
            // null and ends up as an empty literal once concatenated.
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
