/*
 * Stores and checks software licence data in the ConfigSoftwareLicense and ConfigSoftwareNodes
 * tables of the local database, and in the MstrLicenseRequest, MstrLicenseRegister and
 * MstrLicenseNodes tables reached through BLVPSConnection. Every query is built by string
 * concatenation, with text values passed through SqlText, and run through static helpers that each
 * execute one statement or batch. Node licensing follows a set order: SaveNodeRequest registers a
 * machine, ActivateNodeRequest validates the licence and writes the node's key locally and
 * remotely, and RemoveNodeRequest undoes both. A node is keyed in licence rows by its node number
 * plus 200. Failures are not thrown to callers; they are recorded in objErr and reported as false
 * or null.
 */
using System;
using System.Data;

namespace GeneralTools.DAL
{
    /// <summary>
    /// Groups licence settings in ConfigSoftwareLicense by OptionType, and names each setting
    /// within a group by OptionNumber, taken from BOGeneral.VariantKey.
    /// </summary>
    public class DAConfigSoftwareLicense
    {
        /// <summary>
        /// Shared error holder that callers read after a false or null result. Most failures write
        /// into it with SetError, but ActivateNodeRequest and RemoveNodeRequest replace it with the
        /// data access layer's own error object.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        #region SaveNodeRequest

