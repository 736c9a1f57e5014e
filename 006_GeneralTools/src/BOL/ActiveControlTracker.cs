using System.Windows.Forms;

namespace GeneralTools.BOL
{
    /// <summary>
    /// This utility class tracks the active form and active control
    /// </summary>
    public static class ActiveControlTracker
    {
        /// <summary>
        /// The current active form
        /// </summary>
        public static Form ActiveForm { get; set; }

        /// <summary>
        /// The current active control.
        /// </summary>
        public static Control ActiveControl { get; set; }
    }
}
