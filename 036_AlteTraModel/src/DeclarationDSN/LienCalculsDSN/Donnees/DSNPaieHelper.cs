/*
 * Turns payroll data into the text values of DSN rubrics (numbered fields such as S21.G00.55.003).
 * Each of the three DSNRubriqueDonneePaie subclasses looks up its rubric number once, in a
 * correspondence dictionary held by DsnPaie, to get a field name. GetFromPaie then uses that name
 * to pick a private getter. The getter reads the current payment, component, aggregated
 * contribution or contribution slip from DsnPaie and formats it as a string, or returns null when
 * there is no data. Rubric numbers with no entry in the dictionary go to the base implementation.
 * A static class reads address fields from an address, either as they are now or as of a date
 * through its history records.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using Cahier = AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Rubric backed by the payment to an organism that DsnPaie currently holds
    /// (VersementOpsEnCours) and by the current payment component (composantVersementOpsEnCours).
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeVersementOrganisme : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Field name found for this rubric's Numero in CorrespondancesVersementOrganisme, or null
        /// when the number is not mapped; null makes GetFromPaie defer entirely to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// These constant values are the field names that GetFromPaie compares against, so they
        /// must match the strings stored in DsnPaie.CorrespondancesVersementOrganisme.
        /// </summary>
        public const string Champ_IdOps = "VersementOrganisme_IdOps";
        public const string Champ_EntiteAffectation = "VersementOrganisme_EntiteAffectation";
        public const string Champ_Bic = "VersementOrganisme_Bic";
        public const string Champ_Iban = "VersementOrganisme_Iban";
        public const string Champ_MontantVersement = "VersementOrganisme_MontantVersement";
        public const string Champ_DateDebutPeriodeRattachement = "VersementOrganisme_DateDebutPeriodeRattachement";
        public const string Champ_DateFinPeriodeRattachement = "VersementOrganisme_DateFinPeriodeRattachement";
        public const string Champ_ModePaiement = "VersementOrganisme_ModePaiement";
        public const string Champ_CodeDelegataireGestion = "VersementOrganisme_CodeDelegataireGestion";
        public const string Champ_DatePaiement = "VersementOrganisme_DatePaiement";
        public const string Champ_SiretPayeur = "VersementOrganisme_SiretPayeur";
        public const string Champ_MontantVerseComposantVersement = "ComposantVersementOrganisme_MontantVerse";
        public const string Champ_TypePopulationComposantVersement = "VersementOrganisme_TypePopulation";
        public const string Champ_CodeAffectationComposantVersement = "VersementOrganisme_CodeAffectation";
        public const string Champ_PeriodeAffectationComposantVersement = "VersementOrganisme_PeriodeAffectation";

        public DSNRubriqueDonneeVersementOrganisme(RubriqueGroupe parent, Cahier.SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached,
                                                   UbiDate periodeRegularisation,
                                                   Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation) : base(
            parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
            {
                // Runs after the base constructor and dereferences DsnPaie without a null check;
                // TryGetValue leaves _nomDonneePaie null when Numero has no entry.
                DsnPaie.CorrespondancesVersementOrganisme.TryGetValue(Numero, out _nomDonneePaie);
            }

        public string GetIdOps()
        {
            return DsnPaie.GetIdOpsVersement();
        }

        public string GetEntiteAffectation()
        {
            return DsnPaie.GetEntiteAffectationVersement();
        }

        /// <summary>
        /// The argument true is passed through unchanged; the result is returned as is, with no
        /// formatting here.
        /// </summary>
        private string _getBic()
        {
            return DsnPaie.GetBicVersement(true);
        }

        private string _getIban()
        {
            return DsnPaie.GetIbanVersement(true);
        }

        /// <summary>
        /// The amount is nullable, so a missing amount gives null rather than a formatted zero.
        /// </summary>
        private string _getMontantVersement()
        {
            decimal? montant = DsnPaie.GetMontantVersement();
            if (montant.HasValue)
                return DecimalToString(montant.Value);
            return null;
        }

        /// <summary>
        /// The date goes UbiDate, then nullable DateTime, then the DADSU date text format; a null
        /// date gives null without calling the formatter.
        /// </summary>
        private string _getDateDebutPeriodeRattachement()
        {
            UbiDate dateRattachement = DsnPaie.GetDateDebutRattachementVersement();
            if (dateRattachement != null)
                return Cahier.DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));

            return null;
        }
        private string _getDateFinPeriodeRattachement()
        {
            UbiDate dateRattachement = DsnPaie.GetDateFinRattachementVersement();
            if (dateRattachement != null)
                return Cahier.DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));

            return null;
        }
        private string _getModePaiement()
        {
            return DsnPaie.GetModePaiementVersement();
        }
        /// <summary>
        /// The null-conditional chain returns null when either DsnPaie or the current payment is
        /// absent, instead of throwing.
        /// </summary>
        private string _getCodeDelegataireGestion()
        {
            return DsnPaie?.VersementOpsEnCours?.CodeDelegataireGestion;
        }
        private string _getDatePaiement()
        {
            // The same null-conditional chain as above, so a missing DsnPaie, payment or payment
            // date all end in null.
            var date = DsnPaie?.VersementOpsEnCours?.DatePaiement;
            if (date != null)
                return Cahier.DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(date));
            return null;
        }
        private string _getSiretPayeur()
        {
            return DsnPaie?.VersementOpsEnCours?.SiretPayeur;
        }
        /// <summary>
        /// Reads the current payment component, not the payment itself; a null component or a null
        /// Montant both give null.
        /// </summary>
        private string _get_MontantVerseComposantVersement()
        {
            decimal? montant = DsnPaie?.composantVersementOpsEnCours?.Montant;
            if (montant.HasValue)
                return DecimalToString(montant.Value);
            return null;
        }

        private string _getTypePopulationComposantVersement()
        {
            return DsnPaie?.composantVersementOpsEnCours?.TypePopulation;
        }

        private string _getCodeAffectationComposantVersement()
        {
            return DsnPaie?.composantVersementOpsEnCours?.CodeAffectation;
        }

        private string _getPeriodeAffectationComposantVersement()
        {
            return DsnPaie?.composantVersementOpsEnCours?.PeriodeAffectation;
        }

        /// <summary>
        /// Only rubric S21.G00.55.003 gets a custom label, the contract title taken from the parent
        /// group's CleComplementaire (null is passed when Parent is null); every other rubric keeps
        /// the base label.
        /// </summary>
        public override string GetTexteAssocie()
        {
            if (Numero == "S21.G00.55.003")
                return DSNGroupeCle.GetIntituleContratFromCleAdhesionPrevoyance(Parent?.CleComplementaire);
            return base.GetTexteAssocie();
        }

        /// <summary>
        /// For mapped rubrics valeurFinale is always false; a mapped name that matches no case
        /// below falls through and returns null rather than reaching the base class.
        /// </summary>
        protected override string GetFromPaie(Model.Main.IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);

            valeurFinale = false;

            switch (_nomDonneePaie)
            {
                case Champ_IdOps : return GetIdOps();
                case Champ_EntiteAffectation : return GetEntiteAffectation();
                case Champ_Bic : return _getBic();
                case Champ_Iban : return _getIban();
                case Champ_MontantVersement : return  _getMontantVersement();
                case Champ_DateDebutPeriodeRattachement : return  _getDateDebutPeriodeRattachement();
                case Champ_DateFinPeriodeRattachement : return _getDateFinPeriodeRattachement();
                case Champ_ModePaiement : return _getModePaiement();
                case Champ_CodeDelegataireGestion : return _getCodeDelegataireGestion();
                case Champ_DatePaiement: return _getDatePaiement();
                case Champ_SiretPayeur: return _getSiretPayeur();
                case Champ_MontantVerseComposantVersement: return _get_MontantVerseComposantVersement();
                case Champ_TypePopulationComposantVersement: return _getTypePopulationComposantVersement();
                case Champ_CodeAffectationComposantVersement: return _getCodeAffectationComposantVersement();
                case Champ_PeriodeAffectationComposantVersement: return _getPeriodeAffectationComposantVersement();
            }

            return null;
        }
    }

    /// <summary>
    /// Rubric for an aggregated contribution; most fields come from the current DUCS line first
    /// and, when there is none, from the establishment contribution.
    /// </summary>
    [Serializable]
    internal class DSNRubriqueDonneeCotisationAgregee : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Null when Numero is not in CorrespondancesCotisationAgregee, in which case GetFromPaie
        /// uses the base implementation.
        /// </summary>
        private readonly string _nomDonneePaie;
        public const string Champ_CodeCtp = "CotisationAgregee_CodeCtp";
        public const string Champ_QualifiantAssiette = "CotisationAgregee_QualifiantAssiette";
        public const string Champ_Taux = "CotisationAgregee_Taux";
        public const string Champ_MontantAssiette = "CotisationAgregee_MontantAssiette";
        public const string Champ_MontantCotisation = "CotisationAgregee_MontantCotisation";
        public const string Champ_CodeInsee = "CotisationAgregee_CodeInsee";


        public DSNRubriqueDonneeCotisationAgregee(RubriqueGroupe parent, Cahier.SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached,
                                                  UbiDate _periodeRegularisation,
                                                  Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation) : base(
            parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
            {
                // Same lookup pattern as the payment rubric: unmapped numbers leave the field
                // null.
                DsnPaie.CorrespondancesCotisationAgregee.TryGetValue(Numero, out _nomDonneePaie);
            }

        /// <summary>
        /// Checked in order: current DUCS line, then establishment contribution, then null. For
        /// example, with no DUCS line and a contribution whose CodeCTP is set, that code is
        /// returned.
        /// </summary>
        private string _getCodeCtp()
        {
            LigneDucs ligneDUCS = DsnPaie.GetLigneDUCS();
            if (ligneDUCS != null) // la ligne DUCS en cours prime
                return ligneDUCS.CodeCtpPourDSN;

            ICotisationEtablissementDSN cotisEtab = DsnPaie.GetCotisEtab();
            if (cotisEtab != null)
                return cotisEtab.CodeCTP;

            return null;
        }
        private string _getQualifiantAssiette()
        {
            LigneDucs ligneDUCS = DsnPaie.GetLigneDUCS();
            if (ligneDUCS != null) // la ligne DUCS en cours prime
                return ligneDUCS.QualifiantAssiette;

            ICotisationEtablissementDSN cotisEtab = DsnPaie.GetCotisEtab();
            if (cotisEtab != null)
                return cotisEtab.Qualifiant;

            return null;
        }
        /// <summary>
        /// There is no establishment-contribution fallback for the rate; without a DUCS line the
        /// result is null.
        /// </summary>
        private string _getTaux()
        {
            LigneDucs ligneDUCS = DsnPaie.GetLigneDUCS();
            if (ligneDUCS != null) // la ligne DUCS en cours prime
                return NullableDecimalToString(ligneDUCS.TauxPourDSN);

            return null;
        }
        /// <summary>
        /// In the fallback, a null or zero base amount gives null and a negative one is made
        /// positive: a MontantAssiette of -150 is sent as 150.
        /// </summary>
        private string _getMontantAssiette()
        {
            LigneDucs ligneDUCS = DsnPaie.GetLigneDUCS();
            if (ligneDUCS != null) // la ligne DUCS en cours prime
                return NullableDecimalToString(ligneDUCS.MontantAssiettePourDSN);

            ICotisationEtablissementDSN cotisEtab = DsnPaie.GetCotisEtab();
            if (cotisEtab?.MontantAssiette != null && cotisEtab.MontantAssiette != decimal.Zero)
                // quand c'est une CC un montant d'assiette a 0 est normal
                return NullableDecimalToString(Math.Abs(cotisEtab.MontantAssiette.Value));

            return null;
        }
        /// <summary>
        /// Same rule as the base amount: a DUCS line wins; otherwise a zero or null MontantCTP
        /// gives null and a negative value is sent as its absolute value.
        /// </summary>
        private string _getMontantCotisation()
        {
            LigneDucs ligneDUCS = DsnPaie.GetLigneDUCS();
            if (ligneDUCS != null) // la ligne DUCS en cours prime
                return NullableDecimalToString(ligneDUCS.MontantCotisationPourDSN);

            ICotisationEtablissementDSN cotisEtab = DsnPaie.GetCotisEtab();
            if (cotisEtab?.MontantCTP != null && cotisEtab.MontantCTP != decimal.Zero)
                // quand c'est une CC un montant de cotisation à 0 est normal
                return NullableDecimalToString(Math.Abs(cotisEtab.MontantCTP.Value));
            return null;
        }

        /// <summary>
        /// Only a DUCS line provides the INSEE code; there is no fallback.
        /// </summary>
        private string _getCodeInsee()
        {
            LigneDucs ligneDUCS = DsnPaie.GetLigneDUCS();
            if (ligneDUCS != null) // la ligne DUCS en cours prime
                return ligneDUCS.CodeInsee;
            return null;
        }

        /// <summary>
        /// The chained ifs act like the switch in the payment rubric, one getter per constant and
        /// null when none matches.
        /// </summary>
        protected override string GetFromPaie(Model.Main.IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);

            valeurFinale = false;
            
            if (_nomDonneePaie == Champ_CodeCtp) return _getCodeCtp();
            if (_nomDonneePaie == Champ_QualifiantAssiette) return _getQualifiantAssiette();
            if (_nomDonneePaie == Champ_Taux) return _getTaux();
            if (_nomDonneePaie == Champ_MontantAssiette) return _getMontantAssiette();
            if (_nomDonneePaie == Champ_MontantCotisation) return _getMontantCotisation();
            if (_nomDonneePaie == Champ_CodeInsee) return _getCodeInsee();

            return null;
        }
    }

    /// <summary>
    /// Rubric for the contribution slip being processed. Each field has two sources. When the DSN
    /// is not a néant one (nor a replacement of a néant original) and the slip's organism type is
    /// Urssaf, the values are computed by DsnPaie. Otherwise, from cahier version P02V01 on, they
    /// come from BordereauCotisationsDueEnCours.
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeBordereauCotisation : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Null when Numero is absent from CorrespondancesBordereauCotisation; GetFromPaie then
        /// defers to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
        public const string Champ_SiretOrganisme="BordereauCotisation_SiretOrganisme";
        public const string Champ_SiretAffectation="BordereauCotisation_SiretAffectation";
        public const string Champ_DateDebutPeriodeRattachement="BordereauCotisation_DateDebutPeriodeRattachement";
        public const string Champ_DateFinPeriodeRattachement="BordereauCotisation_DateFinPeriodeRattachement";
        public const string Champ_MontantCotisations = "BordereauCotisation_MontantCotisations";

        public DSNRubriqueDonneeBordereauCotisation(RubriqueGroupe parent, Cahier.SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached,
            UbiDate _periodeRegularisation,
            Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation) : base(
            parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
            {
                DsnPaie.CorrespondancesBordereauCotisation.TryGetValue(Numero, out _nomDonneePaie);
            }

        /// <summary>
        /// The Urssaf test comes before the version test, so an Urssaf slip in a DSN that is not
        /// néant uses the Urssaf SIRET whatever the version. Below P02V01 every other case gives
        /// null.
        /// </summary>
        private string _getSiretOrganisme()
        {
            // DsnPaie.DSNStockee is dereferenced directly to pass its MainManager, so it must be
            // set when this rubric is evaluated.
            if (!DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee,
                DsnPaie.DSNStockee.MainManager) &&
                DsnPaie.TypeOrganismeBordereauCotisationDueEnCours == Dossier.TypeOrganismeEnum.Urssaf)
                return DsnPaie.GetSIRETCaisseUrssafEtablissementEnCours();
            
            if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
                return DsnPaie.BordereauCotisationsDueEnCours?.IdentifiantOPS;

            return null;
        }

        /// <summary>
        /// Same source choice as _getSiretOrganisme, but the Urssaf branch returns early and can
        /// itself yield null.
        /// </summary>
        private string _getSiretAffectation()
        {
            if (!DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee,
                DsnPaie.DSNStockee.MainManager) &&
                DsnPaie.TypeOrganismeBordereauCotisationDueEnCours == Dossier.TypeOrganismeEnum.Urssaf)
            {
                string siretUrssafTemp = DsnPaie.GetSIRETEtablissementPourUrssaf_BordereauCotisation();
                // The check is skipped when the current establishment is flagged VLU or the Urssaf
                // SIRET is empty.
                if (!DsnPaie.EtablissementEnCoursEstVLU && !string.IsNullOrEmpty(siretUrssafTemp))
                {
                    // cas particulier, il faut éviter de mettre le même établissement
                    string siretEtabEnCours = DSNRubriqueDonneeEtablissement.GetSiret(DsnPaie);
                    // CompareTo returns 0 only for equal text, so a SIRET identical to the current
                    // establishment's is dropped; if the establishment SIRET is null, CompareTo
                    // returns a positive value and the Urssaf SIRET is kept.
                    if (siretUrssafTemp.CompareTo(siretEtabEnCours) == 0) siretUrssafTemp = null;
                }
                return siretUrssafTemp;
            }

            if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
                return DsnPaie.BordereauCotisationsDueEnCours?.EntiteAffectation;

            return null;
        }

        /// <summary>
        /// The date is picked from one of the two sources, then formatted once; below P02V01,
        /// outside the Urssaf case, it stays null and the result is null.
        /// </summary>
        private string _getDateDebutPeriodeRattachement()
        {
            UbiDate dateRattachement = null;
            if (!DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee,
                    DsnPaie.DSNStockee.MainManager) &&
                DsnPaie.TypeOrganismeBordereauCotisationDueEnCours == Dossier.TypeOrganismeEnum.Urssaf)
            {
                dateRattachement = DsnPaie.DateDebutRattachementBordereauCotisation;
            }
            else if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
            {
                dateRattachement = DsnPaie.BordereauCotisationsDueEnCours?.DateDebutRattachement;
            }
            
            if (dateRattachement != null)
                return Cahier.DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));

            return null;
        }

        /// <summary>
        /// Mirror of the start date, using the end-of-attachment values from the same two sources.
        /// </summary>
        private string _getDateFinPeriodeRattachement()
        {
            UbiDate dateRattachement = null;
            if (!DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee,
                DsnPaie.DSNStockee.MainManager) &&
                DsnPaie.TypeOrganismeBordereauCotisationDueEnCours == Dossier.TypeOrganismeEnum.Urssaf)
            {
                dateRattachement = DsnPaie.DateFinRattachementBordereauCotisation;
            }
            else if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
            {
                dateRattachement = DsnPaie.BordereauCotisationsDueEnCours?.DateFinRattachement;
            }

            if (dateRattachement != null)
                return Cahier.DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));
            
            return null;
        }

        /// <summary>
        /// Starts at zero. The Urssaf branch uses GetMontantCotisations(false). The version branch
        /// adds the slip amount (zero when there is no slip) to GetMontantCotisations(true): a slip
        /// of 1200 plus 300 gives 1500.
        /// </summary>
        private string _getMontantCotisations()
        {
            decimal montant = decimal.Zero;
            if (!DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee,
                DsnPaie.DSNStockee.MainManager) &&
                DsnPaie.TypeOrganismeBordereauCotisationDueEnCours == Dossier.TypeOrganismeEnum.Urssaf)
            {
                montant = DsnPaie.GetMontantCotisations(false);
            }
            else if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
            {
                montant = DsnPaie.BordereauCotisationsDueEnCours?.Montant ?? decimal.Zero;
                montant += DsnPaie.GetMontantCotisations(true);
            }

            // A zero total is sent only for a néant DSN (or a replacement of a néant original).
            // Otherwise zero gives null. Such a néant DSN never takes the Urssaf branch, so at
            // versions below P02V01 it reports 0.
            if (montant != decimal.Zero || DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee, 
                DsnPaie.DSNStockee.MainManager))
                return DecimalToString(montant);

            return null;
        }

        /// <summary>
        /// valeurFinale is false for every mapped field; an unmatched mapped name returns null.
        /// </summary>
        protected override string GetFromPaie(Model.Main.IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);

            valeurFinale = false;
            
            if (_nomDonneePaie == Champ_SiretOrganisme) return _getSiretOrganisme();
            if (_nomDonneePaie == Champ_SiretAffectation) return _getSiretAffectation();
            if (_nomDonneePaie == Champ_DateDebutPeriodeRattachement) return _getDateDebutPeriodeRattachement();
            if (_nomDonneePaie == Champ_DateFinPeriodeRattachement) return _getDateFinPeriodeRattachement();
            if (_nomDonneePaie == Champ_MontantCotisations) return _getMontantCotisations();
            return null;
        }
    }

    /// <summary>
    /// Static readers for address fields; every method returns null when the address is null. The
    /// plain methods read the address's current value. The AtDate methods ask
    /// GetFromPaieAtDate_AvecHistoriques for the named field at the given date, passing the
    /// address, its history records and the current value.
    /// </summary>
    internal class DSNRubriqueDonneeAdresse
    {
        internal static string NumeroNatureVoie(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.NumeroVoie;
        }
        /// <summary>
        /// The cast to string assumes the history lookup returns a string (or null) for the
        /// NumeroVoie field.
        /// </summary>
        internal static string NumeroNatureVoieAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string numVoie = null;
            if (adresse != null)
                numVoie = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.NumeroVoie, date, adresse.NumeroVoie);
            return numVoie;
        }
        internal static string CodePostal(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.CodePostal;
        }
        internal static string CodePostalAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string codePostal = null;
            if (adresse != null)
                codePostal = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.CodePostal, date, adresse.CodePostal);
            return codePostal;
        }
        internal static string Localite(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.Ville;
        }
        internal static string LocaliteAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string localite = null;
            if (adresse != null)
                localite = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.Ville, date, adresse.Ville);
            return localite;
        }
        internal static string ComplementLocalisation(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.Complement;
        }
        internal static string ComplementLocalisationAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string complement = null;
            if (adresse != null)
                complement = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.Complement, date, adresse.Complement);
            return complement;
        }
        /// <summary>
        /// Returns BureauDistributeur, the same property as the BureauDistributeur method below.
        /// </summary>
        internal static string ServiceDistribution(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.BureauDistributeur;
        }
        internal static string CodeINSEESommune(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.CodeInseeCommune;
        }
        internal static string ServiceDistributionAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string serviceDistribution = null;
            if (adresse != null)
                serviceDistribution = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.BureauDistributeur, date, adresse.BureauDistributeur);
            return serviceDistribution;
        }
        /// <summary>
        /// The country is looked up from the address through PaieQueriesHelper with the address's
        /// MainManager; no country found gives null.
        /// </summary>
        internal static string CodeIso2Pays(Outils.IAdresse adresse)
        {
            if (adresse != null)
            {
                InfosGlobales.IPays pays = Main.PaieQueriesHelper.GetAdressePays(adresse, adresse.MainManager);
                if (pays != null)
                    return pays.CodeISO2;
            }
            return null;
        }
        /// <summary>
        /// The historical value is cast to Guid?, so a null country id gives null without a lookup;
        /// otherwise the country is resolved by id and its ISO2 code returned when found.
        /// </summary>
        internal static string CodeIso2PaysAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            if (adresse != null)
            {
                Guid? idPays = (Guid?) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.IdPays, date, adresse.IdPays);
                if (idPays.HasValue)
                {
                    InfosGlobales.IPays pays = Main.PaieQueriesHelper.GetAdressePays(idPays.Value, adresse.MainManager);
                    if (pays != null)
                        return pays.CodeISO2;
                }
            }
            return null;
        }
        internal static string BureauDistributeur(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.BureauDistributeur;
        }
        internal static string CodeDistributionEtranger(Outils.IAdresse adresse)
        {
            if (adresse == null)
                return null;
            return adresse.CodeDistributionEtranger;
        }
        /// <summary>
        /// Same pattern as the other AtDate readers, using the CodeDistributionEtranger field
        /// constant and current value.
        /// </summary>
        internal static string CodeDistributionEtrangerAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string codeDistributionEtranger = null;
            if (adresse != null)
                codeDistributionEtranger = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.CodeDistributionEtranger, date, adresse.CodeDistributionEtranger);
            return codeDistributionEtranger;
        }
        internal static string Email(Outils.IAdresse adresse)
        {
            if(adresse == null)
                return null;
            return adresse.Email;
        }
        /// <summary>
        /// Historical email, read through the same history lookup with the Email field constant.
        /// </summary>
        internal static string EmailAtDate(Outils.IPersonneAdresse adresse, System.Collections.IEnumerable historiques, UbiDate date)
        {
            string email = null;
            if (adresse != null)
                email = (string) DSNRubriqueDonneePaie.GetFromPaieAtDate_AvecHistoriques(adresse, historiques,
                    Outils.CstAdresse.Email, date, adresse.Email);
            return email;
        }
    }
}
