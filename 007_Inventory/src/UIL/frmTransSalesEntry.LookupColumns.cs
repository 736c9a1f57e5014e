/*
 * Builds the column layouts for the sales entry grids: the editable service grid on egcService,
 * plus the popup lookup columns and the dropdown column widths for egcItems. Each method fills a
 * string table with one row per column and turns each row into a DGVColumn or DGVWidth. It then
 * applies overrides for alignment, locking, focus and totals, and assigns the finished array to a
 * property of the grid control. In all three a width of zero hides the column, and any exception
 * is shown in a message box and not rethrown.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// This is the Sales Entry UI Form
    /// It displays and enables the Sales Invoice Entry
    /// </summary>
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        /// <summary>
        /// Builds the 26 columns of the service grid, taking caption, width, focus and lock state
        /// per column from the stored column settings and then forcing fixed rules on top of them.
        /// </summary>
        private void GridColumnService()
        {
            int l_intCounter = 0;
            string[,] l_strColumns;
            // One settings object is reused for every column, so each iteration reads whatever
            // FindSettingsService left in it for that column index.
            Inventory.BOL.BOSettingsColumn l_boSettingsColumn = new Inventory.BOL.BOSettingsColumn();
            UserControls.UIL.DGVColumn[] l_DGVColumn = new UserControls.UIL.DGVColumn[26];
            try
            {
                // Existing rows are cleared before the column set is replaced, and auto generation
                // is turned off so only the columns defined here appear.
                egcService.dgcMain.Rows.Clear();
                egcService.dgcMain.AutoGenerateColumns = false;
                // Only the name (field 0) and number (field 1) of each row are read below; titles
                // and widths come from the settings object instead of fields 2 and 3.
                string[,] l_strARColumns = new string[26, 5] {
                {"SlNumber","0","SlNo","40",""} ,
                {"ServiceCode","1","Code","100",""},
                {"ServiceName","2","Service","250",""},
                {"HSNCode","3","HSNCode","100",""},
                {"ItemDescription","4","Description","200",""},
                {"ItemQuantity","5","Quantity","80",""},
                {"PriceInclusive","6","Price (Incl)","100","PriceInclusive"},
                {"PriceExclude","7","Price(Excl)","80",""},
                {"ItemGrossAmount","8","GrossAmt","100",""},
                {"ItemDiscRate","9","Disc%","0",""},
                {"ItemDiscAmount","10","DiscAmt","0",""},
                {"ItemNetAmount","11","NetAmount","0",""},
                {"GSTRate","12","Tax%","50",""},
                {"GSTAmount","13","TaxAmt","70",""},
                {"CessRate","14","Cess%","0",""},
                {"CessAmount","15","CessAmt","0",""},
                {"KFCRate","16","KFC%","0",""},
                {"KFCAmount","17","KFCAmt","0",""},
                {"ItemTotalAmount","18","Total","100",""},
                {"IGSTRate","19","IGST%","50",""},
                {"IGSTAmount","20","IGSTAmt","70",""},
                {"CGSTRate","21","CGST%","50",""},
                {"CGSTAmount","22","CGSTAmt","70",""},
                {"SGSTRate","23","SGST%","50",""},
                {"SGSTAmount","24","SGSTAmt","70",""},
                {"ServiceNumber","25","ServiceNumber","0",""}};
                l_strColumns = l_strARColumns;
                for (l_intCounter = 0; l_intCounter < 26; l_intCounter++)
                {
                    l_DGVColumn[l_intCounter] = new UserControls.UIL.DGVColumn();
                    // Loads the stored settings for column l_intCounter into l_boSettingsColumn
                    // before its values are copied.
                    FindSettingsService(l_boSettingsColumn, l_intCounter);
                    // This Focus value is a default that the stored ColumnFocus replaces a few
                    // lines later.
                    l_DGVColumn[l_intCounter].Focus = true;
                    l_DGVColumn[l_intCounter].Visible = true;
                    l_DGVColumn[l_intCounter].Order = l_intCounter;
                    l_DGVColumn[l_intCounter].Name = l_strColumns[l_intCounter, 0];
                    l_DGVColumn[l_intCounter].Number = Convert.ToInt16(l_strColumns[l_intCounter, 1]);
                    l_DGVColumn[l_intCounter].Title = l_boSettingsColumn.ViewCaption;
                    l_DGVColumn[l_intCounter].Width = l_boSettingsColumn.ViewWidth;
                    l_DGVColumn[l_intCounter].Focus = l_boSettingsColumn.ColumnFocus;
                    l_DGVColumn[l_intCounter].Locked = l_boSettingsColumn.ColumnLocked;
                    // A stored width of 0 hides the column, e.g. ItemDiscRate when its settings
                    // width is 0.
                    if (l_DGVColumn[l_intCounter].Width == 0) { l_DGVColumn[l_intCounter].Visible = false; }
                    l_DGVColumn[l_intCounter].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // These overrides run after the loop, so they win over any stored focus or lock
                // setting for these columns.
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.SlNo].Locked = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.SlNo].Focus = false;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.HSNCode].Focus = false;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemDescription].Focus = false;
                // ServiceName opens a lookup whose rows are fetched from the service master each
                // time the columns are built.
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ServiceName].HasLookup = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ServiceName].LookupData =
                    new ServiceInvoice.BLL.BLMstrServices().SearchDetails();
                // Columns flagged as Total are the amount columns the grid sums.
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemGrossAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemDiscAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemNetAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.GSTAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemTotalAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.IGSTAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.CGSTAmount].Total = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.SGSTAmount].Total = true;
                
                // The columns from ServiceCode through ItemDescription in the enum order are left
                // aligned, while all others keep the right alignment set in the loop.
                for (l_intCounter = (int)ServiceInvoice.BOL.eColTransService.ServiceCode;
                    l_intCounter <= (int)ServiceInvoice.BOL.eColTransService.ItemDescription; 
                    l_intCounter++)
                {
                    l_DGVColumn[l_intCounter].Align = DataGridViewContentAlignment.MiddleLeft;
                }
                // Every column from ItemNetAmount through ServiceNumber in the enum order is
                // locked and loses focus, whatever the stored settings say.
                for (l_intCounter = (int)ServiceInvoice.BOL.eColTransService.ItemNetAmount;
                    l_intCounter <= (int)ServiceInvoice.BOL.eColTransService.ServiceNumber;
                    l_intCounter++)
                {
                    l_DGVColumn[l_intCounter].Locked = true;
                    l_DGVColumn[l_intCounter].Focus = false;
                }
                // Gross and discount amounts are also locked and skipped by focus, in addition to
                // the range above.
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemGrossAmount].Focus = false;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemGrossAmount].Locked = true;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemDiscAmount].Focus = false;
                l_DGVColumn[(int)ServiceInvoice.BOL.eColTransService.ItemDiscAmount].Locked = true;

                egcService.TotalCaption = 2;
                egcService.TotalValidation = 25;
                // Assigned only after all overrides, so the grid receives the final column
                // definitions.
                egcService.GridColumns = l_DGVColumn;
                egcService.dgcMain.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                for (l_intCounter = 1; l_intCounter < egcItems.dgcMain.Columns.Count; l_intCounter++)
                {
                    egcItems.dgcMain.Columns[l_intCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception l_eException)
            {
                // Errors are shown with the method name as caption and swallowed; a failure before
                // the assignment above leaves the rows already cleared but no new columns set.
                MessageBox.Show(l_eException.Message, "GridColumnService",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the eight read-only columns of the item lookup popup on egcItems, with captions
        /// and widths taken straight from the table below.
        /// </summary>
        private void GridColumnItemLookup()
        {
            int l_intCounter = 0;
            string[,] l_strColumns;
            UserControls.UIL.DGVColumn[] l_DGVColumn = new UserControls.UIL.DGVColumn[8];
            try
            {

                // Field 5 is the format flag, "1" on the numeric columns MRP, Price, Stock and
                // Cost; field 4 is not read.
                string[,] l_strARColumns = new string[8, 6] {
                {"SlNumber","0","SlNo","40","",""} ,
                {"CodeColumn","1","Code","100","",""},
                {"NameColumn","2","Description","250","",""},
                {"MaxRetailPrice","3","MRP","80","","1"},
                {"SalesPrice","4","Price","80","","1"},
                {"CurrentStock","5","Stock","80","","1"},
                {"ItemCostPrice","6","Cost","80","","1"},
                {"NumberColumn","7","ItemNumber","0","",""}};
                l_strColumns = l_strARColumns;
                // Hiding is done by zeroing the width before the loop; the table is created fresh
                // on each call, so these edits never carry over to a later call.
                if (!boOption.ShowItemCost) { l_strColumns[6, 3] = "0"; }
                if (!boOption.ShowItemStock) { l_strColumns[5, 3] = "0"; }
                for (l_intCounter = 0; l_intCounter < 8; l_intCounter++)
                {
                    l_DGVColumn[l_intCounter] = new UserControls.UIL.DGVColumn();
                    l_DGVColumn[l_intCounter].Focus = true;
                    // Every lookup column is locked, so the popup is used only for picking an
                    // item.
                    l_DGVColumn[l_intCounter].Locked = true;
                    l_DGVColumn[l_intCounter].Visible = true;
                    l_DGVColumn[l_intCounter].Order = l_intCounter;
                    l_DGVColumn[l_intCounter].Name = l_strColumns[l_intCounter, 0];
                    l_DGVColumn[l_intCounter].Title = l_strColumns[l_intCounter, 2];
                    l_DGVColumn[l_intCounter].Number = Convert.ToInt16(l_strColumns[l_intCounter, 1]);
                    l_DGVColumn[l_intCounter].Width = Convert.ToInt16(l_strColumns[l_intCounter, 3]);
                    if (l_DGVColumn[l_intCounter].Width == 0) { l_DGVColumn[l_intCounter].Visible = false; }
                    l_DGVColumn[l_intCounter].Align = DataGridViewContentAlignment.MiddleRight;
                    // The format flag string is converted with BLCommon.UnboxByte and stored as
                    // the column format.
                    l_DGVColumn[l_intCounter].Format = BLCommon.UnboxByte(l_strColumns[l_intCounter, 5]);
                }
                // Only the Code and Description columns are left aligned; the rest stay right
                // aligned.
                l_DGVColumn[1].Align = DataGridViewContentAlignment.MiddleLeft;
                l_DGVColumn[2].Align = DataGridViewContentAlignment.MiddleLeft;
                egcItems.GridColumnPopup = l_DGVColumn;

            }
            catch (Exception l_eException)
            {
                MessageBox.Show(l_eException.Message, "GridColumnItemLookup",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the dropdown column widths for egcItems from the LookupDropColWidth option, which
        /// packs four two-digit widths into one string.
        /// </summary>
        private void GridColumnItemDropdown()
        {
            int l_intCounter = 0;
            string[,] l_strColumns;
            // These starting values are replaced inside the try block once the option string is
            // parsed.
            int l_intCodeWidth = 70;
            int l_intDescriptionWidth = 70;
            int l_intPricelWidth = 70;
            int l_intStockWidth = 70;
            string l_strLookupDropWidth = "";
            UserControls.UIL.DGVWidth[] l_DGVColumn = new UserControls.UIL.DGVWidth[6];

            try
            {
                l_strLookupDropWidth = BLCommon.UnboxString(boOption.LookupDropColWidth, 250);
                // Any option value shorter than eight characters is replaced by the default
                // "70151515".
                if (l_strLookupDropWidth.Length < 8) { l_strLookupDropWidth = "70151515"; }
                // Characters 0-1, 2-3, 4-5 and 6-7 give the code, description, price and stock
                // widths; for "70151515" that is 70, 15, 15 and 15.
                l_intCodeWidth = BLCommon.UnboxInteger(l_strLookupDropWidth.Substring(0, 2));
                l_intDescriptionWidth = BLCommon.UnboxInteger(l_strLookupDropWidth.Substring(2, 2));
                l_intPricelWidth = BLCommon.UnboxInteger(l_strLookupDropWidth.Substring(4, 2));
                l_intStockWidth = BLCommon.UnboxInteger(l_strLookupDropWidth.Substring(6, 2));

                // Field 1 holds the width and field 3 the format flag; CurrentStock starts at
                // width 0 and is filled in only when stock is shown.
                string[,] l_strARColumns = new string[6, 4] {
                {"SlNumber","0","",""} ,
                {"dgvColSearchString",l_intCodeWidth.ToString(),"",""},
                {"ItemCode",l_intDescriptionWidth.ToString(),"",""},
                {"SalesPrice",l_intPricelWidth.ToString(),"","1"},
                {"CurrentStock","0","","1"},
                {"dgvColSearchValue","0","",""}};
                l_strColumns = l_strARColumns;
                // With stock shown the default gives widths 70, 15, 15, 15; with stock hidden the
                // stock width is taken from the code width, giving 55, 15, 15 and a hidden stock
                // column.
                if (boOption.ShowItemStock)
                { l_strColumns[4, 1] = l_intStockWidth.ToString(); }
                else
                { l_intCodeWidth = l_intCodeWidth - l_intStockWidth; }
                // Writes the code width back into row 1 after the stock adjustment, replacing the
                // value placed there when the table was built.
                l_strColumns[1, 1] = l_intCodeWidth.ToString();

                for (l_intCounter = 0; l_intCounter < 6; l_intCounter++)
                {
                    l_DGVColumn[l_intCounter] = new UserControls.UIL.DGVWidth();
                    l_DGVColumn[l_intCounter].Name = l_strColumns[l_intCounter, 0];
                    l_DGVColumn[l_intCounter].Width = Convert.ToInt16(l_strColumns[l_intCounter, 1]);
                    if (l_DGVColumn[l_intCounter].Width == 0) { l_DGVColumn[l_intCounter].Visible = false; }
                    l_DGVColumn[l_intCounter].Align = DataGridViewContentAlignment.MiddleRight;
                    // The format flag goes through BLCommon.CheckByteToBool, so only the rows
                    // marked "1" (SalesPrice and CurrentStock) get the flag set.
                    l_DGVColumn[l_intCounter].Format = BLCommon.CheckByteToBool(l_strColumns[l_intCounter, 3]);
                }
                // Only the dgvColSearchString column is left aligned.
                l_DGVColumn[1].Align = DataGridViewContentAlignment.MiddleLeft;
                egcItems.GridColumnWidth = l_DGVColumn;

            }
            catch (Exception l_eException)
            {
                MessageBox.Show(l_eException.Message, "GridColumnItemDropdown",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
