/*
 * Defines the head records for inventory, damage and cash-submit transactions as a class tree: a
 * shared inventory head, sales-side and purchase-side group heads, and concrete heads. Each
 * concrete head fixes a type number and overrides its transaction name, table names, print report
 * and privilege number. The group constructors set TransGroupNumber and TransSubGroupNumber after
 * the base constructor has received the type number. Column and print settings are static, so
 * every instance of a type shares them, while detail and service rows belong to each instance's
 * lists. The remaining Print classes are flat shapes for report data.
 */
using System.Collections.Generic;
using ServiceInvoice.BOL;
using BasicTools.BLL;

namespace Inventory.BOL {
    /// <summary>
    /// Common head for sales-side and purchase-side transactions, adding customer, GST, discount,
    /// charge and transport fields to the stock head.
    /// </summary>
    public class BOTransInventoryHead : BOTransStockHead {
        /// <summary>
        /// Each head gets its own PrintSettings and service list when it is constructed, unlike the
        /// static per-type settings declared on the group heads.
        /// </summary>
        public BOSettingsPrinting PrintSettings = new BOSettingsPrinting();
        public List<BOTransServiceDetails> TransServices =
        new List<BOTransServiceDetails>();
        /// <summary>
        /// The parameterless constructor leaves TransGroupNumber as the base sets it; only the
        /// typed constructor assigns 2.
        /// </summary>
        public BOTransInventoryHead() { }
        public BOTransInventoryHead(int TypeNumber) : base(TypeNumber) {
            TransGroupNumber = 2;
        }

        /// <summary>
        /// Base name and an empty service table name; each concrete inventory head below overrides
        /// TransServiceTableName with its own table.
        /// </summary>
        public override string TransactionName => "INVENTORYHEADMAIN";
        public override string TransServiceTableName => "";
        /// <summary>
        /// Sales overrides both design names with get-only expressions, so on that type a value
        /// assigned through the setter is not what the getter returns.
        /// </summary>
        public virtual string DOSPrintDesignName { get; set; }
        public virtual string WINPrintDesignName { get; set; }

        /// <summary>
        /// False unless overridden; the sales, purchase, both return and both transfer heads return
        /// true, while the orders, quotation, delivery note and goods receive note return false.
        /// </summary>
        public virtual bool AccountTransaction => false;
        public byte AccountType { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        public int PriceTypeNumber { get; set; }

        public string CustomerAddress { get; set; }
        public string CustomerPlace { get; set; }
        public string CustomerPhone { get; set; }
        public int CustomerPINCode { get; set; }
        public string CustomerPost { get; set; }
        public string CustomerEmail { get; set; }

        public string GSTNumber { get; set; }
        public int StateNumber { get; set; }

        public double InvoiceExpense { get; set; }
        public double OtherCharges { get; set; }

        /// <summary>
        /// Rates and amounts are stored side by side, and no code in this class keeps an amount in
        /// step with its rate.
        /// </summary>
        public double DiscountRate { get; set; }
        public double DiscountAmount { get; set; }
        public double RoundOffAmount { get; set; }
        public double SpecialDiscRate { get; set; }
        public double SpecialDiscAmount { get; set; }
        public double AdvanceAmount { get; set; }
        public double IncentiveRate { get; set; }
        public double CommissionRate { get; set; }
        public double IncentiveAmount { get; set; }
        public double CommissionAmount { get; set; }
        public double InvoiceTCSAmount { get; set; }
        public double InvoiceKFCAmount { get; set; }

        public string TransDescription { get; set; }

        public string VehicleRegNumber { get; set; }
        public int DeliveryDistance { get; set; }

        /// <summary>
        /// Static and rebuilt on every read, so a caller may change the returned array without
        /// affecting later reads. The group heads declare their own ColumnNumbers that hide this
        /// one, so the list you get depends on the class named in the call, not on the object's
        /// runtime type.
        /// </summary>
        public static int[] ColumnNumbers => new int[] {
            101,102,103,130,104,
            105,106,107,108,147,
            156,109,114,115,121,
            123,139,141,143,128,
            129,155
        };

        /// <summary>
        /// Static settings shared by every stock-type head; they stay null until something assigns
        /// them.
        /// </summary>
        public static BOSettingsInventory ColumnSettingsPhysicalStock { get; set; }
        public static BOSettingsInventory ColumnSettingsStockAdjust { get; set; }
        public static BOSettingsInventory ColumnSettingsDamageStock { get; set; }

        /// <summary>
        /// True only when both server flags are on and the type is 102, 103 or 104, the numbers the
        /// Sales, Sales Return and Purchase Return heads below pass to their base.
        /// </summary>
        public bool TransIRNOnline =>
            BOServerOnline.EnableGSPOnline &&
            BOServerOnline.EnableIRNOnline &&
            (TransTypeNumber == 102 ||
            TransTypeNumber == 103  ||
            TransTypeNumber == 104);
        /// <summary>
        /// Narrower than TransIRNOnline: it checks the same two flags but accepts only type 102,
        /// the Sales head's number.
        /// </summary>
        public bool TransEWBOnline =>
            BOServerOnline.EnableGSPOnline &&
            BOServerOnline.EnableIRNOnline &&
            TransTypeNumber == 102;
    }

