/*
 * Rewrites GST figures on the sales lines of one series within a date range, working on item lines
 * or on service lines according to EntryTypeValue. TaxRateUpdate takes each line's SalesTaxRate
 * from the item or service master, and TaxRateChange moves lines from TaxRateOld to TaxRateNew;
 * both then call ReverseCalculatePriceTax. That method treats ItemTotalAmount as fixed and works
 * backward through a chain of UPDATE statements, each reading columns written by an earlier one,
 * so their order matters. All SQL is built as text and run through BLDataAccess.ExecuteNonQuery,
 * and any exception is recorded in objErr and turned into a false return.
 */
using System;
using System.Linq;

using BasicTools.BOL;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DATaxRecalculate
    {
        /// <summary>
        /// Holds the last failure from any method here, set with code -1, the method name and the
        /// exception message, so callers can read it after a false return.
        /// </summary>
        public BOError objErr = new BOError();

        public Boolean TaxRateUpdate(BOTaxRecalculate boTax)
        {
            Boolean  B = false;
            String  QR = "", TableName = "";
            
            try
            {
                TableName = "TransSalesDetails";
                // EntryTypeValue 2 selects service lines in TransSalesService; every other value
                // falls back to item lines in TransSalesDetails.
                if (boTax.EntryTypeValue == 2) { TableName = "TransSalesService"; }

                QR  = "UPDATE " + TableName + " ";
                QR += "SET SalesTaxRate = MstrService.GSTRate ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                
                // The item master is aliased as MstrService so that the shared SET clause reading
                // MstrService.GSTRate works for both line types; only the values 1 and 2 add a
                // join.
                if (boTax.EntryTypeValue == 1)
                { QR += "INNER JOIN MstrItems AS MstrService ON TransSalesDetails.ItemNumber = MstrService.ItemNumber "; }
                else if (boTax.EntryTypeValue == 2)
                { QR += "INNER JOIN MstrService ON TransSalesService.ServiceNumber = MstrService.ServiceNumber "; }

                // The date values are pasted into the text unchanged, so TransDateStart and
                // TransDateStop must already be valid SQL literals; BETWEEN includes both end
                // dates.
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);
                // Rates are written before the recalculation runs, so the amounts are derived from
                // the master rates just stored; the recalculation applies whatever CheckTaxRate
                // the caller set.
                B = ReverseCalculatePriceTax(boTax);
                return B;
            }
            catch (Exception EX)
            {
                // The error is recorded and false is returned, so a failure in one statement stops
                // the rest; statements that already ran are not undone by this method.
                objErr.SetError(-1, "TaxRateUpdate", EX.Message);
                return false;
            }
        }

        public Boolean TaxRateChange(BOTaxRecalculate boTax)
        {
            Boolean B = false;
            String QR = "", TableName = "";

            try
            {
                TableName = "TransSalesDetails";
                if (boTax.EntryTypeValue == 2) { TableName = "TransSalesService"; }

                //*** Update CGST-SGST Rates
                QR = "UPDATE " + TableName + " ";
                // The new rate is halved in C# and written into the text as a literal, so a rate
                // of 18 gives CGSTRate 9 and SGSTRate 9; only heads whose StateNumber equals
                // BOGlobal.StateNumber are touched.
                QR += "SET CGSTRate = " + boTax.TaxRateNew / 2 + ", SGSTRate = " + boTax.TaxRateNew / 2 + " ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber  ";
                QR += "WHERE (TransSalesHead.StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateOld + ") " +
                      "AND (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Update IGST Rates
                QR = "UPDATE " + TableName + " ";
                // Heads from any other state carry the whole new rate as IGST.
                QR += "SET IGSTRate = " + boTax.TaxRateNew + " ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber  ";
                QR += "WHERE (TransSalesHead.StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateOld + ") " +
                      "AND (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Update Tax Rates
                QR = "UPDATE " + TableName + " ";
                // This step must come after the two split updates because all three select lines
                // by SalesTaxRate = TaxRateOld; once SalesTaxRate holds the new rate, the earlier
                // filters would match nothing.
                QR += "SET SalesTaxRate = " + boTax.TaxRateNew + " ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber  ";
                QR += "WHERE (" + TableName + ".SalesTaxRate = " + boTax.TaxRateOld + ") AND (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber +
                      ") AND (TransSalesHead.TransactionDate BETWEEN " + boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Revise Item Price 
                B = ReverseCalculatePriceTax(boTax);

                return B;
            }
            catch (Exception EX)
            {
                // Any statements that ran before the exception keep their changes, and the
                // recalculation is not reached.
                objErr.SetError(-1, "TaxRateChange", EX.Message);
                return false;
            }
        }

        /// <summary>
        /// Works back from the tax-inclusive ItemTotalAmount to the net value, tax, split tax,
        /// gross, discount and unit prices. Every UPDATE uses the same series, date and optional
        /// rate filter, so each step sees the same set of lines.
        /// </summary>
        public Boolean ReverseCalculatePriceTax(BOTaxRecalculate boTax)
        {
            Boolean B = false;
            String QR = "", TableName = "";

            try
            {
                TableName = "TransSalesDetails";
                if (boTax.EntryTypeValue == 2) { TableName = "TransSalesService"; }

                //*** Calculate and Update Item Net Value
                //* By Trans Value:     Item Value = Total Value / [1 + {(Tax + Cess + KFC Rates)%}/100]
                QR = "UPDATE " + TableName + " ";
                // ItemTotalAmount 118 with SalesTaxRate 18 and zero cess and KFC rates gives 118 /
                // 1.18 = 100.0000; cess and KFC rates are removed from the total together with the
                // tax.
                QR += "SET ItemNetAmount = ROUND(" + TableName + ".ItemTotalAmount / " +
                                                "(1 + (" + TableName + ".SalesTaxRate + " + TableName + ".ItemCessRate + " + TableName + ".ItemKFCRate) / 100), 4) ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                // With CheckTaxRate set, each step is limited to lines already at TaxRateNew,
                // which after TaxRateChange are the lines it moved.
                if (boTax.CheckTaxRate) 
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Calculate and Update SalesTaxAmount = SalesTaxRate% * ItemNetAmount
                QR = "UPDATE " + TableName + " ";
                // Uses the ItemNetAmount just written, so 100 at 18% gives 18.0000; cess and KFC
                // amounts are not recomputed here.
                QR += "SET SalesTaxAmount = ROUND(((ItemNetAmount * SalesTaxRate / 100)), 4) ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Update IGST || CGST - SGST Values
                //** Reset IGST - CGST - SGST Values
                QR = "UPDATE " + TableName + " ";
                // Zeroes all split columns on home-state lines before the CGST and SGST halves are
                // written, so an IGST figure from an earlier run does not stay beside them.
                QR += "SET IGSTRate = 0, IGSTAmount = 0, CGSTRate = 0, CGSTAmount = 0, SGSTRate = 0, SGSTAmount = 0 ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                QR += "AND (TransSalesHead.StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //** IGST Rate - IGST Amount
                QR = "UPDATE " + TableName + " ";
                // Lines from other states copy the whole rate and amount, for example 18 and
                // 18.0000.
                QR += "SET IGSTRate = SalesTaxRate, IGSTAmount = SalesTaxAmount ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                        boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";

                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                QR += "AND (TransSalesHead.StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //** CGST Rate - CGST Amount || SGST Rate - SGST Amount
                QR = "UPDATE " + TableName + " ";
                // Home-state lines get half of each, for example rate 9 and amount 9.0000 for both
                // CGST and SGST; each half is rounded on its own to four places.
                QR += "SET CGSTRate = ROUND(SalesTaxRate/2, 4), CGSTAmount = ROUND(SalesTaxAmount/2, 4), " +
                            "SGSTRate = ROUND(SalesTaxRate/2, 4), SGSTAmount = ROUND(SalesTaxAmount/2, 4) ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                QR += "AND (TransSalesHead.StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ")";
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Calculate and Update Gross Amount from Item Value
                QR = "UPDATE " + TableName + " ";
                // Reverses the discount from the net value: with ItemDiscRate 10, 100 / 0.9 gives
                // a GrossAmount of 111.1111.
                QR += "SET GrossAmount = ROUND(" + TableName + ".ItemNetAmount / (1 - " + TableName + ".ItemDiscRate / 100), 4) ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Calculate; Update Item Discount
                QR = "UPDATE " + TableName + " ";
                // Reads the GrossAmount just stored, so 111.1111 at 10% gives 11.1111, and gross
                // minus discount comes back to the net value of 100.0000.
                QR += "SET ItemDiscAmount = ROUND(((" + TableName + ".GrossAmount * " + TableName + ".ItemDiscRate / 100)), 4) ";
                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";

                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Calculate Item Unit Price by Trans Quantity
                QR = "UPDATE " + TableName + " ";
                // Item lines store ItemUnitPrice and service lines store ItemUnitRate; with an
                // ItemQuantity of 4, 111.1111 / 4 rounds to 27.7778.
                if (boTax.EntryTypeValue == 1)
                { QR += "SET ItemUnitPrice = ROUND(" + TableName + ".GrossAmount / " + TableName + ".ItemQuantity, 4) "; }
                else if (boTax.EntryTypeValue == 2)
                { QR += "SET ItemUnitRate = ROUND(" + TableName + ".GrossAmount / " + TableName + ".ItemQuantity, 4) "; }

                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                // Lines with zero quantity are skipped, so the division never sees a zero divisor
                // and those lines keep their old unit prices.
                QR += "WHERE (" + TableName + ".ItemQuantity <> 0) AND (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);


                //*** Calculate Item Net Unit Price by Trans Quantity
                QR = "UPDATE " + TableName + " ";

                // Net unit values come from the tax-inclusive total, not from GrossAmount, so they
                // do not depend on the rate: 118 / 4 gives 29.5000.
                if (boTax.EntryTypeValue == 1)
                { QR += "SET ItemNetPrice = ROUND(" + TableName + ".ItemTotalAmount / " + TableName + ".ItemQuantity, 4) "; }
                else if (boTax.EntryTypeValue == 2)
                { QR += "SET ItemNetRate = ROUND(" + TableName + ".ItemTotalAmount / " + TableName + ".ItemQuantity, 4) "; }

                QR += "FROM TransSalesHead INNER JOIN " + TableName + " ON TransSalesHead.TransHeadNumber = " + TableName + ".TransHeadNumber ";
                QR += "WHERE (" + TableName + ".ItemQuantity <> 0) AND (TransSalesHead.SeriesNumber = " + boTax.SeriesNumber + ") AND (TransSalesHead.TransactionDate BETWEEN " + 
                                boTax.TransDateStart + " AND " + boTax.TransDateStop + ")";
                if (boTax.CheckTaxRate)
                { QR += "AND (" + TableName + ".SalesTaxRate = " + boTax.TaxRateNew + ")"; }
                B = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(QR);

                return B;
            }
            catch (Exception EX)
            {
                // A failure part way through leaves earlier steps' columns updated and later ones
                // as they were; this method does not undo them.
                objErr.SetError(-1, "ReverseCalculatePriceTax", EX.Message);
                return false;
            }
        }
    }
}
