/*
 * Builds the list of tasks a site can schedule and keeps the site's crontab file in step with an
 * in-memory task list. GetSharedTasks first reads a JSON array of task definitions from the global
 * models folder. If an Access database is present, it then adds rows from its OrdrePlanification
 * table, filtered by flags from the local coala.ini. GetTasks parses the crontab text against that
 * list through TasksParser. AddTask and RemoveTask change the caller's list and then rewrite the
 * whole file through SaveTasks. Tasks are matched by display name: AddTask looks up the shared
 * task by Name, and FindTask compares that name with each scheduled command's Description.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Text;

using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Model.Site;

namespace LanvaFen.EspaceExpert.TasksPlanner
{
    public sealed class TaskTools
    {
        #region Constants

        private const string invoiceCategory = "Automatisation Facture Electronique";

        #endregion

        public static List<SharedTask> GetSharedTasks()
        {
            var site = SiteCoala.siteCoalaClass._LeSite().SiteService.GetSite();

            var ret = new List<SharedTask>();

            var dir = ConfigurerCoala.configurerCoalaClass._RepertoireSite();

            var file = Path.Combine(dir, "global\\modeles\\commun\\crontab.json");

            var file2 = Path.Combine(dir, "local\\bin\\coala.ini");

            if (File.Exists(file))
            {
                // The JSON file is decoded with the Windows-1252 code page, not the default UTF-8.
                var contents = File.ReadAllText(file, Encoding.GetEncoding(1252));

                if (!string.IsNullOrEmpty(contents))
                {
                    var reader = new JSONReader { _Stream = CoalaString.ReadStreamOn(contents) };

                    var json = reader.Parse();

                    // Anything other than a top-level array is ignored. Each element is cast to
                    // JSONObject, and each field that is present is read as a JSONString, so a
                    // non-string value throws when _String is read. Fields that are absent stay
                    // unset on the task.
                    if (json != null && json is JSONArray)
                    {
                        foreach (var item in (json as JSONArray)._Array)
                        {
                            var d = ((JSONObject)item).Pairs;

                            var sharedTask = new SharedTask();

                            if (d.Contains("tag"))
                            {
                                sharedTask.Tag = (d["tag"] as JSONString)._String;
                            }

                            if (d.Contains("application"))
                            {
                                sharedTask.Application = (d["application"] as JSONString)._String;
                            }

                            if (d.Contains("key"))
                            {
                                sharedTask.Key = (d["key"] as JSONString)._String;
                            }

                            if (d.Contains("category"))
                            {
                                sharedTask.Category = (d["category"] as JSONString)._String;
                            }

                            if (d.Contains("name"))
                            {
                                sharedTask.Name = (d["name"] as JSONString)._String;
                            }

                            if (d.Contains("comment"))
                            {
                                sharedTask.Comment = (d["comment"] as JSONString)._String;
                            }

                            ret.Add(sharedTask);
                        }
                    }
                }
            }

            var file3 = Path.Combine(dir, "global\\bases\\2000\\ObligationsLegales.mdb");

            if (File.Exists(file3))
            {
                bool showGIEVO = false;
                bool showAllOptions = false;

                // Both flags stay false when coala.ini is missing. Each is read with the default
                // "0", and only the exact value "1" turns it on.
                if (File.Exists(file2))
                {
                    var coalaFilename = new CalneLia.Kernel.Core.IO.CoalaFilename(file2);
                    showGIEVO = coalaFilename.ReadKey_section_default_("GIEVO", "GI", "0") == "1";
                    showAllOptions = coalaFilename.ReadKey_section_default_("SHOWALLOPTIONS", "GI", "0") == "1";
                }

                var connectionString = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + file3;

                var connection = new OdbcConnection(connectionString);

                // Any failure ends the database read silently, such as a missing ODBC Access
                // driver or a null column read with GetString or GetInt32. Tasks already added,
                // from JSON or from earlier rows, are still returned.
                try
                {
                    connection.Open();

                    // Column positions used below: 0 label, 1 comment, 2 script function, 3
                    // application type, 4 SQL-database flag, 5 cabinet flag, 6 show-all-options
                    // flag.
                    var command = new OdbcCommand("SELECT sgcLibelleAction, sgcCommentaire, sgcFonctionCoalaScript, sgcTypeApplication, sgcNeedDatabaseSQL, sgcNeedGestionCabinet, sgcShowAllOptionsGI FROM OrdrePlanification ORDER BY sgcLibelleAction", connection);

                    bool showAll;
                    bool show;

                    var reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        show = false;

                        showAll = reader.GetInt32(6) == 1;

                        // Both branches apply the same test, so a row is shown when column 6 is
                        // not 1, or when SHOWALLOPTIONS is on. For example, column 6 = 1 with
                        // SHOWALLOPTIONS off hides the row, whatever column 4 and GIEVO hold.
                        if (reader.GetInt32(4) == 1 & showGIEVO)
                        {
                            if (!showAll ||showAll & showAllOptions)
                            {
                                show = true;
                            }
                        }
                        else if (!showAll || showAll & showAllOptions)
                        {
                            show = true;
                        }

                        if (show)
                        {
                            var sharedTask = new SharedTask();
                            // The tag is the script function name prefixed with "COALA:". The key
                            // comes from column 5: 1 gives "GIEvolution" and any other value gives
                            // "Base".
                            sharedTask.Tag = "COALA:" + reader.GetString(2);
                            sharedTask.Application = "COALA";
                            sharedTask.Category = reader.GetString(3);
                            sharedTask.Key = reader.GetInt32(5) == 1 ? "GIEvolution" : "Base";
                            sharedTask.Name = reader.GetString(0);
                            sharedTask.Comment = reader.GetString(1);
                            ret.Add(sharedTask);
                        }
                    }

                    connection.Close();
                }
                catch (Exception)
                {
                }
            }

            return ret;
        }

        public static List<Task> GetTasks(List<SharedTask> sharedTasks)
        {
            var ret = new List<Task>();

            var file = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\bin\\http\\crontab");

            // A missing or empty crontab file yields an empty list. Otherwise every task comes
            // from TasksParser, which resolves commands against the given shared tasks.
            if (File.Exists(file))
            {
                var contents = File.ReadAllText(file);

                if (!string.IsNullOrEmpty(contents))
                {
                    ret.Clear();

                    ret.AddRange(TasksParser.Parse(contents, sharedTasks));
                }
                else
                {
                    ret.Clear();
                }
            }
            else
            {
                ret.Clear();
            }

            return ret;
        }

        /// <summary>
        /// Does nothing when no shared task has this name, or when a scheduled task already has it.
        /// Otherwise it appends a new task and rewrites the crontab file. Schedule fields come from
        /// the optional template task, and each null or empty field falls back to a default: day of
        /// month "*", weekday "Tous les jours", hour "7", minute "*", month "Tous les mois".
        /// </summary>
        public static void AddTask(string name, List<SharedTask> sharedTasks, List<Task> tasks, Task task = null)
        {
            var sharedTask = sharedTasks.FirstOrDefault(s => s.Name == name);

            var newtask = new Task();

            if (sharedTask != null)
            {
                // The command is rebuilt by parsing the shared task's tag against the full list.
                // This happens before the duplicate check, so it runs even when nothing is added.
                var newtaskcommand = TaskCommand.Parse(sharedTask.Tag, sharedTasks);

                newtask.Command = newtaskcommand;

                if (!string.IsNullOrEmpty(sharedTask.Comment))
                {
                    newtask.Comment = sharedTask.Comment;
                }

                // The duplicate check relies on the parsed command's Description equalling the
                // shared task's Name.
                if (FindTask(name, tasks) == null)
                {
                    newtask.DayOfMonth = task != null && !string.IsNullOrEmpty(task.DayOfMonth) ? task.DayOfMonth : "*";
                    newtask.DayOfWeek = task != null && !string.IsNullOrEmpty(task.DayOfWeek) ? task.DayOfWeek : "Tous les jours";

                    newtask.Hour = task != null && !string.IsNullOrEmpty(task.Hour) ? task.Hour : "7";
                    newtask.Minute = task != null && !string.IsNullOrEmpty(task.Minute) ? task.Minute : "*";

                    newtask.Month = task != null && !string.IsNullOrEmpty(task.Month) ? task.Month : "Tous les mois";

                    tasks.Add(newtask);

                    SaveTasks(tasks);
                }
            }
        }

        /// <summary>
        /// Only the first task whose command description matches is removed, and the file is
        /// rewritten only when one was found.
        /// </summary>
        public static void RemoveTask(string name, List<Task> tasks)
        {
            var task = FindTask(name, tasks);

            if (task != null)
            {
                tasks.Remove(task);

                SaveTasks(tasks);
            }
        }

        private static Task FindTask(string name, List<Task> tasks)
        {
            foreach (var task in tasks)
            {
                if (task.Command.Description == name)
                {
                    return task;
                }
            }

            return null;
        }

        /// <summary>
        /// Overwrites the crontab file with each task's string form, one per line. Write errors are
        /// swallowed, so the file can then differ from the list in memory.
        /// </summary>
        private static void SaveTasks(List<Task> tasks)
        {
            var file = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\bin\\http\\crontab");

            var sb = new StringBuilder();

            foreach (var task in tasks)
            {
                sb.Append(task + Environment.NewLine);
            }

            try
            {
                File.WriteAllText(file, sb.ToString());
            }
            catch (Exception)
            {
            }
        }
    }
}
