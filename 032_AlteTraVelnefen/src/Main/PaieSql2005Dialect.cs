/*
 * SQL Server 2005 dialect for the payroll database, held in one shared instance. It starts from
 * the base dialect's connection values, and when the Company setter is given a company, those
 * values are replaced by the company's server, database, URL, login and password, which the
 * overridden properties then return.
 */
using Valdera.Kernel.Sql;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Velnefen.Main
{
  public sealed class PaieSql2005Dialect : UbiSqlServer2005Dialect
  {
   
    /// <summary>
    /// Created on the first read of Instance and reused afterwards.
    /// </summary>
    private static PaieSql2005Dialect _instance = null;
    private string _nomServeur = null;
    private string _nomBase = null;
    private string _url = null;
    private string _login = null;
    private string _password = null;

    private PaieSql2005Dialect()
      : base("PaieSql2005Dialect", false)
    {
      // Copies the base values so that the overrides return them until a company is set; the
      // server and database names stay null until then.
      _url = base.Url;
      _login = base.Login;
      _password = base.Password;
    }

    public static PaieSql2005Dialect Instance
    {
      get
      {
        if (_instance == null)
          _instance = new PaieSql2005Dialect();
        return _instance;
      }
    }

    internal IBaseSociete Company
    {
      set
      {
        this._nomServeur = value.Helper.NomServeurPourConnexion;
        this._nomBase = value.NomBase;
        this._url = value.Helper.GetUrl(this);
        this._login = value.Helper.GetLogin();
        // The helper returns the password as a SecureString; it is turned into a plain string here
        // because Password must return a string.
        this._password = Sage.Common.Tools.Base.SecureStringExtensions.ConvertToUnsecureString(value.Helper.GetMotPasse());
      }
    }

    public override string Url
    {
      get { return _url; }
    }

    public override string Login
    {
      get { return _login; }
    }

    public override string Password
    {
      get { return _password; }
    }

    public string NomBase
    {
      get { return _nomBase; }
    }

    public string NomServeur
    {
      get { return _nomServeur; }
    }
  }
}
