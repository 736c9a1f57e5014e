/*
 * Checks, with fixed inputs and exact expected results, the shared helpers that turn raw values
 * into trimmed strings, numbers and statement-ready dates, spell amounts in Indian units, hold the
 * last error, and keep settings in the current user's registry. The static helpers are called
 * directly, so any change to trimming, quoting, rounding or date formats fails here. The date-step
 * fact alters the thread culture and restores it, and the registry fact writes under a fresh key
 * and then deletes it.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using Xunit;

namespace Enterprise.Tests
{
    public class BasicToolsTests
    {
        [Fact]
        public void UnboxStringSwapsQuotesAndCutsToLength()
        {
            // Outer spaces are trimmed, and both single and double quotes become backticks.
            Assert.Equal("it`s `x`", BLCommon.UnboxString("  it's \"x\"  "));
            Assert.Equal("abc", BLCommon.UnboxString("abcdef", 3));
            Assert.Equal("", BLCommon.UnboxString(DBNull.Value));
        }

        [Fact]
        public void UnboxNumbersFallBackToZero()
        {
            Assert.Equal(12.5, BLCommon.UnboxDouble("'12.5'"));
            Assert.Equal(0, BLCommon.UnboxDouble("abc"));
            Assert.Equal(4, BLCommon.UnboxInteger("3.5"));
            // 40000 is above the 16-bit limit of 32767, so the helper falls back to 0 rather than
            // wrapping.
            Assert.Equal(0, BLCommon.UnboxShortInt("40000"));
            Assert.Equal(0L, BLCommon.UnboxLongInt(null));
        }

        [Fact]
        public void DatesBoxForStatementsAndPackToNumbers()
        {
            // Day-first input comes back as a quoted dd/MMM/yyyy literal, while unparseable text
            // gives the bare word null.
            Assert.Equal("'05/Mar/2021'", BLCommon.UnboxDateString("05-03-2021"));
            Assert.Equal("null", BLCommon.UnboxDateString("not a date"));
            // The date is packed as yyMMdd: year 21, month 03 and day 05 give 210305.
            Assert.Equal(210305, BLCommon.DateToNumber("05/03/2021"));
            Assert.Equal("05/03/2021", BLCommon.NumberToDateString(210305));
            // Month 13 is not valid, so unpacking gives an empty string.
            Assert.Equal("", BLCommon.NumberToDateString(211305));
        }

        [Fact]
        public void LastMonthFirstDateStepsBackFromTheGivenDate()
        {
            // The programs read dates day first (dd/MM/yyyy), as on their home machines.
            System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            try
            {
                // Not the working date (BOGlobal.DateToday) but the date given.
                Assert.Equal(new DateTime(2021, 2, 1), BLCommon.LastMonthFirstDate(new DateTime(2021, 3, 10)));
                // From January, the step crosses back into December of the previous year.
                Assert.Equal(new DateTime(2020, 12, 1), BLCommon.LastMonthFirstDate(new DateTime(2021, 1, 31)));
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaking the day-first culture
                // into other tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore;
            }
        }

        [Fact]
        public void AmountsInWordsNameEachUnitOnce()
        {
            Assert.Equal("Twenty Lakh", BLGeneral.Number2Words(2000000).Trim());
            Assert.Equal("Thirty Crore", BLGeneral.Number2Words(300000000).Trim());
            // 120000 splits into one lakh plus twenty thousand.
            Assert.Equal("One Lakh Twenty Thousand", BLGeneral.Number2Words(120000).Trim());
        }

        [Fact]
        public void ErrorHolderKeepsTheLastErrorUntilCleared()
        {
            BOError objErr = new BOError();
            objErr.SetError(-1, "Save", "failed");
            Assert.Equal(-1, objErr.ErrorNumber);
            Assert.Equal("Save", objErr.ErrorName);
            Assert.Equal("failed", objErr.ErrorMessage);
            objErr.Clear();
            Assert.Equal(0, objErr.ErrorNumber);
            Assert.Equal("", objErr.ErrorMessage);
        }

        [Fact]
        public void RegistryRoundTrip()
        {
            BLRegistry registry = new BLRegistry();
            // The GUID suffix gives a key that no earlier run has filled, so the first read must
            // be empty.
            string strSubKey = "EnterpriseTests" + Guid.NewGuid().ToString("N");
            Assert.Equal("", registry.GetRegistry(strSubKey, "ServerName"));
            registry.SaveRegistry(strSubKey, "ServerName", "127.0.0.1");
            // A new instance makes the value come from the registry, not from state held by the
            // writer object.
            Assert.Equal("127.0.0.1", new BLRegistry().GetRegistry(strSubKey, "ServerName"));
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\" + strSubKey);
        }
    }
}
