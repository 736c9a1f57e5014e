/*
 * Business-layer front for HSN and SAC code records. Each public method creates a new
 * DAMstrHSNCode, forwards the call to it, and copies the data layer's static objErr into the
 * inherited objErr, so callers read errors from one place. Saves and deletes go through
 * BLMasterValidation first and reach the data layer only when validation passes. Exceptions are
 * never rethrown: except in ListHSNType, each catch records SetError(-1, ...) with a
 * class-and-method label and returns false, null or 0. ListHSNType is the only method that builds
 * its result itself, as a fixed lookup table.
 */
using System;
using System.Data;
using MasterTools.BOL;
using MasterTools.BLL;
using GeneralTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.BLL
{
    public class BLMstrHSNCode : BLMasterBasic
    {
        /// <summary>
        /// Builds the type lookup in memory rather than from the database: a byte NumberColumn and
        /// a string NameColumn holding exactly two rows, 1 = "HSN" and 2 = "SAC". Unlike the other
        /// methods, its catch records nothing in objErr, so a null return carries no error message.
        /// </summary>
        public DataTable ListHSNType()
        {
            DataRow objRow;
            DataTable tblHSNType = new DataTable();

            try
            {
                tblHSNType.Columns.Add("NumberColumn", typeof(byte));
                tblHSNType.Columns.Add("NameColumn", typeof(string));

                objRow = tblHSNType.NewRow();
                objRow["NumberColumn"] = 1;
                objRow["NameColumn"] = "HSN";
                tblHSNType.Rows.Add(objRow);

                objRow = tblHSNType.NewRow();
                objRow["NumberColumn"] = 2;
                objRow["NameColumn"] = "SAC";
                tblHSNType.Rows.Add(objRow);

                return tblHSNType;
            }
            catch (Exception e)
            {
                return null;
            }
        }

		/// <summary>
		/// Validation gates the write. When SaveValidation returns false, the data layer is never
		/// called, success stays false, and objErr keeps whatever validation recorded. objErr is
		/// replaced with the data layer's static error only after an actual save.
		/// </summary>
		public bool SaveDetails(BOMstrHSNCode boMain)
			{
			bool success = false;
			DAMstrHSNCode daMain= new DAMstrHSNCode();
			try
			{
					if(SaveValidation(boMain)==true)
					{
					success =daMain.SaveDetails(boMain);
					objErr = DAMstrHSNCode.objErr;
					}
				return success;
			}

			catch(Exception ex)
			{
				objErr.SetError(-1,"BLMstrHSNCode : SaveDetails", ex.Message);
				return false;
			}
        }

        /// <summary>
        /// Unfiltered search: passes 0 where the other overload passes a type byte, and 0 is not
        /// one of the two values ListHSNType offers.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable tblMain = new DataTable();
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                tblMain = daMain.SearchDetails(0);
                objErr = DAMstrHSNCode.objErr;

                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same as the parameterless search, but forwards the given type byte, for example 2 from
        /// the "SAC" row of ListHSNType.
        /// </summary>
        public DataTable SearchDetails(byte bytHSNType)
        {
            DataTable tblMain = new DataTable();
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                tblMain = daMain.SearchDetails(bytHSNType);
                objErr = DAMstrHSNCode.objErr;

                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : SearchDetails", ex.Message);
                return null;
            }
        }
		/// <summary>
		/// Returns whatever the data layer finds for the key. An exception yields null, so callers
		/// must check for null before reading fields.
		/// </summary>
		public BOMstrHSNCode FindDetails(long lngKeyNumber)
			{
			BOMstrHSNCode boMain= new BOMstrHSNCode();
			DAMstrHSNCode daMain= new DAMstrHSNCode();
			try
				{
				boMain =daMain.FindDetails(lngKeyNumber);
				objErr = DAMstrHSNCode.objErr;

				return boMain;
				}

			catch(Exception ex)
				{
				objErr.SetError(-1,"BLMstrHSNCode : FindDetails", ex.Message);
				return null;
				}
        }

        /// <summary>
        /// On exception, returns 0 and records the error under the "FindDetails_Code" label, so
        /// check objErr to tell a failure from a returned number.
        /// </summary>
        public long FindHSNNumber(string strHSNCode)
        {
            long lngHSNNumber;
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                lngHSNNumber = daMain.FindHSNNumber(strHSNCode);
                objErr = DAMstrHSNCode.objErr;

                return lngHSNNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : FindDetails_Code", ex.Message);
                return 0;
            }
        }

		/// <summary>
		/// The cast to BOMasterDetail lets the shared BLMasterValidation save rules run on this
		/// type. objErr is overwritten with the validator's static error whether validation passes
		/// or fails.
		/// </summary>
		private bool SaveValidation(BOMstrHSNCode boMain)
			{
			bool success = true;
			BLMasterValidation Validation	= new BLMasterValidation();
		    try
					{
					success =  Validation.SaveValidate((BOMasterDetail)boMain);
					objErr = BLMasterValidation.objErr;
				return success;
					}

					catch(Exception ex)
					{
					objErr.SetError(-1,"BLMstrHSNCode : SaveValidation", ex.Message);
					return false;
					}
			}

		/// <summary>
		/// Runs DeleteValidation on the object first and deletes by boMain.Number only when it
		/// passes. A failed check returns false without calling the data layer.
		/// </summary>
		public bool DeleteDetails(BOMstrHSNCode boMain)
		{   
			bool success= true;
			DAMstrHSNCode daMain= new DAMstrHSNCode();
			BLMasterValidation Validation=new BLMasterValidation();
			try
			{
				success= Validation.DeleteValidation((BOMasterBasic)boMain);
				if(success==true)
				{
				success=daMain.DeleteDetails(boMain.Number);
				objErr = BLMasterValidation.objErr;
				}
				else
				{
					objErr = BLMasterValidation.objErr;
					success = false;
				}
				return success;
			}
			catch(Exception ex)
			{
				objErr.SetError(-1,"BLMstrHSNCode : DeleteDetails", ex.Message);
				return false;
			}
        }
        /// <summary>
        /// Passes the GST rate list through from the data layer, or returns null on exception.
        /// </summary>
        public DataTable ListGSTRates()
        {
            DataTable tblList;
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                tblList = daMain.ListGSTRates();
                objErr = DAMstrHSNCode.objErr;

                return tblList;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : ListGSTRates", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes the HSN key onto an item record through the data layer. objErr changes here only
        /// when an exception is caught.
        /// </summary>
        public bool UpdateHSNCodeItem(long ItemNumber, long lngHSNumber)
        {
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                bool RetValue = daMain.UpdateHSNCodeItem(ItemNumber, lngHSNumber);

                return RetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : UpdateHSNCodeItem", ex.Message);

                return false;
            }
        }
        /// <summary>
        /// Service counterpart of UpdateHSNCodeItem, with the same error handling.
        /// </summary>
        public bool UpdateHSNCodeService(long ServiceNumber, long lngHSNumber)
        {
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                bool RetValue = daMain.UpdateHSNCodeService(ServiceNumber, lngHSNumber);

                return RetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrHSNCode : UpdateHSNCodeService", ex.Message);

                return false;
            }
        }
        /// <summary>
        /// Any exception yields false with the error recorded in objErr.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool success = false;
            DAMstrHSNCode daMain = new DAMstrHSNCode();

            try
            {
                success = daMain.MasterDataSynchronize();
                return success;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrHSNCode : MasterDataSynchronize", e.Message);
                return false;
            }
        }
    }
}
