/*
 * Declares, as fields of the main menu form, the menu items, separators, toolbar buttons,
 * status-bar parts, menu strip, tab control and tooltip that the other parts of frmMDIMain work
 * with. No field here has an initializer, so each holds null by C# default until some part of the
 * partial class assigns it, and touching a member of one before then throws
 * NullReferenceException. All parts of a partial class compile into one type, so every part reads
 * these fields directly. For the same reason, an identifier declared here cannot be declared again
 * in another part.
 */
using System.ComponentModel;
using System.Windows.Forms;

using GeneralTools.UIL;

namespace Inventory.UIL
{
    /* Partial class holding the controls of the Menu Form.
     * 
     * Form Name		: frmMDIMain
     * Description		: Menu Form is used to get access to different actions that user can do with the help of menus or toolbar in this application.
     *                    This contains Master, Ledger A/c and Report in application. User can switch any forms or reports from this form.
     */

    public partial class frmMDIMain : Form
    {
        #region Controls

        /// <summary>
        /// IContainer extends IDisposable, and disposing a System.ComponentModel.Container disposes
        /// each component added to it. This field starts null, so calling Dispose through it before
        /// it is assigned throws NullReferenceException; code that disposes it should test for null
        /// first.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// A ToolTip shows text for the controls passed to its SetToolTip method, so one instance
        /// can serve many controls. ToolTip also has a constructor that takes an IContainer and
        /// adds the tooltip to that container, so it is disposed along with it.
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// ToolStripStatusLabel is a ToolStripItem, not a Control, so it only shows inside a
        /// ToolStrip such as a StatusStrip and never appears in the form's Controls collection.
        /// </summary>
        private ToolStripStatusLabel tsStatusLabel;
        /// <summary>
        /// ToolStripMenuItem derives from ToolStripDropDownItem, so an item like this can hold its
        /// own DropDownItems of sub-items. Whether an item is top-level or nested depends on which
        /// collection it is added to, not on where its field is declared or how it is named.
        /// </summary>
        private ToolStripMenuItem tsmFile;
        private ToolStripMenuItem tsmFileNew;
        private ToolStripMenuItem tsmFileClose;
        /// <summary>
        /// ToolStripSeparator is a ToolStripItem drawn as a dividing line, with no ShortcutKeys and
        /// no DropDownItems. Code that walks a menu's items and casts each to ToolStripMenuItem
        /// must skip separators like this one with a type check, because a direct cast throws
        /// InvalidCastException.
        /// </summary>
        private ToolStripSeparator tsmFileSep1;
        private ToolStripMenuItem tsmFileSave;
        private ToolStripMenuItem tsmFileSaveAs;
        private ToolStripMenuItem tsmFileShow;
        private ToolStripSeparator tsmFileSep2;
        private ToolStripMenuItem tsmFilePrint;
        private ToolStripMenuItem tsmFilePreview;
        private ToolStripMenuItem tsmFileSetup;
        private ToolStripSeparator tsmFileSep3;
        private ToolStripMenuItem tsmFileExit;
        private ToolStripMenuItem tsmEdit;
        private ToolStripMenuItem tsmEditSearch;
        private ToolStripMenuItem tsmEditDelete;
        private ToolStripMenuItem tsmView;
        private ToolStripMenuItem tsmViewToolbar;
        private ToolStripMenuItem tsmViewStatusbar;
        private ToolStripMenuItem tsmAccounts;
        private ToolStripMenuItem tsmAccReceipts;
        private ToolStripMenuItem tsmAccPayments;
        private ToolStripSeparator tsmAccSep1;
        private ToolStripMenuItem tsmAccContra;
        private ToolStripMenuItem tsmAccJournal;
        private ToolStripMenuItem tsmAccBook;
        private ToolStripSeparator tsmAccSep2;
        private ToolStripMenuItem tsmAccDayBook;
        private ToolStripMenuItem tsmAccLedger;
        private ToolStripMenuItem tsmAccCashBooks;
        private ToolStripMenuItem tsmReports;
        private ToolStripMenuItem tsmRptGeneral;
        private ToolStripMenuItem tsmTools;
        private ToolStripMenuItem tsmToolsOptions;
        private ToolStripSeparator tsmToolSep1;
        private ToolStripMenuItem tsmCreateCompany;
        private ToolStripMenuItem tsmData;
        private ToolStripMenuItem tsmDataBackup;
        private ToolStripMenuItem tsmDataUpdate;
        private ToolStripMenuItem tsmDataConnection;
        private ToolStripSeparator tsmDataSep1;
        private ToolStripMenuItem tsmDataActive;
        private ToolStripMenuItem tsmWindows;
        private ToolStripMenuItem tsmWinCascade;
        private ToolStripMenuItem tsmWinVertical;
        private ToolStripMenuItem tsmWinHorizontal;
        private ToolStripMenuItem tsmWinClose;
        private ToolStripMenuItem tsmWinArrange;
        private ToolStripMenuItem tsmHelp;
        private ToolStripMenuItem tsmHelpContents;
        private ToolStripMenuItem tsmHelpIndex;
        private ToolStripMenuItem tsmHelpSearch;
        private ToolStripSeparator tsmHelpSep1;
        private ToolStripMenuItem tsmHelpAbout;
        /// <summary>
        /// ToolStripButton has no ShortcutKeys and no drop-down collection, unlike
        /// ToolStripMenuItem. Both types share Enabled, Visible, Text, Image and the Click event
        /// from ToolStripItem, which lets a button and a menu item be driven through the same
        /// base-type code.
        /// </summary>
        private ToolStripButton tsbLogin;
        /// <summary>
        /// A ToolStripItem has one Owner at a time, so adding the same separator or button to a
        /// second strip moves it rather than copying it. Each separator that must show in a
        /// separate place therefore needs its own field, which is why so many separators are
        /// declared.
        /// </summary>
        private ToolStripSeparator tsSepLogin;
        /// <summary>
        /// A toolbar button and a menu item with matching words in their names, such as tsbNew and
        /// tsmFileNew or tsbCancel and tsmEditCancel, have different types, so they can never be
        /// the same object. Enabling, hiding or retitling one leaves the other unchanged, so each
        /// must be updated on its own.
        /// </summary>
        private ToolStripButton tsbNew;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbFind;
        private ToolStripSeparator tsSepPrint;
        private ToolStripButton tsbShow;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbPreview;
        private ToolStripSeparator tsSepReport;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator tsSepDelete;
        private ToolStripButton tsbHelp;
        private ToolStripSeparator tsmAccSep3;
        private ToolStripMenuItem tsmAccTrialBalance;
        private ToolStripMenuItem tsmAccProfitLoss;
        private ToolStripSeparator tsmRepSep1;
        private ToolStripMenuItem tsmFileLogin;
        private ToolStripMenuItem tsmAccBalanceSheet;
        /// <summary>
        /// None of these fields is static, so each frmMDIMain instance has its own set of them.
        /// None is readonly either, so any part of the class may replace one after it is first
        /// assigned.
        /// </summary>
        private ToolStripMenuItem tsmMasters;
        private ToolStripMenuItem tsmEditItems;
        private ToolStripMenuItem tsmEditItmGroup;
        private ToolStripSeparator tsmEditSep2;
        private ToolStripMenuItem tsmEditLedger;
        private ToolStripMenuItem tsmEditAccGroups;
        private ToolStripMenuItem tsmMasterOthers;
        private ToolStripMenuItem tsmSales;
        private ToolStripMenuItem tsmSalesInvoice;
        private ToolStripMenuItem tsmSalesReturn;
        /// <summary>
        /// Despite its name, this field is a ToolStripSeparator, not a menu item, and so is every
        /// other field named toolStripMenuItem plus a number in this list. Their numbers do not
        /// follow declaration order (5 is declared before 1, 4 and 2), so they say nothing about
        /// where a separator sits.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem tsmSalesQuotation;
        private ToolStripMenuItem tsmSalesOrder;
        private ToolStripMenuItem tsmPurchase;
        private ToolStripMenuItem tsmPurchaseInvoice;
        private ToolStripMenuItem tsmPurchaseReturn;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmPurchaseOrder;
        private ToolStripMenuItem tsmStock;
        private ToolStripMenuItem tsmProcessPhysicalStock;
        private ToolStripMenuItem tsmProcessStockAdjust;
        private ToolStripMenuItem tsmProcessDamageStock;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem tsmProcessTransInward;
        private ToolStripMenuItem tsmProcessTransOutward;
        private ToolStripMenuItem tsmMasterCategory;
        private ToolStripMenuItem tsmSalesDelivery;
        private ToolStripMenuItem tsmPurchaseGoods;
        private ToolStripMenuItem tsmDataPreview;
        private ToolStripMenuItem tsmMasterCode;
        private ToolStripMenuItem tsmEditAccDetails;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmToolsSettings;
        private ToolStripMenuItem tsmOptionsInventory;
        private ToolStripMenuItem tsmOptionsGeneral;
        private ToolStripMenuItem tsmSettingsSecurity;
        private ToolStripMenuItem tsmToolsCreateUser;
        private ToolStripMenuItem tsmToolsPrivileges;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem tsmToolsPassword;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem tsmSettingsOthers;
        private ToolStripSeparator tsmEditSep3;
        private ToolStripMenuItem tsmSettingsColumn;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem tsmToolsAdvanced;
        private ToolStripMenuItem tsmCreateSeries;
        private ToolStripMenuItem tsmSeriesNumber;
        private ToolStripMenuItem tsmEditService;
        /// <summary>
        /// Elsewhere in this list the tsb prefix goes with ToolStripButton, but this field and
        /// tsbToolsDataImport are ToolStripMenuItem. Code written for them must use menu-item
        /// members, and renaming or retyping either one means updating every reference to it.
        /// </summary>
        private ToolStripMenuItem tsbToolsCalculator;
        private ToolStripMenuItem tsmToolsDateSettings;
        /// <summary>
        /// This separator uses yet another naming form. Together with the numbered
        /// toolStripMenuItem separators and the tsmXxxSep and tsSepXxx ones, this means no single
        /// prefix finds every separator; search by the ToolStripSeparator type instead.
        /// </summary>
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem tsmRptGroupReports;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem tsmRptSalesReports;
        /// <summary>
        /// Report menu items appear under both the tsmRep and tsmRpt prefixes, plus tsmRpte further
        /// down, and all of them are ToolStripMenuItem. A search on one prefix misses the others.
        /// </summary>
        private ToolStripMenuItem tsmRepSalesProfit;
        private ToolStripMenuItem tsmRptPurchaseReports;
        private ToolStripMenuItem tsmRepPurchRegister;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem tsmViewItem;
        private ToolStripMenuItem tsmViewLedger;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem tsmViewHSNCode;
        private ToolStripMenuItem tsmViewItemGroup;
        private ToolStripMenuItem tsmViewCategory;
        private ToolStripMenuItem tsmOptionsAccounts;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem tsmProcessStockConvertion;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem tsmAccCreditSummary;
        private ToolStripMenuItem tsmAccAgeingReport;
        private ToolStripMenuItem tsmAccessories;
        private ToolStripMenuItem tsmAccessPriceModification;
        private ToolStripMenuItem tsmAccessBarCodePrinting;
        private ToolStripMenuItem tsmAccessMultipleItemCode;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem tsmEditItemGrouping;
        private ToolStripMenuItem tsmEditLedgerGrouping;
        private ToolStripMenuItem tsmEditFilter;
        private ToolStripMenuItem tsmEditItemPrice;
        private ToolStripMenuItem tsmMasterCostCentres;
        private ToolStripMenuItem tsmMasterAreaCode;
        private ToolStripMenuItem tsmDataReconnect;
        private ToolStripMenuItem tsmRptBatchReports;
        private ToolStripMenuItem tsmRptBatchStockReports;
        private ToolStripMenuItem tsmRptBatchExpiryReports;
        private ToolStripMenuItem tsmMasterStateCode;
        private ToolStripButton tsbCancel;
        private ToolStripMenuItem tsmEditCancel;
        private ToolStripMenuItem tsmRptSaleStatement;
        private ToolStripMenuItem tsmRptPurchaseOrder;
        private ToolStripMenuItem tsmRptBatchStockRegister;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripButton tsbPrevious;
        private ToolStripButton tsbNext;
        private ToolStripButton tsbAbout;
        private ToolStripMenuItem tsmRptReportOthers;
        private ToolStripMenuItem tsmRptReportTrash;
        private ToolStripMenuItem tsmRptReportStock;
        private ToolStripMenuItem tsmRptStockLedger;
        private ToolStripMenuItem tsmRptStockRegister;
        private ToolStripMenuItem tsmRptStockValuation;
        private ToolStripMenuItem tsmRptStockSummary;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem tsmRptInvoiceWise;
        private ToolStripMenuItem tsmRptItemWise;
        private ToolStripMenuItem tsmRptInvoiceRegister;
        private ToolStripButton tsbImport;
        private ToolStripSeparator toolStripMenuItem21;
        private ToolStripSeparator toolStripMenuItem22;
        private ToolStripMenuItem tsmServiceTools;
        private ToolStripMenuItem tsmStockRecalculation;
        private ToolStripMenuItem tsmSettingsBarCode;
        private ToolStripMenuItem tsmFinancialYear;
        private ToolStripMenuItem tsmSettingsPrinting;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripSeparator toolStripMenuItem24;
        private ToolStripSeparator toolStripMenuItem25;
        private ToolStripMenuItem tsmDataDownloads;
        private ToolStripMenuItem tsmCommunication;
        private ToolStripButton tsbCreateItems;
        private ToolStripButton tsbCreateLedger;
        private ToolStripSeparator tsSepCreate;
        private ToolStripButton tsbCreateInvoice;
        private ToolStripButton tsbReport;
        private ToolStripMenuItem tsmUpdateItemCost;
        private ToolStripMenuItem tsmRptAreaWise;
        private ToolStripButton tsbTesting;
        private ToolStripSeparator tsSepMaster;
        private ToolStripSeparator tsSepSave;
        private ToolStripMenuItem tsmSettingsInventory;
        private ToolStripSeparator toolStripMenuItem26;
        private ToolStripMenuItem tsmAccessSalesReconciliation;
        private ToolStripSeparator toolStripMenuItem27;
        private ToolStripMenuItem tsmDataValidation;
        private ToolStripMenuItem tsmAccessChangeItemValues;
        private ToolStripMenuItem tsmRptReportTopTen;
        private ToolStripSeparator toolStripMenuItem28;
        private ToolStripMenuItem tsmRptReportMainTrans;
        private ToolStripMenuItem tsmRptLiability;
        /// <summary>
        /// ToolStripProgressBar exposes Minimum, Maximum and Value, and setting Value outside
        /// Minimum..Maximum throws ArgumentOutOfRangeException. With the defaults of 0 and 100,
        /// showing 3 of 4 steps means setting Value to 75 (3 * 100 / 4), while 5 of 4 would give
        /// 125 and throw, so step counts must be clamped or checked first.
        /// </summary>
        private ToolStripProgressBar tsStatusProgress;
        private ToolStripMenuItem tsmEditItemCode;
        private ToolStripSeparator toolStripMenuItem30;
        private ToolStripMenuItem tsmExcelPriceUpdate;
        private ToolStripMenuItem tsmSettingsPriceType;
        private ToolStripMenuItem tsmTaxDeducted;
        private ToolStripMenuItem tsmAccTDSDeducted;
        private ToolStripMenuItem tsmAccTDSCollected;
        private ToolStripMenuItem tsmStockOpening;
        private ToolStripMenuItem tsmLedgerOpening;
        private ToolStripSeparator toolStripMenuItem31;
        private ToolStripMenuItem tsmDataBackupMultiple;
        /// <summary>
        /// ssMain and tsMain are the only public fields here, so code outside the class can read
        /// them, change their items or reassign them. Reassigning the field only swaps the
        /// reference; it neither removes the old strip from the form nor adds the new one.
        /// </summary>
        public StatusStrip ssMain;
        private ToolStripButton tsbCreatePurchase;
        private ToolStripSeparator tsSepProcess;
        private ToolStripButton tsbReportLedger;
        private ToolStripSeparator toolStripMenuItem36;
        private ToolStripMenuItem tsmGSTVouchers;
        private ToolStripMenuItem tsmAccServiceReceipt;
        private ToolStripMenuItem tsmAccServicePayment;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem tsmAccServiceCreditNote;
        private ToolStripMenuItem tsmAccServiceDebitNote;
        private ToolStripMenuItem tsmToolsRepostInvoice;
        private ToolStripMenuItem tsmUpdateItemPrice;
        private ToolStripStatusLabel tsStatusCompany;
        /// <summary>
        /// This status label is named outside the tsStatus pattern of its neighbours, so a search
        /// for tsStatus misses it; it is still a ToolStripStatusLabel like them.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tsStatusHelp;
        private ToolStripButton tsbFilter;
        /// <summary>
        /// TabControl is a Control, unlike the ToolStrip items, and holds TabPage objects in
        /// TabPages. SelectedIndex is -1 when no page is selected, so code that reads SelectedTab
        /// or indexes TabPages by SelectedIndex must handle the empty case.
        /// </summary>
        private TabControl tabWinForms;
        private ToolStripMenuItem tsmMasterCreditCards;
        private ToolStripMenuItem tsmHelpUpdate;
        private ToolStripSeparator toolStripMenuItem32;
        private ToolStripMenuItem tsmMasterItems;
        private ToolStripMenuItem tsmMasterItemDetails;
        private ToolStripMenuItem tsmMasterItemBasic;
        private ToolStripMenuItem tsmMasterManufacture;
        /// <summary>
        /// tsMain is public for the same reasons given for ssMain. Its Items collection mixes
        /// buttons and separators, so code walking it should test each entry's type before casting
        /// to ToolStripButton.
        /// </summary>
        public ToolStrip tsMain;
        private ToolStripMenuItem tsmRptCostCentre;
        private ToolStripMenuItem tsmRptLiabilityPurchase;
        private ToolStripMenuItem tsmToolsYearSettings;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem tsmRptTaxValidation;
        private ToolStripMenuItem tsbToolsDataImport;
        private ToolStripMenuItem tsmToolsDataImporting;
        private ToolStripMenuItem tsmToolsReadExcel;
        private ToolStripMenuItem tsmToolsReadFoxPro;
        private ToolStripMenuItem tsmUpdateDesign;
        private ToolStripMenuItem tsmUpdatePrintDesign;
        private ToolStripMenuItem tsmUpdateReportDesign;
        private ToolStripSeparator toolStripMenuItem29;
        private ToolStripSeparator toolStripMenuItem33;
        /// <summary>
        /// This item and markAttendanceToolStripMenuItem end in ToolStripMenuItem instead of
        /// starting with tsm, so a search on the tsm prefix will not find them; go by the declared
        /// type, not the prefix.
        /// </summary>
        private ToolStripMenuItem synchronizationSettingToolStripMenuItem;
        private ToolStripMenuItem tsmDataServers;
        private ToolStripMenuItem tsmDataServerTypes;
        private ToolStripMenuItem tsmCreateStockPoints;
        private ToolStripSeparator toolStripMenuItem35;
        private ToolStripMenuItem tsmToolsSynchronize;
        private ToolStripMenuItem tsmRptSalesman;
        private ToolStripMenuItem tsmViewPrice;
        private ToolStripMenuItem tsmRptReportTransfer;
        private ToolStripMenuItem tsmMasterMember;
        private ToolStripMenuItem tsmEditMembership;
        private ToolStripSeparator toolStripMenuItem38;
        private ToolStripMenuItem tsmEditMemberClass;
        private ToolStripMenuItem tsmEditMemberType;
        private ToolStripSeparator toolStripMenuItem37;
        private ToolStripButton tsbClear;
        private ToolStripMenuItem tsmRecalculateInvoice;
        private ToolStripMenuItem tsmAccessExternalDeviceData;
        private ToolStripSeparator toolStripMenuItem34;
        private ToolStripMenuItem tsmRepSalesCounter;
        private ToolStripMenuItem tsmSalesSubmission;
        private ToolStripMenuItem tsmAccessSchemeSettings;
        private ToolStripSeparator toolStripMenuItem39;
        private ToolStripMenuItem tsmRptStockLevels;
        private ToolStripMenuItem tsmRptReportMasterExpiry;
        /// <summary>
        /// MenuStrip derives from ToolStrip and, like the status and tool strips, is a Control
        /// rather than an item. A form's MainMenuStrip property names which MenuStrip acts as its
        /// main menu, and in an MDI parent that menu is the one child-form menus merge into.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem tsmRptSalesTaxReports;
        private ToolStripMenuItem tsmRptTaxReports;
        private ToolStripMenuItem tsmRptTaxFiling;
        private ToolStripMenuItem tsmRepRouteStatement;
        private ToolStripSeparator toolStripMenuItem41;
        private ToolStripMenuItem tsmMasterUnits;
        private ToolStripMenuItem tsmMasterBatch;
        private ToolStripSeparator toolStripMenuItem42;
        private ToolStripMenuItem tsmMasterAsset;
        private ToolStripMenuItem tsmMasterAssetClass;
        private ToolStripMenuItem tsmDamageProcessing;
        private ToolStripMenuItem tsmDamageEntry;
        private ToolStripSeparator toolStripMenuItem43;
        private ToolStripMenuItem tsmDamageIssue;
        private ToolStripMenuItem tsmDamageReturn;
        private ToolStripSeparator toolStripMenuItem44;
        private ToolStripMenuItem tsmDamageDisposal;
        private ToolStripMenuItem tsmAccOtherReports;
        private ToolStripMenuItem tsmAccCostCentreReport;
        private ToolStripMenuItem tsmAccBankReconciliation;
        private ToolStripMenuItem tsmAccInvoicePending;
        private ToolStripSeparator toolStripMenuItem46;
        private ToolStripMenuItem tsmAccFundFlowReport;
        private ToolStripSeparator toolStripMenuItem45;
        private ToolStripMenuItem tsmAssetManagement;
        private ToolStripMenuItem tsmAccAssetPurchase;
        private ToolStripSeparator toolStripMenuItem40;
        private ToolStripMenuItem tsmAccAssetRegister;
        private ToolStripMenuItem tsmAccAssetValuation;
        private ToolStripMenuItem tsmRptServiceReports;
        private ToolStripMenuItem tsmRptServiceWise;
        private ToolStripMenuItem tsmRptServiceSummary;
        private ToolStripMenuItem tsmRptServiceGroup;
        private ToolStripSeparator toolStripMenuItem47;
        private ToolStripMenuItem tsmRptPurchaseVariation;
        private ToolStripSeparator toolStripMenuItem48;
        private ToolStripMenuItem tsmRptPriceTrash;
        private ToolStripMenuItem tsmAppLicense;
        private ToolStripMenuItem tsmAccVoucherListing;
        private ToolStripMenuItem tsmRepLoadingSheet;
        private ToolStripMenuItem tsmReportTripSheet;
        private ToolStripSeparator toolStripMenuItem49;
        private ToolStripMenuItem tsmToolsInvoicePrinting;
        private ToolStripMenuItem tsmDataExport;
        private ToolStripMenuItem tsmAccessCustomerPrice;
        private ToolStripMenuItem tsmRptDocDateWise;
        private ToolStripMenuItem tsmLockTransaction;
        private ToolStripMenuItem tsmAccBookSummary;
        private ToolStripMenuItem tsmRepSalesCreditCard;
        private ToolStripSeparator toolStripMenuItem50;
        /// <summary>
        /// The tst prefix here differs from both tsm and tsb, yet the field is a ToolStripMenuItem
        /// like the tsmRpt items around it.
        /// </summary>
        private ToolStripMenuItem tstRptServiceRenewals;
        private ToolStripMenuItem tsmAccessChangeItemTax;
        private ToolStripSeparator toolStripMenuItem51;
        private ToolStripMenuItem tsmRptHSNWise;
        private ToolStripMenuItem tsmRptLegalMetrology;
        private ToolStripMenuItem tsmMasterMerging;
        private ToolStripMenuItem tsmToolsMergeItems;
        private ToolStripMenuItem tsmToolsMergeLedgers;
        private ToolStripMenuItem tsmToolsMergeHSNCode;
        private ToolStripSeparator toolStripMenuItem52;
        private ToolStripMenuItem tsmToolsDeleteItems;
        private ToolStripMenuItem tsmRptInventoryProfitLoss;
        private ToolStripMenuItem tsmRptValueSummary;
        private ToolStripMenuItem tsmMasterCostGroup;
        private ToolStripMenuItem tsmToolsInsertItems;
        private ToolStripMenuItem tsmMasterBatchPrice;
        private ToolStripMenuItem tsmRptSalesmanSummary;
        private ToolStripMenuItem tsmRptAgentSummary;
        private ToolStripMenuItem tsmRptSalesmanDatewise;
        private ToolStripSeparator toolStripMenuItem19;
        private ToolStripMenuItem tsmAccChequeReports;
        private ToolStripSeparator toolStripMenuItem53;
        private ToolStripMenuItem tsmAccAssetDisposal;
        private ToolStripMenuItem tsmViewPriceSearch;
        private ToolStripSeparator toolStripMenuItem54;
        private ToolStripMenuItem tsmAccAssetDonation;
        private ToolStripMenuItem tsmAccAssetLedger;
        private ToolStripMenuItem tsmEditMemberLedger;
        private ToolStripMenuItem tsmMasterNutritional;
        private ToolStripMenuItem tsmRepSalesCreditCardDetails;
        private ToolStripMenuItem tsmSalesCollection;
        private ToolStripSeparator toolStripMenuItem55;
        private ToolStripMenuItem tsmRepCollectionPending;
        private ToolStripMenuItem tsmMasterItemPrice;
        private ToolStripMenuItem tsmRptMemberReports;
        private ToolStripMenuItem tsmRptMemberInvoice;
        private ToolStripMenuItem tsmRptMemberItemSummary;
        private ToolStripSeparator toolStripMenuItem57;
        private ToolStripMenuItem tsmRptMemberWiseItem;
        private ToolStripSeparator toolStripMenuItem58;
        private ToolStripMenuItem tsmEditLedgerMember;
        private ToolStripMenuItem tsmMasterGroups;
        private ToolStripMenuItem tsmMasterGroupTypes;
        private ToolStripMenuItem tsmMasterGroupElements;
        private ToolStripMenuItem tsmMasterServiceGroups;
        private ToolStripMenuItem tsmMasterCategoryGroup;
        private ToolStripSeparator toolStripMenuItem59;
        private ToolStripMenuItem tsmMasterBatchGrouping;
        private ToolStripMenuItem tsmMasterGroupImages;
        private ToolStripMenuItem tsmMasterBrandGroups;
        private ToolStripMenuItem tsmMasterColourGroups;
        private ToolStripMenuItem tsmMasterSizeGroups;
        private ToolStripSeparator toolStripMenuItem56;
        private ToolStripMenuItem tsmMasterGroupBatch;
        private ToolStripSeparator toolStripMenuItem60;
        private ToolStripSeparator toolStripMenuItem61;
        private ToolStripMenuItem tsmMasterPriceGroup;
        private ToolStripMenuItem tsmRptStockOpening;
        private ToolStripMenuItem tsmRepCollectionReport;
        private ToolStripMenuItem tsmRepCollectionDetails;
        private ToolStripMenuItem tsmRptLiabilitySummary;
        private ToolStripMenuItem tsmRptBatchStockValue;
        private ToolStripMenuItem tsmRptBatchStockAmount;
        private ToolStripMenuItem tsmAccGroupLedger;
        private ToolStripMenuItem tsmRptTaxSimple;
        private ToolStripMenuItem tsmRptSalesmanItemWise;
        private ToolStripMenuItem tsmCollectionEntry;
        private ToolStripMenuItem tsmCollectionReceipts;
        private ToolStripMenuItem tsmCollectionPostpond;
        private ToolStripMenuItem tsmAccessPriceCalculation;
        private ToolStripMenuItem tsmToolsDataExcel;
        private ToolStripMenuItem tsmRepCollectionPostpond;
        private ToolStripMenuItem tsmSettingsTaxOnline;
        private ToolStripMenuItem tsmRptStockVolumn;
        private ToolStripMenuItem tsmRptSalesmanGroupWise;
        private ToolStripMenuItem tsmRptItemWiseSalesman;
        private ToolStripSeparator toolStripMenuItem62;
        private ToolStripMenuItem tsmAccBookConsolidated;
        private ToolStripMenuItem tsmBatchRectification;
        private ToolStripSeparator toolStripMenuItem63;
        private ToolStripMenuItem tsmRptTaxService;
        private ToolStripSeparator toolStripMenuItem64;
        private ToolStripMenuItem tsmRecalculatePrice;
        private ToolStripMenuItem tsmRpteInvoiceReports;
        private ToolStripMenuItem tsmRptIRNReports;
        private ToolStripMenuItem tsmRptEWBReports;
        private ToolStripMenuItem tsmRptSalesmanServiceWise;
        private ToolStripMenuItem tsmRptServiceWiseSalesman;
        private ToolStripSeparator toolStripMenuItem65;
        private ToolStripMenuItem tsmRptCustomerPhone;
        private ToolStripMenuItem tsmRptSalesmanDocument;
        private ToolStripMenuItem tsmRptSalesmanProfit;
        private ToolStripMenuItem tsmRptInvoicePaymentWise;
        private ToolStripMenuItem tsmAccMultiple;
        private ToolStripMenuItem tsmExcelUpdateDiscount;
        private ToolStripMenuItem tsmToolsDataImportSeries;
        private ToolStripMenuItem tsmAccessEmployees;
        private ToolStripMenuItem markAttendanceToolStripMenuItem;
        private ToolStripMenuItem tsmAccessWagesEntry;
        private ToolStripMenuItem tsmAccessOnline;
        private ToolStripMenuItem tsmSalesOrderOnline;
        private ToolStripMenuItem tsmReceiptOnline;
        private ToolStripMenuItem tsmRptLiabilityTransaction;
        private ToolStripMenuItem tsmMessageEvents;
        private ToolStripMenuItem tsmTaxRecalculation;
        private ToolStripSeparator toolStripMenuItem66;
        private ToolStripMenuItem tsmRepFinanceInstallment;
        private ToolStripSeparator tsmItmSepStore;
        private ToolStripMenuItem tsmProcessStoreIssue;
        private ToolStripMenuItem tsmProcessStoreReturn;
        private ToolStripSeparator toolStripMenuItem68;
        private ToolStripMenuItem tsmRptStoreInventory;
        private ToolStripMenuItem tsmRptInvoiceItem;
        private ToolStripMenuItem tsmRptFinanceItemBatch;
        private ToolStripMenuItem tsmRptFinanceItemWise;
        private ToolStripMenuItem tsmRptBatchTransactions;
        private ToolStripMenuItem tsmRptSummaryReports;
        private ToolStripMenuItem tsmRptInvoiceSummery;
        private ToolStripMenuItem tsmRptItemSummery;
        private ToolStripMenuItem tsmRptCustomerSummary;
        private ToolStripMenuItem tsmRptDateSummary;
        private ToolStripMenuItem tsmRptConsolidatedReports;
        private ToolStripMenuItem tsmRptConsolidatedInvoice;
        private ToolStripMenuItem tsmRptConsolidatedDateWise;
        private ToolStripMenuItem tsmRptLocationWise;
        private ToolStripMenuItem tsmRptLocInvoiceWise;
        private ToolStripMenuItem tsmRptLocInvoiceTotal;
        private ToolStripMenuItem tsmRptLocDateWiseTotal;
        private ToolStripMenuItem tsmRptMovementSummary;
        private ToolStripSeparator toolStripMenuItem67;
        private ToolStripMenuItem tsmRptInvoiceWiseTotal;
        private ToolStripMenuItem tsmRepPurchPrice;
        private ToolStripMenuItem tsmRepPurchtemPrice;
        private ToolStripMenuItem tsmRptReportDifference;
        private ToolStripMenuItem tsmRptDiffLiability;
        private ToolStripMenuItem tsmRptWeekSummary;
        private ToolStripMenuItem tsmRptMonthSummary;
        private ToolStripMenuItem tsmToolsUpdate;
        private ToolStripMenuItem tsmToolsUpdateApplication;
        private ToolStripMenuItem tsmToolsDownloadUpdater;
        private ToolStripMenuItem tsmRptDiffMultiPayment;
        private ToolStripMenuItem tsmSalesInterServerAmount;
        private ToolStripMenuItem tsmAccLedgerBookWise;
        private ToolStripSeparator toolStripMenuItem69;
        private ToolStripMenuItem tsmAccJournalDifference;
        private ToolStripSeparator toolStripMenuItem70;
        private ToolStripMenuItem tsmSalesRemittance;
        private ToolStripMenuItem tsmMasterGroupSettings;
        private ToolStripMenuItem tsmRptPriceTypeVariation;
        private ToolStripMenuItem tsmRptAuthentication;
        private ToolStripMenuItem tsmSettingsSeriesWise;
        private ToolStripMenuItem tsmRptGroupWiseIncentive;
        private ToolStripSeparator toolStripMenuItem71;
        private ToolStripSeparator toolStripMenuItem72;
        /// <summary>
        /// frmHome is the one field whose type comes from neither System.Windows.Forms nor
        /// System.ComponentModel; it resolves from Inventory.UIL or the imported GeneralTools.UIL
        /// namespace. Like every field here it is null until assigned, so any use must come after
        /// the assignment or check for null first.
        /// </summary>
        private frmHomeWindow frmHome;

        #endregion
    }
}
