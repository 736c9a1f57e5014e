/*
 * Reads and writes member master rows, their related lookups and per-year opening balances by
 * building SQL text and handing it to BLDataAccess. Saving starts at SaveDetails, which runs the
 * code-duplication check and then picks an update or an insert from EditMode; SeekDetails sets
 * EditMode to true whenever it loads a row, so a member loaded here and then saved becomes an
 * update. Text values pass through EscapeQuote and the birth date through DateLiteral before they
 * are placed in the SQL. Most public methods catch exceptions, record them on objErr and return
 * false, null or an empty result. The opening-balance methods key each row by member, ledger and
 * the year and location held in BOGlobal.
 */
using System;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BOL;
using MasterTools.DAL;
using DataAccess.BLL;
using FileAccess.BLL;

using Member.BOL;

namespace Member.DAL
{
    /// <summary>
    /// Data access for the MstrMember table and its satellite tables, built on DAMasterDetails,
    /// which supplies objErr, NextKeyNumber and ConvertTableStructure. After a database call,
    /// several methods copy BLDataAccess.objErr into objErr so the caller can read the error state
    /// from this object.
    /// </summary>
    public class DAMstrMember : DAMasterDetails
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil. Null comes back as null, and C# string concatenation
        /// turns that into nothing, so a null field is written as an empty literal ''.
        /// </summary>
        private static string EscapeQuote(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        /// <summary>
        /// Turns a date string into a SQL literal or the bare keyword NULL. The input may already
        /// carry its own quotes, and those are removed before the value is quoted again, so the
        /// stored text never ends up with doubled outer quotes.
        /// </summary>
        private static string DateLiteral(string strValue)
        {
            if (strValue == null) return "NULL";
            string strDate = strValue.Trim();
            // Removes only one outer pair of quotes and needs at least two characters, so an input
            // of " 'abc' " trims to 'abc', loses its quotes and comes back as 'abc'. A lone quote
            // is too short to strip and is escaped as data instead.
            if (strDate.Length >= 2 && strDate.StartsWith("'") && strDate.EndsWith("'"))
                strDate = strDate.Substring(1, strDate.Length - 2).Trim();
            // Blank text, or the word null in any letter case, gives unquoted NULL so the date
            // column is cleared rather than given an empty string. For example, "''" strips to an
            // empty string and yields NULL.
            if (strDate.Length == 0 || String.Equals(strDate, "NULL", StringComparison.OrdinalIgnoreCase))
                return "NULL";
            return "'" + EscapeQuote(strDate) + "'";
        }
        /// <summary>
        /// Entry point for saving a member. It returns false with nothing written when validation
        /// fails; otherwise it returns the result of the update or the insert. Any error it records
        /// is left on objErr.
        /// </summary>
        public bool SaveDetails(BOMstrMember boMain)
        {
            bool ReturnValue = false;
            try
            {
                // SaveValidation also replaces objErr with the validator's error state, so a
                // rejected duplicate code can be read from objErr after a false return.
                bool SaveStatus = SaveValidation(boMain);
                if (SaveStatus == true)
                {
                    // EditMode chooses between overwriting the row whose key is boMain.Number and
                    // creating a new row. SeekDetails sets it to true when a row is found, so a
                    // freshly built object is inserted unless the caller sets the flag.
                    if (boMain.EditMode == true)
                        ReturnValue = EditDetails(boMain);
                    else
                        ReturnValue = InsertDetails(boMain);
                }
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : SaveDetails", ex.Message);
                return false; ;
            }
        }
        /// <summary>
        /// Inserts a new member row under a freshly obtained key and returns the result of the
        /// statement. Every column written by EditDetails is written here too, together with
        /// MemberNumber.
        /// </summary>
        public bool InsertDetails(BOMstrMember boMain)
        {
            bool ReturnValue = false;
            try
            {
                // The key is stored on boMain before the SQL is built, so the caller's object
                // carries the new number after the call. It is also the value placed in the
                // MemberNumber column.
                boMain.Number = NextKeyNumber(boMain);

                string strQuery = "INSERT INTO MstrMember(MemberNumber, MemberName, MemberStatus, MemberCode, MemberRemarks, MemberTypeNumber, MemberClassNumber, MemberNumberParent, AreaCodeNumber, " +
                    "LedgerNumber, CustomerNumber, HouseName, MemberPlace, MemberPost, PostalCode, PhoneNumber, PhoneHome, IDCardNumber, MemberAge, MemberGender, MemBirthDate, MemberEmail, MemberLandMark)";
                // Name, house, place and post are written as N'' literals so they are sent as
                // Unicode text, while the code, phone, ID card, email and landmark fields use
                // plain literals. Numeric properties are concatenated as their string form without
                // quotes.
                strQuery += "VALUES (" + boMain.Number + ", N'" + EscapeQuote(boMain.Name) + "', " + boMain.Status + ", '" + EscapeQuote(boMain.Code) + "', '" + EscapeQuote(boMain.Remarks) + "', " + boMain.MemberTypeNumber + ", " + boMain.MemberClassNumber +
                    "," + boMain.MemberNumberParent + ", " + boMain.AreaCodeNumber + ", " + boMain.LedgerNumber + ", " + boMain.CustomerNumber + ", N'" + EscapeQuote(boMain.HouseName) + "', N'" + EscapeQuote(boMain.MemberPlace) + "', N'" + 
                    EscapeQuote(boMain.MemberPost) + "', '" + EscapeQuote(boMain.PostalCode) + "', '" + EscapeQuote(boMain.PhoneNumber) + "', '" + EscapeQuote(boMain.PhoneHome) + "', '" + EscapeQuote(boMain.IDCardNumber) + "', " + boMain.MemberAge + ", " + 
                    boMain.MemberGender + ", " + DateLiteral(boMain.MemberBirthDate) + ", '" + EscapeQuote(boMain.EmailAddress) + "', '" + EscapeQuote(boMain.LandMark) + "')";

                ReturnValue = BLDataAccess.ExecuteNonQuery(strQuery);
                // Takes over the data-access error state so that a false return can be explained
                // through this object's objErr.
                objErr = BLDataAccess.objErr;

                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : InsertDetails", ex.Message);
                return false; ;
            }
        }
        /// <summary>
        /// Overwrites every editable column of the member whose MemberNumber equals boMain.Number.
        /// The key column itself is never changed, and if no row has that number the statement
        /// affects nothing.
        /// </summary>
        public bool EditDetails(BOMstrMember boMain)
        {
            bool ReturnValue = false;
            bool EditStatus = false;

            try
            {
                // An empty code is replaced by the key in text form, for example Number 42 saves
                // MemberCode '42'. This also changes boMain.Code for the caller.
                if (String.IsNullOrEmpty(boMain.Code)) boMain.Code = boMain.Number.ToString();

                string strQuery = "UPDATE MstrMember SET MemberName = N'" + EscapeQuote(boMain.Name) + "', MemberStatus = " + boMain.Status + ", " +
                    "MemberCode = '" + EscapeQuote(boMain.Code) + "', MemberRemarks = '" + EscapeQuote(boMain.Remarks) + "', MemberTypeNumber = " + boMain.MemberTypeNumber + ", " +
                    "MemberClassNumber = " + boMain.MemberClassNumber + ", MemberNumberParent = " + boMain.MemberNumberParent + ", " +
                    "AreaCodeNumber = " + boMain.AreaCodeNumber + ", " +
                    "LedgerNumber = " + boMain.LedgerNumber + ", CustomerNumber = " + boMain.CustomerNumber + ", " +
                    "HouseName = N'" + EscapeQuote(boMain.HouseName) + "', MemberPlace = N'" + EscapeQuote(boMain.MemberPlace) + "', MemberPost = N'" + EscapeQuote(boMain.MemberPost) + "', " +
                    "PostalCode = '" + EscapeQuote(boMain.PostalCode) + "', PhoneNumber = '" + EscapeQuote(boMain.PhoneNumber) + "', " +
                    "PhoneHome = '" + EscapeQuote(boMain.PhoneHome) + "', IDCardNumber = '" + EscapeQuote(boMain.IDCardNumber) + "', " +
                    "MemberAge = " + boMain.MemberAge + ", MemberGender = " + boMain.MemberGender + ", " +
                    "MemBirthDate = " + DateLiteral(boMain.MemberBirthDate) + ", MemberEmail = '" + EscapeQuote(boMain.EmailAddress) + "', MemberLandMark = '" + EscapeQuote(boMain.LandMark) + "' ";
                // The row is matched only by key. FindDetails_Code and SelectDetails look members
                // up by MemberCode or PhoneNumber instead.
                strQuery += "WHERE (MemberNumber = " + boMain.Number + ")";

                EditStatus = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                ReturnValue = EditStatus;

                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : EditDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Lists every member, sorted by name, with columns renamed to NumberColumn, NameColumn,
        /// CodeColumn, HouseColumn, PlaceColumn and PhoneColumn for a search list.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strQuery = "";
            DataTable tbSearch = new DataTable();

            try
            {
                // SlNumber is a constant 0 in every row, so the column exists in the result and
                // can be filled in later.
                strQuery = "SELECT 0 AS SlNumber, MemberNumber AS NumberColumn, MemberName AS NameColumn, MemberCode AS CodeColumn, ";
                strQuery += "HouseName AS HouseColumn, MemberPlace AS PlaceColumn, PhoneNumber AS PhoneColumn ";
                strQuery += "FROM MstrMember ";
                strQuery += "ORDER BY MemberName ";

                tbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : ListDetailsTable", ex.Message);
            }

            // On an exception the empty table created at the start is returned, not null, so
            // callers can still read Rows.Count.
            return tbSearch;
        }
        /// <summary>
        /// Lists members with the code appended to the name in parentheses, for example name X with
        /// code M01 shows as "X (M01)". On an error it returns an empty table.
        /// </summary>
        public DataTable SearchMemberWithCode()
        {
            string strQuery = "";
            DataTable tbSearch = new DataTable();

            try
            {
                strQuery = "SELECT 0 AS SlNumber, MemberNumber AS NumberColumn, MemberName + ' (' + MemberCode + ')' AS NameColumn ";
                strQuery += "FROM MstrMember ";
                strQuery += "ORDER BY MemberName ";

                tbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : ListDetailsTable", ex.Message);
            }

            return tbSearch;
        }
        /// <summary>
        /// Returns number and name for members whose MemberClassNumber equals the given class,
        /// sorted by name. The integer is placed directly into the SQL.
        /// </summary>
        public DataTable SearchDetailsClassWise(int intMemClass)
        {
            string strQuery = "";
            DataTable tbSearch = new DataTable();

            try
            {
                strQuery = "SELECT MemberNumber AS NumberColumn, MemberName AS NameColumn ";
                strQuery += "FROM MstrMember ";
                strQuery += "WHERE (MemberClassNumber = " + intMemClass + ") ";
                strQuery += "ORDER BY MemberName ";

                tbSearch = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : ListDetailsTable", ex.Message);
            }

            return tbSearch;
        }
        /// <summary>
        /// Loads a member by key into a new object. The object is returned whether or not a row was
        /// found, because the result of SeekDetails is discarded, so callers check EditMode or the
        /// loaded fields. Null comes back only when an exception reaches this method's catch.
        /// </summary>
        public BOMstrMember FindDetails(long lngKeyNumber)
        {
            BOMstrMember boMain = new BOMstrMember();

            try
            {
                boMain.Number = lngKeyNumber;
                // SeekDetails catches its own errors, so a failed query still lets this method
                // return the partly filled object.
                SeekDetails(boMain);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Looks a member up by the text in boMain.Code, which is compared with both MemberCode and
        /// PhoneNumber, and fills boMain in place. Returns true only when a row was found.
        /// </summary>
        public bool FindDetails_Code(BOMstrMember boMain)
        {
            bool ReturnValue = false;

            try
            {
                ReturnValue = SeekDetails(boMain, true);
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : FindDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills boMain from the first row returned by SelectDetails, then makes up to three extra
        /// queries for the customer, ledger and parent member names. Returns true when a member row
        /// was found. With CodeSearch, a code can match one member and a phone number can match
        /// another; since the query has no ORDER BY, which row comes first is not fixed.
        /// </summary>
        public bool SeekDetails(BOMstrMember boMain, bool CodeSearch = false)
        {
            string strQuery = "";
            bool FindStatus = false;
            DataTable tbFind = new DataTable();
            bool ReturnValue;

            try
            {
                tbFind = SelectDetails(boMain, CodeSearch);

                // SelectDetails returns null after an exception, so this check turns that case
                // into a plain not-found result.
                if (tbFind != null)
                {
                    if (tbFind.Rows.Count != 0)
                    {
                        // Marking the object as loaded means a later SaveDetails will update this
                        // row instead of inserting a new one.
                        FindStatus = true;
                        boMain.EditMode = true;
                        // The key is read with UnboxInteger and widened to long. Every text field
                        // uses the same UnboxString argument of 250.
                        boMain.Number = (long)BLCommon.UnboxInteger(tbFind.Rows[0]["MemberNumber"]);
                        boMain.Name = BLCommon.UnboxString(tbFind.Rows[0]["MemberName"], 250);
                        boMain.Status = BLCommon.UnboxByte(tbFind.Rows[0]["MemberStatus"]);
                        boMain.Code = BLCommon.UnboxString(tbFind.Rows[0]["MemberCode"], 250);
                        boMain.Remarks = BLCommon.UnboxString(tbFind.Rows[0]["MemberRemarks"], 250);
                        boMain.MemberTypeNumber = BLCommon.UnboxInteger(tbFind.Rows[0]["MemberTypeNumber"]);
                        boMain.MemberTypeName = BLCommon.UnboxString(tbFind.Rows[0]["MemberTypeName"], 250);
                        boMain.MemberClassNumber = BLCommon.UnboxInteger(tbFind.Rows[0]["MemberClassNumber"]);
                        boMain.MemberClassName = BLCommon.UnboxString(tbFind.Rows[0]["MemberClassName"], 250);
                        boMain.MemberNumberParent = BLCommon.UnboxInteger(tbFind.Rows[0]["MemberNumberParent"]);
                        boMain.AreaCodeNumber = BLCommon.UnboxInteger(tbFind.Rows[0]["AreaCodeNumber"]);
                        boMain.HouseName = BLCommon.UnboxString(tbFind.Rows[0]["HouseName"], 250);
                        boMain.MemberPlace = BLCommon.UnboxString(tbFind.Rows[0]["MemberPlace"], 250);
                        boMain.MemberPost = BLCommon.UnboxString(tbFind.Rows[0]["MemberPost"], 250);
                        boMain.PostalCode = BLCommon.UnboxString(tbFind.Rows[0]["PostalCode"], 250);
                        boMain.PhoneNumber = BLCommon.UnboxString(tbFind.Rows[0]["PhoneNumber"], 250);
                        boMain.PhoneHome = BLCommon.UnboxString(tbFind.Rows[0]["PhoneHome"], 250);
                        boMain.LandMark = BLCommon.UnboxString(tbFind.Rows[0]["MemberLandMark"], 250);
                        boMain.IDCardNumber = BLCommon.UnboxString(tbFind.Rows[0]["IDCardNumber"], 250);
                        boMain.LedgerNumber = BLCommon.UnboxInteger(tbFind.Rows[0]["LedgerNumber"]);
                        boMain.MemberAge = BLCommon.UnboxByte(tbFind.Rows[0]["MemberAge"]);
                        boMain.MemberGender = BLCommon.UnboxInteger(tbFind.Rows[0]["MemberGender"]);
                        boMain.EmailAddress = BLCommon.UnboxString(tbFind.Rows[0]["MemberEmail"], 250);
                        boMain.MemberBirthDate = BLCommon.UnboxString(tbFind.Rows[0]["MemBirthDate"], 250);
                        boMain.CustomerNumber = BLCommon.UnboxInteger(tbFind.Rows[0]["CustomerNumber"]);

                        // A zero customer number means no linked customer, and the lookup is
                        // skipped, so CustomerName and CustomerCode keep whatever values boMain
                        // already had. The ledger and parent blocks follow the same rule.
                        if (boMain.CustomerNumber != 0)
                        {
                            strQuery = "SELECT CustomerNumber, CustomerName, CustomerCode ";
                            strQuery += "FROM MstrCustomer ";
                            strQuery += "WHERE (CustomerNumber = " + boMain.CustomerNumber + ")";

                            // tbFind is reused for each lookup; by this point every member field
                            // has already been copied out of the first result.
                            tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                            if (tbFind.Rows.Count != 0)
                            {
                                boMain.CustomerName = BLCommon.UnboxString(tbFind.Rows[0]["CustomerName"], 250);
                                boMain.CustomerCode = BLCommon.UnboxString(tbFind.Rows[0]["CustomerCode"], 250);
                            }
                        }

                        if (boMain.LedgerNumber != 0)
                        {
                            strQuery = "SELECT LedgerNumber, LedgerCode, LedgerName ";
                            strQuery += "FROM MstrLedger ";
                            strQuery += "WHERE (LedgerNumber = " + boMain.LedgerNumber + ")";

                            tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                            if (tbFind.Rows.Count != 0)
                            {
                                boMain.LedgerName = BLCommon.UnboxString(tbFind.Rows[0]["LedgerName"], 250);
                                boMain.LedgerCode = BLCommon.UnboxString(tbFind.Rows[0]["LedgerCode"], 250);
                            }
                        }

                        // The parent is another MstrMember row, found through MemberNumberParent.
                        // Its name and code are copied for display, while only the parent number
                        // itself is saved by InsertDetails and EditDetails.
                        if (boMain.MemberNumberParent != 0)
                        {
                            strQuery = "SELECT MemberNumber, MemberName, MemberCode ";
                            strQuery += "FROM MstrMember ";
                            strQuery += "WHERE (MemberNumber = " + boMain.MemberNumberParent + ")";

                            tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                            if (tbFind.Rows.Count != 0)
                            {
                                boMain.MemberNameParent = BLCommon.UnboxString(tbFind.Rows[0]["MemberName"], 250);
                                boMain.MemberCodeParent = BLCommon.UnboxString(tbFind.Rows[0]["MemberCode"], 250);
                            }
                        }

                    }

                }

                ReturnValue = FindStatus;
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : SeekDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds the member query with type and class names joined in, filtered either by code and
        /// phone or by key. Returns the raw table, or null after an exception.
        /// </summary>
        public DataTable SelectDetails(BOMstrMember boMain, bool CodeSearch)
        {
            string strQuery = "";
            DataTable tbFind = new DataTable();

            try
            {
                strQuery = "SELECT MstrMember.MemberNumber, MstrMember.MemberName, MstrMember.MemberStatus, MstrMember.MemberCode, MstrMember.MemberRemarks, MstrMember.MemberTypeNumber, MstrMemberType.MemberTypeName, ";
                strQuery += "MstrMember.MemberClassNumber, MstrMemberClass.MemberClassName, MstrMember.MemberNumberParent, MstrMember.CustomerNumber, MstrMember.LedgerNumber, MstrMember.HouseName, MstrMember.MemberPlace, ";
                strQuery += "MstrMember.MemberPost, MstrMember.PostalCode, MstrMember.PhoneNumber, MstrMember.PhoneHome, MstrMember.IDCardNumber, MstrMember.MemBirthDate, MstrMember.MemberAge, MstrMember.MemberGender, ";
                strQuery += "MstrMember.MemberEmail, MstrMember.MemberLandMark, MstrMember.AreaCodeNumber ";
                // Outer joins keep the member row when its class or type number has no matching
                // master row; MemberClassName or MemberTypeName then comes back as NULL.
                strQuery += "FROM ((MstrMember LEFT OUTER JOIN MstrMemberClass ON MstrMember.MemberClassNumber = MstrMemberClass.MemberClassNumber) LEFT OUTER JOIN MstrMemberType ON MstrMember.MemberTypeNumber = MstrMemberType.MemberTypeNumber) ";
                
                // In code search, the single value in boMain.Code is tested against both
                // MemberCode and PhoneNumber, so the same lookup finds a member by either one.
                if (CodeSearch)
                    strQuery += "WHERE (MstrMember.MemberCode = '" + EscapeQuote(boMain.Code) + "') OR (MstrMember.PhoneNumber = '" + EscapeQuote(boMain.Code) + "')";
                else
                    strQuery += "WHERE (MstrMember.MemberNumber = " + boMain.Number + ")";

                tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                return tbFind;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : SelectDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Takes a member number, not a type number, and returns that member's type settings,
        /// including the membership and subscription amounts. A new, unfilled object is returned
        /// when the member does not exist or an error occurs.
        /// </summary>
        public BOMstrMemberType FindTypeDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable tbFind = new DataTable();
            BOMstrMemberType boMain = new BOMstrMemberType();

            try
            {
                strQuery = "SELECT MstrMember.MemberNumber, MstrMember.MemberTypeNumber, MstrMemberType.MemberTypeName, MstrMemberType.MemberTypeStatus, MstrMemberType.MemberTypeCode, MstrMemberType.MembershipAmount, MstrMemberType.SubscriptionAmount, MstrMemberType.MemberTypeRemarks ";
                strQuery += "FROM MstrMember LEFT OUTER JOIN MstrMemberType ON MstrMember.MemberTypeNumber = MstrMemberType.MemberTypeNumber ";  
                strQuery += "WHERE (MstrMember.MemberNumber = " + lngKeyNumber + ")";

                tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                // With no member row the defaults of the new BOMstrMemberType are left unchanged.
                if (tbFind.Rows.Count != 0)
                {
                    // Convert.ToInt64 throws on a database NULL, so a member with no
                    // MemberTypeNumber ends in the catch, and the object comes back with its
                    // default values.
                    boMain.Number = Convert.ToInt64(tbFind.Rows[0]["MemberTypeNumber"]);
                    boMain.Name = tbFind.Rows[0]["MemberTypeName"].ToString().Trim();
                    boMain.Status = BLCommon.UnboxByte(tbFind.Rows[0]["MemberTypeStatus"]);
                    boMain.Code = BLCommon.UnboxString(tbFind.Rows[0]["MemberTypeCode"], 250).Trim();
                    boMain.Remarks = BLCommon.UnboxString(tbFind.Rows[0]["MemberTypeRemarks"], 250).Trim();
                    boMain.MembershipAmount = BLCommon.UnboxDouble(tbFind.Rows[0]["MembershipAmount"]);
                    boMain.SubscriptionAmount = BLCommon.UnboxDouble(tbFind.Rows[0]["SubscriptionAmount"]);
                }

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : FindDetails", ex.Message);
            }

            return boMain;
        }
        /// <summary>
        /// Deletes a member together with its child rows. Children are removed first: the family
        /// rows, if that table exists, then the details rows, then the master row.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool ReturnValue = false;
                string strQuery;

                // The family table is checked first because it is optional; deleting from a table
                // that does not exist would raise an error before the member row is reached.
                if (BLDataAccess.CheckTableExists("MstrMemberFamily"))
                {
                    strQuery = "DELETE FROM MstrMemberFamily WHERE (MemberNumber = " + lngKeyNumber + ")";
                    ReturnValue = BLDataAccess.ExecuteNonQuery(strQuery);
                }

                strQuery = "DELETE FROM MstrMemberDetails WHERE (MemberNumber = " + lngKeyNumber + ")";
                ReturnValue = BLDataAccess.ExecuteNonQuery(strQuery);
                 

                // ReturnValue is overwritten by each statement, so the value returned reflects
                // only this final delete, and objErr is copied only after it.
                strQuery = "DELETE FROM MstrMember WHERE (MemberNumber = " + lngKeyNumber + ")";
                ReturnValue = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Delegates to DAMasterValidation.CheckCodeDuplication and returns its result, replacing
        /// this object's objErr with the validator's error state.
        /// </summary>
        public bool SaveValidation(BOMstrMember boMstr)
        {
            bool SaveStatus = true;

            DAMasterValidation daVal = new DAMasterValidation();

            try
            {
                SaveStatus = daVal.CheckCodeDuplication(boMstr);
                objErr = daVal.objErr;
                return SaveStatus;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : SaveValidation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the MemberNumber of the member with the given code.
        /// </summary>
        public int FindMemberNumber(string strMemCode)
        {
            string strQuery = "";
            int intMemberNumber = 0;

            try
            {
                strQuery = "SELECT MemberNumber FROM MstrMember WHERE (MemberCode = '" + EscapeQuote(strMemCode) + "')";
                intMemberNumber = (int)BLDataAccess.ExecuteScalarQuery(strQuery);
                return intMemberNumber;
            }
            catch (Exception)
            {
                // Any failure, including a query that finds no row or a scalar the cast cannot
                // handle, returns 0 without touching objErr, so 0 is the only sign that nothing
                // was found.
                return 0;
            }
        }
        /// <summary>
        /// Returns the member's ledger as a BOMaster whose Number and Name hold the ledger number
        /// and ledger name. The outer join keeps the member row even when the ledger row is
        /// missing, giving a number with no name. An unknown member gives a default BOMaster.
        /// </summary>
        public BOMaster GetMemberLedger(int MemberNumber)
        {
            string strQuery = "";
            BOMaster boMstr = new BOMaster();
            DataTable tbFind = new DataTable();

            try
            {
                strQuery = "SELECT MstrMember.MemberNumber, MstrMember.LedgerNumber, MstrLedger.LedgerName ";
                strQuery += "FROM MstrMember LEFT OUTER JOIN MstrLedger ON MstrMember.LedgerNumber = MstrLedger.LedgerNumber ";
                strQuery += "WHERE (MstrMember.MemberNumber = " + MemberNumber + ")";

                tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                if (tbFind.Rows.Count != 0)
                {
                    boMstr.Number = (long)BLCommon.UnboxInteger(tbFind.Rows[0]["LedgerNumber"]);
                    boMstr.Name = BLCommon.UnboxString(tbFind.Rows[0]["LedgerName"], 250);
                }

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : GetMemberLedger", ex.Message);
            }

            return boMstr;
        }  
        /// <summary>
        /// Finds members whose mobile or home phone contains the given digits, ignoring spaces and
        /// hyphens, sorted by name. The phone also comes back as CodeColumn. A null argument throws
        /// at Replace, which the catch turns into a null return.
        /// </summary>
        public DataTable SearchMemberPhone(string strMemberPhone)
        {
            string strQuery = "";
            string strSearch1 = "";
            string strSearch2 = "";
            string strSearch3 = "";
            DataTable tbSearch = new DataTable();

            try
            {
                strSearch1 = "SELECT MstrMember.MemberNumber, MstrMember.MemberCode, MstrMember.MemberName, MstrMember.LedgerNumber, MstrMember.MemberStatus, MstrMember.MemberTypeNumber, MstrMember.MemberRemarks, MstrMember.HouseName, MstrMember.MemberPlace, MstrMember.MemberPost, MstrMember.PostalCode, MstrMember.PhoneNumber, MstrMember.PhoneHome, MstrMember.AreaCodeNumber, ";
                strSearch2 = "FROM MstrMember ";
                strSearch1 += "MstrMember.MemberNumber AS NumberColumn, MstrMember.MemberName AS NameColumn,  ";
                // Spaces and hyphens become the LIKE wildcard %. For example, "98 76-5" turns into
                // the pattern %98%76%5%, which also matches numbers stored with other separators
                // or with extra characters between those digit groups.
                strMemberPhone = strMemberPhone.Replace(' ', '%');
                strSearch1 += "MstrMember.PhoneNumber AS CodeColumn ";
                strMemberPhone = strMemberPhone.Replace('-', '%');
                // Quotes are escaped only after the wildcard substitution, so the two steps do not
                // interfere with each other.
                strMemberPhone = EscapeQuote(strMemberPhone);
                strSearch3 = "WHERE (MstrMember.PhoneNumber LIKE '%" + strMemberPhone + "%') OR (MstrMember.PhoneHome LIKE '%" + strMemberPhone + "%')";
                strQuery = strSearch1 + strSearch2 + strSearch3;
                strQuery += "ORDER BY MstrMember.MemberName";

                tbSearch = BLDataAccess.ExecuteDataQuery(strQuery);

                return tbSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMemberDetails : SearchMemberCustomer", ex.Message);
                return null;
            }
        }   
        /// <summary>
        /// Lists the members linked to one customer, sorted by name, with the constant SlNumber
        /// column used by the other search lists. Returns null after an exception.
        /// </summary>
        public DataTable ListMemberCustomer(int intCustomerNumber)
        {
            string strQuery = "";
            DataTable tbSearch = new DataTable();

            try
            {
                strQuery = "SELECT 0 AS SlNumber, MemberNumber AS NumberColumn, MemberName AS NameColumn ";
                strQuery += "FROM MstrMember ";
                strQuery += "WHERE (MstrMember.CustomerNumber = " + intCustomerNumber + ")";
                strQuery += "ORDER BY MemberName ";

                tbSearch = BLDataAccess.ExecuteDataQuery(strQuery);

                return tbSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : ListMemberCustomer", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Passes the column descriptor table from MemberDatabaseStructure to
        /// BLDataAccess.UpdateTableStructure and returns that call's result.
        /// </summary>
        public bool UpdateDatabaseStructure()
        {
            bool ReturnValue = false;
            DataTable tbStructure = new DataTable();

            try
            {
                tbStructure = MemberDatabaseStructure();
                ReturnValue = BLDataAccess.UpdateTableStructure(tbStructure);
                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : CreateDatabaseStructure", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Each entry reads as "table,column,position,type,length", and the length is left blank
        /// for types that have none. The array size must equal the number of entries, 65 here.
        /// Entries after the opening table were appended later, so their positions do not follow
        /// array order.
        /// </summary>
        DataTable MemberDatabaseStructure()
        {
            DataTable tbStructure = new DataTable();

            // Index 64 is the last slot written, so adding an entry without enlarging the array
            // throws IndexOutOfRangeException; the catch then returns null and
            // UpdateDatabaseStructure receives no structure.
            string[] strColArray = new string[65];

            try
            {
                //---------Member Type Table structure values-----------
                strColArray[0] = "MstrMemberType,MemberTypeNumber,1,tinyint,";
                strColArray[1] = "MstrMemberType,MemberTypeName,2,varchar,50";
                strColArray[2] = "MstrMemberType,MemberTypeStatus,3,tinyint,";
                strColArray[3] = "MstrMemberType,MembershipAmount,4,float,";
                strColArray[4] = "MstrMemberType,SubscriptionAmount,5,float,";
                strColArray[5] = "MstrMemberType,MemberTypeCode,6,varchar,25";
                strColArray[6] = "MstrMemberType,MemberTypeRemarks,7,varchar,150";
                strColArray[7] = "MstrMemberType,MemberCodeNext,8,int,";
                strColArray[8] = "MstrMemberType,MemberCodePrefix,9,varchar,50";
                //---------Member Class Table structure values-----------
                strColArray[9] = "MstrMemberClass,MemberClassNumber,1,tinyint,";
                strColArray[10] = "MstrMemberClass,MemberClassName,2,varchar,50";
                strColArray[11] = "MstrMemberClass,MemberClassStatus,3,tinyint,";
                strColArray[12] = "MstrMemberClass,MembershipAmount,4,float,";
                strColArray[13] = "MstrMemberClass,SubscriptionAmount,5,float,";
                strColArray[14] = "MstrMemberClass,MemberClassRemarks,6,varchar,50";
                //---------Member Table structure values-----------
                strColArray[15] = "MstrMember,MemberNumber,1,int,";
                strColArray[16] = "MstrMember,MemberName,2,varchar,50";
                strColArray[17] = "MstrMember,MemberStatus,3,tinyint,";
                strColArray[18] = "MstrMember,MemberCode,4,varchar,25";
                strColArray[19] = "MstrMember,MemberRemarks,5,varchar,50";
                strColArray[20] = "MstrMember,MemberTypeNumber,6,tinyint,";
                strColArray[21] = "MstrMember,MemberClassNumber,7,tinyint,";
                strColArray[22] = "MstrMember,HouseName,8,varchar,50";
                strColArray[23] = "MstrMember,MemberPlace,9,varchar,50";
                strColArray[24] = "MstrMember,MemberPost,10,varchar,50";
                strColArray[25] = "MstrMember,PostalCode,11,varchar,50";
                strColArray[26] = "MstrMember,PhoneNumber,12,varchar,50";
                strColArray[27] = "MstrMember,PhoneHome,13,varchar,50";
                strColArray[28] = "MstrMember,MemberEmail,14,varchar,50";
                strColArray[29] = "MstrMember,LedgerNumber,15,int,";
                // This date column is the one DateLiteral writes, either a quoted value or NULL.
                strColArray[30] = "MstrMember,MemBirthDate,16,date,";
                strColArray[31] = "MstrMember,MemberAge,17,tinyint,";
                strColArray[32] = "MstrMember,MemberGender,18,tinyint,";
                strColArray[33] = "MstrMember,AreaCodeNumber,19,int,";
                strColArray[34] = "MstrMember,CustomerNumber,20,int,";
                strColArray[35] = "MstrMember,ProductNumber,21,int,";
                strColArray[36] = "MstrMember,IDCardNumber,22,varchar,50";
                strColArray[37] = "MstrMember,PANCardNumber,23,varchar,50";
                //---------Member Details Table structure values-----------
                strColArray[38] = "MstrMemberDetails,MemberNumber,1,int,";
                strColArray[39] = "MstrMemberDetails,GuardianName,2,varchar,50";
                strColArray[40] = "MstrMemberDetails,Relationship,3,tinyint,";
                strColArray[41] = "MstrMemberDetails,BloodGroup,4,tinyint,";
                strColArray[42] = "MstrMemberDetails,RegistrationFees,5,float,";
                strColArray[43] = "MstrMemberDetails,ConsultationFees,6,float,";
                strColArray[44] = "MstrMemberDetails,MaritalStatus,7,tinyint,";
                strColArray[45] = "MstrMemberDetails,EmployeeNumber,8,int,";
                //---------Member Opening Table structure values-----------
                strColArray[46] = "TransMemberOpening,MemberNumber,1,int,";
                strColArray[47] = "TransMemberOpening,LedgerNumber,2,int,";
                strColArray[48] = "TransMemberOpening,YearNumber,3,tinyint,";
                strColArray[49] = "TransMemberOpening,DebitAmount,4,float,";
                strColArray[50] = "TransMemberOpening,CreditAmount,5,float,";

                strColArray[51] = "MstrMemberDetails,MemberNumberAdvice,9,int,";
                strColArray[52] = "MstrMemberDetails,MemberJoinDate,10,int,";
                strColArray[53] = "MstrMemberDetails,ApprovedDate,11,int,";
                // MemberLandMark is written and read by the insert, update and seek methods as
                // MemberLandMark, while those methods use the property name LandMark.
                strColArray[54] = "MstrMember,MemberLandMark,24,varchar,50";

                strColArray[55] = "MstrMemberType,ApplicationFee,10,float,";
                strColArray[56] = "MstrMemberType,WorkingFund,10,float,";
                strColArray[57] = "MstrMemberType,DepositAmount,10,float,";
                strColArray[58] = "MstrMemberType,OtherCharges,10,float,";

                strColArray[59] = "MstrMember,MemberNumberParent,9,int,";

                strColArray[60] = "MstrMemberDetails,NomineeName,12,varchar,50";
                strColArray[61] = "MstrMemberDetails,RelationNumberNominee,13,tinyint,";
                strColArray[62] = "MstrMemberDetails,NomineeDocument,14,varchar,50";
                strColArray[63] = "MstrMemberDetails,DocTypeNumberNominee,15,tinyint,";

                // LocationNumber is the column that the opening-balance methods filter by,
                // together with YearNumber, using the values in BOGlobal.
                strColArray[64] = "TransMemberOpening,LocationNumber,6,tinyint,";

                // ConvertTableStructure turns the descriptor strings into the DataTable that
                // UpdateDatabaseStructure passes on.
                tbStructure = ConvertTableStructure(strColArray);

                return tbStructure;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrLedger : AccountsDatabaseStructure", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Stores one opening balance for a member and ledger in the current year and location
        /// taken from BOGlobal. Any existing row for that key is deleted and a new one inserted, so
        /// repeated saves replace rather than add.
        /// </summary>
        public bool SaveMemberOpening(BOMstrMemberOpening boOpening)
        {
            string strQuery = "";
            bool ReturnValue = false;
            int intYear = 0;
            int intLocation = 0;

            try
            {
                intYear = BOGlobal.YearNumber;
                intLocation = BOGlobal.LocationNumber;

                // The result of the delete is not checked; a missing earlier row is the normal
                // first-save case.
                strQuery = "DELETE FROM TransMemberOpening ";
                strQuery += "WHERE (MemberNumber = " + boOpening.MemberNumber + ") AND (LedgerNumber = " + boOpening.LedgerNumber + ") ";
                strQuery += "AND (LocationNumber = " + intLocation + ") AND (YearNumber = " + intYear + ")";
                BLDataAccess.ExecuteNonQuery(strQuery);

                strQuery = "INSERT INTO TransMemberOpening (MemberNumber, LedgerNumber, YearNumber, LocationNumber, DebitAmount, CreditAmount)";
                strQuery += "VALUES (" + boOpening.MemberNumber + ", " + boOpening.LedgerNumber + "," + intYear + ", " + intLocation + ","+boOpening.DebitAmount+","+boOpening.CreditAmount+")";
                // The value returned is only the insert's result.
                ReturnValue = BLDataAccess.ExecuteNonQuery(strQuery);

                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveMemberOpening", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists opening balances for the current year and location. Each row has the member, the
        /// ledger and the net amount, sorted by member name and ledger name. Filters are optional:
        /// a zero member or ledger number means no filter on that field.
        /// </summary>
        public DataTable SearchMemberOpening(BOMstrMemberOpening boSearch)
        {
            string strQuery = "";
            string Query = "";
            int intYear = 0;
            int intLocation = 0;
            DataTable tbSearch = new DataTable();

            try
            {
                intYear = BOGlobal.YearNumber;
                intLocation = BOGlobal.LocationNumber;

                // OpeningAmount is debit minus credit, for example debit 500 and credit 200 give
                // 300, and a larger credit gives a negative amount.
                strQuery = "SELECT 0 AS SlNumber, MstrMember.MemberNumber, MstrMember.MemberCode, MstrMember.MemberName, MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, " +
                    "(MemberOpening.DebitAmount - MemberOpening.CreditAmount) AS OpeningAmount ";
                // Filtering year and location inside the subquery, before the joins, keeps the
                // right join from dropping members that have no opening in this year.
                strQuery += "FROM (SELECT MemberNumber, LedgerNumber, YearNumber, DebitAmount, CreditAmount FROM TransMemberOpening WHERE (YearNumber = " + intYear + ") AND (LocationNumber = "+intLocation+")) AS MemberOpening ";
                // The right join returns every member, including those with no opening row; their
                // ledger and amount columns come back NULL.
                strQuery += "LEFT OUTER JOIN MstrLedger ON MemberOpening.LedgerNumber = MstrLedger.LedgerNumber RIGHT OUTER JOIN MstrMember ON MemberOpening.MemberNumber = MstrMember.MemberNumber ";

                if (boSearch.MemberNumber != 0)
                    Query = "WHERE (MstrMember.MemberNumber = " + boSearch.MemberNumber + ") ";

                // The WHERE or AND keyword depends on whether the member filter was added first.
                // For example, member 0 and ledger 7 give "WHERE (MstrLedger.LedgerNumber = 7)". A
                // ledger filter drops members without an opening row, because their ledger number
                // is NULL.
                if (boSearch.LedgerNumber != 0)
                {
                    if (!String.IsNullOrEmpty(Query))
                        Query += "AND ";
                    else
                        Query += "WHERE ";
                    Query += "(MstrLedger.LedgerNumber = " + boSearch.LedgerNumber + ") ";
                }

                strQuery += Query;
                strQuery += "ORDER BY MstrMember.MemberName, MstrLedger.LedgerName ";

                tbSearch = BLDataAccess.ExecuteDataQuery(strQuery);

                return tbSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : SearchMemberOpening", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up the opening row for the member and ledger in boOpening, within the current year
        /// and location, and copies it into boOpening. Returns true only when a row exists;
        /// otherwise boOpening is left as passed in.
        /// </summary>
        public bool FindMemberOpening(BOMstrMemberOpening boOpening)
        {
            string strQuery = "";
            int intYear = 0;
            bool FindStatus = false;
            int intLocation = 0;
            DataTable tbFind = new DataTable();

            try
            {
                intYear = BOGlobal.YearNumber;
                intLocation = BOGlobal.LocationNumber;

                strQuery = "SELECT MemberNumber, LedgerNumber, YearNumber, DebitAmount, CreditAmount ";
                strQuery += "FROM TransMemberOpening ";
                strQuery += "WHERE (MemberNumber = " + boOpening.MemberNumber + ") AND (LedgerNumber = " + boOpening.LedgerNumber + ")";
                strQuery += "AND (LocationNumber = " + intLocation + ") AND (YearNumber = " + intYear + ")";  

                tbFind = BLDataAccess.ExecuteDataQuery(strQuery);

                if (tbFind != null)
                {
                    if (tbFind.Rows.Count > 0)
                    {
                        FindStatus = true;
                        // Year and location are copied from BOGlobal, the same values used in the
                        // WHERE clause, rather than read back from the row.
                        boOpening.YearNumber = intYear;
                        boOpening.LocationNumber = intLocation;
                        boOpening.MemberNumber = BLCommon.UnboxLongInt(tbFind.Rows[0]["MemberNumber"]);
                        boOpening.LedgerNumber = BLCommon.UnboxLongInt(tbFind.Rows[0]["LedgerNumber"]);
                        boOpening.DebitAmount = BLCommon.UnboxDouble(tbFind.Rows[0]["DebitAmount"]);
                        boOpening.CreditAmount = BLCommon.UnboxDouble(tbFind.Rows[0]["CreditAmount"]);
                    }
                }

                return FindStatus;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindMemberOpening", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the opening row for this member, ledger, year and location; rows for other
        /// years or locations are kept. Returns the result of the delete.
        /// </summary>
        public bool DeleteMemberOpening(BOMstrMemberOpening boOpening)
        {
            string strQuery = "";
            bool ReturnValue = false;
            int intYear = 0;
            int intLocation = 0;

            try
            {
                intYear = BOGlobal.YearNumber;
                intLocation = BOGlobal.LocationNumber;

                strQuery = "DELETE FROM TransMemberOpening ";
                strQuery += "WHERE (MemberNumber = " + boOpening.MemberNumber + ") AND (LedgerNumber = " + boOpening.LedgerNumber + ") ";
                strQuery += "AND (LocationNumber = " + intLocation + ") AND (YearNumber = " + intYear + ")";
                ReturnValue = BLDataAccess.ExecuteNonQuery(strQuery);

                return ReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DeleteMemberOpening", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the subscription amount of the member's type, or 0 after an exception, with the
        /// error recorded on objErr.
        /// </summary>
        public double FindSubscriptionAmount(long lngMemberNumber)
        {
            string strQuery = "";

            double FindAmount = 0;

            try
            {
                strQuery = "SELECT MstrMemberType.SubscriptionAmount ";
                // The inner join means a member whose type number has no MstrMemberType row
                // produces no row at all, unlike the outer joins used by FindTypeDetails.
                strQuery += "FROM MstrMember INNER JOIN MstrMemberType ON MstrMember.MemberTypeNumber = MstrMemberType.MemberTypeNumber ";
                strQuery += "WHERE (MstrMember.MemberNumber = " + lngMemberNumber + ")";

                FindAmount = BLDataAccess.ExecuteScalarQuery(strQuery);

                return FindAmount;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrMember : FindSubscriptionAmount", ex.Message);
                return 0;
            }
        }
    }
}