    /// <summary>
    /// Sales-side group head that adds payment, delivery, salesman, agent and ledger fields plus
    /// its own detail list.
    /// </summary>
    public class BOTransSalesGroupHead : BOTransInventoryHead {
        /// <summary>
        /// The payment helpers are created with every instance, so they are not null on a freshly
        /// built head.
        /// </summary>
        public BOPaymentPopup CashTender = new BOPaymentPopup();
        public BOFinancePayment FinPayment = new BOFinancePayment();
        public List<BOTransSalesGroupDetails> TransDetails =
        new List<BOTransSalesGroupDetails>();
        public BOTransSalesGroupHead() { }
        /// <summary>
        /// Runs after the base typed constructor has already set TransGroupNumber to 2, so a typed
        /// sales head ends with group 2 and sub group 2. The parameterless constructor sets
        /// neither.
        /// </summary>
        public BOTransSalesGroupHead(int TypeNumber) : base(TypeNumber) {
            TransSubGroupNumber = 2;
        }

        public override string TransactionName =>
            "SALESHEADCATEGORY";
        /// <summary>
        /// Zero by default; only BOTransSalesHead overrides it, with 8.
        /// </summary>
        public virtual int WhatAppTemplate => 0;

        /// <summary>
        /// Point-of-sale payment fields; TenderCash and BalanceCash are stored values and are not
        /// computed here.
        /// </summary>
        public bool POSPayment { get; set; }
        public double TenderCash { get; set; }
        public double BalanceCash { get; set; }
        public string CreditCardName { get; set; }
        public int CreditCardNumber { get; set; }
        public string PaymentReference { get; set; }

        //Transaction Delivery
        public string DeliveryAddress { get; set; }
        public string DeliveryPlace { get; set; }
        public string DeliveryTerms { get; set; }
        public byte TransportMode { get; set; }
        public byte VehicleTypeNumber { get; set; }
        public string TransporterName { get; set; }
        public string TransporterCode { get; set; }
        public string TransportDocNumber { get; set; }
        public string TransportDocDate { get; set; }
        public string DeliveryName { get; set; }
        public string DeliveryPost { get; set; }
        public int DeliveryPINCode { get; set; }

        //Sales Man
        public long SalesmanNumber { get; set; }
        public string SalesmanName { get; set; }
        public string SalesmanCode { get; set; }
        public string SalesmanPhone { get; set; }
        public long AreaCodeNumber { get; set; }
        public long AgentNumber { get; set; }
        public string AgentName { get; set; }
        public string AgentCode { get; set; }

