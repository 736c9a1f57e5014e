using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Accounts.BLL;
using Accounts.BOL;
using Accounts.UIL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BLL;
using TransTools.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// A fresh database made by the program's own Update Database (the shipped structure file and
    /// the accounts structure of BLMstrLedger), with the books and groups the vouchers post to:
    /// Cash (1), Journal (2) and Bank (3) in their basic groups, and an expense group.
    /// </summary>
    public class AccountsDatabase : DatabaseFixture
    {
        public AccountsDatabase()
        {
            Connect();
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "bin", "DBUpdate.xml"))) strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "bin", "DBUpdate.xml")));
            Assert.True(new BLMstrLedger().UpdateDatabaseStructure());
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (1, '1', 'Assets', 1, 0, 1, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (4, '4', 'Expenses', 1, 0, 4, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (11, '11', 'Cash In Hand', 1, 1, 11, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (12, '12', 'Bank Balance', 1, 1, 12, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (41, '41', 'Expenses', 1, 4, 41, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedger (LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks) VALUES (1, '1', 'Cash', 1, 11, '')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedger (LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks) VALUES (2, '2', 'Journal', 1, 11, '')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedger (LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks) VALUES (3, '3', 'Bank', 1, 12, '')");
        }

        public void Connect()
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(BLDataAccess.DataConnection(Database.Server, Name), BLDataAccess.objErr.ErrorMessage);
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.YearNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            BOGlobal.DateReportStart = BOGlobal.DateYearStart;
            BOGlobal.DateReportStop = BOGlobal.DateYearStop;
        }
    }

    /// <summary>
    /// Ledgers, their opening balances, the vouchers that post to them and the trial balance over
    /// the postings, through the Accounts business layer on the SQL Server stand-in.
    /// </summary>
    [Collection("Database")]
    public class AccountsTests : IClassFixture<AccountsDatabase>
    {
        public AccountsTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        static long CreateLedger(string strName, long lngGroup, string strOpeningType = "", double dblOpening = 0)
        {
            BOMstrLedger boLedger = new BOMstrLedger { Code = strName.Replace(" ", "").ToUpper(), Name = strName, Status = 1, LedgerGroupNumber = lngGroup, OpeningType = strOpeningType, OpeningBalance = dblOpening };
            Assert.True(new BLMstrLedger().SaveDetails(boLedger), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            return boLedger.Number;
        }

        static bool PostVoucher(int intType, long lngBook, long lngHead, double dblAmount, out string strError)
        {
            BLTransLedgerMain blMain = new BLTransLedgerMain(intType);
            BOTransLedgerMain boHead = new BOTransLedgerMain(intType) { YearNumber = 1, SeriesNumber = 1, LedgerNumberBook = lngBook, LedgerNumberHead = lngHead, TransactionAmount = dblAmount, TransactionRemarks = "Test" };
            boHead.TransactionDate = "'10/Apr/2026'";
            boHead.ReconcileDate = boHead.TransactionDate;
            boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);
            boHead.TransactionNumber = blMain.NextTransNumber(boHead);
            bool blnSaved = blMain.SaveDetails(boHead);
            strError = blMain.objErr.ErrorMessage;
            return blnSaved;
        }

        [Fact]
        public void LedgerCreationRefusesADuplicateOrAnEmptyName()
        {
            long lngRent = CreateLedger("Office Rent", 41);
            Assert.True(lngRent > 10000);
            Assert.Equal("Office Rent", new BLMstrLedger().FindDetails(lngRent).Name);

            Assert.False(new BLMstrLedger().SaveDetails(new BOMstrLedger { Code = "RENT2", Name = "Office Rent", Status = 1, LedgerGroupNumber = 41 }));
            Assert.StartsWith("Ledger Name 'Office Rent' already exists", MasterTools.BLL.BLMaster.objErr.ErrorMessage);

            Assert.False(new BLMstrLedger().SaveDetails(new BOMstrLedger { Code = "NONAME", Name = "", Status = 1, LedgerGroupNumber = 41 }));
            Assert.Equal(2, MasterTools.BLL.BLMaster.objErr.ErrorNumber);
        }

        [Fact]
        public void OpeningBalanceIsKeptOnTheCreditOrDebitSideItNames()
        {
            long lngLoan = CreateLedger("Bank Loan", 41, "Credit", 500);
            long lngDeposit = CreateLedger("Rent Deposit", 41, "Debit", 200);

            BOMstrLedger boLoan = new BLMstrLedger().FindDetails(lngLoan);
            Assert.Equal("Credit", boLoan.OpeningType);
            Assert.Equal(500, boLoan.OpeningBalance);
            BOMstrLedgerOpening boOpening = new BLMstrLedgerOpening().FindDetails(lngDeposit);
            Assert.Equal(200, boOpening.DebitAmount);
            Assert.Equal(0, boOpening.CreditAmount);
        }

        [Fact]
        public void VouchersPostBalancedEntriesAndTheTrialBalanceAgrees()
        {
            long lngSales = CreateLedger("Counter Sales", 41);
            long lngWages = CreateLedger("Staff Wages", 41);

            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.ReceiptEntry, 1, lngSales, 1000, out strError), strError);
            Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, 1, lngWages, 300, out strError), strError);
            // Contra: the bank (source) pays 400 into the cash book (destination).
            Assert.True(PostVoucher((int)eAccTransTypes.ContraEntry, 1, 3, 400, out strError), strError);
            Assert.True(PostVoucher((int)eAccTransTypes.JournalEntry, lngWages, lngSales, 50, out strError), strError);

            // A voucher with the same ledger on both sides, or without an amount, is refused.
            Assert.False(PostVoucher((int)eAccTransTypes.JournalEntry, lngWages, lngWages, 10, out strError));
            Assert.Equal("Credit and debit ledgers are same", strError);
            Assert.False(PostVoucher((int)eAccTransTypes.ReceiptEntry, 1, lngSales, 0, out strError));
            Assert.Equal("Transaction amount not entered", strError);

            BLReportAccounts blReport = new BLReportAccounts();
            BOReportGeneral boReport = new BOReportGeneral { ReportNumber = (int)eRptGroups.TrialBalance };
            blReport.ReportInitialize(boReport);
            boReport.ReportTypeNumber = (int)eRptTrialBalance.Without_Opening;
            DataTable dtTrial = blReport.ShowReport(boReport);
            Assert.NotNull(dtTrial);

            double dblDebit = dtTrial.Rows.Cast<DataRow>().Sum(drRow => BasicTools.BLL.BLCommon.UnboxDouble(drRow["DebitAmount"]));
            double dblCredit = dtTrial.Rows.Cast<DataRow>().Sum(drRow => BasicTools.BLL.BLCommon.UnboxDouble(drRow["CreditAmount"]));
            Assert.Equal(dblDebit, dblCredit, 2);
            // Cash: 1000 received, 300 paid, 400 deposited from the bank.
            DataRow drCash = dtTrial.Select("MasterKeyNumber = 1").Single();
            Assert.Equal(1100, BasicTools.BLL.BLCommon.UnboxDouble(drCash["DebitAmount"]), 2);
        }

        [Fact]
        public void TransactionSearchFindsAPaymentByItsLedger()
        {
            long lngRent = CreateLedger("Shop Rent", 41);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, 3, lngRent, 750, out strError), strError);

            using (TransTools.UIL.frmSearchTransaction frmSearch = new TransTools.UIL.frmSearchTransaction())
            {
                MethodInfo mthList = typeof(TransTools.UIL.frmSearchTransaction).GetMethod("ListTransactions", BindingFlags.NonPublic | BindingFlags.Instance);
                BOTransSearch boSearch = new BOTransSearch((int)eAccTransTypes.PaymentEntry) { FilterLedger = "Rent", FilterEnabled = true };
                DataTable dtFound = (DataTable)mthList.Invoke(frmSearch, new object[] { boSearch });
                Assert.Equal(750, BasicTools.BLL.BLCommon.UnboxDouble(dtFound.Rows.Cast<DataRow>().Single()["TransactionAmount"]), 2);
                boSearch.FilterLedger = "No Such Ledger";
                Assert.Empty(((DataTable)mthList.Invoke(frmSearch, new object[] { boSearch })).Rows);
            }
        }

        [Fact]
        public void BookEntryLinesAreFoundAgainAndReplacedWhenTheVoucherIsSavedAgain()
        {
            long lngRent = CreateLedger("Hall Rent", 41);
            BLTransLedgerHead blHead = new BLTransLedgerHead();
            BOTransLedgerHead boHead = new BOTransLedgerHead((int)eAccTransTypes.BookEntry) { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'12/Apr/2026'", TransactionRemarks = "Rent" };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 3, LedgerNumberHead = lngRent, TransNarration = "April rent", PaymentAmount = 400 });
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 3, LedgerNumberHead = lngRent, TransNarration = "Deposit", PaymentAmount = 100 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            var lboLines = new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber);
            Assert.Equal(new[] { "April rent", "Deposit" }, lboLines.Select(boLine => boLine.TransNarration));
            Assert.Equal("12/04/2026", lboLines[0].ReconcileDate);

            boHead.EditMode = true;
            boHead.TransDetails.RemoveAt(1);
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
            Assert.Single(new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber));
            Assert.True(blHead.DeleteDetails(boHead.TransHeadNumber, (int)eAccTransTypes.BookEntry), blHead.objErr.ErrorMessage);
            Assert.Empty(new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber));
        }

        [Fact]
        public void WagesLinesAreReadBackWithTheEmployeeAndGoWithTheVoucher()
        {
            long lngEmployee = CreateLedger("Ravi's Wages", 41);
            BLTransWagesHead blHead = new BLTransWagesHead();
            BOTransWagesHead boHead = new BOTransWagesHead { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'30/Apr/2026'", TransactionStart = "'01/Apr/2026'", TransactionStop = "'30/Apr/2026'", LedgerNumber = 3, AccountType = 1, TransactionAmount = 10000 };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            boHead.TransDetails.Add(new BOTransWagesDetails { LedgerNumber = lngEmployee, WagesRemarks = "April", DailyWages = 500, WorkingDays = 20, TotalWages = 10000, WagesNetAmount = 10000 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            DataRow drLine = new BLTransWagesDetails().SeekDetails(boHead.TransHeadNumber).Rows.Cast<DataRow>().Single();
            Assert.Equal("Ravi's Wages", drLine["LedgerName"]);
            Assert.Equal(10000, BasicTools.BLL.BLCommon.UnboxDouble(drLine["WagesNetAmount"]));
            boHead.EditMode = true;
            Assert.True(blHead.DeleteDetails(boHead), blHead.objErr.ErrorMessage);
            Assert.Equal(0, new BLTransWagesDetails().SeekDetails(boHead.TransHeadNumber).Rows.Count);
        }

        [Fact]
        public void ALedgerGroupSavedOnItsScreenIsFoundAgainUnderItsParent()
        {
            using (frmLedgerGroups frmGroups = new frmLedgerGroups())
            {
                frmGroups.Show();
                Control txtName = (Control)typeof(frmLedgerGroups).GetField("txtGroupName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmGroups);
                ComboBox cboParent = (ComboBox)typeof(frmLedgerGroups).GetField("cboGroupParent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmGroups);
                txtName.Text = "Office Expenses";
                cboParent.SelectedValue = (short)41;
                Assert.True((bool)typeof(frmLedgerGroups).GetMethod("SaveMaster", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmGroups, null), MasterTools.BLL.BLMaster.objErr.ErrorMessage);

                DataRow drGroup = new BLMstrLedgerGroup().ListLedgerGroups().Select("NameColumn = 'Office Expenses'").Single();
                frmGroups.NewDetails();
                frmGroups.FindDetails(BasicTools.BLL.BLCommon.UnboxLongInt(drGroup["NumberColumn"]));
                Assert.Equal(41, BasicTools.BLL.BLCommon.UnboxInteger(cboParent.SelectedValue));
            }
        }
    }
}
