using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Valdera.Kernel.Diagnostics
{
	/// <remarks>
	///    Le 20/07/2007 : correction de l'utilisation de MasterThread par CurrentThread (on ne peut pas figer un ThreadHandle)
	///                    correction de la valisation des signes pour les temps CPU percus (ils sont unsigned)
	/// </remarks>
	[SuppressUnmanagedCodeSecurityAttribute()]
	public class UbiSystemTimer
	{
		/// <summary>
		/// Performance-counter ticks per second, stored as double so the elapsed-time division
		/// below is done in floating point.
		/// </summary>
		private double _frequence;
		private IntPtr _hProcess;
		private IntPtr _hThread;
		private long _startTicks;
		private System.DateTime _originTime;
		private ulong _startProcessTime;
		private ulong _startThreadTime;
		// Kernel32 is Windows' own: elsewhere (Mono) the counter is the Stopwatch's, the process time the managed one, and no thread time is read.
		private static readonly bool _windows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		#region syscalls

		[DllImport("Kernel32.dll")]
		public static extern /*Winbase.WINBASEAPI*/ /*BOOL*/
		void QueryPerformanceFrequency(out long /*LARGE_INTEGER**/ fr);

		[DllImport("Kernel32.dll")]
		public static extern /*Winbase.WINBASEAPI*/ /*BOOL*/
		void QueryPerformanceCounter(out long /*LARGE_INTEGER**/ tt);

		[DllImport("Kernel32.dll")]
		public static extern /*WinNT.WINBASEAPI*/ IntPtr /*HANDLE*/ GetCurrentProcess();

		[DllImport("Kernel32.dll")]
		public static extern /*WinNT.WINBASEAPI*/ bool GetProcessTimes(IntPtr h,
																		  out ulong x,
																		  out ulong y,
																		  out ulong k,
																		  out ulong u);

		[DllImport("Kernel32.dll")]
		public static extern /*WinNT.WINBASEAPI*/ IntPtr GetCurrentThread();

		[DllImport("Kernel32.dll")]
		public static extern /*WinNT.WINBASEAPI*/ bool GetThreadTimes(IntPtr h,
																		 out ulong x,
																		 out ulong y,
																		 out ulong k,
																		 out ulong u);

		#endregion

		public UbiSystemTimer()
		{
			Init();
		}

		public void Init()
		{
			_frequence = System.Diagnostics.Stopwatch.Frequency;
			if (!_windows) return;
			_hProcess = GetCurrentProcess();
			// GetCurrentThread returns a pseudo-handle that always means the calling thread, so
			// thread times are for whichever thread calls Start or Stop, and both calls must run
			// on the same thread.
			_hThread = GetCurrentThread();
		}

		public void StartAll()
		{
			StartGlobalTime();
			StartProcessTime();
			StartThreadTime();
		}

		public void StartGlobalTime()
		{
			// Also captures DateTime.Now so EllapseTime2 gives a coarser wall-clock cross-check of
			// EllapseTime.
			_startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
			_originTime = System.DateTime.Now;
		}

		public void StartProcessTime()
		{
			// Kernel plus user time, in 100-nanosecond units as returned by GetProcessTimes.
			_startProcessTime = _processTime();
		}

		public void StartThreadTime()
		{
			_startThreadTime = _threadTime();
		}

		public void StopAll()
		{
			StopGlobalTime();
			StopProcessTime();
			StopThreadTime();
		}

		public void StopGlobalTime()
		{
			long endTicks = System.Diagnostics.Stopwatch.GetTimestamp();

			endTicks -= _startTicks;

			// Ticks divided by frequency gives seconds, times 1000 gives ms; 3,000,000 ticks at 10
			// MHz gives 300 ms.
			EllapseTime = (endTicks / _frequence) * 1000; // ms
			EllapseTime2 = (System.DateTime.Now - _originTime).TotalMilliseconds;
		}

		public void StopProcessTime()
		{
			// Dividing 100-ns units by 10000 gives ms; 25,000,000 units is 2500 ms. The values are
			// unsigned, so calling Stop before Start wraps round instead of going negative.
			EllapseProcessTime = ((_processTime() - _startProcessTime) / 10000.0);
		}

		public void StopThreadTime()
		{
			EllapseThreadTime = ((_threadTime() - _startThreadTime) / 10000.0);
		}

		/// <summary>Kernel plus user time of the process, in 100-nanosecond units.</summary>
		private ulong _processTime()
		{
			if (!_windows)
				return (ulong)System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime.Ticks;
			ulong ur, ex, ker, user;
			GetProcessTimes(_hProcess, out ur, out ex, out ker, out user);
			return user + ker;
		}

		/// <summary>Kernel plus user time of the calling thread, in 100-nanosecond units; none outside Windows.</summary>
		private ulong _threadTime()
		{
			if (!_windows)
				return 0;
			ulong ur, ex, ker, user;
			GetThreadTimes(_hThread, out ur, out ex, out ker, out user);
			return user + ker;
		}

		public double EllapseTime
		{
			private set;
			get;
		}

		public double EllapseTime2
		{
			private set;
			get;
		}

		public double EllapseProcessTime
		{
			private set;
			get;
		}

		public double EllapseThreadTime
		{
			private set;
			get;
		}
	}
}
