/*
 * Runs one SQL statement through sp_executesql, so its values travel as typed parameters instead
 * of being pasted into the text. Each value's SQL type comes from its .NET type. The value list,
 * the declaration string and the parameters must stay in the same order, because @p0 is bound to
 * the first value. For example, Execute("... WHERE A = @p0 AND B = @p1", 5, "x") declares "@p0
 * int, @p1 nvarchar(4000)".
 */
using System;
using System.Collections.Generic;
using System.Data;
using BasicTools.BOL;
using DataAccess.BLL;

namespace GeneralTools.DAL
{
    /// <summary>
    /// Runs one statement with its values as parameters (@p0, @p1, ...) through sp_executesql on
    /// the data layer's connection. Gives the rows (empty for a statement without a result), or
    /// null when it fails, with the reason in objErr.
    /// </summary>
    public static class DAParameterQuery
    {
        /// <summary>
        /// Error of the last call. After a call to the data layer it takes the data layer's error
        /// object, so read it right after a null result.
        /// </summary>
        public static BOError objErr = new BOError();

        public static DataTable Execute(string strStatement, params object[] objValues)
        {
            List<string> lstDeclare = new List<string>();
            DataTable dtbl;
            try
            {
                for (int intParam = 0; intParam < objValues.Length; intParam++)
                {
                    lstDeclare.Add("@p" + intParam + " " + SqlTypeName(objValues[intParam]));
                }
                // These are added in sp_executesql's order: the statement, then the declaration
                // list, then one value per declared name. With no values the declaration list is
                // an empty string.
                BLDataAccess.AddParameter("@stmt", strStatement, true);
                BLDataAccess.AddParameter("@params", string.Join(", ", lstDeclare), false);
                for (int intParam = 0; intParam < objValues.Length; intParam++)
                {
                    // A null value is sent as DBNull. SqlTypeName(null) matches no type test, so
                    // null is declared as nvarchar(4000).
                    BLDataAccess.AddParameter("@p" + intParam, objValues[intParam] ?? DBNull.Value, false);
                }
                dtbl = BLDataAccess.ExecuteProcedure("sp_executesql");
                objErr = BLDataAccess.objErr;
                // A null table with no error number from the data layer still has to report a
                // failure, so a general error is recorded.
                if (dtbl == null && objErr.ErrorNumber == 0)
                {
                    objErr.SetError(-1, "DAParameterQuery : Execute", "Execution failed");
                }
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAParameterQuery : Execute", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Only the listed .NET types get their own SQL type; short and byte widen to int, all
        /// three fractional types map to float, and everything else, including strings and null, is
        /// declared as nvarchar(4000).
        /// </summary>
        private static string SqlTypeName(object objValue)
        {
            if (objValue is int || objValue is short || objValue is byte) return "int";
            if (objValue is long) return "bigint";
            if (objValue is double || objValue is float || objValue is decimal) return "float";
            if (objValue is DateTime) return "datetime";
            if (objValue is bool) return "bit";
            if (objValue is byte[]) return "varbinary(max)";
            return "nvarchar(4000)";
        }
    }
}
