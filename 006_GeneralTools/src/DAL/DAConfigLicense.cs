/*
 * Stores and reads software licence details as numbered option rows in ConfigSoftwareLicense, each
 * row holding an OptionNumber, a text OptionValue and an OptionType. SaveDetails clears every
 * option except 121 to 125, rewrites four groups from a BOConfigLicense and then copies the
 * approved customer number into ConfigCompany. FindDetails reads all rows back through SeekDetails
 * and maps each number to the matching property. SearchTrialDays and SearchProductKey read single
 * options, and SearchWorkingDays counts distinct transaction dates. Every method catches its own
 * exceptions, records them in objErr and returns false, null, 0 or an empty string.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    public class DAConfigLicense
    {
        /// <summary>
        /// Error holder written by every catch block in this class. After a false, null, 0 or empty
        /// result, callers read the message here, tagged with the text passed to SetError. Nothing
        /// in this class resets it on success, so an earlier error stays until another one
        /// overwrites it.
        /// </summary>
        public BOError objErr = new BOError();

        #region SaveDetails
        /// <summary>
        /// Runs its statements one after another through BLDataAccess: a delete, four insert
        /// batches grouped by OptionType, and a company update. A failing batch does not stop the
        /// later ones. Returns true only when the last insert batch and the company update both
        /// report success.
        /// </summary>
        public bool SaveDetails(BOConfigLicense boLicense)
        {
            string strQry;
            int intType = 0;
            bool blnRes = false;

            try
            {
                // Old rows are cleared first so the inserts below do not leave two rows for one
                // option; with duplicates, FindDetails would keep whichever copy it reads last.
                // Options 121 to 125 are kept because no batch here writes them.
                strQry = "DELETE FROM ConfigSoftwareLicense ";
                strQry += "WHERE (OptionNumber ";
                strQry += "NOT IN(121, 122, 123, 124, 125))";
                BLDataAccess.ExecuteNonQuery(strQry);

                //SET ValueType = 1

                intType = 1;

                // Each batch joins several INSERT statements with semicolons and sends them as one
                // command. String values pass through SqlText, so a value such as it's is written
                // as 'it''s'. A null property concatenates as nothing, so it is stored as an empty
                // string.
                strQry = "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 101 + ",'" + SqlText(boLicense.CustomerCode) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 102 + ",'" + SqlText(boLicense.ProductNumber) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 103 + ",'" + SqlText(boLicense.KeyProcessor) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 104 + ",'" + SqlText(boLicense.KeyDatabase) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 105 + ",'" + SqlText(boLicense.MachineCount) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 106 + ",'" + SqlText(boLicense.LocationCount) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 107 + ",'" + SqlText(boLicense.MajorFeatures) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 108 + ",'" + SqlText(boLicense.MinorFeatures) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 109 + ",'" + SqlText(boLicense.MachineName) + "'," + intType + "); ";

                // OptionType 1 covers options 101 to 109. The number in each VALUES pair must
                // match the case label in FindDetails, or the value will not read back into the
                // same property.
                blnRes = BLDataAccess.ExecuteNonQuery(strQry);

                //SET ValueType = 2

                intType = 2;

                // OptionType 2 covers options 111 to 116, the customer contact fields.
                strQry = "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 111 + ",'" + SqlText(boLicense.CustomerNumber) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 112 + ",'" + SqlText(boLicense.CustomerName) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 113 + ",'" + SqlText(boLicense.CustomerPlace) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 114 + ",'" + SqlText(boLicense.CustomerPhone) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 115 + ",'" + SqlText(boLicense.CustGSTNumber) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 116 + ",'" + SqlText(boLicense.CustomerEMail) + "'," + intType + "); ";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);

                //SET ValueType = 4

                intType = 4;

                // OptionType 4 covers options 131 to 135. Option 132 is also read on its own by
                // SearchTrialDays and handed to SecurityTrialDays.
                strQry = "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 131 + ",'" + SqlText(boLicense.DateApproved) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 132 + ",'" + SqlText(boLicense.AppTrialDays) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 133 + ",'" + SqlText(boLicense.AppExpiryDate) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 134 + ",'" + SqlText(boLicense.ExecutiveName) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 135 + ",'" + SqlText(boLicense.AppTrialRemarks) + "'," + intType + "); ";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);

                //SET ValueType = 5

                intType = 5;

                // OptionType 5 covers options 141 to 145. Like every other option they are stored
                // as quoted text and come back as strings in FindDetails.
                strQry = "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 141 + ",'" + SqlText(boLicense.ProductPrice) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 142 + ",'" + SqlText(boLicense.ProductDiscount) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 143 + ",'" + SqlText(boLicense.ProductNetPrice) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 144 + ",'" + SqlText(boLicense.AdvanceAmount) + "'," + intType + "); ";
                strQry += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strQry += "VALUES (" + 145 + ",'" + SqlText(boLicense.AnnualCharges) + "'," + intType + "); ";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);

                //Update CustomerNumber

                strQry = "UPDATE ConfigCompany ";
                // The value is taken from boApprove and inserted without quotes, so its text must
                // form a valid SQL literal for the statement to run.
                strQry += "SET CustomerNumber = " + boLicense.boApprove.CustomerNumber + " ";
                // Only company row 1 is updated.
                strQry += "WHERE (CompanyNumber = 1)";

                // The update runs only when the fourth insert batch succeeded. The results of the
                // delete and the first three batches have already been overwritten and do not
                // affect this check.
                if (blnRes) blnRes = BLDataAccess.ExecuteNonQuery(strQry);

                return blnRes;
            }
            catch (Exception er)
            {
                objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareLicense : SaveCustomerLicenseApproval", er.Message);
                return false;
            }
        }
        #endregion

        #region FindDetails
        /// <summary>
        /// Rebuilds a BOConfigLicense from every row returned by SeekDetails by matching each
        /// OptionNumber to one property. Properties whose option has no row keep the values of a
        /// new BOConfigLicense. If SeekDetails failed and returned null, an unfilled object is
        /// returned rather than null; null comes back only when this method itself throws.
        /// </summary>
        public BOConfigLicense FindDetails()
        {
            DataTable dtbRes = new DataTable();
            BOConfigLicense boLicense = new BOConfigLicense();
            BORegisterCustomer boCust = new BORegisterCustomer();
            BOApproveRegister boApprove = new BOApproveRegister();

            try
            {
                dtbRes = SeekDetails();

                if (dtbRes != null)
                {
                    for (int intRow = 0; intRow < dtbRes.Rows.Count; intRow++)
                    {
                        // Rows whose number has no case are skipped, such as 121 to 125 kept by
                        // SaveDetails or 157 read by SearchProductKey. Every value is read as a
                        // string with the same 250 argument, whatever its OptionType.
                        switch (BLCommon.UnboxInteger(dtbRes.Rows[intRow]["OptionNumber"]))
                        {
                            case 101:
                                boLicense.CustomerCode = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 102:
                                boLicense.ProductNumber = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 103:
                                boLicense.KeyProcessor = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 104:
                                boLicense.KeyDatabase = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 105:
                                boLicense.MachineCount = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 106:
                                boLicense.LocationCount = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 107:
                                boLicense.MajorFeatures = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 108:
                                boLicense.MinorFeatures = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 109:
                                boLicense.MachineName = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 111:
                                boLicense.CustomerNumber = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 112:
                                boLicense.CustomerName = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 113:
                                boLicense.CustomerPlace = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 114:
                                boLicense.CustomerPhone = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 115:
                                boLicense.CustGSTNumber = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 116:
                                boLicense.CustomerEMail = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 131:
                                boLicense.DateApproved = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 132:
                                boLicense.AppTrialDays = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 133:
                                boLicense.AppExpiryDate = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 134:
                                boLicense.ExecutiveName = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 135:
                                boLicense.AppTrialRemarks = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 141:
                                boLicense.ProductPrice = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 142:
                                boLicense.ProductDiscount = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 143:
                                boLicense.ProductNetPrice = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 144:
                                boLicense.AdvanceAmount = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                            case 145:
                                boLicense.AnnualCharges = BLCommon.UnboxString(dtbRes.Rows[intRow]["OptionValue"], 250);
                                break;
                        }
                    }
                }

                return boLicense;
            }
            catch (Exception er)
            {
                objErr.SetError(FixedCodes.ErrorSeverity.Critical, "BLConfigSoftwareLicense : FindDetails", er.Message);
                return null;
            }
        }
        #endregion

        #region SeekDetails
        /// <summary>
        /// Returns every option row ordered by OptionNumber, or null after an exception. The
        /// ordering decides which row FindDetails keeps when an option number appears twice: it
        /// keeps the later one.
        /// </summary>
        public DataTable SeekDetails()
        {
            string strQry = "";
            DataTable dtbRes = new DataTable();

            try
            {
                strQry = "SELECT OptionNumber, OptionValue ";
                strQry += "FROM ConfigSoftwareLicense ";
                strQry += "ORDER BY OptionNumber";

                dtbRes = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbRes;
            }
            catch (Exception er)
            {
                objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareLicense : SeekDetails", er.Message);
                return null;
            }
        }
        #endregion

        #region SearchWorkingDays
        /// <summary>
        /// Counts distinct TransactionDate values, from AccTransaction by default. When the shared
        /// BOConfigProduct.ProductNumber equals 111901, that count is replaced by a count over
        /// TransBookIssue limited to dates from a fixed cutoff. Returns 0 on any exception.
        /// </summary>
        public int SearchWorkingDays()
        {
            int intTotal = 0;

            string strQry = "";

            try
            {
                strQry = "SELECT COUNT(DISTINCT TransactionDate) AS TotalDays ";
                strQry += "FROM AccTransaction";

                // COUNT yields an integer scalar, so the direct cast unboxes it; a table with no
                // rows gives 0.
                intTotal = (int)BLDataAccess.ExecuteNonScalarQuery(strQry);

                // The AccTransaction query has already run by this point, even though its result
                // is discarded in this branch.
                if (BOConfigProduct.ProductNumber == 111901)
                {
                    strQry = "SELECT COUNT(DISTINCT TransactionDate) AS TotalDays ";
                    strQry += "FROM TransBookIssue ";
                    strQry += "WHERE (TransactionDate >= CONVERT(DATETIME, '2025/JAN/01 00:00:00', 102))";

                    intTotal = (int)BLDataAccess.ExecuteNonScalarQuery(strQry);
                }

                return intTotal;
            }
            catch (Exception er)
            {
                objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigLicense : SearchWorkingDays", er.Message);
                return 0;
            }
        }
        #endregion

        #region SearchTrialDays
        /// <summary>
        /// Reads only option 132, puts its text into a fresh BOConfigLicense and returns what
        /// SecurityTrialDays computes. Returns 0 when the row is absent or any step throws, so 0
        /// also stands for no stored value.
        /// </summary>
        public int SearchTrialDays()
        {
            int intTotal = 0;

            string strQry = "";
            DataTable dtbRes = new DataTable();
            BOConfigLicense boLicense = new BOConfigLicense();

            try
            {
                strQry = "SELECT OptionNumber, OptionValue ";
                strQry += "FROM ConfigSoftwareLicense ";
                strQry += "WHERE (OptionNumber = " + 132 + ")";

                dtbRes = BLDataAccess.ExecuteDataQuery(strQry);

                if (dtbRes.Rows.Count > 0)
                {
                    boLicense.AppTrialDays = BLCommon.UnboxString(dtbRes.Rows[0]["OptionValue"], 250);

                    // Only AppTrialDays is set before this call; every other property keeps its
                    // new-object value.
                    intTotal = boLicense.SecurityTrialDays();
                }

                return intTotal;
            }
            catch (Exception er)
            {
                objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigLicense : SearchTrialDays", er.Message);
                return 0;
            }
        }
        #endregion

        #region SearchProductKey
        /// <summary>
        /// Returns the text of option 157. It returns an empty string both when the row is missing
        /// and when the query throws, and callers can tell these apart only through objErr.
        /// </summary>
        public string SearchProductKey()
        {
            string strQry = "";
            string strKey = "";
            DataTable dtbRes = new DataTable();
            BOConfigLicense boLicense = new BOConfigLicense();

            try
            {
                strQry = "SELECT OptionNumber, OptionValue ";
                strQry += "FROM ConfigSoftwareLicense ";
                strQry += "WHERE (OptionNumber = " + 157 + ")";

                dtbRes = BLDataAccess.ExecuteDataQuery(strQry);

                // If several rows hold option 157, the first row returned is used; this query has
                // no ORDER BY.
                if (dtbRes.Rows.Count > 0)
                {
                    strKey = BLCommon.UnboxString(dtbRes.Rows[0]["OptionValue"], 250);
                }

                return strKey;
            }
            catch (Exception er)
            {
                objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigLicense : SearchProductKey", er.Message);
                return "";
            }
        }
        #endregion

        #region SqlText
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value stays null, and no other characters are changed.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        #endregion

    }
}
