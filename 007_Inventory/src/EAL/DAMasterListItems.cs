/*
 * Reads and writes item master records (name, codes, unit, retail price and tax rates) in a SQL
 * Server database. Saves go through SaveDetails, which runs an UPDATE or an INSERT depending on
 * the record's EditMode flag. Listing, deleting and saving share one static connection and command
 * across every instance. Single-record lookups through SeekDetails reach the table
 * MasterListItems_01 by way of BLExtraServer. Each public method catches its own exceptions,
 * records them on objErr with code -1 and a location label, and returns false or null instead of
 * throwing.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using BasicTools.BOL;
using DataAccess.BLL;
using DataAccess.BOL;
using BasicTools.BLL;

namespace Inventory.EAL
{
    public class DAMasterListItems
    {

        /// <summary>
        /// Error holder that callers can inspect after a method returns false or null; the
        /// execution helpers reset ErrorNumber to 0 before each run.
        /// </summary>
        public BOError objErr = new BOError();

        #region "Save and Remove Methods"
        /// <summary>
        /// Returns false without touching the database when SaveValidation rejects the record, or
        /// when the chosen insert or update fails.
        /// </summary>
        public bool SaveDetails(BOMasterListItems boMain)
        {
            bool blnRetVal = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    // FindDetails sets EditMode to true when it loads an existing row, so such
                    // records are updated, while a freshly created object is inserted.
                    if (boMain.EditMode == true)
                    {
                        blnRetVal = EditDetails(boMain);
                    }
                    else
                    {
                        blnRetVal = InsertDetails(boMain);
                    }
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ItemNumber is not in the column list, so the insert leaves that value to the database.
        /// </summary>
        public bool InsertDetails(BOMasterListItems boMain)
        {
            try
            {
                bool blnRetVal;
                string strQuery = "INSERT INTO MasterListItems(ItemName, ItemCode, ItemEANCode, ItemHSNCode, ItemUnitCode, MaxRetailPrice, GSTRate, CessRate, KFCRate)";
                // Numeric fields are written straight into the SQL text, while text fields go
                // through parameters; for example, EAN 8901234567890 and MRP 25.5 appear literally
                // as "8901234567890" and "25.5" in the VALUES list.
                strQuery = strQuery + "VALUES (@ItemName, @ItemCode, " + boMain.ItemEANCode + ", @ItemHSNCode, @ItemUnitCode, " + boMain.MaxRetailPrice + ", " + boMain.GSTRate + ", " + boMain.CessRate + ", " + boMain.KFCRate + ")";
                // Null strings become "" because a SqlParameter whose Value is null is treated as
                // not supplied, and the command would fail.
                blnRetVal = ExecuteNonQuery(strQuery,
                    new SqlParameter("@ItemName", boMain.ItemName ?? ""),
                    new SqlParameter("@ItemCode", boMain.ItemCode ?? ""),
                    new SqlParameter("@ItemHSNCode", boMain.ItemHSNCode ?? ""),
                    new SqlParameter("@ItemUnitCode", boMain.ItemUnitCode ?? ""));
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMasterListItems boMain)
        {
            try
            {
                bool blnRetVal;
                string strQuery = "UPDATE MasterListItems SET ItemName = @ItemName, ItemCode = @ItemCode, ItemEANCode = " + boMain.ItemEANCode + ", ItemHSNCode = @ItemHSNCode, MaxRetailPrice = " + boMain.MaxRetailPrice + ", GSTRate = " + boMain.GSTRate + ", CessRate = " + boMain.CessRate + ", KFCRate = " + boMain.KFCRate + ", ItemUnitCode = @ItemUnitCode ";
                // The row is chosen by ItemNumber. If no row matches, the command still succeeds
                // and the method returns true, because the affected-row count is not checked.
                strQuery = strQuery + "WHERE (ItemNumber = " + boMain.ItemNumber + ")";
                blnRetVal = ExecuteNonQuery(strQuery,
                    new SqlParameter("@ItemName", boMain.ItemName ?? ""),
                    new SqlParameter("@ItemCode", boMain.ItemCode ?? ""),
                    new SqlParameter("@ItemHSNCode", boMain.ItemHSNCode ?? ""),
                    new SqlParameter("@ItemUnitCode", boMain.ItemUnitCode ?? ""));
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : EditDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Returns every item ordered by name with three columns (SlNumber, NumberColumn,
        /// NameColumn), or null on failure.
        /// </summary>
        public DataTable SearchDetails()
        {

            long lngSlNo = 1;
            string strQuery;
            DataTable dtb = new DataTable();
            try
            {
                // SlNumber is selected as a constant 0 only so the DataTable has a column to
                // renumber afterwards.
                strQuery = "SELECT 0 AS SlNumber, ItemNumber AS NumberColumn, ItemName AS NameColumn ";
                strQuery = strQuery + "FROM MasterListItems ";
                strQuery = strQuery + "ORDER BY ItemName ";
                dtb = ExecuteDataQuery(strQuery);
                // Numbers rows in their ItemName order: three items come back as 1, 2, 3. If
                // ExecuteDataQuery returned null, Select throws and the catch returns null.
                dtb.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = lngSlNo++;
                });
                return dtb;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Calls SeekDetails with key type 4, so lngKeyNumber is matched against ItemEANCode, not
        /// ItemNumber.
        /// </summary>
        public BOMasterListItems FindDetails(long lngKeyNumber)
        {

            DataTable dtb = new DataTable();
            BOMasterListItems boMstr = new BOMasterListItems();
            try
            {
                dtb = SeekDetails(lngKeyNumber, 4);
                // With no matching row, the returned object keeps its defaults and EditMode is not
                // set to true, so saving it inserts a new item. A null table from SeekDetails
                // throws here, and the catch returns null.
                if (dtb.Rows.Count != 0)
                {
                    boMstr.EditMode = true;
                    boMstr.ItemNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtb.Rows[0]["ItemNumber"]);
                    boMstr.ItemName = BasicTools.BLL.BLCommon.UnboxString(dtb.Rows[0]["ItemName"], 250);
                    boMstr.ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtb.Rows[0]["ItemCode"], 250);
                    boMstr.ItemEANCode = BasicTools.BLL.BLCommon.UnboxLongInt(dtb.Rows[0]["ItemEANCode"]);
                    boMstr.ItemHSNCode = BasicTools.BLL.BLCommon.UnboxString(dtb.Rows[0]["ItemHSNCode"], 250);
                    boMstr.ItemUnitCode = BasicTools.BLL.BLCommon.UnboxString(dtb.Rows[0]["ItemUnitCode"], 250);
                    boMstr.MaxRetailPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtb.Rows[0]["MaxRetailPrice"]);
                    boMstr.GSTRate = BasicTools.BLL.BLCommon.UnboxDouble(dtb.Rows[0]["GSTRate"]);
                    boMstr.CessRate = BasicTools.BLL.BLCommon.UnboxDouble(dtb.Rows[0]["CessRate"]);
                    boMstr.KFCRate = BasicTools.BLL.BLCommon.UnboxDouble(dtb.Rows[0]["KFCRate"]);
                }
                return boMstr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// A bytKeyType of 4 searches by ItemEANCode; any other value searches by ItemNumber.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber, byte bytKeyType)
        {

            string strQuery = "";
            DataTable dtb = new DataTable();
            BOMasterListItems boMstr = new BOMasterListItems();
            try
            {
                strQuery = "SELECT ItemNumber, ItemName, ItemCode, ItemEANCode, ItemHSNCode, ItemUnitCode, MaxRetailPrice, GSTRate, CessRate, KFCRate ";
                strQuery = strQuery + "FROM MasterListItems_01 ";
                if (4 == bytKeyType)
                {
                    strQuery = strQuery + "WHERE (ItemEANCode = " + lngKeyNumber + ")";
                }
                else
                {
                    strQuery = strQuery + "WHERE (ItemNumber = " + lngKeyNumber + ")";
                }
                // Runs through SearchDataItem rather than the shared static connection.
                dtb = SearchDataItem(strQuery);

                return dtb;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes by ItemNumber. As with EditDetails, a key that matches no row still returns
        /// true.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRetVal;
                string strQuery = "DELETE FROM MasterListItems WHERE (ItemNumber = " + lngKeyNumber + ")";
                blnRetVal = ExecuteNonQuery(strQuery);
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(BOMasterListItems boMstr)
        {
            bool blnRetVal = true;
            try
            {
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterListItems : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region "Sql Server Methods"
        #region "Execution Methods"
        /// <summary>
        /// These static objects are shared by all instances, so ExecuteNonQuery and
        /// ExecuteDataQuery reuse one command and one connection.
        /// </summary>
        private static SqlCommand cmdMaster = new SqlCommand();
        protected static SqlConnection conMaster = new SqlConnection();
        private static SqlDataAdapter daMaster = new SqlDataAdapter();

        /// <summary>
        /// Builds a SQL-login connection string to the configured central server on port 1439 and
        /// the MyAccounts database, then opens it.
        /// </summary>
        private bool OpenConnection()
        {
            string strConnection = "";

            try
            {
                strConnection = "SERVER = " + SQLDBAccess.Properties.Settings.Default.CentralServer + ",1439; ";
                strConnection = strConnection + "Integrated Security=false;";
                strConnection = strConnection + "User ID=" + SQLDBAccess.Properties.Settings.Default.ItemServerUser + ";Password=" + SQLDBAccess.Properties.Settings.Default.ItemServerPassword + ";";
                strConnection = strConnection + "Database=MyAccounts;";

                // An open connection is closed first because SqlConnection does not allow
                // ConnectionString to be changed while open.
                if (conMaster.State == ConnectionState.Open)
                {
                    conMaster.Close();
                }
                conMaster.ConnectionString = strConnection;
                cmdMaster.Connection = conMaster;
                conMaster.Open();
                return true;
            }
            catch (Exception ex)
            {
                // Reports failure only through the return value; nothing is written to objErr
                // here.
                return false;
            }
        }

        private bool ExecuteNonQuery(string strQuery, params SqlParameter[] parameters)
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (conMaster.State != ConnectionState.Open)
                {
                    // The result of OpenConnection is not examined. If opening failed, the execute
                    // call below throws, and the catch records the error.
                    OpenConnection();
                }
                cmdMaster.CommandText = strQuery;
                // Because the command is shared, parameters from the previous call would otherwise
                // stay attached.
                cmdMaster.Parameters.Clear();
                if (parameters != null)
                {
                    cmdMaster.Parameters.AddRange(parameters);
                }
                cmdMaster.ExecuteNonQuery();
                // Success means only that the statement ran without an exception, whatever the
                // number of rows affected.
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", "Execution failed - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills a new DataTable through the shared adapter and command. Returns null and sets
        /// objErr on failure.
        /// </summary>
        private DataTable ExecuteDataQuery(string strQuery)
        {

            DataTable dtb = new DataTable();
            try
            {
                objErr.ErrorNumber = 0;
                if (conMaster.State != ConnectionState.Open)
                {
                    OpenConnection();
                }
                cmdMaster.CommandText = strQuery;
                daMaster.SelectCommand = cmdMaster;
                dtb.Clear();
                daMaster.Fill(dtb);
                objErr.ErrorNumber = 0;
                return dtb;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", "Execution failed - " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Closes and disposes the shared static connection, but only when it is open; otherwise it
        /// just returns true.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (conMaster.State == ConnectionState.Open)
                {
                    conMaster.Close();
                    conMaster.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Describes the same server, port, database and credentials that OpenConnection uses, and
        /// hands the query to BLExtraServer. It returns null on an exception without recording
        /// anything on objErr.
        /// </summary>
        private DataTable SearchDataItem(string strQuery)
        {
            DataTable dtbResult = new DataTable();
            BOExtraServer boESvr = new BOExtraServer();
            try
            {
                boESvr.ServerName = SQLDBAccess.Properties.Settings.Default.CentralServer + ",1439";
                boESvr.DatabaseName = "MyAccounts";
                boESvr.UserName = SQLDBAccess.Properties.Settings.Default.ItemServerUser;
                boESvr.Password = SQLDBAccess.Properties.Settings.Default.ItemServerPassword;
                dtbResult = new BLExtraServer(boESvr).ExecuteDataQuery(strQuery);
                return dtbResult;
            }
            catch (Exception exErr)
            {
                return null;
            }
        }

        #endregion
        #endregion
    }

}
