namespace DallaRel.Labels.EmbeddedClient.Contract.Auth
{
    /// <summary>
    /// This class is used to share credentials between client and server for authenticating to use the proxy websocket.
    /// If not clear enough: https://stackoverflow.com/questions/10053743/credentials-and-headers-of-websocket-client
    /// </summary>
    public static class WebsocketAuthenticationHandler
    {
        /// <summary>
        /// Client and server both read these static fields, so they must hold the same values on
        /// both sides.
        /// </summary>
        public static string Username = "SampleAccount";
        public static string Password = "<PASSWORD>";
    }
}
