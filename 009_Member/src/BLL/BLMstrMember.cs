/*
 * Business-layer wrapper around the member data access class DAMstrMember, and DAMstrMemberType
 * for member-type codes: most public methods create a data-access object, call the matching
 * method, and turn any exception into an ERR_GENERAL entry on objErr with a null, false or zero
 * result. After most data calls objErr is replaced by the data layer's static DAMaster.objErr, or
 * by BLMasterValidation.objErr after validation, so callers read errors from objErr rather than
 * catching exceptions. Saving runs validation, then the save, then advances the member type's next
 * code for new members, which relies on NextMemberTypeWiseCode having filled MemberCodeNext first.
 * Search tables get their SlNumber column renumbered 1, 2, 3 in row order, and the phone search
 * may ask the user to pick among several matches in a modal popup.
 */
using System;
using System.Linq;
using System.Data;
using Member.BOL;
using Member.DAL;
using BasicTools.UIL;

namespace Member.BLL
{
    /// <summary>
    /// objErr comes from the base class; methods here record failures on it instead of throwing,
    /// except GetMemberLedger.
    /// </summary>
    public class BLMstrMember : MasterTools.BLL.BLMasterDetail
    {
        /// <summary>
        /// Returns the data-layer save result; the next-code update is attempted only after a
        /// successful save and its own result is ignored, so a failed counter update still reports
        /// the member as saved. If validation fails nothing is written and false is returned with
        /// the validation error on objErr.
        /// </summary>
        public bool SaveDetails(BOMstrMember boMain)
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnResult = daMain.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;

