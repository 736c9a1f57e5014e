/*
 * Reads and writes cost centre master records by building SQL text with string concatenation and
 * running it through BLDataAccess, or through BLCentreServer when reading from the central server.
 * SaveDetails runs a duplicate check and then picks InsertDetails or EditDetails from the object's
 * EditMode flag. Single-record reads build their SQL in MakeDataQuery and map the first result row
 * in ConvertDataTable, which sets EditMode to true when a row exists. MasterDataSynchronize copies
 * cost centres that exist centrally but not locally by chaining ObtainDetails and SaveDetails.
 * Most methods catch exceptions, record them in objErr and return false, null or an empty table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using Accounts.BOL;

namespace Accounts.DAL
{
    public class DAMstrCostCentres : DAMasterBasic
    {
        #region SaveDetails
        /// <summary>
        /// Returns false without writing anything when validation fails; objErr then holds the
        /// validator's error, because SaveValidation copies it over. The duplicate check runs
        /// before InsertDetails assigns a new key number.
        /// </summary>
        public Boolean SaveDetails(BOMstrCostCentres boMain)
        {
            Boolean blnTemp = false;
            try
            {
                if (this.SaveValidation(boMain) == true)
                {
                    // EditMode is true for objects loaded from the database through
                    // ConvertDataTable. ObtainDetails clears it, so imported records take the
                    // insert path.
                    if (boMain.EditMode == true)
                    {
                        blnTemp = this.EditDetails(boMain);
                    }
                    else
                    {
                        blnTemp = this.InsertDetails(boMain);
                    }
                }
                return blnTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region InsertDetails
        public Boolean InsertDetails(BOMstrCostCentres boMain)
        {
            try
            {
                // Whatever Number the object held is replaced by the value NextKeyNumber returns,
                // so the INSERT below uses that value.
                boMain.Number = this.NextKeyNumber(boMain);
                // A priority of 0 counts as unset and takes the new key number instead; for
                // example, Number 7 gives PriorityNumber 7. Any nonzero priority is kept as given.
                if (boMain.CostCentrePriority == 0)
                {
                    boMain.CostCentrePriority = (Int32)boMain.Number;
                }
                Boolean blnTemp;
                String strQuery = "INSERT INTO MstrCostCentres(CostCentreNumber, CostCentreName, CostCentreStatus, CostCentreCode, CostCentreRemarks, CostGroupNumber, LedgerNumberParent, PriorityNumber)";
                // Text values go through SqlText, which doubles single quotes, so O'Neil is
                // written as 'O''Neil'. Numeric values are concatenated directly, and
                // LedgerNumberParent is added without any conversion.
                strQuery += "VALUES (" + Convert.ToInt32(boMain.Number) + ", '" + SqlText(Convert.ToString(boMain.Name)) + "', " + Convert.ToInt32(boMain.Status) + ", '" + SqlText(boMain.Code) + "', '" + SqlText(boMain.Remarks) + "', " + Convert.ToInt32(boMain.CostGroupNumber) + ", " + boMain.LedgerNumberParent + ", " + Convert.ToInt32(boMain.CostCentrePriority) + ")";
                blnTemp = BLDataAccess.ExecuteNonQuery(strQuery);
                // Replacing objErr with the data layer's error object lets callers read why the
                // statement failed.
                objErr = BLDataAccess.objErr;
                return blnTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : InsertDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region EditDetails
        public Boolean EditDetails(BOMstrCostCentres boMain)
        {
            try
            {
                Boolean blnTemp;
                // Unlike InsertDetails, the name is trimmed before it is stored.
                String strQuery = "UPDATE MstrCostCentres SET CostCentreName = '" + SqlText(boMain.Name.ToString().Trim()) + "', CostCentreStatus = " + Convert.ToByte(boMain.Status) + ", CostCentreCode = '" + SqlText(boMain.Code) + "', CostCentreRemarks = '" + SqlText(boMain.Remarks) + "', CostGroupNumber = " + Convert.ToInt32(boMain.CostGroupNumber) + ", LedgerNumberParent = " + boMain.LedgerNumberParent + ", PriorityNumber = " + Convert.ToInt32(boMain.CostCentrePriority) + " ";
                // Number identifies the row to update, so the object must carry the key it was
                // loaded with.
                strQuery += "WHERE (CostCentreNumber = " + boMain.Number + ")";
                blnTemp = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : EditDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region ListDetails
        /// <summary>
        /// The NumberColumn and NameColumn aliases give lookup lists a fixed pair of column names.
        /// All cost centres are returned, sorted by name, and an empty table is returned if the
        /// query throws.
        /// </summary>
        public DataTable SearchDetails()
        {
            String strQuery;
            DataTable dtbSearch = new DataTable();
            try
            {
                strQuery = "SELECT CostCentreNumber AS NumberColumn, CostCentreName AS NameColumn ";
                strQuery += "FROM MstrCostCentres ";
                strQuery += "ORDER BY CostCentreName ";
                dtbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : ListDetailsTable", ex.Message);
            }
            return dtbSearch;
        }
        /// <summary>
        /// Same result shape as the overload above, limited to cost centres in the given cost
        /// group.
        /// </summary>
        public DataTable SearchDetails(int intCostGroup)
        {
            String strQuery;
            DataTable dtbSearch = new DataTable();
            try
            {
                strQuery = "SELECT CostCentreNumber AS NumberColumn, CostCentreName AS NameColumn ";
                strQuery += "FROM MstrCostCentres ";
                strQuery += "WHERE (CostGroupNumber = " + intCostGroup + ")";
                strQuery += "ORDER BY CostCentreName ";
                dtbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : SearchDetails", ex.Message);
            }
            return dtbSearch;
        }
        #endregion

        #region FindDetails
        /// <summary>
        /// If no row matches, ConvertDataTable returns a fresh object with its constructor
        /// defaults, not null. Null comes back only when an exception reaches this method.
        /// </summary>
        public BOMstrCostCentres FindDetails(Int64 lngKeyNumber)
        {
            DataTable dtbTemp = new DataTable();
            BOMstrCostCentres boMain = new BOMstrCostCentres();
            try
            {
                dtbTemp = this.SeekDetails(lngKeyNumber);
                boMain = this.ConvertDataTable(dtbTemp);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// The LEFT OUTER JOIN in MakeDataQuery still returns cost centres that have no matching
        /// ledger; in that case LedgerName is DBNull.
        /// </summary>
        public DataTable SeekDetails(Int64 lngKeyNumber)
        {
            String strQuery = "";
            DataTable dtbSearch = new DataTable();
            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                dtbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : SeekDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region DeleteDetails
        /// <summary>
        /// Deletes by key only. No check for other records that refer to this cost centre is made
        /// here.
        /// </summary>
        public Boolean DeleteDetails(Int64 lngKeyNumber)
        {
            try
            {
                Boolean blnTemp;
                String strQuery = "DELETE FROM MstrCostCentres WHERE (CostCentreNumber = " + lngKeyNumber + ")";
                blnTemp = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Duplicate detection is handed to DAMasterValidation.CheckValuesDuplication, and its
        /// error object replaces objErr so the reason for a rejection reaches the caller.
        /// </summary>
        public Boolean SaveValidation(BOMstrCostCentres boMstr)
        {
            Boolean blnTemp = true;
            DAMasterValidation daMasterValidation = new DAMasterValidation();
            try
            {
                blnTemp = daMasterValidation.CheckValuesDuplication(boMstr);
                objErr = daMasterValidation.objErr;
                return blnTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : SaveValidation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Uses an INNER JOIN, so a missing cost centre and a cost centre without a matching ledger
        /// both return an empty BOMasterDetail. On an exception it returns null and does not set
        /// objErr.
        /// </summary>
        public BOMasterDetail CostCentreLedger(Int64 lngCostCentre)
        {
            String strQuery = "";
            DataTable dtbSearch = new DataTable();
            BOMasterDetail boMasterDetail = new BOMasterDetail();
            try
            {
                strQuery = "SELECT MstrCostCentres.CostCentreNumber, MstrCostCentres.LedgerNumberParent, MstrLedger.LedgerName, MstrLedger.LedgerStatus, MstrLedger.LedgerCode, MstrLedger.LedgerRemarks ";
                strQuery += "FROM MstrCostCentres INNER JOIN MstrLedger ON MstrCostCentres.LedgerNumberParent = MstrLedger.LedgerNumber ";
                strQuery += "WHERE (MstrCostCentres.CostCentreNumber = " + lngCostCentre + ")";
                dtbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
                if (dtbSearch.Rows.Count != 0)
                {
                    // Number here holds the parent ledger's number, not the cost centre's number.
                    boMasterDetail.Number = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["LedgerNumberParent"]);
                    boMasterDetail.Name = BLCommon.UnboxString(dtbSearch.Rows[0]["LedgerName"], 250);
                    boMasterDetail.Status = BLCommon.UnboxByte(dtbSearch.Rows[0]["LedgerStatus"]);
                    boMasterDetail.Code = BLCommon.UnboxString(dtbSearch.Rows[0]["LedgerCode"], 250);
                    boMasterDetail.Remarks = BLCommon.UnboxString(dtbSearch.Rows[0]["LedgerRemarks"], 250);
                }
                return boMasterDetail;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads from the central server rather than the local database. KeyValue keeps the central
        /// number, DataImport marks the record as imported, and clearing EditMode makes SaveDetails
        /// insert it. If ConvertDataTable returns null, setting KeyValue throws, and the catch
        /// returns null.
        /// </summary>
        public BOMstrCostCentres ObtainDetails(Int64 lngKeyNumber)
        {
            String strQuery = "";
            DataTable dtbSearch = new DataTable();
            BOMstrCostCentres boMain = new BOMstrCostCentres();
            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                // MakeDataQuery returns an empty string on failure, and that empty string is still
                // sent to the server.
                dtbSearch = BLCentreServer.ExecuteDataQuery(strQuery);
                boMain = this.ConvertDataTable(dtbSearch);
                boMain.KeyValue = boMain.Number;
                boMain.DataImport = true;
                boMain.EditMode = false;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : ObtainDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Only the first row is read. Every column named below must be present, so the table has
        /// to come from a query built by MakeDataQuery.
        /// </summary>
        private BOMstrCostCentres ConvertDataTable(DataTable dtSearch)
        {
            BOMstrCostCentres boMain = new BOMstrCostCentres();
            try
            {
                if (dtSearch != null)
                {
                    if (dtSearch.Rows.Count != 0)
                    {
                        // Marking the object as existing is what sends a later SaveDetails call to
                        // EditDetails.
                        boMain.EditMode = true;
                        boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["CostCentreNumber"]);
                        boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["CostCentreName"], 250);
                        boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["CostCentreStatus"]);
                        boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0]["CostCentreCode"], 250);
                        boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["CostCentreRemarks"], 250);
                        boMain.CostGroupNumber = BLCommon.UnboxInteger(dtSearch.Rows[0]["CostGroupNumber"]);
                        boMain.CostCentrePriority = BLCommon.UnboxInteger(dtSearch.Rows[0]["PriorityNumber"]);
                        boMain.LedgerNumberParent = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumberParent"]);
                        boMain.LedgerNameParent = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 250);
                        // An empty code falls back to the key number as text; for example, Number
                        // 12 gives Code "12".
                        if (String.IsNullOrEmpty(boMain.Code))
                        {
                            boMain.Code = boMain.Number.ToString();
                        }
                    }
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : ObtainDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// SeekDetails and ObtainDetails both use this query, so local and central reads produce
        /// the same columns for ConvertDataTable, including the joined LedgerName.
        /// </summary>
        private String MakeDataQuery(Int64 lngKeyNumber)
        {
            String strQuery = "";
            try
            {
                strQuery = "SELECT MstrCostCentres.CostCentreNumber, MstrCostCentres.CostCentreName, MstrCostCentres.CostCentreStatus, MstrCostCentres.CostCentreCode, MstrCostCentres.CostCentreRemarks, MstrCostCentres.CostGroupNumber, MstrCostCentres.LedgerNumberParent, MstrLedger.LedgerName, MstrCostCentres.PriorityNumber ";
                strQuery += "FROM MstrCostCentres LEFT OUTER JOIN MstrLedger ON MstrCostCentres.LedgerNumberParent = MstrLedger.LedgerNumber ";
                strQuery += "WHERE (MstrCostCentres.CostCentreNumber = " + lngKeyNumber + ")";
                return strQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : ObtainDetails", ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Null becomes an empty string, and each single quote is doubled so it stays inside a SQL
        /// string literal.
        /// </summary>
        private static String SqlText(String strValue)
        {
            return (strValue ?? "").Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// Runs the same key query on the central and local databases and imports each key that
        /// exists only centrally. The results of individual SaveDetails calls are ignored, so a
        /// failed save does not change the returned true.
        /// </summary>
        public Boolean MasterDataSynchronize()
        {
            String strQuery = "";
            DataTable dtbCostDataTable = new DataTable();
            DataTable dtbCentreDataTable = new DataTable();
            BOMstrCostCentres boMain = new BOMstrCostCentres();
            try
            {
                // KeyField and MasterTableName come from a new BOMstrCostCentres, so the query
                // targets whatever table and key that object reports.
                strQuery = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strQuery += "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";
                dtbCentreDataTable = BLCentreServer.ExecuteDataQuery(strQuery);
                dtbCostDataTable = BLDataAccess.ExecuteDataQuery(strQuery);
                // Except keeps the central keys that are missing locally and drops duplicates; for
                // example, central {1,2,3} and local {1,3} give {2}. Each key is unboxed as Int16,
                // so any other column type throws InvalidCastException, and the method then
                // returns false.
                var linqExcept = (dtbCentreDataTable.AsEnumerable().Select(row => (Int16)row["NumberColumn"])).Except(dtbCostDataTable.AsEnumerable().Select(row => (Int16)row["NumberColumn"]));
                Int16[] arryExcept = linqExcept.ToArray();
                for (int i = 0; i <= arryExcept.Length - 1; i++)
                {
                    boMain = new BOMstrCostCentres();
                    // The Int16 key widens to Int64 for ObtainDetails, and the returned object,
                    // marked as an import, is passed to SaveDetails for insertion.
                    boMain = this.ObtainDetails(arryExcept[i]);
                    this.SaveDetails(boMain);
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(BasicTools.BOL.BOError.ERROR_SYSTEM, "DAMstrCostCentres : MakeDataQuery", ex.Message);
                return false;
            }
        }
    }
}