        //Ledger
        public long MemberNumber { get; set; }
        public string MemberCode { get; set; }
        public string MemberName { get; set; }
        public int CreditDays { get; set; }
        public double CreditLimit { get; set; }
        public double LedgerBalance { get; set; }
        public double CreditDayBalance { get; set; }
        public string LedgerRemarks { get; set; }

        /// <summary>
        /// Hides the inventory head's list, and like it builds a fresh array on each read.
        /// </summary>
        public static int[] ColumnNumbers => new int[] {
            101, 102, 103, 130, 104,
            105, 106, 107, 146, 108,
            109, 110, 111, 112, 113,
            114, 115, 116, 117, 118,
            119, 120, 121, 122, 123,
            124, 153, 154, 127, 129,
            151, 152, 148, 131, 132,
            133, 134, 135, 136, 149,
            150, 155
        };
        /// <summary>
        /// Column list for service rows, kept apart from the item columns; these numbers start at
        /// 201, while the item columns start at 101.
        /// </summary>
        public static int[] ColumnServices => new int[] {
            201, 202, 203, 204, 217, 206, 226,
            205,207, 208, 209, 210,
            211, 212, 213, 214, 224,
            225,215, 218, 219,
            220, 221, 222, 223
        };
        /// <summary>
        /// Per-type print and column settings held statically, one slot for each sales-side
        /// transaction, shared by every instance.
        /// </summary>
        public static BOSettingsPrinting PrintSettingsSales { get; set; }
        public static BOSettingsPrinting PrintSettingsSalesReturn { get; set; }
        public static BOSettingsPrinting PrintSettingsSalesOrder { get; set; }
        public static BOSettingsPrinting PrintSettingsQuotation { get; set; }
        public static BOSettingsPrinting PrintSettingsDeliveryNote { get; set; }

        public static BOSettingsInventory ColumnSettingsSales { get; set; }
        public static BOSettingsInventory ColumnSettingsSalesReturn { get; set; }
        public static BOSettingsInventory ColumnSettingsSalesOrder { get; set; }
        public static BOSettingsInventory ColumnSettingsQuotation { get; set; }
        public static BOSettingsInventory ColumnSettingsDeliveryNote { get; set; }

        /// <summary>
        /// Resets the delivery address, vehicle and transporter fields to empty strings and zeros,
        /// including DeliveryDistance and VehicleRegNumber, which are declared on
        /// BOTransInventoryHead. Customer, salesman and ledger fields are left as they are.
        /// </summary>
        public void ClearDelivery() {
            DeliveryName = "";
            DeliveryAddress = "";
            DeliveryPlace = "";
            DeliveryPost = "";
            DeliveryPINCode = 0;
            DeliveryDistance = 0;
            DeliveryTerms = "";
            VehicleRegNumber = "";
            VehicleTypeNumber = 0;
            TransportMode = 0;
            TransporterName = "";
            TransporterCode = "";
            TransportDocNumber = "";
            TransportDocDate = "";
        }
    }

    /// <summary>
    /// Purchase-side group head, also used by the transfer and goods receive heads; its typed
    /// constructor sets sub group 1 after the base has set group 2.
    /// </summary>
    public class BOTransPurchaseGroupHead : BOTransInventoryHead {
        public List<BOTransPurchGroupDetails> TransDetails =
        new List<BOTransPurchGroupDetails>();
        public BOTransPurchaseGroupHead() { }
        public BOTransPurchaseGroupHead(int TypeNumber) : base(TypeNumber) {
            TransSubGroupNumber = 1;
        }

        public override string TransactionName =>
            "PURCHASEHEADCATEGORY";

