/*
 * Resolves import entity models through a shared PaquetModel and turns their property metadata
 * into static name strings and script fragments. CstImportPaie fetches the import package from the
 * PaieModel singleton. Each sealed subclass derives its entity model from that package and guards
 * every getter against null. CstBulletinImport also joins four names into a sort key.
 */
using System;
using AlteTra.Model.ImportPaie;

namespace AlteTra.Model.Main
{
  public class CstImportPaie : CstClasse
  {
    #region PaquetModel

    protected static ImportPaieManagerModel PaquetModel
    {
      get
      {
        // Any exception while reaching the singleton or its import package becomes null, and
        // dependent getters then pass that on as a null name.
        try
        {
          return PaieModel.Instance.ImportPaieModel;
        }
        catch
        {
          return null;
        }
      }
    }

    #endregion
  }

  #region CstImport

  public sealed class CstImport : CstImportPaie
  {
    #region _entiteModel

    private static ImportModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.ImportModel;
      }
    }

    #endregion

    #region Importe

    /// <summary>
    /// Internal, so outside code reaches the imported flag only through ScriptEgalImporte.
    /// </summary>
    internal static string Importe
    {
      get
      {
        if (_entiteModel == null)
          return null;
        else
          return _entiteModel.ImporteProperty.Name;
      }
    }

    /// <summary>
    /// Hands the property name and the wanted value to the inherited ScriptEgalBool.
    /// </summary>
    public static string ScriptEgalImporte(bool importe)
    {
      return ScriptEgalBool(Importe, importe);
    }

    #endregion
  }
  #endregion

  #region CstDonneeImport

  public sealed class CstDonneeImport : CstImportPaie
  {
    #region _entiteModel

    private static DonneeImportModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.DonneeImportModel;
      }
    }

    #endregion

    #region Ordre

    public static string Ordre
    {
      get
      {
        if (_entiteModel == null) return null; else return _entiteModel.OrdreProperty.Name;
      }
    }

    #endregion
  }
  #endregion

  #region CstBulletinImport

  public sealed class CstBulletinImport : CstImportPaie
  {
    #region _entiteModel

    private static BulletinImportModel _entiteModel
    {
      get
      {
        if (PaquetModel == null)
          return null;

        return PaquetModel.BulletinImportModel;
      }
    }

    #endregion

    #region Champs

    public static string CodeSalarie
    {
      get
      {
        if (_entiteModel == null) return null; else return _entiteModel.CodeSalarieProperty.Name;
      }
    }

    public static string DateFin
    {
      get
      {
        if (_entiteModel == null) return null; else return _entiteModel.DateFinProperty.Name;
      }
    }

    public static string DateDebut
    {
      get
      {
        if (_entiteModel == null) return null; else return _entiteModel.DateDebutProperty.Name;
      }
    }

    public static string Numero
    {
      get
      {
        if (_entiteModel == null) return null; else return _entiteModel.NumeroProperty.Name;
      }
    }
    #endregion

    #region OrdreChronologiqueAsc
    /// <summary>
    /// Evaluated once at type initialization: names A, B, C, D give "A,B,C,D". If the model is
    /// unavailable then, the null names format as empty and the field keeps that value.
    /// </summary>
    public static readonly string OrdreChronologiqueAsc = String.Format("{0},{1},{2},{3}",
CodeSalarie,
DateFin,
DateDebut,
Numero);
    #endregion
  }
  #endregion
}
