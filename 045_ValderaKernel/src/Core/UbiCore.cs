using System;
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Base of the kernel's static helpers: assertions, errors, equality, sleeping and the
	/// process-wide flags (debug, server side, design mode).
	/// </summary>
	public abstract class UbiCore
	{
		private static bool _isServerSide;
		private static bool _logInitialized;
		private static readonly object _logSyncRoot = new object();

		public static readonly Encoding EncodingIso88591 = Encoding.GetEncoding("iso-8859-1");

#if DEBUG
		public static readonly bool IsDebug = true;
#else
		public static readonly bool IsDebug = false;
#endif

		/// <summary>
		/// True once the process declared itself the server (the service or the desktop program
		/// that owns the data).
		/// </summary>
		public static bool IsServerSide => _isServerSide;

		public static void SetServerSide()
		{
			_isServerSide = true;
		}

		/// <summary>
		/// True while the code runs inside a forms designer.
		/// </summary>
		public static bool IsDesignMode => LicenseManager.UsageMode == LicenseUsageMode.Designtime;

		public static void Assert(bool condition)
		{
			if (!condition)
				throw InternalError("Assertion failed");
		}

		public static UbiException InternalError(string message)
		{
			return new UbiException("Internal error: " + message);
		}

		public static bool AreEqual(object o1, object o2)
		{
			return o1 == o2 || (o1 != null && o1.Equals(o2));
		}

		/// <summary>
		/// Orders nulls first, then by IComparable, then by the string forms.
		/// </summary>
		public static int DefaultCompare(object o1, object o2)
		{
			if (o1 == o2)
				return 0;
			if (o1 == null)
				return -1;
			if (o2 == null)
				return 1;
			if (o1 is IComparable comparable && o1.GetType() == o2.GetType())
				return comparable.CompareTo(o2);
			return string.CompareOrdinal(o1.ToString(), o2.ToString());
		}

		public static void Sleep(long milliSeconds)
		{
			Thread.Sleep(TimeSpan.FromMilliseconds(milliSeconds));
		}

		/// <summary>
		/// Creates the loggers once and replays the log entries queued before.
		/// </summary>
		public static void InitLog()
		{
			lock (_logSyncRoot)
			{
				if (_logInitialized)
					return;
				_logInitialized = true;
				UbiLog.InitLoggers();
				UbiLog.EndOfInitialization();
			}
		}
	}
}
