using System.Resources;

namespace AlteTra.Orchestra.Model.IsisCiel
{
  /// <summary>
  /// Class contenant les ressources localisees et constantes des contrats IsisCiel
  /// </summary>
  public sealed class IsisCielStrings : IsisCielBaseStrings
  {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public IsisCielStrings()
    {
    }


    #endregion Constructors

    }
}