        /// <summary>
        /// DocumentAmount and ItemTotalAmount are plain values, and nothing in this class computes
        /// or compares them.
        /// </summary>
        public double DocumentAmount { get; set; }
        public double ItemTotalAmount { get; set; }
        public bool EditSerialNumber { get; set; }
        /// <summary>
        /// Hides the inventory head's list for purchase-side screens and is rebuilt on each read.
        /// </summary>
        public static int[] ColumnNumbers => new int[] {
            101, 102, 103, 130, 104,
            105, 106, 107, 146, 108,
            109, 110, 111, 112, 115,
            116, 117, 118, 119, 120,
            121, 122, 123, 124, 153,
            154, 137, 138, 127, 128,
            129, 131, 132, 133, 134,
            135, 136, 139, 140, 141,
            142, 143, 144, 145
        };

        /// <summary>
        /// Static column and print settings, one slot per purchase-side transaction, including the
        /// two transfers and the goods receive note.
        /// </summary>
        public static BOSettingsInventory ColumnSettingsPurchase { get; set; }
        public static BOSettingsInventory ColumnSettingsPurchaseReturn { get; set; }
        public static BOSettingsInventory ColumnSettingsPurchaseOrder { get; set; }
        public static BOSettingsInventory ColumnSettingsTransferInward { get; set; }
        public static BOSettingsInventory ColumnSettingsTransferOutward { get; set; }
        public static BOSettingsInventory ColumnSettingsGoodsReceiveNote { get; set; }

        public static BOSettingsPrinting PrintSettingsPurchase { get; set; }
        public static BOSettingsPrinting PrintSettingsPurchaseReturn { get; set; }
        public static BOSettingsPrinting PrintSettingsPurchaseOrder { get; set; }
        public static BOSettingsPrinting PrintSettingsTransferInward { get; set; }
        public static BOSettingsPrinting PrintSettingsTransferOutward { get; set; }
        public static BOSettingsPrinting PrintSettingsGoodsReceiveNote { get; set; }
    }

    /// <summary>
    /// Sales invoice head, type 102, which also gets TransIRNOnline and TransEWBOnline when the
    /// server flags allow. Its constructor assigns TransGroupNumber 2 after the base chain has
    /// already done so.
    /// </summary>
    public class BOTransSalesHead : BOTransSalesGroupHead {
        public BOTransSalesHead() : base(102) { TransGroupNumber = 2; }

        public override string TransactionName => "Sales";
        public override string TransactionTableName => "TransSalesHead";
        public override string TransDetailsTableName => "TransSalesDetails";
        public override string TransServiceTableName => "TransSalesService";
        public override string PrintReportName => "SalesInvoice.rdlc";
        public override string DOSPrintDesignName => "DOSInvoice.xml";
        public override string WINPrintDesignName => "PRNInvoice.xml";
        public override bool AccountTransaction => true;

        #region "Properties"
        public override long PrivilegeNumber => 21302;
        public override int WhatAppTemplate => 8;
        #endregion
    }

    /// <summary>
    /// Purchase head, type 101; unlike sales it overrides only the DOS print design name, so
    /// WINPrintDesignName stays settable.
    /// </summary>
    public class BOTransPurchaseHead : BOTransPurchaseGroupHead {
        public BOTransPurchaseHead() : base(101) { }

        public override string TransactionName => "Purchase";
        public override string TransactionTableName => "TransPurchaseHead";
        public override string TransDetailsTableName => "TransPurchaseDetails";
        public override string TransServiceTableName => "TransPurchaseService";
        public override string PrintReportName => "PurchaseInvoice.rdlc";
        public override string DOSPrintDesignName => "DOSPurchase.xml";
        public override bool AccountTransaction => true;
        public override long PrivilegeNumber => 21301;
    }

    /// <summary>
    /// Sales return, type 103: an accounting transaction that also qualifies for TransIRNOnline.
    /// </summary>
    public class BOTransSalesReturnHead : BOTransSalesGroupHead {
        public BOTransSalesReturnHead() : base(103) { }

