/*
 * Holds per-series settings keyed by transaction type and series number, with byte fields for
 * required inputs.
 */
using MasterTools;
using MasterTools.BLL;
using GeneralTools.BOL;

namespace Inventory.BOL
{
    public class BOMstrSeriesSettings
    {
        /// <summary>
        /// Resets every setting but leaves TransTypeNumber and SeriesNumber, so the object stays
        /// bound to the same series.
        /// </summary>
        public void ClearDetails()
        {
            PriceTypeNumber = 0;
            ClientRequired = 0;
            GSTINRequired = 0;
            PhoneRequired = 0;
            SalesmanRequired = 0;
            SettingsRemarks = "";
        }

        #region Primary Key

        public int TransTypeNumber { get; set; }
        public int SeriesNumber { get; set; }

        #endregion

        #region Foreign Keys

        public int PriceTypeNumber { get; set; }

        public byte ClientRequired { get; set; }

        public byte GSTINRequired { get; set; }

        public byte PhoneRequired { get; set; }

		public byte SalesmanRequired { get; set; }

        public string SettingsRemarks { get; set; }

        #endregion

    }
}
