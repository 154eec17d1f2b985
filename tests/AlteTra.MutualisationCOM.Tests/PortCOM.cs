using System;
using System.IO;
using System.Threading;

namespace AlteTra.MutualisationCOM.Tests
{
	/// <summary>
	/// The agent's port of the machine (MutualisationRemote.Port): these tests' programs and test agent and
	/// AlteTra.Desktop.Tests' program listen on it, and `dotnet test` runs the two assemblies side by side. A test
	/// class that uses it holds this file lock (a lock of its process, freed when it ends) while it runs, so the
	/// two take turns.
	/// </summary>
	public sealed class PortCOM : IDisposable
	{
		private readonly FileStream _verrou = new FileStream(Path.Combine(Path.GetTempPath(), "AlteTra.PortCOM.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

		public PortCOM()
		{
			while (true)
			{
				try { _verrou.Lock(0, 1); return; }
				catch (IOException) { Thread.Sleep(500); }
			}
		}

		public void Dispose()
		{
			_verrou.Dispose();
		}
	}
}
