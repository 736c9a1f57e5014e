/*
 * Builds SELECT statements from the KeyField, NameField and MasterTableName of a BOMasterBasic and
 * runs them through the static BLDataAccess.ExecuteDataQuery. The columns are aliased as KeyField
 * and NameField so callers can read fixed column names whatever the source table is. After each
 * query, objErr is copied from BLDataAccess.objErr, and null is returned when ErrorNumber is
 * nonzero or an exception occurs. The class has no access modifier, so it is internal to its
 * assembly.
 */
using System;
using MasterTools.BOL;
using BasicTools.BOL;
using System.Data;
using DataAccess.BLL;

namespace MasterTools.DAL
{
    class DAMasterSearch
    {
        public BOError objErr = new BOError();

        public DataTable ListMasterValues(BOMasterBasic boBasic)
        {
            string strQuery = "";
            try
            {
                DataTable dtbl = new DataTable();
                // The field and table names are inserted as they are: KeyField "Id", NameField
                // "Name" and table "Groups" give "SELECT Id AS KeyField, Name AS NameField FROM
                // Groups". They must therefore be valid column and table expressions.
                strQuery = "SELECT " + boBasic.KeyField + " AS KeyField, " + boBasic.NameField + " AS NameField FROM ";
                strQuery += boBasic.MasterTableName;
                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                this.objErr = BLDataAccess.objErr;
                if (BLDataAccess.objErr.ErrorNumber == 0)
                {
                    return dtbl;
                }
                else
                {
                    this.objErr = BLDataAccess.objErr;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised while building or running the query land here; database
                // errors reported through BLDataAccess.objErr take the null branch above.
                objErr.ErrorNumber = -1;
                objErr.ErrorMessage = ex.Message;
                return null;
            }
        }

        public DataTable ListNameNumber(BOMasterBasic boBasic)
        {
            string strQuery = "";
            try
            {
                DataTable dtbl = new DataTable();
                strQuery = "SELECT " + boBasic.KeyField + " AS KeyField, " + boBasic.NameField + " AS NameField FROM ";
                // Sorting uses the raw NameField expression, because the alias is applied only in
                // the select list.
                strQuery += boBasic.MasterTableName + " ORDER BY " + boBasic.NameField + ";";
                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                this.objErr = BLDataAccess.objErr;
                if (BLDataAccess.objErr.ErrorNumber == 0)
                {
                    return dtbl;
                }
                else
                {
                    this.objErr = BLDataAccess.objErr;
                    return null;
                }
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorMessage = ex.Message;
                return null;
            }
        }
    }
}
