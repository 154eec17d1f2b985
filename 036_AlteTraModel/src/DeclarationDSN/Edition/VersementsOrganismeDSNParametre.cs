using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.Edition
{
  /// <summary>
  /// Paramètres de l'état des versements organismes DSN
  /// </summary>
  public class VersementsOrganismeDSNParametre
  {
    private readonly IPaieMainManager _mainManager;
    private readonly DSNPaieManager _dsnPaieManager;
    private readonly VersionDSN _versionDsn;

    /// <summary>
    /// Cahier correspondant à l'une des DSN sélectionnées
    /// </summary>
    public DSNCahierTechnique DsnCahierTechnique { get; set; }
    /// <summary>
    /// Liste des DSN à prendre en compte pour l'état
    /// </summary>
    public List<Guid> ListeDSNs { get; set; }
    /// <summary>
    /// Indique si l'état doit être détaillé par banque
    /// </summary>
    public bool DetailBanque { get; set; }
    /// <summary>
    /// Indique si l'état doit concerner les montants à zéro
    /// </summary>
    public bool MontantZero { get; set; }
    /// <summary>
    /// Indique si l'état doit effectuer un saut de page à chaque changement d'organisme destinataire
    /// </summary>
    public bool SautPageOrganisme { get; set; }

    /// <summary>
    /// Contructeur
    /// </summary>
    /// <param name="mainManager">Manager applicatif</param>
    /// <param name="dsnPaieManager">Manager de cumul</param>
    /// <param name="listeDSNs">Liste des DSN à prendre en compte pour l'état</param>
    /// <param name="detailBanque">Indique si l'état doit être détaillé par banque</param>
    /// <param name="montantZero">Indique si l'état doit concerner les montants à zéro</param>
    /// <param name="sautPageOrganisme">Indique si l'état doit effectuer un saut de page à chaque changement d'organisme destinataire</param>
    public VersementsOrganismeDSNParametre(IPaieMainManager mainManager,
                                           DSNPaieManager dsnPaieManager,
                                           List<Guid> listeDSNs,
                                           Boolean detailBanque,
                                           Boolean montantZero,
                                           Boolean sautPageOrganisme)
    {
      _mainManager = mainManager;
      _dsnPaieManager = dsnPaieManager;
      ListeDSNs = listeDSNs;
      DetailBanque = detailBanque;
      MontantZero = montantZero;
      SautPageOrganisme = sautPageOrganisme;

      // When a cumulation manager is given, the version of its stored declaration is only a
      // starting value: every listed DSN then overwrites it.
      if(_dsnPaieManager != null)
      {
        _versionDsn = _dsnPaieManager.Dsn.DSNStockee.Version;
        DsnCahierTechnique = null;
      }

      // Récupération des natures des DSNs
      NatureDSN? nature = null;
      // The technical specification uses the version of the last listed DSN. A null ListeDSNs
      // throws here, and an empty list makes the specification load with the starting version (the
      // default if no manager was given) and no nature.
      foreach (Guid dsnId in ListeDSNs)
      {
        IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(dsnId);
        _versionDsn = dsn.Version;

        if (nature == null)
        {
          nature = dsn.Nature;
        }
        else if (nature != dsn.Nature)
        {
          nature = NatureDSN.Aucun;
        }
      }

      // Chargement du cahier
      DsnCahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromVersionDSN(_versionDsn));
      DsnCahierTechnique.LectureXMLs(null, DSNPaieHelper.NatureDSNToNatureDSN_Cahier(nature ?? NatureDSN.Aucun));
    }
  }
}
