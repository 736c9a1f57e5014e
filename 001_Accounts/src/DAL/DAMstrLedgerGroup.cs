/*
 * Reads and writes ledger-group rows in MstrLedgerGroup through BLDataAccess, and copies rows that
 * exist only on a central server through BLCentreServer. SaveDetails validates a group, then
 * updates or inserts it according to EditMode. FindDetails and ObtainDetails both build a select
 * by key in MakeDataQuery and map the first returned row through ConvertDataTable; ObtainDetails
 * reads from the central server and marks the result for insertion. MasterDataSynchronize compares
 * the key lists of both servers and passes each central-only key through ObtainDetails and then
 * SaveDetails. Failures are caught, recorded in the shared DAMaster.objErr, and reported as false
 * or null rather than thrown.
 */
using System;
using System.Data;
using System.Linq;
using MasterTools;
using MasterTools.DAL;
using MasterTools.BOL;
using DataAccess.BLL;
using BasicTools.BLL;
using Accounts.BOL;

namespace Accounts.DAL
{
    /// <summary>
    /// Data access for ledger groups; its methods report failures by return value, and callers read
    /// the details from DAMaster.objErr.
    /// </summary>
    public class DAMstrLedgerGroup : DAMasterBasic
    {
        /// <summary>
        /// Nothing is written when SaveValidation returns false. Otherwise EditMode picks the path:
        /// true updates the existing row by Number, false inserts a new row with a newly assigned
        /// Number.
        /// </summary>
        public bool SaveDetails(BOMstrLedgerGroup boMain)
        {
            bool blnReturn = false;

            try
            {                
                if (this.SaveValidation(boMain) == true)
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
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : SaveDetails", Ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrLedgerGroup boMain)
        {
            string strQuery;
            bool blnReturn;

            try
            {
                // Keys at or below 1000 are raised to 1001, so every group inserted here has a
                // number above 1000; for example, a next key of 5 becomes 1001, while 1002 is
                // kept.
                boMain.Number = NextKeyNumber(boMain);
                
                if (boMain.Number <= 1000)
                {
                    boMain.Number = 1001;
                }

                strQuery = "INSERT INTO MstrLedgerGroup(LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication)";
                // The new number fills the key, the code text and the sort order alike. Only the
                // name is quoted and escaped; status, parent and duplication flag go in as bare
                // numbers. A null Group throws here, and the catch turns that into false.
                strQuery = strQuery + "VALUES (" + boMain.Number + ", '" + boMain.Number + "', '" + SqlText(boMain.Name) + "', " + boMain.Status + ", " + boMain.Group.Number + ", " + boMain.Number + ", " + boMain.LedgerDuplication + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQuery);
                // Copies the data layer's error object, so callers see the outcome of this
                // statement through DAMaster.objErr.
                DAMaster.objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : InsertDetails", Ex.Message);
                return false;
            }            
        }


        public bool EditDetails(BOMstrLedgerGroup boMain)
        {
            string strQuery;
            bool blnReturn;

            try
            {
                // Only the name, status, parent and duplication flag change; the code and sort
                // order set at insert time are left as they were.
                strQuery = "UPDATE MstrLedgerGroup SET LedgerGroupName = '" + SqlText(boMain.Name) + "', LedgerGroupStatus = " + boMain.Status + ", LedgerGroupNumberParent = " + boMain.Group.Number + ", LedgerNameDuplication = " + boMain.LedgerDuplication + " ";
                strQuery = strQuery + "WHERE (LedgerGroupNumber = " + boMain.Number + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQuery);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : EditDetails", Ex.Message);
                return false;
            }
        }

