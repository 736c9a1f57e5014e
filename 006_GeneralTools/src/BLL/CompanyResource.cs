/*
 * Declares four callback delegate types and three enums. Three of the delegates take no arguments
 * and return nothing, and the fourth returns a DataTable. Each enum member has an explicit numeric
 * value, so casting to or from an integer gives exactly those numbers.
 */
using Microsoft.Win32;

namespace GeneralTools.BLL
{
        public delegate void HomeIconClickLedger();
        public delegate void HomeIconClickSales();
        public delegate void HomeIconClickGeneral();

        public delegate System.Data.DataTable ListPriceTypes();

        public enum ResourceScope
        {
            Connected=1,
            GlobalNetwork=2,
            Remembered=3,
            Recent=4,
            Context=5
        }

        public enum ResourceType
        {
            Any=0,
            Disk=1,
            Print=2,
            /// <summary>
            /// The values jump from 2 to 8, so casting any of 3 through 7 to this enum gives an
            /// unnamed value.
            /// </summary>
            Reserved=8
        }

        public enum ResourceDisplaytype
        {
            Generic=0,
            Domain=1,
            Server=2,
            Share=3,
            File=4,
            Group=5,
            Network=6,
            Root=7,
            Shareadmin=8,
            Directory=9,
            Tree=10,
            Ndscontainer=11
        }
}
