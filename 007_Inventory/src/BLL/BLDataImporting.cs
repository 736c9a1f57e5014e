/*
 * Imports master and transaction data from an external accounting source into the inventory
 * database. Callers set AppsImport, the date range, DateCondition and the static ImportMethod and
 * tsPbrImport first. They then call a Read method to get a DataTable and pass that table, with the
 * same table code, to the matching Write method. Read paths choose a Garsatro or Branefen
 * data-access reader from AppsImport, while most write and renumbering paths use the base
 * DAImportMasters or DAImportTransaction classes. Failures inside each method's try block are
 * recorded in objErr and reported as 0, null or false, so callers should check objErr after such a
 * result.
 */
using System;
using System.Windows.Forms;
using System.Data;

using System.Data.SqlClient;
using System.Linq;

using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.BLL;

using AccConfigApps.BOL;
using BasicTools.BLL;

using MasterTools.BOL;

using Inventory.DAL;
using Inventory.BOL;

namespace Inventory.BLL
{
    /// <summary>
    /// Holds the import settings for one caller. ImportMethod and tsPbrImport are static, so their
    /// values are shared by every instance.
    /// </summary>
    public class BLDataImporting
    {
        /// <summary>
        /// Error sink for this instance. ReadDataMaster and ChangeTransactionNumber replace it with
        /// the data-access object's own BOError after a call that does not throw, so a reference
        /// kept from before those calls may no longer be the one in use.
        /// </summary>
        public BOError objErr = new BOError();
        /// <summary>
        /// Compared against Params.AppsImport to choose the reader, and copied onto the transaction
        /// data-access objects.
        /// </summary>
        public byte AppsImport { get; set; }
        /// <summary>
        /// Static and shared by every instance. It is copied into DADataImport.ImportMethod before
        /// transaction reads, and ResetSalesTransactionNumber tests it for the values 1 or 2.
        /// </summary>
        public static byte ImportMethod { get; set; }
        /// <summary>
        /// Read only by ReadDataTransaction, which passes it to the transaction reader along with
        /// the date range.
        /// </summary>
        public bool DateCondition { get; set; }
        /// <summary>
        /// The start and stop dates are copied onto the transaction reader and the renumbering and
        /// delete objects, so set them before calling those methods.
        /// </summary>
        public DateTime ImportDateStart { get; set; }
        public DateTime ImportDateStop { get; set; }

        /// <summary>
        /// Static progress bar that is handed to DADataImport.pbrImport at the start of most read
        /// and write calls, so assign it before calling them.
        /// </summary>
        public static ToolStripProgressBar tsPbrImport { get; set; }

        /// <summary>
        /// Returns the first number to use for a master table. For items a nonzero stored value is
        /// advanced by one, e.g. 250 becomes 251, while 0 stays 0. Ledgers and HSN codes return the
        /// stored value unchanged, and any other table code gives 0. A caught exception also gives
        /// 0, so a result of 0 alone does not tell failure from an empty start; check objErr.
        /// </summary>
        public long ReadMasterStartNumber(int intTable)
        {
            DAImportMasters objImport;
            long longStartValue = 0;
            try
            {
                // Any AppsImport value other than Garsatro, including unset, uses the Branefen
                // reader.
                if (this.AppsImport == (byte)GeneralTools.BOL.Params.AppsImport.Garsatro)
                {
                    objImport = new DAImportMastersGarsatro();
                }
                else
                {
                    objImport = new DAImportMastersBranefen();
                }

                switch (intTable)
                {
                    case (int)ConfigTransactions.Item:
                        longStartValue = objImport.ReadStartNumberItems();
                        if (longStartValue != 0)
                        {
                            longStartValue++;
                        }
                        break;
                    case (int)ConfigTransactions.Accounts:
                        longStartValue = objImport.ReadStartNumberLedgers();
                        break;
                    case (int)ConfigTransactions.HSNCode:
                        longStartValue = objImport.ReadStartNumberHSNCode();
                        break;
                    default:
                        longStartValue = 0;
                        break;
                }
                return longStartValue;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ReadMasterStartNumber", exc.Message);
                return 0;
            }
        }

