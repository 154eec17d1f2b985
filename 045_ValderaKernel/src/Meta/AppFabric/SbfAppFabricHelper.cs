using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Meta.AppFabric
{
    /// <summary>
    /// Access to the distributed cache driver, when a plug-in provides one.
    /// </summary>
    public static class SbfAppFabricHelper
    {
        public static ISbfDriverForAppFabric Driver => SbfSqlDriversManager.Instance.AppFabric;
    }
}
