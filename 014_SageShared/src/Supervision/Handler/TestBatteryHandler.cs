/*
 * Serves the supervision HTTP endpoint. Under a lock, each request reads the initializer path from
 * TestBatteryConfig, reloads and rebuilds the test tree when the file is new or changed, and runs
 * the tree through DoTest. It then logs the results and writes one of three responses chosen by
 * query parameters: full XML of the tree, the status name alone, or a load-balancer verdict.
 * Load-balancer requests rerun the tests only when the last status is Error, Global_Error or
 * Unknown; otherwise they answer from the stored status. Errors caught while loading configuration
 * in the constructor are reported on every request instead.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using Sage.Shared.Supervision.Config;
using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Util;
using Sage.Shared.Diagnostics.Core;
using System.Web.SessionState;

namespace Sage.Shared.Supervision.Handler
{
    public class TestBatteryHandler : IHttpHandler, IRequiresSessionState
    {
        private readonly TestBatteryConfig _config;
        private CComponentTest _tester;
        private readonly string _errorMessage;
        private string _lastLoadPath = null;
        private DateTime? _lastLoadDate = null;
        /// <summary>
        /// Status of the most recent run; it starts at Unknown so the first load-balancer request
        /// always runs the tests.
        /// </summary>
        private enumStatus _lastStatus = enumStatus.Unknown;
        private CComponentTestInitializer _testInitializer;
        /// <summary>
        /// Returning true lets ASP.NET reuse one instance across requests, so the instance fields
        /// keep state between requests and _syncRoot serializes access to them.
        /// </summary>
        public bool IsReusable { get { return true; } }
        private bool _isOnline = true;
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Static, and shared with CComponentTest, which logs through GetLogger. Unless SetLogger
        /// set one, it is created on the first request from the initializer's LogPath.
        /// </summary>
        private static ILogger _logger = null;
        /// <summary>
        /// Static switch read only by the load-balancer branch; false answers "NODE OFFLINE" with
        /// 503 while tests still run as usual.
        /// </summary>
        public static bool IsEnable { get; set; } = true;

        /// <summary>
        /// Any exception while loading configuration is kept as text (message, inner message and
        /// stack trace), so the handler can still be built and reports the text on each request.
        /// </summary>
        public TestBatteryHandler()
        {
            try
            {
                _config = TestBatteryConfig.GetConfig();
            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                if (exc.InnerException != null) _errorMessage += exc.InnerException.Message;
                if (exc.StackTrace != null) _errorMessage += exc.StackTrace;
            }
        }
        
        /// <summary>
        /// Configure la classe afin d'utiliser un logger personnalisé
        /// </summary>
        /// <param name="logger">Logger personnalisé implémentant ILogger</param>
        public static void SetLogger(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Retourne le logger courant du TestBatteryHandler.
        /// </summary>
        /// <returns>Un objet implementant l'interface ILogger.</returns>
        public static ILogger GetLogger()
        {
            return _logger;
        }

        private enum ExecutionMode { Full, Simple, LoadBalancer }

        /// <summary>
        /// LoadBalancer takes precedence over Robot: "?Robot=1&amp;LoadBalancer=1" gives
        /// LoadBalancer, "?Robot=1" gives Simple, and neither gives Full.
        /// </summary>
        private ExecutionMode GetExecutionMode(HttpContext context)
        {
            ExecutionMode mode = ExecutionMode.Full;
            String robot = context.Request["Robot"];
            if (!string.IsNullOrEmpty(robot))
                mode = ExecutionMode.Simple;
            
            String loadbalancer = context.Request["LoadBalancer"];
            if (!string.IsNullOrEmpty(loadbalancer))
                mode = ExecutionMode.LoadBalancer;

            return mode;
        }


        public void ProcessRequest(HttpContext context)
        {
            ExecutionMode execMode = ExecutionMode.Full;
            
            // The whole request runs under the lock, so concurrent requests queue and the test
            // tree is never run twice at once.
            lock (_syncRoot)
            try
            {
                execMode = GetExecutionMode(context);

                // A stored constructor error ends the request here, with 503 for the load balancer
                // and the default status code otherwise, before any test or log runs.
                if (!String.IsNullOrEmpty(_errorMessage))
                {
                    if (execMode == ExecutionMode.LoadBalancer)
                        context.Response.StatusCode = 503;
                    context.Response.ContentEncoding = System.Text.Encoding.UTF8;
                    context.Response.ContentType = "text/plain";
                    context.Response.Write(_errorMessage);
                    return;
                }
             
                // A value containing "~" is mapped to a physical path; any other value is used as
                // it stands.
                String filename = _config.FileComponentTestInitailizer;
                if (filename.IndexOf("~") >= 0)
                    filename = HttpContext.Current.Server.MapPath(filename);


                // Started before a possible reload, so TotalTimeTest includes the loading time on
                // requests that reload.
                UTimer timer = new UTimer();
                
                // A reload rebuilds the whole tree from the file with no parent for the root, so
                // statuses from earlier runs are dropped.
                if (NeedToReloadConfig(filename))
                {
                    _testInitializer = CComponentTestInitializer.LoadFromFile(filename);
                    _tester = _testInitializer.Build(null);

                    _lastLoadPath = filename;
                    _lastLoadDate = DateTime.Now;
                }

                // An empty LogPath falls back to Logger's default folder.
                if (_logger == null)
                    _logger = new Logger(_testInitializer.LogPath);

                if (execMode == ExecutionMode.LoadBalancer)
                    _logger.DoLog("Requesting supervision load balancer handler");
                else
                    _logger.DoLog("Requesting supervision handler");


                // An offline.txt at the site root forces offline whatever IsOnline says; it is
                // checked on every request, so adding or removing the file takes effect without a
                // reload.
                if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/offline.txt"))) {
                    _isOnline = false;
                }
                else {
                    _isOnline = _testInitializer.IsOnline;
                }

                //Pour ne pas relancer les tests à chaque loadbalancing si tout se passe bien
                if (execMode != ExecutionMode.LoadBalancer ||
                    (execMode == ExecutionMode.LoadBalancer &&
                    (_lastStatus == enumStatus.Error || _lastStatus == enumStatus.Global_Error || _lastStatus == enumStatus.Unknown)))
                {

                    _tester.Status = enumStatus.Global_Ok;
                    _logger.DoLog("Lauching test");
                    _tester.DoTest(context);

                    timer.Stop();
                    _tester.AddInformation(new CComponentInformation("TotalTimeTest (ms)", timer.ResultMilliSecond()));
                    _logger.DoLog("Test complete in : " + timer.ResultMilliSecond());
                    // Stored for later load-balancer requests, which may answer from it without
                    // running the tests.
                    _lastStatus = _tester.Status;
                    timer.Dispose();
                }

                if (execMode == ExecutionMode.LoadBalancer)
                    _logger.DoLog("Global test result : " + _lastStatus.ToString());
                else
                {
                    _logger.DoLog("Global test result : " + _tester.Status.ToString());
                    _logger.DoLog("Error message : " + _tester.Errormessage);
                    _logger.DoLog("Tests details");
                    
                    foreach (CComponentTest t in _tester.Tests)
                    {
                        _logger.DoLog("Tests : " + t.Name);
                        _logger.DoLog("   status    : " + t.Status.ToString());
                        _logger.DoLog("   starttime : " + t.StartTime);
                        _logger.DoLog("   endtime   : " + t.EndTime);
                        _logger.DoLog("   error     : " + t.Errormessage);
                        _logger.DoLog("");
                        _logger.DoLog("   Information: ");
                        foreach (CComponentInformation info in t.Informations)
                        {
                            _logger.DoLog("        " + info.Name + " : " + info.Value);
                        }
                            
                        _logger.DoLog("");
                        _logger.DoLog("");
                    }
                    _logger.DoLog("Sending response");
                    _logger.DoLog("");
                }


                // Full and Simple return 503 for anything but Ok or Global_Ok, so warnings count
                // as failures there. LoadBalancer decides from _isOnline, IsEnable and
                // _lastStatus, where warnings pass as "TEST OK".
                switch (execMode)
                {
                    case ExecutionMode.Full:
                        context.Response.ContentEncoding = System.Text.Encoding.UTF8;
                        context.Response.ContentType = "text/xml";
                        // The XML body is written even when the status code is 503.
                        if (_tester.Status != enumStatus.Ok && _tester.Status != enumStatus.Global_Ok) {
                            context.Response.StatusCode = 503;
                        }
                        context.Response.Write(USerialization.XmlSerializeObjectInString(_tester, true));
                        break;

                    case ExecutionMode.Simple:
                        context.Response.ContentEncoding = System.Text.Encoding.UTF8;
                        context.Response.ContentType = "text/plain";
                        // Both Ok and Global_Ok count as success here; anything else returns 503.
                        if (_tester.Status != enumStatus.Ok && _tester.Status != enumStatus.Global_Ok) {
                            context.Response.StatusCode = 503;
                        }
                        context.Response.Write(_tester.Status.ToString());
                        break;

                    case ExecutionMode.LoadBalancer:
                        context.Response.ContentEncoding = System.Text.Encoding.UTF8;
                        context.Response.ContentType = "text/plain";
                        String ret = null;
                        // The offline check comes first, so an offline node answers "NODE OFFLINE"
                        // even when its tests pass. Example: an online node with Global_Warning
                        // answers "TEST OK" with the default status code.
                        if (_isOnline == false || IsEnable == false) {
                          context.Response.StatusCode = 503;
                          ret = "NODE OFFLINE";
                        }
                        else if (_lastStatus == enumStatus.Error || _lastStatus == enumStatus.Global_Error)
                        {
                            context.Response.StatusCode = 503;
                            ret = "TEST FAIL";
                        }
                        else
                        {
                            ret = "TEST OK";
                        }
                        context.Response.Write(ret);
                        _logger.DoLog("LoadBalancer RESPONSE : '" + ret + "'");
                        break;

                }
                
                
            }
            catch (Exception exc)
            {
                // Load-balancer callers get only a 503 "TEST FAIL"; other modes get the exception
                // text and stack trace with the default status code.
                context.Response.ContentEncoding = System.Text.Encoding.UTF8;
                context.Response.ContentType = "text/plain";
                if (execMode == ExecutionMode.LoadBalancer)
                {
                    context.Response.StatusCode = 503;
                    context.Response.Write("TEST FAIL");
                }
                else
                {
                    context.Response.Write(exc.Message);
                    if (exc.InnerException != null) context.Response.Write(exc.InnerException.Message);
                    if (exc.StackTrace != null) context.Response.Write(exc.StackTrace);
                }
            }
        }


        /// <summary>
        /// Reloads when nothing has been loaded yet, the path has changed, or the file was written
        /// after the last load. Example: loaded at 10:00 and saved at 10:05, the next request
        /// reloads and records its own time as the load time.
        /// </summary>
        private bool NeedToReloadConfig(String path)
        {
            if (_testInitializer == null)
                return true;

            if (_lastLoadPath == null)
                return true;

            if (_lastLoadDate.HasValue == false)
                return true;

            if (_lastLoadPath.Equals(path) == false)
                return true;

            DateTime filetime = new System.IO.FileInfo(path).LastWriteTime;
            if (filetime > _lastLoadDate.Value)
                return true;

            return false;
        }

        /// <summary>
        /// Null when loading the configuration failed in the constructor.
        /// </summary>
        public TestBatteryConfig Config
        {
            get { return _config; }
        }
    }
}
