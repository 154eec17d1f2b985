/*
 * Wraps an update client: it checks a remote update service for the product's updates and feeds,
 * downloads chosen updates asynchronously and runs installers through cmd. Settings come from
 * configuration when the object is created and can be changed through the properties before first
 * use, because Initialize builds the client only once, on the first Connect, AvailableUpdates,
 * AvailableFeeds or download. Initialize maps each returned update to its wrapper in
 * _wrapperByObject, which the client's event handlers use to report progress and completion in
 * wrapper terms. A download batch ends when _pendingUpdates becomes empty and the stored callback
 * receives the successful downloads.
 */
using System;
using System.Threading;
using Sage.Ssdp.Security.Client;
using Sage.Common.Tools.Configuration;

using Valdera.Kernel.Http;

namespace Valdera.Kernel.Core.SageUpdate
{
  public class SbfSageUpdateService
  {
    private string _productId = SctConfiguration.GetStringValue(UbiConfigurationKeys.SageUpdateProductId, null);
    private string _versionId = SctConfiguration.GetStringValue(UbiConfigurationKeys.SageUpdateVersionId, null);
    private string _downloadFolder = SctConfiguration.GetStringValue(UbiConfigurationKeys.SageUpdateDownloadFolder, null);
    /// <summary>
    /// Used when configuration has no service address.
    /// </summary>
    private string _serviceURI = SctConfiguration.GetStringValue(UbiConfigurationKeys.SageUpdateServiceURI, @"https://update.vendor.example/au/services/UpdateService");

    /// <summary>
    /// Starts at the client's DEFAULT_DATE and is passed to the feed query.
    /// </summary>
    private System.DateTime _feedsOffsetDateTime = AutoUpdateClient.DEFAULT_DATE;

    private AutoUpdateClient _updateClient;
    private SbfSageUpdateSoftware[] _availableUpdates;
    private SbfSageUpdateFeed[] _availableFeeds;

    /// <summary>
    /// Filled by Initialize; the event handlers look the client's update objects up here.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<ISoftwareUpdate, SbfSageUpdateSoftware> _wrapperByObject = new();
    private readonly System.Collections.Generic.List<SbfSageUpdateSoftware> _successfullDownloads = new();
    /// <summary>
    /// Downloads started but not yet completed; empty means the batch is finished.
    /// </summary>
    private readonly System.Collections.Generic.List<SbfSageUpdateSoftware> _pendingUpdates = new();

    private DownloadCompletedCallbackDef _downloadCompletedCallback;
    private ProgressUpdatedCallbackDef _progressUpdatedCallback;
    private LogMessageCallbackDef _logMessageCallback;
    private AllDownloadsCompletedCallbackDef _allDownloadsCompletedCallbackDef;

    #region " Interface def "

    public delegate void DownloadCompletedCallbackDef(int requestId, SbfSageUpdateSoftware update, bool success, string message);
    /// <summary>
    /// The cancel flag is passed by ref straight through from the client's event, so a value the
    /// callback sets reaches the client.
    /// </summary>
    public delegate void ProgressUpdatedCallbackDef(int requestId, SbfSageUpdateSoftware update, int progress, int bytesReceived, ref bool cancel);
    public delegate void LogMessageCallbackDef(string logMessage);
    public delegate void AllDownloadsCompletedCallbackDef(SbfSageUpdateSoftware[] successfullDownloads);

    #endregion

    #region " Public members "

    /// <summary>
    /// Only read by Initialize, so a value set after the client exists is not used.
    /// </summary>
    public System.DateTime FeedsOffsetDateTime
    {
      get => _feedsOffsetDateTime;
      set => _feedsOffsetDateTime = value;
    }

    /// <summary>
    /// Like VersionId and ServiceURI, only read when Initialize first builds the client.
    /// </summary>
    public string ProductId
    {
      get => _productId;
      set => _productId = value;
    }

    public string VersionId
    {
      get => _versionId;
      set => _versionId = value;
    }

    /// <summary>
    /// Checked and given to the client on every AsyncDownloadUpdates call.
    /// </summary>
    public string DownloadFolder
    {
      get => _downloadFolder;
      set => _downloadFolder = value;
    }

    public string ServiceURI
    {
      get => _serviceURI;
      set => _serviceURI = value;
    }

    /// <summary>
    /// The first read connects; later reads return the array from that first check.
    /// </summary>
    public SbfSageUpdateSoftware[] AvailableUpdates
    {
      get
      {
        Initialize();
        return _availableUpdates;
      }
    }

