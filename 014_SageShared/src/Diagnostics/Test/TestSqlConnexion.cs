/*
 * Checks that a SQL Server connection can be opened with the connection string in Parameters[0],
 * and records the server version and connection state on the sender. A missing or empty string
 * gives Warning without connecting. Any failure to open, such as a malformed string or an
 * unreachable server, sets Error with the nested exception messages.
 */
using System;
using System.Data.SqlClient;

using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Utils;

namespace Sage.Shared.Diagnostics.Test
{
	public class TestSqlConnexion: IComponentTester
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

				string connexionstring = null;
				if (tmp == false)
				{
					connexionstring = sender.Parameters[0];
					if (string.IsNullOrEmpty(connexionstring)) tmp = true;
				}

				if (tmp == true)
				{
					sender.Status = enumStatus.Warning;
					sender.Errormessage = sender.Name + ":Les paramêtres de la fonction de test sont incorrects.";
					return;
				}

				using (SqlConnection _sqlconnexion = new SqlConnection(connexionstring))
				{
					_sqlconnexion.Open();
					sender.AddInformation(new CComponentInformation("Version", _sqlconnexion.ServerVersion));
					sender.AddInformation(new CComponentInformation("State", _sqlconnexion.State.ToString()));
					_sqlconnexion.Close();
				}
			}
			catch (Exception ex)
			{
				sender.Status = enumStatus.Error;
				sender.Errormessage = sender.Name + ":" + UException.GetFullMessage(ex);
			}
		}
	}
}
