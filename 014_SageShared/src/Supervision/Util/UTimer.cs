/*
 * Measures wall-clock time from construction, or from the last Start, to Stop. Result stays zero
 * until Stop is called, and Dispose calls Stop, so a using block times its body.
 */
using System;
using System.Text;

namespace Sage.Shared.Supervision.Util
{
	public class UTimer : IDisposable
	{
		// Constructeur
		public UTimer()
		{
			Start();
		}
		

		private DateTime _start;

		// Propriete
		public TimeSpan Result { get; set; }

		// fonction
		public void Start()
		{
			_start = DateTime.Now;
			this.Result = _start - _start;
		}

		public TimeSpan Stop()
		{
			this.Result = DateTime.Now - _start;
			return this.Result;
		}

		// Résultat en millisecond
		public string ResultMilliSecond()
		{
			StringBuilder _result = new StringBuilder();
#pragma warning disable CA1305
			// Formatted with the current culture, so 12.5 ms may read "12,5" under a French
			// culture.
			_result.AppendFormat("{0}", Result.TotalMilliseconds);
			return _result.ToString();
		}

		public string FormatResult()
		{
			StringBuilder _result = new StringBuilder();
#pragma warning disable CA1305
			if (Result.Days > 0) _result.AppendFormat("{0} j ", Result.Days.ToString());
			if (Result.Hours > 0) _result.AppendFormat("{0} h ", Result.Hours.ToString());
			if (Result.Minutes > 0) _result.AppendFormat("{0} m ", Result.Minutes.ToString());
			if (Result.Seconds > 0) _result.AppendFormat("{0} s ", Result.Seconds.ToString());
			if (Result.Milliseconds > 0) _result.AppendFormat("{0} ms ", Result.Milliseconds.ToString());
			// Ticks is the whole span, not a component, so any positive span ends with it. For
			// example, 1.5 s gives "1 s 500 ms 15000000 ticks ", and "tres rapide" appears only
			// for a zero or negative span.
			if (Result.Ticks > 0) _result.AppendFormat("{0} ticks ", Result.Ticks.ToString());

			if (_result.Length > 0)
				return _result.ToString();
			else
				return "tres rapide";
		}

		#region Implementation de Idisposable
		public void Dispose()
		{
			Stop();
		}
		#endregion
	}
}
