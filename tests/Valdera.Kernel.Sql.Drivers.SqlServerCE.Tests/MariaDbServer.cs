using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests
{
	/// <summary>
	/// The MariaDB server of App.config (127.0.0.1:33306): when none answers there, a private one is
	/// started in a temporary folder for the tests and stopped after them.
	/// </summary>
	public sealed class MariaDbServer : IDisposable
	{
		private const int Port = 33306;
		private readonly Process _server;
		private readonly string _dir;

		public MariaDbServer()
		{
			// When a listener already answers, _server and _dir stay null, and Dispose reads that
			// as nothing to stop.
			if (_answers())
				return;
			_dir = Path.Combine(Path.GetTempPath(), "sqlce-tests-" + Guid.NewGuid().ToString("N"));
			// When the process runs as root, both the installer and the server get the same flag.
			string user = Environment.UserName == "root" ? " --user=root" : "";
			_run("mariadb-install-db", "--no-defaults --datadir=" + _dir + "/data --auth-root-authentication-method=normal --skip-test-db" + user).WaitForExit();
			_server = _run(File.Exists("/usr/sbin/mariadbd") ? "/usr/sbin/mariadbd" : "mariadbd",
				"--no-defaults --datadir=" + _dir + "/data --port=" + Port + " --bind-address=127.0.0.1 --socket=" + _dir + "/sock --pid-file=" + _dir + "/pid --log-error=" + _dir + "/err.log --max-connections=1000" + user);
			// Polls up to 300 times at 100 ms each, about 30 seconds; the constructor returns
			// after that even if the port never answers.
			for (int i = 0; i < 300 && !_answers(); i++)
				Thread.Sleep(100);
		}

		private static Process _run(string file, string arguments)
		{
			var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			Process process = Process.Start(info);
			// Reading standard output in the background keeps the child from stalling on a full
			// pipe; the returned task is not awaited.
			process.StandardOutput.ReadToEndAsync();
			return process;
		}

		private static bool _answers()
		{
			try
			{
				using (var client = new TcpClient())
				{
					client.Connect("127.0.0.1", Port);
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}

		public void Dispose()
		{
			// Null when an existing server was reused, so nothing is killed or deleted.
			if (_server == null)
				return;
			_server.Kill();
			_server.WaitForExit();
			Directory.Delete(_dir, true);
		}
	}
}
