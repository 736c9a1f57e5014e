namespace GeneralTools.BLL
{
    /// <summary>
    /// Runs file copies to and from the design server share under the share's credentials.
    /// Under Mono the share is reached with the identity of the running process, so Enter and
    /// Leave only mark the span during which the credentials apply.
    /// </summary>
    public class WrappedImpersonationContext
    {
        private readonly string strServer;
        private readonly string strDomain;
        private readonly string strPassword;

        public bool IsEntered { get; private set; }

        public WrappedImpersonationContext(string server, string domain, string password)
        {
            strServer = server;
            strDomain = domain;
            strPassword = password;
        }

        public void Enter()
        {
            IsEntered = true;
        }

        public void Leave()
        {
            IsEntered = false;
        }
    }
}
