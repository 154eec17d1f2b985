/*
 * Gives the event entity's date property name, which is null without a package model, and a
 * null-date script test built on that name.
 */
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.Main
{
  #region CstContratExterneEvenement

  public class CstContratExterneEvenement : CstDonneeExterne
  {
    private static ContratExterneEvenementModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.ContratExterneEvenementModel;
      }
    }

    public static string Date
    {
      get
      {
        if (_entiteModel == null)
          return null;

        return _entiteModel.DateProperty.Name;
      }
    }

    /// <summary>
    /// Rebuilt on each read from Date and passed with a null date to the inherited ScriptEgalDate.
    /// </summary>
    public static string DateIsNull
    {
      get
      {
        return ScriptEgalDate(Date, null);
      }
    }
  }

  #endregion
}
