/*
 * Registers a customer licence request by writing to two connections: the local database through
 * BLDataAccess and a second store through BLVPSConnection. SaveDetails runs a fixed sequence of
 * checks and inserts that must all succeed before it returns a generated numeric customer code;
 * any failure returns 0 with the reason left in objErr. SearchDetails maps a customer code back to
 * its request number, and FindDetails uses SeekDetails to join the customer request with its
 * licence request and copy the columns into a BORegisterCustomer. Every statement is built as SQL
 * text, with SqlText doubling the quotes in each text value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    public class DARegisterCustomer
    {
        /// <summary>
        /// Instance error holder that each method rebinds to whichever connection's objErr it last
        /// used, so a later SetError writes into that connection's holder.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns the new customer code on success and 0 on any refusal or failure. Order matters:
        /// server check, existing code check, duplicate machine check, date and key lookup,
        /// customer insert, licence insert, then the local company update.
        /// </summary>
        public long SaveDetails(BORegisterCustomer boRequest)
        {
            string strSQLQuery = "";
            long lngAppNumber = 0;
            long lngNewReqNumber = 0;
            long lngCustomerCode = 0;
            bool blnSaved = false;
            String startDate = "";
            String endDate = "";
            string strReqNumber = "";
            DataTable dtblFind = new DataTable();
            DateTime dtDateToday = default(DateTime);
            try
            {
                //Find Server Name  
                strSQLQuery = "SELECT SERVERPROPERTY('MachineName') AS DataServer, HOST_NAME() AS HostComputer";
                // SERVERPROPERTY('MachineName') gives the database server's machine and
                // HOST_NAME() the connecting client's machine, so registration is refused unless
                // it runs on the server itself.
                dtblFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                if (dtblFind.Rows.Count > 0)
                {
                    // Both names are upper-cased so the comparison ignores case.
                    if (BLCommon.UnboxString(dtblFind.Rows[0]["DataServer"], 250).ToUpper() != (String)BLCommon.UnboxString(dtblFind.Rows[0]["HostComputer"], 250).ToUpper())
                    {
                        objErr.SetError(-1, "DALicenseServer : SaveRegistrationRequest", "Register the customer from the database server");
                        return 0;
                    }
                }
                else 
                {
                    objErr.SetError(-1, "DALicenseServer : SaveRegistrationRequest", "Customer server machine details not found");
                    return 0;
                }

                // A code of 10 or more digits means the company already holds a code; that branch
                // always returns 0, and the remote lookup only selects which message is recorded.
                lngCustomerCode = BLCommon.UnboxLongInt(boRequest.CustomerCode);
                
                //Customer Details Exists
                if (lngCustomerCode.ToString().Length >= 10)
                {
                    strSQLQuery = "SELECT RequestNumber, CustomerName, CustomerCode ";
                    strSQLQuery += "FROM MstrCustomerRequest ";
                    strSQLQuery += String.Format("WHERE (CustomerCode = '{0}')", lngCustomerCode);
                    dtblFind = BLVPSConnection.ExecuteDataQuery(strSQLQuery);
                    objErr = BLVPSConnection.objErr;
                    if (dtblFind.Rows.Count > 0)
                    {
                        objErr.SetError(-1, "DALicenseServer : SaveRegistrationRequest", "Customer Request already exists in the specified Customer Code");
                    }
                    else
                    {
                        objErr.SetError(-1, "DALicenseServer : SaveRegistrationRequest", "Customer Code Invalid or NOT Found.\nPlease Reset Company to Re-Register");
                    }
                    return 0;
                }

                //Check if details already exists
                strSQLQuery = "SELECT RequestNumber, CustomerName ";
                strSQLQuery += "FROM MstrLicenseRequest ";
                strSQLQuery += String.Format("WHERE (ProductNumber = {0}) ", boRequest.ProductNumber);
                strSQLQuery += String.Format(" AND (DatabaseName = '{0}')", SqlText(boRequest.KeyDatabase));
                strSQLQuery += "AND (ProcessorSerial = '" + SqlText(boRequest.KeyProcessor) + "') ";
                strSQLQuery += "AND (NetMACAddress = '" + SqlText(boRequest.MACAddress) + "')";
                dtblFind = BLVPSConnection.ExecuteDataQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;
                if (dtblFind.Rows.Count > 0)
                {
                    objErr.SetError(-1, "DALicenseServer : SaveRegistrationRequest", "Customer (Req.No." + BLCommon.UnboxString(dtblFind.Rows[0]["RequestNumber"], 250) + ") registration already exists");
                    return 0;
                }

                //initialize
                dtDateToday = BOGlobal.DateToday;

                strSQLQuery = "SELECT CONVERT(VARCHAR(10), GETDATE(),103) AS SysToday;";
                dtblFind = BLVPSConnection.ExecuteDataQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;
                if (dtblFind.Rows.Count > 0)
                {
                    dtDateToday = BLCommon.UnboxDateTime(dtblFind.Rows[0]["SysToday"]);
                }

                // Next key is the remote maximum plus one, raised to at least 10501, so an empty
                // table or a lower maximum starts numbering at 10501.
                strSQLQuery = "SELECT (MAX(RequestNumber) + 1) AS NextRequest ";
                strSQLQuery += "FROM MstrCustomerRequest ";
                lngNewReqNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;
                if (lngNewReqNumber < 10501)
                {
                    lngNewReqNumber = 10501;
                }

                //Customer Code
                startDate = BLCommon.UnboxDateString(BLCommon.MonthFirstDate(dtDateToday));
                endDate = BLCommon.UnboxDateString(BLCommon.MonthLastDate(dtDateToday));

                strSQLQuery = "SELECT COUNT(RequestNumber) AS CustomerCount ";
                strSQLQuery += "FROM MstrLicenseRequest ";
                strSQLQuery += String.Format("WHERE (ProductNumber = {0}) ", boRequest.ProductNumber);
                strSQLQuery += "AND (RequestDateTime BETWEEN " + startDate + " AND " + endDate + ") ";
                lngAppNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;
                // With ProductNumber 12 and 4 earlier requests this month, lngAppNumber becomes 5
                // and the code is "12", the four yyMM digits and "05", eight digits in all; counts
                // of 100 or more add a third sequence digit.
                lngAppNumber = lngAppNumber + 1;
                strReqNumber = boRequest.ProductNumber.ToString();
                strReqNumber += dtDateToday.ToString("yyMM");
                strReqNumber += lngAppNumber.ToString("00");
                lngCustomerCode = BLCommon.UnboxLongInt(strReqNumber);

                //Insert into Database
                strSQLQuery = "INSERT INTO MstrCustomerRequest (RequestNumber, CustomerName, CustomerTitle, CustomerStatus, CustomerCode, ";
                strSQLQuery += "CustomerRemarks, CustRegNumber, CustomerAddress, CustomerPlace, CustomerPost, CustomerDistrict, CustPINCode, CustomerPhone, ";
                strSQLQuery += "CustGSTNumber, StateNumber, CustPANCard, CustomerEMail, CustomerWebSite) ";
                // CustomerStatus is written as 0 and the numeric customer code is stored as quoted
                // text, matching the quoted comparisons in the lookups.
                strSQLQuery += "VALUES (" + lngNewReqNumber + ",'" + SqlText(boRequest.CustomerName) + "','" + SqlText(boRequest.CustomerTitle) + "'," + 0 + ",'" + lngCustomerCode + "',";
                strSQLQuery += "'" + SqlText(boRequest.CustomerRemarks) + "','" + SqlText(boRequest.CustRegNumber) + "','" + SqlText(boRequest.CustomerAddress) + "',";
                strSQLQuery += "'" + SqlText(boRequest.CustomerPlace) + "','" + SqlText(boRequest.CustomerPost) + "','" + SqlText(boRequest.CustomerDistrict) + "',";
                strSQLQuery += "'" + SqlText(boRequest.CustPINCode) + "','" + SqlText(boRequest.CustomerPhone) + "','" + SqlText(boRequest.CustGSTNumber) + "',";
                strSQLQuery += "" + boRequest.CustStateNumber + ",'" + SqlText(boRequest.CustPANNumber) + "','" + SqlText(boRequest.CustomerEMail) + "',";
                strSQLQuery += "'" + SqlText(boRequest.CustomerWebSite) + "')";

                blnSaved = BLVPSConnection.ExecuteNonQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;
                if (blnSaved == true)
                {
                    strReqNumber = BLCommon.UnboxDateString(dtDateToday);

                    strSQLQuery = "INSERT INTO MstrLicenseRequest (RequestNumber, CustomerName, CustomerNumber, ProductNumber, ";
                    strSQLQuery += "MachineName, ProcessorSerial, NetMACAddress, MajorFeatures, MinorFeatures, ";
                    strSQLQuery += "DatabaseName, LocationCount, MachineCount, RequestDateTime, RequestStatus, RequestRemarks) ";
                    strSQLQuery += "VALUES (" + lngNewReqNumber + ", '" + SqlText(boRequest.CustomerName) + "', 0, " + boRequest.ProductNumber + ", ";
                    strSQLQuery += "'" + SqlText(boRequest.MachineName) + "', '" + SqlText(boRequest.KeyProcessor) + "', '" + SqlText(boRequest.MACAddress) + "', ";
                    strSQLQuery += "'" + SqlText(boRequest.MajorFeatures) + "', '" + SqlText(boRequest.MinorFeatures) + "', '" + SqlText(boRequest.KeyDatabase) + "', ";
                    // RequestDateTime uses the local clock, not dtDateToday, formatted with a
                    // month abbreviation and AM/PM time.
                    strSQLQuery += "" + boRequest.LocationCount + ", " + boRequest.MachineCount + ", '" + DateTime.Now.ToString("dd/MMM/yyyy hh:mm tt") + "', ";
                    strSQLQuery += "0, '')";

                    blnSaved = BLVPSConnection.ExecuteNonQuery(strSQLQuery);
                    objErr = BLVPSConnection.objErr;
                    // The local company row is updated only after both remote inserts succeed,
                    // storing the request number, product number and new code on company 1.
                    if (blnSaved == true)
                    {
                        strSQLQuery = "UPDATE ConfigCompany ";
                        strSQLQuery += "SET RequestNumber = " + lngNewReqNumber + ", ApplicationNumber = " + boRequest.ProductNumber + ", CompanyCode = '" + lngCustomerCode + "' ";
                        strSQLQuery += "WHERE (CompanyNumber = 1)";

                        blnSaved = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                        objErr = BLDataAccess.objErr;
                    }
                }

                //Copy for return
                if (blnSaved == false)
                {
                    lngCustomerCode = 0;
                }

                return lngCustomerCode;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DALicenseServer : SaveRegistrationRequest", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Looks up the request number for a customer code on the remote connection; it returns 0
        /// if the lookup throws.
        /// </summary>
        public long SearchDetails(string strCodeCustomer)
        {
            string strSQLQuery = "";
            long lngReqNumber = 0;
            try
            {
                strSQLQuery = "SELECT RequestNumber ";
                strSQLQuery += "FROM MstrCustomerRequest ";
                strSQLQuery = strSQLQuery + "WHERE (CustomerCode = '" + SqlText(strCodeCustomer) + "')";
                lngReqNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;

                return lngReqNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DARegisterCustomer : SearchDetails", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns an empty object when no joined row exists and null on an exception, including
        /// when SeekDetails itself returned null.
        /// </summary>
        public BORegisterCustomer FindDetails(long lngRequestNumber)
        {
            BORegisterCustomer boRegister;
            DataTable dtblFind = new DataTable();
            try
            {
                boRegister = new BORegisterCustomer();
                // Only the first row is read, and only part of the selected columns are copied
                // into the object.
                dtblFind = SeekDetails(lngRequestNumber);
                //Confirm Exists
                if (dtblFind.Rows.Count != 0)
                {
                    boRegister.CustomerName = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerName"], 250);
                    boRegister.CustomerCode = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerCode"], 250);
                    boRegister.CustomerAddress = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerAddress"], 250);
                    boRegister.CustomerPlace = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerPlace"], 250);
                    boRegister.CustomerPost = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerPost"], 250);
                    boRegister.CustPINCode = BLCommon.UnboxString(dtblFind.Rows[0]["CustPINCode"], 250);
                    boRegister.CustomerPhone = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerPhone"], 250);
                    boRegister.CustGSTNumber = BLCommon.UnboxString(dtblFind.Rows[0]["CustGSTNumber"], 250);
                    boRegister.CustomerEMail = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerEMail"], 250);
                    boRegister.CustomerWebSite = BLCommon.UnboxString(dtblFind.Rows[0]["CustomerWebSite"], 250);
                    boRegister.CustomerNumber = BLCommon.UnboxInteger(dtblFind.Rows[0]["CustomerNumber"]);
                    boRegister.ProductNumber = BLCommon.UnboxInteger(dtblFind.Rows[0]["ProductNumber"]);
                    boRegister.KeyProcessor = BLCommon.UnboxString(dtblFind.Rows[0]["ProcessorSerial"], 250);
                    boRegister.MachineCount = BLCommon.UnboxInteger(dtblFind.Rows[0]["MachineCount"]);
                    boRegister.LocationCount = BLCommon.UnboxInteger(dtblFind.Rows[0]["LocationCount"]);
                    boRegister.KeyDatabase = BLCommon.UnboxString(dtblFind.Rows[0]["DatabaseName"], 250);
                    boRegister.MajorFeatures = BLCommon.UnboxString(dtblFind.Rows[0]["MajorFeatures"], 250);
                    boRegister.MinorFeatures = BLCommon.UnboxString(dtblFind.Rows[0]["MinorFeatures"], 250);
                    boRegister.MachineName = BLCommon.UnboxString(dtblFind.Rows[0]["MachineName"], 250);
                }
                return boRegister;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DARegisterCustomer : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The inner join returns no rows for a customer request that lacks a matching licence
        /// request row.
        /// </summary>
        public DataTable SeekDetails(long lngRequestNumber)
        {
            string strSQLQuery = "";
            DataTable dtblFind = new DataTable();
            try
            {
                strSQLQuery = "SELECT MstrCustomerRequest.RequestNumber, MstrCustomerRequest.CustomerName, MstrCustomerRequest.CustomerCode, ";
                strSQLQuery += "MstrCustomerRequest.CustomerAddress, MstrCustomerRequest.CustomerPlace, MstrCustomerRequest.CustomerPost, ";
                strSQLQuery += "MstrCustomerRequest.CustPINCode, MstrCustomerRequest.CustomerDistrict, MstrCustomerRequest.CustomerPhone, ";
                strSQLQuery += "MstrCustomerRequest.CustGSTNumber, MstrCustomerRequest.CustomerEMail, MstrCustomerRequest.CustomerWebSite, ";
                strSQLQuery += "MstrCustomerRequest.CustomerStatus, MstrCustomerRequest.CustomerRemarks, MstrCustomerRequest.CustomerTitle, ";
                strSQLQuery += "MstrCustomerRequest.CustRegNumber, MstrCustomerRequest.StateNumber, MstrCustomerRequest.CustPANCard, ";
                strSQLQuery += "MstrLicenseRequest.CustomerNumber, MstrLicenseRequest.ProductNumber, MstrLicenseRequest.MachineName, ";
                strSQLQuery += "MstrLicenseRequest.ProcessorSerial, MstrLicenseRequest.MachineCount, MstrLicenseRequest.LocationCount, ";
                strSQLQuery += "MstrLicenseRequest.MajorFeatures, MstrLicenseRequest.MinorFeatures, MstrLicenseRequest.DatabaseName ";
                strSQLQuery += "FROM MstrCustomerRequest INNER JOIN MstrLicenseRequest ON MstrCustomerRequest.RequestNumber = MstrLicenseRequest.RequestNumber ";
                strSQLQuery += String.Format("WHERE (MstrCustomerRequest.RequestNumber = {0})", lngRequestNumber);
                dtblFind = BLVPSConnection.ExecuteDataQuery(strSQLQuery);
                objErr = BLVPSConnection.objErr;

                return dtblFind;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DARegisterCustomer : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can be embedded in a quoted SQL literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
