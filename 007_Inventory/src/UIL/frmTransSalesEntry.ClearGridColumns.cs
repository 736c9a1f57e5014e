/*
 * Resets a sales entry form to a blank new transaction, applies defaults saved for this machine,
 * and builds the item grid's column layout. Clear resets edit flags and header values and sets
 * combo defaults. It then asks blHead for the next transaction number and key, loads the
 * transaction options, empties every text box, both grids and their backing lists, and shows or
 * hides the online buttons from service flags. CounterWiseSettings overwrites the default price
 * type, series and payment type with counter-specific values, and Clear reads those defaults, so
 * it must run before Clear for them to take effect. GridColumnSettings turns a fixed 40-row table
 * plus saved column settings into the item grid's columns; each method shows errors in a message
 * box instead of throwing.
 */
using System;
using System.Windows.Forms;

using GeneralTools.BLL;
using GeneralTools.BOL;
using UserControls.UIL;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using Inventory.BOL;
using Inventory.BLL;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        private void Clear()
        {
            string strSQL = "";
            BLMstrSeries blSeri = new BLMstrSeries();
            BOSeriesDetails bpSeri = new BOSeriesDetails();
            BLMstrSeriesSettings blSeriSet = new BLMstrSeriesSettings();
            try
            {
                // Both the form flag and the header flag are reset so that a following save is
                // treated as a new entry, not an edit.
                blnEditMode = false;
                boHead.EditMode = false;
                blnPrintInvoice = false;
                // The series combo is re-enabled so the user can pick a series for the new entry.
                cboSeries.Enabled = true;
                // The import markers are zeroed so the blank transaction carries no link to a
                // previously imported document.
                boHead.DataImport = false;
                boHead.TransTypeImport = 0;
                boHead.TransHeadImport = 0;
                // The credit figures belong to the previously chosen customer, so they are zeroed
                // before a new debtor is picked.
                boHead.AreaCodeNumber = 0;
                boHead.CreditDays = 0;
                boHead.CreditLimit = 0;
                boHead.LedgerBalance = 0;
                boHead.CreditDayBalance = 0;
                boHead.LedgerRemarks = "";
                // The wait cursor is put back to the default in the finally block, even when an
                // exception is caught.
                Cursor.Current = Cursors.WaitCursor;
                //// Assignment Section Start ///
                cboAccType.TabStop = blnAccTypeFocus;
                //// Assignment Section Stop  ///
                //// Clear Section Start  ///
                //// TextBox Clear ////
                cboState.SelectedValue = (byte)BOGlobal.StateNumber;      // for Mono, which matches a combo value by type: state numbers are tinyint
                //// Start Match Invoice Price Type With Default ////
                cboPriceType.SelectedValue = (int)bytDefaultPrice;    // for Mono: the list holds ints
                //// Stop Match Invoice Price Type With Default ////
                cboAccType.SelectedValue = bytDefaultPayment;
                // Year and series are written into boHead before NextTransNumber receives boHead
                // below, so the number it returns depends on both.
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                txtTransNumber.Tag = "";
                // The date picker is bounded to the current year, and today's date is then written
                // in dd/MM/yyyy form.
                mskTransDate.MinDate = BOGlobal.DateYearStart;
                mskTransDate.MaxDate = BOGlobal.DateYearStop;
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                lblUser.Text = "Counter: " + BOGlobal.MachineName + "\nUser: " + BOGlobal.UserName;
                // The Tag keeps a copy of the same counter and user text.
                lblUser.Tag = "Counter: " + BOGlobal.MachineName + "\nUser: " + BOGlobal.UserName;
                // One option object, chosen by transaction type, is shared by blItems and by
                // blHead below, so both work from the same settings.
                blItems.TransOptions = new BLConfigOptionInventory().GetOptionObject(boHead.TransTypeNumber);
                //// Series Settings ////
                SeriesSettingsAssignment();
                // The price type is read back from the combo rather than from bytDefaultPrice, so
                // it reflects whatever the combo holds after the calls above.
                TransPriceType = BLCommon.UnboxByte(cboPriceType.SelectedValue);
                blHead.EnableRandomDate = blItems.TransOptions.EnableRandomDate;
                blHead.TransOptions = blItems.TransOptions;
                // This runs only after TransOptions has been replaced for the current transaction
                // type.
                blItems.SetAmountDecimalPoints();
                // Inter-state and GST-entered flags start false for every new transaction.
                TransInterState = false;
                TransGSTEntered = false;
                CheckKFCEnabled();
                txtDebtor.ClearValue();
                txtCustName.Text = "";
                txtCustAddress.Text = "";
                txtCustPlace.Text = "";
                txtCustPhone.Text = "";
                txtCustPost.Text = "";
                txtPINCustomer.Text = "";
                txtCustEmail.Text = "";
                txtGSTNumber.Text = "";
                txtTransRemarks.Text = "";
                txtDescription.Text = "";
                txtDocNumber.Text = "";
                mskDocDate.Text = "";
                txtVehNumber.Text = "";
                txtDelvAddress.Text = "";
                txtDelvPlace.Text = "";
                txtDelvTerms.Text = "";
                txtDelvName.Text = "";
                txtDelvPost.Text = "";
                txtPINDelvery.Text = "";
                txtKMDistance.Text = "";
                txtTranspDocNo.Text = "";
                txtTranspDocDate.Text = "";
                txtShipperName.Text = "";
                txtShipperCode.Text = "";
                
                txtMemCode.Tag = "";
                txtMemCode.Text = "";
                txtIncRate.Text = "";
                txtIncAmount.Text = "";
                txtComRate.Text = "";
                txtComAmount.Text = "";
                
                txtExpenses.Text = "";
                txtAdvance.Text = "";
                txtOtherCharges.Text = "";
                txtDiscRate.Text = "";
                txtDiscAmount.Text = "";
                txtSpDiscRate.Text = "";
                txtSpDiscAmount.Text = "";
                txtRoundOff.Text = "";
                txtCashReceived.Text = "";
                txtCashBalance.Text = "";

                // Any cell still being edited is ended before its rows are removed.
                egcItems.dgcMain.EndEdit();
                egcService.dgcMain.EndEdit();

                //// DataGrid Items Clear////
                egcItems.dgcMain.Rows.Clear();
                // Grid rows, the header's detail collection and lboDetails are cleared together so
                // the three stay in step.
                boHead.TransDetails.Clear();
                lboDetails.Clear();
                egcItems.dgcMain.Refresh();
                egcItems.dgcMain.RefreshEdit();
                //// DataGrid Services Clear////
                egcService.dgcMain.Rows.Clear();
                // The service grid is cleared the same way as the items grid, keeping its rows,
                // boHead.TransServices and lboServices in step.
                boHead.TransServices.Clear();
                lboServices.Clear();
                egcService.dgcMain.Refresh();
                egcService.dgcMain.RefreshEdit();
                // An index of -1 leaves each combo with no selection.
                cboCostCentre.SelectedIndex = -1;
                cboStockPoint.SelectedIndex = -1;
                cboVehicleType.SelectedIndex = -1;
                cboModeTransport.SelectedIndex = -1;
                lupSalesman.Clear();
                lupAgentName.Clear();

                // The special discount rate and the debtor ledger number held by blItems are reset
                // so they do not carry over to the next invoice.
                blItems.SpecialDiscRate = 0;
                blItems.LedgerNumberDebtor = 0;
                // The new header key is fetched from blHead after the series has been set on
                // boHead.
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                // Any open cancel window is closed so it does not remain attached to the previous
                // transaction.
                if (frmCancel != null) { frmCancel.Close(); }
                // When stock is shown, the lookup table is reloaded, and the configured
                // sales-price column is renamed to "SalesPrice". The grid therefore always sees
                // one fixed column name whichever price column is configured. The same table feeds
                // the ItemName column lookup and the popup search.
                if (boOption.ShowItemStock)
                {
                    dtItemLookup = new BLMstrItems().SearchStockPriceList();
                    strSQL = blHead.SalesPriceColumnName(boOption.SalesPriceColumn);
                    dtItemLookup.Columns[strSQL].ColumnName = "SalesPrice";
                    egcItems.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = dtItemLookup;
                    egcItems.DataPopupSearch = dtItemLookup;
                }
                // These values are static on BOTransInventoryDetails, so they are shared beyond
                // this form and are reset here.
                BOTransInventoryDetails.LedgerCodeAuto = "";
                BOTransInventoryDetails.LedgerNumberAuto = 0;
                // Both buttons start hidden and disabled. Only Sales and SalesReturn turn them on,
                // and each only when its online flag is set; for example, a SalesReturn with only
                // the EWB flag on shows just btnEWBNumber.
                btnIRNumber.Visible = false;
                btnEWBNumber.Visible = false;
                btnIRNumber.Enabled = false;
                btnEWBNumber.Enabled = false;
                btnGSTSearch.Enabled = BOServerOnline.EnableGSTSearch;
                if (boHead.TransTypeNumber == (int)eTransTypes.Sales || boHead.TransTypeNumber == (int)eTransTypes.SalesReturn)
                {
                    btnIRNumber.Visible = BOServerOnline.EnableIRNOnline;
                    btnEWBNumber.Visible = BOServerOnline.EnableEWBOnline;
                    btnIRNumber.Enabled = BOServerOnline.EnableIRNOnline;
                    btnEWBNumber.Enabled = BOServerOnline.EnableEWBOnline;
                }
                // Discount fields lock when discount editing is off and the user type number
                // exceeds LetUser. For example, with LetUser 2, user type 3 is locked and user
                // type 2 is not. Nothing in this method sets ReadOnly back to false.
                if (!OptionInventory.Sales.DiscountEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                {
                    txtDiscRate.ReadOnly = true;
                    txtDiscAmount.ReadOnly = true;
                    txtSpDiscRate.ReadOnly = true;
                    txtSpDiscAmount.ReadOnly = true;
                }
                // lblStatus is checked for null before its text is cleared.
                if (lblStatus != null) { lblStatus.Text = ""; }
                // A new payment object replaces any payment details left from the previous
                // transaction.
                boHead.FinPayment = new BOFinancePayment();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("Unexpected error, please close and reopen the transaction window", "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // In the finally block the form is marked unedited even when clearing failed part
                // way.
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }
        private void CounterWiseSettings()
        {
            Boolean blnEntered = false;
            BLConfigOptionInventory blOptCounter = new BLConfigOptionInventory();
            try
            {
                // Counter settings are looked up by transaction type and this machine's name.
                boOptCounter.TransTypeNumber = boHead.TransTypeNumber;
                boOptCounter.CounterName = BLCommon.UnboxString(BOGlobal.MachineName, 250);
                // The search fills boOptCounter and returns true only when a matching record is
                // found; otherwise every existing default is kept.
                blnEntered = blOptCounter.SearchOptionsCounterWise(boOptCounter);
                if (blnEntered)
                {
                    // A zero stored value means no override. For example, DefaultSeries 0 leaves
                    // bytDefaultSeries unchanged while a nonzero DefaultPRType still replaces
                    // bytDefaultPrice.
                    if (boOptCounter.DefaultPRType != 0) { bytDefaultPrice = boOptCounter.DefaultPRType; }
                    if (boOptCounter.DefaultSeries != 0) { bytDefaultSeries = boOptCounter.DefaultSeries; }
                    if (boOptCounter.DefaultACType != 0) { bytDefaultPayment = boOptCounter.DefaultACType; }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "CounterWiseSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GridColumnSettings()
        {
            Int16 i = 0;
            //// Items GridControl Section Start ////
            BOSettingsColumn boSCol = new BOSettingsColumn();
            // The array size, the 40 table rows and the loop bound below must all agree; adding a
            // column means changing all three.
            DGVColumn[] dgvCol = new DGVColumn[40];
            // Each row gives a column name, its enum-derived number, a caption, a width and a
            // field name. The loop below reads only the name and number from this table and takes
            // title and width from the saved settings.
            String[,] gstrColumns =
            {
                {"SlNumber", Convert.ToInt16(eColTransBasic.SlNumber).ToString(), "SlNo", "40", "SlNumber"},
                {"ItemCode", Convert.ToInt16(eColTransBasic.ItemCode).ToString(), "Code", "100", "ItemCode"},
                {"ItemName", Convert.ToInt16(eColTransBasic.ItemName).ToString(), "Item", "250", ""},
                {"ItemRemarks", Convert.ToInt16(eColTransBasic.ItemRemarks).ToString(), "Remarks", "0", ""},
                {"BatchCode", Convert.ToInt16(eColTransBasic.BatchCode).ToString(), "BatchCode", "0", ""},
                {"UnitCode", Convert.ToInt16(eColTransBasic.UnitCode).ToString(), "Unit", "0", "0"},
                {"HSNCode", Convert.ToInt16(eColTransBasic.HSNCode).ToString(), "HSNC", "100", "HSNCode"},
                {"ExpiryDate", Convert.ToInt16(eColTransBasic.ExpiryDate).ToString(), "ExpiryDate", "0", ""},
                {"PriceType", Convert.ToInt16(eColTransSales.PriceType).ToString(), "PType", "50", "PriceType"},
                {"MRPrice", Convert.ToInt16(eColTransSales.MRPrice).ToString(), "MRP", "0", "MRPrice"},
                {"Quantity", Convert.ToInt16(eColTransSales.Quantity).ToString(), "Quantity", "80", "ItemQuantity"},
                {"DiscQuantity", Convert.ToInt16(eColTransSales.DiscQuantity).ToString(), "Free", "0", "DiscQuantity"},
                {"UnitPriceInc", Convert.ToInt16(eColTransSales.UnitPriceInc).ToString(), "Price(Incl)", "100", "UnitPriceInc"},
                {"UnitPriceExc", Convert.ToInt16(eColTransSales.UnitPriceExc).ToString(), "Price(Excl)", "100", "UnitPriceExc"},
                {"ExtraPrice", Convert.ToInt16(eColTransSales.ExtraPrice).ToString(), "ExtraPrice", "0", ""},
                {"NetUnitPrice", Convert.ToInt16(eColTransSales.NetUnitPrice).ToString(), "NetPrice", "0", "NetUnitPrice"},
                {"GrossAmount", Convert.ToInt16(eColTransSales.GrossAmount).ToString(), "GrossAmount", "100", "GrossAmount"},
                {"DiscRate", Convert.ToInt16(eColTransSales.DiscRate).ToString(), "Disc%", "50", ""},
                {"DiscAmount", Convert.ToInt16(eColTransSales.DiscAmount).ToString(), "DiscAmt", "70", ""},
                {"SpDiscRate", Convert.ToInt16(eColTransSales.SpDiscRate).ToString(), "SpDisc%", "0", ""},
                {"SpDiscAmount", Convert.ToInt16(eColTransSales.SpDiscAmount).ToString(), "SpDiscAmt", "0", ""},
                {"NetAmount", Convert.ToInt16(eColTransSales.NetAmount).ToString(), "NetAmount", "100", ""},
                {"GSTRate", Convert.ToInt16(eColTransSales.GSTRate).ToString(), Inventory.BOL.BOGeneralOption.TaxCaption + " %", "50", "GSTRate"},
                {"GSTAmount", Convert.ToInt16(eColTransSales.GSTAmount).ToString(), Inventory.BOL.BOGeneralOption.TaxCaption + " Amt", "70", ""},
                {"CessRate", Convert.ToInt16(eColTransSales.CessRate).ToString(), "Cess%", "50", ""},
                {"CessAmount", Convert.ToInt16(eColTransSales.CessAmount).ToString(), "CessAmt", "70", ""},
                {"AddCessRate", Convert.ToInt16(eColTransSales.AddCessRate).ToString(), "AddCess", "50", ""},
                {"AddCessAmount", Convert.ToInt16(eColTransSales.AddCessAmount).ToString(), "AddCessAmt", "70", ""},
                {"TotalAmount", Convert.ToInt16(eColTransSales.TotalAmount).ToString(), "TotalAmount", "100", ""},
                {"ItemCostAmount", Convert.ToInt16(eColTransSales.ItemCostAmount).ToString(), "ItemCostAmount", "0", ""},
                {"ItemIncenRate", Convert.ToInt16(eColTransSales.ItemIncenRate).ToString(), "Inventive%", "0", ""},
                {"ItemCommRate", Convert.ToInt16(eColTransSales.ItemCommRate).ToString(), "Commission%", "0", ""},
                {"LedgerCode", Convert.ToInt16(eColTransSales.LedgerName).ToString(), "Salesman", "0", ""},
                {"IGSTRate", Convert.ToInt16(eColTransSales.IGSTRate).ToString(), "IGST%", "0", ""},
                {"IGSTAmount", Convert.ToInt16(eColTransSales.IGSTAmount).ToString(), "IGSTAmt", "0", ""},
                {"CGSTRate", Convert.ToInt16(eColTransSales.CGSTRate).ToString(), "CGST%", "0", ""},
                {"CGSTAmount", Convert.ToInt16(eColTransSales.CGSTAmount).ToString(), "CGSTAmt", "0", ""},
                {"SGSTRate", Convert.ToInt16(eColTransSales.SGSTRate).ToString(), "SGST%", "0", ""},
                {"SGSTAmount", Convert.ToInt16(eColTransSales.SGSTAmount).ToString(), "SGSTAmt", "0", ""},
                {"ItemNumber", Convert.ToInt16(eColTransSales.ItemNumber).ToString(), "ItemNumber", "0", ""}
            };
            try
            {
                // Existing rows are cleared before the column layout is replaced, and generated
                // columns are turned off so only the defined columns appear.
                egcItems.dgcMain.Rows.Clear();
                egcItems.dgcMain.AutoGenerateColumns = false;
                for (i = 0; i < 40; i++)
                {
                    dgvCol[i] = new DGVColumn();
                    // FindSettingsDetails fills boSCol for column i, and the fields read from
                    // boSCol below come from that call.
                    FindSettingsDetails(boSCol, i);
                    // Focus and Visible get defaults first; Focus is then overwritten from the
                    // settings and Visible only by the zero-width check.
                    dgvCol[i].Focus = true;
                    dgvCol[i].Visible = true;
                    dgvCol[i].Order = i;
                    dgvCol[i].Name = gstrColumns[i, 0];
                    dgvCol[i].Title = boSCol.ViewCaption;
                    dgvCol[i].Number = Convert.ToInt16(gstrColumns[i, 1]); ;
                    dgvCol[i].Width = boSCol.ViewWidth;
                    dgvCol[i].Focus = boSCol.ColumnFocus;
                    dgvCol[i].Locked = boSCol.ColumnLocked;
                    // A saved width of 0 hides the column; for example, Remarks saved with width 0
                    // stays defined but invisible.
                    if (dgvCol[i].Width == 0) { dgvCol[i].Visible = false; }
                    // Right alignment is the default, and text columns are switched to left after
                    // the loop.
                    dgvCol[i].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // These overrides follow the loop, so they win over saved settings. The serial
                // number is locked and skipped by focus, and the computed amount columns are
                // locked.
                dgvCol[Convert.ToInt16(eColTransBasic.SlNumber)].Locked = true;
                dgvCol[Convert.ToInt16(eColTransBasic.SlNumber)].Focus = false;
                dgvCol[Convert.ToInt16(eColTransBasic.ItemCode)].Focus = true;
                dgvCol[Convert.ToInt16(eColTransBasic.ItemName)].HasLookup = true;
                dgvCol[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = dtItemLookup;
                dgvCol[Convert.ToInt16(eColTransSales.NetAmount)].Locked = true;
                dgvCol[Convert.ToInt16(eColTransSales.GSTAmount)].Locked = true;
                dgvCol[Convert.ToInt16(eColTransSales.CessAmount)].Locked = true;
                dgvCol[Convert.ToInt16(eColTransSales.AddCessAmount)].Locked = true;
                dgvCol[Convert.ToInt16(eColTransSales.TotalAmount)].Locked = true;
                //// New Section to make the totals column 
                dgvCol[Convert.ToInt16(eColTransSales.Quantity)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.DiscQuantity)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.GrossAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.DiscAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.SpDiscAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.NetAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.GSTAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.CessAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.AddCessAmount)].Total = true;
                dgvCol[Convert.ToInt16(eColTransSales.TotalAmount)].Total = true;
                // Rows 1 to 7 in table order, item code through expiry date, are left-aligned, as
                // is row 32, the salesman ledger column.
                for (i = 1; i <= 7; i++) { dgvCol[i].Align = DataGridViewContentAlignment.MiddleLeft; }
                dgvCol[32].Align = DataGridViewContentAlignment.MiddleLeft;
                //// New Section to make the totals column ////
                egcItems.TotalCaption = 2;
                egcItems.TotalValidation = 39;

                egcItems.dgcMain.LookupValidation = 39;
                dgvCol[Convert.ToInt16(eColTransBasic.ItemCode)].ShowLookup = 2;
                // The column array is handed over only after every override above has been
                // applied.
                egcItems.GridColumns = dgvCol;
                //// Grid Column Sorting Disable ////
                for (i = 1; i < egcItems.dgcMain.Columns.Count; i++)
                {
                    egcItems.dgcMain.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                //// Column Format ////
                if (BasicTools.BOL.BOGeneralOption.QuantityDecimals != 0)
                {
                    egcItems.dgcMain.Columns[10].DefaultCellStyle.Format = BLCommon.ShowFormatDecimals(BasicTools.BOL.BOGeneralOption.QuantityDecimals);
                }
                // The price columns, rows 12 and 13 (inclusive and exclusive unit price), follow
                // the same permission rule that Clear applies to the discount fields.
                if (!OptionInventory.Sales.PriceEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.PriceEdit.LetUser)
                {
                    egcItems.dgcMain.Columns[12].ReadOnly = true;
                    egcItems.dgcMain.Columns[13].ReadOnly = true;
                }
                // Rows 17 and 18, discount rate and discount amount, are locked under the same
                // discount rule that Clear uses for the footer discount boxes.
                if (!OptionInventory.Sales.DiscountEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                {
                    egcItems.dgcMain.Columns[17].ReadOnly = true;
                    egcItems.dgcMain.Columns[18].ReadOnly = true;
                }
                //// Items Grid Control Section Stop ////
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
