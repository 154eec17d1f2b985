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
using AlteTra.Model.Edition;
using AlteTra.Model.Salaries;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
  #region SalarieContratTravailDSNLieuTravailResidenceImportHelper
  internal class SalarieContratTravailDSNLieuTravailAdresseImportHelperBis : AdresseImportHelperBis
  {
    public SalarieContratTravailDSNLieuTravailAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
      : base(elementsParent, mainManager)
    {}

    protected override bool VerifiePrimaryKey()
    {
      return true;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      var adresse = MainManager.OutilsManager.CreateTiersAdresse();
      // The address is tied to its owner through the parent's instance id, so the parent must
      // implement IUbiInstanceIdHolder or the cast throws.
      adresse.IdTiers = ((IUbiInstanceIdHolder)parent).InstanceId;
      return adresse;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      ISalarieContratTravailDSNLieuTravail lieuTravail = parent as ISalarieContratTravailDSNLieuTravail;
      if (lieuTravail == null)
        return null;
      return lieuTravail.Adresse;
    }
  }
  #endregion

  #region SalarieContratTravailDSNLieuTravailImportHelper
  internal class SalarieContratTravailDSNLieuTravailImportHelperBis : DonneeImportHelperBis
  {
    private string _siren { get { return FindValueAsString("SIREN"); } }
    private string _nic { get { return FindValueAsString("NIC"); } }
    public SalarieContratTravailDSNLieuTravailImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, int indiceContrat)
      : base(elementsParent, mainManager)
    {
      _indiceContrat = indiceContrat;
    }
      
    /// <summary>
    /// Retourne le nombre d'adresses importées. 0 ou 1
    /// </summary>
    /// <returns></returns>
    public int GetAdresseCount()
    {
      return _adresse != null ? 1 : 0;
    }

    protected override bool VerifiePrimaryKey()
    {
      return true;
    }

    private string _getCodeLieuTravail(string codeSalarie, int indiceContrat)
    {
      bool b_IndiceTrouve = false;
      while (!b_IndiceTrouve)
      {
        // Probes "<code>_<indice>" upward until no existing work location uses that code, so the
        // code returned is unused at the moment of the lookup. Example: if "S01_1" and "S01_2"
        // already exist and the contract index is 1, the result is "S01_3". One lookup is made per
        // candidate, so the cost grows with the number of taken codes.
        string codeEtDate = codeSalarie + "_" + indiceContrat;
        UbiList<ISalarieContratTravailDSNLieuTravail> listeLieuxTravail = MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNLieuTravails(
          CstLieuTravailSalarieContratTravailDSN.ScriptEgalCode(codeEtDate), null, null);
        if (listeLieuxTravail?.Count > 0)
          indiceContrat++;
        else
          b_IndiceTrouve = true;
      }
      return codeSalarie + "_" + indiceContrat;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      ISalarieContratTravailDSN salarieContrat = parent as ISalarieContratTravailDSN;
      // A parent that is not a contract yields a null employee code, which still probes codes of
      // the form "_<indice>". The later assignment to IdLieuTravail then fails on the null parent.
      string codeLieuTravail = _getCodeLieuTravail(salarieContrat?.SalarieDADSU?.CodeSalarie, _indiceContrat);
      ISalarieContratTravailDSNLieuTravail lieuTravail = MainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNLieuTravail();
      lieuTravail.Code = codeLieuTravail;
      // Links the contract to the new location by instance id, so the contract points at it before
      // the location is filled and saved.
      salarieContrat.IdLieuTravail = lieuTravail.InstanceId;
      return lieuTravail;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      ISalarieContratTravailDSN salarieContrat = parent as ISalarieContratTravailDSN;
      return salarieContrat.SalarieContratTravailDSNLieuTravail;
    }

    protected override void RemplitPaieObject()
    {
      ISalarieContratTravailDSNLieuTravail lieuTravail = (ISalarieContratTravailDSNLieuTravail)Transactable;

      lieuTravail.RaisonSociale = SetString("RaisonSociale", lieuTravail.RaisonSociale);
      // The identifiers are stored three ways. If both are empty, everything is cleared. If both
      // have valid lengths, they go into Siren/Nic and the raw copies are cleared. Otherwise the
      // raw values are kept in the "Stocke" fields and Siret is cleared, so malformed identifiers
      // are kept without being set as the official ones.
      if (String.IsNullOrEmpty(_siren) && String.IsNullOrEmpty(_nic))
      {
        lieuTravail.Siret = null;
        lieuTravail.SirenStocke = null;
        lieuTravail.NicStocke = null;
      }
      else if (PaieOutils.IsSirenLengthValid(_siren)
               && PaieOutils.IsNicLengthValid(_nic))
      {
        lieuTravail.Siren = SetString("SIREN", lieuTravail.Siren);
        lieuTravail.Nic = SetString("NIC", lieuTravail.Nic);
        lieuTravail.SirenStocke = null;
        lieuTravail.NicStocke = null;
      }
      else
      {
        lieuTravail.SirenStocke = SetString("SIREN", lieuTravail.SirenStocke);
        lieuTravail.NicStocke = SetString("NIC", lieuTravail.NicStocke);
        lieuTravail.Siret = null;
      }
      lieuTravail.IdAPE = SetApe("CodeAPE", lieuTravail.Ape, true);
    }

    protected override bool EstSousObjet(ElementsImport elements)
    {
      // Only an "Adresse" child is taken as a sub-object here; any other child name is left to the
      // base class. A second "Adresse" replaces the first, which is why GetAdresseCount is only
      // ever 0 or 1.
      if (elements.Name == "Adresse")
        _adresse = elements;
      else
        return false;
      return true;
    }

    protected override void TransfertSousObjets()
    {
      // The address helper is created only when an address was present, and it is disposed after
      // transfer.
      if (_adresse != null)
        using (var importationHelper = new SalarieContratTravailDSNLieuTravailAdresseImportHelperBis(_adresse, MainManager))
        {
          importationHelper.TransfertPaie(Transactable);
        }
    }
  }
  #endregion

  #region AdresseImportHelper
  internal abstract class AdresseImportHelperBis : DonneeImportHelperBis
  {
    public AdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
      : base(elementsParent, mainManager)
    {}

    protected override void RemplitPaieObject()
    {
      IAdresse adresse = (IAdresse)Transactable;

      adresse.NumeroVoie = SetString("NumeroVoie", adresse.NumeroVoie);
      adresse.Complement = SetString("Complement", adresse.Complement);
      adresse.CodePostal = SetString("CodePostal", adresse.CodePostal);
      adresse.Ville = SetString("Ville", adresse.Ville);
      adresse.BureauDistributeur = SetString("BureauDistributeur", adresse.BureauDistributeur);
      adresse.IdPays = SetPays("CodePays", adresse.Pays, true);
      adresse.CodeHexacle = SetString("CodeHexacle", adresse.CodeHexacle);
      adresse.CodeInseeCommune = SetString("CodeInseeCommune", adresse.CodeInseeCommune);
      adresse.Email = SetString("Email", adresse.Email);
      adresse.CodeDistributionEtranger = SetString("CodeDistributionEtranger", adresse.CodeDistributionEtranger);
    }
  }
  #endregion

  #region BulletinCumulDADSUImportHelper
  internal class BulletinCumulDADSUImportHelperBis : DonneeImportHelperBis
  {
    private string _codeCumul { get { return FindValueAsString("CodeCumul"); } }

    public BulletinCumulDADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
      : base(elementsParent, mainManager)
    {}

    protected override bool VerifiePrimaryKey()
    {
      // Only a non-empty code is required; an unknown cumul code is accepted and is created in
      // RemplitPaieObject.
      return !string.IsNullOrEmpty(_codeCumul);
      // Pas de test sur l'existence du cumul 

    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      IBulletinCumulDADSUExterne bulletinCumulDADSUExterne = MainManager.LienPaieExterneManager.CreateBulletinCumulDADSUExterne();
      // Nature and code are set at creation. TrouvePaieObject always returns null, so each import
      // adds a new line and never updates an existing one.
      bulletinCumulDADSUExterne.Nature = SetString("Nature", bulletinCumulDADSUExterne.Nature);
      bulletinCumulDADSUExterne.IdBulletin = ((IUbiInstanceIdHolder)parent).InstanceId; ;
      bulletinCumulDADSUExterne.Code = _codeCumul;
      return bulletinCumulDADSUExterne;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      return null;
    }

    protected override void RemplitPaieObject()
    {
      // Makes sure a cumul definition with this code exists before the value is stored, creating
      // it as a Cumul calculation when it is missing.
      ICalculDADSU cumul = MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(_codeCumul);
      if (cumul == null)
      {
        cumul = MainManager.DeclarationDADSUManager.CreateCalculDADSU();
        cumul.Code = _codeCumul;
        cumul.TypeCalcul = TypeCalculDonnee.Cumul;
      }
      IBulletinCumulDADSUExterne bulletinCumulDADSUExterne = (IBulletinCumulDADSUExterne)Transactable;
      // The value is always stored as a decimal variant, whatever type the cumul has.
      bulletinCumulDADSUExterne.Valeur = new UbiVariant((UbiMainManager)MainManager, (int) TypeInformation.Decimal, FindValueAsDecimal("Valeur"));
    }
  }
  #endregion

  #region BulletinRubriqueImportHelper
  internal class BulletinRubriqueImportHelperBis : DonneeImportHelperBis
  {
    private string _codeRubrique { get { return FindValueAsString("CodeRubrique"); } }

    public BulletinRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, short indice)
      : base(elementsParent, mainManager)
    {
      _indice = 1;
      // The indice passed in always overrides the 1 assigned just before.
      _indice = indice;
    }

    protected override bool VerifiePrimaryKey()
    {
      //test que la rubrique soit bien dans rubriques bulletin
      return ImportHelper.GetPKRubrique(_codeRubrique, MainManager).HasValue;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      Guid? pkRubrique = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);

      IBulletinRubrique bulletinrubrique = MainManager.BulletinsManager.CreateBulletinRubrique();
      bulletinrubrique.IdBulletin = ((IUbiInstanceIdHolder)parent).InstanceId;
      bulletinrubrique.IdRubrique = pkRubrique.Value;
      // The order and direction come from lookup tables indexed by code. A code missing from these
      // tables fails at the cast even though the primary key check passed.
      bulletinrubrique.Ordre = (long)ImportHelper.ListeOrdreRubriquesByCode[_codeRubrique];
      bulletinrubrique.Indice = _indice;
      return bulletinrubrique;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      return null;
    }

    protected override void RemplitPaieObject()
    {
      IBulletinRubrique bulletinrubrique = (IBulletinRubrique)Transactable;

      bulletinrubrique.Sens = (SensEnum)ImportHelper.ListeSensRubriquesByCode[_codeRubrique];
      
      bulletinrubrique.Nombre = SetNullableDecimal("Nombre", bulletinrubrique.Nombre);
      bulletinrubrique.Base = SetDecimal("Base", bulletinrubrique.Base);
      bulletinrubrique.TauxSalarial = SetDecimal("TauxSalarial", bulletinrubrique.TauxSalarial);
      // Rates outside ±99999 are reset to zero instead of being stored. The same rule applies to
      // the employer rate below.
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
      bulletinrubrique.DS_Periodicite = (PeriodiciteEnum)(int)SetEnum("Periodicite", bulletinrubrique.DS_Periodicite);
      bulletinrubrique.DS_Versement = (VersementEnum)(int)SetEnum("Echu", bulletinrubrique.DS_Versement);
      bulletinrubrique.RegularisationTauxCotisation = SetBool("RegularisationTauxCotisation", bulletinrubrique.RegularisationTauxCotisation);
      bulletinrubrique.RegularisationTauxApplicable = SetBool("TauxApplicable", bulletinrubrique.RegularisationTauxApplicable);
      // The file carries "declare" while the model stores "do not declare", so the value is
      // negated both on the way in and on the way out.
      bulletinrubrique.NePasDeclarer = !SetBool("DeclareDSN", !bulletinrubrique.NePasDeclarer);
    }

    protected override bool EstSousObjet(ElementsImport elements)
    {
      if (elements.Name == "InfosUrssaf")
        _infosUrssaf = elements;
      else
        return false;
      return true;
    }

    protected override void TransfertSousObjets()
    {
      IBulletinRubrique bulletinRubrique = Transactable as IBulletinRubrique;
      // With Urssaf details, the INSEE code is read and the sub-helper fills the Urssaf fields.
      // Without them, the CTP code is cleared and any DUCS suffix is deleted and unlinked, so
      // older Urssaf data does not survive a reimport.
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
        // The INSEE code is cleared and then read again with null as the fallback, so an absent
        // value stays null.
        bulletinRubrique.DS_CodeInseeCommune = SetString("CodeINSEE", null);
        if (bulletinRubrique.SuffixeBulletinRubriqueDUCS != null)
        {
          ((UbiTransactable)bulletinRubrique.SuffixeBulletinRubriqueDUCS).Delete();
          bulletinRubrique.SuffixeBulletinRubriqueDUCS = null;
        }
      }
    }
  }
  #endregion

  #region BulletinVariableImportHelper
  internal class BulletinVariableImportHelperBis : DonneeImportHelperBis
  {
    private string _aliasVariable { get { return FindValueAsString("CodeVariable"); } }

    public BulletinVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
      : base(elementsParent, mainManager)
    {}

    protected override bool VerifiePrimaryKey()
    {
      // An alias that does not resolve to a variable rejects the line. This lets CreatePaieObject
      // dereference pkVariable.
      return ImportHelper.GetPKVariable(_aliasVariable, MainManager).HasValue;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      Guid? pkVariable = ImportHelper.GetPKVariable(_aliasVariable, MainManager);
      IBulletinVariable bulletinvariable = MainManager.BulletinsManager.CreateBulletinVariable();
      bulletinvariable.IdBulletin = ((IUbiInstanceIdHolder)parent).InstanceId;
      bulletinvariable.IdVariable = pkVariable.Value;
      return bulletinvariable;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      return null;
    }

    protected override void RemplitPaieObject()
    {
      IBulletinVariable bulletinvariable = (IBulletinVariable)Transactable;
      // The value is always wrapped as a decimal variant.
      bulletinvariable.Valeur = new UbiVariant((UbiMainManager)MainManager, (int)TypeInformation.Decimal, FindValueAsDecimal("Valeur"));
      bulletinvariable.DateDebutRattachement = SetDate("DateDebutPeriodeRattachement", bulletinvariable.DateDebutRattachement);
      bulletinvariable.DateFinRattachement = SetDate("DateFinPeriodeRattachement", bulletinvariable.DateFinRattachement);
    }
  }
  #endregion
  #region CaisseAdresseImportHelper
  internal class CaisseAdresseImportHelperBis : AdresseImportHelperBis
  {
    public CaisseAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
      : base(elementsParent, mainManager)
    {}

    protected override bool VerifiePrimaryKey()
    {
      return true;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      var adresse = MainManager.OutilsManager.CreateTiersAdresse();
      adresse.IdTiers = ((IUbiInstanceIdHolder)parent).InstanceId;
      return adresse;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      // A parent that is not a fund has no existing address, which forces a creation.
      ICaisseExterne caisse = parent as ICaisseExterne;
      if (caisse == null)
        return null;
      return caisse.Adresse;
    }
  }
  #endregion
  
  internal abstract class ParametrageVersementImportHelperBis : DonneeImportHelperBis
  {
    /// <summary>
    /// Never null: a missing population code reads as an empty string.
    /// </summary>
    protected string CodePopulation { get { return FindValueAsString(CodePopulationKey) ?? String.Empty; } }

    protected ParametrageVersementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
      : base(elementsParent, mainManager)
    {}

    protected override void RemplitPaieObject()
    {
      IParametrageVersement parametrage = (IParametrageVersement) Transactable;

      //Code population
      string codePopulation;
      SetValueAsString(CodePopulationKey, out codePopulation);
      // Empty or missing text codes are stored as empty strings, not null.
      parametrage.CodePopulation = !string.IsNullOrEmpty(codePopulation) ? codePopulation : string.Empty;

      //Type population
      string typePopulation;
      SetValueAsString(TypePopulationKey, out typePopulation);
      parametrage.TypePopulation = !string.IsNullOrEmpty(typePopulation) ? typePopulation : string.Empty;

      // A missing periodicity gives null. Otherwise the DADSU value is converted to the model
      // enum.
      parametrage.Periodicite = FindValueAsEnum(PeriodiciteKey) == null
                                ? new Nullable<PeriodiciteEnum>()
                                : DADSUEnumToPeriodiciteEnum((PeriodiciteDADSU)SetEnum(PeriodiciteKey, default(PeriodiciteEnum)));

      bool valeur;
      int? valeurInt;

      // Flags that are not present are stored as null, which keeps "not given" distinct from
      // false.
      parametrage.DetailEtablissements = SetValueAsBool(DetailEtablissementsKey, out valeur) ? valeur : new Nullable<bool>();
      parametrage.DetailMensuel = SetValueAsBool(DetailMensuelKey, out valeur) ? valeur : new Nullable<bool>();

      //Etablissement payeur
      string codeEtablissementPayeur = SetString(CodeEtablissementPayeurKey, string.Empty);
      // A non-empty paying-establishment code links the establishment; an empty one removes any
      // link.
      if (!string.IsNullOrEmpty(codeEtablissementPayeur))
        AddEtablissementPayeur(codeEtablissementPayeur);
      else
        parametrage.IdEtablissementPayeur = null;
      
      // The day is narrowed to byte; a missing day gives null.
      parametrage.JourPaiement = SetValueAsInt(JourPaiementKey, out valeurInt) ? (byte?)valeurInt : new Nullable<byte>();
      parametrage.MoisPaiement = FindValueAsEnum(MoisPaiementKey) == null
                                ? new Nullable<MoisPaiementEnum>()
                                : (MoisPaiementEnum)(int)SetEnum(MoisPaiementKey, default(MoisPaiementEnum));
    }
  }
}
