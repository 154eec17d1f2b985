/*
 * Extends log4net's PatternLayout with named conversion patterns that print properties
 * SbfLog4NetLoggerWrapper sets on each LoggingEvent. CreatePatternParser takes the base parser,
 * then adds or replaces entries keyed by the Pattern_* names, each mapped to a converter type that
 * log4net creates when a pattern such as %EventId is parsed. Most converters derive from
 * AbstractPropertyPatternConverter, which writes the event property named by its constructor
 * argument. TaskContextConverter instead asks the stored task context for the value named by the
 * pattern option.
 */
namespace Valdera.Kernel.Core.Log4Net
{
	using System;
	using log4net.Layout;
	using log4net.Layout.Pattern;
	using log4net.Util;
	using log4net.Core;
	using System.IO;
	using Sage.Common.Tools.Threading;
	using log4net.Config;
	using log4net;
	using Valdera.Kernel.Util;

	/// <summary>
	/// pattern layout registering the framework's own pattern converters
	/// </summary>
	internal sealed class SbfLog4NetPatternLayout : PatternLayout
	{
		/// <summary>
		/// Each string is both a pattern name in configuration and a property key on events, so
		/// renaming one changes what config files must use and what the wrapper stores.
		/// </summary>
		internal static string Pattern_DateTimeRoundtrip = "DateTimeRoundtrip";
		internal static string Pattern_DateTime = "DateTime";
		internal static string Pattern_EventId = "EventId";
		internal static string Pattern_ThreadId = "ThreadId";
		/// <summary>
		/// "thread" is also a built-in log4net pattern name, so the registration below replaces it;
		/// the converter then prints whatever "thread" property the event carries, or nothing.
		/// </summary>
		internal static string Pattern_ThreadName = "thread";
		internal static string Pattern_Tab = "Tab";
		internal static string Pattern_ExceptionFullStackTrace = "ExceptionFullStackTrace";
		internal static string Pattern_ExceptionErrorTrace = "ExceptionErrorTrace";
		internal static string Pattern_EventType = "EventType";
		internal static string Pattern_Section = "Section";
		internal static string Pattern_TaskContext = "Ctx";

		internal class TaskContextConverter : PatternConverter
		{
			/// <summary>
			/// Option is the text in braces after the pattern name, so %Ctx{Name} passes "Name" to
			/// GetValue; an event without a stored ITaskContext prints nothing.
			/// </summary>
			protected override void Convert(TextWriter writer, object state)
			{
				var p = state as LoggingEvent;
				var ctx = p.Properties[SbfLog4NetPatternLayout.Pattern_TaskContext] as ITaskContext;
				if (ctx != null)
				{
					var r = ctx.GetValue(Option);
					writer.Write(r);
				}
			}
		}

		#region SbfLog4NetPatternLayout
		public SbfLog4NetPatternLayout()
		{
			// False means this layout renders exception output itself, so appenders do not append
			// exception text after the formatted line.
			this.IgnoresException = false;
		}

		internal abstract class AbstractPropertyPatternConverter : PatternLayoutConverter
		{
			private readonly string _propertyName;

			protected AbstractPropertyPatternConverter(string propertyName)
			{
				_propertyName = propertyName;
			}

			/// <summary>
			/// Writes the raw property value; an absent key yields null, which TextWriter writes as
			/// no text.
			/// </summary>
			protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
			{
				writer.Write(loggingEvent.Properties[_propertyName]);
			}
		}

		internal sealed class ContextPatternConverter : PatternLayoutConverter
		{
			private readonly string _propertyName;

			public ContextPatternConverter(string propertyName)
			{
				_propertyName = propertyName;
			}

			protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
			{
				writer.Write(loggingEvent.Properties[_propertyName]);
			}
		}

