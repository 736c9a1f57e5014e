/*
 * Maintains member types in MstrMemberType: name, status, code, fee amounts, remarks, and the
 * counter and prefix used to build member codes. SaveDetails runs SaveValidation, then
 * InsertDetails or EditDetails according to EditMode, then SaveMemberCodePrefix, stopping at the
 * first step that returns false. FindDetails and SearchDetails read rows back.
 * NextMemberTypeWiseCode and UpdateMemberTypeNextCode hand out codes from the per-type counter
 * MemberCodeNext and must be called in that order. objErr comes from the base class, and most
 * steps overwrite it with the data layer's error.
 */
using System;
using System.Data;
using System.Globalization;

using BasicTools.BLL;
using BasicTools.BOL;

using MasterTools.DAL;
using MasterTools.BOL;

using DataAccess.BLL;

namespace Member.DAL
{
    /// <summary>
    /// Data access for the MstrMemberType table. The methods build their SQL by string
    /// concatenation, so text values must pass through SqlText before they are embedded (the
    /// code prefix is saved with parameters).
    /// </summary>
    public class DAMstrMemberType : DAMasterDetails
    {
        /// <summary>
        /// Save the details
        /// </summary>
        public bool SaveDetails(Member.BOL.BOMstrMemberType boMain)
        {
            // Stays false when validation fails, so nothing is written and the caller gets false
            // with the objErr set by SaveValidation.
            bool blnReturn = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode == true)
                    {
                        blnReturn = EditDetails(boMain);
                    }
                    else
                    {
                        blnReturn = InsertDetails(boMain);
                    }

