/*
 * Publishes the property names of the external contract values entity as static strings: option
 * and population codes, affiliation date, beneficiary counts and contract reference. Every getter
 * uses the same guard. A null entity model, which comes from a null package model, yields null
 * rather than an exception.
 */
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.Main
{
  #region CstContratExterneValeurs

  public class CstContratExterneValeurs : CstDonneeExterne
  {
    /// <summary>
    /// Looked up again on each call, with nothing cached, so the names stay in step with whichever
    /// package model is loaded.
    /// </summary>
    private static ContratExterneValeursModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.ContratExterneValeursModel;
      }
    }

    /// <summary>
    /// Returns only the metadata name of CodeOptionProperty, never a stored value.
    /// </summary>
    public static string CodeOption
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.CodeOptionProperty.Name;
      }
    }

    public static string CodePopulation
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.CodePopulationProperty.Name;
      }
    }

    public static string DateAffiliation
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.DateAffiliationProperty.Name;
      }
    }

    public static string NbAdultesAyantsDroit
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.NbAdultesAyantsDroitProperty.Name;
      }
    }

    public static string NbAutresAyantsDroit
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.NbAutresAyantsDroitProperty.Name;
      }
    }

    /// <summary>
    /// NbAyantsDroit is its own property name, not derived here from the adult, child and other
    /// counts.
    /// </summary>
    public static string NbAyantsDroit
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.NbAyantsDroitProperty.Name;
      }
    }

    public static string NbEnfantsAyantsDroit
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.NbEnfantsAyantsDroitProperty.Name;
      }
    }

    public static string ReferenceContrat
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.ReferenceContratProperty.Name;
      }
    }
  }

  #endregion
}
