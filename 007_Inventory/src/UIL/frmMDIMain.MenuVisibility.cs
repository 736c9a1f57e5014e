/*
 * Controls which parts of the main MDI window the signed-in user can reach, and routes menu and
 * toolbar clicks to the inventory, accounts, member, service invoice, general tools and
 * transaction tools modules. ResetMenuVisibility reads the user's privilege rows once into a
 * DataView and applies them in a fixed order. Tagged root menu items come first, then separators
 * inside a listed set of menus, then those menus' submenus, and last the toolbar buttons that copy
 * the state of matching menu items. Tabs and MDI children point at each other through their Tag
 * properties. Most click handlers only forward a fixed number or transaction type to one module
 * method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Inventory.EAL;
using Inventory.BOL;
using Inventory.BLL;
using Accounts.EAL;
using Member.EAL;
using ServiceInvoice.EAL;
using GeneralTools.EAL;
using GeneralTools.BLL;
using TransTools.EAL;
using TransTools.BOL;
using WinAppTools.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using System.Data;

namespace Inventory.UIL
{
    public partial class frmMDIMain : Form
    {
        /// <summary>
        /// Shows or hides menu items, separators and toolbar buttons from the signed-in user's
        /// privilege rows. Returns true when visibility was applied and false if any step threw; on
        /// false the menus can be left partly updated.
        /// </summary>
        public bool ResetMenuVisibility()
        {
            Int64 lnRootNumber, lnPrivilegeNumber, lnPrivilegeValue;
            string lsPrivilegeValue, lsSubPrivList;
            string[] links;
            DataView loView;
            DataTable loPrivilegeTable = new DataTable();

            try
            {
                // One table of privilege rows for the current user; every lookup below filters
                // this same view rather than querying again.
                loPrivilegeTable = new BLMstrUserPrivileges().UserPrivilegeValues(BOGlobal.UserNumber);
                // RowFilter is set again before every lookup, so a filter left over from the
                // previous lookup never affects the next one.
                loView = new System.Data.DataView(loPrivilegeTable);

                List<ToolStripMenuItem> loAllMenus = new List<ToolStripMenuItem>();
                // Both the full-access loop and the privilege loop walk only the items
                // GetMainMenuItems returns. Anything it leaves out keeps its current visibility.
                loAllMenus = BLWinPopulate.GetMainMenuItems(menuStrip);

                // User type 1 sees every menu item and skips all privilege checks, including the
                // separator and toolbar steps below.
                if (BOGlobal.UserTypeNumber == 1)
                {
                    // Every item in the list is shown, tagged or not. The method returns before
                    // the two items below are hidden.
                    for (int loCounter = 0; loCounter < loAllMenus.Count; loCounter++)
                    {
                        loAllMenus[loCounter].Visible = true;
                    }
                    return true;
                }

                // These two items are hidden for every other user type, whatever their privilege
                // rows say.
                tsmServiceTools.Visible = false;
                tsmUpdateDesign.Visible = false;
                // This loop can set any tagged item it walks back to visible. That includes the
                // two items just hidden, if they are in the list and their privilege value has a
                // '1'.
                for (int loCounter = 0; loCounter < loAllMenus.Count; loCounter++)
                {
                    // Items whose text is "-" are skipped and left as they are.
                    if (loAllMenus[loCounter].Text != @"-")
                    {
                        // The Tag holds the item's privilege number. A Tag of 0 leaves the item's
                        // visibility untouched, so only tagged items are governed by privileges.
                        lnRootNumber = BLCommon.UnboxLongInt(loAllMenus[loCounter].Tag);
                        if (lnRootNumber != 0)
                        {
                            // Hidden first, so an item with no matching privilege row, or a value
                            // without a '1', stays hidden.
                            loAllMenus[loCounter].Visible = false;
                            // The privilege number is an Int64, so it goes into the filter
                            // expression unquoted.
                            loView.RowFilter = "PrivilegeNumber = " + lnRootNumber;
                            // ToTable() only checks whether the filter matched. loView[0] then
                            // reads the first matching row, so if numbers repeat, only the first
                            // row counts.
                            if (loView.ToTable().Rows.Count > 0)
                            {
                                // Going through Int64 means the digit check works on the number's
                                // decimal digits. For example, an item tagged 40 with a row
                                // PrivilegeNumber 40 and value 110 gives the filter
                                // "PrivilegeNumber = 40", reads 110, tests the text "110", finds a
                                // '1' and shows the item. With no row for 40 the item stays
                                // hidden.
                                lnPrivilegeValue = BLCommon.UnboxLongInt(loView[0]["PrivilegeValue"]);
                                lsPrivilegeValue = lnPrivilegeValue.ToString();
                                // The value is tested as text: any '1' digit grants access. For
                                // example, 100 or 21 shows the item, while 0 or 200 keeps it
                                // hidden.
                                if (lsPrivilegeValue.Contains('1'))
                                {
                                    loAllMenus[loCounter].Visible = true;
                                }
                            }
                        }
                    }
                }

                // Menus whose separators and submenus are re-evaluated below. Each inner menu is
                // added before the menu named after its area, so keep new entries in the same
                // order.
                List<ToolStripMenuItem> loSubMenus = new List<ToolStripMenuItem>();
                // tsmData is added last, after tsmTools and every other area menu, so it is
                // processed last in both loops below.
                loSubMenus.Add(tsmMasterItems);
                loSubMenus.Add(tsmMasterGroups);
                loSubMenus.Add(tsmMasterMember);
                loSubMenus.Add(tsmMasterOthers);
                loSubMenus.Add(tsmMasters);
                loSubMenus.Add(tsmView);
                loSubMenus.Add(tsmSales);
                loSubMenus.Add(tsmPurchase);
                loSubMenus.Add(tsmStock);
                loSubMenus.Add(tsmAccOtherReports);
                loSubMenus.Add(tsmAccounts);
                loSubMenus.Add(tsmGSTVouchers);
                loSubMenus.Add(tsmCollectionEntry);
                loSubMenus.Add(tsmTaxDeducted);
                loSubMenus.Add(tsmDamageProcessing);
                loSubMenus.Add(tsmAssetManagement);
                loSubMenus.Add(tsmAccessEmployees);
                loSubMenus.Add(tsmAccessOnline);
                loSubMenus.Add(tsmAccessories);
                loSubMenus.Add(tsmRptReportStock);
                loSubMenus.Add(tsmRptBatchReports);
                loSubMenus.Add(tsmRptSalesReports);
                loSubMenus.Add(tsmRptPurchaseReports);
                loSubMenus.Add(tsmRptReportDifference);
                loSubMenus.Add(tsmRptReportOthers);
                loSubMenus.Add(tsmRptSalesTaxReports);
                loSubMenus.Add(tsmRptServiceReports);
                loSubMenus.Add(tsmRpteInvoiceReports);
                loSubMenus.Add(tsmRptMemberReports);
                loSubMenus.Add(tsmRptSummaryReports);
                loSubMenus.Add(tsmRptConsolidatedReports);
                loSubMenus.Add(tsmRptLocationWise);
                loSubMenus.Add(tsmRptSalesman);
                loSubMenus.Add(tsmReports);
                loSubMenus.Add(tsmToolsOptions);
                loSubMenus.Add(tsmToolsSettings);
                loSubMenus.Add(tsmSettingsSecurity);
                loSubMenus.Add(tsmMasterMerging);
                loSubMenus.Add(tsmToolsAdvanced);
                loSubMenus.Add(tsmToolsUpdate);
                loSubMenus.Add(tsmTools);
                loSubMenus.Add(tsmData);

                // This list is replaced for each menu in the loop, so it only ever holds the
                // separators of the menu being processed.
                List<ToolStripSeparator> loSeperators = new List<ToolStripSeparator>();
                for (int loReference = 0; loReference < loSubMenus.Count; loReference++)
                {
                    // A separator's Tag holds a comma-separated list of privilege numbers for the
                    // items it divides.
                    loSeperators = BLWinPopulate.GetMenuSeperators(loSubMenus[loReference]);
                    for (int loDown = 0; loDown < loSeperators.Count; loDown++)
                    {
                        // UnboxString turns the Tag into text. An empty result is handled the same
                        // as no Tag, and the separator keeps its current state.
                        lsSubPrivList = BLCommon.UnboxString(loSeperators[loDown].Tag);
                        // Separators with no list are never hidden here.
                        if (!string.IsNullOrEmpty(lsSubPrivList))
                        {
                            // The privilege values of the listed numbers are concatenated as text,
                            // so one '1' digit from any of them keeps the separator shown.
                            lsPrivilegeValue = "";
                            links = lsSubPrivList.Split(',');
                            for (int loPoints = 0; loPoints < links.GetUpperBound(0); loPoints++)
                            {
                                // Each entry is turned into a number before it goes into the
                                // filter, so the filter expression holds an integer rather than
                                // raw Tag text.
                                lnPrivilegeNumber = BLCommon.UnboxLongInt(links[loPoints]);
                                loView.RowFilter = "PrivilegeNumber = " + lnPrivilegeNumber;
                                if (loView.ToTable().Rows.Count > 0)
                                {
                                    // Here the stored value is appended as text directly, without
                                    // the Int64 round trip used for root items.
                                    lsPrivilegeValue += BLCommon.UnboxString(loView[0]["PrivilegeValue"]);
                                }
                            }
                            // The separator is hidden only when none of the collected values
                            // contains a '1'; it is never set visible here.
                            if (!lsPrivilegeValue.Contains('1'))
                            {
                                loSeperators[loDown].Visible = false;
                            }
                        }
                    }
                }

                // Runs after root items and separators have been set, so it works on their final
                // state.
                for (int loReference = 0; loReference < loSubMenus.Count; loReference++)
                {
                    // Nothing is read back from this call. It is made only for its effect on each
                    // listed menu, in list order, after root items and separators have been
                    // settled.
                    BLWinPopulate.GetMenuSubmenus(loSubMenus[loReference]);
                }
                // Toolbar shortcuts mirror the matching menu items. They use Available rather than
                // Visible because Visible reads false whenever the parent drop-down is closed,
                // while Available reflects the item's own setting.
                tsbCreateItems.Visible = tsmEditItems.Available;
                tsbCreateLedger.Visible = tsmEditLedger.Available;
                tsbCreateInvoice.Visible = tsmSalesInvoice.Available;
                tsbCreatePurchase.Visible = tsmPurchaseInvoice.Available;
                tsbReportLedger.Visible = tsmAccLedger.Available;
                tsbReport.Visible = tsmRptGeneral.Available;
                // True only says that every step ran. The caller is not told which items changed.
                return true;
            }
            catch (Exception Ex)
            {
                // Any failure, including a failed privilege query, is reported only through the
                // false return value.
                return false;
            }
        }
        private void tsmToolsRepostInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from reposting are swallowed, so a failure gives no message here.
                EAInventory.RepostTransaction();
            }
            catch (Exception Ex)
            {
            }
        }

        private void tsmUpdateItemPrice_Click(object sender, EventArgs e)
        {
            BOItemPriceUpdate loSearch = new BOItemPriceUpdate();

            try
            {
                // Price update is searched against purchase invoices only.
                loSearch.TransTypeNumber = (int)BOTransaction.eTransactionType.ttPurchaseInvoice;
                // As in the repost handler, an exception from this call is dropped without any
                // message.
                EAInventory.PurchaseItemPrice(loSearch);
            }
            catch (Exception Ex)
            {
            }
        }

        private void tsmAccInvoicePending_Click(object sender, EventArgs e)
        {
            // ReportsAdditional is reached only from this handler, always with the fixed number
            // 11.
            EAAccounts.ReportsAdditional(11);
        }

        private void mdiBackgroundPaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Only acts while an MDI child is still active.
        /// </summary>
        private void frmMDIMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // With no active child the handler does nothing, so on this path the sender form's
                // tab is not disposed.
                if (ActiveMdiChild != null)
                {
                    // A form's Tag, when set, is the TabPage that represents it. Disposing the
                    // page removes the form's tab.
                    if ((sender as Form).Tag != null)
                    {
                        ((sender as Form).Tag as TabPage).Dispose();
                    }
                    // After a tab is removed, the last remaining tab is selected, which in turn
                    // activates its form through SelectedIndexChanged.
                    if (tabWinForms.TabPages.Count > 0)
                    {
                        // If the last tab was already selected, the selected index does not
                        // change, SelectedIndexChanged does not fire, and no form is selected or
                        // focused again.
                        tabWinForms.SelectedTab = tabWinForms.TabPages[tabWinForms.TabPages.Count - 1];
                    }
                }
            }
            catch (Exception Ex)
            {
                // Errors are shown to the user, not rethrown, so closing continues.
                MessageBox.Show(Ex.Message, "FRM: FormClosed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabWinForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A tab's Tag holds the child form it represents; tabs without a Tag are ignored.
                if (tabWinForms.SelectedTab != null && tabWinForms.SelectedTab.Tag != null)
                {
                    (tabWinForms.SelectedTab.Tag as Form).Select();
                    // Focus goes to whichever child is active after the Select call, not directly
                    // to the form read from the Tag.
                    ActiveMdiChild.Focus();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Tab Win Forms: SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmMasterCreditCards_Click(object sender, EventArgs e)
        {
            // CreateMasterBasic serves several master menu items; only the number passed differs,
            // as in the manufacturer, category group, group type, group element, brand, colour and
            // size handlers below.
            EAInventory.CreateMasterBasic(14);
        }

        #region Help menu
        private void tsmHelpUpdate_Click(object sender, EventArgs e)
        {
            EAInventory.UpdateApplication();
        }

        private void tsmHelpContents_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void tsmMasterManufacture_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(8);
        }

        private void tsmRptCostCentre_Click(object sender, EventArgs e)
        {
            // ShowReports takes a report number. Other handlers use ShowReportExtended,
            // ShowReportsItem, ShowReportsFilter, ShowReportExtendedFilter or ShowSplitReports, so
            // a number only has meaning together with the method it is passed to.
            EAInventory.ShowReports(41);
        }

        private void tsmRptLiabilityPurchase_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(19);
        }

        private void tsmRptTaxValidation_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(35);
        }

        private void tsmCreateStockPoints_Click(object sender, EventArgs e)
        {
            EAInventory.CreateStockPoint();
        }

        private void tsmUpdateDesign_Click(object sender, EventArgs e)
        {
        }

        private void tsmDataServerTypes_Click(object sender, EventArgs e)
        {
            EAGeneralTools.ServerTypeSettings();
        }


        private void tsmToolsSynchronize_Click(object sender, EventArgs e)
        {
            EAInventory.DataSynchronization();
        }

        private void tsmRptSalesmanSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(42);
        }

        private void tsmViewPrice_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(25);
        }

        private void tsmRptReportTransfer_Click(object sender, EventArgs e)
        {
            // This goes through ShowReportExtended, so 43 is read by that entry point, not by
            // ShowReports.
            EAInventory.ShowReportExtended(43);
        }

        private void tsmEditMembership_Click(object sender, EventArgs e)
        {
            // MemberMasters takes a screen number plus a second argument that every handler here
            // leaves null. The handlers here pass 2, 3, 4 and 5.
            EAMember.MemberMasters(2, null);
        }

        private void tsmEditMemberType_Click(object sender, EventArgs e)
        {
            EAMember.MemberMasters(4, null);
        }

        private void tsmEditMemberClass_Click(object sender, EventArgs e)
        {
            EAMember.MemberMasters(5, null);
        }

        private void tsbCreateLedger_Click(object sender, EventArgs e)
        {
            try
            {
                // The toolbar handlers wrap their call and show any error under a caption naming
                // the button. Most menu handlers have no try block, so an exception from their
                // call leaves the event handler uncaught.
                EAAccounts.AccountMasters(5);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSB Create Ledger", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbCreateInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a sales entry window, then moves keyboard focus into it. This relies on
                // the call leaving a child form with an active control; otherwise the catch below
                // shows the error.
                EAInventory.SalesTransaction((int)eTransTypes.Sales);
                // Activate comes first so the new child is the active one before its ActiveControl
                // is given focus.
                ActiveMdiChild.Activate();
                ActiveMdiChild.ActiveControl.Focus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSB Create Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbCreatePurchase_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the invoice button, no focus is moved into the new purchase window.
                EAInventory.PurchaseTransaction((int)eTransTypes.Purchase);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSB Create Purchase", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmRecalculateInvoice_Click(object sender, EventArgs e)
        {
            EAInventory.ServiceToolsRecalculateInvoice();
        }

        private void tsmAccessExternalDeviceData_Click(object sender, EventArgs e)
        {
            EAInventory.ExternalDeviceData();
        }

        private void tsmRepSalesCounter_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(26);
        }

        private void tsmSalesSubmission_Click(object sender, EventArgs e)
        {
            EAInventory.SalesCounterSubmission();
        }

        private void tsmAccessSchemeSettings_Click(object sender, EventArgs e)
        {
            EAInventory.SalesSchemeSettings();
        }

        private void tsmRptStockLevels_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportExtended(44);
        }

        private void tsmRptReportMasterExpiry_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(45);
        }

        private void tsmRepRouteStatement_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(46);
        }

        private void tsmMasterAsset_Click(object sender, EventArgs e)
        {
            EAAccounts.CreateAssetItem();
        }

        private void tsmMasterAssetClass_Click(object sender, EventArgs e)
        {
            EAAccounts.CreateAssetClass();
        }

        private void tsmAccAssetPurchase_Click(object sender, EventArgs e)
        {
            // Asset purchase, disposal and donation all open through AssetItemTransaction; only
            // the BOTransaction transaction type differs.
            EAAccounts.AssetItemTransaction((int)BOTransaction.eTransactionType.ttAssetPurchase);
        }

        private void tsmAccFundFlowReport_Click(object sender, EventArgs e)
        {
            // Account reports given EAInventory.ShowReportSource receive inventory's report
            // source; the consolidated book below passes null instead.
            EAAccounts.AccountReports(13, EAInventory.ShowReportSource);
        }

        private void tsmRptServiceWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(51);
        }

        private void tsmRptServiceSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(52);
        }

        private void tsmRptServiceGroup_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(53);
        }

        private void tsmMasterServiceGroups_Click(object sender, EventArgs e)
        {
            // This service group master opens through the service invoice module, not EAInventory.
            EAServiceInvoice.ServiceGroupCreation();
        }

        private void tsmRptPurchaseVariation_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(36);
        }

        private void tsmRptPriceTrash_Click(object sender, EventArgs e)
        {
            // ShowReportsItem is also used for report 16 further down; the 37 here is read by that
            // entry point.
            EAInventory.ShowReportsItem(37);
        }

        private void tsmAppLicense_Click(object sender, EventArgs e)
        {
            EAGeneralTools.ShowCustomerLicense();
        }

        private void tsmAccVoucherListing_Click(object sender, EventArgs e)
        {
            // The report kind comes from the eAccFormReport enum, not from a literal number.
            EAAccounts.AccountReportExtended((int)EAAccounts.eAccFormReport.arVouchers, EAInventory.ShowReportSource);
        }

        private void tsmCollectionReceipts_Click(object sender, EventArgs e)
        {
            // The transaction type enum is cast to int to match this overload.
            EAAccounts.AccountTransaction((int)BOTransaction.eTransactionType.ttCollectionReceipt);
        }

        private void tsmRepLoadingSheet_Click(object sender, EventArgs e)
        {
            // This is the only handler here that uses ShowReportExtendedFilter.
            EAInventory.ShowReportExtendedFilter(47);
        }

        private void tsmReportTripSheet_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(48);
        }

        private void tsmSalesOrderOnline_Click(object sender, EventArgs e)
        {
            EAInventory.SalesOrderOnline();
        }

        private void tsmToolsInvoicePrinting_Click(object sender, EventArgs e)
        {
            EAInventory.PrintSalesInvoice(0);
        }

        private void tsmDamageEntry_Click(object sender, EventArgs e)
        {
            // The four damage handlers share DamageTransaction and differ only in the
            // BOTransaction transaction type they pass.
            EAInventory.DamageTransaction((int)BOTransaction.eTransactionType.ttDamageEntry);
        }

        private void tsmDamageIssue_Click(object sender, EventArgs e)
        {
            EAInventory.DamageTransaction((int)BOTransaction.eTransactionType.ttDamageIssue);
        }

        private void tsmDamageReturn_Click(object sender, EventArgs e)
        {
            EAInventory.DamageTransaction((int)BOTransaction.eTransactionType.ttDamageReturn);
        }

        private void tsmDamageDisposal_Click(object sender, EventArgs e)
        {
            EAInventory.DamageTransaction((int)BOTransaction.eTransactionType.ttDamageDisposal);
        }

        private void tsmAccessCustomerPrice_Click(object sender, EventArgs e)
        {
            EAInventory.CustomerWisePrice();
        }

        private void tsmRptDocDateWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(38);
        }

        private void tsmLockTransaction_Click(object sender, EventArgs e)
        {
            // Locking is applied to the Inventory transaction group only.
            EATransTools.LockTransaction(eTransTypeGroup.Inventory);
        }

        private void tsmAccBookSummary_Click(object sender, EventArgs e)
        {
            // Like the fund flow and group ledger reports, this account report gets inventory's
            // report source as its second argument.
            EAAccounts.AccountReports(14, EAInventory.ShowReportSource);
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
        }

        private void tsmRepSalesCreditCard_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(61);
        }

        private void tstRptServiceRenewals_Click(object sender, EventArgs e)
        {
            // The 14 is read by EAServiceInvoice's own ShowReportExtended, not by any EAInventory
            // report entry point.
            EAServiceInvoice.ShowReportExtended(14);
        }

        private void tsmAccessChangeItemTax_Click(object sender, EventArgs e)
        {
            EAInventory.ChangeItemTaxRate();
        }

        private void tsmRptHSNWise_Click(object sender, EventArgs e)
        {
            // ShowReportsFilter is used only by this handler.
            EAInventory.ShowReportsFilter(28);
        }

        private void tsmRptLegalMetrology_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(62);
        }

        private void tsmToolsDeleteItems_Click(object sender, EventArgs e)
        {
            EAInventory.DeleteUnusedItems();
        }

        private void tsmRptInventoryProfitLoss_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(63);
        }

        private void tsmRptValueSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(64);
        }

        private void tsmRptPurchaseOrder_Click(object sender, EventArgs e)
        {
            // Unlike the numbered report handlers, this entry point takes no argument.
            EAInventory.ShowPurhaseRequisition();
        }

        private void tsmMasterCostGroup_Click(object sender, EventArgs e)
        {
            EAAccounts.CreateCostCentreGroup();
        }

        private void tsmPurchaseGoods_Click(object sender, EventArgs e)
        {
            // This passes a BOTransaction.eTransactionType value, while the toolbar purchase
            // button passes an eTransTypes value to the same method.
            EAInventory.PurchaseTransaction((int)BOTransaction.eTransactionType.ttPurchaseGoods);
        }

        private void tsmToolsInsertItems_Click(object sender, EventArgs e)
        {
            EAInventory.InsertExcelItems();
        }

        private void tsmEditBatchPrice_Click(object sender, EventArgs e)
        {
        }

        private void tsmMasterBatchPrice_Click(object sender, EventArgs e)
        {
            EAInventory.BatchPriceDefinition();
        }

        private void tsmRptAgentSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(49);
        }

        private void tsmRptSalesmanDatewise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(50);
        }

        private void tsmAccChequeReports_Click(object sender, EventArgs e)
        {
            // The cheque register, like the voucher listing, goes through AccountReportExtended
            // with an eAccFormReport value and inventory's report source.
            EAAccounts.AccountReportExtended((int)EAAccounts.eAccFormReport.arChequeRegister, EAInventory.ShowReportSource);
        }

        private void tsmAccAssetDisposal_Click(object sender, EventArgs e)
        {
            EAAccounts.AssetItemTransaction((int)BOTransaction.eTransactionType.ttAssetDisposal);
        }

        private void tsmAccAssetDonation_Click(object sender, EventArgs e)
        {
            EAAccounts.AssetItemTransaction((int)BOTransaction.eTransactionType.ttAssetDonation);
        }

        private void tsmAccAssetLedger_Click(object sender, EventArgs e)
        {
            // The asset ledger, register and valuation reports use the one-argument AccountReports
            // call, with no report source passed.
            EAAccounts.AccountReports(51);
        }

        private void tsmAccAssetRegister_Click(object sender, EventArgs e)
        {
            EAAccounts.AccountReports(52);
        }

        private void tsmAccAssetValuation_Click(object sender, EventArgs e)
        {
            EAAccounts.AccountReports(53);
        }

        private void tsmViewPriceSearch_Click(object sender, EventArgs e)
        {
            EAInventory.SearchItemPrice();
        }

        private void tsmAccTDSDeducted_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 on the enum gives the same value as the casts used in the other
            // handlers.
            EAAccounts.AccountTransaction(Convert.ToInt32(BOTransaction.eTransactionType.ttTDSDeducted));
        }

        private void tsmAccTDSCollected_Click(object sender, EventArgs e)
        {
            EAAccounts.AccountTransaction(Convert.ToInt32(BOTransaction.eTransactionType.ttTDSCollected));
        }

        private void tsmRptBatchStockRegister_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportsItem(16);
        }

        private void tsmEditMemberLedger_Click(object sender, EventArgs e)
        {
            EAMember.LinkMemberLedger();
        }

        private void tsmMasterNutritional_Click(object sender, EventArgs e)
        {
            EAInventory.CreateNutritionalValues();
        }

        private void tsmMasterGroupImages_Click(object sender, EventArgs e)
        {
            EAInventory.CategoryGroupImages();
        }

        private void tsmMasterCategoryGroup_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(35);
        }

        private void tsmRepSalesCreditCardDetails_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(65);
        }

        private void tsmSalesCollection_Click(object sender, EventArgs e)
        {
            EAInventory.SalesCounterCollection();
        }

        private void tsmMasterGroupTypes_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(31);
        }

        private void tsmMasterGroupElements_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(32);
        }

        private void tsmMasterBatchGrouping_Click(object sender, EventArgs e)
        {
            EAInventory.GroupTypeGrouping();
        }

        private void tsmMasterGroupBatch_Click(object sender, EventArgs e)
        {
        }

        private void tsmMasterItemPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from price definition are swallowed without a message.
                EAInventory.PriceDefinition();
            }
            catch (Exception Ex)
            {
            }
        }
        private void tsmRptMemberWiseItem_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(83);
        }

        private void tsmRptMemberInvoice_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(81);
        }

        private void tsmRptMemberItemSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(82);
        }

        private void tsmEditLedgerMember_Click(object sender, EventArgs e)
        {
            EAMember.MemberMasters(3, null);
        }

        private void tsmMasterBrandGroups_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(27);
        }

        private void tsmMasterColourGroups_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(26);
        }

        private void tsmMasterSizeGroups_Click(object sender, EventArgs e)
        {
            EAInventory.CreateMasterBasic(25);
        }

        private void tsmRptStockOpening_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(101);
        }

        private void tsmRepCollectionReport_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(76);
        }

        private void tsmRepCollectionDetails_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(77);
        }

        private void tsmRepCollectionPending_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(78);
        }

        private void tsmRptLiabilitySummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(72);
        }

        private void tsmRptBatchStockValue_Click(object sender, EventArgs e)
        {
            // Report 102 uses ShowReportExtended, while the batch stock reports 101 and 103 nearby
            // use ShowReports.
            EAInventory.ShowReportExtended(102);
        }

        private void tsmUpdateReportDesign_Click(object sender, EventArgs e)
        {
        }

        private void tsmUpdatePrintDesign_Click(object sender, EventArgs e)
        {
            EAGeneralTools.UpdateDesignFiles();
        }

        private void tsmRptBatchStockAmount_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(103);
        }

        private void tsmAccGroupLedger_Click(object sender, EventArgs e)
        {
            EAAccounts.AccountReports(62, EAInventory.ShowReportSource);
        }

        private void tsmRptTaxSimple_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportExtended(111);
        }

        private void tsmRptSalesmanItemWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(91);
        }

        private void tsmCollectionPostpond_Click(object sender, EventArgs e)
        {
            // The postponement entry opens through EAAccounts, while the matching report, 79, is
            // opened by tsmRepCollectionPostpond through EAInventory.ShowReports.
            EAAccounts.CreateContactPostpone();
        }

        private void tsmAccessPriceCalculation_Click(object sender, EventArgs e)
        { 
            EAInventory.PriceCalculation();
        }

        private void tsmToolsDataExcel_Click(object sender, EventArgs e)
        {
            // This tools item opens through ShowReports with 112 instead of a dedicated tools
            // method.
            EAInventory.ShowReports(112);
        }

        private void tsmRepCollectionPostpond_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(79);
        }

        private void tsmSettingsTaxOnline_Click(object sender, EventArgs e)
        {
            EAInventory.SettingsTaxOnline();
        }

        private void tsmRptStockVolumn_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(113);
        }

        private void tsmRptSalesmanGroupWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(92);
        }

        private void tsmRepPurchRegister_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(114);
        }

        private void tsmRptItemWiseSalesman_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(93);
        }

        private void tsmAccBookConsolidated_Click(object sender, EventArgs e)
        {
            // Passes null as the report source, unlike the other account book reports.
            EAAccounts.AccountReports(15, null);
        }

        private void tsmBatchRectification_Click(object sender, EventArgs e)
        {
            EAInventory.BatchRectification();
        }

        private void tsmRptTaxService_Click(object sender, EventArgs e)
        {
            // Like the service renewals report, this goes to EAServiceInvoice.ShowReportExtended
            // rather than to an EAInventory entry point.
            EAServiceInvoice.ShowReportExtended(21);
        }

        private void tsmRecalculatePrice_Click(object sender, EventArgs e)
        {
            EAInventory.ServiceToolsRecalculatePrice();
        }

        private void tsmRptIRNReports_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(115);
        }

        private void tsmRptEWBReports_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(116);
        }

        private void tsmRptSalesmanServiceWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(94);
        }

        private void tsmRptServiceWiseSalesman_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(95);
        }

        private void tsmRptCustomerPhone_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(121);
        }

        private void tsmRptSalesmanDocument_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(122);
        }

        private void tsmRptSalesmanProfit_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(123);
        }

        private void tsmRptInvoicePaymentWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(124);
        }

        private void tsmAccMultiple_Click(object sender, EventArgs e)
        {
        }

        private void tsmExcelUpdateDiscount_Click(object sender, EventArgs e)
        {
            EAInventory.ExcelUpdateDiscount();
        }

        private void tsmToolsDataImportSeries_Click(object sender, EventArgs e)
        {
            EAInventory.DataImportSeries();
        }

        private void markAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the only handler here that uses OtherTransaction; the transaction type is
            // converted with Convert.ToInt32 as in the TDS handlers.
            EAAccounts.OtherTransaction(Convert.ToInt32(BOTransaction.eTransactionType.ttMarkAttendance));
        }

        private void tsmReceiptOnline_Click(object sender, EventArgs e)
        {
            EAAccounts.ReceiptConversion();
        }

        private void tsmRptLiabilityTransaction_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportExtended(20);
        }

        private void tsmMessageEvents_Click(object sender, EventArgs e)
        {
            EAGeneralTools.ConfigureMessageEvents();
        }

        private void tsmTaxRecalculation_Click(object sender, EventArgs e)
        {
            EAInventory.TaxRecalculation();
        }

        private void tsmRepFinanceInstallment_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(125);
        }

        private void tsmProcessStoreIssue_Click(object sender, EventArgs e)
        {
            // Store issue and store return share StoreTransaction and differ only in the
            // transaction type.
            EAInventory.StoreTransaction((int)BOTransaction.eTransactionType.ttStoreIssue);
        }

        private void tsmProcessStoreReturn_Click(object sender, EventArgs e)
        {
            EAInventory.StoreTransaction((int)BOTransaction.eTransactionType.ttStoreReturn);
        }

        private void tsmRptStoreInventory_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(126);
        }

        private void tsmRptInvoiceItem_Click(object sender, EventArgs e)
        {
            // ShowSplitReports is used only by this handler.
            EAInventory.ShowSplitReports(127);
        }

        private void tsmRptFinanceItemBatch_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(128);
        }

        private void tsmRptFinanceItemWise_Click(object sender, EventArgs e)
        {
            // Report 129 goes through ShowReportExtended, while report 128 just above uses
            // ShowReports.
            EAInventory.ShowReportExtended(129);
        }
    }
}
