/*
 * Checks whether a master record can be deleted by searching every database column whose name
 * starts with the master's key field for the record's number. It reads the schema through
 * BLDataAccess.DatabaseSchema and stops at the first table that still holds the value.
 */
using BasicTools.BOL;
using TransTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.BLL;
using MasterTools.DAL;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Inventory.DAL
{
    public class DAItemValidation
    {
        #region DASetup ...
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        #endregion DASetup

        #region Deletion Validation ...
        public bool DeleteValidation(BOMasterBasic boMain)
        {
            string strSql = "";
            string strTableName = "";
            string strColumnName = "";
            string strColumn = "";
            DataTable dt = new DataTable();
            DataTable dtSchema;
            DataView dvSchema;

            try
            {
                dt = new DataTable();
                dtSchema = BLDataAccess.DatabaseSchema();

                dvSchema = new DataView(dtSchema);
                // LIKE with a trailing % also matches longer names: for KeyField ItemNumber, a
                // column named ItemNumberFrom would be searched too.
                dvSchema.RowFilter = "COLUMN_NAME LIKE '" + boMain.KeyField + "%'";
                strColumnName = boMain.MasterTableName;
                dtSchema = dvSchema.ToTable();

                foreach (DataRow dr in dtSchema.Rows)
                {
                    strColumn = dr["COLUMN_NAME"].ToString();
                    strTableName = dr["TABLE_NAME"].ToString();

                    // Skips only the master's own key column; other matching columns in the master
                    // table itself are still searched.
                    if (((strTableName != boMain.MasterTableName) || (strColumn != boMain.KeyField)))
                    {
                        strSql = "SELECT " + strColumn + " FROM [" + strTableName + "] WHERE " + strColumn + "=" + boMain.Number;
                        dt = BLDataAccess.ExecuteDataQuery(strSql);

                        if (dt.Rows.Count != 0)
                        {
                            // Error 1 names the first referencing table found; later tables are
                            // not checked.
                            objErr.SetError(1, "", "Master value already in use.\nTable Name : '" + strTableName + "', can not delete");
                            return false;
                        }
                    }
                }

                // Only ErrorNumber is reset on success.
                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAItemValidation : DeleteValidation", e.Message);
                return false;
            }
        }
        #endregion Deletion Validation
    }
}
