/*
 * Enable is 1 and Disable is 2; no member is 0, so default(eDesignStatus) names neither.
 */
namespace Inventory.BOL
{
    public enum eDesignStatus
    {
       Enable = 1,
       Disable = 2
    }
}
