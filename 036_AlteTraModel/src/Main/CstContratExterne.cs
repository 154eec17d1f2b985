/*
 * Exposes the external contract entity's property names as static strings, taken from the package
 * model inherited from CstDonneeExterne. Each getter returns null instead of throwing when that
 * model is missing.
 */
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.Main
{
  #region CstContratExterne

  public class CstContratExterne : CstDonneeExterne
  {
    /// <summary>
    /// Re-read from the package model on every access and never cached, so names follow the
    /// currently loaded model.
    /// </summary>
    private static ContratExterneModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.ContratExterneModel;
      }
    }

    public static string CodeDelegataireGestion
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.CodeDelegataireGestionProperty.Name;
      }
    }

    public static string CodeDestinataire
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.CodeDestinataireProperty.Name;
      }
    }

    public static string NumeroRattachement
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.NumeroRattachementProperty.Name;
      }
    }
  }

  #endregion
}