        public override string TransactionName => "Sales Return";
        public override string TransactionTableName => "TransSalesReturnHead";
        public override string TransDetailsTableName => "TransSalesReturnDetails";
        public override string TransServiceTableName => "TransSalesReturnService";
        public override string PrintReportName =>
            "SalesReturn.rdlc";
        public override bool AccountTransaction => true;
        public override long PrivilegeNumber => 21303;
    }

    /// <summary>
    /// Purchase return, type 104: built on the purchase group, yet counted by TransIRNOnline
    /// alongside sales and sales return.
    /// </summary>
    public class BOTransPurchReturnHead : BOTransPurchaseGroupHead {
        public BOTransPurchReturnHead() : base(104) { }

        public override string TransactionName => "Purchase Return";
        public override string TransactionTableName => "TransPurchReturnHead";
        public override string TransDetailsTableName => "TransPurchReturnDetails";
        public override string TransServiceTableName => "TransPurchReturnService";
        public override string PrintReportName =>
            "PurchaseReturn.rdlc";
        public override bool AccountTransaction => true;
        public override long PrivilegeNumber => 21304;
    }

    /// <summary>
    /// The order, delivery note and quotation heads are sales-side but return false for
    /// AccountTransaction.
    /// </summary>
    public class BOTransSalesOrderHead : BOTransSalesGroupHead {
        public BOTransSalesOrderHead() : base(114) { }

        public override string TransactionName => "Sales Order";
        public override string TransactionTableName => "TransSalesOrderHead";
        public override string TransDetailsTableName => "TransSalesOrderDetails";
        public override string TransServiceTableName => "TransSalesOrderService";
        public override string PrintReportName => "SalesOrder.rdlc";
        public override bool AccountTransaction => false;

        #region "Properties"
        public override long PrivilegeNumber => 21314;
        #endregion
    }

    public class BOTransDeliveryNoteHead : BOTransSalesGroupHead {
        public BOTransDeliveryNoteHead() : base(119) { }

        public override string TransactionName => "Delivery Note";
        public override string TransactionTableName => "TransDeliveryNoteHead";
        public override string TransDetailsTableName => "TransDeliveryNoteDetails";
        public override string TransServiceTableName => "TransDeliveryNoteService";
        public override string PrintReportName => "DeliveryNote.rdlc";
        public override bool AccountTransaction => false;

        #region "Properties"
        public override long PrivilegeNumber => 21318;
        #endregion
    }

    /// <summary>
    /// Purchase order, type 115, is a non-accounting purchase-side head.
    /// </summary>
    public class BOTransPurchOrderHead : BOTransPurchaseGroupHead {
        public BOTransPurchOrderHead() : base(115) { }

        public override string TransactionName => "Purchase Order";
        public override string TransactionTableName => "TransPurchOrderHead";
        public override string TransDetailsTableName => "TransPurchOrderDetails";
        public override string TransServiceTableName => "TransPurchOrderService";
        public override string PrintReportName => "PurchOrder.rdlc";
        public override bool AccountTransaction => false;

        #region "Properties"
        public override long PrivilegeNumber => 21315;
        #endregion
    }

    /// <summary>
    /// Quotation, type 113, is non-accounting like the order and delivery note heads.
    /// </summary>
    public class BOTransQuotationHead : BOTransSalesGroupHead {
        public BOTransQuotationHead() : base(113) { }

        public override string TransactionName => "Quotation";
        public override string TransactionTableName => "TransQuotationHead";
        public override string TransDetailsTableName => "TransQuotationDetails";
        public override string TransServiceTableName => "TransQuotationService";
        public override string PrintReportName => "Quotation.rdlc";
        public override bool AccountTransaction => false;

        #region "Properties"
        public override long PrivilegeNumber => 21313;
        #endregion
    }

