/*
 * Tests the master-data layer in two groups. Rule tests need no database: save and delete
 * validation, the delete questions, menu hiding and merge refusal. Data tests run on a fixture
 * database with two test tables, which BOTestUnit and BOTestItem map onto the generic master
 * objects, the item grouped by unit number. Tests that open a form first arm WinForms timers
 * through DriveDialog, then make the call that shows a modal dialog, and the ticks fill and close
 * it inside that dialog's message loop. Both classes share the "Database" collection, so they
 * never run in parallel over the static connection, user type and error objects.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.EAL;
using MasterTools.UIL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Master rules that stop a save or delete before the database is reached.
    /// </summary>
    [Collection("Database")]
    public class MasterToolsRuleTests
    {
        [Fact]
        public void SaveNeedsANameAndACodeWhereTheMasterHasACodeField()
        {
            BLMasterValidation blValidate = new BLMasterValidation();

            // An empty name is refused with error number 2, read from the static error object that
            // the validator and the tests share.
            Assert.False(blValidate.SaveValidate(new BOMasterBasic { Name = "" }));
            Assert.Equal(2, BLMasterValidation.objErr.ErrorNumber);

            // CodeField names a code column, so the empty Code is refused with error 4 even though
            // a name is given.
            BOMasterDetail boDetail = new BOMasterDetail { Name = "Kilogram", CodeField = "UnitCode", Code = "" };
            Assert.False(blValidate.SaveValidate(boDetail));
            Assert.Equal(4, BLMasterValidation.objErr.ErrorNumber);

            // With no code column the same object passes, and the error number reads 0 again, so a
            // success clears the static error and does not leave the previous 4 behind.
            boDetail.CodeField = "";
            Assert.True(blValidate.SaveValidate(boDetail));
            Assert.Equal(0, BLMasterValidation.objErr.ErrorNumber);
        }

        [Fact]
        public void DeleteAsksTwiceThenNoMore()
        {
            BLMaster blMaster = new BLMaster();
            BOMasterBasic boMaster = new BOMasterBasic { MasterCaption = "Unit" };

            // Each call moves the question on by one step: first the plain question, then the
            // stronger warning, with the step kept on the master object as DelFlagSecond, then an
            // empty string, which callers must read as no further question.
            Assert.Equal("Are you sure to delete the selected Unit?", blMaster.DeleteConfirmation(boMaster));
            Assert.StartsWith("Deleting Unit value will permanently remove it", blMaster.DeleteConfirmation(boMaster));
            Assert.Equal((byte)eDelConfirmFlag.DelFlagSecond, boMaster.DelConfirmation);
            Assert.Equal("", blMaster.DeleteConfirmation(boMaster));
        }

        [Fact]
        public void DeleteNeedsTheDeletePrivilegeAndAFoundEntry()
        {
            BLMasterValidation blValidate = new BLMasterValidation();
            BOMasterBasic boMaster = new BOMasterBasic { MasterCaption = "Unit", Number = 3, EditMode = true };
            // The user type is static and shared by every test in the collection. It is set to 2
            // here, and the database fixture's Connect sets it back to 1.
            BOGlobal.UserTypeNumber = 2;

            // This privilege string differs from the full one only in its fifth character, and
            // that alone refuses the delete with the privilege message, even in edit mode.
            boMaster.PrivilegeValue = "1111011";
            Assert.False(blValidate.DeleteValidation(boMaster));
            Assert.StartsWith("User privilege authentication failed", BLMasterValidation.objErr.ErrorMessage);

            // With every privilege given, an entry that is not in edit mode is still refused. A
            // delete therefore needs an entry loaded by a find, which is what sets EditMode.
            boMaster.PrivilegeValue = "1111111";
            boMaster.EditMode = false;
            Assert.False(blValidate.DeleteValidation(boMaster));
            Assert.StartsWith("Unit not in edit mode", BLMasterValidation.objErr.ErrorMessage);
        }

        [Fact]
        public void AMenuWithNoAvailableItemsIsHidden()
        {
            // Builds Masters > Units > Unit List, plus a separator directly under Masters.
            MenuStrip mnuMain = new MenuStrip();
            ToolStripMenuItem tsmMasters = new ToolStripMenuItem("Masters");
            ToolStripMenuItem tsmUnits = new ToolStripMenuItem("Units");
            mnuMain.Items.Add(tsmMasters);
            tsmMasters.DropDownItems.Add(tsmUnits);
            tsmMasters.DropDownItems.Add(new ToolStripSeparator());
            tsmUnits.DropDownItems.Add(new ToolStripMenuItem("Unit List"));

            // The main-menu walk returns menu items only, with each parent before its children,
            // and skips the separator.
            Assert.Equal(new[] { "Masters", "Units", "Unit List" }, WinAppTools.BLL.BLWinPopulate.GetMainMenuItems(mnuMain).Select(m => m.Text));
            // Separators are taken from the given item's own drop-down list only, so the one
            // separator under Masters is found.
            Assert.Single(WinAppTools.BLL.BLWinPopulate.GetMenuSeperators(tsmMasters));
            WinAppTools.BLL.BLWinPopulate.GetMenuSubmenus(tsmMasters);
            Assert.True(tsmMasters.Available);
            // Once its only menu item is unavailable, GetMenuSubmenus hides Masters even though a
            // separator remains, so separators do not count as content.
            tsmUnits.Available = false;
            WinAppTools.BLL.BLWinPopulate.GetMenuSubmenus(tsmMasters);
            Assert.False(tsmMasters.Available);
        }

        [Fact]
        public void MergingRefusesAnEntryIntoItself()
        {
            BLMaster blMaster = new BLMaster();
            // Source and destination are both 5, so the merge is refused before any table is
            // touched.
            BOMasterBasic boMaster = new BOMasterBasic { MasterTableName = "MstrUnits", KeyField = "UnitNumber", MergeSource = 5, MergeDestination = 5 };

            Assert.False(blMaster.MasterMerging(boMaster));
            Assert.Equal("Source and Destination master entries are same", BLMaster.objErr.ErrorMessage);
            // A destination of 0 counts as not given. It is refused with its own message once the
            // two numbers differ.
            boMaster.MergeDestination = 0;
            Assert.False(blMaster.MasterMerging(boMaster));
            Assert.Equal("Destination master entry not specified", BLMaster.objErr.ErrorMessage);
        }
    }

    /// <summary>Unit master over the test table MstrTestUnits (with a code).</summary>
    public class BOTestUnit : BOMasterDetail
    {
        public override string MasterCaption => "Unit";
        public override string MasterTableName => "MstrTestUnits";
        public override string KeyField => "UnitNumber";
        public override string NameField => "UnitName";
        public override string StatusField => "UnitStatus";
        /// <summary>
        /// A code column makes Code checked on save, and the code tests below expect a repeated
        /// code to be refused.
        /// </summary>
        public override string CodeField => "UnitCode";
        public override string RemarkField => "UnitRemarks";
        public override string[] RelatedMasters => new string[0];
    }

    /// <summary>Item master grouped by unit (MstrTestItems.UnitNumber).</summary>
    public class BOTestItem : BOMasterGroup
    {
        /// <summary>
        /// The unit given to the base constructor becomes the Group object. Tests set Group.Number
        /// before a save and read Group.Name after a find.
        /// </summary>
        public BOTestItem() : base(new BOTestUnit()) { }
        public override string MasterCaption => "Item";
        public override string MasterTableName => "MstrTestItems";
        public override string KeyField => "ItemNumber";
        public override string NameField => "ItemName";
        public override string StatusField => "ItemStatus";
        public override string CodeField => "ItemCode";
        public override string RemarkField => "ItemRemarks";
        /// <summary>
        /// UnitNumber in MstrTestItems holds the unit's key, so an item row refers to its unit and
        /// the unit delete test expects that link to block the delete.
        /// </summary>
        public override string GroupField => "UnitNumber";
        public override string[] RelatedMasters => new string[0];
    }

    /// <summary>A fresh database on the SQL Server stand-in with the two test master tables.</summary>
    public class MasterToolsDatabase : DatabaseFixture
    {
        /// <summary>
        /// Runs once per test class. The column names must equal the field names that BOTestUnit
        /// and BOTestItem return.
        /// </summary>
        public MasterToolsDatabase()
        {
            Connect();
            BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrTestUnits (UnitNumber int NOT NULL PRIMARY KEY, UnitName nvarchar(250), UnitStatus tinyint, UnitCode nvarchar(50), UnitRemarks nvarchar(250))");
            BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrTestItems (ItemNumber int NOT NULL PRIMARY KEY, ItemName nvarchar(250), ItemStatus tinyint, ItemCode nvarchar(50), ItemRemarks nvarchar(250), UnitNumber int)");
        }

        /// <summary>
        /// Public so that each test can connect again. The credentials and connection are static,
        /// and another class in the collection may have pointed them at its own database.
        /// </summary>
        public void Connect()
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // On failure the assert message carries the data-access error text.
            Assert.True(BLDataAccess.DataConnection(Database.Server, Name), BLDataAccess.objErr.ErrorMessage);
            // Restores user type 1, which the validation test changes to 2.
            BOGlobal.UserTypeNumber = 1;
        }
    }

    /// <summary>
    /// The master jobs against the stand-in: save, find, search, code search, delete and the
    /// create screen that EAMasterBasic opens.
    /// </summary>
    [Collection("Database")]
    public class MasterToolsDataTests : IClassFixture<MasterToolsDatabase>
    {
        public MasterToolsDataTests(MasterToolsDatabase dbMaster)
        {
            // xUnit makes a new instance for every test, so every test reconnects to this class's
            // database first.
            dbMaster.Connect();
        }

        /// <summary>Types a name and code into the master dialog when it opens, and saves and closes it.</summary>
        static void SaveInTheMasterDialog(string strName, string strCode)
        {
            // Only arms the timers and returns. The caller's next call must show frmMasterDetails
            // modally for the ticks to find it.
            DriveDialog<frmMasterDetails>(frmOpen =>
            {
                // The string indexer looks only at the form's direct children, so these boxes must
                // sit directly on the form, unlike the nested search boxes found with
                // Controls.Find below.
                frmOpen.Controls["txtName"].Text = strName;
                frmOpen.Controls["txtCode"].Text = strCode;
                // Saves first, then closes, which ends the caller's modal call.
                frmOpen.SaveDetails();
                frmOpen.Close();
            });
        }

        /// <summary>
        /// Works the next modal dialog of type T once it shows. When the dialog does not show, or
        /// the work stops on a message box, everything open is closed after ten seconds so that a
        /// failing test cannot hang the run.
        /// </summary>
        static void DriveDialog<T>(Action<T> actDrive) where T : Form
        {
            // A 10-second watchdog, and a poll every 200 ms for the dialog to appear.
            Timer tmrWatch = new Timer { Interval = 10000 };
            Timer tmrDrive = new Timer { Interval = 200 };
            tmrWatch.Tick += (sender, e) =>
            {
                tmrWatch.Stop();
                tmrDrive.Stop();
                // Closes every form in Application.OpenForms so the modal call returns and the
                // test can fail instead of hanging.
                Application.OpenForms.OfType<Form>().ToList().ForEach(f => f.Close());
            };
            tmrDrive.Tick += (sender, e) =>
            {
                // Only a visible form counts, so a form that exists but is not yet shown is left
                // for a later tick.
                T frmOpen = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (frmOpen == null) return;
                // Polling stops before the action runs, so a tick arriving while the action pumps
                // messages cannot drive the same form a second time.
                tmrDrive.Stop();
                actDrive(frmOpen);
                // The watchdog is stopped only after the action returns, so a hang inside the
                // action still ends in close-all.
                tmrWatch.Stop();
            };
            tmrWatch.Start();
            tmrDrive.Start();
        }

        [Fact]
        public void SaveFindSearchAndDeleteAMaster()
        {
            // A save fills Number. A second "Box" is then refused as a duplicate name.
            BLMasterBasic blMaster = new BLMasterBasic();
            BOTestUnit boUnit = new BOTestUnit { Name = "Box", Status = 1 };

            Assert.True(blMaster.SaveDetails(boUnit), BLMaster.objErr.ErrorMessage);
            Assert.NotEqual(0L, boUnit.Number);
            Assert.False(blMaster.SaveDetails(new BOTestUnit { Name = "Box", Status = 1 }));
            Assert.Contains("'Name : Box' already exists", BLMaster.objErr.ErrorMessage);

            // A find by Number fills Name and sets EditMode, and the delete at the end needs that
            // EditMode.
            BOTestUnit boFound = new BOTestUnit { Number = boUnit.Number };
            Assert.True(blMaster.FindDetails(boFound));
            Assert.Equal("Box", boFound.Name);
            Assert.True(boFound.EditMode);

            // The search table names its columns NameColumn and NumberColumn, whatever the
            // master's own fields are. Single relies on the delete below keeping "Box" unique in
            // the shared database.
            DataRow drRow = blMaster.SearchDetails(new BOTestUnit()).Select("NameColumn = 'Box'").Single();
            Assert.Equal(boUnit.Number, Convert.ToInt64(drRow["NumberColumn"]));

            // The delete uses the found object because only it is in edit mode. A find for the
            // same number then returns false.
            Assert.True(blMaster.DeleteDetails(boFound), BLMaster.objErr.ErrorMessage);
            Assert.False(blMaster.FindDetails(new BOTestUnit { Number = boUnit.Number }));
        }

        [Fact]
        public void CodeSearchFindsAnEntryByItsCode()
        {
            // Both saves use different names, so the second is refused only for the repeated code.
            BLMasterDetail blUnit = new BLMasterDetail();
            BOTestUnit boUnit = new BOTestUnit { Name = "Kilogram", Code = "KG", Status = 1 };
            Assert.True(blUnit.SaveDetails(boUnit), BLMaster.objErr.ErrorMessage);
            Assert.False(blUnit.SaveDetails(new BOTestUnit { Name = "Kilo", Code = "KG", Status = 1 }));
            Assert.Contains("'Code : KG' already exists", BLMaster.objErr.ErrorMessage);

            using (CodeSearch csUnit = new CodeSearch { MasterDetail = new BOTestUnit() })
            {
                string strSelected = null;
                csUnit.ItemSelected += (sender, e) => strSelected = e.ItemName;
                // A code search fills the number and name and raises ItemSelected with the name.
                csUnit.CodeColumn = "KG";
                Assert.True(csUnit.SearchMasterCode());
                Assert.Equal(boUnit.Number, csUnit.NumberColumn);
                Assert.Equal("Kilogram", csUnit.NameColumn);
                Assert.Equal("Kilogram", strSelected);

                // An unknown code returns false and clears NumberColumn to 0, so the previous pick
                // does not survive.
                csUnit.CodeColumn = "NONE";
                Assert.False(csUnit.SearchMasterCode());
                Assert.Equal(0L, csUnit.NumberColumn);
            }
        }

        [Fact]
        public void AGroupedEntryKeepsItsGroupAndBlocksTheGroupsDelete()
        {
            // Each test saves different names and codes, because rows stay in the class's database
            // across tests and repeats would be refused.
            BOTestUnit boUnit = new BOTestUnit { Name = "Dozen", Code = "DZ", Status = 1 };
            Assert.True(new BLMasterDetail().SaveDetails(boUnit), BLMaster.objErr.ErrorMessage);
            BOTestItem boItem = new BOTestItem { Name = "Eggs", Code = "EG", Remarks = "", Status = 1 };
            // The item carries the unit's number through its group object, and the save writes it
            // to UnitNumber.
            boItem.Group.Number = boUnit.Number;
            BLMasterGroup blItem = new BLMasterGroup();
            Assert.True(blItem.SaveDetails(boItem), BLMaster.objErr.ErrorMessage);

            // A find also loads the group by its key, so Group.Name comes back as the unit's name.
            BOTestItem boFound = new BOTestItem { Number = boItem.Number };
            blItem.FindDetails(boFound);
            Assert.Equal("Eggs", boFound.Name);
            Assert.Equal("Dozen", boFound.Group.Name);

            // The unit was saved, not found, so edit mode is set by hand to get past the edit-mode
            // check. The refusal then names the table that still refers to it.
            boUnit.EditMode = true;
            Assert.False(new BLMasterBasic().DeleteDetails(boUnit));
            Assert.Contains("Table Name : 'MstrTestItems'", BLMaster.objErr.ErrorMessage);
        }

        [Fact]
        public void LookupPicksAnEntryFromTheSearchPopup()
        {
            BOTestUnit boUnit = new BOTestUnit { Name = "Carton", Code = "CT", Status = 1 };
            Assert.True(new BLMasterDetail().SaveDetails(boUnit), BLMaster.objErr.ErrorMessage);
            DriveDialog<BasicTools.UIL.frmSearchPopup>(frmOpen =>
            {
                // The search box sits inside the popup's containers, so Find must search all
                // children. SelectRow is private and is invoked by reflection to pick the filtered
                // row.
                frmOpen.Controls.Find("txtSearch", true)[0].Text = "Cart";
                typeof(BasicTools.UIL.frmSearchPopup).GetMethod("SelectRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmOpen, null);
            });

            BOTestUnit boPicked = new BOTestUnit();
            // Shows the popup modally and, on a pick, fills both the number and the name of the
            // object it is given.
            Assert.True(EAMasterBasic.ListMasterLookup(boPicked));
            Assert.Equal(boUnit.Number, boPicked.Number);
            Assert.Equal("Carton", boPicked.Name);
        }

        [Fact]
        public void WindowSearchHandsBackThePickedKey()
        {
            BOTestUnit boUnit = new BOTestUnit { Name = "Pallet", Code = "PL", Status = 1 };
            Assert.True(new BLMasterDetail().SaveDetails(boUnit), BLMaster.objErr.ErrorMessage);
            DriveDialog<WinAppTools.UIL.frmMasterSearchForm>(frmOpen =>
            {
                // A lower-case "pall" is expected to match "Pallet", so this search ignores case.
                frmOpen.Controls.Find("txtSearch", true)[0].Text = "pall";
                typeof(WinAppTools.UIL.frmMasterSearchForm).GetMethod("SelectCurrentRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmOpen, null);
            });

            // SearchMaster returns the picked key number itself.
            Assert.Equal(boUnit.Number, WinAppTools.BLL.BLWinMasterSerach.SearchMaster(new BOTestUnit()));
        }

        [Fact]
        public void TheCreateScreenSavesANewMaster()
        {
            BOTestUnit boUnit = new BOTestUnit();
            // The dialog is armed before the call that opens it modally.
            SaveInTheMasterDialog("Litre", "LT");

            // With a null owner, the create screen still opens for boUnit and returns the master
            // it saved.
            BOMasterBasic boSaved = EAMasterBasic.CreateMasterDetails(null, boUnit);

            Assert.NotEqual(0L, boSaved.Number);
            // Finds by code alone, and matching numbers show the returned object is the saved row.
            BOTestUnit boFound = new BOTestUnit { Code = "LT" };
            Assert.True(new BLMasterDetail().FindDetails_Code(boFound));
            Assert.Equal("Litre", boFound.Name);
            Assert.Equal(boSaved.Number, boFound.Number);
        }

        [Fact]
        public void TheCodeBoxOnASalesTabCreatesAndSelectsANewMaster()
        {
            using (Form frmMain = new Form { IsMdiContainer = true })
            {
                // As the sales entry's salesman box: on a tab page of an MDI child window.
                Form frmChild = new Form { MdiParent = frmMain };
                // The code box sits on a tab page inside a tab control inside an MDI child, so
                // CreateMasterEntry works from that depth. The child is never shown.
                TabControl tabHeader = new TabControl();
                TabPage tabPageMain = new TabPage();
                CodeSearch csUnit = new CodeSearch { MasterDetail = new BOTestUnit() };
                tabPageMain.Controls.Add(csUnit);
                tabHeader.TabPages.Add(tabPageMain);
                frmChild.Controls.Add(tabHeader);
                string strSelected = null;
                csUnit.ItemSelected += (sender, e) => strSelected = e.ItemName;
                SaveInTheMasterDialog("Gram", "GM");

                // After the create, the box holds the new entry's number and code and has raised
                // ItemSelected with its name.
                csUnit.CreateMasterEntry();

                BOTestUnit boFound = new BOTestUnit { Code = "GM" };
                Assert.True(new BLMasterDetail().FindDetails_Code(boFound));
                Assert.Equal(boFound.Number, csUnit.NumberColumn);
                Assert.Equal("GM", csUnit.CodeColumn);
                Assert.Equal("Gram", strSelected);
            }
        }

        [Fact]
        public void TheMasterBoxOnATabPanelCreatesAndSelectsANewMaster()
        {
            using (Form frmHost = new Form())
            {
                // As the item screens' group boxes: on a panel of a tab page.
                TabControl tabItems = new TabControl();
                // The master box sits on a panel of a tab page, without MDI, and CreateMaster is
                // expected to work from there too.
                TabPage tabPageMain = new TabPage();
                Panel panGroup = new Panel();
                TextMaster txtUnit = new TextMaster { MasterDetail = new BOTestUnit() };
                panGroup.Controls.Add(txtUnit);
                tabPageMain.Controls.Add(panGroup);
                tabItems.TabPages.Add(tabPageMain);
                frmHost.Controls.Add(tabItems);
                string strSelected = null;
                txtUnit.ItemSelected += (sender, e) => strSelected = e.ItemName;
                SaveInTheMasterDialog("Metre", "MT");

                // The dialog armed above saves "Metre", and the box then takes its number and
                // reports its name.
                txtUnit.CreateMaster();

                BOTestUnit boFound = new BOTestUnit { Code = "MT" };
                Assert.True(new BLMasterDetail().FindDetails_Code(boFound));
                Assert.Equal(boFound.Number, txtUnit.NumberColumn);
                Assert.Equal("Metre", strSelected);
            }
        }

        [Fact]
        public void TheStateCodeMasterStoresTheCodeThatTheStateListsShow()
        {
            // The fixture does not create this table, so the test makes it before anything saves
            // into it.
            BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrStateCode (StateNumber tinyint, StateName varchar(250), StateStatus tinyint, StateCode varchar(250), StateRemarks varchar(150), StateOrder int, StateType varchar(250))");
            SaveInTheMasterDialog("Kerala", "32");

            // The dialog armed above is driven when this call shows it modally.
            Inventory.EAL.EAInventory.CreateMasterBasic(12);

            // The state search list joins name and code as "name - code", so the one saved row
            // reads "Kerala - 32".
            Assert.Equal("Kerala - 32", new GeneralTools.BLL.BLMstrStateCode().SearchDetails().Rows.Cast<DataRow>().Single()["NameColumn"]);
        }
    }
}
