/*
 * Defines the numeric codes the accounts module uses for transaction kinds, options, grid column
 * positions, report numbers, privileges, ledger groups, fixed ledgers and report variants. Most
 * enums are byte-backed, so their values must stay within 0 to 255; those needing larger numbers,
 * such as groups, ledgers and privileges, are int. Several enums repeat the same numbers under
 * other names, so a value cast from one enum to another keeps its meaning only where those numbers
 * are kept equal.
 */
namespace Accounts.BOL
{
    /// <summary>
    /// Receipt and Payment share 11 and 12 with ReceiptEntry and PaymentEntry in eAccTransTypes and
    /// with PrintReceipt and PrintPayment in eAccOptions, so renumbering one set breaks the numeric
    /// match with the others.
    /// </summary>
    public enum eAccTransMain : byte { Receipt = 11, Payment = 12 }

    public enum eAccValueType : byte { Credit = 1, Debit = 2 }

    public enum eAccOptions : byte { BankReconcile = 1, PrintReceipt = 11, PrintPayment = 12, LetterCaseLedger = 15, LetterCaseOthers = 16, DeleteReceipt = 21, DeletePayment = 22, OpeningStock = 31, ClosingStock = 32 }

    /// <summary>
    /// No underlying type is given, so this enum is int-backed. Receipt and payment variants follow
    /// a tens pattern (ReceiptEntry 11, ReceiptCostCentre 21, ReceiptMember 31), and each payment
    /// counterpart is one higher.
    /// </summary>
    public enum eAccTransTypes
    {
        LedgerMain = 1, LedgerHead = 2, ReceiptEntry = 11, PaymentEntry = 12, ContraEntry = 13, BookEntry = 14, MultipleEntry = 16, JournalEntry = 20,
        ReceiptCostCentre = 21, PaymentCostCentre = 22, ReceiptMember = 31, PaymentMember = 32
    }

    /// <summary>
    /// The column enums number positions consecutively from SlNumber = 0, so inserting a member
    /// shifts every later value.
    /// </summary>
    public enum eColCollection : byte { SlNumber = 0, LedgerCode = 1, LedgerName = 2, TransNarration = 3, ReceiptAmount = 4 }

    public enum eColCustVoucher : byte { SlNumber = 0, CustomerCode = 1, CustomerName = 2, TransNarration = 3, ReceiptAmount = 4, PaymentAmount = 5 }

    public enum eColMulipleEntry : byte { SlNumber = 0, TransDate = 1, BookCode = 2, BookName = 3, HeadCode = 4, HeadName = 5, Narration = 6, RecAmount = 7, PayAmount = 8 }

    public enum eColBookEntry : byte { SlNumber = 0, LedgerCode = 1, LedgerName = 2, TransNarration = 3, ReceiptAmount = 4, PaymentAmount = 5 }

    /// <summary>
    /// Each wage block takes three positions for rate, days and total: the base wages at 4 to 6,
    /// additions at 7 to 9 and deductions at 10 to 12, with the net amount last at 13.
    /// </summary>
    public enum eColEmpWages : byte
    {
        SlNumber = 0, LedgerCode = 1, LedgerName = 2, WagesRemarks = 3,
        DailyWages = 4, WorkingDays = 5, TotalWages = 6, AdditionWages = 7, AdditionDays = 8, AdditionTotal = 9,
        DeductionWages = 10, DeductionDays = 11, DeductionTotal = 12, WagesNetAmount = 13
    }

    /// <summary>
    /// Most names match properties of BOTransAssetDetails, but the order differs. ItemQuantity
    /// comes before ItemUnitPrice here, and AssetItemNumber, which precedes the name and code in
    /// the class, sits last at 20. The KFC fields and HSNNumber have no position here.
    /// </summary>
    public enum eTranColsAsset : byte
    {
        SerialNumber = 0, AssetItemCode = 1, AssetItemName = 2, AssetRemarks = 3,
        ItemQuantity = 4, ItemUnitPrice = 5, ItemNetAmount = 6,
        SalesTaxRate = 7, SalesTaxAmount = 8, ItemCessRate = 9, ItemCessAmount = 10,
        ItemTotalAmount = 11, ItemCostRate = 12, ItemCostAmount = 13,
        IGSTRate = 14, IGSTAmount = 15, CGSTRate = 16, CGSTAmount = 17, SGSTRate = 18, SGSTAmount = 19, AssetItemNumber = 20
    }

