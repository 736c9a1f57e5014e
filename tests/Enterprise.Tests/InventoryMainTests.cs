/*
 * Drives Inventory's main window, its options screens and some of its business layers against the
 * database the shared fixture names. The constructor runs before every test. It climbs from the
 * test output folder to the shipped database files, connects, and builds the schema with Update
 * Database only when the ConfigOptionValues table is missing. Options, user and year live in
 * static globals that the screens read. Tests therefore save through a screen or layer, call
 * ReadSettings to reload, and reset what they changed. A 300 ms WinForms timer closes the modal
 * dialogs screens show, and private handlers and designer fields are reached by reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.UIL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Inventory's main-window jobs on a fresh stand-in database whose tables the program's own
    /// Update Database makes: the main window opens its screens under tabs, and the inventory options
    /// screen saves what the start reads back.
    /// </summary>
    [Collection("Database")]
    public class InventoryMainTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Folder that holds DBUpdate.xml and DBConfig.xml; tests pass its DBConfig.xml to
        /// UpdateConfiguration to reload the option rows that the screens read.
        /// </summary>
        readonly string strDatabaseFiles;

        /// <summary>
        /// xUnit creates a new instance for each test, so this connection step repeats before every
        /// test, while the fixture and its database name are shared by the whole class.
        /// </summary>
        public InventoryMainTests(DatabaseFixture fixture)
        {
            // Starts at the test output folder and climbs one parent at a time; if the files are
            // never found, GetDirectoryName returns null at the root and Path.Combine throws,
            // failing the test.
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd drops a trailing separator first, because GetDirectoryName of a path ending
            // in a separator gives back the same folder and the loop would never climb.
            while (!File.Exists(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBUpdate.xml")))
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            strDatabaseFiles = Path.Combine(strDir, "012_SQLDBAccess", "Database");
            // The credentials go into BODBInfo before DataConnection runs; every query and update
            // call below uses that connection.
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            // The schema is built only when ConfigOptionValues is absent, so the first test in a
            // fresh database builds it and later tests skip the rebuild.
            if (!DataAccess.BLL.BLDataAccess.CheckTableExists("ConfigOptionValues"))
                Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBUpdate.xml")));
        }

        /// <summary>
        /// Calls a non-public instance method by name with (null, EventArgs.Empty), the shape of a
        /// WinForms event handler, so a test can press a button or commit a choice without input. A
        /// misspelled name makes GetMethod return null and the call throw. Exceptions raised inside
        /// the handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Handler(Form frmOpen, string strMethod)
        {
            frmOpen.GetType().GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmOpen, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A started timer that closes the modal dialogs a screen shows (dispose it after).</summary>
        static Timer ClosingModalDialogs()
        {
            // Tick runs on the UI thread, including inside the nested message loop that ShowDialog
            // or a message box runs. A modal dialog a screen shows is therefore closed and the
            // blocked call returns; without this the test would hang.
            Timer tmrClose = new Timer { Interval = 300 };
            // Only forms that are both modal and visible are closed, leaving the main window and
            // the screen under test open; ToList copies the forms first because closing one
            // changes Application.OpenForms during the enumeration.
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            // The timer keeps ticking until the caller disposes it, so callers dispose it only
            // after their screens are closed.
            return tmrClose;
        }

        /// <summary>Clicks the main window's menu item (a designer field) and lets the screen open.</summary>
        static void ClickMenu(frmMDIMain frmMain, string strMenuField)
        {
            ((ToolStripMenuItem)typeof(frmMDIMain).GetField(strMenuField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain)).PerformClick();
            // DoEvents handles the messages the click queued, so the opened child window and its
            // tab exist before the caller reads ActiveMdiChild.
            Application.DoEvents();
        }

        /// <summary>
        /// Sets the sales round-off limit and default quantity on the screen and applies them; returns
        /// the captions of the messages the screen showed (each closed).
        /// </summary>
        static string ApplySalesOptions(string strRoundLimit, string strQuantity, bool blnThisTimeOnly)
        {
            // Collects the caption of each message the screen shows, each followed by ";". One box
            // titled "Error" gives "Error;", so an empty result means the save showed nothing.
            string strMessages = "";
            // Created outside the using block so it can be disposed after the options form; its
            // handler captures both frmOptions and strMessages.
            Timer tmrClose = new Timer { Interval = 300 };
            using (frmOptionsInventory frmOptions = new frmOptionsInventory())
            {
                // Every visible form except the options screen counts, whether modal or not.
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != frmOptions && f.Visible).ToList().ForEach(f => { strMessages += f.Text + ";"; f.Close(); });
                tmrClose.Start();
                // Show raises the screen's Load, so the screen is set up before its fields are
                // filled in below.
                frmOptions.Show();
                ((ComboBox)frmOptions.Controls.Find("cboTransType", true)[0]).SelectedValue = (int)eTransInventory.Sales;
                // Setting SelectedValue from code does not raise SelectionChangeCommitted, which
                // fires only on a user's choice. The handler is therefore invoked by hand, so the
                // screen reacts to the Sales choice before the fields below are set.
                Handler(frmOptions, "cboTransType_SelectionChangeCommitted");
                // The limit and quantity are entered as text, as a user would type them.
                frmOptions.Controls.Find("txtRoundLimit", true)[0].Text = strRoundLimit;
                frmOptions.Controls.Find("txtQuantity", true)[0].Text = strQuantity;
                ((CheckBox)frmOptions.Controls.Find("chkThisTimeOnly", true)[0]).Checked = blnThisTimeOnly;
                // The save runs while the form is still open, so any message it shows is caught
                // and closed by the timer.
                Handler(frmOptions, "btnSave_Click");
            }
            // Disposing stops the timer so it cannot close windows that later tests open.
            tmrClose.Dispose();
            return strMessages;
        }

        [Fact]
        public void InventoryOptionsAreSavedForTheChosenTransactionUnlessThisTimeOnly()
        {
            // The option rows, as the Configuration step loads them from the shipped files.
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDatabaseFiles, "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);

            // Loads the option rows just shipped into the static options before the screen opens.
            new BLConfiguration().ReadSettings(new ProgressBar());
            // An empty result means the save showed no message at all.
            Assert.Equal("", ApplySalesOptions("5", "3", false));
            // A fresh options object clears the in-memory 5 and 3, so the values checked after the
            // next ReadSettings can only have come from the database.
            OptionInventory.Sales = new BOInventoryOptions();
            new BLConfiguration().ReadSettings(new ProgressBar());
            Assert.Equal(5, OptionInventory.Sales.RoundOffLimit);
            Assert.Equal(3, OptionInventory.Sales.DefaultQuanty);

            // "This time only" applies the values to the running program but saves nothing.
            Assert.Equal("", ApplySalesOptions("9", "4", true));
            // With "this time only" ticked, the limit of 9 is already in the running program's
            // options.
            Assert.Equal(9, OptionInventory.Sales.RoundOffLimit);
            // Rereading puts back the stored 5 and 3 in place of the in-memory 9, which shows the
            // second apply stored nothing.
            new BLConfiguration().ReadSettings(new ProgressBar());
            Assert.Equal(5, OptionInventory.Sales.RoundOffLimit);
            Assert.Equal(3, OptionInventory.Sales.DefaultQuanty);
        }

        [Fact]
        public void ShippedGeneralOptionsOfferEveryPaymentTypeAndCanBeSaved()
        {
            // The general options' data layer only updates rows, and no screen sets the payment
            // types: the Configuration step ships the rows, every type (Cash first) enabled.
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDatabaseFiles, "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            // Loads the shipped general options, payment types included, into the statics.
            new BLConfiguration().ReadSettings(new ProgressBar());
            // DataTable.Select filters the listed payment types by name; exactly one Cash row must
            // be listed.
            Assert.Single(Inventory.BLL.BLGeneral.ListAccPaymentTypes().Select("NameColumn = 'Cash'"));
            // No screen builds this value, so the test sets the static itself and saves it through
            // the general options layer.
            Inventory.BOL.BOGeneralOption.PaymentMethods = 1011;
            Assert.True(new BLConfigOptionGeneral().SaveDetails());
            new BLConfiguration().ReadSettings(new ProgressBar());
            // After the reread no Credit row is listed, so the saved value, not the shipped one,
            // decides which types are offered.
            Assert.Empty(Inventory.BLL.BLGeneral.ListAccPaymentTypes().Select("NameColumn = 'Credit'"));
        }

        [Fact]
        public void GeneralOptionsApplyStoresTheDecimalsAndTheBatchType()
        {
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDatabaseFiles, "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            // Reloads first, so the screen opens on the shipped values and not on what an earlier
            // test left in memory.
            new BLConfiguration().ReadSettings(new ProgressBar());
            // Same capture as in ApplySalesOptions: the caption of any other visible form plus
            // ";", then the form is closed.
            string strMessages = "";
            Timer tmrClose = new Timer { Interval = 300 };
            using (frmOptionsGeneral frmOptions = new frmOptionsGeneral())
            {
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != frmOptions && f.Visible).ToList().ForEach(f => { strMessages += f.Text + ";"; f.Close(); });
                tmrClose.Start();
                frmOptions.Show();
                // Two currency decimals, multiple batches on and MRP as the batch type are all set
                // before the save handler runs.
                frmOptions.Controls.Find("txtCurDecimals", true)[0].Text = "2";
                ((CheckBox)frmOptions.Controls.Find("chkBatchMultiple", true)[0]).Checked = true;
                ((ComboBox)frmOptions.Controls.Find("cboBatchType", true)[0]).SelectedValue = (byte)eBatchType.MRP;
                Handler(frmOptions, "btnSave_Click");
            }
            tmrClose.Dispose();
            // Empty means the save raised no message.
            Assert.Equal("", strMessages);
            // Stored, not only set in memory: the start reads them back.
            new BLConfiguration().ReadSettings(new ProgressBar());
            // The decimals are checked in the ConfigOptionGeneral row itself, picked by the enum's
            // option number; the value is compared with the string "2", so the column comes back
            // as text.
            Assert.Equal("2", DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT OptionValue FROM ConfigOptionGeneral WHERE OptionNumber = " + (int)eGenOptions.CurrencyDecimals).Rows[0][0]);
            // The batch settings are checked in the globals that ReadSettings has just refilled
            // from the database.
            Assert.True(Inventory.BOL.BOGeneralOption.MultipleBatch);
            Assert.Equal((byte)eBatchType.MRP, Inventory.BOL.BOGeneralOption.ItemBatchType);
            // These statics outlive the test and change how later screens behave in the same
            // process, so they are put back by hand.
            Inventory.BOL.BOGeneralOption.MultipleBatch = false;
            Inventory.BOL.BOGeneralOption.ItemBatchType = 0;
            BasicTools.BOL.BOGeneralOption.CurrencyDecimals = 0;
        }

        [Fact]
        public void GoodsReceivedNoteMenuOpensTheGoodsReceiveNote()
        {
            // The user type is set before the main window is created; as the reports menu test
            // shows, the menus depend on the user's rights.
            BOGlobal.UserTypeNumber = 1;
            // Dialogs shown while the window or the screen opens are closed by the timer, so the
            // test cannot block.
            Timer tmrClose = ClosingModalDialogs();
            using (frmMDIMain frmMain = new frmMDIMain())
            {
                frmMain.Show();
                Application.DoEvents();
                ClickMenu(frmMain, "tsmPurchaseGoods");
                // Assert.IsType needs the exact type, so a subclass of the purchase screen would
                // also fail here.
                frmTransItemPurchase frmOpened = Assert.IsType<frmTransItemPurchase>(frmMain.ActiveMdiChild);
                // Saved as its own type, in its own tables.
                Assert.IsType<BOTransGoodsReceiveHead>(frmOpened.boHead);
                // The head must carry the goods receive note's type number, not a purchase's.
                Assert.Equal((int)eTransTypes.GoodsReceiveNote, frmOpened.boHead.TransTypeNumber);
                // The child is closed before the main window is disposed.
                frmOpened.Close();
            }
            tmrClose.Dispose();
        }

        [Fact]
        public void SalesInvoiceOpensAfterTheSettingsScreensSave()
        {
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDatabaseFiles, "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            // Every series row is replaced by one active series numbered 1, the number saved below
            // as the sales default.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM MstrSeries");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrSeries (SeriesNumber, SeriesName, SeriesStatus, SeriesCode, SeriesTypeNumber) VALUES (1, 'Main', 1, 'M', 1)");
            BOGlobal.UserTypeNumber = 1;
            // Year number and year range are set as a logged-in session would have them.
            BOGlobal.YearNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            // Loads the shipped options, so the changes below start from them.
            new BLConfiguration().ReadSettings(new ProgressBar());

            // What the settings screens save: Inventory Settings (Sales, default series 1), Series
            // Wise (Retail, phone required), Price Types (Member enabled), Column Settings (the
            // remarks column captioned Note), Print Settings (2 copies) and a print option.
            OptionInventory.Sales.DefaultSeries = 1;
            // If the save fails, the layer's error message is shown with the assertion.
            Assert.True(new BLConfigOptionInventory().SaveDetails((int)eTransInventory.Sales, (byte)eInvOptType.All), BLConfigOptionInventory.objErr.ErrorMessage);
            Assert.True(new BLMstrSeriesSettings().SaveSeriesSettings(new BOMstrSeriesSettings { TransTypeNumber = 102, SeriesNumber = 1, PriceTypeNumber = 4, PhoneRequired = 1 }));
            // The whole price type list is read, changed and saved back as one table, as the Price
            // Types screen does.
            System.Data.DataTable dtbPriceTypes = BLConfigPriceTypes.ListEntirePriceTypes();
            // Select returns rows of the same table, so the status changed here is the one saved
            // below.
            dtbPriceTypes.Select("PriceTypeNumber = 5")[0]["PriceTypeStatus"] = 1;
            // The screen codes the rows left without a code by their position.
            for (int i = 0; i < dtbPriceTypes.Rows.Count; i++) if (dtbPriceTypes.Rows[i]["PriceTypeCode"].ToString() == "") dtbPriceTypes.Rows[i]["PriceTypeCode"] = (i + 1).ToString();
            // By now every row has a code; for example, a third row that had none carries "3".
            Assert.True(new BLConfigPriceTypes().SavePriceTypes(dtbPriceTypes), BLConfigPriceTypes.objErr.ErrorMessage);
            // Column settings of the items grid are read, one caption is changed, and they are
            // saved for the same transaction type and grid.
            System.Data.DataTable dtbColumns = new BLConfigSettingsColumn().FindDetails(102, eInvOptColType.Items);
            // Column 130 is the one the sales grid shows as ItemRemarks, as the header check below
            // requires.
            dtbColumns.Select("ColumnNumber = 130")[0]["ValueViewCaption"] = "Note";
            Assert.True(new BLConfigSettingsColumn().SaveDetails(dtbColumns, 102, eInvOptColType.Items));
            Assert.True(new BLConfigSettingsPrint().SaveDetails(new BOSettingsPrinting { TransTypeNumber = 102, PrintCopies = 2 }));
            Assert.True(new BLConfigOptionsPrinting().SaveDetails(new BOConfigOptionsPrinting { Name = "A5 Print", Status = 1, TransTypeNumber = 102 }));
            // As after a restart.
            new BLConfiguration().ReadSettings(new ProgressBar());

            string strMessages = "";
            Timer tmrClose = new Timer { Interval = 300 };
            // Unlike ClosingModalDialogs, this timer also records each modal dialog's caption, so
            // the test can require that opening the invoice showed none.
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { strMessages += f.Text + ";"; f.Close(); });
            tmrClose.Start();
            using (frmMDIMain frmMain = new frmMDIMain())
            {
                frmMain.Show();
                Application.DoEvents();
                ClickMenu(frmMain, "tsmSalesInvoice");
                // The active child must be exactly the sales entry screen.
                Form frmSales = Assert.IsType<frmTransSalesEntry>(frmMain.ActiveMdiChild);
                Assert.Equal("", strMessages);
                // The item grid is the dgcMain of the entry grid control named egcItems.
                DataGridView dgvItems = ((UserControls.UIL.EntryGridControl)frmSales.Controls.Find("egcItems", true)[0]).dgcMain;
                Assert.Equal("Note", dgvItems.Columns["ItemRemarks"].HeaderText);
                // The price types enabled for sales are offered.
                ComboBox cboPriceType = (ComboBox)frmSales.Controls.Find("cboPriceType", true)[0];
                // GetItemText gives the displayed text of a bound item; the first entry must be
                // the price type enabled above.
                Assert.Equal("Member Price", cboPriceType.GetItemText(cboPriceType.Items[0]));
            }
            tmrClose.Dispose();
        }

        [Fact]
        public void SalesInvoiceSelectsTheDefaultPriceTypeOfInventorySettings()
        {
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDatabaseFiles, "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM MstrSeries");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrSeries (SeriesNumber, SeriesName, SeriesStatus, SeriesCode, SeriesTypeNumber) VALUES (1, 'Main', 1, 'M', 1)");
            // Series settings are emptied so that no row saved by another test gives the series a
            // price type of its own.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM MstrSeriesSettings");
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.YearNumber = 1;
            new BLConfiguration().ReadSettings(new ProgressBar());
            // Price Type Settings enable Dealer; Inventory Settings save it as the sales default (a byte).
            System.Data.DataTable dtbPriceTypes = BLConfigPriceTypes.ListEntirePriceTypes();
            // Enables price type 6 the same way as the test above, filling codes by position for
            // rows without one.
            dtbPriceTypes.Select("PriceTypeNumber = 6")[0]["PriceTypeStatus"] = 1;
            for (int i = 0; i < dtbPriceTypes.Rows.Count; i++) if (dtbPriceTypes.Rows[i]["PriceTypeCode"].ToString() == "") dtbPriceTypes.Rows[i]["PriceTypeCode"] = (i + 1).ToString();
            Assert.True(new BLConfigPriceTypes().SavePriceTypes(dtbPriceTypes), BLConfigPriceTypes.objErr.ErrorMessage);
            // Saved as the sales default and read back by ReadSettings before the screen opens.
            OptionInventory.Sales.DefaultPRType = 6;
            Assert.True(new BLConfigOptionInventory().SaveDetails((int)eTransInventory.Sales, (byte)eInvOptType.All), BLConfigOptionInventory.objErr.ErrorMessage);
            new BLConfiguration().ReadSettings(new ProgressBar());

            Timer tmrClose = ClosingModalDialogs();
            using (frmMDIMain frmMain = new frmMDIMain())
            {
                frmMain.Show();
                Application.DoEvents();
                ClickMenu(frmMain, "tsmSalesInvoice");
                Form frmSales = Assert.IsType<frmTransSalesEntry>(frmMain.ActiveMdiChild);
                // Assert.Equal compares two objects here, so SelectedValue must be a boxed int 6;
                // a boxed byte 6 would not be equal.
                Assert.Equal(6, ((ComboBox)frmSales.Controls.Find("cboPriceType", true)[0]).SelectedValue);
            }
            tmrClose.Dispose();
        }

        [Fact]
        public void MenuEntryOpensItsScreenMaximizedUnderItsOwnTab()
        {
            BOGlobal.UserTypeNumber = 1;
            Timer tmrClose = ClosingModalDialogs();
            using (frmMDIMain frmMain = new frmMDIMain())
            {
                frmMain.Show();
                Application.DoEvents();
                // The tab strip is a private designer field, read by reflection.
                TabControl tabWindows = (TabControl)typeof(frmMDIMain).GetField("tabWinForms", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain);
                // Counted after the window is shown, so any tab it opens on its own is excluded
                // from the comparison.
                int intTabs = tabWindows.TabPages.Count;

                ClickMenu(frmMain, "tsmEditItemGrouping");
                Form frmOpened = frmMain.ActiveMdiChild;
                Assert.IsType<frmItemGrouping>(frmOpened);
                // The screen must open maximized inside the main window.
                Assert.Equal(FormWindowState.Maximized, frmOpened.WindowState);
                // Exactly one tab is added, it is the selected one, and its Tag holds the opened
                // form.
                Assert.Equal(intTabs + 1, tabWindows.TabPages.Count);
                Assert.Same(frmOpened, tabWindows.SelectedTab.Tag);

                // Closing the screen takes its tab away.
                frmOpened.Close();
                // Handles the close's queued messages, so the tab is gone before the count is
                // checked.
                Application.DoEvents();
                Assert.Equal(intTabs, tabWindows.TabPages.Count);
            }
            tmrClose.Dispose();
        }

        [Fact]
        public void ReportsMenuShowsTheSalesmanGroupWiseReportToAUserGrantedIt()
        {
            // A clerk whose privilege rows grant view and print of Salesman Group Wise only.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM ConfigPrivilegeValues WHERE UserNumber = 77");
            // The row for user 77 is deleted first, so a rerun does not add a second privilege
            // row.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) VALUES (" + (int)eAppPrivileges.PRV_RPT_INV_SalesmanGroupWise + ", 77, '0100010')");
            // The current user is kept so the finally block can restore it.
            long lngUser = BOGlobal.UserNumber;
            BOGlobal.UserNumber = 77;
            // User type and number are switched before the main window is created, so its menus
            // are set up for this clerk.
            BOGlobal.UserTypeNumber = 5;
            Timer tmrClose = ClosingModalDialogs();
            try
            {
                using (frmMDIMain frmMain = new frmMDIMain())
                {
                    frmMain.Show();
                    Application.DoEvents();
                    ToolStripMenuItem tsmReport = (ToolStripMenuItem)typeof(frmMDIMain).GetField("tsmRptSalesmanGroupWise", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain);
                    // Available is checked rather than Visible, because a menu item's Visible
                    // reads false while its menu is not shown, whereas Available reflects the
                    // item's own setting.
                    Assert.True(tsmReport.Available);
                }
            }
            finally
            {
                // Runs even when the assertion fails; the user type goes back to 1, the value the
                // other tests use, not to whatever it was before.
                tmrClose.Dispose();
                BOGlobal.UserNumber = lngUser;
                BOGlobal.UserTypeNumber = 1;
            }
        }

        [Fact]
        public void InvoicePrintingShowsTheSeriesItPrints()
        {
            GeneralTools.BOL.BOMstrSeries boSeries = new GeneralTools.BOL.BOMstrSeries { Name = "Print Counter", Code = "PC", Remarks = "", Status = 1 };
            boSeries.Group.Number = (long)GeneralTools.BOL.eSeriesType.TaxSeries;
            // Saving gives the series its Number, which the print screen is opened with below.
            Assert.True(new GeneralTools.BLL.BLMstrSeries().SaveDetails(boSeries), GeneralTools.BLL.BLMstrSeries.objErr.ErrorMessage);
            string strMessages = "";
            Timer tmrClose = new Timer { Interval = 300 };
            // The series number is set before Show, so the screen opens on it.
            using (frmPrintSalesInvoice frmPrint = new frmPrintSalesInvoice { SeriesNumber = (int)boSeries.Number })
            {
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != frmPrint && f.Visible).ToList().ForEach(f => { strMessages += f.Text + ";"; f.Close(); });
                tmrClose.Start();
                frmPrint.Show();
                ComboBox cboSeries = (ComboBox)frmPrint.Controls.Find("cboSeriesName", true)[0];
                // The combo must show the series' name.
                Assert.Equal("Print Counter", cboSeries.Text);
            }
            tmrClose.Dispose();
            // No other visible form may have appeared while the screen opened.
            Assert.Equal("", strMessages);
        }

        [Fact]
        public void DataValidationOfSalesLedgerZeroListsThePostingsWithoutALedger()
        {
            // The table is emptied, so the inserted posting is the only one that can be listed.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM AccTransaction");
            // A posting whose book ledger is 0, the case this check looks for.
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO AccTransaction (AccTransNumber, TransHeadNumber, TransTypeNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks) VALUES (1, 1, 102, '10/Apr/2026', 0, 5, 100, 'Sale')"));
            using (Timer tmrClose = ClosingModalDialogs())
            using (frmDataValidation frmValidation = new frmDataValidation())
            {
                frmValidation.Show();
                ((RadioButton)frmValidation.Controls.Find("chkSaleLedgerZero", true)[0]).Checked = true;
                // Validate runs through its private click handler.
                Handler(frmValidation, "btnValidate_Click");
                // The result grid's DataSource is the table the check produced.
                DataTable dtbResult = (DataTable)((DataGridView)frmValidation.Controls.Find("dgvValidate", true)[0]).DataSource;
                // Assert.Single fails on zero or several rows; the one row must be the inserted
                // posting.
                Assert.Equal("Sale", Assert.Single(dtbResult.Select())["TransactionRemarks"]);
            }
        }
    }
}
