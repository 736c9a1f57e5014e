using System;
using System.Collections.Generic;
using BasicTools.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using Xunit;

namespace Enterprise.Tests
{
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
    }
}
