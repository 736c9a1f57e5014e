/*
 * Moves license approval and activation data between business objects and the license tables by
 * building SQL text and running it through BLVPSConnection. DAApproveRegister.SaveDetails takes an
 * approved request and updates the request row. It then either updates the customer's existing
 * license register row or creates a new customer and register row, and when a certain major
 * feature is chosen it links the customer to the API balance tables. FindDetails reads through
 * SeekDetails, which joins register to request on customer number, and DeleteDetails removes a
 * request with its customer, license and node rows. DAActivateRegister writes, reads and clears
 * the status and key values on one register row, and both classes report failures through objErr
 * instead of throwing.
 */
using System;
using System.Data;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using ExtraAccess.BLL;
using ExtraAccess.DAL;
using FileAccess.BLL;
using GeneralTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    #region DAApproveRegister
    //---------[ DATA ACCESS LAYER BUSINESS OBJECT (DAL) ]----------

    public class DAApproveRegister
    {
        /// <summary>
        /// Error holder shared by every method of this class: rejected input records an Error
        /// message, and any exception records a Fatal message with the exception text, so callers
        /// check it after a false, zero or null return.
        /// </summary>
        public BOError objErr = new BOError();

        //---------[ SQL TEXT VALUE ]----------
        private static string SqlText(string strValue)
        {
            //---escape quotes for literal use---
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        //---------[ SAVE NEW DETAILS ]----------
        public bool SaveDetails(BOApproveRegister boApprove)
        {
            //---local variable declaration---
            string strSQL = "";
            // Holds only the result of the most recent write; each ExecuteNonQuery call overwrites
            // it, so the returned value reflects the last statement run on whichever path was
            // taken.
            bool blnResult = false;

            // The code treats 0 from the lookup below as no customer linked to the request yet,
            // and that choice selects the create-new branch.
            long lngCustomerNumber = 0;
            long lngLicenseNumber = 0;
            // Customer code found in CustomerMaster by GST number; 0 selects the zero-balance
            // insert instead of moving API history.
            long lngAPINumber = 0;

            //---add record - update---
            try
            {
                // A zero request number is rejected with an Error message and nothing is written,
                // so the method returns false.
                if (boApprove.RequestNumber != 0)
                {
                    //---get customer number-----
                    strSQL = "SELECT CustomerNumber ";
                    strSQL += "FROM MstrLicenseRequest ";
                    strSQL += "WHERE (RequestNumber = " + boApprove.RequestNumber + ")";
                    // Read before the request update so the branch below knows whether this
                    // request already has a customer.
                    lngCustomerNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                    //---update request---
                    strSQL = "UPDATE MstrLicenseRequest ";
                    strSQL += "SET MachineCount = " + boApprove.MachineCount + ", LocationCount = " + boApprove.LocationCount + ", ";
                    // The approval time is stored as text in day, abbreviated month, year and
                    // 12-hour form; FindDetails reads this column back and adds the trial days to
                    // it to derive the expiry date.
                    strSQL += "ApproveDateTime = '" + DateTime.Now.ToString("dd/MMM/yyyy hh:mm tt") + "', ";
                    // Text values go through SqlText, which doubles single quotes and turns null
                    // into an empty string, so a remark such as it's done is stored as typed;
                    // numeric values are concatenated directly.
                    strSQL += "MajorFeatures = '" + SqlText(boApprove.MajorFeatures) + "', MinorFeatures = '" + SqlText(boApprove.MinorFeatures) + "' ";
                    strSQL += "WHERE (RequestNumber = " + boApprove.RequestNumber + ")";

                    // On most paths a later write overwrites this result, so by itself it decides
                    // the return value only when no further statement runs.
                    blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);

                    //---check customer number found---
                    if (lngCustomerNumber != 0)
                    {
                        //---get license number-----
                        strSQL = "SELECT LicenseNumber ";
                        strSQL += "FROM MstrLicenseRegister ";
                        strSQL += "WHERE (CustomerNumber = " + lngCustomerNumber + ")";
                        // Looks up the register row of the customer already linked to this
                        // request.
                        lngLicenseNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                        //---found license register - update only---
                        if (lngLicenseNumber != 0)
                        {
                            //---update license entry---
                            strSQL = "UPDATE MstrLicenseRegister ";
                            strSQL += "SET TrialDays = " + boApprove.AppTrialDays + ", ServiceExecutive = '" + SqlText(boApprove.ExecutiveName) + "', ";
                            strSQL += "ProductPrice = " + boApprove.ProductPrice + ", ProductDiscount = " + boApprove.ProductDiscount + ", ";
                            strSQL += "ProductNetPrice = " + boApprove.ProductNetPrice + ", AdvanceAmount = " + boApprove.AdvanceAmount + ", ";
                            strSQL += "AnnualCharges = " + boApprove.AnnualCharges + ", LicenseRemarks = '" + SqlText(boApprove.AppTrialRemarks) + "' ";
                            strSQL += "WHERE (LicenseNumber = " + lngLicenseNumber + ")";

                            // Only trial days, executive, prices, charges and remarks change here;
                            // status and key values on an existing register row stay as they are.
                            blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);
                        }
                        //---register not found - customer data error---
                        else
                        {
                            // The error is recorded but the method carries on to the API step and
                            // can still return true from the request update, so callers should
                            // check objErr as well as the bool.
                            objErr.SetError((sbyte)eMsgType.Error, "DAApproveRegister : SaveApprovalDetails", "CustomerNumber exist in License Request but LicenseNumber NOT found in LicenseRegister");
                        }
                    }
                    //---customer not found - create new---
                    else
                    {
                        //---get next number----
                        strSQL = "SELECT (MAX(CustomerNumber) + 1) AS NextCustomer ";
                        strSQL += "FROM MstrCustomer ";
                        // The next customer number is one more than the highest in MstrCustomer,
                        // raised to 10501 when lower; for example a maximum of 500 gives 501,
                        // which becomes 10501.
                        lngCustomerNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                        //---starting number failsafe---
                        if (lngCustomerNumber < 10501)
                            lngCustomerNumber = 10501;

                        //---get next number----
                        strSQL = "SELECT (MAX(LicenseNumber) + 1) AS NextLicense ";
                        strSQL += "FROM MstrLicenseRegister ";
                        // Same rule for license numbers, computed from MstrLicenseRegister
                        // independently, so the new customer and license numbers need not be
                        // equal.
                        lngLicenseNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                        //---starting number failsafe---
                        if (lngLicenseNumber < 10501)
                            lngLicenseNumber = 10501;


                        //---create customer entry - insert---
                        strSQL = "INSERT INTO MstrCustomer (CustomerNumber, CustomerName, CustomerStatus, CustomerCode, CustomerRemarks, CustomerTitle, CustRegNumber, HouseName, CustomerPlace, CustomerPost, PostalCode, CustomerDistrict, StateNumber, PhoneNumber, GSTNumber, CustPANCard, CustomerEmail, CustomerWebSite, InstallationDate, ProductNumber, RequestNumber) ";
                        // Copies the customer's details from MstrCustomerRequest into MstrCustomer
                        // under the new number, renaming CustomerAddress to HouseName, CustPINCode
                        // to PostalCode, CustomerPhone to PhoneNumber and CustGSTNumber to
                        // GSTNumber on the way.
                        strSQL += "SELECT " + lngCustomerNumber + " AS CustomerNumber, MstrCustomerRequest.CustomerName, CustomerStatus, CustomerCode, CustomerRemarks, CustomerTitle, CustRegNumber, ";
                        // InstallationDate takes the ApproveDateTime written by the request update
                        // above, which is why that update has to run before this insert.
                        strSQL += "CustomerAddress AS HouseName, CustomerPlace, CustomerPost, CustPINCode AS PostalCode, CustomerDistrict, StateNumber, CustomerPhone AS PhoneNumber, CustGSTNumber AS GSTNumber, CustPANCard, CustomerEMail, CustomerWebSite, MstrLicenseRequest.ApproveDateTime, MstrLicenseRequest.ProductNumber, MstrLicenseRequest.RequestNumber ";
                        strSQL += "FROM MstrCustomerRequest INNER JOIN MstrLicenseRequest ON MstrCustomerRequest.RequestNumber = MstrLicenseRequest.RequestNumber ";
                        // Because of the inner join, no customer row is inserted unless both
                        // request tables hold this request number.
                        strSQL += "WHERE (MstrCustomerRequest.RequestNumber = " + boApprove.RequestNumber + ")";

                        blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);

                        //---create license entry - insert---
                        strSQL = "INSERT INTO MstrLicenseRegister (LicenseNumber, CustomerNumber, LicenseStatus, LicenseRemarks, LicenceDateTime, RenewalDate, TrialDays, ServiceExecutive, ProductPrice, ProductDiscount, ProductNetPrice, AdvanceAmount, AnnualCharges, PublicKeyValue, ProductKeyValue, LicenseKeyValue) ";
                        // The new register row starts with the Customer_Approved status, no
                        // licence or renewal date and empty key values;
                        // DAActivateRegister.SaveDetails later fills the keys and sets the status
                        // to 1.
                        strSQL += "VALUES (" + lngLicenseNumber + ", " + lngCustomerNumber + ", " + (int)eLicenseStatus.Customer_Approved + ", '" + SqlText(boApprove.AppTrialRemarks) + "', null, null,";
                        strSQL += "" + boApprove.AppTrialDays + ", '" + SqlText(boApprove.ExecutiveName) + "', " + boApprove.ProductPrice + ", " + boApprove.ProductDiscount + ", ";
                        strSQL += "" + boApprove.ProductNetPrice + ", " + boApprove.AdvanceAmount + ", " + boApprove.AnnualCharges + ", '', '', '')";

                        blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);


                        //---update request with customer code---
                        strSQL = "UPDATE MstrLicenseRequest ";
                        strSQL += "SET CustomerNumber = " + lngCustomerNumber + " ";
                        strSQL += "WHERE (RequestNumber = " + boApprove.RequestNumber + ")";

                        // Linking the request to the new customer number sends a later approval of
                        // the same request down the update branch, and lets SeekDetails join
                        // register and request on CustomerNumber.
                        blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);
                    }

                    //---API enable---
                    if (boApprove.MajorFeatures.Contains(((int)eAppFeatures.IntegratedWith3rdPartyAccounts).ToString()) == true)
                    {
                        //---add API master entry---
                        strSQL = "INSERT INTO MstrAPICustomer (CustomerNumber, CustomerCode, CustomerName, GSTNumber, CustomerRemarks) ";
                        // Reached for new and existing customers alike when the MajorFeatures text
                        // contains the IntegratedWith3rdPartyAccounts value as a substring; the
                        // API customer row is copied from MstrCustomer.
                        strSQL += "SELECT CustomerNumber, CustomerCode, CustomerName, GSTNumber, CustomerRemarks ";
                        strSQL += "FROM MstrCustomer ";
                        strSQL += "WHERE (CustomerNumber = " + lngCustomerNumber + ") ";
                        // The NOT EXISTS condition keeps repeated approvals from adding a second
                        // API customer row for the same number.
                        strSQL += "AND NOT EXISTS (SELECT CustomerNumber FROM MstrAPICustomer WHERE (CustomerNumber = " + lngCustomerNumber + "))";

                        blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);


                        //---get BSS customer code---
                        strSQL = "SELECT CustomerCode ";
                        strSQL += "FROM CustomerMaster ";
                        // Finds a CustomerMaster code whose GST number equals the one stored for
                        // this customer; that code is then matched against CustomerNumber in the
                        // transaction tables.
                        strSQL += "WHERE (GSTNumber = (SELECT GSTNumber FROM MstrCustomer WHERE (CustomerNumber = " + lngCustomerNumber + ")))";

                        lngAPINumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                        // When such a code exists, the balance, recharge and usage rows recorded
                        // under it are re-pointed to this customer's number, so earlier API
                        // history follows the customer.
                        if (lngAPINumber != 0)
                        {
                            //---update balance---
                            strSQL = "UPDATE TransAPIBalance ";
                            strSQL += "SET CustomerNumber = " + lngCustomerNumber + " ";
                            strSQL += "WHERE (CustomerNumber = " + lngAPINumber + ")";

                            blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);


                            //---update recharge history---
                            strSQL = "UPDATE TransAPIRecharge ";
                            strSQL += "SET CustomerNumber = " + lngCustomerNumber + " ";
                            strSQL += "WHERE (CustomerNumber = " + lngAPINumber + ")";

                            blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);



                            //---update usage history---
                            strSQL = "UPDATE TransAPIUsage ";
                            strSQL += "SET CustomerNumber = " + lngCustomerNumber + " ";
                            strSQL += "WHERE (CustomerNumber = " + lngAPINumber + ")";

                            blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);

                        }
                        else
                        {
                            //---add API balance = 0---
                            strSQL = "INSERT INTO TransAPIBalance (CustomerNumber, BalanceCount) ";
                            // With no matching code, a balance row with a count of 0 is added, and
                            // the NOT EXISTS guard stops a second approval from adding another.
                            strSQL += "SELECT " + lngCustomerNumber + ", 0 WHERE NOT EXISTS (SELECT CustomerNumber FROM TransAPIBalance WHERE (CustomerNumber = " + lngCustomerNumber + "))";

                            blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);
                        }
                    }
                }
                else
                {
                    objErr.SetError((sbyte)eMsgType.Error, "DAApproveRegister : SaveApprovalDetails", "Customer license request NOT found");
                }

                // Returns the last write's result; on the missing-license path this is the request
                // update's result even though an error was recorded.
                return blnResult;
            }
            catch (Exception ex)
            {
                // Any exception, including one partway through the sequence, records a Fatal
                // message and returns false; statements already run are not undone here.
                objErr.SetError((sbyte)eMsgType.Fatal, "DAApproveRegister : SaveApprovalDetails", ex.Message);
                return false;
            }
        }

        //---------[ SEARCH DETAILS ]----------
        public long SearchDetails(long lngCustNumber)
        {
            //---local variable declaration---
            string strSQL = "";

            long lngLicenseNumber = 0;

            //---return search results---
            try
            {
                strSQL = "SELECT LicenseNumber ";
                strSQL += "FROM MstrLicenseRegister ";
                strSQL += "WHERE (CustomerNumber = " + lngCustNumber + ")";


                // Callers read 0 as no register row for the customer, and 0 is also returned after
                // an exception, so objErr tells the two cases apart.
                lngLicenseNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                return lngLicenseNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DARegisterCustomer : SearchDetails", ex.Message);
                //---return zero---
                return 0;
            }
        }


        //---------[ FIND DETAILS ]----------
        public BOApproveRegister FindDetails(long lngLicenseNumber)
        {
            //---------[ NOTE ]----------
            //The Find function accepts the license number as the argument and
            //gets the data from the MstrLicenseRegister and the MstrLicenseRequest tables
            //and returns them in the BOApproveRegister object instance.
            //---------[ NOTE ]----------
            try
            {
                //---local variable declaration---
                BOApproveRegister boApprove = new BOApproveRegister();

                //---declare table---
                DataTable dtbFindResults = new DataTable();
                // Approval time from the request row; both DateApproved and the expiry date are
                // derived from it.
                DateTime dttApproved;


                //---get results---
                dtbFindResults = SeekDetails(lngLicenseNumber);

                //---check results---
                if (dtbFindResults.Rows.Count != 0)
                {
                    //---net object values from seek table---
                    boApprove.CustomerNumber = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["CustomerNumber"]);
                    // Only the first row is used; the join in SeekDetails yields one row per
                    // request sharing this customer number.
                    boApprove.LicenseNumber = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["LicenseNumber"]);
                    boApprove.RequestNumber = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["RequestNumber"]);

                    boApprove.LicenseStatus = BLCommon.UnboxByte(dtbFindResults.Rows[0]["LicenseStatus"]);

                    boApprove.AppTrialDays = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["TrialDays"]);
                    // UnboxString is given a length of 250, the same value used for every text
                    // field read in this file.
                    boApprove.ExecutiveName = BLCommon.UnboxString(dtbFindResults.Rows[0]["ServiceExecutive"], 250);

                    boApprove.MachineCount = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["MachineCount"]);
                    boApprove.LocationCount = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["LocationCount"]);

                    dttApproved = BLCommon.UnboxDateTime(dtbFindResults.Rows[0]["ApproveDateTime"]);

                    boApprove.DateApproved = dttApproved.ToString("dd/MMM/yyyy");
                    // Expiry is the approval date plus the trial days, so a 30 day trial ends 30
                    // days after approval, formatted like DateApproved without the time.
                    boApprove.AppExpiryDate = dttApproved.AddDays(boApprove.AppTrialDays).ToString("dd/MMM/yyyy");

                    boApprove.AppTrialRemarks = BLCommon.UnboxString(dtbFindResults.Rows[0]["LicenseRemarks"], 250);

                    // Price, discount, net price, advance and annual charges are all read through
                    // UnboxInteger.
                    boApprove.ProductPrice = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["ProductPrice"]);
                    boApprove.ProductDiscount = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["ProductDiscount"]);
                    boApprove.ProductNetPrice = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["ProductNetPrice"]);
                    boApprove.AdvanceAmount = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["AdvanceAmount"]);
                    boApprove.AnnualCharges = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["AnnualCharges"]);
                }

                // With no matching row the object comes back with default values rather than null;
                // null is returned only after an exception.
                return boApprove;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DAApproveRegister : FindDetails", ex.Message);
                //---return null---
                return null;
            }
        }

        //---------[ SEEK DETAILS ]----------
        public DataTable SeekDetails(long lngLicenseNumber)
        {
            //---local variable declaration---
            string strSQL = "";

            DataTable dtbMain = new DataTable();

            //---return structure---
            try
            {
                //---build seek query---
                strSQL = "SELECT MstrLicenseRegister.LicenseNumber, MstrLicenseRegister.CustomerNumber, MstrLicenseRegister.LicenseStatus, ";
                strSQL += "MstrLicenseRegister.LicenseRemarks, MstrLicenseRegister.LicenceDateTime, MstrLicenseRegister.RenewalDate, ";
                strSQL += "MstrLicenseRegister.TrialDays, MstrLicenseRegister.ServiceExecutive, MstrLicenseRegister.ProductPrice, ";
                strSQL += "MstrLicenseRegister.ProductDiscount, MstrLicenseRegister.ProductNetPrice, MstrLicenseRegister.AdvanceAmount, ";
                strSQL += "MstrLicenseRegister.AnnualCharges, ";
                strSQL += "MstrLicenseRequest.RequestNumber, MstrLicenseRequest.ApproveDateTime, MstrLicenseRequest.LocationCount, ";
                strSQL += "MstrLicenseRequest.MachineCount, MstrLicenseRequest.MajorFeatures, MstrLicenseRequest.MinorFeatures ";
                // Register and request rows are joined on CustomerNumber, so a register row shows
                // up only once its request carries that customer number.
                strSQL += "FROM MstrLicenseRegister INNER JOIN MstrLicenseRequest ON MstrLicenseRegister.CustomerNumber = MstrLicenseRequest.CustomerNumber ";
                strSQL += "WHERE (MstrLicenseRegister.LicenseNumber = " + lngLicenseNumber + ")";

                // The license number is the only filter, so every request sharing the customer
                // appears as its own row.
                dtbMain = BLVPSConnection.ExecuteDataQuery(strSQL);

                return dtbMain;
            }
            catch (Exception ex)
            {
                // On exception this returns null; FindDetails then fails when it reads Rows, and
                // its own catch records that failure.
                objErr.SetError((sbyte)eMsgType.Fatal, "DAApproveRegister : SeekDetails", ex.Message);
                //---return null---
                return null;
            }
        }

        //---------[ DELETE DETAILS ]----------
        public bool DeleteDetails(int intRequestNumber)
        {
            //---local variable declaration---
            string strSQL = "";
            bool blnResult = false;

            long lngCustomerNumber = 0;

            //---delete record - update---
            try
            {
                strSQL = "SELECT CustomerNumber ";
                strSQL += "FROM MstrLicenseRequest ";
                strSQL += "WHERE (RequestNumber = " + intRequestNumber + ")";
                // The customer number is read from the request before any delete, because the
                // customer, license and node rows are keyed by it.
                lngCustomerNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                //---delete customer detail---
                strSQL = "DELETE FROM MstrCustomer ";
                // The three deletes are joined with semicolons and sent as one batch in a single
                // call.
                strSQL += "WHERE (CustomerNumber = " + lngCustomerNumber + ");";

                //---delete license detail---
                strSQL += "DELETE FROM MstrLicenseRegister ";
                strSQL += "WHERE (CustomerNumber = " + lngCustomerNumber + ");";

                //---delete node table---
                strSQL += "DELETE FROM MstrLicenseNodes ";
                strSQL += "WHERE (CustomerNumber = " + lngCustomerNumber + ");";

                blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);

                // Request rows are removed only when the first batch reports success, so a failed
                // batch leaves the request in place and the call can be repeated.
                if (blnResult == true)
                {
                    //---delete request detail---
                    strSQL = "DELETE FROM MstrLicenseRequest ";
                    strSQL += "WHERE (RequestNumber = " + intRequestNumber + ");";

                    strSQL += "DELETE FROM MstrCustomerRequest ";
                    // Both request tables are cleared by the same request number in a second
                    // batch.
                    strSQL += "WHERE (RequestNumber = " + intRequestNumber + ");";

                    blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);

                }
                return blnResult;
            }
            catch (Exception ex)
            {
                // Any exception records a Fatal message and returns false; a failure in the second
                // batch leaves the first batch's deletes in place.
                objErr.SetError((sbyte)eMsgType.Fatal, "DAApproveRegister : DeleteDetails", ex.Message);
                //---return result---
                return false;
            }
        }
    }
    //---------[ END DATA ACCESS LAYER BUSINESS OBJECT (DAL) ]----------
    #endregion

    #region DAActivateRegister
    //---------[ DATA ACCESS LAYER BUSINESS OBJECT (DAL) ]----------

    public class DAActivateRegister
    {
        /// <summary>
        /// Error holder for this class, used the same way as in DAApproveRegister: Error for
        /// rejected input, Fatal with the exception text otherwise.
        /// </summary>
        public BOError objErr = new BOError();

        //---------[ SQL TEXT VALUE ]----------
        private static string SqlText(string strValue)
        {
            //---escape quotes for literal use---
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        //---------[ SAVE NEW DETAILS ]----------
        public bool SaveDetails(BOActivateRegister boActivate)
        {
            //---local variable declaration---
            string strSQL = "";
            bool blnResult = false;

            //---add record - update---
            try
            {
                // Both license and customer numbers must be non-zero, though the update itself
                // filters only on LicenseNumber.
                if (boActivate.LicenseNumber != 0 && boActivate.CustomerNumber != 0)
                {
                    //---update license---
                    strSQL = "UPDATE MstrLicenseRegister ";
                    // Activation sets status 1 and stamps LicenceDateTime with the current time in
                    // the same text format used for approvals.
                    strSQL += "SET LicenseStatus = 1, LicenceDateTime = '" + DateTime.Now.ToString("dd/MMM/yyyy hh:mm tt") + "', ";
                    // Key values go through SqlText, so a null key is stored as an empty string.
                    strSQL += "PublicKeyValue = '" + SqlText(boActivate.PublicKeyValue) + "', ProductKeyValue = '" + SqlText(boActivate.ProductKeyValue) + "', ";
                    strSQL += "LicenseKeyValue = '" + SqlText(boActivate.LicenseKeyValue) + "' ";
                    strSQL += "WHERE (LicenseNumber = " + boActivate.LicenseNumber + ")";

                    blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);

                }
                else
                {
                    objErr.SetError((sbyte)eMsgType.Error, "DAActivateRegister : SaveDetails", "License register entry NOT found");
                }

                // False here means either a rejected input, with an Error in objErr, or the result
                // reported by ExecuteNonQuery.
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DAActivateRegister : SaveDetails", ex.Message);
                return false;
            }
        }

        //---------[ SEARCH DETAILS ]----------
        public long SearchDetails(long lngCustNumber)
        {
            //---local variable declaration---
            string strSQL = "";

            long lngLicenseNumber = 0;

            //---return search results---
            try
            {
                strSQL = "SELECT LicenseNumber ";
                strSQL += "FROM MstrLicenseRegister ";
                strSQL += "WHERE (CustomerNumber = " + lngCustNumber + ")";


                // Same lookup as DAApproveRegister.SearchDetails; 0 is treated as no register row
                // for the customer.
                lngLicenseNumber = BLVPSConnection.ExecuteNonScalarQuery(strSQL);

                return lngLicenseNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DAActivateRegister : SearchDetails", ex.Message);
                // Zero is returned after an exception as well, so objErr distinguishes failure
                // from no match.
                return 0;
            }
        }


        //---------[ FIND DETAILS ]----------
        public BOActivateRegister FindDetails(long lngLicenseNumber)
        {
            //---------[ NOTE ]----------
            //The Find function accepts the license number as the argument and
            //gets the data from the MstrLicenseRegister table and returns them
            //in the BOActivateRegister object instance.
            //---------[ NOTE ]----------

            //---local variable declaration---
            DataTable dtbFindResults = new DataTable();

            //---try to get details---
            try
            {
                // Created inside the try so an exception yields null rather than a partly filled
                // object; with no matching row the defaults are returned.
                BOActivateRegister boActivate = new BOActivateRegister();


                //---get results---
                dtbFindResults = SeekDetails(lngLicenseNumber);

                //---check results---
                if (dtbFindResults.Rows.Count != 0)
                {
                    //---net object values from seek table---
                    boActivate.CustomerNumber = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["CustomerNumber"]);
                    boActivate.LicenseNumber = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["LicenseNumber"]);
                    boActivate.LicenseNumber = BLCommon.UnboxInteger(dtbFindResults.Rows[0]["LicenseNumber"]);

                    // Status is read as a byte, matching the values 0 and 1 that this class
                    // writes.
                    boActivate.LicenseStatus = BLCommon.UnboxByte(dtbFindResults.Rows[0]["LicenseStatus"]);

                    // Each key value is read through UnboxString with the same length of 250 used
                    // elsewhere in this file.
                    boActivate.PublicKeyValue = BLCommon.UnboxString(dtbFindResults.Rows[0]["PublicKeyValue"], 250);
                    boActivate.ProductKeyValue = BLCommon.UnboxString(dtbFindResults.Rows[0]["ProductKeyValue"], 250);
                    boActivate.LicenseKeyValue = BLCommon.UnboxString(dtbFindResults.Rows[0]["LicenseKeyValue"], 250);
                }

                return boActivate;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DAActivateRegister : FindDetails", ex.Message);
                return null;
            }
        }

        //---------[ SEEK DETAILS ]----------
        public DataTable SeekDetails(long lngLicenseNumber)
        {
            //---local variable declaration---
            string strSQL = "";

            DataTable dtbMain = new DataTable();

            //---return structure---
            try
            {
                // Reads the register row alone, with no request join, so a row is found as soon as
                // the register entry exists.
                strSQL = "SELECT LicenseNumber, LicenseStatus, CustomerNumber, ";
                strSQL += "PublicKeyValue, ProductKeyValue, LicenseKeyValue ";
                strSQL += "FROM MstrLicenseRegister ";
                strSQL += "WHERE (LicenseNumber = " + lngLicenseNumber + ")";

                dtbMain = BLVPSConnection.ExecuteDataQuery(strSQL);

                return dtbMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DAActivateRegister : SeekDetails", ex.Message);
                // Null on exception; FindDetails then fails on Rows and its catch reports it.
                return null;
            }
        }

        //---------[ REMOVE DETAILS ]----------
        public bool RemoveDetails(int intLicenseNumber)
        {
            //---local variable declaration---
            string strSQL = "";
            bool blnResult = false;

            //---remove details---
            try
            {
                // Zero license numbers are rejected with an Error and nothing is changed.
                if (intLicenseNumber != 0)
                {
                    //---update license---
                    strSQL = "UPDATE MstrLicenseRegister ";
                    // Clears what activation wrote: status back to 0, no licence date and empty
                    // key values, leaving prices, trial days and remarks untouched.
                    strSQL += "SET LicenseStatus = 0, LicenceDateTime = null, ";
                    strSQL += "PublicKeyValue = '', ProductKeyValue = '', LicenseKeyValue = '' ";
                    strSQL += "WHERE (LicenseNumber = " + intLicenseNumber + ")";

                    blnResult = BLVPSConnection.ExecuteNonQuery(strSQL);
                }
                else
                {
                    objErr.SetError((sbyte)eMsgType.Error, "DAActivateRegister : RemoveDetails", "License register entry NOT found");
                }

                // True only when the update ran and ExecuteNonQuery reported success.
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)eMsgType.Fatal, "DAActivateRegister : RemoveDetails", ex.Message);
                return false;
            }
        }
    }
    #endregion
}
