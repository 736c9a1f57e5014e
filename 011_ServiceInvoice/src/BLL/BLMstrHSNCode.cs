/*
 * Business layer for HSN code master records. It builds a fixed HSN/SAC type list in memory and
 * passes save, search, find, delete and GST rate requests to a new DAMstrHSNCode created in each
 * call. After each data or validation call, it copies a static error object from
 * MasterTools.DAL.DAMaster or BLMasterValidation into objErr, so callers read the outcome there.
 * Saves run SaveValidation first and deletes run DeleteValidation first. On an exception, the
 * error is recorded with code -1 and the method returns null, false or 0.
 */
namespace ServiceInvoice.BLL
{
    using System;
    using System.Data;
    using MasterTools.BLL;
    using ServiceInvoice.BOL;
    using ServiceInvoice.DAL;

    public class BLMstrHSNCode : BLMasterBasic
    {
        /// <summary>
        /// Builds a two-row lookup table in memory without touching the database: 1 maps to "HSN"
        /// and 2 to "SAC". NumberColumn is typed byte, so each code must fit in 0 to 255. If an
        /// exception occurs, it returns null without setting objErr.
        /// </summary>
        public DataTable ListHSNType()
        {
            try
            {
                DataTable ListHSNType = new DataTable();
                ListHSNType.Columns.Add("NumberColumn", typeof(byte));
                ListHSNType.Columns.Add("NameColumn", typeof(String));

                DataRow row = ListHSNType.NewRow();
                row["NumberColumn"] = 1;
                row["NameColumn"] = "HSN";
                ListHSNType.Rows.Add(row);

                row = ListHSNType.NewRow();
                row["NumberColumn"] = 2;
                row["NameColumn"] = "SAC";
                ListHSNType.Rows.Add(row);

                return ListHSNType;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Calls the data layer only when validation passes. If validation fails, it returns false,
        /// and objErr still holds the validation error set in SaveValidation. If the save runs,
        /// objErr is replaced with the data layer's error object.
        /// </summary>
        public bool SaveDetails(BOMstrHSNCode boMain)
        {
            bool bolStatus = false;
            DAMstrHSNCode objDA = new DAMstrHSNCode();
            try
            {
                if (SaveValidation(boMain))
                {
                    bolStatus = objDA.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }

                return bolStatus;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns whatever table the data layer produces. On an exception it returns null rather
        /// than an empty table, so callers must check for null.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtbl = new DataTable();
            DAMstrHSNCode objDA = new DAMstrHSNCode();
            try
            {
                dtbl = objDA.SearchDetails();
                objErr = MasterTools.DAL.DAMaster.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : SearchDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// The new BOMstrHSNCode created first is discarded once the data layer returns. On an
        /// exception the result is null, not an empty object.
        /// </summary>
        public BOMstrHSNCode FindDetails(long lngKeyNumber)
        {
            BOMstrHSNCode boMstrHSNCode = new BOMstrHSNCode();
            DAMstrHSNCode objDA = new DAMstrHSNCode();
            try
            {
                boMstrHSNCode = objDA.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;

                return boMstrHSNCode;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Looks up the record number for a code string. A return of 0 is also what an exception
        /// produces, so 0 can't tell a missing code apart from a failed lookup.
        /// </summary>
        public long FindHSNNumber(String strHSNCode)
        {
            long lngNumber = 0;
            DAMstrHSNCode objDA = new DAMstrHSNCode();
            try
            {
                lngNumber = objDA.FindHSNNumber(strHSNCode);
                objErr = MasterTools.DAL.DAMaster.objErr;

                return lngNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : FindDetails_Code", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// The result comes from BLMasterValidation.SaveValidate. Its static error object is copied
        /// into objErr so that SaveDetails can report why validation failed.
        /// </summary>
        bool SaveValidation(BOMstrHSNCode boMain)
        {
            bool blnReturn = true;
            BLMasterValidation objBLValidation = new BLMasterValidation();
            try
            {
                if (!blnReturn) return false;

                blnReturn = objBLValidation.SaveValidate(boMain);
                objErr = BLMasterValidation.objErr;

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes by boMain.Number only after DeleteValidation accepts the object. Otherwise it
        /// returns false, with the validation error in objErr.
        /// </summary>
        public bool DeleteDetails(BOMstrHSNCode boMain)
        {
            bool bolStatus = true;
            DAMstrHSNCode objDA = new DAMstrHSNCode();
            BLMasterValidation objBLValidation = new BLMasterValidation();
            try
            {
                if (objBLValidation.DeleteValidation(boMain))
                {
                    bolStatus = objDA.DeleteDetails(boMain.Number);
                    objErr = BLMasterValidation.objErr;
                }
                else
                {
                    objErr = BLMasterValidation.objErr;
                    bolStatus = false;
                }

                return bolStatus;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Passes the data layer's GST rate table through unchanged and returns null on an
        /// exception.
        /// </summary>
        public DataTable ListGSTRates()
        {
            DataTable dtbl = new DataTable();
            DAMstrHSNCode objDA = new DAMstrHSNCode();
            try
            {
                dtbl = objDA.ListGSTRates();
                objErr = MasterTools.DAL.DAMaster.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : ListGSTRates", ex.Message);
                return null;
            }
        }

    }
}
