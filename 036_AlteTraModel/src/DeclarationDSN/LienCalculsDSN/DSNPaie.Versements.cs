using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Organismes, versements, bordereaux et cotisations en cours de génération, décalage de paie
    /// et règles de déclaration qui en dépendent.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Etablissement

        /// <summary>
        /// Charge l'établissement déclaré : celui de la DSN mensuelle, ou celui du salarié du
        /// signalement ; ses adresse, valeurs DADS-U, échéance et émetteur.
        /// </summary>
        protected virtual void InitEtablissement(UbiErrorContainer errorContainer)
        {
            IEtablissement etablissement = null;
            if (DsnStockeeMensuelle != null)
            {
                etablissement = MainManager.DossierManager.GetEtablissementByPK(DsnStockeeMensuelle.IdEtablissement);
            }
            else if (DsnStockeeSignalement != null)
            {
                etablissement = MainManager.SalariesManager.GetSalarieByPK(DsnStockeeSignalement.IdSalarie)?.SalariePoste?.Etablissement;
            }

            EtablissementEnCours = etablissement;
            _emetteurEnCours = MainManager.DeclarationDSNManager.GetEmetteur();
            if (etablissement == null)
            {
                errorContainer?.AddError("L'établissement de la déclaration est introuvable.");
                return;
            }

            EtablissementDADSUEnCours = etablissement.EtablissementDADSU;
            _adresseEtablissementEnCours = etablissement.Adresse;
            ValeursDADSUEtablissementCours = EtablissementDADSUEnCours == null ? null : DADSUPaieHelper.InitValeursDADSUEtablissement(EtablissementDADSUEnCours, MainManager);
            // A working year of 218 days is the legal reference for a days-based agreement.
            _etablissementNbJoursAnnuelEnCours = 218;

            IEtablissementParametres parametres = etablissement.EtablissementParametres;
            if (parametres != null)
            {
                EcheanceExigibiliteEtablissementEnCours = (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDate(parametres, CstSalariePosteParametres.EcheanceExigibiliteDSN, new UbiDate(FinPeriode), parametres.EcheanceExigibiliteDSN);
            }
        }

        #endregion

        #region Organismes

        private List<InfosOps> _listeOpsRegimeGeneral;
        private List<InfosOps> _listeOpsRegimeAgricole;

        /// <summary>
        /// Organismes de l'établissement en cours au régime général, lus une fois.
        /// </summary>
        protected List<InfosOps> ListeOpsRegimeGeneral
        {
            get
            {
                if (_listeOpsRegimeGeneral == null && EtablissementEnCours != null)
                    _listeOpsRegimeGeneral = DSNPaieHelper.GetEtablissementInfosOps(EtablissementEnCours, DSNStockee.Date, DSNVersion, RegimeDeclarationDSN.General);
                return _listeOpsRegimeGeneral;
            }
        }

        /// <summary>
        /// Organismes de l'établissement en cours au régime agricole, lus une fois.
        /// </summary>
        protected List<InfosOps> ListeOpsRegimeAgricole
        {
            get
            {
                if (_listeOpsRegimeAgricole == null && EtablissementEnCours != null)
                    _listeOpsRegimeAgricole = DSNPaieHelper.GetEtablissementInfosOps(EtablissementEnCours, DSNStockee.Date, DSNVersion, RegimeDeclarationDSN.Agricole);
                return _listeOpsRegimeAgricole;
            }
        }

        /// <summary>
        /// Filtres des bulletins pour l'organisme en cours : contrats OC inclus ou exclus, caisses exclues.
        /// </summary>
        protected List<string> ListeIDContratsOCInclus { get; set; }
        protected List<string> ListeIDContratsOCExclus { get; set; }
        protected List<Guid?> ListeIDCaissesExclus { get; set; }

        public InfosOps GetInfosOpsEnCours()
        {
            return _infoCaisseOpsEnCours;
        }

        public TypeOrganismeEnum GetTypeOrganismeEnCours()
        {
            return _infoCaisseOpsEnCours?.TypeOrganisme ?? TypeOrganismeEnum.Urssaf;
        }

        public string GetIdOpsEnCours()
        {
            return _infoCaisseOpsEnCours?.IdOps;
        }

        public string GetCodeInseeEnCours_CotisationIndividuelle()
        {
            return _codeInseeEnCours_CotisationIndividuelle;
        }

        /// <summary>
        /// Mode de décalage de paie de l'organisme en cours.
        /// </summary>
        protected DecalagePaieCaisseEnum ModeAutoriseDecalagePaieEnCours => _infoCaisseOpsEnCours?.AutoriseDecalagePaie ?? DecalagePaieCaisseEnum.Automatique;

        /// <summary>
        /// L'organisme (couple caisse/contrat) suit le mode de décalage donné.
        /// </summary>
        public bool DecalagePaieCaisseInterdit(DecalagePaieCaisseEnum mode, InfosOps infosOps)
        {
            return infosOps != null && infosOps.AutoriseDecalagePaie == mode;
        }

        /// <summary>
        /// Identifiant de l'organisme destinataire d'une DSN néant, en cours de génération.
        /// </summary>
        public string CodeCaisseDestinataireNeant { get; protected set; }

        #endregion

        #region Versements

        protected List<VersementOpsDSNCached> VersementsOpsDSNCached { get; set; } = new List<VersementOpsDSNCached>();
        protected List<VersementOpsDSNCached> VersementsOpsDSNCachedUrssaf { get; set; } = new List<VersementOpsDSNCached>();

        /// <summary>
        /// Versement (bloc S21.G00.20) et composant de versement (bloc S21.G00.55) en cours.
        /// </summary>
        public VersementOpsDSNCached VersementOpsEnCours { get; protected set; }
        public VersementOpsDSNCached.ComposantVersement composantVersementOpsEnCours { get; protected set; }

        public string GetIdOpsVersement()
        {
            return VersementOpsEnCours?.IdentifiantOPS;
        }

        public string GetEntiteAffectationVersement()
        {
            return VersementOpsEnCours?.EntiteAffectation;
        }

        /// <summary>
        /// BIC du versement ; pour le fichier, sans espace et en majuscules.
        /// </summary>
        public string GetBicVersement(bool pourFichier)
        {
            string bic = VersementOpsEnCours?.Bic;
            return pourFichier && bic != null ? bic.Replace(" ", string.Empty).ToUpperInvariant() : bic;
        }

        /// <summary>
        /// IBAN du versement ; pour le fichier, sans espace et en majuscules.
        /// </summary>
        public string GetIbanVersement(bool pourFichier)
        {
            string iban = VersementOpsEnCours?.Iban;
            return pourFichier && iban != null ? iban.Replace(" ", string.Empty).ToUpperInvariant() : iban;
        }

        public decimal? GetMontantVersement()
        {
            return VersementOpsEnCours?.Montant;
        }

        public UbiDate GetDateDebutRattachementVersement()
        {
            return VersementOpsEnCours?.DateDebutRattachement;
        }

        public UbiDate GetDateFinRattachementVersement()
        {
            return VersementOpsEnCours?.DateFinRattachement;
        }

        public string GetModePaiementVersement()
        {
            return VersementOpsEnCours?.ModePaiement;
        }

        #endregion

        #region Bordereaux et cotisations

        /// <summary>
        /// Bordereau de cotisations dues (bloc S21.G00.22) en cours.
        /// </summary>
        public BordereauCotisationDSNCached BordereauCotisationsDueEnCours { get; protected set; }
        public TypeOrganismeEnum TypeOrganismeBordereauCotisationDueEnCours { get; protected set; }

        /// <summary>
        /// Période de rattachement du bordereau URSSAF : celle du bordereau en cours, à défaut le
        /// mois déclaré.
        /// </summary>
        public UbiDate DateDebutRattachementBordereauCotisation => BordereauCotisationsDueEnCours?.DateDebutRattachement ?? new UbiDate(DebutPeriode);
        public UbiDate DateFinRattachementBordereauCotisation => BordereauCotisationsDueEnCours?.DateFinRattachement ?? new UbiDate(FinPeriode);

        public string GetSIRETCaisseUrssafEtablissementEnCours()
        {
            return _etablissementEnCoursSIRETCaisse;
        }

        /// <summary>
        /// SIRET d'affectation du bordereau URSSAF : l'établissement payeur quand il y en a un,
        /// sinon l'affectation en cours.
        /// </summary>
        public string GetSIRETEtablissementPourUrssaf_BordereauCotisation()
        {
            return _etablissementPayeurSIRETCaisseUrssaf ?? _siretAffectationEnCours;
        }

        /// <summary>
        /// Total des cotisations agrégées de l'affectation en cours : celles de la période, ou
        /// les régularisations.
        /// </summary>
        public decimal GetMontantCotisations(bool regularisations)
        {
            decimal total = decimal.Zero;
            Dictionary<string, List<LigneDucs>> cotisations;
            if (_cotisationsDucsEtablissement == null || _siretAffectationEnCours == null || !_cotisationsDucsEtablissement.TryGetValue(_siretAffectationEnCours, out cotisations))
                return total;
            foreach (List<LigneDucs> lignes in cotisations.Values)
            {
                foreach (LigneDucs ligne in lignes)
                {
                    if (ligne.IsRegul == regularisations)
                        total += CalculDucs.CodeSubstitueEnDeduction(ligne) ? -ligne.TotalPourDSN : ligne.TotalPourDSN;
                }
            }
            return total;
        }

        public LigneDucs GetLigneDUCS()
        {
            return _ligneDucsEnCours;
        }

        public ICotisationEtablissementDSN GetCotisEtab()
        {
            return _cotisEtabEncours;
        }

        /// <summary>
        /// Groupe de cotisation individuelle en cours et premier appel d'un groupe non cumulé,
        /// transmis aux calculs de lignes.
        /// </summary>
        public string GroupeCotisationIndividuelleEnCours { get; protected set; }
        public bool GroupeNonCumulPremierAppel { get; protected set; }

        /// <summary>
        /// Tranches des contrats de l'organisme en cours, transmises aux calculs de lignes.
        /// </summary>
        public List<ParametreTranchesDSNContrat> ParametresTranchesDSN { get; protected set; }

        /// <summary>
        /// Nature DSN (et périodicité) des rubriques du plan de paie qui portent un montant de cotisation.
        /// </summary>
        protected Dictionary<Guid, string> NatureRubriquesPlanPaieMontantCotisation { get; set; }
        protected Dictionary<string, PeriodiciteEnum> PeriodicitesRubriquePlanPaieMontantCotisation => _periodicitesRubriquePlanPaieMontantCotisation;

        /// <summary>
        /// Couples "nature - nature parente" des rubriques de régularisation de taux de cotisation.
        /// </summary>
        private readonly Dictionary<string, string> _codesRubriquesPaieRegularisationTauxCotisation = new Dictionary<string, string>();

        /// <summary>
        /// Données fiscales de l'établissement (bloc S21.G00.44), en total ou par salarié et par mois.
        /// </summary>
        protected List<DonneeFiscale> DonneesFiscales { get; } = new List<DonneeFiscale>();
        protected List<DonneeFiscaleSalariePeriode> DonneesFiscalesSalariePeriode { get; } = new List<DonneeFiscaleSalariePeriode>();

        /// <summary>
        /// Groupes supprimés pendant la génération, à retirer du stockage.
        /// </summary>
        public List<DSNRubriqueGroupePaie> DsnRubriqueGroupePaieSupprimes { get; } = new List<DSNRubriqueGroupePaie>();

        #endregion

        #region Décalage de paie

        /// <summary>
        /// Arrêt du décalage de paie : le 1er janvier de l'année réglée (2018 par défaut), et le
        /// mois qui précède.
        /// </summary>
        public static UbiDate DateArretDecalageSocieteApresEcheance => new UbiDate(SctConfiguration.GetIntValue("Paie.ArretDecalage", 2018), 1, 1);

        private static UbiDate _dateArretDecalageSocieteMoisAvantEcheance => DateArretDecalageSocieteApresEcheance.AddMonths(-1);

        /// <summary>
        /// Tolérance, après l'arrêt du décalage, pour les bulletins complémentaires.
        /// </summary>
        public bool AppliquerToleranceArretDecalage => SctConfiguration.GetBooleanValue("Paie.DSN.ToleranceArretDecalage", false);

        /// <summary>
        /// Période de rattachement sans décalage du groupe de base assujettie en cours.
        /// </summary>
        public DateTime? DateDebutRattachementSansDecalageEnCours { get; set; }
        public DateTime? DateFinRattachementSansDecalageEnCours { get; set; }

        #endregion

        #region Optimisations

        /// <summary>
        /// Génération partielle (codes INSEE par paiement, rubriques regroupées) et chargement
        /// partiel (date de dernière génération), réglés par la configuration.
        /// </summary>
        protected bool OptimisationGeneration => SctConfiguration.GetBooleanValue("Paie.DSN.OptimisationGeneration", false);
        protected bool OptimisationChargement => SctConfiguration.GetBooleanValue("Paie.DSN.OptimisationChargement", false);

        #endregion

        #region Règles de déclaration

        /// <summary>
        /// Nature de l'événement déclencheur de l'amorçage des données variables en cours.
        /// </summary>
        public NatureAmorcageDonneesDSN? NatureEvenementDeclencheur => SignalementAmorcageDonneesVariablesDSN?.NatureAmorcage;

        /// <summary>
        /// La quotité est calculée (temps plein ou partiel) quand un contrat est en cours.
        /// </summary>
        public bool CalculQuotiteAutorise()
        {
            return ContratTravailEnCours != null;
        }

        /// <summary>
        /// L'unité de mesure d'activité est autorisée pour la rémunération : toutes le sont sans
        /// paramétrage du bloc 53 pour la version.
        /// </summary>
        public bool MesureActiviteAutorise(string codeRemuneration, string codeUnite)
        {
            List<DSNRemActivite> parametres = ParamsEnumeresBloc53Autorises?.FindAll(rem => rem.VersionCT == DSNVersion);
            if (parametres == null || parametres.Count == 0)
                return true;
            return parametres.Exists(rem => rem.CodeRemuneration == codeRemuneration && rem.UniteActivite == codeUnite);
        }

        /// <summary>
        /// Les contrats complémentaires (bloc S21.G00.70) sont déclarés à partir de la phase 3.
        /// </summary>
        protected bool DeclareSalarieContratsComplementaires()
        {
            return DSNVersion >= DeclarationDSN.VersionDSN.P03V01;
        }

        /// <summary>
        /// L'adhésion et la cotisation sont déclarées quand la période du contrat de travail
        /// rencontre la validité du contrat de l'organisme.
        /// </summary>
        protected bool EstDeclareAdhesionAndCotisation(UbiDate debutPeriodeContrat, UbiDate finPeriodeContrat, UbiDate debutValidite, UbiDate finValidite)
        {
            return IntersectionPeriodes(debutPeriodeContrat, finPeriodeContrat, debutValidite, finValidite) != null;
        }

        /// <summary>
        /// Intersection de deux périodes (bornes nulles : ouvertes) ; null quand elles ne se
        /// rencontrent pas.
        /// </summary>
        public Tuple<UbiDate, UbiDate> IntersectionPeriodes(UbiDate debut1, UbiDate fin1, UbiDate debut2, UbiDate fin2)
        {
            UbiDate debut = debut1 == null ? debut2 : (debut2 == null || debut1 > debut2 ? debut1 : debut2);
            UbiDate fin = fin1 == null ? fin2 : (fin2 == null || fin1 < fin2 ? fin1 : fin2);
            if (debut != null && fin != null && debut > fin)
                return null;
            return new Tuple<UbiDate, UbiDate>(debut, fin);
        }

        /// <summary>
        /// Salaire rétabli du contrat à la date, lu dans les valeurs DADS-U du salarié.
        /// </summary>
        public string GetSalarieSalaireRetabli(ISalarieDADSU salarieDADSU, string idContratTravail, UbiDate date, List<DADSUPaieHelper.ValeurDADSU> valeursDADSU)
        {
            if (salarieDADSU == null)
                return null;
            DADSUPaieHelper.ValeurDADSU valeur = MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, "SALAIRE_RETABLI_" + idContratTravail, date, valeursDADSU)
                ?? MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, "SALAIRE_RETABLI", date, valeursDADSU);
            return valeur?.Valeur;
        }

        /// <summary>
        /// Etablissement agglomérant du salarié en cours à la date (code de l'établissement du poste).
        /// </summary>
        private string GetEtablissementAgglomerantSalarieEnCours(UbiDate date)
        {
            if (SalariePosteEnCours == null)
                return null;
            return SalariePosteEnCours.GetEtablissementAtDate(date)?.Code;
        }

        /// <summary>
        /// Le cumul des heures supplémentaires de l'année précédente se déclare dans la DSN de
        /// janvier, pour la rémunération des heures supplémentaires (nature 017).
        /// </summary>
        private bool TraitementCumulHeuresSuppJanvier(string numeroGroupe, string cle, UbiDate dateDSN)
        {
            return numeroGroupe == "S21.G00.51" && dateDSN != null && dateDSN.Month == 1 && cle != null && cle.StartsWith("017");
        }

        /// <summary>
        /// En PASRAU, la rémunération nette fiscale (bloc 51) est déclarée même sans nature de paie.
        /// </summary>
        public bool EstRubriqueNaturePASRAUDefaut(string numero)
        {
            return EstPASRAU && numero != null && numero.StartsWith("S21.G00.51");
        }

        /// <summary>
        /// Valeurs de bulletin des rubriques de régularisation du bulletin, limitées aux éléments de calcul donnés.
        /// </summary>
        protected List<ValeursBulletinRubrique> GetValeursBulletinRubriqueRegularisation(KeyBulletin keyBulletin, ListeElementsCalculDonnee elements)
        {
            List<ValeursBulletinRubrique> regularisations = new List<ValeursBulletinRubrique>();
            List<ValeursBulletinRubrique> valeurs;
            if (keyBulletin == null || elements == null || _bulletinsRubriquesEnCours == null || !_bulletinsRubriquesEnCours.TryGetValue(keyBulletin, out valeurs))
                return regularisations;
            foreach (ValeursBulletinRubrique valeur in valeurs)
            {
                if ((valeur.RegularisationTauxCotisation || valeur.RegularisationTauxApplicable) && elements.Exists(element => element.IdElement == valeur.IdRubrique))
                    regularisations.Add(valeur);
            }
            return regularisations;
        }

        #endregion

        #region Actions, options et bons de souscription

        private static string _formatDate(UbiDate date)
        {
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(date));
        }

        private static string _formatMontant(decimal? montant)
        {
            return montant.HasValue ? DADSUDecimalHelper.DecimalToString(montant.Value, 2) : null;
        }

        public string GetCodeContexteActionSalarie() => SalarieActionsDSNEnCours == null ? null : PaieUbiquisHelper.EnumToString(SalarieActionsDSNEnCours.CodeContexte);
        public string GetNombreActionsActionSalarie() => SalarieActionsDSNEnCours?.NombreActions.ToString();
        public string GetValeurUnitaireActionSalarie() => _formatMontant(SalarieActionsDSNEnCours?.ValeurUnitaireAction);
        public string GetFractionGainActionSalarie() => _formatMontant(SalarieActionsDSNEnCours?.FractionGainAcquisitionFr);
        public string GetDateAttributionActionSalarie() => _formatDate(SalarieActionsDSNEnCours?.DateAttribution);
        public string GetDateAcquisitionActionSalarie() => _formatDate(SalarieActionsDSNEnCours?.DateAcquisitionDefinitive);
        public string GetIdentifiantNIRActionSalarie() => SalarieActionsDSNEnCours?.IdentifiantNIR;
        public string GetIdentifiantNTTActionSalarie() => SalarieActionsDSNEnCours?.IdentifiantNTT;

        public string GetCodeContexteOptionSalarie() => SalarieOptionsDSNEnCours == null ? null : PaieUbiquisHelper.EnumToString(SalarieOptionsDSNEnCours.CodeContexte);
        public string GetNombreOptionsOptionSalarie() => SalarieOptionsDSNEnCours?.NombreOptions.ToString();
        public string GetValeurUnitaireOptionSalarie() => _formatMontant(SalarieOptionsDSNEnCours?.ValeurUnitaireAction);
        public string GetPrixSouscriptionOptionSalarie() => _formatMontant(SalarieOptionsDSNEnCours?.PrixSouscriptionTitres);
        public string GetFractionGainOptionSalarie() => _formatMontant(SalarieOptionsDSNEnCours?.FractionGainLeveeOption);
        public string GetDateAttributionOptionSalarie() => _formatDate(SalarieOptionsDSNEnCours?.DateAttribution);
        public string GetDateLeveeOptionOptionSalarie() => _formatDate(SalarieOptionsDSNEnCours?.DateLeveeOption);
        public string GetIdentifiantNIROptionSalarie() => SalarieOptionsDSNEnCours?.IdentifiantNIR;
        public string GetIdentifiantNTTOptionSalarie() => SalarieOptionsDSNEnCours?.IdentifiantNTT;

        public string GetNombreTitresBonSouscriptionSalarie() => SalarieBonsSouscriptionDSNEnCours?.NombreTitres.ToString();
        public string GetPrixAcquisisitonBonSouscriptionSalarie() => _formatMontant(SalarieBonsSouscriptionDSNEnCours?.PrixAcquisitionTitres);
        public string GetValeurUnitaireBonSouscriptionSalarie() => _formatMontant(SalarieBonsSouscriptionDSNEnCours?.ValeurUnitaireTitres);
        public string GetFractionGainBonSouscriptionSalarie() => _formatMontant(SalarieBonsSouscriptionDSNEnCours?.FractionGain);
        public string GetDateAcquisitionBonSouscriptionSalarie() => _formatDate(SalarieBonsSouscriptionDSNEnCours?.DateAcquisitionTitres);
        public string GetDureeExerciceActiviteBonSouscriptionSalarie() => SalarieBonsSouscriptionDSNEnCours?.DureeExerciceActivite.ToString();
        public string GetIdentifiantNIRBonSouscriptionSalarie() => SalarieBonsSouscriptionDSNEnCours?.IdentifiantNIR;
        public string GetIdentifiantNTTBonSouscriptionSalarie() => SalarieBonsSouscriptionDSNEnCours?.IdentifiantNTT;

        #endregion
    }

    public static partial class DSNPaieHelper
    {
        public static string OptionsSalarieCodeContexteToFullString(OptionCodeContexte codeContexte)
        {
            switch (codeContexte)
            {
                case OptionCodeContexte.GroupeAttribution: return "01 - attribution";
                case OptionCodeContexte.GroupeLeveeOption: return "02 - levée d'option";
                default: return String.Empty;
            }
        }
    }
}