    /// <summary>
    /// Passed_Date has no explicit value, so the language gives it the previous value plus one,
    /// which is 3.
    /// </summary>
    public enum eSearchDate : byte { Transaction_Date =1, Cheque_Date = 2, Passed_Date }

    public enum eSearchReconcile : byte { All_Bank_Entries = 1, Not_Passed_Cheque_Only = 2, Passed_Cheques_Only = 3 }

    /// <summary>
    /// Has the same members and values as AccMasters in Accounts.EAL but is byte-backed rather than
    /// int, so converting between the two needs an explicit cast.
    /// </summary>
    public enum Masters : byte { LedgerHeads = 1, LedgerGroups = 2, CostCentres = 3, CostGroups = 4, LedgerDetails = 5, CreditCards = 6 }

    /// <summary>
    /// The numbers are not contiguous, for example 7 and 17 to 20 are skipped. Because the enum is
    /// byte-backed, no value can exceed 255.
    /// </summary>
    public enum ReportNumbers : byte
    {
        DayBook = 1, LedgerReport = 2, AccountBook = 3, TrialBalance = 4, ProfitLoss = 5, BalanceSheet = 6, LedgerSchedule = 8, AgeingReport = 9,
        Reconciliation = 10, InvoicePending = 11, VoucherListing = 12, FundFlowReport = 13, BookSummaryReport = 14, BookMonthlyStatement = 15, 
        LedgerBookWise = 16, CostCentreReport = 21, CustomerReport = 22, MemberReport = 23, CostCentreLedger = 24, CustomerLedger = 25, MemberLedger = 26,
        SubLedgerReport = 31, LedgerListView = 32, JalnevelLedger = 33, JalnevelTrial = 34, TradeMatching = 35, CustomerSchedule = 48, AssetLedger = 51, AssetRegister = 52, AssetValuation = 53, AssetItemList = 56, GroupLedger = 62,
        LedgerLocal = 63, ScheduleLocal = 64, JournalDifference = 65, MemberSchedule = 71
    }

    /// <summary>
    /// The first digit marks the area and matches the name prefix: 1 for MST, 2 for TRN, 3 for RPT,
    /// 4 for SET and 5 for OTH. The next two digits are 12 throughout this enum, so 21203, for
    /// example, is the receipt entry privilege.
    /// </summary>
    public enum eAppPrivileges : int
    {
        PRV_MST_ACC_LedgerGroup = 11201, PRV_MST_ACC_CostGroup = 11202, PRV_MST_ACC_LedgerHeads = 11203, PRV_MST_ACC_CostCentre = 11204,
        PRV_TRN_ACC_LedgerMain = 21201, PRV_TRN_ACC_LedgerHead = 21202, PRV_TRN_ACC_ReceiptEntry = 21203, PRV_TRN_ACC_PaymentEntry = 21204,
        PRV_TRN_ACC_ContraEntry = 21205, PRV_TRN_ACC_BookEntry = 21206, PRV_TRN_ACC_MultipleEntry = 21207, PRV_TRN_ACC_JournalEntry = 21208,
        PRV_TRN_ACC_ReceiptCostCentre = 21209, PRV_TRN_ACC_PaymentCostCentre = 21210, PRV_TRN_ACC_ReceiptMember = 21211, PRV_TRN_ACC_PaymentMember = 21212,
        PRV_TRN_ACC_BankReconciliation = 21213, PRV_TRN_ACC_EmployeeWages = 21214, PRV_TRN_ACC_LedgerOpening = 21220, PRV_TRN_ACC_AccountsReposting = 21230,
        PRV_RPT_ACC_DayBook = 31201, PRV_RPT_ACC_Ledger = 31202, PRV_RPT_ACC_AccountBooks = 31203, PRV_RPT_ACC_TrialBalance = 31204,
        PRV_RPT_ACC_BalanceSheet = 31205, PRV_RPT_ACC_ProfitAndLoss = 31206, PRV_RPT_ACC_VoucherListing = 31207, PRV_RPT_ACC_CounterReport = 31208,
        PRV_RPT_ACC_AccountSummery = 31209, PRV_RPT_ACC_CreditSummery = 31210, PRV_RPT_ACC_ChequeReport = 31211, PRV_RPT_ACC_AgeingReport = 31212,
        PRV_RPT_ACC_CostCentreReport = 31213, PRV_RPT_ACC_BankReconciliation = 31214, PRV_RPT_ACC_InvoiceWisePending = 31216,
        PRV_RPT_ACC_ViewListLedgerMaster = 31221, PRV_RPT_ACC_FundFlowReport = 31222, PRV_RPT_ACC_BookSummaryReport = 31223, PRV_RPT_ACC_BookMonthlyStatement = 31224,
        PRV_RPT_ACC_BookWiseVouchers = 31225, PRV_RPT_ACC_JournalDifference = 31226,
        PRV_SET_ACC_AccountOptions = 41201, PRV_SET_ACC_AccountSettings = 41202,
        PRV_OTH_ACC_LedgerGrouping = 51211, PRV_OTH_ACC_LedgerMerging = 51212
    }

