namespace Inventory.BOL
{
    /// <summary>Determines the resource display type in network browsing code.</summary>
    public enum ResourceDisplaytype
    {
        /// <summary>Any display type</summary>
        Generic = 0,
        /// <summary>Domain</summary>
        Domain = 1,
        /// <summary>Server</summary>
        Server = 2,
        /// <summary>Share</summary>
        Share = 3,
        /// <summary>File</summary>
        File = 4,
        /// <summary>Group</summary>
        Group = 5,
        /// <summary>Network</summary>
        Network = 6,
        /// <summary>Root</summary>
        Root = 7,
        /// <summary>Administrative Share</summary>
        Shareadmin = 8,
        /// <summary>Directory</summary>
        Directory = 9,
        /// <summary>Tree</summary>
        Tree = 10,
        /// <summary>
        /// Values 0 to 11 follow the Win32 RESOURCEDISPLAYTYPE constants used in network browsing,
        /// so they must stay numerically identical.
        /// </summary>
        Ndscontainer = 11,
    }
}