    /// <summary>
    /// Stock-count heads derive from BOTransStockHead directly, so they carry none of the inventory
    /// head's customer or discount fields and no service table override. Each offers a default type
    /// plus constructors that take a type and an existing head number.
    /// </summary>
    public class BOTransPhysicalStockHead : BOTransStockHead {
        public BOTransPhysicalStockHead() : base(107) { }
        public BOTransPhysicalStockHead(int TypeNumber) : base(TypeNumber) { }
        public BOTransPhysicalStockHead(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber) { }

        public override string TransactionName => "Physical Stock";
        public override string TransactionTableName => "TransPhysicalStockHead";
        public override string TransDetailsTableName => "TransPhysicalStockDetails";
        public override string PrintReportName => "PhysicalStockEntry.rdlc";

        public override long PrivilegeNumber => 21307;
    }

    public class BOTransStockAdjustHead : BOTransStockHead {
        public BOTransStockAdjustHead() : base(108) { }
        public BOTransStockAdjustHead(int TypeNumber) : base(TypeNumber) { }
        public BOTransStockAdjustHead(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber) { }

        public override string TransactionName => "Stock Adjust";
        public override string TransactionTableName => "TransStockAdjustHead";
        public override string TransDetailsTableName => "TransStockAdjustDetails";
        public override string PrintReportName => "StockAdjustEntry.rdlc";
        public override long PrivilegeNumber => 21308;
    }

    public class BOTransDamageStockHead : BOTransStockHead {
        public BOTransDamageStockHead() : base(112) { }
        public BOTransDamageStockHead(int TypeNumber) : base(TypeNumber) { }
        public BOTransDamageStockHead(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber) { }

        public override string TransactionName => "Damage Stock";
        public override string TransactionTableName => "TransDamageStockHead";
        public override string TransDetailsTableName => "TransDamageStockDetails";
        public override string PrintReportName => "DamageStockEntry.rdlc";
        public override long PrivilegeNumber => 21312;
    }

    /// <summary>
    /// Conversion head on the stock base: its details and service table names point at separate
    /// consumption and production tables, and TransServices holds stock detail rows rather than
    /// service rows.
    /// </summary>
    public class BOTransStockConversion : BOTransStockHead {
        public List<BOTransStockDetails> TransServices = new List<BOTransStockDetails>();

        public BOTransStockConversion() : base(109) { }
        public BOTransStockConversion(int TypeNumber) : base(TypeNumber) { }
        public BOTransStockConversion(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber) { }

        public override string TransactionName => "Stock Convertion";
        public override string TransactionTableName => "TransConvertionHead";
        public override string TransDetailsTableName => "TransConvertConsumption";
        public override string TransServiceTableName => "TransConvertProduction";

        /// <summary>
        /// These fields are declared again here because this class does not inherit
        /// BOTransInventoryHead, where the same-named fields live.
        /// </summary>
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        public int PriceTypeNumber { get; set; }
        public double ItemTotalAmount { get; set; }
        public double InvoiceExpense { get; set; }
        public double OtherCharges { get; set; }
        public string TransDescription { get; set; }
        public override long PrivilegeNumber => 21309;
    }

    /// <summary>
    /// The transfer heads reuse the purchase group's fields and columns, and both inward and
    /// outward are accounting transactions.
    /// </summary>
    public class BOTransStockInwardHead : BOTransPurchaseGroupHead {
        public BOTransStockInwardHead() : base(105) { }

        public override string TransactionName => "Transfer Inward";
        public override string TransactionTableName => "TransStockInwardHead";
        public override string TransDetailsTableName => "TransStockInwardDetails";
        public override string TransServiceTableName => "TransStockInwardService";
        public override string PrintReportName => "StockInward.rdlc";
        public override bool AccountTransaction => true;
        public override long PrivilegeNumber => 21305;
    }

    /// <summary>
    /// Outward counterpart, type 106, with its own tables and report.
    /// </summary>
    public class BOTransStockOutwardHead : BOTransPurchaseGroupHead {
        public BOTransStockOutwardHead() : base(106) { }