		/// <summary>
		/// Each subclass only binds one property key, e.g. EventIdPatternConverter prints
		/// Properties["EventId"], the long id the wrapper stored.
		/// </summary>
		internal sealed class CurrentThreadIdPatternConverter : AbstractPropertyPatternConverter
		{
			public CurrentThreadIdPatternConverter() : base(Pattern_ThreadId) {}
		}
		internal sealed class CurrentThreadNamePatternConverter : AbstractPropertyPatternConverter
		{
			public CurrentThreadNamePatternConverter() : base(Pattern_ThreadName) { }
		}
		internal sealed class ExceptionFullStackTracePatternConverter : AbstractPropertyPatternConverter
		{
			public ExceptionFullStackTracePatternConverter() : base(Pattern_ExceptionFullStackTrace) { }
		}
		internal sealed class ExceptionErrorTracePatternConverter : AbstractPropertyPatternConverter
		{
			public ExceptionErrorTracePatternConverter() : base(Pattern_ExceptionErrorTrace) { }
		}
		internal sealed class SectionPatternConverter : AbstractPropertyPatternConverter
		{
			public SectionPatternConverter() : base(Pattern_Section) { }
		}
		internal sealed class EventTypePatternConverter : AbstractPropertyPatternConverter
		{
			public EventTypePatternConverter() : base(Pattern_EventType) { }
		}
		internal sealed class EventIdPatternConverter : AbstractPropertyPatternConverter
		{
			public EventIdPatternConverter() : base(Pattern_EventId) { }
		}
		internal sealed class DateTimeRoundtripPatternConverter : AbstractPropertyPatternConverter
		{
			public DateTimeRoundtripPatternConverter() : base(Pattern_DateTimeRoundtrip) { }
		}
		internal sealed class DateTimePatternConverter : AbstractPropertyPatternConverter
		{
			public DateTimePatternConverter() : base(Pattern_DateTime) { }
		}
		internal sealed class TabPatternConverter : AbstractPropertyPatternConverter
		{
			public TabPatternConverter() : base(Pattern_Tab) { }
		}

		/// <summary>
		/// Assigning through the indexer replaces any base converter with the same name, so these
		/// names take precedence over log4net's built-in ones when the pattern is parsed.
		/// </summary>
		protected override PatternParser CreatePatternParser(string pattern)
		{
			PatternParser h_parser = base.CreatePatternParser(pattern);
			h_parser.PatternConverters[Pattern_Section] = new ConverterInfo
			{
				Name = Pattern_Section,
				Type = typeof(SectionPatternConverter),
			};
			h_parser.PatternConverters[Pattern_DateTimeRoundtrip] = new ConverterInfo
			{
				Name = Pattern_DateTimeRoundtrip,
				Type = typeof(DateTimeRoundtripPatternConverter),
			};
			h_parser.PatternConverters[Pattern_DateTime] = new ConverterInfo
			{
				Name = Pattern_DateTime,
				Type = typeof(DateTimePatternConverter),
			};
			h_parser.PatternConverters[Pattern_ThreadId] = new ConverterInfo
			{
				Name = Pattern_ThreadId,
				Type = typeof(CurrentThreadIdPatternConverter),
			};
			h_parser.PatternConverters[Pattern_ThreadName] = new ConverterInfo
			{
				Name = Pattern_ThreadName,
				Type = typeof(CurrentThreadNamePatternConverter),
			};
			h_parser.PatternConverters[Pattern_EventType] = new ConverterInfo
			{
				Name = Pattern_EventType,
				Type = typeof(EventTypePatternConverter),
			};
			h_parser.PatternConverters[Pattern_EventId] = new ConverterInfo
			{
				Name = Pattern_EventId,
				Type = typeof(EventIdPatternConverter),
			};
			h_parser.PatternConverters[Pattern_Tab] = new ConverterInfo
			{
				Name = Pattern_Tab,
				Type = typeof(TabPatternConverter),
			};
			h_parser.PatternConverters[Pattern_ExceptionFullStackTrace] = new ConverterInfo
			{
				Name = Pattern_ExceptionFullStackTrace,
				Type = typeof(ExceptionFullStackTracePatternConverter),
			};
			h_parser.PatternConverters[Pattern_ExceptionErrorTrace] = new ConverterInfo
			{
				Name = Pattern_ExceptionErrorTrace,
				Type = typeof(ExceptionErrorTracePatternConverter),
			};
			// "Ctx" maps to TaskContextConverter, which reads its key from the pattern option, as
			// in %Ctx{key}.
			h_parser.PatternConverters[Pattern_TaskContext] = new ConverterInfo
			{
				Name = Pattern_TaskContext,
				Type = typeof(TaskContextConverter),
			};
			return h_parser;
		}

		public override void Format(TextWriter writer, LoggingEvent loggingEvent)
		{
			base.Format(writer, loggingEvent);
		}
		#endregion // SbfLog4NetPatternLayout

		/// <summary>
		/// Exposes the protected CreatePatternParser inside the assembly, returning a parser that
		/// already knows all the custom converters for the given pattern.
		/// </summary>
		internal PatternParser GetPatternParser(string pattern)
		{
			return this.CreatePatternParser(pattern);
		}
	}
}
