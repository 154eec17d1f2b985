/*
 * Lets processes find a main host and port over UDP multicast, using text messages of the form
 * cmd/filter/host:port on the configured group and port. A process that already knows its port
 * answers a StartDiscover by opening an announce window. The background thread then sends Annonce
 * about every 500 ms for five seconds, and IsAlive about every five seconds. A process missing the
 * host or port calls GetMainHost or GetMainHostPort, which repeat StartDiscover until the receive
 * handler fills both from an Annonce or the 10-second budget runs out. The receive handler, the
 * background thread and callers all read and write the singleton's fields.
 */
using System;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using System.Diagnostics;
using System.Net;

namespace Valdera.Kernel.Proxy
{
    /// <summary>
    /// The Class SbfMulticastHelper.
    /// Singleton specialized in handling of multicast and the reading of registry keys.
    /// </summary>
    public class SbfMulticastHelper
    {
        /// <summary>
        /// The sender and receiver are built from the same SbfProxyConfigContainer group and port,
        /// so every helper in every process talks on one shared channel.
        /// </summary>
        private readonly SbfUdpMulticastSender _multiCastSender;
        private readonly SbfUdpMulticastReceiver _multiCastReceiver;

        /// <summary>
        /// Periodic sender started by InitBackgroundThread; it reads and clears the helper's
        /// _discoverStartTime directly, so Annonce is only ever sent while this thread runs.
        /// </summary>
        public class BackgroundThread : UbiThread
        {
            private readonly SbfMulticastHelper _multiCastHelper;
            /// <summary>
            /// Starts at construction time, so the first IsAlive goes out about five seconds after
            /// the thread is created.
            /// </summary>
            private UbiTimestamp _lastIsAliveMsg = new UbiTimestamp();

            public BackgroundThread(SbfMulticastHelper multiCastHelper)
                : base("SbfMulticastHelper")
            {
                _multiCastHelper = multiCastHelper;
            }

            public override void Run()
            {
                _multiCastHelper.Log("START_BCK", "Start background thread");

                while (!IsStopRequested)
                {
                    UbiTimestamp now = new UbiTimestamp();
                    // While a window is open, every 500 ms pass sends an Annonce. A StartDiscover
                    // received later resets the start time and so extends the window.
                    if (_multiCastHelper._discoverStartTime != null)
                    {
                        _multiCastHelper.SendCmd(CmdAnnonce);
                        if (now > _multiCastHelper._discoverStartTime.PlusMillis(5 * 1000))
                        {
                            _multiCastHelper._discoverStartTime = null;
                        }
                    }

                    // Throttles IsAlive to one every five seconds, however many 500 ms passes
                    // occur in between.
                    if (now > _lastIsAliveMsg.PlusMillis(5 * 1000))
                    {
                        _multiCastHelper.SendCmd(CmdIsAlive);
                        _lastIsAliveMsg = now;
                    }

                    UbiCore.Sleep(500);
                }
            }
        }

        #region variables

        /// <summary>
        /// Upper bound in milliseconds for _discoverDelay, which DiscoverConnectionInfo accumulates
        /// across all its calls, not per call.
        /// </summary>
        private const int MAX_DELAY = 10000;

        private const string CmdStartDiscover = "StartDiscover";
        private const string CmdIsAlive = "IsAlive";
        private const string CmdAnnonce = "Annonce";
        /// <summary>
        /// Null means no announce window is open; set by MultiCastReceiverReceiveEvent, cleared by
        /// BackgroundThread.Run.
        /// </summary>
        private UbiTimestamp _discoverStartTime;

        /// <summary>
        /// The _enable console
        /// </summary>
        private bool _enableConsole;

        /// <summary>
        /// The main host port
        /// </summary>
        private int _mainHostPort = -1;

        /// <summary>
        /// The _multicast filter
        /// </summary>
        private string _filter = "";

        /// <summary>
        /// Gets a value indicating whether [only local host filter].
        /// </summary>
        /// <value><c>true</c> if [only local host filter]; otherwise, <c>false</c>.
        /// </value>
        private bool _onlyLocalHostFilter = true;

        /// <summary>
        /// The Hostnames for the local machine.
        /// </summary>
        private readonly UbiHashtable _localName = new UbiHashtable();

        /// <summary>
        /// Initialization of the singleton
        /// </summary>
        public static SbfMulticastHelper Instance { get; } = new SbfMulticastHelper();

