namespace Valdera.Kernel.Core.Log4Net
{
	using System;
	using System.Text;
	using System.Diagnostics.CodeAnalysis;

	#region SbfLogEntry

	/// <summary>
	/// the <see cref="SbfLogEntry"/> class represents an event recorded in the Sage Business Foundation
	/// internal logging system.
	/// </summary>
	public class SbfLogEntry
	{
		private string _logger = null;
		private Valdera.Kernel.DateTime.UbiTimestamp _stamp = null;
		private string _level = null;
		private string _thread = null;
		private string _domain = null;
		private string _userName = null;
		private Valdera.Kernel.DateTime.UbiTimestamp _date= null;
		private string _eventType = null;
		private long _serverId = 0;
		private long _eventId = 0;
		private string _source = null;
		private string _message = null;
		private string _section = null;

		#region properties

		/// <summary>
		/// the logger's name
		/// </summary>
		public string Logger
		{
			get { return _logger; }
			set { _logger = value; }
		}
		/// <summary>
		/// timestamp of the event
		/// </summary>
		public Valdera.Kernel.DateTime.UbiTimestamp TimeStamp
		{
			get { return _stamp; }
			set { _stamp = value; }
		}
		/// <summary>
		/// event level
		/// </summary>
		public string Level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Thread number
		/// </summary>
		public string Thread
		{
			get { return _thread;}
			set { _thread = value; }
		}
		/// <summary>
		/// domain
		/// </summary>
		public string Domain
		{
			get { return _domain;}
			set { _domain = value; }
		}
		/// <summary>
		/// user name
		/// </summary>
		public string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}
		/// <summary>
		/// Creation DateTime
		/// </summary>
		public Valdera.Kernel.DateTime.UbiTimestamp DateTime
		{
			get { return _date;}
			set { _date= value; }
		}
		/// <summary>
		/// event type
		/// </summary>
		public string EventType
		{
			get { return _eventType;}
			set { _eventType = value; }
		}
		/// <summary>
		/// server identifier
		/// </summary>
		public long ServerId
		{
			get { return _serverId;}
			set { _serverId = value; }
		}
		/// <summary>
		/// event identifier
		/// </summary>
		public long EventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}
		/// <summary>
		/// event source
		/// </summary>
		public string Source
		{
			get { return _source; }
			set {_source= value; }
		}
		/// <summary>
		/// message
		/// </summary>
		public string Message
		{
			get { return _message;}
			set { _message = value; }
		}
		/// <summary>
		/// code section
		/// </summary>
		public string Section
		{
			get { return _section; }
			set { _section = value; }
		}

		#endregion	// properties


		/// <summary>
		/// stores the value of a parsed pattern field into the matching member
		/// </summary>
		/// <param name="fieldType">the pattern field name</param>
		/// <param name="val">the field value</param>
		internal void AddInfo(string fieldType,string val)
		{
			// Both the short field names and log4net converter class names are accepted, so one
			// entry can be filled from either naming scheme; unknown names fall to the default and
			// are ignored.
			switch (fieldType)
			{
				// The value text is not parsed here; the timestamp is taken at the moment of
				// parsing, not from the logged event.
				case "timestamp": _stamp = new Valdera.Kernel.DateTime.UbiTimestamp();break;
				case "domain":_domain =val;break;
				case "MessagePatternConverter":
				case "message":_message =val;break;
				// As with timestamp, the value is ignored and the current time is stored; only the
				// UtcDatePatternConverter case reads the logged date.
				case "datetime":_date = new Valdera.Kernel.DateTime.UbiTimestamp();break;
				case "SectionPatternConverter":
				case "section":_section =val;break;
				case "StrEventIdPatternConverter":
				// Both event id spellings end in the same numeric member, so whichever comes last
				// in the pattern wins.
				case "streventid":_eventId = UbiInteger.ParseLong(val);break;
				case "EventIdPatternConverter":
				case "eventid":_eventId = UbiInteger.ParseLong(val);break;
				// The text must match this exact layout, for example "2020-01-31 13:45:07,123",
				// with milliseconds after a comma; other layouts reach UbiTimestamp.Parse
				// unchanged.
				case "UtcDatePatternConverter": _date = Valdera.Kernel.DateTime.UbiTimestamp.Parse(val, "yyyy-MM-dd HH:mm:ss,fff", null, System.Globalization.CultureInfo.CurrentCulture);break;
				case "DatePatternConverter": System.Console.Out.Write(""); break;
				case "ServerId":_serverId = UbiInteger.ParseLong(val);break;
				case "eventtype":
				case "TypeNamePatternConverter":_eventType =val;break;
				// Host name and app domain both fill Source, and FullLocationPatternConverter also
				// writes Source, so the last of these fields in the pattern decides the value.
				case "log4net:HostName":
				case "AppDomainPatternConverter": _source =val;break;
				case "thread":
				case "ThreadPatternConverter":_thread =val;break;
				case "level":
				case "LevelPatternConverter":_level =val;break;
				case "logger":
				case "LoggerPatternConverter": _logger =val; break;
				case "FullLocationPatternConverter": _source = val; break;
				case "username":
				case "UserNamePatternConverter":_userName =val;break;
				default: System.Console.Out.Write("");break;
			}
		}

		/// <summary>
		/// to the object's string representation
		/// </summary>
		/// <returns>the object's string representation</returns>
		public override string ToString()
		{
			// Twelve labelled lines of about twenty characters each plus values fit the initial
			// capacity of 500 in the common case; the builder grows if needed.
			System.Text.StringBuilder o_stb = new System.Text.StringBuilder(500);

			o_stb.Append("  Logger           : " + _logger + "\n");
			o_stb.Append("  ServerId         : " + _serverId.ToString() + "\n");
			o_stb.Append("  Level            : " + _level + "\n");
			o_stb.Append("  EventId          : " + _eventId.ToString() + "\n");
			o_stb.Append("  EventType        : " + _eventType + "\n");
			// Timestamp may be null when no timestamp field was parsed; the null-conditional call
			// keeps ToString from throwing.
			o_stb.Append("  Timestamp        : " + _stamp?.ToString() + "\n");
			o_stb.Append("  Thread           : " + _thread + "\n");
			o_stb.Append("  Domain           : " + _domain + "\n");
			o_stb.Append("  Username         : " + _userName + "\n");
			o_stb.Append("  Message          : " + _message + "\n");
			o_stb.Append("  Section          : " + _section + "\n");
			o_stb.Append("  Source           : " + _source + "\n");

			return o_stb.ToString();
		}
	}
	#endregion // SbfLogEntry
}
