using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy;

namespace Sbf.LoadBalancing.Velnefen.Main
{
	public class LoadBalancingEnvironment : UbiScriptable
	{
		/// <summary>
		/// Read once, when the type is initialised; falls back to the loopback address when the key
		/// is absent.
		/// </summary>
		public static readonly string MainServerIp = SctConfiguration.GetStringValue("LoadBalancer.MainServerIp", "127.0.0.1");

		#region Construtors
		public LoadBalancingEnvironment()
		{
		}
		#endregion
	}
}