        /// <summary>
        /// The BackGroundThread for receiving
        /// </summary>
        private BackgroundThread _backgroundThread;

        /// <summary>
        /// The discover delay
        /// </summary>
        private int _discoverDelay = -1;
        #endregion
        #region methods

        /// <summary>
        /// Initializes a new instance of the <see cref="SbfMulticastHelper" /> class.
        /// </summary>
        private SbfMulticastHelper()
        {
            try
            {
                // The local host name is the initial main host, so messages sent before any
                // discovery already carry this machine's name with port -1.
                MainHostName = System.Net.Dns.GetHostName();
                if (!string.IsNullOrEmpty(MainHostName) && MainHostName.Equals("localhost"))
                {
                    MainHostName = "127.0.0.1";
                }

                Log("START", "_mainHostName = " + MainHostName);

                _multiCastReceiver = new SbfUdpMulticastReceiver(
                    SbfProxyConfigContainer.MulticastListeningGroup, SbfProxyConfigContainer.MulticastListeningPort);
                _multiCastReceiver.Open();
                _multiCastReceiver.Start();
                _multiCastReceiver.ReceiveEvent += MultiCastReceiverReceiveEvent;

                _multiCastSender = new SbfUdpMulticastSender(
                    SbfProxyConfigContainer.MulticastListeningGroup, SbfProxyConfigContainer.MulticastListeningPort);
                _multiCastSender.Open();

                // Fixes the filter text that outgoing messages carry and that incoming messages
                // must match exactly.
                RecalcFilter();

                // Names treated as this machine when OnlyLocalHostFilter is on; SetReadOnly
                // freezes the table, and a missing name reads back as null.
                _localName["localhost"] = true;
                _localName["127.0.0.1"] = true;
                _localName[System.Net.Dns.GetHostName()] = true;
                _localName.SetReadOnly();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so Instance is still created even if opening a
                // socket failed.
                Log("ctor", "ERROR " + ex.Message);
                UbiLog.Exception(ex);
            }
        }

        /// <summary>
        /// Gets or sets the multicast filter.
        /// </summary>
        /// <value>The multicast filter.</value>
        public static string MulticastFilter
        {
            get { return SbfProxyConfigContainer.MulticastFilter; }
            set { SbfProxyConfigContainer.MulticastFilter = value; }
        }

        /// <summary>
        /// Changes _filter at once, so from now on this process only exchanges messages with peers
        /// whose filter also includes the session id.
        /// </summary>
        public void EnableTSEFilter()
        {
            SbfProxyConfigContainer.TseFilter = true;
            RecalcFilter();
        }

        public void DisableTSEFilter()
        {
            SbfProxyConfigContainer.TseFilter = false;
            RecalcFilter();
        }
        /// <summary>
        /// Gets a value indicating whether [only local host filter].
        /// </summary>
        /// <value><c>true</c> if [only local host filter]; otherwise, <c>false</c>.</value>
        public bool OnlyLocalHostFilter
        {
            get
            {
                return _onlyLocalHostFilter;
            }
            set
            {
                _onlyLocalHostFilter = value;
            }
        }

        /// <summary>
        /// Recalcs the filter.
        /// </summary>
        private void RecalcFilter()
        {
            // With filter "Default" and the TSE flag on in session 2, _filter becomes "Default_2",
            // isolating processes of different sessions.
            _filter = MulticastFilter;
            if (SbfProxyConfigContainer.TseFilter)
            {
                _filter = _filter + "_" + Process.GetCurrentProcess().SessionId;
            }

            Log("RecalcFilter", "_filter = " + _filter);
        }

        /// <summary>
        /// Gets or sets the main host name.
        /// </summary>
        /// <value>The name of the main host.</value>
        public string MainHostName { get; set; }

