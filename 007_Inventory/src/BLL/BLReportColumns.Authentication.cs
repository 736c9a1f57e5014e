/*
 * Defines the grid columns of two inventory reports. Each method fills a fixed table with one row
 * of seven strings per column and turns it into grid columns with
 * BLReportGeneral.CreateReportColumns. It returns them in a BOColumnSettings with TotalCaption
 * set. On any exception it records the error in the class's objErr and returns null, so a caller
 * must test for null and read objErr for the reason.
 */
using System;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Column settings for the authentication report (155): one row per authorised entry of a
        /// cash sale, as ShowReportAuthentication lists them.
        /// </summary>
        public BOColumnSettings ColumnShowAuthentication(int intReport)
        {
            string[,] strArrColumns;
            BOColumnSettings objBOColSet = new BOColumnSettings();

            try
            {
                // Each row gives the data field name, a number (1 to 11 here, and 99 on the last
                // row), the caption, a width as a string ("0" on the last row) and three flags.
                // Only the TransactionAmount row sets the flags, all to "1".
                strArrColumns = new string[12, 7] {
                                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },
                                                    { "TransactionNumber", "2", "Number", "80", "", "", "" },
                                                    { "TransactionDate", "3", "Date", "100", "", "", "" },
                                                    { "CustomerName", "4", "Customer", "160", "", "", "" },
                                                    { "TransactionAmount", "5", "Amount", "100", "1", "1", "1" },
                                                    { "ItemName", "6", "Item", "180", "", "", "" },
                                                    { "ItemCode", "7", "Code", "80", "", "", "" },
                                                    { "AuthenticateName", "8", "Authentication", "140", "", "", "" },
                                                    { "UserNameCreated", "9", "User", "100", "", "", "" },
                                                    { "UserNameAuthentic", "10", "Authorised By", "100", "", "", "" },
                                                    { "EnrtyDateTime", "11", "Time", "130", "", "", "" },
                                                    { "TransHeadNumber", "99", "TransHeadNumber", "0", "", "", "" }
                                                  };
                // The count passed, 12, equals the first dimension of strArrColumns; adding a
                // column means growing both the array size and this number.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 12);
                objBOColSet.TotalCaption = 2;

                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // Error code -1 and the method name go to objErr; the null return is the only sign
                // of failure the caller gets.
                objErr.SetError(-1, "BLReportColumns : ColumnShowAuthentication", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Column settings for the group wise incentive report (156): one row per salesman, item
        /// group and incentive band, as ShowReportGroupWiseIncentive lists them.
        /// </summary>
        public BOColumnSettings ColumnShowGroupWiseIncentive(int intReport)
        {
            string[,] strArrColumns;
            BOColumnSettings objBOColSet = new BOColumnSettings();

            try
            {
                // Same layout as above with 13 rows. The quantity, gross, discount, net, total,
                // incentive and commission rows set all three flags, while Sales From and Sales To
                // set only the first. MasterKeyNumber again closes the list with number 99 and
                // width "0".
                strArrColumns = new string[13, 7] {
                                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },
                                                    { "MasterKeyName", "2", "Salesman", "160", "", "", "" },
                                                    { "ItemGroupName", "3", "Item Group", "140", "", "", "" },
                                                    { "SumOfItemQuantity", "4", "Quantity", "80", "1", "1", "1" },
                                                    { "SumOfGrossAmount", "5", "Gross", "100", "1", "1", "1" },
                                                    { "SumOfItemDiscAmount", "6", "Discount", "90", "1", "1", "1" },
                                                    { "SumOfItemNetAmount", "7", "Net", "100", "1", "1", "1" },
                                                    { "SumOfItemTotalAmount", "8", "Total", "100", "1", "1", "1" },
                                                    { "TotalSalesMinimum", "9", "Sales From", "90", "1", "", "" },
                                                    { "TotalSalesMaximum", "10", "Sales To", "90", "1", "", "" },
                                                    { "IncentiveAmount", "11", "Incentive", "90", "1", "1", "1" },
                                                    { "CommissionAmount", "12", "Commission", "90", "1", "1", "1" },
                                                    { "MasterKeyNumber", "99", "MasterKeyNumber", "0", "", "", "" }
                                                  };
                // 13 matches the array's first dimension, as above.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 13);
                objBOColSet.TotalCaption = 2;

                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // Same failure path as above: the error goes to objErr and null is returned.
                objErr.SetError(-1, "BLReportColumns : ColumnShowGroupWiseIncentive", Ex.Message);
                return null;
            }
        }
    }
}
