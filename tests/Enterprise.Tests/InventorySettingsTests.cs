/*
 * Runs Inventory's settings and price jobs against a live SQL Server database. Each test builds
 * only the tables it touches, saves through a business-layer class, reads the data back, and
 * checks the values returned or stored. The first class connects to the fixture's database for
 * every test, and its Run helper fails a test on any setup statement that does not succeed.
 * Several tests change static option objects (BOServerOnline, BOGeneralOption, OptionInventory)
 * that outlive the test, and the Database collection keeps these classes from running in parallel.
 * The second class opens real WinForms screens on a configured accounts database, with a timer
 * that closes and records any dialog they raise.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Inventory's price and settings jobs (the settings screens' data) on the SQL Server stand-in.</summary>
    [Collection("Database")]
    public class InventorySettingsTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test sets the static credentials and
        /// connects first. The connection is asserted, so no test runs unconnected.
        /// </summary>
        public InventorySettingsTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
        }

        /// <summary>
        /// Fails the test at once when ExecuteNonQuery returns false and shows the data layer's
        /// last error. A broken setup statement then shows up as the cause, not as a puzzling
        /// mismatch later.
        /// </summary>
        static void Run(string strQuery)
        {
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
        }

        [Fact]
        public void SeriesSettingsAreKeptPerTransactionAndSeries()
        {
            Run("CREATE TABLE MstrSeriesSettings (TransTypeNumber tinyint, SeriesNumber tinyint, PriceTypeNumber tinyint, CustomerRequired tinyint, GSTINRequired tinyint, PhoneRequired tinyint, SalesmanRequired tinyint, SettingsRemarks varchar(2500))");
            BLMstrSeriesSettings blSettings = new BLMstrSeriesSettings();
            // Pair (102, 1) is saved first with ClientRequired set and a remark that holds an
            // apostrophe. The message argument shows the instance objErr text if the save fails.
            Assert.True(blSettings.SaveSeriesSettings(new BOMstrSeriesSettings { TransTypeNumber = 102, SeriesNumber = 1, PriceTypeNumber = 3, ClientRequired = 1, SettingsRemarks = "Counter's" }), blSettings.objErr.ErrorMessage);
            // A second series of the same transaction type, so the row count later can tell a
            // replaced row from an added one.
            Assert.True(blSettings.SaveSeriesSettings(new BOMstrSeriesSettings { TransTypeNumber = 102, SeriesNumber = 2, PhoneRequired = 1 }));
            // Saving a pair again replaces its settings.
            Assert.True(blSettings.SaveSeriesSettings(new BOMstrSeriesSettings { TransTypeNumber = 102, SeriesNumber = 1, PriceTypeNumber = 2, GSTINRequired = 1, SettingsRemarks = "Counter's" }));

            // Only the key pair is set, and FindSeriesSettings fills the remaining fields of this
            // same object.
            BOMstrSeriesSettings boFind = new BOMstrSeriesSettings { TransTypeNumber = 102, SeriesNumber = 1 };
            Assert.True(blSettings.FindSeriesSettings(boFind));
            Assert.Equal(2, boFind.PriceTypeNumber);
            // The re-save of (102, 1) did not set ClientRequired, so 0 here shows the whole row
            // was replaced rather than merged with the first save.
            Assert.Equal(0, boFind.ClientRequired);
            Assert.Equal(1, boFind.GSTINRequired);
            Assert.Equal(0, boFind.PhoneRequired);
            // The apostrophe comes back as a backtick, so quotes are stored in that changed form.
            Assert.Equal("Counter`s", boFind.SettingsRemarks);
            // Three saves leave two rows: the repeated pair overwrote its row instead of adding
            // one.
            Assert.Equal(2, DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT SeriesNumber FROM MstrSeriesSettings").Rows.Count);

            // No series chosen: refused before the database is asked.
            Assert.False(blSettings.SaveSeriesSettings(new BOMstrSeriesSettings { TransTypeNumber = 102 }));
            // After the false return, objErr still holds the refusal text.
            Assert.Equal("Please select the Series", blSettings.objErr.ErrorMessage);
        }

        [Fact]
        public void PrintSettingsComeBackUnderTheirNumbers()
        {
            Run("CREATE TABLE ConfigSettingsPrinting (SettingsValue varchar(250), SettingsNumber tinyint, TransTypeNumber tinyint, SeriesNumber tinyint)");
            // The save updates the rows the configuration ships with for each transaction and series.
            for (int i = 1; i <= 39; i++)
            {
                // Only transaction 102, series 1 is seeded with settings numbers 1 to 39. That is
                // why FindDetails(102, 2) later comes back without a printer name.
                Run("INSERT INTO ConfigSettingsPrinting VALUES ('', " + i + ", 102, 1)");
            }
            BLConfigSettingsPrint blPrint = new BLConfigSettingsPrint();
            BOSettingsPrinting boSave = new BOSettingsPrinting { TransTypeNumber = 102, SeriesNumber = 1, PrinterName = "Counter", PrintCopies = 2, PrintCounterWise = 1, DefaultPaperSize = "5", DOSPageWidth = 300, PrintFooterText = "Thank you" };
            // This class keeps its error on a static objErr, unlike the instance field of
            // BLMstrSeriesSettings.
            Assert.True(blPrint.SaveDetails(boSave), BLConfigSettingsPrint.objErr.ErrorMessage);

            // FindDetails returns a new object for the pair rather than filling one passed in.
            BOSettingsPrinting boFind = blPrint.FindDetails(102, 1);
            Assert.Equal("Counter", boFind.PrinterName);
            Assert.Equal(2, boFind.PrintCopies);
            Assert.Equal(1, boFind.PrintCounterWise);
            // The paper size saved as "5" reads back as "5.00", so it passes through a two-decimal
            // number form before returning as text.
            Assert.Equal("5.00", boFind.DefaultPaperSize);
            Assert.Equal(300, boFind.DOSPageWidth);
            Assert.Equal("Thank you", boFind.PrintFooterText);
            // Another series has none of them.
            Assert.True(string.IsNullOrEmpty(blPrint.FindDetails(102, 2).PrinterName));
        }

        [Fact]
        public void GSPServiceCodeTurnsOnTheServicesByDigit()
        {
            // Rows mirror the option list the online-services settings load: an option number and
            // its text value. Option 5 carries a digit code and option 6 the user name.
            DataTable dtbOptions = new DataTable();
            dtbOptions.Columns.Add("OptionNumber", typeof(int));
            dtbOptions.Columns.Add("OptionValue", typeof(string));
            // By the asserts below, the first three digits of "1110" turn on EnableGSPOnline,
            // EnableIRNOnline and EnableEWBOnline. The fourth digit, 0, leaves EnableGSTSearch
            // off.
            dtbOptions.Rows.Add(5, "1110");
            dtbOptions.Rows.Add(6, "gspuser");
            // The conversion takes a progress bar, so a throwaway one is passed and disposed by
            // the using block.
            using (ProgressBar pbrConfig = new ProgressBar { Maximum = 10 })
            {
                new BLConfigServerOnline().ConvertDataTableToObject(dtbOptions, pbrConfig);
            }
            // Results land in static properties of BOServerOnline, so they persist for later tests
            // in the same process.
            Assert.True(BOServerOnline.EnableGSPOnline);
            Assert.True(BOServerOnline.EnableIRNOnline);
            Assert.True(BOServerOnline.EnableEWBOnline);
            Assert.False(BOServerOnline.EnableGSTSearch);
            Assert.Equal("gspuser", BOServerOnline.GSPUserName);

            // Saved switched off, every service is off.
            BOServerOnline.EnableGSPServices = 0;
            // The code becomes a single "0", shorter than the four digits read before. The asserts
            // show it still turns the first two services off after EnableGSPServices has been
            // cleared.
            dtbOptions.Rows[0]["OptionValue"] = "0";
            using (ProgressBar pbrConfig = new ProgressBar { Maximum = 10 })
            {
                new BLConfigServerOnline().ConvertDataTableToObject(dtbOptions, pbrConfig);
            }
            Assert.False(BOServerOnline.EnableGSPOnline);
            Assert.False(BOServerOnline.EnableIRNOnline);
        }

        [Fact]
        public void GSPServiceCodeIsSavedBackAsItWasLoaded()
        {
            DataTable dtbOptions = new DataTable();
            dtbOptions.Columns.Add("OptionNumber", typeof(int));
            dtbOptions.Columns.Add("OptionValue", typeof(string));
            // The fourth digit is 1 here, which is what sets EnableGSTSearch.
            dtbOptions.Rows.Add(5, "1101");
            using (ProgressBar pbrConfig = new ProgressBar { Maximum = 10 })
            {
                new BLConfigServerOnline().ConvertDataTableToObject(dtbOptions, pbrConfig);
            }
            Assert.True(BOServerOnline.EnableGSTSearch);
            // ConvertObjectToDataTable rebuilds the option rows from the static properties. Option
            // 5 must come back as exactly "1101", so every digit round-trips, including the 0 in
            // third place.
            Assert.Equal("1101", new BLConfigServerOnline().ConvertObjectToDataTable().Select("OptionNumber = 5")[0]["OptionValue"]);
        }

        [Fact]
        public void BarCodeDesignIsSavedFoundAsDefaultAndDeleted()
        {
            Run("CREATE TABLE ConfigBarCode (SettingsNumber tinyint, SettingsName varchar(250), SettingsStatus tinyint, SettingsRemarks varchar(2500), PrinterTypeNumber tinyint, PrintingModeNumber tinyint, PrintCodeNumber tinyint, PriceTypeNumber tinyint, RowLabelCount tinyint, PrinterName varchar(250), DesignFileName varchar(250), PrintTextDesign varchar(250), LabelPageHeight int, LabelPageWidth int, LabelRowCount tinyint, LabelColumnCount tinyint, PackedDateRequired tinyint, ItemDefaultDesign tinyint)");
            Run("CREATE TABLE ConfigBarCodeMatrix (SettingsNumber tinyint, ConfigSerialNumber int, RowYPosition varchar(250), ColumnXPosition varchar(250))");
            BLConfigBarCode blBarCode = new BLConfigBarCode();

            // A text-mode design needs its text.
            BOConfigBarCode boDesign = new BOConfigBarCode { SettingsName = "Shelf", PrintingModeNumber = 1, PrinterTypeNumber = 1, RowLabelCount = 2, DefaultDesign = 1 };
            // PrintingModeNumber 1 with no PrintTextDesign is refused. The reason is left in the
            // instance objErr.
            Assert.False(blBarCode.SaveDetails(boDesign));
            Assert.Equal("Please specify print design", blBarCode.objErr.ErrorMessage);

            boDesign.PrintTextDesign = "<<itemname>> <<maxprice>>";
            // A successful save assigns SettingsNumber on boDesign itself, which the next asserts
            // compare against.
            Assert.True(blBarCode.SaveDetails(boDesign), blBarCode.objErr.ErrorMessage);
            // DefaultDesign = 1 makes this design the default, so SearchDefaultDesign returns its
            // number.
            long lngDesign = blBarCode.SearchDefaultDesign();
            Assert.Equal(boDesign.SettingsNumber, lngDesign);
            BOConfigBarCode boFind = blBarCode.FindDetails(lngDesign);
            Assert.Equal("Shelf", boFind.SettingsName);
            Assert.Equal("<<itemname>> <<maxprice>>", boFind.PrintTextDesign);
            Assert.Equal(2, boFind.RowLabelCount);

            // Once the only design is deleted, the list is empty and the default search returns 0,
            // meaning no default.
            Assert.True(blBarCode.DeleteDetails(boFind));
            Assert.Equal(0, blBarCode.SearchDetails().Rows.Count);
            Assert.Equal(0, blBarCode.SearchDefaultDesign());
        }

        [Fact]
        public void NutrientLinesReplaceTheItemsEarlierLines()
        {
            Run("CREATE TABLE MstrItemNutrients (ItemNumber int, SerialNumber int, NutritionalValues varchar(250), ItemIngredients varchar(250))");
            BLItemNutrients blNutrients = new BLItemNutrients();
            // For an item with no lines, FindDetails returns an empty table that already has its
            // columns. The test fills that same table by position: item, serial, values,
            // ingredients.
            DataTable dtbLines = blNutrients.FindDetails(7);
            Assert.Equal(0, dtbLines.Rows.Count);
            // Nothing to save is refused.
            Assert.False(blNutrients.SaveDetails(dtbLines));

            dtbLines.Rows.Add(7, 1, "Energy 120 kcal", "Wheat");
            dtbLines.Rows.Add(7, 2, "Sugar 4 g", "Salt");
            // SaveDetails takes the whole table of lines for item 7.
            Assert.True(blNutrients.SaveDetails(dtbLines), blNutrients.objErr.ErrorMessage);
            dtbLines = blNutrients.FindDetails(7);
            Assert.Equal(2, dtbLines.Rows.Count);

            // Delete followed by AcceptChanges removes the row from the table outright, so the
            // save sees only one line. The stored second line vanishing shows the save replaces
            // all of the item's lines.
            dtbLines.Rows[1].Delete();
            dtbLines.AcceptChanges();
            Assert.True(blNutrients.SaveDetails(dtbLines));
            dtbLines = blNutrients.FindDetails(7);
            Assert.Equal(1, dtbLines.Rows.Count);
            Assert.Equal("Energy 120 kcal", dtbLines.Rows[0]["NutritionalValues"]);

            // Deletion is by item number and removes every line of that item.
            Assert.True(blNutrients.DeleteDetails(7));
            Assert.Equal(0, blNutrients.FindDetails(7).Rows.Count);
        }

        [Fact]
        public void PriceGroupRatesAreSavedAndFound()
        {
            Run("CREATE TABLE MstrPriceGroup (PriceGroupNumber int, PriceGroupName varchar(250), PriceGroupStatus tinyint, PriceGroupCode varchar(250), PriceGroupRemarks varchar(250), PriceCalculation tinyint, ProfitRateMaxPrice float, DiscRateMaxPrice float, IncenRateMaxPrice float, CommRateMaxPrice float, ProfitRateRetail float, DiscRateRetail float, IncenRateRetail float, CommRateRetail float, ProfitRateMember float, DiscRateMember float, IncenRateMember float, CommRateMember float, ProfitRateDealer float, DiscRateDealer float, IncenRateDealer float, CommRateDealer float, ProfitRateBranch float, DiscRateBranch float, IncenRateBranch float, CommRateBranch float, ProfitRateMinPrice float, DiscRateMinPrice float, IncenRateMinPrice float, CommRateMinPrice float, ProfitRateCustomer float)");
            BLMstrPriceGroup blGroup = new BLMstrPriceGroup();
            // A group needs a name.
            Assert.False(blGroup.SaveDetails(new BOMstrPriceGroup { Status = 1 }));

            // Code "GR" is given, yet the assert after the save expects Code to equal Number. The
            // save assigns both on this same object.
            BOMstrPriceGroup boGroup = new BOMstrPriceGroup { Name = "Grocery", Code = "GR", Status = 1, PriceCalculation = 3, ProfitRateCustomer = 12.5, DiscRateDealer = 2, CommRateMinPrice = 1.5 };
            // This class reports its error on the shared static MasterTools.BLL.BLMaster.objErr.
            Assert.True(blGroup.SaveDetails(boGroup), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            // A new group is coded by its number.
            Assert.Equal(boGroup.Number.ToString(), boGroup.Code);

            // The three rates set use different price bases (customer, dealer, minimum price), so
            // a swapped column would show. Rates left unset stay 0.
            BOMstrPriceGroup boFind = blGroup.FindDetails(boGroup.Number);
            Assert.Equal("Grocery", boFind.Name);
            Assert.Equal(3, boFind.PriceCalculation);
            Assert.Equal(12.5, boFind.ProfitRateCustomer);
            Assert.Equal(2, boFind.DiscRateDealer);
            Assert.Equal(1.5, boFind.CommRateMinPrice);
            Assert.Equal(1, blGroup.SearchDetails().Rows.Count);
        }

        [Fact]
        public void CounterPrintOptionIsFoundBySeriesAndCounter()
        {
            Run("CREATE TABLE ConfigOptionsPrinting (OptionNumber tinyint, OptionName varchar(250), OptionStatus tinyint, SeriesNumber tinyint, TransTypeNumber tinyint, PrintTypeNumber tinyint, PrintModeNumber tinyint, PrinterName varchar(250), PrintDesignName varchar(250), PrintItemCount int, CounterName varchar(250), DynamicPaperSize tinyint, DynamicPaperHight float, DynamicItemHeight float, DynamicTaxHeight float)");
            BLConfigOptionsPrinting blOption = new BLConfigOptionsPrinting();
            // Enabled option (Status 1) for counter C1 of transaction 102, series 1.
            BOConfigOptionsPrinting boCounter = new BOConfigOptionsPrinting { Name = "Counter 1 thermal", Status = 1, TransTypeNumber = 102, SeriesNumber = 1, CounterName = "C1", PrinterName = "Thermal", PrintItemCount = 40 };
            Assert.True(blOption.SaveDetails(boCounter), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            // Disabled option (Status 0) on counter C2 of the same series.
            Assert.True(blOption.SaveDetails(new BOConfigOptionsPrinting { Name = "Office laser", Status = 0, TransTypeNumber = 102, SeriesNumber = 1, CounterName = "C2" }));

            // The invoice print takes the enabled option of its series and counter.
            Assert.Equal(boCounter.Number, blOption.SearchSeriesCounterWise(102, 1, "C1"));
            // The only C2 option is disabled, so nothing is found and 0 is returned.
            Assert.Equal(0, blOption.SearchSeriesCounterWise(102, 1, "C2"));
            // Series 2 has no option for C1, so the search also gives 0.
            Assert.Equal(0, blOption.SearchSeriesCounterWise(102, 2, "C1"));
            BOConfigOptionsPrinting boFind = blOption.FindDetails(boCounter.Number);
            Assert.Equal("Thermal", boFind.PrinterName);
            Assert.Equal(40, boFind.PrintItemCount);
            // Found and saved again unchanged, the option keeps its transaction type.
            Assert.Equal(102, boFind.TransTypeNumber);
            // The found object is saved back unchanged. The raw query then checks TransTypeNumber
            // in the table itself rather than trusting the object.
            Assert.True(blOption.SaveDetails(boFind), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            Assert.Equal(102, System.Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT TransTypeNumber FROM ConfigOptionsPrinting WHERE OptionNumber = " + boCounter.Number).Rows[0][0]));
        }

        [Fact]
        public void CustomerPriceOfAnItemKeepsItsPaise()
        {
            Run("CREATE TABLE MstrLedgerPrice (LedgerNumber int, ItemNumber int, ItemSalesPrice float, ItemDiscRate float)");
            // Ledger 5, item 7: price 112.5, discount 2.5.
            Run("INSERT INTO MstrLedgerPrice VALUES (5, 7, 112.5, 2.5)");
            // SchemeCustomerPrice is a static option, so its value is kept here and restored after
            // the search.
            bool blnWas = Inventory.BOL.BOGeneralOption.SchemeCustomerPrice;
            Inventory.BOL.BOGeneralOption.SchemeCustomerPrice = true;
            BOItemScheme boScheme = new BOItemScheme { LedgerNumber = 5, ItemNumber = 7 };
            Assert.True(new BLLedgerItemPrice().SearchSchemeItemPrice(boScheme));
            // Restored before the price asserts, so a failing price assert leaves the option as it
            // was.
            Inventory.BOL.BOGeneralOption.SchemeCustomerPrice = blnWas;
            // 112.5 keeps its fraction: the price read is not cut to a whole number.
            Assert.Equal(112.5, boScheme.SchemePrice);
            Assert.Equal(2.5, boScheme.SchemeDiscount);
        }

        [Fact]
        public void InventorySettingsSaveEveryFlagOfTheScreen()
        {
            Run("CREATE TABLE ConfigOptionValues (OptionValueEnable tinyint, OptionValueWarning tinyint, OptionValueUser tinyint, OptionValueOthers varchar(250), OptionNumber int, TransTypeNumber int)");
            for (int i = 1; i <= 62; i++)
            {
                // Options 1 to 62 of transaction 102 start all off, so any enabled row afterwards
                // comes from the save.
                Run("INSERT INTO ConfigOptionValues VALUES (0, 0, 0, '', " + i + ", 102)");
            }
            BLConfigOptionInventory blConfig = new BLConfigOptionInventory();
            // Only two flags are set on the options object handed over for transaction 102.
            blConfig.SetOptionObject(new BOInventoryOptions { ExplicitAction = true, DiscByAmount = true }, 102);
            // The settings screen saves every row at once, the flags of the Custom rows (DiscByAmount) too.
            Assert.True(blConfig.SaveDetails(102, (byte)eInvOptType.All), BLConfigOptionInventory.objErr.ErrorMessage);
            DataTable dtbEnabled = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT OptionNumber FROM ConfigOptionValues WHERE OptionValueEnable = 1 ORDER BY OptionNumber");
            // Exactly options 2 and 22 end up enabled, one for each set flag; every other row
            // stays 0.
            Assert.Equal(new[] { 2, 22 }, dtbEnabled.Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r[0])));
        }

        [Fact]
        public void InventoryOptionsKeepTheWindowColour()
        {
            // The previous test may have left this table in the shared database. The result is not
            // checked because the drop fails when the table is absent.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DROP TABLE ConfigOptionValues");
            Run("CREATE TABLE ConfigOptionValues (OptionValueEnable tinyint, OptionValueWarning tinyint, OptionValueUser tinyint, OptionValueOthers varchar(250), OptionNumber int, TransTypeNumber int)");
            for (int i = 1; i <= 62; i++)
            {
                Run("INSERT INTO ConfigOptionValues VALUES (0, 0, 0, '', " + i + ", 102)");
            }
            // The colour as Inventory Options keeps it: the button colour's ARGB as text.
            string strColour = System.Drawing.Color.LightBlue.ToArgb().ToString();
            BLConfigOptionInventory blConfig = new BLConfigOptionInventory();
            // WindowColour is the only value set.
            blConfig.SetOptionObject(new BOInventoryOptions { WindowColour = strColour }, 102);
            Assert.True(blConfig.SaveDetails(102, (byte)eInvOptType.All), BLConfigOptionInventory.objErr.ErrorMessage);
            // The colour is held as text in OptionValueOthers of the row numbered
            // eInvOptNumber.WindowColour.
            DataTable dtbColour = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT OptionValueOthers FROM ConfigOptionValues WHERE OptionNumber = " + (int)eInvOptNumber.WindowColour);
            Assert.Equal(strColour, dtbColour.Rows[0][0]);
            // Dropped at the end so later tests can create the table again.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DROP TABLE ConfigOptionValues");
        }

        [Fact]
        public void PriceTypeTickedOnPriceTypeSettingsIsStoredAndOfferedForSales()
        {
            Run("CREATE TABLE ConfigPriceTypes (PriceTypeNumber tinyint, PriceTypeName varchar(250), PriceTypeStatus tinyint, PriceTypeCode varchar(250), PriceTypeRemarks varchar(250), PriceTypeColour int, PriceTypeProfitRate float, PriceTypeDiscount float, PriceTypeIncentive float, PriceTypeCommission float, EnableInPurchase int, EnableInSales int, EnableInTransfer int, EnableInStockEntry int, EnableInProduction int)");
            // As on the first start: the rows are made with every type off, and read.
            Inventory.BOL.BOGeneralOption.PriceTypes = null;
            // PriceTypeObject loads what FindPriceTypes reads into the static price-type state
            // that ListPriceType answers from.
            BLConfigPriceTypes.PriceTypeObject(new BLConfigPriceTypes().FindPriceTypes());
            // With every type off, ListPriceType(2) starts empty.
            Assert.Equal(0, BLConfigPriceTypes.ListPriceType(2).Rows.Count);

            string strMessages = "";
            // Every 300 ms the timer closes each visible form other than the settings screen and
            // appends its caption. The save's message is expected to be the only one, captioned
            // "Save".
            Timer tmrClose = new Timer { Interval = 300 };
            using (Inventory.UIL.frmSettingsPriceType frmPrice = new Inventory.UIL.frmSettingsPriceType())
            {
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != frmPrice && f.Visible).ToList().ForEach(f => { strMessages += f.Text + ";"; f.Close(); });
                tmrClose.Start();
                frmPrice.Show();
                // DoEvents lets the shown form finish loading its grid before any cell is touched.
                Application.DoEvents();
                // A click on Dealer Price's Enable box, as a user ticks it.
                DataGridView dgvPriceType = (DataGridView)frmPrice.Controls.Find("dgvPriceType", true)[0];
                frmPrice.ActiveControl = dgvPriceType;
                // Row index 5 is the Dealer Price row, which the table stores as PriceTypeNumber
                // 6.
                dgvPriceType.CurrentCell = dgvPriceType.Rows[5].Cells["PriceTypeStatus"];
                // OnCellContentClick is protected, so reflection raises CellContentClick as a
                // mouse click on the check box would.
                typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dgvPriceType, new object[] { new DataGridViewCellEventArgs(dgvPriceType.CurrentCell.ColumnIndex, 5) });
                // EditedFormattedValue shows the tick while the cell is still in edit.
                Assert.Equal(true, dgvPriceType.Rows[5].Cells["PriceTypeStatus"].EditedFormattedValue);
                // Apply takes the focus from the grid, as a click on it does.
                Button btnSave = (Button)frmPrice.Controls.Find("btnSave", true)[0];
                // PerformClick does not move the focus itself, so the grid is made to lose focus
                // first, as it would with a real click.
                frmPrice.ActiveControl = btnSave;
                btnSave.PerformClick();
            }
            // The timer is disposed only after the form, so it can still close the message raised
            // inside the using block.
            tmrClose.Dispose();
            // Exactly one message appeared during the save.
            Assert.Equal("Save;", strMessages);
            Assert.Equal(1, System.Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT PriceTypeStatus FROM ConfigPriceTypes WHERE PriceTypeNumber = 6").Rows[0][0]));
            // As after a restart, the sales price types offer it, and the screen shows it ticked.
            BLConfigPriceTypes.PriceTypeObject(new BLConfigPriceTypes().FindPriceTypes());
            // After reloading the static state, the list offers type 6 alone.
            Assert.Equal(new[] { 6 }, BLConfigPriceTypes.ListPriceType(2).Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["PriceTypeNumber"])));
            using (Inventory.UIL.frmSettingsPriceType frmPrice = new Inventory.UIL.frmSettingsPriceType())
            {
                frmPrice.Show();
                // FormattedValue, the committed value, shows the stored tick on a freshly opened
                // form.
                Assert.Equal(true, ((DataGridView)frmPrice.Controls.Find("dgvPriceType", true)[0]).Rows[5].Cells["PriceTypeStatus"].FormattedValue);
            }
        }
    }

    /// <summary>Inventory Options and Inventory Settings on a database made by Update Database, with the shipped configuration.</summary>
    [Collection("Database")]
    public class InventoryOptionScreensTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// Connects, then walks up from the test's base directory until a folder contains
        /// bin/DBConfig.xml and applies that configuration. ReadSettings then loads the settings
        /// into the program's static options before any screen opens.
        /// </summary>
        public InventoryOptionScreensTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
            string strDir = System.AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(strDir, "bin", "DBConfig.xml"))) strDir = System.IO.Path.GetDirectoryName(strDir.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(System.IO.Path.Combine(strDir, "bin", "DBConfig.xml")));
            // ReadSettings needs a progress bar, so a new one is passed.
            new BLConfiguration().ReadSettings(new ProgressBar());
        }

        /// <summary>A started timer that closes the messages (modal dialogs) the screens show, adding each one's caption.</summary>
        static Timer ClosingMessages(System.Action<string> Seen)
        {
            // Only visible modal forms are closed, so the screen under test stays open. Each
            // caption is passed to Seen with ";" appended. The timer is returned already running,
            // and disposing it in a using block stops the ticks.
            Timer tmrClose = new Timer { Interval = 300 };
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { Seen(f.Text + ";"); f.Close(); });
            tmrClose.Start();
            return tmrClose;
        }

        [Fact]
        public void ApplyInInventoryOptionsKeepsThePriceOptionsOfTheNextSalesInvoice()
        {
            // The static price-edit option is set before the options screen opens, so its Apply
            // has to leave it as it is.
            OptionInventory.Sales.PriceEdit.LetUser = 1;    // as Inventory Settings sets it
            string strMessages = "";
            using (ClosingMessages(s => strMessages += s))
            {
                using (Inventory.UIL.frmOptionsInventory frmOptions = new Inventory.UIL.frmOptionsInventory())
                {
                    frmOptions.Show();
                    ((ComboBox)frmOptions.Controls.Find("cboTransType", true)[0]).SelectedValue = (int)eTransInventory.Sales;
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted, which
                    // only a user's pick raises. The private handler is therefore invoked through
                    // reflection to load the sales options.
                    typeof(Inventory.UIL.frmOptionsInventory).GetMethod("cboTransType_SelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmOptions, new object[] { null, System.EventArgs.Empty });
                    DataGridView dgvEnable = (DataGridView)frmOptions.Controls.Find("dgvOptionEnable", true)[0];
                    // One unrelated option, UnderStock, is changed, so Apply has something to
                    // save.
                    dgvEnable.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["OptionName"].Value.ToString() == "UnderStock").Cells["OptionValueEnable"].Value = 1;
                    ((Button)frmOptions.Controls.Find("btnSave", true)[0]).PerformClick();
                }
                Inventory.EAL.EAInventory.frmMdiParent = null;
                // The sales entry is opened after frmMdiParent is cleared, then found as the last
                // open frmTransSalesEntry.
                Inventory.EAL.EAInventory.SalesTransaction((int)Inventory.eTransType.SALES);
                using (Inventory.UIL.frmTransSalesEntry frmSales = Application.OpenForms.OfType<Inventory.UIL.frmTransSalesEntry>().Last())
                {
                    // The price cells take typing, as before the Apply.
                    Assert.False(((UserControls.UIL.EntryGridControl)frmSales.Controls.Find("egcItems", true)[0]).dgcMain.Columns[(int)eColTransSales.UnitPriceInc].ReadOnly);
                }
            }
            // No dialog at all appeared during Apply or while the sales screen opened.
            Assert.Equal("", strMessages);
        }

        [Fact]
        public void SalesPriceEditSetInInventorySettingsIsSavedForTheSalesInvoice()
        {
            using (Inventory.UIL.frmSettingsInventory frmSettings = new Inventory.UIL.frmSettingsInventory())
            using (ClosingMessages(s => { }))
            {
                frmSettings.Show();
                ((ComboBox)frmSettings.Controls.Find("cboTransType", true)[0]).SelectedValue = (int)eAppScreen.Sales;
                // The search climbs from the selected item to the root, so the lookup below covers
                // every category of the grid.
                GridItem gitRoot = ((PropertyGrid)frmSettings.Controls.Find("pgdSettings", true)[0]).SelectedGridItem;
                while (gitRoot.Parent != null) gitRoot = gitRoot.Parent;
                System.Func<GridItem, System.Collections.Generic.IEnumerable<GridItem>> Items = null;
                // Items is declared as null first so the lambda can call itself. It yields each
                // child and then that child's descendants, depth first.
                Items = g => g.GridItems.Cast<GridItem>().SelectMany(c => new[] { c }.Concat(Items(c)));
                // Single fails if PriceEdit is missing or appears more than once.
                GridItem gitPriceEdit = Items(gitRoot).Single(g => g.Label == "PriceEdit");
                // LetUser 1 entered under PriceEdit, as the Administrator types it, and saved.
                GridItem gitLetUser = gitPriceEdit.GridItems.Cast<GridItem>().Single(g => g.Label == "LetUser");
                // The value is written through the property descriptor into the PriceEdit object
                // itself, not through the grid's editor, and is given as a byte.
                gitLetUser.PropertyDescriptor.SetValue(gitPriceEdit.Value, (byte)1);
                ((Button)frmSettings.Controls.Find("btnSave", true)[0]).PerformClick();
            }
            // The saved LetUser is read straight from OptionValueUser of that transaction's row.
            Assert.Equal(1, System.Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT OptionValueUser FROM ConfigOptionValues WHERE OptionNumber = 42 AND TransTypeNumber = 102").Rows[0][0]));
        }

        [Fact]
        public void TimeBasedSchemeFoundAndSavedAgainKeepsItsTick()
        {
            BLMstrSchemes blScheme = new BLMstrSchemes();
            BOMstrSchemes boScheme = new BOMstrSchemes { Name = "Happy Hour", Status = 1, SchemeApplicable = 1, SchemeOfferBy = 1, TimeBasedScheme = 1, ValidityDateStart = "01/Apr/2026 10:00 AM", ValidityDateStop = "30/Apr/2026 06:00 PM" };
            // NextKeyNumber gives the new scheme its number, and the code repeats it as text.
            boScheme.Number = blScheme.NextKeyNumber(boScheme);
            boScheme.Code = boScheme.Number.ToString();
            boScheme.SchemeDetails.Add(new BOMstrSchemeDetails { ItemQuantityStart = 1, ItemQuantityStop = 5, ItemDiscountRate = 10, SchemeDescription = "Ten off" });
            Assert.True(blScheme.SaveDetails(boScheme), MasterTools.BLL.BLMaster.objErr.ErrorMessage);

            // BOGlobal.DateToday is a static date; it is set inside the scheme's April validity
            // window and restored afterwards.
            System.DateTime dteTodayWas = BOGlobal.DateToday;
            BOGlobal.DateToday = new System.DateTime(2026, 4, 10);
            string strMessages = "";
            using (ClosingMessages(s => strMessages += s))
            using (Inventory.UIL.frmSchemeSettings frmScheme = new Inventory.UIL.frmSchemeSettings())
            {
                frmScheme.Show();
                frmScheme.FindDetails(boScheme.Number);
                // Loading the scheme onto the form must tick chkTimeBased.
                Assert.True(((CheckBox)frmScheme.Controls.Find("chkTimeBased", true)[0]).Checked);
                // Saving again, unchanged, must raise no message and keep TimeBasedScheme at 1.
                frmScheme.SaveDetails();
            }
            // Restored before the asserts, so a failing assert does not leave the date changed.
            BOGlobal.DateToday = dteTodayWas;
            Assert.Equal("", strMessages);
            Assert.Equal(1, System.Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT TimeBasedScheme FROM MstrSchemeHead WHERE SchemeNumber = " + boScheme.Number).Rows[0][0]));
        }

        [Fact]
        public void SchemeEditWhoseDetailIsRefusedFailsAndKeepsTheSavedDetails()
        {
            BLMstrSchemes blScheme = new BLMstrSchemes();
            BOMstrSchemes boScheme = new BOMstrSchemes { Name = "Bulk Buy", Status = 1, SchemeApplicable = 1, SchemeOfferBy = 1, ValidityDateStart = "01/Apr/2026", ValidityDateStop = "30/Apr/2026" };
            boScheme.Number = blScheme.NextKeyNumber(boScheme);
            boScheme.Code = boScheme.Number.ToString();
            boScheme.SchemeDetails.Add(new BOMstrSchemeDetails { ItemQuantityStart = 1, ItemQuantityStop = 5, ItemDiscountRate = 5, SchemeDescription = "Five off" });
            boScheme.SchemeDetails.Add(new BOMstrSchemeDetails { ItemQuantityStart = 6, ItemQuantityStop = 10, ItemDiscountRate = 10, SchemeDescription = "Ten off" });
            Assert.True(blScheme.SaveDetails(boScheme), MasterTools.BLL.BLMaster.objErr.ErrorMessage);

            // The database refuses a discount over 100: the edit's first row has one, its last row not.
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE MstrSchemeDetails ADD CONSTRAINT DiscountUpToHundred CHECK (ItemDiscountRate <= 100)"));
            BOMstrSchemes boEdit = blScheme.FindDetails(boScheme.Number);
            // The first row breaks the constraint and the second is valid. The stored rows must
            // still show 5 and 10, so the refused row undoes the whole edit, not just itself.
            boEdit.SchemeDetails[0].ItemDiscountRate = 150;
            boEdit.SchemeDetails[1].ItemDiscountRate = 20;
            bool blnSaved = blScheme.SaveDetails(boEdit);
            // The constraint is dropped before asserting, so a failing assert does not leave it on
            // the shared table.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE MstrSchemeDetails DROP CONSTRAINT DiscountUpToHundred");
            Assert.False(blnSaved);
            Assert.Equal(new[] { 5.0, 10.0 }, blScheme.FindDetails(boScheme.Number).SchemeDetails.Select(d => d.ItemDiscountRate).ToArray());
        }

        [Fact]
        public void ASchemeWithFractionalQuantitiesIsSavedAndFoundWhereTheDecimalSeparatorIsAComma()
        {
            BLMstrSchemes blScheme = new BLMstrSchemes();
            BOMstrSchemes boScheme = new BOMstrSchemes { Name = "Loose Rice", Status = 1, SchemeApplicable = 1, SchemeOfferBy = 1, ValidityDateStart = "01/May/2026", ValidityDateStop = "31/May/2026" };
            boScheme.Number = blScheme.NextKeyNumber(boScheme);
            boScheme.Code = boScheme.Number.ToString();
            // ItemNumberRequisite 31 ties the detail to item 31 for the search below. The
            // quantities and rate have fractions.
            boScheme.SchemeDetails.Add(new BOMstrSchemeDetails { ItemNumberRequisite = 31, ItemQuantityStart = 1.5, ItemQuantityStop = 4.5, ItemDiscountRate = 2.5, SchemeDescription = "Two and a half off" });
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE, ToString of 1.5 gives "1,5". Saving and searching under this culture
            // checks that such values still come back intact.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            bool blnSaved = blScheme.SaveDetails(boScheme);
            // Quantity 2.5 lies between 1.5 and 4.5, and 10 May falls within the validity dates,
            // so the scheme applies.
            BOItemScheme boItem = new BOItemScheme { ItemNumber = 31, ItemQuantity = 2.5, TransactionDate = new System.DateTime(2026, 5, 10) };
            bool blnFound = new Inventory.DAL.DAMstrSchemes().SearchSchemeItemPrice(boItem);
            // The culture is restored before the asserts, so a failure cannot leave the thread in
            // de-DE.
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.True(blnSaved);
            BOMstrSchemeDetails boDetail = blScheme.FindDetails(boScheme.Number).SchemeDetails.Single();
            Assert.Equal(new[] { 1.5, 4.5, 2.5 }, new[] { boDetail.ItemQuantityStart, boDetail.ItemQuantityStop, boDetail.ItemDiscountRate });
            Assert.True(blnFound);
            Assert.Equal(2.5, boItem.SchemeDiscount);
        }
    }
}