        public BOMstrLedgerGroup FindDetails(long lngKeyNumber)
        {
            DataTable dtSearch = new DataTable();
            BOMstrLedgerGroup boMstr = new BOMstrLedgerGroup();

            try
            {
                // When no row matches, ConvertDataTable still returns a new object, and EditMode
                // is set true only when a row was found. The caller therefore gets an object
                // rather than null.
                dtSearch = SeekDetails(lngKeyNumber);
                boMstr = ConvertDataTable(dtSearch);

                return boMstr;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : FindDetails", Ex.Message);
                return null;
            }
        }

        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtReturn = new DataTable();

            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                dtReturn = BLDataAccess.ExecuteDataQuery(strQuery);

                return dtReturn;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrStateCode : SeekDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Both overloads alias their columns as NumberColumn and NameColumn, so a list consumer
        /// can bind to either result the same way.
        /// </summary>
        public DataTable ListDetails(bool blnBasicGroup)
        {
            string strQuery;
            DataTable dtReturn = new DataTable();

            try
            {
                strQuery = "SELECT LedgerGroupNumber AS NumberColumn, LedgerGroupName AS NameColumn ";
                strQuery += "FROM MstrLedgerGroup ";

                // True returns only groups whose parent number is 0; false returns every group
                // with a nonzero parent.
                if (blnBasicGroup == true)
                {
                    strQuery += "WHERE (LedgerGroupNumberParent = 0) ";
                }
                else
                {
                    strQuery += "WHERE (LedgerGroupNumberParent <> 0) ";
                }

                strQuery += "ORDER BY LedgerGroupName;";

                dtReturn = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReturn;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : ListDetails", Ex.Message);
                return null;
            }
        }

        public DataTable ListDetails(Int64[] intGroupTypesArray)
        {
            string strQuery = "";
            string strGroupTypes = "";
            DataTable dtReturn = new DataTable();
            int i = 0;

            try
            {
                // Joins the numbers with commas and then trims the trailing comma; for example,
                // {1, 5, 9} becomes "1,5,9" inside IN(...). A null array throws, and the catch
                // returns null.
                for (i = 0; i <= intGroupTypesArray.GetUpperBound(0); i++)
                {
                    strGroupTypes = strGroupTypes + intGroupTypesArray[i].ToString() + ",";
                }

                strGroupTypes = strGroupTypes.TrimEnd(',');
                                
                strQuery = "SELECT LedgerGroupNumber AS NumberColumn, LedgerGroupName AS NameColumn ";
                strQuery += "FROM MstrLedgerGroup ";
                strQuery = strQuery + "WHERE (LedgerGroupNumberParent IN(" + strGroupTypes + "))";
                strQuery += "ORDER BY LedgerGroupName ";

                dtReturn = BLDataAccess.ExecuteDataQuery(strQuery);

                return dtReturn;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : ListDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The result and error object come from DAMasterValidation.CheckValuesDuplication, so
        /// SaveDetails proceeds only when that check passes.
        /// </summary>
        public bool SaveValidation(BOMasterGroup boMstr)
        {
            bool blnReturn = false;
            DAMasterValidation daMaster = new DAMasterValidation();

            try
            {
                blnReturn = daMaster.CheckValuesDuplication(boMstr); DAMaster.objErr = daMaster.objErr;

                if (blnReturn == true)
                {
                    blnReturn = daMaster.CheckValuesDuplication(boMstr); DAMaster.objErr = daMaster.objErr;
                }

                return blnReturn;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : SaveValidation", Ex.Message);
                return false;
            }
        }

        public BOMstrLedgerGroup ObtainDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtSearch = new DataTable();
            BOMstrLedgerGroup boMstr = new BOMstrLedgerGroup();

            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                // Reads from the central server, not the local database.
                dtSearch = BLCentreServer.ExecuteDataQuery(strQuery);
                boMstr = ConvertDataTable(dtSearch);

                // KeyValue keeps the number fetched from the central server. EditMode false sends
                // the object down the insert path of SaveDetails, and DataImport marks it as
                // imported. If ConvertDataTable returned null, this line throws and the method
                // returns null.
                boMstr.KeyValue = boMstr.Number;
                boMstr.DataImport = true;
                boMstr.EditMode = false;

                return boMstr;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrSeries : ObtainDetails", Ex.Message);
                return null;
            }
        }
        
