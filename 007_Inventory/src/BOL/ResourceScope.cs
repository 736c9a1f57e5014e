namespace Inventory.BOL
{
    /// <summary>Enumerates the types of resource enumerations.</summary>
    public enum ResourceScope
    {
        /// <summary>All currently connected resources.</summary>
        Connected = 1,
        /// <summary>All resources on the network.</summary>
        GlobalNetwork = 2,
        /// <summary>All remembered (persistent) connections.</summary>
        Remembered = 3,
        /// <summary>All recent connections.</summary>
        Recent = 4,
        /// <summary>All resources in the network neighborhood of a given server.</summary>
        Context = 5,
    }
}
