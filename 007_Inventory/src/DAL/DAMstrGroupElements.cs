/*
 * Stores, reads, deletes and lists group element records in MstrGroupElements by building SQL text
 * and running it through BLDataAccess for the local database and BLCentreServer for the central
 * one. SaveDetails runs the duplicate check first, then chooses insert or update from the record's
 * EditMode flag. FindDetails and ObtainDetails share the SELECT built by MakeDataQuery and the
 * row-to-object mapping in ConvertDataTable. MasterDataSynchronize fetches central records whose
 * keys are missing locally through ObtainDetails and writes each one through SaveDetails. Each
 * method except EscapeSql catches its own exceptions, records them with objErr.SetError and
 * returns a failure value such as false, null, an empty string or the table as it stands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAMstrGroupElements : DAMasterBasic
    {
        /// <summary>
        /// Returns false without writing when the duplicate check fails. Otherwise it returns the
        /// result of the write that EditMode selects: true updates the row keyed by boMain.Number,
        /// and false inserts a new row.
        /// </summary>
        public bool SaveDetails(BOMstrGroupElements boMain)
        {
            bool boolRecordExists = false;

            try
            {
                // SaveValidation has already copied its error state into objErr, so a failed check
                // leaves the reason there for the caller to read.
                if (SaveValidation(boMain)==true)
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
                objErr.SetError(-1, "DAMstrGroupElements : SaveDetails", excErr.Message);

                return false;
            }
        }

        public bool InsertDetails(BOMstrGroupElements boMain)
        {
            string strQuery = "";
            bool boolRecordExists = false;

            try
            {
                // Any Number the caller set is replaced by the key from NextKeyNumber, and the
                // caller's object carries that new key after the call.
                boMain.Number = NextKeyNumber(boMain);

                strQuery = "INSERT INTO MstrGroupElements(GroupElementNumber, GroupElementName, GroupElementStatus, GroupTypeNumber, CompSizeQtyColour)";
                // Text values pass through EscapeSql so an apostrophe stays inside the quoted
                // literal. Convert.ToInt16 and Convert.ToInt64 throw OverflowException for
                // out-of-range values, and the catch turns that into false.
                strQuery += "VALUES (" + boMain.Number + ", '" + EscapeSql(boMain.Name) + "', " + boMain.Status + ", "
                    + Convert.ToInt16(boMain.GroupTypeNumber) + ", " + Convert.ToInt64(boMain.CompSizeQtyColour) + ")";

                boolRecordExists = BLDataAccess.ExecuteNonQuery(strQuery);
                // Takes the data layer's error object so the caller can see why ExecuteNonQuery
                // returned false.
                objErr = BLDataAccess.objErr;

                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : InsertDetails", excErr.Message);

                return false;
            }
        }

        public bool EditDetails(BOMstrGroupElements boMain)
        {
            string strQuery = "";
            bool boolRecordExists = false;

            try
            {

                // Rewrites every column except the key. The WHERE clause picks the row by the
                // current Number, so a Number that matches no row changes nothing.
                strQuery = "UPDATE MstrGroupElements SET GroupElementName = '" + EscapeSql(boMain.Name)
                    + "', GroupElementStatus = " + boMain.Status
                    + ", GroupTypeNumber = " + Convert.ToInt16(boMain.GroupTypeNumber)
                    + ", CompSizeQtyColour = " + Convert.ToInt64(boMain.CompSizeQtyColour)
                    + " ";
                strQuery += "WHERE (GroupElementNumber = " + boMain.Number + ")";

                boolRecordExists = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : EditDetails", excErr.Message);

                return false;
            }
        }
        /// <summary>
        /// Rows come back sorted by name, with SlNumber renumbered from 1. For example, three rows
        /// get 1, 2 and 3 in name order. If an exception occurs, the table is returned as it stands
        /// and may be empty.
        /// </summary>
        public DataTable SearchDetails()
        {
            String strQuery = "";
            DataTable dtbSearchDetails = new DataTable();

            try
            {
                long intSlNo = 1;

                // The constant 0 only creates the SlNumber column; the loop below overwrites it.
                strQuery = "SELECT 0 AS SlNumber,GroupElementNumber AS NumberColumn,GroupElementName AS NameColumn ";
                strQuery += "FROM MstrGroupElements ";
                strQuery += "ORDER BY GroupElementName ";

                dtbSearchDetails = BLDataAccess.ExecuteDataQuery(strQuery);

                // The lambda captures intSlNo, so the post-increment numbers the rows in the order
                // Select() returns them.
                dtbSearchDetails.Select()
                    .ToList()
                    .ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : ListDetailsTable", excErr.Message);
            }

            return dtbSearchDetails;
        }

        /// <summary>
        /// Returns an object with none of its fields set when no row matches, because
        /// ConvertDataTable fills fields only when a row exists. It returns null only when an
        /// exception reaches this catch.
        /// </summary>
        public BOMstrGroupElements FindDetails(long lngKeyNumber)
        {
            DataTable dtbDetails = new DataTable();
            BOMstrGroupElements boDetail = new BOMstrGroupElements();

            try
            {
                // A failed SeekDetails returns null instead of throwing, and ConvertDataTable
                // treats null as "no row". A query error therefore also yields the blank object,
                // with the error left in objErr.
                dtbDetails = SeekDetails(lngKeyNumber);
                boDetail = ConvertDataTable(dtbDetails);
                return boDetail;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : FindDetails", excErr.Message);

                return null;
            }
        }

        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbMain = new DataTable();

            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                dtbMain = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbMain;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : SeekDetails", excErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes by key alone and returns ExecuteNonQuery's success flag.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQuery = "";
            bool boolRecordExists = false;

            try
            {
                strQuery = "DELETE FROM MstrGroupElements WHERE (GroupElementNumber = " + lngKeyNumber + ")";

                boolRecordExists = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return boolRecordExists;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : DeleteDetails", excErr.Message);
                return false;
            }
        }

        public bool SaveValidation(BOMstrGroupElements boMstr)
        {
            bool boolValidationPassed = true;
            DAMasterValidation daValidation = new DAMasterValidation();

            try
            {
                // The validator's error object replaces this one, so its reason reaches the caller
                // of SaveDetails.
                boolValidationPassed = daValidation.CheckValuesDuplication(boMstr);
                objErr = daValidation.objErr;
                return boolValidationPassed;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : SaveValidation", excErr.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the record from the central server instead of the local database and prepares it
        /// for a local save. EditMode false makes SaveDetails insert it, KeyValue keeps the central
        /// key, and DataImport is set to true.
        /// </summary>
        public BOMstrGroupElements ObtainDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbMain = new DataTable();
            BOMstrGroupElements boMain = new BOMstrGroupElements();

            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                dtbMain = BLCentreServer.ExecuteDataQuery(strQuery);

                boMain = ConvertDataTable(dtbMain);
                boMain.KeyValue = boMain.Number;
                boMain.DataImport = true;
                boMain.EditMode = false;

                return boMain;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : ObtainDetails", excErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads only the first row. A null or empty table yields a new object with no fields set
        /// here.
        /// </summary>
        private BOMstrGroupElements ConvertDataTable(DataTable dtSearch)
        {
            BOMstrGroupElements boMain = new BOMstrGroupElements();

            try
            {
                if (dtSearch != null)
                {
                    if (dtSearch.Rows.Count != 0)
                    {
                        boMain.EditMode = true;
                        boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["GroupElementNumber"]);
                        boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["GroupElementName"], (int)250);
                        boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["GroupElementStatus"]);
                        boMain.GroupTypeNumber = BLCommon.UnboxByte(dtSearch.Rows[0]["GroupTypeNumber"]);
                        boMain.CompSizeQtyColour = BLCommon.UnboxLongInt(dtSearch.Rows[0]["CompSizeQtyColour"]);
                    }
                }

                return boMain;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : ConvertDataTable", excErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the single-row SELECT used by both SeekDetails and ObtainDetails. It returns an
        /// empty string if building the text throws.
        /// </summary>
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strQuery = "";
            string strReturn = "";

            try
            {
                strQuery = "SELECT GroupElementNumber, GroupElementName, GroupElementStatus, GroupTypeNumber, CompSizeQtyColour ";
                strQuery += "FROM MstrGroupElements ";
                strQuery += "WHERE (GroupElementNumber = " + lngKeyNumber + ")";
                strReturn = strQuery;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : MakeDataQuery", excErr.Message);
                strReturn = "";
            }

            return strReturn;
        }

        /// <summary>
        /// Copies records that exist on the central server but not locally.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            string strQuery = "";
            DataTable dtbServer = new DataTable();
            DataTable dtbLocal = new DataTable();
            BOMstrGroupElements boSync = new BOMstrGroupElements();

            try
            {
                // KeyField and MasterTableName come from the business object, so both databases
                // receive the same text. The key column is aliased NumberColumn in both.
                strQuery = "SELECT " + boSync.KeyField + " AS NumberColumn ";
                strQuery += "FROM " + boSync.MasterTableName + " ORDER BY " + boSync.KeyField + ";";

                dtbServer = BLCentreServer.ExecuteDataQuery(strQuery);
                dtbLocal = BLDataAccess.ExecuteDataQuery(strQuery);

                // Field<Int16> requires the key column to come back as a 16-bit integer. Any other
                // type throws InvalidCastException, which the catch reports before returning
                // false.
                IEnumerable<Int16> ssNotAvail = from srvRw in dtbServer.AsEnumerable()
                                 select srvRw.Field<Int16>("NumberColumn");

                // Except yields the server keys that are absent locally, with duplicates removed.
                // For example, server keys 1, 2, 3, 5 and local keys 1, 3 give 2 and 5.
                ssNotAvail = ssNotAvail.Except(from lclRw in dtbLocal.AsEnumerable()
                                               select lclRw.Field<Int16>("NumberColumn"));

                // ToArray runs the deferred query once before the loop, so the inserts below
                // cannot change which keys are processed.
                Int16[] int16NotAvail = ssNotAvail.ToArray();

                for (int intI = 0; intI < int16NotAvail.Length; intI++)
                {
                    boSync = new BOMstrGroupElements();
                    boSync = ObtainDetails(int16NotAvail[intI]);
                    // Each record takes the full SaveDetails path, including the duplicate check
                    // and a new key from NextKeyNumber. A failed save only leaves its state in
                    // objErr.
                    SaveDetails(boSync);
                }

                // True means the loop finished, not that every record was saved.
                return true;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : MasterDataSynchronize", excErr.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists elements of one group type sorted by name, without the SlNumber column that
        /// SearchDetails adds.
        /// </summary>
        public DataTable SearchGroupElements(int intGroupTypeNumber)
        {
            String strQuery = "";
            DataTable dtbSearchDetails = new DataTable();

            try
            {
                strQuery = "SELECT GroupElementNumber AS NumberColumn,GroupElementName AS NameColumn ";
                strQuery += "FROM MstrGroupElements ";
                strQuery += "WHERE (GroupTypeNumber = " + intGroupTypeNumber + ")";
                strQuery += "ORDER BY GroupElementName ";

                dtbSearchDetails = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "DAMstrGroupElements : SearchGroupElements", excErr.Message);
            }

            return dtbSearchDetails;
        }

        /// <summary>
        /// Doubles each single quote, so Men's becomes Men''s inside the literal. Null stays null,
        /// and C# concatenates null as an empty string, so a null value is written as ''.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
