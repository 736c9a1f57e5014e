using System;
using System.Data;
using System.IO;
using System.Linq;
using BasicTools.BOL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.DAL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The shipped table-structure file (012_SQLDBAccess/Database/DBUpdate.xml, copied beside the
    /// program) applied by the program's own Update Database to an empty database on the stand-in.
    /// </summary>
    [Collection("Database")]
    public class SchemaTests : IClassFixture<DatabaseFixture>
    {
        readonly DatabaseFixture fixDatabase;

        public SchemaTests(DatabaseFixture fixture)
        {
            fixDatabase = fixture;
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(new BLDataAccess(Database.Server, fixDatabase.Name).CheckConnection(), BLDataAccess.objErr.ErrorMessage);
        }

        [Fact]
        public void UpdateDatabaseWithTheShippedFilesCreatesTheTablesTheStartReadsAndTheUserLevels()
        {
            // frmUpdateDatabase offers the file beside the program (bin/) under this name.
            string strFile = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strFile, "bin", "DBUpdate.xml"))) strFile = Path.GetDirectoryName(strFile.TrimEnd(Path.DirectorySeparatorChar));
            strFile = Path.Combine(strFile, "bin", "DBUpdate.xml");
            Assert.True(BLDataAccess.UpdateDatabase(strFile));

            // Settings, company and location, fiscal year, series, users, levels and privileges.
            foreach (string strTable in new[] { "ConfigDataServer", "ConfigCompany", "ConfigComLocation", "MstrFiscalYear",
                                                "MstrSeries", "MstrStateCode", "MstrUsers", "MstrUserLevels",
                                                "ConfigUserLocation", "ConfigPrivilegeItems", "ConfigPrivilegeValues" })
            {
                Assert.True(DADataAccess.CheckTableExists(strTable), strTable);
            }

            // Every column of the file stands in the database, none dropped by a failed statement.
            DataTable dtbFile = DataPrimary.BLL.BLDataPrimary.ReadTableStructure(strFile);
            DataTable dtbMade = new DADataAccess().ListColumnNames();
            foreach (DataRow drwColumn in dtbFile.Rows)
            {
                string strFilter = "TABLE_NAME = '" + drwColumn["TABLE_NAME"] + "' AND COLUMN_NAME = '" + drwColumn["COLUMN_NAME"] + "'";
                Assert.True(dtbMade.Select(strFilter).Length == 1, strFilter);
            }

            // The login's own query runs on what the update made.
            Assert.NotNull(BLDataAccess.ExecuteDataQuery("SELECT MstrUsers.UserNumber, MstrUsers.UserName, MstrUsers.UserPassword, MstrUsers.UserKey, MstrUsers.UserLevelNumber, MstrUserLevels.UserLevelName FROM MstrUsers LEFT OUTER JOIN MstrUserLevels ON MstrUsers.UserLevelNumber = MstrUserLevels.UserLevelNumber WHERE (MstrUsers.UserStatus = 1) ORDER BY MstrUsers.UserNumber"));

            // A second run on the made database finds nothing to add.
            Assert.True(BLDataAccess.UpdateDatabase(strFile));
            Assert.Equal(dtbMade.Rows.Count, new DADataAccess().ListColumnNames().Rows.Count);

            // The year the start reads back is saved as Year Settings saves it (its opening stock is a
            // date), under the day-first culture the programs run in.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            GeneralTools.BOL.BOMstrFiscalYear boYear = new GeneralTools.BOL.BOMstrFiscalYear { YearDescription = "2026-27", YearCode = "Y26", YearStartDate = new DateTime(2026, 4, 1), YearStopDate = new DateTime(2027, 3, 31), OpeningStock = new DateTime(2026, 4, 1), CurrentYear = 1, YearRemarks = "" };
            Assert.True(new GeneralTools.BLL.BLMstrFiscalYear().SaveDetails(boYear), GeneralTools.BLL.BLMstrFiscalYear.objErr.ErrorMessage);
            short intYear = 0;
            Assert.Equal(1, new GeneralTools.BLL.BLMstrFiscalYear().FindFiscalYear(ref intYear));
            Assert.Equal(boYear.YearNumber, intYear);
            // Backup Database's reminder stores today as a yyMMdd number.
            Assert.True(DADataAccess.SaveBackupReminder(7), DADataAccess.objErr.ErrorMessage);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;

            // The Configuration step with the shipped DBConfig.xml gives the user levels that User
            // Creation offers, level 1 first; a second run refills rather than repeats them.
            string strConfig = Path.Combine(Path.GetDirectoryName(strFile), "DBConfig.xml");
            Assert.True(BLDataAccess.UpdateConfiguration(strConfig), BLDataAccess.objErr.ErrorMessage);
            Assert.True(BLDataAccess.UpdateConfiguration(strConfig), BLDataAccess.objErr.ErrorMessage);
            DataTable dtbLevels = new GeneralTools.BLL.BLMstrUsers().ListUserLevels();
            Assert.Equal(5, dtbLevels.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(dtbLevels.Rows[0]["NumberColumn"]));
            Assert.Equal("Administrator", dtbLevels.Rows[0]["NameColumn"]);

            // It also gives the transaction types that TransTools lists: a group's types (the
            // member types' numbers pass 255) and the groups named by eTransTypeGroup.
            TransTools.BLL.BLTransHead blTypes = new TransTools.BLL.BLTransHead();
            Assert.Contains(blTypes.ListConfigTransactions((byte)eTransTypeGroup.Account).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["NumberColumn"]) == 12 && (string)r["NameColumn"] == "Payment");
            Assert.Contains(blTypes.ListConfigTransactions((byte)eTransTypeGroup.Member).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["NumberColumn"]) == 613);
            DataTable dtbGroups = blTypes.ListConfigTransGroups();
            Assert.Equal(new[] { "Account", "Inventory", "Service", "Payroll", "Member" }, dtbGroups.Rows.Cast<DataRow>().Select(r => r["NameColumn"].ToString()));

            // And the option rows that the Accounts and ServiceInvoice options screens update.
            Accounts.BOL.BOSettingAccounts.PrintReceipt = true;
            ServiceInvoice.BOL.BOGeneralOption.PrintServiceRate = 7.5;
            Assert.True(new Accounts.BLL.BLSettingAccounts().SaveDetails() && new ServiceInvoice.BLL.BLConfigOptionGeneral().SaveDetails());
            Accounts.BOL.BOSettingAccounts.PrintReceipt = false;
            ServiceInvoice.BOL.BOGeneralOption.PrintServiceRate = 0;
            new Accounts.BLL.BLSettingAccounts().AssignOptionToObject(new Accounts.DAL.DASettingAccounts().FindDetails(), new System.Windows.Forms.ProgressBar { Maximum = 100 });
            new ServiceInvoice.BLL.BLConfigOptionGeneral().AssignOptionObject(new ServiceInvoice.DAL.DAConfigOptionGeneral().FindDetails(), new System.Windows.Forms.ProgressBar { Maximum = 100 });
            Assert.True(Accounts.BOL.BOSettingAccounts.PrintReceipt);
            Assert.Equal(7.5, ServiceInvoice.BOL.BOGeneralOption.PrintServiceRate);
        }

        /// <summary>Update Database and its Configuration step from the shipped files beside the programs; returns DBUpdate.xml's path.</summary>
        static string UpdateFromShippedFiles()
        {
            string strFile = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strFile, "bin", "DBUpdate.xml"))) strFile = Path.GetDirectoryName(strFile.TrimEnd(Path.DirectorySeparatorChar));
            strFile = Path.Combine(strFile, "bin", "DBUpdate.xml");
            Assert.True(BLDataAccess.UpdateDatabase(strFile));
            Assert.True(BLDataAccess.UpdateConfiguration(Path.Combine(Path.GetDirectoryName(strFile), "DBConfig.xml")), BLDataAccess.objErr.ErrorMessage);
            return strFile;
        }

        [Fact]
        public void TheShippedRowsGivePrivilegesReminderLedgersAndDecimalsAndUpdateDatabaseAddsAMissingColumn()
        {
            string strFile = UpdateFromShippedFiles();

            // Update Database gives an existing database the column it lacks.
            Assert.True(BLDataAccess.ExecuteNonQuery("ALTER TABLE MstrBrandGroup DROP COLUMN BrandCode"));
            Assert.True(BLDataAccess.UpdateDatabase(strFile));
            Assert.Single(new DADataAccess().ListColumnNames().Select("TABLE_NAME = 'MstrBrandGroup' AND COLUMN_NAME = 'BrandCode'"));

            // A clerk saved as Create User saves one gets the clerk level's privileges, listed for User Privileges.
            GeneralTools.BOL.BOMstrUsers boClerk = new GeneralTools.BOL.BOMstrUsers { Name = "Clerk", UserPassword = "c1", ReTypePassward = "c1", Status = 1 };
            boClerk.Group.Number = 5;
            Assert.True(new GeneralTools.BLL.BLMstrUsers().SaveDetails(boClerk), GeneralTools.BLL.BLMstrUsers.objErr.ErrorMessage);
            Assert.True(new GeneralTools.BLL.BLMstrUserPrivileges().SaveDefaultPrivileges(5, boClerk.Number));
            DataTable dtValues = new GeneralTools.BLL.BLMstrUserPrivileges().ListUserPrivilegeValues(boClerk.Number);
            Assert.Equal("1100010", dtValues.Select("PrivilegeNumber = " + (int)Inventory.BOL.eAppPrivileges.PRV_TRN_INV_Sales)[0]["PrivilegeValue"]);
            Assert.Equal(DBNull.Value, dtValues.Select("PrivilegeNumber = " + (int)Inventory.BOL.eAppPrivileges.PRV_SET_INV_InventoryOptions)[0]["PrivilegeValue"]);

            // Backup Database's reminder stores its frequency in row 7.
            Assert.True(DADataAccess.SaveBackupReminder(30));
            Assert.Equal(30, DADataAccess.ConfigBackupReminder());

            // The ledgers the postings name by number, under their groups: the cash book lists Cash Book.
            Assert.Contains(new Accounts.DAL.DAMstrLedger().ListDetailsTable(1).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["NumberColumn"]) == (int)Accounts.BOL.eAccLedgers.CashBook && (string)r["NameColumn"] == "Cash Book");

            // Inventory's general options give rupees two decimals.
            new Inventory.BLL.BLConfigOptionGeneral().AssignOptionObject(new Inventory.DAL.DAConfigOptionGeneral().FindDetails(), new System.Windows.Forms.ProgressBar { Maximum = 100 });
            Assert.Equal(2, BasicTools.BOL.BOGeneralOption.CurrencyDecimals);
            // So a sale of 100 at 5% GST is 2.50 + 2.50 tax, 105.00 in all.
            Inventory.BOL.BOTransSalesGroupDetails boLine = new Inventory.BOL.BOTransSalesGroupDetails { ItemNumber = 1, ItemName = "Pen", ItemQuantity = 1, ItemUnitPrice = 100, TaxRateCache = 5 };
            InventorySalesTests.SalesItems(InventorySalesTests.Options()).CellEditCompleted(boLine, (int)Inventory.BOL.eColTransSales.Quantity);
            Assert.Equal(2.5, boLine.CGSTAmount, 2);
            Assert.Equal(105, boLine.ItemTotalAmount, 2);
        }

        [Fact]
        public void TheShippedLedgersReachProfitAndLossAndTheBalanceSheetAndInventoryPostsToShippedLedgers()
        {
            UpdateFromShippedFiles();
            Assert.True(new Accounts.BLL.BLMstrLedger().UpdateDatabaseStructure());
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.YearNumber = 1;
            BOGlobal.DateYearStart = BOGlobal.DateReportStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = BOGlobal.DateReportStop = new DateTime(2027, 3, 31);

            // Journal Dr Ravi (Sundry Debtors) 800 / Cr Sales 800, saved as Journal Entry saves it (the
            // debit ledger as Head): profit and loss shows Sales and the balance sheet's net profit.
            Accounts.BOL.BOMstrLedger boRavi = new Accounts.BOL.BOMstrLedger { Code = "RAVI28", Name = "Ravi 28", Status = 1, LedgerGroupNumber = (int)Accounts.BOL.eAccGroups.Debtors, OpeningType = "", OpeningBalance = 0 };
            Assert.True(new Accounts.BLL.BLMstrLedger().SaveDetails(boRavi), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            Accounts.BLL.BLTransLedgerMain blJournal = new Accounts.BLL.BLTransLedgerMain((int)Accounts.BOL.eAccTransTypes.JournalEntry);
            Accounts.BOL.BOTransLedgerMain boJournal = new Accounts.BOL.BOTransLedgerMain((int)Accounts.BOL.eAccTransTypes.JournalEntry) { YearNumber = 1, SeriesNumber = 1, LedgerNumberBook = (int)Accounts.BOL.eAccLedgers.Sales, LedgerNumberHead = boRavi.Number, TransactionAmount = 800, TransactionRemarks = "Credit sale", TransactionDate = "'10/Apr/2026'", ReconcileDate = "'10/Apr/2026'" };
            boJournal.TransHeadNumber = blJournal.NextKeyNumber(boJournal);
            boJournal.TransactionNumber = blJournal.NextTransNumber(boJournal);
            Assert.True(blJournal.SaveDetails(boJournal), blJournal.objErr.ErrorMessage);
            Func<Accounts.BOL.eRptGroups, DataTable> Report = enmReport =>
            {
                Accounts.BLL.BLReportAccounts blReport = new Accounts.BLL.BLReportAccounts();
                TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)enmReport };
                blReport.ReportInitialize(boReport);
                boReport.ReportTypeNumber = 2;
                return blReport.ShowReport(boReport);
            };
            DataTable dtbProfit = Report(Accounts.BOL.eRptGroups.TradingProfitLoss);
            Assert.Equal(800, Convert.ToDouble(dtbProfit.Select("CreditLedger = 'Sales'").Single()["CreditAmount"]));
            Assert.Equal(800, Convert.ToDouble(dtbProfit.Select("DebitLedger = 'Net Profit'").Single()["DebitAmount"]));
            Assert.Equal(800, Convert.ToDouble(Report(Accounts.BOL.eRptGroups.BalanceSheet).Select("DebitLedger = 'Net Profit'").Single()["DebitAmount"]));

            // Every shipped ledger stands under a group of a primary group (1, 2 balance sheet; 3 to 6
            // trading and profit and loss), and every ledger an inventory posting names is shipped.
            Assert.Empty(BLDataAccess.ExecuteDataQuery("SELECT MstrLedger.LedgerNumber FROM MstrLedger LEFT OUTER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber WHERE (MstrLedger.LedgerNumber < 10001) AND NOT (MstrLedgerGroup.LedgerGroupNumberParent IN (1, 2, 3, 4, 5, 6))").Rows);
            DataTable dtbLedgers = BLDataAccess.ExecuteDataQuery("SELECT LedgerNumber FROM MstrLedger");
            foreach (int intType in new[] { 101, 102, 103, 104, 105, 106 })
            {
                Inventory.BLL.AccountPosting objAcc = new Inventory.BLL.BLTransInventoryHead().InventoryLedgers(intType);
                foreach (System.Reflection.PropertyInfo piLedger in typeof(Inventory.BLL.AccountPosting).GetProperties())
                    Assert.True(dtbLedgers.Select("LedgerNumber = " + piLedger.GetValue(objAcc)).Length == 1, intType + " " + piLedger.Name);
            }
        }

        /// <summary>Writes each table's rows as Download Database writes them, in a folder of its own; returns the folder with its separator.</summary>
        static string UploadFolder(params string[] strTables)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(strFolder);
            for (int i = 0; i < strTables.Length; i += 2)
                File.WriteAllText(strFolder + strTables[i] + ".xml", "<DocumentElement><" + strTables[i] + ">" + strTables[i + 1] + "</" + strTables[i] + "></DocumentElement>");
            return strFolder;
        }

        static DataTable UploadList(params string[] strTables)
        {
            DataTable dtbTables = new DataTable();
            dtbTables.Columns.Add("TABLE_NAME", typeof(string));
            foreach (string strTable in strTables) dtbTables.Rows.Add(strTable);
            return dtbTables;
        }

        [Fact]
        public void UploadDatabaseKeepsTheFractionsOfANumericColumn()
        {
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE UploadRates (RateNumber int, RateAmount numeric(18, 2))"));
            string strFolder = UploadFolder("UploadRates", "<RateNumber>1</RateNumber><RateAmount>12.75</RateAmount>");

            Assert.True(BLDataAccess.UploadDatabase(strFolder, UploadList("UploadRates")), BLDataAccess.objErr.ErrorMessage);
            Assert.Equal(12.75, Convert.ToDouble(BLDataAccess.ExecuteDataQuery("SELECT RateAmount FROM UploadRates").Rows[0]["RateAmount"]));
        }

        [Fact]
        public void UploadDatabaseKeepsTheFractionsOfAFloatColumnWhereTheDecimalSeparatorIsAComma()
        {
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE UploadPrices (PriceNumber int, PriceAmount float)"));
            string strFolder = UploadFolder("UploadPrices", "<PriceNumber>1</PriceNumber><PriceAmount>12.75</PriceAmount>");
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.True(BLDataAccess.UploadDatabase(strFolder, UploadList("UploadPrices")), BLDataAccess.objErr.ErrorMessage);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            }
            Assert.Equal(12.75, Convert.ToDouble(BLDataAccess.ExecuteDataQuery("SELECT PriceAmount FROM UploadPrices").Rows[0]["PriceAmount"]));
        }

        [Fact]
        public void UploadDatabaseReportsATableWhoseRowsCouldNotBeWrittenThoughALaterTableWas()
        {
            // A member type number past 255 in a database whose type column is still tinyint.
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE UploadTypes (TypeNumber tinyint)"));
            Assert.True(BLDataAccess.ExecuteNonQuery("CREATE TABLE UploadNames (NameText varchar(20))"));
            string strFolder = UploadFolder("UploadTypes", "<TypeNumber>613</TypeNumber>", "UploadNames", "<NameText>Ravi</NameText>");

            Assert.False(BLDataAccess.UploadDatabase(strFolder, UploadList("UploadTypes", "UploadNames")));
            Assert.Single(BLDataAccess.ExecuteDataQuery("SELECT NameText FROM UploadNames").Rows);
        }
    }
}