        /// <summary>
        /// Works on option group 1 of ConfigSoftwareLicense, removing every row of that group
        /// first. Any exception is recorded in objErr with code -1 and reported as false.
        /// </summary>
        public bool SaveDetails(GeneralTools.BOL.BOConfigLicense boLicense)
        {
            string strSQL = "";
            int intTypeNumber = 0;

            try
            {
                // Group 1 is the OptionType that SeekDetails(1) reads back.
                intTypeNumber = 1;
                //
                // Delete existing records
                //
                strSQL = "DELETE FROM ConfigSoftwareLicense ";
                strSQL += "WHERE (OptionType = " + intTypeNumber + ")";
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                //
                // Insert new records
                //
                strSQL = "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";                
                //
                return false;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SaveCustomerLicenseApproval", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces option group 6 with four rows, the licence security value and the public,
        /// product and licence keys, then stamps the licence number on company 1. The company
        /// update runs only when the insert batch reports success, so a failed insert leaves
        /// ConfigCompany unchanged.
        /// </summary>
        public bool SaveActivation(GeneralTools.BOL.BOActivateRegister boActivate)
        {
            string strSQL = "";
            int intTypeNumber = 0;
            bool blnSaved = false;

            try
            {
                // Group 6 holds the activation rows; SeekDetails(6) returns them.
                intTypeNumber = 6;
                //
                // Delete existing records
                //
                strSQL = "DELETE FROM ConfigSoftwareLicense ";
                strSQL += "WHERE (OptionType = " + intTypeNumber + ")";
                // The old group 6 rows are deleted before the new ones are inserted, so repeated
                // activations do not leave duplicates.
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                //
                // Insert new records
                //
                strSQL += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                // Each VALUES clause casts the VariantKey member to int for OptionNumber and
                // quotes only the text value. For example, a product key containing O'K is stored
                // through the literal 'O''K'.
                strSQL += "VALUES (" + (int)BOL.BOGeneral.VariantKey.LicenseOption1 + ",'"
                    + SqlText(boActivate.LicenseSecurity()) + "'," + intTypeNumber + "); ";
                //
                strSQL += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strSQL += "VALUES (" + (int)BOL.BOGeneral.VariantKey.PublicKeyValue + ",'"
                    + SqlText(boActivate.PublicKeyValue) + "'," + intTypeNumber + "); ";
                //
                strSQL += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strSQL += "VALUES (" + (int)BOL.BOGeneral.VariantKey.ProductKeyValue + ",'"
                    + SqlText(boActivate.ProductKeyValue) + "'," + intTypeNumber + "); ";
                //
                strSQL += "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType) ";
                strSQL += "VALUES (" + (int)BOL.BOGeneral.VariantKey.LicenseKeyValue + ",'"
                    + SqlText(boActivate.LicenseKeyValue) + "'," + intTypeNumber + "); ";
                //
                blnSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                //
                strSQL = "UPDATE ConfigCompany ";
                // LicenseNumber is concatenated without quotes, so it must format as a SQL number.
                strSQL += "SET LicenseNumber = " + boActivate.LicenseNumber + " ";
                strSQL += "WHERE (CompanyNumber = 1)";
                //
                if (blnSaved)
                {
                    // Overwrites blnSaved, so the method reports success only when both the
                    // inserts and the company update succeed.
                    blnSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                }
                //
                // Return value(s)
                //
                return blnSaved;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SaveCustomerLicenseApproval", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the OptionNumber and OptionValue pairs of one option group, where lngKeyNumber
        /// is matched against OptionType. A group with no rows gives an empty table, while an
        /// exception gives null, so callers must check for both.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable tblRecords = new DataTable();

            try
            {
                strSQL = "SELECT OptionNumber, OptionValue ";
                strSQL += "FROM ConfigSoftwareLicense ";
                strSQL += "WHERE (OptionType = " + lngKeyNumber + ")";
                tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                //
                // Return value(s)
                //
                return tblRecords;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SeekDetails", err.Message);
                // Null here, unlike the empty table above, signals that the query failed.
                return null;
            }
        }
        #endregion

        #region RequestNodeLicense

        /// <summary>
        /// Finds the key stored for the machine this process runs on. The machine name is looked up
        /// in ConfigSoftwareNodes, and that row's OptionType becomes the OptionNumber searched in
        /// ConfigSoftwareLicense, limited to rows whose OptionType is PublicNodeKey. Returns an
        /// empty string when no row matches and null when an exception occurs.
        /// </summary>
        public string SearchPublicNodeKey()
        {
            string strSQL = "";
            int intNodeType = 0;
            string strMachineName = "";
            string strPrivateKey = "";
            DataTable tblRecords = new DataTable();

            try
            {
                intNodeType = (int)BOL.BOGeneral.VariantKey.PublicNodeKey;
                strMachineName = BasicTools.BOL.BOGlobal.MachineName;
                //
                strSQL = "SELECT OptionValue ";
                strSQL += "FROM ConfigSoftwareLicense ";
                // The subquery must yield at most one OptionType. If two node rows share a name,
                // SQL Server raises an error, which lands in the catch below.
                strSQL += "WHERE (OptionNumber = (";
                strSQL += "SELECT OptionType ";
                strSQL += "FROM ConfigSoftwareNodes ";
                strSQL += "WHERE (OptionName = '" + SqlText(strMachineName) + "')";
                strSQL += ")) AND (OptionType = " + intNodeType + ")";
                tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                //
                if (tblRecords.Rows.Count > 0)
                {
                    // Only the first matching row is used.
                    strPrivateKey = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionValue"], 250);
                }
                //
                // Return value(s)
                //
                return strPrivateKey;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SeekDetails", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether this client runs on the database server itself. The server's own machine
        /// name and the host name the client sent are compared, with case ignored.
        /// </summary>
        public Boolean IsDataServer()
        {
            string strSQL = "";
            Boolean blnBoolean = false;
            DataTable tblSQLConfig = new DataTable();

            try
            {
                // SERVERPROPERTY('MachineName') is the server's computer name, and HOST_NAME() is
                // the workstation name the connection supplied. Both come back in one row.
                strSQL = "SELECT SERVERPROPERTY('MachineName') AS DataServer, HOST_NAME() AS HostComputer";
                tblSQLConfig = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                //
                if (tblSQLConfig.Rows.Count > 0)
                {
                    // ToUpper on both sides makes "Server1" and "SERVER1" compare equal.
                    blnBoolean = BasicTools.BLL.BLCommon.UnboxString(tblSQLConfig.Rows[0]["DataServer"], 250).ToUpper()
                        == BasicTools.BLL.BLCommon.UnboxString(tblSQLConfig.Rows[0]["HostComputer"], 250).ToUpper();
                }
                else
                {
                    this.objErr.SetError(-1, "DALicenseServer : IsDataServer", "Server machine details not found");
                    blnBoolean = false;
                }
                //
                // Return value(s)
                //
                return blnBoolean;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "BLConfigSoftwareLicense : IsDataServer", err.Message);   
                return false;
            }
        }

        /// <summary>
        /// Registers a node licence request for boNode.NodeName only if no ConfigSoftwareNodes row
        /// has that name yet. A new row gets the next key number, the node value as Unicode text,
        /// OptionType set to the key plus 200 and the current user name as remarks. A repeat
        /// request saves nothing, sets a warning and returns false.
        /// </summary>
        public bool SaveNodeRequest(GeneralTools.BOL.BONodeRequest boNode)
        {
            string strSQL = "";
            bool blnSaved = false;
            Int64 lngNodeNumber = 0;

            try
            {
                strSQL = "SELECT OptionNumber ";
                strSQL += "FROM ConfigSoftwareNodes ";
                strSQL += "WHERE (OptionName = '" + SqlText(boNode.NodeName) + "')";
                // A result of zero is treated as "no request for this name yet".
                lngNodeNumber = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQL);
                //
                if (lngNodeNumber == 0)
                {
                    //
                    // Create New Record
                    //
                    lngNodeNumber = DataAccess.BLL.BLDataAccess.NextKeyNumber("ConfigSoftwareNodes", "OptionNumber");
                    //
                    strSQL = "INSERT INTO ConfigSoftwareNodes(OptionNumber, OptionName, OptionValue, OptionType, OptionRemarks)";
                    // The +200 offset ties this node to its licence rows. Node 3, for example,
                    // gets OptionType 203, which ActivateNodeRequest and RemoveNodeRequest later
                    // use as OptionNumber 203 and NodeSerialNumber 203.
                    strSQL += "VALUES (" + lngNodeNumber + ", '" + SqlText(boNode.NodeName) + "', N'" + SqlText(boNode.NodeValue) + "', " + (lngNodeNumber + 200) + ", '" + SqlText(BasicTools.BOL.BOGlobal.UserName) + "')";

                    blnSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                }
                else
                {
                    // The request is refused as a warning rather than an error, and blnSaved stays
                    // false.
                    this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "SaveNodeRequest", "Node license already requested.\nPlease ask your administrator to approve the request");                    
                }
                //
                // Return value(s)
                //
                return blnSaved;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SaveNodeRequest", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists every requested node with its number and name, aliased to NumberColumn and
        /// NameColumn for display, sorted by name. Returns null on failure.
        /// </summary>
        public DataTable SearchNodeRequest()
        {
            string strSQL = "";
            DataTable tblRecords = new DataTable();

            try
            {
                strSQL = "SELECT OptionNumber AS NumberColumn, OptionName AS NameColumn ";
                strSQL += "FROM ConfigSoftwareNodes ";
                strSQL += "ORDER BY OptionName";
                //
                tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                //
                // Return value(s)
                //
                return tblRecords;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SearchNodeRequest", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads one node request by boNode.NodeNumber and fills the same object with the stored
        /// number, name, value, type and remarks. Returns false when no row matches, leaving the
        /// object untouched, and also false on an exception.
        /// </summary>
        public bool FindNodeRequest(GeneralTools.BOL.BONodeRequest boNode)
        {
            string strSQL = "";
            bool blnExist = false;
            DataTable tblRecords = new DataTable();

            try
            {
                //
                strSQL = "SELECT OptionNumber, OptionName, OptionValue, OptionType, OptionRemarks ";
                strSQL += "FROM ConfigSoftwareNodes ";
                // NodeNumber is concatenated unquoted, so it must be numeric.
                strSQL += "WHERE (OptionNumber = " + boNode.NodeNumber + ")";
                //
                tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                //
                if (tblRecords.Rows.Count > 0)
                {
                    // Only the first row is copied; OptionNumber is expected to identify a single
                    // node.
                    blnExist = true;
                    //
                    boNode.NodeNumber = BasicTools.BLL.BLCommon.UnboxInteger(tblRecords.Rows[0]["OptionNumber"]);
                    boNode.NodeName = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionName"], 250);
                    boNode.NodeValue = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionValue"], 250);
                    boNode.TypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(tblRecords.Rows[0]["OptionType"]);
                    boNode.NodeRemarks = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionRemarks"], 250);
                }
                //
                // Return value(s)
                //
                return blnExist;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : SaveNodeRequest", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Activates a requested node in three stages. First it decrypts the licence number,
        /// customer number and approved machine count from ConfigSoftwareLicense, and reads the
        /// requested machine count for that customer from the remote MstrLicenseRequest. Next it
        /// requires that the licence and customer numbers match the global values, that the two
        /// machine counts agree, and that the registered product key decrypts. Last, while free
        /// slots remain, it replaces the node's remote MstrLicenseNodes row and its local key row.
        /// The result is that of the last statement executed.
        /// </summary>
        public bool ActivateNodeRequest(GeneralTools.BOL.BONodeRequest boNode)
        {
            string strSQL = "";
            string strValue = "";
            int intLicenseNumber = 0;
            int intCustomerNumber = 0;
            int intMachineCount = 0;
            Int64 lngMachineCount = 0;
            int intNodeCount = 0;
            int intNodeType = 0;
            string strStakeholderKey = "";
            bool blnDecrypted = false;
            DataTable tblRecords = new DataTable();

            try
            {
                //
                // Check License
                //
                strSQL = "SELECT OptionValue ";
                strSQL += "FROM ConfigSoftwareLicense ";
                // These lookups filter on OptionNumber only, with no OptionType, and take the
                // first row that matches.
                strSQL += "WHERE (OptionNumber = " + (int)BOL.BOGeneral.VariantKey.LicenseSecurity + ")";
                tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                //
                if (tblRecords.Rows.Count > 0)
                {
                    strValue = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionValue"], 250);
                    strValue = GeneralTools.BLL.BLCryptoSecurity.DecryptString(strValue);
                    // The stored value is encrypted. It is decrypted and then converted to an
                    // integer, and zero is treated as missing.
                    intLicenseNumber = BasicTools.BLL.BLCommon.UnboxInteger(strValue);
                    //
                    if (intLicenseNumber != 0)
                    {
                        //
                        // Check Customer
                        //
                        strSQL = "SELECT OptionValue ";
                        strSQL += "FROM ConfigSoftwareLicense ";
                        // The customer number is read only after a non-zero licence number. If it
                        // is missing, it stays 0, and the customer check below then compares 0
                        // with the global customer number.
                        strSQL += "WHERE (OptionNumber = " + (int)BOL.BOGeneral.VariantKey.LicenseOption0 + ")";
                        tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                        //
                        if (tblRecords.Rows.Count > 0)
                        {
                            strValue = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionValue"], 250);
                            strValue = GeneralTools.BLL.BLCryptoSecurity.DecryptString(strValue);
                            intCustomerNumber = BasicTools.BLL.BLCommon.UnboxInteger(strValue);
                        }
                        //
                        if (intCustomerNumber != 0)
                        {
                            //
                            // Check Node Count
                            //
                            strSQL = "SELECT OptionValue ";
                            strSQL += "FROM ConfigSoftwareLicense ";
                            // The approved machine count comes from the LicenseOption2 row.
                            strSQL += "WHERE (OptionNumber = " + (int)BOL.BOGeneral.VariantKey.LicenseOption2 + ")";
                            tblRecords = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                            //
                            if (tblRecords.Rows.Count > 0)
                            {
                                strValue = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["OptionValue"], 250);
                                strValue = GeneralTools.BLL.BLCryptoSecurity.DecryptString(strValue);
                                intMachineCount = BasicTools.BLL.BLCommon.UnboxInteger(strValue);
                            }
                            //
                            if (intMachineCount != 0)
                            {
                                strSQL = "SELECT MachineCount ";
                                strSQL += "FROM MstrLicenseRequest ";
                                strSQL += "WHERE (CustomerNumber = " + intCustomerNumber + ")";
                                // The requested count is read from the remote database through
                                // BLVPSConnection, not from the local connection.
                                lngMachineCount = DataAccess.BLL.BLVPSConnection.ExecuteNonScalarQuery(strSQL);
                            }
                            else
                            {
                                this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Approved Node Count is zero");                                
                            }
                        }
                        else
                        {
                            this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Customer Number not found");
                        }
                    }
                    else
                    {
                        this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "License Number not found");
                    }
                }
                else
                {
                    this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "License details not found");
                }                
                //
                if (intLicenseNumber == BasicTools.BOL.BOGlobal.LicenseNumber)
                {
                    // Warnings from the first stage do not return. Values left at zero flow into
                    // these checks, and the check that fails decides the result.
                    if (intCustomerNumber == BasicTools.BOL.BOGlobal.CustomerNumber)
                    {
                        // If the approved count is 0, the remote count is never read and stays 0,
                        // so this test passes. The slot check below (0 > node count) then fails
                        // with "Allowed Node Count already activated".
                        if (intMachineCount == lngMachineCount)
                        {
                            blnDecrypted = false;
                            //
                            strSQL = "SELECT ProductKeyValue ";
                            strSQL += "FROM MstrLicenseRegister ";
                            strSQL += "WHERE (LicenseNumber = " + intLicenseNumber + ") AND (CustomerNumber = " + intCustomerNumber + ")";
                            // The product key is taken from the remote licence register for this
                            // licence and customer pair. Without a row, activation stops.
                            tblRecords = DataAccess.BLL.BLVPSConnection.ExecuteDataQuery(strSQL);
                            //
                            if (tblRecords.Rows.Count > 0)
                            {
                                strStakeholderKey = BasicTools.BLL.BLCommon.UnboxString(tblRecords.Rows[0]["ProductKeyValue"], 250);
                                // The decryption object is built with KeyProduct set and used
                                // once. Its result decides whether the key is valid.
                                blnDecrypted = new GeneralTools.BLL.BLPermitDecryption()
                                    {
                                        KeyProduct = strStakeholderKey
                                    }.DecryptActivationKeys();                                
                            }
                            else
                            {
                                this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Active License NOT found in register");
                                return false;
                            }
                            //
                            if (blnDecrypted)
                            {
                                //
                                strSQL = "SELECT COUNT(OptionNumber) AS NodeCounts ";
                                strSQL += "FROM ConfigSoftwareNodes ";
                                // Counts all rows in ConfigSoftwareNodes, not only activated ones.
                                // With 5 approved machines and 3 rows, 5 > 3 allows activation;
                                // once there are 5 rows, further activations are refused.
                                intNodeCount = (int)DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQL);
                                //
                                if (intMachineCount > intNodeCount)
                                {
                                    // The node serial is the node number plus 200, matching the
                                    // OptionType that SaveNodeRequest gave the node.
                                    intNodeType = BasicTools.BLL.BLCommon.UnboxInteger(boNode.NodeNumber + 200);
                                    //
                                    strSQL = "DELETE FROM ConfigSoftwareLicense ";
                                    // The delete results on this line and the next delete are
                                    // overwritten. Only the remote insert result decides whether
                                    // the local key is written.
                                    strSQL += "WHERE (OptionNumber = " + intNodeType + ") AND (OptionType = " + (int)BOL.BOGeneral.VariantKey.PrivateNodeKey + ")";
                                    blnDecrypted = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                                    //
                                    strSQL = "DELETE FROM MstrLicenseNodes ";
                                    // The existing remote row for this licence and node serial is
                                    // removed before inserting, so reactivating a node replaces
                                    // its entry instead of adding a second.
                                    strSQL += "WHERE (LicenseNumber = " + intLicenseNumber + ") AND (NodeSerialNumber = " + intNodeType + ")";
                                    blnDecrypted = DataAccess.BLL.BLVPSConnection.ExecuteNonQuery(strSQL);
                                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                                    //
                                    strSQL = "INSERT INTO MstrLicenseNodes (LicenseNumber, NodeSerialNumber, CustomerNumber, ProcessorSerial, ProductKeyValue)";
                                    // Records the node value as ProcessorSerial, together with the
                                    // product key, against this licence and customer.
                                    strSQL += "VALUES (" + intLicenseNumber + ", " + intNodeType + ", " + intCustomerNumber + ", '" + SqlText(boNode.NodeValue) + "', '" + SqlText(boNode.ProductKey) + "')";
                                    blnDecrypted = DataAccess.BLL.BLVPSConnection.ExecuteNonQuery(strSQL);
                                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                                    //
                                    if (blnDecrypted)
                                    {
                                        //
                                        // Insert Key Value
                                        //
                                        strSQL = "INSERT INTO ConfigSoftwareLicense (OptionNumber, OptionValue, OptionType)";
                                        // Stores the node's product key locally as a
                                        // PrivateNodeKey row whose OptionNumber is the node
                                        // serial. RemoveNodeRequest deletes the same row.
                                        strSQL += "VALUES (" + intNodeType + ", N'" + SqlText(boNode.ProductKey) + "', " + (int)BOL.BOGeneral.VariantKey.PrivateNodeKey + ")";
                                        blnDecrypted = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                                    }
                                }
                                else
                                {
                                    this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Allowed Node Count already activated");                                    
                                    return false;
                                }
                            }
                            else
                            {
                                this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Invalid License Key");                                
                                return false;
                            }
                        }
                        else
                        {
                            this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Node Count Mismatch");
                            return false;
                        }
                    }
                    else
                    {
                        this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "Customer Number Mismatch");
                        return false;
                    }
                }
                else
                {
                    this.objErr.SetError((int)BasicTools.BOL.BOGlobal.ErrorType.Warning, "DAConfigSoftwareLicense : ActivateNodeRequest", "License Number Mismatch");
                    return false;
                }                
                //
                // Return value(s)
                //
                return blnDecrypted;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "DAConfigSoftwareLicense : ActivateNodeRequest", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes a node licence, starting on the remote side. The MstrLicenseNodes row for the
        /// global licence number is removed first. Only if that succeeds are the local
        /// ConfigSoftwareNodes row and its PrivateNodeKey row removed. The result is that of the
        /// last delete run.
        /// </summary>
        public bool RemoveNodeRequest(int intNodeNumber)
        {
            string strSQL = "";
            bool blnRemoved = false;
            Int64 lngLicenseNumber = 0;
            int intNodeSerial = 0;

            try
            {
                //
                intNodeSerial = intNodeNumber + 200;
                // The serial uses the same +200 offset as activation, so node 3 clears
                // NodeSerialNumber 203 and key OptionNumber 203.
                lngLicenseNumber = BasicTools.BOL.BOGlobal.LicenseNumber;
                //
                // Delete Licensed Nodes
                //
                strSQL = "DELETE FROM MstrLicenseNodes ";
                strSQL += "WHERE (LicenseNumber = " + lngLicenseNumber + ") AND (NodeSerialNumber = " + intNodeSerial + ")";
                // A failed remote delete leaves the local rows in place and returns false.
                blnRemoved = DataAccess.BLL.BLVPSConnection.ExecuteNonQuery(strSQL);
                objErr = DataAccess.BLL.BLVPSConnection.objErr;
                //
                if (blnRemoved)
                {
                    //
                    // Delete Configured Nodes
                    //
                    strSQL = "DELETE FROM ConfigSoftwareNodes ";
                    // The node number is written as a quoted literal, which SQL Server converts
                    // when it compares it with the numeric column.
                    strSQL += "WHERE (OptionNumber = '" + intNodeNumber + "')";
                    blnRemoved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                    //
                    // Delete Configured Nodes Key
                    //
                    strSQL = "DELETE FROM ConfigSoftwareLicense ";
                    // Only the PrivateNodeKey row for this serial is removed; other rows with the
                    // same OptionNumber keep their data.
                    strSQL += "WHERE (OptionNumber = " + intNodeSerial + ") AND (OptionType = " + (int)BOL.BOGeneral.VariantKey.PrivateNodeKey + ")";
                    blnRemoved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                }
                //
                // Return value(s)
                //
                return blnRemoved;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1, "BLConfigSoftwareLicense : RemoveNodeRequest", err.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Convert.ToString turns a null argument into an empty string, so a missing value is
        /// stored as ''. Each single quote is doubled, so a name like O'Brien becomes O''Brien
        /// inside the quoted literal.
        /// </summary>
        private static string SqlText(object value)
        {
            //
            // Escape quotes for use inside a SQL string literal
            //
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
