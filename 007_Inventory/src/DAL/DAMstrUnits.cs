/*
 * Stores, reads, deletes and copies unit master records in the MstrUnits table by building SQL
 * text for the local database through BLDataAccess or the central one through BLCentreServer.
 * SaveDetails runs the duplication check and then chooses UPDATE or INSERT from EditMode;
 * ConvertDataTable sets EditMode when a row is read, while ObtainDetails clears it so central
 * records insert locally. MasterDataSynchronize finds the central keys missing locally and saves
 * each through that path. Failures are recorded in the shared DAMaster.objErr and reported as
 * false or null.
 */
namespace Inventory.DAL
{
    using System;
    using System.Data;
    using System.Linq;
    using Inventory.BOL;
    using MasterTools.DAL;
    using BasicTools.BLL;
    using DataAccess.BLL;

    public class DAMstrUnits : DAMasterBasic
    {
        #region Save

        /// <summary>
        /// Writes nothing and returns false when SaveValidation fails; otherwise EditMode picks
        /// EditDetails or InsertDetails, and that method's result is returned.
        /// </summary>
        public bool SaveDetails(BOMstrUnits boMain)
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
                DAMaster.objErr.SetError(-1, "DAMstrUnits : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrUnits boMain)
        {
            try
            {
                string strSQLQuery;
                bool blnRsltInsert;

                // The key from NextKeyNumber is written back onto boMain before the SQL is built;
                // unlike price groups, the unit code keeps the caller's value.
                boMain.Number = NextKeyNumber(boMain);
                strSQLQuery = "INSERT INTO MstrUnits(UnitNumber, UnitName, UnitStatus, UnitCode, UnitRemarks, AvoidFraction, UnitTypeNumber)";
                // Number goes through Convert.ToInt32, and AvoidFraction and UnitTypeNumber
                // through Convert.ToInt16, so a value outside those ranges throws
                // OverflowException, which the catch turns into false. Text values pass through
                // QuoteText.
                strSQLQuery = strSQLQuery + "VALUES (" + Convert.ToInt32(boMain.Number) + ", '" + QuoteText(Convert.ToString(boMain.Name)) + "', "
                    + Convert.ToInt32(boMain.Status) + ", '" + QuoteText(boMain.UnitCode) + "', '" + QuoteText(boMain.UnitRemarks) + "', " + Convert.ToInt16(boMain.AvoidFraction) + ", " + Convert.ToInt16(boMain.UnitTypeNumber) + ")";

                blnRsltInsert = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRsltInsert;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMstrUnits boMain)
        {
            string strSQLQuery = "";
            try
            {

                bool blnRsltUpdate;

                // Only the name is trimmed here, while InsertDetails stores it as given. A null
                // Name throws on ToString, and the method returns false through the catch.
                // Convert.ToByte requires Status to lie between 0 and 255.
                strSQLQuery = "UPDATE MstrUnits SET UnitName = '" + QuoteText(boMain.Name.ToString().Trim()) + "', UnitStatus = " +
                    Convert.ToByte(boMain.Status) + ", UnitCode = '" + QuoteText(boMain.UnitCode) + "', UnitRemarks = '" + QuoteText(boMain.UnitRemarks) + "', AvoidFraction = " + Convert.ToInt16(boMain.AvoidFraction) + ", UnitTypeNumber = " + Convert.ToInt16(boMain.UnitTypeNumber) + " ";
                // Only the row whose UnitNumber equals boMain.Number is changed, so Number must
                // hold the stored key, as it does after ConvertDataTable.
                strSQLQuery = strSQLQuery + "WHERE (UnitNumber = " + boMain.Number + ")";

                blnRsltUpdate = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRsltUpdate;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : EditDetails", ex.Message);
                return false;
            }
        }

        private static string QuoteText(object value)
        {
            // Doubles single quotes for use inside a quoted SQL literal: Kilo's becomes Kilo''s. A
            // null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region Search

        public DataTable SearchDetails()
        {
            string strSQLQuery = "";
            DataTable dtSearch = new DataTable();
            try
            {

                // Returns only the key and the name, ordered by name, with no serial column.
                strSQLQuery = "SELECT UnitNumber AS NumberColumn, UnitName AS NameColumn ";
                strSQLQuery = strSQLQuery + "FROM MstrUnits ";
                strSQLQuery = strSQLQuery + "ORDER BY UnitName ";

                dtSearch = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                return dtSearch;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : ListDetailsTable", ex.Message);
            }
            // After an error, the empty table created above is returned, so callers get no rows
            // rather than null.
            return dtSearch;
        }

        #endregion

        #region Find

        public BOMstrUnits FindDetails(Int64 lngKeyNumber)
        {
            DataTable dtSearch = new DataTable();
            BOMstrUnits booMain = new BOMstrUnits();
            try
            {

                // When no unit matches, ConvertDataTable returns a new BOMstrUnits with default
                // fields; null comes back only after an exception.
                dtSearch = this.SeekDetails(lngKeyNumber);
                booMain = ConvertDataTable(dtSearch);
                return booMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : FindDetails", ex.Message);
                return null;
            }
        }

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
                DAMaster.objErr.SetError(-1, "DAMstrUnits : SeekDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region Delete

        public bool DeleteDetails(Int64 lngKeyNumber)
        {
            try
            {
                bool blnRsltDelete;
                string strSQLQuery = "DELETE FROM MstrUnits WHERE (UnitNumber = " + lngKeyNumber + ")";

                blnRsltDelete = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRsltDelete;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// The validator's error state is copied to DAMaster.objErr, so a false result carries its
        /// reason there and SaveDetails skips the write.
        /// </summary>
        public bool SaveValidation(BOMstrUnits boMstr)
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
                DAMaster.objErr.SetError(-1, "DAMstrUnits : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Data Synchronization

        public BOMstrUnits ObtainDetails(Int64 lngKeyNumber)
        {
            string strSQLQuery = "";
            DataTable dtSearch = new DataTable();
            BOMstrUnits booMain = new BOMstrUnits();

            try
            {
                strSQLQuery = MakeDataQuery(lngKeyNumber);
                dtSearch = BLCentreServer.ExecuteDataQuery(strSQLQuery);

                booMain = ConvertDataTable(dtSearch);
                // EditMode false routes the record to InsertDetails, which sets Number from
                // NextKeyNumber, while KeyValue keeps the central key. If ConvertDataTable
                // returned null, these assignments throw and null is returned.
                booMain.KeyValue = booMain.Number;
                booMain.DataImport = true;
                booMain.EditMode = false;
                return booMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : ObtainDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads only the first row; a null or empty table gives a new object with default fields.
        /// EditMode is set to true only when a row exists, so a found unit saves back as an update.
        /// </summary>
        private BOMstrUnits ConvertDataTable(DataTable dtSearch)
        {
            BOMstrUnits boMain = new BOMstrUnits();
            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["UnitNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0]["UnitName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["UnitStatus"]);
                    boMain.UnitCode = BLCommon.UnboxString(dtSearch.Rows[0]["UnitCode"], 250);
                    boMain.UnitRemarks = BLCommon.UnboxString(dtSearch.Rows[0]["UnitRemarks"], 250);
                    boMain.AvoidFraction = BLCommon.UnboxByte(dtSearch.Rows[0]["AvoidFraction"]);
                    boMain.UnitTypeNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["UnitTypeNumber"]);

                }
                return boMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : ConvertDataTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Shared by SeekDetails on the local database and ObtainDetails on the central server; the
        /// selected column names must match those ConvertDataTable reads.
        /// </summary>
        private string MakeDataQuery(Int64 lngKeyNumber)
        {
            string strSQLQuery = "";
            try
            {
                strSQLQuery = "SELECT UnitNumber, UnitName, UnitStatus, UnitCode, UnitRemarks, AvoidFraction, UnitTypeNumber ";
                strSQLQuery = strSQLQuery + "FROM MstrUnits ";
                strSQLQuery = strSQLQuery + "WHERE (UnitNumber = " + lngKeyNumber + ")";

                return strSQLQuery;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : MakeDataQuery", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Adds locally each unit that exists centrally but not locally. Matching keys are not
        /// compared, so changed central records are not updated: central keys 1, 2 and 4 against
        /// local keys 1 and 4 bring in only 2.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            string strSQLQuery;
            DataTable dtCentre;
            DataTable dtBranch;

            BOMstrUnits boMain = new BOMstrUnits();

            try
            {

                strSQLQuery = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strSQLQuery = strSQLQuery + "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";
                dtCentre = BLCentreServer.ExecuteDataQuery(strSQLQuery);

                dtBranch = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                // Each key is converted to Int64, so any integer type of the key column is accepted.
                var masterData = dtCentre.AsEnumerable().Select(row => Convert.ToInt64(row["NumberColumn"]))
                                        .Except(dtBranch.AsEnumerable().Select(row => Convert.ToInt64(row["NumberColumn"]))).ToArray();


                for (int i = 0; i < masterData.Length; i++)
                {
                    boMain = new BOMstrUnits();
                    boMain = ObtainDetails(masterData[i]);
                    // The SaveDetails result is ignored, so a failed record does not stop the loop
                    // and the method still returns true.
                    this.SaveDetails(boMain);
                }

                return true;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrUnits : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
        #endregion

    }
}
