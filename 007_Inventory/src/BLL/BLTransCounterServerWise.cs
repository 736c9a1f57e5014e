/*
 * Reads sales and return amounts from a local and a second database server, keyed by series and
 * transaction number, plus the latest sale and return on each server, a series list and company
 * remarks. Every method forwards to a fresh DATransCounterServerWise. No method keeps an error
 * object: each swallows any exception and returns a neutral value instead, so a caller sees 0,
 * null, false or an empty string.
 */
using System;
using System.Data;

using Inventory.DAL;
using TransTools.BLL;
using TransTools.BOL;
using DataAccess.BOL;

namespace Inventory.BLL
{
    public class BLTransCounterServerWise
    {        
        //extra server. for collection, remittance
        public static BOExtraServer boSQLExtra;        

        #region Transaction calculation
        /// <summary>
        /// Returns the local server's sales amount for the series and transaction number. An
        /// exception yields 0, the same value as an actual zero amount.
        /// </summary>
        public double LocalServerSalesAmount(int intSeries, int intTransNumber)
        {
            double dblAmount = 0;

            DATransCounterServerWise daMain = new DATransCounterServerWise();


            try
            {
                dblAmount = daMain.LocalServerSalesAmount(intSeries, intTransNumber);

                return dblAmount;
            }
            catch (Exception)
            {                
                return 0;
            }
        }		

		/// <summary>
		/// Same as LocalServerSalesAmount, but the amount comes from the second server; any
		/// exception gives 0.
		/// </summary>
		public double SecondServerSalesAmount(int intSeries, int intTransNumber)
		{
            double dblAmount = 0;

            DATransCounterServerWise daMain = new DATransCounterServerWise();


            try
            {
                dblAmount = daMain.SecondServerSalesAmount(intSeries, intTransNumber);

                return dblAmount;
            }
            catch (Exception)
            {                
                return 0;
            }
		}

		/// <summary>
		/// Returns the local server's return amount for the series and transaction number, or 0 on
		/// any exception.
		/// </summary>
		public double LocalServerReturnAmount(int intSeries, int intTransNumber)
		{
            double dblAmount = 0;

            DATransCounterServerWise daMain = new DATransCounterServerWise();


            try
            {
                dblAmount = daMain.LocalServerReturnAmount(intSeries, intTransNumber);

                return dblAmount;
            }
            catch (Exception)
            {                
                return 0;
            }
		}
		
        /// <summary>
        /// Returns the second server's return amount for the series and transaction number, or 0 on
        /// any exception.
        /// </summary>
        public double SecondServerReturnAmount(int intSeries, int intTransNumber)
        {
            double dblAmount = 0;

            DATransCounterServerWise daMain = new DATransCounterServerWise();


            try
            {
                dblAmount = daMain.SecondServerReturnAmount(intSeries, intTransNumber);

                return dblAmount;
            }
            catch (Exception)
            {                
                return 0;
            }
        }

        /// <summary>
        /// Reports whether the data layer finds an extra server. An exception gives false, the same
        /// answer as not finding one.
        /// </summary>
        public bool FindExtraServer()
        {
            bool blnSuccess = false;
            DATransCounterServerWise daMain = new DATransCounterServerWise();

            try
            {
                blnSuccess = daMain.FindExtraServer();

                return blnSuccess;
            }
            catch (Exception)
            {               
                return blnSuccess;
            }
        }

        /// <summary>
        /// blnLocation is passed through to the data layer. The initial empty table is replaced by
        /// the data layer's result, and null is returned on an exception.
        /// </summary>
        public DataTable ListSeriesDetails(bool blnLocation = false)
        {
            DataTable dtbSearch = new DataTable();
            DATransCounterServerWise daSearch = new DATransCounterServerWise();

            try
            {
                dtbSearch = daSearch.ListSeriesDetails(blnLocation);

                return dtbSearch;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the company remarks from the data layer, or an empty string on an exception.
        /// </summary>
        public string SearchCompanyRemarks(bool blnLocation = false)
        {
            string strRemarks = "";

            DATransCounterServerWise daSearch = new DATransCounterServerWise();


            try
            {

                strRemarks = daSearch.SearchCompanyRemarks();

                return strRemarks;
            }
            catch (Exception)
            {                             
                return "";
            }
        }

        #endregion Transaction calculation

        #region Latest Transactions
        /// <summary>
        /// Returns the data layer's latest-sale object for the local server, or null on an
        /// exception. The object created first is discarded once the call returns.
        /// </summary>
        public BOBasicTransaction LocalServerSalesLatest()
        {
            BOBasicTransaction boBasic = new BOBasicTransaction();
            DATransCounterServerWise daMain = new DATransCounterServerWise();
                        
            try
            {
                boBasic = daMain.LocalServerSalesLatest();
                return boBasic;
            }
            catch (Exception)
            {
                
                return null;
            }
                        
        }

        /// <summary>
        /// Same as LocalServerSalesLatest, but the object comes from the second server.
        /// </summary>
        public BOBasicTransaction SecondServerSalesLatest()
        {
            BOBasicTransaction boBasic = new BOBasicTransaction();
            DATransCounterServerWise daMain = new DATransCounterServerWise();
                        
            try
            {

                boBasic = daMain.SecondServerSalesLatest();
                return boBasic;
            }
            catch (Exception)
            {
                
                return null;
            }
                        
        }

        /// <summary>
        /// Returns the latest return on the local server, or null on an exception.
        /// </summary>
        public BOBasicTransaction LocalServerReturnLatest()
        {
            BOBasicTransaction boBasic = new BOBasicTransaction();
            DATransCounterServerWise daMain = new DATransCounterServerWise();
                        
            try
            {

                boBasic = daMain.LocalServerReturnLatest();
                return boBasic;
            }
            catch (Exception)
            {
                
                return null;
            }
                        
        }

        /// <summary>
        /// Returns the latest return on the second server, or null on an exception.
        /// </summary>
        public BOBasicTransaction SecondServerReturnLatest()
        {
            BOBasicTransaction boBasic = new BOBasicTransaction();
            DATransCounterServerWise daMain = new DATransCounterServerWise();
                        
            try
            {
                boBasic = daMain.SecondServerReturnLatest();
                return boBasic;
            }
            catch (Exception)
            {
                
                return null;
            }
                        
        }

        #endregion Latest Transactions
    }
}
