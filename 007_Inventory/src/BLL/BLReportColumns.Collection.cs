/*
 * Builds the grid column layouts for several collection, liability and opening-stock reports. Each
 * public method fills a fixed string table with one row per column. It passes that table and its
 * row count to BLReportGeneral.CreateReportColumns, then wraps the returned DGVColumn array in a
 * new BOColumnSettings along with a TotalCaption number. The methods share only the objErr field:
 * on an exception, each one calls objErr with code -1 and the exception message, then returns
 * null, so callers must check for a null result.
 */
using System;
using System.Windows.Forms;
using UserControls.UIL;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.BLL;
namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        public BOColumnSettings ColumnMemberInvoice()
        {
            try
            {
                // Row order here sets the order of the table passed on. The amount rows carry "1"
                // values in their later fields, while the text rows leave those fields empty. C#
                // requires the initializer to match the declared [10, 7] size exactly, so adding
                // or removing a row means changing that size and the count passed below.
                string[,] strColNames = new string[10, 7] {
                { "SlNumber","1","SlNo","50","","","" }, 
                { "TransactionNumber","2","Number","100","","","" }, 
                { "TransactionDate","3","Date","120","","" ,"" }, 
                { "CustomerName","4","Customer","200","","","" }, 
                { "CustomerPhone","5","Phone","150","","" ,"" }, 
                { "DiscountRate","6","DiscRate","100","1","1","" }, 
                { "DiscountAmount","7","Discount","100","1","1","" },
                { "RoundOffAmount","8","RoundOffAmount","0","1","1","1" },
                { "TransactionAmount","9","InvoiceAmount","120","1","1","1" },
            { "TransHeadNumber","10","TransHeadNumber","0","","","" } 
            };
                // The second argument is kept equal to the table's row count, 10 here.
                DGVColumn[] tmpCols = BLReportGeneral.CreateReportColumns(strColNames, 10);
                BOColumnSettings objColSettings = new BOColumnSettings();
                objColSettings.grdColsReport = tmpCols;
                // TotalCaption is 4 here, against 3 in the two collection layouts below; it is
                // stored as a plain number on the settings object.
                objColSettings.TotalCaption = 4;
                return objColSettings;
            }
            catch (Exception Exc)
            {
                // Any exception from building the table or the columns ends here. The error is
                // recorded through objErr, and null is returned instead of a partial layout.
                objErr.SetError(-1, "BLReportColumns", Exc.Message);
                return null;
            }
          
        }

        public BOColumnSettings ColumnCollectionReport()
        {
            try
            {
                // This table is six fields wide, one fewer than the invoice layout, so no row has
                // a seventh value. Any row change must update both the declared [11, 6] size and
                // the count 11 below.
                string[,] strColNames = new string[11, 6] {
                { "SlNumber","1","SlNo","50","","" }, 
                { "TransactionNumber","2","Number","100","","" }, 
                { "TransactionDate","3","Date","150","","" }, 
                { "CustomerName","4","Customer","200","","" }, 
                { "NetAmount","5","NetAmount","120","1","1" }, 
                { "RoundOffAmount","6","RoundOff","100","1","1" }, 
                { "DiscountAmount","7","Discount","100","1","1" },
                { "TransactionAmount","8","TotalAmount","120","1","1" },
                { "TenderCash","9","TenderCash","0","","" },
                { "BalanceCash","10","BalanceCash","0","","" },
                { "TransHeadNumber","11","TransHeadNumber","0","","" } 
            };
                DGVColumn[] tmpCols = BLReportGeneral.CreateReportColumns(strColNames, 11);
                BOColumnSettings objColSettings = new BOColumnSettings();
                objColSettings.grdColsReport = tmpCols;
                objColSettings.TotalCaption = 3;
                return objColSettings;
            }
            catch (Exception Exc)
            {
                objErr.SetError(-1, "BLReportColumns", Exc.Message);
                return null;
            }
          
        }

        public BOColumnSettings ColumnCollectionDetails()
        {
            try
            {
                // The amount rows (TotalAmount, SalesAmount, ReturnAmount) set all three trailing
                // fields to "1", while the start-number rows leave them empty.
                string[,] strColNames = new string[10, 7] {
                { "SlNumber","1","SlNo","50","","","" }, 
                { "TransactionNumber","2","Number","100","","","" }, 
                { "TransactionDate","3","Date","150","","","" }, 
                { "CustomerName","4","Customer","200","","","" }, 
                { "TransactionAmount","5","TotalAmount","150","1","1","1" }, 
                { "MinOfSalesNumber","6","SalesStart","100","","","" }, 
                { "SalesAmount","7","SalesAmount","150","1","1","1" },
                { "MinOfReturnNumber","8","ReturnStart","100","","","" },
                { "ReturnAmount","9","ReturnAmount","150","1","1","1" },
                { "TransHeadNumber","10","TransHeadNumber","0","","","" } 
            };
                DGVColumn[] tmpCols = BLReportGeneral.CreateReportColumns(strColNames, 10);
                BOColumnSettings objColSettings = new BOColumnSettings();
                objColSettings.grdColsReport = tmpCols;
                objColSettings.TotalCaption = 3;
                return objColSettings;
            }
            catch (Exception Exc)
            {
                objErr.SetError(-1, "BLReportColumns", Exc.Message);
                return null;
            }
            
        }

        public BOColumnSettings ColumnCollectionPending()
        {
            try
            {
                // Six fields wide, like the collection report. Several rows, such as AccountType,
                // GSTNumber and DiscountAmount, carry "0" in the fourth field, the same value
                // every table uses for its last identifier row.
                string[,] strColNames = new string[10, 6] {
                { "SlNumber","1","SlNo","50","","" }, 
                { "TransactionNumber","2","Number","100","","" }, 
                { "TransactionDate","3","Date","150","","" }, 
                { "AccountType","4","A/c Type","0","","" }, 
                { "CustomerName","5","Customer","200","","" }, 
                { "CustomerPhone","6","Phone","150","","" }, 
                { "GSTNumber","7","GSTIN","0","","" }, 
                { "DiscountAmount","8","Discount","0","1","1" }, 
                { "TransactionAmount","9","TotalAmount","120","1","1" }, 
                { "TransHeadNumber","10","TransHeadNumber","0","","" } 
            };
                DGVColumn[] tmpCols = BLReportGeneral.CreateReportColumns(strColNames, 10);
                // These two lines change the first two returned columns after creation, so they
                // rely on CreateReportColumns returning at least two entries. A shorter array or a
                // null result throws, and the catch then returns null.
                tmpCols[0].Align = DataGridViewContentAlignment.MiddleLeft;
                tmpCols[1].Align = DataGridViewContentAlignment.MiddleLeft;
                BOColumnSettings objColSettings = new BOColumnSettings();
                objColSettings.grdColsReport = tmpCols;
                objColSettings.TotalCaption = 4;
                return objColSettings;
            }
            catch (Exception Exc)
            {
                objErr.SetError(-1, "BLReportColumns", Exc.Message);
                return null;
            }
        }

        public BOColumnSettings ColumnLiabilitySummary()
        {
            try
            {
                // Only five rows. The last row reads TransTypeNumber but keeps TransHeadNumber as
                // its third field, so the first and third fields of a row need not match.
                string[,] strColNames = new string[5, 7] {
                { "SlNumber","1","SlNo","50","","","" }, 
                { "TransTypeName","2","Transaction","250","","","" }, 
                { "InwardAmount","3","TotalAmount","150","1","1","1" }, 
                { "OutwardAmount","4","TotalAmount","150","1","1","1" }, 
                { "TransTypeNumber","5","TransHeadNumber","0","","","" } 
             
            };
                DGVColumn[] tmpCols = BLReportGeneral.CreateReportColumns(strColNames, 5);
                BOColumnSettings objColSettings = new BOColumnSettings();
                objColSettings.grdColsReport = tmpCols;
                // TotalCaption drops to 1 for this shorter table.
                objColSettings.TotalCaption = 1;
                return objColSettings;

            }
            catch (Exception Exc)
            {
                objErr.SetError(-1, "BLReportColumns", Exc.Message);
                return null;
            }
        }

        public BOColumnSettings ColumnReportOpeningStock()
        {
            try
            {
                // Unlike the other tables, this one has no TransHeadNumber row at the end. The two
                // price rows set the fifth and seventh fields but leave the sixth empty, while the
                // quantity row sets the fifth and sixth but not the seventh.
                string[,] strColNames = new string[8, 7] {
                { "SlNumber","1","SlNo","50","","","" }, 
                { "ItemName","2","ItemName","250","","","" }, 
                { "ItemCode","3","ItemCode","100","","","" }, 
                { "ItemQuantity","4","Stock Opening","150","1","1","" }, 
                { "ItemUnitPrice","5","UnitPrice","150","1","","1" }, 
                { "ItemCostPrice","6","CostPrice","150","1","","1" }, 
                { "TotalItemPrice","7","TotalPrice","150","1","1","1" }, 
                { "TotalItemCost","8","TotalCost","150","1","1","1" } 
             
            };
                // The count 8 matches the eight rows above; both must change together with the
                // declared [8, 7] size.
                DGVColumn[] tmpCols = BLReportGeneral.CreateReportColumns(strColNames, 8);
                BOColumnSettings objColSettings = new BOColumnSettings();
                objColSettings.grdColsReport = tmpCols;
                objColSettings.TotalCaption = 1;
                return objColSettings;
            }
            catch (Exception Exc)
            {
                // Same handling as the other layouts: the failure is recorded under
                // "BLReportColumns" with code -1, and the caller receives null rather than
                // settings.
                objErr.SetError(-1, "BLReportColumns", Exc.Message);
                return null;
            }
        }

    }
}
