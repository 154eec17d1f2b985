/*
 * Runs a stored procedure as a health check and records its result and duration on the sender.
 * Parameters[0] is the connection string, Parameters[1] the procedure name and Parameters[2] the
 * name of a parameterless SqlCommand method called by reflection, such as ExecuteScalar,
 * ExecuteNonQuery or ExecuteReader. Each later entry describes one SQL parameter. Fewer than three
 * entries or an empty one gives Warning; any exception sets Error.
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
	public class TestSqlStoredProcedure: IComponentTester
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
				string nameSP = null;
				string typedata = null;
				if (tmp == false)
				{
					connexionstring = sender.Parameters[0];
					if (string.IsNullOrEmpty(connexionstring)) tmp = true;
				}
				if (tmp == false)
				{
					nameSP = sender.Parameters[1];
					if (string.IsNullOrEmpty(nameSP)) tmp = true;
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
					_sqlconnexion.Open();
					using (SqlCommand _cmd = new SqlCommand(nameSP, _sqlconnexion))
					{
						_cmd.CommandType = System.Data.CommandType.StoredProcedure;
						if (sender.Parameters.Length > 3)
						{
							for (int i = 3; i < sender.Parameters.Length; i++)
							{
								// An extra entry looks like "Name=@id;Type=System.Int32;Value=5".
								// Type.GetType resolves the type, and Convert.ChangeType turns "5"
								// into the int 5. Entries with fewer than three pairs are ignored,
								// while three pairs with a missing key throw on the null lookup.
								Hashtable sqlparams = UParser.StringToHashTable(sender.Parameters[i], ';', '=');
								if (sqlparams != null && sqlparams.Count >= 3)
								{
									object parvalue = Convert.ChangeType(sqlparams["Value"].ToString(), Type.GetType(sqlparams["Type"].ToString()));
									SqlParameter par = new SqlParameter(sqlparams["Name"].ToString(), parvalue);
									_cmd.Parameters.Add(par);
								}
							}
						}

						// If no public parameterless method has that name, nothing runs and only
						// the time is recorded.
						MethodInfo method = _cmd.GetType().GetMethod(typedata, new Type[0]);
						if (method != null)
						{
							object _returnresult = method.Invoke(_cmd, null);
							if (_returnresult is SqlDataReader)
							{
								SqlDataReader _reader = _returnresult as SqlDataReader;
								int i = 0;
								// The table is reused across rows, so each row overwrites the
								// previous values. Unnamed columns all share the key "Result", so
								// only the last one survives. Only the first result set is read.
								Hashtable resultoutput = new Hashtable();
								while (_reader.Read())
								{
									for (int j = 0; j < _reader.FieldCount; j++)
									{
										object _tmp = _reader.GetValue(j);
										string _tmpname = _reader.GetName(j);
										resultoutput[string.IsNullOrEmpty(_tmpname) ? "Result" : _tmpname] = (_tmp != null) ? _tmp.ToString() : string.Empty;
									}

									// One entry per row, keyed like "proc.ExecuteReader[0]", with
									// the row as "col=value;..." pairs.
									sender.AddInformation(new CComponentInformation(string.Format("{0}.{1}[{2}]",
										nameSP, typedata, i), UParser.HashTableToString(resultoutput,';','=')));
									i++;
								} // while

								_reader.Close();
							} // if
							else
							{
								// A scalar or row-count result is recorded through ToString, and a
								// null result, e.g. ExecuteScalar with no rows, shows "Empty".
								sender.AddInformation(new CComponentInformation(nameSP + "." + typedata, ((_returnresult != null) ? _returnresult.ToString() : "Empty")));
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
