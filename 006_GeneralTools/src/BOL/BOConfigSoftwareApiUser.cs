/*
 * Adds five private string fields, each starting as an empty string, to the inherited license
 * entity.
 */
namespace GeneralTools.BOL
{
    public class BOConfigSoftwareApiUser : BOConfigLicense
    {
        private string EnaApi = "";
        private string AspUsr = "";
        private string AspPsw = "";
        private string ApiUsr = "";
        private string ApiPsw = "";
    }
}
