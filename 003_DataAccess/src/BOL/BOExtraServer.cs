/*
 * Connection details for one secondary server, filled from a ConfigDataServer row by
 * BLDataAccess.ExternalServerDetails and passed to BLExtraServer, which does not copy Description.
 */
#region "Using"

#endregion

namespace DataAccess.BOL
{
    public class BOExtraServer
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }

        public string UserName { get; set; }
        public string Password { get; set; }

        public string Description { get; set; }

        #region *** Declaration ***
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        #endregion

    }//EO class BOExtraServer
}//EO namespace DataAccess.BOL
