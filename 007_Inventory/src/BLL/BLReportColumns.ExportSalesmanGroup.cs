/*
 * Supplies grid column layouts for several reports by describing each column as a row of seven
 * strings and handing that table to BLReportGeneral.CreateReportColumns, which turns it into
 * DGVColumn objects. Each method wraps the resulting columns in a new BOColumnSettings, sets a
 * TotalCaption value and returns it. ColumnReportExportData picks one of four export tables by
 * key, while ColumnReportCollectionPostpond and ColumnSalesmanGroupWise always build the same
 * table. All three share the class's objErr field: an exception while building is recorded there
 * with code -1 and the method returns null instead of settings.
 */
using BasicTools.BOL;
using System;
using TransTools.BOL;
using TransTools.BLL;
using UserControls.UIL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Returns the column settings for one of four export layouts chosen by intKeyValue: 1
        /// gives a 21-row table of item names, 2 a 23-row table of ledger names, and 3 a 21-row
        /// voucher table with flag fields set. 4, and any other value including 0 or a negative,
        /// falls to the default 21-row voucher table. Returns null after recording the error if
        /// building the columns throws.
        /// </summary>
        public BOColumnSettings ColumnReportExportData(int intKeyValue)
        {
            // Each switch branch overwrites this with the first dimension of its own table,
            // because CreateReportColumns receives the row count separately from the array and the
            // two must agree.
            int intArrLength = 8;
            String[,] strArrColu;

            BOColumnSettings objCol = new BOColumnSettings();
            try
            {
                // Because the switch has a default label, strArrColu is assigned on every path
                // before it reaches CreateReportColumns below.
                switch (intKeyValue)
                {
                    case 1:
                        intArrLength = 21;
                        // Each row is one column: field 0 is a name such as ItemName, field 1 is
                        // the 1-based position as text, field 2 is the caption, field 3 is a
                        // numeric string, and fields 4 to 6 hold "1" or empty. Here the five tax
                        // rate rows, Rate and Value set fields 4 and 6, Opening Qty sets only
                        // field 4, and GST Appicable Date carries 0 in field 3.
                        strArrColu = new String[21, 7] {  { "SlNumber", "1", "SlNo", "50", "", "","" },
                                                                    { "ItemName", "2", "Name", "250", "", "","" },
                                                                    { "OtherValues", "3", "Alias", "50", "", "","" },
                                                                    { "ItemCode", "4", "Part No", "70", "", "","" },
                                                                    { "ItemGroupName", "5", "Group", "100", "", "","" },
                                                                    { "CategoryName", "6", "Category", "100", "", "","" },
                                                                    { "UnitName", "7", "Unit", "50", "", "","" },
                                                                    { "ItemRemarks", "8", "Descriptions", "100", "", "","" },
                                                                    { "HSNCode", "9", "HSN/SAC", "80", "", "","" },
                                                                    { "OtherValues", "10", "GST Appicable Date", "0", "", "","" },
                                                                    { "OtherValues", "11", "Taxability", "100", "", "","" },
                                                                    { "OtherValues", "12", "Reverse Charge", "100", "", "","" },
                                                                    { "GSTRate", "13", "IGST", "70", "1", "","1" },
                                                                    { "CGSTRate", "14", "CGST", "70", "1", "","1" },
                                                                    { "CGSTRate", "15", "SGST", "70", "1", "","1" },
                                                                    { "CessRate", "16", "Cess", "70", "1", "","1" },
                                                                    { "KFCRate", "17", "KF.Cess", "70", "1", "","1" },
                                                                    { "OtherValues", "18", "Type of Supply", "70", "", "","" },
                                                                    { "OtherValues", "19", "Opening Qty", "70", "1", "","" },
                                                                    { "OtherValues", "20", "Rate", "70", "1", "","1" },
                                                                    { "OtherValues", "21", "Value", "70", "1", "","1" } };
                        break;
                    // The ledger layout is the only one with 23 rows, so intArrLength must change
                    // with it.
                    case 2:
                        intArrLength = 23;
                        strArrColu = new String[23, 7] {  { "SlNumber", "1", "SlNo", "50", "", "","" },
                                                                    { "LedgerName", "2", "Name", "250", "", "","" },
                                                                    { "OtherValues", "3", "Alias", "50", "", "","" },
                                                                    { "LedgerGroupName", "4", "Group", "200", "", "","" },
                                                                    { "VoucherMatching", "5", "Bill by Bill", "100", "", "","" },
                                                                    { "LedgerCreditDays", "6", "Credit Period", "100", "", "","" },
                                                                    { "HouseName", "7", "Address Line 1", "100", "", "","" },
                                                                    { "LedgerPlace", "8", "Address Line 2", "100", "", "","" },
                                                                    { "LedgerPost", "9", "Address Line 3", "100", "", "","" },
                                                                    { "OtherValues", "10", "Address Line 4", "100", "", "","" },
                                                                    { "OtherValues", "11", "Country", "100", "", "","" },
                                                                    { "StateName", "12", "State", "100", "", "","" },
                                                                    { "PostalCode", "13", "Pin Code", "100", "", "","" },
                                                                    { "ContactPerson", "14", "Contact Person", "100", "", "","" },
                                                                    { "PhoneNumber", "15", "Mobile", "100", "", "","" },
                                                                    { "OtherValues", "16", "Phone", "100", "", "","" },
                                                                    { "LedgerEmail", "17", "Email", "100", "", "","" },
                                                                    { "OtherValues", "18", "Web Site", "100", "", "","" },
                                                                    { "PANCardNumber", "19", "PAN", "100", "", "","" },
                                                                    { "OtherValues", "20", "Registration Type", "100", "", "","" },
                                                                    { "GSTNumber", "21", "GSTIN/UIN", "100", "", "","" },
                                                                    { "OtherValues", "22", "Opening Balance", "100", "", "","" },
                                                                    { "OtherValues", "23", "Cr/Dr", "100", "", "","" } };
                        break;
                    case 3:
                        intArrLength = 21;
                        // This table has the same names and positions as the default table. The
                        // differences are that captions 4 and 5 read Ori.Invoice No and
                        // Ori.Invoice Date, and that rows 11 to 20 set field 4, with all of them
                        // except Qty also setting field 6.
                        strArrColu = new String[21, 7] {  { "SlNumber", "1", "SlNo", "50", "", "","" },
                                                                    { "VoucherNumber", "2", "Voucher No", "100", "", "","" },
                                                                    { "TransactionDate", "3", "Voucher Date", "120", "", "","" },
                                                                    { "DocumentNumber", "4", "Ori.Invoice No", "100", "", "","" },
                                                                    { "DocumentDate", "5", "Ori.Invoice Date", "120", "", "","" },
                                                                    { "CustomerName", "6", "Party Name", "100", "", "","" },
                                                                    { "GSTNumber", "7", "Party GSTIN", "100", "", "","" },
                                                                    { "ItemName", "8", "Stock Item Name", "100", "", "","" },
                                                                    { "UnitName", "9", "UOM/Unit", "100", "", "","" },
                                                                    { "HSNCode", "10", "HSN/SAC Code", "100", "", "","" },
                                                                    { "SalesTaxRate", "11", "GST %", "100", "1", "","1" },
                                                                    { "ItemQuantity", "12", "Qty", "100", "1", "","" },
                                                                    { "ItemNetAmount", "13", "Taxable Value", "100", "1", "","1" },
                                                                    { "OtherValues", "14", "Service/Other Charges", "100", "1", "","1" },
                                                                    { "IGSTAmount", "15", "IGST Amt", "100", "1", "","1" },
                                                                    { "CGSTAmount", "16", "CGST Amt", "100", "1", "","1" },
                                                                    { "SGSTAmount", "17", "SGST Amt", "100", "1", "","1" },
                                                                    { "ItemCessAmount", "18", "Cess Amt", "100", "1", "","1" },
                                                                    { "ItemKFCAmount", "19", "KF.Cess Amt", "100", "1", "","1" },
                                                                    { "ItemTotalAmount", "20", "Total", "100", "1", "","1" },
                                                                    { "OtherValues", "21", "Voucher Type Name", "100", "", "","" } };
                        break;
                    // Key 4 shares this branch with every key that matches no case above, so an
                    // unexpected key still yields a usable layout instead of an unassigned array.
                    case 4:
                    default:
                        intArrLength = 21;
                        // This table leaves fields 4 to 6 empty on every row and labels columns 4
                        // and 5 Reference and Reference Date. Otherwise it repeats the key 3 table
                        // row for row.
                        strArrColu = new String[21, 7] {  { "SlNumber", "1", "SlNo", "50", "", "","" },
                                                                    { "VoucherNumber", "2", "Voucher No", "100", "", "","" },
                                                                    { "TransactionDate", "3", "Voucher Date", "120", "", "","" },
                                                                    { "DocumentNumber", "4", "Reference", "100", "", "","" },
                                                                    { "DocumentDate", "5", "Reference Date", "120", "", "","" },
                                                                    { "CustomerName", "6", "Party Name", "100", "", "","" },
                                                                    { "GSTNumber", "7", "Party GSTIN", "100", "", "","" },
                                                                    { "ItemName", "8", "Stock Item Name", "100", "", "","" },
                                                                    { "UnitName", "9", "UOM/Unit", "100", "", "","" },
                                                                    { "HSNCode", "10", "HSN/SAC Code", "100", "", "","" },
                                                                    { "SalesTaxRate", "11", "GST %", "100", "", "","" },
                                                                    { "ItemQuantity", "12", "Qty", "100", "", "","" },
                                                                    { "ItemNetAmount", "13", "Taxable Value", "100", "", "","" },
                                                                    { "OtherValues", "14", "Service/Other Charges", "100", "", "","" },
                                                                    { "IGSTAmount", "15", "IGST Amt", "100", "", "","" },
                                                                    { "CGSTAmount", "16", "CGST Amt", "100", "", "","" },
                                                                    { "SGSTAmount", "17", "SGST Amt", "100", "", "","" },
                                                                    { "ItemCessAmount", "18", "Cess Amt", "100", "", "","" },
                                                                    { "ItemKFCAmount", "19", "KF.Cess Amt", "100", "", "","" },
                                                                    { "ItemTotalAmount", "20", "Total", "100", "", "","" },
                                                                    { "OtherValues", "21", "Voucher Type Name", "100", "", "","" } };
                        break;

                }

                // Builds the grid columns from whichever table the switch chose, using the row
                // count that the same branch set.
                DGVColumn[] grdColsReport = BLReportGeneral.CreateReportColumns(strArrColu, intArrLength);
                // TotalCaption is 0 for every export layout, against 3 in
                // ColumnReportCollectionPostpond and 2 in ColumnSalesmanGroupWise.
                objCol.TotalCaption = 0;
                objCol.grdColsReport = grdColsReport;
                return objCol;
            }
            catch (Exception arrException)
            {
                // Any failure, including one raised inside CreateReportColumns, is recorded on the
                // shared objErr with code -1 and the class name. The caller then receives null
                // rather than a partly filled settings object, so it must check before reading
                // grdColsReport.
                objErr.SetError(-1, "BLReportColumns", arrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns a fixed seven-column layout built the same way as the export tables, or null
        /// after recording an error. It takes no input, so each call builds an equal but new
        /// settings object.
        /// </summary>
        public BOColumnSettings ColumnReportCollectionPostpond()
        {
            String[,] strArrColu;
            BOColumnSettings objCol = new BOColumnSettings();
            try
            {
                // Only the TransactionAmount row sets all three of fields 4 to 6 to "1"; every
                // other row leaves them empty. Positions run from 1 to 7 in row order.
                strArrColu = new String[7, 7] {  { "SlNumber", "1", "SlNo", "50", "", "","" },
                    { "TransHeadNumber", "2", "Number", "100","","","" },
                    { "TransactionDate", "3", "CollectionDate", "150","","","" },
                    { "LedgerName", "4", "CustomerName", "250","","","" },
                    { "PostponeDate", "5", "PostponeDate", "150","","","" },
                    { "TransactionAmount", "6", "TransactionAmount", "150", "1","1","1" },
                    { "TransactionRemarks", "7", "Remarks", "200","","","" }};

                // The literal 7 is the row count of the table above and has to be changed along
                // with it if rows are added or removed.
                DGVColumn[] grdColsReport = BLReportGeneral.CreateReportColumns(strArrColu, 7);
                objCol.grdColsReport = grdColsReport;
                // The value 3 here matches the position field of the CollectionDate row.
                objCol.TotalCaption = 3;
                return objCol;
            }
            catch (Exception arrException)
            {
                objErr.SetError(-1, "BLReportColumns", arrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns an eleven-column layout made of a serial column, two text columns and eight
        /// numeric SumOf columns, or null after recording an error.
        /// </summary>
        public BOColumnSettings ColumnSalesmanGroupWise(int intReport)
        {
            String[,] strArrColu;
            BOColumnSettings objCol = new BOColumnSettings();
            try
            {
                // Unlike the other tables, positions here start at 0, so the last of the 11 rows
                // carries 10. Rows 3 to 10 set fields 4 and 5 to "1". Field 6 is "1" for all of
                // them except Quantity, which has "0", and CessAmount has "0" in field 3.
                strArrColu = new String[11, 7] { { "SlNumber", "0", "SlNo", "50", "","","" },
                                                 { "LedgerName", "1", "Salesman", "250", "","","" },
                                                 { "ItemGroupName", "2", "ItemGroup", "250", "","","" } ,
                                                 { "SumOfItemQuantity", "3", "Quantity", "100", "1" , "1","0" } ,
                                                 { "SumOfVolumeQuantity", "4", "Volume", "100", "1","1", "1" },
                                                 { "SumOfGrossAmount", "5", "GrossAmount", "100", "1" ,"1","1"},
                                                 { "SumOfItemDiscAmount", "6", "Discount", "100", "1","1","1" } ,
                                                 { "SumOfItemNetAmount", "7", "NetAmount", "100", "1" , "1","1"} ,
                                                 { "SumOfSalesTaxAmount", "8", "TaxAmount", "100", "1" , "1", "1"} ,
                                                 { "SumOfItemCessAmount", "9", "CessAmount", "0", "1","1","1" } ,
                                                 { "SumOfItemTotalAmount", "10", "TotalAmount", "100", "1" , "1", "1"} };

                // The count 11 is the number of rows, not the largest position value, which is 10
                // in this table.
                DGVColumn[] grdColsReport = BLReportGeneral.CreateReportColumns(strArrColu, 11);
                objCol.grdColsReport = grdColsReport;
                // The value 2 here matches the position field of the ItemGroup row, which is also
                // its array index because positions start at 0.
                objCol.TotalCaption = 2;
                return objCol;
            }
            catch (Exception arrException)
            {
                // As in the other methods, objErr keeps only the exception message and code -1.
                // The stack trace is not passed along, and callers get null.
                objErr.SetError(-1, "BLReportColumns", arrException.Message);
                return null;
            }
        }
    }
}
