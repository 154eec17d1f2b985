/*
 * Builds and merges payment lines toward social-security and complementary organisations for a DSN
 * declaration. A line is first created from one source payment and its establishments, which sets
 * the attachment dates, assignment entity, payment mode and bank data. UpdateFromVersementOps then
 * adds each source payment's amount, payer SIRET and, for complementary organisations (OC),
 * per-contract components. EstMemeVersement decides whether two cached lines describe the same
 * payment and can be merged. The copy constructor and the SetRepartitionBancaire methods produce
 * lines with the same identity carrying bank-specific amounts. ComposantVersement groups OC
 * amounts by population, contract reference and assignment period.
 */
using AlteTra.Model.LienPaieExterne;
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Declarations;
using System.Security.Cryptography;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.HelperSystem.Model;
using Sage.Common.Tools;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
  public class VersementOpsDSNCached
  {

    public TypeOrganismeEnum TypeOrganisme { get; set; }
    public string FamilleOrganisme { get; set; }
    public bool EstPASRAU { get; set; }
    /// <summary>
    /// Contract banks sorted by ascending Ordre, kept so that the amount can later be split across
    /// them. It stays null when the payer or establishment path was taken instead.
    /// </summary>
    public List<IContratExterneBanque> BanquesPourRepartition { get; protected set; }
    /// <summary>
    /// Source payments merged into this line. It is only filled when the constructor created the
    /// list; copies leave it null.
    /// </summary>
    public List<IVersementOpsDSN> VersementsOpsDSNOrigine { get; protected set; }

    public void ZeroIfNegatif()
    {
      if (this.Montant < 0)
        this.Montant = 0;
    }

    /// <summary>
    /// True only for a negative amount on CAMIEG or CNIEG. The CNIEG line assigned to
    /// "CNIEG_COT_POOL" is kept even when it is negative.
    /// </summary>
    public virtual bool DeleteSiNegatif()
    {
      if (this.Montant < 0)
      {
        if (this.TypeOrganisme == TypeOrganismeEnum.CNIEG && this.EntiteAffectation == "CNIEG_COT_POOL")
          return false;
        return this.TypeOrganisme == TypeOrganismeEnum.CAMIEG || this.TypeOrganisme == TypeOrganismeEnum.CNIEG;
      }
      return false;
    }

    public void ArrondiMontant()
    {
      // Rounds to whole units only for the organism types that DSNPaieHelper lists as rounded.
      if (DSNPaieHelper.TypeOrganismeAvecArrondi(TypeOrganisme))
        Montant = AlteTra.Model.Main.PaieOutils.ArrondiDecimales(Montant, 0);
    }

    public string IdentifiantOPS { get; set; }
    public string EntiteAffectation { get; set; }

    public string Bic { get; set; }
    public string Iban { get; set; }
    public decimal Montant { get; set; }
    public string IntituleContrat { get; set; }
    public UbiDate DateDebutRattachement { get; set; }
    public UbiDate DateFinRattachement { get; set; }
    public string CodeDelegataireGestion { get; set; }
    public string ModePaiement { get; set; }
    public string ModePaiementInitial { get; set; }
    public UbiDate DatePaiement { get; set; }
    public string SiretPayeur { get; set; }

    public List<ComposantVersement> Composants { get; set; }

    public VersementOpsDSNCached()
    {
    }

    /// <summary>
    /// Clones the identity and date fields but restarts Montant, and every copied component amount,
    /// at zero, so the copy carries only the share assigned to it afterwards. Bank list and source
    /// list are not carried over.
    /// </summary>
    public VersementOpsDSNCached(VersementOpsDSNCached versementOrig)
    {
      TypeOrganisme = versementOrig.TypeOrganisme;
      FamilleOrganisme = versementOrig.FamilleOrganisme;
      IdentifiantOPS = versementOrig.IdentifiantOPS;
      IntituleContrat = versementOrig.IntituleContrat;
      Bic = versementOrig.Bic;
      Iban = versementOrig.Iban;
      Montant = 0;
      DateDebutRattachement = versementOrig.DateDebutRattachement;
      DateFinRattachement = versementOrig.DateFinRattachement;
      EntiteAffectation = versementOrig.EntiteAffectation;
      ModePaiement = versementOrig.ModePaiement;
      ModePaiementInitial = versementOrig.ModePaiementInitial;
      SiretPayeur = versementOrig.SiretPayeur;
      BanquesPourRepartition = null;
      VersementsOpsDSNOrigine = null;
      CodeDelegataireGestion = versementOrig.CodeDelegataireGestion;
      DatePaiement = versementOrig.DatePaiement;
      EstPASRAU = versementOrig.EstPASRAU;
      if (versementOrig.Composants != null)
      {
        Composants = new List<ComposantVersement>(versementOrig.Composants.Count);
        foreach (var c in versementOrig.Composants)
          Composants.Add(new ComposantVersement(c));
      }
    }

    private UbiDate CalculDatePaiement(UbiDate dateDeclaration, PeriodiciteEnum periodicite, byte? paramJourPaiement, MoisPaiementEnum? paramMoisPaiement)
    {
      UbiDate datePaiement = null;
      // Defaults to day 25 of the declaration month when no payment day or month is configured.
      paramJourPaiement = paramJourPaiement ?? 25;
      paramMoisPaiement = paramMoisPaiement ?? MoisPaiementEnum.MoisEnCours;
      if (dateDeclaration != null)
      {
        byte jourPaiement = paramJourPaiement.Value == 99 ? (byte)dateDeclaration.EndOfMonth.Day : paramJourPaiement.Value;
        datePaiement = new UbiDate(dateDeclaration.Year, dateDeclaration.Month, 1);
        if (paramMoisPaiement == MoisPaiementEnum.MoisSuivant)
          datePaiement = datePaiement.AddMonths(1);
        // Clamps the day to the target month. For example, day 31 with a February 2024 declaration
        // gives 29 February, and day 0 gives the first of the month.
        if (paramJourPaiement.Value > datePaiement.EndOfMonth.Day)
          datePaiement = datePaiement.EndOfMonth;
        else if (paramJourPaiement.Value < 1)
          datePaiement = datePaiement.BegOfMonth;
        else
          datePaiement = new UbiDate(datePaiement.Year, datePaiement.Month, paramJourPaiement.Value);
      }
      return datePaiement;
    }

    private PeriodiciteEnum _getPeriodicitePourCalculDateRattachement(AlteTra.Model.Main.IPaieMainManager mainManager, bool detailMensuel, RegimeDeclarationDSN regime, TypeOrganismeEnum organisme, PeriodiciteEnum periodiciteVersement)
    {
      // CAMIEG, CNIEG and Ircantec keep the payment's own periodicity. CRPCEN switches to monthly
      // only when it is quarterly and its fund parameters ask for the last month's detail.
      switch (organisme)
      {
        case TypeOrganismeEnum.CAMIEG:
        case TypeOrganismeEnum.CNIEG:
        case TypeOrganismeEnum.Ircantec:
          return periodiciteVersement;
        case TypeOrganismeEnum.CRPCEN:
          if (periodiciteVersement == PeriodiciteEnum.Trimestrielle
            && DSNParametresVersementsTypeCaisses.GetDetailDernierMois(TypeOrganismeEnum.CRPCEN, mainManager).Value)
          {
            return PeriodiciteEnum.Mensuelle;
          }
          return periodiciteVersement;
        default:
          break;
      }
      // Other organisms use monthly periods when monthly detail is requested or the regime is
      // agricultural, and the payment periodicity otherwise.
      return (!detailMensuel && regime != RegimeDeclarationDSN.Agricole) ? periodiciteVersement : PeriodiciteEnum.Mensuelle;
    }

    protected virtual void InitialiseDateRattachementHorsOC(IDSNMensuelle dsn, IVersementOpsDSN versementOps, bool detailMensuel)
    {
      PeriodiciteEnum periodicitePourCalculDateRattachement =
        _getPeriodicitePourCalculDateRattachement(dsn.MainManager, detailMensuel, dsn.Regime, TypeOrganisme, versementOps.Periodicite);
      // DGFIP keeps the source payment's attachment dates unchanged.
      if (TypeOrganisme == TypeOrganismeEnum.DGFIP)
      {
        DateDebutRattachement = versementOps != null ? versementOps.DebutPeriodeRattachement : null;
        DateFinRattachement = versementOps != null ? versementOps.FinPeriodeRattachement : null;
      }
      else
      {
        // The end date is derived from the source end date for the chosen periodicity, and the
        // start is derived from that end. Both therefore bound the same civil period, and the
        // start is null whenever the end is null.
        DateFinRattachement = versementOps?.FinPeriodeRattachement?.GetDateFinPeriodeCivile(periodicitePourCalculDateRattachement);
        DateDebutRattachement = DateFinRattachement?.GetDateDebutPeriodeCivile(periodicitePourCalculDateRattachement);
      }
    }

    protected virtual void TraitePaiementEtBanques(IDSNMensuelle dsn, IVersementOpsDSN versementOps, IEtablissement etablissementPayeur, IEtablissementContratExterne contrat, byte? jourPaiement, MoisPaiementEnum? moisPaiement)
    {
      Guid currentInstance = dsn.IdEtablissement;
      // A payer establishment other than the declaring one makes the mode "06" with the payer's
      // SIRET, and no bank is set. Otherwise the contract banks take precedence over the payer's
      // first bank.
      if (etablissementPayeur != null && dsn.IdEtablissement != etablissementPayeur.InstanceId)
      {
        ModePaiement = "06";
        SiretPayeur = etablissementPayeur.Siret;
      }
      else if (contrat != null && contrat.ContratExterneBanques.Count > 0)
      {
        BanquesPourRepartition = new List<IContratExterneBanque>(contrat.ContratExterneBanques);
        BanquesPourRepartition.Sort((IContratExterneBanque item1,
                                     IContratExterneBanque item2) =>
            {
              return item1.Ordre.CompareTo(item2.Ordre); // ordre croissant
            });
      }
      else if (etablissementPayeur != null && etablissementPayeur.Banques.Count > 0)
      {
        // The full current Montant goes to the payer's first bank. When called from the
        // constructor, Montant is still zero at this point.
        SetRepartitionBancaire(etablissementPayeur.Banques[0], Montant);
      }
      // A payment date is computed only for OC organisms; all others leave it null.
      DatePaiement = DSNPaieHelper.EstOrganismeOC(TypeOrganisme) ? CalculDatePaiement(dsn.Date, versementOps.Periodicite, jourPaiement, moisPaiement) : null;
    }

    public VersementOpsDSNCached(IDSNMensuelle dsn, IVersementOpsDSN versementOps, IEtablissement etablissementOrigine, IEtablissement etablissementPayeur, IEtablissementContratExterne contrat, bool detailMensuel, byte? jourPaiement, MoisPaiementEnum? moisPaiement)
    {
      TypeOrganisme = versementOps.TypeOrganisme;
      // In the agricultural regime, non-OC organisms are grouped by their helper-defined family;
      // in every other case the family is the enum name.
      if (dsn.Regime == RegimeDeclarationDSN.Agricole && !DSNPaieHelper.EstOrganismeOC(TypeOrganisme))
        FamilleOrganisme = DSNPaieHelper.GetFamilleOrganisme(TypeOrganisme, dsn.Regime);
      else
        FamilleOrganisme = TypeOrganisme.ToString();
      IdentifiantOPS = versementOps.IdOps;
      IntituleContrat = versementOps.IntituleContrat;
      Bic = null;
      Iban = null;
      Montant = 0;
      SiretPayeur = null;
      EstPASRAU = versementOps.EstPASRAU;

      // Both OC attachment bounds get the same fixed date, so OC lines never differ on dates in
      // EstMemeElementOps. Their grouping then rests on the other fields and the assignment
      // entity.
      if (DSNPaieHelper.EstOrganismeOC(TypeOrganisme))
      {
        DateDebutRattachement = new UbiDate(2000, 1, 1);
        DateFinRattachement = new UbiDate(2000, 1, 1);
        EntiteAffectation = versementOps.EntiteAffectation;
      }
      else
      {
        InitialiseDateRattachementHorsOC(dsn, versementOps, detailMensuel);

        EntiteAffectation = null;
        if (TypeOrganisme != TypeOrganismeEnum.CNBF)
        {
          // For organisms that carry a payer SIRET, under the general regime, the origin SIRET is
          // recorded only when the declaring establishment pays for a different origin
          // establishment.
          if (!VersementOpsDSNHelper.TypeOrganismeSansSiretPayeur(TypeOrganisme))
          {
            if (dsn.Regime == RegimeDeclarationDSN.General)
            {
              Guid currentInstance = dsn.IdEtablissement;
              if (etablissementPayeur != null &&
                  etablissementOrigine != null &&
                  dsn.IdEtablissement == etablissementPayeur.InstanceId &&
                  dsn.IdEtablissement != etablissementOrigine.InstanceId
                  )
              {
                EntiteAffectation = etablissementOrigine.Siret;
              }
            }
          }
          else
          {
            // For organisms without a payer SIRET, the source entity is taken, so only Ircantec
            // leaves it null on this path.
            if (dsn.Version >= AlteTra.Model.DeclarationDSN.VersionDSN.Version_16 && TypeOrganisme == TypeOrganismeEnum.DGFIP)
            {
              EntiteAffectation = versementOps.EntiteAffectation;
            }
            else if (TypeOrganisme != TypeOrganismeEnum.Ircantec)
            {
              EntiteAffectation = versementOps.EntiteAffectation;
            }
          }
        }
      }
      // CNBF lines never carry a management delegate code.
      if (TypeOrganisme != TypeOrganismeEnum.CNBF)
      {
        CodeDelegataireGestion = versementOps.CodeDelegataireGestion;
      }
      if (contrat != null)
      {
        ModePaiement = VersementOpsDSNHelper.ConvertModePaiementDUCSEnumToModePaiementVersement(contrat.ModePaiement);
      }
      // Captured before TraitePaiementEtBanques can replace the mode with "06". EstMemeElementOps
      // compares this initial mode, so lines keep matching by their contract mode.
      ModePaiementInitial = ModePaiement;
      BanquesPourRepartition = null;
      // Montant starts at zero; the amount comes entirely from later UpdateFromVersementOps calls,
      // which also record each source here.
      VersementsOpsDSNOrigine = new List<IVersementOpsDSN>();
      TraitePaiementEtBanques(dsn, versementOps, etablissementPayeur, contrat, jourPaiement, moisPaiement);
    }

    public void UpdateFromVersementOps(IDSNMensuelle dsn, IVersementOpsDSN versementOps, IEtablissement etablissementOrigine, IEtablissement etablissementPayeur)
    {
      bool etablissementsDifferents = versementOps.IdEtablissementOrigine != versementOps.IdEtablissementPayeur;
      // True when origin and payer differ and the declaration is filed by the origin
      // establishment. In that case some organisms record the payer instead of adding the amount.
      bool isPayeur = etablissementsDifferents && (dsn.IdEtablissement == versementOps.IdEtablissementOrigine);
      bool updateMontant = true;
      if (VersementsOpsDSNOrigine != null)
        VersementsOpsDSNOrigine.Add(versementOps);

      // For retirement organisms under the general regime, the entity survives only while every
      // merged source comes from the same origin SIRET; any other origin clears it.
      if (DSNPaieHelper.EstOrganismeRetraite(TypeOrganisme) && dsn.Regime == RegimeDeclarationDSN.General)
      {
        if (EntiteAffectation != etablissementOrigine.Siret)
          EntiteAffectation = null;
      }
      else
      {
        if (TypeOrganisme == TypeOrganismeEnum.DGFIP || TypeOrganisme == TypeOrganismeEnum.CNBF)
        {
          // For DGFIP and CNBF, the amount is left to the payer's declaration, and the first payer
          // SIRET seen is kept.
          if (isPayeur)
          {
            updateMontant = false;
            if (SiretPayeur == null)
              SiretPayeur = etablissementPayeur.Siret;
          }
        }
        else if (dsn.Regime == RegimeDeclarationDSN.Agricole || DSNPaieHelper.EstOrganismeOC(TypeOrganisme))
        {
          if (etablissementsDifferents)
          {
            if (SiretPayeur == null)
              SiretPayeur = etablissementPayeur.Siret;
            // OC lines skip the amount in the same origin-side case, while still recording the
            // payer SIRET.
            if (DSNPaieHelper.EstOrganismeOC(TypeOrganisme) && isPayeur)
              updateMontant = false;
          }
        }
      }

      // The family is recomputed when a source of another organism type is merged into this line.
      if (TypeOrganisme != versementOps.TypeOrganisme)
      {
        FamilleOrganisme = DSNPaieHelper.GetFamilleOrganisme(TypeOrganisme, dsn.Regime);
      }
      if (updateMontant)
        Montant += versementOps.Montant;
      // OC components are updated even when the amount is skipped, so a component can exist with a
      // zero amount.
      if (DSNPaieHelper.EstOrganismeOC(TypeOrganisme))
      {
        if (Composants == null)
          Composants = new List<ComposantVersement>();
        ComposantVersement.UpdateComposantsVersement(Composants, versementOps, updateMontant);
      }
    }

    protected virtual bool EstMemeElementOps(VersementOpsDSNCached versementCached)
    {
      // Identity used by EstMemeVersement: the OPS id, attachment bounds, delegate, payment date
      // and initial payment mode must all match.
      return (IdentifiantOPS == versementCached.IdentifiantOPS)
        && (DateDebutRattachement == versementCached.DateDebutRattachement)
        && (DateFinRattachement == versementCached.DateFinRattachement)
        && (CodeDelegataireGestion == versementCached.CodeDelegataireGestion)
        && (DatePaiement == versementCached.DatePaiement)
        && (ModePaiementInitial == versementCached.ModePaiementInitial);
    }

    public bool EstMemeVersement(IDSNMensuelle dsn, VersementOpsDSNCached versementCached, VersementOpsParametres param, RegimeDeclarationDSN regime)
    {
      // PASRAU and non-PASRAU lines are never merged.
      if (EstPASRAU != versementCached.EstPASRAU)
        return false;

      bool memeFamilleOrganisme = DSNPaieHelper.GetFamilleOrganisme(TypeOrganisme, regime) == DSNPaieHelper.GetFamilleOrganisme(versementCached.TypeOrganisme, regime);
      // The general regime needs the same organism family, and the agricultural regime needs both
      // lines to be OC or both non-OC. Any other regime never matches.
      bool memeCategorieOrganisme =
           (regime == RegimeDeclarationDSN.General && memeFamilleOrganisme)
        || (regime == RegimeDeclarationDSN.Agricole && (DSNPaieHelper.EstOrganismeOC(TypeOrganisme) == DSNPaieHelper.EstOrganismeOC(versementCached.TypeOrganisme)));

      if (memeCategorieOrganisme && EstMemeElementOps(versementCached))
      {
        // OC, CAMIEG, CNIEG and, from version 16, DGFIP always require the same assignment entity.
        // Other organisms compare it only when the parameters ask for per-establishment detail.
        if (DSNPaieHelper.EstOrganismeOC(TypeOrganisme)
          || TypeOrganisme == TypeOrganismeEnum.CAMIEG || TypeOrganisme == TypeOrganismeEnum.CNIEG
          || (dsn.Version >= AlteTra.Model.DeclarationDSN.VersionDSN.Version_16 && TypeOrganisme == TypeOrganismeEnum.DGFIP)
          )
        {
          return EntiteAffectation == versementCached.EntiteAffectation;
        }
        else
          return !param.DetailEtablissement || EntiteAffectation == versementCached.EntiteAffectation;
      }
      return false;
    }

    public void SetRepartitionBancaire(IBanque banque, decimal montant)
    {
      Montant = montant;
      Bic = banque.CodeBIC;
      Iban = banque.IBANStocke;
    }

    /// <summary>
    /// Gives each component, in order, the amount at the same index and sums them into Montant. For
    /// example, 3 components with amounts [100, 50] get 100, 50 and 0, for a total of 150. Extra
    /// amounts are ignored, and Composants must not be null.
    /// </summary>
    public void SetRepartitionBancaireOC(IBanque banque, List<decimal> montants)
    {
      Montant = 0;
      Bic = banque.CodeBIC;
      Iban = banque.IBANStocke;

      var count = Composants.Count;
      for (var i = 0; i < count; ++i)
      {
        var montant = i < montants.Count ? montants[i] : decimal.Zero;
        Composants[i].Montant = montant;
        Montant += montant;
      }
    }

    /// <summary>
    /// One OC sub-amount, identified by population type, contract reference (stored as
    /// CodeAffectation) and assignment period.
    /// </summary>
    public class ComposantVersement
    {
      public decimal Montant { get; set; }
      public string TypePopulation { get; set; }
      public string CodeAffectation { get; set; }
      public string PeriodeAffectation { get; set; }
      public string IntituleContrat { get; set; }

      internal ComposantVersement() { }
      private ComposantVersement(string typePopulation, string codeAffectation, string periodeAffectation, string intituleContrat)
      {
        TypePopulation = typePopulation;
        CodeAffectation = codeAffectation;
        PeriodeAffectation = periodeAffectation;
        IntituleContrat = intituleContrat;
        Montant = 0;
      }
      internal ComposantVersement(ComposantVersement composantOrig) : this()
      {
        TypePopulation = composantOrig.TypePopulation;
        CodeAffectation = composantOrig.CodeAffectation;
        PeriodeAffectation = composantOrig.PeriodeAffectation;
        Montant = 0;
      }

      /// <summary>
      /// Matches a source payment on population, contract reference and the period recomputed from
      /// its periodicity and end of attachment.
      /// </summary>
      private bool EstMemeVersement(IVersementOpsDSN versementOps)
      {
        return
          PaieOutils.StringPropertEquality(TypePopulation, versementOps.TypePopulation, true)
          && PaieOutils.StringPropertEquality(CodeAffectation, versementOps.ReferenceContrat, true)
          && PaieOutils.StringPropertEquality(PeriodeAffectation, CalculePeriodeAffectation(versementOps), true);
      }

      private void AddVersement(IVersementOpsDSN versementOps, bool updateMontant)
      {
        if (updateMontant)
          Montant += versementOps.Montant;
      }

      public static string CalculePeriodeAffectation(IVersementOpsDSN versementOps)
      {
        return DSNPaieHelper.CalculePeriodeAffectation(versementOps.Periodicite, versementOps.FinPeriodeRattachement);
      }

      /// <summary>
      /// Adds the source payment to the first matching component, or appends a new zero-amount
      /// component and adds to it. When updateMontant is false, only the component's existence
      /// changes.
      /// </summary>
      public static void UpdateComposantsVersement(List<ComposantVersement> composants, IVersementOpsDSN versementOps, bool updateMontant)
      {
        ComposantVersement composant = null;
        foreach (ComposantVersement c in composants)
        {
          if (c.EstMemeVersement(versementOps))
          {
            composant = c;
            break;
          }
        }
        if (composant == null)
        {
          composant = new ComposantVersement(versementOps.TypePopulation, versementOps.ReferenceContrat, CalculePeriodeAffectation(versementOps),
                                              versementOps.IntituleContrat);
          composants.Add(composant);
        }

        composant.AddVersement(versementOps, updateMontant);
      }
    }
  }
}
