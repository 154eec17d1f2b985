namespace Sage.Components.Tenant.Model.Application
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ApplicationBaseStrings 
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		internal ApplicationBaseStrings() 
		{
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Resources.ResourceManager ResourceManager 
		{
			get 
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("Sage.Components.Tenant.Model.Application.ApplicationBaseStrings", typeof(ApplicationBaseStrings).Assembly);
				}
				return resourceMan;
			}
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Globalization.CultureInfo Culture 
		{
			get {return resourceCulture;}
			set {resourceCulture = value;}
		}
		public static string SbfEntity
		{
			get 
			{
				return ResourceManager.GetString("SbfEntity", resourceCulture);
			}
		}
		public static string SbfEntityName
		{
			get 
			{
				return ResourceManager.GetString("SbfEntityName", resourceCulture);
			}
		}
		public static string SbfHost
		{
			get 
			{
				return ResourceManager.GetString("SbfHost", resourceCulture);
			}
		}
		public static string SbfHostBaseFolder
		{
			get 
			{
				return ResourceManager.GetString("SbfHostBaseFolder", resourceCulture);
			}
		}
		public static string SbfHostBaseUrl
		{
			get 
			{
				return ResourceManager.GetString("SbfHostBaseUrl", resourceCulture);
			}
		}
		public static string SbfHostDnsName
		{
			get 
			{
				return ResourceManager.GetString("SbfHostDnsName", resourceCulture);
			}
		}
		public static string SbfHostIP
		{
			get 
			{
				return ResourceManager.GetString("SbfHostIP", resourceCulture);
			}
		}
		public static string SbfHostIsEnabled
		{
			get 
			{
				return ResourceManager.GetString("SbfHostIsEnabled", resourceCulture);
			}
		}
		public static string SbfHostIsUp
		{
			get 
			{
				return ResourceManager.GetString("SbfHostIsUp", resourceCulture);
			}
		}
		public static string SbfHostLastHeartBeat
		{
			get 
			{
				return ResourceManager.GetString("SbfHostLastHeartBeat", resourceCulture);
			}
		}
		public static string SbfHostName
		{
			get 
			{
				return ResourceManager.GetString("SbfHostName", resourceCulture);
			}
		}
		public static string SbfHostProxyPort
		{
			get 
			{
				return ResourceManager.GetString("SbfHostProxyPort", resourceCulture);
			}
		}
		public static string SbfHostRelayId
		{
			get 
			{
				return ResourceManager.GetString("SbfHostRelayId", resourceCulture);
			}
		}
		public static string SbfHostServerId
		{
			get 
			{
				return ResourceManager.GetString("SbfHostServerId", resourceCulture);
			}
		}
		public static string SbfHostServerMode
		{
			get 
			{
				return ResourceManager.GetString("SbfHostServerMode", resourceCulture);
			}
		}
		public static string SbfHostStartTime
		{
			get 
			{
				return ResourceManager.GetString("SbfHostStartTime", resourceCulture);
			}
		}
		public static string SbfHostStopTime
		{
			get 
			{
				return ResourceManager.GetString("SbfHostStopTime", resourceCulture);
			}
		}
		public static string SessionHandlerTypeAspNet
		{
			get 
			{
				return ResourceManager.GetString("SessionHandlerTypeAspNet", resourceCulture);
			}
		}
		public static string SessionHandlerTypeSgxServer
		{
			get 
			{
				return ResourceManager.GetString("SessionHandlerTypeSgxServer", resourceCulture);
			}
		}
		public static string SessionHandlerTypeUbiReplicationHttpHandler
		{
			get 
			{
				return ResourceManager.GetString("SessionHandlerTypeUbiReplicationHttpHandler", resourceCulture);
			}
		}
		public static string SessionHandlerTypeUbiSgxSessionPageHttpHandler
		{
			get 
			{
				return ResourceManager.GetString("SessionHandlerTypeUbiSgxSessionPageHttpHandler", resourceCulture);
			}
		}
		public static string SessionHandlerTypeUbiTmlSessionPageHttpHandler
		{
			get 
			{
				return ResourceManager.GetString("SessionHandlerTypeUbiTmlSessionPageHttpHandler", resourceCulture);
			}
		}
	}
}
