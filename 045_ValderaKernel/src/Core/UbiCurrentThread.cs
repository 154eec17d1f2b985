using System;
using System.Threading;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// What the kernel keeps per thread: the logical thread id, its name, locale and time zone.
	/// </summary>
	public static class UbiCurrentThread
	{
		private static long _lastThreadId;

		[ThreadStatic]
		private static long _threadId;
		[ThreadStatic]
		private static UbiLocale _locale;
		[ThreadStatic]
		private static UbiTimeZone _timeZone;

		/// <summary>
		/// Gives a new id, unique in the process.
		/// </summary>
		public static long AllocThreadId()
		{
			return Interlocked.Increment(ref _lastThreadId);
		}

		/// <summary>
		/// The logical id of the current thread; a thread gets one on first use.
		/// </summary>
		public static long ThreadId
		{
			get
			{
				if (_threadId == 0)
					_threadId = AllocThreadId();
				return _threadId;
			}
			set { _threadId = value; }
		}

		public static string Name
		{
			get { return Thread.CurrentThread.Name; }
			set
			{
				// A thread's name can be given only once.
				if (Thread.CurrentThread.Name == null)
					Thread.CurrentThread.Name = value;
			}
		}

		public static UbiLocale Locale
		{
			get { return _locale ?? UbiLocale.DefaultLocale; }
			set { SetLocale(value, false); }
		}

		/// <summary>
		/// Sets the locale; with setCulture the thread's cultures follow it.
		/// </summary>
		public static void SetLocale(UbiLocale locale, bool setCulture)
		{
			_locale = locale;
			if (setCulture && locale != null)
			{
				Thread.CurrentThread.CurrentCulture = locale.GetCulture();
				Thread.CurrentThread.CurrentUICulture = locale.GetCulture();
			}
		}

		public static UbiTimeZone TimeZone
		{
			get { return _timeZone; }
			set { _timeZone = value; }
		}
	}
}