                    // Done after the save so the type's counter moves only once a member has
                    // actually been stored.
                    if(blnResult)
                        UpdateMemberTypeNextCode(boMain);
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The table from DAMstrMember.SearchDetails must have a writable SlNumber column;
        /// otherwise the numbering throws and null is returned.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtbl = new DataTable();
            DAMstrMember daMain = new DAMstrMember();
            int intSlNo = 1;
            try
            {
                dtbl = daMain.SearchDetails();
                // The lambda captures intSlNo, so rows get 1, 2, 3 in the order Select() returns
                // them; a three-row result is numbered 1, 2, 3 whatever the query put there.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same data and numbering as SearchDetails, since it calls DAMstrMember.SearchDetails;
        /// only the name recorded on error differs.
        /// </summary>
        public DataTable SearchMembers()
        {
            DataTable dtbl = new DataTable();
            DAMstrMember daMain = new DAMstrMember();
            int intSlNo = 1;
            try
            {
                dtbl = daMain.SearchDetails();
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : SearchMembers", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the data-layer table as it is, with no SlNumber renumbering.
        /// </summary>
        public DataTable SearchMemberWithCode()
        {
            DataTable dtbl = new DataTable();
            DAMstrMember daMain = new DAMstrMember();
            try
            {
                dtbl = daMain.SearchMemberWithCode();
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : SearchMemberWithCode", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Passes the class number straight to the data layer; the table is not renumbered.
        /// </summary>
        public DataTable SearchDetailsClassWise(int intMemClass)
        {
            DataTable dtbl = new DataTable();
            DAMstrMember daMain = new DAMstrMember();
            try
            {
                dtbl = daMain.SearchDetailsClassWise(intMemClass);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : SearchDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// An exception is swallowed and 0 returned, with nothing recorded on objErr.
        /// </summary>
        public int FindMemberNumber(string strMemCode)
        {
            int intMemberNumber = 0;
            try
            {
                intMemberNumber = new DAMstrMember().FindMemberNumber(strMemCode);
                return intMemberNumber;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the object built by the data layer; an exception gives null, so callers must
        /// check for null.
        /// </summary>
        public BOMstrMember FindDetails(Int64 lngKeyNumber)
        {
            BOMstrMember boMain = new BOMstrMember();
            DAMstrMember daMain = new DAMstrMember();
            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Unlike the Int64 overload, the caller supplies the object and SeekDetails fills it in
        /// place; BLMstrMemberDetails.FindDetails builds on this overload.
        /// </summary>
        public bool FindDetails(BOMstrMember boMain)
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                blnResult = daMain.SeekDetails(boMain, false);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills boMember in place from the data layer's lookup by code and returns whether that
        /// succeeded.
        /// </summary>
        public bool FindDetails_Code(BOMstrMember boMember)
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                blnResult = daMain.FindDetails_Code(boMember);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a member type through DAMstrMember rather than DAMstrMemberType; null on
        /// exception.
        /// </summary>
        public BOMstrMemberType FindTypeDetails(Int64 lngKeyNumber)
        {
            BOMstrMemberType boMain = new BOMstrMemberType();
            DAMstrMember daMain = new DAMstrMember();
            try
            {
                boMain = daMain.FindTypeDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the shared master validation first; the introducer rule is checked only when that
        /// passes.
        /// </summary>
        bool SaveValidation(BOMstrMember boMain)
        {
            bool blnResult = true;
            MasterTools.BLL.BLMasterValidation blMain = new MasterTools.BLL.BLMasterValidation();

            try
            {
                blnResult = blMain.SaveValidate(boMain);

                // A nonzero parent equal to the member's own number is rejected: Number 25 with
                // MemberNumberParent 25 fails, while parent 0 means no introducer and skips the
                // check. This error is written to the current objErr before it would be swapped
                // for the validation's object.
                if (blnResult && boMain.MemberNumberParent != 0 && boMain.Number == boMain.MemberNumberParent)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_INPUTDATA, "SaveValidation", "Member and Introducer can not be same");
                    return false;
                }
                
                // Reached only when the member passes, so the validation's error object replaces
                // objErr here.
                objErr = MasterTools.BLL.BLMasterValidation.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// DeleteValidation must pass before anything is removed; in both branches objErr ends up
        /// as the validation's error object rather than the data layer's.
        /// </summary>
        public bool DeleteDetails(BOMstrMember boMain)
        {
            bool blnResult = true;
            DAMstrMember daMain = new DAMstrMember();
            MasterTools.BLL.BLMasterValidation blMain = new MasterTools.BLL.BLMasterValidation();

            try
            {
                if (blMain.DeleteValidation(boMain))
                {
                    blnResult = daMain.DeleteDetails(boMain.Number);
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                else
                {
                    blnResult = false;
                    objErr = MasterTools.BLL.BLMasterValidation.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// No try/catch, so exceptions from the data layer reach the caller.
        /// </summary>
        public MasterTools.BOL.BOMaster GetMemberLedger(int MemberNumber)
        {
            return new DAMstrMember().GetMemberLedger(MemberNumber);
        }

        /// <summary>
        /// Returns a filled member with EditMode true when one match is found or the user picks
        /// one; with no match, or when the pick matches no row, the result is a fresh BOMstrMember
        /// with EditMode not set.
        /// </summary>
        public BOMstrMember SearchMemberPhone(string strLedgerPhone)
        {
            System.Data.DataRow[] rows;
            long lngLedgerNumber = 0;
            DataTable dtSearch = new DataTable();
            DAMstrMember da = new DAMstrMember();
            BOMstrMember cVid = new BOMstrMember();
            frmSearchPopup frmSearch = new frmSearchPopup();

            try
            {
                dtSearch = da.SearchMemberPhone(strLedgerPhone);
                // A single match needs no choice from the user.
                if (dtSearch.Rows.Count == 1)
                {
                    cVid = ConvertToObject(dtSearch);
                    cVid.EditMode = true;
                }
                else if (dtSearch.Rows.Count > 1)
                {
                    // Several matches: the popup is shown modally over the whole table and is read
                    // for the chosen key in lngMstrNumber.
                    frmSearch.dtDataSearch = dtSearch;
                    frmSearch.ShowDialog();
                    lngLedgerNumber = frmSearch.lngMstrNumber;
                    frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    // The filter text is built from a long, so it is a numeric comparison; a pick
                    // of 42 gives "NumberColumn = 42". The table therefore needs NumberColumn as
                    // well as the Member columns read by ConvertToObject.
                    rows = dtSearch.Select("NumberColumn = " + lngLedgerNumber.ToString() + "");
                    if (rows.Length > 0)
                    {
                        // Called only with at least one row, since CopyToDataTable throws on an
                        // empty array.
                        dtSearch = rows.CopyToDataTable();
                        cVid = ConvertToObject(dtSearch);
                        cVid.EditMode = true;
                    }
                }
                return cVid;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrLedger : SearchLedgerPhoneTax", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Fills fields only when the table has exactly one row; any other count gives a blank
        /// member. A missing column throws from the row indexer, is recorded on objErr, and the
        /// partly filled object is still returned, with the fields set before that column keeping
        /// their values.
        /// </summary>
        private BOMstrMember ConvertToObject(DataTable dtSearch)
        {
            BOMstrMember cVid = new BOMstrMember();
            try
            {
                if (dtSearch.Rows.Count == 1)
                {
                    cVid.Number = BasicTools.BLL.BLCommon.UnboxInteger(dtSearch.Rows[0]["MemberNumber"]);
                    cVid.Name = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["MemberName"], 250);
                    cVid.Status = BasicTools.BLL.BLCommon.UnboxByte(dtSearch.Rows[0]["MemberStatus"]);
                    cVid.Code = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["MemberCode"], 250);
                    cVid.Remarks = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["MemberRemarks"], 250);

                    cVid.LedgerNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtSearch.Rows[0]["LedgerNumber"]);
                    cVid.HouseName = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["HouseName"], 250);
                    cVid.MemberPlace = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["MemberPlace"], 250);
                    cVid.MemberPost = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["MemberPost"], 250);
                    cVid.PostalCode = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["PostalCode"], 250);
                    cVid.PhoneNumber = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["PhoneNumber"], 250);
                    cVid.PhoneHome = BasicTools.BLL.BLCommon.UnboxString(dtSearch.Rows[0]["PhoneHome"], 250);
                    cVid.AreaCodeNumber = BasicTools.BLL.BLCommon.UnboxShortInt(dtSearch.Rows[0]["AreaCodeNumber"]);
                }
                return cVid;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "ConvertToObject", ex.Message);
                return cVid;
            }
        }

        /// <summary>
        /// Lists the members of one customer number, with SlNumber renumbered 1, 2, 3 as in
        /// SearchDetails.
        /// </summary>
        public DataTable ListMemberCustomer(int intCustomerNumber)
        {
            DataTable dtbl = new DataTable();
            DAMstrMember daMain = new DAMstrMember();
            int intSlNo = 1;
            try
            {
                dtbl = daMain.ListMemberCustomer(intCustomerNumber);
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : ListMemberCustomer", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The data layer gets a type object carrying only the member's type number and returns the
        /// code text; the counter it leaves in boType.MemberCodeNext is copied to boMain so a later
        /// SaveDetails can store it through UpdateMemberTypeNextCode. On an exception it returns an
        /// empty string and leaves MemberCodeNext untouched.
        /// </summary>
        public string NextMemberTypeWiseCode(BOMstrMember boMain)
        {
            string strNextCode = "";
            BOMstrMemberType boType = new BOMstrMemberType();
            DAMstrMemberType daType = new DAMstrMemberType();
            try
            {
                boType.Number = boMain.MemberTypeNumber;
                strNextCode = daType.NextMemberTypeWiseCode(boType);
                boMain.MemberCodeNext = boType.MemberCodeNext;

                return strNextCode;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Edited members and a zero MemberCodeNext are skipped with false; only a new member whose
        /// next code was fetched writes it back to its type. Exceptions give false with nothing on
        /// objErr.
        /// </summary>
        public bool UpdateMemberTypeNextCode(BOMstrMember boMain)
        {
            bool blnResult = false;

            BOMstrMemberType boType = new BOMstrMemberType();
            DAMstrMemberType daType = new DAMstrMemberType();

            try
            {
                if (!boMain.EditMode && boMain.MemberCodeNext != 0)
                {
                    boType.Number = boMain.MemberTypeNumber;
                    boType.MemberCodeNext = boMain.MemberCodeNext;
                    blnResult = daType.UpdateMemberTypeNextCode(boType);
                }
                return blnResult;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Passes straight to the data layer; objErr is not refreshed from it.
        /// </summary>
        public bool UpdateDatabaseStructure()
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                blnResult = daMain.UpdateDatabaseStructure();
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "UpdateDatabaseStructure", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// MemberNumber 0 means no member was chosen and is rejected before any data call.
        /// </summary>
        public bool SaveMemberOpening(BOMstrMemberOpening boOpening)
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                if (boOpening.MemberNumber == 0)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_INPUTDATA, "SaveMemberOpening", "Please select a member");
                    return false;
                }
                blnResult = daMain.SaveMemberOpening(boOpening);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "SaveMemberOpening", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Numbers rows 1, 2, 3 like SearchDetails but does not copy the data layer's objErr.
        /// </summary>
        public DataTable SearchMemberOpening(BOMstrMemberOpening boOpening)
        {
            DataTable dtbl = new DataTable();
            DAMstrMember daMain = new DAMstrMember();
            int intSlNo = 1;

            try
            {
                dtbl = daMain.SearchMemberOpening(boOpening);
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "SearchMemberOpening", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills boOpening in place; no input check is made here.
        /// </summary>
        public bool FindMemberOpening(BOMstrMemberOpening boOpening)
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                blnResult = daMain.FindMemberOpening(boOpening);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "FindMemberOpening", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same member check as SaveMemberOpening, made before the delete.
        /// </summary>
        public bool DeleteMemberOpening(BOMstrMemberOpening boOpening)
        {
            bool blnResult = false;
            DAMstrMember daMain = new DAMstrMember();

            try
            {
                if (boOpening.MemberNumber == 0)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_INPUTDATA, "DeleteMemberOpening", "Please select a member");
                    return false;
                }
                blnResult = daMain.DeleteMemberOpening(boOpening);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "DeleteMemberOpening", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns 0 on failure, the same as a real zero amount; objErr tells the two apart.
        /// </summary>
        public double FindSubscriptionAmount(long lngMemberNumber)
        {
            double dblAmount = 0;
            DAMstrMember daMain = new DAMstrMember();
            try
            {
                dblAmount = daMain.FindSubscriptionAmount(lngMemberNumber);
                return dblAmount;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMember : FindSubscriptionAmount", ex.Message);
                return 0;
            }
        }
    }

    /// <summary>
    /// Its signature matches SearchMemberOpening, so that method can be passed where this delegate
    /// is expected.
    /// </summary>
    public delegate DataTable SearchMemberLedgerOpening(BOMstrMemberOpening boSearch);
}
