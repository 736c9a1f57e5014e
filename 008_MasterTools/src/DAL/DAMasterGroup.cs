/*
 * Data access for master tables whose records also point at a group record, described by a
 * BOMasterGroup. It holds the usual key, name, status, code and remark column names, plus
 * GroupField and a nested Group carrying its own table, key and name column. Saves check for
 * duplicates, then insert or update by EditMode. Lookups join the group table so the group's name
 * comes back alongside the record. MasterDataSynchronize copies records whose keys exist in
 * BLCentreServer but not locally, reading them with ObtainDetails and writing them through
 * SaveDetails.
 */
namespace MasterTools.DAL
{
    using System;
    using System.Data;
    using System.Linq;
    using BasicTools.BLL;
    using BasicTools.BOL;
    using BasicTools.DAL;
    using DataAccess.BLL;
    using MasterTools.BOL;
    using MasterTools.DAL;

    public class DAMasterGroup : MasterTools.DAL.DAMasterBasic
    {
        #region DAMasterGroup Methods

        /// <summary>
        /// Returns false without writing when the duplicate check fails; otherwise EditMode picks
        /// update over insert.
        /// </summary>
        public bool SaveDetails(MasterTools.BOL.BOMasterGroup boMain)
        {
            bool blnRetVal = false;

            try
            {
                if (this.SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnRetVal = this.EditDetails(boMain);
                    }
                    else
                    {
                        blnRetVal = this.InsertDetails(boMain);
                    }
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(MasterTools.BOL.BOMasterGroup boMain)
        {
            try
            {
                // NextKeyNumber supplies the new key before the statement is built, so boMain
                // holds it afterwards.
                boMain.Number = this.NextKeyNumber(boMain);

                bool blnRetVal;
                string strSql;

                strSql = "INSERT INTO " + boMain.MasterTableName +
                         " (" + boMain.KeyField + " , " + boMain.NameField + ", " + boMain.StatusField + ", " + boMain.CodeField + ", " + boMain.RemarkField + ", " + boMain.GroupField + " )";
                // Number, Status and Group.Number are converted to Int32 before concatenation, so
                // a key beyond the Int32 range throws and the catch returns false. Name is written
                // as a plain literal without the N prefix. A null text still ends up as '' because
                // concatenating null gives an empty string.
                strSql = strSql + "VALUES (" + Convert.ToInt32(boMain.Number) + ", '" + EscapeSqlText(Convert.ToString(boMain.Name)) + "', " + Convert.ToInt32(boMain.Status) + ", '" + EscapeSqlText(Convert.ToString(boMain.Code)) + "', '" + EscapeSqlText(Convert.ToString(boMain.Remarks)) + "', " + Convert.ToInt32(boMain.Group.Number) + ")";

                blnRetVal = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(MasterTools.BOL.BOMasterGroup boMain)
        {
            try
            {
                bool blnRetVal;
                string strSql;

                // Text values are trimmed before escaping. Because ToString is called on them, a
                // null Name, Code or Remarks throws, and the catch turns that into false.
                strSql = "UPDATE " + boMain.MasterTableName + " SET "
                         + boMain.NameField + " = '" + EscapeSqlText(boMain.Name.ToString().Trim()) + "', " + boMain.StatusField + " = " + Convert.ToByte(boMain.Status)
                         + ", " + boMain.CodeField + " = '" + EscapeSqlText(boMain.Code.ToString().Trim()) + "', " + boMain.RemarkField + " = '" + EscapeSqlText(boMain.Remarks.ToString().Trim()) + "', " + boMain.GroupField + " = " + boMain.Group.Number + " ";
                // Only the row with key boMain.Number is updated, including its group reference.
                strSql = strSql + "WHERE (" + boMain.KeyField + " = " + boMain.Number + ")";

                blnRetVal = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds by key (boMain.Number); FindDetails_Code finds by code instead.
        /// </summary>
        public bool FindDetails(MasterTools.BOL.BOMasterGroup boMain)
        {
            try
            {
                return this.SeekDetails(boMain);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Derives missing status, code and remark column names from NameField and writes them back
        /// into boMstr before the duplicate check. For NameField "CityName" this gives CityStatus,
        /// CityCode and CityRemarks.
        /// </summary>
        public bool SaveValidation(MasterTools.BOL.BOMasterGroup boMstr)
        {
            bool blnRetVal = true;
            DAMasterValidation daValidate = new DAMasterValidation();

            try
            {
                if (string.IsNullOrEmpty(boMstr.StatusField))
                {
                    boMstr.StatusField = boMstr.NameField.Replace("Name", "Status");
                }

                if (string.IsNullOrEmpty(boMstr.CodeField))
                {
                    boMstr.CodeField = boMstr.NameField.Replace("Name", "Code");
                }

                if (string.IsNullOrEmpty(boMstr.RemarkField))
                {
                    boMstr.RemarkField = boMstr.NameField.Replace("Name", "Remarks");
                }

                // Uses the same duplicate check as DAMasterDetails, called on the record viewed as
                // a BOMasterDetail, and copies its instance objErr.
                blnRetVal = daValidate.CheckValuesDuplication((MasterTools.BOL.BOMasterDetail)boMstr);
                objErr = daValidate.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool FindDetails_Code(MasterTools.BOL.BOMasterGroup boMain)
        {
            bool blnRetVal = false;

            try
            {
                blnRetVal = this.SeekDetails(boMain, true);

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : FindDetails_Code", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the joined key or code query against BLDataAccess and maps the first row into
        /// boMain, group included.
        /// </summary>
        public bool SeekDetails(MasterTools.BOL.BOMasterGroup boMain, bool CodeSearch = false)
        {
            string sqlSelect = "";
            bool blnRetVal = false;
            DataTable dtSearch = new DataTable();

            try
            {
                sqlSelect = this.MakeDataQuery(boMain, CodeSearch);

                dtSearch = BLDataAccess.ExecuteDataQuery(sqlSelect);

                blnRetVal = this.ConvertDataTable(dtSearch, boMain);

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : SeekDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Works like SeekDetails by key but reads from BLCentreServer. The EditMode reset must
        /// come after ConvertDataTable, which sets it to true, so that a following SaveDetails
        /// inserts.
        /// </summary>
        public bool ObtainDetails(MasterTools.BOL.BOMasterGroup boMaster)
        {
            string sqlSelect = "";
            bool blnRetVal = false;
            DataTable dtSearch = new DataTable();

            try
            {
                sqlSelect = this.MakeDataQuery(boMaster, false);

                dtSearch = BLCentreServer.ExecuteDataQuery(sqlSelect);

                blnRetVal = this.ConvertDataTable(dtSearch, boMaster);
                boMaster.KeyValue = boMaster.Number;
                boMaster.DataImport = true;
                boMaster.EditMode = false;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : ObtainDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Column names are used unaltered here, so the fields must be plain column names.
        /// Group.Name is read from the joined group name column by its unqualified name.
        /// </summary>
        private bool ConvertDataTable(DataTable dtSearch, MasterTools.BOL.BOMasterGroup boMain)
        {
            bool blnRetVal = false;

            try
            {
                if (dtSearch != null)
                {
                    if (dtSearch.Rows.Count != 0)
                    {
                        blnRetVal = true;
                        boMain.EditMode = true;

                        boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0][boMain.KeyField]);
                        boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0][boMain.NameField], 250);
                        boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0][boMain.StatusField]);
                        boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0][boMain.CodeField], 250);
                        boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0][boMain.RemarkField], 250);
                        // Because of the LEFT OUTER JOIN, a record without a matching group still
                        // returns a row, and its group columns are DBNull when handed to the Unbox
                        // helpers.
                        boMain.Group.Number = BLCommon.UnboxInteger(dtSearch.Rows[0][boMain.GroupField]);
                        boMain.Group.Name = BLCommon.UnboxString(dtSearch.Rows[0][boMain.Group.NameField], 250);
                    }
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : ConvertDataTable", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Every column is qualified with its table name because the group table is joined in and
        /// may share column names. The outer join keeps records whose group is missing.
        /// </summary>
        private string MakeDataQuery(MasterTools.BOL.BOMasterGroup boMain, bool CodeSearch = false)
        {
            string strSql;
            try
            {
                strSql = "SELECT " + boMain.MasterTableName + "." + boMain.KeyField + ", " + boMain.MasterTableName + "." + boMain.NameField + ", " + boMain.MasterTableName + "." + boMain.StatusField + ", " + boMain.MasterTableName + "." + boMain.CodeField + ", " + boMain.MasterTableName + "." + boMain.RemarkField + ", " + boMain.MasterTableName + "." + boMain.GroupField
                         + "," + boMain.Group.MasterTableName + "." + boMain.Group.NameField + " ";
                strSql = strSql + "FROM " + boMain.MasterTableName + " LEFT OUTER JOIN " + boMain.Group.MasterTableName + " ON " + boMain.MasterTableName + "." + boMain.GroupField + " = " + boMain.Group.MasterTableName + "." + boMain.Group.KeyField + " ";

                // Filters on the record table's code as a quoted literal or on its key as a
                // number.
                if (CodeSearch)
                {
                    strSql = strSql + ("WHERE (" + boMain.MasterTableName + "." + boMain.CodeField + " = '" + EscapeSqlText(boMain.Code) + "')");
                }
                else
                {
                    strSql = strSql + ("WHERE (" + boMain.MasterTableName + "." + boMain.KeyField + " = " + boMain.Number + ")");
                }
                return strSql;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : MakeDataQuery", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Description: Synchronize database to Centre Server table
        /// </summary>
        /// <param name="boMain"></param>
        public bool MasterDataSynchronize(MasterTools.BOL.BOMasterGroup boMain)
        {
            string strSql;
            DataTable dtCmt = new DataTable();
            DataTable dt = new DataTable();

            try
            {
                // Only keys are compared, and the same query runs on both sources.
                strSql = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strSql = strSql + "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";

                dtCmt = BLCentreServer.ExecuteDataQuery(strSql);
                dt = BLDataAccess.ExecuteDataQuery(strSql);

                // Keys found in BLCentreServer but not in BLDataAccess, each once and read as
                // Int16. For centre keys 4, 7, 9 and local keys 4, 9, only 7 is imported.
                var resultQuery = dtCmt.AsEnumerable().Select(row => row.Field<Int16>("NumberColumn"))
                       .Except(dt.AsEnumerable().Select(row => row.Field<Int16>("NumberColumn"))).ToArray();

                // False means at least one key could not be fetched; the results of SaveDetails
                // are not collected.
                bool blnRetVal = true;
                for (int intCnt = 0; intCnt < resultQuery.Length; intCnt++)
                {
                    boMain.Number = resultQuery[intCnt];
                    if (this.ObtainDetails(boMain))
                    {
                        this.SaveDetails(boMain);
                    }
                    else
                    {
                        blnRetVal = false;
                    }
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterGroup : MakeDataQuery", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL text literal; null stays null.
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        #endregion
    }
}
