/*
 * Reads and writes HSN code master rows in MstrHSNCode by building SQL text and running it on the
 * local database through BLDataAccess, and copies missing rows from BLCentreServer. SaveDetails
 * runs SaveValidation, whose code-and-rate and name duplicate checks are overridden for imported
 * records, then chooses InsertDetails or EditDetails by EditMode. FindDetails goes through
 * SeekDetails, MakeDataQuery and ConvertDataTable; ObtainDetails sends the same query to the
 * central server and marks the result for insertion. Most methods catch their own exceptions,
 * record them in the inherited objErr and return false, null, 0 or a table instead of throwing.
 */
using System;
using System.Linq;
using System.Data;

using DataAccess.BLL;
using BasicTools.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    /// <summary>
    /// NextKeyNumber and objErr are inherited from DAMasterBasic; several methods replace objErr
    /// with the error object of the layer they just called, so it holds the most recent outcome.
    /// </summary>
    public class DAMstrHSNCode : DAMasterBasic
    {
        /// <summary>
        /// Nothing is written when SaveValidation rejects the record, which returns false with the
        /// reason left in objErr. Otherwise EditMode picks the statement: ConvertDataTable sets it
        /// true for loaded rows and ObtainDetails sets it false.
        /// </summary>
        public bool SaveDetails(BOMstrHSNCode boMain)
        {
            bool bln = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                        bln = EditDetails(boMain);
                    else bln = InsertDetails(boMain);
                }
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : SaveDetails", err.Message);
                return false;
            }
        }
        public bool InsertDetails(BOMstrHSNCode boMain)
        {
            try
            {
                // The key comes from NextKeyNumber before the INSERT, overwriting any number
                // already on the object, so the caller sees the stored key afterwards.
                boMain.Number = NextKeyNumber(boMain);

                bool bln;
                string strSQL = "INSERT INTO MstrHSNCode(HSNNumber, HSNName, HSNStatus, HSNCode, HSNRemarks, GSTRate, KFCRate, CessRate, HSNType)";
                // Text fields go through SqlText so embedded quotes are doubled; numeric fields
                // are appended as their string form without quotes.
                strSQL += "VALUES (" + boMain.Number + ", '" + SqlText(boMain.Name) + "', "
                                     + boMain.Status + ", '" + SqlText(boMain.Code) + "', '"
                                     + SqlText(boMain.Remarks) + "', "
                                     + boMain.GSTRate + ", " + boMain.KFCRate + ", " + boMain.CessRate + ", " + boMain.HSNType + ")";

                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                // objErr is swapped for the data-access error object so the caller sees the
                // database outcome of this statement.
                objErr = BLDataAccess.objErr;
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : InsertDetails", err.Message);
                return false;
            }
        }
        public bool EditDetails(BOMstrHSNCode boMain)
        {
            try
            {
                bool bln;
                // Only here is the name trimmed; the insert stores it as given. The status, rates
                // and type are converted explicitly before being appended.
                string strSQL = "UPDATE MstrHSNCode SET HSNName = '" + SqlText(boMain.Name.ToString().Trim()) + "', " +
                                "HSNStatus = " + Convert.ToByte(boMain.Status) + ", HSNCode = '" + SqlText(boMain.Code) + "', " +
                                "HSNRemarks = '" + SqlText(boMain.Remarks) + "', GSTRate = " + Convert.ToDouble(boMain.GSTRate) + ", " +
                                "KFCRate = " + Convert.ToDouble(boMain.KFCRate) + ", CessRate = " + Convert.ToDouble(boMain.CessRate) + ", " +
                                "HSNType = " + Convert.ToInt16(boMain.HSNType) + " ";

                // The key itself is never changed; HSNNumber only selects the row to update.
                strSQL += "WHERE (HSNNumber = " + boMain.Number + ")";
                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : EditDetails", err.Message);
                return false;
            }
        }
        public DataTable SearchDetails(byte bytHSNType = 0)
        {
            string strSQL = "";
            DataTable dt = new DataTable();

            try
            {
                // Columns are renamed to the generic NumberColumn, NameColumn, CodeColumn and
                // RemarksColumn, with GSTRate placed in RemarksColumn.
                strSQL = "SELECT HSNNumber AS NumberColumn, HSNName AS NameColumn, HSNCode AS CodeColumn, GSTRate AS RemarksColumn ";
                strSQL += "FROM MstrHSNCode ";

                // A type of 0 lists every HSN type. The closing parenthesis lets ORDER BY follow
                // without a separating space.
                if (bytHSNType != 0)
                    strSQL += "WHERE (HSNType = " + bytHSNType + ")";

                strSQL += "ORDER BY HSNName ";
                dt = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : SearchDetails", err.Message);
            }
            // On an exception the error is recorded and dt is returned as it stood.
            return dt;
        }
        /// <summary>
        /// A key that is not found gives a new object with no fields loaded, because SeekDetails'
        /// null or empty table is checked for in ConvertDataTable. Null is returned only when an
        /// exception escapes.
        /// </summary>
        public BOMstrHSNCode FindDetails(long lngKeyNumber)
        {
            DataTable dt = new DataTable();
            BOMstrHSNCode bo = new BOMstrHSNCode();

            try
            {
                dt = SeekDetails(lngKeyNumber);
                bo = ConvertDataTable(dt);
                return bo;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : FindDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Queries the local database and returns null rather than an empty table when an exception
        /// occurs.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dt = new DataTable();

            try
            {
                strSQL = MakeDataQuery(lngKeyNumber);
                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : SeekDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Sends the same single-row query as SeekDetails to BLCentreServer. DataImport lets
        /// SaveValidation pass duplicates, EditMode false makes SaveDetails insert, and KeyValue
        /// keeps the central key.
        /// </summary>
        private BOMstrHSNCode ObtainDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dt = new DataTable();
            BOMstrHSNCode bo = new BOMstrHSNCode();

            try
            {
                strSQL = MakeDataQuery(lngKeyNumber);
                dt = BLCentreServer.ExecuteDataQuery(strSQL);
                bo = ConvertDataTable(dt);
                bo.KeyValue = bo.Number;
                bo.DataImport = true;
                bo.EditMode = false;
                return bo;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : ObtainDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Only the first row is read, and any further rows are ignored. EditMode is set true only
        /// when a row exists, which is how FindDetails results later save as updates.
        /// </summary>
        private BOMstrHSNCode ConvertDataTable(DataTable dtSearch)
        {
            BOMstrHSNCode bo = new BOMstrHSNCode();
            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    bo.EditMode = true;

                    bo.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0]["HSNNumber"]);
                    bo.Name = BLCommon.UnboxString(dtSearch.Rows[0]["HSNName"], 250);
                    bo.Status = BLCommon.UnboxByte(dtSearch.Rows[0]["HSNStatus"]);
                    bo.Code = BLCommon.UnboxString(dtSearch.Rows[0]["HSNCode"], 250);
                    bo.Remarks = BLCommon.UnboxString(dtSearch.Rows[0]["HSNRemarks"], 250);
                    bo.GSTRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["GSTRate"]);
                    bo.KFCRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["KFCRate"]);
                    bo.CessRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["CessRate"]);
                    bo.HSNType = BLCommon.UnboxShortInt(dtSearch.Rows[0]["HSNType"]);
                }

                return bo;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : ObtainDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// The key is a long, so only digits and possibly a leading minus reach the WHERE clause.
        /// </summary>
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strSQL = "";
            try
            {
                strSQL = "SELECT HSNNumber, HSNName, HSNStatus, HSNCode, HSNRemarks, GSTRate, KFCRate, CessRate, HSNType ";
                strSQL += "FROM MstrHSNCode ";
                strSQL += "WHERE (HSNNumber = " + lngKeyNumber + ")";

                return strSQL;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, ": MakeDataQuery", err.Message);
                return "";
            }
        }
        /// <summary>
        /// Returns 0 when no row has this code. CheckHSNDuplication allows the same code under
        /// different GST rates, so several rows can match and the first row returned is used. For
        /// example, code X stored at 5 and at 12 yields whichever row the database lists first.
        /// </summary>
        public long FindHSNNumber(string strHSNCode)
        {
            string strSQL;
            long HSNNumber = 0;
            DataTable dt = new DataTable();

            try
            {
                strSQL = "SELECT HSNNumber ";
                strSQL += "FROM MstrHSNCode ";
                strSQL += "WHERE (HSNCode = '" + SqlText(strHSNCode) + "')";

                dt = BLDataAccess.ExecuteDataQuery(strSQL);

                if (dt.Rows.Count != 0) HSNNumber = Convert.ToInt64(dt.Rows[0]["HSNNumber"]);

                return HSNNumber;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : FindDetails", err.Message);
                return 0;
            }
        }
        /// <summary>
        /// Deletes by key only; MstrItems rows that refer to this HSNNumber are not touched here.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool bln;

                string strSQL = "DELETE FROM MstrHSNCode WHERE (HSNNumber = " + lngKeyNumber + ")";

                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : DeleteDetails", err.Message);
                return false;
            }
        }
        /// <summary>
        /// If CheckHSNDuplication fails but DataImport is true, the result becomes true. So a row
        /// copied from the central server is saved even when a matching code and rate or name
        /// already exists locally, and objErr still holds the duplicate warning.
        /// </summary>
        public bool SaveValidation(BOMstrHSNCode boMstr)
        {
            bool blnRecordOK = true;

            try
            {
                blnRecordOK = CheckHSNDuplication(boMstr);

                if (blnRecordOK == false)
                    blnRecordOK = boMstr.DataImport;

                return blnRecordOK;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : SaveValidation", err.Message);
                return false;
            }
        }
        public DataTable ListGSTRates()
        {
            string strSQL = "";
            DataTable dt = new DataTable();

            try
            {
                // Each distinct rate is returned three times under different column names, so a
                // caller can use it as both the displayed name and the value.
                strSQL = "SELECT DISTINCT GSTRate, GSTRate AS NameColumn, GSTRate AS NumberColumn ";
                strSQL += "FROM MstrHSNCode ";
                dt = BLDataAccess.ExecuteDataQuery(strSQL);

                return dt;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : ListGSTRates", err.Message);
                return null;
            }
        }
        public bool UpdateHSNCodeItem(long lngItemNumber, long lngHSNumber)
        {
            try
            {
                bool bln;
                // Points one item at an HSN number; the number is not checked against MstrHSNCode
                // here.
                string strSQL = "UPDATE MstrItems SET HSNNumber = " + lngHSNumber + " ";

                strSQL += "WHERE (ItemNumber = " + lngItemNumber + ")";
                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : UpdateHSNCodeItem", err.Message);
                return false;
            }
        }
        public bool UpdateHSNCodeService(long lngServiceNumber, long lngHSNumber)
        {
            try
            {
                bool bln;
                // This also updates MstrItems, matching on ServiceNumber, so every item row
                // carrying that service number gets the HSN number.
                string strSQL = "UPDATE MstrItems SET HSNNumber = " + lngHSNumber + " ";

                strSQL += "WHERE (ServiceNumber = " + lngServiceNumber + ")";
                bln = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return bln;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : UpdateHSNCodeService", err.Message);
                return false;
            }
        }
        public bool MasterDataSynchronize()
        {
            string strSQL = "";

            DataTable dt = new DataTable();
            DataTable dtCentre = new DataTable();

            BOMstrHSNCode boMstr = new BOMstrHSNCode();

            try
            {
                // The same key query runs on both servers; KeyField and MasterTableName come from
                // the business object.
                strSQL = "SELECT " + boMstr.KeyField + " AS NumberColumn ";
                strSQL += "FROM " + boMstr.MasterTableName + " ORDER BY " + boMstr.KeyField + ";";

                dtCentre = BLCentreServer.ExecuteDataQuery(strSQL);
                dt = BLDataAccess.ExecuteDataQuery(strSQL);

                // Except returns the distinct central keys missing locally; for example, central
                // {1,2,3,5} against local {1,2} gives {3,5}. The (int) casts unbox directly, so a
                // key column returned as any type other than Int32 throws, and the method returns
                // false.
                var Nummbers = (from row in dtCentre.AsEnumerable()
                                select (int)row["NumberColumn"]).Except(
                                    from row in dt.AsEnumerable()
                                    select (int)row["NumberColumn"]);

                var RetVals = Nummbers.ToArray();

                // Each missing key is fetched from the centre and inserted. SaveDetails' result is
                // ignored, so a failed row does not stop the loop and the method still returns
                // true. A null from ObtainDetails makes SaveDetails return false through the
                // validation catch handlers.
                for (int i = 0; i < RetVals.Length; i++)
                {
                    boMstr = new BOMstrHSNCode();
                    boMstr = ObtainDetails(RetVals[i]);
                    SaveDetails(boMstr);
                }

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMstrHSNCode : MakeDataQuery", err.Message);
                return false;
            }
        }
        /// <summary>
        /// With no CodeField the method returns true without checking code or name. Otherwise a
        /// code clashes only with a row of the same GSTRate: with code X stored at rate 5, a new X
        /// at 5 is rejected, but X at 12 passes on to the name check. In edit mode the record's own
        /// key is excluded, so saving it unchanged does not match itself.
        /// </summary>
        public bool CheckHSNDuplication(BOMstrHSNCode boMain)
        {
            bool blnRetVal = true;
            string strSQL = "";
            string strValue = "";
            DataTable dt = new DataTable();
            DAMasterValidation objDA = new DAMasterValidation();

            try
            {
                if (!string.IsNullOrEmpty(boMain.CodeField))
                {
                    strSQL = "SELECT " + boMain.KeyField + " FROM " + boMain.MasterTableName;
                    strValue = "Code : " + boMain.Code;

                    strSQL += " WHERE (" + boMain.CodeField + " = '" + SqlText(boMain.Code) + "') ";
                    strSQL += "AND (GSTRate = " + boMain.GSTRate + ")";

                    if (boMain.EditMode)
                        strSQL += " AND (" + boMain.KeyField + " <> " + boMain.Number + ")";

                    dt = BLDataAccess.ExecuteDataQuery(strSQL);
                    // objErr is replaced by the data-access error object first, so the duplicate
                    // warning below is recorded on that object.
                    objErr = BLDataAccess.objErr;

                    if (dt.Rows.Count > 0)
                    {
                        objErr.SetError((sbyte)GeneralErrors.CurrentWarning, "CheckCodeDuplication",
                            "Master value '" + strValue + "' already exists for same tax rate.\n" +
                            "Can not save duplicate values for key fields.");
                        blnRetVal = false;
                    }
                    else
                    {
                        // Name uniqueness is delegated to DAMasterValidation, and its error object
                        // becomes objErr.
                        blnRetVal = objDA.CheckNameDuplication(boMain);
                        objErr = objDA.objErr;
                    }
                }
                return blnRetVal;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)GeneralErrors.CodeDatabase, "DAMasterValidation : CheckCodeDuplication", err.Message);
                return false;
            }
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside a SQL string literal; for example,
        /// it's becomes it''s. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
