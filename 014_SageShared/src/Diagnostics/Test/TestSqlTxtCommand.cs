/*
 * Runs a SQL text command as a health check and records its result and duration on the sender.
 * Parameters[0] is the connection string, Parameters[1] the query text and Parameters[2] the name
 * of a parameterless SqlCommand method called by reflection, such as ExecuteScalar or
 * ExecuteReader. A missing or empty entry gives Warning, and any exception sets Error with the
 * nested messages.
 */
#pragma warning disable CA1031
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Reflection;

using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Utils;
using Sage.Shared.Supervision.Util;

namespace Sage.Shared.Diagnostics.Test
{
	public class TestSqlTxtCommand: IComponentTester
	{

		public void Test(System.Web.HttpContext context, CComponentTest sender)
		{
			if (sender == null) return;

			try
			{
				bool tmp = sender.Parameters == null;
				if (tmp == false)
				{
					if (sender.Parameters.Length < 3) tmp = true;
				}

				string connexionstring = null;
				string requete = null;
				string typedata = null;
				if (tmp == false)
				{
					connexionstring = sender.Parameters[0];
					if (string.IsNullOrEmpty(connexionstring)) tmp = true;
				}
				if (tmp == false)
				{
					requete = sender.Parameters[1];
					if (string.IsNullOrEmpty(requete)) tmp = true;
				}
				if (tmp == false)
				{
					typedata = sender.Parameters[2];
					if (string.IsNullOrEmpty(typedata)) tmp = true;
				}

				if (tmp == true)
				{
					sender.Status = enumStatus.Warning;
					sender.Errormessage = sender.Name + ":Les paramêtres de la fonction de test sont incorrects.";
					return;
				}

				UTimer _Timer = new UTimer();

				using (SqlConnection _sqlconnexion = new SqlConnection(connexionstring))
				{
					// Once the connection is open, the placeholders are filled from the local
					// clock without zero padding, so a day value of 5 becomes "5", not "05".
					// "@DateTime.Now@" uses the current culture's format.
					_sqlconnexion.Open();
					// Remplacement de valeur
					requete = requete.Replace("@DateTime.Now@", DateTime.Now.ToString());
					requete = requete.Replace("@Month@", DateTime.Now.Month.ToString());
					requete = requete.Replace("@Day@", DateTime.Now.Day.ToString());
					requete = requete.Replace("@Year@", DateTime.Now.Year.ToString());

					using (SqlCommand _cmd = new SqlCommand(requete, _sqlconnexion))
					{
						_cmd.CommandType = System.Data.CommandType.Text;
						// If no public parameterless method has that name, nothing runs and only
						// the time entry is added.
						MethodInfo method = _cmd.GetType().GetMethod(typedata, new Type[0]);
						if (method != null)
						{
							object _returnresult = method.Invoke(_cmd, null);
							if (_returnresult is SqlDataReader)
							{
								SqlDataReader _reader = _returnresult as SqlDataReader;
								int i = 0;
								// The table is reused across rows, so each row overwrites the
								// previous values. Unnamed columns share the key "Result", so only
								// the last survives, and only the first result set is read.
								Hashtable resultoutput = new Hashtable();
								while (_reader.Read())
								{
									for (int j = 0; j < _reader.FieldCount; j++)
									{
										object _tmp = _reader.GetValue(j);
										string _tmpname = _reader.GetName(j);
										resultoutput[string.IsNullOrEmpty(_tmpname) ? "Result" : _tmpname] = (_tmp != null) ? _tmp.ToString() : string.Empty;
									}

									// Keys contain the substituted query text, the method name and
									// the row index, e.g. "SELECT 1.ExecuteReader[0]".
									sender.AddInformation(new CComponentInformation(string.Format("{0}.{1}[{2}]",
										requete, typedata, i), UParser.HashTableToString(resultoutput, ';', '=')));
									i++;
								} // while

								_reader.Close();
							} // if
							else
							{
								// A null result, e.g. ExecuteScalar with no rows, is recorded as
								// "Empty".
								sender.AddInformation(new CComponentInformation(requete + "." + typedata, ((_returnresult != null) ? _returnresult.ToString() : "Empty")));
							}
						} // if
					}
				}

				_Timer.Stop();
				sender.AddInformation(new CComponentInformation("Time (ms)", _Timer.ResultMilliSecond()));
			}
			catch (Exception ex)
			{
				sender.Status = enumStatus.Error;
				sender.Errormessage = sender.Name + ":" + UException.GetFullMessage(ex);
			}
		}
	}
}
