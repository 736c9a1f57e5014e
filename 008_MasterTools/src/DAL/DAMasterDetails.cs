/*
 * Data access for simple master tables whose layout is described at run time by a BOMasterDetail:
 * a table name plus key, name, status, code and remark column names. Each method builds a SQL
 * string from those names and the record values, runs it through BLDataAccess, and either maps the
 * first returned row back into the same object or reports whether an insert or update succeeded.
 * SaveDetails checks for duplicates and then chooses update or insert by EditMode.
 * MasterDataSynchronize compares keys between BLCentreServer and BLDataAccess. Records missing
 * locally are read with ObtainDetails and written with SaveDetails.
 */
namespace MasterTools.DAL
{
    using System;
    using System.Data;
    using System.Linq;
    using BasicTools.BLL;
    using BasicTools.DAL;
    using DataAccess.BLL;
    using MasterTools.BOL;

    public class DAMasterDetails : DAMasterBasic
    {
        #region DAMasterDetails Methods

        /// <summary>
        /// Computes the next key as the largest KeyField value plus one; for example, a maximum of
        /// 41 gives 42. An empty result string is treated as 0, so an empty table starts at 1. Any
        /// failure returns 0.
        /// </summary>
        public long NextUniqueCode(BOMasterDetail boMain)
        {
            string strSql = "";
            string strLongInt = "";
            long lngPreintNumber = 0;
            long lngRetVal = 0;

            try
            {
                strSql = "SELECT MAX(" + boMain.KeyField + ") AS NextCode FROM " + boMain.MasterTableName;
                strLongInt = BLDataAccess.ExecuteScalarQuery(strSql).ToString();
                lngPreintNumber = Convert.ToInt64(string.IsNullOrEmpty(strLongInt) ? "0" : strLongInt);
                lngRetVal = lngPreintNumber + 1;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextUniqueCode", ex.Message);
                lngRetVal = 0;
            }

            return (lngRetVal);
        }

