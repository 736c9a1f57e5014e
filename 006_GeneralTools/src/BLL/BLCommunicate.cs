/*
 * Delivers messages over HTTP. SendTextMessage fills the gateway URL template and issues a GET,
 * and SendWhatsAppMessage posts the given body as JSON. Both return true only when the request
 * completes without an exception, and only then clear the shared objErr. Missing configuration is
 * reported as code 1, a failed request as -1.
 */
using System;
using System.Net;
using BasicTools.BOL;

namespace GeneralTools.BLL
{
    /// <summary>
    /// Sends text and WhatsApp messages through the gateway configured in ConfigMessageSettings.
    /// The text gateway URL carries the placeholders &lt;&lt;PhoneNumber&gt;&gt;, &lt;&lt;Message&gt;&gt; and
    /// &lt;&lt;Password&gt;&gt;; the WhatsApp request text is posted to its API URL.
    /// </summary>
    public class BLCommunicate
    {
        public static BOError objErr = new BOError();

        public bool SendTextMessage(BOMessageCommunicate boMessage)
        {
            string strUrl = "";
            try
            {
                if (string.IsNullOrEmpty(boMessage.PhoneNumber) || string.IsNullOrEmpty(boMessage.MessageURLBase))
                {
                    objErr.SetError(1, "SendTextMessage", "Phone number or message gateway not specified");
                    return false;
                }
                strUrl = boMessage.MessageURLBase;
                // Each value is percent-escaped before it is substituted, so spaces or & in the
                // text cannot split the query: "Hi & bye" goes in as Hi%20%26%20bye. A null
                // message or password becomes empty.
                strUrl = strUrl.Replace("<<PhoneNumber>>", Uri.EscapeDataString(boMessage.PhoneNumber));
                strUrl = strUrl.Replace("<<Message>>", Uri.EscapeDataString(boMessage.MessageText ?? ""));
                strUrl = strUrl.Replace("<<Password>>", Uri.EscapeDataString(boMessage.MessagePassword ?? ""));
                using (WebClient wcSend = new WebClient())
                {
                    // The response body is discarded; an HTTP error status throws and is reported
                    // as a failure.
                    wcSend.DownloadString(strUrl);
                }
                objErr.Clear();
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLCommunicate : SendTextMessage", ex.Message);
                return false;
            }
        }

        public bool SendWhatsAppMessage(BOWhatsAppCommunicate boMessage)
        {
            try
            {
                if (string.IsNullOrEmpty(boMessage.MessageURLBase))
                {
                    objErr.SetError(1, "SendWhatsAppMessage", "WhatsApp gateway not specified");
                    return false;
                }
                using (WebClient wcSend = new WebClient())
                {
                    wcSend.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // MessageText is posted unchanged as the body, so it must already be the JSON
                    // the API expects.
                    wcSend.UploadString(boMessage.MessageURLBase, boMessage.MessageText ?? "");
                }
                objErr.Clear();
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLCommunicate : SendWhatsAppMessage", ex.Message);
                return false;
            }
        }
    }
}
