using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Transaction type numbers the collection objects are built with: the counter collection.
    /// </summary>
    public static class TransTypes
    {
        public const int Collection = (int)eTransTypes.CounterCollection;
    }
}
