/*
 * Reads and writes ledger master records in MstrLedger and the related MstrLedgerDetails,
 * TransLedgerOpening and MstrLedgerGroup tables. It builds SQL text and runs it through the
 * BLDataAccess helpers, while ObtainDetails and MasterDataSynchronize also read from
 * BLCentreServer. A save goes SaveDetails → SaveValidation (code, then name duplication checks) →
 * EditDetails or InsertDetails, chosen by EditMode. Single-ledger lookups share MakeDataQuery for
 * the SELECT and ConvertDataTable for mapping the first row into a BOMstrLedger, and most list
 * methods return DataTables with columns aliased NumberColumn, NameColumn and CodeColumn. Most
 * methods catch exceptions, record them in the inherited objErr and return false, null, 0 or an
 * empty value; many data calls then copy the data layer's objErr over it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BasicTools.BLL;
using System.Linq;

namespace Accounts.DAL
{
    /// <summary>
    /// Inherits objErr and NextKeyNumber from DAMasterBasic. Every quoted text value in the SQL
    /// built here passes through EscapeSql, while numeric values are appended directly as their
    /// ToString form.
    /// </summary>
    public class DAMstrLedger : MasterTools.DAL.DAMasterBasic
    {
        //**********************Save Details****************
        public bool SaveDetails(Accounts.BOL.BOMstrLedger boMain)
        {
            // Stays false when SaveValidation rejects the record, so the caller receives false and
            // reads the reason from objErr, which the duplication checks fill with error number 1
            // and a message.
            bool isSaved = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    // ConvertDataTable sets EditMode to true for a ledger loaded from the
                    // database, and ObtainDetails sets it to false, so imported ledgers go to
                    // InsertDetails.
                    if (boMain.EditMode)
                    {
                        isSaved = EditDetails(boMain);
                    }
                    else
                    {
                        isSaved = InsertDetails(boMain);
                    }
                }
                return isSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Inserts a new MstrLedger row after choosing its number and code. Those choices are
        /// written back into boMain, so after the call Number and Code hold the values sent to the
        /// database.
        /// </summary>
        public bool InsertDetails(Accounts.BOL.BOMstrLedger boMain)
        {
            bool isSaved;
            string strSQLQuery;
            try
            {
                // KeyValue is the number the caller asks for; ObtainDetails copies the central
                // server's number into it so an imported ledger keeps that number. A KeyValue of 0
                // asks NextKeyNumber in the base class for the number instead.
                boMain.Number = boMain.KeyValue;

                if (boMain.KeyValue == 0)
                {
                    boMain.Number = NextKeyNumber(boMain);
                }
                // Numbers up to 10000 are never written by this method. A requested 500, or a
                // generated 9, becomes 10001, while 12000 is kept as it is.
                if (boMain.Number <= 10000)
                {
                    boMain.Number = 10001;
                }
                // Remarks is defaulted so its literal is never built from null. Name has no such
                // default; a null Name passes through EscapeSql as null and string concatenation
                // turns it into an empty literal, N''.
                if (boMain.Remarks == null)
                {
                    boMain.Remarks = "";
                }
                // A blank code falls back to the ledger number, so ledger 10001 saved with no code
                // is stored with code '10001'.
                if (string.IsNullOrEmpty(boMain.Code))
                {
                    boMain.Code = boMain.Number.ToString();
                }
                // LedgerName is written with an N'' literal so it is sent as Unicode text, while
                // code and remarks use plain literals. Status and LedgerGroupNumber are appended
                // as bare numbers, with no quotes.
                strSQLQuery = "INSERT INTO MstrLedger(LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks)";
                strSQLQuery += "VALUES (" + boMain.Number + ", '" + EscapeSql(boMain.Code);
                strSQLQuery += "', N'" + EscapeSql(boMain.Name) + "', " + boMain.Status + ", " + boMain.LedgerGroupNumber;
                strSQLQuery += ", '" + EscapeSql(boMain.Remarks) + "')";

                // The boolean from ExecuteNonQuery is returned unchanged, and the data layer's
                // objErr is copied so the caller sees its error number and message rather than an
                // older one.
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return isSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Updates code, name, status, group and remarks of an existing row; the ledger number
        /// itself is never changed here.
        /// </summary>
        public bool EditDetails(Accounts.BOL.BOMstrLedger boMain)
        {
            try
            {
                // Null code and remarks become empty strings so the SET clause writes '' for them.
                // Name is not defaulted, and a null Name reaches the SQL as N'' through
                // concatenation.
                if (boMain.Code == null)
                {
                    boMain.Code = "";
                }
                if (boMain.Remarks == null)
                {
                    boMain.Remarks = "";
                }
                bool isSaved;
                string strSQLQuery;
                strSQLQuery = "UPDATE MstrLedger SET LedgerCode = '" + EscapeSql(boMain.Code);
                strSQLQuery += "', LedgerName = N'" + EscapeSql(boMain.Name);
                strSQLQuery += "', LedgerStatus = " + boMain.Status;
                strSQLQuery += ", LedgerGroupNumber = " + boMain.LedgerGroupNumber;
                strSQLQuery += ", LedgerRemarks = '" + EscapeSql(boMain.Remarks) + "' ";
                // The row is chosen by Number, not KeyValue, so Number must hold the ledger being
                // edited, as it does after FindDetails or ConvertDataTable has filled the object.
                strSQLQuery += "WHERE (LedgerNumber = " + boMain.Number + ")";

                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return isSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : EditDetails", ex.Message);
                return false;
            }
        }
        public System.Data.DataTable SearchDetails()
        {
            // Lists every ledger ordered by name, with the same aliases that ListDetailsTable(int)
            // uses. If an exception is caught, the empty DataTable created here is returned
            // instead of null.
            string strSQLCommand;
            DataTable dtbDetails = new DataTable();
            try
            {
                strSQLCommand = "SELECT LedgerNumber AS NumberColumn, LedgerName AS NameColumn, LedgerCode AS CodeColumn ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "ORDER BY LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListDetailsTable", ex.Message);
            }
            return dtbDetails;
        }
        /// <summary>
        /// Loads one ledger by number. When no row matches, the returned BOMstrLedger is unfilled
        /// and EditMode keeps its constructor value, so callers tell found from not found by
        /// EditMode or Number. Null comes back only when an exception is caught, here or inside
        /// ConvertDataTable.
        /// </summary>
        public Accounts.BOL.BOMstrLedger FindDetails(long lngKeyNumber)
        {
            DataTable dtbSearch = new DataTable();
            Accounts.BOL.BOMstrLedger boMstr = new Accounts.BOL.BOMstrLedger();
            try
            {
                dtbSearch = SeekDetails(lngKeyNumber);
                boMstr = ConvertDataTable(dtbSearch);
                return boMstr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Loads one ledger by its code through the code branch of MakeDataQuery. If several rows
        /// share the code, only the first row the server returns is mapped.
        /// </summary>
        public Accounts.BOL.BOMstrLedger FindDetails(string strLedgerCode)
        {
            DataTable dtbSearch = new DataTable();
            Accounts.BOL.BOMstrLedger boMstr = new Accounts.BOL.BOMstrLedger();
            try
            {
                dtbSearch = SeekDetails(strLedgerCode);
                boMstr = ConvertDataTable(dtbSearch);
                return boMstr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Passing 0 does not look up a ledger numbered 0. MakeDataQuery then switches to the code
        /// branch with an empty code, so the query becomes WHERE (LedgerCode = '').
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQLCommand = ""; ;
            DataTable dtbGrid = new DataTable();
            try
            {
                strSQLCommand = MakeDataQuery(lngKeyNumber);
                dtbGrid = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtbGrid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : SeekDetails", ex.Message);
                return null;
            }
        }
        public DataTable SeekDetails(string strLedgerCode)
        {
            string strSQLCommand = "";
            DataTable dtbGrid = new DataTable();
            try
            {
                // The key is forced to 0 so MakeDataQuery takes the code branch. A null code is
                // escaped to null and concatenates as empty, giving WHERE (LedgerCode = '').
                strSQLCommand = MakeDataQuery(0, strLedgerCode);
                dtbGrid = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtbGrid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : SeekDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds one BOMstrLedger per ledger row and returns them typed as the base BOMasterBasic.
        /// If an exception is raised part-way through the loop, the list built so far is returned,
        /// so a failure yields a shorter list rather than null.
        /// </summary>
        public List<MasterTools.BOL.BOMasterBasic> ListDetails()
        {
            string strSQLCommand;
            Accounts.BOL.BOMstrLedger boMaster;
            DataTable dtbSearch = new DataTable();
            List<MasterTools.BOL.BOMasterBasic> lstMaster = new List<MasterTools.BOL.BOMasterBasic>();

            try
            {
                // The aliases KeyNumber, UniqueCode, ItemName and Status are the names the loop
                // reads, so renaming one side means renaming the other. SlNo is numbered by
                // descending LedgerNumber but is never read into the objects, and with no ORDER BY
                // the row order is left to the server.
                strSQLCommand = "SELECT ROW_NUMBER() OVER(ORDER BY LedgerNumber DESC) AS SlNo, LedgerNumber AS KeyNumber, LedgerCode AS UniqueCode, LedgerName AS ItemName, LedgerStatus AS Status, LedgerRemarks ";
                strSQLCommand += "FROM MstrLedger ";

                dtbSearch = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                if (dtbSearch.Rows.Count >= 0)
                {
                    for (int inti = 0; inti <= dtbSearch.Rows.Count - 1; inti++)
                    {
                        boMaster = new Accounts.BOL.BOMstrLedger();
                        boMaster.Number = BasicTools.BLL.BLCommon.UnboxLongInt(dtbSearch.Rows[inti]["KeyNumber"]);
                        boMaster.Code = BLCommon.UnboxString(dtbSearch.Rows[inti]["UniqueCode"], 250);
                        boMaster.Name = BLCommon.UnboxString(dtbSearch.Rows[inti]["ItemName"], 250);
                        boMaster.Status = BLCommon.UnboxByte(dtbSearch.Rows[inti]["Status"]);
                        boMaster.Remarks = BLCommon.UnboxString(dtbSearch.Rows[inti]["LedgerRemarks"], 250);

                        lstMaster.Add(boMaster);
                    }
                }
                return lstMaster;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListDetails", ex.Message);
            }
            return lstMaster;
        }
        /// <summary>
        /// intAccTypes picks a filter. Values 0 to 5 are the fixed choices named in the inline
        /// comments, and values 0 and 3 also leave out ledger number 2. Any other value is used as
        /// a single group number, so 20 gives WHERE (LedgerGroupNumber = 20).
        /// </summary>
        public System.Data.DataTable ListDetailsTable(int intAccTypes)
        {
            string strSQLCommand;
            DataTable dtbDetails = new DataTable();
            try
            {
                strSQLCommand = "SELECT LedgerNumber AS NumberColumn, LedgerName AS NameColumn, LedgerCode AS CodeColumn ";
                strSQLCommand += "FROM MstrLedger ";
                if (intAccTypes == 1)
                {
                    //cash
                    strSQLCommand += "WHERE (LedgerGroupNumber = 11) ";
                }
                else if (intAccTypes == 2)
                {
                    //bank
                    strSQLCommand += "WHERE (LedgerGroupNumber = 12) ";
                }
                else if (intAccTypes == 3)
                {
                    // normal
                    strSQLCommand += "WHERE (LedgerGroupNumber <> 11) AND (LedgerGroupNumber <> 12) AND (LedgerNumber <> 2) ";
                }
                else if (intAccTypes == 4)
                {
                    //cash and bank
                    strSQLCommand += "WHERE (LedgerGroupNumber = 11) OR (LedgerGroupNumber = 12) ";
                }
                else if (intAccTypes == 5)
                {
                    //cash and bank with All
                    strSQLCommand += "WHERE (LedgerGroupNumber = 11) OR (LedgerGroupNumber = 12) OR (LedgerGroupNumber = 0) ";
                }
                else if (intAccTypes == 0)
                {
                    //All
                    strSQLCommand += "WHERE (LedgerNumber <> 2) ";
                }
                else
                {
                    //No specify Ledger Group
                    strSQLCommand += "WHERE (LedgerGroupNumber = " + intAccTypes + ") ";
                }
                // Every WHERE branch above ends with a trailing space, which keeps this ORDER BY a
                // separate token in the final SQL.
                strSQLCommand += "ORDER BY LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists the ledgers referenced by four columns of the master ledger's MstrLedgerDetails
        /// row: LedgerNumberOwner, LedgerNumberReturn, LedgerNumberFinance and LedgerNumberAgent.
        /// The inner UNION ALL may repeat a number, but IN tests each MstrLedger row once, so a
        /// ledger used in two roles appears once. NULL references match no row.
        /// </summary>
        public System.Data.DataTable ListSubLedgers(long lngMasterLedger)
        {
            string strSQLCommand = "";
            DataTable dtbDetails = new DataTable();
            try
            {
                // SlNo is the constant 0 in every row; nothing in this query numbers the rows.
                strSQLCommand = "SELECT 0 AS SlNo, LedgerNumber AS NumberColumn, LedgerName AS NameColumn ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "WHERE LedgerNumber IN(";

                strSQLCommand += "SELECT LedgerNumberOwner FROM MstrLedgerDetails WHERE (LedgerNumber = " + lngMasterLedger + ") ";
                strSQLCommand += "UNION ALL ";

                strSQLCommand += "SELECT LedgerNumberReturn FROM MstrLedgerDetails WHERE (LedgerNumber = " + lngMasterLedger + ") ";
                strSQLCommand += "UNION ALL ";

                strSQLCommand += "SELECT LedgerNumberFinance FROM MstrLedgerDetails WHERE (LedgerNumber = " + lngMasterLedger + ") ";
                strSQLCommand += "UNION ALL ";

                strSQLCommand += "SELECT LedgerNumberAgent FROM MstrLedgerDetails WHERE (LedgerNumber = " + lngMasterLedger + ") ";

                strSQLCommand += ")";
                strSQLCommand += "ORDER BY LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListSubLedgers", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists ledgers that at least one MstrCustomer row points to. The INNER JOIN gives one row
        /// per customer, so DISTINCT folds a ledger shared by several customers into one row. The
        /// constant SlNo of 0 is the same in every row and does not keep such rows apart.
        /// </summary>
        public System.Data.DataTable ListCustomersLedger()
        {
            string strSQLCommand = "";
            DataTable dtbDetails = new DataTable();
            try
            {
                strSQLCommand = "SELECT DISTINCT 0 AS SlNo, MstrCustomer.LedgerNumber AS NumberColumn, MstrLedger.LedgerCode AS CodeColumn, MstrLedger.LedgerName AS NameColumn ";
                strSQLCommand += "FROM MstrCustomer INNER JOIN MstrLedger ON MstrCustomer.LedgerNumber = MstrLedger.LedgerNumber ";
                strSQLCommand += "ORDER BY MstrLedger.LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListCustomersLedger", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Joins the group numbers into a comma list, so {11, 12, 30} becomes "11,12,30" once
        /// TrimEnd removes the last comma. It then returns the ledgers whose group is in that list.
        /// There is no null check on the array here: GetUpperBound on a null array throws, and the
        /// catch returns null.
        /// </summary>
        public DataTable ListDetailsTable(Int64[] intAccTypesArray)
        {
            string strSQLCommand = ""; ;
            string strAccTypes = "";
            DataTable dtbDetails = new DataTable();
            try
            {
                for (int intAccType = 0; intAccType <= intAccTypesArray.GetUpperBound(0); intAccType++)
                {
                    strAccTypes = strAccTypes + intAccTypesArray[intAccType].ToString() + ",";
                }
                strAccTypes = strAccTypes.TrimEnd(',');

                strSQLCommand = "SELECT LedgerNumber AS NumberColumn, LedgerName AS NameColumn ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "WHERE (LedgerGroupNumber IN(" + strAccTypes + ")) ";
                strSQLCommand += "ORDER BY LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListDetails", ex.Message);
                return null;
            }
        }
        public System.Data.DataTable ListLedgerAddress(Int64[] intAccTypesArray)
        {
            string strSQLCommand = ""; ;
            string strAccTypes = "";
            DataTable dtbDetails = new DataTable();
            try
            {
                // A null array leaves strAccTypes empty, and the WHERE clause below is then left
                // out, so every ledger is listed.
                if (intAccTypesArray != null)
                {
                    for (int intAccType = 0; intAccType <= intAccTypesArray.GetUpperBound(0); intAccType++)
                    {
                        strAccTypes = strAccTypes + intAccTypesArray[intAccType].ToString() + ",";
                    }
                    strAccTypes = strAccTypes.TrimEnd(',');
                }
                // RemarksColumn joins house name and place with a space. With SQL Server's default
                // CONCAT_NULL_YIELDS_NULL setting, a NULL in either part makes the whole column
                // NULL, and that includes ledgers with no details row.
                strSQLCommand = "SELECT 0 AS SlNumber, MstrLedger.LedgerNumber AS NumberColumn, MstrLedger.LedgerName AS NameColumn, LedgerCode AS CodeColumn, MstrLedgerDetails.HouseName + ' ' + MstrLedgerDetails.LedgerPlace AS RemarksColumn, ";
                strSQLCommand += "MstrLedgerDetails.HouseName AS HouseColumn,  MstrLedgerDetails.LedgerPlace AS PlaceColumn, MstrLedgerDetails.PhoneNumber AS PhoneColumn ";
                // The LEFT OUTER JOIN keeps ledgers that have no MstrLedgerDetails row; their
                // house, place and phone columns come back as NULL.
                strSQLCommand += "FROM MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                if (!string.IsNullOrEmpty(strAccTypes))
                {
                    strSQLCommand += "WHERE (MstrLedger.LedgerGroupNumber IN(" + strAccTypes + ")) ";
                }
                strSQLCommand += "ORDER BY MstrLedger.LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListLedgerAddress", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists ledgers whose group's LedgerGroupNumberParent equals bytBasicGroup. Only one level
        /// is followed, so a ledger in a group whose parent is itself a child of bytBasicGroup does
        /// not match.
        /// </summary>
        public DataTable ListBasicGroupLedgers(byte bytBasicGroup)
        {
            string strSQLCommand;
            DataTable dtbDetails = new DataTable();
            try
            {
                strSQLCommand = "SELECT MstrLedger.LedgerNumber AS NumberColumn, MstrLedger.LedgerName AS NameColumn ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "INNER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber ";
                strSQLCommand += "WHERE (MstrLedgerGroup.LedgerGroupNumberParent = " + bytBasicGroup + ") ";
                strSQLCommand += "ORDER BY LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Produces the same listing as ListLedgerAddress, with a null array likewise dropping the
        /// filter. Here NameColumn prefers the print name, and the plain LedgerName column is kept
        /// under its own name and used for ordering.
        /// </summary>
        public System.Data.DataTable ListLedgerMalayalam(Int64[] intAccTypesArray)
        {
            string strSQLCommand = ""; ;
            string strAccTypes = "";
            DataTable dtbDetails = new DataTable();
            try
            {
                if (intAccTypesArray != null)
                {
                    for (int intAccType = 0; intAccType <= intAccTypesArray.GetUpperBound(0); intAccType++)
                    {
                        strAccTypes = strAccTypes + intAccTypesArray[intAccType].ToString() + ",";
                    }
                    strAccTypes = strAccTypes.TrimEnd(',');
                }
                strSQLCommand = "SELECT 0 AS SlNumber, MstrLedger.LedgerNumber AS NumberColumn, MstrLedger.LedgerName, LedgerCode AS CodeColumn, MstrLedgerDetails.HouseName + ' ' + MstrLedgerDetails.LedgerPlace AS RemarksColumn, ";
                // If the print name is '', its DATALENGTH is 0 and LedgerName is used. If the
                // print name is NULL, or there is no details row, DATALENGTH is NULL, the CASE
                // falls to the NULL print name, and ISNULL returns LedgerName. Only a non-empty
                // print name is shown.
                strSQLCommand += "ISNULL(CASE WHEN DATALENGTH(LedgerPrintName) = 0 THEN MstrLedger.LedgerName ELSE LedgerPrintName END, MstrLedger.LedgerName) AS NameColumn, ";
                strSQLCommand += "MstrLedgerDetails.HouseName AS HouseColumn,  MstrLedgerDetails.LedgerPlace AS PlaceColumn, MstrLedgerDetails.PhoneNumber AS PhoneColumn ";
                strSQLCommand += "FROM MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                if (!string.IsNullOrEmpty(strAccTypes))
                {
                    strSQLCommand += "WHERE (MstrLedger.LedgerGroupNumber IN(" + strAccTypes + ")) ";
                }

                strSQLCommand += "ORDER BY MstrLedger.LedgerName ";

                dtbDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListLedgerAddress", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Removes the ledger's TransLedgerOpening and MstrLedgerDetails rows before its MstrLedger
        /// row. isSaved is overwritten by each statement, so the return value and the copied objErr
        /// reflect only the final DELETE.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool isSaved;
                string strSQLQuery;

                strSQLQuery = "DELETE FROM TransLedgerOpening WHERE (LedgerNumber = " + lngKeyNumber + ")";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);

                strSQLQuery = "DELETE FROM MstrLedgerDetails WHERE (LedgerNumber = " + lngKeyNumber + ")";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);

                strSQLQuery = "DELETE FROM MstrLedger WHERE (LedgerNumber = " + lngKeyNumber + ")";
                isSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLQuery);

                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return isSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Records with DataImport set skip both duplication checks. Otherwise the name check runs
        /// only when the code check has passed, so objErr holds the first failure found.
        /// </summary>
        public bool SaveValidation(Accounts.BOL.BOMstrLedger boMstr)
        {
            bool isValid = true;
            try
            {
                if (!boMstr.DataImport)
                {
                    isValid = CheckCodeDuplication(boMstr);
                    if (isValid)
                    {
                        isValid = CheckNameDuplication(boMstr);
                    }
                }
                return isValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : SaveValidation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Lists only groups that have a parent; rows with LedgerGroupNumberParent 0 are left out.
        /// </summary>
        public DataTable ListLedgerGroups()
        {
            string strSQLCommand = "";
            DataTable dtbItems = new DataTable();
            try
            {
                strSQLCommand = "SELECT LedgerGroupNumber AS NumberColumn, LedgerGroupName AS NameColumn ";
                strSQLCommand += "FROM MstrLedgerGroup ";
                strSQLCommand += "WHERE (LedgerGroupNumberParent <> 0) ";
                strSQLCommand += "ORDER BY LedgerGroupName;";

                dtbItems = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtbItems;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ListLedgerGroups", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns "Name (Code)", so a ledger named Rent with code 101 gives "Rent (101)". An
        /// unknown number and an exception both return an empty string; only the exception also
        /// sets objErr.
        /// </summary>
        public string GetLedgerName(long LedgerNumber)
        {
            string strSQLCommand = "", strItemName = "";
            DataTable dtbLedger = new DataTable();
            try
            {
                strSQLCommand = "SELECT LedgerNumber, LedgerCode, LedgerName ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "WHERE (LedgerNumber = " + LedgerNumber + ")";

                dtbLedger = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                if (dtbLedger.Rows.Count != 0)
                {
                    strItemName = Convert.ToString(dtbLedger.Rows[0]["LedgerName"]);
                    strItemName = strItemName + " (" + Convert.ToString(dtbLedger.Rows[0]["LedgerCode"]) + ")";
                }

                return strItemName;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : GetLedgerName", ex.Message);
                return "";
            }
        }
        /// <summary>
        /// bytValueType picks one column. Values 1 and 2 read code and name from MstrLedger, 3 to
        /// 12 read MstrLedgerDetails, and any other value, 0 and 13 included, reads PANCardNumber.
        /// For example, 6 builds SELECT LedgerNumber, PhoneNumber AS LedgerValue FROM
        /// MstrLedgerDetails WHERE (LedgerNumber = n).
        /// </summary>
        public string FindLedgerValue(long LedgerNumber, byte bytValueType)
        {
            string strSQLCommand = "", strColumnName = "", strValue = "";
            DataTable dtbLedger = new DataTable();
            // Starts as the details table; only cases 1 and 2 switch it to MstrLedger.
            string strTableName = "MstrLedgerDetails";
            try
            {
                switch (bytValueType)
                {
                    case 1:
                        strColumnName = "LedgerCode";
                        strTableName = "MstrLedger";
                        break;
                    case 2:
                        strColumnName = "LedgerName";
                        strTableName = "MstrLedger";
                        break;
                    case 3:
                        strColumnName = "HouseName";
                        break;
                    case 4:
                        strColumnName = "LedgerPlace";
                        break;
                    case 5:
                        strColumnName = "LedgerPost";
                        break;
                    case 6:
                        strColumnName = "PhoneNumber";
                        break;
                    case 7:
                        strColumnName = "GSTNumber";
                        break;
                    case 8:
                        strColumnName = "StateNumber";
                        break;
                    case 9:
                        strColumnName = "AreaCodeNumber";
                        break;
                    case 10:
                        strColumnName = "LedgerCreditDays";
                        break;
                    case 11:
                        strColumnName = "LedgerCreditLimit";
                        break;
                    case 12:
                        strColumnName = "DailyWagesAmount";
                        break;
                    default:
                        strColumnName = "PANCardNumber";
                        break;
                }

                strSQLCommand = "SELECT LedgerNumber, " + strColumnName + " AS LedgerValue ";
                strSQLCommand += "FROM " + strTableName + " WHERE (LedgerNumber = " + LedgerNumber + ")";

                dtbLedger = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                // No row gives an empty string. A NULL column value also gives "", because
                // Convert.ToString turns DBNull into an empty string. Numeric columns such as
                // LedgerCreditLimit come back as their text form.
                if (dtbLedger.Rows.Count != 0)
                {
                    strValue = Convert.ToString(dtbLedger.Rows[0]["LedgerValue"]);
                }

                return strValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : GetLedgerName", ex.Message);
                return "";
            }
        }
        /// <summary>
        /// When no row matches, the new BOMaster is returned without Number or Name being set; null
        /// comes back only on an exception.
        /// </summary>
        public MasterTools.BOL.BOMaster GetLedgerInfo(long LedgerNumber)
        {
            string strSQLCommand = "";
            MasterTools.BOL.BOMaster boLedger = new MasterTools.BOL.BOMaster();
            DataTable dtbLedger = new DataTable();
            try
            {
                strSQLCommand = "SELECT LedgerNumber, LedgerName ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "WHERE (LedgerNumber = " + LedgerNumber + ")";

                dtbLedger = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                if (dtbLedger.Rows.Count != 0)
                {
                    // Number is taken from the argument rather than the row, since the row was
                    // selected by that same number.
                    boLedger.Number = LedgerNumber;
                    boLedger.Name = Convert.ToString(dtbLedger.Rows[0]["LedgerName"]);
                }
                return boLedger;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : GetLedgerInfo", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns true when no other ledger has this code. In edit mode the ledger's own row is
        /// excluded by Number, so re-saving an unchanged code passes. If the query fails
        /// (objErr.ErrorNumber not 0), the method returns false and leaves the data layer's error
        /// in objErr.
        /// </summary>
        public bool CheckCodeDuplication(Accounts.BOL.BOMstrLedger boMain)
        {
            string strSQLCommand = "";
            DataTable dtbLedgers;
            try
            {
                dtbLedgers = new DataTable();
                strSQLCommand = "SELECT LedgerCode FROM MstrLedger ";
                // A null code is escaped to null and concatenated as empty, so the check then
                // looks for rows with LedgerCode = ''.
                strSQLCommand += " WHERE (LedgerCode = '" + EscapeSql(boMain.Code) + "') ";
                if (boMain.EditMode)
                {
                    strSQLCommand += " AND (LedgerNumber <> " + boMain.Number + ")";
                }
                dtbLedgers = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                objErr = DataAccess.BLL.BLDataAccess.objErr;

                if (objErr.ErrorNumber == 0)
                {
                    if (dtbLedgers.Rows.Count > 0)
                    {
                        // Error number 1 marks a validation failure, distinct from the -1 this
                        // class records for caught exceptions.
                        objErr.SetError(1, "CheckCodeDuplication", "Ledger Code '" + boMain.Code + "' already exists.\nCan not save duplicate values for key fields.\nPlease specify a unique code or leave the column blank");
                        return false;
                    }
                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : CheckCodeDuplication", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Names are checked only when the ledger's group does not allow duplicates. The first
        /// query reads the group's LedgerNameDuplication value, and only the value 1 returns true
        /// without looking at names.
        /// </summary>
        public bool CheckNameDuplication(Accounts.BOL.BOMstrLedger boMain)
        {
            string strSQLCommand = "";
            long lngDuplicationInfo = 0;
            try
            {
                strSQLCommand = "SELECT LedgerNameDuplication ";
                strSQLCommand += "FROM MstrLedgerGroup ";
                strSQLCommand += "WHERE (LedgerGroupNumber = " + boMain.LedgerGroupNumber + ")";

                lngDuplicationInfo = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQLCommand);
                if (lngDuplicationInfo == 1)
                {
                    return true;
                }

                strSQLCommand = "SELECT LedgerNumber ";
                strSQLCommand += "FROM MstrLedger ";
                // The name query has no group condition, so it matches the name among all ledgers.
                // In edit mode the ledger's own row is excluded, as in the code check.
                strSQLCommand += "WHERE (LedgerName = '" + EscapeSql(boMain.Name) + "') ";
                if (boMain.EditMode)
                {
                    strSQLCommand += " AND (LedgerNumber <> " + boMain.Number + ")";
                }
                lngDuplicationInfo = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQLCommand);

                objErr = DataAccess.BLL.BLDataAccess.objErr;

                // The scalar result is the first matching LedgerNumber, and 0 is taken to mean
                // that no other ledger has the name.
                if (lngDuplicationInfo == 0)
                {
                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    objErr.SetError(1, "CheckNameDuplication", "Ledger Name '" + boMain.Name + "' already exists.\nCan not save duplicate ledger name under the specified group");
                    return false;
                }

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : CheckNameDuplication", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// bytListing 0 lists all ledgers with a non-zero group. A value of 2 lists ledgers whose
        /// chosen field differs from lngGroupElement, and any other non-zero value lists those
        /// equal to it. intGroupType 1 filters on the ledger's own group; 2, 3, 4, 6 and 7 filter
        /// on a MstrLedgerDetails column; other types join the details table with no filter.
        /// </summary>
        public DataTable ListGroupedItems(byte bytListing, int intGroupType, long lngGroupElement)
        {
            string strSQLCommand = "", strOperator = "=";
            DataTable dtbItems = new DataTable();
            try
            {
                strSQLCommand = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode ";
                strSQLCommand += "FROM MstrLedger ";
                if (bytListing != 0)
                {
                    if (bytListing == 2)
                    {
                        // For example, bytListing 2, intGroupType 3 and lngGroupElement 7 build
                        // ... INNER JOIN MstrLedgerDetails ... WHERE
                        // (MstrLedgerDetails.AreaCodeNumber <> 7).
                        strOperator = "<>";
                    }
                    if (intGroupType == 1)
                    {
                        strSQLCommand += "WHERE (MstrLedger.LedgerGroupNumber " + strOperator + " " + lngGroupElement + ")";
                    }
                    else
                    {
                        // The INNER JOIN drops ledgers that have no MstrLedgerDetails row, so for
                        // these group types such ledgers appear in neither the = list nor the <>
                        // list.
                        strSQLCommand += "INNER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                        if (intGroupType == 4)
                        {
                            strSQLCommand += "WHERE (MstrLedgerDetails.CostGroupNumber " + strOperator + " " + lngGroupElement + ")";
                        }
                        else if (intGroupType == 2)
                        {
                            strSQLCommand += "WHERE (MstrLedgerDetails.StateNumber " + strOperator + " " + lngGroupElement + ")";
                        }
                        else if (intGroupType == 3)
                        {
                            strSQLCommand += "WHERE (MstrLedgerDetails.AreaCodeNumber " + strOperator + " " + lngGroupElement + ")";
                        }
                        else if (intGroupType == 6)
                        {
                            strSQLCommand += "WHERE (MstrLedgerDetails.LedgerNumberAgent " + strOperator + " " + lngGroupElement + ")";
                        }
                        else if (intGroupType == 7)
                        {
                            strSQLCommand += "WHERE (MstrLedgerDetails.LedgerNumberSalesman " + strOperator + " " + lngGroupElement + ")";
                        }
                    }
                }
                else
                {
                    strSQLCommand += "WHERE (MstrLedger.LedgerGroupNumber <> 0)";
                }

                dtbItems = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtbItems;
            }
            catch (Exception)
            {
                // An exception returns null without setting objErr, so the caller gets no message
                // for it.
                return null;
            }
        }
        /// <summary>
        /// Assigns every ledger in dtItemNumbers, read from its LedgerNumber column, to
        /// lngGroupElement. Type 1 updates MstrLedger.LedgerGroupNumber; types 2, 3, 4, 6, 7 and 8
        /// set a MstrLedgerDetails column. One statement runs per ledger, and true is returned
        /// whenever no exception is thrown, so a failed statement shows only in objErr, which holds
        /// the last statement's result.
        /// </summary>
        public bool SaveLedgerGrouping(int intGroupType, long lngGroupElement, DataTable dtItemNumbers)
        {
            long lngLedgerNumber = 0;
            string strSQLCommand = "";
            string strColumnName = "";
            long lngRetValue = 0;
            bool isSaved;
            try
            {
                if (intGroupType == 1)
                {
                    //Group
                    for (int inti = 0; inti < dtItemNumbers.Rows.Count; inti++)
                    {
                        lngLedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtItemNumbers.Rows[inti]["LedgerNumber"]);
                        strSQLCommand = "UPDATE ";
                        strSQLCommand += "MstrLedger SET LedgerGroupNumber = " + lngGroupElement;
                        strSQLCommand += " WHERE (LedgerNumber = " + lngLedgerNumber + ")";
                        DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLCommand);
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }
                }
                else
                {
                    // The column name must be chosen before the loop, because both the INSERT and
                    // the UPDATE below are built from it.
                    switch (intGroupType)
                    {
                        case 3:
                            strColumnName = "AreaCodeNumber";
                            break;
                        case 4:
                            strColumnName = "CostGroupNumber";
                            break;
                        case 2:
                            strColumnName = "StateNumber";
                            break;
                        case 8:
                            strColumnName = "SeriesNumber";
                            break;
                        case 6:
                            strColumnName = "LedgerNumberAgent";
                            break;
                        case 7:
                            strColumnName = "LedgerNumberSalesman";
                            break;
                    }

                    for (int inti = 0; inti < dtItemNumbers.Rows.Count; inti++)
                    {
                        lngLedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtItemNumbers.Rows[inti]["LedgerNumber"]);
                        strSQLCommand = "SELECT LedgerNumber ";
                        strSQLCommand += "FROM MstrLedgerDetails ";
                        strSQLCommand += "WHERE (LedgerNumber = " + lngLedgerNumber + ")";

                        // The scalar query returns the ledger number if a details row exists, and
                        // 0 is taken to mean it does not. A new row is then inserted with only
                        // LedgerNumber and this one column set.
                        lngRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQLCommand);
                        if (lngRetValue == 0)
                        {
                            strSQLCommand = "INSERT INTO MstrLedgerDetails (LedgerNumber, " + strColumnName + ")";
                            strSQLCommand += "VALUES (" + lngLedgerNumber + "," + lngGroupElement + ")";
                        }
                        else
                        {
                            strSQLCommand = "UPDATE MstrLedgerDetails SET " + strColumnName + " = " + lngGroupElement;
                            strSQLCommand += " WHERE (LedgerNumber = " + lngLedgerNumber + ")";
                        }

                        DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQLCommand);
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }
                }
                isSaved = true;
            }
            catch (Exception)
            {
                isSaved = false;
            }
            return isSaved;
        }
        /// <summary>
        /// Returns the number of the ledger with this code as ExecuteNonScalarQuery gives it, and 0
        /// on an exception.
        /// </summary>
        public long FindLedgerNumber(string strLedgerCode)
        {
            string strSQLCommand;
            long lngItemNumber = 0;
            try
            {
                strSQLCommand = "SELECT LedgerNumber ";
                strSQLCommand += "FROM MstrLedger ";
                strSQLCommand += "WHERE (LedgerCode = '" + EscapeSql(strLedgerCode) + "')";

                lngItemNumber = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQLCommand);

                return lngItemNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : FindLedgerNumber", ex.Message);
                return 0;
            }
        }

        //*****Find With  Datatable
        public Accounts.BOL.BOMstrLedger ObtainDetails(long lngKeyNumber)
        {
            // Reads the ledger from the central server through BLCentreServer and prepares it for
            // a local insert. KeyValue carries the central number into InsertDetails, DataImport
            // makes SaveValidation skip the duplication checks, and EditMode false sends
            // SaveDetails to InsertDetails.
            string strSQLCommand = "";
            DataTable dtbSearch = new DataTable();
            Accounts.BOL.BOMstrLedger boMstr = new Accounts.BOL.BOMstrLedger();
            try
            {
                strSQLCommand = MakeDataQuery(lngKeyNumber);
                dtbSearch = DataAccess.BLL.BLCentreServer.ExecuteDataQuery(strSQLCommand);
                boMstr = ConvertDataTable(dtbSearch);
                boMstr.KeyValue = boMstr.Number;
                boMstr.DataImport = true;
                boMstr.EditMode = false;
                return boMstr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ObtainDetails", ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Maps only the first row; any further rows are ignored. A null or empty table gives a new
        /// object with nothing set. A found row also sets EditMode to true, so a later SaveDetails
        /// updates that ledger instead of inserting it. The columns read here are the ones
        /// MakeDataQuery selects.
        /// </summary>
        private Accounts.BOL.BOMstrLedger ConvertDataTable(DataTable dtSearch)
        {
            Accounts.BOL.BOMstrLedger boMstr = new Accounts.BOL.BOMstrLedger();
            try
            {
                if (dtSearch != null)
                {
                    if (dtSearch.Rows.Count != 0)
                    {
                        boMstr.EditMode = true;
                        boMstr.Number = BasicTools.BLL.BLCommon.UnboxLongInt(dtSearch.Rows[0]["LedgerNumber"]);
                        boMstr.Name = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["LedgerName"], 250);
                        boMstr.Status = BasicTools.BLL.BLCommon.UnboxByte(dtSearch.Rows[0]["LedgerStatus"]);
                        boMstr.Code = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["LedgerCode"], 250);
                        boMstr.Remarks = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["LedgerRemarks"], 250);
                        boMstr.LedgerGroupNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtSearch.Rows[0]["LedgerGroupNumber"]);
                    }
                }
                return boMstr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : ConvertDataTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside its SQL literal; O'Neil becomes
        /// O''Neil. Null stays null, and string concatenation then writes it as an empty literal.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        #region MethodProperties
        /// <summary>
        /// A non-zero key always wins, and the code is used only when the key is 0, so
        /// MakeDataQuery(5, "A1") filters by number 5 alone. The selected columns are the ones
        /// ConvertDataTable reads, so a new field must be added in both places.
        /// </summary>
        private string MakeDataQuery(long lngKeyNumber, string strLedgerCode = "")
        {
            string strSQLCommand = "";
            string query;
            try
            {
                strSQLCommand = "SELECT LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks ";
                strSQLCommand += "FROM MstrLedger ";
                if (lngKeyNumber != 0)
                {
                    strSQLCommand += "WHERE (LedgerNumber = " + lngKeyNumber + ")";
                }
                else
                {
                    strSQLCommand += "WHERE (LedgerCode = '" + EscapeSql(strLedgerCode) + "')";
                }
                query = strSQLCommand;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : MakeDataQuery", ex.Message);
                query = "";
            }
            return query;
        }
        /// <summary>
        /// Copies ledgers that exist on the central server but not locally. The SELECT is built
        /// from the KeyField and MasterTableName properties of a new BOMstrLedger and is sent
        /// unchanged to both servers, so both must have that table and column.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            string strSQLCommand = "";
            DataTable srcTable = new DataTable();
            DataTable destTable = new DataTable();
            Accounts.BOL.BOMstrLedger boCompany = new Accounts.BOL.BOMstrLedger();
            try
            {
                strSQLCommand = "SELECT " + boCompany.KeyField + " AS NumberColumn ";
                strSQLCommand += "FROM " + boCompany.MasterTableName + " ORDER BY " + boCompany.KeyField + ";";

                srcTable = DataAccess.BLL.BLCentreServer.ExecuteDataQuery(strSQLCommand);
                destTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                // Field<int> requires NumberColumn to come back as int on both servers. Any
                // other column type makes the cast throw, and the catch then returns false without
                // copying anything. Except keeps the numbers found on the central server but not
                // locally. For example, with central {1,2,3} and local {1,3}, only 2 is copied.
                var d = (from myRow in srcTable.AsEnumerable() select myRow.Field<int>("NumberColumn")).Except(from myRow in destTable.AsEnumerable() select myRow.Field<int>("NumberColumn"));
                // Each number is loaded from the central server and saved locally. The result of
                // SaveDetails is not checked, so the method returns true even if some saves fail,
                // and objErr then holds whatever the last save left there.
                var arrNumbers = d.ToArray();
                for (int inti = 0; inti < arrNumbers.Length; inti++)
                {
                    boCompany = new Accounts.BOL.BOMstrLedger();
                    boCompany = ObtainDetails(arrNumbers[inti]);
                    SaveDetails(boCompany);
                }

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : MakeDataQuery", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Hands the column list from AccountsDatabaseStructure to UpdateTableStructure and returns
        /// its result. If building the list fails, AccountsDatabaseStructure returns null and that
        /// null is passed on.
        /// </summary>
        public bool UpdateDatabaseStructure()
        {
            bool isSuccess = false;
            DataTable dtbStructure = new DataTable();
            try
            {
                dtbStructure = AccountsDatabaseStructure();
                isSuccess = DataAccess.BLL.BLDataAccess.UpdateTableStructure(dtbStructure);
                return isSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : CreateDatabaseStructure", ex.Message);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Describes columns as comma-separated strings of table, column, position, SQL type and
        /// length, with the length empty for fixed-size types, and converts them through
        /// ConvertTableStructure. For example, "MstrLedger,LedgerName,3,varchar,150" gives
        /// LedgerName as position 3, varchar, length 150.
        /// </summary>
        private DataTable AccountsDatabaseStructure()
        {
            DataTable dtbConstants;
            // The array holds exactly 127 entries, indexes 0 to 126. A new column needs a larger
            // size as well as a new index: writing index 127 at the current size throws
            // IndexOutOfRangeException, and the catch turns that into a null result.
            string[] strConstraints = new string[127];
            try
            {
                strConstraints[0] = "MstrCostGroup,CostGroupNumber,1,smallint,";
                strConstraints[1] = "MstrCostGroup,CostGroupName,2,varchar,50";
                strConstraints[2] = "MstrCostGroup,CostGroupStatus,3,tinyint,";

                strConstraints[3] = "MstrCostCentres,CostCentreNumber,1,int,";
                strConstraints[4] = "MstrCostCentres,CostCentreName,2,varchar,50";
                strConstraints[5] = "MstrCostCentres,CostCentreStatus,3,tinyint,";
                strConstraints[6] = "MstrCostCentres,CostCentreCode,4,varchar,25";
                strConstraints[7] = "MstrCostCentres,CostCentreRemarks,5,varchar,50";
                strConstraints[8] = "MstrCostCentres,CostGroupNumber,6,smallint,";
                strConstraints[9] = "MstrCostCentres,LedgerNumberParent,7,int,";
                strConstraints[10] = "MstrCostCentres,PriorityNumber,8,int,";

                // Array order within a table need not follow position. LedgerGroupName, position
                // 3, is listed before LedgerGroupNumber, position 1, and the third field carries
                // the position.
                strConstraints[11] = "MstrLedgerGroup,LedgerGroupName,3,varchar,50";
                strConstraints[12] = "MstrLedgerGroup,LedgerGroupNumber,1,smallint,";
                strConstraints[13] = "MstrLedgerGroup,LedgerGroupCode,2,varchar,25";
                strConstraints[14] = "MstrLedgerGroup,LedgerGroupStatus,4,tinyint,";
                strConstraints[15] = "MstrLedgerGroup,LedgerGroupRemarks,5,varchar,150";
                strConstraints[16] = "MstrLedgerGroup,LedgerGroupNumberParent,6,smallint,";

                strConstraints[17] = "MstrLedgerGroup,CreatedDate,7,datetime,";
                strConstraints[18] = "MstrLedgerGroup,LedgerSortOrder,8,smallint,";
                strConstraints[19] = "MstrLedgerGroup,UserNumberCreated,9,smallint,";
                strConstraints[20] = "MstrLedgerGroup,LedgerNameDuplication,10,tinyint,";
                strConstraints[21] = "MstrLedgerGroup,LedgerNumberJournal,11,int,";


                // MstrLedger is described with the six columns the methods above read and write,
                // plus LedgerSortOrder at position 7.
                strConstraints[22] = "MstrLedger,LedgerNumber,1,int,";
                strConstraints[23] = "MstrLedger,LedgerCode,2,varchar,50";
                strConstraints[24] = "MstrLedger,LedgerName,3,varchar,150";
                strConstraints[25] = "MstrLedger,LedgerStatus,4,tinyint,";
                strConstraints[26] = "MstrLedger,LedgerGroupNumber,5,smallint,";
                strConstraints[27] = "MstrLedger,LedgerRemarks,6,varchar,250";
                strConstraints[28] = "MstrLedger,LedgerSortOrder,7,int,";

                // DeleteDetails removes a ledger's rows from this table before it deletes the
                // ledger itself.
                strConstraints[29] = "TransLedgerOpening,LedgerNumber,1,int,";
                strConstraints[30] = "TransLedgerOpening,YearNumber,2,tinyint,";
                strConstraints[31] = "TransLedgerOpening,LocationNumber,3,tinyint,";
                strConstraints[32] = "TransLedgerOpening,DebitAmount,4,float,";
                strConstraints[33] = "TransLedgerOpening,CreditAmount,5,float,";
                //======================Ledger Transactions=================================================
                strConstraints[34] = "TransLedgerMain,TransHeadNumber,1,int,";
                strConstraints[35] = "TransLedgerMain,TransactionDate,2,date,";
                strConstraints[36] = "TransLedgerMain,TransTypeNumber,3,smallint,";
                strConstraints[37] = "TransLedgerMain,SeriesNumber,4,tinyint,";
                strConstraints[38] = "TransLedgerMain,YearNumber,5,tinyint,";
                strConstraints[39] = "TransLedgerMain,TransactionNumber,6,int,";
                strConstraints[40] = "TransLedgerMain,ReconcileDate,7,date,";
                strConstraints[41] = "TransLedgerMain,CustomerName,8,varchar,50";
                strConstraints[42] = "TransLedgerMain,LedgerNumberBook,9,int,";
                strConstraints[43] = "TransLedgerMain,LedgerNumberHead,10,int,";
                strConstraints[44] = "TransLedgerMain,CostCentreNumber,11,int,";
                strConstraints[45] = "TransLedgerMain,CustomerNumber,12,int,";
                strConstraints[46] = "TransLedgerMain,MemberNumber,13,int,";
                strConstraints[47] = "TransLedgerMain,TransactionAmount,14,float,";
                strConstraints[48] = "TransLedgerMain,TransactionRemarks,15,varchar,150";
                strConstraints[49] = "TransLedgerMain,ChequeNumber,16,varchar,50";
                strConstraints[50] = "TransLedgerMain,ChequeDate,17,date,";
                strConstraints[51] = "TransLedgerMain,ChequeIssued,18,date,";
                strConstraints[52] = "TransLedgerMain,LocationNumber,19,tinyint,";
                strConstraints[53] = "TransLedgerMain,ServerNumber,20,int,";
                strConstraints[54] = "TransLedgerMain,UserNumber,21,smallint,";
                strConstraints[55] = "TransLedgerMain,CounterName,22,varchar,50";
                strConstraints[56] = "TransLedgerMain,ReferranceNumber,23,int,";
                strConstraints[57] = "TransLedgerMain,CompanyNumber,24,tinyint,";

                strConstraints[58] = "TransLedgerHead,TransHeadNumber,1,int,";
                strConstraints[59] = "TransLedgerHead,TransTypeNumber,2,smallint,";
                strConstraints[60] = "TransLedgerHead,TransactionDate,3,date,";
                strConstraints[61] = "TransLedgerHead,SeriesNumber,4,tinyint,";
                strConstraints[62] = "TransLedgerHead,YearNumber,5,tinyint,";
                strConstraints[63] = "TransLedgerHead,TransactionNumber,6,int,";
                strConstraints[64] = "TransLedgerHead,TransactionRemarks,7,varchar,150";
                strConstraints[65] = "TransLedgerHead,CostCentreNumber,8,int,";
                strConstraints[66] = "TransLedgerHead,LocationNumber,9,tinyint,";
                strConstraints[67] = "TransLedgerHead,ServerNumber,10,int,";
                strConstraints[68] = "TransLedgerHead,UserNumber,11,smallint,";
                strConstraints[69] = "TransLedgerHead,CounterName,12,varchar,50";
                strConstraints[70] = "TransLedgerHead,ReferranceNumber,13,int,";
                strConstraints[71] = "TransLedgerHead,CompanyNumber,14,tinyint,";
                strConstraints[72] = "TransLedgerHead,AreaCodeNumber,15,smallint,";
                strConstraints[73] = "TransLedgerHead,LedgerNumberGroup,16,int,";

                strConstraints[74] = "TransLedgerDetails,TransHeadNumber,1,int,";
                strConstraints[75] = "TransLedgerDetails,TransSerialNumber,2,smallint,";
                strConstraints[76] = "TransLedgerDetails,ReconcileDate,3,date,";
                strConstraints[77] = "TransLedgerDetails,LedgerNumberBook,4,int,";
                strConstraints[78] = "TransLedgerDetails,LedgerNumberHead,5,int,";
                strConstraints[79] = "TransLedgerDetails,CustomerNumber,6,int,";
                strConstraints[80] = "TransLedgerDetails,MemberNumber,7,int,";
                strConstraints[81] = "TransLedgerDetails,TransNarration,8,varchar,150";
                strConstraints[82] = "TransLedgerDetails,ReceiptAmount,9,float,";
                strConstraints[83] = "TransLedgerDetails,PaymentAmount,10,float,";

                strConstraints[84] = "TransAccMatching,TransTypeNumberMain,1,smallint,";
                strConstraints[85] = "TransAccMatching,TransHeadNumberMain,2,int,";
                strConstraints[86] = "TransAccMatching,TransTypeNumberMatch,3,smallint,";
                strConstraints[87] = "TransAccMatching,TransHeadNumberMatch,4,int,";
                strConstraints[88] = "TransAccMatching,YearNumberOpening,5,tinyint,";
                strConstraints[89] = "TransAccMatching,TransactionAmount,6,float,";

                // AccTransNumber in AccTransaction and AccTransDetails is bigint; apart from
                // ChequeNextNumber, these are the only bigint columns in the list.
                strConstraints[90] = "AccTransaction,AccTransNumber,1,bigint,";
                strConstraints[91] = "AccTransaction,TransHeadNumber,2,int,";
                strConstraints[92] = "AccTransaction,TransTypeNumber,3,smallint,";
                strConstraints[93] = "AccTransaction,TransactionDate,4,date,";
                strConstraints[94] = "AccTransaction,ReconcileDate,5,date,";
                strConstraints[95] = "AccTransaction,LedgerNumberBook,6,int,";
                strConstraints[96] = "AccTransaction,LedgerNumberHead,7,int,";
                strConstraints[97] = "AccTransaction,CostCentreNumber,8,int,";
                strConstraints[98] = "AccTransaction,MemberNumber,9,int,";
                strConstraints[99] = "AccTransaction,TransactionAmount,10,float,";
                strConstraints[100] = "AccTransaction,TransactionRemarks,11,varchar,150";
                strConstraints[101] = "AccTransaction,CostCentreNumberBook,12,int,";
                strConstraints[102] = "AccTransaction,CostCentreNumberHead,13,int,";
                strConstraints[103] = "AccTransaction,LocationNumber,14,tinyint,";
                strConstraints[104] = "AccTransaction,CompanyNumber,15,tinyint,";

                strConstraints[105] = "AccTransDetails,AccTransNumber,1,bigint,";
                strConstraints[106] = "AccTransDetails,TransHeadNumber,2,int,";
                strConstraints[107] = "AccTransDetails,TransTypeNumber,3,smallint,";
                strConstraints[108] = "AccTransDetails,TransactionDate,4,date,";
                strConstraints[109] = "AccTransDetails,ReconcileDate,5,date,";
                strConstraints[110] = "AccTransDetails,CostCentreNumber,6,int,";
                strConstraints[111] = "AccTransDetails,MemberNumber,7,int,";
                strConstraints[112] = "AccTransDetails,CustomerNumber,8,int,";
                strConstraints[113] = "AccTransDetails,LedgerDebitAmount,9,float,";
                strConstraints[114] = "AccTransDetails,LedgerCreditAmount,10,float,";
                strConstraints[115] = "AccTransDetails,TransactionRemarks,11,varchar,150";

                // The MstrLedgerDetails entries start at position 11. They include
                // LedgerPrintName, the one nvarchar column, which ListLedgerMalayalam uses as a
                // display name. They also include SeriesNumber, CostGroupNumber and
                // LedgerNumberSalesman, which ListGroupedItems and SaveLedgerGrouping filter on or
                // set.
                strConstraints[116] = "MstrLedgerDetails,VoucherMatching,11,tinyint,";
                strConstraints[117] = "MstrLedgerDetails,LedgerSortOrder,12,int,";
                strConstraints[118] = "MstrLedgerDetails,LedgerEmail,13,varchar,150";
                strConstraints[119] = "MstrLedgerDetails,ContactPerson,14,varchar,150";
                strConstraints[120] = "MstrLedgerDetails,ChequeNextNumber,15,bigint,";
                strConstraints[121] = "MstrLedgerDetails,ChequeDesignName,16,varchar,150";

                strConstraints[122] = "MstrLedgerDetails,LedgerDistance,17,varchar,50";
                strConstraints[123] = "MstrLedgerDetails,LedgerPrintName,18,nvarchar,150";
                strConstraints[124] = "MstrLedgerDetails,SeriesNumber,19,smallint,";
                strConstraints[125] = "MstrLedgerDetails,CostGroupNumber,20,smallint,";
                strConstraints[126] = "MstrLedgerDetails,LedgerNumberSalesman,21,int,";

                // ConvertTableStructure turns the string array into the DataTable that
                // UpdateDatabaseStructure passes to BLDataAccess.UpdateTableStructure.
                dtbConstants = ConvertTableStructure(strConstraints);
                return dtbConstants;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : AccountsDatabaseStructure", ex.Message);
                return null;
            }
        }
    }
}