                    // The prefix is written only after the row exists; for a new type
                    // InsertDetails has just set boMain.Number, which the prefix UPDATE uses as
                    // its key.
                    if (blnReturn)
                    {
                        blnReturn = SaveMemberCodePrefix(boMain);
                    }
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Insert Details into MstrMemberType
        /// </summary>
        public bool InsertDetails(Member.BOL.BOMstrMemberType boMain)
        {
            try
            {
                // The new key from NextKeyNumber is stored on boMain, so both the caller and
                // SaveMemberCodePrefix work with the number that was inserted.
                boMain.Number = NextKeyNumber(boMain);

                bool blnReturn;
                String strQry = "INSERT INTO MstrMemberType(MemberTypeNumber, " +
                                                "MemberTypeName, MemberTypeStatus, MemberTypeCode, MembershipAmount, SubscriptionAmount, ApplicationFee, " +
                                                "WorkingFund, DepositAmount, OtherCharges, MemberCodeNext, MemberTypeRemarks)";
                // Amounts are formatted with the invariant culture, so the SQL text does not
                // depend on how the current culture formats doubles.
                strQry += "VALUES (" + boMain.Number + ", " +
                            "'" + SqlText(boMain.Name) + "', " + boMain.Status + ", '" + SqlText(boMain.Code) + "', " + Convert.ToString(boMain.MembershipAmount, CultureInfo.InvariantCulture) + ", " +
                            "" + Convert.ToString(boMain.SubscriptionAmount, CultureInfo.InvariantCulture) + ", " + Convert.ToString(boMain.ApplicationFee, CultureInfo.InvariantCulture) + ", " + Convert.ToString(boMain.WorkingFund, CultureInfo.InvariantCulture) + ", " + Convert.ToString(boMain.DepositAmount, CultureInfo.InvariantCulture) + ", " +
                            "" + Convert.ToString(boMain.OtherCharges, CultureInfo.InvariantCulture) + ", " + boMain.MemberCodeNext + ", " +
                            "'" + SqlText(boMain.Remarks) + "')";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQry);

                objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Edit Details for MstrMemberType
        /// </summary>
        public bool EditDetails(Member.BOL.BOMstrMemberType boMain)
        {
            try
            {
                bool blnReturn;
                // Rewrites every column except the key and MemberCodePrefix, which
                // SaveMemberCodePrefix handles; MemberCodeNext takes boMain's value as it stands,
                // so the stored counter becomes whatever the object holds.
                String strQry = "UPDATE MstrMemberType SET MemberTypeName = '" + SqlText(boMain.Name) + "', " +
                                "MemberTypeStatus = " + boMain.Status + ", MemberTypeCode = '" + SqlText(boMain.Code) + "', " +
                                "MembershipAmount = " + Convert.ToString(boMain.MembershipAmount, CultureInfo.InvariantCulture) + ", " +
                                "SubscriptionAmount = " + Convert.ToString(boMain.SubscriptionAmount, CultureInfo.InvariantCulture) + ", " +
                                "ApplicationFee = " + Convert.ToString(boMain.ApplicationFee, CultureInfo.InvariantCulture) + ", WorkingFund = " + Convert.ToString(boMain.WorkingFund, CultureInfo.InvariantCulture) + ", " +
                                "DepositAmount = " + Convert.ToString(boMain.DepositAmount, CultureInfo.InvariantCulture) + ", OtherCharges = " + Convert.ToString(boMain.OtherCharges, CultureInfo.InvariantCulture) + ", " +
                                "MemberCodeNext = " + boMain.MemberCodeNext + ", MemberTypeRemarks = '" + SqlText(boMain.Remarks) + "' ";
                // The key is boMain.Number, so the object must carry the number of an existing
                // row, as one filled by FindDetails does.
                strQry += "WHERE (MemberTypeNumber = " + boMain.Number + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQry);

                objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Stores the prefix that NextMemberTypeWiseCode puts before MemberCodeNext on the saved
        /// row (through the parameterized ExecuteDataQuery, which returns an empty table for it).
        /// </summary>
        public bool SaveMemberCodePrefix(Member.BOL.BOMstrMemberType boMain)
        {
            try
            {
                // The list supplies @p0 and then @p1: first the prefix, with null stored as an
                // empty string, then the type's number.
                String strQry = "UPDATE MstrMemberType SET MemberCodePrefix = @p0 WHERE (MemberTypeNumber = @p1)";
                // Success means only that a table came back; the UPDATE itself yields no rows that
                // could be counted.
                bool blnReturn = BLDataAccess.ExecuteDataQuery(strQry, new System.Collections.Generic.List<object> { boMain.MemberCodePrefix ?? "", boMain.Number }) != null;

                objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : SaveMemberCodePrefix", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Find List of Details from MstrMemberType
        /// </summary>
        public DataTable SearchDetails()
        {
            string strQry;
            DataTable dtbDetails = new DataTable();
            
            try
            {
                strQry = "SELECT MemberTypeNumber AS NumberColumn, MemberTypeName AS NameColumn ";
                strQry += "FROM MstrMemberType ";
                strQry += "ORDER BY MemberTypeName ";

                // If this throws, the empty table created above is returned rather than null, and
                // the error is left in objErr.
                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : ListDetailsTable", ex.Message);
            }

            return dtbDetails;
        }

        /// <summary>
        /// Find Details from MstrMemberType based on the Number
        /// </summary>
        public Member.BOL.BOMstrMemberType FindDetails(long lngKeyNumber)
        {
            string strQry;
            DataTable dtbDetails = new DataTable();
            // A new object is returned in every case; when no row matches or the query throws, its
            // fields keep their defaults and EditMode is not set here.
            Member.BOL.BOMstrMemberType boMain = new Member.BOL.BOMstrMemberType();

            try
            {
                strQry = "SELECT MemberTypeNumber, MemberTypeName, MemberTypeStatus, MemberTypeCode, MembershipAmount, " +
                         "SubscriptionAmount, ApplicationFee, WorkingFund, DepositAmount, OtherCharges, MemberCodeNext, " +
                         "MemberTypeRemarks, MemberCodePrefix ";
                strQry += "FROM MstrMemberType ";
                strQry += "WHERE (MemberTypeNumber = " + lngKeyNumber + ")";

                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);

                if (dtbDetails.Rows.Count != 0)
                {
                    // EditMode true makes a later SaveDetails of this object take the EditDetails
                    // path for this Number.
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtbDetails.Rows[0]["MemberTypeNumber"]);
                    boMain.Name = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberTypeName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtbDetails.Rows[0]["MemberTypeStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberTypeCode"], 250);
                    boMain.Remarks = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberTypeRemarks"], 250);

                    boMain.MembershipAmount = BLCommon.UnboxDouble(dtbDetails.Rows[0]["MembershipAmount"]);
                    boMain.SubscriptionAmount = BLCommon.UnboxDouble(dtbDetails.Rows[0]["SubscriptionAmount"]);
                    boMain.ApplicationFee = BLCommon.UnboxDouble(dtbDetails.Rows[0]["ApplicationFee"]);
                    boMain.WorkingFund = BLCommon.UnboxDouble(dtbDetails.Rows[0]["WorkingFund"]);
                    boMain.DepositAmount = BLCommon.UnboxDouble(dtbDetails.Rows[0]["DepositAmount"]);
                    boMain.OtherCharges = BLCommon.UnboxDouble(dtbDetails.Rows[0]["OtherCharges"]);
                    boMain.MemberCodeNext = BLCommon.UnboxInteger(dtbDetails.Rows[0]["MemberCodeNext"]);
                    // The prefix is read here but written only by SaveMemberCodePrefix.
                    boMain.MemberCodePrefix = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberCodePrefix"], 250);
                }
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : FindDetails", ex.Message);
            }

            return boMain;
        }

        /// <summary>
        /// Removes the type row outright; lngKeyNumber is the MemberTypeNumber.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnReturn;
                String strQry = "DELETE FROM MstrMemberType WHERE (MemberTypeNumber = " + lngKeyNumber + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQry);

