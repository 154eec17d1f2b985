using System;
using System.Collections.Generic;

namespace LanvaFen.EspaceExpert.TasksPlanner 
{
	/// <summary>
	/// Represents a task that might be executed.
	/// </summary>
	public sealed class Task 
	{
		public string Minute { get; set; }
		public string Hour { get; set; }
		public string DayOfMonth { get; set; }
		public string Month { get; set; }
		public string DayOfWeek { get; set; }
		public TaskCommand Command { get; set; }

		private bool InProgress { get; set; }
        public string Comment { get; set; }

        public Task() 
		{
			InProgress = false;
            Comment = null;
		}

		public override string ToString() 
		{
			// Month and day-of-week go through TasksParser conversions, while the other timing
			// fields are written as stored.
			return String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", Minute, Hour, DayOfMonth,
				TasksParser.ConvertMonthToInt(Month), TasksParser.ConvertDayToInt(DayOfWeek), Command);
		}
	}
	
	/// <summary>
	/// Represents a task command.
	/// </summary>
	public class TaskCommand 
	{
		protected List<string> arguments;
		protected string description;
        protected string category;
        protected string key;
        protected string comment;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TaskCommand() 
		{
		}

		/// <summary>
		/// Gets or sets command arguments
		/// </summary>
		public List<string> Arguments
		{
			get{ return arguments;}
			set{ arguments = value;}
		}

		/// <summary>
		/// Gets command arguments as a string.
		/// </summary>
		public string ArgumentsToString 
		{
			get 
			{
				if(arguments != null)
				{
					return String.Join(" ", arguments.ToArray());
				}
				return "";
			}
		}

		/// <summary>
		/// Gets or sets the commands' descriptions.
		/// </summary>
		public string Description 
		{
			get { return description; }
			set { description = value; }
		}

        /// <summary>
        /// Gets or sets the SharedTask category.
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Gets or sets the Task key.
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Gets or sets the Task comment.
        /// </summary>
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// Parses a command and creates an appropriate instance.
        /// </summary>
        /// <param name="cmd">Command to parse.</param>
        /// <returns>TaskCommand.</returns>
        public static TaskCommand Parse(string cmd, List<SharedTask> sharedTasks) 
		{
			// The prefixes are case-sensitive. An unknown prefix returns null, and a null cmd or
			// sharedTasks throws.
			if(cmd.StartsWith("OS:"))
			{
				var tcmd = new TaskCommandOs();
				tcmd.ParseCommand(cmd.Substring("OS:".Length));
                // Only the executable is compared, so every argument list for the same program
                // maps to the same shared task.
                SharedTask st = sharedTasks.Find(t => t.Tag == tcmd.Executable);
				// When no shared task matches, these fields are set to empty strings rather than
				// left null.
				tcmd.Description = st != null ? st.Name : "";
                tcmd.Category = st != null ? st.Category : "";
                tcmd.Comment = st != null ? st.Comment : "";
                tcmd.Key = st != null ? st.Key : "";
                return tcmd;
            }
			if(cmd.StartsWith("COALA:"))
			{
				var tcmd = new TaskCommandCoala();
				tcmd.ParseCommand(cmd.Substring("COALA:".Length));
                // The tag is matched against the rebuilt "COALA:Class.Method args" form. TrimEnd
                // removes the trailing space that ToString adds when there are no arguments.
                SharedTask st = sharedTasks.Find(t => t.Tag == tcmd.ToString().TrimEnd());
                tcmd.Description = st != null ? st.Name : "";
                tcmd.Category = st != null ? st.Category : "";
                tcmd.Comment = st != null ? st.Comment : "";
                tcmd.Key = st != null ? st.Key : "";
                return tcmd;
            }
			if(cmd.StartsWith("CS:"))
			{
				var tcmd = new TaskCommandCs();
				tcmd.ParseCommand(cmd.Substring("CS:".Length));
                SharedTask st;
                // With no arguments the tag has no trailing space, so it must be built without the
                // " args" part to match.
                if (string.IsNullOrEmpty(tcmd.ArgumentsToString))
                {
                    st = sharedTasks.Find(t => t.Tag == $"CS:{tcmd.AssemblyName}:{tcmd.ClassName}/{tcmd.MethodName}");
                }
                else
                {
				    st = sharedTasks.Find(t => t.Tag == $"CS:{tcmd.AssemblyName}:{tcmd.ClassName}/{tcmd.MethodName} {tcmd.ArgumentsToString}");
                }
				tcmd.Description = st != null ? st.Name : "";
                tcmd.Category = st != null ? st.Category : "";
                tcmd.Comment = st != null ? st.Comment : "";
                tcmd.Key = st != null ? st.Key : "";
                return tcmd;
			}
			return null;
		}

		/// <summary>
		/// Tokenizes a string.
		/// </summary>
		/// <param name="s">String to be tokenized.</param>
		/// <returns>Array of tokens.</returns>
		internal static List<string> Tokenize(string s) 
		{
			List<string> l = new List<string>();
			
			int pos = 0;
			string t;
			while((t = NextToken(s, ref pos)) != null) 
			{
				l.Add(t);
			}
			
			return l;
		}

		/// <summary>
		/// Returns one token per call and advances pos past it; null means the input is used up or
		/// a quote is left unclosed.
		/// </summary>
		private static string NextToken(string s, ref int pos) 
		{
			if(pos >= s.Length) 
			{
				return null;
			}

			// pos is advanced before the checks, so below pos - 1 is the index of the current
			// character.
			char cur = s[pos++];

			if (cur == ' ')
			{
				// Runs of spaces are skipped by recursion, one frame per space.
				return NextToken(s, ref pos);
			}

			if (cur == '\'') 
			{
				// eat ' and seek next '
				int end = pos - 2;
				bool found;
				do 
				{
					end = s.IndexOf('\'', end + 2);
					// A doubled quote ('') is an escaped quote inside the token, so the search
					// jumps past both and goes on; a single quote, or one at the end of the
					// string, closes the token.
					found =
						end == -1 ||
							s.Length == end + 1 ||
							s[end + 1] != '\'';
				} while(!found);
				
				// With no closing quote the rest of the string is dropped and tokenizing stops, so
				// later tokens are lost.
				if(end == -1) 
				{
					return null;
				}
				
				// The token keeps both quotes and any doubled quotes as written. For "'a''b' x",
				// it returns "'a''b'" and pos moves to 6.
				string ret = s.Substring(pos - 1, (end - pos) + 2);
				pos = end + 1;
				
				return ret;
			}
			else 
			{
				// seek next white space
				int end = s.IndexOf(' ', pos);

                
				if(end == -1) 
				{
					string ret = s.Substring(pos - 1);
					pos = s.Length;
					
					return ret;
				}

                // Returns the text from the current character up to, but not including, the next
                // space.
                string retv1 = s.Substring(pos - 1, (end - pos) + 1);
				pos = end + 1;
				
				return retv1;
			}
		}
	}

	/// <summary>
	/// Represents a Coala shared task.
	/// </summary>
	public sealed class TaskCommandCoala : TaskCommand
	{
		/// <summary>
		/// Gets or sets the class name.
		/// </summary>
		public string ClassName { get; set; }

		/// <summary>
		/// Gets or sets the method name.
		/// </summary>
		public string MethodName { get; set; }

		/// <summary>
		/// Parses a Coala command.
		/// </summary>
		/// <param name="cmd">Command to parse.</param>
		public void ParseCommand(string cmd) 
		{
			List<string> l = TaskCommand.Tokenize(cmd);
			if(l.Count == 0) 
			{
				ClassName = "";
				MethodName = "";
				arguments = new List<string>();
				return;
			}

			// Only the first dot splits the name: "A.B.C" gives class "A" and method "B.C".
			string comp = l[0];
			int pos = comp.IndexOf(".");
			if(pos >= 0)
			{
				ClassName = comp.Substring(0, pos);
				MethodName = comp.Substring(pos + 1);
				
				if(l.Count > 1) 
				{
					arguments = l.GetRange(1, l.Count - 1);
				}
				else 
				{
					arguments = new List<string>();
				}
				return;
			}
			// A first token with no dot clears every field, so its arguments are ignored too.
			ClassName = "";
			MethodName = "";
			arguments = new List<string>();
		}

		public override string ToString() 
		{
			return "COALA:" + ClassName + "." + MethodName + " " + ArgumentsToString;
		}
	}

	/// <summary>
	/// Represents a C# shared task.
	/// </summary>
	public sealed class TaskCommandCs : TaskCommand
	{
		/// <summary>
		/// Gets or sets the assembly name.
		/// </summary>
		public string AssemblyName { get; set; }

		/// <summary>
		/// Gets or sets the class name.
		/// </summary>
		public string ClassName { get; set; }

		/// <summary>
		/// Gets or sets the method name.
		/// </summary>
		public string MethodName { get; set; }

		public void ParseCommand(string cmd) 
		{
			List<string> l = TaskCommand.Tokenize(cmd);
			if(l.Count == 0) 
			{
				AssemblyName = "";
				ClassName = "";
				MethodName = "";
				arguments = new List<string>();
				return;
			}

			string comp = l[0];
			// The expected form is "Assembly:Class/Method"; the assembly and class parts may each
			// be left out.
			int pos = comp.IndexOf(':');
			if(pos == -1) 
			{
				AssemblyName = "";	
			}
			else 
			{
				AssemblyName = comp.Substring(0, pos);
				comp = (comp.Length > pos + 1 ? comp.Substring(pos + 1) : "");
			}

			pos = comp.IndexOf('/');
			if(pos == -1) 
			{
				ClassName = "";	
			}
			else 
			{
				ClassName = comp.Substring(0, pos);
				comp = (comp.Length > pos + 1 ? comp.Substring(pos + 1) : "");
			}
			// Whatever is left after the ':' and '/' split becomes the method name, so a token
			// with neither becomes the method.
			MethodName = comp;

			// With no arguments, the arguments list keeps its previous value, which is null on a
			// new instance; ArgumentsToString then gives "".
			if(l.Count > 1) 
			{
				arguments = l.GetRange(1, l.Count - 1);
			}
		}

		public override string ToString() 
		{
			return "CS:" + AssemblyName + ":" + ClassName + "/" + MethodName + " " + ArgumentsToString;
		}
	}

	/// <summary>
	/// Represents a dos shared task.
	/// </summary>
	public sealed class TaskCommandOs : TaskCommand
	{
		/// <summary>
		/// Gets or sets the executable name.
		/// </summary>
		public string Executable { get; set; }

		/// <summary>
		/// Parses a shell command.
		/// </summary>
		/// <param name="cmd">Command to parse.</param>
		public void ParseCommand(string cmd) 
		{
			List<string> l = TaskCommand.Tokenize(cmd);
			if(l.Count == 0) 
			{
				Executable = "";
				arguments = new List<string>();
				return;
			}
			if(l.Count == 1) 
			{
				Executable = l[0];
				arguments = new List<string>();
				return;
			}

			Executable = l[0];
			arguments = l.GetRange(1, l.Count - 1);
		}

		public override string ToString() 
		{
			// Always adds a space after the executable, even when there are no arguments.
			return "OS:" + Executable + " " + ArgumentsToString;
		}
	}
}
