namespace GeneralTools.BOL
{
    /// <summary>
    /// Software warning entity. It reuses the message-settings properties and column names but maps
    /// to the ConfigSoftwareWarning table.
    /// </summary>
    public class BOConfigSoftwareWarning : BOConfigMessageSettings
    {
        #region Base Interface

        /// <summary>
        /// Sets the module form caption of the Business Entity
        /// </summary>
        public override string MasterCaption
        {
            get { return "CONFIGSOFTWAREWARNING"; }
        }

        /// <summary>
        /// Sets the Database table name of the Business Entity
        /// </summary>
        public override string MasterTableName
        {
            get { return "ConfigSoftwareWarning"; }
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
            // As in the base class, status and code both map to SettingsCode.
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
        /// The start date, frequency and last-shown values are held as int values.
        /// </summary>
        public int SettingsStartDate { get; set; }
        public int SettingsFrequency { get; set; }
        public int SettingsLastShown { get; set; }
    }
}
