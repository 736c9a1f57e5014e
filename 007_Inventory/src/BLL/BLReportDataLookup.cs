/*
 * Turns a report's selected grouping number into the list of values a user can pick as a filter,
 * by choosing a master or ledger source and returning its rows as a DataTable. Most methods are
 * chains of comparisons on lngTypeNumber: many branches hand a master business object to
 * BLMasterBasic.SearchDetails, and others call a list method on a ledger, item, HSN, user, counter
 * or member class. The numbers match the NumberColumn values produced by BLReportTypeLookup and
 * BLGroupTypeLookup. No state is shared between calls, and every method turns any exception into a
 * null result.
 */
using System;
using System.Data;

using MasterTools;
using MasterTools.BLL;
using Accounts.BLL;
using GeneralTools.BLL;

namespace Inventory.BLL
{
    public class BLReportDataLookup
    {
        /// <summary>
        /// LookUp List for Group/Category of Stock Ledger
        /// </summary>
        /// <param name="lngTypeNumber"></param>
        /// <returns></returns>
        public DataTable LookupStockLedger(Int64 lngTypeNumber)
        {
            // The initial empty table is replaced in every branch, including null for an
            // unrecognised number, so it is never the value returned.
            DataTable dtbAllRecords = new DataTable();
            try
            {
                // Values 1, 2, 4, 8, 10, 31 and 112 match rows of
                // BLReportTypeLookup.LookupStockLedger. That list's row 0 (Item Wise) reaches the
                // final else here and gets null. Number 3 is handled here but is not offered by
                // that list.
                if (lngTypeNumber == 1)
                {
                    //Group
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    // The BOMasterBasic subclass passed to SearchDetails is the only thing that
                    // differs between these branches, so it selects which master's rows come back.
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrItemGroups();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 2)
                {
                    //Category
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrCategory();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 4)
                {
                    //HSN Code
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new GeneralTools.BOL.BOMstrHSNCode();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 3)
                {
                    //Price Group
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrPriceGroup();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 8)
                {
                    //Manufatcture
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrManufacture();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 10)
                {
                    //Supplier Wise
                    BLMstrLedger objLookupMethods = new BLMstrLedger();
                    // ListAccountOthers is given 27 here, the same argument used by the supplier
                    // branch of LookupBatchStock.
                    dtbAllRecords = objLookupMethods.ListAccountOthers(27);
                }
                else if (lngTypeNumber == 31)
                {
                    //GST Rate Wise
                    BLMstrHSNCode objLookupMethods = new BLMstrHSNCode();
                    // GST rates are listed through BLMstrHSNCode.ListGSTRates instead of a master
                    // search, so the columns returned depend on that method.
                    dtbAllRecords = objLookupMethods.ListGSTRates();
                }
                else if (lngTypeNumber == 112)
                {
                    // Number 112 is the row that BLReportTypeLookup captions Stock Point Wise.
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new GeneralTools.BOL.BOMstrStockPoints();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else
                {
                    // An unknown number returns null, not an empty table, so the caller cannot
                    // tell it apart from a failure caught below.
                    dtbAllRecords = null;
                }
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                // The exception is swallowed; callers only see null.
                return null;
            }
        }

		/// <summary>
		/// Lists all items through BLMstrItems.SearchDetails. lngTypeNumber is never read, so every
		/// value, including 0 or a negative one, gives the same item table, or null on failure.
		/// </summary>
		public DataTable LookupStockRegister(Int64 lngTypeNumber)
		{
			DataTable dtbAllRecords = new DataTable();
			try
			{
				BLMstrItems objLookupMethods = new BLMstrItems();
				dtbAllRecords = objLookupMethods.SearchDetails();
				
				return dtbAllRecords;
			}
			catch (Exception ex)
			{
				return null;
			}

		}

        /// <summary>
        /// This method provides Lookup list for Sales Statement ReportType
        /// </summary>
        /// <param name="lngTypeNumber"></param>
        /// <returns></returns>
        public DataTable LookupSalesStatement(Int64 lngTypeNumber)
        {
            // No number returns null here. Any value not matched below, such as 0 or 7, falls to
            // the last branch and gets a ledger account list.
            DataTable dtbAllRecords = new DataTable();
            try
            {
                if (lngTypeNumber == 5)
                {
                    BLMstrLedger objLookupMethods = new BLMstrLedger();
                    // Branches 5 and 4 differ only in the argument to ListAccountOthers, 29 and
                    // 30; the fallback uses 570.
                    dtbAllRecords = objLookupMethods.ListAccountOthers(29);
                }
                else if (lngTypeNumber == 2)
                {
                    BLMasterBasic objLookupMethods = new BLMasterBasic(); 
                    // Area codes, cost centres and state codes are searched through the generic
                    // master search. Series come from BLMstrSeries.SearchDetails, which takes no
                    // business object.
                    dtbAllRecords = objLookupMethods.SearchDetails(new GeneralTools.BOL.BOMstrAreaCodes());
                }
                else if (lngTypeNumber == 6)
                {
                    BLMasterBasic objLookupMethods = new BLMasterBasic();
                    dtbAllRecords = objLookupMethods.SearchDetails(new Accounts.BOL.BOMstrCostCentres());
                }
                else if (lngTypeNumber == 4)
                {
                    BLMstrLedger objLookupMethods = new BLMstrLedger();
                    dtbAllRecords = objLookupMethods.ListAccountOthers(30);
                }
                else if (lngTypeNumber == 1)
                {
                    BLMstrSeries objLookupMethods = new BLMstrSeries();
                    dtbAllRecords = objLookupMethods.SearchDetails();
                }
				else if (lngTypeNumber == 3)
                {
                    BLMasterBasic objLookupMethods = new BLMasterBasic();
					dtbAllRecords = objLookupMethods.SearchDetails(new GeneralTools.BOL.BOMstrStateCode());
                }
				else
				{
                    // The fallback is a third ListAccountOthers call, so a mistyped number quietly
                    // yields an account list rather than null.
                    BLMstrLedger objLookupMethods = new BLMstrLedger();
                    dtbAllRecords = objLookupMethods.ListAccountOthers(570);
				}


                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null; 
            }
        }

        /// <summary>
        /// This method provides Lookup list for Stock valuation ReportType
        /// </summary>
        /// <param name="lngTypeNumber"></param>
        /// <returns></returns>
        public DataTable LookupStockValuation(Int64 lngTypeNumber)
        {
            DataTable dtbAllRecords = new DataTable();
            try
            {
                // This single BLGeneralOptions instance serves branches 2 to 4 and the fallback,
                // which all convert an enum into a lookup table with EnumToDataTable.
                BLGeneralOptions objCommonMethods = new BLGeneralOptions();
                // Numbers 1 to 4 line up with the rows of BLReportTypeLookup.LookupStockValuation.
                if (lngTypeNumber == 1)
                {
                    //LookUp List for stock valuation RegularType is empty
                    dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                    dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                    DataRow dtrNewReportType;
                    dtrNewReportType = dtbAllRecords.NewRow();
                    // The new row is added with both fields unset (DBNull), so the result has one
                    // blank row, Rows.Count of 1, rather than zero rows.
                    dtbAllRecords.Rows.Add(dtrNewReportType);
                }
                else if (lngTypeNumber == 2)
                {
                    dtbAllRecords = objCommonMethods.EnumToDataTable(typeof(Inventory.BOL.ePhysicalStockValue));
                }
                else if (lngTypeNumber == 3)
                {
                    dtbAllRecords = objCommonMethods.EnumToDataTable(typeof(Inventory.BOL.ePriceType));
                }
                else if (lngTypeNumber == 4 )
                {
                    dtbAllRecords = objCommonMethods.EnumToDataTable(typeof(Inventory.BOL.eStockValueRealTime));
                }
                else
                {
                    // Any other number, such as 0 or 5, gets the same price-type table as 3.
                    dtbAllRecords = objCommonMethods.EnumToDataTable(typeof(Inventory.BOL.ePriceType));
                }
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// LookupStockFilter
        /// </summary>
        /// <param name="lngTypeNumber"></param>
        /// <returns></returns>
        public DataTable LookupStockFilter(Int64 lngTypeNumber)
        {
            DataTable dtbAllRecords = new DataTable();
            try
            {
                BLGeneralOptions objCommonMethods = new BLGeneralOptions();
                // lngTypeNumber is ignored; the filter list is always built from the
                // eStockTypeValue enum.
                dtbAllRecords = objCommonMethods.EnumToDataTable(typeof(Inventory.BOL.eStockTypeValue));
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Provides Lookup List for Counter Wise User Reports
        /// </summary>
        /// <param name="lngTypeNumber"></param>
        /// <returns></returns>
        public DataTable CounterUserReports(Int64 lngTypeNumber)
        {
            // Only 1 and 2 fill this table. Any other number returns it empty and without columns,
            // not null as LookupStockLedger does.
            DataTable dtbAllRecords = new DataTable();
            try
            {
                if (lngTypeNumber == 1)
                {
                    //User Levels
                    BLMstrUsers objLookupMethods = new BLMstrUsers();
                    dtbAllRecords = objLookupMethods.ListUserWithLevels();
                }
                else if (lngTypeNumber == 2)
                {
                    //Sales Counters
                    BLInventoryOthers objLookupMethods = new BLInventoryOthers();
                    dtbAllRecords = objLookupMethods.ListSalesCounters(); 
                }
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null; 
            }
        }

        /// <summary>
        /// Returns ledger accounts from four account groups or the member list, depending on
        /// lngTypeNumber. Other numbers return an empty table without columns.
        /// </summary>
        public DataTable MemberInvoiceLookup(Int64 lngTypeNumber)
        {
            DataTable dtbAllRecords = new DataTable();
            try
            {
                // The four group numbers are filled before the branch and used by number 1, which
                // passes all of them to the array overload of ListAccountOthers in one call.
                Int64[] lngGroupNumbers = new Int64[4];
                lngGroupNumbers[0] = 27;
                lngGroupNumbers[1] = 28;
                lngGroupNumbers[2] = 29;
                lngGroupNumbers[3] = 30;

                if (lngTypeNumber == 1)
                {
                    //Ledger Account
                    BLMstrLedger objLookupMethods = new BLMstrLedger();
                    dtbAllRecords = objLookupMethods.ListAccountOthers(lngGroupNumbers);
                }
                else if (lngTypeNumber == 2)
                {
                    //Members List
                    Member.BLL.BLMstrMember objLookupMethods = new Member.BLL.BLMstrMember();
                    dtbAllRecords = objLookupMethods.SearchDetails();
                }
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a batch stock grouping number to its filter list. 21, 25, 26, 27 and 29 are the
        /// NumberColumn values of BLReportTypeLookup.LookupBatchStock; 6 (HSN code) is handled here
        /// but not offered there.
        /// </summary>
        public DataTable LookupBatchStock(Int64 lngTypeNumber)
        {
            DataTable dtbAllRecords = new DataTable();
            try
            {
                if (lngTypeNumber == 21)
                {
                    //Item Lookup
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOItemMaster();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 6)
                {
                    //HSN Code
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new GeneralTools.BOL.BOMstrHSNCode();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 27)
                {
                    //Brand Group
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrBrandGroup();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 26)
                {
                    //Colour Group
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrColourGroup();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 25)
                {
                    //Size Group
                    MasterTools.BLL.BLMasterBasic objLookupMethods = new MasterTools.BLL.BLMasterBasic();
                    MasterTools.BOL.BOMasterBasic objExistingMaster = new Inventory.BOL.BOMstrSizeGroup();
                    dtbAllRecords = objLookupMethods.SearchDetails(objExistingMaster);
                }
                else if (lngTypeNumber == 29)
                {
                    //Supplier Wise
                    BLMstrLedger objLookupMethods = new BLMstrLedger();
                    // This branch passes 27 to ListAccountOthers, as branch 10 of
                    // LookupStockLedger does, but it is reached by a different number here.
                    dtbAllRecords = objLookupMethods.ListAccountOthers(27);
                }
                else
                {
                    // Unmatched numbers return null, as in LookupStockLedger.
                    dtbAllRecords = null;
                }
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
