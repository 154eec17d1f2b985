/*
 * Exposes tool package entities (third party, third-party address, address, person address) as
 * static name lookups. CstOutils obtains the package from PaieModel.Instance. Each sealed subclass
 * picks its entity model from that package on every access. Getters return a property name or, for
 * InstanceName, the entity's domain name. All of them return null when the package or entity model
 * is missing.
 */
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
  public class CstOutils : CstClasse
  {
    #region PaquetModel

    protected static OutilsManagerModel PaquetModel
    {
      get
      {
        // Any failure while reaching PaieModel.Instance.OutilsModel becomes null, so callers get
        // missing names instead of an exception.
        try
        {
          return PaieModel.Instance.OutilsModel;
        }
        catch
        {
          return null;
        }
      }
    }

    #endregion
  }

  #region CstTiers

  public sealed class CstTiers : CstOutils
  {
    #region _entiteModel

    /// <summary>
    /// Not cached: it is re-read from the package each time, so a null package on one call does not
    /// persist to later calls.
    /// </summary>
    private static TiersModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.TiersModel;
      }
    }

    #endregion

    #region Siret

    public static string Siret
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.SiretProperty.Name;
      }
    }

    #endregion
  }
  #endregion

  #region CstTiersAdresse

  public sealed class CstTiersAdresse : CstOutils
  {
    #region _entiteModel

    private static TiersAdresseModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.TiersAdresseModel;
      }
    }

    #endregion

    #region InstanceName

    public static string InstanceName
    {
      get
      {
        if (_entiteModel == null)
          return null;

        // The cast to UbiDomain yields the entity's own domain name rather than the name of one of
        // its properties.
        return ((UbiDomain)_entiteModel).Name;
      }
    }

    #endregion

    #region IdTiers

    public static string IdTiers
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.IdTiersProperty.Name;
      }
    }

    #endregion
  }
  #endregion

  #region CstAdresse

  public sealed class CstAdresse : CstOutils
  {
    #region _entiteModel

    private static AdresseModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.AdresseModel;
      }
    }

    #endregion

    #region InstanceName

    public static string InstanceName
    {
      get
      {
        if (_entiteModel == null)
          return null;

        // This follows the same pattern as the other InstanceName getters: a null model returns
        // before the cast is reached.
        return ((UbiDomain)_entiteModel).Name;
      }
    }

    #endregion

    #region IdPays

    public static string IdPays
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.IdPaysProperty.Name;
      }
    }

    #endregion
  }
  #endregion

  #region CstPersonneAdresse

  public sealed class CstPersonneAdresse : CstOutils
  {
    #region _entiteModel

    private static PersonneAdresseModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.PersonneAdresseModel;
      }
    }

    #endregion

    #region InstanceName

    public static string InstanceName
    {
      get
      {
        if (_entiteModel == null)
          return null;

        return ((UbiDomain)_entiteModel).Name;
      }
    }

    #endregion

    #region IdPersonne

    public static string IdPersonne
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.IdPersonneProperty.Name;
      }
    }

    #endregion
  }
  #endregion
}
