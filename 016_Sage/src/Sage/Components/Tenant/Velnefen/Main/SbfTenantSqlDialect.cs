// Filename    : SbfTenantSqlDialect.cs
// Description : This class allow Velnefen to create or read information in SQL Server DB , then to execute a query.

using Valdera.Kernel.Sql;

namespace Sage.Components.Tenant.Velnefen.Main
{
  public sealed class SbfTenantSqlDialect : SbfSqlServerDialect
  {
    
    #region  Constructors

    /// <summary>
    /// Private, so Instance is the only way to get one. It is created on first read and the same
    /// object is returned afterwards.
    /// </summary>
    private SbfTenantSqlDialect() : base("SbfTenantSqlDialect", false)
    {
    }

    #endregion

    #region Properties

    private static SbfTenantSqlDialect _instance;
    public static SbfTenantSqlDialect Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new SbfTenantSqlDialect();
        }
        return _instance;
      }
    }

    #endregion

  }
}
