/*
 * Stores, reads, deletes and copies price group master records in the MstrPriceGroup table by
 * building SQL text and running it through BLDataAccess for the local database or BLCentreServer
 * for the central one. SaveDetails is the write entry point: it runs the duplication check, then
 * picks an UPDATE or an INSERT from the record's EditMode. Reads go through MakeDataQuery and
 * ConvertDataTable, which turn the first returned row into a BOMstrPriceGroup with EditMode set,
 * so a found record saves back as an update. MasterDataSynchronize joins these paths, fetching
 * each key from the central server that is missing locally and saving it as a new local record.
 * Each method catches its exceptions and records them in the shared DAMaster.objErr.
 */
namespace Inventory.DAL
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using Inventory.BOL;
    using MasterTools.DAL;
    using BasicTools.BLL;
    using DataAccess.BLL;

    public class DAMstrPriceGroup : DAMasterBasic
    {
        #region Save

        /// <summary>
        /// Returns false without writing when SaveValidation fails; otherwise it returns the result
        /// of the chosen statement. EditMode true sends the record to EditDetails and false sends
        /// it to InsertDetails, so a record from ConvertDataTable updates and one from
        /// ObtainDetails inserts.
        /// </summary>
        public bool SaveDetails(BOMstrPriceGroup boMain)
        {
            try
            {
                bool blnRsltSave = false;

                if (this.SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                        blnRsltSave = this.EditDetails(boMain);
                    else
                        blnRsltSave = this.InsertDetails(boMain);
                }
                return blnRsltSave;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrPriceGroup boMain)
        {
            string strSQLQuery = "";
            bool blnRsltInsert = false;
            try
            {

                // The key comes from NextKeyNumber, and the code is then set to that key as text,
                // so any Code the caller set is overwritten: for example, key 17 gives code "17".
                // Both values are written back onto boMain, so the caller sees them after the
                // call.
                boMain.Number = NextKeyNumber(boMain);
                boMain.Code = boMain.Number.ToString();
                // The value list below must keep the order of this column list. The Customer rate
                // properties fill the Retail columns, the same pairing that EditDetails and
                // ConvertDataTable use.
                strSQLQuery = "INSERT INTO MstrPriceGroup(PriceGroupNumber, PriceGroupName, PriceGroupStatus, PriceGroupCode, PriceGroupRemarks, PriceCalculation, ProfitRateMaxPrice, DiscRateMaxPrice, IncenRateMaxPrice, CommRateMaxPrice, ProfitRateRetail, DiscRateRetail, IncenRateRetail, CommRateRetail, ProfitRateMember, DiscRateMember, IncenRateMember, CommRateMember, ProfitRateDealer, DiscRateDealer, IncenRateDealer, CommRateDealer, ProfitRateBranch, DiscRateBranch, IncenRateBranch, CommRateBranch, ProfitRateMinPrice, DiscRateMinPrice, IncenRateMinPrice, CommRateMinPrice)";
                // Rates go into the SQL through SqlNumber with the invariant culture; other numeric
                // values use their default string conversion. Only the text fields pass through QuoteText.
                strSQLQuery = strSQLQuery + "VALUES (" + boMain.Number + ", '" + QuoteText(boMain.Name) + "', " + boMain.Status
                            + ", '" + QuoteText(boMain.Code) + "', '" + QuoteText(boMain.Remarks) + "', " + boMain.PriceCalculation + ", " + SqlNumber(boMain.ProfitRateMaxPrice)
                            + ", " + SqlNumber(boMain.DiscRateMaxPrice) + ", " + SqlNumber(boMain.IncenRateMaxPrice) + ", " + SqlNumber(boMain.CommRateMaxPrice)
                            + ", " + SqlNumber(boMain.ProfitRateCustomer) + ", " + SqlNumber(boMain.DiscRateCustomer) + ", " + SqlNumber(boMain.IncenRateCustomer) + ", " + SqlNumber(boMain.CommRateCustomer)
                            + ", " + SqlNumber(boMain.ProfitRateMember) + ", " + SqlNumber(boMain.DiscRateMember) + ", " + SqlNumber(boMain.IncenRateMember) + ", " + SqlNumber(boMain.CommRateMember)
                            + ", " + SqlNumber(boMain.ProfitRateDealer) + ", " + SqlNumber(boMain.DiscRateDealer) + ", " + SqlNumber(boMain.IncenRateDealer) + ", " + SqlNumber(boMain.CommRateDealer)
                            + ", " + SqlNumber(boMain.ProfitRateBranch) + ", " + SqlNumber(boMain.DiscRateBranch) + ", " + SqlNumber(boMain.IncenRateBranch) + ", " + SqlNumber(boMain.CommRateBranch)
                            + ", " + SqlNumber(boMain.ProfitRateMinPrice) + ", " + SqlNumber(boMain.DiscRateMinPrice) + ", " + SqlNumber(boMain.IncenRateMinPrice) + ", " + SqlNumber(boMain.CommRateMinPrice) + ")";

                // The error state of BLDataAccess is copied into DAMaster.objErr after the
                // statement runs, so callers read the outcome of this query there.
                blnRsltInsert = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRsltInsert;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMstrPriceGroup boMain)
        {
            string strSQLQuery = "";
            bool blnRsltUpdate = false;
            try
            {

                // Every column except the key is rewritten from boMain, including PriceGroupCode,
                // so the code stored on insert can be changed here. As in InsertDetails, the
                // Customer properties go to the Retail columns.
                strSQLQuery = "UPDATE MstrPriceGroup SET PriceGroupName = '" + QuoteText(boMain.Name) + "', PriceGroupStatus = " + boMain.Status + ", PriceCalculation = "
                            + boMain.PriceCalculation + ", ProfitRateMaxPrice = " + SqlNumber(boMain.ProfitRateMaxPrice) + ", DiscRateMaxPrice = "
                            + SqlNumber(boMain.DiscRateMaxPrice) + ", IncenRateMaxPrice = " + SqlNumber(boMain.IncenRateMaxPrice) + ", CommRateMaxPrice = " 
                            + SqlNumber(boMain.CommRateMaxPrice) + ", ProfitRateRetail = " + SqlNumber(boMain.ProfitRateCustomer) + ", DiscRateRetail = " 
                            + SqlNumber(boMain.DiscRateCustomer) + ", IncenRateRetail = " + SqlNumber(boMain.IncenRateCustomer) + ", CommRateRetail = " 
                            + SqlNumber(boMain.CommRateCustomer) + ", ProfitRateMember = " + SqlNumber(boMain.ProfitRateMember) + ", DiscRateMember = " 
                            + SqlNumber(boMain.DiscRateMember) + ", IncenRateMember = " + SqlNumber(boMain.IncenRateMember) + ", CommRateMember = " 
                            + SqlNumber(boMain.CommRateMember) + ", ProfitRateDealer = " + SqlNumber(boMain.ProfitRateDealer) + ", DiscRateDealer = " 
                            + SqlNumber(boMain.DiscRateDealer) + ", IncenRateDealer = " + SqlNumber(boMain.IncenRateDealer) + ", CommRateDealer = " 
                            + SqlNumber(boMain.CommRateDealer) + ", ProfitRateBranch = " + SqlNumber(boMain.ProfitRateBranch) + ", DiscRateBranch = " 
                            + SqlNumber(boMain.DiscRateBranch) + ", IncenRateBranch = " + SqlNumber(boMain.IncenRateBranch) + ", CommRateBranch = " 
                            + SqlNumber(boMain.CommRateBranch) + ", ProfitRateMinPrice = " + SqlNumber(boMain.ProfitRateMinPrice) + ", DiscRateMinPrice = " 
                            + SqlNumber(boMain.DiscRateMinPrice) + ", IncenRateMinPrice = " + SqlNumber(boMain.IncenRateMinPrice) + ", CommRateMinPrice = " 
                            + SqlNumber(boMain.CommRateMinPrice) + ", PriceGroupCode = '" + QuoteText(boMain.Code) + "', PriceGroupRemarks = '" + QuoteText(boMain.Remarks) + "' ";
                // Only the row whose PriceGroupNumber equals boMain.Number is touched, so Number
                // must hold the stored key, as it does for a record read through ConvertDataTable.
                strSQLQuery = strSQLQuery + "WHERE (PriceGroupNumber = " + boMain.Number + ")";

                blnRsltUpdate = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRsltUpdate;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : EditDetails", ex.Message);
                return false;
            }
        }

        private static string QuoteText(object value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal: Men's
            // Wear becomes Men''s Wear. Convert.ToString turns a null value into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Writes a rate with a dot as decimal separator whatever the current culture.
        /// </summary>
        private static string SqlNumber(double value)
        {
            // Under a culture that uses a comma as the decimal separator, 12.5 would be written as
            // 12,5, which the SQL statement would read as two separate values, shifting every
            // later column.
            return value.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region Search

        public DataTable SearchDetails()
        {
            string strSQLQuery = "";
            DataTable dtSearch = new DataTable();
            try
            {
                // SlNumber is selected as a constant 0 only to create the column; the real serial
                // numbers are filled in after the rows come back.
                strSQLQuery = "SELECT 0 AS SlNumber, PriceGroupNumber AS NumberColumn, PriceGroupName AS NameColumn ";
                strSQLQuery = strSQLQuery + "FROM MstrPriceGroup ";
                strSQLQuery = strSQLQuery + "ORDER BY PriceGroupName ";

                dtSearch = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                Int64 intSlNo = 1;
                // Rows are numbered in the order returned, which is by name: three groups named A,
                // B and C receive 1, 2 and 3.
                dtSearch.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtSearch;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : ListDetailsTable", ex.Message);
            }
            // On failure the error is recorded and the table is returned as far as it got, which
            // is the empty new table if the query itself threw.
            return dtSearch;
        }

        #endregion

        #region Find

        /// <summary>
        /// Chains SeekDetails and ConvertDataTable on the local database. When no row matches, the
        /// result is a new BOMstrPriceGroup with default fields, not null; null comes back only
        /// after an exception here or inside ConvertDataTable.
        /// </summary>
        public BOMstrPriceGroup FindDetails(Int64 lngKeyNumber)
        {
            DataTable dtSearch = new DataTable();
            BOMstrPriceGroup booMain = new BOMstrPriceGroup();
            try
            {

                dtSearch = this.SeekDetails(lngKeyNumber);
                booMain = ConvertDataTable(dtSearch);
                return booMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the raw lookup table from the local database, or null on an exception;
        /// ConvertDataTable accepts null and treats it like an empty table.
        /// </summary>
        public DataTable SeekDetails(Int64 lngKeyNumber)
        {
            string strSQLQuery = "";
            DataTable dtLookup = new DataTable();
            try
            {
                strSQLQuery = MakeDataQuery(lngKeyNumber);
                dtLookup = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                return dtLookup;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : SeekDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes the row with the given key from the local table; as with the writes, the error
        /// state of BLDataAccess is copied to DAMaster.objErr.
        /// </summary>
        public bool DeleteDetails(Int64 lngKeyNumber)
        {
            try
            {
                bool blnRsltDelete;
                string strSQLQuery = "DELETE FROM MstrPriceGroup WHERE (PriceGroupNumber = " + lngKeyNumber + ")";

                blnRsltDelete = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRsltDelete;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Delegates to DAMasterValidation.CheckValuesDuplication and copies that validator's error
        /// state, so when this returns false the reason is in DAMaster.objErr and SaveDetails
        /// writes nothing.
        /// </summary>
        public bool SaveValidation(BOMstrPriceGroup boMstr)
        {
            bool blnRslt = true;
            DAMasterValidation datValDtl = new DAMasterValidation();
            try
            {

                blnRslt = datValDtl.CheckValuesDuplication(boMstr);
                DAMaster.objErr = datValDtl.objErr;
                return blnRslt;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Data Synchronization

        /// <summary>
        /// Reads one record from the central server with the same query used locally, then marks it
        /// for import into the local database.
        /// </summary>
        public BOMstrPriceGroup ObtainDetails(Int64 lngKeyNumber)
        {
            string strSQLQuery = "";
            DataTable dtSearch = new DataTable();
            BOMstrPriceGroup booMain = new BOMstrPriceGroup();

            try
            {
                strSQLQuery = MakeDataQuery(lngKeyNumber);
                dtSearch = BLCentreServer.ExecuteDataQuery(strSQLQuery);

                booMain = ConvertDataTable(dtSearch);
                // KeyValue keeps the central key, and EditMode false makes SaveDetails insert the
                // record; InsertDetails then sets Number and Code from NextKeyNumber. If
                // ConvertDataTable returned null, these assignments throw and the method returns
                // null.
                booMain.KeyValue = booMain.Number;
                booMain.DataImport = true;
                booMain.EditMode = false;
                return booMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : ObtainDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Maps only the first row of the table; extra rows are ignored, and an empty or null table
        /// yields a new object with default fields.
        /// </summary>
        private BOMstrPriceGroup ConvertDataTable(DataTable dtSearch)
        {
            BOMstrPriceGroup boMain = new BOMstrPriceGroup();
            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    // EditMode is set only when a row was found, so a found record is saved back
                    // with UPDATE.
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["PriceGroupNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["PriceGroupName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["PriceGroupStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0]["PriceGroupCode"], 250);
                    boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["PriceGroupRemarks"], 250);
                    boMain.PriceCalculation = BLCommon.UnboxByte(dtSearch.Rows[0]["PriceCalculation"]);
                    boMain.ProfitRateMaxPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["ProfitRateMaxPrice"]);
                    boMain.DiscRateMaxPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscRateMaxPrice"]);
                    boMain.IncenRateMaxPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["IncenRateMaxPrice"]);
                    boMain.CommRateMaxPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["CommRateMaxPrice"]);
                    // The Retail columns fill the Customer properties, mirroring the pairing in
                    // InsertDetails and EditDetails.
                    boMain.ProfitRateCustomer = BLCommon.UnboxDouble(dtSearch.Rows[0]["ProfitRateRetail"]);
                    boMain.DiscRateCustomer = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscRateRetail"]);
                    boMain.IncenRateCustomer = BLCommon.UnboxDouble(dtSearch.Rows[0]["IncenRateRetail"]);
                    boMain.CommRateCustomer = BLCommon.UnboxDouble(dtSearch.Rows[0]["CommRateRetail"]);
                    boMain.ProfitRateMember = BLCommon.UnboxDouble(dtSearch.Rows[0]["ProfitRateMember"]);
                    boMain.DiscRateMember = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscRateMember"]);
                    boMain.IncenRateMember = BLCommon.UnboxDouble(dtSearch.Rows[0]["IncenRateMember"]);
                    boMain.CommRateMember = BLCommon.UnboxDouble(dtSearch.Rows[0]["CommRateMember"]);
                    boMain.ProfitRateDealer = BLCommon.UnboxDouble(dtSearch.Rows[0]["ProfitRateDealer"]);
                    boMain.DiscRateDealer = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscRateDealer"]);
                    boMain.IncenRateDealer = BLCommon.UnboxDouble(dtSearch.Rows[0]["IncenRateDealer"]);
                    boMain.CommRateDealer = BLCommon.UnboxDouble(dtSearch.Rows[0]["CommRateDealer"]);
                    boMain.ProfitRateBranch = BLCommon.UnboxDouble(dtSearch.Rows[0]["ProfitRateBranch"]);
                    boMain.DiscRateBranch = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscRateBranch"]);
                    boMain.IncenRateBranch = BLCommon.UnboxDouble(dtSearch.Rows[0]["IncenRateBranch"]);
                    boMain.CommRateBranch = BLCommon.UnboxDouble(dtSearch.Rows[0]["CommRateBranch"]);
                    boMain.ProfitRateMinPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["ProfitRateMinPrice"]);
                    boMain.DiscRateMinPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscRateMinPrice"]);
                    boMain.IncenRateMinPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["IncenRateMinPrice"]);
                    boMain.CommRateMinPrice = BLCommon.UnboxDouble(dtSearch.Rows[0]["CommRateMinPrice"]);
                    
                }
                return boMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : ConvertDataTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the single-record SELECT shared by SeekDetails for the local database and
        /// ObtainDetails for the central server; its columns must match the names ConvertDataTable
        /// reads. The key is written as a plain integer literal.
        /// </summary>
        private string MakeDataQuery(Int64 lngKeyNumber)
        {
            string strSQLQuery = "";
            try
            {
                strSQLQuery = "SELECT PriceGroupNumber, PriceGroupName, PriceGroupStatus, PriceGroupCode, PriceGroupRemarks, PriceCalculation, ProfitRateMaxPrice, DiscRateMaxPrice, IncenRateMaxPrice, CommRateMaxPrice, ProfitRateRetail, DiscRateRetail, IncenRateRetail, CommRateRetail, ProfitRateMember, DiscRateMember, IncenRateMember, CommRateMember, ProfitRateDealer, DiscRateDealer, IncenRateDealer, CommRateDealer, ProfitRateBranch, DiscRateBranch, IncenRateBranch, CommRateBranch, ProfitRateMinPrice, DiscRateMinPrice, IncenRateMinPrice, CommRateMinPrice ";
                strSQLQuery = strSQLQuery + "FROM MstrPriceGroup ";
                strSQLQuery = strSQLQuery + "WHERE (PriceGroupNumber = " + lngKeyNumber + ")";

                return strSQLQuery;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : MakeDataQuery", ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Copies into the local database every price group present on the central server but
        /// missing locally. Records that exist on both sides are not compared or updated, and local
        /// records absent centrally are left alone.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            string strSQLQuery;
            DataTable dtCentre;
            DataTable dtBranch;

            BOMstrPriceGroup boMain = new BOMstrPriceGroup();

            try
            {

                strSQLQuery = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strSQLQuery = strSQLQuery + "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";
                dtCentre = BLCentreServer.ExecuteDataQuery(strSQLQuery);

                // The same key query runs against the local database, so both key lists carry the
                // same NumberColumn name.
                dtBranch = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                // Except keeps the central keys that are absent locally, without duplicates:
                // central keys 1, 2, 3 and 5 against local keys 1 and 3 give 2 and 5.
                var masterData = dtCentre.AsEnumerable().Select(row => Convert.ToInt64(row["NumberColumn"]))
                                        .Except(dtBranch.AsEnumerable().Select(row => Convert.ToInt64(row["NumberColumn"]))).ToArray();


                for (int i = 0; i < masterData.Length; i++)
                {
                    boMain = new BOMstrPriceGroup();
                    boMain = ObtainDetails(masterData[i]);
                    // Each missing record is fetched and saved one at a time; the result of
                    // SaveDetails is not checked, so a record that fails validation or insertion
                    // is skipped and the loop goes on.
                    this.SaveDetails(boMain);
                }

                // True means the key lists were read and the loop finished, not that every record
                // was saved; false means an exception reached this catch.
                return true;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrPriceGroup : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
        #endregion

    }

}
