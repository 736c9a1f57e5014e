using System;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The sales counter's cash jobs (remittance to another user, cash submission by currency)
    /// through Inventory's business layer, on a database made by Update Database.
    /// </summary>
    [Collection("Database")]
    public class InventoryCounterTests : IClassFixture<AccountsDatabase>
    {
        public InventoryCounterTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
            BOGlobal.UserNumber = 1;
            BOGlobal.UserName = "CASHIER";
            BLDataAccess.ExecuteNonQuery("DELETE FROM MstrUsers");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUsers (UserNumber, UserName, UserPassword, UserLevelNumber, UserStatus, UserKey) VALUES (1, 'CASHIER', 'pass1', 1, 1, 'KEY-1')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUsers (UserNumber, UserName, UserPassword, UserLevelNumber, UserStatus, UserKey) VALUES (2, 'MANAGER', 'pass2', 1, 1, 'KEY-2')");
        }

        [Fact]
        public void RemittanceNeedsTheUsersPasswordAndTheReceiversKey()
        {
            BLTransCounterRemittance blRemit = new BLTransCounterRemittance();
            BOTransCounterRemittance boRemit = new BOTransCounterRemittance { TransactionDate = "'13/Dec/2026'", TransactionAmount = 500, UserNumberCreated = 1, UserPassword = "wrong", UserAuthString = "KEY-2" };
            Assert.False(blRemit.SaveDetails(boRemit));

            boRemit.UserPassword = "pass1";
            boRemit.UserAuthString = "NO-KEY";
            Assert.False(blRemit.SaveDetails(boRemit));

            boRemit.UserAuthString = "KEY-2";
            Assert.True(blRemit.SaveDetails(boRemit), blRemit.objErr.ErrorMessage);
            Assert.Equal(2, boRemit.UserNumberReceived);

            // The day's remittances of the user add up; another user's day shows none.
            BOReportDate boDay = new BOReportDate { ReportStartDate = new DateTime(2026, 12, 13), ReportStopDate = new DateTime(2026, 12, 13), ReportKeyNumber = 1 };
            Assert.Equal(500, blRemit.ShowCashRemittance(boDay));
            boDay.ReportKeyNumber = 2;
            Assert.Equal(0, blRemit.ShowCashRemittance(boDay));
        }

        [Fact]
        public void CashSubmissionSavesTheCountByCurrency()
        {
            BOTransSubmitHead boSubmit = new BOTransSubmitHead { TransactionDate = "'13/Dec/2026'", UserNumber = 1, CashOpening = 1000, CashTransaction = 4250, CashRemitted = 500, TotalCashBalance = 4750, CashSubmitted = 4700, CashDifference = -50 };
            boSubmit.TransDetails.Add(new BOTransSubmitDetails { CurrencyValue = 500, CurrencyCount = 9, CurrencyAmount = 4500 });
            boSubmit.TransDetails.Add(new BOTransSubmitDetails { CurrencyValue = 100, CurrencyCount = 2, CurrencyAmount = 200 });
            BLTransSubmitHead blSubmit = new BLTransSubmitHead();
            Assert.True(blSubmit.SaveDetails(boSubmit), blSubmit.objErr.ErrorMessage);

            BOTransSubmitHead boSaved = blSubmit.FindDetails(boSubmit.TransHeadNumber);
            Assert.True(boSaved.EditMode);
            Assert.Equal(4750, boSaved.TotalCashBalance);
            Assert.Equal(-50, boSaved.CashDifference);
            var lstCount = new BLTransSubmitDetails().FindDetails(boSubmit.TransHeadNumber);
            Assert.Equal(2, lstCount.Count);
            Assert.Equal(4700, lstCount[0].CurrencyAmount + lstCount[1].CurrencyAmount);
        }
    }
}