        /// <summary>
        /// Looks a record up by its code and returns its key, filling Number, Name, Status, Code
        /// and Remarks from the first matching row. Returns 0 when no row matches or on error.
        /// </summary>
        public long FindKeyNumber(BOMasterDetail boMain)
        {
            string strSql;
            long lngRetVal = 0;
            DataTable dtSearch = new DataTable();

            try
            {
                // Missing column names are derived from KeyField and written back into boMain, so
                // later calls reuse them. For KeyField "ItemNumber" this gives ItemName,
                // ItemStatus, ItemCode and ItemRemarks. Replace changes every occurrence of
                // "Number" in the name.
                if (string.IsNullOrEmpty(boMain.NameField))
                {
                    boMain.NameField = boMain.KeyField.Replace("Number", "Name");
                }
                
                if (string.IsNullOrEmpty(boMain.StatusField))
                {
                    boMain.StatusField = boMain.KeyField.Replace("Number", "Status");
                }

                if (string.IsNullOrEmpty(boMain.CodeField))
                {
                    boMain.CodeField = boMain.KeyField.Replace("Number", "Code");
                }

                if (string.IsNullOrEmpty(boMain.RemarkField))
                {
                    boMain.RemarkField = boMain.KeyField.Replace("Number", "Remarks");
                }

                strSql = "SELECT " + boMain.KeyField + ", " + boMain.NameField + ", " + boMain.StatusField + ", " + boMain.CodeField + ", " + boMain.RemarkField + " ";
                strSql = strSql + "FROM " + boMain.MasterTableName + " ";
                // The code is compared as a quoted text literal, with single quotes doubled by
                // EscapeSqlText.
                strSql = strSql + ("WHERE (" + boMain.CodeField + " = '" + EscapeSqlText(boMain.Code) + "')");

                dtSearch = BLDataAccess.ExecuteDataQuery(strSql);

                if (dtSearch.Rows.Count != 0)
                {
                    // Only the first row is used when several rows share the same code.
                    lngRetVal = Convert.ToInt64(dtSearch.Rows[0][boMain.KeyField]);

                    boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0][boMain.KeyField]);
                    // Text values are cut by UnboxString with a length of 250 and trimmed here,
                    // whereas ConvertDataTable keeps them untrimmed.
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0][boMain.NameField], 250).Trim();
                    boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0][boMain.StatusField]);
                    boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0][boMain.CodeField], 250).Trim();
                    boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0][boMain.RemarkField], 250).Trim();
                }

                return lngRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterDetails : FindKeyNumber", ex.Message);
                return lngRetVal;
            }
        }

        /// <summary>
        /// The duplicate check runs first. Only if it passes does EditMode choose between an UPDATE
        /// of the existing key and an INSERT with a new key. A failed check returns false without
        /// touching the table.
        /// </summary>
        public bool SaveDetails(BOMasterDetail boMain)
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
                objErr.SetError(-1, "DAMasterBasicNew : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMasterDetail boMain)
        {
            try
            {
                // The new key is assigned to boMain before the SQL is built, so after a successful
                // insert the caller's object holds the stored key.
                boMain.Number = this.NextKeyNumber(boMain);

                bool blnRetVal;
                string strSql;

                strSql = "INSERT INTO " + boMain.MasterTableName +
                         " (" + boMain.KeyField + " , " + boMain.NameField + ", " + boMain.StatusField + ", " + boMain.CodeField + ", " + boMain.RemarkField + " )";
                // Name is written as an N'...' Unicode literal, while Code and Remarks are plain
                // literals. A null text becomes '' because EscapeSqlText returns null and string
                // concatenation treats null as empty.
                strSql = strSql + "VALUES (" + boMain.Number + ", N'" + EscapeSqlText(boMain.Name) + "', " + boMain.Status + ", '" + EscapeSqlText(boMain.Code) + "', '" + EscapeSqlText(boMain.Remarks) + "')";

                blnRetVal = BLDataAccess.ExecuteNonQuery(strSql);
                // The success flag comes from ExecuteNonQuery and the error details from the
                // static BLDataAccess.objErr, copied so callers of this class see them.
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Updates the name, status, code and remarks of the row whose key equals boMain.Number;
        /// the key itself is never changed.
        /// </summary>
        public bool EditDetails(BOMasterDetail boMain)
        {
            try
            {
                bool blnRetVal;
                string strSql;

                strSql = "UPDATE " + boMain.MasterTableName + " SET "
                         + boMain.NameField + " = N'" + EscapeSqlText(boMain.Name) + "', " + boMain.StatusField + " = " + boMain.Status
                         + ", " + boMain.CodeField + " = '" + EscapeSqlText(boMain.Code) + "', " + boMain.RemarkField + " = '" + EscapeSqlText(boMain.Remarks) + "' ";
                strSql = strSql + "WHERE (" + boMain.KeyField + " = " + boMain.Number + ")";

                blnRetVal = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a lookup list with the fixed aliases NumberColumn, NameColumn, CodeColumn and,
        /// when RemarksLookup is set, RemarksColumn. Callers can bind the result without knowing
        /// the table's column names. Rows are ordered by name.
        /// </summary>
        public DataTable SearchDetails(BOMasterDetail boMain)
        {
            string strSql = "";
            DataTable dtSearch = new DataTable();

            try
            {
                strSql = "SELECT " + boMain.KeyField + " AS NumberColumn, " + boMain.NameField + " AS NameColumn, " + boMain.CodeField + " AS CodeColumn ";

                if (boMain.RemarksLookup)
                {
                    strSql = strSql + ", " + boMain.RemarkField + " AS RemarksColumn ";
                }

                strSql = strSql + "FROM " + boMain.MasterTableName + " ";

                // ListEnabledOnly takes precedence over SearchCondition: when it is set, only rows
                // with status 1 are listed and SearchCondition is not used. A missing status
                // column name is derived from NameField, so ItemName gives ItemStatus.
                if (boMain.ListEnabledOnly)
                {
                    if (string.IsNullOrEmpty(boMain.StatusField))
                    {
                        boMain.StatusField = boMain.NameField.Replace("Name", "Status");
                    }

                    strSql = strSql + ("WHERE (" + boMain.StatusField + " = 1) ");
                }
                else if (!string.IsNullOrEmpty(boMain.SearchCondition))
                {
                    // SearchCondition is placed inside WHERE as given, so it must be a complete
                    // SQL condition written in terms of the table's own columns.
                    strSql = strSql + ("WHERE (" + boMain.SearchCondition + ") ");
                }

                strSql = strSql + ("ORDER BY " + boMain.NameField + " ");
                dtSearch = BLDataAccess.ExecuteDataQuery(strSql);

                return dtSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Finds by key (boMain.Number), while FindDetails_Code below finds by code. Both fill
        /// boMain and set EditMode to true when a row is found.
        /// </summary>
        public bool FindDetails(BOMasterDetail boMain)
        {
            bool blnRetVal = false;

            try
            {
                blnRetVal = this.SeekDetails(boMain, false);
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : FindDetails", ex.Message);
                return false;
            }
        }

        public bool FindDetails_Code(BOMasterDetail boMain)
        {
            bool blnRetVal = false;

            try
            {
                blnRetVal = this.SeekDetails(boMain, true);
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : FindDetails_Code", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the key or code query, runs it and maps the first row into boMain. Returns false
        /// when no row is found.
        /// </summary>
        public bool SeekDetails(BOMasterDetail boMain, bool CodeSearch = false)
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
                objErr.SetError(-1, "DAMasterBasicNew : SeekDetails", ex.Message);
                return false;
            }
        }

        private DataTable SelectDetails(BOMasterDetail boMain)
        {
            DataTable dt = new DataTable();

            try
            {
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : SelectDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Delegates to DAMasterValidation.CheckValuesDuplication and takes its instance objErr, so
        /// the reason for a rejection reaches the caller of SaveDetails.
        /// </summary>
        public bool SaveValidation(BOMasterDetail boMstr)
        {
            bool blnRetVal = true;
            DAMasterValidation daValidate = new DAMasterValidation();

            try
            {
                blnRetVal = daValidate.CheckValuesDuplication(boMstr);
                objErr = daValidate.objErr;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the record with key boMaster.Number from BLCentreServer instead of BLDataAccess,
        /// maps it into boMaster, and then prepares it for a local save.
        /// </summary>
        public bool ObtainDetails(BOMasterDetail boMaster)
        {
            string sqlSelect = "";
            bool blnRetVal = false;
            DataTable dtSearch = new DataTable();

            try
            {
                sqlSelect = this.MakeDataQuery(boMaster, false);

                dtSearch = BLCentreServer.ExecuteDataQuery(sqlSelect);

                blnRetVal = this.ConvertDataTable(dtSearch, boMaster);
                // These assignments must follow ConvertDataTable, which sets EditMode to true on a
                // hit; resetting it to false makes a following SaveDetails take the insert branch.
                // KeyValue keeps the fetched key and DataImport is set to true. Both are assigned
                // even when no row was found.
                boMaster.KeyValue = boMaster.Number;
                boMaster.DataImport = true;
                boMaster.EditMode = false;

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : ObtainDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps the first row into boMain and sets EditMode to true. Returns false for a null or
        /// empty table, leaving boMain unchanged.
        /// </summary>
        private bool ConvertDataTable(DataTable dtSearch, BOMasterDetail boMain)
        {
            bool blnRetVal = false;
            string strDetailName = "";
            string strDetailCode = "";
            string strDetailRemark = "";

            try
            {
                if (dtSearch != null)
                {
                    strDetailName = boMain.NameField;
                    strDetailCode = boMain.CodeField;
                    strDetailRemark = boMain.RemarkField;

                    // A name, code or remark field may be given as an expression with an alias, in
                    // which case the result column carries the alias, taken as the last
                    // space-separated word. For example, "RTRIM(ItemName) AS ItemName" gives
                    // ItemName. KeyField and StatusField are always used as given.
                    if (strDetailName.Contains(" AS "))
                    {
                        strDetailName = strDetailName.Split(' ').Last();
                    }

                    if (strDetailCode.Contains(" AS "))
                    {
                        strDetailCode = strDetailCode.Split(' ').Last();
                    }

                    if (strDetailRemark.Contains(" AS "))
                    {
                        strDetailRemark = strDetailRemark.Split(' ').Last();
                    }

                    if (dtSearch.Rows.Count != 0)
                    {
                        blnRetVal = true;
                        boMain.EditMode = true;

                        boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0][boMain.KeyField]);
                        boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0][strDetailName], 250);
                        boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0][boMain.StatusField]);
                        boMain.Code = BLCommon.UnboxString(dtSearch.Rows[0][strDetailCode], 250);
                        boMain.Remarks = BLCommon.UnboxString(dtSearch.Rows[0][strDetailRemark], 250);
                    }
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : ConvertDataTable", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Selects the five configured columns, filtered either by code as a quoted literal or by
        /// key as a number. Returns an empty string on error.
        /// </summary>
        private string MakeDataQuery(BOMasterDetail boMain, bool CodeSearch = false)
        {
            string strSql;

            try
            {
                strSql = "SELECT " + boMain.KeyField + ", " + boMain.NameField + ", " + boMain.StatusField + ", " + boMain.CodeField + ", " + boMain.RemarkField + " ";
                strSql = strSql + "FROM " + boMain.MasterTableName + " ";
                
                if (CodeSearch)
                {
                    strSql = strSql + ("WHERE (" + boMain.CodeField + " = '" + EscapeSqlText(boMain.Code) + "')");
                }
                else
                {
                    strSql = strSql + ("WHERE (" + boMain.KeyField + " = " + boMain.Number + ")");
                }

                return strSql;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMasterBasicNew : MakeDataQuery", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Description: Synchronize database to Centre Server table
        /// </summary>
        /// <param name="boMain"></param>
        public bool MasterDataSynchronize(BOMasterDetail boMain)
        {
            string strSql;
            DataTable dtCmt = new DataTable();
            DataTable dt = new DataTable();

            try
            {
                // The same key query runs against BLCentreServer and BLDataAccess, and both
                // results expose the key as NumberColumn.
                strSql = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strSql = strSql + "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";

                dtCmt = BLCentreServer.ExecuteDataQuery(strSql);
                dt = BLDataAccess.ExecuteDataQuery(strSql);

                // Takes the set difference: keys found in the BLCentreServer result but not in the
                // local one, each listed once and read as Int16. For centre keys 1, 2, 3, 5 and
                // local keys 1, 2, the loop imports 3 and 5.
                var resultQuery = dtCmt.AsEnumerable().Select(row => row.Field<Int16>("NumberColumn"))
                       .Except(dt.AsEnumerable().Select(row => row.Field<Int16>("NumberColumn"))).ToArray();

                // The result turns false only when a record cannot be fetched; the outcome of each
                // SaveDetails call does not change it.
                bool blnRetVal = true;
                for (int intCnt = 0; intCnt < resultQuery.Length; intCnt++)
                {
                    // boMain is reused for every key, so each ObtainDetails call overwrites the
                    // previous record's values.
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
                objErr.SetError(-1, "DAMasterDetails : MakeDataQuery", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a SQL text literal; for example,
        /// it's becomes it''s. Null stays null.
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        #endregion
    }
}
