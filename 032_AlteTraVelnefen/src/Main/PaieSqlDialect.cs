/*
 * Holds one shared SQL Server dialect whose connection values follow the current payroll company.
 * The constructor copies the base dialect's URL, login and password. Assigning Company replaces
 * them with the company helper's values. The overridden Url, Login and Password return whatever
 * was stored last. NomBase and NomServeur stay null until Company is assigned.
 */
using System.Security;
using Valdera.Kernel.Sql;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Velnefen.Main
{
  /// <summary>
  /// Dialecte SQL Server d'un dossier de paie : serveur, base et identifiants du dossier en cours.
  /// </summary>
  public sealed class PaieSqlDialect : SbfSqlServerDialect
  {
    private static PaieSqlDialect _instance = null;
    private string _nomServeur = null;
    private string _nomBase = null;
    private string _url = null;
    private string _login = null;
    private SecureString _password = null;

    private PaieSqlDialect()
      : base("PaieSqlDialect", false)
    {
      // Until Company is set, the connection values are those of the base dialect.
      _url = base.Url;
      _login = base.Login;
      _password = base.Password;
    }

    public static PaieSqlDialect Instance
    {
      get
      {
        // Created on first read; every later read returns this same instance, so a Company
        // assignment is seen by all callers.
        if (_instance == null)
          _instance = new PaieSqlDialect();
        return _instance;
      }
    }

    internal IBaseSociete Company
    {
      // Each assignment overwrites all five fields; a null company throws at the first line before
      // any field changes.
      set
      {
        this._nomServeur = value.Helper.NomServeurPourConnexion;
        this._nomBase = value.NomBase;
        this._url = value.Helper.GetUrl(this);
        this._login = value.Helper.GetLogin();
        this._password = value.Helper.GetMotPasse();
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

    public override SecureString Password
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