    public enum eRptAccountBook : byte { Account_Book = 1, Without_Opening = 2 }

    public enum eRptAccountLedger : byte { Account_Ledger = 1, Without_Opening = 2 }

    public enum eRptBalanceSheet : byte { Balance_Sheet = 1, Without_Opening = 2 }

    public enum eRptLedgerBookWise : byte { Receipts = 1, Payments = 2 }

    public enum eRptProfitLoss : byte { Profit_And_Loss = 1, Without_Opening = 2 }

    public enum eRptTrialBalance : byte { Trial_Balance = 1, Opening_Only = 2, Without_Opening = 3, Opening_Separate = 4 }

    public enum eRptCostCentre : byte { Cost_Centre_Report = 1, Cost_Centre_Summary = 2 }

    public enum eRptJournalDifference : byte { Entries_Without_Ledger = 1, Ledger_Master_Not_Created = 2, Journal_Posting_Mismatch = 3 }

    /// <summary>
    /// Each value equals the member of the same name in eAccGroups, from Creditors 27 through
    /// Members 45.
    /// </summary>
    public enum eAccWagesGroups : int 
    {
        Creditors = 27, Debtors = 28, Agents = 29, Salesman = 30, Employees = 43, Drivers = 44, Members = 45 
    }

    /// <summary>
    /// Values coincide with eAccLedgers: Commission 119, WagesAmount 201, Incentive 202,
    /// LabourCharge 203 and FeeSubscription 602.
    /// </summary>
    public enum eAccWagesLedgers : int 
    { 
        Commission_Amount = 119, Employee_Wages = 201, Incentive_Amount = 202, Labour_Charge = 203, Subscription = 602 
    }

    /// <summary>
    /// Creditors matches eAccGroups.Creditors at 27, while Vehicle takes 45, the number that
    /// eAccGroups and eAccWagesGroups give to Members.
    /// </summary>
    public enum eCostGroups : int { Creditors = 27, Vehicle = 45 }

    public enum eAccGroups
    {
        CashInHand = 11, BankBalance = 12, Creditors = 27, Debtors = 28, Agents = 29, Salesman = 30, Retailers = 31, Wholesalers = 32, Expenses = 41, Income = 42, Employees = 43,
        Drivers = 44, Members = 45, Merchants = 310, Vehicles = 580, Tarakans = 570, FishingBoats = 751
    }

    /// <summary>
    /// Finance ledgers are spaced by family, chitty at 1021 to 1028, deposit at 1031 to 1038 and
    /// loan at 1041 to 1048. The last digit keeps the same role in each family, from 1 for receipt
    /// through 8 for service charge.
    /// </summary>
    public enum eAccLedgers : int
    {
        CashBook = 1, BankBook = 3, Journal = 2, PettyCash = 4, CashSpecial = 5, CreditCard = 11, Donation = 51,

        OpeningStock = 61, ClosingStock = 62, AssetStock = 63,

