/*
 * Turns cron-style schedule text into Task objects and converts schedule fields between numbers
 * and French display labels. Parse splits the content into lines and passes each one to ParseLine.
 * ParseLine matches five fields plus a remainder: minute, hour and day of month are kept raw,
 * month and weekday are turned into labels, and the remainder goes to TaskCommand.Parse along with
 * the shared task list. ConvertMonthToInt and ConvertDayToInt map labels back to numbers, and
 * ConvertMinutes and ConvertHours produce readable summaries. The Mois and Jour arrays are the
 * shared lookup tables for both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LanvaFen.EspaceExpert.TasksPlanner
{
	public sealed class TasksParser
	{
		/// <summary>
		/// Lines are split only on CRLF and empty ones are dropped; comment or unparseable lines
		/// still produce null entries, so callers may receive nulls in the list.
		/// </summary>
		public static List<Task> Parse(string content, List<SharedTask> sharedTasks) => content.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(line => ParseLine(line, sharedTasks)).ToList();

		public static Task ParseLine(string line, List<SharedTask> sharedTasks)
		{
			try
			{
				if (line.Length == 0 || line.StartsWith("#"))
				{
					return null;
				}

				// Five single-token fields each followed by one whitespace character, then group 6
				// takes the rest of the line as the command; "0 6 * * 1 backup" stores month "Tous
				// les mois" and day "Lundi".
				Match match = Regex.Match(line, @"([^\s]+)\s([^\s]+)\s([^\s]+)\s([^\s]+)\s([^\s]+)\s(.*)");
				if (match.Success)
				{
					Task task = new Task()
					{
						Minute = match.Groups[1].Value,
						Hour = match.Groups[2].Value,
						DayOfMonth = match.Groups[3].Value,
						Month = ConvertIntToMonth(match.Groups[4].Value),
						DayOfWeek = ConvertIntToDay(match.Groups[5].Value),
					};
					// If TaskCommand.Parse rejects the command, the whole line yields null instead
					// of a task without a command.
					try
					{
						task.Command = TaskCommand.Parse(match.Groups[6].Value, sharedTasks);
					}
					catch
					{
						return null; // Valeurs de la ligne de commande incorrecte
					}
					return task;
				}
				else
				{
					Console.WriteLine("TaskParser.ParseLine -> parse error no match");
				}
				return null;
			}
			catch (Exception ex)
			{
				// Any other failure is logged and only this line is skipped, so Parse carries on
				// with the remaining lines.
				Console.WriteLine($"TasksParser.ParseLine exception {ex.GetType()} \n Message: {ex.Message} \n StackTrace: {ex.StackTrace}");
				return null;
			}
		}

		#region Minutes & Heures conversion
		public static string ConvertMinutes(string minutes)
		{
			if (minutes == null)
				return "";

			// The summary depends only on how many comma-separated values there are, not which
			// ones; "0,15,30,45" has 4 entries and reads as every 15 minutes.
			string[] split = minutes.Split(',');
			if (minutes == "*")
				return "Toutes les minutes";
			if (split.Length == 4)
				return "Toutes les 15 minutes";
			if (split.Length == 2)
				return "Toutes les 30 minutes";
			return minutes;
		}

		public static string ConvertHours(string hours)
		{
			if (hours == null)
				return "";

			string[] split = hours.Split(',');
			if (hours == "*")
				return "Toutes les heures";
			// A list of 12 hours reads as every 2 hours, 8 as every 3 and 4 as every 6; any other
			// list is returned unchanged.
			if (split.Length == 12)
				return "Toutes les 2 heures";
			if (split.Length == 8)
				return "Toutes les 3 heures";
			if (split.Length == 4)
				return "Toutes les 6 heures";
			return hours;
		}
		#endregion

		/// <summary>
		/// Index 0 is the wildcard label, so month numbers 1 to 12 index their names directly.
		/// </summary>
		private static readonly string[] Mois = new string[] { "Tous les mois", "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Août", "Septembre", "Octobre", "Novembre", "Décembre" };
		/// <summary>
		/// Weekday 1 is Monday through 7 for Sunday; index 0 is the wildcard label.
		/// </summary>
		private static readonly string[] Jour = new string[] { "Tous les jours", "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };

		#region Jour & Mois conversion
		public static string ConvertIntToMonth(string value)
		{
			string month;
			if (value == "*")
			{
				int m = 0;
				month = Mois[m];
			}
			else
			{
				// A non-numeric or out-of-range single value throws and is caught as the label
				// "Erreur".
				if (!value.Contains(","))
				{
					try
					{
						int m = int.Parse(value);
						month = Mois[m];
					}
					catch
					{
						month = "Erreur";
					}
				}
				else
				{
					month = "";
					// Each item converts on its own, so "1,x,3" becomes "Janvier, Erreur, Mars".
					foreach (string m_value in value.Split(','))
					{
						try
						{
							int m = int.Parse(m_value);
							month += Mois[m] + ", ";
						}
						catch
						{
							month += "Erreur, ";
						}
					}
					// Trimming the space first and then the comma removes the final ", "
					// separator.
					month = month.TrimEnd(' ');
					month = month.TrimEnd(',');
				}
			}
			return month;
		}

		public static string ConvertIntToDay(string value)
		{
			string day;
			if (value == "*")
			{
				int d = 0;
				day = Jour[d];
			}
			else
			{
				if (!value.Contains(","))
				{
					try
					{
						int d = int.Parse(value);
						day = Jour[d];
					}
					catch
					{
						day = "Erreur";
					}
				}
				else
				{
					day = "";
					foreach (string d_value in value.Split(','))
					{
						try
						{
							int d = int.Parse(d_value);
							day += Jour[d] + ", ";
						}
						catch
						{
							day += "Erreur, ";
						}
					}
					day = day.TrimEnd(' ');
					day = day.TrimEnd(',');
				}
			}
			return day;
		}

		public static string ConvertMonthToInt(string value)
		{
			// Reverses ConvertIntToMonth: a label becomes its index in Mois, and "Tous les mois"
			// goes back to "*".
			if (value == "Tous les mois")
				return "*";
			string month;
			if (!value.Contains(","))
			{
				try
				{
					int m = Mois.ToList().IndexOf(value);
					month = m.ToString();
				}
				catch
				{
					month = "Erreur";
				}
			}
			else
			{
				month = "";
				foreach (string m_value in value.Split(','))
				{
					try
					{
						// Items are trimmed because the labels were joined with ", "; "Janvier,
						// Mars" becomes "1,3".
						string trimmed = m_value.Trim(' ');
						int m = Mois.ToList().IndexOf(trimmed);
						month += m.ToString() + ",";
					}
					catch
					{
						month += "Erreur, ";
					}
				}
				month = month.TrimEnd(' ');
				month = month.TrimEnd(',');
			}
			return month;
		}

		public static string ConvertDayToInt(string value)
		{
			// Mirrors ConvertMonthToInt using the Jour table, with "Tous les jours" mapped back to
			// "*".
			if (value == "Tous les jours")
				return "*";
			string day;
			if (!value.Contains(","))
			{
				try
				{
					int d = Jour.ToList().IndexOf(value);
					day = d.ToString();
				}
				catch
				{
					day = "Erreur";
				}
			}
			else
			{
				day = "";
				foreach (string d_value in value.Split(','))
				{
					try
					{
						string trimmed = d_value.Trim(' ');
						int d = Jour.ToList().IndexOf(trimmed);
						day += d.ToString() + ",";
					}
					catch
					{
						day += "Erreur, ";
					}
				}
				day = day.TrimEnd(' ');
				day = day.TrimEnd(',');
			}
			return day;
		}
		#endregion Jour & Mois conversion
	}
}
