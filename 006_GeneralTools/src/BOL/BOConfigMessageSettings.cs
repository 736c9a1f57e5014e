using MasterTools.BOL;

namespace GeneralTools.BOL
{
    /// <summary>
    /// Message settings entity. The Base Interface overrides supply the table and column names used
    /// by the generic master routines.
    /// </summary>
    public class BOConfigMessageSettings : BOMasterDetail
    {
        #region Base Interface

        /// <summary>
        /// Sets the module form caption of the Business Entity
        /// </summary>
        public override string MasterCaption
        {
            get { return "CONFIGMESSAGESETTINGS"; }
        }

        /// <summary>
        /// Sets the Database table name of the Business Entity
        /// </summary>
        public override string MasterTableName
        {
            get { return "ConfigMessageSettings"; }
        }

        /// <summary>
        /// Sets the Key field name of the Business Entity 
        /// </summary>
        public override string KeyField
        {
            get { return "SettingsNumber"; }
        }

        /// <summary>
        /// Sets the Name field name of the Business Entity 
        /// </summary>
        public override string NameField
        {
            get { return "SettingsName"; }
        }

        /// <summary>
        /// Sets the Status field name of the Business Entity 
        /// </summary>
        public override string StatusField
        {
            // The status field maps to the same column as CodeField, SettingsCode.
            get { return "SettingsCode"; }
        }

        /// <summary>
        /// Sets the Code field name of the Business Entity 
        /// </summary>
        public override string CodeField
        {
            get { return "SettingsCode"; }
        }

        /// <summary>
        /// Sets the Remark field name of the Business Entity 
        /// </summary>
        public override string RemarkField
        {
            get { return "SettingsRemarks"; }
        }

        #endregion

        /// <summary>
        /// Settings value fields that are not part of the generic master interface. They are read
        /// and written by code that uses this entity directly.
        /// </summary>
        public int SettingsGroup { get; set; }

        public string SettingsPassword { get; set; }

        public string SettingsValue { get; set; }

        public string SettingsValue02 { get; set; }
    }

    /// <summary>
    /// Plain holder for message event settings, keyed by SettingsNumber and transaction type. It
    /// has no table mapping of its own.
    /// </summary>
    public class BOConfigMessageEvents
    {
        public int SettingsNumber { get; set; }
        public int SettingsTemplate { get; set; }
        public int SettingsStatus { get; set; }
        public int TransTypeNumber { get; set; }

        public string SettingsValue { get; set; }

        public int SettingsGroup { get; set; }
    }
}