        public override string TransactionName => "Transfer Outward";
        public override string TransactionTableName => "TransStockOutwardHead";
        public override string TransDetailsTableName => "TransStockOutwardDetails";
        public override string TransServiceTableName => "TransStockOutwardService";
        public override string PrintReportName => "StockOutward.rdlc";
        public override bool AccountTransaction => true;
        public override long PrivilegeNumber => 21306;
    }

    /// <summary>
    /// Damage head built on the shared TransTools head rather than the stock head; it keys on
    /// TransHeadNumber and reports a type column. It has no parameterless constructor, so each
    /// subclass below supplies its type number.
    /// </summary>
    public class BOTransDamageHead : TransTools.BOL.BOTransHead {
        public override string TransactionName => "Damage Processing";
        public override string TransactionTableName => "TransDamageHead";
        public override string TransDetailsTableName => "TransDamageDetails";
        public override string KeyColumnName => "TransHeadNumber";

        public override bool TransTypeColumnExist => true;
        /// <summary>
        /// Its own detail list; all four subclasses share the TransDamageHead and
        /// TransDamageDetails tables and differ only by name and type number.
        /// </summary>
        public List<BOTransDamageDetails> TransDetails = new List<BOTransDamageDetails>();

        public BOTransDamageHead(int TypeNumber) : base(TypeNumber) { }

        public string EnrtyDateTime { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        public string CustomerPhone { get; set; }
        public string GSTNumber { get; set; }
        public double OtherCharges { get; set; }

        public string CounterName { get; set; }
        public int UserNumber { get; set; }
        public int LocationNumber { get; set; }

        public override long PrivilegeNumber => 21312;
    }

    /// <summary>
    /// Type 161, followed by 162 to 164 for issue, return and dispose.
    /// </summary>
    public class BOTransDamageEntryHead : BOTransDamageHead {
        public override string TransactionName => "Damage Entry";
        public BOTransDamageEntryHead() : base(161) { }
    }

    public class BOTransDamageIssueHead : BOTransDamageHead {
        public override string TransactionName => "Damage Issue";
        public BOTransDamageIssueHead() : base(162) { }
    }

    public class BOTransDamageReturnHead : BOTransDamageHead {
        public override string TransactionName => "Damage Return";
        public BOTransDamageReturnHead() : base(163) { }
    }

    public class BOTransDamageDisposeHead : BOTransDamageHead {
        public override string TransactionName => "Damage Dispose";
        public BOTransDamageDisposeHead() : base(164) { }
    }

    /// <summary>
    /// Goods receive note, type 120: purchase-side and not an accounting transaction.
    /// </summary>
    public class BOTransGoodsReceiveHead : BOTransPurchaseGroupHead {
        public BOTransGoodsReceiveHead() : base(120) { }

        public override string TransactionName => "Goods Receive Note";
        public override string TransactionTableName => "TransGoodsReceiveHead";
        public override string TransDetailsTableName => "TransGoodsReceiveDetails";
        public override string TransServiceTableName => "TransGoodsReceiveService";
        public override string PrintReportName =>
            "GoodsReceived.rdlc";
        public override bool AccountTransaction => false;

        #region "Properties"
        public override long PrivilegeNumber => 21319;
        #endregion
    }

    /// <summary>
    /// Head for a user's cash submission, holding opening, transaction, balance, remitted,
    /// submitted and difference amounts, with currency rows in TransDetails.
    /// </summary>
    public class BOTransSubmitHead : TransTools.BOL.BOTransHead {
        public override string TransactionName => "SUBMITHEAD";
        public override string TransactionTableName => "TransSubmitHead";
        public override string TransDetailsTableName => "TransSubmitDetails";
        public override string KeyColumnName => "TransHeadNumber";

