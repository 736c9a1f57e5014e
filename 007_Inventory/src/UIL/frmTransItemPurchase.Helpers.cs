/*
 * Holds helper steps of the purchase entry form that read and change its shared state: the header
 * object boHead, the line list lboDetails, the item grid egcItems, and the KFC flags.
 * CheckKFCEnabled turns the document date and the interstate and GST flags into TransKFCEnabled.
 * SavePrimaryValidation trims zero-quantity rows before a save. ShowVoucherMapping runs after a
 * return is saved and matches it against the supplier's bills. ImportExcelToDataGrid rebuilds the
 * item lines from a spreadsheet. Each method catches its own exceptions and shows them in a
 * message box captioned with the method name.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

using FileAccess.BLL;

using Accounts.BLL;
using Accounts.BOL;
using Accounts.EAL;

using Inventory.BLL;
using Inventory.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using eFileTypes = FileAccess.BOL.eFileTypes;

namespace Inventory.UIL
{
    /// <summary>
    /// The KFC date check, the save checks, the voucher matching and the Excel import that the
    /// purchase screen calls.
    /// </summary>
    public partial class frmTransItemPurchase
    {
        /// <summary>
        /// Sets blnKFCDateOut from the document date and recomputes TransKFCEnabled.
        /// </summary>
        private void CheckKFCEnabled()
        {
            long lngTransDate = 0;
            try
            {
                // If the date text cannot be converted, the exception skips both flag updates, so
                // blnKFCDateOut and TransKFCEnabled keep their earlier values.
                lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                // A KFCWithdrawed of 0 means no cut-off applies.
                if (BOGeneralOption.KFCWithdrawed == 0 || lngTransDate < BOGeneralOption.KFCWithdrawed)
                {
                    blnKFCDateOut = false;
                }
                else
                {
                    // A date on or after the cut-off counts as out of range. For example, with a
                    // cut-off of 500, a date number of 499 gives false and 500 gives true.
                    blnKFCDateOut = true;
                }
                // KFC is enabled only when all three flags are false, so any one of interstate,
                // GST entered or a date past the cut-off turns it off.
                TransKFCEnabled = !blnInterState && !blnGSTEntered && !blnKFCDateOut;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CheckKFCEnabled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With ExcludeZeroQuantity on, offers to drop the zero-quantity lines before saving.
        /// Returns false only on an exception.
        /// </summary>
        private bool SavePrimaryValidation()
        {
            int intExcCnt = 0;
            int intQuantityCol = (int)eColTransPurchase.Quantity;
            try
            {
                if (boOption.ExcludeZeroQuantity)
                {
                    // The count is taken from lboDetails before any row is removed, and it sets
                    // how many removal passes follow. Choosing No leaves every row in place and
                    // still returns true.
                    intExcCnt = lboDetails.Count(bo => bo.ItemQuantity == 0);
                    if (intExcCnt > 0 && MessageBox.Show("Are you sure to exclude zero quantity items?", "SaveValidation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // One row is removed per pass, since RemoveAt shifts the later rows.
                        for (int j = 0; j < intExcCnt; j++)
                        {
                            for (int k = 0; k < egcItems.dgcMain.Rows.Count; k++)
                            {
                                // The blank new-row placeholder is skipped, so it is never removed
                                // even when its quantity cell reads as zero.
                                if (BLCommon.UnboxDouble(egcItems.dgcMain[intQuantityCol, k].Value) == 0 && !egcItems.dgcMain.Rows[k].IsNewRow)
                                {
                                    egcItems.dgcMain.Rows.RemoveAt(k);
                                    // Each pass restarts the inner loop after a removal, because
                                    // removing a row shifts the indexes of the rows below it.
                                    break;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SavePrimaryValidation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// After a purchase return is saved, lets the user match it against the supplier's bills
        /// when the supplier ledger has voucher mapping turned on.
        /// </summary>
        private void ShowVoucherMapping()
        {
            try
            {
                // A header with no ledger number (0) skips mapping entirely.
                if (boHead.LedgerNumber != 0)
                {
                    BLAccTransMatching blAccMapping = new BLAccTransMatching();
                    if (blAccMapping.VoucherMappingStatus(boHead.LedgerNumber))
                    {
                        BOAccTransMatching boMapping = new BOAccTransMatching();
                        boMapping.EditMode = blnEditMode;
                        boMapping.LedgerNumber = boHead.LedgerNumber;
                        // VoucherType 1 matches against the credit amounts (the supplier's bills),
                        // as a payment to the supplier does.
                        boMapping.VoucherType = 1;
                        boMapping.TransHeadNumber = boHead.TransHeadNumber;
                        boMapping.TransTypeNumber = boHead.TransTypeNumber;
                        boMapping.AmountAccepted = boHead.TransactionAmount;
                        // A null result or MatchingSelected being false means nothing is saved, so
                        // closing the matching dialog without a selection writes no details.
                        boMapping = EAAccounts.VoucherMatching(boMapping);
                        if (boMapping != null && boMapping.MatchingSelected)
                        {
                            // The same BLAccTransMatching instance that checked the mapping status
                            // also saves the chosen matches.
                            blAccMapping.SaveDetails(boMapping);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowVoucherMapping", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the item lines with the rows of a chosen sheet. ItemCode is the only column
        /// that must exist; rows whose code matches no item are skipped.
        /// </summary>
        private bool ImportExcelToDataGrid()
        {
            string strFileName = "";
            int intRow = 0;
            DataTable dt;
            BOMstrItems boItem;
            BLMstrItems blItem = new BLMstrItems();
            try
            {
                strFileName = BLFileAccess.FileOpen(eFileTypes.Excel);
                if (string.IsNullOrEmpty(strFileName))
                {
                    // An empty file name, as when the file dialog is cancelled, is treated as
                    // success and leaves the grid untouched.
                    return true;
                }
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                Cursor.Current = Cursors.WaitCursor;
                dt = BLFileAccess.ReadExcelData(strFileName);
                // Both the missing-file check and the ItemCode check come before Clear, so a
                // rejected file keeps the current lines.
                if (!dt.Columns.Contains("ItemCode"))
                {
                    MessageBox.Show("The ItemCode column not found in selected excel file", "ImportDetails Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    boItem = new BOMstrItems();
                    boItem.ItemCode = BLCommon.UnboxString(dt.Rows[i]["ItemCode"], 250);
                    // FindDetailsFromCode fills boItem in place. An ItemNumber of 0 after the
                    // lookup marks an unknown code, and that spreadsheet row is skipped.
                    blItem.FindDetailsFromCode(boItem);
                    if (boItem.ItemNumber != 0)
                    {
                        // The index returned by Rows.Add is used directly on lboDetails, so the
                        // list must already hold an entry at that index when the row is added.
                        intRow = egcItems.dgcMain.Rows.Add();
                        lboDetails[intRow].ItemNumber = boItem.ItemNumber;
                        lboDetails[intRow].ItemCode = boItem.ItemCode;
                        lboDetails[intRow].ItemName = boItem.ItemName;
                        // Imported lines always take the item's basic unit and its master cost
                        // price, whatever the spreadsheet holds.
                        lboDetails[intRow].UnitNumber = boItem.UnitNumberBasic;
                        lboDetails[intRow].UnitCode = boItem.UnitCodeBasic;
                        lboDetails[intRow].ItemCostAmount = boItem.ItemCostPrice;
                        // Each optional column is read only if the sheet has it. A missing column
                        // leaves that field at whatever the newly added line already holds.
                        if (dt.Columns.Contains("MRPrice")) lboDetails[intRow].MaxRetailPrice = BLCommon.UnboxDouble(dt.Rows[i]["MRPrice"]);
                        if (dt.Columns.Contains("Quantity")) lboDetails[intRow].ItemQuantity = BLCommon.UnboxDouble(dt.Rows[i]["Quantity"]);
                        if (dt.Columns.Contains("DiscQuantity")) lboDetails[intRow].DiscQuantity = BLCommon.UnboxDouble(dt.Rows[i]["DiscQuantity"]);
                        if (dt.Columns.Contains("UnitPriceExc")) lboDetails[intRow].ItemUnitPrice = BLCommon.UnboxDouble(dt.Rows[i]["UnitPriceExc"]);
                        if (dt.Columns.Contains("DiscRate")) lboDetails[intRow].ItemDiscRate = BLCommon.UnboxDouble(dt.Rows[i]["DiscRate"]);
                        if (dt.Columns.Contains("GSTRate"))
                        {
                            // The GST rate is written to both TaxRateCache and SalesTaxRate so the
                            // two agree before the line is recalculated.
                            lboDetails[intRow].TaxRateCache = BLCommon.UnboxDouble(dt.Rows[i]["GSTRate"]);
                            lboDetails[intRow].SalesTaxRate = lboDetails[intRow].TaxRateCache;
                        }
                        // The line is worked out as if its exclusive unit price had been typed.
                        blItems.CellEditCompleted(lboDetails[intRow], (int)eColTransPurchase.UnitPriceExc);
                        RefreshControl(intRow);
                        // Totals are recalculated after every imported row, so they stay current
                        // even if a later row throws.
                        CalculateColumnTotal(1);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ImportExcelToDataGrid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Resetting the cursor in finally restores it after the early returns, after
                // exceptions and after normal completion.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
