using System.Linq;
using System.Net;

namespace BriviDex
{
    /// <summary>
    /// Holds the OAuth client ID and scopes and checks connectivity
    /// </summary>
    sealed class AuthProvider
    {
        private string ClientId { get; set; }
        /// <summary>
        /// Scopes are full Graph resource URIs, so each one names its resource without a separate
        /// prefix.
        /// </summary>
        private string[] Scopes = { "https://graph.microsoft.com/Files.Read", "https://graph.microsoft.com/Files.ReadWrite", "https://graph.microsoft.com/User.Read" };

        /// <summary>
        /// Creates a new AuthProvider instance
        /// </summary>
        /// <param name="clientId">The OAuth client ID for the app. This is a value you get from the Azure portal when you register your app.</param>
        public AuthProvider(string clientId)
        {
            this.ClientId = clientId;
        }

        /// <summary>
        /// Creates a new AuthProvider instance
        /// </summary>
        public AuthProvider()
        {
        }

        /// <summary>
        /// Checks whether the app has internet access
        /// </summary>
        /// <returns>true if the app has internet access</returns>
        public bool IsInternetConnected()
        {

            // Any response that arrives counts as connected; only a WebException reports the app
            // as offline, and other exception types propagate.
            WebRequest req = WebRequest.Create("http://google.com/");
            try
            {
                WebResponse resp = req.GetResponse();
                // Closing releases the pooled connection; leaving responses open can stall later
                // checks to the same host.
                resp.Close();
                return true;
            }
            catch (WebException)
            {
                // GetResponse throws WebException for failed name lookup, timeouts and HTTP error
                // statuses alike, so all of them read as no connection.
                return false;
            }
        }

        /// <summary>
        /// Checks if the user canceled the sign in
        /// </summary>
        /// <returns>True if the user cancelled the sign-in</returns>
        public bool IsUserCanceled()
        {
            return false;
        }
    }
}
