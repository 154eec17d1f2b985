/*
 * Builds the DADS-U values of one activity-period item (rubrique) from payroll data, and writes a
 * few of them back. The constructor turns the item's number into a payroll field name through the
 * DADSUPaie correspondence table. It then turns that field name into a fixed DADS-U variable name
 * through the static AssociationsRubriqueVariable map, and both names are kept in instance fields.
 * GetFromPaie and SetToPaie compare the field name against the Champ_ constants and hand off to
 * one private getter or setter. Most getters read the current activity period, employee and post
 * from DadsuPaie and evaluate the value at the period's end date. Several getters try the fixed
 * DADS-U variable first and fall back to payroll data. The static maps are built lazily on first
 * use and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.PlanPaie;
using AlteTra.CalculsDADSU.Fiches;
using Valdera.Kernel.Core;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
  /// <summary>
  /// Activity-period item whose value comes from the payroll objects of the current DADSUPaie.
  /// Which value it reads depends only on the payroll field name resolved in the constructor.
  /// </summary>
  [Serializable]
  public class RubriqueDonneePeriodeActivite : RubriqueDonneePaie
  {
    #region Constantes statiques

    /// <summary>
    /// Number of the parent group that switches on seniority-type matching in the constructor. Only
    /// items under this group get a non-empty NumeroTypeAnciennete.
    /// </summary>
    private const string SousGroupe_Prevoyance_S45_G01_05 = "S45.G01.05";

    /// <summary>
    /// Payroll field names. The constructor stores one of them in _nomDonneePaie, and GetFromPaie
    /// and SetToPaie compare against them to pick a getter or setter. Those that are also keys of
    /// AssociationsRubriqueVariable additionally name a fixed DADS-U variable.
    /// </summary>
    public const string Champ_DateDebut = "PeriodeActivite_DateDebut";
    public const string Champ_MotifDebut = "PeriodeActivite_MotifDebut";
    public const string Champ_DateFin = "PeriodeActivite_DateFin";
    public const string Champ_MotifFin = "PeriodeActivite_MotifFin";
    public const string Champ_BaseBruteExoneration = "Salarie_BaseBruteExoneration";
    public const string Champ_DebutPeriodeRattachementPrimeVersee = "PeriodeActivite_DebutPeriodeRattachementPrimeVersee";
    public const string Champ_FinPeriodeRattachementPrimeVersee = "PeriodeActivite_FinPeriodeRattachementPrimeVersee";
    public const string Champ_NIC_Etablissement = "PeriodeActivite_NIC_Etablissement";
    public const string Champ_SectionAT = "Salarie_SectionAT";
    public const string Champ_RisqueAT = "Salarie_RisqueAT";
    public const string Champ_BureauAT = "Salarie_BureauAT";
    public const string Champ_TauxAT = "Salarie_TauxAT";
    public const string Champ_NIC_LieuTravail = "PeriodeActivite_NIC_LieuTravail";
    public const string Champ_RaisonSociale_LieuTravail = "PeriodeActivite_RaisonSociale_LieuTravail";
    public const string Champ_SIREN_LieuTravail = "PeriodeActivite_SIREN_LieuTravail";
    public const string Champ_ClassementConventionnel = "PeriodeActivite_ClassementConventionnel";
    public const string Champ_NbEnfants = "PeriodeActivite_NbEnfants";
    public const string Champ_CodeSituationFamiliale = "PeriodeActivite_CodeSituationFamiliale";
    public const string Champ_Emploi = "PeriodeActivite_Emploi";
    public const string Champ_DatePaiement = "PeriodeActivite_DatePaiement";
    public const string Champ_CodeContratTravail = "PeriodeActivite_CodeContratTravail";
    public const string Champ_DroitContratTravail = "PeriodeActivite_DroitContratTravail";
    public const string Champ_DateFinCDD = "PeriodeActivite_DateFinCDD";
    public const string Champ_CodeStatutConventionnel = "PeriodeActivite_CodeStatutConventionnel";
    public const string Champ_CodeConventionCollective = "PeriodeActivite_CodeConventionCollective";
    public const string Champ_DatePremiereEntree = "PeriodeActivite_DatePremiereEntree";
    public const string Champ_DateDerniereEntree = "PeriodeActivite_DateDerniereEntree";
    public const string Champ_PresentDernierVendrediAnnee = "PeriodeActivite_PresentDernierVendrediAnnee";
    public const string Champ_DecalagePaie = "PeriodeActivite_DecalagePaie";
    /// <summary>
    /// AjoutAssociationRubriqueVariablesAnciennete loops from 0 up to this value inclusive. That
    /// makes 9 slots for each seniority key: the unsuffixed key plus suffixes 1 to 8.
    /// </summary>
    public const int NB_MAX_ITEMS_ANCIENNETE = 8;
    /// <summary>
    /// Upper bound for the suffixed slots actually searched by
    /// GetIndiceVariablesSalarieAnciennetePourValeurType. With 1, only suffix 1 is checked.
    /// </summary>
    public const int NB_MAX_ITEMS_ANCIENNETE_DADSU = 1;
    public const string Champ_AncienneteAnnees = "SalariePoste_AncienneteAnnees";
    public const string Champ_TypeAffiliationRetraiteComplementaire = "PeriodeActivite_TypeAffiliationRetraiteComplementaire";
    public const string Champ_AssuranceChomageSalaireBrut = "PeriodeActivite_AssuranceChomageSalaireBrut";
    public const string Champ_StatutCategorielAgircArrco = "PeriodeActivite_StatutCategorielAgircArrco";
    public const string Champ_CodeAGIRCARRCO = "PeriodeActivite_CodeAGIRCARRCO";
    public const string Champ_CodeInstitutionRetraiteComplementaire = "PeriodeActivite_CodeInstitutionRetraiteComplementaire";
    public const string Champ_NumeroRattachementAGIRCARRCO = "PeriodeActivite_NumeroRattachementAGIRCARRCO";
    public const string Champ_AnneeRattachementSommeIsoleeAGIRCARRCO = "PeriodeActivite_AnneeRattachementSommeIsoleeAGIRCARRCO";
    public const string Champ_CodeIrcantec = "PeriodeActivite_CodeIrcantec";
    public const string Champ_NumeroRattachementIrcantec = "PeriodeActivite_NumeroRattachementIrcantec";
    public const string Champ_CodeTypeContratCnracl = "PeriodeActivite_CodeTypeContratCnracl";
    public const string Champ_NumeroRattachementCnracl = "PeriodeActivite_NumeroRattachementCnracl";
    public const string Champ_AssietteCICE = "PeriodeActivite_AssietteCICE";
    public const string Champ_TypeAnciennete = "SalariePoste_TypeAnciennete";
    public const string Champ_UniteAnciennete = "SalariePoste_UniteAnciennete";
    public const string Champ_Anciennete = "SalariePoste_Anciennete";
    public const string Champ_CodeStatutEmploi_SecteurPublic = "SalariePoste_CodeStatutEmploi_SecteurPublic";
    public const string Champ_DateAdhesionAssuranceChomage_SecteurPublic = "SalariePoste_DateAdhesionAssuranceChomage_SecteurPublic";
    public const string Champ_DateDenonciationAssuranceChomage_SecteurPublic = "SalariePoste_DateDenonciationAssuranceChomage_SecteurPublic";
    public const string Champ_DateEffetConvention_SecteurPublic = "SalariePoste_DateEffetConvention_SecteurPublic";
    public const string Champ_CodeStatutAppartenancePublic = "Salarie_CodeStatutAppartenancePublic";
    public const string Champ_CodeStatutJuridiquePublic = "Salarie_CodeStatutJuridiquePublic";
    public const string Champ_CodeCategorieServicePublic = "Salarie_CodeCategorieServicePublic";
    public const string Champ_Salarie_CodeEmploiStatutairePublic = "Salarie_CodeEmploiStatutairePublic";
    public const string Champ_CodeCategorieStatutairePublic = "Salarie_CodeCategorieStatutairePublic";
    public const string Champ_CodePositionStatutairePublic = "Salarie_CodePositionStatutairePublic";
    public const string Champ_CodeModaliteExercicePublic = "Salarie_CodeModaliteExercicePublic";
    public const string Champ_CodeModaliteCotisationPublic = "Salarie_CodeModaliteCotisationPublic";
    public const string Champ_RAFPNomEtablissement = "Salarie_RAFPNomEtablissement";
    public const string Champ_RAFPSiren = "Salarie_RAFPSiren";
    public const string Champ_RAFPNic = "Salarie_RAFPNic";
    public const string Champ_RAFPNumeroContrat = "Salarie_RAFPNumeroContrat";
    public const string Champ_RAFPCodeEmployeur = "Salarie_RAFPCodeEmployeur";
    /// <summary>
    /// Base names of the fixed seniority variables. GetCoupleKeyValueAnciennete appends the slot
    /// index to them for every slot other than 0.
    /// </summary>
    public const string Variable_ANCIENNETE_TYPE = "ANCIENNETE_TYPE";
    public const string Variable_ANCIENNETE_UNITE = "ANCIENNETE_UNITE";
    public const string Variable_ANCIENNETE = "ANCIENNETE";
    public const string Variable_ANCIENNETE_PROF_BTP = "ANCIENNETE_PROF_BTP";

    #endregion

    #region Membres d'instance
    /// <summary>
    /// Payroll field name matched from this item's number. It stays null when the correspondence
    /// table has no entry, and then GetFromPaie defers to the base class and SetToPaie returns
    /// false.
    /// </summary>
    private readonly string _nomDonneePaie;
    /// <summary>
    /// Fixed DADS-U variable name for _nomDonneePaie. It stays null when the field name is not a
    /// key of AssociationsRubriqueVariable, and the getters that read fixed variables then pass
    /// null on.
    /// </summary>
    private readonly string _nomDonneeDADSUFixe;
    #endregion

    #region Constructeur
    /// <summary>
    /// Resolves the two names once, at construction, so every later read or write of this item uses
    /// the same mapping.
    /// </summary>
    public RubriqueDonneePeriodeActivite(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
      : base(parent, rubriqueCahierTechnique, rubriqueCached)
    {
      // Check si on a une correspondance en DADSU pour cette rubrique
      ((DADSUPaie)Dadsu).CorrespondancesPeriodeActiviteDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);

      // Piochage des variables fixes dadsu d'attribution 
      if (_nomDonneePaie != null)
      {
        // The lookup only runs when a payroll field was matched, because Dictionary.TryGetValue
        // throws on a null key.
        AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
      }

      // Under the provident-fund subgroup, the seniority type to search for is the group's own
      // nature code. GetAncienneteDADSUFixe later compares the stored seniority type against it.
      if (parent.Numero == SousGroupe_Prevoyance_S45_G01_05)
      {
        _numeroTypeAnciennete = GetCodeNatureGroupe();
      }
    }
    #endregion

    #region Autres membres (méthodes utilitaires)

    /// <summary>
    /// Resolves a payroll variable by its unique alias for the employee's post profile, evaluated
    /// at the end date of the current activity period. Used only by GetClassementConventionnel.
    /// </summary>
    private string GetValeurVariable(string aliasUnique)
    {
      IDADSUSalariePeriodeActivite periode = DadsuPaie.GetPeriodeActivite();
      ISalariePosteProfil salariePoste = DadsuPaie.GetSalariePosteProfil();

      return DeclarationsHelper.GetValeurVariableAtDate(aliasUnique, periode.DateFin, salariePoste, DadsuPaie.MainManager);
    }

    /// <summary>
    /// Activity-period dates are held as UbiDate and exchanged as DADS-U strings through
    /// DADSUPaieDateHelper in both directions.
    /// </summary>
    private string GetDateDebut()
    {
      return DADSUPaieDateHelper.UbiDateToString(DadsuPaie.GetPeriodeActivite().DateDebut);
    }

    /// <summary>
    /// Writes the parsed date straight onto the current activity period. It always reports success,
    /// whatever the helper made of the string.
    /// </summary>
    private bool SetDateDebut(string value)
    {
      DadsuPaie.GetPeriodeActivite().DateDebut = DADSUPaieDateHelper.StringToUbiDate(value);
      return true;
    }

    /// <summary>
    /// The start and end reasons are passed through as raw strings, with no conversion either way.
    /// </summary>
    private string GetMotifDebut()
    {
      return DadsuPaie.GetPeriodeActivite().MotifDebut;
    }
    /// <summary>
    /// Overwrites the period's start reason with the given string and always reports success.
    /// </summary>
    private bool SetMotifDebut(string value)
    {
      DadsuPaie.GetPeriodeActivite().MotifDebut = value;
      return true;
    }

    /// <summary>
    /// Mirrors GetDateDebut for the period's end date.
    /// </summary>
    private string GetDateFin()
    {
      return DADSUPaieDateHelper.UbiDateToString(DadsuPaie.GetPeriodeActivite().DateFin);
    }

    /// <summary>
    /// Mirrors SetDateDebut for the period's end date and always reports success.
    /// </summary>
    private bool SetDateFin(string value)
    {
      DadsuPaie.GetPeriodeActivite().DateFin = DADSUPaieDateHelper.StringToUbiDate(value);
      return true;
    }

    /// <summary>
    /// Returns the end reason exactly as stored on the period.
    /// </summary>
    private string GetMotifFin()
    {
      return DadsuPaie.GetPeriodeActivite().MotifFin;
    }

    /// <summary>
    /// Overwrites the period's end reason and always reports success.
    /// </summary>
    private bool SetMotifFin(string value)
    {
      DadsuPaie.GetPeriodeActivite().MotifFin = value;
      return true;
    }

    /// <summary>
    /// Never produces a value: it always returns null. Its only effect is the valeurFinale flag,
    /// which is true only when the group's nature code is "56" and the helper reports that the base
    /// cannot be computed over the declaration period. Every other case leaves it false.
    /// </summary>
    private string GetBaseBruteExoneration(IPaieTransactable objetPaie, out bool valeurFinale)
    {
      valeurFinale = false;
      if (GetCodeNatureGroupe() == "56")
      {
        // The check covers the whole declaration period and uses the payslip rubriques and
        // variables currently loaded on DadsuPaie.
        bool calculable = DADSUPaieHelper.GetBaseBruteExonerationCalculable(DadsuPaie, new UbiDate(Dadsu.DebutPeriode), new UbiDate(Dadsu.FinPeriode),
                                                                              DadsuPaie.GetSalarie(), DadsuPaie.GetSalariePoste(),
                                                                              DadsuPaie.BulletinsRubriquesEnCours, DadsuPaie.BulletinsVariablesEnCours);
        if (!calculable)
        {
          // On ne sait pas le calculer, donc on fera comme si la valeur finale est déjà arrivée
          valeurFinale = true;
        }
      }

      // Null is returned whatever the flag, so the item gets no value from this getter.
      return null;
    }

    /// <summary>
    /// Works out the period a paid bonus belongs to from the key rubrique of the current
    /// calculation element. Example: parent end 15 March, quarterly rubrique paid in arrears. The
    /// end becomes 15 February, then the end of February. Moving back 2 months and taking the month
    /// start gives 1 December, so the period is 1 December to the end of February. Without arrears
    /// it would be 1 January to 31 March.
    /// </summary>
    private void GetPeriodeRattachementPrimeVersee(out UbiDate debutPeriodePrime, out UbiDate finPeriodePrime)
    {
      // dans le cas où il n'y a pas d'élément de calcul, on prend la période du bulletin

      DeclarationsHelper.ElementCalculDonnee eleCal = DadsuPaie.GetElementCalculDonnee();
      // Each missing link (no element, no association, no rubrique) drops to the parent's own
      // period at the bottom.
      if (eleCal != null)
      {
        IAssociationCalculDonneeRubrique assoRubriqueCle = eleCal.AssociationCalculDonneeRubrique;
        if (assoRubriqueCle != null)
        {
          IRubrique rubriqueCle = eleCal.AssociationCalculDonneeRubrique.Rubrique;
          // A monthly rubrique also keeps the parent's period unchanged. Only longer periodicities
          // widen it.
          if (rubriqueCle != null && rubriqueCle.Periodicite != PeriodiciteEnum.Mensuelle)
          {
            finPeriodePrime = UbiDate.FromNullableDateTime(Parent.FinPeriode);
            if (rubriqueCle.Versement == VersementEnum.ATermeEchu)
            {
              // Payment in arrears means the bonus belongs to the month before the parent period's
              // end.
              finPeriodePrime = finPeriodePrime.AddMonths(-1);
            }
            finPeriodePrime = finPeriodePrime.EndOfMonth;

            // Number of whole months before the end month, so the span covers nbMois + 1 months. A
            // periodicity not listed below leaves 0, which means the end month alone.
            int nbMois = 0;
            if (rubriqueCle.Periodicite == PeriodiciteEnum.Bimestrielle)
            {
              nbMois = 1;
            }
            else if (rubriqueCle.Periodicite == PeriodiciteEnum.Trimestrielle)
            {
              nbMois = 2;
            }
            else if (rubriqueCle.Periodicite == PeriodiciteEnum.Semestrielle)
            {
              nbMois = 5;
            }
            else if (rubriqueCle.Periodicite == PeriodiciteEnum.Annuelle)
            {
              nbMois = 11;
            }

            // Start is the first day of the month nbMois months before the end month. Both out
            // values are set before returning.
            debutPeriodePrime = finPeriodePrime.AddMonths(-nbMois).BegOfMonth;
            return;
          }
        }
      }

      // Fallback: the parent period's bounds, taken as they are.
      debutPeriodePrime = UbiDate.FromNullableDateTime(Parent.DebutPeriode);
      finPeriodePrime = UbiDate.FromNullableDateTime(Parent.FinPeriode);
    }

    /// <summary>
    /// Reads the employee's contract start from the fixed DADS-U variable linked in
    /// RubriqueDonneeSalarie's map, evaluated at the stored declaration's end date. Returns null
    /// when there is no link or when the text does not parse as a date.
    /// </summary>
    private UbiDate GetDateDebutContratTravail()
    {
      string nomChampDADSU;

      if (RubriqueDonneeSalarie.AssociationsRubriqueVariable.TryGetValue("Salarie_DateDebutContratTravail", out nomChampDADSU))
      {
        // On a une donnée DADSU associée
        string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomChampDADSU, true, DadsuPaie.DADSUStockee.DateFin);
        DateTime tmpDateTime;
        // DateTime.TryParse uses the current culture, so the stored text must follow it to be
        // accepted.
        if (DateTime.TryParse(stringValue, out tmpDateTime))
        {
          return UbiDate.FromNullableDateTime(tmpDateTime);
        }
      }

      return null;
    }

    /// <summary>
    /// Start of the bonus attachment period, filled only when S40_G28_10_001 says the period must
    /// be given, and null otherwise.
    /// </summary>
    private string GetDebutPeriodeRattachementPrimeVersee()
    {
      if (S40_G28_10_001.PeriodeARemplir(this))
      {
        // For this cahier version the parent period's start is returned directly, without the
        // bonus-period calculation.
        if (Dadsu.Version == VersionDADSU_Cahier.V01X06)
        {
          // le début de la période de rattachement de la rubrique versée peut être au maximum la PA - pour le cas où il n'y a pas d'élément de calcul
          return DADSUDateHelper.NullableDateTimeToString(Parent.DebutPeriode);
        }

        UbiDate debutPeriodePrime, finPeriodePrime;
        GetPeriodeRattachementPrimeVersee(out debutPeriodePrime, out finPeriodePrime);
        // For an employer certificate the start is moved to the contract start when that is later.
        // Example: bonus period from 1 December, contract from 10 January, so the result is 10
        // January.
        if (DadsuPaie.DADSUStockee.Message == MessageDADSU.AttestationEmployeur)
        {
          UbiDate debutContrat = GetDateDebutContratTravail();
          if (debutContrat != null && debutContrat > debutPeriodePrime)
          {
            debutPeriodePrime = debutContrat;
          }
        }
        return DADSUPaieDateHelper.UbiDateToString(debutPeriodePrime);
      }
      return null;
    }

    /// <summary>
    /// End of the bonus attachment period. It follows the same gating and version rule as the start
    /// getter.
    /// </summary>
    private string GetFinPeriodeRattachementPrimeVersee()
    {
      if (S40_G28_10_001.PeriodeARemplir(this))
      {
        if (Dadsu.Version == VersionDADSU_Cahier.V01X06)
        {
          // la fin de la période de rattachement de la rubrique versée peut être au maximum la PA - pour le cas où il n'y a pas d'élément de calcul
          return DADSUDateHelper.NullableDateTimeToString(Parent.FinPeriode);
        }

        UbiDate debutPeriodePrime, finPeriodePrime;
        GetPeriodeRattachementPrimeVersee(out debutPeriodePrime, out finPeriodePrime);

        // For an employer certificate the end is moved back to the contract end when that is
        // earlier. The contract end comes from RubriqueDonneeSalarie.
        if (DadsuPaie.DADSUStockee.Message == MessageDADSU.AttestationEmployeur)
        {
          UbiDate dateFinContratTravail = RubriqueDonneeSalarie.GetDateFinContratTravail(DadsuPaie);
          if (dateFinContratTravail != null && dateFinContratTravail < finPeriodePrime)
          {
            finPeriodePrime = dateFinContratTravail;
          }
        }

        return DADSUPaieDateHelper.UbiDateToString(finPeriodePrime);
      }
      return null;
    }

    /// <summary>
    /// The establishment NIC comes as resolved by DadsuPaie, with no conversion.
    /// </summary>
    private string GetNICEtablissement()
    {
      return DadsuPaie.GetSalarieNicEtablissement();
    }

    /// <summary>
    /// The four work-accident getters share one order. The fixed DADS-U variable for this item
    /// comes first. Only when it is null or empty is the employee's establishment rate read at the
    /// activity period's end, with the rate object's current value passed as the default.
    /// </summary>
    private string GetSectionAT()
    {
      string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), DadsuPaie.GetPeriodeActivite(), _nomDonneeDADSUFixe, true);
      if (string.IsNullOrEmpty(stringValue))
      {
        IEtablissementTauxAT tauxAT = DadsuPaie.GetSalarieEtablissementTauxAT();
        if (tauxAT != null)
        {
          IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
          // The value returned by GetFromPaieAtDate is cast to string directly.
          stringValue = (string)RubriqueDonneePaie.GetFromPaieAtDate(tauxAT, CstEtablissementTauxAT.SectionAT, period.DateFin, tauxAT.SectionAT);
        }
      }

      return stringValue;
    }

    private string GetRisqueAT()
    {
      // The fixed variable wins over the establishment's risk code whenever it is non-empty.
      string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), DadsuPaie.GetPeriodeActivite(), _nomDonneeDADSUFixe, true);
      if (string.IsNullOrEmpty(stringValue))
      {
        IEtablissementTauxAT tauxAT = DadsuPaie.GetSalarieEtablissementTauxAT();
        if (tauxAT != null)
        {
          IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
          stringValue = (string)RubriqueDonneePaie.GetFromPaieAtDate(tauxAT, CstEtablissementTauxAT.CodeRisque, period.DateFin, tauxAT.CodeRisque);

          // The establishment value "code1" is turned into null, so the item gets no risk code
          // from it.
          if (stringValue == "code1")
          {
            stringValue = null;
          }
        }
      }
      return stringValue;
    }

    private string GetBureauAT()
    {
      // Same precedence as the section: fixed variable first, then the establishment's office code
      // at period end.
      string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), DadsuPaie.GetPeriodeActivite(), _nomDonneeDADSUFixe, true);
      if (string.IsNullOrEmpty(stringValue))
      {
        IEtablissementTauxAT tauxAT = DadsuPaie.GetSalarieEtablissementTauxAT();
        if (tauxAT != null)
        {
          IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
          stringValue = (string)RubriqueDonneePaie.GetFromPaieAtDate(tauxAT, CstEtablissementTauxAT.CodeBureau, period.DateFin, tauxAT.CodeBureau);
        }
      }

      return stringValue;
    }

    private string GetTauxAT()
    {
      // Same precedence as the other work-accident getters. The rate is formatted through
      // DecimalToString.
      string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), DadsuPaie.GetPeriodeActivite(), _nomDonneeDADSUFixe, true);
      if (string.IsNullOrEmpty(stringValue))
      {
        IEtablissementTauxAT tauxAT = DadsuPaie.GetSalarieEtablissementTauxAT();
        if (tauxAT != null)
        {
          IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
          // The result of GetFromPaieAtDate is unboxed to decimal before formatting.
          stringValue = DecimalToString((decimal)RubriqueDonneePaie.GetFromPaieAtDate(tauxAT, CstEtablissementTauxAT.TauxAT, period.DateFin, tauxAT.TauxAT));
        }
      }

      return stringValue;
    }

    /// <summary>
    /// The three work-place getters return null when the employee has no work place.
    /// </summary>
    private string GetNICLieuTravail()
    {
      ILieuTravail lieuTravail = DadsuPaie.GetSalarieLieuTravail();
      if (lieuTravail != null)
      {
        return lieuTravail.Nic;
      }
      return null;
    }

    /// <summary>
    /// The three work-place setters report success even when there is no work place, in which case
    /// the value is simply not stored.
    /// </summary>
    private bool SetNICLieuTravail(string value)
    {
      ILieuTravail lieuTravail = DadsuPaie.GetSalarieLieuTravail();
      if (lieuTravail != null)
      {
        lieuTravail.Nic = value;
      }
      return true;
    }

    private string GetRaisonSocialeLieuTravail()
    {
      ILieuTravail lieuTravail = DadsuPaie.GetSalarieLieuTravail();
      if (lieuTravail != null)
      {
        return lieuTravail.RaisonSociale;
      }
      return null;
    }

    private bool SetRaisonSocialeLieuTravail(string value)
    {
      ILieuTravail lieuTravail = DadsuPaie.GetSalarieLieuTravail();
      if (lieuTravail != null)
      {
        lieuTravail.RaisonSociale = value;
      }
      return true;
    }

    private string GetSIRENLieuTravail()
    {
      ILieuTravail lieuTravail = DadsuPaie.GetSalarieLieuTravail();
      if (lieuTravail != null)
      {
        return lieuTravail.Siren;
      }
      return null;
    }

    private bool SetSIRENLieuTravail(string value)
    {
      ILieuTravail lieuTravail = DadsuPaie.GetSalarieLieuTravail();
      if (lieuTravail != null)
      {
        lieuTravail.Siren = value;
      }
      return true;
    }

    /// <summary>
    /// Cache for ListeVariables. It is filled on first access without a lock, unlike
    /// AssociationsRubriqueVariable.
    /// </summary>
    private static List<string> _listeVariables = null;

    /// <summary>
    /// The four payroll variables that make up the conventional classification, in the same order
    /// GetClassementConventionnel reads them.
    /// </summary>
    public static List<string> ListeVariables
    {
      get
      {
        if (_listeVariables == null)
        {
          _listeVariables = new List<string>();
          _listeVariables.Add(CstDonnees.Instance.Variable.SalarieNiveau);
          _listeVariables.Add(CstDonnees.Instance.Variable.SalarieCoefficient);
          _listeVariables.Add(CstDonnees.Instance.Variable.SalarieIndice);
          _listeVariables.Add(CstDonnees.Instance.Variable.SalarieEchelon);
        }

        return _listeVariables;
      }
    }

    /// <summary>
    /// Joins the non-empty variables as "Label=value" pairs. Example: level "3", empty coefficient,
    /// index "250", step "B" gives "Niveau=3 Indice=250 Position=B". Note that the step variable is
    /// labelled "Position".
    /// </summary>
    private string GetClassementConventionnel()
    {
      // The mask starts null. Appending to a null string with += treats it as empty, so the first
      // pair needs no special case.
      string mask = null;
      string niveau = GetValeurVariable(CstDonnees.Instance.Variable.SalarieNiveau);
      if (!string.IsNullOrEmpty(niveau))
      {
        mask += "Niveau=" + niveau + " ";
      }
      string coefficient = GetValeurVariable(CstDonnees.Instance.Variable.SalarieCoefficient);
      if (!string.IsNullOrEmpty(coefficient))
      {
        mask += "Coefficient=" + coefficient + " ";
      }
      string position = GetValeurVariable(CstDonnees.Instance.Variable.SalarieIndice);
      if (!string.IsNullOrEmpty(position))
      {
        mask += "Indice=" + position + " ";
      }
      string echelon = GetValeurVariable(CstDonnees.Instance.Variable.SalarieEchelon);
      if (!string.IsNullOrEmpty(echelon))
      {
        mask += "Position=" + echelon + " ";
      }

      // With no variable set, the fixed text "Pas de classement" is returned rather than null.
      if (string.IsNullOrEmpty(mask))
        mask = "Pas de classement";
      else
      {
        // pour ne pas avoir un blanc en trop, on le supprime
        mask = mask.TrimEnd(' ');
      }

      return mask;
    }

    /// <summary>
    /// Number of dependent children as recorded on the employee at the activity period's end. Null
    /// when there is no employee.
    /// </summary>
    private string GetNbEnfants()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalarie salarie = DadsuPaie.GetSalarie();
      if (salarie != null)
      {
        // The historised value is unboxed to int, with the employee's current count passed as the
        // default.
        int nbEnfants = (int)GetFromPaieAtDateSalarie(salarie, CstSalarie.NbEnfantsACharge, period.DateFin, salarie.NbEnfantsACharge);
        return IntToString(nbEnfants);
      }
      return null;
    }

    /// <summary>
    /// Reads the family-status key on the employee at period end and returns the code of the
    /// matching global record. Null when there is no key or the record is not found.
    /// </summary>
    private string GetCodeSituationFamiliale()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalarie salarie = DadsuPaie.GetSalarie();
      if (salarie != null)
      {
        Guid? idSituationFamiliale = (Guid?)GetFromPaieAtDateSalarie(salarie, CstSalarie.IdSituationFamiliale, period.DateFin, salarie.IdSituationFamiliale);
        if (idSituationFamiliale != null)
        {
          var situationFamiliale = DadsuPaie.MainManager.InfosGlobalesManager.GetSituationFamilialeByPK(idSituationFamiliale.Value);
          if (situationFamiliale != null)
          {
            return situationFamiliale.Code;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Job title from the post, taken as of the activity period's end.
    /// </summary>
    private string GetEmploi()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        return (string)GetFromPaieAtDateSalariePoste(salariePoste, CstSalariePoste.Emploi, period.DateFin, salariePoste.Emploi);
      }
      return null;
    }

    /// <summary>
    /// Stores the job title dated at the activity period's end. Returns false only when the
    /// employee has no post.
    /// </summary>
    private bool SetEmploi(string value)
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        RubriqueDonneePaie.SetPaieAtDate(salariePoste, CstSalariePoste.Emploi, period.DateFin, value);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Payment date of the payslip that overlaps the activity period and ends latest, with ties
    /// broken by the higher payslip number. Example: payslips ending 31 March (number 1) and 31
    /// March (number 2) give number 2's payment date. No overlapping payslip gives null.
    /// </summary>
    private string GetDatePaiement()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        DeclarationsHelper.KeyBulletin bulletinRecent = null;
        // Overlap test: a payslip is skipped when it ends before the period starts or starts after
        // the period ends. Payslips that touch a bound count.
        foreach (var tmp in DadsuPaie.BulletinsEnCours)
        {
          // carrément trop vieux
          if (tmp.DateFin < period.DateDebut) continue;

          // carrément trop récent (on ne peut pas encore connaitre)
          if (tmp.DateDebut > period.DateFin) continue;

          // pour avoir le plus récent (ou au pire le bulletin le plus fort)
          if (bulletinRecent == null
              || bulletinRecent.DateFin < tmp.DateFin
              || (bulletinRecent.DateFin == tmp.DateFin && bulletinRecent.Numero < tmp.Numero))
          {
            bulletinRecent = tmp;
          }
        }

        if (bulletinRecent == null) return null;
        return DADSUPaieDateHelper.UbiDateToString(bulletinRecent.DatePaiement);
      }
      return null;
    }

    /// <summary>
    /// Code of the employment contract recorded on the post at period end, looked up in the global
    /// contracts.
    /// </summary>
    private string GetCodeContratTravail()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        // il faut supprimer l'ID contrat quand on est dans l'attestation employeur dirigeant
        RubriqueGroupe passageExamine = FindAncetre("S40.G01.00");
        // The activity period is found from the nearest ancestor group named S40.G01.00.
        FSalariePeriodeActivite periodeActivite = DadsuPaie.FindSalariePeriodeActivite(passageExamine);
        if (Numero == "S40.G10.10.012.001" && periodeActivite != null && periodeActivite.CodePopulation != "43")
          return null;
        Guid? idContrat = (Guid?)GetFromPaieAtDateSalariePoste(salariePoste, CstSalariePoste.IdContrat, period.DateFin, salariePoste.IdContrat);
        if (idContrat != null)
        {
          var contrat = DadsuPaie.MainManager.InfosGlobalesManager.GetContratByPK(idContrat.Value);
          // A contract key with no matching record also gives null.
          if (contrat == null) return null;
          return contrat.Code;
        }
      }
      return null;
    }

    /// <summary>
    /// Right of the employment contract. It returns "02" whenever the period starts or ends with
    /// one of the four reason codes listed. Otherwise it returns the DROIT_CONTRAT fixed variable,
    /// or null when no variable is linked.
    /// </summary>
    private string GetDroitContratTravail()
    {
      var periode = DadsuPaie.GetPeriodeActivite();
      if (periode != null)
      {
        // La nature DECLAREE dépend du motif de début
        // "095" : Fin d'apprentissage -- 143 : --Fin de VIE
        // ou du motif de fin
        // 096 : "Rupture du contrat d'apprentissage" -- 144 : Fin du volontariat civil à l'aide technique/1
        // SO 78252
        if(periode.MotifDebut == "095" || periode.MotifDebut == "143" ||
            periode.MotifFin == "096" || periode.MotifFin == "144")  
        return "02";
      }

      // The variable is looked up by field constant here, not through _nomDonneeDADSUFixe, so this
      // getter works whatever the item's own mapping is.
      string nomChampDADSU;
      if (!AssociationsRubriqueVariable.TryGetValue(Champ_DroitContratTravail, out nomChampDADSU))
      {
        // pas d'association => pas de valeur
        return null;
      }

      return GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomChampDADSU, true);
    }

    /// <summary>
    /// Contract end date at period end when the post has one. Otherwise the exit date, which is
    /// passed to the converter even when it is null.
    /// </summary>
    private string GetDateFinCDD()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        UbiDate dateFinContrat = (UbiDate)GetFromPaieAtDateSalariePoste(salariePoste, CstSalariePoste.DateFinContrat, period.DateFin, salariePoste.DateFinContrat);
        if (dateFinContrat != null) return DADSUPaieDateHelper.UbiDateToString(dateFinContrat);

        UbiDate dateSortie = (UbiDate)GetFromPaieAtDateSalariePoste(salariePoste, CstSalariePoste.DateSortie, period.DateFin, salariePoste.DateSortie);
        return DADSUPaieDateHelper.UbiDateToString(dateSortie);
      }
      return null;
    }

    /// <summary>
    /// Conventional status code from the post at period end. From cahier version V01X08 on, codes
    /// "08", "09" and "10" are removed, so the item gets null for them.
    /// </summary>
    private string GetCodeStatutConventionnel()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        Guid? idStatutConventionnel = (Guid?)GetFromPaieAtDateSalariePoste(salariePoste, CstSalariePoste.IdStatutConventionnel, period.DateFin, salariePoste.IdStatutConventionnel);
        if (idStatutConventionnel != null)
        {
          string statutConventionnel = null;
          IStatutConventionnel tmpStatutConventionnel = DadsuPaie.MainManager.InfosGlobalesManager.GetStatutConventionnelByPK(idStatutConventionnel.Value);
          if (tmpStatutConventionnel != null)
          {
            statutConventionnel = tmpStatutConventionnel.Code;

            // DADS-U V5 impose une autre codification
            if (DadsuPaie.Version >= VersionDADSU_Cahier.V01X08)
            {
              if (statutConventionnel == "08" || statutConventionnel == "09" || statutConventionnel == "10")
              {
                statutConventionnel = null;
              }
            }
          }

          return statutConventionnel;
        }
      }
      return null;
    }

    /// <summary>
    /// Collective agreement code, found in three steps: the post's stored agreement at period end,
    /// then the establishment's stored agreement at period end, then the post's principal
    /// agreement. The first one with a value is used.
    /// </summary>
    private string GetCodeConventionCollective()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePosteParametres salariePosteParametres = DadsuPaie.GetSalariePosteParametres();
      Guid? idConventionCollective = (Guid?)GetFromPaieAtDateSalariePosteParametres(salariePosteParametres, CstSalariePosteParametres.IdConventionCollectiveStockee, period.DateFin, salariePosteParametres.IdConventionCollectivePrincipaleStockee);
      if (!idConventionCollective.HasValue)
      {
        // Recherche avec le paramétrage de l'etablissement (dans le fonctionnement un peu bizarre)
        IEtablissement etablissement = DadsuPaie.GetSalarieEtablissement();
        // The establishment is dereferenced without a null check, so this step expects the
        // employee to have an establishment.
        IEtablissementParametres etablissementParametres = etablissement.EtablissementParametres;
        idConventionCollective = (Guid?)GetFromPaieAtDate(etablissementParametres, CstSalariePosteParametres.IdConventionCollectiveStockee, period.DateFin, etablissementParametres.IdConventionCollectivePrincipaleStockee);
      }
      // Si rien n'a été trouvé, prendre la CC principale
      if (!idConventionCollective.HasValue)
      {
        idConventionCollective = salariePosteParametres.IdConventionCollectivePrincipale;
      }

      if (idConventionCollective != null)
      {
        IConventionCollective convCollec = DadsuPaie.MainManager.InfosGlobalesManager.GetConventionCollectiveByPK(idConventionCollective.Value);
        if (convCollec != null)
        {
          // In a construction-sector message the agreement's CI-BTP code is preferred when it is
          // filled. Otherwise the ordinary code is used.
          if (DadsuPaie.MessageInitial == MessageDADSU_Cahier.Btp && !string.IsNullOrEmpty(convCollec.CodeCiBTP))
          {
            return convCollec.CodeCiBTP;
          }

          return convCollec.Code;
        }
      }

      return null;
    }

    /// <summary>
    /// First entry date, worked out by the helper from the post and the post histories loaded on
    /// DadsuPaie.
    /// </summary>
    private string GetDatePremiereEntree()
    {
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        return DADSUPaieDateHelper.UbiDateToString(DADSUPaieHelper.GetDatePremiereEntree(DadsuPaie.GetSalariePoste(), DadsuPaie.HistoriquesSalariePosteEnCours));
      }
      return null;
    }

    /// <summary>
    /// Last entry date read at the declaration's end rather than the activity period's end, unlike
    /// most getters here.
    /// </summary>
    private string GetDateDerniereEntree()
    {
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      if (salariePoste != null)
      {
        UbiDate dateEntree = (UbiDate)GetFromPaieAtDateSalariePoste(salariePoste, CstSalariePoste.DateEntree, UbiDate.FromNullableDateTime(DadsuPaie.FinPeriode), salariePoste.DateEntree);
        if (dateEntree != null) return DADSUPaieDateHelper.UbiDateToString(dateEntree);
      }
      return null;
    }

    /// <summary>
    /// Presence flag, produced only for employees whose pay shift is "02" or "03". They get "01"
    /// when employed on the reference day and "02" otherwise. Every other case returns null.
    /// </summary>
    private string GetPresentDernierVendrediAnnee()
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
      ISalarieDADSU salarie = DadsuPaie.GetSalarieDADSU();

      if (period != null && salarie != null && salariePoste != null)
      {
        string decalagePaie = GetDecalageDePaie();

        // Salarie decalé => Récupérer la liste des vendredis concernés
        if (decalagePaie == "02" || decalagePaie == "03")
        {
          // Récupération de la date de dernier vendredi de l'année à controler
          UbiDate dernierVendrediDeLaPeriode = DadsuStockee.DateFin.EndOfYear;
          // The shift is 6 minus the year-end's Weekday, and a positive shift becomes that value
          // minus 7. The date therefore never passes 31 December and lands on the last day of the
          // year whose Weekday value is 6.
          int diff = 6 - dernierVendrediDeLaPeriode.Weekday;
          if (diff > 0)
          {
            diff = -(7 - diff);
          }
          dernierVendrediDeLaPeriode = dernierVendrediDeLaPeriode.AddDays(diff);

          // Employed on the reference day means entered on or before it and either not exited or
          // exited on or after it.
          bool salaire = salariePoste.DateEntree <= dernierVendrediDeLaPeriode && (salariePoste.DateSortie == null || salariePoste.DateSortie >= dernierVendrediDeLaPeriode);

          if (!salaire)
          {
            return "02";
          }
          else
          {
            return "01";
          }
        }

        // Ni function decalé ni retraité
        return null;
      }

      return null;
    }

    /// <summary>
    /// Pay-shift code for the activity period from the shared helper, then adjusted by the stored
    /// declaration's start against the social-shift stop date D. For codes "02" and "03": a start
    /// on or after D gives "01", a start in the year before D gives "04", and an earlier start
    /// keeps the code.
    /// </summary>
    private string GetDecalageDePaie()
    {
      ISalarie salarie = DadsuPaie.GetSalarie();
      ISalarieDADSU salarieDADSU = DadsuPaie.GetSalarieDADSU();
      string decalage = GetDecalagePaiePeriode(salarie, salarieDADSU, DadsuPaie.MainManager, DebutPeriode, FinPeriode, DadsuStockee.Message, DadsuStockee.DateDebut, DadsuStockee.DateFin, DadsuPaie.ValeursDADSUEnCours, DadsuPaie.Version);

      // Cf. note 2.1.7
      // Le décalage de paie sera particulier si le mois des 12 derniers mois où est présent le vendredi est différent de décembre.
      if (decalage == "02" || decalage == "03")
      {
        // The stop date depends on whether the employee keeps the social shift. It is passed in
        // from DadsuPaie.SalarieMaintienDecalageSocial.
        if (DadsuPaie.DADSUStockee.DateDebut >= DadsuPaie.DateArretDecalageSocial(DadsuPaie.SalarieMaintienDecalageSocial))
        {
          decalage = "01";
        }
        else if (DadsuPaie.DADSUStockee.DateDebut >= DadsuPaie.DateArretDecalageSocial(DadsuPaie.SalarieMaintienDecalageSocial).AddYears(-1))
        {
          decalage = "04";
        }
      }

      return decalage;
    }

    /// <summary>
    /// Seniority type that the fixed seniority variables must carry. It is empty by default, and
    /// the constructor sets it only under the provident-fund subgroup.
    /// </summary>
    private string _numeroTypeAnciennete = string.Empty;
    protected string NumeroTypeAnciennete { get { return _numeroTypeAnciennete; } set { _numeroTypeAnciennete = value; } }
    /// <summary>
    /// Decides whether seniority slot 0 or 1 is the one holding the wanted type. Slot 0 is rejected
    /// when slot 1 already holds that type. Slot 1 is rejected when slot 0 is filled with a
    /// different type. Any index above 1 is rejected.
    /// </summary>
    private bool EstBonType(int numeroIndiceAnciennete, string valeurTypeAnciennete)
    {
      string nomVariable = string.Empty;
      string stringValue = string.Empty;

      if (numeroIndiceAnciennete > 1)
      {
        // On ne gère pas au delà de 2 variables
        return false;
      }

      // Slot 0 is the unsuffixed key, and slot 1 uses the key with suffix "1".
      if (numeroIndiceAnciennete == 0)
      {
        // vérifier : si la seconde variable associée porte déjà la valeur recherchée, la première n'est pas du bon type
        if (AssociationsRubriqueVariable.TryGetValue(Champ_TypeAnciennete + 1.ToString(), out nomVariable))
        {
          stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomVariable, false);
        }

        if (!string.IsNullOrEmpty(stringValue))
        {
          if (stringValue == valeurTypeAnciennete)
          {
            return false;
          }
        }
      }

      if (numeroIndiceAnciennete == 1)
      {
        // vérifier : Si la seconde variable à associé est du type different de la valeur à associé, c'est que la première variable est forcement de valeur école à associé
        if (AssociationsRubriqueVariable.TryGetValue(Champ_TypeAnciennete, out nomVariable))
        {
          stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomVariable, false);
        }

        if (!string.IsNullOrEmpty(stringValue))
        {
          if (stringValue != valeurTypeAnciennete)
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Builds the single key/value pair for one seniority slot. Slot 0 keeps both names, other
    /// slots append the index to both. Example: TypeAnciennete, ANCIENNETE_TYPE and 2 give
    /// {"SalariePoste_TypeAnciennete2": "ANCIENNETE_TYPE2"}. Only a null name at slot 0 yields an
    /// empty dictionary.
    /// </summary>
    public static Dictionary<string, string> GetCoupleKeyValueAnciennete(string key, string value, int index)
    {
      Dictionary<string, string> retVal = new Dictionary<string, string>();

      string newKey = (index == 0) ? key : key + index.ToString();
      string newValue = (index == 0) ? value : value + index.ToString();

      if (newKey != null && newValue != null)
      {
        retVal.Add(newKey, newValue);
      }

      return retVal;
    }

    /// <summary>
    /// Adds type, unit and value keys for slots 0 to 8, which is 27 entries. Dictionary.Add throws
    /// on a key already present, so this must run once on a map without these keys, as the locked
    /// builder does.
    /// </summary>
    public static void AjoutAssociationRubriqueVariablesAnciennete(Dictionary<string, string> associationsRubriqueVariable)
    {
      for (int i = 0; i < NB_MAX_ITEMS_ANCIENNETE + 1; i++)
      {
        Dictionary<string, string> associationEnCours = GetCoupleKeyValueAnciennete(Champ_TypeAnciennete, Variable_ANCIENNETE_TYPE, i);

        if (associationEnCours != null && associationEnCours.Count > 0)
        {
          // Each temporary dictionary holds at most one pair, so a single MoveNext reads it.
          Dictionary<string, string>.Enumerator enumerator = associationEnCours.GetEnumerator();
          enumerator.MoveNext();
          string newKey = enumerator.Current.Key;
          string newValue = enumerator.Current.Value;

          if (!string.IsNullOrEmpty(newKey) && !string.IsNullOrEmpty(newValue))
          {
            associationsRubriqueVariable.Add(newKey, newValue);
          }
        }

        associationEnCours = RubriqueDonneePeriodeActivite.GetCoupleKeyValueAnciennete(Champ_UniteAnciennete, Variable_ANCIENNETE_UNITE, i);

        if (associationEnCours != null && associationEnCours.Count > 0)
        {
          Dictionary<string, string>.Enumerator enumerator = associationEnCours.GetEnumerator();
          enumerator.MoveNext();
          string newKey = enumerator.Current.Key;
          string newValue = enumerator.Current.Value;

          if (!string.IsNullOrEmpty(newKey) && !string.IsNullOrEmpty(newValue))
          {
            associationsRubriqueVariable.Add(newKey, newValue);
          }
        }

        associationEnCours = RubriqueDonneePeriodeActivite.GetCoupleKeyValueAnciennete(Champ_Anciennete, Variable_ANCIENNETE, i);

        if (associationEnCours != null && associationEnCours.Count > 0)
        {
          Dictionary<string, string>.Enumerator enumerator = associationEnCours.GetEnumerator();
          enumerator.MoveNext();
          string newKey = enumerator.Current.Key;
          string newValue = enumerator.Current.Value;

          if (!string.IsNullOrEmpty(newKey) && !string.IsNullOrEmpty(newValue))
          {
            associationsRubriqueVariable.Add(newKey, newValue);
          }
        }
      }
    }
    /// <summary>
    /// Returns the first suffixed slot from 1 to NB_MAX_ITEMS_ANCIENNETE_DADSU whose type variable
    /// equals the value. With the bound at 1, the result is 1 when slot 1 matches and 0 otherwise.
    /// </summary>
    private int GetIndiceVariablesSalarieAnciennetePourValeurType(string valeurType)
    {
      int retVal = 0;
      string stringValue = string.Empty;
      string nomVariable = string.Empty;
      for (int i = 1; i < (NB_MAX_ITEMS_ANCIENNETE_DADSU + 1); i++)
      {
        if (AssociationsRubriqueVariable.TryGetValue(Champ_TypeAnciennete + i.ToString(), out nomVariable))
        {
          stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomVariable, false);

          if (!string.IsNullOrEmpty(stringValue))
          {
            if (stringValue == valeurType)
            {
              retVal = i;
              break;
            }
          }
        }
      }

      return retVal;
    }

    /// <summary>
    /// Returns true when the selected slot's stored seniority type equals the group's nature code.
    /// In that case it also reads that slot's unit and value. Only the read for the requested field
    /// (infoDemandee) passes true as the third argument of GetFromDonneeDADSUFixe.
    /// </summary>
    private bool GetAncienneteDADSUFixe(out string unite, out string valeur, string infoDemandee, string champTypeAnciennete)
    {
      // Retourne vrai si l'on a trouvé des informations contractuelles sur l'anciennete du salarie (recherche sur chacun des indices potentiels de salariePosteDADSU, renseignes tous les indices possibles)
      string valeurSalariePosteAnciennete = null;
      string stringValue;
      unite = valeur = null;

      int? numeroIndiceTypeAnciennete = GetIndiceVariablesSalarieAnciennetePourValeurType(NumeroTypeAnciennete);
      // The slot index only ever comes back as 0 or 1, so the cast from the nullable int always
      // has a value.
      if (!EstBonType((int)numeroIndiceTypeAnciennete, NumeroTypeAnciennete))
      {
        return false;
      }

      // Slot names get the index suffix only when it is above 0. Example: slot 1 turns
      // SalariePoste_TypeAnciennete into SalariePoste_TypeAnciennete1.
      string numeroTypeAncienneteACalculer = numeroIndiceTypeAnciennete > 0 ? champTypeAnciennete + numeroIndiceTypeAnciennete : champTypeAnciennete;
      string numeroUniteAncienneteACalculer = numeroIndiceTypeAnciennete > 0 ? Champ_UniteAnciennete + numeroIndiceTypeAnciennete : Champ_UniteAnciennete;
      string numeroAncienneteACalculer = numeroIndiceTypeAnciennete > 0 ? Champ_Anciennete + numeroIndiceTypeAnciennete : Champ_Anciennete;
      if (AssociationsRubriqueVariable.TryGetValue(numeroTypeAncienneteACalculer, out stringValue))
      {
        valeurSalariePosteAnciennete = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), stringValue, false);
      }

      if (valeurSalariePosteAnciennete == GetCodeNatureGroupe())
      {
        if (AssociationsRubriqueVariable.TryGetValue(numeroUniteAncienneteACalculer, out stringValue))
        {
          unite = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), stringValue, infoDemandee == Champ_UniteAnciennete);
        }

        if (AssociationsRubriqueVariable.TryGetValue(numeroAncienneteACalculer, out stringValue))
        {
          valeur = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), stringValue, infoDemandee == Champ_Anciennete);
        }
      }

      return (valeurSalariePosteAnciennete == GetCodeNatureGroupe());
    }

    /// <summary>
    /// Seniority unit. Stored slot data wins when it matches and has a value, and then an empty
    /// unit gives null. Otherwise, for nature code "01" only, the unit of the computed seniority is
    /// mapped: year to "03", month to "02", day to "01".
    /// </summary>
    private string GetUniteAnciennete(string champUniteAnciennete, string champTypeAnciennete)
    {
      string unite, valeur;
      if (GetAncienneteDADSUFixe(out unite, out valeur, champUniteAnciennete, champTypeAnciennete)
          && !string.IsNullOrEmpty(valeur))
      {
        if (string.IsNullOrEmpty(unite))  // Impossible de trouver l'unite => S45.G01.04.003.001 = 00
          return null;

        return unite;
      }
      else
      {
        if (GetCodeNatureGroupe() == "01")  // Mutuelle - Dates 
        {
          UbiDuration d = CalculeAnciennete(null);
          if (d != null)
          {
            if (d.Unit == UbiDuration.UnitEnum.Year)
            {
              return "03";
            }
            else if (d.Unit == UbiDuration.UnitEnum.Month)
            {
              return "02";
            }
            else if (d.Unit == UbiDuration.UnitEnum.Day)
            {
              return "01";
            }
          }
        }
      }

      return null; // Pas de données contractuelles trouvées
    }

    /// <summary>
    /// Seniority from the post's seniority date, or the first entry date when that is null, up to
    /// the activity period's end. With no unit it takes years if above 0, else months if above 0,
    /// else days if above 0, else 1 day. A forced year or month is returned even when it is 0.
    /// </summary>
    private UbiDuration CalculeAnciennete(UbiDuration.UnitEnum unite)
    {
      IDADSUSalariePeriodeActivite period = DadsuPaie.GetPeriodeActivite();
      if (period != null)
      {
        ISalariePoste salariePoste = DadsuPaie.GetSalariePoste();
        if (salariePoste != null)
        {
          UbiDate dateDebut = salariePoste.DateAnciennete != null ? salariePoste.DateAnciennete : DADSUPaieHelper.GetDatePremiereEntree(DadsuPaie.GetSalariePoste(), DadsuPaie.HistoriquesSalariePosteEnCours);

          if (unite == null || unite == UbiDuration.UnitEnum.Year)
          {
            // Test sur l'anciennete en Année s'il n'y a pas d'unité donnée ou si l'unité est explicitement sur l'année
            int nbAnnees = PaieCalendrierHelper.NbAnnees(dateDebut, period.DateFin);
            // Example with no unit given: NbAnnees returns 0 and NbMois returns 2, so the result
            // is 2 months. With the year unit forced, 0 years would be returned instead.
            if (nbAnnees > 0 || unite == UbiDuration.UnitEnum.Year)
            {
              return new UbiDuration(nbAnnees, UbiDuration.UnitEnum.Year);
            }
          }

          if (unite == null || unite == UbiDuration.UnitEnum.Month)
          {
            // Test sur l'anciennete en Mois s'il n'y a pas d'unité donnée ou si l'unité est explicitement sur le mois
            int nbMois = PaieCalendrierHelper.NbMois(dateDebut, period.DateFin);
            if (nbMois > 0 || unite == UbiDuration.UnitEnum.Month)
            {
              return new UbiDuration(nbMois, UbiDuration.UnitEnum.Month);
            }
          }

          // Reached when no unit is given and both years and months are 0. It is also reached when
          // the month unit is not requested but the year test failed, which only happens with no
          // unit.
          int nbJours = PaieCalendrierHelper.NbJours(dateDebut, period.DateFin);
          if (nbJours > 0)
          {
            // Sinon ça sera le calcul de l'ancienneté en jours qui l'emportera
            return new UbiDuration(nbJours, UbiDuration.UnitEnum.Day);
          }
          else
          {
            // Si on a rien pu calculer, tant pis
            return new UbiDuration(1, UbiDuration.UnitEnum.Day);
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Seniority value. It follows the same precedence as GetUniteAnciennete, so the unit and value
    /// items agree on their source. The fallback again applies only to nature code "01".
    /// </summary>
    private string GetAnciennete(string champAnciennete, string champTypeAnciennete)
    {
      // <= 2007 S45.G01.04.003.002 = 0
      // >= 2008 S45.G01.04.003.002 = 99
      // (Mutuelle)
      // (Si pas de valeur : on essaye de déduire du contrat...)

      string unite;
      string valeur;
      if (GetAncienneteDADSUFixe(out unite, out valeur, champAnciennete, champTypeAnciennete)
          && !string.IsNullOrEmpty(valeur))
      {
        return valeur;
      }
      else
      {
        if (GetCodeNatureGroupe() == "01")
        {
          UbiDuration d = CalculeAnciennete(null);
          if (d != null)
          {
            // The computed count is formatted with no unit. The unit comes from the sibling item.
            return NullableInt64ToString(d.Value);
          }
        }
      }

      return null; // Pas de données contractuelles trouvées
    }

    /// <summary>
    /// Seniority in whole years, which may be "0". It does not depend on stored slot data or on the
    /// group's nature code.
    /// </summary>
    private string GetAncienneteAnnees()
    {
      UbiDuration d = CalculeAnciennete(UbiDuration.UnitEnum.Year);
      if (d != null)
      {
        return NullableInt64ToString(d.Value);
      }

      return null;
    }

    /// <summary>
    /// Fixed DADS-U variable first. When it is empty, the conventional status is mapped: "03" or
    /// "04" give "03", "05" or "06" give "02", "07" gives "01". Any other status code, or null, is
    /// returned unchanged.
    /// </summary>
    private string GetTypeAffiliationRetraiteComplementaire()
    {
      string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe, true);
      if (string.IsNullOrEmpty(stringValue))
      {
        // Donnees par defaut = addition du statut convectionnel pour le btp
        stringValue = GetCodeStatutConventionnel();

        // statuts conventionnels
        if ((stringValue == "03") || (stringValue == "04"))
        {
          return "03"; // ETAM
        }
        else if ((stringValue == "05") || (stringValue == "06"))
        {
          return "02"; // Cadre
        }
        else if ((stringValue == "07"))
        {
          return "01"; // Ouvrier
        }
      }

      return stringValue;
    }

    /// <summary>
    /// Returned only for cahier version V01X06, and only when the matched period's private-law
    /// contract nature is "04" or "05". Null otherwise.
    /// </summary>
    private string GetAssuranceChomageSalaireBrut()
    {
      if (DadsuPaie.Version == VersionDADSU_Cahier.V01X06)
      {
        FSalariePeriodeActivite periode = DadsuPaie.FindSalariePeriodeActivite(this);
        if (periode != null)
        {
          string natureContratTravailDroitPrive = periode.NatureContratTravailDroitPrive;
          if (natureContratTravailDroitPrive == "04" || natureContratTravailDroitPrive == "05")
          {
            return periode.SalaireBrutAssuranceChomage;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Overload for callers holding a DADSUBase. It converts with 'as', so a base that is not a
    /// DADSUPaie is passed on as null.
    /// </summary>
    internal static string GetStatutCategorielAgircArrcoAtDate(DADSUBase dadsuBase, UbiDate dateReference)
    {
      return GetStatutCategorielAgircArrcoAtDate(dadsuBase as DADSUPaie, dateReference);
    }

    /// <summary>
    /// Static entry point for callers outside an item. It uses the CATEGORIEL_AA variable and a
    /// caller-chosen date, with no item context.
    /// </summary>
    internal static string GetStatutCategorielAgircArrcoAtDate(DADSUPaie dadsuPaie, UbiDate dateReference)
    {
      string nomVariableDadsu = null;
      if (AssociationsRubriqueVariable.TryGetValue(Champ_StatutCategorielAgircArrco, out nomVariableDadsu))
      {
        return RubriqueDonneePeriodeActivite.GetStatutCategorielAgircArrcoAtDate(dadsuPaie, dateReference, nomVariableDadsu, null);
      }

      return null;
    }

    /// <summary>
    /// Reads the employee's fixed variable at the given date. The codes "98" and "99" are turned
    /// into null, so no value is produced for them.
    /// </summary>
    private static string GetStatutCategorielAgircArrcoAtDate(DADSUPaie dadsuPaie, UbiDate dateReference, string nomVariableDadsu, RubriqueDonneePaie rubrique)
    {
      string stringValue = RubriqueDonneePaie.GetValeurDonneeDADSU(dadsuPaie, dadsuPaie.GetSalarie(), nomVariableDadsu, true, dateReference, rubrique);

      // Valeur à undefined ou à 99 -> ne pas générer la balise => Correction du cahier DADS-U (sens des codes)

      string[] codesNonValides = { "98", "99" };
      if (codesNonValides.Contains(stringValue))
      {
        stringValue = null;
      }

      return stringValue;
    }

    /// <summary>
    /// Instance path: uses this item's linked variable at the item's period end and passes itself
    /// as context.
    /// </summary>
    private string GetStatutCategorielAgircArrco()
    {
      return GetStatutCategorielAgircArrcoAtDate(DadsuPaie, FinPeriode, _nomDonneeDADSUFixe, this);
    }

    /// <summary>
    /// Recipient code of the employee's AGIRC-ARRCO external contract at the item's period end,
    /// taken with the post histories. Null when there is no such contract.
    /// </summary>
    private string GetCodeAGIRCARRCO()
    {
      var contratExterne = DadsuPaie.GetSalarieContratExterneAGIRCARRCO();
      if (contratExterne != null)
      {
        string destinataire = (string)contratExterne.GetInfoContrat(CstContratExterne.CodeDestinataire, FinPeriode, DadsuPaie.HistoriquesSalariePosteEnCours, true);
        return destinataire;
      }
      return null;
    }

    /// <summary>
    /// Before cahier version V01X07 the institution is the AGIRC-ARRCO recipient code. From that
    /// version on, DadsuPaie supplies it.
    /// </summary>
    private string GetCodeInstitutionRetraiteComplementaire()
    {
      if (Dadsu.Version < VersionDADSU_Cahier.V01X07)
        return GetCodeAGIRCARRCO();

      return DadsuPaie.GetCodeInstitutionRetraiteComplementaire();
    }

    /// <summary>
    /// Attachment number of the same AGIRC-ARRCO external contract, read the same way as its
    /// recipient code.
    /// </summary>
    private string GetNumeroRattachementAGIRCARRCO()
    {
      var contratExterne = DadsuPaie.GetSalarieContratExterneAGIRCARRCO();
      if (contratExterne != null)
      {
        return (string)contratExterne.GetInfoContrat(CstContratExterne.NumeroRattachement, FinPeriode, DadsuPaie.HistoriquesSalariePosteEnCours, true);
      }
      return null;
    }

    /// <summary>
    /// The year of the stored declaration's start, produced only when the parent group has a nature
    /// with a non-empty code.
    /// </summary>
    private string GetAnneeRattachementSommeIsoleeAGIRCARRCO()
    {
      if (Parent != null && Parent.RubriqueNature != null && !string.IsNullOrEmpty(Parent.CodeNature))
      {
        return this.DadsuStockee.DateDebut.Year.ToString();
      }

      return null;
    }

    /// <summary>
    /// The Ircantec and CNRACL getters read the recipient code or attachment number of their
    /// external contract at period end. Each gives null when the employee has no such contract.
    /// </summary>
    private string GetCodeIrcantec()
    {
      var contratExterne = DadsuPaie.GetSalarieContratExterneIrcantec();
      if (contratExterne != null)
      {
        string destinataire = (string)contratExterne.GetInfoContrat(CstContratExterne.CodeDestinataire, FinPeriode, DadsuPaie.HistoriquesSalariePosteEnCours, true);
        return destinataire;
      }
      return null;
    }

    private string GetNumeroRattachementIrcantec()
    {
      var contratExterne = DadsuPaie.GetSalarieContratExterneIrcantec();
      if (contratExterne != null)
      {
        return (string)contratExterne.GetInfoContrat(CstContratExterne.NumeroRattachement, FinPeriode, DadsuPaie.HistoriquesSalariePosteEnCours, true);
      }
      return null;
    }

    private string GetCodeTypeContratCnracl()
    {
      var contratExterne = DadsuPaie.GetSalarieContratExterneCnracl();
      if (contratExterne != null)
      {
        string destinataire = (string)contratExterne.GetInfoContrat(CstContratExterne.CodeDestinataire, FinPeriode, DadsuPaie.HistoriquesSalariePosteEnCours, true);
        return destinataire;
      }
      return null;
    }

    private string GetNumeroRattachementCnracl()
    {
      var contratExterne = DadsuPaie.GetSalarieContratExterneCnracl();
      if (contratExterne != null)
      {
        return (string)contratExterne.GetInfoContrat(CstContratExterne.NumeroRattachement, FinPeriode, DadsuPaie.HistoriquesSalariePosteEnCours, true);
      }
      return null;
    }

    /// <summary>
    /// Produced only from cahier version V01X07 on. The amount comes from DadsuPaie.BeneficieCice
    /// for this item and is formatted as a decimal string.
    /// </summary>
    private string GetAssietteCICE(IPaieTransactable objetPaie)
    {
      // SO73053
      if (Dadsu.Version >= VersionDADSU_Cahier.V01X07)
      {
        return DecimalToString(DadsuPaie.BeneficieCice(objetPaie, this));
      }
      return null;
    }
    #endregion

    #region Membres statiques

    /// <summary>
    /// Shared lock guarding the one-time build of the association map across all instances.
    /// </summary>
    private static readonly UbiLock _valueLock = new UbiLock();
    private static Dictionary<string, string> _associationsRubriqueVariable = null;
    /// <summary>
    /// Maps payroll field names to fixed DADS-U variable names: 27 seniority keys plus 25 other
    /// fields. It is built once under the lock, and every instance and static caller reads the same
    /// dictionary.
    /// </summary>
    public static Dictionary<string, string> AssociationsRubriqueVariable
    {
      get
      {
        lock (_valueLock.SyncRoot)
        {
          if (_associationsRubriqueVariable == null)
          {
            _associationsRubriqueVariable = new Dictionary<string, string>();
            // The seniority keys are added first. No later key repeats them, so none of the Add
            // calls can collide.
            RubriqueDonneePeriodeActivite.AjoutAssociationRubriqueVariablesAnciennete(_associationsRubriqueVariable);

            _associationsRubriqueVariable.Add(Champ_DecalagePaie, "DECALAGE_PAIE");
            _associationsRubriqueVariable.Add(Champ_DroitContratTravail, "DROIT_CONTRAT");
            _associationsRubriqueVariable.Add(Champ_TypeAffiliationRetraiteComplementaire, "AFFILIATION_RETRAITE_BTP");
            _associationsRubriqueVariable.Add(Champ_SectionAT, "SECTION_AT");
            _associationsRubriqueVariable.Add(Champ_RisqueAT, "RISQUE_AT");
            _associationsRubriqueVariable.Add(Champ_BureauAT, "BUREAU_AT");
            _associationsRubriqueVariable.Add(Champ_TauxAT, "TAUX_AT");
            _associationsRubriqueVariable.Add(Champ_StatutCategorielAgircArrco, "CATEGORIEL_AA");
            _associationsRubriqueVariable.Add(Champ_CodeStatutEmploi_SecteurPublic, "STATUT_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_DateAdhesionAssuranceChomage_SecteurPublic, "DATE_ADHESION_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_DateDenonciationAssuranceChomage_SecteurPublic, "DATE_DENONCIATION_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_DateEffetConvention_SecteurPublic, "DATE_CONVENTION_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodeStatutAppartenancePublic, "CODESTATUTAPPARTENANCE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodeStatutJuridiquePublic, "CODESTATUTJURIDIQUE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodeCategorieServicePublic, "CODECATEGORIESERVICE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_Salarie_CodeEmploiStatutairePublic, "CODEEMPLOISTATUTAIRE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodeCategorieStatutairePublic, "CODECATEGORIESTATUTAIRE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodePositionStatutairePublic, "CODEPOSITIONSTATUTAIRE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodeModaliteExercicePublic, "CODEMODALITEEXERCICE_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_CodeModaliteCotisationPublic, "CODEMODALITECOTISATION_PUBLIC");
            _associationsRubriqueVariable.Add(Champ_RAFPNomEtablissement, "RAFP_NOMETABLISSEMENT");
            _associationsRubriqueVariable.Add(Champ_RAFPSiren, "RAFP_SIREN");
            _associationsRubriqueVariable.Add(Champ_RAFPNic, "RAFP_NIC");
            _associationsRubriqueVariable.Add(Champ_RAFPNumeroContrat, "RAFP_NUMEROCONTRAT");
            _associationsRubriqueVariable.Add(Champ_RAFPCodeEmployeur, "RAFP_CODEEMPLOYEUR");
          }

          return _associationsRubriqueVariable;
        }

      }
    }

    /// <summary>
    /// Returns the fixed DADS-U variable name linked to a payroll field name, or null when the
    /// field has none.
    /// </summary>
    public static string GetNumeroRubriqueVariable(string cle)
    {
      string retVal;
      if (AssociationsRubriqueVariable.TryGetValue(cle, out retVal))
      {
        return retVal;
      }

      return null;
    }

    /// <summary>
    /// Shortcut for the variable linked to the pay-shift field, which is DECALAGE_PAIE.
    /// </summary>
    public static string GetNumeroRubriqueVariableDecalagePaie()
    {
      return RubriqueDonneePeriodeActivite.GetNumeroRubriqueVariable(Champ_DecalagePaie);
    }

    #endregion

    #region Fonctions de REMPLACEMENT d'inheritances (bloquees en C#)
    /// <summary>
    /// Dispatches on the resolved payroll field name. The first equal Champ_ constant picks the
    /// getter. Without a field name the base class handles the read. valeurFinale is reset first,
    /// and only the exemption getter changes it.
    /// </summary>
    protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
    {
      valeurFinale = false;
      if (_nomDonneePaie == null)
      {
        return base.GetFromPaie(objetPaie, out valeurFinale);
      }

      #region notre liste
      if (_nomDonneePaie == Champ_DateDebut)
      {
        return GetDateDebut();
      }
      if (_nomDonneePaie == Champ_MotifDebut)
      {
        return GetMotifDebut();
      }
      if (_nomDonneePaie == Champ_DateFin)
      {
        return GetDateFin();
      }
      if (_nomDonneePaie == Champ_MotifFin)
      {
        return GetMotifFin();
      }
      if (_nomDonneePaie == Champ_DebutPeriodeRattachementPrimeVersee)
      {
        return GetDebutPeriodeRattachementPrimeVersee();
      }
      if (_nomDonneePaie == Champ_FinPeriodeRattachementPrimeVersee)
      {
        return GetFinPeriodeRattachementPrimeVersee();
      }
      if (_nomDonneePaie == Champ_BaseBruteExoneration)
      {
        return GetBaseBruteExoneration(objetPaie, out valeurFinale);
      }
      if (_nomDonneePaie == Champ_NIC_Etablissement)
      {
        return GetNICEtablissement();
      }
      if (_nomDonneePaie == Champ_SectionAT)
      {
        return GetSectionAT();
      }
      if (_nomDonneePaie == Champ_RisqueAT)
      {
        return GetRisqueAT();
      }
      if (_nomDonneePaie == Champ_BureauAT)
      {
        return GetBureauAT();
      }
      if (_nomDonneePaie == Champ_TauxAT)
      {
        return GetTauxAT();
      }
      if (_nomDonneePaie == Champ_NIC_LieuTravail)
      {
        return GetNICLieuTravail();
      }
      if (_nomDonneePaie == Champ_RaisonSociale_LieuTravail)
      {
        return GetRaisonSocialeLieuTravail();
      }
      if (_nomDonneePaie == Champ_SIREN_LieuTravail)
      {
        return GetSIRENLieuTravail();
      }
      if (_nomDonneePaie == Champ_NbEnfants)
      {
        return GetNbEnfants();
      }
      if (_nomDonneePaie == Champ_CodeSituationFamiliale)
      {
        return GetCodeSituationFamiliale();
      }
      if (_nomDonneePaie == Champ_Emploi)
      {
        return GetEmploi();
      }
      if (_nomDonneePaie == Champ_DatePaiement)
      {
        return GetDatePaiement();
      }
      if (_nomDonneePaie == Champ_CodeContratTravail)
      {
        return GetCodeContratTravail();
      }
      if (_nomDonneePaie == Champ_DroitContratTravail)
      {
        return GetDroitContratTravail();
      }
      if (_nomDonneePaie == Champ_DateFinCDD)
      {
        return GetDateFinCDD();
      }
      if (_nomDonneePaie == Champ_CodeStatutConventionnel)
      {
        return GetCodeStatutConventionnel();
      }
      if (_nomDonneePaie == Champ_CodeConventionCollective)
      {
        return GetCodeConventionCollective();
      }
      if (_nomDonneePaie == Champ_ClassementConventionnel)
      {
        return GetClassementConventionnel();
      }
      if (_nomDonneePaie == Champ_DateDerniereEntree)
      {
        return GetDateDerniereEntree();
      }
      if (_nomDonneePaie == Champ_DatePremiereEntree)
      {
        return GetDatePremiereEntree();
      }
      if (_nomDonneePaie == Champ_PresentDernierVendrediAnnee)
      {
        return GetPresentDernierVendrediAnnee();
      }
      if (_nomDonneePaie == Champ_DecalagePaie)
      {
        return GetDecalageDePaie();
      }
      if (_nomDonneePaie == Champ_UniteAnciennete)
      {
        return GetUniteAnciennete(Champ_UniteAnciennete, Champ_TypeAnciennete);
      }
      if (_nomDonneePaie == Champ_Anciennete)
      {
        return GetAnciennete(Champ_Anciennete, Champ_TypeAnciennete);
      }
      if (_nomDonneePaie == Champ_AncienneteAnnees)
      {
        return GetAncienneteAnnees();
      }
      if (_nomDonneePaie == Champ_TypeAffiliationRetraiteComplementaire)
      {
        return GetTypeAffiliationRetraiteComplementaire();
      }
      if (_nomDonneePaie == Champ_AssuranceChomageSalaireBrut)
      {
        return GetAssuranceChomageSalaireBrut();
      }
      if (_nomDonneePaie == Champ_StatutCategorielAgircArrco)
      {
        return GetStatutCategorielAgircArrco();
      }
      if (_nomDonneePaie == Champ_CodeAGIRCARRCO)
      {
        return GetCodeAGIRCARRCO();
      }
      if (_nomDonneePaie == Champ_CodeInstitutionRetraiteComplementaire)
      {
        return GetCodeInstitutionRetraiteComplementaire();
      }
      if (_nomDonneePaie == Champ_NumeroRattachementAGIRCARRCO)
      {
        return GetNumeroRattachementAGIRCARRCO();
      }
      if (_nomDonneePaie == Champ_AnneeRattachementSommeIsoleeAGIRCARRCO)
      {
        return GetAnneeRattachementSommeIsoleeAGIRCARRCO();
      }
      if (_nomDonneePaie == Champ_CodeIrcantec)
      {
        return GetCodeIrcantec();
      }
      if (_nomDonneePaie == Champ_NumeroRattachementIrcantec)
      {
        return GetNumeroRattachementIrcantec();
      }
      if (_nomDonneePaie == Champ_CodeTypeContratCnracl)
      {
        return GetCodeTypeContratCnracl();
      }
      if (_nomDonneePaie == Champ_NumeroRattachementCnracl)
      {
        return GetNumeroRattachementCnracl();
      }
      if (_nomDonneePaie == Champ_AssietteCICE)
      {
        return GetAssietteCICE(objetPaie);
      }
      #endregion

      // Fields in the map with no dedicated getter above, such as the seniority types and the
      // public-sector and RAFP fields, read their fixed variable directly.
      if (AssociationsRubriqueVariable.ContainsKey(_nomDonneePaie))
      {
        // C'est normalement une variable fixe dadsu qui est associé à un champ connu et géré par le présent objet.
        // On ira cherche d'abord dans la variable fixe dadsu correspondants
        string stringValue = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe, true);

        // Limitation du résultat venant de la DADSU au format défini dans le cahier technique
        if (!string.IsNullOrEmpty(stringValue))
        {
          // For date items the stored text is parsed with the current culture and re-emitted in
          // the cahier's date format.
          if (Nature == TypeNature.Date)
          {
            DateTime dtValue;
            dtValue = default(DateTime);
            DateTime.TryParse(stringValue, out dtValue);
            stringValue = AlteTra.CalculsDADSU.Cahier.DADSUDateHelper.NullableDateTimeToString(dtValue);
          }
        }

        return stringValue;
      }

      // On ne gère pas le champ de cette rubrique
      return null;
    }
    /// <summary>
    /// Only the period dates and reasons, the work-place fields and the job title can be written.
    /// Any other field returns false, as does an item with no payroll field.
    /// </summary>
    protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
    {
      if (_nomDonneePaie == null)
      {
        return false;
      }

      if (_nomDonneePaie == Champ_DateDebut)
      {
        return this.SetDateDebut(value);
      }
      if (_nomDonneePaie == Champ_MotifDebut)
      {
        return this.SetMotifDebut(value);
      }
      if (_nomDonneePaie == Champ_DateFin)
      {
        return this.SetDateFin(value);
      }
      if (_nomDonneePaie == Champ_MotifFin)
      {
        return this.SetMotifFin(value);
      }
      if (_nomDonneePaie == Champ_NIC_LieuTravail)
      {
        return this.SetNICLieuTravail(value);
      }
      if (_nomDonneePaie == Champ_RaisonSociale_LieuTravail)
      {
        return this.SetRaisonSocialeLieuTravail(value);
      }
      if (_nomDonneePaie == Champ_SIREN_LieuTravail)
      {
        return this.SetSIRENLieuTravail(value);
      }
      if (_nomDonneePaie == Champ_Emploi)
      {
        return SetEmploi(value);
      }

      return false;
    }
    #endregion
  }
}
