/*
 * Turns DataRows of a payroll import into bulletin records and their children.
 * BulletinImportHelper creates the bulletin, then sends each child row to a helper chosen by the
 * name of the row's table: rubrique, variable, DSIJ cumul or DADSU cumul. Each child helper
 * creates its own record through the ImportPaieManager in CreeDonnee and links it to the parent
 * bulletin by its InstanceId. The ordre counter is passed by reference through every nested call
 * so that numbering continues across all the rows.
 */
using System.Data;
using AlteTra.Model.ImportPaie;
using AlteTra.Velnefen.ImportPaie;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
  internal class BulletinImportHelper : DonneeImportHelper
  {
    /// <summary>
    /// Kept so that AjouteSousObjet can give the bulletin's InstanceId to the child helpers.
    /// </summary>
    private IBulletinImport _bulletinImport;

    internal BulletinImportHelper(IImport import) : base(import)
    {
    }

    protected override DonneeImportObject CreeDonnee()
    {
      _bulletinImport = MainManager.ImportPaieManager.CreateBulletinImport();
      // The manager's object is returned as a DonneeImportObject so that the base helper can fill
      // it.
      return (DonneeImportObject)_bulletinImport;
    }

    protected override void AjouteSousObjet(DataRow row, ref int ordre)
    {
      // A table name with no matching case falls through the switch, and its row is skipped.
      switch (row.Table.TableName)
      {
        case "Rubrique":
          // Each child row gets a new helper bound to this bulletin's id; ordre is passed on so
          // the child's numbering goes on from the current value.
          new BulletinRubriqueImportHelper(Donnee.Import, _bulletinImport.InstanceId)
                   .Importe(row, ref ordre);
          break;
        case "Variable":
          new BulletinVariableImportHelper(Donnee.Import, _bulletinImport.InstanceId)
                   .Importe(row, ref ordre);
          break;
        case "CumulDSIJ":
          new BulletinCumulDSIJImportHelper(Donnee.Import, _bulletinImport.InstanceId)
                   .Importe(row, ref ordre);
          break;
        case "CumulDADSU":
          new BulletinCumulDADSUImportHelper(Donnee.Import, _bulletinImport.InstanceId)
                   .Importe(row, ref ordre);
          break;
        // Plural names are container tables: their rows are not stored themselves, and
        // RemplitSousObjets walks their children, which arrive back here under the singular names.
        case "Rubriques":
        case "Variables":
		case "CumulsDSIJ":
		case "CumulsDADSU":
          RemplitSousObjets(row, ref ordre);
          break;
      }
    }
  }

  internal class BulletinRubriqueImportHelper : DonneeImportHelper
  {
    private IBulletinRubriqueImport _bulletinRubriqueImport;

    internal BulletinRubriqueImportHelper(IImport import, System.Guid idBulletinImport) : base(import)
    {
      // Links the rubrique record to its parent bulletin.
      _bulletinRubriqueImport.IdBulletinImport = idBulletinImport;
    }

    protected override DonneeImportObject CreeDonnee()
    {
      _bulletinRubriqueImport = MainManager.ImportPaieManager.CreateBulletinRubriqueImport();
      return (DonneeImportObject)_bulletinRubriqueImport;
    }
  }

  internal class BulletinVariableImportHelper : DonneeImportHelper
  {
    private IBulletinVariableImport _bulletinVariableImport;

    internal BulletinVariableImportHelper(IImport import, System.Guid idBulletinImport) : base(import)
    {
      _bulletinVariableImport.IdBulletinImport = idBulletinImport;
    }

    protected override DonneeImportObject CreeDonnee()
    {
      _bulletinVariableImport = MainManager.ImportPaieManager.CreateBulletinVariableImport();
      return (DonneeImportObject)_bulletinVariableImport;
    }
  }

  internal class BulletinCumulDSIJImportHelper : DonneeImportHelper
  {
    private IBulletinDonneeExterneImport _bulletinCumulDSIJImport;

    internal BulletinCumulDSIJImportHelper(IImport import, System.Guid idBulletinImport) : base(import)
    {
      // DSIJ and DADSU cumuls use the same record type, so TypeCumul is what tells them apart.
      _bulletinCumulDSIJImport.IdBulletinImport = idBulletinImport;
      _bulletinCumulDSIJImport.TypeCumul = TypeCumulImportEnum.CumulDSIJ;
    }

    protected override DonneeImportObject CreeDonnee()
    {
      _bulletinCumulDSIJImport = MainManager.ImportPaieManager.CreateBulletinDonneeExterneImport();
      return (DonneeImportObject)_bulletinCumulDSIJImport;
    }
  }

  internal class BulletinCumulDADSUImportHelper : DonneeImportHelper
  {
    private IBulletinDonneeExterneImport _bulletinCumulDADSUImport;

    internal BulletinCumulDADSUImportHelper(IImport import, System.Guid idBulletinImport) : base(import)
    {
      // Same record type as the DSIJ helper, told apart here by TypeCumul set to CumulDADSU.
      _bulletinCumulDADSUImport.IdBulletinImport = idBulletinImport;
      _bulletinCumulDADSUImport.TypeCumul = TypeCumulImportEnum.CumulDADSU;
    }

    protected override DonneeImportObject CreeDonnee()
    {
      _bulletinCumulDADSUImport = MainManager.ImportPaieManager.CreateBulletinDonneeExterneImport();
      return (DonneeImportObject)_bulletinCumulDADSUImport;
    }
  }
}
