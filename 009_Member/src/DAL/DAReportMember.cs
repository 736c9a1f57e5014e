/*
 * Builds the member list report from the MstrMember table. ShowReport dispatches on the report
 * number to ShowMemberList, which assembles a SELECT with an optional WHERE clause from the report
 * settings and runs it through BLDataAccess. Failures are recorded in objErr and signalled by a
 * null result.
 */
using System;
using GeneralTools.BOL;
using GeneralTools.DAL;
using TransTools.BOL;
using DataAccess.BLL;
using BasicTools.BOL;
using System.Data;

namespace Member.DAL
{
    public class DAReportMember
    {
        static char chrDate = BLDataAccess.DateChar;
        /// <summary>
        /// Holds the error from the last failed call, so callers that get null back can read the
        /// reason here.
        /// </summary>
        public BOError objErr = new BOError();
        public DataTable ShowReport(BOReportBasic boRptBasic)
        {
            DataTable dtbShow = new DataTable();
            try
            {
                // Only report 1 is handled; any other number returns the empty table created
                // above, with no columns or rows.
                if (boRptBasic.ReportNumber == 1)
                {
                    dtbShow = ShowMemberList(boRptBasic);
                }
                return dtbShow;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)typError.GeneralError, "ShowReport", e.Message);
                return null;
            }

        }
        public DataTable ShowMemberList(BOReportBasic boRptBasic)
        {
            String strQuery = "";
            String strWhere = "";
            DataTable dtbBal = new DataTable();
            try
            {

                // Each fragment ends with a space so the following FROM and WHERE text joins
                // correctly.
                strQuery = "SELECT MstrMember.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrMember.HouseName, "
                            + "MstrMember.MemberPlace, MstrMember.MemberPost, MstrMember.PostalCode, MstrMember.PhoneNumber, "
                            + "MstrMember.MemberEmail, MstrMember.MemBirthDate, MstrMember.MemberAge, MstrMember.MemberGender ";
                strQuery += "FROM MstrMember ";

                // The else-if chain adds at most one leading condition; if the type matches none
                // of them, strWhere stays empty.
                if (boRptBasic.ReportTypeNumber == (long)ReportDateTypes.MemberType)
                {
                    strWhere += $"WHERE (MemberTypeNumber = {boRptBasic.ReportKeyNumber})";
                }
                else if (boRptBasic.ReportTypeNumber == (long)ReportDateTypes.MemberClass)
                {
                    strWhere += $"WHERE (MemberClassNumber = {boRptBasic.ReportKeyNumber})";
                }
                else if (boRptBasic.ReportTypeNumber == (long)ReportDateTypes.MemberGender)
                {
                    strWhere += $"WHERE (MemberGender = {boRptBasic.ReportKeyNumber})";
                }
                else if (boRptBasic.ReportTypeNumber == (long)ReportDateTypes.MemberPlace)
                {
                    strWhere += $"WHERE (AreaCodeNumber = {boRptBasic.ReportKeyNumber})";
                }
                // If the report type is also MemberPlace, two AreaCodeNumber conditions are joined
                // with AND, so rows must match both keys.
                if ((boRptBasic.GroupKeyNumber != 0) && (boRptBasic.GroupTypeNumber == (long)ReportGroupTypes.MemberPlace))
                {
                    // Example: type MemberType with key 3 and filter 1 gives "WHERE
                    // (MemberTypeNumber = 3)AND (MemberStatus = 1)"; the closing parenthesis
                    // separates tokens, so no space is needed.
                    if (String.IsNullOrEmpty(strWhere))
                    {
                        strWhere = "WHERE ";
                    }
                    else
                    {
                        strWhere += "AND ";
                    }
                    strWhere += $"(AreaCodeNumber = {boRptBasic.GroupKeyNumber})";
                }
                // A filter key of zero means no status filter.
                if (boRptBasic.FilterKeyNumber != 0)
                {
                    if (String.IsNullOrEmpty(strWhere))
                    {
                        strWhere = "WHERE ";
                    }
                    else
                    {
                        strWhere += "AND ";
                    }
                    strWhere += $"(MemberStatus = {boRptBasic.FilterKeyNumber})";
                }
                
                strQuery += strWhere;
                strQuery += "ORDER BY MstrMember.MemberNumber";
                dtbBal = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbBal;
            }
            catch (Exception e)
            {
                // Null here, unlike the empty table from ShowReport, marks a failure.
                objErr.SetError((SByte)typError.GeneralError, "ShowMemberList", e.Message);
                return null;
            }
        }
    }
}
