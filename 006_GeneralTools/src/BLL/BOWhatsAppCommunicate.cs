namespace GeneralTools.BLL
{
    /// <summary>
    /// One WhatsApp message to send: the settings it comes from, the API URL, token and user read
    /// from ConfigMessageSettings, and the request text.
    /// </summary>
    public class BOWhatsAppCommunicate
    {
        public int SettingsNumber { get; set; }
        public string MessageText { get; set; }
        public string MessageURLBase { get; set; }
        public string MessageTocken { get; set; }
        public string MessageUser { get; set; }
    }
}
