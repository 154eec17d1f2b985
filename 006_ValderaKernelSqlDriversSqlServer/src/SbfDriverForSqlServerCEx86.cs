/*
 * Declares a concrete driver class with no members; all behavior comes from
 * SbfDriverForSqlServerCEAbstract.
 */
using Valdera.Kernel.Sql.Drivers.Interface;

using Valdera.Kernel.Sql.Drivers.SqlServerCE.Astract;

namespace Valdera.Kernel.Sql.Drivers.SqlServerCE.x86
{
    /// <summary>
    /// The attribute links this class to the ISbfDriverForSqlServerCE type.
    /// </summary>
    [SbfDriver(typeof(ISbfDriverForSqlServerCE))]
    public class SbfDriverForSqlServerCEx86 : SbfDriverForSqlServerCEAbstract
    {
    }
}
