/*
 * Provides the employee-contract entity's domain name and its employee id property name as static
 * strings. Each is null when the package model from CstDonneeExterne is unavailable.
 */
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
  #region CstSalarieContratExterne

  public class CstSalarieContratExterne : CstDonneeExterne
  {
    private static SalarieContratExterneModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.SalarieContratExterneModel;
      }
    }

    public static string InstanceName
    {
      get
      {
        // This check comes first so that Name is never read from a null model.
        if (_entiteModel == null)
          return null;

        return ((UbiDomain)_entiteModel).Name;
      }
    }

    public static string IdSalarie
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.IdSalarieProperty.Name;
      }
    }
  }

  #endregion
}