        public override long PrivilegeNumber => 21332;
        #region "Properties"
        /// <summary>
        /// UserNumber is a long here, while the damage head stores it as an int.
        /// </summary>
        public long UserNumber { get; set; }
        public double CashOpening { get; set; }
        public double CashTransaction { get; set; }
        public double TotalCashBalance { get; set; }
        public double CashRemitted { get; set; }
        public double CashSubmitted { get; set; }
        public double CashDifference { get; set; }
        public List<BOTransSubmitDetails> TransDetails = new List<BOTransSubmitDetails>();
        #endregion
    }

    /// <summary>
    /// Detail row keyed by TransHeadNumber; its transaction and details table names are both
    /// TransSubmitDetails. CurrencyValue is an integer, while count and amount are doubles.
    /// </summary>
    public class BOTransSubmitDetails : TransTools.BOL.BOTransDetails {
        public override string TransactionName => "SUBMITDETAILS";
        public override string TransactionTableName => "TransSubmitDetails";
        public override string TransDetailsTableName => "TransSubmitDetails";
        public override string KeyColumnName => "TransHeadNumber";
        public int CurrencyValue { get; set; }
        public double CurrencyCount { get; set; }
        public double CurrencyAmount { get; set; }
    }

    /// <summary>
    /// Print shapes that mirror the submit head and details without keys, replacing UserNumber with
    /// UserName and adding counter name, date and remarks.
    /// </summary>
    public class PrintSubmitHead {
        public string UserName { get; set; }
        public string CounterName { get; set; }
        public string TransactionDate { get; set; }
        public double CashOpening { get; set; }
        public double CashTransaction { get; set; }
        public double TotalCashBalance { get; set; }
        public double CashRemitted { get; set; }
        public double CashSubmitted { get; set; }
        public double CashDifference { get; set; }
        public string TransactionRemarks { get; set; }
    }

    public class PrintSubmitDetails {
        public int CurrencyValue { get; set; }
        public double CurrencyCount { get; set; }
        public double CurrencyAmount { get; set; }
    }

    /// <summary>
    /// Collection receipt shape for printing; most amounts are strings, so they hold text rather
    /// than numbers, while TenderCash and BalanceCash stay numeric.
    /// </summary>
    public class PrintCollectionHead {
        public string Series { get; set; }
        public string TransactionNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string TransactionRemarks { get; set; }
        public string TransactionAmount { get; set; }
        public string CustomerName { get; set; }
        public string CustAddress { get; set; }
        public string CustPhone { get; set; }
        public string CustPINCode { get; set; }
        public string AccountType { get; set; }
        public string NetAmount { get; set; }
        public string DiscountRate { get; set; }
        public string DiscountAmount { get; set; }
        public string RoundOffAmount { get; set; }
        public string AmountInWords { get; set; }
        public string UserName { get; set; }
        public string CounterName { get; set; }
        public double TenderCash { get; set; }
        public double BalanceCash { get; set; }
    }

    /// <summary>
    /// Counter report input: the head number plus summary tables for counter and card totals.
    /// </summary>
    public class PrintCounterReport {
        public long TransHeadNumber { get; set; }
        public System.Data.DataTable CounterSummary { get; set; }
        public System.Data.DataTable CardSummary { get; set; }
    }

    public class PrintCounterSubmit {
        public System.Data.DataTable SubmitHead { get; set; }
        public System.Data.DataTable SubmitDetails { get; set; }

    }

    /// <summary>
    /// TransactionNumber is a double here, unlike the string in PrintCollectionHead.
    /// </summary>
    public class PrintCollectionDetails {
        public int SlNumber { get; set; }
        public double TransactionNumber { get; set; }
        public double TransactionAmount { get; set; }
        public string TransactionRemarks { get; set; }
    }

    /// <summary>
    /// Collection print input split into head, sales and return tables.
    /// </summary>
    public class PrintCounterCollection {
        public System.Data.DataTable CollectHead { get; set; }
        public System.Data.DataTable CollectSales { get; set; }
        public System.Data.DataTable CollectReturn { get; set; }
    }
}
