/*
 * Reads and writes company settings in the ConfigCompany table and also reads location, state and
 * server rows, building each SQL statement as text and running it through BLDataAccess. A save
 * goes through SaveDetails, which runs SaveValidation and then picks InsertDetails or EditDetails
 * from the object's EditMode flag. FindDetails fills a BOConfigCompany from several queries and
 * adds any missing optional columns to ConfigCompany as it goes. After most database calls the
 * inherited objErr is replaced by the data layer's error object, and each public method catches
 * exceptions, records them in objErr and returns false, 0 or null. The two server methods share
 * state through BOGlobal: they read the current server and company numbers from it and write the
 * server-type flags back into it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using DataAccess.BLL;

using MasterTools.BOL;
using MasterTools.DAL;

using GeneralTools.BOL;

namespace GeneralTools.DAL {
    /// <summary>
    /// Company data access built on DAMasterBasic; objErr is not declared here, so the error holder
    /// these methods report into comes from the base class.
    /// </summary>
    public class DAConfigCompany : DAMasterBasic {
        #region SAVE_METHOD
        /// <summary>
        /// Validation runs first, and only a passing result leads to a write; when validation fails
        /// the method returns false without touching the table, and objErr holds whatever the
        /// validator reported. EditMode alone decides between UPDATE and INSERT, so an object
        /// loaded by FindDetails (which sets EditMode) is updated rather than inserted again.
        /// </summary>
        public bool SaveDetails(BOConfigCompany boMain) {
            bool boolSaved = false;
            try {
                if (SaveValidation(boMain)) {
                    if (boMain.EditMode) {
                        boolSaved = EditDetails(boMain);
                    } else {
                        boolSaved = InsertDetails(boMain);
                    }
                }
                return boolSaved;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : SaveDetails", e.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds a new ConfigCompany row, writing the generated key and code back onto boMain so the
        /// caller sees them once the call returns.
        /// </summary>
        public bool InsertDetails(BOConfigCompany boMain) {
            try {
                // The key is assigned before the SQL is built, so boMain.Number holds the new
                // value even if the INSERT then fails.
                boMain.Number = NextKeyNumber(boMain);
                // Whatever code the caller set is overwritten with the name on insert. A null Name
                // throws here, and the catch turns that into a false result.
                boMain.CompanyCode = boMain.Name.ToString();
                String strSQL;
                bool boolSaved;
                strSQL = "INSERT INTO ConfigCompany(CompanyNumber, CompanyName, CompanyStatus, CompanyCode, CompanyRemarks, CompanyAddress, CompanyPlace, CompanyPost, ComPINCode, CompanyDistrict, CompanyPhone, CompanyEMail, CompanyWebSite, ComAccName, ComAccNumber, ComBankName, ComBankBranch, ComIFSCNumber, ComGSTNumber, StateNumber, ComPANCard, ComRegNumber)";
                // Status is written as the literal 1 whatever boMain.Status holds, and StateNumber
                // goes in unquoted as a number. The licence, expiry and title columns are absent,
                // so a new row gets the database defaults for them until EditDetails runs. A null
                // text field passes SqlText as null and concatenates as empty, so it is stored as
                // ''. Convert.ToInt32 throws OverflowException for a key outside the int range,
                // which the catch reports.
                strSQL = strSQL + "VALUES (" + Convert.ToInt32(boMain.Number) + ", '" + SqlText(Convert.ToString(boMain.Name)) + "', " + "1, " + "'" + SqlText(boMain.CompanyCode) + "', " + "'" + SqlText(boMain.CompanyRemarks) + "', " + "'" + SqlText(boMain.CompanyAddress) + "', " + "'" + SqlText(boMain.CompanyPlace) + "', " + "'" + SqlText(boMain.CompanyPost) + "', " + "'" + SqlText(boMain.ComPINCode) + "', " + "'" + SqlText(boMain.CompanyDistrict) + "', " + "'" + SqlText(boMain.CompanyPhone) + "', " + "'" + SqlText(boMain.CompanyEMail) + "', " + "'" + SqlText(boMain.CompanyWebSite) + "', " + "'" + SqlText(boMain.BankAccName) + "', " + "'" + SqlText(boMain.BankAccNumber) + "', " + "'" + SqlText(boMain.ComBankName) + "', " + "'" + SqlText(boMain.ComBankBranch) + "', " + "'" + SqlText(boMain.ComIFSCNumber) + "', " + "'" + SqlText(boMain.ComGSTNumber) + "', " + "" + boMain.StateNumber + ", " + "'" + SqlText(boMain.ComPANNumber) + "', " + "'" + SqlText(boMain.ComRegNumber) + "')";
                // Execute the Query
                boolSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                // Copy the Error
                objErr = BLDataAccess.objErr;
                return boolSaved;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : InsertDetails", e.Message);
                return false;
            }
        }
        /// <summary>
        /// Updates every editable column of the row whose CompanyNumber equals boMain.Number,
        /// including the licence, expiry and title columns that InsertDetails leaves out.
        /// </summary>
        public bool EditDetails(BOConfigCompany boMain) {
            try {
                String strSQL;
                bool boolSaved;
                // The name is trimmed here but not on insert, so "Acme " is saved as "Acme" only
                // when edited. Trim throws on a null Name, which the catch turns into false.
                // Status is written through Convert.ToByte, so a value outside 0 to 255 throws and
                // the update is not sent.
                strSQL = "UPDATE ConfigCompany SET CompanyName = '" + SqlText(boMain.Name.Trim()) + "', " + "CompanyStatus = " + Convert.ToByte(boMain.Status) + ", " + "CompanyCode = '" + SqlText(boMain.CompanyCode) + "', " + "CompanyRemarks = '" + SqlText(boMain.CompanyRemarks) + "', " + "CompanyAddress = '" + SqlText(boMain.CompanyAddress) + "', " + "CompanyPlace = '" + SqlText(boMain.CompanyPlace) + "', " + "CompanyPost = '" + SqlText(boMain.CompanyPost) + "', " + "ComPINCode = '" + SqlText(boMain.ComPINCode) + "', " + "CompanyDistrict = '" + SqlText(boMain.CompanyDistrict) + "', " + "CompanyPhone = '" + SqlText(boMain.CompanyPhone) + "', " + "CompanyEMail = '" + SqlText(boMain.CompanyEMail) + "', " + "CompanyWebSite = '" + SqlText(boMain.CompanyWebSite) + "', " + "ComAccName = '" + SqlText(boMain.BankAccName) + "', " + "ComAccNumber = '" + SqlText(boMain.BankAccNumber) + "', " + "ComBankName = '" + SqlText(boMain.ComBankName) + "', " + "ComBankBranch = '" + SqlText(boMain.ComBankBranch) + "', " + "ComIFSCNumber = '" + SqlText(boMain.ComIFSCNumber) + "', ";
                // CompanyTitle is written with the N prefix so the literal is sent as Unicode
                // text. The expiry date is held as a string and stored as quoted text, with no
                // date conversion in this code.
                strSQL = strSQL + "ComGSTNumber = '" + SqlText(boMain.ComGSTNumber) + "', " + "StateNumber = " + boMain.StateNumber + ", " + "ComPANCard = '" + SqlText(boMain.ComPANNumber) + "', " + "ComRegNumber = '" + SqlText(boMain.ComRegNumber) + "', " + "CompanyLicNo01 = '" + SqlText(boMain.ComLicense01) + "', " + "CompanyLicNo02 = '" + SqlText(boMain.ComLicense02) + "', " + "LicenseExpiryDate = '" + SqlText(boMain.LicExpiryDate) + "', " + "CompanyTitle = N'" + SqlText(boMain.CompanyTitle) + "' ";
                // The WHERE clause limits the update to the single row keyed by the object's
                // Number.
                strSQL = strSQL + "WHERE (CompanyNumber = " + boMain.Number + ")";
                // Execute the Query
                boolSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                // Copy the Error
                objErr = BLDataAccess.objErr;
                return boolSaved;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : EditDetails", e.Message);
                return false;
            }
        }
        #endregion
        #region FIND_METHOD
        /// <summary>
        /// Loads one company by key. When no row matches, it still returns a new, mostly empty
        /// object, not null, so callers must test the fields or EditMode; null comes back only from
        /// the catch. The state lookup and the optional-column steps below run whether or not a row
        /// was found.
        /// </summary>
        public BOConfigCompany FindDetails(Int64 lngKeyNumber) {
            string strSQL = "";
            DataTable dtbTable = new DataTable();
            BOConfigCompany boSort = new BOConfigCompany();
            try {
                strSQL = "SELECT CompanyNumber, CompanyCode, CompanyName, CompanyStatus, CompanyRemarks, CompanyAddress, CompanyPlace, CompanyPost, ComPINCode, CompanyDistrict, CompanyPhone, CompanyEMail, CompanyWebSite, ComAccName, ComAccNumber, ComBankName, ComBankBranch, ComIFSCNumber, ComGSTNumber, StateNumber, ComPANCard, ComRegNumber, CompanyLicNo01, CompanyLicNo02, LicenseExpiryDate, CustomerNumber, ServerNumber ";
                strSQL = strSQL + "FROM ConfigCompany ";
                strSQL = strSQL + "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                // Copy the Error
                objErr = BLDataAccess.objErr;
                // A null table skips every following step, including the column checks, and the
                // empty object is returned.
                if (dtbTable != null) {
                    if (dtbTable.Rows.Count != 0) {
                        boSort.EditMode = true;
                        boSort.CustomerNumber = 0;
                        // Each Unbox call converts a possibly DBNull cell to the property type;
                        // the text fields are all read with a length argument of 250.
                        boSort.Number = BLCommon.UnboxLongInt(dtbTable.Rows[0]["CompanyNumber"]);
                        boSort.Name = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyName"], 250);
                        boSort.Status = BLCommon.UnboxByte(dtbTable.Rows[0]["CompanyStatus"]);
                        boSort.CompanyCode = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyCode"], 250);
                        boSort.CompanyRemarks = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyRemarks"], 250);
                        boSort.CompanyAddress = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyAddress"], 250);
                        boSort.CompanyPlace = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPlace"], 250);
                        boSort.CompanyPost = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPost"], 250);
                        boSort.ComPINCode = BLCommon.UnboxString(dtbTable.Rows[0]["ComPINCode"], 250);
                        boSort.CompanyDistrict = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyDistrict"], 250);
                        boSort.CompanyPhone = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPhone"], 250);
                        boSort.CompanyEMail = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyEMail"], 250);
                        boSort.CompanyWebSite = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyWebSite"], 250);
                        boSort.BankAccName = BLCommon.UnboxString(dtbTable.Rows[0]["ComAccName"], 250);
                        boSort.BankAccNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComAccNumber"], 250);
                        boSort.ComBankName = BLCommon.UnboxString(dtbTable.Rows[0]["ComBankName"], 250);
                        boSort.ComBankBranch = BLCommon.UnboxString(dtbTable.Rows[0]["ComBankBranch"], 250);
                        boSort.ComIFSCNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComIFSCNumber"], 250);
                        boSort.ComGSTNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComGSTNumber"], 250);
                        boSort.ComPANNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComPANCard"], 250);
                        boSort.ComRegNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComRegNumber"], 250);
                        boSort.StateNumber = BLCommon.UnboxInteger(dtbTable.Rows[0]["StateNumber"]);
                        boSort.ComLicense01 = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyLicNo01"], 250);
                        boSort.ComLicense02 = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyLicNo02"], 250);
                        boSort.LicExpiryDate = BLCommon.UnboxString(dtbTable.Rows[0]["LicenseExpiryDate"], 250);
                        boSort.CustomerNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["CustomerNumber"]);
                        boSort.ServerNumber = BLCommon.UnboxInteger(dtbTable.Rows[0]["ServerNumber"]);
                    }
                    // The state name is fetched only for a non-zero state and only when
                    // MstrStateCode exists, so databases without that table still load companies.
                    if (boSort.StateNumber != 0 && BLDataAccess.CheckTableExists("MstrStateCode")) {
                        strSQL = "SELECT StateNumber, StateName, StateCode, StateRemarks ";
                        strSQL = strSQL + "FROM MstrStateCode ";
                        strSQL = strSQL + "WHERE (StateNumber = " + boSort.StateNumber + ")";
                        dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                        if (dtbTable.Rows.Count != 0) {
                            boSort.StateCode = BLCommon.UnboxString(dtbTable.Rows[0]["StateCode"], 250);
                            boSort.StateName = BLCommon.UnboxString(dtbTable.Rows[0]["StateName"], 250);
                            // Joins code and name with a dash; for example, code "AB" and name
                            // "North" give "AB-North". Without a matching state row, all three
                            // state fields keep their defaults.
                            boSort.CompanyState = boSort.StateCode + "-" + boSort.StateName;
                        }
                    }
                    // Each optional column follows the same pattern: if the column exists its
                    // value is read for this key, otherwise ALTER TABLE adds it. On the call that
                    // adds a column, the matching property keeps its default, and the value is
                    // read only on a later call.
                    if (BLDataAccess.CheckColumnExists("ConfigCompany", "CustomizeNumber")) {
                        strSQL = "SELECT CustomizeNumber ";
                        strSQL += "FROM ConfigCompany ";
                        strSQL += "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                        // The scalar result is cast to int, so the value returned by
                        // ExecuteNonScalarQuery must be convertible by that cast or the whole
                        // lookup falls into the catch and returns null.
                        boSort.CustomizeNumber = (int)BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    } else {
                        // The column is added as int with DEFAULT 0, so rows added later get 0 for
                        // this column.
                        strSQL = "ALTER TABLE ConfigCompany ADD CustomizeNumber int DEFAULT 0";
                        BLDataAccess.ExecuteNonQuery(strSQL);
                    }
                    if (BLDataAccess.CheckColumnExists("ConfigCompany", "CompanyTitle")) {
                        strSQL = "SELECT CompanyTitle ";
                        strSQL += "FROM ConfigCompany ";
                        strSQL += "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                        // The title is read through a DataTable, not a scalar, so it passes
                        // through UnboxString like the other text fields. The column is added as
                        // nullable nvarchar(50), matching the N-prefixed literal EditDetails
                        // writes.
                        dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                        if (dtbTable.Rows.Count != 0) {
                            boSort.CompanyTitle = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyTitle"], 250);
                        }
                    } else {
                        strSQL = "ALTER TABLE ConfigCompany ADD CompanyTitle nvarchar(50) NULL";
                        BLDataAccess.ExecuteNonQuery(strSQL);
                    }
                    if (BLDataAccess.CheckColumnExists("ConfigCompany", "RequestNumber")) {
                        strSQL = "SELECT RequestNumber ";
                        strSQL += "FROM ConfigCompany ";
                        strSQL += "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                        boSort.RequestNumber = (int)BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    } else {
                        strSQL = "ALTER TABLE ConfigCompany ADD RequestNumber int DEFAULT 0";
                        BLDataAccess.ExecuteNonQuery(strSQL);
                    }
                    if (BLDataAccess.CheckColumnExists("ConfigCompany", "ApplicationNumber")) {
                        strSQL = "SELECT ApplicationNumber ";
                        strSQL += "FROM ConfigCompany ";
                        strSQL += "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                        // Unlike CustomizeNumber and RequestNumber, this value and LicenseNumber
                        // are assigned without a cast.
                        boSort.ApplicationNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    } else {
                        strSQL = "ALTER TABLE ConfigCompany ADD ApplicationNumber int DEFAULT 0";
                        BLDataAccess.ExecuteNonQuery(strSQL);
                    }
                    if (BLDataAccess.CheckColumnExists("ConfigCompany", "LicenseNumber")) {
                        strSQL = "SELECT LicenseNumber ";
                        strSQL += "FROM ConfigCompany ";
                        strSQL += "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                        boSort.LicenseNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    } else {
                        strSQL = "ALTER TABLE ConfigCompany ADD LicenseNumber int DEFAULT 0";
                        BLDataAccess.ExecuteNonQuery(strSQL);
                    }
                    if (BLDataAccess.CheckColumnExists("ConfigCompany", "ImageStreamValue")) {
                        strSQL = "SELECT ImageStreamValue ";
                        strSQL += "FROM ConfigCompany ";
                        strSQL += "WHERE (CompanyNumber = " + lngKeyNumber + ")";
                        // The image column holds raw bytes, so it is read with ExecuteScalarArray
                        // and added as varbinary(MAX).
                        boSort.CompanyImage = BLDataAccess.ExecuteScalarArray(strSQL);
                    } else {
                        strSQL = "ALTER TABLE ConfigCompany ADD ImageStreamValue varbinary(MAX) NULL";
                        BLDataAccess.ExecuteNonQuery(strSQL);
                    }
                }
                return boSort;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : FindDetails", e.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the number of active companies (CompanyStatus = 1) and writes the lowest active
        /// company number into intComNumber. For example, active companies 3 and 5 return 2 and set
        /// intComNumber to 3.
        /// </summary>
        public Int16 FindCompany(ref Int16 intComNumber) {
            string strSQL;
            Int16 intCounter = 0;
            DataTable dtbTable = new DataTable();
            try {
                strSQL = "SELECT MIN(CompanyNumber)AS FirstCompany, COUNT(CompanyNumber) AS CompanyCount ";
                strSQL = strSQL + "FROM ConfigCompany ";
                strSQL = strSQL + "WHERE (CompanyStatus = 1)";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                // An aggregate query without GROUP BY returns exactly one row, so this test passes
                // even with no active company; COUNT is then 0 and MIN is NULL. If the query
                // throws, intComNumber keeps the caller's value and 0 is returned.
                if (dtbTable.Rows.Count != 0) {
                    intCounter = BLCommon.UnboxShortInt(dtbTable.Rows[0]["CompanyCount"]);
                    intComNumber = BLCommon.UnboxShortInt(dtbTable.Rows[0]["FirstCompany"]);
                }
                return intCounter;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : FindCompany", e.Message);
                return 0;
            }
        }
        #endregion
        #region LIST_METHOD
        /// <summary>
        /// Builds the list as BOMasterBasic items, so callers can handle it the same way as other
        /// master lists and cast an item back to BOConfigCompany for company fields.
        /// </summary>
        public List<BOMasterBasic> ListDetails() {
            string strSQL;
            DataTable dtbTable = new DataTable();
            List<BOMasterBasic> colMaster = new List<BOMasterBasic>();
            try {
                // ROW_NUMBER orders only the SlNo numbering by key, newest first; the SELECT
                // itself has no ORDER BY, and the loop below never reads SlNo.
                strSQL = "SELECT ROW_NUMBER() OVER(ORDER BY CompanyNumber DESC) AS SlNo, CompanyNumber AS KeyNumber, CompanyName AS ItemName, CompanyStatus AS Status ";
                strSQL = strSQL + "FROM ConfigCompany ";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dtbTable.Rows.Count >= 0) {
                    for (int intRow = 0; intRow <= dtbTable.Rows.Count - 1; intRow++) {
                        BOConfigCompany boMaster = new BOConfigCompany();
                        // Null key and status cells become 0. The name goes through
                        // Convert.ToString, which turns DBNull into an empty string.
                        boMaster.Number = dtbTable.Rows[intRow]["KeyNumber"] is DBNull ? 0 : Convert.ToInt32(dtbTable.Rows[intRow]["KeyNumber"]);
                        boMaster.Name = Convert.ToString(dtbTable.Rows[intRow]["ItemName"]);
                        boMaster.Status = dtbTable.Rows[intRow]["Status"] is DBNull ? Convert.ToByte(0) : Convert.ToByte(dtbTable.Rows[intRow]["Status"]);
                        colMaster.Add((BOMasterBasic)boMaster);
                    }
                }
                return colMaster;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : ListDetails", e.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the raw table with aliased column names (CodeColumn, NumberColumn, NameColumn,
        /// RemarksColumn), sorted by name, the same alias set that SearchLocation uses.
        /// </summary>
        public DataTable ListDetailsTable() {
            string strSQL;
            DataTable dtbTable = new DataTable();
            try {
                strSQL = "SELECT CompanyCode AS CodeColumn, CompanyNumber AS NumberColumn, CompanyName AS NameColumn, CompanyRemarks AS RemarksColumn ";
                strSQL = strSQL + "FROM ConfigCompany ";
                strSQL = strSQL + "ORDER BY CompanyName;";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbTable;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : ListDetailsTable", e.Message);
                return null;
            }
        }
        #endregion
        #region DELETE_METHOD
        /// <summary>
        /// Deletes the row by key directly, with no validation step, and returns the data layer's
        /// success flag with its error copied into objErr.
        /// </summary>
        public bool DeleteDetails(Int64 lngKeyNumber) {
            try {
                String strSQL;
                bool boolDeleted;
                strSQL = "DELETE FROM ConfigCompany WHERE (CompanyNumber = " + lngKeyNumber + ")";
                // Execute the Query
                boolDeleted = BLDataAccess.ExecuteNonQuery(strSQL);
                // Copy the Error
                objErr = BLDataAccess.objErr;
                return boolDeleted;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : DeleteDetails", e.Message);
                return false;
            }
        }
        #endregion
        #region DUPLICATCHECK_METHOD
        /// <summary>
        /// Calls CheckValuesDuplication once and, if that passes, a second time with the same
        /// object. objErr is overwritten after each call, so it reflects the last check that ran.
        /// </summary>
        public bool SaveValidation(BOConfigCompany boMstr) {
            bool boolCheck = false;
            DAMasterValidation daMaster = new DAMasterValidation();
            try {
                boolCheck = daMaster.CheckValuesDuplication(boMstr);
                // Copy the Error
                objErr = daMaster.objErr;
                if (boolCheck) {
                    boolCheck = daMaster.CheckValuesDuplication(boMstr);
                    // Copy the Error
                    objErr = daMaster.objErr;
                }
                return boolCheck;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : SaveValidation", e.Message);
                return false;
            }
        }
        #endregion
        #region OTHERS_METHOD
        /// <summary>
        /// Always reads company number 1, whatever company is current, and returns 0 when that row
        /// is missing or the query throws.
        /// </summary>
        public int FindCustomerNumber() {
            string strSQL;
            int intCustomer = 0;
            DataTable dtbTable = new DataTable();
            try {
                strSQL = "SELECT CustomerNumber ";
                strSQL += "FROM ConfigCompany ";
                strSQL += "WHERE (CompanyNumber = 1)";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dtbTable.Rows.Count != 0) {
                    intCustomer = BLCommon.UnboxInteger(dtbTable.Rows[0]["CustomerNumber"]);
                }
                return intCustomer;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : FindCustomerNumber ", e.Message);
                return 0;
            }
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, It's becomes It''s. Null is returned unchanged, and the string concatenation
        /// that follows renders it as nothing.
        /// </summary>
        private static string SqlText(string strValue) {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        #endregion
        #region LOCATION
        /// <summary>
        /// Lists locations with a constant 0 in SlNumber plus the same aliased code, number, name
        /// and remarks columns as ListDetailsTable, sorted by location name.
        /// </summary>
        public DataTable SearchLocation() {
            string strSQL;
            DataTable dtbTable = new DataTable();
            try {
                strSQL = "SELECT 0 AS SlNumber, LocationCode AS CodeColumn, ";
                strSQL = strSQL + "LocationNumber AS NumberColumn, LocationName AS NameColumn, LocationRemarks AS RemarksColumn ";
                strSQL = strSQL + "FROM ConfigComLocation ";
                strSQL = strSQL + "ORDER BY LocationName;";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbTable;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : ListDetailsTable", e.Message);
                return null;
            }
        }
        /// <summary>
        /// Loads a location row into a BOConfigCompany, filling the location fields and the shared
        /// address, bank and tax fields. The company-only properties keep their defaults, and
        /// unlike FindDetails no state name is looked up.
        /// </summary>
        public BOConfigCompany FindLocation(int intLocation) {
            string strSQL = "";
            DataTable dtbTable = new DataTable();
            BOConfigCompany boSort = new BOConfigCompany();
            try {
                strSQL = "SELECT LocationNumber, LocationName, LocationStatus, LocationCode, LocationRemarks, CompanyAddress, CompanyPlace, CompanyPost, ComPINCode, CompanyDistrict, CompanyPhone, CompanyEMail, CompanyWebSite, ComAccName, ComAccNumber, ComBankName, ComBankBranch, ComIFSCNumber, ComGSTNumber, StateNumber, ComPANCard, ComRegNumber, CompanyLicNo01, CompanyLicNo02, LicenseExpiryDate ";
                strSQL = strSQL + "FROM ConfigComLocation ";
                strSQL = strSQL + "WHERE (LocationNumber = " + intLocation + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                // Copy the Error
                objErr = BLDataAccess.objErr;
                // A missing row returns the empty object rather than null; null comes back only
                // from the catch.
                if (dtbTable != null && dtbTable.Rows.Count != 0) {
                    boSort.EditMode = true;
                    boSort.LocationNumber = BLCommon.UnboxInteger(dtbTable.Rows[0]["LocationNumber"]);
                    boSort.LocationName = BLCommon.UnboxString(dtbTable.Rows[0]["LocationName"], 250);
                    boSort.LocationStatus = BLCommon.UnboxByte(dtbTable.Rows[0]["LocationStatus"]);
                    boSort.LocationCode = BLCommon.UnboxString(dtbTable.Rows[0]["LocationCode"], 250);
                    boSort.LocationRemarks = BLCommon.UnboxString(dtbTable.Rows[0]["LocationRemarks"], 250);
                    boSort.CompanyAddress = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyAddress"], 250);
                    boSort.CompanyPlace = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPlace"], 250);
                    boSort.CompanyPost = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPost"], 250);
                    boSort.ComPINCode = BLCommon.UnboxString(dtbTable.Rows[0]["ComPINCode"], 250);
                    boSort.CompanyDistrict = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyDistrict"], 250);
                    boSort.CompanyPhone = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPhone"], 250);
                    boSort.CompanyEMail = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyEMail"], 250);
                    boSort.CompanyWebSite = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyWebSite"], 250);
                    boSort.BankAccName = BLCommon.UnboxString(dtbTable.Rows[0]["ComAccName"], 250);
                    boSort.BankAccNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComAccNumber"], 250);
                    boSort.ComBankName = BLCommon.UnboxString(dtbTable.Rows[0]["ComBankName"], 250);
                    boSort.ComBankBranch = BLCommon.UnboxString(dtbTable.Rows[0]["ComBankBranch"], 250);
                    boSort.ComIFSCNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComIFSCNumber"], 250);
                    boSort.ComGSTNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComGSTNumber"], 250);
                    boSort.ComPANNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComPANCard"], 250);
                    boSort.ComRegNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComRegNumber"], 250);
                    boSort.StateNumber = BLCommon.UnboxInteger(dtbTable.Rows[0]["StateNumber"]);
                    boSort.ComLicense01 = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyLicNo01"], 250);
                    boSort.ComLicense02 = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyLicNo02"], 250);
                    boSort.LicExpiryDate = BLCommon.UnboxString(dtbTable.Rows[0]["LicenseExpiryDate"], 250);
                }
                return boSort;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : FindDetails", e.Message);
                return null;
            }
        }
        #endregion
        #region SERVER
        /// <summary>
        /// Sets BOGlobal's server-type flags from the ConfigDataServer row whose number matches
        /// BOGlobal.ServerNumber, and returns true when that row is found.
        /// </summary>
        public bool ReceiveServerDetails() {
            string strSQL = "";
            bool boolStatus = false;
            DataTable dtbTable = new DataTable();
            try {
                // The flags are reset to a normal server first, so a missing row or an exception
                // leaves BOGlobal in the normal-server state.
                BOGlobal.IsNormalServer = true;
                BOGlobal.IsLocalServer = false;
                BOGlobal.IsCentralServer = false;
                strSQL = "SELECT ServerNumber, ServerName, ServerStatus, ServerCode, ServerRemarks, ServerLocation, ServerIPAddress, ServerTypeNumber, DatabaseName, DataUserName, UserPassword, ProcessorCode, HardDiskCode, MachineName ";
                strSQL = strSQL + "FROM ConfigDataServer ";
                strSQL = strSQL + "WHERE (ServerNumber = " + BOGlobal.ServerNumber + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dtbTable != null && dtbTable.Rows.Count != 0) {
                    // The processor code and machine name are copied into BOGlobal along with the
                    // type number.
                    BOGlobal.ServerTypeNumber = BLCommon.UnboxByte(dtbTable.Rows[0]["ServerTypeNumber"]);
                    BOGlobal.ServerProcessor = BLCommon.UnboxString(dtbTable.Rows[0]["ProcessorCode"], 250);
                    BOGlobal.ServerMachine = BLCommon.UnboxString(dtbTable.Rows[0]["MachineName"], 250);
                    // Type 0 is normal, 1 is central and 2 is local. Any other number matches no
                    // case and leaves the normal-server flags from the reset, yet the method still
                    // returns true.
                    switch (BOGlobal.ServerTypeNumber) {
                        case 0:
                            BOGlobal.IsNormalServer = true;
                            BOGlobal.IsLocalServer = false;
                            BOGlobal.IsCentralServer = false;
                            break;
                        case 1:
                            BOGlobal.IsCentralServer = true;
                            BOGlobal.IsNormalServer = false;
                            BOGlobal.IsLocalServer = false;
                            break;
                        case 2:
                            BOGlobal.IsLocalServer = true;
                            BOGlobal.IsNormalServer = false;
                            BOGlobal.IsCentralServer = false;
                            break;
                    }
                    boolStatus = true;
                }
                return boolStatus;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : ReceiveServerDetails", e.Message);
                return false;
            }
        }
        /// <summary>
        /// Links the current company (BOGlobal.CompanyNumber) to boServer's server number, then
        /// updates that server's type, processor, disk and machine fields.
        /// </summary>
        public bool RegisterServerDetails(BOConfigServer boServer) {
            string strSQL = "";
            bool boolStatus = false;
            try {
                strSQL = "UPDATE ConfigCompany ";
                strSQL = strSQL + "SET ServerNumber = " + boServer.ServerNumber + " ";
                strSQL = strSQL + "WHERE (CompanyNumber = " + BOGlobal.CompanyNumber + ")";
                // The server update runs only if the company update succeeds. The two statements
                // are sent separately, so a failure in the second leaves the first one saved.
                boolStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                if (boolStatus) {
                    strSQL = "UPDATE ConfigDataServer ";
                    // The type number is written unquoted as a number, and the three text values
                    // are quote-doubled by SqlText.
                    strSQL = strSQL + "SET ServerTypeNumber = " + boServer.ServerTypeNumber + ", " + "ProcessorCode = '" + SqlText(boServer.ProcessorCode) + "', " + "HardDiskCode = '" + SqlText(boServer.HardDiskCode) + "', " + "MachineName = '" + SqlText(boServer.MachineName) + "' ";
                    strSQL = strSQL + "WHERE (ServerNumber = " + boServer.ServerNumber + ")";
                    boolStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                }
                return boolStatus;
            } catch (Exception e) {
                objErr.SetError(-1, "DAConfigCompany : RegisterServerDetails", e.Message);
                return false;
            }
        }
        #endregion
    }
}
