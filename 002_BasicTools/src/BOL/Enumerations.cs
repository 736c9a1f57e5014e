/*
 * Numeric codes used across the application, each member given an explicit value. Most enums are
 * byte-based; eMasterTypeImage is declared int, and eProductName has no stated type, so it is int.
 * Some codes are used by code in this document: ePrivileges values index the privilege string in
 * BLUserPrivilege, and any enum can be listed through BLGeneral.EnumToDataTable, which shows
 * underscores as spaces.
 */
namespace BasicTools.BOL
{
    public enum Recurring : byte
    {
        Daily = 1,
        Weekly = 2,
        Monthly = 3
    }

    /// <summary>
    /// Normal is 0, so an unset byte reads as Normal.
    /// </summary>
    public enum ServerType : byte
    {
        Normal = 0,
        Central = 1,
        Local = 2,
        Parallel = 3,
        Transaction = 4
    }

    /// <summary>
    /// Values come in blocks starting at 101, 111, 121, 131, 141 and 151, with 156 to 158 after the
    /// last; the numbers between blocks have no member.
    /// </summary>
    public enum eAppKeys : byte
    {
        CuCod = 101,
        AppNo = 102,
        PSlNo = 103,
        DbKey = 104,
        Nodes = 105,
        LoCnt = 106,
        FeMjr = 107,
        FeMin = 108,
        MnNam = 109,

        CuNum = 111,
        CuNam = 112,
        CuPls = 113,
        CuPhN = 114,
        CuGST = 115,
        CuEMl = 116,

        EnaApi = 121,
        AspUsr = 122,
        AspPsw = 123,
        ApiUsr = 124,
        ApiPsw = 125,

        InsDat = 131,
        TrlDay = 132,
        ExpDat = 133,
        ExcNam = 134,
        TrlRem = 135,

        AppAmt = 141,
        DisAmt = 142,
        NetAmt = 143,
        AdvAmt = 144,
        AmcAmt = 145,

        LicNum = 151,
        LicSts = 152,
        LicRem = 153,

        PubKey = 156,
        AppKey = 157,
        LicKey = 158
    }

    public enum eGender : byte
    {
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// BLGeneral.EnumToDataTable shows these names as "Sentence case", "UPPER CASE" and so on;
    /// Not_Specified is 0, the value of an unset byte.
    /// </summary>
    public enum eLetterCase : byte
    {
        Not_Specified = 0,
        Sentence_case = 1,
        lower_case = 2,
        UPPER_CASE = 3,
        Title_Case = 4
    }

    public enum eMaritalStatus : byte
    {
        Single = 1,
        Married = 2,
        Divorced = 3,
        Separated = 4,
        Partnership = 5
    }

    /// <summary>
    /// Ledger is 12 here but 11 in eMasterTypes, where 12 is LedgerGroup, so values from these two
    /// enums must not be cast into each other.
    /// </summary>
    public enum eMasterTypeImage : int
    {
        Ledger = 12,
        Item = 13,
        Member = 17,
        Student = 18
    }

    /// <summary>
    /// Numbers come in groups with gaps (1 to 12, 21 to 35, 41 to 44, 71 to 73, 81, 101 to 105, 111
    /// to 112); a missing number such as 5 or 10 has no member, and casting it gives an unnamed
    /// value.
    /// </summary>
    public enum eMasterTypes : byte
    {
        //Common Masters
        //--------------------
        AreaCode = 1,
        StateCode = 2,
        CostCentre = 3,
        CostGroup = 4,
        HSNCode = 6,
        Series = 9,
        Ledger = 11,
        LedgerGroup = 12,

        //Inventory Masters
        //--------------------
        Item = 21,
        ItemGroup = 22,
        Category = 23,
        ItemUnit = 24,

        SizeGroup = 25,
        ColourGroup = 26,
        BrandGroup = 27,
        PriceGroup = 28,

        Supplier = 29,
        ItemGroupType = 31,
        ItemGroupElements = 32,
        CategoryGroup = 35,

        Department = 41,
        Designation = 42,
        EmpInsurance = 43,
        Employee = 44,