        #region --------------------------------------- Import Masters ---------------------------------------

        /// <summary>
        /// Works only for the Garsatro source. For any other source nothing is read and the method
        /// returns false.
        /// </summary>
        public bool CreateHSNMaster()
        {
            bool blnReturn = false;
            DAImportMasters objImport;
            DataTable dtbHSN = new DataTable();

            try
            {
                if (this.AppsImport == (byte)GeneralTools.BOL.Params.AppsImport.Garsatro)
                {
                    objImport = new DAImportMastersGarsatro();
                    // Reads the HSN codes from the source and writes them in one pass, and the
                    // result of the write becomes the return value.
                    dtbHSN = objImport.ReadHSNCode();
                    blnReturn = objImport.WriteHSNMaster(dtbHSN);
                }
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : CreateHSNMaster", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads one master table, chosen by a ConfigTransactions code, from the selected source. A
        /// code with no case here, such as CreditCard, which WriteDataMaster does accept, returns
        /// an empty table. A null result means an exception was caught.
        /// </summary>
        public DataTable ReadDataMaster(int intTable)
        {
            DAImportMasters objImport;
            DataTable dtbTable = new DataTable();
            try
            {
                if (this.AppsImport == (byte)GeneralTools.BOL.Params.AppsImport.Garsatro)
                {
                    objImport = new DAImportMastersGarsatro();
                }
                else
                {
                    objImport = new DAImportMastersBranefen();
                }

                // The data-access layer takes the progress bar from this static, so it is assigned
                // before any read begins.
                DADataImport.pbrImport = tsPbrImport;

                switch (intTable)
                {
                    case (int)ConfigTransactions.Accounts:
                        // A start number of 0 is passed here; ReadMasterItems is the entry point
                        // that takes a caller-chosen start number for items.
                        dtbTable = objImport.ReadMasterLedgers(0);
                        break;
                    case (int)ConfigTransactions.Item:
                        dtbTable = objImport.ReadMasterItems(0);
                        break;
                    case (int)ConfigTransactions.Category:
                        dtbTable = objImport.ReadCategory();
                        break;
                    case (int)ConfigTransactions.AreaCode:
                        dtbTable = objImport.ReadAreaCode();
                        break;
                    case (int)ConfigTransactions.HSNCode:
                        dtbTable = objImport.ReadHSNCode();
                        break;
                    case (int)ConfigTransactions.Group:
                        dtbTable = objImport.ReadItemGroups();
                        break;
                    case (int)ConfigTransactions.Unit:
                        dtbTable = objImport.ReadMasterUnits();
                        break;
                    case (int)ConfigTransactions.Manufacture:
                        dtbTable = objImport.ReadManufacture();
                        break;
                    case (int)ConfigTransactions.GroupLedger:
                        dtbTable = objImport.ReadOtherGroups();
                        break;
                    case (int)ConfigTransactions.AccOpening:
                        dtbTable = objImport.ReadAccountOpening();
                        break;
                    case (int)ConfigTransactions.Brand:
                        dtbTable = objImport.ReadBrandGroups();
                        break;
                    case (int)ConfigTransactions.Batch:
                        dtbTable = objImport.ReadItemBatch();
                        break;
                    case (int)ConfigTransactions.CompanyFinance:
                        dtbTable = objImport.ReadCompanyFinance();
                        break;
                }
                // Adopts the reader's error object so that whatever the reader recorded is visible
                // through this.objErr. When an exception is thrown this line is skipped, and the
                // catch writes to the earlier objErr instead.
                this.objErr = objImport.objErr;
                return dtbTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ReadDataMaster", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Always reads from the Garsatro source, whatever AppsImport is set to.
        /// </summary>
        public DataTable ReadMasterItems(long lngStartNumber)
        {
            DataTable dtbImportMasters = new DataTable();
            DAImportMastersGarsatro objImportMasters = new DAImportMastersGarsatro();
            try
            {
                // The start number is passed through unchanged; it can come from
                // ReadMasterStartNumber.
                dtbImportMasters = objImportMasters.ReadMasterItems(lngStartNumber);
                return dtbImportMasters;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ReadMasterItems", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes a table produced by ReadDataMaster through the base DAImportMasters writer,
        /// whatever AppsImport is. CompanyFinance has no write case, and any code without a case
        /// returns false without writing.
        /// </summary>
        public bool WriteDataMaster(int intTable, DataTable dtTableValue)
        {
            bool blnReturn = false;
            DAImportMasters objImport = new DAImportMasters();
            try
            {
                DADataImport.pbrImport = tsPbrImport;
                switch (intTable)
                {
                    case (int)ConfigTransactions.Accounts:
                        blnReturn = objImport.WriteMasterLedgers(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Item:
                        blnReturn = objImport.WriteMasterItems(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Category:
                        blnReturn = objImport.WriteCategory(dtTableValue);
                        break;
                    case (int)ConfigTransactions.AreaCode:
                        blnReturn = objImport.WriteAreaCode(dtTableValue);
                        break;
                    case (int)ConfigTransactions.HSNCode:
                        blnReturn = objImport.WriteHSNCode(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Group:
                        blnReturn = objImport.WriteItemGroups(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Unit:
                        blnReturn = objImport.WriteMasterUnits(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Manufacture:
                        blnReturn = objImport.WriteManufacture(dtTableValue);
                        break;
                    case (int)ConfigTransactions.GroupLedger:
                        blnReturn = objImport.WriteOtherGroups(dtTableValue);
                        break;
                    case (int)ConfigTransactions.AccOpening:
                        blnReturn = objImport.WriteAccountOpening(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Brand:
                        blnReturn = objImport.WriteBrandGroup(dtTableValue);
                        break;
                    case (int)ConfigTransactions.Batch:
                        blnReturn = objImport.WriteItemBatch(dtTableValue);
                        break;
                    case (int)ConfigTransactions.CreditCard:
                        blnReturn = objImport.WriteCreditCards(dtTableValue);
                        break;
                }
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : WriteDataMaster", exc.Message);
                return false;
            }
        }

        #endregion

        #region --------------------------------------- Other Functions ---------------------------------------

        /// <summary>
        /// Reads one kind of transaction from the selected source and puts a 1-based SlNumber
        /// column in front of it. The case labels mix TransactionOf, SalesTypes, PurchaseTypes and
        /// TransactionTypes values cast to int. Those values must stay distinct, because C# rejects
        /// duplicate case labels.
        /// </summary>
        public DataTable ReadDataTransaction(int intTable)
        {
            DAImportTransaction objImports;
            DataTable dtbTable = new DataTable();
            try
            {
                // Copies the shared ImportMethod into the data-access static before the reader is
                // created and used.
                DADataImport.ImportMethod = ImportMethod;

                if (this.AppsImport == (byte)GeneralTools.BOL.Params.AppsImport.Garsatro)
                {
                    objImports = new DAImportTransGarsatro();
                }
                else if (this.AppsImport == (byte)GeneralTools.BOL.Params.AppsImport.Branefen)
                {
                    objImports = new DAImportTransBranefen();
                }
                else
                {
                    // Unknown sources fall back to the Branefen reader, the same as Branefen itself.
                    objImports = new DAImportTransBranefen();
                }

                // The reader takes its source code, date range and DateCondition from this
                // instance at this point.
                objImports.AppsImport = this.AppsImport;
                objImports.ImportDateStart = this.ImportDateStart;
                objImports.ImportDateStop = this.ImportDateStop;
                objImports.DateCondition = this.DateCondition;
                DADataImport.pbrImport = tsPbrImport;

                switch (intTable)
                {
                    case (int)TransactionOf.Accounts:
                        dtbTable = objImports.ReadTransAccounts("");
                        break;
                    case (int)SalesTypes.Sales:
                        dtbTable = objImports.ReadSalesTransaction();
                        break;
                    case (int)SalesTypes.SalesQuotation:
                        dtbTable = objImports.ReadQuotationTransaction();
                        break;
                    case (int)PurchaseTypes.Purchase:
                        dtbTable = objImports.ReadPurchaseTransaction();
                        break;
                    case (int)PurchaseTypes.PurchaseReturn:
                        dtbTable = objImports.ReadPurchaseReturnTransaction();
                        break;
                    case (int)SalesTypes.SalesReturn:
                        dtbTable = objImports.ReadSalesReturnTransaction();
                        break;
                    case (int)TransactionTypes.TransactionItem:
                        dtbTable = objImports.ReadStockPhysical();
                        break;
                }
                // A null result from the reader skips numbering. A code with no case leaves an
                // empty table that still gets the SlNumber column. With three rows, for example,
                // the rows get SlNumber 1, 2 and 3, and SetOrdinal(0) makes it the first column.
                if (dtbTable!=null)
                {

                    long intSlNo = 1;
                    dtbTable.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);

                    dtbTable.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                }


                return dtbTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ReadDataTransaction", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Always uses the Garsatro transaction reader for one item series. The shared ImportMethod
        /// and progress bar, the source code and the date range are copied into it first.
        /// </summary>
        public DataTable ReadDataSeriesItemSales(int intItemSeries)
        {
            DataTable dtbTable = new DataTable();
            DAImportTransGarsatro objDa = new DAImportTransGarsatro();
            try
            {
                DADataImport.pbrImport = tsPbrImport;
                DADataImport.ImportMethod = ImportMethod;
                objDa.AppsImport = this.AppsImport;
                objDa.ImportDateStart = this.ImportDateStart;
                objDa.ImportDateStop = this.ImportDateStop;

                dtbTable = objDa.ReadDataSeriesItemSales(intItemSeries);
                return dtbTable;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ReadDataSeriesItemSales", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes a transaction table back through the base DAImportTransaction writer. Sales and
        /// purchase kinds pass the original table code through, so the writer receives Sales,
        /// SalesReturn or SalesQuotation as given. Codes with no case return false.
        /// </summary>
        public bool WriteDataTransaction(int intTable, DataTable dtTableValue)
        {
            bool blnReturn = false;
            DataView dtvTable;
            DAImportTransaction objImports;
            try
            {
                DADataImport.pbrImport = tsPbrImport;
                objImports = new DAImportTransaction();
                objImports.AppsImport = this.AppsImport;

                switch (intTable)
                {
                    case (int)TransactionOf.Accounts:
                        // Existing account transactions are deleted first. The delete's result is
                        // overwritten by the RV write, so only the writes decide the return value.
                        blnReturn = objImports.DeleteAccountTransactions();
                        dtvTable = new DataView(dtTableValue);

                        // Only rows whose TransType is RV are written here, as RegularVoucher.
                        // Rows with a TransType other than RV or PV are not written at all.
                        dtvTable.RowFilter = "TransType = 'RV'";
                        // intTable is reused to carry the InventoryTransTypes code expected by
                        // WriteTransAccounts.
                        intTable = (int)InventoryTransTypes.RegularVoucher;
                        blnReturn = objImports.WriteTransAccounts(intTable, dtvTable.ToTable());
                        // PV rows, written as Payment, are tried only if the RV write succeeded. A
                        // fresh DataView over the full table replaces the RV-filtered one before
                        // the PV filter is applied.
                        if (blnReturn)
                        {
                            dtvTable = new DataView(dtTableValue);
                            dtvTable.RowFilter = "TransType = 'PV'";
                            intTable = (int)InventoryTransTypes.Payment;
                            blnReturn = objImports.WriteTransAccounts(intTable, dtvTable.ToTable());
                        }
                        break;
                    case (int)SalesTypes.Sales:
                    case (int)SalesTypes.SalesReturn:
                    case (int)SalesTypes.SalesQuotation:

                        blnReturn = objImports.WriteSalesTransaction(intTable, dtTableValue);

                        break;
                    case (int)PurchaseTypes.Purchase:
                    case (int)PurchaseTypes.PurchaseReturn:

                        blnReturn = objImports.WritePurchaseTransaction(intTable, dtTableValue);

                        break;
                    case (int)TransactionTypes.TransactionItem:

                        blnReturn = objImports.WriteStockPhysical(intTable, dtTableValue);

                        break;
                }

                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : WriteDataTransaction", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets numbering for each sales series that SalesSeriesNumbers returns for the date
        /// range, with one reset call per SeriesNumber. The return value reflects only the last
        /// reset performed. A null table or a table with no rows gives false.
        /// </summary>
        public bool ResetSalesTransactionNumber()
        {
            bool blnReturn = false;
            int intHeadSeries = 0;
            DataTable dtbTable = new DataTable();
            DAImportTransaction objImports = new DAImportTransaction();
            try
            {
                // The date range must be set on this instance first, since it is copied onto the
                // data-access object before the series are read.
                objImports.ImportDateStart = this.ImportDateStart;
                objImports.ImportDateStop = this.ImportDateStop;
                dtbTable = objImports.SalesSeriesNumbers();
                if (dtbTable != null)
                {
                    // With ImportMethod 1 or 2, series 14 is skipped and every other series is
                    // reset. With any other ImportMethod, every series is reset. If all rows are
                    // series 14, the result stays false.
                    if (ImportMethod == 1 || ImportMethod == 2)
                    {
                        for (int i = 0; i < dtbTable.Rows.Count; i++)
                        {

                            intHeadSeries = BLCommon.UnboxInteger(dtbTable.Rows[i]["SeriesNumber"]);
                            if (intHeadSeries != 14)
                            {
                                blnReturn = objImports.ResetSalesTransactionNumber(intHeadSeries);
                            }

                        }

                    }
                    else
                    {
                        for (int i = 0; i < dtbTable.Rows.Count; i++)
                        {
                            intHeadSeries = BLCommon.UnboxInteger(dtbTable.Rows[i]["SeriesNumber"]);
                            blnReturn = objImports.ResetSalesTransactionNumber(intHeadSeries);
                        }
                    }

                }

                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ResetSalesTransactionNumber", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Delegates to the Garsatro master data-access object whatever AppsImport is.
        /// </summary>
        public bool ResetAccountNumber()
        {
            bool blnReturn = false;
            DAImportMastersGarsatro objImports = new DAImportMastersGarsatro();
            try
            {
                blnReturn = objImports.ResetAccountNumber();
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ResetAccountNumber", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the first row of the source's company information into a BOConfigCompany in edit
        /// mode and saves it through BLConfigCompany. Any other rows are ignored, and a table with
        /// no rows returns false without saving. String fields are unboxed with a length argument
        /// of 250.
        /// </summary>
        public bool SaveCompanyInformation()
        {
            bool blnReturn = false;
            DataTable dtbTable = new DataTable();
            DAImportMastersGarsatro objImport = new DAImportMastersGarsatro();
            BOConfigCompany objBOCompany = new BOConfigCompany();
            BLConfigCompany objBLCompany = new BLConfigCompany();

            try
            {
                dtbTable = objImport.ReadCompanyInformation();
                // A null table makes the Rows access throw, which the catch reports as false.
                if (dtbTable.Rows.Count > 0)
                {
                    objBOCompany.EditMode = true;
                    objBOCompany.Number = BLCommon.UnboxLongInt(dtbTable.Rows[0]["CompanyNumber"]);
                    objBOCompany.Name = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyName"], 250);
                    objBOCompany.Status = BLCommon.UnboxByte(dtbTable.Rows[0]["CompanyStatus"]);

                    objBOCompany.CompanyCode = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyCode"], 250);
                    objBOCompany.CompanyRemarks = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyRemarks"], 250);
                    objBOCompany.CompanyAddress = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyAddOne"], 250);
                    objBOCompany.CompanyPlace = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyAddTwo"], 250);
                    objBOCompany.CompanyPost = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPlace"], 250);
                    objBOCompany.ComPINCode = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPost"], 250);
                    objBOCompany.CompanyDistrict = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyDistrict"], 250);
                    objBOCompany.CompanyPhone = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyPhone"], 250);
                    objBOCompany.CompanyEMail = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyEMail"], 250);
                    objBOCompany.CompanyWebSite = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyWebSite"], 250);

                    objBOCompany.BankAccName = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyName"], 250);
                    objBOCompany.BankAccNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComAccNumber"], 250);
                    objBOCompany.ComBankName = BLCommon.UnboxString(dtbTable.Rows[0]["ComBankName"], 250);
                    objBOCompany.ComBankBranch = BLCommon.UnboxString(dtbTable.Rows[0]["ComBankBranch"], 250);
                    objBOCompany.ComGSTNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComGSTNumber"], 250);
                    objBOCompany.ComPANNumber = BLCommon.UnboxString(dtbTable.Rows[0]["ComPANNumber"], 250);

                    objBOCompany.ComRegNumber = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyRegNo"], 250);
                    objBOCompany.StateNumber = BLCommon.UnboxInteger(dtbTable.Rows[0]["StateNumber"]);

                    objBOCompany.ComLicense01 = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyLicNo1"], 250);
                    objBOCompany.ComLicense02 = BLCommon.UnboxString(dtbTable.Rows[0]["CompanyLicNo2"], 250);

                    blnReturn = objBLCompany.SaveDetails(objBOCompany);

                }
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : SaveCompanyInformation", exc.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Writes rows for one item series through the base writer, after handing over the shared
        /// progress bar and the source code. This pairs with ReadDataSeriesItemSales for the same
        /// series.
        /// </summary>
        public bool WriteDataSeriesItemSales(DataTable dtTableValue, int intItemSeries)
        {
            bool blnReturn = false;
            try
            {
                DADataImport.pbrImport = tsPbrImport;
                DAImportTransaction objDa = new DAImportTransaction();
                objDa.AppsImport = this.AppsImport;

                blnReturn = objDa.WriteDataSeriesItemSales(dtTableValue, intItemSeries);
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : WriteDataSeriesItemSales", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Renumbers the transactions of one item series using the copied source and date range.
        /// Like ReadDataMaster, it replaces objErr with the data-access object's error object when
        /// no exception is thrown.
        /// </summary>
        public bool ChangeTransactionNumber(int intItemSeries)
        {
            bool blnReturn = false;
            try
            {
                DAImportTransaction objDa = new DAImportTransaction();
                objDa.AppsImport = this.AppsImport;
                objDa.ImportDateStart = this.ImportDateStart;
                objDa.ImportDateStop = this.ImportDateStop;

                blnReturn = objDa.ChangeTransactionNumber(intItemSeries);
                this.objErr = objDa.objErr;
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ChangeTransactionNumber", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same setup as ChangeTransactionNumber but for quotations. Here this.objErr is
        /// left in place, so it holds only exceptions caught in this method.
        /// </summary>
        public bool ChangeQuotationNumber(int intItemSeries)
        {
            bool blnReturn = false;
            try
            {
                DAImportTransaction objDa = new DAImportTransaction();
                objDa.AppsImport = this.AppsImport;
                objDa.ImportDateStart = this.ImportDateStart;
                objDa.ImportDateStop = this.ImportDateStop;
                blnReturn = objDa.ChangeQuotationNumber(intItemSeries);
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : ChangeQuotationNumber", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes sales transactions for the given head series through the base data-access
        /// object, with the source code and date range copied onto it.
        /// </summary>
        public bool DeleteSalesTransaction(int intHeadSeries)
        {
            bool blnReturn = false;
            try
            {
                DAImportTransaction objDa = new DAImportTransaction();
                objDa.AppsImport = this.AppsImport;
                objDa.ImportDateStart = this.ImportDateStart;
                objDa.ImportDateStop = this.ImportDateStop;

                blnReturn = objDa.DeleteSalesTransaction(intHeadSeries);
                return blnReturn;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "BLDataImporting : DeleteSalesTransaction", exc.Message);
                return false;
            }
        }
    }
}
