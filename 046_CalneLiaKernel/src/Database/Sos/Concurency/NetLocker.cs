/*
 * Translates lock requests on database paths into calls to a remote lock manager over WCF, and
 * shuts the client down when that server becomes unreachable or changes session. NetLocker
 * converts each physical path to a logical one, optionally brackets the call with reflective trace
 * records, and forwards it to the nested LockerShim. The shim owns the channel, turns transport
 * faults into SessionChangeException or BrokenLockServerException, and reports any failure through
 * NetLockerStopEvent instead of throwing. The static sessionID, taken from the server's PID at
 * construction, is sent with every call and compared against the server's PID after a reconnect.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Exceptions;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Recorder;
using Sage.Expert.Locker.Contract;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace CalneLia.Kernel.Database.Sos.Concurency
{
	/// <summary>
	/// Implements ILocker by delegating every lock query to the shim held in Service; each public
	/// method does a path conversion, then an optional trace, then a single server call.
	/// </summary>
	public sealed class NetLocker : ILocker
	{
		/// <summary>
		/// Always a LockerShim in the shown code, so failed calls come back as null, 0 or default
		/// values rather than exceptions.
		/// </summary>
		private readonly ILockManagerService Service;
		/// <summary>
		/// Tree built by LogicalsNames_: nested dictionaries keyed by path tokens, with the
		/// original dictionary key at each leaf.
		/// </summary>
		private CoalaDictionary logicalsNames;
		/// <summary>
		/// The dictionary exactly as passed to LogicalsNames_, kept only so PhysicalsNames can
		/// return it.
		/// </summary>
		private CoalaDictionary physicalsNames;
		/// <summary>
		/// Static, so every NetLocker and shim in the process shares one value; the last
		/// constructed NetLocker sets it and TryService compares it after a reconnect.
		/// </summary>
		public static int sessionID;
		/// <summary>
		/// Read once in the constructor; when true, each public operation writes a begin record and
		/// an end record.
		/// </summary>
		private bool isRecordOptionActivated;
		/// <summary>
		/// When false, Haraki ignores stop events, so a failed call only yields a default result.
		/// </summary>
		private bool autoShutDownEnabled;

		/// <summary>
		/// Holds the reason of the first stop event that opened the shutdown dialog.
		/// </summary>
		private static string harakiriReason = string.Empty;
		/// <summary>
		/// Static flag, set once, that keeps the shutdown dialog from opening a second time in the
		/// process.
		/// </summary>
		private static volatile bool harakiriMutex = false;
		private static volatile bool harakiriIsOk = false;

		public class NetLockerStopEventArgs
		{
			public string Reason { get; private set; }
			/// <summary>
			/// The reason must not be null; a null argument throws before Reason is set.
			/// </summary>
			public NetLockerStopEventArgs(string s)
			{
				if (s == null) throw new NullReferenceException();
				Reason = s;
			}
		}

		/// <summary>
		/// Thrown by TryService for timeouts and for non-retried communication failures; as it
		/// derives directly from Exception, the shim's catch-all handler is what reports it.
		/// </summary>
		public sealed class BrokenLockServerException : Exception
		{
			public BrokenLockServerException(Exception innerException)
				: base("Broken lock server, see inner exception for more details.", innerException)
			{
			}
		}

		/// <summary>
		/// Wraps a WCF channel to the lock server; every public method hands the call to
		/// RobotTimer, then reports any escaping exception through NetLockerStopEvent and returns a
		/// default value.
		/// </summary>
		public sealed class LockerShim : ILockManagerService
		{
			private ILockManagerService Service;
			public delegate void NetLockerEventStopHandler(object sender, NetLockerStopEventArgs e);
			public event NetLockerEventStopHandler NetLockerStopEvent;
			private readonly ChannelFactory<ILockManagerService> channelFactory;

			/// <summary>
			/// Handlers run synchronously on the calling thread, so a handler that shows a modal
			/// dialog blocks the failing lock call until it is closed.
			/// </summary>
			public void RaiseNetLockerStopEvent(string reason)
			{
				if (NetLockerStopEvent != null)
					NetLockerStopEvent.Invoke(this, new NetLockerStopEventArgs(reason));
			}
			/// <summary>
			/// These three values are passed to every RobotTimer: 100 to its constructor, and 5 and
			/// 2 to TryAction.
			/// </summary>
			private int initTimerValue = 100;
			private int nrbrCycle = 5;
			private int incrementalSpeed = 2;
			public LockerShim(string host, int port)
			{
				var b = new NetTcpBinding(SecurityMode.None);
				var uri = new UriBuilder("net.tcp", host, port, "NetLocker").Uri;
				this.channelFactory = new ChannelFactory<ILockManagerService>(b, new EndpointAddress(uri));
				this.Service = this.channelFactory.CreateChannel();
			}

			/// <summary>
			/// Maps transport failures onto the exceptions the public wrappers handle; retry only
			/// changes how a CommunicationException is treated.
			/// </summary>
			private T TryService<T>(Func<T> func, bool retry = true)
			{
				try
				{
					return func();
				}
				catch (FaultException<SessionChangeException>)
				{
					// A server-side SessionChangeException arrives as a typed fault and is
					// rethrown here as the plain local exception.
					throw new SessionChangeException();
				}
				catch (TimeoutException e)
				{
					throw new BrokenLockServerException(e);
				}
				catch (CommunicationException ex)
				{
					// With retry off, a communication failure becomes BrokenLockServerException
					// straight away.
					if (!retry)
						throw new BrokenLockServerException(ex);
					// The faulted channel is replaced by a fresh one from the same factory, and
					// the server's PID is queried through it directly, outside this wrapper, so a
					// failure here escapes unwrapped.
					this.Service = this.channelFactory.CreateChannel();
					int newSessionID = this.Service.GetServerPID();
					// An unchanged PID means the same server process is still running, so a plain
					// CommunicationException is thrown and can be handled as a transient error; a
					// different PID becomes SessionChangeException.
					if (sessionID == newSessionID)
						throw new CommunicationException();
					throw new SessionChangeException();
				}
			}

			/// <summary>
			/// Lets void calls share the translation logic by wrapping them in a function that
			/// returns a dummy 0.
			/// </summary>
			private void TryService(Action action)
			{
				this.TryService(() => { action(); return 0; }, true);
			}

			/// <summary>
			/// Returns the server's answer; after any failure the stop event fires and null is
			/// returned. A null locker is sent as an empty string, as in the other calls.
			/// </summary>
			public string Lock(string path, string locker, int serverPID)
			{
				string ret = null;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.Lock(path, locker ?? "", serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					// The messages raised here become the text of the shutdown dialog shown by
					// NetLocker.Haraki.
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				// Reached only after one of the handlers above, so ret is still null.
				return ret;
			}
			/// <summary>
			/// Same pattern as Lock, but sends an explicit lock time; returns null on failure.
			/// </summary>
			public string LockAtTime(string path, string locker, DateTime when, int serverPID)
			{
				string ret = null;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.LockAtTime(path, locker ?? "", when, serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
			/// <summary>
			/// Void call; failures only raise the stop event, so the caller cannot tell whether the
			/// unlock happened.
			/// </summary>
			public void Unlock(string path, string locker, int serverPID)
			{
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					rt.TryAction(() => TryService(() => this.Service.Unlock(path, locker ?? "", serverPID)), this.nrbrCycle, this.incrementalSpeed);
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
			}
			public void UnlockAllFor(string locker, int serverPID)
			{
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					rt.TryAction(() => TryService(() => this.Service.UnlockAllFor(locker ?? "", serverPID)), this.nrbrCycle, this.incrementalSpeed);
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
			}
			public void UnlockSomeFor(List<string> paths, string locker, int serverPID)
			{
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					rt.TryAction(() => TryService(() => this.Service.UnlockSomeFor(paths, locker ?? "", serverPID)), this.nrbrCycle, this.incrementalSpeed);
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
			}
			/// <summary>
			/// Returns null both when the server sends null and after a failure.
			/// </summary>
			public string LockerOf(string path, int serverPID)
			{
				string ret = null;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.LockerOf(path, serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
			public List<string> LockersBelow(string path, int serverPID)
			{
				List<string> ret = null;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.LockersBelow(path, serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
			public LockedPathRecord LockerAndDate(string path, int serverPID)
			{
				// After a failure the caller gets the type's default value instead of a server
				// record.
				LockedPathRecord ret = default(LockedPathRecord);
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.LockerAndDate(path, serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
			public List<LockedPathRecord> AllLocked(int serverPID)
			{
				List<LockedPathRecord> ret = null;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.AllLocked(serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
			public string FirstLockedAncestor(string path, int serverPID)
			{
				string ret = null;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.FirstLockedAncestor(path, serverPID)), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
			/// <summary>
			/// Used by the NetLocker constructor to set sessionID, so a server that cannot be
			/// reached at startup leaves sessionID at 0.
			/// </summary>
			public int GetServerPID()
			{
				int ret = 0;
				try
				{
					var rt = new RobotTimer(this.initTimerValue);
					ret = rt.TryAction(() => TryService(() => this.Service.GetServerPID()), this.nrbrCycle, this.incrementalSpeed);
					return ret;
				}
				catch (SessionChangeException)
				{
					this.RaiseNetLockerStopEvent("Le serveur Net Locker a changé de session, Le client va s'arrêter.");
				}
				catch (CommunicationException)
				{
					this.RaiseNetLockerStopEvent("Une erreur de communication est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (TimeoutException)
				{
					this.RaiseNetLockerStopEvent("Un timeout est survenu lors de la communication avec le serveur Net Locker, Le client va s'arrêter.");
				}
				catch (Exception)
				{
					this.RaiseNetLockerStopEvent("Une erreur est survenue avec le serveur Net Locker, Le client va s'arrêter.");
				}
				return ret;
			}
		}

		/// <summary>
		/// Display form "host : port", set in the constructor and returned by GetAddress.
		/// </summary>
		private string Address = string.Empty;
		/// <summary>
		/// The order matters: logicalsNames must be built first, since value.Count throws on a null
		/// dictionary, and Haraki is subscribed before the first server call so a startup failure
		/// already shows the dialog.
		/// </summary>
		public NetLocker(string host, int port, CoalaDictionary logicalsNames)
		{
			this.LogicalsNames_(logicalsNames);
			var shim = new LockerShim(host, port);
			this.Address = host + " : " + port;
			shim.NetLockerStopEvent += this.Haraki;
			this.Service = shim;
			// Overwrites the process-wide sessionID with the PID of the server this instance talks
			// to.
			NetLocker.sessionID = this.Service.GetServerPID();
			// Any nonzero ActivateLockRecorder setting turns tracing on for this instance's
			// lifetime.
			this.isRecordOptionActivated = ConfigurerCoala.configurerCoalaClass.ActivateLockRecorder != 0;
			this.autoShutDownEnabled = true;
		}

		public string GetAddress()
		{
			return this.Address;
		}

		public int GetServerPID() {
			return this.Service.GetServerPID();
		}
		/// <summary>
		/// Handles the shim's stop event: when auto-shutdown is on, the first event opens a modal
		/// dialog with the reason, and later events are ignored because the static flag stays set.
		/// </summary>
		private void Haraki(object sender, NetLockerStopEventArgs e)
		{
			if (this.autoShutDownEnabled)
			{
				try
				{
					if (!harakiriMutex)
					{
						harakiriMutex = true;
						harakiriReason = e.Reason;
						CDHarakiriDialog harakiri = new CDHarakiriDialog(harakiriReason);
						harakiri.ShowDialog();
					}
				}
				catch (Exception)
				{
					// If the dialog cannot be created or shown, the process is ended at once.
					Process.GetCurrentProcess().Kill();
				}
			}
		}
		public void EnableAutoShutdown(bool enable)
		{
			this.autoShutDownEnabled = enable;
		}
		public void Dispose()
		{
		}

		/// <summary>
		/// Every public path argument passes through here, so the server only ever sees logical
		/// names.
		/// </summary>
		private string LogicalPath(string physicalPath)
		{
			return CoalaString.NomPhysiqueToNomLogique_(physicalPath, this.logicalsNames);
		}

		/// <summary>
		/// Resolves the recorder's static TraceRecords method and userName field by reflection on
		/// each call, and returns the action object that TraceRecordEnd needs. The user is the
		/// locker when non-empty, otherwise userName, otherwise "anonymous".
		/// </summary>
		private object TraceRecords(string actionName, string aPath, string aLocker, int aTime)
		{
			RecorderSettings.methode = RecorderSettings.LockRecorder.GetMethod("TraceRecords", BindingFlags.Static | BindingFlags.Public);
			RecorderSettings.field = RecorderSettings.LockRecorder.GetField("userName");

			string user;
			if (aLocker != null && aLocker != string.Empty)
				user = aLocker;
			else
				user = (string)RecorderSettings.field.GetValue(null) == null ? "anonymous" : (string)RecorderSettings.field.GetValue(null);

			// A null path is sent to the recorder as an empty string.
			aPath = aPath == null ? string.Empty : aPath;

			return RecorderSettings.methode.Invoke(null, new object[] { actionName, user, aPath, 0 });
		}
		/// <summary>
		/// Writes the closing record for an action returned by TraceRecords; callers keep that
		/// action in the static RecorderSettings.action between the two calls.
		/// </summary>
		private void TraceRecordEnd(object action, string result)
		{
			RecorderSettings.methode = RecorderSettings.LockRecorder.GetMethod("TraceRecordEnd", BindingFlags.Static | BindingFlags.Public);
			RecorderSettings.methode.Invoke(null, new object[] { action, result });
		}


		/// <summary>
		/// Returns the user holding the lock on the path, or null.
		/// </summary>
		public string GetLockerOf_(string aPath)
		{
			aPath = this.LogicalPath(aPath);
			// Outside development mode, paths under local\classes\ or global\classes\ always
			// return null without contacting the server, so they look unlocked.
			if (!ConfigurerCoala.configurerCoalaClass._EnDev())
			{
				if (aPath.StartsWith("local\\classes\\") || aPath.StartsWith("global\\classes\\"))
				{
					return null;
				}
			}

			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("GetLockerOf_", aPath, null, 0);
			}

			string ret = this.Service.LockerOf(aPath, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, string.Empty);
			}

			return ret;
		}

		/// <summary>
		/// Wraps the list of lockers found at or under the path in a CoalaCollection.
		/// </summary>
		public CoalaCollection GetLockersOf_(string aPath)
		{
			aPath = this.LogicalPath(aPath);
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("GetLockersOf_", aPath, null, 0);
			}
			CoalaCollection ret = new CoalaCollection(this.Service.LockersBelow(aPath, sessionID));
			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, ret == null ? "" : ret.PrintString());
			}
			return ret;
		}
		public List<LockedPathRecord> AllLocked()
		{
			return this.Service.AllLocked(sessionID);
		}
		/// <summary>
		/// Builds a dictionary keyed by locker whose values are sorted collections of
		/// path-to-timestamp associations.
		/// </summary>
		public CoalaDictionary GetPathesLocked()
		{
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("GetPathesLocked", "", null, 0);
			}

			var d = new CoalaDictionary();
			foreach (var g in this.Service.AllLocked(sessionID).GroupBy(rec => rec.locker))
			{
				var key = g.Key;
				var tmp = new CoalaCollection();
				foreach (var elm in g)
				{
					// Each lock becomes an association from its path to a French text such as "Le
					// 05/03/2021 à 14:02:09", added with the "<=" sort criterion.
					tmp.Add_sort_(new CoalaAssociation(elm.path, string.Format("Le {0} à {1}", string.Format("{0:dd/MM/yyyy}", elm.time), string.Format("{0:HH:mm:ss}", elm.time))), "<=");
				}
				d.AtPut(key, tmp);
			}

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, d.Keys.PrintString());
			}
			return d;
		}
		/// <summary>
		/// Returns a collection of the paths locked by locker whose text contains ancestorFullPath
		/// anywhere, deepest first.
		/// </summary>
		public CoalaCollection GetPathesLocked_for_under(string locker, string ancestorFullPath)
		{
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("GetPathesLocked", "ancestorFullPath", null, 0);
			}

			Dictionary<string, int> leafsToCountMap = new Dictionary<string, int>();
			// Dictionary.Add throws ArgumentException if the same path appears twice among this
			// locker's records.
			foreach (var lockedRecord in this.Service.AllLocked(sessionID).Where(rec => rec.locker == locker))
				if (lockedRecord.path.Contains(ancestorFullPath))
					leafsToCountMap.Add(lockedRecord.path, lockedRecord.path.Count(c => c == '\\'));
			// Sorting by backslash count puts deeper paths first; for example, a\b\c with two
			// separators comes before a\b with one.
			leafsToCountMap = leafsToCountMap.OrderByDescending(v => v.Value).ToDictionary(v => v.Key, v => v.Value);

			var ret = new CoalaCollection();
			foreach(var leafs in leafsToCountMap.Keys)
				ret.Add(leafs);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, "");
			}
			return ret;
		}

		/// <summary>
		/// Returns true when any locker exists at or under the path, and writes one line per locked
		/// path into the shared error stream.
		/// </summary>
		public bool IsThereSomethingLockedUnder_(string aPath)
		{
			bool ret = false;
			aPath = this.LogicalPath(aPath);
			var lockers = this.Service.LockersBelow(aPath, sessionID);
			if (lockers.Count != 0)
			{
				ret = true;
				foreach (var locker in lockers)
				{
					// Each locker's individual paths are fetched again with a separate AllLocked
					// call.
					foreach (string itm in this.GetPathesLocked_for_under(locker, aPath))
					{
						ErrorHelper.Erreur.NextPutAll_(string.Format("\"{0}\" est verrouillé par {1}.\n", CoalaString.NomPhysiqueToNomLogique_(itm, this.logicalsNames), locker));
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Returns the holder reported by the server; LockContentsOf_for_local_database_ treats a
		/// result equal to user as a successful lock.
		/// </summary>
		public string Lock_for_(string aPath, string user)
		{
			aPath = this.LogicalPath(aPath);

			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("Lock_for_", aPath, user, 0);
			}

			string tmp = this.Service.Lock(aPath, user, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, tmp);
			}
			return tmp;
		}
		/// <summary>
		/// aTime is a count of seconds: the days part goes through CoalaDateTime and the remainder
		/// gives the time of day.
		/// </summary>
		public string Lock_for_time_database_(string aPath, string user, int aTime, DataBaseEs db)
		{
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("Lock_for_time_database_", aPath, user, aTime);
			}

			aPath = this.LogicalPath(aPath);
			// Example: aTime = 90061 gives day 1 and secondsOfDay 3661, that is 01:01:01.
			int secondsOfDay = aTime % 86400;
			int hour = secondsOfDay / 3600;
			int minute = secondsOfDay % 3600 / 60;
			int second = secondsOfDay % 60;
			int day = aTime / 86400;
			int[] tab = new int[3];
			// JourMoisAnneeDans fills tab, which is read back as day in tab[0], month in tab[1]
			// and year in tab[2].
			CoalaDateTime.JourMoisAnneeDans(day, tab);
			DateTime when = new DateTime(tab[2], tab[1], tab[0], hour, minute, second);
			string tmp = this.Service.LockAtTime(aPath, user, when, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, tmp);
			}

			return tmp;
		}
		/// <summary>
		/// Writes a French sentence naming the holder and the lock date and time to ws.
		/// </summary>
		public void LockerAndTimeOf_on_(string aPath, CoalaWriteStream ws)
		{
			aPath = this.LogicalPath(aPath);
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("LockerAndTimeOf_on_", aPath, null, 0);
			}

			LockedPathRecord curLocker = this.Service.LockerAndDate(aPath, sessionID);
			ws.NextPutAll_(string.Format("Verrouillé par {0} le {1} à {2}.", curLocker.locker, string.Format("{0:dd/MM/yyyy}", curLocker.time), string.Format("{0:HH:mm:ss}", curLocker.time)));

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, string.Empty);
			}
		}
		/// <summary>
		/// Returns the holder of the first locked ancestor that the server reports for the path.
		/// </summary>
		public string RootIsLocked_(string aPath)
		{
			aPath = this.LogicalPath(aPath);
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("RootIsLocked_", aPath, null, 0);
			}

			string user = this.Service.FirstLockedAncestor(aPath, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, user);
			}
			return user;
		}
		public void Unlock_for_(string aPath, string user)
		{
			aPath = this.LogicalPath(aPath);
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("Unlock_for_", aPath, user, 0);
			}

			this.Service.Unlock(aPath, user, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, string.Empty);
			}
		}
		/// <summary>
		/// Sends the user name as given, with no path conversion.
		/// </summary>
		public void UnlockAllFor_(string user)
		{
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("UnlockAllFor_", "", user, 0);
			}

			this.Service.UnlockAllFor(user, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, string.Empty);
			}
		}
		/// <summary>
		/// The comma-joined list is used only for the trace record; the server receives the list
		/// itself.
		/// </summary>
		public void UnlockList_for_(List<string> aPathList, string user)
		{
			List<string> logicalPaths = aPathList.Select(path => this.LogicalPath(path)).ToList();
			string joinedPaths = string.Empty;
			if (logicalPaths.Count > 0)
			{
				joinedPaths = string.Join(",", logicalPaths.ToArray());
			}

			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("UnlockList_for_", joinedPaths, user, 0);
			}

			this.Service.UnlockSomeFor(logicalPaths, user, sessionID);

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, string.Empty);
			}
		}
		/// <summary>
		/// Replaces both name tables; value must map keys to path strings, and a non-string value
		/// reaches SepareTokens as null.
		/// </summary>
		public void LogicalsNames_(CoalaDictionary value)
		{
			this.physicalsNames = value;
			this.logicalsNames = new CoalaDictionary(value.Count);
			for (IEnumerator enumerator = value.GetEnumerator(); enumerator.MoveNext();)
			{
				DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
				CoalaCollection tokens = CoalaString.SepareTokens(dictionaryEntry.Value as string);
				CoalaDictionary d = this.logicalsNames;
				// Walks the tokens at positions 1 to Count-1, creating a nested dictionary
				// wherever one is missing and descending into it.
				for (int i = 1; i <= tokens.Count - 1; i++)
				{
					string aString = tokens.At_(i) as string;
					CoalaDictionary coalaDictionary = d.At_(aString) as CoalaDictionary;
					if (coalaDictionary == null)
					{
						d.AtPut(aString, coalaDictionary = new CoalaDictionary());
					}
					d = coalaDictionary;
				}

				// The innermost dictionary maps the last token to the entry's key, so reading down
				// a token chain yields the name it was registered under.
				string lastToken = (string)tokens.Last();
				d.AtPut(lastToken, dictionaryEntry.Key);
			}
		}
		public CoalaDictionary LogicalsNames()
		{
			return this.logicalsNames;
		}
		public CoalaDictionary PhysicalsNames()
		{
			return this.physicalsNames;
		}
		/// <summary>
		/// Replaces all of the user's locks with those listed in the file, one record per line, and
		/// returns filename-to-holder associations for the locks that failed, or null when none
		/// failed or the file cannot be read.
		/// </summary>
		public CoalaCollection LockContentsOf_for_local_database_(CoalaFilename aFilename, string user, bool isLocal, DataBaseEs db)
		{
			if (this.isRecordOptionActivated)
			{
				RecorderSettings.action = TraceRecords("LockContentsOf_for_local_database_", aFilename.AsString(), user, 0);
			}

			CoalaCollection result = null;
			// Existing locks are dropped first, so after this call the user holds only what the
			// file lists.
			this.UnlockAllFor_(user);
			CoalaExternalStream coalaExternalStream = aFilename._ReadStream();
			if (coalaExternalStream != null)
			{
				while (!coalaExternalStream.AtEnd())
				{
					int lockTime = 0;
					// Each line holds the physical name up to the first '|', then the logical
					// name, two ignored fields and an optional date-time field.
					string physFileName = coalaExternalStream.UpTo_('|');
					CoalaReadStream coalaReadStream = CoalaString.ReadStreamOn(coalaExternalStream.UpTo_(CoalaCharacter.Cr));
					string logFileName = coalaReadStream.UpTo_('|');
					coalaReadStream.UpTo_('|');
					coalaReadStream.UpTo_('|');
					// The date-time field, when present, has the form date-h:m:s.
					coalaReadStream = CoalaString.ReadStreamOn(coalaReadStream.UpToEnd());
					if (!coalaReadStream.AtEnd())
					{
						int lockDate = CoalaString.AsDateGOO(coalaReadStream.UpTo_('-'));
						lockTime = CoalaInteger.Parse(coalaReadStream.UpTo_(':'));
						lockTime = lockTime * 60 + CoalaInteger.Parse(coalaReadStream.UpTo_(':'));
						lockTime = lockTime * 60 + CoalaInteger.Parse(coalaReadStream.UpTo_(':'));
						// Example: a time of 12:30:05 gives 45005 seconds, plus the date value
						// minus 25202, times 86400.
						lockTime += (lockDate - 25202) * 60 * 60 * 24;
					}
					// A local load locks the logical names and any other load locks the physical
					// names.
					string fileName = isLocal ? logFileName : physFileName;
					// A leading line feed, left over after the carriage return that ended the
					// previous line, is removed before the name is used.
					if (fileName != string.Empty && fileName[0] == '\n')
					{
						fileName = CoalaString.CopyFromTo(fileName, 2, fileName.Length);
					}
					if (fileName != string.Empty)
					{
						string valueOfFailedLock = this.Lock_for_time_database_(fileName, user, lockTime, db);
						// Any answer other than the user's own name counts as a failed lock and is
						// recorded with the holder that was returned.
						if (valueOfFailedLock != user)
						{
							if (result == null)
							{
								result = new CoalaCollection();
							}
							result.Add(new CoalaAssociation(fileName, valueOfFailedLock));
						}
					}
				}
				coalaExternalStream.Close();
			}

			if (this.isRecordOptionActivated)
			{
				TraceRecordEnd(RecorderSettings.action, result == null ? "" : result.PrintString());
			}

			return result;
		}

	}
}
