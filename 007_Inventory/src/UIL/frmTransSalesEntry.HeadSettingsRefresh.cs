/*
 * Applies a per-transaction-type header layout to the sales entry form and copies one item detail
 * into its row of the items grid. HeadFieldSettings reads a settings table for
 * boHead.TransTypeNumber. Each row's column number picks a group of header controls, and the row
 * sets their visibility, caption, tab stop and locked state. RefreshControl writes the lboDetails
 * entry at a given index into the grid row with the same index, cell by cell, so that row and list
 * entry have to line up. Both methods show exceptions in a message box titled with the method name
 * instead of passing them on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;
using BLConfigSettingsColumn = Inventory.BLL.BLConfigSettingsColumn;

namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region Procedures

        /// <summary>
        /// Applies the header settings rows in table order. If two rows carry the same column
        /// number, the later row's flags overwrite the earlier one's. Controls whose column number
        /// has no row keep whatever state they already had.
        /// </summary>
        void HeadFieldSettings()
        {
            // These locals are declared once and overwritten on every loop pass. A row's values
            // never leak into the next row, because all five are reassigned before the switch
            // runs.
            int icolumnNumber = 0;
            string strValueViewCaption = "";
            bool blnValueViewWidth = false;
            bool blnColumnLocked = false;
            bool blnColumnFocus = false;
            // This empty table is replaced by the fetched one on the next statement. It only gives
            // the variable a non-null starting value.
            DataTable dtblHeadSettings = new DataTable();
            try
            {
                // The settings come from the current boHead.TransTypeNumber, so boHead must
                // already hold the transaction type before this runs. Otherwise the layout of a
                // different type would be applied.
                dtblHeadSettings = new BLConfigSettingsColumn().GetHeadSettingsTable(boHead.TransTypeNumber);
                // On a null table the method returns before the forced-visible block at the end.
                // The series, number and date controls then keep their existing state.
                if (dtblHeadSettings == null) return;
                for (int ictr = 0; ictr < dtblHeadSettings.Rows.Count; ictr++)
                {
                    // The column number chooses the switch case. Numbers without a case, such as
                    // 13 through 20, 23 or 24, fall out of the switch and that row changes
                    // nothing.
                    icolumnNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtblHeadSettings.Rows[ictr]["ColumnNumber"]);
                    strValueViewCaption = BasicTools.BLL.BLCommon.UnboxString(dtblHeadSettings.Rows[ictr]["ValueViewCaption"], 250);
                    // The ValueViewWidth flag is used only as a show or hide switch, never as a
                    // width. It drives the label and every input in the chosen group together.
                    blnValueViewWidth = BasicTools.BLL.BLCommon.CheckByteToBool(dtblHeadSettings.Rows[ictr]["ValueViewWidth"]);
                    blnColumnLocked = BasicTools.BLL.BLCommon.CheckByteToBool(dtblHeadSettings.Rows[ictr]["ValueColumnLocked"]);
                    blnColumnFocus = BasicTools.BLL.BLCommon.CheckByteToBool(dtblHeadSettings.Rows[ictr]["ValueColumnFocus"]);
                    // Text boxes and masked boxes are locked through ReadOnly, which still lets
                    // them take focus and copy text. ComboBoxes and the lookups are locked by
                    // turning Enabled off, so they also cannot be focused regardless of TabStop.
                    switch (icolumnNumber)
                    {
                        // ComboBox has no ReadOnly property, so the lock flag is inverted into
                        // Enabled. A locked series combo therefore cannot be focused even when the
                        // focus flag is true.
                        case 1:
                            lblSeries.Visible = blnValueViewWidth;
                            lblSeries.Text = strValueViewCaption;
                            cboSeries.Visible = blnValueViewWidth;
                            cboSeries.TabStop = blnColumnFocus;
                            cboSeries.Enabled = !blnColumnLocked;
                            break;
                        // The lock flag set here for the transaction number is overridden after
                        // the loop, where ReadOnly is forced to true whatever the settings row
                        // says.
                        case 2:
                            lblNumber.Visible = blnValueViewWidth;
                            lblNumber.Text = strValueViewCaption;
                            txtTransNumber.Visible = blnValueViewWidth;
                            txtTransNumber.TabStop = blnColumnFocus;
                            txtTransNumber.ReadOnly = blnColumnLocked;
                            break;
                        case 3:
                            lblDate.Visible = blnValueViewWidth;
                            lblDate.Text = strValueViewCaption;
                            mskTransDate.Visible = blnValueViewWidth;
                            mskTransDate.TabStop = blnColumnFocus;
                            mskTransDate.ReadOnly = blnColumnLocked;
                            break;
                        // The search and create buttons follow the customer field's visibility.
                        // They are disabled when the field is locked, so a locked customer cannot
                        // be changed through them either.
                        case 4:
                            lblCustomer.Visible = blnValueViewWidth;
                            lblCustomer.Text = strValueViewCaption;
                            txtDebtor.Visible = blnValueViewWidth;
                            txtDebtor.TabStop = blnColumnFocus;
                            txtDebtor.ReadOnly = blnColumnLocked;
                            btnSearchDebtor.Visible = blnValueViewWidth;
                            btnSearchDebtor.Enabled = !blnColumnLocked;
                            btnCreateDebtor.Visible = blnValueViewWidth;
                            btnCreateDebtor.Enabled = !blnColumnLocked;
                            break;
                        case 5:
                            lblCustName.Visible = blnValueViewWidth;
                            lblCustName.Text = strValueViewCaption;
                            txtCustName.Visible = blnValueViewWidth;
                            txtCustName.TabStop = blnColumnFocus;
                            txtCustName.ReadOnly = blnColumnLocked;
                            break;
                        case 6:
                            lblCustAddress.Visible = blnValueViewWidth;
                            lblCustAddress.Text = strValueViewCaption;
                            txtCustAddress.Visible = blnValueViewWidth;
                            txtCustAddress.TabStop = blnColumnFocus;
                            txtCustAddress.ReadOnly = blnColumnLocked;
                            break;
                        // The GST search button follows only the visibility flag. Its Enabled
                        // state is not touched here, so locking the GST number field leaves the
                        // button as it was.
                        case 7:
                            lblGSTNumber.Visible = blnValueViewWidth;
                            lblGSTNumber.Text = strValueViewCaption;
                            txtGSTNumber.Visible = blnValueViewWidth;
                            txtGSTNumber.TabStop = blnColumnFocus;
                            txtGSTNumber.ReadOnly = blnColumnLocked;
                            btnGSTSearch.Visible = blnValueViewWidth;
                            break;
                        case 8:
                            lblCustPhone.Visible = blnValueViewWidth;
                            lblCustPhone.Text = strValueViewCaption;
                            txtCustPhone.Visible = blnValueViewWidth;
                            txtCustPhone.TabStop = blnColumnFocus;
                            txtCustPhone.ReadOnly = blnColumnLocked;
                            break;
                        case 9:
                            lblCustPlace.Visible = blnValueViewWidth;
                            lblCustPlace.Text = strValueViewCaption;
                            txtCustPlace.Visible = blnValueViewWidth;
                            txtCustPlace.TabStop = blnColumnFocus;
                            txtCustPlace.ReadOnly = blnColumnLocked;
                            break;
                        // Price type is a ComboBox, so locking again goes through Enabled rather
                        // than ReadOnly.
                        case 10:
                            lblPriceType.Visible = blnValueViewWidth;
                            lblPriceType.Text = strValueViewCaption;
                            cboPriceType.Visible = blnValueViewWidth;
                            cboPriceType.TabStop = blnColumnFocus;
                            cboPriceType.Enabled = !blnColumnLocked;
                            break;
                        case 11:
                            lblState.Visible = blnValueViewWidth;
                            lblState.Text = strValueViewCaption;
                            cboState.Visible = blnValueViewWidth;
                            cboState.TabStop = blnColumnFocus;
                            cboState.Enabled = !blnColumnLocked;
                            break;
                        // Besides the control properties, the focus flag is copied into the form
                        // field blnAccTypeFocus. It is the only value in this loop kept outside a
                        // control, and other code on the form can read it once the loop is done.
                        case 12:
                            lblAccType.Visible = blnValueViewWidth;
                            lblAccType.Text = strValueViewCaption;
                            cboAccType.Visible = blnValueViewWidth;
                            cboAccType.TabStop = blnColumnFocus;
                            cboAccType.Enabled = !blnColumnLocked;
                            blnAccTypeFocus = blnColumnFocus;
                            break;
                        // Document number and document date (case 22) are plain text or masked
                        // inputs, so locking uses ReadOnly here.
                        case 21:
                            lblDocNumber.Visible = blnValueViewWidth;
                            lblDocNumber.Text = strValueViewCaption;
                            txtDocNumber.Visible = blnValueViewWidth;
                            txtDocNumber.TabStop = blnColumnFocus;
                            txtDocNumber.ReadOnly = blnColumnLocked;
                            break;
                        case 22:
                            lblDocDate.Visible = blnValueViewWidth;
                            lblDocDate.Text = strValueViewCaption;
                            mskDocDate.Visible = blnValueViewWidth;
                            mskDocDate.TabStop = blnColumnFocus;
                            mskDocDate.ReadOnly = blnColumnLocked;
                            break;
                        case 25:
                            lblVehNumber.Visible = blnValueViewWidth;
                            lblVehNumber.Text = strValueViewCaption;
                            txtVehNumber.Visible = blnValueViewWidth;
                            txtVehNumber.TabStop = blnColumnFocus;
                            txtVehNumber.ReadOnly = blnColumnLocked;
                            break;
                        // One settings row drives three delivery fields: address, name and post.
                        // Only lblDelvAddress receives the configured caption. lblDelvName and
                        // lblDelvPost only follow the visibility flag, so their text stays as it
                        // was.
                        case 26:
                            lblDelvAddress.Visible = blnValueViewWidth;
                            lblDelvAddress.Text = strValueViewCaption;
                            txtDelvAddress.Visible = blnValueViewWidth;
                            txtDelvAddress.TabStop = blnColumnFocus;
                            txtDelvAddress.ReadOnly = blnColumnLocked;
                            lblDelvName.Visible = blnValueViewWidth;
                            txtDelvName.Visible = blnValueViewWidth;
                            txtDelvName.TabStop = blnColumnFocus;
                            txtDelvName.ReadOnly = blnColumnLocked;
                            lblDelvPost.Visible = blnValueViewWidth;
                            txtDelvPost.Visible = blnValueViewWidth;
                            txtDelvPost.TabStop = blnColumnFocus;
                            txtDelvPost.ReadOnly = blnColumnLocked;
                            break;
                        // The place and PIN inputs share this row's flags. lblDelvPin's text is
                        // left unchanged because only lblDelvPlace takes the caption.
                        case 27:
                            lblDelvPlace.Visible = blnValueViewWidth;
                            lblDelvPlace.Text = strValueViewCaption;
                            txtDelvPlace.Visible = blnValueViewWidth;
                            txtDelvPlace.TabStop = blnColumnFocus;
                            txtDelvPlace.ReadOnly = blnColumnLocked;
                            lblDelvPin.Visible = blnValueViewWidth;
                            txtPINDelvery.Visible = blnValueViewWidth;
                            txtPINDelvery.TabStop = blnColumnFocus;
                            txtPINDelvery.ReadOnly = blnColumnLocked;
                            break;
                        case 28:
                            lblDelvTerms.Visible = blnValueViewWidth;
                            lblDelvTerms.Text = strValueViewCaption;
                            txtDelvTerms.Visible = blnValueViewWidth;
                            txtDelvTerms.TabStop = blnColumnFocus;
                            txtDelvTerms.ReadOnly = blnColumnLocked;
                            break;
                        // Transport mode and vehicle type share one row, and both combos are
                        // locked through Enabled. lblVehType only follows visibility and keeps its
                        // existing text.
                        case 29:
                            lblModeTransport.Visible = blnValueViewWidth;
                            lblModeTransport.Text = strValueViewCaption;
                            cboModeTransport.Visible = blnValueViewWidth;
                            cboModeTransport.TabStop = blnColumnFocus;
                            cboModeTransport.Enabled = !blnColumnLocked;
                            lblVehType.Visible = blnValueViewWidth;
                            cboVehicleType.Visible = blnValueViewWidth;
                            cboVehicleType.TabStop = blnColumnFocus;
                            cboVehicleType.Enabled = !blnColumnLocked;
                            break;
                        // This group has no label, so the caption read from the row is not used
                        // for column 30.
                        case 30:
                            txtMemCode.Visible = blnValueViewWidth;
                            txtMemCode.TabStop = blnColumnFocus;
                            txtMemCode.ReadOnly = blnColumnLocked;
                            break;
                        // The salesman and agent lookups (case 32 too) are locked through Enabled,
                        // like the combos, so a locked lookup also drops out of the tab order in
                        // practice.
                        case 31:
                            lblSalesman.Visible = blnValueViewWidth;
                            lblSalesman.Text = strValueViewCaption;
                            lupSalesman.Visible = blnValueViewWidth;
                            lupSalesman.TabStop = blnColumnFocus;
                            lupSalesman.Enabled = !blnColumnLocked;
                            break;
                        case 32:
                            lblAgent.Visible = blnValueViewWidth;
                            lblAgent.Text = strValueViewCaption;
                            lupAgentName.Visible = blnValueViewWidth;
                            lupAgentName.TabStop = blnColumnFocus;
                            lupAgentName.Enabled = !blnColumnLocked;
                            break;
                        // Rate and amount boxes share one set of flags. For example, a row with
                        // the lock flag set makes both txtIncRate and txtIncAmount read-only;
                        // neither can be locked alone. Commission, discount and special discount
                        // below follow the same pairing.
                        case 33:
                            lblIncentive.Visible = blnValueViewWidth;
                            lblIncentive.Text = strValueViewCaption;
                            txtIncRate.Visible = blnValueViewWidth;
                            txtIncRate.TabStop = blnColumnFocus;
                            txtIncRate.ReadOnly = blnColumnLocked;
                            txtIncAmount.Visible = blnValueViewWidth;
                            txtIncAmount.TabStop = blnColumnFocus;
                            txtIncAmount.ReadOnly = blnColumnLocked;
                            break;
                        case 34:
                            lblCommission.Visible = blnValueViewWidth;
                            lblCommission.Text = strValueViewCaption;
                            txtComRate.Visible = blnValueViewWidth;
                            txtComRate.TabStop = blnColumnFocus;
                            txtComRate.ReadOnly = blnColumnLocked;
                            txtComAmount.Visible = blnValueViewWidth;
                            txtComAmount.TabStop = blnColumnFocus;
                            txtComAmount.ReadOnly = blnColumnLocked;
                            break;
                        case 35:
                            lblExpenses.Visible = blnValueViewWidth;
                            lblExpenses.Text = strValueViewCaption;
                            txtExpenses.Visible = blnValueViewWidth;
                            txtExpenses.TabStop = blnColumnFocus;
                            txtExpenses.ReadOnly = blnColumnLocked;
                            break;
                        case 36:
                            lblOtherCharges.Visible = blnValueViewWidth;
                            lblOtherCharges.Text = strValueViewCaption;
                            txtOtherCharges.Visible = blnValueViewWidth;
                            txtOtherCharges.TabStop = blnColumnFocus;
                            txtOtherCharges.ReadOnly = blnColumnLocked;
                            break;
                        case 37:
                            lblDiscount.Visible = blnValueViewWidth;
                            lblDiscount.Text = strValueViewCaption;
                            txtDiscRate.Visible = blnValueViewWidth;
                            txtDiscRate.TabStop = blnColumnFocus;
                            txtDiscRate.ReadOnly = blnColumnLocked;
                            txtDiscAmount.Visible = blnValueViewWidth;
                            txtDiscAmount.TabStop = blnColumnFocus;
                            txtDiscAmount.ReadOnly = blnColumnLocked;
                            break;
                        case 38:
                            lblSpDiscount.Visible = blnValueViewWidth;
                            lblSpDiscount.Text = strValueViewCaption;
                            txtSpDiscRate.Visible = blnValueViewWidth;
                            txtSpDiscRate.TabStop = blnColumnFocus;
                            txtSpDiscRate.ReadOnly = blnColumnLocked;
                            txtSpDiscAmount.Visible = blnValueViewWidth;
                            txtSpDiscAmount.TabStop = blnColumnFocus;
                            txtSpDiscAmount.ReadOnly = blnColumnLocked;
                            break;
                        case 39:
                            lblRoundOff.Visible = blnValueViewWidth;
                            lblRoundOff.Text = strValueViewCaption;
                            txtRoundOff.Visible = blnValueViewWidth;
                            txtRoundOff.TabStop = blnColumnFocus;
                            txtRoundOff.ReadOnly = blnColumnLocked;
                            break;
                        // Cash received and cash balance are shown, tabbed and locked together
                        // from this single row.
                        case 40:
                            lblTender.Visible = blnValueViewWidth;
                            lblTender.Text = strValueViewCaption;
                            txtCashReceived.Visible = blnValueViewWidth;
                            txtCashReceived.TabStop = blnColumnFocus;
                            txtCashReceived.ReadOnly = blnColumnLocked;
                            txtCashBalance.Visible = blnValueViewWidth;
                            txtCashBalance.TabStop = blnColumnFocus;
                            txtCashBalance.ReadOnly = blnColumnLocked;
                            break;
                        case 41:
                            lblTransRemarks.Visible = blnValueViewWidth;
                            lblTransRemarks.Text = strValueViewCaption;
                            txtTransRemarks.Visible = blnValueViewWidth;
                            txtTransRemarks.TabStop = blnColumnFocus;
                            txtTransRemarks.ReadOnly = blnColumnLocked;
                            break;
                        case 42:
                            lblDescription.Visible = blnValueViewWidth;
                            lblDescription.Text = strValueViewCaption;
                            txtDescription.Visible = blnValueViewWidth;
                            txtDescription.TabStop = blnColumnFocus;
                            txtDescription.ReadOnly = blnColumnLocked;
                            break;
                        // Case 43 is the last column number handled. Any higher number in the
                        // settings table is ignored like the gaps above.
                        case 43:
                            lblAdvance.Visible = blnValueViewWidth;
                            lblAdvance.Text = strValueViewCaption;
                            txtAdvance.Visible = blnValueViewWidth;
                            txtAdvance.TabStop = blnColumnFocus;
                            txtAdvance.ReadOnly = blnColumnLocked;
                            break;
                    }
                }

                // The loop has finished, and these six controls are forced visible whatever rows 1
                // to 3 said, and the transaction number is forced read-only. Captions, TabStop and
                // the lock state on series and date still come from the settings. If an exception
                // stops the loop early, this block is skipped.
                lblDate.Visible = true;
                lblSeries.Visible = true;
                lblNumber.Visible = true;
                cboSeries.Visible = true;
                mskTransDate.Visible = true;
                txtTransNumber.Visible = true;
                txtTransNumber.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Rows processed before the exception stay applied, and the rest are skipped. The
                // form is left with a partly applied layout and no exception reaches the caller.
                MessageBox.Show(ex.Message, "HeadFieldSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies every field of lboDetails[intRowIndex] into the grid row with the same index,
        /// looking cells up by column name. String fields pass through UnboxString with 250, and
        /// numeric fields through UnboxDouble. The method only writes the grid and never reads cell
        /// values back into lboDetails.
        /// </summary>
        void RefreshControl(int intRowIndex)
        {
            try
            {
                // Both the grid and the detail list must be longer than the index. For example,
                // with 5 grid rows and 4 details, index 4 writes nothing. A negative index passes
                // this test and the indexer throws, which ends in the catch below.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    // Cells are written top to bottom. If a column name is missing from the grid,
                    // the lookup throws, the cells already written keep their new values and the
                    // remaining ones keep their old ones.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["HSNCode"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].HSNCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].UnitCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].BatchCode, 250);
                    // The PriceType cell receives PriceTypeCode, so the cell shows the code held
                    // in the detail rather than any description of it.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["PriceType"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].PriceTypeCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MRPrice"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].MaxRetailPrice);
                    // UnitPriceInc takes ItemNetPrice and UnitPriceExc takes ItemUnitPrice. The
                    // cell names do not match the property names, so changing either side needs
                    // this mapping kept in step.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceInc"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPriceExc"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ExtraPrice"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ExtraPrice);
                    // NetUnitPrice, Quantity and DiscQuantity are copied as stored. Nothing is
                    // recomputed here, so the detail object must already hold consistent figures
                    // before this runs.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetUnitPrice"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].NetUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscQuantity"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].DiscQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GrossAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].GrossAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].SpecialDiscRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SpDiscAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].SpecialDiscAmount);
                    // NetAmount takes ItemNetAmount, and TotalAmount further down takes
                    // ItemTotalAmount. Both totals come from the detail as they are and are not
                    // derived from the rate cells.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetAmount);
                    // GSTRate and GSTAmount come from SalesTaxRate and SalesTaxAmount. The
                    // separate IGST, CGST and SGST cells near the end are filled from their own
                    // properties, so the grid carries both the combined and the split figures.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessAmount);
                    // The additional cess pair is copied alongside the ordinary cess pair, each
                    // from its own rate and amount properties.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["AddCessRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].AddCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["AddCessAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].AddCessAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemTotalAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostAmount);
                    // ExpiryDate is filled from the string ExpiryDateInfo through UnboxString, so
                    // the cell holds text rather than a date value.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ExpiryDate"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ExpiryDateInfo, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemRemarks, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemIncenRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemIncenRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCommRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCommRate);
                    // LedgerCode is written as a string into the row, next to the item's incentive
                    // and commission rates copied just above it.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["LedgerCode"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].LedgerCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value = BasicTools.BLL.BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTAmount);
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown and the method returns normally. Callers cannot
                // tell that the row was only partly refreshed.
                MessageBox.Show(ex.Message, "RefreshControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion
    }
}
