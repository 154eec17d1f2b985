/*
 * Holds the environment-dependent settings for the tracking and sign-in pages. IsTest picks test
 * or production defaults for each address, and a stored user setting, when present, replaces the
 * default. In online mode the OAuth client id and scopes are read from the 64-bit registry view;
 * otherwise they are fixed values chosen by IsTest. CreateUrl assembles the tracking page address,
 * and UseAuthorizationHeader decides whether the token goes in that address or is sent separately.
 */
using Microsoft.Win32;
using System;
using AlteTra.HelperSystem.Model;
using System.Security.Cryptography;
using Valdera.Kernel.Core;
using System.Windows.Forms;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Desktop.WebBrowser
{
    public static class EdiHelper
    {

        public static bool IsTest
        {
            get
            {
                // Online mode takes the flag from the system configuration; otherwise a user
                // setting decides, and it is false when the setting is absent.
                if (HelperSystemConfig.IsDsOnline)
                {
                    return HelperSystemConfig.IsTestEnvironment;
                }
                else
                {
                    return UbiApplicationData.GetUserBooleanSetting("SuiviDsn.IsTest", false);
                }
            }
        }
        /// <summary>
        /// Adresse courante
        /// </summary>
        public static string UrlIndexAccount
        {
            // The default ends with "octave=", so callers append the client code directly.
            get
            {
                if (IsTest)
                {
                    return UbiApplicationData.GetUserStringSetting("SuiviDsn.UrlIndexAccount", @"https://edi-preprod.example/Public/Account/IndexAccount.aspx?from_ds&" + "octave=");
                }
                else
                {
                    return UbiApplicationData.GetUserStringSetting("SuiviDsn.UrlIndexAccount", @"https://edi.example/Public/Account/IndexAccount.aspx?from_ds&" + "octave=");
                }
            }
        }

        /// <summary>
        /// Adresse courante
        /// </summary>
        public static string UrlSuivi
        {
            // The default ends with "AccessToken=", so CreateUrl can either append the encoded
            // token or strip the marker.
            get
            {
                if (IsTest)
                {
                    return UbiApplicationData.GetUserStringSetting("SuiviDsn.UrlSuivi", @"https://edi-preprod.example/Public/Account/IndexAccount.aspx?AccessToken=");
                }
                else
                {
                    return UbiApplicationData.GetUserStringSetting("SuiviDsn.UrlSuivi", @"https://edi.example/Public/Account/IndexAccount.aspx?AccessToken=");
                }
            }
        }

        /// <summary>
        /// Adresse de POST
        /// </summary>
        public static string UrlPost
        {
            // Follows the same pattern: a user setting wins, and the default depends on IsTest.
            get
            {
                if (IsTest)
                {
                    return UbiApplicationData.GetUserStringSetting("SuiviDsn.UrlPost", "https://depot-test-edi.example/");
                }
                else
                {
                    return UbiApplicationData.GetUserStringSetting("SuiviDsn.UrlPost", "https://depot-edi.example/");
                }
            }
        }

        public static string OAuthCle
        {
            get
            {
                // Online mode reads the client id from the local machine key in the 64-bit
                // registry view.
                if (HelperSystemConfig.IsDsOnline)
                {
                    var StringSCT_EDI = HelperSystemConfig.ReadValueFromRegistry<string>(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64), @"Software\Wow6432Node\Sage\Sage100Online", "sage100ClientId");
                    return StringSCT_EDI;
                }
                else
                {
                    if (IsTest)
                        return @"YOUR_TEST_CLIENT_ID";
                    else
                        return @"YOUR_CLIENT_ID";
                }
            }

        }

        public static string OAuthScope
        {
            get
            {
                // Online mode reads the scopes from the registry as well, under a different key
                // than the client id.
                if (HelperSystemConfig.IsDsOnline)
                {
                    var StringSCT_EDI = HelperSystemConfig.ReadValueFromRegistry<string>(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64), @"Software\Sage\Sage100Online", "DSOnlineScopes");
                    return StringSCT_EDI;
                }
                else
                {
                    if (IsTest)
                        return @"vskoglto();";
                    else
                        return @"7vzjmghi();";
                }
            }

        }

        /// <summary>
        /// Builds one of three addresses. With no token but a code, it returns the account index
        /// address plus the code. With a token, it takes the tracking address, either stripped of
        /// its token marker or with the encoded token appended, then adds "octave=" and the code.
        /// With neither, it returns an empty string. For example, in header mode with the default
        /// tracking address and code ABC, the result ends in "IndexAccount.aspx?octave=ABC". In
        /// query mode with token T1, it ends in "?AccessToken=T1&amp;octave=ABC".
        /// </summary>
        public static string CreateUrl(string codeOctave, string accessToken)
        {
            string url = String.Empty;
            if (string.IsNullOrEmpty(accessToken) && !string.IsNullOrEmpty(codeOctave))
            {
                url = UrlIndexAccount + codeOctave;
            }
            else if (!string.IsNullOrEmpty(accessToken))
            {
                if (UseAuthorizationHeader)
                {
                    // In header mode the token is left out of the address; AngularControl sends it
                    // in a request header instead.
                    url = UrlSuivi.Replace("AccessToken=", "");
                }
                else
                {
                    url = UrlSuivi + UbiString.UrlEncode(accessToken);
                }

                if (!string.IsNullOrEmpty(codeOctave))
                {
                    // An address that still ends in "?" takes the code as its first parameter; any
                    // other address needs an ampersand first.
                    if (!url.EndsWith("?"))
                        url += "&";

                    url += "octave=" + codeOctave;
                }
            }

            return url;
        }

        /// <summary>
        /// Comes from the configuration key "Channel.NavigateAuth" and is true when the key is
        /// absent.
        /// </summary>
        public static bool UseAuthorizationHeader => SctConfiguration.GetBooleanValue("Channel.NavigateAuth", true);
    }
}
