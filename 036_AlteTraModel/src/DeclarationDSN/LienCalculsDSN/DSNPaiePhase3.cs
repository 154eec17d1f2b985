/*
 * Extends the DSN paie generator with the steps that build or refresh declaration groups from
 * payroll data: neant declarations, OPS versements and zero DGFIP versements, cotisations
 * d'établissement, bordereaux, beneficiary honoraires, employee actions, options and bons de
 * souscription, and the per-caisse counts saved on a monthly DSN. During InitEtablissement, a
 * neant DSN picks an earlier monthly DSN as its reference. The manager built from that DSN and the
 * derived OPS code list are read later, when neant groups, versements and bordereaux are made.
 * Each group is added in generation mode and refreshed otherwise, and properties ending in EnCours
 * hold the item being turned into a group only for that call. Cached groups are taken off a
 * working list as they are regenerated, and leftovers generated from paie are deleted.
 */
using AlteTra.CalculsDADSU.Cahier;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Classe de déclaration net à payer, permet la manipulation des "fichiers techniques" DSN permettant de générer les DSN.<br />
    /// Fonctionnement :<br />
    ///  - AbstractDADSU<br />
    ///    + Sauvegarde/Restauration de fichiers techniques<br />
    ///    + Validation des valeurs des rubriques<br />
    ///  - DSNAncetre<br />
    ///    + Direction du traitement des fichiers techniques <i>MoteurDirecteur</i><br />
    ///    + Instanciation des rubriques de la DSN <i>InstanciationRubriquesDSN</i>
    ///  - DSNPaie<br />
    ///    + Instanciation des rubriques de la DSN <i>InstanciationRubriquesDSNOverride</i>
    /// </summary>
    public class DSNPaiePhase3 : DSNPaie
    {
        #region Champs privés

        /// <summary>
        /// Manager de la DSN neant construit à partir de la DSN de référence (dernière DSN valide pour la période).
        /// </summary>
        private DSNPaieManager _dsnReferenceNeantPaieManager;

        /// <summary>
        /// Liste des versements OPS sans cache
        /// </summary>
        private List<VersementOpsDsnSansCache> _listeVersementOPS;

        /// <summary>
        /// Per-nature cache of ParametrageDecalageNature results, filled by
        /// NatureBaseAssujettieATraiter so the bulletin and caisse queries of
        /// ParametragesDecalagePaieRubriques are not repeated for a nature already settled.
        /// InitGenerationBaseAssujettie resets it to null for a non-OC pass, and it is recreated
        /// empty on the next lookup.
        /// </summary>
        List<ParametrageDecalageNature> _naturesBaseAssujettieMultiParametrageDecalage;

        #endregion

        #region propriétés privées

        /// <summary>
        /// Liste calculée des OPS destinataires nécessaires dans une DSN "NEANT"
        /// </summary>
        private List<string> _listeOpsDestinataireNeant { get; set; }

        /// <summary>
        /// Indique si la DSN est en "decalage"
        /// </summary>
        private bool DecalagePaieDsnNeant { get; set; }

        /// <summary>
        /// Bénéficiaire en cours pendant la boucle de traitement des honoraires des bénéficiaires
        /// </summary>
        private IBeneficiaireDADSU BeneficiaireEnCours { get; set; }

        /// <summary>
        /// Lien sélection honoraire en cours pendant la boucle de traitement des honoraires des bénéficiaires
        /// </summary>
        private IDSNSelectionHonoraire SelectionHonoraireEnCours { get; set; }

        #endregion

        #region propriétés publiques

        /// <summary>
        /// Cotisations d'établissement en cours pour génération
        /// </summary>
        public DSNCotisationEtablissementCached CotisationEtablissementOpsEnCours { get; private set; }

        /// <summary>
        /// Noeud d'arborescence servant de descriptif du bordereau de cotisation
        /// </summary>
        public string Bordereaux { get; private set; } = "";

        /// <summary>
        /// Noeud d'arborescence servant de descriptif du versement organisme
        /// </summary>
        public string Versements { get; private set; } = "";

        /// <summary>
        /// Noeud d'arborescence servant de descriptif des composants versement organisme
        /// </summary>
        public string VersementComposants { get; private set; } = "";

        #endregion

        #region Champs publics

        /// <summary>
        /// Maps S21.G00.82 rubric numbers to paie data names. InitialiseCorrespondancesDSNPaie
        /// fills it, and InstancieRubriqueDonneePaie tests only its keys to choose the
        /// cotisation-établissement rubric class. It must therefore be filled before rubrics are
        /// instanced, or every number falls back to the base class.
        /// </summary>
        public Dictionary<string, string> CorrespondancesCotisationEtablissementDSNPaie = new Dictionary<string, string>();

        #endregion

        #region Constructeurs par défaut

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        internal DSNPaiePhase3(IDSNAncetre dsnStockee, InfosLogicielPaie infosLogicielPaie) : base(dsnStockee, infosLogicielPaie)
        {
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        internal DSNPaiePhase3()
        {
        }

        #endregion

        /// <summary>
        /// Retourne le noeud d'arborescence du cahier technique de l'identifiant de l'organisme destinataire ne,.
        /// </summary>
        private SxxGroupe GetNoeudIdentifiantOrganismeNeant()
        {
            // If the lookup yields null, the explicit cast keeps null, and
            // GenerationIdOrganismesNeant then returns without generating any identifier group.
            return (SxxGroupe)ListeRubriquesCahierTechnique.FindGroupeByNumero("S20.G00.08");
        }

        /// <summary>
        /// Counts into countOrganismeView one bordereau for each non-empty S21.G00.22 child group
        /// of rubriquePere that carries a complementary key, keyed by the caisse label built in
        /// UpdateOrganismeViewBordereaux. A type string that does not parse into TypeOrganismeEnum
        /// adds nothing, and neither does a parsed type outside the cases below. The dictionary is
        /// changed in place, so reassigning the parameter only rebinds the same instance.
        /// </summary>
        private void BuildBordereau(DSNRubriqueGroupePaie rubriquePere, Dictionary<string, OrganismeView> countOrganismeView)
        {
            List<DSNRubriqueGroupePaie> bordereaux = DSNPaieHelper.FindRubriquesGroupesEnfants(rubriquePere, "S21.G00.22").Where(w => !w.EstVide && w.CleComplementaire != null).ToList();
            foreach (DSNRubriqueGroupePaie bordereau in bordereaux)
            {
                // The organisme type is read back from the group's complementary key, using the
                // regime of the stored DSN, and is then parsed by name into the enum.
                string TypeOrganisme = DSNGroupeCle.GetTypeOrganismeFromCleBordereauCotisation(bordereau.CleComplementaire, DSNStockee.Regime);
                TypeOrganismeEnum typeOrganismeEnum = TypeOrganismeEnum.Autre;
                // These counters are declared inside the loop, so each is 0 before its increment
                // and every counted group passes 1 to UpdateOrganismeViewBordereaux. For example,
                // three Urssaf groups reach a Bordereau of 3 through three separate additions of
                // 1.
                int NbBordereauxUrssaf = 0;
                int NbBordereauxCnieg = 0;
                int NbBordereauxCamieg = 0;
                int NbBordereauxCrpcen = 0;
                int NbBordereauxCrpnpac = 0;
                int NbBordereauxIrcantec = 0;

                // When parsing fails the group is not counted at all, whatever its key holds.
                if (Enum.TryParse(TypeOrganisme, out typeOrganismeEnum))
                {
                    switch (typeOrganismeEnum)
                    {
                        case TypeOrganismeEnum.Cnracl:
                        case TypeOrganismeEnum.CCVRP:
                        case TypeOrganismeEnum.MSA:
                            // Cnracl, CCVRP and MSA groups are passed over, so these organismes
                            // get no bordereau count from this method.
                            continue;
                        case TypeOrganismeEnum.Urssaf:
                            NbBordereauxUrssaf++;
                            countOrganismeView = UpdateOrganismeViewBordereaux(typeOrganismeEnum, countOrganismeView, NbBordereauxUrssaf);
                            continue;
                        case TypeOrganismeEnum.CNIEG:
                            NbBordereauxCnieg++;
                            countOrganismeView = UpdateOrganismeViewBordereaux(typeOrganismeEnum, countOrganismeView, NbBordereauxCnieg);
                            continue;
                        case TypeOrganismeEnum.CAMIEG:
                            NbBordereauxCamieg++;
                            countOrganismeView = UpdateOrganismeViewBordereaux(typeOrganismeEnum, countOrganismeView, NbBordereauxCamieg);
                            continue;
                        case TypeOrganismeEnum.CRPCEN:
                            NbBordereauxCrpcen++;
                            countOrganismeView = UpdateOrganismeViewBordereaux(typeOrganismeEnum, countOrganismeView, NbBordereauxCrpcen);
                            continue;
                        case TypeOrganismeEnum.CRPNPAC:
                            NbBordereauxCrpnpac++;
                            countOrganismeView = UpdateOrganismeViewBordereaux(typeOrganismeEnum, countOrganismeView, NbBordereauxCrpnpac);
                            continue;
                        case TypeOrganismeEnum.Ircantec:
                            NbBordereauxIrcantec++;
                            countOrganismeView = UpdateOrganismeViewBordereaux(typeOrganismeEnum, countOrganismeView, NbBordereauxIrcantec);
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// Adds nbBordereaux to the Bordereau count of the entry keyed by the label
        /// AdapteLibelleCaisse gives for the enum name. A new key gets a fresh OrganismeView whose
        /// Versement and VersementComposant stay 0. A null dictionary is returned as null without
        /// change; otherwise the same instance that was passed in is returned after the update.
        /// </summary>
        private Dictionary<string, OrganismeView> UpdateOrganismeViewBordereaux(TypeOrganismeEnum typeOrganisme, Dictionary<string, OrganismeView> countOrganismeView, int nbBordereaux)
        {
            string typeOrganismeStr = DSNListeHelper.VueDSN.AdapteLibelleCaisse(typeOrganisme.ToString());

            if (countOrganismeView != null)
            {
                if (countOrganismeView.ContainsKey(typeOrganismeStr))
                {
                    countOrganismeView[typeOrganismeStr].Bordereau = countOrganismeView[typeOrganismeStr].Bordereau + nbBordereaux;
                }
                else
                {
                    OrganismeView newOrganismeView = new OrganismeView
                    {
                        Bordereau = nbBordereaux
                    };
                    countOrganismeView.Add(typeOrganismeStr, newOrganismeView);
                }
            }
            return countOrganismeView;
        }

        /// <summary>
        /// Counts, per organisme type string read from the versement key, one Versement for each
        /// non-empty S21.G00.20 child group. For CCVRP, Ircantec and Assurance it also adds the
        /// number of the versement's non-empty S21.G00.55 children as VersementComposant. The key
        /// is the raw type string returned for the versement key, not passed through
        /// AdapteLibelleCaisse.
        /// </summary>
        private void BuildVersements(DSNRubriqueGroupePaie rubriquePere, Dictionary<string, OrganismeView> countOrganismeView)
        {
            List<DSNRubriqueGroupePaie> versements = DSNPaieHelper.FindRubriquesGroupesEnfants(rubriquePere, "S21.G00.20").Where(w => !w.EstVide).ToList();
            foreach (DSNRubriqueGroupePaie versement in versements)
            {
                string typeOrganisme = DSNGroupeCle.GetTypeOrganismeFromCleVersementOps(versement.CleComplementaire);
                TypeOrganismeEnum typeOrganismeEnum = TypeOrganismeEnum.Autre;
                int countComposant = 0;

                if (Enum.TryParse(typeOrganisme, out typeOrganismeEnum))
                {
                    if (typeOrganismeEnum == TypeOrganismeEnum.CCVRP
                     || typeOrganismeEnum == TypeOrganismeEnum.Ircantec
                     || typeOrganismeEnum == TypeOrganismeEnum.Assurance)
                    {
                        // Only these three types get components counted; for any other type
                        // countComposant stays 0. Example: an Ircantec versement with two
                        // non-empty S21.G00.55 children adds 1 to Versement and 2 to
                        // VersementComposant.
                        countComposant = DSNPaieHelper.FindRubriquesGroupesEnfants(versement, "S21.G00.55").Where(w => !w.EstVide).Count();
                    }
                }

                // A null or empty type string is not counted. A non-empty type that did not parse
                // into the enum is still counted, with 1 versement and 0 components.
                if (string.IsNullOrEmpty(typeOrganisme) == false)
                {
                    if (countOrganismeView.ContainsKey(typeOrganisme))
                    {
                        countOrganismeView[typeOrganisme].Versement += 1;
                        countOrganismeView[typeOrganisme].VersementComposant += countComposant;
                    }
                    else
                    {
                        OrganismeView newOrganismeView = new OrganismeView
                        {
                            Versement = 1,
                            VersementComposant = countComposant
                        };
                        countOrganismeView.Add(typeOrganisme, newOrganismeView);
                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarde les infos des caisses dans la DSN
        /// </summary>
        /// <param name="countOrganismeView">Informations des caisses</param>
        private void SaveCaissesInformations(Dictionary<string, OrganismeView> countOrganismeView)
        {
            // Serialises countOrganismeView onto the monthly DSN inside one transaction, as four
            // parallel strings with a semicolon after each item. An empty dictionary stores four
            // empty strings.
            using (var scope = new UbiTransactionScope(MainManager))
            {
                string typeOrganisme = string.Empty;
                string bordereaux = string.Empty;
                string versements = string.Empty;
                string versementComposants = string.Empty;

                // All four strings are built in the same loop over the keys, so the n-th item of
                // each string belongs to the same organisme. For keys A and B holding Bordereau 1
                // and 0, the strings are "A;B;" and "1;0;".
                foreach (string Organisme in countOrganismeView.Keys)
                {
                    typeOrganisme += Organisme + ";";
                    bordereaux += $"{countOrganismeView[Organisme].Bordereau};";
                    versements += $"{countOrganismeView[Organisme].Versement};";
                    versementComposants += $"{countOrganismeView[Organisme].VersementComposant};";
                }
                // The label adaptation is applied once, to the whole joined string of organisme
                // names.
                DsnStockeeMensuelle.Caisses = DSNListeHelper.VueDSN.AdapteLibelleCaisse(typeOrganisme);
                DsnStockeeMensuelle.CaissesBordereaux = bordereaux;
                DsnStockeeMensuelle.CaissesVersements = versements;
                DsnStockeeMensuelle.CaissesVersementComposants = versementComposants;

                var errorContainer = new UbiErrorContainer();
                // Commit reports its errors into errorContainer. A failure is only logged under
                // "SCOPE" and is not thrown, so generation goes on.
                scope.Commit(errorContainer, true);
                if (errorContainer.ErrorCount > 0)
                {
                    UbiLog.Error("SCOPE", errorContainer.GlobalMessage);
                }
            }
        }

        /// <summary>
        /// Classe permettant de compter le nombres de caisses dans la DSN
        /// </summary>
        public class OrganismeView
        {
            /// <summary>
            /// Number of bordereau groups counted for the organisme by BuildBordereau.
            /// </summary>
            public int Bordereau
            {
                get;
                set;
            } = 0;

            /// <summary>
            /// Number of non-empty versement groups counted for the organisme by BuildVersements.
            /// </summary>
            public int Versement
            {
                get;
                set;
            } = 0;

            /// <summary>
            /// Number of non-empty component groups, counted only for CCVRP, Ircantec and Assurance
            /// versements.
            /// </summary>
            public int VersementComposant
            {
                get;
                set;
            } = 0;
        }

        /// <summary>
        /// Runs the base processing, then, only for monthly DSNs, rebuilds the per-caisse counts
        /// from the child groups of rubriquePere and saves them. The order matters, because
        /// SaveCaissesInformations writes whatever BuildBordereau and BuildVersements put into the
        /// shared dictionary. A new dictionary is made on each call, so the saved strings are
        /// reassigned rather than added to.
        /// </summary>
        protected override void EtablissementInTableauDeBord(DSNRubriqueGroupePaie rubriquePere)
        {
            base.EtablissementInTableauDeBord(rubriquePere);

            if (DSNStockee is IDSNMensuelle)
            {
                Dictionary<string, OrganismeView> countOrganismeView = new Dictionary<string, OrganismeView>();

                BuildBordereau(rubriquePere, countOrganismeView);
                BuildVersements(rubriquePere, countOrganismeView);
                SaveCaissesInformations(countOrganismeView);
            }
        }

        /// <summary>
        /// Instancie une rubrique de donnée DSN générée à partir de données de paie
        /// </summary>
        protected override DSNRubriqueDonneePaie InstancieRubriqueDonneePaie(SxxBase element, DSNRubriqueGroupePaie rubriqueGroupe, DSNRubriqueCached rubriqueCached, ClesNatureUniteComplementaire cles)
        {
            // A data rubric whose number is a key of the cotisation-établissement correspondences
            // gets its own class, built with the regularisation period and the employee
            // regularisations entered. Every other number, including numbers registered in the
            // other correspondence maps, falls back to the base class's choice.
            if (CorrespondancesCotisationEtablissementDSNPaie.ContainsKey(element.Numero))
            {
                return new DSNRubriqueDonneeCotisationEtablissement(rubriqueGroupe, element, rubriqueCached, PeriodeRegularisation, RegularisationsSalarieSaisies);
            }
            else
            {
                return base.InstancieRubriqueDonneePaie(element, rubriqueGroupe, rubriqueCached, cles);
            }
        }

        /// <summary>
        /// Creates or refreshes one identifiant-organisme-neant group for codeCaisse under
        /// groupeDeclaration, in its own transaction. Generation adds a new principal group.
        /// Refresh first finds the cached group's children, then updates the existing group from
        /// them. In both modes the root group is saved before the commit.
        /// </summary>
        private void GenerationIdOrganismesNeant(DSNRubriqueGroupePaie groupeDeclaration, string codeCaisse, SxxGroupe noeudIdOrganismeNeant, ListDSNGroupesCached allGroupesCachedIdOrganismeNeant, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            DSNRubriqueGroupePaie groupePrincipal = null;
            DSNGroupeCached identifiantOrganismeNeantCached = DSNPaieHelper.GetDSNGroupeCachedIdentifiantOrganismeNeant(codeCaisse, allGroupesCachedIdOrganismeNeant, true);
            ListDSNGroupesCached groupesCachedIdentifiantOrganismeNeant = null;
            ListDSNRubriquesCached rubriquesCachedIdentifiantOrganismeNeant = null;

            using (var scope = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Generation)
                {
                    groupePrincipal = AjouteGroupePrincipal(new DSNPaieParametres(identifiantOrganismeNeantCached, SourceDADSU_Cahier.DSN_DONNEESENVOI, noeudIdOrganismeNeant, groupeDeclaration), DebutPeriode, FinPeriode);
                }
                else
                {
                    FindAllDSNGroupesRubriquesEnfants(allGroupesCachedIdOrganismeNeant, rubriquesCachedActualisation, identifiantOrganismeNeantCached,
                        out groupesCachedIdentifiantOrganismeNeant, out rubriquesCachedIdentifiantOrganismeNeant);

                    groupePrincipal = ActualiseGroupePrincipal(identifiantOrganismeNeantCached, SourceDADSU_Cahier.DSN_DONNEESENVOI, noeudIdOrganismeNeant, groupeDeclaration,
                                                               null, DebutPeriode, FinPeriode, groupesCachedIdentifiantOrganismeNeant, rubriquesCachedIdentifiantOrganismeNeant);
                }
                // The save runs in both modes; in generation mode the two cached child lists are
                // still null when passed here.
                SauveRubriqueGroupeRacine(groupePrincipal, SourceDADSU_Cahier.DSN_DONNEESENVOI, groupesCachedIdentifiantOrganismeNeant, rubriquesCachedIdentifiantOrganismeNeant, errorContainer);

                scope.Commit(errorContainer, true);
            }

            // The removal happens after the commit, outside the transaction scope, so the entry
            // for this code is no longer among the remaining cached identifier groups.
            allGroupesCachedIdOrganismeNeant.Remove(identifiantOrganismeNeantCached);

        }

        /// <summary>
        /// Génère le champ identifiant organisme neant à partir des infos caisses
        /// </summary>
        protected override void GenerationIdOrganismesNeant(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            // Runs one generation for each code in _listeOpsDestinataireNeant, which
            // UpdateListeOpsNeant fills during InitEtablissement for neant DSNs, so that list must
            // be set before this override runs. CodeCaisseDestinataireNeant holds the current code
            // only for the duration of each call and is reset to null afterwards.
            SxxGroupe noeudIdOrganismeNeant = GetNoeudIdentifiantOrganismeNeant();

            // A cahier without the S20.G00.08 group gets no identifier group at all.
            if (noeudIdOrganismeNeant == null)
            {
                return;
            }
            ListDSNGroupesCached allGroupesCachedIdOrganismeNeant = DSNPaieHelper.GetAllDSNGroupesCachedIdOrganismesNeant(groupesCachedActualisation);
            int pourcentageInitial = pourcentageEnCours;

            int countCaisseOPSNeant = 0;
            List<string> listeCaissesNeant = new List<string>();
            foreach (string codeCaisse in _listeOpsDestinataireNeant)
            {
                countCaisseOPSNeant++;

                CodeCaisseDestinataireNeant = codeCaisse;

                GenerationIdOrganismesNeant(groupeDeclaration, codeCaisse, noeudIdOrganismeNeant, allGroupesCachedIdOrganismeNeant, rubriquesCachedActualisation, errorContainer);

                listeCaissesNeant.Add(CodeCaisseDestinataireNeant);
                CodeCaisseDestinataireNeant = null;
            }
            
            // With an empty code list, one group is still generated with a null code, so whenever
            // the node exists the declaration gets at least one identifier group.
            if (countCaisseOPSNeant == 0)
            {
                GenerationIdOrganismesNeant(groupeDeclaration, null, noeudIdOrganismeNeant, allGroupesCachedIdOrganismeNeant, rubriquesCachedActualisation, errorContainer);
            }
        }

        /// <summary>
        /// Adds to _listeOpsDestinataireNeant the caisse code of each reference versement or
        /// bordereau whose type, read from its group key, parses and is none of Urssaf, DGFIP,
        /// CCVRP or an OC type. A code already present is not added again, so the list keeps
        /// first-seen order without duplicates.
        /// </summary>
        private void ChargeListeOpsDestinataireNeant(List<FDSNVersement> versementsDeclaration)
        {
            foreach (FDSNVersement versementenNeant in versementsDeclaration)
            {
                TypeOrganismeEnum typeOrganisme = TypeOrganismeEnum.Autre;
                if (Enum.TryParse(DSNGroupeCle.GetTypeOrganismeFromCleVersementOps(versementenNeant.Groupe.CleComplementaire), out typeOrganisme) && typeOrganisme != TypeOrganismeEnum.Urssaf && typeOrganisme != TypeOrganismeEnum.DGFIP && typeOrganisme != TypeOrganismeEnum.CCVRP && !DSNPaieHelper.EstOrganismeOC(typeOrganisme))
                {
                    string codecaisse = DSNPaieHelper.GetCodeCaisseIdentifiantOrganismeNeant(DSNStockee, typeOrganisme, versementenNeant.IdOPS);
                    if (!_listeOpsDestinataireNeant.Contains(codecaisse))
                    {
                        _listeOpsDestinataireNeant.Add(codecaisse);
                    }
                }
            }

        }

        /// <summary>
        /// Met à jour la liste des Ops pour les DSN neant
        /// </summary>
        private void UpdateListeOpsNeant(IDSNMensuelle dsnReference)
        {
            // Rebuilds _listeOpsDestinataireNeant from scratch, first from the OPS configured for
            // the declared regime, then from the versements and bordereaux of the reference DSN.
            // For PASRAU the list stays empty and no reference manager is created.
            // _dsnReferenceNeantPaieManager is assigned only here, and TraiteVersementsPourNeant
            // and TraiteBordereauxPourNeant copy from it when it is set.
            List<InfosOps> ListeOps = DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
            _listeOpsDestinataireNeant = new List<string>();
            if (!EstPASRAU)
            {
                foreach (InfosOps item in ListeOps)
                {
                    if (item.TypeOrganisme != TypeOrganismeEnum.Urssaf && item.TypeOrganisme != TypeOrganismeEnum.DGFIP && item.TypeOrganisme != TypeOrganismeEnum.CCVRP
                        && !DSNPaieHelper.EstOrganismeOC(item.TypeOrganisme))
                    {
                        string codecaisse = DSNPaieHelper.GetCodeCaisseIdentifiantOrganismeNeant(DSNStockee, item.TypeOrganisme.Value, item.IdOps);
                        if (!_listeOpsDestinataireNeant.Contains(codecaisse))
                        {
                            _listeOpsDestinataireNeant.Add(codecaisse);
                        }
                    }
                }
                if (dsnReference != null)
                {
                    // The reference manager is kept in the field, and its Dsn supplies
                    // GetVersements and Getborderaux here and again when the zero versements and
                    // bordereaux are built.
                    _dsnReferenceNeantPaieManager = new DSNPaieManager(dsnReference, InfosLogicielPaie);
                    // tous les clients pour que tous les versements soient bien chargés
                    _dsnReferenceNeantPaieManager.ChargementClient(InfosLogicielPaie.MarqueLogicielPaie);
                    // Versements are read before bordereaux, so codes found on versements keep
                    // their place ahead of codes found only on bordereaux.
                    ChargeListeOpsDestinataireNeant(_dsnReferenceNeantPaieManager.Dsn.GetVersements());
                    ChargeListeOpsDestinataireNeant(_dsnReferenceNeantPaieManager.Dsn.Getborderaux());
                }
            }
        }

        /// <summary>
        /// Returns the month's position, 1 to 3, within its calendar quarter, shifted by one when
        /// decalage is set. Example: May gives 2 (5 % 3) and June gives 3 (0 mapped to 3). With
        /// decalage, May gives 3 and June wraps to 1.
        /// </summary>
        private int GetIndiceMoisTrimestre(bool decalage, int mois)
        {
            int indice = mois % 3 == 0 ? 3 : mois % 3;

            if (decalage)
            {
                return indice == 3? 1: indice + 1;
            }
            //si le decalage est auto la date de début de rattachement et la date de fin de rattachement doivent correspondre au même mois indiqué sur la variable normalement
            return indice;
        }

        /// <summary>
        /// Initails contrats caisses neant
        /// </summary>
        /// <param name="errorContainer"></param>
        private void InitContratsCaissesNeant(UbiErrorContainer errorContainer)
        {
            // Everything below applies only to a neant DSN, or to a replacement whose origin was
            // neant. It decides the payroll decalage, picks an earlier monthly DSN as reference,
            // may rewrite the stored regime, and finally fills the neant OPS list from that
            // reference.
            if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DSNStockee, MainManager))
            {
                IEtablissement etablissement = GetEtablissement();
                // The stored DSN itself is cast to its monthly interface and held in dsnReference.
                // The reference chosen among earlier DSNs is DsnMensuelleTrimestre further down.
                IDSNMensuelle dsnReference = (IDSNMensuelle)DSNStockee;

                if (dsnReference == null)
                {
                    return;
                }
                bool etablissementMixte = DSNPaieHelper.GetEtablissementMixte(etablissement, MainManager);
                //On exclut les dsn en retard et les dsn année N.1
                List<IDSNMensuelle> dsnMensuelles = null;
                if (!EstPASRAU)
                {
                    // Candidates are earlier DSNs of this establishment up to the end of the
                    // current month, requested with the argument 4. They are then filtered to
                    // monthly nature, not neant, version v41 or later, and same establishment. A
                    // candidate must also have the same due day when it has a due date, the same
                    // regime when the establishment is mixed, and the same fraction number.
                    dsnMensuelles = DSNPaieHelper.DsnMensuellesPrecedentes(DSNStockee.Date.EndOfMonth, etablissement.InstanceId, 4, MainManager);
                    dsnMensuelles = dsnMensuelles.FindAll(dsn => dsn.Nature == NatureDSN.DSNMensuelle 
                                                                && !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, MainManager)
                                                                && dsn.Version >= AlteTra.Model.DeclarationDSN.VersionDSN.v41
                                                                && dsn.IdEtablissement == etablissement.InstanceId
                                                                && (dsn.DateEcheance != null ?  dsn.DateEcheance?.Day == DsnStockeeMensuelle.DateEcheance?.Day : true)
                                                                && (!etablissementMixte || dsn.Regime == DSNStockee.Regime)
                                                                && dsn.NumeroFraction == (DSNStockee as IDSNMensuelle).NumeroFraction);
                    // Sorting newest first makes Find below return the most recent matching DSN.
                    dsnMensuelles = dsnMensuelles.OrderByDescending(dsn => dsn.Date).ToList();
                }

                DSNPaieHelper.TypeEcheanceDeclarationEtablissement typeEcheanceDeclaration = DSNPaieHelper.GetEtablissementTypeEcheanceDeclaration(etablissement, MainManager, DSNPaieHelper.GetVersionCahierFromVersionDSN(DsnStockeeMensuelle.Version));
                DecalagePaieDsnNeant = false;
                // Decalage is looked for only when the establishment's due type is automatic or
                // the DSN is due on the 15th. It is then true when at least one employee post of
                // the establishment falls under the 15th-with-decalage rule at the end of the DSN
                // month. In every other case it stays false.
                if (typeEcheanceDeclaration == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Automatique || DsnStockeeMensuelle.DateEcheance?.Day == 15)
                {
                    //Si un des salariés est géré en dérogation on est en décalage
                    List<ISalariePoste> listeSalariePostes = MainManager.SalariesManager.GetAllSalariePostes().ToList();
                    ISalariePoste salarieDeLetablissementEnDecalage = listeSalariePostes.Find(sal => sal.IdEtablissement == etablissement.InstanceId 
                                                                        && DSNPaieHelper.GetEcheanceExigibiliteSalarie(etablissement, sal.Salarie, DsnStockeeMensuelle.Date.EndOfMonth, MainManager)             
                                                                        == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage);
                    DecalagePaieDsnNeant = salarieDeLetablissementEnDecalage != null;
                }

                // The same index function is applied to the candidate months below, so the current
                // and candidate months are compared in the same shifted quarter.
                int indiceMoisTrimestre = GetIndiceMoisTrimestre(DecalagePaieDsnNeant, DSNStockee.Date.Month);

                IDSNMensuelle DsnMensuelleTrimestre = null;
                if (!EstPASRAU)
                {
                    // The reference is the newest non-PASRAU candidate in the same kind of month.
                    // A current index of 3 accepts only candidates of index 3, and an index of 1
                    // or 2 accepts candidates of index 1 or 2. Example without decalage: a June
                    // DSN (index 3) can match only a March, September or December candidate, while
                    // a May DSN (index 2) can match an April or May one. For PASRAU no reference
                    // is looked for.
                    DsnMensuelleTrimestre = dsnMensuelles.Find(dsn => indiceMoisTrimestre == 3 ? !dsn.EstPASRAU 
                                                     && GetIndiceMoisTrimestre(DecalagePaieDsnNeant, dsn.Date.Month) == 3 
                                                     : !dsn.EstPASRAU && (GetIndiceMoisTrimestre(DecalagePaieDsnNeant, dsn.Date.Month) == 1 || GetIndiceMoisTrimestre(DecalagePaieDsnNeant, dsn.Date.Month) == 2));
                }

                // The regime is rewritten only for a non-mixed establishment: from the reference
                // DSN when one was found, otherwise from the first employee post of the
                // establishment.
                if (!etablissementMixte)
                {                
                    if (DsnMensuelleTrimestre != null)
                    {
                        using (var scope = new UbiTransactionScope(MainManager))
                        {
                            DSNStockee.Regime = DsnMensuelleTrimestre.Regime;
                            scope.Commit(errorContainer, true);
                        }
                    }
                    else
                    {
                        //Si pas de DSN precédente validé on prend le régime du premier salarié 
                        List<ISalariePoste> listeSalariePostes = MainManager.SalariesManager.GetAllSalariePostes().ToList();
                        ISalariePoste salarieDeLetablissement = listeSalariePostes.Find(sal => sal.IdEtablissement == etablissement.InstanceId);
                        if (salarieDeLetablissement != null)
                        {
                            // The current employee and his DADSU values are set only around
                            // UpdateDSNStockeeRegime and cleared right after, so no later step
                            // starts with them set.
                            SalarieDADSUEnCours = salarieDeLetablissement.Salarie.SalarieDADSU;
                            ValeursDADSUSalarieEnCours = DADSUPaieHelper.InitValeursDADSUSalarie(SalarieDADSUEnCours, MainManager);
                            UpdateDSNStockeeRegime(errorContainer);
                            ValeursDADSUSalarieEnCours = null;
                            SalarieDADSUEnCours = null;
                        }
                    }
                }

                // Called even when no reference was found. The list is then built only from the
                // configured OPS, and no reference manager is created.
                UpdateListeOpsNeant(DsnMensuelleTrimestre);
            }
        }

        protected override void InitEtablissement(UbiErrorContainer errorContainer)
        {
            // The base initialisation runs first, and the neant setup runs only when an
            // establishment is found.
            base.InitEtablissement(errorContainer);
            if (GetEtablissement() != null)
            {
                InitContratsCaissesNeant(errorContainer);
            }
        }

        /// <summary>
        /// Initialise les correspondances des rubriques DSN avec les rubriques de paie.
        /// </summary>
        protected override void InitialiseCorrespondancesDSNPaie()
        {
            // Base correspondences are added first, then the extra numbers below.
            // CorrespondancesCotisationEtablissementDSNPaie is a Dictionary, whose Add throws on a
            // key already present, so this method can run only once per instance. Two numbers may
            // map to the same name, as S21.G00.15.005 and S21.G00.70.013 do.
            base.InitialiseCorrespondancesDSNPaie();

            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.010", "Declaration_Devise");

            CorrespondancesEmetteurDSNPaie.Add("S20.G00.08.001", "Emetteur_IdentifiantOrganismeDestinataireNeant");

            CorrespondancesEntrepriseDSNPaie.Add("S21.G00.06.012", "Entreprise_Implantation");

            CorrespondancesEntrepriseDSNPaie.Add("S21.G00.06.013", "Entreprise_CvaePeriodeDebut");

            CorrespondancesEntrepriseDSNPaie.Add("S21.G00.06.014", "Entreprise_CvaePeriodeFin");

            CorrespondancesEtablissementDSNPaie.Add("S21.G00.44.001", "Etablissement_CodeDonneesFiscales");

            CorrespondancesEtablissementDSNPaie.Add("S21.G00.44.002", "Etablissement_MontantDonneesFiscales");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.15.001", "ContratComplementaire_AdhesionReferenceContrat");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.15.002", "ContratComplementaire_AdhesionCodeOrganisme");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.15.003", "ContratComplementaire_AdhesionCodeDelegataireGestion");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.15.004", "ContratComplementaire_AdhesionPersonnelCouvert");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.15.005", "ContratComplementaire_AdhesionIdTechnique");

            CorrespondancesVersementOrganisme.Add("S21.G00.20.008", "VersementOrganisme_CodeDelegataireGestion");

            CorrespondancesVersementOrganisme.Add("S21.G00.20.010", "VersementOrganisme_ModePaiement");

            CorrespondancesVersementOrganisme.Add("S21.G00.20.011", "VersementOrganisme_DatePaiement");

            CorrespondancesVersementOrganisme.Add("S21.G00.20.012", "VersementOrganisme_SiretPayeur");

            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.022", "Salarie_TravailFrontalierFiscal");

            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.023", "Salarie_CumulEmploiRetraite");

            // The S21.G00.34 numbers are registered in the work-contract map, next to the
            // S21.G00.40 ones.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.34.001", "FacteurPenibilite");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.34.002", "NumeroContrat");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.34.003", "AnneePenibilite");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.035", "ContratTravail_CodeDelegataireRisqueMaladie");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.036", "ContratTravail_EmploisMultiples");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.037", "ContratTravail_EmployeursMultiples");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.039", "ContratTravail_RegimeObligatoireAccidentTravail");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.040", "ContratTravail_RisqueAT");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.041", "ContratTravail_POSITIONNEMENT_CCN");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.042", "ContratTravail_CodeStatutCategorielAPECITA");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.043", "ContratTravail_TauxAT");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.044", "ContratTravail_SalarieTempsPartielCotisantTempsPlein");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.045", "ContratTravail_RemunerationPourboire");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.046", "ContratTravail_CodeEtablissementUtilisateur");

            // The two S21.G00.41 change entries have at-date readers registered under the same
            // names in GetDonneesPaieAtDate.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.025", "ContratTravail_ChangementCodeStatutCategorielAPECITA");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.027", "ContratTravail_ChangementSalarieTempsPartielCotisantTempsPlein");

            // S21.G00.55 component numbers share the versement-organisme map with the S21.G00.20
            // ones above.
            CorrespondancesVersementOrganisme.Add("S21.G00.55.001", "ComposantVersementOrganisme_MontantVerse");

            CorrespondancesVersementOrganisme.Add("S21.G00.55.002", "VersementOrganisme_TypePopulation");

            CorrespondancesVersementOrganisme.Add("S21.G00.55.003", "VersementOrganisme_CodeAffectation");

            CorrespondancesVersementOrganisme.Add("S21.G00.55.004", "VersementOrganisme_PeriodeAffectation");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.007", "SalarieContratAffiliationPrevoyance_NbEnfants");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.008", "SalarieContratAffiliationPrevoyance_NombreAdultesAyantsDroit");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.009", "SalarieContratOrganismePeriode_NombreAyantsDroit");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.010", "SalarieContratOrganismePeriode_NombreAutresAyantsDroit");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.011", "SalarieContratOrganismePeriode_NombreEnfantsAyantsDroit");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.012", "ContratComplementaire_AffiliationIdTechnique");


            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.70.013", "ContratComplementaire_AdhesionIdTechnique");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.71.003", "ContratComplementaire_RetraiteComplementaireReferenceAdhesionEmployeur");

            CorrespondancesContratComplementaireDSNPaie.Add("S21.G00.78.005", "ContratComplementaire_AffiliationIdTechniqueBaseAssujetie");

            CorrespondancesBaseAssujettie.Add("S21.G00.78.006", "BaseAssujettie_ReferenceContratBaseAssujetie");

            // These five S21.G00.82 numbers are the keys InstancieRubriqueDonneePaie tests to
            // build cotisation-établissement rubrics.
            CorrespondancesCotisationEtablissementDSNPaie.Add("S21.G00.82.001", "CotisationEtablissement_Valeur");

            CorrespondancesCotisationEtablissementDSNPaie.Add("S21.G00.82.002", "CotisationEtablissement_CodeCotisation");

            CorrespondancesCotisationEtablissementDSNPaie.Add("S21.G00.82.003", "CotisationEtablissement_DateDebutPeriodeRattachement");

            CorrespondancesCotisationEtablissementDSNPaie.Add("S21.G00.82.004", "CotisationEtablissement_DateFinPeriodeRattachement");

            CorrespondancesCotisationEtablissementDSNPaie.Add("S21.G00.82.005", "CotisationEtablissement_Reference");

            // S21.G00.85.011 is registered in the work-contract map, not in a map of its own.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.85.011", "Salarie_LieuTravailCodeINSEECommune");

            CorrespondancesAncienneteSalarieDSNPaie.Add("S21.G00.86.002", "AncienneteSalarie_Unite");

            CorrespondancesAncienneteSalarieDSNPaie.Add("S21.G00.86.003", "AncienneteSalarie_Valeur");

            CorrespondancesAncienneteSalarieDSNPaie.Add("S21.G00.86.005", "AncienneteSalarie_ReferenceContrat");

            // The S89 numbers below cover the honoraires, actions, options and bons de
            // souscription groups that this class generates further down.
            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.001", "BeneficiaireHonoraire_Profession");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.002", "BeneficiaireHonoraire_Nom");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.003", "BeneficiaireHonoraire_Prenom");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.004", "BeneficiaireHonoraire_Siren");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.005", "BeneficiaireHonoraire_Nic");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.006", "BeneficiaireHonoraire_RaisonSociale");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.007", "BeneficiaireHonoraire_ComplementLocalisation");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.008", "BeneficiaireHonoraire_NumeroExtensionNatureLibelleVoie");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.009", "BeneficiaireHonoraire_CodeINSEE");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.010", "BeneficiaireHonoraire_ServiceDistribution");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.011", "BeneficiaireHonoraire_CodePostal");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.012", "BeneficiaireHonoraire_Localite");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.013", "BeneficiaireHonoraire_CodePays");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.014", "BeneficiaireHonoraire_CodeDistributionEtranger");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.015", "BeneficiaireHonoraire_CodeTauxReduitDispenseRetenueSource");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.016", "BeneficiaireHonoraire_MontantTVADroitsAuteurs");

            CorrespondancesBeneficiaireHonoraire.Add("S89.G00.32.017", "BeneficiaireHonoraire_MillesimeRattachement");

            CorrespondancesHonoraire.Add("S89.G00.33.002", "Honoraire_MontantAvantageNature");

            CorrespondancesHonoraire.Add("S89.G00.35.002", "Honoraire_MontantIndemnite");

            CorrespondancesHonoraire.Add("S89.G00.43.002", "Honoraire_MontantRemuneration");

            CorrespondancesActionSalarie.Add("S89.G00.87.001", "ActionSalarie_CodeContexte");

            CorrespondancesActionSalarie.Add("S89.G00.87.002", "ActionSalarie_NombreActions");

            CorrespondancesActionSalarie.Add("S89.G00.87.003", "ActionSalarie_ValeurUnitaire");

            CorrespondancesActionSalarie.Add("S89.G00.87.004", "ActionSalarie_FractionGain");

            CorrespondancesActionSalarie.Add("S89.G00.87.005", "ActionSalarie_DateAttribution");

            CorrespondancesActionSalarie.Add("S89.G00.87.006", "ActionSalarie_DateAcquisition");

            CorrespondancesActionSalarie.Add("S89.G00.87.007", "ActionSalarie_IdentifiantNIR");

            CorrespondancesActionSalarie.Add("S89.G00.87.008", "ActionSalarie_IdentifiantNTT");

            CorrespondancesOptionSalarie.Add("S89.G00.88.001", "OptionSalarie_CodeContexte");

            CorrespondancesOptionSalarie.Add("S89.G00.88.002", "OptionSalarie_NombreOptions");

            CorrespondancesOptionSalarie.Add("S89.G00.88.003", "OptionSalarie_ValeurUnitaire");

            CorrespondancesOptionSalarie.Add("S89.G00.88.004", "OptionSalarie_PrixSouscription");

            CorrespondancesOptionSalarie.Add("S89.G00.88.005", "OptionSalarie_FractionGain");

            CorrespondancesOptionSalarie.Add("S89.G00.88.006", "OptionSalarie_DateAttribution");

            CorrespondancesOptionSalarie.Add("S89.G00.88.007", "OptionSalarie_DateLeveeOption");

            CorrespondancesOptionSalarie.Add("S89.G00.88.008", "OptionSalarie_IdentifiantNIR");

            CorrespondancesOptionSalarie.Add("S89.G00.88.009", "OptionSalarie_IdentifiantNTT");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.001", "BonSouscriptionSalarie_NombreTitres");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.002", "BonSouscriptionSalarie_PrixAcquisisiton");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.003", "BonSouscriptionSalarie_ValeurUnitaire");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.004", "BonSouscriptionSalarie_FractionGain");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.005", "BonSouscriptionSalarie_DateAcquisition");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.006", "BonSouscriptionSalarie_DureeExerciceActivite");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.007", "BonSouscriptionSalarie_IdentifiantNIR");

            CorrespondancesBonSouscriptionSalarie.Add("S89.G00.89.008", "BonSouscriptionSalarie_IdentifiantNTT");
        }

        /// <summary>
        /// Extends the base map from data name to at-date reader with the two contract-change names
        /// registered in the correspondences, so those rubrics can be read at a given date. A name
        /// already present in the base map would make Add throw.
        /// </summary>
        protected override Dictionary<String, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate> GetDonneesPaieAtDate()
        {
            Dictionary<String, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate> result = base.GetDonneesPaieAtDate();

            result.Add("ContratTravail_ChangementCodeStatutCategorielAPECITA", DSNRubriqueDonneeContratTravail.GetCodeStatutCategorielAPECITAAtDate);

            result.Add("ContratTravail_ChangementSalarieTempsPartielCotisantTempsPlein", DSNRubriqueDonneeContratTravail.GetSalarieTempsPartielCotisantTempsPleinAtDate);

            return result;
        }

        /// <summary>
        /// Tells whether the month of dateReference closes the quarter. Without decalage, this is
        /// months 3, 6, 9 and 12 (index 3). With decalage, it is the months of index 2, that is 2,
        /// 5, 8 and 11, since (2 + 1) % 3 is 0.
        /// </summary>
        private bool FinTrimestre(bool decalagePaie, UbiDate dateReference)
        {       

            int indice = dateReference.Month % 3 == 0? 3: dateReference.Month % 3;

            //si le decalage est auto la date de début de rattachement et la date de fin de rattachement doivent correspondre au même mois indiqué sur la variable normalement
            return  decalagePaie ? (indice + 1)%3 ==0 : indice%3==0;

        }

        /// <summary>
        /// Renvoi la periodicité des rubriques
        /// </summary>
        protected override Dictionary<string, PeriodiciteEnum> GetPeriodiciteRubriques()
        {
            // Builds, for each cotisation nature found on the current bulletin with a caisse, the
            // periodicity to declare. A periodicity set on the bulletin value wins and overwrites
            // an earlier entry, while a nature default only fills a nature not yet seen. Example:
            // a first value with Aucune stores the default, say monthly, and a later value with
            // Trimestrielle replaces it with Trimestrielle.
            Dictionary<string, PeriodiciteEnum> periodicitesRubriques = new Dictionary<string, PeriodiciteEnum>();
            // en production c'est toujours optimisé
            if (OptimisationGeneration)
            {
                // In the optimised path both plan maps must hold entries, otherwise the result is
                // empty.
                if (NatureRubriquesPlanPaieMontantCotisation?.Count > 0 && PeriodicitesRubriquePlanPaieMontantCotisation?.Count > 0)
                {
                    List<KeyBulletin> keysBulletin = new List<KeyBulletin>();
                    if (KeyPayslipCurrentKey != null)
                    {
                        keysBulletin.Add(KeyPayslipCurrentKey);
                    }
                    ListeBulletinsRubriques listeRubriquesBulletins = BulletinsRubriquesPourRubrique(null, keysBulletin);
                    foreach (LigneBulletinRubrique ligneBulletinRubrique in listeRubriquesBulletins)
                    {
                        List<ValeursBulletinRubrique> lstrub = ligneBulletinRubrique.Valeurs.FindAll(r => r.Periodicite != PeriodiciteEnum.Aucune);

                        // Only values tied to a caisse take part; values without IdCaisse are
                        // ignored.
                        foreach (ValeursBulletinRubrique valeurBulletin in ligneBulletinRubrique
                            .Valeurs.FindAll(valeur => valeur.IdCaisse != null))
                        {
                            if (NatureRubriquesPlanPaieMontantCotisation.ContainsKey(valeurBulletin.IdRubrique))
                            {
                                string codenature = NatureRubriquesPlanPaieMontantCotisation[valeurBulletin.IdRubrique];
                                PeriodiciteEnum periodicite = PeriodiciteEnum.Aucune;

                                bool periodiciteLocale = valeurBulletin.Periodicite != PeriodiciteEnum.Aucune;

                                if (periodiciteLocale)
                                {
                                    periodicite = valeurBulletin.Periodicite;
                                }
                                else
                                {
                                    // When the bulletin value has no periodicity of its own, the
                                    // nature's periodicity from the plan map is used.
                                    periodicite = PeriodicitesRubriquePlanPaieMontantCotisation[codenature];
                                }
                                
                                    if (!periodicitesRubriques.ContainsKey(codenature))
                                    {
                                        periodicitesRubriques.Add(codenature, periodicite);
                                    }
                                    else if (periodiciteLocale)
                                    {
                                        periodicitesRubriques[codenature] = periodicite;
                                    }                              
                            }
                        }
                    }
                    
                }
            }
            else
            {
                // algo original d'origine bien trop long en développement
                Dictionary<string, PeriodiciteEnum> periodicitesRubriqueCalculDonneeParNature = new Dictionary<string, PeriodiciteEnum>();
                // The other path derives natures and periodicities from the elements of the
                // S21.G00.81.004 calculation instead of the plan maps. If that calculation is not
                // found, the result stays empty.
                ICalculDSN calculCotisation = GetCalculDSN("S21.G00.81.004");
                if (calculCotisation != null)
                {
                    Dictionary<Guid, string> associationRubriqueCalculDonneeCode = new Dictionary<Guid, string>();
                    foreach (ElementCalculDonnee element in calculCotisation.GetListeElementsRubriques())
                    {
                        IRubrique Exemple = element.AssociationCalculDonneeRubrique.Rubrique;
                        if (!string.IsNullOrEmpty(element?.Nature))
                        {
                            // Per nature, the first element's rubric periodicity is kept, replaced
                            // once if it was Aucune and a later element has one. Each rubric id is
                            // tied to the first nature it is seen with.
                            if (!periodicitesRubriqueCalculDonneeParNature.ContainsKey(element.Nature))
                            {
                                periodicitesRubriqueCalculDonneeParNature.Add(element.Nature, element.Rubrique.Periodicite);
                            }
                            else if (element.Rubrique.Periodicite != PeriodiciteEnum.Aucune && periodicitesRubriqueCalculDonneeParNature[element.Nature] == PeriodiciteEnum.Aucune)
                            {
                                periodicitesRubriqueCalculDonneeParNature[element.Nature] = element.Rubrique.Periodicite;
                            }

                            if (!associationRubriqueCalculDonneeCode.ContainsKey(element.Rubrique.InstanceId))
                            {
                                associationRubriqueCalculDonneeCode.Add(element.Rubrique.InstanceId, element.Nature);
                            }
                        }
                    }

                    List<KeyBulletin> keysBulletin = new List<KeyBulletin>();
                    if (KeyPayslipCurrentKey != null)
                    {
                        keysBulletin.Add(KeyPayslipCurrentKey);
                    }
                    ListeBulletinsRubriques listeRubriquesBulletins = BulletinsRubriquesPourRubrique(null, keysBulletin);
                    foreach (LigneBulletinRubrique ligneBulletinRubrique in listeRubriquesBulletins)
                    {
                        List<ValeursBulletinRubrique> lstrub = ligneBulletinRubrique.Valeurs.FindAll(r => r.Periodicite != PeriodiciteEnum.Aucune);

                        foreach (ValeursBulletinRubrique valeurBulletin in ligneBulletinRubrique
                            .Valeurs.FindAll(valeur => valeur.IdCaisse != null))
                        {

                            // Bulletin values are tied to a nature through their rubric id;
                            // rubrics unknown to the calculation are ignored.
                            if (associationRubriqueCalculDonneeCode.ContainsKey(valeurBulletin.IdRubrique))
                            {
                                string codenature = associationRubriqueCalculDonneeCode[valeurBulletin.IdRubrique];
                                PeriodiciteEnum periodicite = PeriodiciteEnum.Aucune;

                                bool periodiciteLocale = valeurBulletin.Periodicite != PeriodiciteEnum.Aucune;

                                if (periodiciteLocale)
                                {
                                    periodicite = valeurBulletin.Periodicite;
                                }
                                else
                                {
                                    periodicite = periodicitesRubriqueCalculDonneeParNature[codenature];
                                }

                                if (!periodicitesRubriques.ContainsKey(codenature))
                                {
                                    periodicitesRubriques.Add(codenature, periodicite);
                                }
                                else if (periodiciteLocale)
                                {
                                    periodicitesRubriques[codenature] = periodicite;
                                }

                            }
                        }
                    }
                }
            }

            return periodicitesRubriques;
        }

        /// <summary>
        /// Two entries are identical when their delegation codes are equal, with null and empty
        /// treated as equal, and their rattachement dates, assignment entity, OPS id, payment mode,
        /// payer SIRET and organisme type all match. Amounts, BIC, IBAN and components are not
        /// compared, so a zero neant versement matches a computed one with the same header.
        /// Example: codes null and "" with all other fields equal give true.
        /// </summary>
        private bool VersementBordereauIdentique(VersementOpsDSNCached versementBordereau1, VersementOpsDSNCached versementBordereau2)
        {
            if ((versementBordereau1.CodeDelegataireGestion == versementBordereau2.CodeDelegataireGestion)
                || ((versementBordereau1.CodeDelegataireGestion == null) && (versementBordereau2.CodeDelegataireGestion == string.Empty))
                || ((versementBordereau1.CodeDelegataireGestion == string.Empty) && (versementBordereau2.CodeDelegataireGestion == null)))
            {
                if (versementBordereau1.DateDebutRattachement == versementBordereau2.DateDebutRattachement
                    && versementBordereau1.DateFinRattachement == versementBordereau2.DateFinRattachement
                    && versementBordereau1.EntiteAffectation == versementBordereau2.EntiteAffectation
                    && versementBordereau1.IdentifiantOPS == versementBordereau2.IdentifiantOPS
                    && versementBordereau1.ModePaiement == versementBordereau2.ModePaiement
                    && versementBordereau1.SiretPayeur == versementBordereau2.SiretPayeur
                    && versementBordereau1.TypeOrganisme == versementBordereau2.TypeOrganisme)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Bordereaux are compared with the same header rule as versements. The first match in the
        /// list is returned, or null when none matches.
        /// </summary>
        private BordereauCotisationDSNCached BordereauIdentiqueExiste(List<BordereauCotisationDSNCached> bordereausOpsDSNCached, BordereauCotisationDSNCached bordereau)
        {
            return bordereausOpsDSNCached.Find(bordereauNeant => VersementBordereauIdentique(bordereauNeant, bordereau));
        }

        private VersementOpsDSNCached VersementIdentiqueExiste(List<VersementOpsDSNCached> versementsOpsDSNCached, VersementOpsDSNCached versement)
        {
            return versementsOpsDSNCached.Find(versementNeant => VersementBordereauIdentique(versementNeant, versement));
        }

        /// <summary>
        /// Supprime les versements de la liste des versements neant s'ils existent déjà
        /// </summary>
        /// <param name="VersementsOpsDSNCached"></param>
        /// <param name="versementsOpsDSNCachedNeant"></param>
        private void ElimineVersementsExistants(List<VersementOpsDSNCached> VersementsOpsDSNCached, List<VersementOpsDSNCached> versementsOpsDSNCachedNeant)
        {
            // The neant list is changed in place. For each computed versement, at most one
            // identical neant entry, the first found, is removed, so only neant versements with no
            // computed counterpart remain to be appended.
            if (versementsOpsDSNCachedNeant.Count > 0)
            {
                foreach (VersementOpsDSNCached versement in VersementsOpsDSNCached)
                {
                    VersementOpsDSNCached versmentExistant = VersementIdentiqueExiste(versementsOpsDSNCachedNeant, versement);
                    if (versmentExistant != null)
                    {
                        versementsOpsDSNCachedNeant.Remove(versmentExistant);
                    }
                }
            }
        }

        /// <summary>
        /// Crée les versements OPS des DSN NEANT
        /// </summary>
        /// <returns></returns>
        private List<VersementOpsDSNCached> TraiteVersementsPourNeant()
        {
            // Builds zero-amount versements for a neant DSN. With a reference DSN, they are copied
            // from its versements; without one, they are derived from the OPS configured for the
            // regime. In both cases a versement identical, by VersementBordereauIdentique, to one
            // already built is not added again.
            List<VersementOpsDSNCached> versementsOpsDSNCached = new List<VersementOpsDSNCached>();
            if (_dsnReferenceNeantPaieManager != null)
            {
                IDSNMensuelle dsnMensuelleReference = _dsnReferenceNeantPaieManager.Dsn.DsnStockeeMensuelle;
                List<FDSNVersement> VersementsDeclaration = _dsnReferenceNeantPaieManager.Dsn.GetVersements();
                TypeOrganismeEnum typeOrganisme = TypeOrganismeEnum.Autre;
                // The query only restates the element type; the foreach casts each reference
                // versement to FDSNVersementOPS.
                foreach (FDSNVersementOPS versementenNeant in from FDSNVersement versement in VersementsDeclaration
                                                              select versement)
                {
                    // Kept from the reference: OC organismes, and DGFIP only when the DSN is
                    // PASRAU or AutoriseLegalPlus is set, and the PAS status at the DSN date is
                    // not NonActive. Urssaf and any other type are not copied here.
                    if (Enum.TryParse(versementenNeant.TypeOrganisme, out typeOrganisme)
                        && (DSNPaieHelper.EstOrganismeOC(typeOrganisme)
                            || typeOrganisme == TypeOrganismeEnum.DGFIP && (EstPASRAU || AutoriseLegalPlus) && DSNPaieHelper.GetStatutPASDSN(MainManager, DsnStockeeMensuelle?.Date) != StatutPAS.NonActive))
                    {
                        VersementOpsDSNCached versementInNeant = new VersementOpsDSNCached();
                        versementInNeant.TypeOrganisme = typeOrganisme;
                        versementInNeant.FamilleOrganisme = DSNPaieHelper.GetFamilleOrganisme(typeOrganisme, DsnStockeeMensuelle.Regime);
                        versementInNeant.IdentifiantOPS = versementenNeant.IdOPS;
                        versementInNeant.Bic = versementenNeant.Bic;
                        versementInNeant.Iban = versementenNeant.Iban;
                        versementInNeant.Montant = 0;
                        versementInNeant.EstPASRAU = EstPASRAU;
                        // DGFIP versements are tied to the DSN month itself, from its first to its
                        // last day. Any other type gets the same fixed date as both start and end
                        // of rattachement.
                        if (typeOrganisme == TypeOrganismeEnum.DGFIP)
                        {
                            versementInNeant.DateDebutRattachement = DSNStockee.Date.BegOfMonth;
                            versementInNeant.DateFinRattachement = DSNStockee.Date.EndOfMonth;
                        }
                        else
                        {
                            versementInNeant.DateDebutRattachement = new UbiDate(2000, 1, 1);
                            versementInNeant.DateFinRattachement = new UbiDate(2000, 1, 1);
                        }

                        // From version v81, a DGFIP versement gets the assignment entity DGFIP_PAS
                        // instead of the reference's entity.
                        if (typeOrganisme == TypeOrganismeEnum.DGFIP && DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.v81)
                        {
                            versementInNeant.EntiteAffectation = "DGFIP_PAS";
                        }
                        else
                        {
                            versementInNeant.EntiteAffectation = versementenNeant.EntiteAffectation;
                        }
                        
                        versementInNeant.ModePaiement = versementenNeant.ModePaiement;
                        versementInNeant.SiretPayeur = versementenNeant.SiretPayeur;
                        versementInNeant.CodeDelegataireGestion = versementenNeant.CodeDelegataireGestion;
                        if (versementenNeant.ComposantsVersement != null)
                        {
                            // The component list is created only when the reference versement has
                            // components; otherwise Composants is left unassigned here.
                            versementInNeant.Composants = new List<VersementOpsDSNCached.ComposantVersement>(versementenNeant.ComposantsVersement.Count);

                            foreach (FDSNComposantVersement composantVersement in versementenNeant.ComposantsVersement)
                            {
                                VersementOpsDSNCached.ComposantVersement composantCached = new VersementOpsDSNCached.ComposantVersement();
                                
                                composantCached.TypePopulation = composantVersement.TypePopulation;
                                composantCached.CodeAffectation = composantVersement.CodeAffectation;
                                // The reference component's period is parsed only for its
                                // periodicity (Item2), and a new period is computed from it for
                                // the current DSN date. When parsing gives null, the period stays
                                // unset.
                                Tuple<int, PeriodiciteEnum, int> periodeAffectation = DSNPaieHelper.GetInfosPeriodeAffectation(composantVersement.PeriodeAffectation);
                                if (periodeAffectation != null)
                                {
                                    composantCached.PeriodeAffectation = DSNPaieHelper.CalculePeriodeAffectation(periodeAffectation.Item2, DSNStockee.Date);
                                }
                                composantCached.Montant = 0;

                                // A component is added only when no component already added to
                                // the nil payment has the same population, assignment code and
                                // recomputed period.
                                if (!versementInNeant.Composants.Any(composantNeant => composantNeant.TypePopulation == composantCached.TypePopulation
                                                                                               && composantNeant.CodeAffectation == composantCached.CodeAffectation
                                                                                               && composantNeant.PeriodeAffectation == composantCached.PeriodeAffectation))
                                {                                    
                                        versementInNeant.Composants.Add(composantCached);
                                }
                            }
                        }

                        if (VersementIdentiqueExiste(versementsOpsDSNCached, versementInNeant) == null)
                        {
                            versementsOpsDSNCached.Add(versementInNeant);
                        }
                    }
                }
            }
            else
            {
                // Without a reference, versements come from the configured OPS of the declared
                // regime. The filter keeps OC organismes outside PASRAU, and DGFIP outside PASRAU
                // when AutoriseLegalPlus is set and the PAS status is not NonActive. Traced case
                // by case, a PASRAU DSN keeps no organisme in this branch.
                List<InfosOps> ListeOps = DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
                foreach (InfosOps Ops in ListeOps)
                {
                    if (!(EstPASRAU && Ops.TypeOrganisme == TypeOrganismeEnum.DGFIP)
                        && (!EstPASRAU && DSNPaieHelper.EstOrganismeOC(Ops.TypeOrganisme)
                            || Ops.TypeOrganisme == TypeOrganismeEnum.DGFIP && (EstPASRAU || AutoriseLegalPlus) && DSNPaieHelper.GetStatutPASDSN(MainManager, DsnStockeeMensuelle?.Date) != StatutPAS.NonActive))
                    {
                        // Only the first payment setting of the first contract gives the
                        // population code and periodicity; with no setting, the periodicity
                        // defaults to monthly.
                        List<IContratExterneParametrageVersement> lstpV = PaieQueriesHelper.GetAllParametrageVersement(Ops.PremierContrat, MainManager).ToList();
                        string codepopV = null;
                        PeriodiciteEnum? perV = PeriodiciteEnum.Mensuelle;
                        if (lstpV?.Count > 0)
                        {
                            codepopV = lstpV[0].CodePopulation;
                            perV = lstpV[0].Periodicite;
                        }

                        // A quarterly organisme gets a zero versement only in the month that
                        // closes the quarter, with the decalage shift of FinTrimestre applied to
                        // every type except DGFIP. Example without decalage: a quarterly OC is
                        // skipped in May and kept in June.
                        if (perV == PeriodiciteEnum.Trimestrielle && 
                            !FinTrimestre(Ops.TypeOrganisme != TypeOrganismeEnum.DGFIP && DecalagePaieDsnNeant, DSNStockee.Date))
                        {
                            continue;
                        }

                        VersementOpsParametres vopsparams = VersementOpsParametres.GetParametres(Ops.PremiereCaisse, Ops.PremierContrat, codepopV);
                        VersementOpsDSNCached versementInNeant = new VersementOpsDSNCached();
                        versementInNeant.TypeOrganisme = Ops.TypeOrganisme.Value;
                        versementInNeant.FamilleOrganisme = DSNPaieHelper.GetFamilleOrganisme(Ops.TypeOrganisme, DsnStockeeMensuelle.Regime);
                        versementInNeant.IdentifiantOPS = Ops.IdOps;
                        versementInNeant.EstPASRAU = EstPASRAU;
                        versementInNeant.Montant = 0;
                        if (Ops.TypeOrganisme == TypeOrganismeEnum.DGFIP)
                        {
                            versementInNeant.DateDebutRattachement = DSNStockee.Date.BegOfMonth;
                            versementInNeant.DateFinRattachement = DSNStockee.Date.EndOfMonth;
                            if (DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.v81)
                            {
                                versementInNeant.EntiteAffectation = "DGFIP_PAS";
                            }
                        }
                        else
                        {
                            versementInNeant.DateDebutRattachement = new UbiDate(2000, 1, 1);
                            versementInNeant.DateFinRattachement = new UbiDate(2000, 1, 1);
                        }
                        // The payment mode is converted from the first contract's DUCS mode; the
                        // payer-delegation branch just below may replace it.
                        versementInNeant.ModePaiement = VersementOpsDSNHelper.ConvertModePaiementDUCSEnumToModePaiementVersement(
                                        Ops.PremierContrat.ModePaiement);
                        versementInNeant.CodeDelegataireGestion = Ops.CodeDelegataireGestion;
                        versementInNeant.Composants = new List<VersementOpsDSNCached.ComposantVersement>();
                        // When the payment settings name a payer establishment other than the
                        // DSN's own, that establishment's SIRET is used, the mode is set to "06"
                        // and no bank details are set. Otherwise the bank details come from the
                        // contract's first bank, or from the establishment's first bank.
                        if (vopsparams != null && vopsparams.IdEtablissementPayeur != null && vopsparams.IdEtablissementPayeur != DsnStockeeMensuelle.IdEtablissement)
                        {
                            IEtablissement etabPayeur = PaieQueriesHelper.GetEtablissement(vopsparams.IdEtablissementPayeur.Value, MainManager);
                            versementInNeant.SiretPayeur = etabPayeur != null ? etabPayeur.Siret : null;
                            versementInNeant.ModePaiement = "06";
                        }
                        else
                        {
                            if (Ops.PremierContrat?.ContratExterneBanques?.Count > 0)
                            {
                                versementInNeant.Bic = Ops.PremierContrat.ContratExterneBanques[0].CodeBIC;
                                versementInNeant.Iban = Ops.PremierContrat.ContratExterneBanques[0].IBANStocke;
                            }
                            else if (EtablissementEnCours.Banques?.Count > 0)
                            {
                                versementInNeant.Bic = EtablissementEnCours.Banques[0].CodeBIC;
                                versementInNeant.Iban = EtablissementEnCours.Banques[0].IBANStocke;
                            }
                        }

                        if (lstpV != null)
                        {
                            // One zero component is made per payment setting, each using the
                            // contract reference as assignment code. Settings that give the same
                            // period, code and population yield a single component.
                            foreach (IContratExterneParametrageVersement parametrageVersement in lstpV)
                            {
                                VersementOpsDSNCached.ComposantVersement composantCached = new VersementOpsDSNCached.ComposantVersement();
                                composantCached.CodeAffectation = Ops.ReferenceContrat;
                                if (parametrageVersement.Periodicite != null)
                                {
                                    composantCached.PeriodeAffectation = DSNPaieHelper.CalculePeriodeAffectation(parametrageVersement.Periodicite.Value,
                                                                                                                        DSNStockee.Date);
                                }
                                composantCached.TypePopulation = parametrageVersement.TypePopulation;
                                composantCached.Montant = 0;

                                if (!versementInNeant.Composants.Any(composant => composant.PeriodeAffectation == composantCached.PeriodeAffectation
                                                                               && composant.CodeAffectation == composantCached.CodeAffectation
                                                                               && composant.TypePopulation == composantCached.TypePopulation))
                                {
                                    versementInNeant.Composants.Add(composantCached);
                                }
                            }
                        }

                        if (VersementIdentiqueExiste(versementsOpsDSNCached, versementInNeant) == null)
                        {
                            versementsOpsDSNCached.Add(versementInNeant);
                        }
                    }
                }
            }
            return versementsOpsDSNCached;
        }

        /// <summary>
        /// Returns zero DGFIP versements for the rattachement months not yet covered in
        /// versementsOpsCached. It returns null for a PASRAU neant DSN, when no DGFIP caisse is
        /// found, when there is no first contract, when the payment mode is not allowed for DGFIP,
        /// or for a quarterly setting without monthly detail outside the quarter's last month. The
        /// caller adds the list only when it is not null.
        /// </summary>
        private List<VersementOpsDSNCached> CreeVersementsDGFIPAZero(List<InfosOps> listeOps, List<VersementOpsDSNCached> versementsOpsCached)
        {
            if (EstPASRAU && DSNPaieHelper.DSNEstTypeNeant(DSNStockee.TypeDeclaration))
            {
                return null;
            }
            List<VersementOpsDSNCached> versementsDGFIP = new List<VersementOpsDSNCached>();
            InfosOps DGFIPInfo = null;
            ICaisseExterne DGFIPCaisse = null;
            IEtablissementContratExterne CaisseDGFIPCompte = null;
            if (DSNPaieHelper.GetInfosCaisseDGFIP(this, listeOps, out DGFIPInfo, out DGFIPCaisse, out CaisseDGFIPCompte))
            {
                if (DGFIPInfo.PremierContrat == null || !VersementOpsDSNHelper.ModePaiementAutorise(TypeOrganismeEnum.DGFIP, DGFIPInfo.PremierContrat.ModePaiement, RegimeDeclarationDSN.General))
                {
                    return null;
                }

                List<IContratExterneParametrageVersement> lstpV = PaieQueriesHelper.GetAllParametrageVersement(DGFIPInfo.PremierContrat, MainManager).ToList();
                string codepopV = null;
                PeriodiciteEnum? periodiciteDGFIP = PeriodiciteEnum.Mensuelle;
                if (lstpV?.Count > 0)
                {
                    codepopV = lstpV[0].CodePopulation;
                    periodiciteDGFIP = lstpV[0].Periodicite;
                }

                VersementOpsParametres vopsparams = VersementOpsParametres.GetParametres(DGFIPInfo.PremiereCaisse, DGFIPInfo.PremierContrat, codepopV);
                // The end of the civil period that contains the DSN date, for the DGFIP
                // periodicity, tells whether this month closes that period.
                UbiDate dateFinPeriode = DsnStockeeMensuelle.Date.GetDateFinPeriodeCivile(vopsparams.Periodicite);
                if (vopsparams.Periodicite == PeriodiciteEnum.Trimestrielle && !vopsparams.DetailMensuel && dateFinPeriode != DsnStockeeMensuelle.Date.EndOfMonth)
                {
                    return null;
                }
                else
                {
                    // A quarterly setting without monthly detail, in the closing month, gives
                    // three monthly versements: this month and the two before. Any other setting
                    // gives one. Example: a June DSN yields June, May and April, with i counting
                    // months back from June.
                    int nombreVersements = 1;
                    if (vopsparams.Periodicite == PeriodiciteEnum.Trimestrielle && !vopsparams.DetailMensuel && dateFinPeriode == DsnStockeeMensuelle.Date.EndOfMonth)
                    {
                        nombreVersements = 3;
                    }

                    for (int i = 0; i < nombreVersements; i++)
                    {
                        UbiDate dateDebutRattachement = DSNStockee.Date.BegOfMonth.SubtractMonths(i);
                        UbiDate dateFinRattachement = dateDebutRattachement.EndOfMonth;
                        // A month that already holds a DGFIP versement with the same start and end
                        // dates is skipped, so a computed or neant DGFIP versement is never
                        // doubled by a zero one.
                        if (versementsOpsCached.Find(versement => versement.TypeOrganisme == TypeOrganismeEnum.DGFIP
                                                                    && versement.DateDebutRattachement == dateDebutRattachement
                                    && versement.DateFinRattachement == dateFinRattachement) == null)
                        {
                            VersementOpsDSNCached versementInNeant = new VersementOpsDSNCached();
                            versementInNeant.TypeOrganisme = DGFIPInfo.TypeOrganisme.Value;
                            versementInNeant.FamilleOrganisme = DSNPaieHelper.GetFamilleOrganisme(DGFIPInfo.TypeOrganisme, DsnStockeeMensuelle.Regime);
                            versementInNeant.IdentifiantOPS = DGFIPInfo.IdOps;
                            versementInNeant.EstPASRAU = EstPASRAU;
                            versementInNeant.Montant = 0;
                            versementInNeant.DateDebutRattachement = dateDebutRattachement;
                            versementInNeant.DateFinRattachement = dateFinRattachement;
                            if (DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.v81)
                            {
                                versementInNeant.EntiteAffectation = "DGFIP_PAS";
                            }
                            versementInNeant.ModePaiement = VersementOpsDSNHelper.ConvertModePaiementDUCSEnumToModePaiementVersement(DGFIPInfo.PremierContrat.ModePaiement);
                            versementInNeant.CodeDelegataireGestion = DGFIPInfo.CodeDelegataireGestion;
                            versementInNeant.Composants = new List<VersementOpsDSNCached.ComposantVersement>();
                            // Payer delegation and the choice of bank follow the same rule as for
                            // the zero OPS versements.
                            if (vopsparams != null && vopsparams.IdEtablissementPayeur != null && vopsparams.IdEtablissementPayeur != DsnStockeeMensuelle.IdEtablissement)
                            {
                                IEtablissement etabPayeur = PaieQueriesHelper.GetEtablissement(vopsparams.IdEtablissementPayeur.Value, MainManager);
                                versementInNeant.SiretPayeur = etabPayeur != null ? etabPayeur.Siret : null;
                                versementInNeant.ModePaiement = "06";
                            }
                            else
                            {
                                if (DGFIPInfo.PremierContrat?.ContratExterneBanques?.Count > 0)
                                {
                                    versementInNeant.Bic = DGFIPInfo.PremierContrat.ContratExterneBanques[0].CodeBIC;
                                    versementInNeant.Iban = DGFIPInfo.PremierContrat.ContratExterneBanques[0].IBANStocke;
                                }
                                else if (EtablissementEnCours.Banques?.Count > 0)
                                {
                                    versementInNeant.Bic = EtablissementEnCours.Banques[0].CodeBIC;
                                    versementInNeant.Iban = EtablissementEnCours.Banques[0].IBANStocke;
                                }
                            }
                            versementsDGFIP.Add(versementInNeant);
                        }
                    }
                }

                return versementsDGFIP;
            }
            return null;
        }

        /// <summary>
        /// Génère les versements organismes à partir des données de paie
        /// </summary>
        public override bool TraiteVersementOrganismeAutres(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            // Builds the versement list for the establishment and creates or refreshes one keyed
            // group per versement. Neant versements are computed first, then the computed
            // versements are fetched from VersementOpsDSNHelper; neant duplicates are dropped and
            // the rest appended, and zero DGFIP versements are appended last when PAS applies.
            // Returns true when at least one group was processed.
            bool traite = false;
            List<VersementOpsDSNCached> VersementOpsDSNCachedNeant = null;
            if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DSNStockee, MainManager))
            {
                VersementOpsDSNCachedNeant = TraiteVersementsPourNeant();
            }
            List<InfosOps> ListeOps = DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
            Tuple<List<VersementOpsDSNCached>, List<VersementOpsDSNCached>> versementsOPS = VersementOpsDSNHelper.GetVersementsOps(this, GetEtablissement(),
                                                                                                                                    ListeOps, ListeOCPourAdhesion, true);
            VersementsOpsDSNCached = versementsOPS.Item1;
            // Item2 holds the Urssaf versements; only Item1, with the additions below, is turned
            // into groups here.
            VersementsOpsDSNCachedUrssaf = versementsOPS.Item2;
            if (VersementOpsDSNCachedNeant != null)
            {
                ElimineVersementsExistants(VersementsOpsDSNCached, VersementOpsDSNCachedNeant);
                VersementsOpsDSNCached.AddRange(VersementOpsDSNCachedNeant);
            }
            if ((EstPASRAU || AutoriseLegalPlus) && DSNPaieHelper.GetStatutPASDSN(MainManager, DsnStockeeMensuelle?.Date) != StatutPAS.NonActive)
            {
                // The DGFIP check runs on the list after the neant additions, so a month already
                // covered by a neant DGFIP versement is not added again.
                List<VersementOpsDSNCached> versementsDGFIP = CreeVersementsDGFIPAZero(ListeOps, VersementsOpsDSNCached);
                if (versementsDGFIP != null)
                {
                    VersementsOpsDSNCached.AddRange(versementsDGFIP);
                }
            }
            foreach (VersementOpsDSNCached versement in VersementsOpsDSNCached
                                           )
            {
                // In a PASRAU DSN only DGFIP versements become groups, plus Agirc and Arrco
                // versements from version v91. Before v91, only DGFIP passes. If the monthly DSN
                // is null, the lifted version comparison is false, and Agirc and Arrco pass too.
                if (EstPASRAU && (versement.TypeOrganisme != TypeOrganismeEnum.DGFIP && (DsnStockeeMensuelle?.Version < AlteTra.Model.DeclarationDSN.VersionDSN.v91 || versement.TypeOrganisme != TypeOrganismeEnum.Agirc && versement.TypeOrganisme != TypeOrganismeEnum.Arrco)))
                {
                    continue;
                }
                // VersementOpsEnCours holds the versement whose key and group are being built;
                // after the loop it is set back to null.
                VersementOpsEnCours = versement;

                ClesNatureUniteComplementaire clesGroupeVersementOps =
                    DSNGroupeCle.GetCles_Groupe_VersementOps(VersementOpsEnCours);
                if (Mode == DADSUMode.Generation)
                {
                    AjouteGroupeAvecCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie), debutPeriode, finPeriode, clesGroupeVersementOps);
                }
                else
                {
                    ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode,
                        finPeriode, clesGroupeVersementOps, groupesCachedActualisation, rubriquesCachedActualisation);
                }
                traite = true;
            }
            VersementOpsEnCours = null;
            return traite;
        }

        protected override void TraiteCotisationsEtablissement(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            // Builds cotisation-établissement groups for the establishment given by idObjetPaie.
            // The establishment's versements are updated first, then the cotisations to declare
            // for this DSN are read. A cotisation is declared by its declarant establishment when
            // it has one, otherwise by its origin establishment. Example: a cotisation from A
            // declared by B yields a group only when idObjetPaie is B.
            List<InfosOps> ListeOps = DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
            DSNCotisationsEtablissement cotisationsEtablissement = new DSNCotisationsEtablissement(this, ListeOps);
            cotisationsEtablissement.MajVersementsOpsEtablissement(errorContainer);
            bool traite = false;
            List<DSNCotisationEtablissementCached> cotisationsADeclarer = cotisationsEtablissement.GetCotisationsADeclarer(DSNStockee.InstanceId);

            foreach (DSNCotisationEtablissementCached cotisationEtablissement in cotisationsADeclarer
                )
            {
                if ((idObjetPaie == cotisationEtablissement.IdEtablissementOrigine
                    && cotisationEtablissement.IdEtablissementDeclarant == null)
                    || (cotisationEtablissement.IdEtablissementDeclarant != null
                       && idObjetPaie == cotisationEtablissement.IdEtablissementDeclarant))
                {
                    // CotisationEtablissementOpsEnCours is set only while its group is added or
                    // refreshed, then reset to null.
                    CotisationEtablissementOpsEnCours = cotisationEtablissement;
                    if (Mode == DADSUMode.Generation)
                    {
                        // In generation, the key is built without a cotisation code; refresh
                        // passes CodeCotisation.
                        ClesNatureUniteComplementaire clesGroupeCotisationEtablissement =
                            DSNGroupeCle.GetCles_Groupe_CotisationEtablissement(CotisationEtablissementOpsEnCours, null);
                        AjouteGroupeAvecCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie), debutPeriode, finPeriode, clesGroupeCotisationEtablissement);
                    }
                    else
                    {
                        ClesNatureUniteComplementaire clesGroupeCotisationEtablissement =
                            DSNGroupeCle.GetCles_Groupe_CotisationEtablissement(CotisationEtablissementOpsEnCours, CotisationEtablissementOpsEnCours.CodeCotisation);

                        ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent,
                            idObjetPaie, debutPeriode, finPeriode, clesGroupeCotisationEtablissement,
                            groupesCachedActualisation, rubriquesCachedActualisation);
                    }
                    CotisationEtablissementOpsEnCours = null;
                    traite = true;
                }
            }
            // With the TA exemption flag, one extra group with code 074 is added for the current
            // period, tied to the first Urssaf or MSA OPS found. If there is neither, both ids
            // stay null. This group is added with AjouteGroupeAvecCle in both modes.
            if (EtablissementExonerationTA)
            {
                InfosOps urssaf = ListeOps?.Find(op => op.TypeOrganisme == TypeOrganismeEnum.Urssaf || op.TypeOrganisme == TypeOrganismeEnum.MSA);
                CotisationEtablissementOpsEnCours = new DSNCotisationEtablissementCached("074", new UbiDate(DebutPeriode), new UbiDate(FinPeriode), urssaf?.IdOps, urssaf?.IdOps);
                ClesNatureUniteComplementaire clesGroupeCotisationEtablissement = DSNGroupeCle.GetCles_Enumere("074", null);
                AjouteGroupeAvecCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie), debutPeriode, finPeriode, clesGroupeCotisationEtablissement);
                CotisationEtablissementOpsEnCours = null;
                traite = true;
            }
            if (Mode == DADSUMode.Generation)
            {
                // Generation adds an empty group only when no cotisation matched and no TA group
                // was added.
                if (!traite)
                {
                    AjouteGroupeSansCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie), debutPeriode, finPeriode);
                }
            }
            else
            {
                // In refresh mode, every key allowed under this node is refreshed, whether or not
                // a cotisation was found above.
                List<string> listeClesAutorisees = GetListeClesAutorisees(parent, noeud);
                foreach (string cle in listeClesAutorisees)
                {
                    ClesNatureUniteComplementaire clesGroupeCotisationEtablissement = DSNGroupeCle.GetCles_Enumere(cle, null);
                    ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent,
                        idObjetPaie, debutPeriode, finPeriode, clesGroupeCotisationEtablissement,
                        groupesCachedActualisation, rubriquesCachedActualisation);
                }
            }
        }

        /// <summary>
        /// Initialise le DSN du contôle des versements organismes (Déclaration supprimée par exemple)
        /// </summary>
        public override void InitialiseControleChangementVersement()
        {
           
            // Stores the versements OPS of this DSN whose origin and payer establishments differ,
            // wrapped in VersementOpsDsnSansCache. ControleChangementVersement and
            // ControleRegenererVersement read this list, so this method must run before them.
            using (var scope = new UbiTransactionScope(MainManager))
            {
                _listeVersementOPS = MainManager.DeclarationDSNManager.GetVersementOpsDSNs($"IdDsnOrigine.ToString() = '{DSNStockee.InstanceId}' ", null, null)
                                         .Where(x => x.IdEtablissementOrigine != x.IdEtablissementPayeur)
                                         .Select(e => new VersementOpsDsnSansCache(e))
                                         .ToList();
            }
        }

        /// <summary>
        /// Contrôle si les paramétrages des versements organismes (actuellemen, sur les versements ops) ont changé
        /// </summary>
        /// <param name="errorContainer"></param>
        public override void ControleChangementVersement(UbiErrorContainer errorContainer)
        {
            // Queries the same versements again and warns when any changed since they were stored.
            // An id absent from the stored list counts as new, and a versement present in both
            // counts when CompareVersementOpsDsn.Compare returns non-zero. Versements that
            // disappeared add nothing, and one warning is added whatever the number of changes.
            List<IVersementOpsDSN> versementOPSNew = MainManager.DeclarationDSNManager.GetVersementOpsDSNs($"IdDsnOrigine.ToString() = '{DSNStockee.InstanceId}' ", null, null)
                                             .Where(x => x.IdEtablissementOrigine != x.IdEtablissementPayeur)
                                             .ToList();

            if (_listeVersementOPS.Count == 0 && versementOPSNew.Count == 0)
            {
                return;
            }
            // je recupère dans les 2 listes les ID de versements  - puis sur les doublons je compare avec leur tri sur l'ID (ref doublon ) pour identifier s'il y a un changement 
            List<Guid> anciensVersements = _listeVersementOPS.OrderBy(c => c.InstanceId).Select(x => x.InstanceId).ToList();
            List<Guid> nouveauxVersements = versementOPSNew.OrderBy(c => c.InstanceId).Select(x => x.InstanceId).ToList();
            // Except keeps, once each, the ids of the new query that are missing from the stored
            // list.
            nouveauxVersements = nouveauxVersements.Except(anciensVersements).ToList();//on compare les ID de chaque liste (ancien versement VS nouveau versement) pour prendre les nouveaux ID

           
            // The join pairs stored and new versements by InstanceId, and CompareVersementOpsDsn
            // receives the stored one first.
            List<IVersementOpsDSN> versementWithChange = (from v1 in versementOPSNew
                                                          join v2 in _listeVersementOPS on v1.InstanceId equals v2.InstanceId
                                                          select new CompareVersementOpsDsn(v2, v1)
                                         into dsnFields
                                                          where dsnFields.Compare() != 0
                                                          select dsnFields.NewVersementOpsDsn).ToList();

            if (nouveauxVersements.Count > 0)//si un nouveau versement est crée
            {
                List<IVersementOpsDSN> newVersementOPS = versementOPSNew.Where(x => nouveauxVersements.Contains(x.InstanceId)).ToList();
                versementWithChange.AddRange(newVersementOPS);
            }
            _genereWarningsDeclaree(versementWithChange, errorContainer);
        }

        public override void ControleRegenererVersement(UbiErrorContainer errorContainer)
        {
            // Warns whenever the current query returns at least one delegated versement, changed
            // or not. The stored list matters only for the early return when both lists are empty.
            List<IVersementOpsDSN> versementOPSNew = MainManager.DeclarationDSNManager.GetVersementOpsDSNs($"IdDsnOrigine.ToString() = '{DSNStockee.InstanceId}' ", null, null)
                                             .Where(x => x.IdEtablissementOrigine != x.IdEtablissementPayeur)
                                             .ToList();
            if (_listeVersementOPS.Count == 0 && versementOPSNew.Count == 0)
            {
                return;
            }
            _genereWarningsDeclaree(versementOPSNew, errorContainer);
        }

        public override void ControleSuppressionVersement(UbiErrorContainer errorContainer, List<Guid> versements)
        {
            // Appends to the caller's list the distinct payer establishment ids of this DSN's
            // delegated versements. The list is only extended, so ids already in it can appear
            // again.
            List<IVersementOpsDSN> versementOPSNew = MainManager.DeclarationDSNManager.GetVersementOpsDSNs($"IdDsnOrigine.ToString() = '{DSNStockee.InstanceId}' ", null, null)
                                             .Where(x => x.IdEtablissementOrigine != x.IdEtablissementPayeur)
                                             .ToList();

            if (versementOPSNew.Count == 0)
            {
                return;
            }
            IEnumerable<Guid> idEtablissementsPayeurs = versementOPSNew.Select(versement => versement.IdEtablissementPayeur).ToList().Distinct();
            versements.AddRange(idEtablissementsPayeurs);
        }

        /// <summary>
        /// Returns the same text that _genereWarningsDeclaree adds as a warning.
        /// </summary>
        public override string ConstruitMessageDeclarationSupprimee()
        {
            return "Attention, votre dossier comporte un ou plusieurs établissement(s) qui sont en délégation de paiement pour un ou plusieurs établissement(s), vous devez actualiser la DSN de votre Siret payeur à la fin de vos traitements.";
        }
        /// <summary>
        /// Adds one warning when the list has any item; an empty list adds nothing.
        /// </summary>
        void _genereWarningsDeclaree(List<IVersementOpsDSN> versementsQuiOntChange, UbiErrorContainer errorContainer)
        {
            if (versementsQuiOntChange.Count > 0)
            {
                errorContainer.AddWarning("Attention, votre dossier comporte un ou plusieurs établissement(s) qui sont en délégation de paiement pour un ou plusieurs établissement(s), vous devez actualiser la DSN de votre Siret payeur à la fin de vos traitements.");
            } 
        }

        /// <summary>
        /// Surcharge de la méthode du bordereau cotisations due au format DSN
        /// Genere les rubriques du tableau des bordereaux avec le cache
        /// </summary>
        /// <param name="parametres">Paramètres du groupe à générer</param>
        /// <param name="debutPeriode">Début de période à prendre en compte</param>
        /// <param name="finPeriode">Fin de période à prendre en compte</param>
        /// <returns>True si le groupe à été généré/actualisé</returns>
        protected override bool TraiteBordereauCotisationDue(
            DSNPaieParametres parametres,
            DateTime? debutPeriode,
            DateTime? finPeriode)
        {
            // Base bordereaux are processed first, then those of the other caisses. In generation,
            // an empty group is added only when neither step produced a group; in refresh, the
            // keyless subgroups are refreshed in every case. The method returns true on every
            // path.
            bool traite = base.TraiteBordereauCotisationDue(parametres, debutPeriode, finPeriode);
            bool traiteBordereauCotisationDueAutresCaisses = TraiteBordereauCotisationDueAutresCaisses(parametres.GroupeCached,
                                                                                                        parametres.SourceInitiale,
                                                                                                        parametres.Noeud,
                                                                                                        parametres.Parent,
                                                                                                        parametres.IdObjetPaie,
                                                                                                        debutPeriode,
                                                                                                        finPeriode,
                                                                                                        parametres.GroupesCachedActualisation,
                                                                                                        parametres.RubriquesCachedActualisation);

            if (Mode == DADSUMode.Generation)
            {
                if (!traiteBordereauCotisationDueAutresCaisses && !traite)
                {
                    AjouteGroupeSansCle(parametres, debutPeriode, finPeriode);
                }
            }
            else
            {

                ActualiseSousGroupeMultipleSansCle(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent,
                                                    parametres.IdObjetPaie, debutPeriode, finPeriode, parametres.GroupesCachedActualisation,
                                                    parametres.RubriquesCachedActualisation);
            }
            return true;
        }

        /// <summary>
        /// Builds zero Urssaf bordereaux for a neant DSN of the general regime. They come from the
        /// reference DSN's Urssaf bordereaux when a reference exists, otherwise from the configured
        /// Urssaf OPS. Any other regime gives an empty list, and an entry identical to one already
        /// listed is dropped.
        /// </summary>
        private List<BordereauCotisationDSNCached> TraiteBordereauxPourNeant()
        {
            List<BordereauCotisationDSNCached> bordereauxOpsDSNCached = new List<BordereauCotisationDSNCached>();
            // The rattachement month moves one month ahead only when both the neant decalage and
            // the period's allowed decalage are true. Example: a March DSN with both set gets
            // bordereaux from the first to the last day of April; otherwise they cover March.
            bool DecalageEnMois = DecalagePaieDsnNeant && PeriodeEstEnDecalagePaieAutoriseSurDSN;
            if (_dsnReferenceNeantPaieManager != null && DsnStockeeMensuelle.Regime == RegimeDeclarationDSN.General)
            {
                IDSNMensuelle dsnMensuelleReference = _dsnReferenceNeantPaieManager.Dsn.DsnStockeeMensuelle;
                List<FDSNVersement> bordereauxDeclaration = _dsnReferenceNeantPaieManager.Dsn.Getborderaux();
                TypeOrganismeEnum typeOrganisme = TypeOrganismeEnum.Autre;
                foreach (FDSNBordereau bordereauEnNeant in from FDSNVersement bordereau in bordereauxDeclaration
                                                           select bordereau)
                {
                    if (Enum.TryParse(bordereauEnNeant.TypeOrganisme, out typeOrganisme) && typeOrganisme == TypeOrganismeEnum.Urssaf)
                    {
                        BordereauCotisationDSNCached bordereauNeant = new BordereauCotisationDSNCached();
                        bordereauNeant.TypeOrganisme = typeOrganisme;
                        bordereauNeant.IdentifiantOPS = bordereauEnNeant.IdOPS;
                        bordereauNeant.EntiteAffectation = bordereauEnNeant.EntiteAffectation;
                        bordereauNeant.Montant = 0;
                        bordereauNeant.DateDebutRattachement = DecalageEnMois ? DsnStockeeMensuelle.Date.AddMonths(1).BegOfMonth : DsnStockeeMensuelle.Date.BegOfMonth;
                        bordereauNeant.DateFinRattachement = DecalageEnMois ? DsnStockeeMensuelle.Date.AddMonths(1).EndOfMonth : DsnStockeeMensuelle.Date.EndOfMonth;

                        if (BordereauIdentiqueExiste(bordereauxOpsDSNCached, bordereauNeant) == null)
                        {
                            bordereauxOpsDSNCached.Add(bordereauNeant);
                        }
                    }
                }
            }
            else if (DSNStockee.Regime == RegimeDeclarationDSN.General)
            {
                foreach (InfosOps ops in ListeOpsRegimeGeneral)
                {
                    if (ops.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                    {
                        BordereauCotisationDSNCached bordereauNeant = new BordereauCotisationDSNCached();
                        bordereauNeant.TypeOrganisme = ops.TypeOrganisme.Value;
                        bordereauNeant.IdentifiantOPS = ops.IdOps;
                        bordereauNeant.DateDebutRattachement = DecalageEnMois ? DsnStockeeMensuelle.Date.AddMonths(1).BegOfMonth : DsnStockeeMensuelle.Date.BegOfMonth;
                        bordereauNeant.DateFinRattachement = DecalageEnMois ? DsnStockeeMensuelle.Date.AddMonths(1).EndOfMonth : DsnStockeeMensuelle.Date.EndOfMonth;

                        if (BordereauIdentiqueExiste(bordereauxOpsDSNCached, bordereauNeant) == null)
                        {
                            bordereauxOpsDSNCached.Add(bordereauNeant);
                        }
                    }
                }
            }
            return bordereauxOpsDSNCached;
        }

        /// <summary>
        /// Supprime les bordereaux de la liste des bordereaux neant s'ils existent déjà
        /// </summary>
        /// <param name="BordereauxOpsDSNCached"></param>
        /// <param name="bordereauxOpsDSNCachedNeant"></param>
        private void ElimineBordereauxExistants(List<BordereauCotisationDSNCached> BordereauxOpsDSNCached, List<BordereauCotisationDSNCached> bordereauxOpsDSNCachedNeant)
        {
            // This match compares delegation codes with plain equality, so null and empty differ,
            // and it ignores organisme type, payment mode and payer SIRET. For each computed
            // bordereau, at most the first matching neant bordereau is removed from the neant list
            // in place.
            if (bordereauxOpsDSNCachedNeant.Count > 0)
            {
                foreach (BordereauCotisationDSNCached bordereau in BordereauxOpsDSNCached)
                {
                    BordereauCotisationDSNCached bordereauExistant = bordereauxOpsDSNCachedNeant.Find(
                        bordereauNeant => bordereauNeant.CodeDelegataireGestion == bordereau.CodeDelegataireGestion
                                        && bordereauNeant.DateDebutRattachement == bordereau.DateDebutRattachement
                                        && bordereauNeant.DateFinRattachement == bordereau.DateFinRattachement
                                        && bordereauNeant.EntiteAffectation == bordereau.EntiteAffectation
                                        && bordereauNeant.IdentifiantOPS == bordereau.IdentifiantOPS);
                    if (bordereauExistant != null)
                    {
                        bordereauxOpsDSNCachedNeant.Remove(bordereauExistant);
                    }
                }
            }

        }

        /// <summary>
        /// Traite une éventuelle surcharge du bordereau aux autres caisses (format DSN) :
        /// - On filtre d'abord pour n'avoir que les bordereaux urssaf
        /// - On fait le break pour les autres caisses qui ne génèrent pas de bordereaux
        /// </summary>
        private bool TraiteBordereauCotisationDueAutresCaisses(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            // Only monthly DSNs get these bordereaux; any other nature returns false, so the base
            // result alone decides.
            if (DSNNature != NatureDSN.DSNMensuelle)
            {
                return false;
            }
            List<BordereauCotisationDSNCached> bordereauxOpsDSNCachedNeant = null;
            if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DSNStockee, MainManager))
            {
                bordereauxOpsDSNCachedNeant = TraiteBordereauxPourNeant();
            }
            bool traite = false;
            List<InfosOps> ListeOps = DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
            // Computed bordereaux come from the helper with the assignment-entity correspondences.
            // Neant bordereaux that have a computed match are dropped, and the rest are appended.
            List<BordereauCotisationDSNCached> bordereauxOpsDSNCached = VersementOpsDSNHelper.GetBordereauxCotisationsDues(this, GetEtablissement(),
                                                                                                                            ListeOps, ListeOCPourAdhesion,
                                                                                                                            GetCorrespondancesEntiteAffectation());
            if (bordereauxOpsDSNCachedNeant != null)
            {
                ElimineBordereauxExistants(bordereauxOpsDSNCached, bordereauxOpsDSNCachedNeant);
                bordereauxOpsDSNCached.AddRange(bordereauxOpsDSNCachedNeant);
            }
            foreach (BordereauCotisationDSNCached bordereauCotisationDSNCached in bordereauxOpsDSNCached
                )
            {
                // Both current-bordereau properties are set before the group is created, so they
                // describe the bordereau whose group is being built.
                // BordereauCotisationsDueEnCours is cleared after the loop.
                TypeOrganismeBordereauCotisationDueEnCours = bordereauCotisationDSNCached.TypeOrganisme;
                BordereauCotisationsDueEnCours = bordereauCotisationDSNCached;
                // The group key combines the rattachement period, OPS id, assignment entity and
                // organisme type, so two bordereaux that differ only in amount get the same key.
                ClesNatureUniteComplementaire clesGroupeBordereauxCotisations = DSNGroupeCle.GetCles_Groupe_BordereauCotisation(
                                                                                DSNGroupeCle.GetClePeriode(bordereauCotisationDSNCached.DateDebutRattachement,
                                                                                                            bordereauCotisationDSNCached.DateFinRattachement),
                                                                                bordereauCotisationDSNCached.IdentifiantOPS,
                                                                                bordereauCotisationDSNCached.EntiteAffectation,
                                                                                bordereauCotisationDSNCached.TypeOrganisme);
                if (Mode == DADSUMode.Generation)
                {
                    AjouteGroupeAvecCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie), debutPeriode, finPeriode, clesGroupeBordereauxCotisations);
                }
                else
                {
                    ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent,
                        idObjetPaie, debutPeriode, finPeriode, clesGroupeBordereauxCotisations,
                        groupesCachedActualisation, rubriquesCachedActualisation);
                }
                traite = true;
            }
            BordereauCotisationsDueEnCours = null;
            return traite;
        }

        /// <summary>
        /// Génère une action salarié
        /// </summary>
        private void GenerationActionSalarie(DSNRubriqueGroupePaie groupeDeclaration, ISalarieActionsDSN salarieAction, SxxGroupe noeudActionsSalarie,
                                                                    ListDSNGroupesCached allGroupesCachedActionSalarie, ListDSNRubriquesCached rubriquesCachedActualisation,
                                                                    ListDSNGroupesCached groupesCachedActualisation, UbiErrorContainer errorContainer)
        {
            // Creates or refreshes the group of one employee action in its own transaction, then
            // removes its cached entry from allGroupesCachedActionSalarie. Entries still in that
            // list after every action has been handled are deleted by the caller when they were
            // generated from paie.
            DSNRubriqueGroupePaie groupePrincipal = null;
            DSNGroupeCached actionSalarieCached = DSNPaieHelper.GetDSNGroupeCachedActionGratuite(salarieAction, allGroupesCachedActionSalarie, true);
            ListDSNGroupesCached groupesCachedActionSalarie = null;
            ListDSNRubriquesCached rubriquesCachedActionSalarie = null;

            using (var scope = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Generation)
                {
                    groupePrincipal = AjouteGroupePrincipal(new DSNPaieParametres(actionSalarieCached, SourceDADSU_Cahier.DSN_DONNEESENVOI, noeudActionsSalarie, groupeDeclaration), DebutPeriode, FinPeriode);
                }
                else
                {
                    FindAllDSNGroupesRubriquesEnfants(groupesCachedActualisation, rubriquesCachedActualisation, actionSalarieCached,
                        out groupesCachedActionSalarie, out rubriquesCachedActionSalarie);

                    // Refresh passes the DSN_ACTIONSALARIE source, while generation and the save
                    // use DSN_DONNEESENVOI.
                    groupePrincipal = ActualiseGroupePrincipal(actionSalarieCached, SourceDADSU_Cahier.DSN_ACTIONSALARIE, noeudActionsSalarie, groupeDeclaration,
                                                               null, DebutPeriode, FinPeriode, groupesCachedActionSalarie, rubriquesCachedActionSalarie);
                }
                SauveRubriqueGroupeRacine(groupePrincipal, SourceDADSU_Cahier.DSN_DONNEESENVOI, groupesCachedActionSalarie, rubriquesCachedActionSalarie, errorContainer);

                scope.Commit(errorContainer, true);
            }
            allGroupesCachedActionSalarie.Remove(actionSalarieCached);

        }

        /// <summary>
        /// Génère les actions salarié à partir des informations dans la Gestion Santé
        /// </summary>
        protected override void GenerationListeActionsSalarie(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation,
                                                                                    ListDSNRubriquesCached rubriquesCachedActualisation,
                                                                                    UbiDate dateDSNGeneration, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            // Generates one group per stored action whose matricule equals the code of a DSN
            // employee and whose DSN month and year equal those of dateDSNGeneration; a null date
            // matches nothing. Actions are read from the manager again for every employee.
            // Afterwards, cached action groups that were not regenerated and have the GenerePaie
            // status are deleted in one transaction.
            if (ListeSalariesDSN == null)
            {
                return;
            }
            SalarieActionsDSNEnCours = null;
            SxxGroupe noeudActionsSalarie = GetNoeudActionsGratuites();
            if (noeudActionsSalarie == null)
            {
                return;
            }
            // This list shrinks as groups are regenerated, and what remains at the end are the
            // deletion candidates.
            ListDSNGroupesCached allGroupesCachedActionSalarie = DSNPaieHelper.GetAllDSNGroupesCachedActionsGratuites(groupesCachedActualisation);
            int pourcentageInitial = pourcentageEnCours;

            foreach (FDSNSalarie salarieDSN in ListeSalariesDSN)
            {
                List<ISalarieActionsDSN> actionsSalarie = new List<ISalarieActionsDSN>();
                UbiList<ISalarieActionsDSN> actionsSalarieConnus = MainManager.DeclarationDSNManager.GetAllSalarieActionsDSNs();
                if (actionsSalarieConnus != null)
                {
                    actionsSalarie = actionsSalarieConnus.ToList().FindAll(item => item.MatriculeSalarie == salarieDSN.Code);
                }

                foreach (ISalarieActionsDSN action in actionsSalarie)
                {
                    bool dateValide = dateDSNGeneration != null
                                        && dateDSNGeneration.Year == action.DateDSN.Year
                                        && dateDSNGeneration.Month == action.DateDSN.Month;
                    if (dateValide)
                    {
                        SalarieActionsDSNEnCours = action;
                        GenerationActionSalarie(groupeDeclaration, action, noeudActionsSalarie, allGroupesCachedActionSalarie,
                                                            rubriquesCachedActualisation, groupesCachedActualisation, errorContainer);
                    }
                }

            }

            using (var scope = new UbiTransactionScope(MainManager))
            {
                foreach (var item in allGroupesCachedActionSalarie)
                {
                    if (item.StatutGroupe == StatutGroupeDSN.GenerePaie)
                    {
                        DSNRubriqueGroupePaie.DeleteDSNGroupeAncetre(item, MainManager);
                    }
                }
                scope.Commit(errorContainer, true);
            }

        }

        /// <summary>
        /// Gete le bénéficiaire en cours d'utilisation.
        /// </summary>
        /// <returns></returns>
        internal IBeneficiaireDADSU GetBeneficiaire()
        {
            return BeneficiaireEnCours;
        }

        /// <summary>
        /// Gete la selection d'honoraire en cours d'utilisation.
        /// </summary>
        /// <returns></returns>
        internal IDSNSelectionHonoraire GetSelectionHonoraire()
        {
            return SelectionHonoraireEnCours;
        }


        /// <summary>
        /// Créer un DSNGroupeBeneficiaireHonoraire, ne pas oublier d'en faire quelquechose ApresCreation/ApresActualisation
        /// </summary>
        private IDSNGroupeBeneficiaire CreateDSNGroupeBeneficiaireHonoraire(IBeneficiaireDADSU beneficiaireDADSU, int? millesime)
        {
            // Builds a new S89.G00.32 group for the beneficiary over the DSN's period, keyed by
            // the beneficiary and by the millesime, or 0 when there is none. It is not committed
            // here; CalculeSommeHonorairesBeneficiaires ties a new selection to it inside its own
            // transaction.
            IDSNGroupeBeneficiaire groupeDSN = MainManager.DeclarationDSNManager.CreateDSNGroupeBeneficiaire();
            groupeDSN.IdDSN = DSNStockee.InstanceId;
            groupeDSN.IdBeneficiaireDADSU = beneficiaireDADSU.InstanceId;
            groupeDSN.Numero = "S89.G00.32";
            groupeDSN.DebutPeriode = UbiDate.FromNullableDateTime(DebutPeriode);
            groupeDSN.FinPeriode = UbiDate.FromNullableDateTime(FinPeriode);
            groupeDSN.IdObjetPaie = beneficiaireDADSU.InstanceId;
            groupeDSN.Cle = DSNGroupeCle.CalculeCle(beneficiaireDADSU, millesime.HasValue ? millesime.Value : 0);
            groupeDSN.Millesime = millesime;
            return groupeDSN;
        }

        /// <summary>
        /// Calcul la somme des honoraires des bénéficiaire pédagogique pour le traitement des groupes des honoraires bénéficiaires DSN.
        /// </summary>
        private Dictionary<Guid, List<IDSNSelectionHonoraire>> CalculeSommeHonorairesBeneficiaires(UbiList<IDSNGroupeBeneficiaire> groupeBeneficiaires,
                                                                UbiList<IHonoraireDADSU> honorairesDADSU, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            // Ties each honoraire to a selection and a beneficiary group and sums honoraires per
            // beneficiary and millesime. Existing selections and groups start as deletion
            // candidates; each reused one is taken off, and the remaining candidates are deleted
            // before the commit. The result maps a beneficiary id to one selection per millesime,
            // each holding the added values.
            Dictionary<Guid, List<IDSNSelectionHonoraire>> valeursHonorairesParBeneficiaire = new Dictionary<Guid, List<IDSNSelectionHonoraire>>();

            List<IDSNGroupeBeneficiaire> listeGroupeBeneficiaires = groupeBeneficiaires.ToList();

            // Starts as every existing group; groups that receive an honoraire are removed, and
            // the rest are deleted at the end.
            List<IDSNGroupeBeneficiaire> groupesBeneficiairesAutomatiques = new List<IDSNGroupeBeneficiaire>(listeGroupeBeneficiaires);

            UbiList<IDSNSelectionHonoraire> selectionHonorairesExistantes = new UbiList<IDSNSelectionHonoraire>();
            foreach (IDSNGroupeBeneficiaire groupeBeneficiaire in listeGroupeBeneficiaires
                )
            {
                selectionHonorairesExistantes.AddIfNewFromCollection(groupeBeneficiaire.DSNSelectionHonoraires);
            }
            UbiList<IDSNSelectionHonoraire> selectionHonorairesASupprimer = new UbiList<IDSNSelectionHonoraire>();
            // Starts as every existing selection; reused selections are removed below, and the
            // rest are deleted at the end.
            selectionHonorairesASupprimer.AddIfNewFromCollection(selectionHonorairesExistantes);

            using (var scope = new UbiTransactionScope(MainManager))
            {
                foreach (IHonoraireDADSU honoraireDADSU in honorairesDADSU
                                              )
                {
                    IDSNSelectionHonoraire selectionHonoraireExistante = selectionHonorairesExistantes.ToList().Find(honoraire => honoraire.IdHonoraireDADSU == honoraireDADSU.InstanceId);

                    // An honoraire whose existing selection is marked Declare Non is skipped; that
                    // selection stays in the deletion list and is deleted at the end.
                    if (selectionHonoraireExistante == null || selectionHonoraireExistante.Declare != DeclareEnum.Non)
                    {
                        int? millesime;
                        millesime = null;
                        // A millesime is set when the honoraire is declared in this DSN's month
                        // but in a later year than its own date. Example: an honoraire of year N
                        // declared in the January DSN of year N+1 gets millesime N, while one
                        // declared within its own year keeps null.
                        if (honoraireDADSU.DateDeclaration != null && DSNStockee.Date.EndOfMonth == honoraireDADSU.DateDeclaration.EndOfMonth && honoraireDADSU.DateDeclaration.Year > honoraireDADSU.Date.Year)
                        {
                            millesime = honoraireDADSU.Date.Year;
                        }
                        if (selectionHonoraireExistante == null)
                        {
                            // Groups are matched on beneficiary and millesime, so one beneficiary
                            // gets separate groups for unset and for each set millesime. A missing
                            // group is created and added to the local list, so later honoraires
                            // reuse it.
                            IDSNGroupeBeneficiaire groupeBeneficiaireCorrespondant = listeGroupeBeneficiaires.Find(beneficiaire => beneficiaire.IdBeneficiaireDADSU == honoraireDADSU.IdBeneficiaireDADSU && beneficiaire.Millesime == millesime);

                            if (groupeBeneficiaireCorrespondant == null)
                            {
                                // A new group needs the beneficiary record, loaded by id, and
                                // takes this honoraire's millesime.
                                IBeneficiaireDADSU beneficiaire = MainManager.DeclarationDADSUManager.GetBeneficiaireDADSUByPK(honoraireDADSU.IdBeneficiaireDADSU);
                                groupeBeneficiaireCorrespondant = CreateDSNGroupeBeneficiaireHonoraire(beneficiaire, millesime);
                                listeGroupeBeneficiaires.Add(groupeBeneficiaireCorrespondant);
                            }

                            selectionHonoraireExistante = MainManager.DeclarationDSNManager.CreateDSNSelectionHonoraire();
                            selectionHonoraireExistante.IdDSN = DSNStockee.InstanceId;
                            selectionHonoraireExistante.IdHonoraireDADSU = honoraireDADSU.InstanceId;
                            selectionHonoraireExistante.IdDSNGroupeBeneficiaire = groupeBeneficiaireCorrespondant.InstanceId;
                            selectionHonoraireExistante.Millesime = millesime;
                        }
                        else
                        {
                            // A reused selection gets the millesime just computed and leaves the
                            // deletion list; a selection already taken off is left unchanged.
                            if (selectionHonorairesASupprimer.Contains(selectionHonoraireExistante))
                            {
                                selectionHonoraireExistante.Millesime = millesime;
                                selectionHonorairesASupprimer.Remove(selectionHonoraireExistante);
                            }

                        }
                        Guid idBeneficiaire = honoraireDADSU.IdBeneficiaireDADSU;
                        List<IDSNSelectionHonoraire> valeurs = null;
                        IDSNGroupeBeneficiaire groupeBeneficiaire = null;

                        // The first honoraire of a beneficiary resets its selection's values
                        // before adding its own, so sums start from nothing on each run.
                        if (!valeursHonorairesParBeneficiaire.TryGetValue(idBeneficiaire, out valeurs))
                        {
                            valeurs = new List<IDSNSelectionHonoraire>() { selectionHonoraireExistante };
                            selectionHonoraireExistante.RazValeurs();
                            selectionHonoraireExistante.AddValeurs(honoraireDADSU);
                            groupeBeneficiaire = selectionHonoraireExistante.DSNGroupeBeneficiaire;
                            valeursHonorairesParBeneficiaire.Add(idBeneficiaire, valeurs);
                        }
                        else
                        {
                            // Later honoraires go into the selection with the same millesime when
                            // one is listed; otherwise this honoraire's selection is reset and
                            // added as the one for its millesime. Example: two unset-millesime
                            // honoraires of one beneficiary both go through AddValeurs into the
                            // first one's selection.
                            IDSNSelectionHonoraire valeurBeneficiaire = valeurs.Find(hono => hono.Millesime == millesime);

                            if (valeurBeneficiaire != null)
                            {
                                groupeBeneficiaire = valeurBeneficiaire.DSNGroupeBeneficiaire;
                                valeurBeneficiaire.AddValeurs(honoraireDADSU);
                            }
                            else
                            {
                                groupeBeneficiaire = selectionHonoraireExistante.DSNGroupeBeneficiaire;
                                selectionHonoraireExistante.RazValeurs();
                                selectionHonoraireExistante.AddValeurs(honoraireDADSU);
                                valeurs.Add(selectionHonoraireExistante);
                            }
                        }
                        // The group used by this honoraire is kept by taking it off the
                        // automatic-deletion list.
                        if (groupesBeneficiairesAutomatiques.Contains(groupeBeneficiaire))
                        {
                            groupesBeneficiairesAutomatiques.Remove(groupeBeneficiaire);
                        }
                    }
                }

                // Deletions run inside the same transaction as the creations above, and all are
                // committed together.
                selectionHonorairesASupprimer.ToList().ForEach(h => h.Delete());
                groupesBeneficiairesAutomatiques.ToList().ForEach(h => h.Delete());
                scope.Commit(errorContainer, true);
            }

            return valeursHonorairesParBeneficiaire;
        }

        /// <summary>
        /// Génère le groupe de l'honorairebénéficiaire passé en paramètre
        /// </summary>
        private DSNRubriqueGroupePaie GenerationHonorairesBeneficiaire(IBeneficiaireDADSU beneficiaireDADSU, int millesime, DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached allGroupeCachedHonorairesBeneficiaire,
                                                SxxGroupe noeudHonoraireBeneficiaire, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            // Creates or refreshes the group for one beneficiary and millesime in its own
            // transaction, using DSN_HONORAIRES in both modes. It then removes its cached entry
            // from the list and returns the group. A null beneficiary with millesime 0 is used for
            // the default group.
            DSNRubriqueGroupePaie groupePrincipal = null;
            DSNGroupeCached honorairesBeneficiaireCached = DSNPaieHelper.GetDSNGroupeCachedBeneficiaireHonoraire(beneficiaireDADSU, millesime, allGroupeCachedHonorairesBeneficiaire, true);
            ListDSNGroupesCached groupesCachedHonoraireBeneficiaire = null;
            ListDSNRubriquesCached rubriquesCachedHonoraireBeneficiaire = null;

            using (var scope = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Generation)
                {
                    groupePrincipal = AjouteGroupePrincipal(new DSNPaieParametres(honorairesBeneficiaireCached, SourceDADSU_Cahier.DSN_HONORAIRES, noeudHonoraireBeneficiaire, groupeDeclaration), DebutPeriode, FinPeriode);
                }
                else
                {

                    FindAllDSNGroupesRubriquesEnfants(allGroupeCachedHonorairesBeneficiaire, rubriquesCachedActualisation, honorairesBeneficiaireCached,
                        out groupesCachedHonoraireBeneficiaire, out rubriquesCachedHonoraireBeneficiaire);

                    groupePrincipal = ActualiseGroupePrincipal(honorairesBeneficiaireCached, SourceDADSU_Cahier.DSN_HONORAIRES, noeudHonoraireBeneficiaire, groupeDeclaration,
                                                               null, DebutPeriode, FinPeriode, groupesCachedHonoraireBeneficiaire, rubriquesCachedHonoraireBeneficiaire);
                }

                SauveRubriqueGroupeRacine(groupePrincipal, SourceDADSU_Cahier.DSN_HONORAIRES, groupesCachedHonoraireBeneficiaire, rubriquesCachedHonoraireBeneficiaire, errorContainer);

                scope.Commit(errorContainer, true);
            }

            allGroupeCachedHonorairesBeneficiaire.Remove(honorairesBeneficiaireCached);

            return groupePrincipal;
        }

        /// <summary>
        /// Deletes, in one transaction, each cached group left in the list whose status is
        /// GenerePaie; groups with any other status are kept. Callers pass the list after removing
        /// the groups they regenerated.
        /// </summary>
        private void CleanGroupesGenerePaie(ListDSNGroupesCached allGroupeCached, UbiErrorContainer errorContainer)
        {
            using (var scope = new UbiTransactionScope(MainManager))
            {
                foreach (var item in allGroupeCached)
                {
                    if (item.StatutGroupe == StatutGroupeDSN.GenerePaie)
                    {
                        DSNRubriqueGroupePaie.DeleteDSNGroupeAncetre(item, MainManager);
                    }
                }
                scope.Commit(errorContainer, true);
            }
        }

        /// <summary>
        /// Génère les groupes des honoraires des bénéficiaires pédagogiques
        /// </summary>
        private void GenerationHonorairesBeneficiaires(DSNRubriqueGroupePaie groupeDeclaration, IEtablissement etablissement, IEtablissementDADSU etablissementDADSU,
                            UbiList<IBeneficiaireDADSU> beneficiaires, UbiList<IHonoraireDADSU> honorairesDADSU, SxxGroupe noeudHonorairesBeneficiaire,
                            ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            // Sums honoraires first, then generates one group per selection, walking beneficiaries
            // in the order given and their selections in list order. BeneficiaireEnCours and
            // SelectionHonoraireEnCours are set only during each generation call, so
            // GetBeneficiaire and GetSelectionHonoraire return them only then.
            ListDSNGroupesCached allGroupeCachedHonorairesBeneficiaire = DSNPaieHelper.GetAllDSNGroupesCachedBeneficiaireHonoraires(groupesCachedActualisation);
            int countHonoBeneficiaireCached = 0; //nombre d'honoraires beneficiaire generé

            Dictionary<Guid, List<IDSNSelectionHonoraire>> honorairesBeneficiaires = CalculeSommeHonorairesBeneficiaires(DSNStockee.DSNGroupeBeneficiaires,
                                                                                                                        honorairesDADSU, errorContainer);

            if (honorairesBeneficiaires?.Count > 0)
            {
                foreach (IBeneficiaireDADSU beneficiaire in beneficiaires)
                {
                    List<IDSNSelectionHonoraire> listHonorairesBeneficiaire = null;
                    if (honorairesBeneficiaires.TryGetValue(beneficiaire.InstanceId, out listHonorairesBeneficiaire))
                    {
                        foreach (IDSNSelectionHonoraire honoraire in listHonorairesBeneficiaire)
                        {
                            countHonoBeneficiaireCached++;
                            SelectionHonoraireEnCours = honoraire;
                            BeneficiaireEnCours = beneficiaire;
                            // A selection without millesime is generated with millesime 0, the
                            // same value CreateDSNGroupeBeneficiaireHonoraire uses in its key.
                            DSNRubriqueGroupePaie honoraireBeneficiaire = GenerationHonorairesBeneficiaire(beneficiaire, honoraire.Millesime.HasValue? honoraire.Millesime.Value : 0, groupeDeclaration, allGroupeCachedHonorairesBeneficiaire,
                                                                    noeudHonorairesBeneficiaire, groupesCachedActualisation, rubriquesCachedActualisation, errorContainer);
                            SelectionHonoraireEnCours = null;
                            BeneficiaireEnCours = null;
                        }
                    }
                }
            }

            //Crée un groupe par défaut s'il n'y a rien
            if (countHonoBeneficiaireCached == 0)
            {
                // When no honoraire group was generated, a default group with no beneficiary is
                // still generated, so the node always gets one group.
                GenerationHonorairesBeneficiaire(null, 0, groupeDeclaration, allGroupeCachedHonorairesBeneficiaire, noeudHonorairesBeneficiaire,
                                                 groupesCachedActualisation, rubriquesCachedActualisation, errorContainer);
            }
            // Cleanup runs last, so groups regenerated above are no longer in the list and are not
            // deleted.
            CleanGroupesGenerePaie(allGroupeCachedHonorairesBeneficiaire, errorContainer);

        }

        /// <summary>
        /// Génère ou met à jour les groupes des beneficiaires honoraires.
        /// </summary>
        /// <param name="parametresGenerationActualisation">Paramètres</param>
        /// <param name="enRetardUniquement">True pour ne ramener que les honoraires en retard. False pour ramener tous les honoraires soumis.</param>
        public void GenerationBeneficiairesHonoraires(DSNPaieParametresGenerationActualisation parametresGenerationActualisation, bool enRetardUniquement,
                                                        ref int pourcentageEnCours)
        {
            //Gestion honoraires
            SxxGroupe noeudHonoraireBeneficiaire = GetNoeudBeneficiaireHonoraires();
            // Nothing is generated when the cahier has no beneficiary-honoraires node. The period
            // bounds come from GetPeriodeHonorairesBeneficiaires for this monthly DSN and
            // establishment, and the DSN date and enRetardUniquement are passed on to the
            // honoraire query.
            if (noeudHonoraireBeneficiaire == null)
            {
                return;
            }

            int pourcentageInitial = pourcentageEnCours;
            Tuple<UbiDate, UbiDate> periodeHonorairesBeneficiaires = DSNPaieHelper.GetPeriodeHonorairesBeneficiaires((IDSNMensuelle)DSNStockee, EtablissementDADSUEnCours, MainManager);
            UbiDate debutPeriodeHonorairesBeneficiaires = periodeHonorairesBeneficiaires.Item1;
            UbiDate finPeriodeHonorairesBeneficiaires = periodeHonorairesBeneficiaires.Item2;
            GenerationHonorairesBeneficiaires(parametresGenerationActualisation.GroupeDeclaration, EtablissementEnCours, EtablissementDADSUEnCours,
                                                  PaieQueriesHelper.GetEtablissementDADSUBeneficiaires(EtablissementDADSUEnCours, MainManager),
                                                  PaieQueriesHelper.GetEtablissementDADSUHonorairesPeriodeAvecHonorairesRetard(
                                                                                EtablissementDADSUEnCours, debutPeriodeHonorairesBeneficiaires,
                                                                                finPeriodeHonorairesBeneficiaires, DsnStockeeMensuelle.Date, enRetardUniquement, MainManager),
                                                  noeudHonoraireBeneficiaire, parametresGenerationActualisation.GroupesCachedActualisation,
                                                  parametresGenerationActualisation.RubriquesCachedActualisation, parametresGenerationActualisation.ErrorContainer);

        }

        /// <summary>
        /// Génère les groupes déclaratifs faisant partie du bloc 21 lui-même au bloc 20 de la DSN.
        /// </summary>
        /// <param name="parametresGenerationActualisation">Paramètres de génération.</param>
        /// <param name="pourcentageEnCours">Pourcentage de progression en cours.</param>
        public override bool GenereBlocsNiveauDeclarationEnvoi(DSNPaieParametresGenerationActualisation parametresGenerationActualisation,
                                                                ref int pourcentageEnCours)
        {
            // Base blocks come first, and a false from them stops everything. For monthly DSNs,
            // the progress callback may ask to stop, which returns false. Otherwise honoraires are
            // generated, and any error-severity entry in the container makes the result false.
            if (!base.GenereBlocsNiveauDeclarationEnvoi(parametresGenerationActualisation, ref pourcentageEnCours))
            {
                return false;
            }
            if (parametresGenerationActualisation.NatureDSN == NatureDSN.DSNMensuelle)
            {
                //heure affichage
                if (_afficheProgressionAndStop("Honoraires ...",
                   pourcentageEnCours))
                {
                    return false;
                }


                // enRetardUniquement is the negation of the helper's answer, so only late
                // honoraires are taken when the helper returns false.
                bool enRetardUniquement = !DSNPaieHelper.GenerationHonorairesBeneficiaires(DSNStockee as IDSNMensuelle, EtablissementDADSUEnCours, MainManager);

                GenerationBeneficiairesHonoraires(parametresGenerationActualisation, enRetardUniquement, ref pourcentageEnCours);

                if (parametresGenerationActualisation.ErrorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Actualise les groupes déclaratifs faisant partie du bloc 21 lui-même au bloc 20 de la DSN.
        /// </summary>
        /// <param name="parametresGenerationActualisation">Paramètres d'actualisation.</param>
        /// <param name="pourcentageEnCours">Pourcentage de progression en cours.</param>
        public override bool ActualiseBlocsNiveauDeclarationEnvoi(DSNPaieParametresGenerationActualisation parametresGenerationActualisation,
                                                                  ref int pourcentageEnCours)
        {
            // Same sequence as generation without the progress check;
            // GenerationBeneficiairesHonoraires chooses between adding and refreshing from Mode.
            if (!base.ActualiseBlocsNiveauDeclarationEnvoi(parametresGenerationActualisation, ref pourcentageEnCours))
            {
                return false;
            }
            if (parametresGenerationActualisation.NatureDSN == NatureDSN.DSNMensuelle)
            {
                bool enRetardUniquement = !DSNPaieHelper.GenerationHonorairesBeneficiaires(DSNStockee as IDSNMensuelle, EtablissementDADSUEnCours, MainManager);

                GenerationBeneficiairesHonoraires(parametresGenerationActualisation, enRetardUniquement, ref pourcentageEnCours);

                if (parametresGenerationActualisation.ErrorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Génère une option salarié
        /// </summary>
        private void GenerationOptionSalarie(DSNRubriqueGroupePaie groupeDeclaration, ISalarieOptionsDSN salarieOption, SxxGroupe noeudOptionsSalarie,
                                                                    ListDSNGroupesCached allGroupesCachedOptionSalarie, ListDSNRubriquesCached rubriquesCachedActualisation,
                                                                    ListDSNGroupesCached groupesCachedActualisation, UbiErrorContainer errorContainer)
        {
            // Same steps as GenerationActionSalarie for one option: add or refresh under its node,
            // save, commit, then drop the cached entry. Here refresh looks for children in
            // allGroupesCachedOptionSalarie and uses the DSN_OPTIONSURTITRE source.
            DSNRubriqueGroupePaie groupePrincipal = null;
            DSNGroupeCached optionSalarieCached = DSNPaieHelper.GetDSNGroupeCachedOptionsSurTitre(salarieOption, allGroupesCachedOptionSalarie, true);
            ListDSNGroupesCached groupesCachedOptionSalarie = null;
            ListDSNRubriquesCached rubriquesCachedOptionSalarie = null;

            using (var scope = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Generation)
                {
                    groupePrincipal = AjouteGroupePrincipal(new DSNPaieParametres(optionSalarieCached, SourceDADSU_Cahier.DSN_DONNEESENVOI, noeudOptionsSalarie, groupeDeclaration), DebutPeriode, FinPeriode);
                }
                else
                {
                    FindAllDSNGroupesRubriquesEnfants(allGroupesCachedOptionSalarie, rubriquesCachedActualisation, optionSalarieCached,
                        out groupesCachedOptionSalarie, out rubriquesCachedOptionSalarie);

                    groupePrincipal = ActualiseGroupePrincipal(optionSalarieCached, SourceDADSU_Cahier.DSN_OPTIONSURTITRE, noeudOptionsSalarie, groupeDeclaration,
                                                               null, DebutPeriode, FinPeriode, groupesCachedOptionSalarie, rubriquesCachedOptionSalarie);
                }
                SauveRubriqueGroupeRacine(groupePrincipal, SourceDADSU_Cahier.DSN_DONNEESENVOI, groupesCachedOptionSalarie, rubriquesCachedOptionSalarie, errorContainer);

                scope.Commit(errorContainer, true);
            }
            allGroupesCachedOptionSalarie.Remove(optionSalarieCached);

        }

        /// <summary>
        /// Génère les Options salarié à partir des informations dans la Gestion Santé
        /// </summary>
        protected override void GenerationListeOptionsSalarie(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation,
                                                                                    ListDSNRubriquesCached rubriquesCachedActualisation,
                                                                                    UbiDate dateDSNGeneration, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            // Options are chosen like actions: those of DSN employees, matched by matricule, whose
            // DSN month and year equal those of dateDSNGeneration. Leftover GenerePaie option
            // groups are deleted through CleanGroupesGenerePaie.
            if (ListeSalariesDSN == null)
            {
                return;
            }
            SalarieOptionsDSNEnCours = null;
            SxxGroupe noeudOptionsSalarie = GetNoeudOptionsSurTitres();
            if (noeudOptionsSalarie == null)
            {
                return;
            }
            ListDSNGroupesCached allGroupesCachedOptionSalarie = DSNPaieHelper.GetAllDSNGroupesCachedOptionsSurTitre(groupesCachedActualisation);
            int pourcentageInitial = pourcentageEnCours;

            foreach (FDSNSalarie salarieDSN in ListeSalariesDSN)
            {
                List<ISalarieOptionsDSN> optionSalarie = new List<ISalarieOptionsDSN>();
                UbiList<ISalarieOptionsDSN> optionSalarieConnus = MainManager.DeclarationDSNManager.GetAllSalarieOptionsDSNs();
                if (optionSalarieConnus != null)
                {
                    optionSalarie = optionSalarieConnus.ToList().FindAll(item => item.MatriculeSalarie == salarieDSN.Code);
                }

                foreach (ISalarieOptionsDSN option in optionSalarie)
                {
                    bool dateValide = dateDSNGeneration != null
                                        && dateDSNGeneration.Year == option.DateDSN.Year
                                        && dateDSNGeneration.Month == option.DateDSN.Month;
                    if (dateValide)
                    {
                        SalarieOptionsDSNEnCours = option;
                        GenerationOptionSalarie(groupeDeclaration, option, noeudOptionsSalarie, allGroupesCachedOptionSalarie,
                                                            rubriquesCachedActualisation, groupesCachedActualisation, errorContainer);
                    }
                }

            }

            CleanGroupesGenerePaie(allGroupesCachedOptionSalarie, errorContainer);
        }

        /// <summary>
        /// Génère un bon de souscription salarié
        /// </summary>
        private void GenerationBonSouscriptionSalarie(DSNRubriqueGroupePaie groupeDeclaration, ISalarieBonsSouscriptionDSN salarieBonSouscription, SxxGroupe noeudBonSouscriptionSalarie,
                                                                    ListDSNGroupesCached allGroupesCachedBonSouscriptionSalarie, ListDSNRubriquesCached rubriquesCachedActualisation,
                                                                    ListDSNGroupesCached groupesCachedActualisation, UbiErrorContainer errorContainer)
        {
            // Same steps as for options, for one bon de souscription; refresh uses the
            // DSN_BONSOUSCRIPTIONCREATEURENTREPRISE source and looks for children in
            // allGroupesCachedBonSouscriptionSalarie.
            DSNRubriqueGroupePaie groupePrincipal = null;
            DSNGroupeCached bonSouscriptionSalarieCached = DSNPaieHelper.GetDSNGroupeCachedBonsSouscription(salarieBonSouscription, allGroupesCachedBonSouscriptionSalarie, true);
            ListDSNGroupesCached groupesCachedBonSouscriptionSalarie = null;
            ListDSNRubriquesCached rubriquesCachedBonSouscriptionSalarie = null;

            using (var scope = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Generation)
                {
                    groupePrincipal = AjouteGroupePrincipal(new DSNPaieParametres(bonSouscriptionSalarieCached, SourceDADSU_Cahier.DSN_DONNEESENVOI, noeudBonSouscriptionSalarie, groupeDeclaration), DebutPeriode, FinPeriode);
                }
                else
                {
                    FindAllDSNGroupesRubriquesEnfants(allGroupesCachedBonSouscriptionSalarie, rubriquesCachedActualisation, bonSouscriptionSalarieCached,
                        out groupesCachedBonSouscriptionSalarie, out rubriquesCachedBonSouscriptionSalarie);

                    groupePrincipal = ActualiseGroupePrincipal(bonSouscriptionSalarieCached, SourceDADSU_Cahier.DSN_BONSOUSCRIPTIONCREATEURENTREPRISE,
                         noeudBonSouscriptionSalarie, groupeDeclaration, null, DebutPeriode, FinPeriode, groupesCachedBonSouscriptionSalarie, rubriquesCachedBonSouscriptionSalarie);
                }
                SauveRubriqueGroupeRacine(groupePrincipal, SourceDADSU_Cahier.DSN_DONNEESENVOI, groupesCachedBonSouscriptionSalarie, rubriquesCachedBonSouscriptionSalarie, errorContainer);

                scope.Commit(errorContainer, true);
            }
            allGroupesCachedBonSouscriptionSalarie.Remove(bonSouscriptionSalarieCached);

        }

        /// <summary>
        /// Génère les Bons Souscription salarié à partir des informations dans la Gestion Santé
        /// </summary>
        protected override void GenerationListeBonsSouscriptionSalarie(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation,
                                                                                    ListDSNRubriquesCached rubriquesCachedActualisation,
                                                                                    UbiDate dateDSNGeneration, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            // Bons de souscription are chosen by matricule and DSN month and year, as for actions,
            // and leftover GenerePaie groups are deleted at the end.
            if (ListeSalariesDSN == null)
            {
                return;
            }
            SalarieBonsSouscriptionDSNEnCours = null;
            SxxGroupe noeudBonSouscriptionSalarie = GetNoeudBonsSouscriptionCreateurEntreprise();
            if (noeudBonSouscriptionSalarie == null)
            {
                return;
            }
            ListDSNGroupesCached allGroupesCachedBonSouscriptionSalarie = DSNPaieHelper.GetAllDSNGroupesCachedBonsSouscription(groupesCachedActualisation);
            int pourcentageInitial = pourcentageEnCours;

            foreach (FDSNSalarie salarieDSN in ListeSalariesDSN)
            {
                List<ISalarieBonsSouscriptionDSN> bonsSouscriptionSalarie = new List<ISalarieBonsSouscriptionDSN>();
                UbiList<ISalarieBonsSouscriptionDSN> bonsSouscriptionSalarieConnus = MainManager.DeclarationDSNManager.GetAllSalarieBonsSouscriptionDSNs();
                if (bonsSouscriptionSalarieConnus != null)
                {
                    bonsSouscriptionSalarie = bonsSouscriptionSalarieConnus.ToList().FindAll(item => item.MatriculeSalarie == salarieDSN.Code);
                }

                foreach (ISalarieBonsSouscriptionDSN bonsSouscription in bonsSouscriptionSalarie)
                {
                    bool dateValide = dateDSNGeneration != null
                                        && dateDSNGeneration.Year == bonsSouscription.DateDSN.Year
                                        && dateDSNGeneration.Month == bonsSouscription.DateDSN.Month;
                    if (dateValide)
                    {
                        SalarieBonsSouscriptionDSNEnCours = bonsSouscription;
                        GenerationBonSouscriptionSalarie(groupeDeclaration, bonsSouscription, noeudBonSouscriptionSalarie, allGroupesCachedBonSouscriptionSalarie,
                                                            rubriquesCachedActualisation, groupesCachedActualisation, errorContainer);
                    }
                }

            }

            CleanGroupesGenerePaie(allGroupesCachedBonSouscriptionSalarie, errorContainer);
        }

        #region Base assujettie décalage 

        /// <summary>
        /// A base is generated whenever an OC pass is running, or the current employee is not under
        /// the 15th-with-decalage rule. Only for such an employee outside an OC pass does
        /// NatureBaseAssujettieATraiter decide per nature. Because of the || order, that check,
        /// which may query bulletins, runs only in this last case.
        /// </summary>
        public override bool GenereBaseAssujettie(string codeNature)
        {
            return TraitementBaseAssujettieOCEnCours || EcheanceExigibiliteSalarieEnCours != EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage
                || NatureBaseAssujettieATraiter(codeNature);
        }

        public override void InitGenerationBaseAssujettie(bool pourOC, bool enDecalagePaie)
        {
            // The base init runs first, then the OC flag is stored for GenereBaseAssujettie. An OC
            // pass clears the OC contract exclusions and inclusions and the caisse exclusions so
            // they are queried again per caisse. A non-OC pass clears the per-nature decalage
            // cache, the caisse exclusions and the OC contract inclusions, leaving the OC contract
            // exclusions as they were.
            base.InitGenerationBaseAssujettie(pourOC, enDecalagePaie);
            TraitementBaseAssujettieOCEnCours = pourOC;
            if (pourOC)
            {
                // on remet tout à null et requery à chaque caisse
                ListeIDContratsOCExclus = null;
                ListeIDCaissesExclus = null;
                ListeIDContratsOCInclus = null;
            }
            else
            {
                _naturesBaseAssujettieMultiParametrageDecalage = null;
                ListeIDCaissesExclus = null;
                ListeIDContratsOCInclus = null;
            }

        }

        /// <summary>
        /// Works out how the caisses behind a nature's rubrics are set for payroll decalage. The
        /// result tells whether any caisse was found (Parametrage) and whether caisses disagree
        /// (ParametrageMultiple); for a single agreed setting it also holds that setting's mode,
        /// and otherwise the mode stays Automatique.
        /// </summary>
        public ParametrageDecalageNature ParametragesDecalagePaieRubriques(string codeNature)
        {
            List<string> listeRubriqueCalculCotisation = new List<string>();

            ICalculDSN calculCotisation = GetCalculDSN("S21.G00.78.004");
            List<KeyBulletin> keysBulletin = new List<KeyBulletin>();
            if (GetPayslipCurrentKey() != null)
            {
                keysBulletin.Add(GetPayslipCurrentKey());
            }
            // on recupere les ID des rubriques de cotisation pour ce calcul
            List<Guid> ListIdRubriquesCategorieCotisation = new List<Guid>();
            // The nature's rubric ids come from the elements of the S21.G00.78.004 calculation,
            // each id once.
            foreach (ElementCalculDonnee element in calculCotisation.GetListeElementsRubriques())
            {
                IRubrique Exemple = element.AssociationCalculDonneeRubrique.Rubrique;
                if (element?.Nature == codeNature && !ListIdRubriquesCategorieCotisation.Contains(element.Rubrique.InstanceId))
                {
                    ListIdRubriquesCategorieCotisation.Add(element.Rubrique.InstanceId);
                }
            }

            // Caisse exclusions are switched off only around the bulletin query, so rubrics of
            // every caisse are seen, and are restored right after. The restore must stay next to
            // the query, or later queries would run without their exclusions.
            List<Guid?> ancListeIDCaissesExclues = ListeIDCaissesExclus;
            ListeIDCaissesExclus = null; // on exclut aucune caisse pour tous les voir dans le cas d'un multiple

            ListeBulletinsRubriques listeRubriquesBulletins = BulletinsRubriquesPourRubrique(null, keysBulletin);
            ListeIDCaissesExclus = ancListeIDCaissesExclues; // on remet les anciennes caisses exclues

            DecalagePaieCaisseEnum decalagePaieMulti = DecalagePaieCaisseEnum.Automatique;

            bool paramPropre = false;
            bool paramMulti = false;
            DecalagePaieCaisseEnum modeDecalagePaie = DecalagePaieCaisseEnum.Automatique;
            // je vais regarder si chaque rubriques est dans une caisse paramétrée en décalage OU pas : il me faudrait en booléen en + un multi comme ça j'aurais 3 cas possible :
            // aucune des rubriques ne sont pas paramétrées alors je laisse tel quel qui me renvoi le booléen false a tel path 
            // je positionne toutes les variables comme il faut pour les cas ou il y aurait un paramétrage dérogatoire
            // modeDecalagePaie va me servir par la suite
            foreach (LigneBulletinRubrique ligneBulletinRubrique in listeRubriquesBulletins)
            {
                foreach (ValeursBulletinRubrique valeurBulletin in ligneBulletinRubrique.Valeurs)
                {
                    if (valeurBulletin.IdCaisse != null && ListIdRubriquesCategorieCotisation.Contains(valeurBulletin.IdRubrique))
                    {
                        ICaisseExterne caisse = MainManager.LienPaieExterneManager.GetCaisseExterneByPK(valeurBulletin.IdCaisse.Value);
                        if (caisse != null)
                        {
                            // a partir du moment ou au moins une de ses valeurs est paramétré
                            paramPropre = true;
                            DecalagePaieCaisseEnum decalageCaissePaie = caisse.DecalagePaie;
                            //Si la valeur est non défini on passe le mode automatique
                            if (decalageCaissePaie == DecalagePaieCaisseEnum.NonDefini)
                            {
                                // An undefined caisse setting counts as allowing decalage, or as
                                // forbidding it when TypeOrganismeSansDecalagePaie is true for the
                                // caisse's type.
                                decalageCaissePaie = DecalagePaieCaisseEnum.AutoriseDecalage;
                                if (DSNPaieHelper.TypeOrganismeSansDecalagePaie(caisse.TypeOrganisme))
                                {
                                    decalageCaissePaie = DecalagePaieCaisseEnum.InterditDecalage;
                                }
                            }

                            // a partir du moment ou le param change dans le cas d'une multi caisses : on flip le bool multi
                            if (decalagePaieMulti != DecalagePaieCaisseEnum.Automatique && decalagePaieMulti != decalageCaissePaie)
                            {
                                // Once a mode is recorded, a caisse with another mode marks the
                                // setting as multiple. The break only leaves the loop over this
                                // line's values; later lines are still read, but paramMulti is
                                // never set back to false. Example: one caisse allowing and one
                                // forbidding decalage give Parametrage true, ParametrageMultiple
                                // true and mode Automatique.
                                paramMulti = true;
                                // on break car a partir du moment ou on a déterminer que c'est un paramétrage par multi caisse : rien ne sert de faire un requery
                                break;
                                // dans le cas ou ce n'est pas un multi param : on remet le mode du premier materiel se decalage qui occurs pour déterminer la bonne méthode câblé plus loin
                            }
                            else
                            {
                                decalagePaieMulti = decalageCaissePaie;
                            }
                        }
                    }
                }
            }

            // si j'ai un param seul on récupère la manière dont ils sont paramétré currently : ne peut etre qu'autorisé ou interdit
            if (paramPropre && paramMulti == false)
            {
                // Only a single agreed setting passes its mode on; no caisse, or differing
                // caisses, keep Automatique.
                modeDecalagePaie = decalagePaieMulti;
            }

            return new ParametrageDecalageNature(codeNature, paramPropre, paramMulti, modeDecalagePaie);
        }

        private bool NatureBaseAssujettieATraiter(string nature)
        {
            // Decides whether the base of a nature is generated for an employee under the
            // 15th-with-decalage rule. When the current mode forbids decalage, the nature's
            // setting is computed or read from the cache. No setting, or a single setting that
            // allows decalage, gives false; a single forbidding setting or a multiple one gives
            // true. In other modes, a cached nature gives false when it has no setting or forbids
            // decalage, and anything else gives true.
            ParametrageDecalageNature parametrage = null;
            if(_naturesBaseAssujettieMultiParametrageDecalage == null)
            {
                _naturesBaseAssujettieMultiParametrageDecalage = new List<ParametrageDecalageNature>();
            }
            ParametrageDecalageNature argParametrage = _naturesBaseAssujettieMultiParametrageDecalage?.Find(d => d.Nature == nature);

            if (ModeAutoriseDecalagePaieEnCours == DecalagePaieCaisseEnum.InterditDecalage)
            {
                if (argParametrage == null)
                {
                    // A freshly computed setting is cached below only when Parametrage is true, so
                    // a nature without any setting is computed again on each call.
                    parametrage = ParametragesDecalagePaieRubriques(nature);
                }
                else
                {
                    parametrage = argParametrage;
                }


                if (parametrage.Parametrage)
                {
                    if (parametrage.ParametrageMultiple)
                    {
                        // A multiple setting is cached with mode Automatique, and the nature's
                        // base is generated.
                        _naturesBaseAssujettieMultiParametrageDecalage.Add(new ParametrageDecalageNature(nature, true, true, DecalagePaieCaisseEnum.Automatique));
                    }
                    else
                    {
                        // A single setting is cached with its own mode; when that mode allows
                        // decalage, the base is not generated in this pass.
                        _naturesBaseAssujettieMultiParametrageDecalage.Add(new ParametrageDecalageNature(nature, true, false, parametrage.ModeDecalagePaie));
                        if (parametrage.ModeDecalagePaie == DecalagePaieCaisseEnum.AutoriseDecalage)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //Le paramétrage des rubriques n'est pas fait l'ensemble des salaries est en interdit decalage, on continue et on gere les 15
                    return false;
                }
            }
            else if (argParametrage != null )
            {
                if (argParametrage.Parametrage == false || (argParametrage != null && argParametrage.ModeDecalagePaie == DecalagePaieCaisseEnum.InterditDecalage))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Immutable result of ParametragesDecalagePaieRubriques for one nature: whether any caisse
        /// setting was found, whether settings differ between caisses, and the single mode when
        /// they agree.
        /// </summary>
        public class ParametrageDecalageNature
        {
            public string Nature { get; }
            public bool Parametrage { get; }
            public bool ParametrageMultiple { get; }
            public DecalagePaieCaisseEnum ModeDecalagePaie { get; }

            public ParametrageDecalageNature(string nature, bool parametrage, bool parametrageMultiple, DecalagePaieCaisseEnum modeDecalage)
            {
                Nature = nature;
                Parametrage = parametrage;
                ParametrageMultiple = parametrageMultiple;
                ModeDecalagePaie = modeDecalage;
            }
        }

        #endregion

        #region REFERENCE CONTRAT DECALAGE PAIE       

        /// <summary>
        /// A null contract returns the current work-place property. Otherwise the work place is
        /// loaded by the contract's IdLieuTravail, or null is returned when the contract has none.
        /// </summary>
        public override ISalarieContratTravailDSNLieuTravail GetContratTravailLieuTravailSalarie(ISalarieContratTravailDSN contratTravail)
        {
            if (contratTravail == null)
            {
                return SalarieContratTravailLieuTravailEnCours;
            }
            return contratTravail != null && contratTravail.IdLieuTravail != null
                ? PaieQueriesHelper.GetLieuTravailSalarieContratTravailDSN(contratTravail.IdLieuTravail.Value, MainManager)
                : null;
        }

        #endregion
    }
}
