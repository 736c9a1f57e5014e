/*
 * Supplies the grid column layouts for the service invoice reports, each as a BOColumnSettings
 * object. Most layouts are string tables with one row per column, laid out like the loop-built
 * lists' rows (name, number, title, width) plus trailing flag entries, and are handed to
 * BLReportGeneral.CreateReportColumns together with their row count. The transaction, service and
 * customer lists instead build five DGVColumn objects directly in a loop. ColumnTaxWise is the
 * only public route to the seven private tax layouts, and four of those pick a wider GST table or
 * a narrower VAT table from the shared BOGeneralOption.TaxCalculation setting. Every method here
 * catches any exception and returns null rather than throwing, so callers must check the result.
 */
using System;
using TransTools.BLL;
using TransTools.BOL;
using UserControls.UIL;
using System.Windows.Forms;
using ServiceInvoice.BOL;

namespace ServiceInvoice.BLL
{
    /// <summary>
    /// Holds no state of its own; each call builds a new BOColumnSettings, so callers can change a
    /// returned layout without affecting later calls.
    /// </summary>
    public class BLReportColumns
    {
        /// <summary>
        /// Five-column layout of transaction type and ledger with receipt and payment amounts,
        /// built through CreateReportColumns.
        /// </summary>
        public BOColumnSettings ColumnGeneralReport()
        {
            try
            {
                // Rows use the seven-entry form with numbers starting at 1. Only the two amount
                // rows fill the fourth and sixth entries with "1"; the descriptive rows leave all
                // three trailing entries empty.
                string[,] _arrgrdCols ={

                    { "SlNumber", "1", "SlNo","50","","","" },
                    { "TransTypeName", "2", "Transaction Type","250","","","" },
                    { "LedgerName", "3", "LedgerName/Type", "250" ,"","","" },
                    { "ReceiptAmount", "4", "Receipt Amount","150","1","","1"},
                    { "PaymentAmount", "5", "Payment Amount","150","1","","1"},

                };

                BOColumnSettings objBOColumnSettings = new BOColumnSettings();

                // The count 5 must equal the number of rows above; adding or removing a row means
                // changing this argument as well.
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, 5);
                // The tax layouts reached through ColumnTaxWise never set TotalCaption, but the
                // general, transaction, summary and renewal layouts set it to 2.
                objBOColumnSettings.TotalCaption = 2;

                return objBOColumnSettings;
            }
            catch (Exception)
            {
                // Any failure while building, including one raised inside CreateReportColumns,
                // reaches the caller only as null.
                return null;
            }

        }