        CostCentre = 71, Customer = 72, Member = 73, Purchase = 101, Sales = 102, Commission = 119, ServiceReceipt = 121, ServicePayment = 124,
        CustomerReceipt = 125, ServiceCreditNote = 126, ServiceDebitNote = 127, 

        TDSByDebtors = 129, TDSFromCreditors = 130, CessAmount = 131, KFCAmount = 132, RoundOffAmount = 136, AdvanceAmount = 137, VehicleRent = 138, 

        MakeStoreReturn = 173, 

        InstAmount = 200, WagesAmount = 201, Incentive = 202, LabourCharge = 203, SalesCommission = 204, DiscountAmount = 205, ExpenseAmount = 206, OtherExpenses = 207, ServiceCharge = 208, FinanceAmount = 213,  
        WagesAdvance = 214, EmpStateInsurance = 215, FeeSubscription = 602, FeePenaltyReceipt = 613,

        ColouringCharge = 821, ProcurementHome = 824, ProcurementCentre = 825, ThriftAmount = 831, ContributionThrift = 832, AccessoriesAdvance = 833, WelfareFund = 834,
        VazhipadReceipt = 851, VazhipadBooking = 852, ChittyAccount = 1011, DepositAccount = 1012, LoanAccount = 1013, EventAccount = 1014, SavingsAccount = 1015,
        ChittyReceipt = 1021, ChittyDivident = 1022, ChittyInterest = 1023, ChittyReturned = 1024, ChittyPayment = 1025, ChittyCommission = 1026, ChittyDocCharge = 1027, ChittyServiceCharge = 1028,
        DepositReceipt = 1031, DepositDivident = 1032, DepositInterest = 1033, DepositReturned = 1034, DepositPayment = 1035, DepositCommission = 1036, DepositDocCharge = 1037, DepositServiceCharge = 1038,
        LoanReceipt = 1041, LoanDivident = 1042, LoanInterest = 1043, LoanReturned = 1044, LoanPayment = 1045, LoanCommission = 1046, LoanDocCharge = 1047, LoanServiceCharge = 1048,
        FinanceCollection = 1051, ForemanReceipt = 1052, ForemanPayment = 1053, EventReceipt = 1061, EventPayment = 1062, SavingsReceipt = 1071, SavingsPayment = 1072,

        DriverBata = 1580, FuelExpense = 1581, RepairExpense = 1582, SalesTaxable = 1280, IncentivePaid = 1281, CommissionPaid = 1282,

        CreditCardSales = 1712, CashCounter = 1721, CatchingExpense = 1731, CatchingConsumption = 1732
    }

    /// <summary>
    /// Values equal Asset_Class, GST_Rate and HSN_Code in eGroupType, which are 9, 10 and 11.
    /// </summary>
    public enum eAssetGroups : byte { Asset_Class = 9, GSTRate = 10, HSN_Code = 11 }

    /// <summary>
    /// These numbers differ from eGroupType for the same concepts: AreaCode is 1 here, but
    /// Area_Code is 3 there, so one cannot be cast into the other.
    /// </summary>
    public enum eFilterGroups : int { AreaCode = 1, StateCode = 2, AgentName = 3, Salesman = 4, CostCenter = 5 }

    public enum eGroupType : byte { Ledger_Group = 1, State_Code = 2, Area_Code = 3, Cost_Group = 4, Agent_Name = 6, Salesman_Name = 7, Ledger_Series = 8, Asset_Class = 9, GST_Rate = 10, HSN_Code = 11 }

    public enum eStockValueType : byte { FIFO =1, LATEST = 3, REALTIME = 4 }

    public enum eLedgerReportType : int { AccountHead = 1, CostCentre = 2, Customer = 3, Member = 4 }

    public enum eLedgerValueType : byte { Code = 1, Name = 2, House = 3, Place = 4, Post = 5, Phone = 6, GSTIN = 7, State = 8, Area = 9, CrDays = 10, CrLimit = 11, Wages = 12 }
}

namespace Accounts.EAL
{
    public enum AccMasters : int
    {
        LedgerHeads = 1, LedgerGroups = 2, CostCentres = 3, CostGroups = 4, LedgerDetails = 5, CreditCards = 6
    }
}
