/*
 * Stores and reads asset item records in the MstrAssetItem table by building SQL text and running
 * it through BLDataAccess. SaveDetails is the entry point for writes: it runs the duplicate check
 * in SaveValidation, then picks EditDetails or InsertDetails from the EditMode flag on the
 * business object. FindDetails wraps SeekDetails and maps the single returned row back into a
 * BOMstrAssetItem with EditMode set to true, so a record loaded through it is later saved as an
 * update. Every method catches exceptions and records them in the shared DAMaster.objErr,
 * returning false, null or the table built so far instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using Accounts.BOL;
using System.Linq;

namespace Accounts.DAL
{
    public class DAMstrAssetItem : DAMasterDetails
    {
        public bool SaveDetails(BOMstrAssetItem boMain)
        {
            try
            {
                bool blnReturn = false;
                // When the duplicate check fails, nothing is written and false is returned; the
                // reason stays in DAMaster.objErr as set by SaveValidation.
                if (SaveValidation(boMain))
                {
                    // EditMode is true for objects loaded by FindDetails, so those are updated in
                    // place by key; a fresh object is inserted under a new key.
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
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrAssetItem boMain)
        {
            string strSql = "";
            bool blnReturn = false;
            try
            {
                // The key is assigned before the SQL is built, so after a successful insert
                // boMain.Number holds the new row's key for the caller.
                boMain.Number = NextKeyNumber(boMain);
                strSql = "INSERT INTO MstrAssetItem(AssetItemNumber, AssetItemName, AssetItemStatus, AssetItemCode, AssetItemRemarks, AssetClassNumber, PhysicalLocation, SerialNoStart, SerialNoStop, EstimatedLife, SalvageValue, YearDepreciation, DecliningValue)";
                // Text values pass through EscapeSql so embedded quotes stay inside their
                // literals; numeric fields are concatenated as converted numbers without quotes.
                strSql = strSql + "VALUES (" + boMain.Number + ", '" + EscapeSql(boMain.Name) + "', " + boMain.Status + ", '" + EscapeSql(boMain.Code) + "', '" + EscapeSql(boMain.Remarks) + "', " + Convert.ToInt64(boMain.AssetClassNumber) + ", '" + EscapeSql(boMain.PhysicalLocation) + "', " + Convert.ToInt64(boMain.SerialNoStart) + ", " + Convert.ToInt64(boMain.SerialNoStop) + ", " + Convert.ToInt64(boMain.EstimatedLife) + ", " + Convert.ToDouble(boMain.SalvageValue) + ", " + Convert.ToInt64(boMain.YearDepreciation) + ", " + Convert.ToDouble(boMain.DecliningValue) + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strSql);
                // Points DAMaster.objErr at the data layer's error object, so callers read the
                // outcome of the statement from the same place as other failures.
                DAMaster.objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMstrAssetItem boMain)
        {
            string strSql = "";
            bool blnReturn = false;
            try
            {
                strSql = "UPDATE MstrAssetItem SET AssetItemName = '" + EscapeSql(boMain.Name) + "', AssetItemStatus = " + boMain.Status + ", AssetItemCode = '" + EscapeSql(boMain.Code) + "', AssetItemRemarks = '" + EscapeSql(boMain.Remarks) + "', AssetClassNumber = " + Convert.ToInt64(boMain.AssetClassNumber) + ", PhysicalLocation = '" + EscapeSql(boMain.PhysicalLocation) + "', SerialNoStart = " + Convert.ToInt64(boMain.SerialNoStart) + ", SerialNoStop = " + Convert.ToInt64(boMain.SerialNoStop) + ", EstimatedLife = " + Convert.ToInt64(boMain.EstimatedLife) + ", SalvageValue = " + Convert.ToDouble(boMain.SalvageValue) + ", YearDepreciation = " + Convert.ToInt64(boMain.YearDepreciation) + ", DecliningValue = " + Convert.ToDouble(boMain.DecliningValue) + " ";
                // Only the row whose AssetItemNumber equals boMain.Number changes; the key column
                // itself is never updated.
                strSql = strSql + "WHERE (AssetItemNumber = " + boMain.Number + ")";
                blnReturn = BLDataAccess.ExecuteNonQuery(strSql);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : EditDetails", ex.Message);
                return false;
            }

        }

        public DataTable SearchDetails()
        {
            string strSQL = "";
            DataTable dtbReturn = new DataTable();
            try
            {
                // SlNumber is selected as a 0 placeholder only so the table has the column; it is
                // filled below with running serial numbers.
                strSQL = "SELECT 0 AS SlNumber, AssetItemNumber AS NumberColumn, AssetItemName AS NameColumn ";
                strSQL += "FROM MstrAssetItem ";
                strSQL += "ORDER BY AssetItemName ";

                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQL);
                var distGroupTable = dtbReturn.Select().ToList();
                long intSlNo = 1;
                // The post-increment numbers rows in name order: three rows sorted Alpha, Beta,
                // Gamma get SlNumber 1, 2 and 3.
                distGroupTable.ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : ListDetailsTable", ex.Message);
            }
            return dtbReturn;
        }
        public BOMstrAssetItem FindDetails(long lngKeyNumber)
        {
            DataTable dtbSearch = new DataTable();
            BOMstrAssetItem boMain = new BOMstrAssetItem();
            try
            {
                dtbSearch = SeekDetails(lngKeyNumber);
                // When no row matches, the new object comes back without EditMode set to true, so
                // saving it would take the insert path.
                if (dtbSearch.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["AssetItemNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtbSearch.Rows[0]["AssetItemName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtbSearch.Rows[0]["AssetItemStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtbSearch.Rows[0]["AssetItemCode"], 250);
                    boMain.Remarks = BLCommon.UnboxString(dtbSearch.Rows[0]["AssetItemRemarks"], 250);
                    boMain.AssetClassNumber = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["AssetClassNumber"]);
                    boMain.PhysicalLocation = BLCommon.UnboxString(dtbSearch.Rows[0]["PhysicalLocation"], 250);
                    boMain.SerialNoStart = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["SerialNoStart"]);
                    boMain.SerialNoStop = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["SerialNoStop"]);
                    boMain.EstimatedLife = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["EstimatedLife"]);
                    boMain.SalvageValue = BLCommon.UnboxDouble(dtbSearch.Rows[0]["SalvageValue"]);
                    boMain.YearDepreciation = BLCommon.UnboxLongInt(dtbSearch.Rows[0]["YearDepreciation"]);
                    boMain.DecliningValue = BLCommon.UnboxDouble(dtbSearch.Rows[0]["DecliningValue"]);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : FindDetails", ex.Message);
                // Callers get null only on an exception; a missing record yields a blank object
                // instead.
                return null;
            }
        }

        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtb = new DataTable();
            try
            {
                strSQL = "SELECT AssetItemNumber, AssetItemName, AssetItemStatus, AssetItemCode, AssetItemRemarks, AssetClassNumber, PhysicalLocation, SerialNoStart, SerialNoStop, EstimatedLife, SalvageValue, YearDepreciation, DecliningValue ";
                strSQL += "FROM MstrAssetItem ";
                strSQL += "WHERE (AssetItemNumber = " + lngKeyNumber + ")";
                dtb = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtb;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : SeekDetails", ex.Message);
                return null;
            }

        }
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRetun;
                // Deletes by key without a prior lookup; the result is whatever ExecuteNonQuery
                // reports.
                string strSql = "DELETE FROM MstrAssetItem WHERE (AssetItemNumber = " + lngKeyNumber + ")";

                blnRetun = BLDataAccess.ExecuteNonQuery(strSql);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnRetun;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : DeleteDetails", ex.Message);
                return false;
            }

        }

        public bool SaveValidation(BOMstrAssetItem boMstr)
        {
            bool blnReturn = true;
            DAMasterValidation daVal = new DAMasterValidation();
            try
            {
                // CheckValuesDuplication receives the whole object and decides which values count
                // as duplicates; its error object then replaces DAMaster.objErr.
                blnReturn = daVal.CheckValuesDuplication(boMstr);
                DAMaster.objErr = daVal.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError((sbyte)-1, "DAMstrAssetItem : SaveValidation", ex.Message);
                return false;
            }
        }

        private static string EscapeSql(string strValue)
        {
            // Doubles each single quote, so text such as it's becomes it''s inside a SQL literal;
            // null stays null, and concatenating null into the SQL gives the empty literal ''.
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
