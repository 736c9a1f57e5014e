/*
 * Supplies two transaction helpers: one copies the company settings held in BOGlobal into a
 * PrintCompanyInfo, the other asks DATransHead to refresh a transaction's number. Unlike the other
 * BL classes here, objErr is an instance field and is never replaced by a data-layer error object,
 * so it only records exceptions caught in RefreshTransactionNumber.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.DAL;
using BasicTools.BLL;
using DataAccess;

namespace TransTools.BLL
{
    public class BLTransaction
    {
        public BOError objErr = new BOError();

        public PrintCompanyInfo CompanyInformation()
        {
            PrintCompanyInfo boComp = new PrintCompanyInfo();
            try
            {
                // Every value is read from BOGlobal at the moment of the call with no database
                // access, so the result mirrors whatever the global settings hold then.
                boComp.CompanyNumber = BOGlobal.CompanyNumber;
                boComp.CompanyCode = BOGlobal.CompanyCode;
                boComp.CompanyName = BOGlobal.CompanyName;
                boComp.CompanyTitle = BOGlobal.CompanyTitle;
                boComp.CompanyAddress = BOGlobal.CompanyAddress;
                boComp.CompanyPlace = BOGlobal.CompanyPlace;
                boComp.CompanyPost = BOGlobal.CompanyPost;
                boComp.CompanyDistrict = BOGlobal.CompanyDistrict;
                boComp.CompanyPhone = BOGlobal.CompanyPhone;
                boComp.CompanyEMail = BOGlobal.CompanyEMail;
                boComp.CompanyWebSite = BOGlobal.CompanyWebSite;
                boComp.CompanyRemarks = BOGlobal.CompanyRemarks;
                boComp.CompanyGSTIN = BOGlobal.ComGSTNumber;
                boComp.CompanyBankAccount = BOGlobal.BankAccNumber;
                boComp.CompanyAccountName = BOGlobal.BankAccName;
                boComp.CompanyBankBranch = BOGlobal.ComBankBranch;
                boComp.CompanyBankName = BOGlobal.ComBankName;
                boComp.CompanyBankIFSCode = BOGlobal.ComBankIFSC;
                boComp.CompanyPANCard = BOGlobal.ComPANNumber;
                boComp.CompanyState = BOGlobal.CompanyState;
                boComp.CompanyLicense01 = BOGlobal.ComLicense01;
                boComp.CompanyLicense02 = BOGlobal.ComLicense02;
                boComp.LicenseExpiryDate = BOGlobal.LicExpiryDate;
                boComp.CompanyImage = BOGlobal.CompanyImage;
                return (boComp);
            }
            catch (Exception)
            {
                // Any failure yields null without setting objErr, so callers cannot learn the
                // cause.
                return null;
            }
        }

        public bool RefreshTransactionNumber(ref BOTransTable boTrans)
        {
            bool blnErr = false;
            DATransHead objTrans = new DATransHead();
            try
            {
                // boTrans is passed by ref, so the data layer may update or replace the caller's
                // object; its bool result is returned unchanged.
                blnErr = objTrans.RefreshTransactionNumber(ref boTrans);
                return blnErr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "RefreshTransactionNumber", ex.Message);
                return false;
            }
        }
    } //end BLTransaction
}//end TransTools.BLL
