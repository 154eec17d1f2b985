namespace AlteTra.Model.Main
{
  /// <summary>
  /// Informations d'UN log EPAYER (champs de paleLOG_INFOS)
  /// identique en emplacements mémoire
  /// au log EPAYER standard
  /// </summary>
  public sealed class PaieLogInfos
  {
    /// <summary>
    /// Immutable record filled only through the constructor.
    /// </summary>
    public string User { get; }

    /// <summary>
    /// la base que l'utilisateur a « choisie » en login 
    /// </summary>
    public string BaseDonnees { get; }

    public string Page { get; }

    /// <summary>
    /// The browser fields are stored exactly as passed, with no checks, so any of them may be null.
    /// </summary>
    public string BrowserId { get; }

    public string BrowserVersion { get; }

    public string BrowserPlatform { get; }

    /// <summary>
    /// Données écrites dans une session au cours d'un dispatch.
    /// Informations d'un log EPAYER
    /// identique en emplacements mémoire
    /// au log EPAYER standard
    /// </summary>
    public PaieLogInfos(string user, string baseDonnees, string page
      , string browserId, string browserVersion, string browserPlatform)
    {
      User = user;
      BaseDonnees = baseDonnees;
      Page = page;
      BrowserId = browserId;
      BrowserVersion = browserVersion;
      BrowserPlatform = browserPlatform;
    }
  }
}
