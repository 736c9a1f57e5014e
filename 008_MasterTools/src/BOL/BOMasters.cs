/*
 * Defines integer codes for the kinds of master records under two separate numbering schemes, plus
 * a byte-sized status for records.
 */
namespace MasterTools.BOL
{
    /// <summary>
    /// Some codes are shared: SizeGroup and ItemBoxes are both 25, and ColourGroup and ItemStatus
    /// are both 26. These pairs compare equal, and casting 25 back gives only one of the two names.
    /// </summary>
    public enum eMasters : int
    {
        //Item Masters
        ItemGroup = 1, 
        Category = 2,
        PriceGroup = 3, 
        HSNCode = 4, 
        SizeGroup=25, 
        ColourGroup=26,
        BrandGroup = 27, 

        //Configuration Masters
        Manufacture = 8, 
        Series = 9,
        Supplier = 10, 
        AreaCode = 11, 
        StateCode = 12, 
        PriceType = 13, 
        CreditCard = 14, 

        //Ledger
        LedgerHeads = 21, 
        LedgerGroup = 22, 
        CostGroup = 23, 
        CostCentre = 24,

        //Inventory
        ItemBoxes=25, 
        ItemStatus=26,

        //Item group type
        ItemGroupType = 31,
        ItemGroupElements = 32,
        CategoryGroup=35,

        //Location
        Location=111,
        StockPoint=112
    }

    /// <summary>
    /// The member names overlap with eMasters, but the codes differ: ItemGroup is 1 there and 22
    /// here. Values must not be cast between the two enums.
    /// </summary>
    public enum eMasterNew : int
    {
        //Item
        ItemMaster = 21,
        ItemGroup = 22, 
        Category = 23,
        PriceGroup = 28, 
        HSNCode = 6, 
        SizeGroup = 25, 
        ColourGroup = 26,
        BrandGroup = 27,
        //Configuration
        Manufacture = 101,
        Series = 9,
        Supplier = 29,
        AreaCode = 1, 
        StateCode = 2, 
        PriceType = 102,
        CreditCard = 103,

        //Ledger
        LedgerHeads = 11,
        LedgerGroup = 12,
        CostGroup = 4, 
        CostCentre = 3,


        //Inventory
       GSTRate = 104,

        //Item group type
        ItemGroupType = 31,
        ItemGroupElements = 32,
        CategoryGroup = 35
    }

    /// <summary>
    /// No member has the value 0, so default(eMasterStatus) matches none of the names.
    /// </summary>
    public enum eMasterStatus : byte
    {
        Enabled = 1, 
        Disabled=2,
        Removed = 3
    }    
}
