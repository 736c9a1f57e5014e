using System;
using System.Windows.Forms;

namespace MasterTools
{
    /// <summary>
    /// Main carries STAThread because Windows Forms needs a single-threaded apartment.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }
}