        Member = 71,
        MemberType = 72,
        MemberClass = 73,

        Students = 81,

        Manufacture = 101,
        PriceType = 102,
        CreditCard = 103,
        GSTRate = 104,

        DutyShifts = 105,

        Location = 111,
        StockPoint = 112
    }

    public enum ePrintMode : byte
    {
        WIN = 1,
        DOS = 2,
        PRN = 3
    }

    public enum ePrintType : byte
    {
        Design = 1,
        Windows = 2,
        DotMatrix = 3,
        Thermal = 4
    }

    /// <summary>
    /// Each value is a 1-based character position in a user's privilege string, read by
    /// BLUserPrivilege.PrivilegeValidation, so only the first seven characters are ever tested.
    /// </summary>
    public enum ePrivileges : byte
    {
        Add = 1,
        View = 2,
        Edit = 3,
        Cancel = 4,
        Delete = 5,
        Print = 6,
        Export = 7
    }

    /// <summary>
    /// With no underlying type given, the enum is int, which the six-digit values need.
    /// </summary>
    public enum eProductName
    {
        GarsaTro_XL = 110001,
        DataAccess = 110701,

        CreateClass = 111101,
        GarsaTro_Accounts = 111201,

        GarsaTro_Basic = 111301,
        GarsaTro_Standard = 111302,
        GarsaTro_Professional_35 = 111303,
        GarsaTro_Enterprise = 111304,
        GarsaTro_Sales_Counter = 111305,
        GarsaTro_Professional_48 = 111313,

        GarsaTro_Manufacturing = 111501,
        GarsaTro_PayRoll = 111601,

        Financier = 111801,
        Library = 111901,
        MySchool = 112001,

        TelreVan = 112101,
        HandLoom = 112301,

        WinDockNT = 112401,
        Boat_Yard = 112501,
        Boat_Yard_Pump = 112502,
        Harbour_Agent = 112601,
        Jalnevel_Plant = 112701,
        Jalnevel_Pump = 112801,
        WinJalnevelEX = 112901,
        Dock_Union = 113001,

        Hospital = 113101,
        WA_GartaVio = 113201,
        Net_Shop_XL = 113301,
        Phone_Service = 113401,
        National = 113501,
        Restaurant = 113601,
        Studio_Report = 113701,
        Motor_Service = 113801,
        Customer_Support = 113901,

        GarsaTro_Order_Delivery = 114101,
        Print_Bar_Code = 114201,
        Fuelone = 114301,

        Valririx_35 = 121301,
        Valririx_48 = 121302,
        Valririx_Order_Delivery_35 = 121501,
        Valririx_Order_Delivery_48 = 121502,

        Dorteren_Ultimate_35=131301,
        Dorteren_Ultimate_48=131302,

        Dorteren_Harbour_Agent = 132601,
        Trip_Watch = 132602,
        GarsaTro_Service = 132603,
        Farm_Tools = 132604,

        Update_Accounts_Module = 132605
    }

    public enum eProjectName : byte
    {
        General = 11,
        Account = 12,
        Inventory = 13,
        Service = 14,
        Production = 15,
        Payroll = 16,

        Member = 17,
        Finance = 18,
        Library = 19,
        School = 20,
        Temple = 21,

        Vehicle = 22,
        Handloom = 23,

        HarbourAgent = 26,
        HarbourPlant = 27,
        HarbourPump = 28,
        HarbourTarakan = 29,

        OrderDelivery = 41,
        EventInvoice = 42,

        Fuelone = 43,

        GSPOnline = 44
    }

    public enum eRelationship : byte
    {
        Father = 1,
        Mother = 2,
        Brother = 3,
        Sister = 4,
        Son = 5,
        Daughter = 6,
        Husband = 7,
        Wife = 8
    }

    /// <summary>
    /// Disabled is 0, so an unset byte reads as Disabled.
    /// </summary>
    public enum eStatus : byte
    {
        Disabled = 0,
        Enabled = 1,
        Cancelled = 2,
        Removed = 3
    }
}
