/*
 * Exposes configuration values read through SctConfiguration. The readonly fields are read once
 * when the type initialises, so later changes to those keys are not seen through them. The Get/Set
 * methods and OrchestraServerPassword hit the store on every call. Missing keys fall back to false
 * or null, except the proxy IP, which defaults to localhost.
 */
using System.Security;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;

// ReSharper disable InconsistentNaming

namespace AlteTra.Orchestra.Model.Main
{
    public static class PaieOrchestraSettingsHelper
   {
      public static readonly bool PerformanceMonitorEnabled = SctConfiguration.GetBooleanValue("Paie.Orchestra.PerformanceMonitorEnabled", false);

      public static readonly string OrchestraServerName = SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null);
      public static readonly string OrchestraServerLogin = SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null);

      public static readonly string OrchestraMigrationCielFolder = SctConfiguration.GetStringValue("Paie.Orchestra.MigrationCielFolder", null);
      public static readonly string OrchestraMigrationConsoleCiel = SctConfiguration.GetStringValue("Paie.Orchestra.MigrationConsoleCiel", null);

      /// <summary>
      /// Together with OrchestraAdressesMailHL, this switch gates helpline mail in
      /// PaieOrchestraMail.MailToHlActive; the copy list becomes the Cc.
      /// </summary>
      public static readonly bool OrchestraEnvoiMailsHL = SctConfiguration.GetBooleanValue("Paie.Orchestra.EnvoiMailsHL", false);
      public static readonly string OrchestraAdressesMailHL = SctConfiguration.GetStringValue("Paie.Orchestra.AdressesMailHL", null);
      public static readonly string OrchestraAdressesMailCopyHL = SctConfiguration.GetStringValue("Paie.Orchestra.AdressesMailCopyHL", null);

      public static readonly string OrchestraAdressesMailFromToClient = SctConfiguration.GetStringValue("Paie.Orchestra.AdressesMailFromToClient", null);
      public static readonly string OrchestraAdressesMailCopyToClient = SctConfiguration.GetStringValue("Paie.Orchestra.AdressesMailCopyToClient", null);

      /// <summary>
      /// When null, SendMailTexteFromAppliToProjet sends nothing.
      /// </summary>
      public static readonly string OrchestraAdressesMailEquipeProjet = SctConfiguration.GetStringValue("Paie.Orchestra.AdressesMailEquipeProjet", null);

      public static string GetOrchestraProxyServerIP()
      {
         return SctConfiguration.GetStringValue("Orchestra.Proxy.IP", "localhost");
      }

      public static void SetOrchestraProxyServerIP(string ip)
      {
         SctConfiguration.SetStringValue("Orchestra.Proxy.IP", ip);
      }

      /// <summary>
      /// Read from configuration on every access and converted to a SecureString; null when the key
      /// is absent.
      /// </summary>
      public static SecureString OrchestraServerPassword
      {
         get
         {
            string adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", null);
            if (adminPassword == null)
               return null;
            return adminPassword.ConvertToSecureString();
         }
      }

      public static string GetOrchestraPrefixeBase()
      {
         return SctConfiguration.GetStringValue("Paie.Orchestra.PrefixBase", null);
      }
      public static void SetOrchestraPrefixeBase(string prefixe)
      {
         SctConfiguration.SetStringValue("Paie.Orchestra.PrefixBase", prefixe);
      }

      public static string GetOrchestraSuffixeBase()
      {
         return SctConfiguration.GetStringValue("Paie.Orchestra.SuffixeBase", null);
      }
      public static void SetOrchestraSuffixeBase(string suffixe)
      {
         SctConfiguration.SetStringValue("Paie.Orchestra.SuffixeBase", suffixe);
      }

      /// <summary>
      /// False when unset; SetAuthentificationNT stores the SSPI flag under the same key.
      /// </summary>
      public static bool GetAuthentificationNT()
      {
         return SctConfiguration.GetBooleanValue("Paie.Orchestra.AuthentificationNT", false);
      }

      public static void SetAuthentificationNT(bool SSPI)
      {
         SctConfiguration.SetBooleanValue("Paie.Orchestra.AuthentificationNT", SSPI);
      }
   }
}
