namespace GeneralTools.BLL
{
    /// <summary>
    /// One text message to send: the event settings it comes from, the gateway URL and password
    /// read from ConfigMessageSettings, and the phone number and text.
    /// </summary>
    public class BOMessageCommunicate
    {
        public int SettingsNumber { get; set; }
        public int TransTypeNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string MessageText { get; set; }
        public string MessageURLBase { get; set; }
        public string MessagePassword { get; set; }
    }
}
