/*
 * Copies masters from a source package into this database. Read methods supply source tables, and
 * each Write method walks one table and saves one record per row through the business layer or a
 * parameterised insert, while a shared progress bar counts the rows. Each write catches its own
 * failure, records it in objErr and returns false. HSN codes have to be written before items,
 * because WriteMasterItems looks up each item's HSN number by code at the moment it saves the
 * item.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.DAL;
using Inventory.BLL;
using Inventory.BOL;
using MasterTools.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Masters of a data import. The reads are the source package's: they return null here and a
    /// source-specific subclass (DAImportMastersGarsatro, DAImportMastersBranefen) supplies the
    /// rows. The writes put those rows into this database's masters, keeping the source numbers,
    /// so items and ledgers imported later still point at their groups, units and areas.
    /// </summary>
    public class DAImportMasters : DADataImport
    {
        #region "Read Data"
        /// <summary>
        /// A write given the null from one of these reads fails: ShowProgress or the foreach throws
        /// on the missing table, the catch records it and the write returns false, so only rows
        /// from an overriding read ever get imported.
        /// </summary>
        public virtual DataTable ReadMasterItems(Int64 lngStartNumber) { return null; }
        public virtual DataTable ReadMasterLedgers(Int64 lngStartNumber) { return null; }
        public virtual DataTable ReadHSNCode() { return null; }
        public virtual DataTable ReadOtherGroups() { return null; }
        public virtual DataTable ReadAreaCode() { return null; }
        public virtual DataTable ReadCategory() { return null; }
        public virtual DataTable ReadItemGroups() { return null; }
        public virtual DataTable ReadMasterUnits() { return null; }
        public virtual DataTable ReadManufacture() { return null; }
        public virtual DataTable ReadStateCode() { return null; }
        public virtual DataTable ReadAccountOpening() { return null; }
        public virtual DataTable ReadBrandGroups() { return null; }
        public virtual DataTable ReadItemBatch() { return null; }
        public virtual DataTable ReadCompanyFinance() { return null; }

        /// <summary>
        /// The highest item number already held here (0 when there is none).
        /// </summary>
        public long ReadStartNumberItems()
        {
            return ReadLastNumber("MstrItems", "ItemNumber");
        }

        /// <summary>
        /// Highest ledger number already held, read from MstrLedger, with the same empty-table
        /// result as ReadStartNumberItems.
        /// </summary>
        public long ReadStartNumberLedgers()
        {
            return ReadLastNumber("MstrLedger", "LedgerNumber");
        }

        /// <summary>
        /// Takes the table and key names from the HSN business object, so the query follows
        /// wherever that object says HSN codes are stored.
        /// </summary>
        public long ReadStartNumberHSNCode()
        {
            GeneralTools.BOL.BOMstrHSNCode boHSN = new GeneralTools.BOL.BOMstrHSNCode();
            return ReadLastNumber(boHSN.MasterTableName, boHSN.KeyField);
        }
        #endregion

        #region "Write Data"
        /// <summary>
        /// Saves one enabled item per row under its source ItemNumber, through
        /// BLMstrItems.SaveDetails with DataImport and PriceChanged set. Each row is saved before
        /// the next is read, so when a row throws, the items before it stay saved, the rest are not
        /// attempted and false is returned.
        /// </summary>
        public bool WriteMasterItems(DataTable dtItems)
        {
            BOMstrItemDetails boItem;
            BLMstrItems blItem = new BLMstrItems();
            // boHSN is used only for its table and field names in the per-row lookup, so one
            // instance serves every row.
            GeneralTools.BOL.BOMstrHSNCode boHSN = new GeneralTools.BOL.BOMstrHSNCode();
            DataTable dtHSN;
            try
            {
                ShowProgress(dtItems);
                foreach (DataRow drItem in dtItems.Rows)
                {
                    boItem = new BOMstrItemDetails();
                    boItem.ItemStatus = (int)eMasterStatus.Enabled;
                    boItem.DataImport = true;
                    boItem.PriceChanged = true;
                    boItem.KeyValue = BLCommon.UnboxLongInt(drItem["ItemNumber"]);
                    boItem.ItemCode = BLCommon.UnboxString(drItem["ItemCode"], 250);
                    boItem.ItemName = BLCommon.UnboxString(drItem["ItemName"], 50);
                    boItem.PrintName = BLCommon.UnboxString(drItem["ItemPrintName"], 50);
                    // Category, group, brand, manufacture and unit numbers are copied unchanged,
                    // relying on those masters having been written under the same source numbers
                    // by WriteMaster.
                    boItem.CategoryNumber = BLCommon.UnboxInteger(drItem["CategoryNumber"]);
                    boItem.ItemGroupNumber = BLCommon.UnboxInteger(drItem["ItemGrpNumber"]);
                    boItem.BrandNumber = BLCommon.UnboxInteger(drItem["CompGrpNumber"]);
                    boItem.SeriesNumber = BLCommon.UnboxInteger(drItem["SeriesNumber"]);
                    boItem.LedgerNumberSupplier = BLCommon.UnboxInteger(drItem["AccountNumberSupplier"]);
                    // Only supplier numbers above AccImportStart are shifted, in step with the
                    // shift already applied to imported ledger numbers. Say AccImportStart is 100
                    // and AccIncrement is 5000: supplier 250 becomes 5250, while supplier 80 stays
                    // 80.
                    if (boItem.LedgerNumberSupplier > AccImportStart) boItem.LedgerNumberSupplier += AccIncrement;
                    boItem.ManufactureNumber = BLCommon.UnboxInteger(drItem["ManufactureNumber"]);
                    boItem.UnitNumberBasic = BLCommon.UnboxInteger(drItem["ItemUnitNumber"]);
                    boItem.BARCode = BLCommon.UnboxString(drItem["ItemBarCode"], 250);
                    boItem.EANCode = BLCommon.UnboxString(drItem["ItemEANCode"], 250);
                    boItem.PurchasePrice = BLCommon.UnboxDouble(drItem["PurchasePrice"]);
                    boItem.ItemCostPrice = BLCommon.UnboxDouble(drItem["PurchCostAmount"]);
                    boItem.MaxRetailPrice = BLCommon.UnboxDouble(drItem["MaxRetailPrice"]);
                    // Source sales prices 1 to 5 map in order to retail, dealer, member, branch
                    // and minimum operating price, and only the first carries a discount rate.
                    boItem.RetailSalesPrice = BLCommon.UnboxDouble(drItem["UnitSalesPrice1"]);
                    boItem.DiscRateRetail = BLCommon.UnboxDouble(drItem["DiscountRate1"]);
                    boItem.DealerSalesPrice = BLCommon.UnboxDouble(drItem["UnitSalesPrice2"]);
                    boItem.MemberSalesPrice = BLCommon.UnboxDouble(drItem["UnitSalesPrice3"]);
                    boItem.BranchSalesPrice = BLCommon.UnboxDouble(drItem["UnitSalesPrice4"]);
                    boItem.MinOperatingPrice = BLCommon.UnboxDouble(drItem["UnitSalesPrice5"]);
                    boItem.GSTRate = BLCommon.UnboxDouble(drItem["GSTRate"]);
                    boItem.KFCRate = BLCommon.UnboxDouble(drItem["KFCRate"]);
                    boItem.CessRate = BLCommon.UnboxDouble(drItem["CessRate"]);

                    // The source holds the HSN code itself; the item takes the number of that code here.
                    dtHSN = DAParameterQuery.Execute("SELECT " + boHSN.KeyField + " FROM " + boHSN.MasterTableName + " WHERE " + boHSN.CodeField + " = @p0", BLCommon.UnboxString(drItem["HSNCode"], 250));
                    // When no HSN row has that code, HSNNumber keeps the value a new
                    // BOMstrItemDetails starts with, and the item is still saved.
                    if (dtHSN != null && dtHSN.Rows.Count > 0) boItem.HSNNumber = BLCommon.UnboxInteger(dtHSN.Rows[0][0]);

                    blItem.SaveDetails(boItem);
                    StepProgress();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is recorded, not which row failed.
                objErr.SetError(-1, "DAImportMasters : WriteMasterItems", ex.Message);
                return false;
            }
            finally { HideProgress(); }
        }

        /// <summary>
        /// Saves each row as an enabled ledger, setting both the detail object and its inner
        /// boLedger from the account number, so the ledger's key, number and code all equal it;
        /// account 5250 gets the code "5250".
        /// </summary>
        public bool WriteMasterLedgers(DataTable dtLedgers)
        {
            long lngKey = 0;
            Accounts.BOL.BOMstrLedgerDetails boLedger;
            Accounts.BLL.BLMstrLedgerDetails blLedger = new Accounts.BLL.BLMstrLedgerDetails();
            try
            {
                ShowProgress(dtLedgers);
                foreach (DataRow drLedger in dtLedgers.Rows)
                {
                    // The read has already shifted the account numbers by AccIncrement.
                    lngKey = BLCommon.UnboxLongInt(drLedger["AccountNumber"]);
                    boLedger = new Accounts.BOL.BOMstrLedgerDetails();
                    boLedger.Status = (byte)eMasterStatus.Enabled;
                    boLedger.DataImport = true;
                    boLedger.KeyValue = lngKey;
                    boLedger.Number = lngKey;
                    boLedger.boLedger.DataImport = true;
                    boLedger.boLedger.KeyValue = lngKey;
                    boLedger.boLedger.Code = lngKey.ToString();
                    boLedger.boLedger.Name = BLCommon.UnboxString(drLedger["AccHeadName"], 250);
                    boLedger.boLedger.Remarks = BLCommon.UnboxString(drLedger["AccHeadRemarks"], 250);
                    boLedger.boLedger.LedgerGroupNumber = BLCommon.UnboxInteger(drLedger["AccGrpNumber"]);
                    boLedger.HouseName = BLCommon.UnboxString(drLedger["AccAddress01"], 250);
                    boLedger.LedgerPlace = BLCommon.UnboxString(drLedger["AccountCity"], 250);
                    boLedger.LedgerPost = BLCommon.UnboxString(drLedger["AccountPost"], 250);
                    boLedger.PhoneNumber = BLCommon.UnboxString(drLedger["AccountPhone"], 250);
                    boLedger.GSTNumber = BLCommon.UnboxString(drLedger["AccGSTNumber"], 250);
                    boLedger.PANCardNumber = BLCommon.UnboxString(drLedger["AccPANNumber"], 250);
                    // State, price type, area code and credit days are narrowed to short; area
                    // codes refer to the numbers WriteAreaCode saved unchanged from the source.
                    boLedger.StateNumber = BLCommon.UnboxShortInt(drLedger["StateNumber"]);
                    boLedger.PriceTypeNumber = BLCommon.UnboxShortInt(drLedger["PriceTypeNumber"]);
                    boLedger.AreaCodeNumber = BLCommon.UnboxShortInt(drLedger["AreaCodeNumber"]);
                    boLedger.LedgerCreditDays = BLCommon.UnboxShortInt(drLedger["CreditDays"]);
                    boLedger.LedgerCreditLimit = BLCommon.UnboxDouble(drLedger["CreditLimit"]);

                    blLedger.SaveDetails(boLedger);
                    StepProgress();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImportMasters : WriteMasterLedgers", ex.Message);
                return false;
            }
            finally { HideProgress(); }
        }

        /// <summary>
        /// Each of these writes a plain master through WriteMaster, naming the source columns that
        /// hold the number and the name; only credit cards also pass a code column.
        /// </summary>
        public bool WriteCategory(DataTable dtTable) { return WriteMaster(dtTable, new BOMstrCategory(), "CategoryNumber", "CategoryName", null); }
        public bool WriteItemGroups(DataTable dtTable) { return WriteMaster(dtTable, new BOMstrItemGroups(), "ItemGroupNumber", "ItemGroupName", null); }
        public bool WriteMasterUnits(DataTable dtTable) { return WriteMaster(dtTable, new Inventory.BOL.BOMstrUnits(), "ItemUnitNumber", "ItemUnitName", null); }
        public bool WriteManufacture(DataTable dtTable) { return WriteMaster(dtTable, new BOMstrManufacture(), "ManufactureNumber", "ManufactureName", null); }
        public bool WriteBrandGroup(DataTable dtTable) { return WriteMaster(dtTable, new BOMstrBrandGroup(), "BrandGroupNumber", "BrandGroupName", null); }
        public bool WriteAreaCode(DataTable dtTable) { return WriteMaster(dtTable, new GeneralTools.BOL.BOMstrAreaCodes(), "AreaCodeNumber", "AreaCodeName", null); }
        public bool WriteCreditCards(DataTable dtTable) { return WriteMaster(dtTable, new BOMstrCreditCards(), "FinanceComNumber", "FinanceComName", "FinanceComCode"); }

        /// <summary>
        /// Batches of the imported items, under their source numbers.
        /// </summary>
        public bool WriteItemBatch(DataTable dtBatch)
        {
            BOMstrItemBatch boBatch;
            BLMstrItemBatch blBatch = new BLMstrItemBatch();
            try
            {
                ShowProgress(dtBatch);
                foreach (DataRow drRow in dtBatch.Rows)
                {
                    boBatch = new BOMstrItemBatch();
                    boBatch.DataImport = true;
                    // BatchNumber and KeyValue both take the source batch number, and ItemNumber
                    // takes the source item number, which is the KeyValue WriteMasterItems saved
                    // that item under.
                    boBatch.BatchNumber = BLCommon.UnboxLongInt(drRow["ItemBatchNumber"]);
                    boBatch.KeyValue = boBatch.BatchNumber;
                    boBatch.BatchCode = BLCommon.UnboxString(drRow["ItemBatchCode"], 250);
                    boBatch.BatchName = BLCommon.UnboxString(drRow["ItemBatchName"], 250);
                    boBatch.BatchRemarks = BLCommon.UnboxString(drRow["ItemBatchRemarks"], 250);
                    // Expiry is kept as the source text and is not parsed into a date.
                    boBatch.ExpiryDateInfo = BLCommon.UnboxString(drRow["BatchExpiryInfo"], 250);
                    boBatch.ItemNumber = BLCommon.UnboxLongInt(drRow["ItemNumber"]);
                    boBatch.BatchStatus = (byte)eMasterStatus.Enabled;
                    blBatch.SaveDetails(boBatch);
                    StepProgress();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImportMasters : WriteItemBatch", ex.Message);
                return false;
            }
            finally { HideProgress(); }
        }

        /// <summary>
        /// The compositions, sizes, colours and quantities of the source, as group elements of
        /// their group type.
        /// </summary>
        public bool WriteOtherGroups(DataTable dtTable)
        {
            BOMstrGroupElements boGroup = new BOMstrGroupElements();
            try
            {
                ShowProgress(dtTable);
                foreach (DataRow drRow in dtTable.Rows)
                {
                    // Unlike WriteMaster, the key is a fresh number from NextKeyNumber instead of
                    // the source number, and no check is made for an existing element, so
                    // importing the same table twice adds every element twice under new numbers.
                    DAParameterQuery.Execute("INSERT INTO " + boGroup.MasterTableName + " (" + boGroup.KeyField + ", " + boGroup.NameField + ", " + boGroup.StatusField + ", " + boGroup.GroupField + ") VALUES (@p0, @p1, @p2, @p3)",
                        BLDataAccess.NextKeyNumber(boGroup.MasterTableName, boGroup.KeyField), BLCommon.UnboxString(drRow["GroupElementName"], 250), (int)eMasterStatus.Enabled, BLCommon.UnboxInteger(drRow["GroupTypeNumber"]));
                    StepProgress();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImportMasters : WriteOtherGroups", ex.Message);
                return false;
            }
            finally { HideProgress(); }
        }

        /// <summary>
        /// HSN codes with their tax rates, each code once.
        /// </summary>
        public bool WriteHSNCode(DataTable dtHSN)
        {
            GeneralTools.BOL.BOMstrHSNCode boHSN;
            GeneralTools.BLL.BLMstrHSNCode blHSN = new GeneralTools.BLL.BLMstrHSNCode();
            try
            {
                ShowProgress(dtHSN);
                foreach (DataRow drRow in dtHSN.Rows)
                {
                    boHSN = new GeneralTools.BOL.BOMstrHSNCode();
                    boHSN.DataImport = true;
                    boHSN.Status = (byte)eMasterStatus.Enabled;
                    boHSN.Code = BLCommon.UnboxString(drRow["HSNCode"], 250);
                    // The name is set to the code; no name column is read from the row.
                    boHSN.Name = boHSN.Code;
                    boHSN.GSTRate = BLCommon.UnboxDouble(drRow["GSTRate"]);
                    boHSN.KFCRate = BLCommon.UnboxDouble(drRow["KFCRate"]);
                    boHSN.CessRate = BLCommon.UnboxDouble(drRow["CessRate"]);
                    // Rows with an empty code, or whose code is already held here, are skipped. A
                    // code repeated within the table is saved once, because the second row finds
                    // the row saved for the first: codes A, A and B against an empty table save A
                    // and B.
                    if (!string.IsNullOrEmpty(boHSN.Code) && ReadNumber(boHSN, boHSN.CodeField, boHSN.Code) == 0) blHSN.SaveDetails(boHSN);
                    StepProgress();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImportMasters : WriteHSNCode", ex.Message);
                return false;
            }
            finally { HideProgress(); }
        }

        /// <summary>
        /// Passes straight to WriteHSNCode with no extra step, so both names give the same result.
        /// </summary>
        public bool WriteHSNMaster(DataTable dtHSN)
        {
            return WriteHSNCode(dtHSN);
        }

        /// <summary>
        /// Opening balances of the imported ledgers for the current year, saved as the ledger
        /// opening screen saves them.
        /// </summary>
        public bool WriteAccountOpening(DataTable dtOpening)
        {
            bool blnSaved = false;
            DataTable dtYear = new DataTable();
            try
            {
                // Builds the three-column table that the ledger opening save takes, one row per
                // source row, and then saves the whole table for the current year in one call; no
                // progress bar is shown for this write.
                dtYear.Columns.Add("LedgerNumber", typeof(Int64));
                dtYear.Columns.Add("DebitBalance", typeof(double));
                dtYear.Columns.Add("CreditBalance", typeof(double));
                foreach (DataRow drRow in dtOpening.Rows)
                {
                    // AccountNumber is used unchanged, so it has to be the same shifted number the
                    // ledger was saved under.
                    dtYear.Rows.Add(BLCommon.UnboxLongInt(drRow["AccountNumber"]), BLCommon.UnboxDouble(drRow["DebitOpening"]), BLCommon.UnboxDouble(drRow["CreditOpening"]));
                }
                // BOGlobal.YearNumber is narrowed to byte for the call.
                blnSaved = new Accounts.BLL.BLMstrLedgerOpening().SaveYearOpening(dtYear, (byte)BOGlobal.YearNumber);
                // On a false result the static error of BLMstrLedgerOpening replaces objErr, so
                // the caller sees the opening save's own error.
                if (!blnSaved) objErr = Accounts.BLL.BLMstrLedgerOpening.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImportMasters : WriteAccountOpening", ex.Message);
                return false;
            }
        }
        #endregion

        #region "Private"
        /// <summary>
        /// One row of a plain master per source row, under the source number; numbers already held
        /// here are left as they are.
        /// </summary>
        private bool WriteMaster(DataTable dtTable, BOMasterBasic boMaster, string strNumberColumn, string strNameColumn, string strCodeColumn)
        {
            long lngNumber = 0;
            // as gives null when boMaster is not a BOMasterDetail, and then the code column is
            // never written, even if the caller named one.
            BOMasterDetail boDetail = boMaster as BOMasterDetail;
            try
            {
                ShowProgress(dtTable);
                foreach (DataRow drRow in dtTable.Rows)
                {
                    lngNumber = BLCommon.UnboxLongInt(drRow[strNumberColumn]);
                    // Numbers of zero or less and numbers already in the table are skipped, so a
                    // rerun, or the same number met twice in one table, keeps the first saved
                    // name. Rows 4 Tea, 4 Coffee and 0 Misc save only 4 Tea.
                    if (lngNumber > 0 && ReadNumber(boMaster, boMaster.KeyField, lngNumber) == 0)
                    {
                        // The code column is written only when both the master type and the caller
                        // provide one.
                        if (boDetail != null && strCodeColumn != null)
                        {
                            DAParameterQuery.Execute("INSERT INTO " + boMaster.MasterTableName + " (" + boMaster.KeyField + ", " + boMaster.NameField + ", " + boMaster.StatusField + ", " + boDetail.CodeField + ") VALUES (@p0, @p1, @p2, @p3)",
                                lngNumber, BLCommon.UnboxString(drRow[strNameColumn], 250), (int)eMasterStatus.Enabled, BLCommon.UnboxString(drRow[strCodeColumn], 250));
                        }
                        else
                        {
                            DAParameterQuery.Execute("INSERT INTO " + boMaster.MasterTableName + " (" + boMaster.KeyField + ", " + boMaster.NameField + ", " + boMaster.StatusField + ") VALUES (@p0, @p1, @p2)",
                                lngNumber, BLCommon.UnboxString(drRow[strNameColumn], 250), (int)eMasterStatus.Enabled);
                        }
                        // A failed insert does not throw here. Its error object is taken over and
                        // the loop goes on, so later rows are still tried and the result turns
                        // false.
                        if (DAParameterQuery.objErr.ErrorNumber != 0) objErr = DAParameterQuery.objErr;
                    }
                    StepProgress();
                }
                // False when any insert in the loop recorded an error in objErr.
                return objErr.ErrorNumber == 0;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImportMasters : WriteMaster", ex.Message);
                return false;
            }
            finally { HideProgress(); }
        }

        /// <summary>
        /// Returns the key of the first row whose field equals the value, or 0 when there is none,
        /// so callers read 0 as absent and a real key of 0 would look absent too.
        /// </summary>
        private long ReadNumber(BOMasterBasic boMaster, string strField, object objValue)
        {
            DataTable dtFind = DAParameterQuery.Execute("SELECT " + boMaster.KeyField + " FROM " + boMaster.MasterTableName + " WHERE " + strField + " = @p0", objValue);
            return (dtFind != null && dtFind.Rows.Count > 0) ? BLCommon.UnboxLongInt(dtFind.Rows[0][0]) : 0;
        }

        /// <summary>
        /// The names are joined into the query text, since SQL parameters cannot stand for table or
        /// column names.
        /// </summary>
        private long ReadLastNumber(string strTable, string strField)
        {
            return BLCommon.UnboxLongInt(BLDataAccess.ExecuteScalarQuery("SELECT MAX(" + strField + ") FROM " + strTable));
        }

        /// <summary>
        /// Does nothing when no progress bar is attached, so an import can run without a screen;
        /// otherwise the bar is reset to span this table's row count.
        /// </summary>
        private void ShowProgress(DataTable dtTable)
        {
            if (pbrImport == null) return;
            pbrImport.Minimum = 0;
            pbrImport.Maximum = dtTable.Rows.Count;
            pbrImport.Value = 0;
            pbrImport.Visible = true;
        }

        /// <summary>
        /// Capped at Maximum, so stepping more times than ShowProgress counted rows leaves the bar
        /// full instead of setting an out-of-range value.
        /// </summary>
        private void StepProgress()
        {
            if (pbrImport != null && pbrImport.Value < pbrImport.Maximum) pbrImport.Value += 1;
        }

        /// <summary>
        /// Called from each write's finally block, so the bar hides after success and after failure
        /// alike.
        /// </summary>
        private void HideProgress()
        {
            if (pbrImport != null) pbrImport.Visible = false;
        }
        #endregion
    }
}
