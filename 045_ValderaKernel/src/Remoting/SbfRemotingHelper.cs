/*
 * Opens TCP remoting server channels and publishes well-known service types on them, including one
 * shared callback port for the process. The callback overloads all lead to one method. It reuses
 * the cached CallBackPort, or uses the single configured port, or walks a configured "min-max"
 * range until a channel opens. The first port that works is stored in CallBackPort, so later
 * callback services share it. Every path goes through AllocateTcpServerChannel, which names the
 * channel after its port, so repeated calls reuse the registered channel and only add another
 * service URL.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Remoting
{

  public static class SbfRemotingHelper
  {

    /// <summary>
    /// Stays -1 until a callback allocation succeeds; after that, every callback service is
    /// registered on this port instead of probing for a new one.
    /// </summary>
    public static int CallBackPort { get; private set; } = -1;

    internal static void AllocateTcpServerChannel(System.Type serviceType, string serviceUrl, int port)
    {
      AllocateTcpServerChannel(serviceType, serviceUrl, port, null, WellKnownObjectMode.Singleton);
    }

    internal static void AllocateTcpServerChannel(System.Type serviceType, string serviceUrl, int port, IServerChannelSinkProvider provider, WellKnownObjectMode objectMode)
    {
      string channelName = GetCallbackChannelName(port);
      // Turns custom errors off for all remoting in the process, so remote callers receive full
      // exception details rather than a generic error.
      if (RemotingConfiguration.CustomErrorsMode != CustomErrorsModes.Off)
        RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
      IDictionary properties = new System.Collections.Hashtable();
      properties["port"] = port;
      properties["name"] = channelName; // needed for callback purpose;
      BinaryServerFormatterSinkProvider serverProvider;
      serverProvider = new BinaryServerFormatterSinkProvider(); // the channel properties are none of its own (Mono rejects them)
      // Full rather than Low lets incoming calls carry any serializable type, including remoted
      // object references, instead of only the restricted low set.
      serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
      if (provider != null)
      {
        // The extra provider is chained after the binary formatter, so its sink receives messages
        // that are already deserialized.
        serverProvider.Next = provider;
      }

      TcpServerChannel channel;
      // Looks the channel up by its port-derived name, for example "tcp-server-5000", so a second
      // service on the same port reuses the channel instead of binding the port again.
      channel = ((TcpServerChannel)ChannelServices.GetChannel(channelName));
      if (channel == null)
      {
        channel = new TcpServerChannel(properties, serverProvider);
        ChannelServices.RegisterChannel(channel, false);
      }

      // Runs even when the channel already existed, so several services can share one port under
      // different URLs.
      RemotingConfiguration.RegisterWellKnownServiceType(serviceType, serviceUrl, objectMode);
      UbiLog.Info("ProxyLayer", "Public service " + serviceType.Name + " at url " + serviceUrl + " on port " + port);
    }

    private static string GetCallbackChannelName(int port)
    {
      return "tcp-server-" + port;
    }

    internal static int AllocateCallbackTcpServerChannel(Type serviceType, string serviceUrl)
    {
      return AllocateCallbackTcpServerChannel(serviceType, serviceUrl, null, WellKnownObjectMode.Singleton);
    }

    internal static int AllocateCallbackTcpServerChannel(Type serviceType, string serviceUrl, WellKnownObjectMode objectMode)
    {
      return AllocateCallbackTcpServerChannel(serviceType, serviceUrl, null, objectMode);
    }

    internal static int AllocateCallbackTcpServerChannel(Type serviceType, string serviceUrl, IServerChannelSinkProvider provider, WellKnownObjectMode objectMode)
    {
      int port;

      // A callback port that was already allocated is always reused; a failure here is wrapped and
      // thrown, with no fallback to another port.
      if (CallBackPort != -1)
      {
        try
        {
          AllocateTcpServerChannel(serviceType, serviceUrl, CallBackPort, provider, objectMode);
          port = CallBackPort;
        }
        catch (Exception e)
        {
          throw new UbiException(e, "REMOTING : could not allocate callback channel on port " + SbfRemotingConfigContainer.CallbackListeningPort);
        }
      }
      else
      {
        // When a range is set, it takes precedence over the single CallbackListeningPort setting.
        string range = SbfRemotingConfigContainer.CallbackListeningPortRange;
        if (string.IsNullOrEmpty(range))
        {
          port = SbfRemotingConfigContainer.CallbackListeningPort;
          try
          {
            AllocateTcpServerChannel(serviceType, serviceUrl, SbfRemotingConfigContainer.CallbackListeningPort, provider, objectMode);
            CallBackPort = port;
            return port;
          }
          catch (Exception e)
          {
            throw new UbiException(e, "REMOTING : could not allocate callback channel on port " + SbfRemotingConfigContainer.CallbackListeningPort);
          }
        }
        else
        {
          // The expected form is "min-max", for example "5000-5002"; text that does not split into
          // exactly two integer parts with min not above max is rejected before any port is tried.
          string[] ports = range.Split('-');
          if (ports.Length != 2) throw new UbiException("Invalid port range specification : " + range);
          int minPort;
          if (!int.TryParse(ports[0], out minPort))
            throw new UbiException("Could not parse min port from range  : " + range);
          int maxPort;
          if (!int.TryParse(ports[1], out maxPort))
            throw new UbiException("Could not parse max port from range  : " + range);
          if (minPort > maxPort)
            throw new UbiException("Invalid port range specification (2) : " + range);
         
          // Ports are tried in ascending order, and any exception counts as a busy port. With
          // "5000-5002", if 5000 fails and 5001 opens, 5001 is cached and returned and 5002 is
          // never tried; a range whose min equals its max tries one port.
          for (int i = minPort; i <= maxPort; i++)
          {   
            port = i;
            try
            {
              AllocateTcpServerChannel(serviceType, serviceUrl, i, provider, objectMode);
              CallBackPort = port;
              return port;
            }
            catch (Exception)
            {
              continue;
            }
          }
          throw new UbiException("REMOTING : could not allocate any callback channel, all the ports from range '" + range + "' were already in use.");
        }           
      }
      // Only the cached-port branch reaches this line; the other branches return or throw on their
      // own.
      return port;
    }
  }
}
