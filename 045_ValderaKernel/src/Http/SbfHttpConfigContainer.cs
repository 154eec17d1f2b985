/*
 * Loads HTTP settings (proxy, server name and IP, virtual directory, URL remapping, test-server
 * flag, application folder) from SctConfiguration into static members that any code can read.
 * InitConfig fills them with per-key defaults. The proxy members are not plain fields: assigning
 * them writes per-user application data, and reading them falls back from user to common settings
 * to SctConfiguration. The application folder defaults to the folder of web.config when an HTTP
 * context exists.
 */
using System;
using System.Web;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiConfiguration;

namespace Valdera.Kernel.Http
{
	/// <summary>
	/// This classe is used to manage Http configkeys
	/// </summary>
	public class SbfHttpConfigContainer : AbstractConfigContainer
	{
		public static bool RemapUrl;
		public static bool IsTestServer;

		protected override void InitConfig()
		{
			// Because the proxy setters write user settings, these four lines copy configuration
			// values into per-user application data rather than into fields.
			UseProxy = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.HttpUtilsUseProxy, false);
			UrlProxy = SctConfiguration.GetStringValue(UbiConfigurationKeys.HttpUtilsProxyUrl, "");
			LoginProxy = SctConfiguration.GetStringValue(UbiConfigurationKeys.HttpUtilsProxyLogin, "");
			PwdProxy = SctConfiguration.GetStringValue(UbiConfigurationKeys.HttpUtilsProxyPwd, "");
			VirtualDirectory = SctConfiguration.GetStringValue(UbiConfigurationKeys.WebVirtualDirectory, "");
			// With no configured name, the host name from UbiHttpApplication is used instead of
			// the "localhost" field default.
			WebServerName = SctConfiguration.GetStringValue(SctConfigurationKeys.WebServerName, UbiHttpApplication.HostName);
			WebServerIp = SctConfiguration.GetStringValue(UbiConfigurationKeys.WebServerIp, "127.0.0.1");
			RemapUrl = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.WebRemapUrl, false);
			IsTestServer = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.WebIsTestServer, false);
			// Outside a request, HttpContext.Current is null, so this placeholder stays as the
			// folder default.
			string localDefaultFolder = "<missing>";
			if (HttpContext.Current != null)
			{
				localDefaultFolder = HttpContext.Current.Server.MapPath("~/web.config");
				// Cuts at the last backslash, so "C:\sites\app\web.config" becomes "C:\sites\app".
				localDefaultFolder = localDefaultFolder.Substring(0, localDefaultFolder.LastIndexOf('\\'));
			}

			LocalFolder = SctConfiguration.GetStringValue(UbiConfigurationKeys.WebApplicationFolder, localDefaultFolder);
            
			// Only one trailing backslash is removed: "D:\app\" gives "D:\app", but "D:\app\\"
			// still ends with one.
			if (LocalFolder.EndsWith("\\"))
			{
				LocalFolder = LocalFolder.Substring(0, LocalFolder.Length - 1);
			}
		}

		#region SiteConfig properties
		public static string VirtualDirectory = "";
		public static string WebServerName = "localhost";
		public static string WebServerIp = "127.0.0.1";
		/// <summary>
		/// Read once when the type is initialized; InitConfig does not refresh it.
		/// </summary>
		public static readonly bool IsHttpsEnabled = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.WebHttpsEnabled, false);

		/// <summary>
		/// <para>It returns the absolute LocalFolder path.</para>
		/// <para>SBF Use UbiWS.SetWSServerInfo to set correct value</para>
		/// </summary>
		public static string LocalFolder = "<missing>";

		#endregion
		#region Proxy
		//This function is used by customized code
		public static bool UseProxy
		{
			get
			{
				// The three sources are OR-ed, so setting the user value to false still reads true
				// if the common setting or the configuration is true.
				return UbiApplicationData.GetUserBooleanSetting(UbiConfigurationKeys.HttpUtilsUseProxy, false)
					   || UbiApplicationData.GetCommonBooleanSetting(UbiConfigurationKeys.HttpUtilsUseProxy, false)
					   || SctConfiguration.GetBooleanValue(UbiConfigurationKeys.HttpUtilsUseProxy, false);
			}
			set
			{
				UbiApplicationData.SetUserBooleanSetting(UbiConfigurationKeys.HttpUtilsUseProxy, value);
			}
		}

		//This function is used by customized code
		public static string UrlProxy
		{
			get
			{
				// The configuration value, or "", is the default for the common setting, which in
				// turn is the default for the user setting, so the first source that has a value
				// wins.
				return UbiApplicationData.GetUserStringSetting(UbiConfigurationKeys.HttpUtilsProxyUrl,
															   UbiApplicationData.GetCommonStringSetting(
																   UbiConfigurationKeys.
																	   HttpUtilsProxyUrl,
																   SctConfiguration.GetStringValue(
																	   UbiConfigurationKeys.HttpUtilsProxyUrl, "")));
			}
			set
			{
				UbiApplicationData.SetUserStringSetting(UbiConfigurationKeys.HttpUtilsProxyUrl, value);
			}
		}

		//This function is used by customized code
		public static string LoginProxy
		{
			get
			{
				return UbiApplicationData.GetUserStringSetting(UbiConfigurationKeys.HttpUtilsProxyLogin,
															   UbiApplicationData.GetCommonStringSetting(
																   UbiConfigurationKeys.
																	   HttpUtilsProxyLogin,
																   SctConfiguration.GetStringValue(
																	   UbiConfigurationKeys.HttpUtilsProxyLogin,
																	   "")));
			}
			set
			{
				UbiApplicationData.SetUserStringSetting(UbiConfigurationKeys.HttpUtilsProxyLogin, value);
			}
		}

		//This function is used by customized code
		public static string PwdProxy
		{
			get
			{
				return UbiApplicationData.GetUserStringSetting(UbiConfigurationKeys.HttpUtilsProxyPwd,
															   UbiApplicationData.GetCommonStringSetting(
																   UbiConfigurationKeys.HttpUtilsProxyPwd,
																   SctConfiguration.GetStringValue(
																	   UbiConfigurationKeys.HttpUtilsProxyPwd, "")));
			}
			set
			{
				UbiApplicationData.SetUserStringSetting(UbiConfigurationKeys.HttpUtilsProxyPwd, value);
			}
		}

		#endregion Proxy

		/// <summary>
		/// Declared last, so it is created after the static field defaults above are assigned, and
		/// those initializers do not overwrite what its construction sets.
		/// </summary>
		private static SbfHttpConfigContainer _configContainer = new SbfHttpConfigContainer();
	}
}
