using System;
using System.IO;
using System.Security;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Sql;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Velnefen.Main
{
  /// <summary>
  /// Dialecte SQL Server Compact d'un dossier de paie : le serveur est le répertoire du fichier,
  /// la base le nom du fichier ; le mot de passe de chaque fichier est retenu par le poste.
  /// </summary>
  public sealed class PaieSqlServerCompactDialect : SbfSqlServerCompactDialect
  {
    private static PaieSqlServerCompactDialect _instance = null;
    private static bool? _useSingletonConnection;
    private string _nomServeur = null;
    private string _nomBase = null;

    private PaieSqlServerCompactDialect()
      : base("PaieSqlServerCompactDialect", false)
    {
    }

    public static PaieSqlServerCompactDialect Instance
    {
      get
      {
        if (_instance == null)
          _instance = new PaieSqlServerCompactDialect();
        return _instance;
      }
    }

    internal IBaseSociete Company
    {
      set
      {
        this._nomServeur = value.Helper.NomServeurPourConnexion;
        this._nomBase = value.NomBase;
      }
    }

    /// <summary>
    /// Same as Company, from the .sdf folder and file name.
    /// </summary>
    public void SetCompany(string nomServeur, string nomBase)
    {
      this._nomServeur = nomServeur;
      this._nomBase = nomBase;
    }

    public string NomBase
    {
      get { return _nomBase; }
    }

    public string NomServeur
    {
      get { return _nomServeur; }
    }

    /// <summary>
    /// Without a company, the base dialect's URL (the cache settings) applies.
    /// </summary>
    public override string Url
    {
      get { return _nomBase == null ? base.Url : GetUrl(_nomServeur, _nomBase); }
    }

    public override SecureString Password
    {
      get { return _nomBase == null ? base.Password : GetDeclarationInfosPosteServeur(_nomServeur, _nomBase); }
    }

    public override bool UseSingletonConnection
    {
      get { return _useSingletonConnection ?? base.UseSingletonConnection; }
    }

    public static void SetUseSingletonConnection(bool value)
    {
      _useSingletonConnection = value;
    }

    /// <summary>
    /// Clé, propre au fichier, sous laquelle le poste retient son mot de passe.
    /// </summary>
    public static string GetKeyDeclarationInfosPosteServeur(string nomServeur, string nomBase)
    {
      return "DeclarationInfosPosteServeur." + Path.Combine(GetDataBaseDir(nomServeur) ?? "", GetDataBaseFile(nomBase)).ToLowerInvariant();
    }

    public static SecureString GetDeclarationInfosPosteServeur(string nomServeur, string nomBase)
    {
      string text = SctConfiguration.GetStringValue(GetKeyDeclarationInfosPosteServeur(nomServeur, nomBase), null);
      if (text == null)
        return Valdera.Kernel.Meta.SbfCacheConfigContainer.DatabasePassword;
      SecureString declaration = new SecureString();
      declaration.AppendProtectedData(Convert.FromBase64String(text));
      return declaration;
    }

    public static void SetDeclarationInfosPosteServeur(string keyDeclaration, SecureString declaration)
    {
      SctConfiguration.SetSecureStringValue(keyDeclaration, declaration);
    }
  }
}
