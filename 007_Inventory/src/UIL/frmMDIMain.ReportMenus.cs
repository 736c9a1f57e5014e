/*
 * Routes menu clicks in the main MDI window to report and settings entry points in the inventory
 * and accounts layers. Each handler passes a fixed numeric code, so a few shared methods serve
 * many reports. Most report handlers call EAInventory.ShowReports with false. A few use the item,
 * extended or filter variants, and three go through EAAccounts.AccountReports. The update tool has
 * logic of its own: it looks for the updater beside the executable and starts it with this
 * application's number. The three public methods call the same entry points with true as the last
 * argument.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.EAL;
using MasterTools.BLL;
using Microsoft.Reporting.WinForms;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TransTools.BOL;
using TransTools.BLL;
using Accounts.EAL;
using System.Runtime.CompilerServices;

namespace Inventory.UIL
{
    public partial class frmMDIMain : Form
    {
        private void tsmRptBatchTransactions_Click(object sender, EventArgs e)
        {
            // Batch transactions use ShowReportsItem, which takes only the code. The purchase item
            // price handler below uses the same variant with 143.
            EAInventory.ShowReportsItem(130);
        }

        private void tsmRptLocInvoiceWise_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(131, false);
        }

        private void tsmRptLocInvoiceTotal_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(132, false);
        }

        private void tsmRptLocDateWiseTotal_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(133, false);
        }

        private void tsmRptMovementSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(136, false);
        }

        private void tsmRptInvoiceWiseTotal_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(137, false);
        }

        private void tsmRepPurchPrice_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(142, false);
        }

        private void tsmRepPurchtemPrice_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReportsItem(143);
        }

        private void tsmRptDiffLiability_Click(object sender, EventArgs e)
        {
            // This is the only handler that uses ShowReportExtended, and it passes just the code.
            EAInventory.ShowReportExtended(152);
        }

        private void tsmRptWeekSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(138, false);
        }

        private void tsmRptMonthSummary_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(139, false);
        }

        private void tsmRptConsolidatedInvoice_Click(object sender, EventArgs e)
        {
        }

        private void tsmRptConsolidatedDateWise_Click(object sender, EventArgs e)
        {
        }

        private void tsmToolsUpdateApplication_Click(object sender, EventArgs e)
        {
            Process pr;
            String sPath = "";
            Int64 idApplication = 0;
            try
            {
                // The updater must sit in the same folder as the running executable. If it is
                // missing, the user gets a message and nothing is started.
                sPath = Application.StartupPath + "\\DealUpdate.exe";
                if (File.Exists(sPath))
                {
                    // An application number of zero is treated as invalid, so the updater is only
                    // started when there is a nonzero identifier to pass to it.
                    idApplication = BasicTools.BOL.BOGlobal.ApplicationNumber;
                    if (idApplication != 0)
                    {
                        pr = new Process();
                        pr.StartInfo.FileName = sPath;
                        pr.EnableRaisingEvents = true;
                        Application.Exit();
                        // This keeps the full path set above, so Process.Start runs the updater
                        // from the startup folder checked by File.Exists.
                        pr.StartInfo.FileName = sPath;
                        // The number is passed as its plain decimal text, so an application number
                        // of 25 becomes the single argument "25".
                        pr.StartInfo.Arguments = idApplication.ToString();
                        pr.Start();
                    }
                    else
                    {
                        MessageBox.Show("Invalid Application Number", "Click", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Application updator not found", "Click", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception sd)
            {
                // Any exception during the check or the launch, such as one thrown by
                // Process.Start, is shown to the user as its message and is not passed on.
                MessageBox.Show(sd.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmToolsDownloadUpdater_Click(object sender, EventArgs e)
        {
        }

        private void tsmRptDiffMultiPayment_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(153, false);
        }

        private void tsmSalesInterServerAmount_Click(object sender, EventArgs e)
        {
            frmCounterServerWise fC = new frmCounterServerWise();
            try
            {
                // Setting MdiParent before Show makes the form open as a child window inside this
                // main window.
                fC.MdiParent = this;
                fC.Show();
            }
            catch (Exception)
            {
            }
        }

        private void tsmAccLedgerBookWise_Click(object sender, EventArgs e)
        {
            // Account reports take a code, a ShowReportSource callback (null here) and a flag. The
            // journal difference handler below uses the same pattern with 65.
            EAAccounts.AccountReports(16, null, false);
        }

        private void tsmAccJournalDifference_Click(object sender, EventArgs e)
        {
            EAAccounts.AccountReports(65, null, false);
        }

        private void tsmSalesRemittance_Click(object sender, EventArgs e)
        {
            EAInventory.SalesCounterRemittance();
        }

        private void tsmMasterGroupSettings_Click(object sender, EventArgs e)
        {
            EAInventory.ItemGroupSettings();
        }

        private void tsmRptPriceTypeVariation_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(154, false);
        }

        private void tsmRptAuthentication_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(155, false);
        }

        private void tsmSettingsSeriesWise_Click(object sender, EventArgs e)
        {
            EAInventory.SettingsSeriesWise();
        }

        private void tsmRptGroupWiseIncentive_Click(object sender, EventArgs e)
        {
            EAInventory.ShowReports(156, false);
        }

        public void GeneralReport()
        {
            EAInventory.ShowReports(31, true);
        }

        public void AccountBookReport()
        {
            // Passes a delegate bound to EAInventory.ShowReportSource instead of null, so the
            // accounts book report receives that inventory method as its callback.
            EAAccounts.AccountReports(3, new ShowReportSource(EAInventory.ShowReportSource), true);
        }

        public void SalesInvoiceReport()
        {
            // Opens code 1 through the filter variant rather than plain ShowReports.
            EAInventory.ShowReportsFilter(1, true);
        }
    }
}
