/*
 * Shows a form with the WinForms WebBrowser control. It builds an address much as CreateUrl does,
 * except that the token always goes in the query, and an index-page address gets "&from_create".
 * The form closes once a navigation or a loaded document's address contains "RedirectToClose". On
 * closing it ends the WinINet browser session so that session cookies do not carry over.
 */
using AlteTra.Winforms.Controls;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace AlteTra.Desktop.WebBrowser
{
    public partial class FormParcoursClient : BaseForm
    {

        #region Constructor
        public FormParcoursClient(string codeOctave, string accessToken)
        {
            InitializeComponent();

            string url = string.Empty;
            // Code only opens the account index page; a token opens the tracking page; with
            // neither, an empty address is navigated.
            if (string.IsNullOrEmpty(accessToken) && !string.IsNullOrEmpty(codeOctave))
            {
                url = EdiHelper.UrlIndexAccount + codeOctave;
                url += "&from_create";
            }
            else if (!string.IsNullOrEmpty(accessToken))
            {
                url = EdiHelper.UrlSuivi + Valdera.Kernel.Core.UbiString.UrlEncode(accessToken);

                if (!string.IsNullOrEmpty(codeOctave))
                {
                    url += "&octave=" + codeOctave;
                }
            }

            CreateWebBrowser(url);
        }
        #endregion

        #region Method
        private void CreateWebBrowser(string url)
        {
            webBrowser1.Navigate(url);
        }

        const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet,
           int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        /// <summary>
        /// The marker is checked both here and when the document completes, so the form closes
        /// whichever event sees it first.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.AbsoluteUri.Contains("RedirectToClose"))
            {
                Close();
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.Contains("RedirectToClose"))
            {
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Calling InternetSetOption with no handle and END_BROWSER_SESSION ends the process-wide
        /// WinINet session, which drops its session cookies.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Supprimer les cookies.
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }
    }
}
