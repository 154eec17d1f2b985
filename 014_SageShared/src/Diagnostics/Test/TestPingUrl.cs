/*
 * Pings the host named in Parameters[0] and records the round-trip time, reply status and replying
 * address on the sender. A missing or empty host gives Warning and no ping is sent. A reply other
 * than Success sets Error, but the reply details are still recorded. An exception, such as a name
 * that cannot be resolved, sets Error with the nested messages.
 */
#pragma warning disable CA1707
using System;
using System.Net.NetworkInformation;

using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Utils;

namespace Sage.Shared.Diagnostics.Test
{
	internal class TestPingUrl: IComponentTester
	{
		public void Test(System.Web.HttpContext context, CComponentTest sender)
		{
			if (sender == null) return;

			try
			{
				bool tmp = sender.Parameters == null;
				if (tmp == false)
				{
					if (sender.Parameters.Length < 1) tmp = true;
				}

				string url = null;
				if (tmp == false)
				{
					url = sender.Parameters[0];
					if (string.IsNullOrEmpty(url)) tmp = true;
				}

				if (tmp == true)
				{
					sender.Status = enumStatus.Warning;
					sender.Errormessage = sender.Name + ":Les paramêtres de la fonction de test sont incorrects.";
					return;
				}

				Ping pingSender = new Ping();
				PingReply reply = pingSender.Send(url);
				if (reply.Status != IPStatus.Success)
				{
					sender.Status = enumStatus.Error;
					sender.Errormessage = string.Format("{0}:{1}", sender.Name, reply.Status);
				}

				sender.AddInformation(new CComponentInformation("PingTime (ms)", reply.RoundtripTime.ToString()));
				sender.AddInformation(new CComponentInformation("Status", reply.Status.ToString()));
				// A null Address is recorded as an empty string.
				sender.AddInformation(new CComponentInformation("Adress", ((reply.Address != null) ? reply.Address.ToString() : string.Empty)));
			}
			catch (Exception ex)
			{
				sender.Status = enumStatus.Error;
				sender.Errormessage = sender.Name + ":" + UException.GetFullMessage(ex);
			}
		}
	}
}
