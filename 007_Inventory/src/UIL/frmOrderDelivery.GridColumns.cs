/*
 * Builds the column definitions for the egcItems entry grid, its item lookup popup and its
 * dropdown list, and applies per-field header settings to the delivery form's labels and input
 * controls. GridColumnSettings combines a fixed 40-row layout with saved settings fetched through
 * FindSettingsDetails, then forces locks, focus, lookups and total flags and hands the array to
 * egcItems.GridColumns. GridColumnItemLookup and GridColumnItemDropdown build fixed layouts for
 * egcItems.GridColumnPopup and egcItems.GridColumnWidth straight from their own tables.
 * HeadFieldSettings reads the head settings table for boHead.TransTypeNumber and sets visibility,
 * caption, tab stop and lock state per header field. Every method catches any exception and shows
 * it in a message box instead of passing it on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using TransTools.BOL;
using UserControls.UIL;
using Inventory.BLL;
using MasterTools.BLL;
using Inventory.BOL;
using Accounts.BLL;
using Member.UIL;
using TransTools.BLL;

namespace Inventory.UIL
{
    public partial class frmOrderDelivery : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        /// <summary>
        /// Builds the 40 main grid columns. Each column's name and number come from strColumn,
        /// while its caption, width, focus and lock come from boData as filled by
        /// FindSettingsDetails for the same position, so editing the caption or width text in
        /// strColumn does not change the grid. The fixed overrides after the loop then take
        /// precedence over the saved settings.
        /// </summary>
        private void GridColumnSettings()
        {
            int N = 0;
            string[,] strData;
            // One BOSettingsColumn is reused for all 40 columns; its values are copied into
            // arrColumn[N] right after each FindSettingsDetails call, before the next call refills
            // it.
            BOSettingsColumn boData = new BOSettingsColumn();
            // The array size, the row count of strColumn and the loop bound are all 40 and must
            // change together; an extra row would be ignored, and a missing row would throw inside
            // the loop and abort the setup.
            DGVColumn[] arrColumn = new DGVColumn[40];
            try
            {
                // Existing rows are cleared before the columns are replaced, and
                // AutoGenerateColumns is off so a bound data source cannot add columns of its own.
                egcItems.dgcMain.Rows.Clear();
                egcItems.dgcMain.AutoGenerateColumns = false;
                // Row layout: column name, numeric column id taken from the enum, caption, width
                // and a fifth field. Row position matters because later lines index arrColumn by
                // enum value; for example eColTransSales.LedgerName must equal 37, the position of
                // the LedgerName row, or the supplier lookup would land on another column.
                string[,] strColumn = new string[,]
                { 
                    {"SlNumber",                    ((short)eColTransBasic.SlNumber).ToString(),                "SlNo",         "40",   "SlNumber"},
                    {"ItemCode",                    ((short)eColTransBasic.ItemCode).ToString(),                "Code",         "100",  "ItemCode"},
                    {"ItemName",                    ((short)eColTransBasic.ItemName).ToString(),                "Item",         "250",  ""},
                    {"ItemRemarks",                 ((short)eColTransBasic.ItemRemarks).ToString(),             "Remarks",      "0",    ""},
                    {"BatchCode",                   ((short)eColTransBasic.BatchCode).ToString(),               "BatchCode",    "0",    ""},
                    {"UnitCode",                    ((short)eColTransBasic.UnitCode).ToString(),                "Unit",         "0",    "0"},
                    {"HSNCode",                     ((short)eColTransBasic.HSNCode).ToString(),                 "HSNC",         "100",  "HSNCode"},
                    {"ExpiryDate",                  ((short)eColTransBasic.ExpiryDate).ToString(),              "ExpiryDate",   "0",    ""},
                    {"PriceType",                   ((short)eColTransSales.PriceType).ToString(),               "PType",        "50",   "PriceType"},
                    {"MRPrice",                     ((short)eColTransSales.MRPrice).ToString(),                 "MRP",          "0",    "MRPrice"},
                    {"Quantity",                    ((short)eColTransSales.Quantity).ToString(),                "Quantity",     "80",   "ItemQuantity"},
                    {"DiscQuantity",                ((short)eColTransSales.DiscQuantity).ToString(),            "Free",         "0",    "DiscQuantity"},
                    {"UnitPriceInc",                ((short)eColTransSales.UnitPriceInc).ToString(),            "Price(Incl)",  "100",  "UnitPriceInc"},
                    {"UnitPriceExc",                ((short)eColTransSales.UnitPriceExc).ToString(),            "Price(Excl)",  "100",  "UnitPriceExc"},
                    {"ExtraPrice",                  ((short)eColTransSales.ExtraPrice).ToString(),              "ExtraPrice",   "0",    ""},
                    {"NetUnitPrice",                ((short)eColTransSales.NetUnitPrice).ToString(),            "NetPrice",     "0",    "NetUnitPrice"},
                    {"GrossAmount",                 ((short)eColTransSales.GrossAmount).ToString(),             "GrossAmount",  "100",  "GrossAmount"},
                    {"DiscRate",                    ((short)eColTransSales.DiscRate).ToString(),                "Disc%",        "50",   ""},
                    {"DiscAmount",                  ((short)eColTransSales.DiscAmount).ToString(),              "DiscAmt",      "70",   ""},
                    {"SpDiscRate",                  ((short)eColTransSales.SpDiscRate).ToString(),              "SpDisc%",      "0",    ""},
                    {"SpDiscAmount",                ((short)eColTransSales.SpDiscAmount).ToString(),            "SpDiscAmt",    "0",    ""},
                    {"NetAmount",                   ((short)eColTransSales.NetAmount).ToString(),               "NetAmount",    "100",  ""},
                    {"GSTRate",                     ((short)eColTransSales.GSTRate).ToString(),                 BOGeneralOption.TaxCaption +" %",  "50",   "GSTRate"},
                    {"GSTAmount",                   ((short)eColTransSales.GSTAmount).ToString(),               BOGeneralOption.TaxCaption +" Amt",  "70",   ""},
                    {"CessRate",                    ((short)eColTransSales.CessRate).ToString(),                "Cess%",        "50",   ""},
                    {"CessAmount",                  ((short)eColTransSales.CessAmount).ToString(),              "CessAmt",      "70",   ""},
                    {"AddCessRate",                 ((short)eColTransSales.AddCessRate).ToString(),             "AddCess%",     "50",   ""},
                    {"AddCessAmount",               ((short)eColTransSales.AddCessAmount).ToString(),           "AddCessAmt",   "70",   ""},
                    {"TotalAmount",                 ((short)eColTransSales.TotalAmount).ToString(),             "TotalAmount",  "100",  ""},
                    {"ItemCostAmount",              ((short)eColTransSales.ItemCostAmount).ToString(),          "ItemCostAmount",               "0",    ""},
                    {"IGSTRate",                    ((short)eColTransSales.IGSTRate).ToString(),                "IGST%",                      "0",  ""},
                    {"IGSTAmount",                  ((short)eColTransSales.IGSTAmount).ToString(),              "IGSTAmt",                 "0",     ""},
                    {"CGSTRate",                    ((short)eColTransSales.CGSTRate).ToString(),                "CGST%",                      "0",  ""},
                    {"CGSTAmount",                  ((short)eColTransSales.CGSTAmount).ToString(),              "CGSTAmt",                 "0",     ""},
                    {"SGSTRate",                    ((short)eColTransSales.SGSTRate).ToString(),                "SGST%",                      "0",    ""},
                    {"SGSTAmount",                  ((short)eColTransSales.SGSTAmount).ToString(),              "SGSTAmt",                 "0",     ""},
                    {"ItemNumber",                  ((short)eColTransSales.ItemNumber).ToString(),              "ItemNumber",                    "0",    ""},
                    {"LedgerName",                  ((short)eColTransSales.LedgerName).ToString(),              "Supplier",         "250",  ""},
                    {"ServiceRate",                 ((short)eColTransDelivery.ServiceRate).ToString(),          "Comm%",         "40",  ""},
                    {"ServiceAmount",               ((short)eColTransDelivery.ServiceAmount).ToString(),        "Commission",         "70",  ""}
                };
                strData = strColumn;
                for (N = 0; N < 40; N++)
                {
                    arrColumn[N] = new DGVColumn();
                    // FindSettingsDetails has to run before the reads below, since boData
                    // otherwise still holds the previous column's values.
                    FindSettingsDetails(boData, N);
                    // Focus is only a default here; it is replaced by the saved ColumnFocus a few
                    // lines down.
                    arrColumn[N].Focus = true;
                    arrColumn[N].Visible = true;
                    arrColumn[N].Order = N;
                    arrColumn[N].Name = strData[N, 0];
                    arrColumn[N].Title = boData.ViewCaption;
                    // The enum value was turned into text in the table and is parsed back to a
                    // short here; a non-numeric entry would throw and abort the whole setup.
                    arrColumn[N].Number = Convert.ToInt16(strData[N, 1]);
                    arrColumn[N].Width = boData.ViewWidth;
                    arrColumn[N].Focus = boData.ColumnFocus;
                    arrColumn[N].Locked = boData.ColumnLocked;
                    // A width of zero hides the column rather than removing it, so every column
                    // keeps its index and number in the array.
                    if (arrColumn[N].Width == 0)
                    {
                        arrColumn[N].Visible = false;
                    }

                    // Every column starts right-aligned for the numeric majority; the text columns
                    // are switched to left alignment after the loop.
                    arrColumn[N].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // These assignments run after the saved settings are applied, so they win: the
                // serial number column is always locked and skipped by focus, and the item code is
                // always focusable, whatever the settings table says.
                arrColumn[(int)eColTransBasic.SlNumber].Locked = true;
                arrColumn[(int)eColTransBasic.SlNumber].Focus = false;
                arrColumn[(int)eColTransBasic.ItemCode].Focus = true;
                // ItemName takes dtItemLookup as that field stands when this method runs; if the
                // field is later pointed at a new table, LookupData keeps the old one.
                arrColumn[(int)eColTransBasic.ItemName].HasLookup = true;
                arrColumn[(int)eColTransBasic.ItemName].LookupData = dtItemLookup;
                arrColumn[(int)eColTransSales.LedgerName].HasLookup = true;
                // The supplier lookup is loaded afresh through ListAccountCreditors on each call
                // of this method.
                arrColumn[(int)eColTransSales.LedgerName].LookupData = new BLMstrLedger().ListAccountCreditors();
                // Computed amount columns are locked regardless of settings, so net, tax, cess and
                // total figures cannot be typed over.
                arrColumn[(int)eColTransSales.NetAmount].Locked = true;
                arrColumn[(int)eColTransSales.GSTAmount].Locked = true;
                arrColumn[(int)eColTransSales.CessAmount].Locked = true;
                arrColumn[(int)eColTransSales.AddCessAmount].Locked = true;
                arrColumn[(int)eColTransSales.TotalAmount].Locked = true;
                // Total is set only on quantity and amount columns; rate and price columns, the
                // IGST, CGST and SGST split and the commission columns are left unset.
                arrColumn[(int)eColTransSales.Quantity].Total = true;
                arrColumn[(int)eColTransSales.DiscQuantity].Total = true;
                arrColumn[(int)eColTransSales.GrossAmount].Total = true;
                arrColumn[(int)eColTransSales.DiscAmount].Total = true;
                arrColumn[(int)eColTransSales.SpDiscAmount].Total = true;
                arrColumn[(int)eColTransSales.NetAmount].Total = true;
                arrColumn[(int)eColTransSales.GSTAmount].Total = true;
                arrColumn[(int)eColTransSales.CessAmount].Total = true;
                arrColumn[(int)eColTransSales.AddCessAmount].Total = true;
                arrColumn[(int)eColTransSales.TotalAmount].Total = true;
                // Indices 1 to 6 are ItemCode, ItemName, ItemRemarks, BatchCode, UnitCode and
                // HSNCode by row position; inserting a row near the top would shift which columns
                // get left alignment.
                for (N = 1; N <= 6; N++)
                {
                    arrColumn[N].Align = DataGridViewContentAlignment.MiddleLeft;
                }
                arrColumn[(int)eColTransSales.LedgerName].Align = DataGridViewContentAlignment.MiddleLeft;

                egcItems.TotalCaption = 2;
                egcItems.TotalValidation = 39; 
                // Columns are handed to the grid only at the end, so an earlier exception leaves
                // GridColumns unchanged while the rows cleared above stay cleared.
                egcItems.GridColumns = arrColumn;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad numeric entry or a failed creditor lookup, is
                // reported with the method name as the caption and not rethrown.
                MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Defines the 13 columns of the item lookup popup entirely from its own table: unlike the
        /// main grid, caption and width are read from strColumn, and every column is locked.
        /// </summary>
        private void GridColumnItemLookup()
        {
            int N = 0;
            string[,] strData;
            DGVColumn[] arrColumn = new DGVColumn[13];
            try
            {
                // Row layout: name, column number, caption, width, an empty field, and a format
                // flag. Widths of 0 hide MemberPrice, DealerPrice, BranchPrice, PurchasePrice,
                // MinOperatePrice and NumberColumn, leaving seven visible columns.
                string[,] strColumn = new string[,]
                { 
                    {"SlNumber",        "0",    "SlNo",         "40",   "",  ""},	
                    {"CodeColumn",      "1",    "Code",         "100",  "",  ""},
                    {"NameColumn",      "2",    "Description",  "250",  "",  ""},
                    {"MaxRetailPrice",  "3",    "MRP",          "80",   "",  "1"},
                    {"ItemCostPrice",   "4",    "Cost",         "80",   "",  "1"},
                    {"CurrentStock",    "5",    "Stock",        "80",   "",  "1"},
                    {"RetailPrice",     "6",    "Price",        "80",   "",  "1"},
                    {"MemberPrice",     "7",    "Price",        "0",    "",  "1"},
                    {"DealerPrice",     "8",    "Price",        "0",    "",  "1"},
                    {"BranchPrice",     "9",    "Price",        "0",    "",  "1"},
                    {"PurchasePrice",   "10",   "Purchase",     "0",    "",  "1"},
                    {"MinOperatePrice", "11",   "MOP",          "0",    "",  "1"},	
                    {"NumberColumn",    "12",   "ItemNumber",   "0",    "",  ""}
                };
                strData = strColumn;
                // The bound 13 must match both the array size and the table's row count.
                for (N = 0; N < 13; N++)
                {
                    arrColumn[N] = new DGVColumn();
                    arrColumn[N].Focus = true;
                    arrColumn[N].Locked = true;
                    arrColumn[N].Visible = true;
                    arrColumn[N].Order = N;
                    arrColumn[N].Name = strData[N, 0];
                    arrColumn[N].Title = strData[N, 2];
                    arrColumn[N].Number = Convert.ToInt16(strData[N, 1]);
                    arrColumn[N].Width = Convert.ToInt16(strData[N, 3]);
                    // For example MemberPrice has width "0", so Width becomes 0 and the column is
                    // hidden while keeping its place at index 7.
                    if (arrColumn[N].Width == 0)
                    {
                        arrColumn[N].Visible = false;
                    }
                    arrColumn[N].Align = DataGridViewContentAlignment.MiddleRight;
                    // The sixth field goes through BLCommon.UnboxByte into Format; rows 3 to 11
                    // carry "1" and the rest pass an empty string.
                    arrColumn[N].Format = BasicTools.BLL.BLCommon.UnboxByte(strData[N, 5]);
                }

                // Code and description are text, so they override the right alignment set for all
                // columns in the loop.
                arrColumn[1].Align = DataGridViewContentAlignment.MiddleLeft;
                arrColumn[2].Align = DataGridViewContentAlignment.MiddleLeft;

                // Assigned last, so a failure while building leaves GridColumnPopup as it was.
                egcItems.GridColumnPopup = arrColumn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets the five dropdown list columns; only dgvColSearchString has a non-zero width, so
        /// the other four are marked hidden.
        /// </summary>
        private void GridColumnItemDropdown()
        {
            int N = 0;
            string[,] strData;
            DGVWidth[] arrColumn = new DGVWidth[5];
            try
            {
                // Row layout: name, width, an empty field, and a format flag that is "1" only for
                // RetailPrice and CurrentStock.
                string[,] strColumn = new string[,]
                { 
                    {"SlNumber",        "0",    "",  ""},	
                    {"dgvColSearchString","100","",  ""},
                    {"RetailPrice",     "0",    "",  "1"},
                    {"CurrentStock",    "0",    "",   "1"},
                    {"dgvColSearchValue","0",   "", ""}
                };
                strData = strColumn;
                for (N = 0; N < 5; N++)
                {
                    arrColumn[N] = new DGVWidth();
                    arrColumn[N].Name = strData[N, 0];
                    arrColumn[N].Width = Convert.ToInt16(strData[N, 1]);
                    if (arrColumn[N].Width == 0)
                    {
                        arrColumn[N].Visible = false;
                    }
                    arrColumn[N].Align = DataGridViewContentAlignment.MiddleRight;
                    // Format here comes from BLCommon.CheckByteToBool, whereas the popup passes
                    // the same kind of flag through UnboxByte.
                    arrColumn[N].Format = BasicTools.BLL.BLCommon.CheckByteToBool(strData[N, 3]);
                }

                // Only the search text column is left-aligned; the rest keep the right alignment
                // from the loop.
                arrColumn[1].Align = DataGridViewContentAlignment.MiddleLeft;
                egcItems.GridColumnWidth = arrColumn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the header settings table for the current transaction type to the form's header
        /// controls, row by row. Each row gives a field number, a caption and three flags: the
        /// width flag drives visibility, the focus flag drives TabStop, and the lock flag makes
        /// text boxes read-only or disables combo boxes and buttons.
        /// </summary>
        private void HeadFieldSettings()
        {
            int intColNo = 0;
            string strCaption = "";
            bool blnViewWidth = false; bool blnLocked = false; bool blnFocus = false;
            DataTable dtTable = new DataTable();
            try
            {
                // The table is chosen by boHead.TransTypeNumber as it stands when this method is
                // called.
                dtTable = new BLConfigSettingsColumn().GetHeadSettingsTable(boHead.TransTypeNumber);
                // When no table comes back the method returns early, skipping even the forced
                // visibility settings at the end, so the header stays as designed.
                if (dtTable == null)
                {
                    return;
                }
                // Rows are applied in table order, so if two rows share a field number the later
                // one wins; an empty table changes nothing but the forced settings below.
                for (int k = 0; k < dtTable.Rows.Count; k++)
                {
                    intColNo = BLCommon.UnboxInteger(dtTable.Rows[k]["ColumnNumber"]);
                    strCaption = BLCommon.UnboxString(dtTable.Rows[k]["ValueViewCaption"], 250);
                    // ValueViewWidth is read as a flag, not a width: true shows the field, false
                    // hides it.
                    blnViewWidth = BLCommon.CheckByteToBool(dtTable.Rows[k]["ValueViewWidth"]);
                    blnLocked = BLCommon.CheckByteToBool(dtTable.Rows[k]["ValueColumnLocked"]);
                    blnFocus = BLCommon.CheckByteToBool(dtTable.Rows[k]["ValueColumnFocus"]);
                    // Field numbers matched by no case, such as 10 to 20, are passed over
                    // silently; there is no default branch.
                    switch (intColNo)
                    {
                        // These field numbers are matched and ignored, so their settings have no
                        // effect on the header, the same as an unlisted number.
                        case 4: break;
                        case 7: break;
                        case 23: break;
                        case 24: break;
                        case 25: break;
                        case 26: break;
                        case 27: break;
                        case 28: break;
                        case 29: break;
                        case 32: break;
                        case 33: break;
                        case 34: break;

                        // Field 1 drives the series label and combo; when locked the combo is
                        // disabled instead of being made read-only.
                        case 1:
                            lblSeries.Visible = blnViewWidth;
                            lblSeries.Text = strCaption;
                            cboSeries.Visible = blnViewWidth;
                            cboSeries.TabStop = blnFocus;
                            cboSeries.Enabled = (!blnLocked);
                            break;

                        // Field 2 sets the transaction number's caption and tab stop; its
                        // visibility and read-only state are overridden after the loop.
                        case 2:
                            lblNumber.Visible = blnViewWidth; lblNumber.Text = strCaption;
                            txtTransNumber.Visible = blnViewWidth;
                            txtTransNumber.TabStop = blnFocus;
                            txtTransNumber.ReadOnly = blnLocked;
                            break;

                        case 3:
                            lblDate.Visible = blnViewWidth; lblDate.Text = strCaption;
                            mskTransDate.Visible = blnViewWidth;
                            mskTransDate.TabStop = blnFocus; mskTransDate.ReadOnly = blnLocked;
                            break;

                        case 5:
                            lblCustName.Visible = blnViewWidth; lblCustName.Text = strCaption;
                            txtCustName.Visible = blnViewWidth;
                            txtCustName.TabStop = blnFocus; txtCustName.ReadOnly = blnLocked;
                            break;

                        case 6:
                            lblCustAddress.Visible = blnViewWidth; lblCustAddress.Text = strCaption;
                            txtCustAddress.Visible = blnViewWidth;
                            txtCustAddress.TabStop = blnFocus;
                            txtCustAddress.ReadOnly = blnLocked;
                            break;

                        case 8:
                            lblCustPhone.Visible = blnViewWidth; lblCustPhone.Text = strCaption;
                            txtCustPhone.Visible = blnViewWidth;
                            txtCustPhone.TabStop = blnFocus;
                            txtCustPhone.ReadOnly = blnLocked;
                            break;

                        case 9:
                            lblCustPlace.Visible = blnViewWidth; lblCustPlace.Text = strCaption;
                            txtCustPlace.Visible = blnViewWidth;
                            txtCustPlace.TabStop = blnFocus;
                            txtCustPlace.ReadOnly = blnLocked;
                            break;

                        case 42:
                            lblDescription.Visible = blnViewWidth; lblDescription.Text = strCaption;
                            txtDescription.Visible = blnViewWidth;
                            txtDescription.TabStop = blnFocus;
                            txtDescription.ReadOnly = blnLocked;
                            break;

                        case 21:
                            lblDocNumber.Visible = blnViewWidth; lblDocNumber.Text = strCaption;
                            txtDocNumber.Visible = blnViewWidth;
                            txtDocNumber.TabStop = blnFocus;
                            txtDocNumber.ReadOnly = blnLocked;
                            break;

                        case 22:
                            lblDocDate.Visible = blnViewWidth; lblDocDate.Text = strCaption;
                            mskDocDate.Visible = blnViewWidth;
                            mskDocDate.TabStop = blnFocus;
                            mskDocDate.ReadOnly = blnLocked;
                            break;

                        case 30:
                            lblMember.Visible = blnViewWidth; lblMember.Text = strCaption;
                            txtMemCode.Visible = blnViewWidth;
                            txtMemCode.TabStop = blnFocus;
                            txtMemCode.ReadOnly = blnLocked;
                            // Field 30 also drives the search and create buttons, so hiding or
                            // locking the member field hides or disables both buttons with it.
                            btnSearchMember.Visible = blnViewWidth;
                            btnSearchMember.Enabled = (!blnLocked);
                            btnCreateMember.Visible = blnViewWidth;
                            btnCreateMember.Enabled = (!blnLocked);
                            break;

                        case 31:
                            lblSalesman.Visible = blnViewWidth; lblSalesman.Text = strCaption;
                            cboSalesman.Visible = blnViewWidth;
                            cboSalesman.TabStop = blnFocus;
                            cboSalesman.Enabled = (!blnLocked);
                            break;

                        case 35:
                            lblExpenses.Visible = blnViewWidth; lblExpenses.Text = strCaption;
                            txtExpenses.Visible = blnViewWidth;
                            txtExpenses.TabStop = blnFocus;
                            txtExpenses.ReadOnly = blnLocked;
                            break;

                        case 36:
                            lblOtherCharges.Visible = blnViewWidth; lblOtherCharges.Text = strCaption;
                            txtOtherCharges.Visible = blnViewWidth;
                            txtOtherCharges.TabStop = blnFocus;
                            txtOtherCharges.ReadOnly = blnLocked;
                            break;

                        // One setting covers both discount boxes: rate and amount share
                        // visibility, tab stop and lock; fields 38 and 40 do the same for the
                        // special discount boxes and the cash received and balance boxes.
                        case 37:
                            lblDiscount.Visible = blnViewWidth; lblDiscount.Text = strCaption;
                            txtDiscRate.Visible = blnViewWidth;
                            txtDiscRate.TabStop = blnFocus;
                            txtDiscRate.ReadOnly = blnLocked;
                            txtDiscAmount.Visible = blnViewWidth;
                            txtDiscAmount.TabStop = blnFocus;
                            txtDiscAmount.ReadOnly = blnLocked;
                            break;

                        case 38:
                            lblSpDiscount.Visible = blnViewWidth; lblSpDiscount.Text = strCaption;
                            txtSpDiscRate.Visible = blnViewWidth;
                            txtSpDiscRate.TabStop = blnFocus;
                            txtSpDiscRate.ReadOnly = blnLocked;
                            txtSpDiscAmount.Visible = blnViewWidth;
                            txtSpDiscAmount.TabStop = blnFocus;
                            txtSpDiscAmount.ReadOnly = blnLocked;
                            break;

                        case 39:
                            lblRoundOff.Visible = blnViewWidth; lblRoundOff.Text = strCaption;
                            txtRoundOff.Visible = blnViewWidth;
                            txtRoundOff.TabStop = blnFocus;
                            txtRoundOff.ReadOnly = blnLocked;
                            break;

                        case 40:
                            lblTender.Visible = blnViewWidth; lblTender.Text = strCaption;
                            txtCashReceived.Visible = blnViewWidth;
                            txtCashReceived.TabStop = blnFocus;
                            txtCashReceived.ReadOnly = blnLocked;
                            txtCashBalance.Visible = blnViewWidth;
                            txtCashBalance.TabStop = blnFocus;
                            txtCashBalance.ReadOnly = blnLocked;
                            break;

                        case 41:
                            lblTransRemarks.Visible = blnViewWidth; lblTransRemarks.Text = strCaption;
                            txtTransRemarks.Visible = blnViewWidth;
                            txtTransRemarks.TabStop = blnFocus;
                            txtTransRemarks.ReadOnly = blnLocked;
                            break;
                    }
                }

                // After the loop the series, number and date labels and controls are forced
                // visible and the transaction number read-only, whatever fields 1 to 3 said; their
                // captions, tab stops, the date lock and the series combo's enabled state still
                // come from the settings.
                lblDate.Visible = true;
                lblSeries.Visible = true;
                lblNumber.Visible = true;
                cboSeries.Visible = true;
                mskTransDate.Visible = true;
                txtTransNumber.Visible = true; txtTransNumber.ReadOnly = true;


            }
            catch (Exception ex)
            {
                // Rows applied before an exception keep their effect, but the forced settings
                // above are skipped; the error is shown with the method name as caption.
                MessageBox.Show(ex.Message, "HeadFieldSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
