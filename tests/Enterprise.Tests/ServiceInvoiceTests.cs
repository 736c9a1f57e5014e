using System;
using System.Collections.Generic;
using BasicTools.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Service invoice lines and saves through the part's own business layer. The save checks read
    /// the shared year dates, so these run in the "Database" collection with the other tests that set them.
    /// </summary>
    [Collection("Database")]
    public class ServiceInvoiceTests
    {
        /// <summary>A line for a service of the given amount and GST rate, then the quantity typed in.</summary>
        static BOTransServiceDetails Line(BLTransServiceDetails blDetails, double dblAmount, double dblGSTRate, double dblQuantity)
        {
            BOTransServiceDetails boLine = new BOTransServiceDetails();
            blDetails.SearchServiceDetails(boLine, new BOServiceMaster { Number = 7, Code = "R1", Name = "Repair", ServiceAmount = dblAmount, GSTRate = dblGSTRate });
            boLine.ItemQuantity = dblQuantity;
            blDetails.CellEditCompleted(boLine, (int)eColTransService.ItemQuantity);
            return boLine;
        }

        [Fact]
        public void LineTotalsSplitGSTIntoCentralAndStateHalves()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            BOTransServiceDetails boLine = Line(blDetails, 100, 18, 3);

            Assert.Equal(300, boLine.GrossAmount);
            Assert.Equal(9, boLine.CGSTRate);
            Assert.Equal(27, boLine.CGSTAmount);
            Assert.Equal(27, boLine.SGSTAmount);
            Assert.Equal(0, boLine.IGSTAmount);
            Assert.Equal(54, boLine.ItemTaxAmount);
            Assert.Equal(354, boLine.ItemTotalAmount);
        }

        [Fact]
        public void InterStateMovesTheWholeTaxToIGST()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            List<BOTransServiceDetails> lboLines = new List<BOTransServiceDetails> { Line(blDetails, 100, 18, 3), Line(blDetails, 50, 5, 2) };

            blDetails.TransInterState = true;
            blDetails.ReCalculateColumnValues(lboLines, eReCalcTypeService.InterState);

            Assert.Equal(new[] { 54.0, 5.0 }, new[] { lboLines[0].IGSTAmount, lboLines[1].IGSTAmount });
            Assert.Equal(0, lboLines[0].CGSTAmount + lboLines[0].SGSTAmount + lboLines[1].CGSTAmount + lboLines[1].SGSTAmount);
            Assert.Equal(354 + 105, lboLines[0].ItemTotalAmount + lboLines[1].ItemTotalAmount);
        }

        [Fact]
        public void InclusivePriceIsTakenApartAndDiscountComesOffBeforeTax()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1, PriceInclusive = true };
            BOTransServiceDetails boLine = Line(blDetails, 118, 18, 1);

            boLine.ItemDiscRate = 10;
            blDetails.CellEditCompleted(boLine, (int)eColTransService.DiscRate);

            Assert.Equal(100, boLine.ItemUnitRate, 2);
            Assert.Equal(10, boLine.ItemDiscAmount);
            Assert.Equal(90, boLine.ItemNetAmount);
            Assert.Equal(16.2, boLine.ItemTaxAmount, 2);
            Assert.Equal(106.2, boLine.ItemTotalAmount, 2);
        }

        [Fact]
        public void SeriesTypeTwoChargesNoTax()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 2 };
            BOTransServiceDetails boLine = Line(blDetails, 100, 18, 2);

            Assert.Equal(0, boLine.ItemTaxAmount);
            Assert.Equal(200, boLine.ItemTotalAmount);
        }

        /// <summary>A new receipt that passes the shared checks (admin user, date in the year).</summary>
        static BOTransServiceHead Receipt(string strCustomer, params BOTransServiceDetails[] boLines)
        {
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            return new BOTransServiceReceiptHead
            {
                TransactionNumber = 1, SeriesNumber = 1, YearNumber = 1, TransactionDate = "'01/May/2026'",
                CustomerName = strCustomer, AccountType = (short)eSalesType.Cash, TransactionAmount = 354,
                TransDetails = new List<BOTransServiceDetails>(boLines)
            };
        }

        [Fact]
        public void SaveIsRefusedWithoutCustomerOrServices()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            BLTransServiceHead blHead = new BLTransServiceHead();

            Assert.False(blHead.SaveDetails(Receipt("", Line(blDetails, 100, 18, 3))));
            Assert.Contains("Customer can not be blank", blHead.objErr.ErrorMessage);

            Assert.False(blHead.SaveDetails(Receipt("Anil Kumar")));
            Assert.Equal("No services selected", blHead.objErr.ErrorMessage);
        }

        [Fact]
        public void CreditInvoiceNeedsTheCustomersLedger()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            BLTransServiceHead blHead = new BLTransServiceHead();
            BOTransServiceHead boHead = Receipt("Anil Kumar", Line(blDetails, 100, 18, 3));

            boHead.AccountType = (short)eSalesType.Credit;

            Assert.False(blHead.SaveDetails(boHead));
            Assert.Contains("credit invoice", blHead.objErr.ErrorMessage);
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>The service register and customer summary (reports 2 and 4) over saved receipts.</summary>
    [Collection("Database")]
    public class ServiceReportTests : IClassFixture<AccountsDatabase>
    {
        public ServiceReportTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        [Fact]
        public void RegisterListsTheReceiptsOfThePeriodAndSummaryOrdersThemByCustomer()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM TransServiceReceiptHead");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransServiceReceiptHead (TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount) VALUES (1, 1, '02/May/2026', N'Vinod', 590)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransServiceReceiptHead (TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount) VALUES (2, 2, '03/May/2026', N'Anil', 1180)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransServiceReceiptHead (TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount) VALUES (3, 3, '01/Jun/2026', N'Anil', 100)");

            foreach (int intReport in new[] { 2, 4 })
            {
                TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = intReport };
                BLReportService blReport = new BLReportService();
                blReport.ReportInitialize(boReport);
                boReport.ReportStartDate = new DateTime(2026, 5, 1);
                boReport.ReportStopDate = new DateTime(2026, 5, 31);
                boReport.ReportColumns = blReport.ColumnSettings(intReport);
                System.Data.DataTable dtbReport = blReport.ShowReport(boReport);

                Assert.Equal(2, dtbReport.Rows.Count);
                Assert.Equal(intReport == 2 ? "Vinod" : "Anil", dtbReport.Rows[0]["CustomerName"]);
                Assert.Equal(1, dtbReport.Rows[0]["SlNumber"]);
            }
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>A service saved as the Create Service screen saves it, read back as an invoice line reads it.</summary>
    [Collection("Database")]
    public class ServiceMasterTests : IClassFixture<AccountsDatabase>
    {
        public ServiceMasterTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        [Fact]
        public void ASavedServiceKeepsItsRatesFoundByNumberOrCode()
        {
            BOServiceMaster boService = new BOServiceMaster { Code = "AC1", Name = "AC Service", Status = 1, ServiceAmount = 1250.5, GSTRate = 18, CessRate = 1, DiscountRate = 5 };
            Assert.True(new ServiceInvoice.DAL.DAMstrServices().SaveDetails(boService), MasterTools.DAL.DAMaster.objErr.ErrorMessage);
            foreach (BOServiceMaster boFound in new[] { new ServiceInvoice.DAL.DAMstrServices().FindDetails(boService.Number), new ServiceInvoice.DAL.DAMstrServices().FindDetails(0, "AC1") })
            {
                Assert.True(boFound.EditMode);
                Assert.Equal(1250.5, boFound.ServiceAmount);
                Assert.Equal(18, boFound.GSTRate);
                Assert.Equal(5, boFound.DiscountRate);
            }
        }
    }
}
