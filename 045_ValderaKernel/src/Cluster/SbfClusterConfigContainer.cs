/*
 * Keeps a process-wide default cluster name, starting as "localhost"; InitConfig replaces it with
 * the configured value for the default-cluster-name key, and falls back to "localhost" when that
 * key has no value.
 */
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Cluster
{
  public class SbfClusterConfigContainer : UbiConfiguration.AbstractConfigContainer
  {
    public static string DefaultClusterName = "localhost";
    private static SbfClusterConfigContainer _configContainer = new SbfClusterConfigContainer();

    protected override void InitConfig() => SbfClusterConfigContainer.DefaultClusterName = SctConfiguration.GetStringValue(UbiConfigurationKeys.DefaultClusterName, "localhost");
  }
}
