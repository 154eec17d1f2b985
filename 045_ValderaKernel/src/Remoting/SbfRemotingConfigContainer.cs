/*
 * Holds the remoting settings as static fields that the rest of the kernel reads directly. Each
 * field starts with a literal default, and InitConfig overwrites all of them from
 * SctConfiguration, passing the same literal as the fallback so that a missing key leaves the
 * default in place. The single static instance is declared after the field initializers, which run
 * in textual order, so values set while it is constructed are not reset by the defaults.
 */
using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;
using static Valdera.Kernel.Core.UbiConfiguration;

namespace Valdera.Kernel.Remoting
{
	public class SbfRemotingConfigContainer : AbstractConfigContainer
	{
		protected override void InitConfig()
		{
			CallbackListeningPort = SctConfiguration.GetIntValue(UbiConfigurationKeys.ProxyCallbackPort, 8103);
			// Null when no range is configured; unlike the other settings it has no literal
			// fallback.
			CallbackListeningPortRange = SctConfiguration.GetStringValue(UbiConfigurationKeys.ProxyCallbackPortRange, null);
			LogNotifications = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.RemoteNotificationsLogsEnabled, false);
			PortRangeStart = SctConfiguration.GetIntValue(UbiConfigurationKeys.PortRangeStart, 8100);
			PortRangeEnd = SctConfiguration.GetIntValue(UbiConfigurationKeys.PortRangeEnd, 20000);
			RegistrationLoopIfFail = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.RemoteAgentRegistrationLoop, true);
			RegistrationLoopPeriod = SctConfiguration.GetIntValue(UbiConfigurationKeys.RemoteAgentRegistrationLoopPeriod, 60);
			// The fallback for the lifetime bypass is UbiCore.IsDebug, here and in the field
			// initializer, so debug runs bypass it unless a configured value says otherwise.
			BypassLifetimeManagement = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.RemoteAgentLifetimeServiceBypass, UbiCore.IsDebug);
			HeartbeatTimeOutInSeconds = SctConfiguration.GetIntValue(UbiConfigurationKeys.RemoteHeartbeatTimeOutInSeconds, 60);
		}

		#region Variables

		internal static int CallbackListeningPort = 8103;
		internal static string CallbackListeningPortRange = null;
		internal static bool LogNotifications = false;
		public static int PortRangeStart = 8100;
		public static int PortRangeEnd = 20000;
		public static bool RegistrationLoopIfFail = true;
		public static int RegistrationLoopPeriod = 60;
		public static bool BypassLifetimeManagement = UbiCore.IsDebug;
		public static int HeartbeatTimeOutInSeconds = 60;

		// Hook up the Configuration Containers in the instance variables for frequently used ones to
		// reduce the overhead of default property based access accross kernel domain boundaries -

		private static SbfRemotingConfigContainer _configContainer = new SbfRemotingConfigContainer();
		#endregion
	}
}