    public SbfSageUpdateFeed[] AvailableFeeds
    {
      get
      {
        Initialize();
        return _availableFeeds;
      }
    }

    public DownloadCompletedCallbackDef DownloadCompletedCallback
    {
      get => _downloadCompletedCallback;
      set => _downloadCompletedCallback = value;
    }

    public ProgressUpdatedCallbackDef ProgressUpdatedCallback
    {
      get => _progressUpdatedCallback;
      set => _progressUpdatedCallback = value;
    }

    public LogMessageCallbackDef LogMessageCallback
    {
      get => _logMessageCallback;
      set => _logMessageCallback = value;
    }

    public void Connect()
    {
      Initialize();
    }

    public void AsyncDownloadUpdates(AllDownloadsCompletedCallbackDef allDownloadsCompletedCallbackDef)
    {
      AsyncDownloadUpdates(allDownloadsCompletedCallbackDef, AvailableUpdates);
    }

    /// <summary>
    /// Returns right after starting one asynchronous download per update. The folder check throws
    /// before any connection attempt. Updates must come from AvailableUpdates, because the
    /// completion handler looks their client objects up in _wrapperByObject.
    /// </summary>
    public void AsyncDownloadUpdates(AllDownloadsCompletedCallbackDef allDownloadsCompletedCallbackDef, params SbfSageUpdateSoftware[] updates)
    {
      if (string.IsNullOrEmpty(_downloadFolder))
      {
        throw new UbiException("Download folder was not provided !! ");
      }
      Initialize();
      _updateClient.DownloadDir = _downloadFolder;

      _successfullDownloads.Clear();

      _allDownloadsCompletedCallbackDef = allDownloadsCompletedCallbackDef;
      foreach (var update in updates)
      {
        _pendingUpdates.Add(update);

        _updateClient.DownloadUpdateAsync(update.SoftwareUpdate);
      }
    }

    /// <summary>
    /// Runs every installer in order in one hidden cmd process on a separate thread without waiting
    /// for it. With A.exe having parameters "/quiet" and B.exe none, the arguments are /c "A.exe"
    /// /quiet &amp;&amp; "B.exe", so B runs only if A exits successfully.
    /// </summary>
    public void InstallUpdates(bool closeCurrentProcess, params SbfSageUpdateSoftware[] updates)
    {
      var thread = new Thread(() =>
      {
        var commands = new string[updates.Length];
        for (int i = 0; i < updates.Length; i++)
        {
          var update = updates[i];

          if (!string.IsNullOrEmpty(update.Parameters))
          {
            commands[i] = "\"" + update.FileName + "\" " + update.Parameters;
          }
          else
          {
            commands[i] = "\"" + update.FileName + "\"";
          }
        }

        var allCommands = string.Join(" && ", commands);
        allCommands = "/c " + allCommands;

        var process = new System.Diagnostics.Process();
        process.StartInfo = new System.Diagnostics.ProcessStartInfo(@"cmd", allCommands);
        process.StartInfo.RedirectStandardOutput = false;
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.CreateNoWindow = true;
        process.Start();
      });
      thread.Start();

      if (closeCurrentProcess)
      {
        Thread.Sleep(500); // To make sure the cmd process has started ...
        // Closes the Windows Forms application; the cmd process started above is a separate
        // process.
        System.Windows.Forms.Application.Exit();
      }
    }

    #endregion

    #region " Private members "