        /// <summary>
        /// Five columns built by hand rather than through CreateReportColumns, so every DGVColumn
        /// property is set explicitly here. The same loop also appears in ColumnServiceSummary and
        /// ColumnCustomerSummary.
        /// </summary>
        public BOColumnSettings ColumnTransService()
        {
            int i = 0;

            string[,] strArr;
            BOColumnSettings objColumnSettings = new BOColumnSettings();
            // The array is sized to exactly five; the loop bound and the number of rows in strArr
            // have to stay equal to this size.
            DGVColumn[] objgrdCols = new DGVColumn[5];

            try
            {
                // Rows here have five entries numbered from 0. The loop reads only the first four
                // entries, so the fifth ("SlNumber" or empty) has no effect on the columns.
                strArr = new string[,]{

                    { "SlNumber", "0", "SlNo","50","SlNumber"},                 
                    { "TransactionNumber", "1", "Number","100",""},            
                    { "TransactionDate", "2", "Date","150","" },
                    { "CustomerName", "3", "Customer","250",""},
                    { "TransactionAmount", "4", "Amount","100","" }

                };

                // Example for row 3: Name and Binding become "CustomerName", Number 3, Title
                // "Customer", Width 250, Order 3, left aligned and not totalled. Every row starts
                // with these defaults, and the last column is adjusted after the loop.
                for (i = 0; i < 5; i++)
                {
                    objgrdCols[i] = new DGVColumn();

                    objgrdCols[i].Focus = true;
                    objgrdCols[i].Visible = true;
                    objgrdCols[i].Order = i;
                    objgrdCols[i].Name = strArr[i, 0];
                    // Convert.ToInt16 throws on text that is not a number or is above 32767; the
                    // catch below turns that into a null result.
                    objgrdCols[i].Number = Convert.ToInt16(strArr[i, 1]);
                    objgrdCols[i].Title = strArr[i, 2];
                    // Binding reuses the name entry, so the first entry of each row must match the
                    // field name in the bound data.
                    objgrdCols[i].Binding = strArr[i, 0];
                    // Width is parsed from the fourth entry, for example "250" for the customer
                    // column.
                    objgrdCols[i].Width = Convert.ToInt16(strArr[i, 3]);
                    objgrdCols[i].Total = false;
                    objgrdCols[i].Align = DataGridViewContentAlignment.MiddleLeft;

                }

                // This override has to come after the loop, which resets Total and Align on every
                // column. It makes only the amount column (index 4) totalled and right aligned.
                objgrdCols[4].Total = true;
                objgrdCols[4].Align = DataGridViewContentAlignment.MiddleRight;

                objColumnSettings.grdColsReport = objgrdCols;
                // Same caption setting as ColumnGeneralReport.
                objColumnSettings.TotalCaption = 2;

                return objColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// The five columns of ColumnTransService with the service in place of the customer.
        /// </summary>
        public BOColumnSettings ColumnServiceSummary()
        {
            int i = 0;

            string[,] strArr;
            BOColumnSettings objColumnSettings = new BOColumnSettings();
            DGVColumn[] objgrdCols = new DGVColumn[5];

            try
            {
                strArr = new string[,]{

                    { "SlNumber", "0", "SlNo","50","SlNumber"},                 
                    { "TransactionNumber", "1", "Number","100",""},            
                    { "TransactionDate", "2", "Date","150","" },
                    { "ServiceName", "3", "Service","250",""},
                    { "TransactionAmount", "4", "Amount","100","" }

                };

                // Built the same way as ColumnTransService: left-aligned, untotalled defaults for
                // every column, then the amount column switched to totalled and right aligned
                // after the loop.
                for (i = 0; i < 5; i++)
                {
                    objgrdCols[i] = new DGVColumn();

                    objgrdCols[i].Focus = true;
                    objgrdCols[i].Visible = true;
                    objgrdCols[i].Order = i;
                    objgrdCols[i].Name = strArr[i, 0];
                    objgrdCols[i].Number = Convert.ToInt16(strArr[i, 1]);
                    objgrdCols[i].Title = strArr[i, 2];
                    objgrdCols[i].Binding = strArr[i, 0];
                    objgrdCols[i].Width = Convert.ToInt16(strArr[i, 3]);
                    objgrdCols[i].Total = false;
                    objgrdCols[i].Align = DataGridViewContentAlignment.MiddleLeft;

                }

                objgrdCols[4].Total = true;
                objgrdCols[4].Align = DataGridViewContentAlignment.MiddleRight;

                objColumnSettings.grdColsReport = objgrdCols;
                objColumnSettings.TotalCaption = 2;

                return objColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Produces the same five columns, titles, widths and totals as ColumnTransService,
        /// including CustomerName as the fourth column.
        /// </summary>
        public BOColumnSettings ColumnCustomerSummary()
        {
            int i = 0;

            string[,] strArr;
            BOColumnSettings objColumnSettings = new BOColumnSettings();
            DGVColumn[] objgrdCols = new DGVColumn[5];

            try
            {
                strArr = new string[,]{

                    { "SlNumber", "0", "SlNo","50","SlNumber"},                 
                    { "TransactionNumber", "1", "Number","100",""},            
                    { "TransactionDate", "2", "Date","150","" },
                    { "CustomerName", "3", "Customer","250",""},
                    { "TransactionAmount", "4", "Amount","100","" }

                };

                // The loop bound of 5 must match both the five rows and the five-element array; a
                // shorter table would raise an index error and make the method return null.
                for (i = 0; i < 5; i++)
                {
                    objgrdCols[i] = new DGVColumn();

                    objgrdCols[i].Focus = true;
                    objgrdCols[i].Visible = true;
                    objgrdCols[i].Order = i;
                    objgrdCols[i].Name = strArr[i, 0];
                    objgrdCols[i].Number = Convert.ToInt16(strArr[i, 1]);
                    objgrdCols[i].Title = strArr[i, 2];
                    objgrdCols[i].Binding = strArr[i, 0];
                    objgrdCols[i].Width = Convert.ToInt16(strArr[i, 3]);
                    objgrdCols[i].Total = false;
                    objgrdCols[i].Align = DataGridViewContentAlignment.MiddleLeft;

                }

                objgrdCols[4].Total = true;
                objgrdCols[4].Align = DataGridViewContentAlignment.MiddleRight;

                objColumnSettings.grdColsReport = objgrdCols;
                objColumnSettings.TotalCaption = 2;

                return objColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Seven-column renewal list of customer, place, phone, service and last and next service
        /// dates, built through CreateReportColumns.
        /// </summary>
        public BOColumnSettings ColumnServiceRenewal()
        {
            try
            {
                // Rows here carry five entries with numbers from 0, unlike the seven-entry rows in
                // the other CreateReportColumns tables. Place and Phone are given a width of "0".
                string[,] _arrgrdCols ={

                    { "SlNumber", "0", "SlNo","50","SlNumber" },
                    { "LedgerName", "1", "Customer","200","" },
                    { "LedgerPlace", "2", "Place", "0" ,""},
                    { "PhoneNumber", "3", "Phone","0","" },
                    { "ServiceName", "4", "Service","200","" },
                    { "LastServiceDate", "5", "LastService","150","" },
                    { "NextServiceDate", "6", "NextService","150","" },

                };

                BOColumnSettings objBOColumnSettings = new BOColumnSettings();

                // The count 7 matches the seven rows.
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, 7);
                objBOColumnSettings.TotalCaption = 2;

                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Takes a ReportTaxWise value as an int and delegates to the matching private builder. For
        /// example, a TaxConsolidated key returns 11 columns when TaxCalculation is 1 and 7 columns
        /// otherwise.
        /// </summary>
        public BOColumnSettings ColumnTaxWise(int intKeyValue)
        {
            // A key that matches no case falls through the switch and returns this fresh object
            // with no columns assigned; it is never null in that case.
            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {
                int intTaxWise = intKeyValue;

                // Each case casts the enum member to int, so the key must be the numeric value of
                // a ReportTaxWise member.
                switch (intTaxWise)
                {
                    //Tax Invoice Wise
                    case (int)ReportTaxWise.TaxInvoiceWise:
                        objBOColumnSettings = ColumnTaxInvoiceWise();
                        break;
                    //Tax Invoice Splitup
                    case (int)ReportTaxWise.TaxInvoiceSplitup:                        
                        objBOColumnSettings = ColumnTaxInvoiceSplitup();
                        break;
                    //Tax Consolidated 
                    case (int)ReportTaxWise.TaxConsolidated:                       
                        objBOColumnSettings = ColumnTaxConsolidated();
                        break;
                    //HSN Consolidated
                    case (int)ReportTaxWise.HSNConsolidated:                      
                        objBOColumnSettings =  ColumnHSNConsolidated();
                        break;
                    //State Consolidated
                    case (int)ReportTaxWise.StateConsolidated:                        
                        objBOColumnSettings = ColumnStateConsolidated();
                        break;
                    //Tax Date Consolidated
                    case (int)ReportTaxWise.TaxDateConsolidated:                        
                        objBOColumnSettings = ColumnTaxDateConsolidated();
                        break;
                    //Tax Date Splitup
                    case (int)ReportTaxWise.TaxDateSplitup:                        
                        objBOColumnSettings = ColumnTaxDateSplitup();
                        break;
                }

                // When a private builder fails it returns null, and that null is passed on here
                // unchanged.
                return objBOColumnSettings;
            }
            catch (Exception)
            {
                // Catches only failures raised in this method itself, since the builders it calls
                // catch their own exceptions.
                return null;
            }

        }

        /// <summary>
        /// Per-invoice tax layout: invoice, date, customer, GSTIN and state, then summed quantity,
        /// taxable, tax and total amounts.
        /// </summary>
        private BOColumnSettings ColumnTaxInvoiceWise()
        {
            // Defaults to the 14 rows of the GST table; the VAT branch lowers it to 10. This count
            // must stay equal to the rows in the chosen table.
            int intCols = 14;
            string[,] _arrgrdCols; 

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {
                // When TaxCalculation is 1, the table splits tax into CGST, SGST, IGST and KFC
                // amounts next to the GST total. Any other value gives a single "VAT Amt" column
                // and no split.
                if (BOGeneralOption.TaxCalculation == 1)
                {

                    _arrgrdCols = new string[,]{
                            { "SlNumber", "1", "SlNo","50","","","" },
                            { "InvoiceNumber", "2", "Number","70","0","0","" },
                            { "TransactionDate", "3", "Date","100","0","0","" },
                            { "CustomerName", "4", "Customer","150","0","0","" },
                            { "GSTNumber", "5", "GSTIN","150","0","0","" },
                            { "CustomerState", "6", "State","100","0","0","" },
                            { "SumOfItemQuantity", "7", "Quantity","100","1","1","1" },
                            { "SumOfItemNetAmount", "8", "Taxable","100","1","1","1" },                          
                            { "SumOfSalesTaxAmount", "9", "GST Amt","80","1","1","1"},  
                            { "SumOfCGSTAmount", "10", "CGSTAmt","80","1","1","1"},  
                            { "SumOfSGSTAmount", "11", "SGSTAmt","80","1","1","1"},  
                            { "SumOfIGSTAmount", "12", "IGSTAmt","80","1","1","1"},  
                            { "SumOfKFCAmount", "13", "KFCAmt","80","1","1","1"},  
                            { "SumOfItemTotalAmount", "14", "TotalAmount","100","1","1","1"}
                        };

                }
                else
                {

                    // Set before the VAT table is built so the count passed to CreateReportColumns
                    // matches its ten rows.
                    intCols = 10;

                    _arrgrdCols = new string[,]{
                        { "SlNumber", "1", "SlNo","50","","","" },
                        { "InvoiceNumber", "2", "Number","70","0","0","" },
                        { "TransactionDate", "3", "Date","100","0","0","" },
                        { "CustomerName", "4", "Customer","150","0","0","" },
                        { "GSTNumber", "5", "GSTIN","150","0","0","" },
                        { "CustomerState", "6", "State","100","0","0","" },
                        { "SumOfItemQuantity", "7", "Quantity","100","1","1","1" },
                        { "SumOfItemNetAmount", "8", "Taxable","100","1","1","1" },  
                        { "SumOfSalesTaxAmount", "9", "VAT Amt","80","1","1","1"},
                        { "SumOfItemTotalAmount", "10", "TotalAmount","100","1","1","1"}
                    };

                }

                // The table and count come from whichever branch ran; the two must agree.
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, intCols);

                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Invoice-wise split layout of 12 columns, used whatever TaxCalculation is set to. It has
        /// no CGST, SGST or IGST columns and adds a Taxable0% column last.
        /// </summary>
        private BOColumnSettings ColumnTaxInvoiceSplitup()
        {
            // The table is built outside the try, but a literal initializer like this has no input
            // that could make it fail.
            string[,] _arrgrdCols ={
                    { "SlNumber", "1", "SlNo","50","","","" },
                    { "InvoiceNumber", "2", "Number","70","0","0","" },
                    { "TransactionDate", "3", "Date","100","0","0","" },
                    { "CustomerName", "4", "Customer","150","0","0","" },
                    { "GSTNumber", "5", "GSTIN","100","0","0","" },
                    { "CustomerState", "6", "State","100","0","0","" },
                    { "SumOfItemQuantity", "7", "Quantity","100","1","1","1" },
                    { "SumOfItemNetAmount", "8", "Taxable","100","1","1","1" },  
                    { "SumOfSalesTaxAmount", "9", "GSTAmt","70","1","1","1"},  
                    { "SumOfKFCAmount", "10", "KFCAmt","70","1","1","1"},  
                    { "SumOfItemTotalAmount", "11", "TotalAmount","100","1","1","1"},  
                    { "SumOfTaxableAmount0", "12", "Taxable0%","100","1","1","1"},
                };

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {
                // The count 12 matches the twelve rows, from SlNumber to SumOfTaxableAmount0.
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, 12);
                
                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Groups by tax rate and unit. Totals are summed per group and have no invoice or customer
        /// columns.
        /// </summary>
        private BOColumnSettings ColumnTaxConsolidated()
        {
            int intCols = 11;

            string[,] _arrgrdCols;

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {

                // GST gives 11 columns including the CGST, SGST, IGST and KFC split; any other
                // TaxCalculation value gives 7 columns with a single VATAmt.
                if (BOGeneralOption.TaxCalculation == 1)
                {
                    _arrgrdCols = new string[,]{
                            { "SlNumber", "1", "SlNo","50","","","" },
                            { "SalesTaxRate", "2", "GSTRate","100","0","0","" },
                            { "UnitName", "3", "Unit","100","0","0","" },
                            { "SumOfItemQuantity", "4", "Quantity","100","1","1","" },
                            { "SumOfItemNetAmount", "5", "Taxable","100","1","1","1" },
                            { "SumOfSalesTaxAmount", "6", "GSTAmt","100","1","1","1"},                  
                            { "SumOfCGSTAmount", "7", "CGSTAmt","70","1","1","1"},
                            { "SumOfSGSTAmount", "8", "SGSTAmt","70","1","1","1"},
                            { "SumOfIGSTAmount", "9", "IGSTAmt","70","1","1","1"},
                            { "SumOfKFCAmount", "10", "KFCAmt","70","1","1","1"},
                            { "SumOfItemTotalAmount", "11", "TotalAmount","100","1","1","1"}  
                        };

                }
                else
                {
                    // Matches the seven rows of the VAT table below.
                    intCols = 7;

                    _arrgrdCols = new string[,]{
                        { "SlNumber", "1", "SlNo","50","","","" },
                        { "SalesTaxRate", "2", "GSTRate","100","0","0","" },
                        { "UnitName", "3", "Unit","100","0","0","" },
                        { "SumOfItemQuantity", "4", "Quantity","100","1","1","" },
                        { "SumOfItemNetAmount", "5", "Taxable","100","1","1","1" },
                        { "SumOfSalesTaxAmount", "6", "VATAmt","100","1","1","1"},                  
                        { "SumOfItemTotalAmount", "7", "TotalAmount","100","1","1","1"}  
                    };

                }

                // In both tables the quantity row leaves its last entry empty, while the amount
                // rows set it to "1".
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, intCols);

                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same as ColumnTaxConsolidated with an HSNCode column inserted after SlNumber, so each
        /// row number and the counts are one higher (12 or 8).
        /// </summary>
        private BOColumnSettings ColumnHSNConsolidated()
        {
            int intCols = 12;
            string[,] _arrgrdCols;

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {

                // As in the other branched layouts, TaxCalculation must be exactly 1 to get the
                // split GST columns.
                if (BOGeneralOption.TaxCalculation == 1)
                {

                    _arrgrdCols = new string[,]{
                            { "SlNumber", "1", "SlNo","50","","","" },
                            { "HSNCode", "2", "HSNCode","100","0","0","" },
                            { "SalesTaxRate", "3", "GSTRate","100","0","0","" },
                            { "UnitName", "4", "Unit","100","0","0","" },
                            { "SumOfItemQuantity", "5", "Quantity","100","1","1","" },
                            { "SumOfItemNetAmount", "6", "Taxable","100","1","1","1" },
                            { "SumOfSalesTaxAmount", "7", "GSTAmt","100","1","1","1"},                  
                            { "SumOfCGSTAmount", "8", "CGSTAmt","70","1","1","1"},
                            { "SumOfSGSTAmount", "9", "SGSTAmt","70","1","1","1"},
                            { "SumOfIGSTAmount", "10", "IGSTAmt","70","1","1","1"},
                            { "SumOfKFCAmount", "11", "KFCAmt","70","1","1","1"},
                            { "SumOfItemTotalAmount", "12", "TotalAmount","100","1","1","1"}  
                        };


                }
                else
                {

                    // Matches the eight rows of the VAT table below.
                    intCols = 8;

                    _arrgrdCols = new string[,]{
                        { "SlNumber", "1", "SlNo","50","","","" },
                        { "HSNCode", "2", "HSNCode","100","0","0","" },
                        { "SalesTaxRate", "3", "GSTRate","100","0","0","" },
                        { "UnitName", "4", "Unit","100","0","0","" },
                        { "SumOfItemQuantity", "5", "Quantity","100","1","1","" },
                        { "SumOfItemNetAmount", "6", "Taxable","100","1","1","1" },
                        { "SumOfSalesTaxAmount", "7", "VATAmt","100","1","1","1"},                  
                        { "SumOfItemTotalAmount", "8", "TotalAmount","100","1","1","1"}  
                    };

                }

                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, intCols);


                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// State and tax rate grouping with the full GST split, 11 columns. Unlike the other
        /// consolidated layouts it does not branch on TaxCalculation, so the CGST, SGST, IGST and
        /// KFC columns always appear.
        /// </summary>
        private BOColumnSettings ColumnStateConsolidated()
        {
            // Here the quantity row sets its last entry to "1", unlike the quantity rows in the
            // tax, HSN and date consolidated tables.
            string[,] _arrgrdCols ={
                       { "SlNumber", "1", "SlNo","50","","","" },
                        { "CustomerState", "2", "State","250","0","0","" },
                        { "SalesTaxRate", "3", "GSTRate","100","0","0","" },
                        { "SumOfItemQuantity", "4", "Quantity","100","1","1","1" },
                        { "SumOfItemNetAmount", "5", "Taxable","100","1","1","1" },
                        { "SumOfSalesTaxAmount", "6", "GSTAmt","100","1","1","1"},                  
                        { "SumOfCGSTAmount", "7", "CGSTAmt","70","1","1","1"},
                        { "SumOfSGSTAmount", "8", "SGSTAmt","70","1","1","1"},
                        { "SumOfIGSTAmount", "9", "IGSTAmt","70","1","1","1"},
                        { "SumOfKFCAmount", "10", "KFCAmt","70","1","1","1"},
                        { "SumOfItemTotalAmount", "11", "TotalAmount","100","1","1","1"}
                    };

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {
                // The count 11 matches the eleven rows.
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, 11);

                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Groups by series, date and tax rate, showing the lowest and highest transaction number
        /// in each group as StartNumber and EndNumber.
        /// </summary>
        private BOColumnSettings ColumnTaxDateConsolidated()
        {
            int intCols = 14;

            string[,] _arrgrdCols;

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {
                // GST gives 14 columns and VAT gives 10; the first seven rows (SlNumber to
                // Quantity) are the same in both tables.
                if (BOGeneralOption.TaxCalculation == 1)
                {
                    _arrgrdCols = new string[,]{
                        { "SlNumber", "1", "SlNo","50","","","" },
                        { "SeriesName", "2", "Series","100","0","0","" },
                        { "MinOfTransNumber", "3", "StartNumber","100","0","0","" },
                        { "MaxOfTransNumber", "4", "EndNumber","100","0","0","" },
                        { "TransactionDate", "5", "Date","100","0","0","" },
                        { "SalesTaxRate", "6", "GSTRate","100","0","0","" },
                        { "SumOfItemQuantity", "7", "Quantity","100","1","1","" },
                        { "SumOfItemNetAmount", "8", "Taxable","100","1","1","1" },
                        { "SumOfSalesTaxAmount", "9", "GSTAmt","100","1","1","1"},                  
                        { "SumOfCGSTAmount", "10", "CGSTAmt","70","1","1","1"},
                        { "SumOfSGSTAmount", "11", "SGSTAmt","70","1","1","1"},
                        { "SumOfIGSTAmount", "12", "IGSTAmt","70","1","1","1"},
                        { "SumOfKFCAmount", "13", "KFCAmt","70","1","1","1"},
                        { "SumOfItemTotalAmount", "14", "TotalAmount","100","1","1","1"}  
                    };

                }
                else
                {

                    // Matches the ten rows of the VAT table below.
                    intCols = 10;

                    _arrgrdCols = new string[,]{
                        { "SlNumber", "1", "SlNo","50","","","" },
                        { "SeriesName", "2", "Series","100","0","0","" },
                        { "MinOfTransNumber", "3", "StartNumber","100","0","0","" },
                        { "MaxOfTransNumber", "4", "EndNumber","100","0","0","" },
                        { "TransactionDate", "5", "Date","100","0","0","" },
                        { "SalesTaxRate", "6", "GSTRate","100","0","0","" },
                        { "SumOfItemQuantity", "7", "Quantity","100","1","1","" },
                        { "SumOfItemNetAmount", "8", "Taxable","100","1","1","1" },
                        { "SumOfSalesTaxAmount", "9", "VATAmt","100","1","1","1"},
                        { "SumOfItemTotalAmount", "10", "TotalAmount","100","1","1","1"}  
                    };
                }

                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, intCols);
                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Same as the GST form of ColumnTaxDateConsolidated without the Date column, so rows are
        /// numbered one lower after EndNumber. It is used whatever TaxCalculation is set to.
        /// </summary>
        private BOColumnSettings ColumnTaxDateSplitup()
        {
            // Thirteen rows, from SlNumber "1" to SumOfItemTotalAmount "13".
            string[,] _arrgrdCols ={
                    { "SlNumber", "1", "SlNo","50","","","" },
                        { "SeriesName", "2", "Series","100","0","0","" },
                        { "MinOfTransNumber", "3", "StartNumber","100","0","0","" },
                        { "MaxOfTransNumber", "4", "EndNumber","100","0","0","" },
                        { "SalesTaxRate", "5", "GSTRate","100","0","0","" },
                        { "SumOfItemQuantity", "6", "Quantity","100","1","1","" },
                        { "SumOfItemNetAmount", "7", "Taxable","100","1","1","1" },
                        { "SumOfSalesTaxAmount", "8", "GSTAmt","100","1","1","1"},                  
                        { "SumOfCGSTAmount", "9", "CGSTAmt","70","1","1","1"},
                        { "SumOfSGSTAmount", "10", "SGSTAmt","70","1","1","1"},
                        { "SumOfIGSTAmount", "11", "IGSTAmt","70","1","1","1"},
                        { "SumOfKFCAmount", "12", "KFCAmt","70","1","1","1"},
                        { "SumOfItemTotalAmount", "13", "TotalAmount","100","1","1","1"}  
                };

            BOColumnSettings objBOColumnSettings = new BOColumnSettings();

            try
            {

                // The count 13 must be updated together with the rows above.
                objBOColumnSettings.grdColsReport = BLReportGeneral.CreateReportColumns(_arrgrdCols, 13);

                return objBOColumnSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }


}