        private BOMstrLedgerGroup ConvertDataTable(DataTable dtSearch)
        {
            BOMstrLedgerGroup boMstr = new BOMstrLedgerGroup();

            try
            {
                // Only the first row is read. A null or empty table yields a blank object with
                // EditMode left as constructed.
                if (dtSearch != null && dtSearch.Rows.Count > 0)
                {
                    boMstr.EditMode = true;
                    // The parent is stored as a fresh group object that carries only its number,
                    // which InsertDetails and EditDetails read back as Group.Number.
                    boMstr.Group = new BOMstrLedgerGroup();

                    boMstr.Number = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerGroupNumber"]);
                    boMstr.Code = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerGroupCode"], 250);
                    boMstr.Name = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerGroupName"], 250);
                    boMstr.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["LedgerGroupStatus"]);
                    boMstr.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["LedgerGroupRemarks"], 250);

                    boMstr.Group.Number = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerGroupNumberParent"]);
                    boMstr.LedgerSortOrder = BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerSortOrder"]);
                    boMstr.LedgerDuplication = BLCommon.UnboxByte(dtSearch.Rows[0]["LedgerNameDuplication"]);
                }

                return boMstr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string MakeDataQuery(long lngKeyNumber)
        {
            string strQuery;

            try
            {
                // Selects every column that ConvertDataTable reads, including LedgerGroupRemarks;
                // a missing column there would throw and make it return null.
                strQuery = "SELECT LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupRemarks, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication ";
                strQuery += "FROM MstrLedgerGroup ";
                strQuery = strQuery + "WHERE (LedgerGroupNumber = " + lngKeyNumber + ")";

                return strQuery;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public bool MasterDataSynchronize()
        {
            string strQuery = "";
            DataTable dtCentral = new DataTable();
            DataTable dtLocal = new DataTable();
            BOMstrLedgerGroup boMaster = new BOMstrLedgerGroup();
            int i;

            try
            {
                // KeyField and MasterTableName come from the business object, so the identical key
                // query runs on both servers.
                strQuery = "SELECT " + boMaster.KeyField + " AS NumberColumn ";
                strQuery += "FROM " + boMaster.MasterTableName + " ORDER BY " + boMaster.KeyField + ";";

                dtCentral = BLCentreServer.ExecuteDataQuery(strQuery);
                dtLocal = BLDataAccess.ExecuteDataQuery(strQuery);

                // Each key is unboxed straight to Int16, which requires the column to hold Int16
                // values; any other type throws, and the method returns false.
                var vQuery = from row in dtCentral.AsEnumerable() select (System.Int16)(row["NumberColumn"]);
                // Except yields the distinct central keys absent locally; for example, central {1,
                // 2, 3} and local {1, 3} give {2}. Keys that exist only locally are ignored, and
                // rows present on both are not compared.
                var vQryResult = vQuery.Except(from row in dtLocal.AsEnumerable() select (System.Int16)(row["NumberColumn"]));

                short[] arrDifference = vQryResult.ToArray();

                for (i = 0; i < arrDifference.Length; i++)
                {
                    boMaster = new BOMstrLedgerGroup();
                    // Each missing group is fetched from the central server and saved through the
                    // normal validation and insert path.
                    boMaster = this.ObtainDetails(arrDifference[i]);
                    // The save result is not checked, so one failed group does not stop the loop,
                    // and the method still returns true.
                    this.SaveDetails(boMaster);
                }

                return true;
            }
            catch (Exception Ex)
            {
                DAMaster.objErr.SetError((sbyte)(-1), "DAMstrLedgerGroup : MakeDataQuery", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; for example, it's
        /// becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            if (strValue == null)
            {
                return "";
            }

            return strValue.Replace("'", "''");
        }
    }
}
