/*
 * Drives the sales counter's business classes and modal entry points against a live accounts
 * database, and checks what each call returns and what it leaves in the tables. xUnit runs the
 * constructor again before every test. It connects through the shared AccountsDatabase fixture,
 * sets the global session user to number 1 and rebuilds MstrUsers with the two users whose
 * passwords and keys the remittance test relies on. The dialog tests start a Windows Forms timer
 * before calling an entry point that shows a modal window. Its ticks run inside that window's
 * message loop, find the window in Application.OpenForms, fill its controls and press a button,
 * which lets the blocked call return.
 */
using System;
using System.Data;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The sales counter's jobs (split payment and customer creation from a bill, collection of the
    /// counter's invoices, remittance to another user, cash submission by currency) through
    /// Inventory's entry points and business layer, on a database made by Update Database.
    /// </summary>
    [Collection("Database")]
    public class InventoryCounterTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with exactly these two
        /// users while the fixture's connection is shared.
        /// </summary>
        public InventoryCounterTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
            // The global session user is set to the same number and name as the first inserted
            // row, so saves stamped with the current user match a real user.
            BOGlobal.UserNumber = 1;
            BOGlobal.UserName = "CASHIER";
            // Clearing the table first keeps the inserts from duplicating rows left by an earlier
            // test.
            BLDataAccess.ExecuteNonQuery("DELETE FROM MstrUsers");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUsers (UserNumber, UserName, UserPassword, UserLevelNumber, UserStatus, UserKey) VALUES (1, 'CASHIER', 'pass1', 1, 1, 'KEY-1')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUsers (UserNumber, UserName, UserPassword, UserLevelNumber, UserStatus, UserKey) VALUES (2, 'MANAGER', 'pass2', 1, 1, 'KEY-2')");
        }

        [Fact]
        public void RemittanceNeedsTheUsersPasswordAndTheReceiversKey()
        {
            BLTransCounterRemittance blRemit = new BLTransCounterRemittance();
            // The date string carries its own single quotes. UserAuthString is a receiver's
            // UserKey, which decides who gets the money.
            BOTransCounterRemittance boRemit = new BOTransCounterRemittance { TransactionDate = "'13/Dec/2026'", TransactionAmount = 500, UserNumberCreated = 1, UserPassword = "wrong", UserAuthString = "KEY-2" };
            // A wrong password for user 1 is refused even though the key is valid.
            Assert.False(blRemit.SaveDetails(boRemit));

            boRemit.UserPassword = "pass1";
            boRemit.UserAuthString = "NO-KEY";
            // The right password with a key that no user holds is refused too.
            Assert.False(blRemit.SaveDetails(boRemit));

            boRemit.UserAuthString = "KEY-2";
            // Only the password 'pass1' together with the key 'KEY-2' passes, and the assert
            // message shows objErr's text if it does not.
            Assert.True(blRemit.SaveDetails(boRemit), blRemit.objErr.ErrorMessage);
            // SaveDetails fills in the receiver from the key: 'KEY-2' belongs to user 2 in the
            // constructor's rows.
            Assert.Equal(2, boRemit.UserNumberReceived);

            // The day's remittances of the user add up; another user's day shows none.
            BOReportDate boDay = new BOReportDate { ReportStartDate = new DateTime(2026, 12, 13), ReportStopDate = new DateTime(2026, 12, 13), ReportKeyNumber = 1 };
            // ReportKeyNumber picks the user, so user 1 sums to the one 500 remittance.
            Assert.Equal(500, blRemit.ShowCashRemittance(boDay));
            boDay.ReportKeyNumber = 2;
            Assert.Equal(0, blRemit.ShowCashRemittance(boDay));
        }

        [Fact]
        public void CashSubmissionSavesTheCountByCurrency()
        {
            // Worked figures: opening 1000 plus transactions 4250 minus 500 remitted gives a
            // balance of 4750. The two currency rows below count 9 × 500 + 2 × 100 = 4700, so the
            // difference is 4700 − 4750 = −50.
            BOTransSubmitHead boSubmit = new BOTransSubmitHead { TransactionDate = "'13/Dec/2026'", UserNumber = 1, CashOpening = 1000, CashTransaction = 4250, CashRemitted = 500, TotalCashBalance = 4750, CashSubmitted = 4700, CashDifference = -50 };
            boSubmit.TransDetails.Add(new BOTransSubmitDetails { CurrencyValue = 500, CurrencyCount = 9, CurrencyAmount = 4500 });
            boSubmit.TransDetails.Add(new BOTransSubmitDetails { CurrencyValue = 100, CurrencyCount = 2, CurrencyAmount = 200 });
            BLTransSubmitHead blSubmit = new BLTransSubmitHead();
            // Head and currency rows are saved together by this one call.
            Assert.True(blSubmit.SaveDetails(boSubmit), blSubmit.objErr.ErrorMessage);

            // TransHeadNumber is read back from boSubmit, so SaveDetails must fill it in on the
            // object it was given.
            BOTransSubmitHead boSaved = blSubmit.FindDetails(boSubmit.TransHeadNumber);
            // A record found again comes back in edit mode.
            Assert.True(boSaved.EditMode);
            Assert.Equal(4750, boSaved.TotalCashBalance);
            Assert.Equal(-50, boSaved.CashDifference);
            var lstCount = new BLTransSubmitDetails().FindDetails(boSubmit.TransHeadNumber);
            Assert.Equal(2, lstCount.Count);
            // The two saved rows add up to the 4500 + 200 counted; the sum is checked rather than
            // each row because the order of the rows is not asserted.
            Assert.Equal(4700, lstCount[0].CurrencyAmount + lstCount[1].CurrencyAmount);
        }

        [Fact]
        public void CashSubmissionWithNothingCountedIsSaved()
        {
            // A counter with no cash to hand over: no currency row is counted.
            BOTransSubmitHead boSubmit = new BOTransSubmitHead { TransactionDate = "'14/Dec/2026'", UserNumber = 1, CashOpening = 100, TotalCashBalance = 100, CashDifference = -100 };
            BLTransSubmitHead blSubmit = new BLTransSubmitHead();
            // A head with an empty TransDetails list still saves: 100 expected and nothing counted
            // leaves −100.
            Assert.True(blSubmit.SaveDetails(boSubmit), blSubmit.objErr.ErrorMessage);
            Assert.Equal(-100, blSubmit.FindDetails(boSubmit.TransHeadNumber).CashDifference);
            // No currency rows are written for it, so the detail lookup returns an empty list.
            Assert.Empty(new BLTransSubmitDetails().FindDetails(boSubmit.TransHeadNumber));
        }
        [Fact]
        public void CollectionTakesEachInvoiceOnceAndPostsTheCounterCash()
        {
            // The invoice is written straight into TransSalesHead with head number 901, invoice
            // number 15 and amount 1200, so the collection line has something to find.
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks) VALUES (901, 1, 1, 15, '13/Dec/2026', 'Walk in', 1200, 'counter sale')");
            BLTransCollectionDetails blLine = new BLTransCollectionDetails();
            BOTransCollectionDetails boLine = new BOTransCollectionDetails { TransTypeNumberMain = 102, TransactionNumber = 15 };
            // Given only the type and the invoice number, CellEditCompleted looks the invoice up
            // and fills in its head number and amount on the same object.
            Assert.True(blLine.CellEditCompleted(boLine, 1));
            Assert.Equal(901, boLine.TransHeadNumberMain);
            Assert.Equal(1200, boLine.TransactionAmount);
            // An invoice number with no row (16) makes the lookup return false.
            Assert.False(blLine.CellEditCompleted(new BOTransCollectionDetails { TransTypeNumberMain = 102, TransactionNumber = 16 }, 1));

            BLTransCollectionHead blHead = new BLTransCollectionHead();
            BOTransCollectionHead boHead = new BOTransCollectionHead { YearNumber = 1, SeriesNumber = 1, TransactionNumber = 1, TransactionDate = "'13/Dec/2026'", AccountType = 1, TransactionAmount = 1200, PrivilegeValue = "1111111" };
            // A head with no lines is refused.
            Assert.False(blHead.SaveDetails(boHead));
            boHead.TransDetails.Add(boLine);
            boHead.TransDetails.Add(new BOTransCollectionDetails { TransTypeNumberMain = 102, TransactionNumber = 15, TransHeadNumberMain = 901, TransactionAmount = 1200 });
            // The same invoice listed twice on one collection is refused, even though each line is
            // valid on its own.
            Assert.False(blHead.SaveDetails(boHead));
            boHead.TransDetails.RemoveAt(1);
            // With the duplicate removed, the single 1200 line matches the head's
            // TransactionAmount and the save goes through.
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            // The cash counter's ledger against ledger 2, and ledger 2 against the cash book.
            DataTable dtbPosted = BLDataAccess.ExecuteDataQuery("SELECT LedgerNumberBook, LedgerNumberHead, TransactionAmount FROM AccTransaction WHERE TransTypeNumber = 131 ORDER BY LedgerNumberHead DESC");
            // Exactly two postings of type 131 are made, both for the full 1200.
            Assert.Equal(2, dtbPosted.Rows.Count);
            // Ordering by LedgerNumberHead descending puts the 1721 row first and the 2 row
            // second, so each row's three values can be compared as one joined string.
            Assert.Equal("2,1721,1200", string.Join(",", dtbPosted.Rows[0].ItemArray));
            Assert.Equal("1,2,1200", string.Join(",", dtbPosted.Rows[1].ItemArray));

            // Another collection finds the invoice taken.
            BOTransCollectionDetails boAgain = new BOTransCollectionDetails { TransTypeNumberMain = 102, TransactionNumber = 15 };
            // The lookup still succeeds for a taken invoice, but it flags CollectionExists so that
            // a second collection can see it.
            Assert.True(blLine.CellEditCompleted(boAgain, 1));
            Assert.True(boAgain.CollectionExists);
        }
        /// <summary>Runs a modal job; once its window of type T is up, acts on it.</summary>
        static void WithDialog<T>(Action actJob, Action<Form> actOnDialog) where T : Form
        {
            // This is the Windows Forms timer. Its ticks come through the message loop that the
            // modal window runs, so they fire while actJob is still blocked.
            Timer tmrWait = new Timer { Interval = 200 };
            tmrWait.Tick += (s, e) =>
            {
                foreach (Form frmOpen in Application.OpenForms)
                {
                    // The first visible form of type T stops the timer before actOnDialog runs, so
                    // the dialog is acted on only once.
                    if (frmOpen is T && frmOpen.Visible) { tmrWait.Stop(); actOnDialog(frmOpen); return; }
                }
            };
            tmrWait.Start();
            // actJob blocks until the dialog is closed, normally by actOnDialog pressing a button.
            actJob();
            // The timer is stopped again in case no window of type T ever appeared.
            tmrWait.Stop();
        }

        static T Find<T>(Form frmDialog, string strName) where T : Control
        {
            // Controls.Find with true searches nested containers as well. When no control has the
            // name, the empty array makes [0] throw IndexOutOfRangeException.
            return (T)frmDialog.Controls.Find(strName, true)[0];
        }

        [Fact]
        public void SplitPaymentComesBackInTheTenderOnlyWhenAccepted()
        {
            // The payment grid's rows name a card, and these two cards, 'Cash' as number 1 and
            // 'Visa' as number 2, are the only ones it can match.
            BLDataAccess.ExecuteNonQuery("DELETE FROM MstrCreditCards");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrCreditCards (CreditCardNumber, CreditCardName, CreditCardStatus, CreditCardCode, CreditCardRemarks, LedgerNumberCard, AccountType) VALUES (1, 'Cash', 1, 'C', '', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrCreditCards (CreditCardNumber, CreditCardName, CreditCardStatus, CreditCardCode, CreditCardRemarks, LedgerNumberCard, AccountType) VALUES (2, 'Visa', 1, 'V', '', 3, 3)");
            BOPaymentPopup boTender = new BOPaymentPopup { TransactionAmount = 1000, CustomerName = "Walk in" };
            bool blnAccepted = false;
            WithDialog<Inventory.UIL.frmMultiplePayment>(() => blnAccepted = EAInventory.ShowMultiplePayment(ref boTender), frmPay =>
            {
                DataGridView dgvPayment = Find<DataGridView>(frmPay, "dgvPayment");
                // The two grid rows, 400 by card 1 and 600 by card 2 with reference 4321, add up
                // to the 1000 bill.
                dgvPayment.Rows.Add("Cash", "", "400");
                dgvPayment.Rows.Add("Visa", "4321", "600");
                // The asserted balance of 100 is the 1100 tendered less the 1000 bill.
                Find<TextBox>(frmPay, "txtTenderCash").Text = "1100";
                Find<Button>(frmPay, "btnAccept").PerformClick();
            });
            Assert.True(blnAccepted);
            // The rows come back in grid order, each with its card number and reference.
            Assert.Equal(2, boTender.PayMultiple.Count);
            Assert.Equal(1, boTender.PayMultiple[0].CreditCardNumber);
            Assert.Equal(2, boTender.PayMultiple[1].CreditCardNumber);
            Assert.Equal("4321", boTender.PayMultiple[1].PaymentReference);
            Assert.Equal(100, boTender.BalanceCash);

            // Cancelled, the caller's tender stays as it was passed in.
            BOPaymentPopup boOther = new BOPaymentPopup { TransactionAmount = 500 };
            // A dialog cancelled at once returns false through the same ref path.
            WithDialog<Inventory.UIL.frmMultiplePayment>(() => blnAccepted = EAInventory.ShowMultiplePayment(ref boOther), frmPay => Find<Button>(frmPay, "btnCancel").PerformClick());
            Assert.False(blnAccepted);
            // PayMultiple was never set on this tender and is still null, so cancelling does not
            // assign a new object to the ref.
            Assert.Null(boOther.PayMultiple);
        }

        [Fact]
        public void CardPaymentWhoseDialogFailsIsNotAccepted()
        {
            // The dialog cannot open on a main window that is gone; the error shown is closed.
            Form frmParent = EAInventory.frmMdiParent;
            // The disposed form becomes the main window that the dialog would be shown over.
            Form frmClosed = new Form();
            frmClosed.Dispose();
            EAInventory.frmMdiParent = frmClosed;
            BOPaymentPopup boTender = new BOPaymentPopup { TransactionAmount = 250 };
            // blnAccepted starts as true, so the assert proves that the call itself returned
            // false.
            bool blnAccepted = true;
            Timer tmrClose = new Timer { Interval = 300 };
            tmrClose.Tick += (s, e) =>
            {
                foreach (Form frmOpen in Application.OpenForms)
                {
                    // Any visible modal form is closed, which stops the error window from blocking
                    // the test.
                    if (frmOpen.Modal && frmOpen.Visible) { frmOpen.Close(); return; }
                }
            };
            tmrClose.Start();
            blnAccepted = EAInventory.ShowCardPayment(ref boTender);
            // The timer is disposed once the call has returned, so it cannot close windows in
            // later tests.
            tmrClose.Dispose();
            // The real main window is put back before the assert, so a failure here does not leave
            // the disposed form in the static for other tests.
            EAInventory.frmMdiParent = frmParent;
            Assert.False(blnAccepted);
        }

        [Fact]
        public void SalesmanCreatedFromTheBillIsALedgerOfTheSalesmanGroup()
        {
            // CreateSalesman shows frmCreateCustomer, which is filled with a code and name and
            // saved.
            WithDialog<Inventory.UIL.frmCreateCustomer>(() => EAInventory.CreateSalesman(), frmLedger =>
            {
                Find<Control>(frmLedger, "txtLedgerCode").Text = "SM1";
                Find<Control>(frmLedger, "txtLedgerName").Text = "Suresh";
                Find<Button>(frmLedger, "btnSave").PerformClick();
            });
            DataTable dtbLedger = BLDataAccess.ExecuteDataQuery("SELECT LedgerGroupNumber FROM MstrLedger WHERE LedgerCode = 'SM1'");
            Assert.Equal(1, dtbLedger.Rows.Count);
            // The saved ledger is placed in group 30, and exactly one row exists with code 'SM1'.
            Assert.Equal(30, Convert.ToInt32(dtbLedger.Rows[0]["LedgerGroupNumber"]));
        }
    }
}
