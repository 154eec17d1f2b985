/*
 * Import helpers map imported payroll elements onto payroll objects, and most of the partial
 * classes here add nothing in this part. BulletinRubriqueImportHelperBis turns one imported
 * element into a line of a payslip. It first checks that its "CodeRubrique" value resolves to a
 * rubrique key. It then creates a new line under the parent payslip and fills its amounts, rates,
 * periods and flags from named fields. Finally it handles an optional "InfosUrssaf" sub-element,
 * which EstSousObjet must capture before TransfertSousObjets reads it.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.Declarations;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Salaries;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
  #region SalarieContratTravailDSNLieuTravailResidenceImportHelper
  internal partial class SalarieContratTravailDSNLieuTravailAdresseImportHelperBis : AdresseImportHelperBis
  {
  }
  #endregion

  #region SalarieContratTravailDSNLieuTravailImportHelper
  internal partial class SalarieContratTravailDSNLieuTravailImportHelperBis : DonneeImportHelperBis
  {
  }
  #endregion

  #region AdresseImportHelper
  internal abstract partial class AdresseImportHelperBis : DonneeImportHelperBis
  {
  }
  #endregion

  #region BulletinCumulDADSUImportHelper
  internal partial class BulletinCumulDADSUImportHelperBis : DonneeImportHelperBis
  {
  }
  #endregion

  #region BulletinRubriqueImportHelper
  internal partial class BulletinRubriqueImportHelperBis : DonneeImportHelperBis
  {
    /// <summary>
    /// The index passed to the constructor, copied into Indice of the created line.
    /// </summary>
    private short _indice;
    /// <summary>
    /// Read afresh on each access; the same code is the key for the rubrique key, order and
    /// direction lookups.
    /// </summary>
    private string _codeRubrique { get { return FindValueAsString("CodeRubrique"); } }

    public BulletinRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, short indice)
      : base(elementsParent, mainManager)
    {
      _indice = 1;
      _indice = indice;
    }

    /// <summary>
    /// The element counts as valid only when its code resolves to a rubrique key; a null result
    /// fails the check.
    /// </summary>
    protected override bool VerifiePrimaryKey()
    {
      //test que la rubrique soit bien dans rubriques bulletin
      return ImportHelper.GetPKRubrique(_codeRubrique, MainManager).HasValue;
    }

    /// <summary>
    /// The new line is tied to the parent by its InstanceId. pkRubrique.Value throws when the code
    /// has no key, so this relies on the code resolving, as VerifiePrimaryKey checks.
    /// </summary>
    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      Guid? pkRubrique = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);

      IBulletinRubrique bulletinrubrique = MainManager.BulletinsManager.CreateBulletinRubrique();
      bulletinrubrique.IdBulletin = parent.InstanceId;
      bulletinrubrique.IdRubrique = pkRubrique.Value;
      bulletinrubrique.Ordre = (long)ImportHelper.ListeOrdreRubriquesByCode[_codeRubrique];
      bulletinrubrique.Indice = _indice;
      return bulletinrubrique;
    }

    /// <summary>
    /// Returns null for every parent, so no existing line is matched here.
    /// </summary>
    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      return null;
    }

    protected override void RemplitPaieObject()
    {
      IBulletinRubrique bulletinrubrique = (IBulletinRubrique)Transactable;

      // The direction comes from a table keyed by the rubrique code and is cast to SensEnum.
      bulletinrubrique.Sens = (SensEnum)ImportHelper.ListeSensRubriquesByCode[_codeRubrique];
      
      bulletinrubrique.Nombre = SetNullableDecimal("Nombre", bulletinrubrique.Nombre);
      bulletinrubrique.Base = SetDecimal("Base", bulletinrubrique.Base);
      bulletinrubrique.TauxSalarial = SetDecimal("TauxSalarial", bulletinrubrique.TauxSalarial);
      // Rates outside -99999 to 99999 are stored as zero: 150000 becomes 0, while 99999 is kept.
      if (bulletinrubrique.TauxSalarial > 99999 || bulletinrubrique.TauxSalarial < -99999)
        bulletinrubrique.TauxSalarial = decimal.Zero;
      bulletinrubrique.TauxPatronal = SetDecimal("TauxPatronal", bulletinrubrique.TauxPatronal);
      if (bulletinrubrique.TauxPatronal > 99999 || bulletinrubrique.TauxPatronal < -99999)
        bulletinrubrique.TauxPatronal = decimal.Zero;
      bulletinrubrique.ValeurSalariale = SetDecimal("ValeurSalariale", bulletinrubrique.ValeurSalariale);
      bulletinrubrique.ValeurPatronale = SetDecimal("ValeurPatronale", bulletinrubrique.ValeurPatronale);
      bulletinrubrique.DS_Assiette = SetNullableDecimal("Assiette", bulletinrubrique.DS_Assiette);
      bulletinrubrique.IDContratDADSU = SetString("IDContrat", bulletinrubrique.IDContratDADSU);
      bulletinrubrique.IdCaisseDADSU = SetCaisseExterne("IDCaisse", bulletinrubrique.IdCaisseDADSU);
      bulletinrubrique.DateDebutRattachement = SetDate("DateDebutPeriodeRattachement", bulletinrubrique.DateDebutRattachement);
      bulletinrubrique.DateFinRattachement = SetDate("DateFinPeriodeRattachement", bulletinrubrique.DateFinRattachement);
      // The value SetEnum returns is cast through int to the target enum type.
      bulletinrubrique.DS_Periodicite = (PeriodiciteEnum)(int)SetEnum("Periodicite", bulletinrubrique.DS_Periodicite);
      bulletinrubrique.DS_Versement = (VersementEnum)(int)SetEnum("Echu", bulletinrubrique.DS_Versement);
      bulletinrubrique.RegularisationTauxCotisation = SetBool("RegularisationTauxCotisation", bulletinrubrique.RegularisationTauxCotisation);
      bulletinrubrique.RegularisationTauxApplicable = SetBool("TauxApplicable", bulletinrubrique.RegularisationTauxApplicable);
      // The import field says whether to declare, which is the opposite of NePasDeclarer. The flag
      // is inverted going in and inverted back, so DeclareDSN true gives NePasDeclarer false.
      bulletinrubrique.NePasDeclarer = !SetBool("DeclareDSN", !bulletinrubrique.NePasDeclarer);
    }

    /// <summary>
    /// Only an element named "InfosUrssaf" is taken as a sub-object and kept in _infosUrssaf; any
    /// other name returns false.
    /// </summary>
    protected override bool EstSousObjet(ElementsImport elements)
    {
      if (elements.Name == "InfosUrssaf")
        _infosUrssaf = elements;
      else
        return false;
      return true;
    }

    /// <summary>
    /// With InfosUrssaf, the INSEE code is set and the sub-element is transferred onto this same
    /// line by its own helper. Without it, the CTP code is cleared, the INSEE code is read with
    /// null as its current value, and any DUCS suffix is removed.
    /// </summary>
    protected override void TransfertSousObjets()
    {
      IBulletinRubrique bulletinRubrique = Transactable as IBulletinRubrique;
      if (_infosUrssaf != null)
      {
        bulletinRubrique.DS_CodeInseeCommune = SetString("CodeINSEE", bulletinRubrique.DS_CodeInseeCommune);
        RubriqueInfosUrssafImportHelperBis rubriqueInfosUrssafImportHelperBis = new RubriqueInfosUrssafImportHelperBis(_infosUrssaf, MainManager);
        rubriqueInfosUrssafImportHelperBis.TransfertPaie(Transactable);
      }
      else
      {
        bulletinRubrique.DS_CodeCtp = null;
        bulletinRubrique.DS_CodeInseeCommune = null;
        bulletinRubrique.DS_CodeInseeCommune = SetString("CodeINSEE", null);
        if (bulletinRubrique.SuffixeBulletinRubriqueDUCS != null)
        {
          // The suffix is deleted and then detached, so the line keeps no reference to the removed
          // object.
          bulletinRubrique.SuffixeBulletinRubriqueDUCS.Delete();
          bulletinRubrique.SuffixeBulletinRubriqueDUCS = null;
        }
      }
    }
  }
  #endregion

  #region BulletinVariableImportHelper
  internal partial class BulletinVariableImportHelperBis : DonneeImportHelperBis
  {
  }
  #endregion
  #region CaisseAdresseImportHelper
  internal partial class CaisseAdresseImportHelperBis : AdresseImportHelperBis
  {
  }
  #endregion
  
  internal abstract partial class ParametrageVersementImportHelperBis : DonneeImportHelperBis
  {
  }
}
