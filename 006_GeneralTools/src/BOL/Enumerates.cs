namespace GeneralTools.BOL
{
    /// <summary>
    /// key values for Accounts project tools
    /// </summary>
    public enum eAccountsTools
    {
        /// <summary>
        /// Tool keys in each project enum start at 11, so the same number means a different tool
        /// depending on the project enum.
        /// </summary>
        Bank_Reconciliation = 11, Voucher_Mapping = 12, Asset_Management = 13, Employee_Wages = 14
    }

    /// <summary>
    /// key values for Harbour Agent project tools
    /// </summary>
    public enum eHarbourAgent
    {
        Sales_Item_Wise = 11, Purchase_Item_Wise = 12, Vehicle_Expense = 13, Ice_Box_Stock = 14
    }

    /// <summary>
    /// key value for Inventory project tools
    /// </summary>
    public enum eInventoryTools
    {
        BarCodePrinting = 11, SchemeSettings = 12, OnlineOrder = 13, ExternalDevice = 14, CollectionEntry = 15, DamageProcessing = 16
    }

    /// <summary>
    /// key value for GSP online project tools
    /// </summary>
    public enum eGSPOnlineTools { GST_Search = 11, E_Way_Bill = 12, E_Invoice = 13 }

    /// <summary>
    /// tool tile by project type to be used with common type
    /// </summary>
    public enum eGeneralTools { SMS_Communication = 11, WhatsApp_Message = 12 }

    /// <summary>
    /// all the available tranaction type for message
    /// </summary>
    public enum eMessageTrans {
        /// <summary>
        /// Values are not in order; each member carries its own transaction code, and Sales_Invoice
        /// shares 102 with eWhatsAppTrans.
        /// </summary>
        Sales_Invoice = 102, Sales_Order = 114, Receipt_Entry = 11,
        Payment_Entry = 12, Order_Delivery = 119, Member_Booking = 611
    }

    /// <summary>
    /// All the transaction type for whatsApp message
    /// </summary>
    public enum eWhatsAppTrans {
        /// <summary>
        /// Sales_Invoice keeps the same 102 as in eMessageTrans.
        /// </summary>
        Sales_Invoice = 102, Counter_Collection = 131
    }

    /// <summary>
    /// all the project available in application
    /// </summary>
    public enum eAccountProjects { Accounts = 0x0C, General = 0x0B }

    /// <summary>
    /// Shared projects keep the same numbers in every project enum, for example Accounts 12,
    /// General 11 and Member 17, matching eAccountProjects hex 0x0C and 0x0B.
    /// </summary>
    public enum eInventoryProjects { Accounts = 12, Inventory = 13, Member = 17, Service = 14, GSPOnline = 44, General = 11 }

    public enum eHarbourAgentProjects { Accounts = 12, Member = 17, General = 11, HarbourAgent = 26 }

    public enum eJalnevelProjects { Accounts = 12, Member = 17, General = 11, Tarakan = 29 }

    /// <summary>
    /// software company codes
    /// </summary>
    public enum eSoftCom : byte { MELDANIA = 11, VALRIRIX = 12, DORTEREN = 13, IXVOTRO = 14, IXDEVAN = 15, GARROREN = 16 }
}
