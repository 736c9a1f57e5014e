/*
 * Reads and writes rows of the ConfigDataServer table, which holds data servers with their
 * database names and login details, by building SQL text and passing it to DADataAccess.
 * SaveDetails is the write entry point: it sends an object with EditMode set to EditDetails and
 * any other object to InsertDetails, which takes a new key from DADataAccess.NextKeyNumber.
 * FindDetails turns the row returned by SeekDetails into a BOConfigDataServer with EditMode true,
 * so an object loaded this way is saved back as an update. Text values are quoted through SqlText,
 * and errors go to a static objErr instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BasicTools.BOL;
using BasicTools.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.DAL
{
    /// <summary>
    /// Inherits BOError but reports errors through the static objErr field below, which every
    /// instance shares. The insert, edit and delete methods replace it with DADataAccess.objErr
    /// after each call, while the read methods leave it as it is.
    /// </summary>
    public class DAConfigDataServer : BOError
    {
        #region Database Connection

        //Error Information
        public static BOError objErr = new BOError();

        #endregion

        #region Save, Edit, Seek, Insert, Search, Delete

        /// <summary>
        /// Writes nothing and returns false when SaveValidation rejects the object; otherwise it
        /// returns the result of EditDetails or InsertDetails.
        /// </summary>
        public bool SaveDetails(SQLDBAccess.BOL.BOConfigDataServer boMain)
        {
            bool BlnSucceeded = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        BlnSucceeded = EditDetails(boMain);
                    }
                    else
                    {
                        BlnSucceeded = InsertDetails(boMain);
                    }
                }
                return BlnSucceeded;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : SaveDetails", ex.Message);
                return false;
            }
        }
        public bool InsertDetails(SQLDBAccess.BOL.BOConfigDataServer boMain)
        {
            string StrQuery = "";
            bool BlnSucceeded = false;
            try
            {
                // The new key is written back into boMain before the insert runs, so the caller's
                // object carries that number even if the insert then fails.
                boMain.ServerNumber = (int)DADataAccess.NextKeyNumber("ConfigDataServer", "ServerNumber");
                //Saving in configuartion Table
                StrQuery = "INSERT INTO ConfigDataServer(ServerNumber, ServerName, ServerStatus, ServerCode, ServerRemarks, ServerLocation, DatabaseName, DataUserName, UserPassword)";
                // Text columns go through SqlText, while ServerNumber and ServerStatus are written
                // unquoted as numbers. The ServerCode column receives the server number as text. A
                // null string becomes '' in the statement, because concatenating null in C# yields
                // an empty string.
                StrQuery = StrQuery + "VALUES (" + boMain.ServerNumber + ", '" + SqlText(boMain.ServerName) + "', " + boMain.ServerStatus + ", '" + boMain.ServerNumber + "', '" + SqlText(boMain.ServerRemarks) + "', '" + SqlText(boMain.ServerLocation) + "', '" + SqlText(boMain.DatabaseName) + "', '" + SqlText(boMain.DataUserName) + "', '" + SqlText(boMain.UserPassword) + "')";

                BlnSucceeded = DADataAccess.ExecuteNonQuery(StrQuery);
                // Taken after the call so that callers see the error DADataAccess recorded for
                // this statement.
                objErr = DADataAccess.objErr;

                return BlnSucceeded;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : InsertDetails", ex.Message);
                return false;
            }
        }
        public bool EditDetails(SQLDBAccess.BOL.BOConfigDataServer boMain)
        {
            string StrQuery = "";
            bool BlnSucceeded = false;

            try
            {
                //Saving in configuartion Table
                StrQuery = "UPDATE ConfigDataServer SET ServerName = '" + SqlText(boMain.ServerName) + "', ServerStatus = " + boMain.ServerStatus + ", ServerCode = '" + boMain.ServerNumber + "', ServerRemarks = '" + SqlText(boMain.ServerRemarks) + "', ServerLocation = '" + SqlText(boMain.ServerLocation) + "', DatabaseName = '" + SqlText(boMain.DatabaseName) + "', DataUserName = '" + SqlText(boMain.DataUserName) + "', UserPassword = '" + SqlText(boMain.UserPassword) + "' ";
                // The row is matched by ServerNumber, so that key must already be set, as
                // FindDetails does. Like InsertDetails, the UPDATE also writes the server number
                // into ServerCode.
                StrQuery = StrQuery + "WHERE (ServerNumber = " + boMain.ServerNumber + ")";

                BlnSucceeded = DADataAccess.ExecuteNonQuery(StrQuery);
                objErr = DADataAccess.objErr;

                return BlnSucceeded;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : EditDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Lists all servers ordered by name, renaming the columns to SlNumber, NumberColumn,
        /// NameColumn and CodeColumn; CodeColumn holds ServerRemarks. The SQL returns 0 in
        /// SlNumber, and the loop below replaces it with a running number in result order, so three
        /// rows named A, B and C get 1, 2 and 3. On an exception, the error is recorded and dt is
        /// returned as it stands at that point.
        /// </summary>
        public DataTable SearchDetails()
        {
            long intSlNo = 1;
            string StrQuery = "";
            DataTable dt = new DataTable();

            try
            {
                StrQuery = "SELECT 0 AS SlNumber, ServerNumber AS NumberColumn, ServerName AS NameColumn, ServerRemarks AS CodeColumn ";
                StrQuery = StrQuery + "FROM ConfigDataServer ";
                StrQuery = StrQuery + "ORDER BY ServerName ";

                dt = DADataAccess.ExecuteDataQuery(StrQuery);

                List<DataRow> dataRows = dt.Select().ToList();

                // intSlNo++ hands out the current value and then increments it, so the numbering
                // starts at 1.
                dataRows.ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : ListDetailsTable", ex.Message);
            }
            return dt;
        }

        #region ADD ON

        /// <summary>
        /// Returns only servers whose ServerStatus is 1, ordered by name, with their number,
        /// remarks, server name and database name; returns null after an exception.
        /// </summary>
        public DataTable CreateServerList()
        {
            string StrQuery = "";

            try
            {
                DataTable dt = new DataTable();
              
                StrQuery = "SELECT ServerNumber, ServerRemarks, ServerName, DatabaseName ";
                StrQuery = StrQuery + "FROM ConfigDataServer ";
                StrQuery = StrQuery + "WHERE (ServerStatus = 1)";
                StrQuery = StrQuery + "ORDER BY ServerName ";

                dt = DADataAccess.ExecuteDataQuery(StrQuery);

                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : CreateServerList", ex.Message);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Builds a BOConfigDataServer from the row that SeekDetails returns for the key. When no
        /// row matches, a new object is returned without EditMode being set here, so SaveDetails
        /// would then follow whatever EditMode defaults to. Returns null after an exception, which
        /// includes the case where SeekDetails has returned null.
        /// </summary>
        public SQLDBAccess.BOL.BOConfigDataServer FindDetails(long lngKeyNumber)
        {
            DataTable dtMain = new DataTable();
            SQLDBAccess.BOL.BOConfigDataServer boMain = new BOL.BOConfigDataServer();
            try
            {
                dtMain = SeekDetails(lngKeyNumber);
                if (dtMain.Rows.Count != 0)
                {
                    // EditMode true makes SaveDetails update this row instead of inserting a new
                    // one.
                    boMain.EditMode = true;
                    boMain.ServerNumber = BLCommon.UnboxInteger(dtMain.Rows[0]["ServerNumber"]);
                    boMain.ServerName = BLCommon.UnboxString(dtMain.Rows[0]["ServerName"], 250);
                    boMain.ServerStatus = BLCommon.UnboxByte(dtMain.Rows[0]["ServerStatus"]);
                    boMain.ServerCode = BLCommon.UnboxString(dtMain.Rows[0]["ServerCode"], 250);
                    boMain.ServerRemarks = BLCommon.UnboxString(dtMain.Rows[0]["ServerRemarks"], 250);
                    boMain.ServerLocation = BLCommon.UnboxString(dtMain.Rows[0]["ServerLocation"], 250);
                    boMain.DatabaseName = BLCommon.UnboxString(dtMain.Rows[0]["DatabaseName"], 250);
                    boMain.DataUserName = BLCommon.UnboxString(dtMain.Rows[0]["DataUserName"], 250);
                    boMain.UserPassword = BLCommon.UnboxString(dtMain.Rows[0]["UserPassword"], 250);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the full row for one ServerNumber, or null after an exception. The key is a long
        /// and is written into the SQL as a number.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            //Declaration
            string StrQuery = "";
            DataTable dtMain = new DataTable();
            try
            {
                StrQuery = "SELECT ServerNumber, ServerName, ServerStatus, ServerCode, ServerRemarks, ServerLocation, DatabaseName, DataUserName, UserPassword ";
                StrQuery = StrQuery + "FROM ConfigDataServer ";
                StrQuery = StrQuery + "WHERE (ServerNumber = " + lngKeyNumber + ")";

                dtMain = DADataAccess.ExecuteDataQuery(StrQuery);
                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes the row with the given ServerNumber and passes back the result of
        /// DADataAccess.ExecuteNonQuery.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool BlnSucceeded = false;

                string StrQuery;
                StrQuery = "DELETE FROM ConfigDataServer WHERE (ServerNumber = " + lngKeyNumber + ")";

                BlnSucceeded = DADataAccess.ExecuteNonQuery(StrQuery);
                objErr = DADataAccess.objErr;

                return BlnSucceeded;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Validation

        public bool SaveValidation(BOConfigDataServer boMstr)
        {
            Boolean BlnCanSave = true;

            try
            {
                return BlnCanSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : SaveValidation", ex.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