    /// <summary>
    /// Returns at once when the client already exists. Product and version are required, and proxy
    /// use, address and credentials come from the shared HTTP configuration.
    /// </summary>
    private void Initialize()
    {
      if (_updateClient != null)
      {
        return;
      }

      if (string.IsNullOrEmpty(_productId))
      {
        throw new UbiException("ProductId was not provided !! ");
      }

      if (string.IsNullOrEmpty(_versionId))
      {
        throw new UbiException("Version was not provided !! ");
      }

      _updateClient = new AutoUpdateClient
      {
        UseProxy = SbfHttpConfigContainer.UseProxy
      };

      // Useful with charles, permits to log all request engine
      if (!string.IsNullOrEmpty(SbfHttpConfigContainer.UrlProxy))
      {
        _updateClient.UseDefaultProxy = false;
        _updateClient.ProxyAddress = SbfHttpConfigContainer.UrlProxy;
      }

      if (!string.IsNullOrEmpty(SbfHttpConfigContainer.LoginProxy) && !string.IsNullOrEmpty(SbfHttpConfigContainer.PwdProxy))
      {
        _updateClient.UseDefaultProxyCredentials = false;

        var login = SbfHttpConfigContainer.LoginProxy.Split(new string[] { @"\" }, System.StringSplitOptions.None);
        if (login.Length > 1)
        {
          _updateClient.ProxyCredentialDomain = login[0];
          _updateClient.ProxyCredentialUsername = login[1];
        }
        else
        {
          _updateClient.ProxyCredentialUsername = SbfHttpConfigContainer.LoginProxy;
        }
        _updateClient.ProxyCredentialPassword = SbfHttpConfigContainer.PwdProxy;
      }

      if (!string.IsNullOrEmpty(_serviceURI))
      {
        _updateClient.UpdateServiceUri = _serviceURI;
      }

      // The install description sent with the check carries a fixed attribute marking the call as
      // manual.
      var appInstall = new AppInstall
      {
        ProductId = ProductId,
        VersionId = VersionId,
        Attributes = new IAttribute[]
        {
          new Sage.Ssdp.Security.Client.Attribute
          {
            Key = "SSDPinvoke",
            Value = "manual"
          }
        }
      };

      ICheckForUpdateResponse updates = null;
      try
      {
        updates = _updateClient.CheckForUpdatesExWithFeeds(appInstall, _feedsOffsetDateTime);
      }
      catch (Exception e)
      {
        // Any client failure is rethrown as UbiException with the original as inner exception.
        throw new UbiException(e, "Could not connect to AutoUpdate server : " + e.Message);
      }

      var softwares = updates.Updates;
      // Null or empty results become empty arrays, so callers can iterate without a null check.
      if (softwares == null || softwares.Length == 0)
      {
        _availableUpdates = new SbfSageUpdateSoftware[0];
      }
      else
      {
        _availableUpdates = new SbfSageUpdateSoftware[softwares.Length];
        for (int i = 0; i < softwares.Length; i++)
        {
          _availableUpdates[i] = new SbfSageUpdateSoftware(softwares[i]);
          _wrapperByObject[softwares[i]] = _availableUpdates[i];
        }
      }

      var feeds = updates.Feeds;
      if (feeds == null || feeds.Length == 0)
      {
        _availableFeeds = new SbfSageUpdateFeed[0];
      }
      else
      {
        _availableFeeds = new SbfSageUpdateFeed[feeds.Length];
        for (int i = 0; i < _availableFeeds.Length; i++)
        {
          _availableFeeds[i] = new SbfSageUpdateFeed(feeds[i]);
        }
      }

      // Handlers are attached after the wrapper map is filled, so events for the returned updates
      // can be mapped to their wrappers.
      _updateClient.DownloadCompleted += UpdateClientDownloadCompleted;
      _updateClient.LogMessage += UpdateClientLogMessage;
      _updateClient.ProgressUpdated += UpdateClientProgressUpdated;
    }

    private bool CheckIfFinished()
    {
      return _pendingUpdates.Count == 0;
    }

    #endregion

    #region " Event handlers "

    private void UpdateClientProgressUpdated(int requestId, ISoftwareUpdate update, int progress, int bytesReceived, ref bool cancel)
    {
      if (_progressUpdatedCallback != null)
      {
        var wrapper = _wrapperByObject[update];
        _progressUpdatedCallback(requestId, wrapper, progress, bytesReceived, ref cancel);
      }
    }

    private void UpdateClientLogMessage(string logMessage)
    {
      if (_logMessageCallback == null)
      {
        return;
      }

      _logMessageCallback(logMessage);
    }

    /// <summary>
    /// Marks the update finished, keeps it if it succeeded and reports it; once nothing is pending,
    /// the stored callback gets the successful wrappers. With three updates where the second fails,
    /// the callback receives the first and third after the last completes.
    /// </summary>
    private void UpdateClientDownloadCompleted(int requestId, ISoftwareUpdate update, bool success, string message)
    {
      var wrapper = _wrapperByObject[update];
      _pendingUpdates.Remove(wrapper);
      if (success)
      {
        _successfullDownloads.Add(wrapper);
      }

      if (_downloadCompletedCallback != null)
      {
        _downloadCompletedCallback(requestId, wrapper, success, message);
      }

      if (CheckIfFinished())
      {
        _allDownloadsCompletedCallbackDef(_successfullDownloads.ToArray());
      }
    }

    #endregion
  }
}
