/*
 * Builds the establishment level of a DSN from payroll data and narrows the payslip lines and
 * variables that each declared item reads. BulletinsRubriquesPourRubrique and
 * BulletinsVariablesPourRubrique pick payslips through GetKeysBulletinsEnCours (the current
 * payslip key, or the payslips of the current payment date). BulletinsRubriquesPourRubrique then
 * filters each line by organism, included contracts and excluded contracts or funds.
 * GenerationEtablissement creates or updates the establishment group in one transaction before the
 * GenerationSousBlocs methods add sub-blocks gated by version, nature and regime. Per-employee
 * state is loaded by SetCurrentSalarieFromId and cleared by LibereSalarieEnCours, and the filters
 * read that shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;


namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Implémentation de la classe de lien des DSN pour les objets paie
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Propriétés complémentaires DSNPaie
        /// <summary>
        /// Read-only view of the current employee's fund list; LibereSalarieEnCours sets it back to
        /// null.
        /// </summary>
        internal ListeBulletinsIdCaisses CaissesSalarieEnCours
        {
            get { return _caissesSalarieEnCours; }
        }

        /// <summary>
        /// Static, so one value is shared by every instance in the process rather than held per
        /// declaration.
        /// </summary>
        public static string CodeDonneesFiscalesEnCours { get; private set; }

        public static decimal MontantDonneesFiscalesEnCours { get; private set; }

        public bool EstAssujettiFiscal001003007013 { get; private set; }

        /// <summary>
        /// Source list that BulletinsRubriquesPourRubrique filters; while it is null that method
        /// returns null instead of an empty list.
        /// </summary>
        protected ListeBulletinsRubriques BulletinsRubriquesEnCours
        {
            get { return _bulletinsRubriquesEnCours; }
            set { _bulletinsRubriquesEnCours = value; }
        }
        #endregion
        #region méthodes de génération
        public IContratExterne SalarieContratComplementaireEnCours
        {
            get
            {
                // Null when no complementary contract is current; the sibling properties below
                // follow the same rule.
                return SalarieContratCaisseComplementaireEnCours?.ContratExterne;
            }
        }

        public ICaisseExterne SalarieCaisseContratComplementaireEnCours
        {
            get
            {
                return SalarieContratCaisseComplementaireEnCours?.CaisseExterne;
            }
        }

        public string ReferenceContratSalarieContratComplementaireEnCours
        {
            get
            {
                return SalarieContratCaisseComplementaireEnCours?.ReferenceContrat;
            }
        }

        public string CodeOrganismeSalarieContratComplementaireEnCours
        {
            get
            {
                return SalarieContratCaisseComplementaireEnCours?.CodeOrganisme;
            }
        }

        public string CodeDelegataireGestionSalarieContratComplementaireEnCours
        {
            get
            {
                return SalarieContratCaisseComplementaireEnCours?.CodeDelegataireGestion;
            }
        }

        public int? AffiliationIdTechniqueSalarieContratComplementaireEnCours
        {
            get
            {
                return SalarieContratCaisseComplementaireEnCours?.AffiliationIdTechnique;
            }
        }

        public List<int> AffiliationsIdTechniqueSalaries
        {
            get
            {
                // Lazily created, so the getter never returns null; assigning null through the
                // setter makes the next read start a new empty list.
                if (_affiliationsIdTechniqueSalaries == null)
                {
                    _affiliationsIdTechniqueSalaries = new List<int>();
                }
                return _affiliationsIdTechniqueSalaries;
            }
            set
            {
                _affiliationsIdTechniqueSalaries = value;
            }
        }

        public string CodeInstitutionRetraiteComplementaireEnCours { get; private set; }

        internal DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire SalarieContratRetraiteComplementaireEnCours
        {
            get
            {
                if (_salarieContratCaisseRetraiteComplementaireEnCours == null)
                {
                    return null;
                }
                return _salarieContratCaisseRetraiteComplementaireEnCours;
            }
        }

        private List<KeyBulletin> GetKeysBulletinsEnCours(DSNRubriqueDonneePaie rubrique)
        {
            // An explicit current payslip key overrides the payment-date lookup and limits the
            // result to that single payslip.
            if (KeyPayslipCurrentKey != null)
            {
                List<KeyBulletin> keyCurrentPayslip = new List<KeyBulletin>(1);
                keyCurrentPayslip.Add(KeyPayslipCurrentKey);
                return keyCurrentPayslip;
            }
            // A null return means "no payslip restriction", and callers then use every current
            // payslip line.
            if ((BulletinsParPaiement != null) && _datePaiementEnCours != null && BulletinsParPaiement.ContainsKey(_datePaiementEnCours))
            {
                // For items that can be regularised, regularisation payslips of the same payment
                // date are left out, so a payment with one normal and one regularisation payslip
                // yields a one-key list.
                if (rubrique.EstRegularisable())
                {
                    List<KeyBulletin> keysBulletins = new List<KeyBulletin>(BulletinsParPaiement[_datePaiementEnCours].Count);
                    foreach (KeyBulletin keyBulletin in BulletinsParPaiement[_datePaiementEnCours])
                    {
                        if (!keyBulletin.Regularisation)
                        {
                            keysBulletins.Add(keyBulletin);
                        }
                    }

                    return keysBulletins;
                }
                else
                {
                    // This returns the list held in BulletinsParPaiement itself, not a copy, so
                    // callers must not change it.
                    return BulletinsParPaiement[_datePaiementEnCours];
                }
            }
            return null;
        }

        /// <summary>
        /// Explicit keys win; when none are passed, the current payslip keys are computed for the
        /// item. Each matching line then goes through the organism and contract filters.
        /// </summary>
        internal ListeBulletinsRubriques BulletinsRubriquesPourRubrique(DSNRubriqueDonneePaie rubrique, List<KeyBulletin> keysBulletins, string natureGroupe = null, string natureGroupeParent = null)
        {
            if (BulletinsRubriquesEnCours == null)
            {
                return null;
            }

            List<KeyBulletin> keysBulletinsTraitement = keysBulletins;
            if (keysBulletinsTraitement == null)
            {
                keysBulletinsTraitement = GetKeysBulletinsEnCours(rubrique);
            }

            if (keysBulletinsTraitement == null)
            {
                // No payslip restriction: the whole current list goes through the organism and
                // contract filters at once.
                return BulletinsRubriquesPourOps(BulletinsRubriquesEnCours, _infoCaisseOpsEnCours, ListeIDContratsOCInclus, ListeIDContratsOCExclus, ListeIDCaissesExclus);
            }

            ListeBulletinsRubriques bulletinsRubriquesFiltrees = new ListeBulletinsRubriques();
            foreach (LigneBulletinRubrique bulletinRubriques in BulletinsRubriquesEnCours)
            {
                foreach (var key in keysBulletinsTraitement)
                {
                    // The break stops a line from being added twice when the key list holds two
                    // keys equal to the same payslip.
                    if (key.CompareTo(bulletinRubriques.Key) == 0)
                    {
                        BulletinRubriquesPourOps(bulletinRubriques, bulletinsRubriquesFiltrees, _infoCaisseOpsEnCours, ListeIDContratsOCInclus, ListeIDContratsOCExclus, ListeIDCaissesExclus);
                        break;
                    }
                }
            }

            // Only for item S21.G00.81.007, and only when both group natures are given and their
            // pair (for example natures "A" and "B" give the key "A-B") is listed for rate
            // regularisation.
            if (rubrique?.Numero == "S21.G00.81.007" &&
                !String.IsNullOrEmpty(natureGroupe) && !String.IsNullOrEmpty(natureGroupeParent) &&
                _codesRubriquesPaieRegularisationTauxCotisation.ContainsKey(natureGroupe + "-" + natureGroupeParent))
            {
                foreach (LigneBulletinRubrique bulletinRubrique in bulletinsRubriquesFiltrees)
                {
                    // Keeps only the values flagged for rate regularisation; a line with no
                    // flagged value keeps all its values rather than becoming empty.
                    List<ValeursBulletinRubrique> valeursBulletinRubriquesFiltrees = bulletinRubrique.Valeurs.FindAll(val => val.RegularisationTauxApplicable == true);
                    if (valeursBulletinRubriquesFiltrees.Count > 0)
                    {
                        // When the filters passed a line through unchanged (filter switch off, or
                        // no organism and no contract lists), this object is the one held in
                        // BulletinsRubriquesEnCours, so the narrowing also applies there.
                        bulletinRubrique.Valeurs = valeursBulletinRubriquesFiltrees;
                    }
                }
            }

            return bulletinsRubriquesFiltrees;
        }

        /// <summary>
        /// Applies the contract filters in two passes: first inclusion, then exclusion by contract
        /// or fund. For example, values for contracts A, B and C with inclusion [B] keep only B,
        /// and an added exclusion of [B] leaves an empty line.
        /// </summary>
        private LigneBulletinRubrique FindAllBulletinRubriquesPourIDCaisses(LigneBulletinRubrique bulletinRubriques, List<string> idContratsInclus, List<string> idContratsExclus, List<Guid?> idCaissesExclus)
        {
            LigneBulletinRubrique bulletinRubriquesIDContratInclus = null;
            LigneBulletinRubrique bulletinRubriquesIDContratExclus = null;
            // A null inclusion list keeps every value, while a non-null empty list keeps none.
            if (idContratsInclus != null)
            {
                foreach (string idContratInclu in idContratsInclus)
                {
                    // Values are appended in the order of the inclusion list, so an id listed
                    // twice adds its values twice.
                    List<ValeursBulletinRubrique> valeursBulletinRubriques = bulletinRubriques.FindAll(x => x.IDContrat == idContratInclu);
                    if (bulletinRubriquesIDContratInclus == null)
                    {
                        bulletinRubriquesIDContratInclus = new LigneBulletinRubrique(bulletinRubriques.Key, valeursBulletinRubriques);
                    }
                    else
                        bulletinRubriquesIDContratInclus.Valeurs.AddRange(valeursBulletinRubriques);
                }
                if (bulletinRubriquesIDContratInclus == null)
                {
                    // Ensures an included line exists even when the inclusion list was empty, so
                    // the exclusion pass below never sees null.
                    bulletinRubriquesIDContratInclus = new LigneBulletinRubrique(bulletinRubriques.Key, new List<ValeursBulletinRubrique>());
                }
            }
            else
            {
                bulletinRubriquesIDContratInclus = bulletinRubriques;
            }

            // Exclusion builds a new line and leaves the input line untouched; a value is kept
            // only when neither its contract nor its fund is excluded.
            if (idContratsExclus != null || idCaissesExclus != null)
            {
                List<ValeursBulletinRubrique> valeursBulletinRubriques = new List<ValeursBulletinRubrique>(bulletinRubriquesIDContratInclus.Valeurs.Count);
                foreach (ValeursBulletinRubrique valeur in bulletinRubriquesIDContratInclus.Valeurs)
                {
                    if (idContratsExclus == null || idContratsExclus.Find(IDContrat => IDContrat == valeur.IDContrat) == null)
                    {
                        if (idCaissesExclus == null || idCaissesExclus.FindIndex(IDCaisse => IDCaisse == valeur.IdCaisse) < 0)
                        {
                            valeursBulletinRubriques.Add(valeur);
                        }
                    }
                }
                bulletinRubriquesIDContratExclus = new LigneBulletinRubrique(bulletinRubriques.Key, valeursBulletinRubriques);
            }
            else
            {
                // No exclusion list, so the line from the inclusion pass is returned as is, which
                // can be the caller's own object.
                bulletinRubriquesIDContratExclus = bulletinRubriquesIDContratInclus;
            }
            return bulletinRubriquesIDContratExclus;
        }

        /// <summary>
        /// When the configuration switch "AlteTra.ActiveFiltreDS" is off (it defaults to on), the
        /// line is added unfiltered. When an organism is set and it matches nothing, the line is
        /// omitted entirely.
        /// </summary>
        private void BulletinRubriquesPourOps(LigneBulletinRubrique bulletinRubriques, ListeBulletinsRubriques bulletinsRubriquesFiltrees, InfosOps infoOps, List<string> idContratsInclus, List<string> idContratsExclus, List<Guid?> idCaissesExclu)
        {
            if (!Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                "AlteTra.ActiveFiltreDS", true))
            {
                bulletinsRubriquesFiltrees.Add(bulletinRubriques);
                return;
            }

            if (infoOps != null)
            {
                // Organism filtering runs first, and the contract and fund filters only see what
                // the organism kept.
                LigneBulletinRubrique bulletinRubriquesPourOps = infoOps.FindAllBulletinRubriquesPourOps(bulletinRubriques);
                if (bulletinRubriquesPourOps != null)
                {
                    bulletinsRubriquesFiltrees.Add(FindAllBulletinRubriquesPourIDCaisses(bulletinRubriquesPourOps, idContratsInclus, idContratsExclus, idCaissesExclu));
                }
            }
            else
            {
                bulletinsRubriquesFiltrees.Add(FindAllBulletinRubriquesPourIDCaisses(bulletinRubriques, idContratsInclus, idContratsExclus, idCaissesExclu));
            }
        }

        /// <summary>
        /// Filters a whole list of payslip lines with the same rules as BulletinRubriquesPourOps,
        /// one line at a time.
        /// </summary>
        private ListeBulletinsRubriques BulletinsRubriquesPourOps(ListeBulletinsRubriques bulletinsRubriques, InfosOps infoOps, List<string> idContratsInclus, List<string> idContratsExclus, List<Guid?> idCaissesExclus)
        {
            if (!Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                "AlteTra.ActiveFiltreDS", true))
            {
                return bulletinsRubriques;
            }

            // The fund exclusion list alone does not start filtering: without an organism or
            // contract lists, the input list is returned unchanged, including any lines of
            // excluded funds.
            if (infoOps == null && idContratsInclus == null && idContratsExclus == null)
            {
                return bulletinsRubriques;
            }

            ListeBulletinsRubriques bulletinsRubriquesFiltrees = new ListeBulletinsRubriques();
            foreach (LigneBulletinRubrique bulletinRubriques in bulletinsRubriques)
            {
                BulletinRubriquesPourOps(bulletinRubriques, bulletinsRubriquesFiltrees, infoOps, idContratsInclus, idContratsExclus, idCaissesExclus);
            }

            return bulletinsRubriquesFiltrees;
        }

        /// <summary>
        /// Same payslip selection as BulletinsRubriquesPourRubrique, but for payslip variables and
        /// without the contract filters.
        /// </summary>
        internal ListeBulletinsVariables BulletinsVariablesPourRubrique(DSNRubriqueDonneePaie rubrique)
        {
            // When the current organism is of the OC type, no variables are reported at all.
            if (_infoCaisseOpsEnCours != null && DSNPaieHelper.EstOrganismeOC(_infoCaisseOpsEnCours.TypeOrganisme))
            {
                return new ListeBulletinsVariables();
            }

            List<KeyBulletin> keysBulletins = GetKeysBulletinsEnCours(rubrique);
            if (keysBulletins == null)
            {
                // No payslip restriction, so the current variables list itself is returned, not a
                // copy.
                return _bulletinsVariablesEnCours;
            }
            ListeBulletinsVariables bulletinsVariablesFiltrees = new ListeBulletinsVariables();
            foreach (LigneBulletinVariable bulletinVariables in _bulletinsVariablesEnCours)
            {
                foreach (var key in keysBulletins)
                {
                    if (key.CompareTo(bulletinVariables.Key) == 0)
                    {
                        bulletinsVariablesFiltrees.Add(bulletinVariables);
                        break;
                    }
                }
            }
            return bulletinsVariablesFiltrees;
        }

        /// <summary>
        /// Returns null and does nothing when no DADSU establishment is current. Otherwise it
        /// reuses the first stored establishment group, or creates one and links the declaration to
        /// it.
        /// </summary>
        private DSNRubriqueGroupePaie GenerationEtablissement(DSNRubriqueGroupePaie groupeEntreprise, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            SxxGroupe noeudEtablissement = GetNoeudEtablissement();
            DSNRubriqueGroupePaie result = null;
            if (EtablissementDADSUEnCours != null)
            {
                DSNGroupeCached groupeEtablissementCache = DSNPaieHelper.GetDSNGroupeCachedEtablissement(groupesCachedActualisation, true);
                ListDSNGroupesCached dsnGroupesEnfants = null;
                ListDSNRubriquesCached dsnRubriquesEnfants = null;
                _dsnGroupeEtablissementEnCours = DSNStockee.DSNGroupesEtablissements != null && DSNStockee.DSNGroupesEtablissements.Count > 0 ? DSNStockee.DSNGroupesEtablissements[0] : null;
                // Creating or updating the group and adding or refreshing the main group commit
                // together at the end of this scope.
                using (UbiTransactionScope utsChargement = new UbiTransactionScope(MainManager))
                {
                    if (_dsnGroupeEtablissementEnCours == null)
                    {
                        _dsnGroupeEtablissementEnCours = CreateDSNGroupeEtablissement(EtablissementDADSUEnCours);
                        // A newly created group must be attached to the current declaration group,
                        // or the declaration would not point to it.
                        dsnGroupeDeclarationEnCours.IdDSNGroupeEtablissement = _dsnGroupeEtablissementEnCours.InstanceId;
                    }
                    else
                    {
                        // An existing group is repointed to the current DADSU establishment and
                        // its payroll establishment.
                        _dsnGroupeEtablissementEnCours.IdEtablissementDADSU = EtablissementDADSUEnCours.InstanceId;
                        _dsnGroupeEtablissementEnCours.IdObjetPaie = EtablissementDADSUEnCours.IdEtablissement;
                    }
                    // The cache entry takes the group's id only when it has none yet, so a cached
                    // id is kept.
                    if (!groupeEtablissementCache.InstanceId.HasValue)
                    {
                        groupeEtablissementCache.InstanceId = _dsnGroupeEtablissementEnCours.InstanceId;
                    }
                    // Creation adds the main group from scratch; any other mode refreshes it using
                    // the child groups and items already cached under the establishment.
                    if (Mode == DADSUMode.Creation)
                    {
                        result = AjouteGroupePrincipal(new DSNPaieParametres(groupeEtablissementCache, SourceDADSU_Cahier.Creation, noeudEtablissement, groupeEntreprise, EtablissementEnCours.InstanceId, null, null), DebutPeriode, FinPeriode);
                    }
                    else
                    {
                        FindAllDSNGroupesRubriquesEnfants(groupesCachedActualisation, rubriquesCachedActualisation, groupeEtablissementCache, out dsnGroupesEnfants, out dsnRubriquesEnfants);
                        result = ActualiseGroupePrincipal(groupeEtablissementCache, SourceDADSU_Cahier.Creation, noeudEtablissement, groupeEntreprise, EtablissementEnCours.InstanceId, DebutPeriode, FinPeriode, dsnGroupesEnfants, dsnRubriquesEnfants);
                    }

                    utsChargement.Commit(errorContainer, true);
                }
            }
            return result;
        }

        /// <summary>
        /// Monthly DSN from P02V01 only. It handles establishment contributions (S21.G00.82),
        /// payments to organisms (S21.G00.20) and contributions due (S21.G00.22) in that order,
        /// then records the establishment on the dashboard.
        /// </summary>
        private void GenerationSousBlocsEtablissementCotisations(DSNRubriqueGroupePaie groupeEtablissement, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            if (DSNVersion < DeclarationDSN.VersionDSN.P02V01 || DSNNature != NatureDSN.DSNMensuelle)
            {
                return;
            }

            if (DSNStockee.Regime == RegimeDeclarationDSN.Agricole && DSNVersion == DeclarationDSN.VersionDSN.P02V01)
            {
                // Exception pour le Mode Agricole avec la DSN P02V01 : S21.G00.82 n'existe pas (déclaration unifiée)
                return;
            }

            DSNGroupeCached groupeEtablissementCache = DSNPaieHelper.GetDSNGroupeCachedEtablissement(groupesCachedActualisation, true);
            // S21.G00.82 is skipped when the technical spec has no such group.
            SxxGroupe noeudCotisationsEtablissement = ListeRubriquesCahierTechnique.FindGroupeByNumero("S21.G00.82") as SxxGroupe;
            if (noeudCotisationsEtablissement != null)
            {
                TraiteCotisationsEtablissement(groupeEtablissementCache, SourceDADSU_Cahier.Creation, noeudCotisationsEtablissement, groupeEtablissement, EtablissementEnCours.InstanceId, DebutPeriode, FinPeriode, groupesCachedActualisation, rubriquesCachedActualisation, errorContainer);
            }

            SxxGroupe noeudVersementOrganisme = ListeRubriquesCahierTechnique.FindGroupeByNumero("S21.G00.20") as SxxGroupe;
            DSNPaieParametres parametresActualisation = new DSNPaieParametres(groupeEtablissementCache, SourceDADSU_Cahier.Creation, noeudVersementOrganisme, groupeEtablissement, EtablissementEnCours.InstanceId, groupesCachedActualisation, rubriquesCachedActualisation);
            // Payments to organisms run even when S21.G00.20 is not found; this call receives
            // whatever node the lookup returned.
            TraiteVersementOrganisme(parametresActualisation, DebutPeriode, FinPeriode);

            SxxGroupe noeudBordereauCotisationsDues = ListeRubriquesCahierTechnique.FindGroupeByNumero("S21.G00.22") as SxxGroupe;
            // Contributions due are produced outside PASRAU, or for a monthly PASRAU only.
            if (!(EstPASRAU) || PASRAUNature == NaturePASRAU.PASRAUMensuelle)
            {
                if (noeudBordereauCotisationsDues != null)
                {
                    // The same parameter object is reused with its node swapped, so this must come
                    // after TraiteVersementOrganisme has finished with the payments node.
                    parametresActualisation.Noeud = noeudBordereauCotisationsDues;
                    TraiteBordereauCotisationDue(parametresActualisation, DebutPeriode, FinPeriode);
                }
            }

            // Ajout du travail des établissements au tableau de bord
            EtablissementInTableauDeBord(groupeEtablissement);
        }

        /// <summary>
        /// Only from P03V01, and only when the spec defines S21.G00.15.
        /// </summary>
        private void GenerationSousBlocsEtablissementAdhesionPrevoyance(DSNRubriqueGroupePaie groupeEtablissement, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            if (DSNVersion >= DeclarationDSN.VersionDSN.P03V01)
            {
                DSNGroupeCached groupeEtablissementCache = DSNPaieHelper.GetDSNGroupeCachedEtablissement(groupesCachedActualisation, true);
                SxxGroupe noeudAdhesionPrevoyance = ListeRubriquesCahierTechnique.FindGroupeByNumero("S21.G00.15") as SxxGroupe;
                if (noeudAdhesionPrevoyance == null)
                {
                    return;
                }
                DSNPaieParametres parametresActualisation = new DSNPaieParametres(groupeEtablissementCache, SourceDADSU_Cahier.Creation, noeudAdhesionPrevoyance, groupeEtablissement, EtablissementEnCours.InstanceId, groupesCachedActualisation, rubriquesCachedActualisation);
                TraiteAdhesionPrevoyance(parametresActualisation, DebutPeriode, FinPeriode);
            }
        }

        /// <summary>
        /// Monthly DSN from P03V01 only.
        /// </summary>
        private void GenerationSousBlocsEtablissementDonneesFiscales(DSNRubriqueGroupePaie groupeEtablissement, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            if (DSNNature != NatureDSN.DSNMensuelle)
            {
                return;
            }
            if (DSNVersion < DeclarationDSN.VersionDSN.P03V01)
            {
                return;
            }
            DSNGroupeCached groupeEtablissementCache = DSNPaieHelper.GetDSNGroupeCachedEtablissement(groupesCachedActualisation, true);
            SxxGroupe noeudEtablissementDonneesFiscales = ListeRubriquesCahierTechnique.FindGroupeByNumero("S21.G00.44") as SxxGroupe;
            // A missing S21.G00.44 stops processing only for PASRAU; in other cases the call below
            // receives a null node.
            if (EstPASRAU && noeudEtablissementDonneesFiscales == null)
            {
                return;
            }
            TraiteDonneesFiscalesEtablissement(new DSNPaieParametres(groupeEtablissementCache, SourceDADSU_Cahier.Creation, noeudEtablissementDonneesFiscales, groupeEtablissement, EtablissementEnCours.InstanceId, groupesCachedActualisation, rubriquesCachedActualisation), errorContainer);
        }

        /// <summary>
        /// Tells whether this monthly DSN closes the fiscal year and, if so, sets the fiscal data
        /// window. Non-monthly declarations return false and leave the window as it was.
        /// </summary>
        private bool EvalueDerniereDSNAnnuelle()
        {
            if (DSNNature != NatureDSN.DSNMensuelle)
            {
                return false;
            }
            IEtablissementParametres p = EtablissementEnCours.EtablissementParametres;
            DSNPaieHelper.InfoEtablissement infoEtablissement = new DSNPaieHelper.InfoEtablissement(EtablissementEnCours, MainManager);
            // The due-date rule is read from payroll at the end of the period, falling back to the
            // establishment parameter.
            EcheanceExigibiliteDSNEnum echeanceGenerale = (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDate(p, CstSalariePosteParametres.EcheanceExigibiliteDSN, new UbiDate(FinPeriode), p.EcheanceExigibiliteDSN);
            if (infoEtablissement != null)
            {
                if (infoEtablissement.Cessation.HasValue)
                {
                    // A DSN in or after the month of closure counts as the last one: its month
                    // becomes the window end.
                    if (DSNStockee.Date.EndOfMonth >= UbiDate.FromNullableDateTime(infoEtablissement.Cessation).EndOfMonth)
                    {
                        FinDonneesFiscales = DSNStockee.Date.EndOfMonth;     //  DSN05598 : Les données fiscales doivent être sur l'année N de la DSN
                        if (echeanceGenerale == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage)
                        {
                            if (FinDonneesFiscales.Month == 12)
                            {
                                DebutDonneesFiscales = FinDonneesFiscales.BegOfMonth;
                            }
                            else
                            {
                                // With the shifted deadline, a DSN outside December starts the
                                // window on the first day of December of the previous year, one
                                // month before the first of January.
                                DebutDonneesFiscales = new UbiDate(DSNStockee.Date.Year, 1, 1).AddMonths(-1);
                            }
                        }
                        else
                        {
                            DebutDonneesFiscales = new UbiDate(DSNStockee.Date.Year, 1, 1);
                        }
                        return true;
                    }
                }
            }
            // && binds tighter than ||: a November DSN closes the year with the shifted deadline,
            // and a December DSN closes it otherwise.
            if (DSNStockee.Date.Month == 11 && echeanceGenerale == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage || DSNStockee.Date.Month == 12 && echeanceGenerale != EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage)
            {
                FinDonneesFiscales = DSNStockee.Date.EndOfMonth;
                // Twelve months back plus one day: a November end gives the first of December a
                // year earlier, and a December end gives the first of January of the same year.
                DebutDonneesFiscales = FinDonneesFiscales.AddMonths(-12).AddDays(1);
                return true;
            }
            return false;
        }
        #region Méthodes de génération Salarié
        /// <summary>
        /// Initialisation des informations d'un salarié à partir de son id
        /// </summary>
        private void SetCurrentSalarieFromId(Guid idSalarie, UbiDate debut, UbiDate fin, bool avecBulletins)
        {
            // Loading happens only when a different employee is asked for; the same id with other
            // dates or bulletin flag keeps the state already loaded.
            if (_currentSalarieObjetPaie == null || _currentSalarieObjetPaie.InstanceId != idSalarie)
            {
                ISalarie currentSalarie = MainManager.SalariesManager.GetSalarieByPK(idSalarie);
                // An unknown id changes nothing, so the previously loaded employee stays current.
                if (currentSalarie != null)
                {
                    InitSalarieEnCours(DSNNature, currentSalarie, currentSalarie.SalariePoste, debut, fin, avecBulletins);
                    _currentSalarieObjetPaie = currentSalarie;
                }
            }
        }

        /// <summary>
        /// liberation des informations salarié
        /// </summary>
        private void LibereSalarieEnCours()
        {
            // Clearing this id forces the next SetCurrentSalarieFromId to reload, even for the
            // same employee.
            _currentSalarieObjetPaie = null;
            // Resets the due-date rule to its automatic value rather than null, so it matches the
            // state before any employee was loaded.
            EcheanceExigibiliteSalarieEnCours = EcheanceExigibiliteDSNEnum.Automatique;
            _salarieEnCours = null;
            AncienneteSalarieExiste = false;
            SalariePosteEnCours = null;
            _salarieAdresseEnCours = null;
            _salarieAdressesHistoriquesEnCours = null;
            _salariePosteParametresEnCours = null;
            _salarieLieuTravailEnCours = null;
            _salarieAdresseLieuTravailEnCours = null;
            SalarieContratTravailLieuTravailEnCours = null;
            HistoriquesSalariePosteParametresEnCours = null;
            SalarieDADSUEnCours = null;
            HistoriquesSalarieEnCours = null;
            HistoriquesSalariePosteEnCours = null;
            ValeursDADSUSalarieEnCours = null;
            DsnGroupeSalarieContratTravailEnCours = null;
            PeriodesContratsTravailSalarieEnCours = null;
            ContratsTravailSalarieEnCours = null;
            // Dropping the payslip lists also empties what the payslip filters read; until another
            // employee is loaded, BulletinsRubriquesPourRubrique returns null.
            _bulletinsEnCours = null;
            _bulletinsRubriquesEnCours = null;
            _contratsBulletinsEnCours = null;
            _caissesSalarieEnCours = null;
            _bulletinsVariablesEnCours = null;
            // Without this reset, a payslip key left from the previous employee would still
            // override the payment-date lookup in GetKeysBulletinsEnCours.
            KeyPayslipCurrentKey = null;
            affiliationIdTechniqueSalarieEnCours = 0;
        }

        #endregion Méthodes de génération Salarié
        #endregion méthodes de génération
    }
}
