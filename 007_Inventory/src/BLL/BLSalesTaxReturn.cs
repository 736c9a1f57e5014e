/*
 * Builds sales tax return report tables, each with a leading 1-based SlNumber column. The static
 * sales type and report dates are copied into DASalesTaxReturn's statics when an instance is
 * constructed, so they must be set before construction. Each report method then fetches its table
 * from a new data-access object and adds the numbering.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

using BasicTools.BOL;
using GeneralTools.BOL;

using BasicTools.BLL;


namespace Inventory.BLL
{
    public class BLSalesTaxReturn
    {
        /// <summary>
        /// Static, so every instance writes its failures to the same object. Each report method
        /// records its name and the message here, then returns null.
        /// </summary>
        public static BOError objErr = new BOError();
        public static byte SalesTypeNumber { get; set; }
        public static DateTime ReportStartDate { get; set; }
        public static DateTime ReportStopDate { get; set; }

        /// <summary>
        /// Changes made to the static properties after this point reach the data layer only when
        /// another instance is constructed.
        /// </summary>
        public BLSalesTaxReturn()
        {
            Inventory.DAL.DASalesTaxReturn.SalesTypeNumber = SalesTypeNumber;
            Inventory.DAL.DASalesTaxReturn.ReportStartDate = ReportStartDate;
            Inventory.DAL.DASalesTaxReturn.ReportStopDate = ReportStopDate;
        }

        public DataTable B2BInvoices()
        {
            DataTable dtbData = new DataTable();
            Inventory.DAL.DASalesTaxReturn objDa = new Inventory.DAL.DASalesTaxReturn();
            try
            {
                int intSlNo = 1;

                dtbData = objDa.B2BInvoices();
                // Adds SlNumber as the first column and fills it 1, 2, 3 and so on in the order
                // Select() returns the rows. If the data layer returns null, this line throws and
                // the catch returns null.
                dtbData.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);

                dtbData.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtbData;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "B2BInvoices", exc.Message);
                return null;
            }
        }

        public DataTable B2CSmall()
        {
            DataTable dtbData = new DataTable();
            Inventory.DAL.DASalesTaxReturn objDa = new Inventory.DAL.DASalesTaxReturn();
            try
            {
                int intSlNo = 1;

                dtbData = objDa.B2CSmall();
                dtbData.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);

                dtbData.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtbData;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "B2CSmall", exc.Message);
                return null;
            }
        }

        public DataTable B2CLarge()
        {
            DataTable dtbData = new DataTable();
            Inventory.DAL.DASalesTaxReturn objDa = new Inventory.DAL.DASalesTaxReturn();
            try
            {
                int intSlNo = 1;

                dtbData = objDa.B2CLarge();
                dtbData.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);

                dtbData.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtbData;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "B2CLarge", exc.Message);
                return null;
            }
        }

        public DataTable HSNSummary()
        {
            DataTable dtbData = new DataTable();
            Inventory.DAL.DASalesTaxReturn objDa = new Inventory.DAL.DASalesTaxReturn();
            try
            {
                int intSlNo = 1;

                dtbData = objDa.HSNSummary();
                dtbData.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);

                dtbData.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtbData;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "HSNSummary", exc.Message);
                return null;
            }
        }

        public DataTable DocumentNumbers()
        {
            DataTable dtbData = new DataTable();
            Inventory.DAL.DASalesTaxReturn objDa = new Inventory.DAL.DASalesTaxReturn();
            try
            {
                int intSlNo = 1;

                dtbData = objDa.DocumentNumbers();
                dtbData.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);

                dtbData.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                // TransactionNumberStart and TransactionNumberStop are inserted at ordinals 1 and
                // 2, right after SlNumber. Each joins SeriesCode with the minimum or maximum
                // transaction number; for example, SeriesCode S with MinOfTransNumber 101 gives
                // S101. Convert.ToString turns DBNull into an empty string, so a null SeriesCode
                // yields just 101.
                dtbData.Columns.Add("TransactionNumberStart", typeof(string)).SetOrdinal(1);
                dtbData.Select().ToList().ForEach(rw =>
                {
                    rw["TransactionNumberStart"] = Convert.ToString(rw["SeriesCode"]) + Convert.ToString(rw["MinOfTransNumber"]);
                });

                dtbData.Columns.Add("TransactionNumberStop", typeof(string)).SetOrdinal(2);
                dtbData.Select().ToList().ForEach(rw =>
                {
                    rw["TransactionNumberStop"] = Convert.ToString(rw["SeriesCode"]) + Convert.ToString(rw["MaxOfTransNumber"]);
                });


                return dtbData;
            }
            catch (Exception exc)
            {
                objErr.SetError((sbyte)HierarchyTypes.Value, "DocumentNumbers", exc.Message);
                return null;
            }
        }
    }
}
