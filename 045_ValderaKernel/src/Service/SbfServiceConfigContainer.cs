/*
 * Holds the retry counts and per-attempt timeouts for service requests as static fields. Each has
 * a literal default that InitConfig replaces from SctConfiguration. The plain pair serves ordinary
 * calls, and UbiServiceProxy.InvokeFromClient picks the Payment pair when a long timeout is
 * requested.
 */
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiConfiguration;
using Valdera.Kernel.Meta;
using Sage.Common.Tools.Configuration;

namespace Valdera.Kernel.Service
{
	public class SbfServiceConfigContainer : AbstractConfigContainer
	{
		public static int SendAttempts = 3;
		public static int TimeoutMillis = 5000;
		public static int SendAttemptsPaymentCheckLink = 3;
		public static int TimeoutMillisPaymentCheckLink = 60000;
		public static int SendAttemptsPayment = 3;
		public static int TimeoutMillisPayment = 300000;

		protected override void InitConfig()
		{
			SendAttempts = SctConfiguration.GetIntValue(UbiConfigurationKeys.ServiceSendAttempts, 3);
			// Timeouts are in milliseconds and apply to each attempt, because
			// UbiServiceRequest.Send measures them per attempt.
			TimeoutMillis = SctConfiguration.GetIntValue(UbiConfigurationKeys.ServiceTimeoutMillis, 5000);
			SendAttemptsPaymentCheckLink = SctConfiguration.GetIntValue(UbiConfigurationKeys.ServicePaymentSendAttempts, 3);
			TimeoutMillisPaymentCheckLink = SctConfiguration.GetIntValue(UbiConfigurationKeys.ServicePaymentTimeoutMillis, 60000);
			SendAttemptsPayment = SctConfiguration.GetIntValue(UbiConfigurationKeys.ServicePaymentSendAttempts, 3); 
			TimeoutMillisPayment = SctConfiguration.GetIntValue(UbiConfigurationKeys.ServicePaymentTimeoutMillis, 300000); 
		}

		#region Variables

		private static SbfServiceConfigContainer _configContainer = new SbfServiceConfigContainer();
		#endregion
	}
}
