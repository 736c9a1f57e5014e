/*
 * Reads master, group, opening and company data from another database through BLExtraAccess so the
 * importer built on DAImportMasters can copy it into this inventory. Nearly every reader follows
 * the same pattern: it builds a SQL string, runs it with BLExtraAccess.ExecuteDataQuery, mostly
 * copies BLExtraAccess.objErr into objErr, and returns the DataTable, or null if an exception is
 * thrown. A caller must therefore handle both a null result and an empty table. Ledger and opening
 * reads add AccIncrement to every AccountNumber they return, so both produce numbers in the same
 * shifted range. ResetAccountNumber is the one method that changes data: it renumbers account
 * columns in every table above the system-account ceiling.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using ExtraAccess.BLL;
using System;
using System.Data;

namespace Inventory.DAL
{
  public class DAImportMastersGarsatro : DAImportMasters
    {
     #region "Read Data"
        // Masters
        public override DataTable ReadMasterItems(Int64 lngStartNumber)
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT ItemNumber, ItemCode, ItemName, ItemPrintName, CategoryNumber, ItemGrpNumber, PriceGrpNumber, SeriesNumber, CompGrpNumber, SizeGrpNumber, ColourGrpNumber, QtyGrpNumber, AccountNumberSupplier, AccountNumberAgent, ManufactureNumber, ItemTypeNumber, ItemUnitNumber, ItemBarCode, ItemEANCode, PLUNumber, PurchasePrice, PurchCostAmount, MaxRetailPrice, UnitSalesPrice1, DiscountRate1, UnitSalesPrice2, UnitSalesPrice3, UnitSalesPrice4, UnitSalesPrice5, GSTRate, HSNCode, ExciseDutyRate AS KFCRate, SSCessRate AS CessRate ";
                strSQLQuery = strSQLQuery + "FROM MstrItems ";
                if (lngStartNumber != 0)
                {
                    strSQLQuery = strSQLQuery + "WHERE (ItemNumber >= " + lngStartNumber + ")";
                }
                strSQLQuery = strSQLQuery + "ORDER BY ItemNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        public override DataTable ReadMasterLedgers(Int64 lngStartNumber)
        {
            string strSQLQuery = "";
            Int64 lngTempNumber = 0;
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT MAX(AccountNumber) AS AccountNumberSystem ";
                strSQLQuery = strSQLQuery + "FROM AccHeadMaster ";
                strSQLQuery = strSQLQuery + "WHERE (AccHeadStatus = '9')";
                lngTempNumber = BLExtraAccess.ExecuteNonScalarQuery(strSQLQuery);
                lngTempNumber = lngTempNumber + 1;

                // Form SQL Query for Master Data Retrieval
                if (lngTempNumber <= 1)
                {
                    lngTempNumber = AccImportStart;
                }
                // AccIncrement is added to each AccountNumber, so imported ledgers land in a
                // shifted range. ReadAccountOpening applies the same shift, so opening balances
                // still match their ledgers.
                strSQLQuery = "SELECT (AccountNumber + " + AccIncrement + ") AS AccountNumber, AccHeadName, AccGrpNumber, AccAddress01, AccAddress02, AccountPost, AccountCity, AccountDistrict, AccountPhone, PriceTypeNumber, CreditLimit, UserNumber, AccHeadStatus, AccHeadRemarks, CreditDays, AreaCodeNumber, StateNumber, AccPANNumber, AccGSTNumber ";
                strSQLQuery = strSQLQuery + "FROM AccHeadMaster ";
                // lngStartNumber is compared with the source floor, but when it is larger it is
                // taken as a shifted number and converted back. Example with AccIncrement 1000 and
                // a status-'9' maximum of 120: the floor is 121, and a start of 1500 becomes 500,
                // returning source accounts 500 and up as 1500 and up. A start of 50 leaves the
                // floor at 121.
                if (lngStartNumber > lngTempNumber)
                {
                    lngTempNumber = lngStartNumber - AccIncrement;
                }
                strSQLQuery = strSQLQuery + "WHERE (AccountNumber >= " + lngTempNumber + ") ";
                strSQLQuery = strSQLQuery + "ORDER BY AccountNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists each distinct combination of HSN code and tax rates found on items, skipping blank
        /// codes. An HSN code used with two different GST rates therefore appears on two rows.
        /// </summary>
        public override DataTable ReadHSNCode()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Master Data Retrieval
                strSQLQuery = "SELECT DISTINCT HSNCode, GSTRate, ExciseDutyRate AS KFCRate, SSCessRate AS CessRate ";
                strSQLQuery = strSQLQuery + "FROM MstrItems ";
                strSQLQuery = strSQLQuery + "WHERE (HSNCode <> '') ";
                strSQLQuery = strSQLQuery + "ORDER BY HSNCode";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Merges the four company, size, colour and quantity group tables into one shape.
        /// GroupTypeNumber 11 to 14 records which table a row came from, so the caller can split
        /// them apart again.
        /// </summary>
        public override DataTable ReadOtherGroups()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Master Data Retrieval
                strSQLQuery = "SELECT GroupElementName, CompSizeQtyColour, GroupTypeNumber ";
                strSQLQuery = strSQLQuery + "FROM (";

                strSQLQuery = strSQLQuery + "SELECT CompGrpName AS GroupElementName, CompGrpNumber AS CompSizeQtyColour, 11 AS GroupTypeNumber ";
                strSQLQuery = strSQLQuery + "FROM MstrCompGroup ";

                strSQLQuery = strSQLQuery + "UNION ALL ";
                strSQLQuery = strSQLQuery + "SELECT SizeGrpName AS GroupElementName, SizeGrpNumber AS CompSizeQtyColour, 12 AS GroupTypeNumber ";
                strSQLQuery = strSQLQuery + "FROM MstrSizeGroup ";

                strSQLQuery = strSQLQuery + "UNION ALL ";
                strSQLQuery = strSQLQuery + "SELECT ColourGrpName AS GroupElementName, ColourGrpNumber AS CompSizeQtyColour, 13 AS GroupTypeNumber ";
                strSQLQuery = strSQLQuery + "FROM MstrColourGroup ";

                strSQLQuery = strSQLQuery + "UNION ALL ";
                strSQLQuery = strSQLQuery + "SELECT QtyGrpName AS GroupElementName, QtyGrpNumber AS CompSizeQtyColour, 14 AS GroupTypeNumber ";
                strSQLQuery = strSQLQuery + "FROM MstrQuantityGroup ";

                strSQLQuery = strSQLQuery + ") AS OtherGroups ";
                // Sorting by type first keeps each table's rows together in number order, in the
                // same 11-to-14 order the tags are assigned.
                strSQLQuery = strSQLQuery + "ORDER BY GroupTypeNumber, CompSizeQtyColour";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        // Other Masters
        public override DataTable ReadAreaCode()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT AreaCodeNumber, AreaCodeName ";
                strSQLQuery = strSQLQuery + "FROM MstrAreaCode ";
                strSQLQuery = strSQLQuery + "ORDER BY AreaCodeNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all categories in number order. Items refer to these through CategoryNumber.
        /// </summary>
        public override DataTable ReadCategory()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();
           
            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT CategoryNumber, CategoryName ";
                strSQLQuery = strSQLQuery + "FROM MstrCategory ";
                strSQLQuery = strSQLQuery + "ORDER BY CategoryNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns item groups, renaming ItemGrp columns to ItemGroup names for the importer's
        /// schema.
        /// </summary>
        public override DataTable ReadItemGroups()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT ItemGrpNumber AS ItemGroupNumber, ItemGrpName AS ItemGroupName ";
                strSQLQuery = strSQLQuery + "FROM MstrItemGroup ";
                strSQLQuery = strSQLQuery + "ORDER BY ItemGrpNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all item units in number order, matching ItemUnitNumber on item rows.
        /// </summary>
        public override DataTable ReadMasterUnits()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT ItemUnitNumber, ItemUnitName ";
                strSQLQuery = strSQLQuery + "FROM MstrItemUnits ";
                strSQLQuery = strSQLQuery + "ORDER BY ItemUnitNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all manufacturers in number order, matching ManufactureNumber on items and
        /// batches.
        /// </summary>
        public override DataTable ReadManufacture()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT ManufactureNumber, ManufactureName ";
                strSQLQuery = strSQLQuery + "FROM MstrManufacture ";
                strSQLQuery = strSQLQuery + "ORDER BY ManufactureNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns state codes and renames StateInitial to StateRemarks, the name the importer
        /// reads.
        /// </summary>
        public override DataTable ReadStateCode()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT StateNumber, StateCode, StateName, StateInitial AS StateRemarks ";
                strSQLQuery = strSQLQuery + "FROM MstrStateCode ";
                strSQLQuery = strSQLQuery + "ORDER BY StateNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        // Openings
        public override DataTable ReadAccountOpening()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Account Opening
                strSQLQuery = "SELECT (AccountNumber + " + AccIncrement + ") AS AccountNumber, YearNumber, DebitOpening, CreditOpening ";
                strSQLQuery = strSQLQuery + "FROM AccHeadOpening ";
                strSQLQuery = strSQLQuery + "WHERE (YearNumber = " + BOGlobal.YearNumber + ") AND (AccountNumber >= " + AccImportStart + ") ";
                strSQLQuery = strSQLQuery + "ORDER BY AccountNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }

        // Work with my data
        public bool ResetAccountNumber()
        {
            string strSQLQuery = "";
            string strTableName = "";
            string strColName = "";
            Int64 lngTempNumber = 1000;
            bool blnResult = true;
            System.Data.DataTable dtbLogin;

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT MAX(AccountNumber) AS AccountNumberSystem ";
                strSQLQuery = strSQLQuery + "FROM AccHeadMaster ";
                strSQLQuery = strSQLQuery + "WHERE (AccHeadStatus = '9')";
                // This overwrites the starting value of 1000, so the threshold is always the
                // queried maximum, not the default.
                lngTempNumber = BLExtraAccess.ExecuteNonScalarQuery(strSQLQuery);

                // Finds every column in the schema whose name begins with AccountNumber. This
                // catches foreign keys such as AccountNumberSupplier and AccountNumberAgent, so
                // references move together with AccHeadMaster.
                strSQLQuery = "SELECT TABLE_NAME, COLUMN_NAME ";
                strSQLQuery = strSQLQuery + "FROM information_schema.COLUMNS ";
                strSQLQuery = strSQLQuery + "WHERE (COLUMN_NAME LIKE 'AccountNumber%') ";
                strSQLQuery = strSQLQuery + "ORDER BY TABLE_NAME, COLUMN_NAME";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                for (int lngI = 0; lngI < dtbLogin.Rows.Count; lngI++)
                {
                    // Catalog names are bracket-quoted before being spliced into the UPDATE, so
                    // names with spaces or reserved words still form valid identifiers.
                    strTableName = QuoteName(BLCommon.UnboxString(dtbLogin.Rows[lngI]["TABLE_NAME"], 250));
                    strColName = QuoteName(BLCommon.UnboxString(dtbLogin.Rows[lngI]["COLUMN_NAME"], 250));
                    strSQLQuery = "UPDATE " + strTableName + " ";
                    // Example with a threshold of 120: a value of 130 becomes 1130, while 120 and
                    // below are unchanged, so the status-'9' heads and anything under them keep
                    // their numbers.
                    strSQLQuery = strSQLQuery + "SET " + strColName + " = (" + strColName + " + 1000) ";
                    strSQLQuery = strSQLQuery + "WHERE (" + strColName + " > " + lngTempNumber + ") ";
                    blnResult = BLExtraAccess.ExecuteNonQuery(strSQLQuery);
                    // The loop stops at the first failed UPDATE, so objErr keeps its error and
                    // that failure is returned.
                    objErr = BLExtraAccess.objErr;
                    // Updates already run before a failure are not undone by this method, so a
                    // failure partway through leaves some tables renumbered and others not.
                    if (!blnResult) { break; }
                }
                return blnResult;
            }
            catch (System.Exception exErr)
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so "Acc]X"
        /// becomes "[Acc]]X]" and stays one identifier. A null name becomes "[]".
        /// </summary>
        private static string QuoteName(string strName)
        {
            return "[" + (strName ?? "").Replace("]", "]]") + "]";
        }

        // Import/Export
        public System.Data.DataTable ReadCompanyInformation()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();
            try
            {
                strSQLQuery = "SELECT CompanyNumber, CompanyTypeNumber, LocationNumber, CompanyCode, CompanyName, CompanyRegNo, CompanyLicNo1, CompanyLicNo2, CompanyTIDNum, CompanyAddOne, CompanyAddTwo, CompanyPlace, CompanyPost, CompanyDistrict, CompanyPhone, CompanyEMail, CompanyWebSite, CompanyCSTNum, CompanyContact, CompanyStatus, CompanyRemarks, SecondQtyCost, EstimateCompany, SecQtyGrossInward, SecQtyGrossOutward, ComExciseRegnNum, ComExciseRange, ComExciseDivision, ComExcCommissioner, ComAccNumber, ComBankName, ComBankBranch, StateNumber, ComPANNumber, ComGSTNumber, CompanyEmplom ";
                strSQLQuery = strSQLQuery + "FROM ConfigCompany ";
                strSQLQuery = strSQLQuery + "WHERE (CompanyNumber = " + BOGlobal.CompanyNumber + ") ";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns company groups renamed as brand groups. It reads the same MstrCompGroup table
        /// that ReadOtherGroups tags with type 11.
        /// </summary>
        public override DataTable ReadBrandGroups()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                strSQLQuery = "SELECT CompGrpNumber AS BrandGroupNumber, CompGrpName AS BrandGroupName ";
                strSQLQuery = strSQLQuery + "FROM MstrCompGroup ";
                strSQLQuery = strSQLQuery + "ORDER BY CompGrpNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns every item batch with its own price columns, in batch-number order. ItemNumber
        /// links each batch to the items read by ReadMasterItems.
        /// </summary>
        public override DataTable ReadItemBatch()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                strSQLQuery = "SELECT ItemBatchNumber, ItemBatchCode, ItemBatchName, ItemNumber, ItemPackCode, BatchExpiryInfo, ManufactureNumber, AccountNumberSupplier, ItemBatchRemarks, ";
                strSQLQuery = strSQLQuery + "MaxRetailPrice, PurchCostAmount, PurchasePrice, UnitSalesPrice1, UnitSalesPrice2, UnitSalesPrice3, UnitSalesPrice4, UnitSalesPrice5 ";
                strSQLQuery = strSQLQuery + "FROM MstrItemBatch ";
                strSQLQuery = strSQLQuery + "ORDER BY ItemBatchNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns all finance companies in number order, including their status and remarks.
        /// </summary>
        public override DataTable ReadCompanyFinance()
        {
            string strSQLQuery = "";
            System.Data.DataTable dtbLogin = new System.Data.DataTable();

            try
            {
                // Form SQL Query for Data Retrieval
                strSQLQuery = "SELECT FinanceComNumber, FinanceComCode, FinanceComName, FinanceComStatus, FinanceComRemarks ";
                strSQLQuery = strSQLQuery + "FROM MstrComFinance ";
                strSQLQuery = strSQLQuery + "ORDER BY FinanceComNumber";
                dtbLogin = BLExtraAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLExtraAccess.objErr;
                return dtbLogin;
            }
            catch (System.Exception exErr)
            {
                return null;
            }
        }
        #endregion
    }
}
