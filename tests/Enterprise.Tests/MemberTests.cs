/*
 * Runs Member module work against a shared SQL database and checks the results by reading its
 * tables back. The constructor finds the table-structure XML by walking up from the output folder.
 * It sets the connection credentials, connects to the fixture's database, and builds the tables
 * only when MstrMemberType is missing, so later test instances reuse them. Tests either call the
 * business-layer classes directly or open the Windows Forms screens and reach their private fields
 * and methods through reflection. Rows, the static error objects and the BOGlobal settings carry
 * over from one test to the next. Tests that need a member type create their own, each with a
 * different code.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Member.BLL;
using Member.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Member jobs through the Member part's own business layer, on a fresh stand-in database whose
    /// tables the program's own Update Database makes from the table-structure file.
    /// </summary>
    [Collection("Database")]
    public class MemberTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Runs once per test, because xUnit builds a new instance of the class for each fact. The
        /// database itself comes from the class fixture and outlives the instance.
        /// </summary>
        public MemberTests(DatabaseFixture fixture)
        {
            // Starts from the test assembly's output folder and climbs until a folder holds
            // 012_SQLDBAccess\Database\DBUpdate.xml. The loop has no other stop condition.
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd matters because BaseDirectory ends with a separator. Without it, the first
            // GetDirectoryName call would only drop that separator instead of moving up one
            // folder.
            while (!File.Exists(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBUpdate.xml")))
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));

            // The credentials are set on the static BODBInfo before DataConnection is called on
            // the next lines.
            BasicTools.BOL.BODBInfo.UserName = Database.UserName;
            BasicTools.BOL.BODBInfo.Password = Database.Password;
            // Connects to the fixture's database on the configured server. A failed connection
            // fails the test here, before any table work starts.
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            // Uses MstrMemberType as the sign that the schema exists. The first instance runs
            // Update Database, and every later instance skips it.
            if (!DataAccess.BLL.BLDataAccess.CheckTableExists("MstrMemberType"))
                Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBUpdate.xml")));
        }

        /// <summary>
        /// Saves an active member type whose display name is "Type " plus the code, with
        /// MemberCodeNext as given and a subscription of 120. The form tests look it up by that
        /// name, and the subscription test expects the 120. The returned object is used for its
        /// Number, so SaveDetails must fill that in.
        /// </summary>
        static BOMstrMemberType MemberType(string strCode, int intCodeNext)
        {
            // No prefix is set here, so a member code drawn from this type is the bare counter, as
            // the refusal test's "1" shows.
            BOMstrMemberType boType = new BOMstrMemberType { Code = strCode, Name = "Type " + strCode, Status = 1, MemberCodeNext = intCodeNext, SubscriptionAmount = 120 };
            Assert.True(new BLMstrMemberType().SaveDetails(boType), BLMstrMemberType.objErr.ErrorMessage);
            return boType;
        }

        [Fact]
        public void NewMemberTakesItsTypesNextCodeAndMovesItOn()
        {
            BOMstrMemberType boType = MemberType("ORD", 15);
            // The helper cannot set a prefix, so it is written straight into the table. The next
            // code then becomes prefix plus counter: "A" and 15 give "A15".
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("UPDATE MstrMemberType SET MemberCodePrefix = 'A' WHERE MemberTypeNumber = " + boType.Number));
            BLMstrMember blMember = new BLMstrMember();

            BOMstrMember boFirst = new BOMstrMember { Name = "Anil Kumar", Status = 1, MemberTypeNumber = (int)boType.Number };
            // Asking for the next code does not move the counter. The later calls for boSecond
            // give "A16" both times even though boSecond is never saved.
            boFirst.Code = blMember.NextMemberTypeWiseCode(boFirst);
            Assert.Equal("A15", boFirst.Code);
            // The counter moves only when a new member is saved: 15 becomes 16.
            Assert.True(blMember.SaveDetails(boFirst), BLMstrMember.objErr.ErrorMessage);

            BOMstrMember boSecond = new BOMstrMember { Name = "Beena", Status = 1, MemberTypeNumber = (int)boType.Number };
            Assert.Equal("A16", blMember.NextMemberTypeWiseCode(boSecond));

            // Saving a found member again leaves the counter where it is.
            BOMstrMember boFound = blMember.FindDetails(boFirst.Number);
            // FindDetails returns the member with its Number set, so the next SaveDetails is an
            // update of an existing row.
            Assert.Equal("A15", boFound.Code);
            Assert.True(blMember.SaveDetails(boFound), BLMstrMember.objErr.ErrorMessage);
            // Still "A16" after the update, which shows that re-saving an existing member does not
            // use up a code.
            Assert.Equal("A16", blMember.NextMemberTypeWiseCode(boSecond));
        }

        [Fact]
        public void EachMemberTypeNumbersItsMembersAfterItsOwnPrefix()
        {
            // Both types start their counters at 1 with different prefixes, so their first members
            // must come out as "G1" and "L1" and not share one sequence.
            BOMstrMemberType boGeneral = new BOMstrMemberType { Code = "GEN", Name = "General", Status = 1, MemberCodePrefix = "G", MemberCodeNext = 1 };
            BOMstrMemberType boLife = new BOMstrMemberType { Code = "LIF", Name = "Life", Status = 1, MemberCodePrefix = "L", MemberCodeNext = 1, SubscriptionAmount = 120.5 };
            Assert.True(new BLMstrMemberType().SaveDetails(boGeneral), BLMstrMemberType.objErr.ErrorMessage);
            // A fractional subscription is saved as typed also under a comma-decimal culture.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 120.5 formats as "120,5". The value read back must still be 120.5
            // whatever culture was current when it was saved.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            bool blnSaved = new BLMstrMemberType().SaveDetails(boLife);
            // The culture is restored before any assert runs, so a failing save cannot leave the
            // thread in de-DE for the reads below or for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.True(blnSaved, BLMstrMemberType.objErr.ErrorMessage);
            // A new BLMstrMemberType instance rereads from the table, so these checks see what was
            // stored and not the object in memory.
            Assert.Equal("L", new BLMstrMemberType().FindDetails(boLife.Number).MemberCodePrefix);
            Assert.Equal(120.5, new BLMstrMemberType().FindDetails(boLife.Number).SubscriptionAmount);
            BLMstrMember blMember = new BLMstrMember();

            foreach (BOMstrMemberType boType in new[] { boGeneral, boLife })
            {
                BOMstrMember boMember = new BOMstrMember { Name = "First " + boType.Name, Status = 1, MemberTypeNumber = (int)boType.Number };
                boMember.Code = blMember.NextMemberTypeWiseCode(boMember);
                // The expected code is built from the type's own prefix plus the first counter
                // value, 1.
                Assert.Equal(boType.MemberCodePrefix + "1", boMember.Code);
                Assert.True(blMember.SaveDetails(boMember), BLMstrMember.objErr.ErrorMessage);
            }
        }

        [Fact]
        public void MemberVouchersTakeTheNextNumbersAndPostTheirOwnAmounts()
        {
            // Unlike BLMstrMember, this class's objErr is read through the instance.
            BLTransAccMember blVoucher = new BLTransAccMember();
            double[] dblAmounts = { 1500, 5200, 300 };

            // The asserted head numbers 1, 2 and 3 assume these are the first vouchers of this
            // kind saved in the shared database.
            for (int intVoucher = 0; intVoucher < 3; intVoucher++)
            {
                // The third is a payment: the member's ledger pays out of the cash book.
                BOTransAccMember boVoucher = new BOTransAccMember
                {
                    TransactionDate = "01/May/2026", MemberNumber = 1, CustomerName = "Anil Kumar", TransactionAmount = dblAmounts[intVoucher],
                    LedgerNumberBook = intVoucher == 2 ? 45 : 1, LedgerNumberHead = intVoucher == 2 ? 1 : 45
                };
                // The third pass swaps ledgers 1 and 45 between book and head, so the same posting
                // check covers both directions.
                Assert.True(blVoucher.SaveDetails(boVoucher), blVoucher.objErr.ErrorMessage);
                // SaveDetails writes the assigned number back into the object, and the query below
                // uses it.
                Assert.Equal(intVoucher + 1, boVoucher.TransHeadNumber);

                // Each voucher must produce exactly one AccTransaction row of type 601. That row
                // carries the voucher's own book ledger and amount, so 45 is expected for the
                // third voucher and 1 for the first two.
                DataTable dtbPosted = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT LedgerNumberBook, TransactionAmount FROM AccTransaction WHERE TransTypeNumber = 601 AND TransHeadNumber = " + boVoucher.TransHeadNumber);
                Assert.Equal(1, dtbPosted.Rows.Count);
                Assert.Equal(boVoucher.LedgerNumberBook, Convert.ToInt64(dtbPosted.Rows[0]["LedgerNumberBook"]));
                Assert.Equal(dblAmounts[intVoucher], Convert.ToDouble(dtbPosted.Rows[0]["TransactionAmount"]));
            }
        }

        /// <summary>Member's journal (type 44), Dr X / Cr Y: X is posted on the debit side (AccTransaction's Book, which the trial balance debits), Y on the credit side.</summary>
        [Fact]
        public void MemberJournalDebitsTheDebitLedgerAndCreditsTheCreditLedger()
        {
            // The journal screen reads its session settings from these BOGlobal statics. The
            // transaction date typed below falls inside the year range set here.
            BasicTools.BOL.BOGlobal.UserTypeNumber = 1;
            BasicTools.BOL.BOGlobal.YearNumber = 1;
            BasicTools.BOL.BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BasicTools.BOL.BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            // The form is built for the MemberReceiptJournal transaction type, and the query below
            // reads its postings back as type 44.
            using (Member.UIL.frmMemberJournal frmJournal = new Member.UIL.frmMemberJournal((int)Accounts.BOL.eTransactionTypes.MemberReceiptJournal))
            {
                // The form is shown first so its load runs before the private controls are filled
                // in.
                frmJournal.Show();
                // The date, ledger and amount controls are private fields, so they are set through
                // reflection with these flags.
                System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ((System.Windows.Forms.Control)typeof(Member.UIL.frmMemberJournal).GetField("mskTransDate", bflField).GetValue(frmJournal)).Text = "10/04/2026";
                ((UserControls.UIL.LookupDropdown)typeof(Member.UIL.frmMemberJournal).GetField("lupDebitLedgers", bflField).GetValue(frmJournal)).NumberColumn = 41;
                ((UserControls.UIL.LookupDropdown)typeof(Member.UIL.frmMemberJournal).GetField("lupCreditLedgers", bflField).GetValue(frmJournal)).NumberColumn = 42;
                ((System.Windows.Forms.Control)typeof(Member.UIL.frmMemberJournal).GetField("txtTransAmount", bflField).GetValue(frmJournal)).Text = "650";
                // SaveDetails is public and reads the controls set above.
                frmJournal.SaveDetails();
            }
            // The query takes every type-44 row without a filter, so exactly one row means no
            // other test posts type 44.
            DataTable dtbPosted = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT LedgerNumberBook, LedgerNumberHead, TransactionAmount FROM AccTransaction WHERE TransTypeNumber = 44");
            Assert.Equal(1, dtbPosted.Rows.Count);
            // Debit ledger 41 must land in LedgerNumberBook and credit ledger 42 in
            // LedgerNumberHead, with the amount 650 typed as text.
            Assert.Equal(41, Convert.ToInt32(dtbPosted.Rows[0]["LedgerNumberBook"]));
            Assert.Equal(42, Convert.ToInt32(dtbPosted.Rows[0]["LedgerNumberHead"]));
            Assert.Equal(650, Convert.ToDouble(dtbPosted.Rows[0]["TransactionAmount"]));
        }

        /// <summary>Accounts > Receipts opens its voucher inside Member's main window, where File > Save reaches it.</summary>
        [Fact]
        public void AccountsVoucherOpensInMembersMainWindow()
        {
            BasicTools.BOL.BOGlobal.UserTypeNumber = 1;
            using (Member.UIL.MDIMain frmMain = new Member.UIL.MDIMain())
            {
                frmMain.Show();
                // Lets the main window finish loading before the menu item is clicked.
                System.Windows.Forms.Application.DoEvents();
                ((System.Windows.Forms.ToolStripMenuItem)typeof(Member.UIL.MDIMain).GetField("tsmAccReceipts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmMain)).PerformClick();
                // Gives the new child form a chance to open and become the active MDI child before
                // it is checked.
                System.Windows.Forms.Application.DoEvents();

                Assert.IsType<Accounts.UIL.frmVoucherEntry>(frmMain.ActiveMdiChild);
                // The child must implement IWinChildTransaction as well as being a
                // frmVoucherEntry.
                Assert.IsAssignableFrom<BasicTools.BLL.IWinChildTransaction>(frmMain.ActiveMdiChild);
                // The child is closed before the using block disposes the main window.
                frmMain.ActiveMdiChild.Close();
            }
        }

        [Fact]
        public void MemberWithoutNameOrCodeIsRefused()
        {
            // Uses a type with no prefix and a counter of 1.
            BOMstrMemberType boType = MemberType("NML", 1);
            BLMstrMember blMember = new BLMstrMember();

            // Code is given but Name is missing, so the refusal message names the Name field.
            // objErr is static and holds only the latest message.
            Assert.False(blMember.SaveDetails(new BOMstrMember { Code = "N1", MemberTypeNumber = (int)boType.Number }));
            Assert.Equal("Name field can not be blank", BLMstrMember.objErr.ErrorMessage);
            // Name is given but Code is missing. The message now names Code, replacing the one
            // from the line above.
            Assert.False(blMember.SaveDetails(new BOMstrMember { Name = "Chandran", MemberTypeNumber = (int)boType.Number }));
            Assert.Equal("Code field can not be blank", BLMstrMember.objErr.ErrorMessage);
            // Still "1", so neither refused save used up a code from the type's counter.
            Assert.Equal("1", blMember.NextMemberTypeWiseCode(new BOMstrMember { MemberTypeNumber = (int)boType.Number }));
        }

        /// <summary>Member images: after New, Delete deletes no photo, though the screen had shown one.</summary>
        [Fact]
        public void DeleteAfterNewLeavesTheShownPhoto()
        {
            BOMstrMemberType boType = MemberType("IMG", 1);
            BOMstrMember boMember = new BOMstrMember { Name = "Leela", Code = "I1", Status = 1, MemberTypeNumber = (int)boType.Number };
            Assert.True(new BLMstrMember().SaveDetails(boMember), BLMstrMember.objErr.ErrorMessage);
            // The PNG stays in this stream, which is not disposed. GDI+ needs the stream of
            // Image.FromStream to stay open while the image is in use.
            MemoryStream mstPhoto = new MemoryStream();
            new System.Drawing.Bitmap(4, 4).Save(mstPhoto, System.Drawing.Imaging.ImageFormat.Png);
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            // A modal dialog runs its own message loop, so this Forms timer keeps ticking while a
            // dialog waits. Every 300 ms it records each visible modal form's title and answers it
            // with Yes.
            System.Windows.Forms.Timer tmrAnswer = new System.Windows.Forms.Timer { Interval = 300 };
            tmrAnswer.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { lstDialogs.Add(f.Text); f.DialogResult = System.Windows.Forms.DialogResult.Yes; });
            tmrAnswer.Start();
            // The image screen is shown and its private member search and picture box are filled
            // through reflection.
            using (Member.UIL.frmMemberImages frmImages = new Member.UIL.frmMemberImages())
            {
                frmImages.Show();
                ((MasterTools.UIL.CodeSearch)typeof(Member.UIL.frmMemberImages).GetField("txtMemberName", bflField).GetValue(frmImages)).NumberColumn = boMember.Number;
                ((System.Windows.Forms.PictureBox)typeof(Member.UIL.frmMemberImages).GetField("picMember", bflField).GetValue(frmImages)).Image = System.Drawing.Image.FromStream(mstPhoto);
                frmImages.txtTransRemarks.Text = "Photo";
                frmImages.SaveDetails();
                // boMain is the screen's private image record. Its key and serial are pointed at
                // the member's first image so FindDetails loads the photo just saved.
                TransTools.BOL.BOImageTransaction boImage = (TransTools.BOL.BOImageTransaction)typeof(Member.UIL.frmMemberImages).GetField("boMain", bflField).GetValue(frmImages);
                boImage.StreamKeyNumber = boMember.Number;
                boImage.SerialNumber = 1;
                frmImages.FindDetails();
                frmImages.NewDetails();
                // New followed by Delete. The only dialog expected in the whole run is the one
                // titled "Delete", answered Yes by the timer.
                frmImages.DeleteDetails();
            }
            // Disposed after the form, so no tick can fire once the screen is gone.
            tmrAnswer.Dispose();
            Assert.Equal(new[] { "Delete" }, lstDialogs);
            // The image row is counted straight from ImageTransaction by member number, and the
            // count of 1 shows it is still there.
            Assert.Equal(1, Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteScalarQuery("SELECT COUNT(*) FROM ImageTransaction WHERE TransKeyNumber = " + boMember.Number)));
        }

        /// <summary>Member with family: family rows typed into the grid are saved with the member, and the grid has its new row again after New.</summary>
        [Fact]
        public void FamilyRowsTypedInTheGridAreSavedAndTheGridKeepsItsNewRow()
        {
            BOMstrMemberType boType = MemberType("FAM", 1);
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (Member.UIL.frmMemberDetails frmMember = new Member.UIL.frmMemberDetails())
            {
                frmMember.Show();
                System.Windows.Forms.Application.DoEvents();
                // dgvFamily is declared on frmMemberDetails, but the type, code and name controls
                // are read through frmMemberMaster. GetField with NonPublic does not return
                // private fields declared on a base class.
                System.Windows.Forms.DataGridView dgvFamily = (System.Windows.Forms.DataGridView)typeof(Member.UIL.frmMemberDetails).GetField("dgvFamily", bflField).GetValue(frmMember);
                System.Windows.Forms.ComboBox cboType = (System.Windows.Forms.ComboBox)typeof(Member.UIL.frmMemberMaster).GetField("cboMemberType", bflField).GetValue(frmMember);
                // FindStringExact matches the display name "Type FAM" that the MemberType helper
                // gave the type.
                cboType.SelectedIndex = cboType.FindStringExact("Type FAM");
                ((System.Windows.Forms.TextBox)typeof(Member.UIL.frmMemberMaster).GetField("txtCode", bflField).GetValue(frmMember)).Text = "F1";
                ((System.Windows.Forms.TextBox)typeof(Member.UIL.frmMemberMaster).GetField("txtName", bflField).GetValue(frmMember)).Text = "Sita Devi";
                // The grid gets focus first so BeginEdit can open an editing control in the chosen
                // cell.
                dgvFamily.Focus();
                foreach (string strName in new[] { "Ram", "Lava" })
                {
                    // Typing starts in the grid's new row each time. Ending the edit turns that
                    // row into a real row and adds a fresh new row below it.
                    dgvFamily.CurrentCell = dgvFamily[dgvFamily.Columns["MemberName"].Index, dgvFamily.NewRowIndex];
                    dgvFamily.BeginEdit(true);
                    dgvFamily.EditingControl.Text = strName;
                    System.Windows.Forms.Application.DoEvents();
                    dgvFamily.EndEdit();
                    if (strName == "Lava") break;      // the last name is typed into the new row and left there, as before a click on Save
                    // After the name is committed, the last row is the new row, so Rows.Count - 2
                    // is the row just added. Only Ram gets gender "1".
                    dgvFamily.CurrentCell = dgvFamily[dgvFamily.Columns["MemberGender"].Index, dgvFamily.Rows.Count - 2];
                    dgvFamily.BeginEdit(true);
                    dgvFamily.EditingControl.Text = "1";
                    dgvFamily.EndEdit();
                }
                ((System.Windows.Forms.TextBox)typeof(Member.UIL.frmMemberMaster).GetField("txtName", bflField).GetValue(frmMember)).Focus();
                System.Windows.Forms.Application.DoEvents();
                // AssignDetails and SaveMember are private. They are called in that order: the
                // first copies the screen into the business object, and the second saves it.
                typeof(Member.UIL.frmMemberDetails).GetMethod("AssignDetails", bflField).Invoke(frmMember, null);
                Assert.True((bool)typeof(Member.UIL.frmMemberDetails).GetMethod("SaveMember", bflField).Invoke(frmMember, null), BLMstrMember.objErr.ErrorMessage);
                // Family rows are joined to their member by code and ordered by SerialNumber, so
                // the expected list ["Ram", "Lava"] is also the order they were typed.
                DataTable dtbFamily = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT F.MemberName, F.MemberGender FROM MstrMemberFamily F INNER JOIN MstrMember M ON M.MemberNumber = F.MemberNumber WHERE M.MemberCode = 'F1' ORDER BY F.SerialNumber");
                Assert.Equal(new[] { "Ram", "Lava" }, dtbFamily.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Equal(1, Convert.ToInt32(dtbFamily.Rows[0][1]));

                frmMember.NewDetails();
                System.Windows.Forms.Application.DoEvents();
                // After New, the grid must hold only its new row: one row, with IsNewRow true.
                Assert.True(dgvFamily.Rows.Count == 1 && dgvFamily.Rows[0].IsNewRow, "no new row after New");
            }
        }

        [Fact]
        public void SubscriptionReceiptIsPostedFromTheCashBookAndBecomesTheLatest()
        {
            BOMstrMemberType boType = MemberType("SUB", 1);
            BOMstrMember boMember = new BOMstrMember { Name = "Devi", Code = "S1", Status = 1, MemberTypeNumber = (int)boType.Number };
            Assert.True(new BLMstrMember().SaveDetails(boMember), BLMstrMember.objErr.ErrorMessage);
            BLTransMemberCharges blCharges = new BLTransMemberCharges();

            // Before any charge, the latest-subscription record is not charged, and its amount,
            // 120, comes from the type's subscription amount set in the helper.
            MemberChargeLatest boLatest = blCharges.MemberLatestSubscription(boMember.Number);
            Assert.False(boLatest.IsCharged);
            Assert.Equal(120, boLatest.MemberAmount);

            // The date strings here carry their own single quotes, unlike the dates in the voucher
            // test.
            BOTransMemberSubscription boCharge = new BOTransMemberSubscription
            {
                MemberNumber = boMember.Number, CustomerName = boMember.Name, TransactionAmount = 120, MemberAmount = 120,
                TransactionDate = "'01/May/2026'", SubscriptionStart = "'01/May/2026'", SubscriptionStop = "'30/Apr/2027'",
                LedgerNumberBook = 1, SeriesNumber = 1, YearNumber = 1, TransactionNumber = 1, TransactionRemarks = "Subscription"
            };
            Assert.True(blCharges.SaveDetails(boCharge), blCharges.objErr.ErrorMessage);

            // The charge must post one type-602 row for its head number. The row has cash book 1
            // as LedgerNumberBook, 602 as LedgerNumberHead and the amount 120.
            DataTable dtbPosted = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT LedgerNumberBook, LedgerNumberHead, TransactionAmount FROM AccTransaction WHERE TransTypeNumber = 602 AND TransHeadNumber = " + boCharge.TransHeadNumber);
            Assert.Equal(1, dtbPosted.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(dtbPosted.Rows[0]["LedgerNumberBook"]));
            Assert.Equal(602, Convert.ToInt32(dtbPosted.Rows[0]["LedgerNumberHead"]));
            Assert.Equal(120, Convert.ToDouble(dtbPosted.Rows[0]["TransactionAmount"]));

            // Read again after saving: the record now counts as charged, and its stop date is the
            // SubscriptionStop given above.
            boLatest = blCharges.MemberLatestSubscription(boMember.Number);
            Assert.True(boLatest.IsCharged);
            Assert.Equal(new DateTime(2027, 4, 30), Convert.ToDateTime(boLatest.ChargeStop).Date);
        }
    

        /// <summary>Member (Edit > Member): a found member of the second type shows its type, and a save unchanged keeps it.</summary>
        [Fact]
        public void FoundMemberShowsItsTypeAndASaveKeepsIt()
        {
            // A first type is saved only so that the member's type is not the first one in the
            // combo box.
            MemberType("TG", 1);
            BOMstrMemberType boLife = MemberType("TL", 1);
            BOMstrMember boMember = new BOMstrMember { Name = "Lakshmi", Code = "TL1", Status = 1, MemberTypeNumber = (int)boLife.Number };
            Assert.True(new BLMstrMember().SaveDetails(boMember), BLMstrMember.objErr.ErrorMessage);
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (Member.UIL.frmMemberDetails frmMember = new Member.UIL.frmMemberDetails())
            {
                frmMember.Show();
                System.Windows.Forms.Application.DoEvents();
                frmMember.FindDetails(boMember.Number);
                // Finding the member must select its own type in the combo box, not the first
                // entry.
                Assert.Equal("Type TL", ((System.Windows.Forms.ComboBox)typeof(Member.UIL.frmMemberMaster).GetField("cboMemberType", bflField).GetValue(frmMember)).Text);
                // The found member is saved unchanged through the screen's private AssignDetails
                // and SaveMember.
                typeof(Member.UIL.frmMemberDetails).GetMethod("AssignDetails", bflField).Invoke(frmMember, null);
                Assert.True((bool)typeof(Member.UIL.frmMemberDetails).GetMethod("SaveMember", bflField).Invoke(frmMember, null), BLMstrMember.objErr.ErrorMessage);
            }
            // The unboxing cast to long works only if the column comes back as Int64. The value
            // must still be the second type's number.
            Assert.Equal(boLife.Number, (long)DataAccess.BLL.BLDataAccess.ExecuteScalarQuery("SELECT MemberTypeNumber FROM MstrMember WHERE MemberCode = 'TL1'"));
        }

        /// <summary>Member with family: a letter in a family row's number column is refused with the reason, the rows stay, and the member saves once it is corrected.</summary>
        [Fact]
        public void FamilyRowWithALetterInANumberColumnIsRefusedUntilCorrected()
        {
            BOMstrMemberType boType = MemberType("FLT", 1);
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (Member.UIL.frmMemberDetails frmMember = new Member.UIL.frmMemberDetails())
            {
                frmMember.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.DataGridView dgvFamily = (System.Windows.Forms.DataGridView)typeof(Member.UIL.frmMemberDetails).GetField("dgvFamily", bflField).GetValue(frmMember);
                System.Windows.Forms.ComboBox cboType = (System.Windows.Forms.ComboBox)typeof(Member.UIL.frmMemberMaster).GetField("cboMemberType", bflField).GetValue(frmMember);
                cboType.SelectedIndex = cboType.FindStringExact("Type FLT");
                ((System.Windows.Forms.TextBox)typeof(Member.UIL.frmMemberMaster).GetField("txtCode", bflField).GetValue(frmMember)).Text = "FL1";
                ((System.Windows.Forms.TextBox)typeof(Member.UIL.frmMemberMaster).GetField("txtName", bflField).GetValue(frmMember)).Text = "Radha";
                // Values fill the grid's columns by position. The error checked below names
                // MemberGender, which is where the letter "F" is expected to land.
                dgvFamily.Rows.Add("Gopal", "F");
                typeof(Member.UIL.frmMemberDetails).GetMethod("AssignDetails", bflField).Invoke(frmMember, null);
                // The family error stops the whole save, so the query below finds no member row
                // with code FL1.
                Assert.False((bool)typeof(Member.UIL.frmMemberDetails).GetMethod("SaveMember", bflField).Invoke(frmMember, null));
                Assert.Contains("MemberGender", BLMstrMember.objErr.ErrorMessage);
                Assert.Equal(0, DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT MemberNumber FROM MstrMember WHERE MemberCode = 'FL1'").Rows.Count);

                // Only the cell is corrected. SaveMember runs again without another call to
                // AssignDetails.
                dgvFamily[dgvFamily.Columns["MemberGender"].Index, 0].Value = "2";
                Assert.True((bool)typeof(Member.UIL.frmMemberDetails).GetMethod("SaveMember", bflField).Invoke(frmMember, null), BLMstrMember.objErr.ErrorMessage);

                // A letter typed into the found member's saved row is refused as well.
                frmMember.FindDetails(Convert.ToInt64(DataAccess.BLL.BLDataAccess.ExecuteScalarQuery("SELECT MemberNumber FROM MstrMember WHERE MemberCode = 'FL1'")));
                dgvFamily.Focus();
                dgvFamily.CurrentCell = dgvFamily[dgvFamily.Columns["MemberAge"].Index, 0];
                dgvFamily.BeginEdit(true);
                // The edit is left open, so the letter is still in the editing control when
                // AssignDetails runs.
                dgvFamily.EditingControl.Text = "X";
                typeof(Member.UIL.frmMemberDetails).GetMethod("AssignDetails", bflField).Invoke(frmMember, null);
                Assert.False((bool)typeof(Member.UIL.frmMemberDetails).GetMethod("SaveMember", bflField).Invoke(frmMember, null));
                // The refusal message names the column that holds the bad value.
                Assert.Contains("MemberAge", BLMstrMember.objErr.ErrorMessage);
            }
            // Read after the form is disposed: the saved row keeps the corrected gender 2, so the
            // refused edit changed nothing.
            DataTable dtbFamily = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT F.MemberName, F.MemberGender FROM MstrMemberFamily F INNER JOIN MstrMember M ON M.MemberNumber = F.MemberNumber WHERE M.MemberCode = 'FL1'");
            Assert.Equal("Gopal", dtbFamily.Rows[0][0].ToString());
            Assert.Equal(2, Convert.ToInt32(dtbFamily.Rows[0][1]));
        }

        /// <summary>Member with family: an edit whose family row the database refuses (an age past 255) is reported as not saved, and the saved family stays as it was.</summary>
        [Fact]
        public void FamilyEditWithARowTheDatabaseRefusesIsNotSavedAndTheSavedFamilyStays()
        {
            BOMstrMemberType boType = MemberType("FAG", 1);
            BOMstrMember boMember = new BOMstrMember { Name = "Meera", Code = "FA1", Status = 1, MemberTypeNumber = (int)boType.Number };
            Assert.True(new BLMstrMember().SaveDetails(boMember), BLMstrMember.objErr.ErrorMessage);
            // The columns are added without a type, so each holds strings. The business layer gets
            // text, as it would from a grid.
            DataTable dtbFamily = new DataTable();
            foreach (string strColumn in new[] { "MemberName", "MemberGender", "MemberAge", "RelationNumber", "MaritalStatus", "MemberRemarks" })
                dtbFamily.Columns.Add(strColumn);
            // Only three values are given, so the remaining columns of the row are left as DBNull.
            dtbFamily.Rows.Add("Ravi", "1", "40");
            BLMstrMemberFamily blFamily = new BLMstrMemberFamily();
            // The first save passes false, and the edit below passes true with the same table.
            Assert.True(blFamily.SaveFamilyDetails(dtbFamily, boMember.Number, false));

            // Ravi's age is changed to 300 and Anu is added below him.
            dtbFamily.Rows[0]["MemberAge"] = "300";
            dtbFamily.Rows.Add("Anu", "2", "5");
            // The edit is refused as a whole. Anu is not added, and Ravi's stored age is still 40,
            // not 300.
            Assert.False(blFamily.SaveFamilyDetails(dtbFamily, boMember.Number, true));
            DataTable dtbSaved = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT MemberName, MemberAge FROM MstrMemberFamily WHERE MemberNumber = " + boMember.Number);
            // Only one family row remains for the member, and it is the one saved first.
            Assert.Equal(new[] { "Ravi" }, dtbSaved.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(40, Convert.ToInt32(dtbSaved.Rows[0][1]));
        }
    }
}
