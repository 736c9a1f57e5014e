/*
 * Reads and writes customer registration, license and activation records on a remote server
 * reached through BLExtraAccess. Each database method first calls OpenVPSConnection, which points
 * the static ExtraAccess settings at the online server and database and checks the connection.
 * When that check fails, the method returns its default (0, false or an empty table) without
 * querying. Queries are built by concatenation: text values pass through SqlText, and numbers are
 * inserted as they are. The flow runs from registration request, to SaveRequestApproval creating
 * the customer and license, to SaveKeysActivation storing keys. Business failures set objErr with
 * code 1, and most caught exceptions with -1.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using ExtraAccess.BLL;
using ExtraAccess.BOL;
using DataAccess.BLL;
using DataAccess.BOL;
using GeneralTools.BOL;
using SQLExtraAccess.BOL;

namespace GeneralTools.DAL
{
    public class DALicenseServer
    {
        /// <summary>
        /// Looks up the application number for a customer public key on the remote server. When one
        /// is found, it writes that number into the local ConfigCompany row with CompanyNumber 1
        /// through BLDataAccess, which is a different access path from the remote queries.
        /// </summary>
        public long ApplicationNumberSearch(string strKeyCustomer)
        {
            long num = 0;
            string strQuery = "";
            bool flag = false;
            new DataTable();
            try
            {
                flag = OpenVPSConnection();
                if (flag)
                {
                    strQuery = "SELECT ApplicationNumber ";
                    strQuery += "FROM MstrAppInstallation ";
                    strQuery = strQuery + "WHERE (CustomerPublicKey = '" + SqlText(strKeyCustomer) + "')";
                    num = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                    if (num != 0L)
                    {
                        strQuery = "UPDATE ConfigCompany ";
                        strQuery += "SET ApplicationNumber = " + num + " ";
                        strQuery += "WHERE (CompanyNumber = 1)";
                        flag = BLDataAccess.ExecuteNonQuery(strQuery);
                    }
                }
                // The number found is returned whether or not the local update succeeded; any
                // exception returns 0 and leaves objErr unchanged.
                return num;
            }
            catch (Exception exc)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the joined customer and license request rows for one customer code. An empty
        /// table means no match or no connection, while null means an exception occurred.
        /// </summary>
        public DataTable SearchRegistrationRequest(long lngCodeCustomer)
        {
            string strQuery = "";
            bool flag = false;
            var objectTable = new DataTable();
            try
            {
                strQuery = "SELECT MstrCustomerRequest.RequestNumber, MstrCustomerRequest.CustomerName, MstrCustomerRequest.CustomerCode, MstrCustomerRequest.CustomerAddress, MstrCustomerRequest.CustomerPlace, MstrCustomerRequest.CustomerPost, MstrCustomerRequest.CustPINCode, MstrCustomerRequest.CustomerDistrict, MstrCustomerRequest.CustomerPhone, MstrCustomerRequest.CustGSTNumber, MstrCustomerRequest.CustomerEMail, MstrCustomerRequest.CustomerWebSite, ";
                strQuery += "MstrCustomerRequest.CustomerStatus, MstrCustomerRequest.CustomerRemarks, MstrCustomerRequest.CustomerTitle, MstrCustomerRequest.CustRegNumber, MstrCustomerRequest.StateNumber, MstrCustomerRequest.CustPANCard, ";
                strQuery += "MstrLicenseRequest.CustomerNumber, MstrLicenseRequest.InstallationDate, MstrLicenseRequest.RequestStatus, MstrLicenseRequest.ProductNumber, MstrLicenseRequest.MachineName, MstrLicenseRequest.ProcessorSerial, MstrLicenseRequest.MachineCount, MstrLicenseRequest.LocationCount, MstrLicenseRequest.MajorFeatures, MstrLicenseRequest.MinorFeatures, MstrLicenseRequest.DatabaseName ";
                strQuery += "FROM MstrCustomerRequest INNER JOIN MstrLicenseRequest ON MstrCustomerRequest.RequestNumber = MstrLicenseRequest.RequestNumber ";
                strQuery += "WHERE (MstrCustomerRequest.CustomerCode = '" + lngCodeCustomer + "')";
                flag = OpenVPSConnection();
                if (flag)
                {
                    objectTable = BLExtraAccess.ExecuteDataQuery(strQuery);
                }
                return objectTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : SearchRegistration", exc.Message);
                return null;
            }
        }

        public DataTable ShowRegistrationRequest(BOReportDate boRptBasic)
        {
            string strQuery = "";
            bool flag = false;
            var objectTable = new DataTable();
            try
            {
                // Unlike SearchRegistrationRequest, this joins MstrProducts so rows can be
                // filtered by service centre, and it returns the request and approval times.
                strQuery = "SELECT MstrCustomerRequest.RequestNumber, MstrCustomerRequest.CustomerName, MstrCustomerRequest.CustomerCode, MstrCustomerRequest.CustomerAddress, MstrCustomerRequest.CustomerPlace, MstrCustomerRequest.CustomerPost, MstrCustomerRequest.CustPINCode, MstrCustomerRequest.CustomerDistrict, MstrCustomerRequest.CustomerPhone, MstrCustomerRequest.CustGSTNumber, MstrCustomerRequest.CustomerEMail, MstrCustomerRequest.CustomerWebSite, ";
                strQuery += "MstrCustomerRequest.CustomerStatus, MstrCustomerRequest.CustomerCode, MstrCustomerRequest.CustomerRemarks, MstrCustomerRequest.CustomerTitle, MstrCustomerRequest.CustRegNumber, MstrCustomerRequest.StateNumber, MstrCustomerRequest.CustPANCard, ";
                strQuery += "MstrLicenseRequest.RequestDateTime, MstrLicenseRequest.ApproveDateTime, MstrLicenseRequest.RequestStatus ";
                strQuery += "FROM MstrCustomerRequest INNER JOIN MstrLicenseRequest ON MstrCustomerRequest.RequestNumber = MstrLicenseRequest.RequestNumber INNER JOIN MstrProducts ON MstrLicenseRequest.ProductNumber = MstrProducts.ProductNumber ";
                string strQuery2 = strQuery;
                // Dates use the format dd/MMM/yyyy, and since no culture is passed, the month
                // abbreviation follows the current culture; BETWEEN includes both ends of the
                // range.
                strQuery = strQuery2 + "WHERE (MstrLicenseRequest.RequestDateTime BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')  ";
                // Company number 11 sees requests for every service centre; any other company sees
                // only products whose ServiceCentreNumber equals its own number.
                if (BOSoftwareCompany.CompanyNumber != 11)
                {
                    strQuery += "AND (MstrProducts.ServiceCentreNumber  = " + BOSoftwareCompany.CompanyNumber + ") ";
                }
                flag = OpenVPSConnection();
                if (flag)
                {
                    objectTable = BLExtraAccess.ExecuteDataQuery(strQuery);
                }
                return objectTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : ShowRegistration", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the customer number linked to a request, which SaveRequestApproval fills in when
        /// it approves a new request; it yields 0 when there is no connection or an exception
        /// occurs.
        /// </summary>
        public long CustomerNumberSearch(long lngRequestNumber)
        {
            string strQuery = "";
            long num = 0;
            bool flag = false;
            new DataTable();
            try
            {
                flag = OpenVPSConnection();
                if (flag)
                {
                    strQuery = "SELECT CustomerNumber ";
                    strQuery += "FROM MstrLicenseRequest ";
                    strQuery = strQuery + "WHERE (RequestNumber = '" + lngRequestNumber + "')";
                    num = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                }
                return num;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : CustomerNumberSearch", exc.Message);
                return 0;
            }
        }

        /// <summary>
        /// Finds the license registered for a customer, returning 0 in the same way when there is
        /// no connection or an exception occurs.
        /// </summary>
        public long LicenseNumberSearch(long lngCustomerNumber)
        {
            string strQuery = "";
            long num = 0;
            bool flag = false;
            new DataTable();
            try
            {
                flag = OpenVPSConnection();
                if (flag)
                {
                    strQuery = "SELECT LicenseNumber ";
                    strQuery += "FROM MstrLicenseRegister ";
                    strQuery = strQuery + "WHERE (CustomerNumber = '" + lngCustomerNumber + "')";
                    num = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                }
                return num;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : LicenseNumberSearch", exc.Message);
                return 0;
            }
        }

        /// <summary>
        /// Approves the license request found by customer code. If the request has no customer
        /// number yet, it creates the customer and license rows and links them back to the request.
        /// If it already has one, it only updates the commercial terms on that customer's existing
        /// license. It returns false when the request is missing, when the linked customer has no
        /// license row, or when the connection fails.
        /// </summary>
        public bool SaveRequestApproval(BOTrialLicense boApproval)
        {
            string strQuery = "";
            bool flag = false;
            long lngNumber = 0;
            long lngCustomerNumber = 0;
            long lngLicenseNumber = 0;
            bool flag2 = false;
            var objectTable = new DataTable();
            try
            {
                flag2 = OpenVPSConnection();
                if (flag2)
                {
                    // Reads the request number and any customer number already linked to the
                    // request.
                    strQuery = "SELECT MstrLicenseRequest.RequestNumber, MstrLicenseRequest.CustomerNumber ";
                    strQuery += "FROM MstrLicenseRequest INNER JOIN MstrCustomerRequest ON MstrLicenseRequest.RequestNumber = MstrCustomerRequest.RequestNumber ";
                    strQuery = strQuery + "WHERE (MstrCustomerRequest.CustomerCode = '" + SqlText(boApproval.CustomerCode) + "')";
                    objectTable = BLExtraAccess.ExecuteDataQuery(strQuery);
                    if (objectTable.Rows.Count > 0)
                    {
                        // Only the first matching row is used when several requests share the same
                        // code.
                        lngNumber = BLCommon.UnboxLongInt(objectTable.Rows[0]["RequestNumber"]);
                        lngCustomerNumber = BLCommon.UnboxLongInt(objectTable.Rows[0]["CustomerNumber"]);
                    }
                    // A request number of 0 means no row matched, and that is reported as a
                    // business error with code 1.
                    if (lngNumber != 0)
                    {
                        if (lngCustomerNumber != 0)
                        {
                            strQuery = "SELECT LicenseNumber ";
                            strQuery += "FROM MstrLicenseRegister ";
                            strQuery = strQuery + "WHERE (CustomerNumber = " + lngCustomerNumber + ")";
                            lngLicenseNumber = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                            // When the customer has no license row, nothing is written and false
                            // is returned.
                            if (lngLicenseNumber != 0)
                            {
                                strQuery = "UPDATE MstrLicenseRegister ";
                                strQuery = strQuery + "SET TrialDays = " + boApproval.AppTrialDays + ", ServiceExecutive = '" + SqlText(boApproval.ExecutiveName) + "', ProductPrice = " + boApproval.ProductPrice + ", ProductDiscount = " + boApproval.ProductDiscount + ", ProductNetPrice = " + boApproval.ProductNetPrice + ", AdvanceAmount = " + boApproval.AdvanceAmount + ", AnnualCharges = " + boApproval.AnnualCharges + ", LicenseRemarks = '" + SqlText(boApproval.AppTrialRemarks) + "' ";
                                strQuery = strQuery + "WHERE (LicenseNumber = " + lngLicenseNumber + ")";
                                flag = BLExtraAccess.ExecuteNonQuery(strQuery);
                            }
                        }
                        else
                        {
                            // Each new number is the current maximum plus one, raised to 10501
                            // when lower; a maximum of 10600 gives 10601, and a result of 0 gives
                            // 10501. The same rule applies to the license number below.
                            strQuery = "SELECT (MAX(CustomerNumber) + 1) AS NextCustomer ";
                            strQuery += "FROM MstrCustomer ";
                            lngCustomerNumber = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                            if (lngCustomerNumber < 10501L)
                            {
                                lngCustomerNumber = 10501L;
                            }
                            strQuery = "SELECT (MAX(LicenseNumber) + 1) AS NextLicense ";
                            strQuery += "FROM MstrLicenseRegister ";
                            lngLicenseNumber = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                            if (lngLicenseNumber < 10501L)
                            {
                                lngLicenseNumber = 10501L;
                            }
                            // Copies the request's customer details into MstrCustomer under the
                            // new number, renaming columns such as CustomerAddress to HouseName
                            // and CustPINCode to PostalCode. The installation date and product
                            // come from the license request.
                            strQuery = "INSERT INTO MstrCustomer (CustomerNumber, CustomerName, CustomerStatus, CustomerCode, CustomerRemarks, CustomerTitle, CustRegNumber, HouseName, CustomerPlace, CustomerPost, PostalCode, CustomerDistrict, StateNumber, PhoneNumber, GSTNumber, CustPANCard, CustomerEmail, CustomerWebSite, InstallationDate, ProductNumber, RequestNumber) ";
                            strQuery = strQuery + "SELECT " + lngCustomerNumber + " AS CustomerNumber, MstrCustomerRequest.CustomerName, CustomerStatus, CustomerCode, CustomerRemarks, CustomerTitle, CustRegNumber, CustomerAddress AS HouseName, CustomerPlace, CustomerPost, CustPINCode AS PostalCode, CustomerDistrict, StateNumber, CustomerPhone AS PhoneNumber, CustGSTNumber AS GSTNumber, CustPANCard, CustomerEMail, CustomerWebSite, MstrLicenseRequest.InstallationDate, MstrLicenseRequest.ProductNumber, MstrLicenseRequest.RequestNumber ";
                            strQuery += "FROM MstrCustomerRequest INNER JOIN MstrLicenseRequest ON MstrCustomerRequest.RequestNumber = MstrLicenseRequest.RequestNumber ";
                            strQuery = strQuery + "WHERE (MstrCustomerRequest.RequestNumber = " + lngNumber + ")";
                            flag = BLExtraAccess.ExecuteNonQuery(strQuery);
                            // The license starts with status 1, null LicenceDateTime and
                            // RenewalDate, and empty key values that SaveKeysActivation fills in
                            // later.
                            strQuery = "INSERT INTO MstrLicenseRegister (LicenseNumber, CustomerNumber, LicenseStatus, LicenseRemarks, LicenceDateTime, RenewalDate, TrialDays, ServiceExecutive, ProductPrice, ProductDiscount, ProductNetPrice, AdvanceAmount, AnnualCharges, PublicKeyValue, ProductKeyValue, LicenseKeyValue) ";
                            strQuery += "VALUES (" + lngLicenseNumber + ", " + lngCustomerNumber + ", " + 1 + ", '" + SqlText(boApproval.AppTrialRemarks) + "', null, null,";
                            strQuery += boApproval.AppTrialDays + ", '" + SqlText(boApproval.ExecutiveName) + "', " + boApproval.ProductPrice + ", " + boApproval.ProductDiscount + ", " + boApproval.ProductNetPrice + ", " + boApproval.AdvanceAmount + ", " + boApproval.AnnualCharges + ", '', '', '')";
                            flag = BLExtraAccess.ExecuteNonQuery(strQuery);
                            // Writing the customer number onto the request last links the two, so
                            // a later approval for the same code takes the update branch instead
                            // of inserting again.
                            strQuery = "UPDATE MstrLicenseRequest ";
                            strQuery += "SET CustomerNumber = " + lngCustomerNumber + " ";
                            strQuery = strQuery + "WHERE (RequestNumber = " + lngNumber + ")";
                            flag = BLExtraAccess.ExecuteNonQuery(strQuery);
                        }
                    }
                    else
                    {
                        objErr.SetError((sbyte) 1, "DALicenseServer : SaveApprovalDetails", "Customer license request NOT found");
                    }
                }
                // Each statement overwrites flag, so on the insert path only the final UPDATE
                // decides the returned value.
                return flag;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DALicenseServer : SaveApprovalDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the license register rows for a customer, including the commercial terms and key
        /// values; the table is empty when there is no connection and null on an exception.
        /// </summary>
        public DataTable SearchRequestApproval(int intCustomerNumber)
        {
            string strQuery = "";
            bool flag = false;
            var objectTable = new DataTable();
            try
            {
                strQuery = "SELECT LicenseNumber, CustomerNumber, LicenseStatus, LicenseRemarks, LicenceDateTime, RenewalDate, TrialDays, ServiceExecutive, ProductPrice, ProductDiscount, ProductNetPrice, AdvanceAmount, AnnualCharges, PublicKeyValue, ProductKeyValue, LicenseKeyValue ";
                strQuery += "FROM MstrLicenseRegister ";
                strQuery = strQuery + "WHERE (CustomerNumber = " + intCustomerNumber + ")";
                flag = OpenVPSConnection();
                if (flag)
                {
                    objectTable = BLExtraAccess.ExecuteDataQuery(strQuery);
                }
                return objectTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : SearchApprovalDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Stores the three key values on an existing license. It first confirms the license exists
        /// by reading its CustomerNumber, and a result of 0 is reported as not found with code 1.
        /// </summary>
        public bool SaveKeysActivation(BOProductLicense boActivate)
        {
            string strQuery = "";
            bool flag = false;
            long num = 0;
            long num2 = 0;
            bool flag2 = false;
            try
            {
                flag2 = OpenVPSConnection();
                num = boActivate.LicenseNumber;
                if (flag2)
                {
                    strQuery = "SELECT CustomerNumber ";
                    strQuery += "FROM MstrLicenseRegister ";
                    strQuery = strQuery + "WHERE (LicenseNumber = " + num + ")";
                    num2 = BLExtraAccess.ExecuteNonScalarQuery(strQuery);
                    if (num2 != 0L)
                    {
                        strQuery = "UPDATE MstrLicenseRegister ";
                        string strQuery2 = strQuery;
                        strQuery = strQuery2 + "SET PublicKeyValue = '" + SqlText(boActivate.PublicKeyValue) + "', ProductKeyValue = '" + SqlText(boActivate.ProductKeyValue) + "', LicenseKeyValue = '" + SqlText(boActivate.LicenseKeyValue) + "' ";
                        strQuery = strQuery + "WHERE (LicenseNumber = " + num + ")";
                        flag = BLExtraAccess.ExecuteNonQuery(strQuery);
                    }
                    else
                    {
                        objErr.SetError((sbyte) 1, "DALicenseServer : SaveKeysActivation", "License register entry NOT found");
                    }
                }
                return flag;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DALicenseServer : SaveKeysActivation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads back, for one license, the key values stored by SaveKeysActivation.
        /// </summary>
        public DataTable SearchKeysActivation(long lngLicenseNumber)
        {
            string strQuery = "";
            bool flag = false;
            var objectTable = new DataTable();
            try
            {
                strQuery = "SELECT LicenseNumber, CustomerNumber, PublicKeyValue, ProductKeyValue, LicenseKeyValue ";
                strQuery += "FROM MstrLicenseRegister ";
                strQuery = strQuery + "WHERE (LicenseNumber = " + lngLicenseNumber + ")";
                flag = OpenVPSConnection();
                if (flag)
                {
                    objectTable = BLExtraAccess.ExecuteDataQuery(strQuery);
                }
                return objectTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : SearchKeysActivation", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Copies the online server and database names from the SQLExtraAccess settings into the
        /// static ExtraAccess settings used by BLExtraAccess, then tests the connection. The two
        /// BOExtraAccess classes share a name, so both are written with full namespaces. Because
        /// these settings are static, they apply to every later BLExtraAccess call in the process.
        /// </summary>
        public bool OpenVPSConnection()
        {
            var flag = false;
            try
            {
                ExtraAccess.BOL.BOExtraAccess.ServerName = SQLExtraAccess.BOL.BOExtraAccess.ServerOnline;
                ExtraAccess.BOL.BOExtraAccess.DatabaseName = SQLExtraAccess.BOL.BOExtraAccess.DatabaseOnline;
                ExtraAccess.BOL.BOExtraAccess.UserName = "dbuser";
                ExtraAccess.BOL.BOExtraAccess.Password = "<password>";
                var objBLExtraAccess = new BLExtraAccess();
                flag = objBLExtraAccess.CheckConnection();
                return flag;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte) -1, "DAMstrCustomerRequest : OpenVPSConnection", exc.Message);
                return false;
            }
        }

        // Doubles single quotes so a value stays inside its SQL string literal
        private static string SqlText(object value)
        {
            // A null value becomes an empty string and other values go through ToString, so "it's"
            // becomes "it''s". Numbers elsewhere in this class are concatenated without this call.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region Error Handling

        /// <summary>
        /// Holds the last error set by any method of this instance. Successful calls do not clear
        /// it, so a value from an earlier failure can remain.
        /// </summary>
        public BOError objErr = new BOError();

        #endregion Error Handling
    }
}