        /// <summary>
        /// Gets or sets the main host port.
        /// </summary>
        /// <value>The main host port.</value>
        public int MainHostPort
        {
            get
            {
                return _mainHostPort;
            }

            set
            {
                _mainHostPort = value;
                Log("MAIN_HOST_PORT", "_mainHostPort = " + _mainHostPort);
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public static void Reset()
        {
            Instance.ResetInstance();
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        private void ResetInstance()
        {
            // Only host and port are cleared; a new search in DiscoverConnectionInfo runs only
            // while the accumulated _discoverDelay is still under MAX_DELAY.
            MainHostName = null;
            _mainHostPort = -1;
        }

        #region multicast

        private void DiscoverConnectionInfo()
        {
            // -1 marks that discovery was never requested; moving it to 0 also turns on SEND_CMD
            // logging in SendCmd.
            if (_discoverDelay < 0)
            {
                _discoverDelay = 0;
            }

            // The host and port are filled in on the receiver's thread, so this loop just polls.
            // Starting from 0, it sends at most 20 StartDiscover messages over 10000 ms.
            while ((MainHostName == null || _mainHostPort < 0) && _discoverDelay < MAX_DELAY)
            {
                SendCmd(CmdStartDiscover);
                UbiCore.Sleep(500);
                _discoverDelay += 500;
            }
            
            Log("DISCOVER", "Discover main Host:" + MainHostName + ":" + _mainHostPort +
                            " >>>TSE Id = " + Process.GetCurrentProcess().SessionId);
        }

        public string GetMainHost()
        {
            DiscoverConnectionInfo();
            return MainHostName;
        }

        public int GetMainHostPort()
        {
            DiscoverConnectionInfo();
            return _mainHostPort;
        }

        public void SendCmd(string cmd)
        {
            // With _filter "Default_2", host "pc01" and no port yet, this gives
            // "StartDiscover/Default_2/pc01:-1"; a null host becomes empty text.
            string msg = cmd + "/" + _filter + "/" + MainHostName + ":" + _mainHostPort;
            
            // Outgoing messages are logged only from the first discovery call until the delay
            // budget is used up.
            if (_discoverDelay >= 0 && _discoverDelay < MAX_DELAY)
            {
                Log("SEND_CMD", msg);    
            }
            
            _multiCastSender.Send(msg);
        }

        private void MultiCastReceiverReceiveEvent(object sender, SbfUdpMulticastReceiver.ReceiveEventArgs e)
        {
            try
            {
                // Fields are cmd, filter and address in that order, matching the layout built by
                // SendCmd.
                string[] fld = e.Message.Split('/');
                if (fld.Length <= 1)
                {
                    return;
                }

                string cmd = fld[0];
                string filter = fld[1];
                string address = fld[2];
                if (!_filter.Equals(filter))
                {
                    return;
                }

                // Only a process that already has a port answers a StartDiscover, and it does so
                // through the background thread rather than replying here.
                if (!cmd.Equals(CmdIsAlive) && cmd.Equals(CmdStartDiscover) && _mainHostPort != -1)
                {
                    // Do not send a lot of CmdAnnonce - Just one while this process is alive.
                    // This will be handled in the backGround thread process
                    _discoverStartTime = new UbiTimestamp();
                    Log("RECEIVE_MSG", "Message : " + e.Message); 
                }
  
                if (cmd.Equals(CmdAnnonce))
                {
                    // "pc01:8080" gives host "pc01" and port 8080; if the port part does not
                    // parse, the host is still taken and the old port kept.
                    string[] s = address.Split(':');
                    string hostname = s[0];
                    if (!_onlyLocalHostFilter || _localName[hostname] != null)
                    {
                        Log("RECEIVE_MSG", "Message : " + e.Message);    
                        MainHostName = hostname;
                        int port;
                        if (int.TryParse(s[1], out port))
                        {
                            _mainHostPort = port;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log("ReceiveEvent", "ERROR " + ex.Message);
                UbiLog.Exception(ex);
            }
        }

        /// <summary>
        /// Must be called for this process to send Annonce or IsAlive at all; receiving and
        /// discovery work without it.
        /// </summary>
        public void InitBackgroundThread()
        {
            _backgroundThread = new BackgroundThread(this);
            _backgroundThread.Start();
        }

        /// <summary>
        /// Logs the specified evt.
        /// </summary>
        /// <param name="evt">The evt.</param>
        /// <param name="msg">The MSG.</param>
        private void Log(string evt, string msg)
        {
            // The log category includes the process id, so entries from several processes sharing
            // one log can be told apart.
            UbiLog.Info("Multicast." + Process.GetCurrentProcess().Id, evt, "SbfMulticastHelper: " + msg);

            if (!_enableConsole)
            {
                return;
            }

            Console.Out.WriteLine(evt + " <> " + msg);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable console].
        /// </summary>
        /// <value><c>true</c> if [enable console]; otherwise, <c>false</c>.</value>
        public bool EnableConsole
        {
            get { return _enableConsole; }
            set { _enableConsole = value; }
        }

        #endregion

        #endregion
    }
}
