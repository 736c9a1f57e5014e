/*
 * Numbers four kinds of search key, 1 to 4, with no zero member.
 */
namespace Inventory.EAL
{
    //--- Search Key Types
    internal enum SearchKeyType
    {
        PKEY = 1,
        CODE = 2,
        BARC = 3,
        EANC = 4
    }
}
