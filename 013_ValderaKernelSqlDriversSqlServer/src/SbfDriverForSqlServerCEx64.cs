namespace Valdera.Kernel.Sql.Drivers.SqlServerCE.x64
{
    using Valdera.Kernel.Sql.Drivers.Interface;
    using Valdera.Kernel.Sql.Drivers.SqlServerCE.Astract;

    /// <summary>
    /// Driver for SQL SERVER CE
    /// </summary>
    [SbfDriver(typeof(ISbfDriverForSqlServerCE))]
    public class SbfDriverForSqlServerCEx64 : SbfDriverForSqlServerCEAbstract
    {
    }
}