                objErr = BLDataAccess.objErr;

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns whatever DAMasterValidation.CheckValuesDuplication reports and takes over its
        /// objErr; SaveDetails writes only when this is true.
        /// </summary>
        public bool SaveValidation(Member.BOL.BOMstrMemberType boMstr)
        {
            bool blnRetun = true;

            DAMasterValidation dalMstr = new DAMasterValidation();

            try
            {
                blnRetun = dalMstr.CheckValuesDuplication(boMstr);
                objErr =dalMstr.objErr;

                return blnRetun;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorCodes.Code.General, "DAMstrMemberType : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the next member code as MemberCodePrefix followed by the text of MemberCodeNext,
        /// e.g. prefix AB with counter 17 gives AB17. It also stores the counter read into boType,
        /// which UpdateMemberTypeNextCode advances afterwards.
        /// </summary>
        public string NextMemberTypeWiseCode(Member.BOL.BOMstrMemberType boType)
        {
            string strQry = "";
            long lngMemberTypeNumber = 0;
            string strMemberCode = "";

            DataTable dtbDetails = new DataTable();

            try
            {
                lngMemberTypeNumber = boType.Number;

                strQry = "SELECT MemberCodeNext, MemberCodePrefix ";
                strQry += "FROM MstrMemberType ";
                strQry += "WHERE (MemberTypeNumber = " + lngMemberTypeNumber + ")";

                dtbDetails = BLDataAccess.ExecuteDataQuery(strQry);

                // With no row for the type, the result stays an empty string.
                if (dtbDetails.Rows.Count > 0)
                {
                    boType.MemberCodeNext = BLCommon.UnboxInteger(dtbDetails.Rows[0]["MemberCodeNext"]);
                    strMemberCode = BLCommon.UnboxString(dtbDetails.Rows[0]["MemberCodePrefix"], 250);
                    strMemberCode += BLCommon.UnboxString(dtbDetails.Rows[0]["MemberCodeNext"], 250);

                    // A counter of 0 gives an empty code instead of the prefix followed by 0,
                    // though the counter 0 is still left on boType.
                    if (boType.MemberCodeNext == 0)
                    {   
                        strMemberCode = "";
                    }
                }

                return strMemberCode;
            }
            catch (Exception)
            {
                // Any exception gives an empty code and leaves objErr as it was.
                return "";
            }
        } 
        
        /// <summary>
        /// Writes boType.MemberCodeNext + 1 as the new counter, so it advances from the value
        /// NextMemberTypeWiseCode read: 17 becomes 18. The table is not read again here, and
        /// neither success nor failure changes objErr.
        /// </summary>
        public bool UpdateMemberTypeNextCode(Member.BOL.BOMstrMemberType boType)
        {
            string strQry = "";
            long lngMemberTypeNumber = 0;
            int intMemberCodeNext = 0;

            bool blnReturn = false;

            try
            {
                lngMemberTypeNumber = boType.Number;
                intMemberCodeNext = boType.MemberCodeNext + 1;

                strQry = "UPDATE MstrMemberType ";
                strQry += "SET MemberCodeNext = " + intMemberCodeNext + " ";
                strQry += "WHERE (MemberTypeNumber = " + lngMemberTypeNumber + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strQry);

                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so embedded text stays inside its SQL literal; null is
        /// returned as null and concatenates as nothing, leaving an empty literal.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
