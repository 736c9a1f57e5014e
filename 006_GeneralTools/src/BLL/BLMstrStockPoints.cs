/*
 * Business-layer front for stock point master records. Each call builds a new DAMstrStockPoints,
 * forwards to it, and copies the data layer's static objErr into the inherited objErr. Saves and
 * deletes first pass through BLMasterValidation and reach the data layer only when it approves.
 * Exceptions are caught in each method, recorded through SetError(-1, ...) with a class-and-method
 * label, and returned as false or null.
 */
using System;
using System.Data;
using MasterTools.BOL;
using MasterTools.BLL;
using GeneralTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.BLL
{
	public class BLMstrStockPoints : BLMasterBasic
	{
		/// <summary>
		/// SaveValidation must pass before DAMstrStockPoints.SaveDetails runs. On rejection, false
		/// is returned and the validator's error is left in objErr.
		/// </summary>
		public bool SaveDetails(BOMstrStockPoints boMain)
			{
			bool success = false;
			DAMstrStockPoints daMain= new DAMstrStockPoints();
			try
			{
					if(SaveValidation(boMain)==true)
					{
					success =daMain.SaveDetails(boMain);
					objErr = DAMstrStockPoints.objErr;
					}
				return success;
			}

			catch(Exception ex)
			{
				objErr.SetError(-1,"BLMstrStockPoints : SaveDetails", ex.Message);
				return false;
			}
        }

        /// <summary>
        /// Takes no filter argument. The data layer's table is returned as it comes, or null on
        /// exception.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable tblMain = new DataTable();
            DAMstrStockPoints daMain = new DAMstrStockPoints();

            try
            {
                tblMain = daMain.SearchDetails();
                objErr = DAMstrStockPoints.objErr;

                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrStockPoints : SearchDetails", ex.Message);
                return null;
            }
        }
        
		/// <summary>
		/// Returns null, not an empty object, when an exception occurs, so callers must test for
		/// null.
		/// </summary>
		public BOMstrStockPoints FindDetails(long lngKeyNumber)
			{
			BOMstrStockPoints boMain= new BOMstrStockPoints();
			DAMstrStockPoints daMain= new DAMstrStockPoints();
			try
				{
				boMain =daMain.FindDetails(lngKeyNumber);
				objErr = DAMstrStockPoints.objErr;

				return boMain;
				}

			catch(Exception ex)
				{
				objErr.SetError(-1,"BLMstrStockPoints : FindDetails", ex.Message);
				return null;
				}
			}

		
		/// <summary>
		/// The cast to BOMasterDetail lets the shared save rules of BLMasterValidation run on stock
		/// points.
		/// </summary>
		private bool SaveValidation(BOMstrStockPoints boMain)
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
					objErr.SetError(-1,"BLMstrStockPoints : SaveValidation", ex.Message);
					return false;
					}
			}


		/// <summary>
		/// Deletes by boMain.Number only after DeleteValidation succeeds. Otherwise it returns
		/// false and nothing is removed.
		/// </summary>
		public bool DeleteDetails(BOMstrStockPoints boMain)
		{   
			 bool success= true;
			DAMstrStockPoints daMain= new DAMstrStockPoints();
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
				objErr.SetError(-1,"BLMstrStockPoints : DeleteDetails", ex.Message);
				return false;
			}
        }
        /// <summary>
        /// Exceptions give false with the error set in objErr.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            bool success = false;
            DAMstrStockPoints daMain = new DAMstrStockPoints();

            try
            {
                success = daMain.MasterDataSynchronize();
                return success;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "BLMstrStockPoints : MasterDataSynchronize", e.Message);
                return false;
            }
        }
    }
}
