/*
 * Business-layer front for server configuration records. Each CRUD or list method creates a new
 * DAConfigDataServer, calls it, and copies that class's static objErr into this class's static
 * objErr. SaveDetails runs SaveValidation first and only reaches the data layer when every
 * required field is filled. CreateServerList writes the rows returned by the data layer to an XML
 * file. Exceptions are caught in each method and recorded with code -1 and the method name.
 */
using System;using System.IO;
using System.Data;
using SQLDBAccess.BOL;
using SQLDBAccess.DAL;
using BasicTools.BOL;
namespace SQLDBAccess.BLL
{
    public class BLConfigDataServer
    {

        /// <summary>
        /// Static, so it is shared by every instance. Validation errors and copied data-layer
        /// errors land in the same object.
        /// </summary>
        public static BOError objErr = new BOError();

        #region CRUD

        public bool SaveDetails(BOConfigDataServer boMain)
        {
            bool OK = false;

            DAConfigDataServer DAMain = new DAConfigDataServer();

            try
            {
                // When validation fails, OK stays false and objErr keeps the validation code (1 to
                // 3) set there, not a data-layer error.
                if (SaveValidation(boMain) == true)
                {
                    OK = DAMain.SaveDetails(boMain);
                    objErr = DAConfigDataServer.objErr;
                }

                return OK;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigDataServer : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails()
        {
            DataTable tbl = new DataTable();

            DAConfigDataServer DAMain = new DAConfigDataServer();

            try
            {
                tbl = DAMain.SearchDetails();
                objErr = DAConfigDataServer.objErr;

                return tbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigDataServer : SearchDetails", ex.Message);
                return null;
            }
        }

        public  bool CreateServerList(string strFileName)
        {
            DataTable tbl = new DataTable();

            DAConfigDataServer DAMain = new DAConfigDataServer();

            try
            {
                tbl = DAMain.CreateServerList();
                objErr = DAConfigDataServer.objErr;

                // WriteXml uses the table name as the element name of each row, so the file holds
                // one Servers element per record.
                tbl.TableName = "Servers";

                tbl.WriteXml(strFileName);

                // True means only that no exception was thrown. An error reported by the data
                // layer is visible only through objErr.
                return true ;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigDataServer : CreateServerList", ex.Message);
                return false;
            }
        }

        public BOConfigDataServer FindDetails(long lngKeyNumber)
        {
            BOConfigDataServer boMain = new BOConfigDataServer();

            DAConfigDataServer DAMain = new DAConfigDataServer();

            try
            {
                boMain = DAMain.FindDetails(lngKeyNumber);
                objErr = DAConfigDataServer.objErr;

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigDataServer : FindDetails", ex.Message);
                return null;
            }
        }
        #endregion CRUD

        #region Validation

        private bool SaveValidation(BOConfigDataServer boMain)
        {
            bool OK = true;

            try
            {
                // Checks run in a fixed order and stop at the first blank field, so only one error
                // is reported per save. A null boMain throws here and is caught below with code
                // -1.
                if (string.IsNullOrEmpty(boMain.ServerName))
                {
                    objErr.SetError(1, "SaveValidation", "Server name can not be blank");
                    return false;
                }

                if (string.IsNullOrEmpty(boMain.DatabaseName))
                {
                    objErr.SetError(2, "SaveValidation", "Database name can not be blank");
                    return false;
                }

                if (string.IsNullOrEmpty(boMain.ServerRemarks))
                {
                    objErr.SetError(3, "SaveValidation", "Server remarks can not be blank");
                    return false;
                }

                return OK;

            }
            catch (Exception ex)
            {

                objErr.SetError(-1, "BLConfigDataServer : SaveValidation", ex.Message);
                return false;
            }
        }

        #endregion Validation

        #region DeleteStatus

        public bool DeleteDetails(BOConfigDataServer boMain)
        {
            bool OK = true;

            DAConfigDataServer DAMain = new DAConfigDataServer();

            try
            {
                return OK;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigDataServer : DeleteDetails", ex.Message);
                return false;
            }
        }

        #endregion DeleteStatus

    }
}
