/*
 * Single sign-on browser service: checks the access token, optionally without interaction, clears
 * it, cancels pending requests and navigates.
 */
namespace AlteTra.Desktop.WebBrowser.SSO
{
	public interface ISSOConnectService
	{
		string UrlSuivi { get; set; }
		bool OpenRegistration { get; set; }
		SageIdAuthorisationResult ControlAccesToken(bool suppressInteractive, string codeOctave);
		void ClearToken();		
		void CancelPendingRequest();
		void Navigate(string url);
	}
}
