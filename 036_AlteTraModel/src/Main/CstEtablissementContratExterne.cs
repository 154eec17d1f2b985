/*
 * Supplies the establishment-contract entity's domain name and the name of its establishment id
 * property, both null while the package model is unavailable.
 */
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
  #region CstEtablissementContratExterne

  public class CstEtablissementContratExterne : CstDonneeExterne
  {
    private static EtablissementContratExterneModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.EtablissementContratExterneModel;
      }
    }

    public static string InstanceName
    {
      get
      {
        if (_entiteModel == null)
          return null;

        // The entity itself is read through its UbiDomain view, giving its own name rather than a
        // property's name.
        return ((UbiDomain)_entiteModel).Name;
      }
    }

    public static string IdEtablissement
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.IdEtablissementProperty.Name;
      }
    }
  }

  #endregion
}
