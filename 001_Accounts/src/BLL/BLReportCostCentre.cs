/*
 * Builds the grid column settings for the cost centre report from a fixed table of rows for each
 * layout: the summary key gets four columns and any other key gets the seven-column detailed
 * layout. Each table is passed with its row count to BLReportGeneral.CreateReportColumns. A
 * failure returns null and leaves the message in BLReportGeneral.objErr.
 */
using System;
using TransTools.BLL;
using TransTools.BOL;
using Accounts.BOL;

namespace Accounts.BLL
{
    /// <summary>
    /// Column layouts of the cost centre report (DAReportCostCentre): the detailed report lists
    /// each posting with its receipt and payment, the summary one line per cost centre with its
    /// posting count and net amount.
    /// </summary>
    public class BLReportCostCentre
    {
        /// <summary>
        /// Every key other than eRptCostCentre.Cost_Centre_Summary falls to the detailed layout, so
        /// an unknown key still yields seven columns rather than an error.
        /// </summary>
        public BOColumnSettings ColumnSettings(int intKeyValue)
        {
            int intColumnCount;
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                if (intKeyValue == (int)eRptCostCentre.Cost_Centre_Summary)
                {
                    intColumnCount = 4;
                    arrColumns = new string[4, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"CostCentreName", "2", "Cost Centre", "400", "0", "0", "0"},
                        {"TransHeadNumber", "3", "Entries", "120", "0", "0", "0"},
                        {"TransactionAmount", "4", "Net Amount", "200", "1", "1", "1"}
                    };
                }
                else
                {
                    intColumnCount = 7;
                    // Each row holds seven strings: the field name, its position, the caption, the
                    // width and three flags. Only the amount columns set the flags to 1, and
                    // TransHeadNumber is carried last with a width of 0.
                    arrColumns = new string[7, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"TransactionDate", "2", "Date", "100", "0", "0", "0"},
                        {"CostCentreName", "3", "Cost Centre", "250", "0", "0", "0"},
                        {"CustomerName", "4", "Particulars", "250", "0", "0", "0"},
                        {"ReceiptAmount", "5", "Receipt", "150", "1", "1", "1"},
                        {"PaymentAmount", "6", "Payment", "150", "1", "1", "1"},
                        {"TransHeadNumber", "7", "TransHeadNumber", "0", "0", "0", "0"}
                    };
                }
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, intColumnCount);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError((sbyte)(-1), "BLReportCostCentre", ex.Message);
                return null;
            }
        }
    }
}
