// Stand-in for SageOnlineChannelLib's OAuth2Class, the COM sign-in channel of the online services, which can't be
// had here. It signs no one in: a sign-in ends at once with no token, so the program goes on as when the user
// closes the sign-in window; navigation has no signed-in page to show.
namespace SageOnlineChannelLib
{
    public class OAuth2Class
    {
        public string resourceName;
        public bool staging;
        public string clientId;
        public string redirectURI;
        public string audience;
        public string verifierCode;
        public string challengeCode;
        public string token;
        public bool isLogged;

        public void AddScope(string scope) { }

        public void Login() { }

        public void LoginStart() { }

        /// <summary>True when the sign-in has ended; here it ends at once.</summary>
        public bool LoginWait() { return true; }

        public void LoginEnd() { }

        public void LogoutClean()
        {
            token = null;
            isLogged = false;
        }

        public void Navigate(string url) { }

        public void NavigateAuth(string url) { }
    }
}
