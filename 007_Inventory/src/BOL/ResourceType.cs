namespace Inventory.BOL
{
    /// <summary>Enumerates the resource types.</summary>
    public enum ResourceType
    {
        /// <summary>All resources.</summary>
        Any = 0,
        /// <summary>Disk resources.</summary>
        Disk = 1,
        /// <summary>Print resources.</summary>
        Print = 2,
        /// <summary>Reserved.</summary>
        Reserved = 8,
    }
}
