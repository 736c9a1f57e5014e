// Additional Reference
using Inventory.BOL;
using TransTools.BOL;

namespace Inventory.BLL
{
    /// <summary>
    /// Adds no members of its own, so it behaves exactly like BasicTools.BLL.BLCommon.
    /// </summary>
    public class BLBasicCommon : BasicTools.BLL.BLCommon
    {
        
    }
}
