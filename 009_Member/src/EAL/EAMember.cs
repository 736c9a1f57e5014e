using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Member.EAL
{
    /// <summary>
    /// Main entry point for MEMBER. Routes all requests from MENU.
    /// </summary>
    public class EAMember
    {
        /// <summary>
        /// MDI parent used by every screen opened here; set it before calling any method, since
        /// forms opened as MDI children with it unset open without a parent.
        /// </summary>
        public static System.Windows.Forms.Form frmMdiParent { get; set; }
        /// <summary>
        /// Status label handed to general reports so they can post progress; it may stay null if
        /// the host never sets it.
        /// </summary>
        public static ToolStripLabel StatusLabel { get; set; }

        #region Masters

        /// <summary>
        /// Shows all MEMBER Masters Forms
        /// </summary>
        /// <param name="intMaster">Form Number as in MEMBER Constants.MEMBERMASTERS</param>
        /// <param name="frmParent">MDI Parent</param>
        public static void MemberMasters(int intMaster, System.Windows.Forms.Form frmParent = null)
        {
            try
            {
                Form frm;
                // Numbers 2 and 3 open the same details form; 4, 5 and 7 open modal dialogs and
                // return early; any other number, including 6, opens nothing.
                if (intMaster == 1)
                {
                    frm = new UIL.frmMemberMaster();
                }
                else if (intMaster == 2)
                {
                    frm = new UIL.frmMemberDetails();
                }
                else if (intMaster == 3)
                {
                    frm = new UIL.frmMemberDetails();
                }
                else if (intMaster == 4)
                {
                    frm = new UIL.frmMemberTypes();
                    // Member types run modally, so the method returns here and never reaches the
                    // MDI wiring below.
                    frm.ShowDialog();
                    frm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    return;
                }
                else if (intMaster == 7)
                {
                    // Number 7 edits member types through the generic master form, a different
                    // screen from number 4.
                    using (Form frmType = new MasterTools.UIL.frmMasterBasic(new Member.BOL.BOMstrMemberType())) frmType.ShowDialog();      // for Mono: disposed once closed
                    return;
                }
                else if (intMaster == 5)
                {
                    using (Form frmClass = new MasterTools.UIL.frmMasterBasic(new Member.BOL.BOMstrMemberClass())) frmClass.ShowDialog();      // for Mono: disposed once closed
                    return;
                }
                else
                {
                    return;
                }
                // A caller-supplied parent wins; otherwise the shared MDI parent is used, so a
                // null argument still gives an MDI child.
                if (frmParent == null) frmParent = frmMdiParent;
                frm.MdiParent = frmParent;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MemberMasters", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Transactions

        /// <summary>
        /// Show MEMBER Transactions
        /// </summary>
        /// <param name="intTransaction">Form Number as in MEMBER constants.MemberTransactions</param>
        public static void MemberTransaction(int intTransaction)
        {
            try
            {
                Form frm;
                // Account-style numbers 11 and 12 are mapped onto the member voucher types 31 and
                // 32, so both menu sets open the same screens.
                switch (intTransaction)
                {
                    case 11:          // Receipt
                    case 31:          // Receipt
                        frm = new UIL.frmMemberVoucher(31);
                        break;
                    case 12:          // Payment
                    case 32:          // Payment
                        frm = new UIL.frmMemberVoucher(32);
                        break;
                    case 44:          // Journal
                        frm = new UIL.frmMemberJournal(44);
                        break;
                    case 45:          // Sales Voucher
                        frm = new UIL.frmMemberJournal(45);
                        break;
                    // Any unknown number falls back to a receipt voucher instead of showing
                    // nothing.
                    default:
                        frm = new UIL.frmMemberVoucher(31);
                        break;
                }
                frm.MdiParent = frmMdiParent;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MemberTransaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Accounts

        /// <summary>
        /// Shows the Balance Sheet for MEMBERs for entered date
        /// </summary>
        public static void ShowMemberCapital()
        {
            // The type number 4 passed here selects the member capital view in the accounts form.
            UIL.frmMemberAccounts frmAccounts = new UIL.frmMemberAccounts(4L);
            try
            {
                frmAccounts.MdiParent = frmMdiParent;
                frmAccounts.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowMemberCapital", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Show Opening Dialog Box for Member Ledger
        /// </summary>
        public static void ShowMemberOpening()
        {
            // Runs modally; the caller waits until the opening dialog closes.
            UIL.frmMemLedgerOpening frmMemLedger = new UIL.frmMemLedgerOpening();
            try
            {
                frmMemLedger.ShowDialog();
                frmMemLedger.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowMemberOpening", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows MEMBER Subscription Receipts
        /// </summary>
        public static void ShowReceiptSubscription()
        {
            UIL.frmReceiptSubscription frmReceiptSubscription = new UIL.frmReceiptSubscription();
            try
            {
                frmReceiptSubscription.MdiParent = frmMdiParent;
                frmReceiptSubscription.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReceiptSubscription", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows MEMBER Member Fine Receipts
        /// </summary>
        public static void ShowReceiptMemberFine()
        {
            UIL.frmReceiptPenalties frmMemberPenalty = new UIL.frmReceiptPenalties();
            try
            {
                frmMemberPenalty.MdiParent = frmMdiParent;
                frmMemberPenalty.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReceiptMemberFine", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows Member Ledger Linking in Other Account Heads
        /// </summary>
        public static void LinkMemberLedger()
        {
            // Ledger linking is modal, unlike the MDI-hosted receipt screens.
            UIL.frmLedgerLinking frmLedgerLink = new UIL.frmLedgerLinking();
            try
            {

                frmLedgerLink.ShowDialog();
                frmLedgerLink.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LinkMemberLedger", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Images

        /// <summary>
        /// Displays the Form Showing Mrmber Details and Allow to enter Image content for allocating to Members
        /// </summary>
        public static void CreateMemberImages()
        {
            UIL.frmMemberImages frmImages = new UIL.frmMemberImages();
            try
            {
                frmImages.MdiParent = frmMdiParent;
                frmImages.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateMemberImages", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Shows Report Showing Member Images and Members for viewing 
        /// </summary>
        public static void ShowMemberImages()
        {
            UIL.frmReportImageList frmView = new UIL.frmReportImageList();
            try
            {
                frmView.MdiParent = frmMdiParent;
                frmView.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowMemberImages", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region Search
        /// <summary>
        /// Issues Dialog Box for Directing user to a MEMBER
        /// </summary>
        /// <returns>MEMBER Number</returns>
        public static long SearchDetails()
        {
            // Zero means no member was chosen, either because the user cancelled or because an
            // error was shown.
            long lngReturn = 0;

            BasicTools.UIL.frmSearchPopup frmSearch;
            BLL.BLMstrMember blMstrMember = new BLL.BLMstrMember();
            try
            {
                frmSearch = new BasicTools.UIL.frmSearchPopup();
                frmSearch.dtDataSearch = blMstrMember.SearchDetails();
                frmSearch.ShowDialog();

                // The number goes through a 32-bit conversion, so a member number above
                // int.MaxValue throws and the method returns 0 through the catch.
                lngReturn = Convert.ToInt32(frmSearch.lngMstrNumber);
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return lngReturn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMember : FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Issues Dialog Box for Directing user to a MEMBER
        /// </summary>
        /// <returns>MEMBER Number</returns>
        public static long MemberSearch()
        {
            long lngReturn = 0;

            try
            {
                BasicTools.UIL.frmSearchMultipleColumn frmSearch = new BasicTools.UIL.frmSearchMultipleColumn();
                frmSearch.dtDataSearch = new BLL.BLMstrMember().SearchDetails();
                frmSearch.ShowDialog();

                // Assigned directly with no 32-bit conversion; unlike SearchDetails, any long
                // member number is kept.
                lngReturn = frmSearch.lngMstrNumber;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return lngReturn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }
        #endregion

        #region Master Merging

        /// <summary>
        /// Shows the Merge Master popup box.
        /// </summary>
        public static void MemberMerging()
        {
            MasterTools.UIL.frmMasterMerging frmMerging;
            try
            {
                frmMerging = new MasterTools.UIL.frmMasterMerging();
                // The merge form works on whatever master object it is given; a member object
                // makes it merge member records.
                frmMerging.boMaster = new BOL.BOMstrMember();
                frmMerging.blMaster = new BLL.BLMstrMember();

                frmMerging.ShowDialog();
                frmMerging.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MemberMerging", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Reports
        /// <summary>
        /// Shows General Reports
        /// </summary>
        /// <param name="intReport">Report Number as in MEMBER Constants.REPORTS</param>
        public static void ShowReports(int intReport)
        {
            TransTools.UIL.frmGeneralReports frmReport = new TransTools.UIL.frmGeneralReports();

            try
            {
                // The report number must be set before Show so the form loads the right report
                // when it opens.
                frmReport.ReportNumber = intReport;

                frmReport.MdiParent = frmMdiParent;

                frmReport.StatusLabel = StatusLabel;

                //To Show Source Form if User has enabled Sigle Click
                frmReport.dlgRptSource = new TransTools.BLL.ShowReportSource(EAMember.ShowReportSource);

                // Member report logic supplies the data; without it the generic report form has no
                // member source.
                frmReport.blReport = new BLL.BLReportMember();

                frmReport.Show();

                // Maximised after Show, so the form first appears at its default size and is then
                // enlarged.
                frmReport.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMember : ShowReports", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows Extended Reports
        /// </summary>
        /// <param name="intReport">Report Number as in MEMBER Constants.REPORTS</param>
        public static void ShowReportExtended(int intReport)
        {
            TransTools.UIL.frmExtendedReport frmReport = new TransTools.UIL.frmExtendedReport();

            try
            {
                frmReport.ReportNumber = intReport;

                frmReport.MdiParent = frmMdiParent;

                //To Show Source Form if User has enabled Sigle Click
                frmReport.dlgRptSource = new TransTools.BLL.ShowReportSource(EAMember.ShowReportSource);

                frmReport.blReport = new BLL.BLReportMember();

                frmReport.Show();

                frmReport.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMember : ShowReportExtended", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows Source Report
        /// </summary>
        /// <param name="boSource">Source Details for the selected Report as TransBOL.boREportSource </param>
        public static void ShowReportSource(TransTools.BOL.BOReportSource boSource)
        {
            // Zero starting values mean a missing field routes nowhere instead of to a real
            // transaction.
            int intReportGroup = 0, intReportNumber = 0, intReportTypeNumber = 0;
            int intTransTypeNumber = 0;
            long lngTransHeadNumber = 0;
            try
            {
                intReportGroup = BasicTools.BLL.BLCommon.UnboxInteger(boSource.ReportGroup);
                intReportNumber = boSource.ReportNumber;
                intTransTypeNumber = boSource.TransTypeNumber;
                lngTransHeadNumber = boSource.TransHeadNumber;
                intReportTypeNumber = boSource.ReportTypeNumber;
                long lngReportKeyNumber = boSource.ReportKeyNumber;

                //If Source is from the List Forms (Intial Rank Number is '0')
                if (intReportNumber == 0) //Source is from the ListForm
                {
                    switch (intReportGroup)
                    {
                        case 1: //Account Group
                            // Only transaction types 11 to 38 open an account transaction; others
                            // are ignored. For example, 44 does nothing here.
                            if (intTransTypeNumber < 11 || intTransTypeNumber > 38)
                                break;
                            Accounts.EAL.EAAccounts.AccountTransaction(intTransTypeNumber, lngTransHeadNumber);
                            break;
                        case 2: //Member Group
                            // Member list sources only copy the type number and open no form yet,
                            // so a click there has no visible effect.
                            intTransTypeNumber = intReportTypeNumber;
                            break;
                    }
                }
                else //List Initiated from the Report
                {
                    switch (intReportGroup)
                    {
                        case 1: //Account Group
                            // Account report rows are passed to the accounts module, which owns
                            // their source screens.
                            Accounts.EAL.EAAccounts.ShowSource(boSource);
                            break;
                        case 2: //Member Group
                            ShowSource(boSource);
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMember : ShowReportSource", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows Source Report
        /// </summary>
        /// <param name="boSource">Source Details for the selected Report as TransBOL.boREportSource </param>
        public static void ShowSource(TransTools.BOL.BOReportSource boSource)
        {
            TransTools.UIL.frmGeneralReports frmReport = new TransTools.UIL.frmGeneralReports();

            try
            {
                // The drill-down report is keyed on the clicked master, so its key replaces the
                // current report key before the new form reads boSource.
                boSource.ReportKeyNumber = boSource.MasterKeyNumber;
                boSource.ReportKeyName = boSource.MasterKeyName;

                frmReport.ReportNumber = boSource.ReportNumber;
                // The source object is shared, not copied, so the key overwrite above also changes
                // it for the calling report.
                frmReport.ReportSource = boSource;

                frmReport.MdiParent = frmMdiParent;

                //To Show Source Form if User has enabled Sigle Click
                frmReport.dlgRptSource = new TransTools.BLL.ShowReportSource(EAMember.ShowReportSource);

                frmReport.blReport = new BLL.BLReportMember();

                frmReport.Show();

                frmReport.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAMember : ShowSource", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }

}
