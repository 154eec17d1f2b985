// ReSharper disable UnusedMember.Local

using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using System.Runtime.ExceptionServices;
using System.Security.Principal;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Classe de lien entre les calculs et les datamodel
    /// </summary>
    public partial class DSNPaie : AlteTra.CalculsDADSU.Main.DSN.DSNBase
    {
        #region methodes
        /// <summary>
        /// Sauve la rubrique Groupe racine
        /// </summary>
        /// <param name="rubriqueGroupe">Rubrique groupe</param>
        /// <param name="sourceInitiale">Source initiale</param>
        /// <param name="groupesEnfantsCached">Groupes enfants cached</param>
        /// <param name="rubriquesEnfantsCached">Rubriques enfants cached</param>
        /// <param name="errorContainer">Container des erreurs</param>
        protected void SauveRubriqueGroupeRacine(DSNRubriqueGroupePaie rubriqueGroupe, SourceDADSU_Cahier sourceInitiale, ListDSNGroupesCached groupesEnfantsCached, ListDSNRubriquesCached rubriquesEnfantsCached, UbiErrorContainer errorContainer) {
            // Four work lists are filled before anything reaches the store: groups in
            // rblGpaSauvesAvantSuppression later get SauveDSNGroupeAncetre, groups in
            // rubGpaSuppression get DeleteDSNGroupeAncetre, rubriques in rubGrpCacheesSuppression
            // get SauveDSNRubrique and rubriques in rubGrpCacheesSuppressionMere get
            // DeleteDSNRubrique.
            var rblGpaSauvesAvantSuppression = new List<DSNRubriqueGroupePaie>();
            var rubGpaSuppression = new List<DSNRubriqueGroupePaie>();
            var rubGrpCacheesSuppression = new List<DSNRubriqueDonneePaie>();
            var rubGrpCacheesSuppressionMere = new List<DSNRubriqueDonneePaie>();
            // Seeds rubGpaSuppression from DsnRubriqueGroupePaieSupprimes for this root and
            // source; the same list instance is then handed to the next two calls, so their work
            // starts from these groups already being marked.
            _prepareSuppressionGroupesSupprimes(rubriqueGroupe, sourceInitiale, DsnRubriqueGroupePaieSupprimes, rubGpaSuppression);
            // Walks the root and the cached children to fill all four lists; in Ajouter mode the
            // callers pass null for both cached lists, because no cached subtree is collected
            // before a fresh build.
            _prepareSauvegardeRubriqueGroupe(rubriqueGroupe, sourceInitiale, rblGpaSauvesAvantSuppression, rubGpaSuppression, rubGrpCacheesSuppression, rubGrpCacheesSuppressionMere, groupesEnfantsCached, rubriquesEnfantsCached);
            // Runs on the cached lists with the deletion lists before any store call, so the
            // cached state is updated first and the store writes follow below.
            _supprimeGroupesRubriqueCached(groupesEnfantsCached, rubriquesEnfantsCached, rubGpaSuppression, rubGrpCacheesSuppressionMere);
            //Suppression des données dans la base
            foreach (var rubrique in rubGrpCacheesSuppressionMere) {
                // Store writes run in a fixed order: rubriques to delete, then groups to delete,
                // then groups to save, then rubriques to save, so every delete happens before any
                // save.
                rubrique.DeleteDSNRubrique();
            }

            foreach (var groupe in rubGpaSuppression) {
                groupe.DeleteDSNGroupeAncetre();
            }

            //Sauvegarde des groupes racine (mais pas les parents <-> enfants pour eviter que le framework re-sauvegarde les groups enfants)
            foreach (var groupe in rblGpaSauvesAvantSuppression) {
                // SauveDSNGroupeAncetre is called once per group in the list.
                groupe.SauveDSNGroupeAncetre();
            }

            foreach (var rubrique in rubGrpCacheesSuppression) {
                // Rubriques are saved only after every group of the list has been saved.
                rubrique.SauveDSNRubrique();
            }

            //calcul ops versement
            if (rubriqueGroupe.Source == SourceDADSU_Cahier.CumulPaieAnnuel && DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.Version2 && DsnStockeeMensuelle != null) {
                //Salarie
                DSNCotisationsSalarie dsnSalarieCotisations = new DSNCotisationsSalarie(this, _salarieEnCours);
                // Reached only for the annual payroll cumul source, from DSN version 2 on, and
                // only when a monthly stored DSN exists; it gets the saved groups, the entity
                // assignment correspondences and the URSSAF paying establishment.
                dsnSalarieCotisations.MajVersementsOpsSalarie(rubriqueGroupe, rblGpaSauvesAvantSuppression, GetCorrespondancesEntiteAffectation(), _etablissementPayeurUrssaf);

                //OPS versement salarie
                if (DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.Version3) {
                    // Regime DSN_RG_10 takes the general regime OPS list and any other regime
                    // takes the agricultural list; when the chosen list is null, the salary OPS
                    // versements are not updated at all.
                    List<InfosOps> lstOps = DSNStockee.Regime == RegimeDeclarationDSN.DSN_RG_10 ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
                    if (lstOps != null) {
                        DSNVersementsSalarie dsnOpsVersementSalarie = new DSNVersementsSalarie(this, _salarieEnCours, lstOps);
                        dsnOpsVersementSalarie.MajVersementsOpsSalarie(rubriqueGroupe, rblGpaSauvesAvantSuppression, EstPASRAU);
                    }
                }
            }
            
        }

        /// <summary>
        /// Purge les anciennes rubriques d'un groupe
        /// </summary>
        /// <param name="groupeParent">Groupe parent</param>
        /// <param name="scopeDejaOuvert">Indique qu'on a déjà un scope d'ouvert</param>
        /// <param name="errorContainer">Récupération des erreurs survenues pendant l'exécution</param>
        private void _purgeAnciennesRubriques(IDSNGroupeAncetre groupeParent, bool scopeDejaOuvert, UbiErrorContainer errorContainer) {
            // A null parent returns at once, so no transaction scope is opened and nothing is
            // committed.
            if (groupeParent == null)
                return;

            // Opens its own transaction around the purge, and any commit errors are collected in
            // errorContainer.
            using (var scope = new UbiTransactionScope(MainManager)) {
                _purgeAnciennesRubriquesScopeOuvert(groupeParent);
                scope.Commit(errorContainer);
            }
        }

        /// <summary>
        /// Purge les anciennes rubriques d'un groupe avec un scope déjà ouvert
        /// </summary>
        /// <param name="groupeParent">Groupe parent</param>
        private void _purgeAnciennesRubriquesScopeOuvert(IDSNGroupeAncetre groupeParent) {
            // Scope-free variant for callers already inside a transaction; it deletes the parent's
            // child groups through PaieQueriesHelper and ignores a null parent.
            if(groupeParent != null)
                PaieQueriesHelper.DeleteDSNGroupeEnfant(groupeParent);
        }

        /// <summary>
        /// Builds the subtree of one cached root: the root group itself, plus the groups returned
        /// by FindAllByGroupeParent whose cahier technique source is in the same family as the
        /// root's, and then the cached rubriques of every one of those groups.
        /// </summary>
        protected void FindAllDSNGroupesRubriquesEnfants(ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, DSNGroupeCached groupeCachedParent, out ListDSNGroupesCached groupesCachedEnfants, out ListDSNRubriquesCached rubriquesCachedEnfants) {
            // The parent's node is looked up in the cahier technique by its Numero and cast to
            // SxxGroupe, so that its Source can be compared with each child's Source.
            SxxGroupe noeudCahierTechniqueParent = (SxxGroupe)ListeRubriquesCahierTechnique.FindGroupeByNumero(groupeCachedParent.Numero);

            //Recherche des groupes enfants
            groupesCachedEnfants = new ListDSNGroupesCached();
            // The parent is added first so that its own rubriques are gathered by the loop below
            // along with its children's.
            groupesCachedEnfants.Add(groupeCachedParent);
            foreach (var groupeCached in groupesCached.FindAllByGroupeParent(groupeCachedParent)) {
                SxxGroupe noeudGroupeCahierTechnique = (SxxGroupe)ListeRubriquesCahierTechnique.FindGroupeByNumero(groupeCached.Numero);
                // A child whose source belongs to another family is left out, so neither it nor
                // its rubriques appear in this root's lists.
                if (_sourceMemeFamille(noeudCahierTechniqueParent.Source, noeudGroupeCahierTechnique.Source)) {
                    groupesCachedEnfants.Add(groupeCached);
                }
            }

            //Recherche des rubriques enfants
            rubriquesCachedEnfants = new ListDSNRubriquesCached();
            // Rubriques are appended group by group, in the order of groupesCachedEnfants.
            foreach (var groupeCached in groupesCachedEnfants) {
                rubriquesCachedEnfants.AddRange(rubriquesCached.FindAllByGroupeParent(groupeCached));
            }
        }

        /// <summary>
        /// Builds or refreshes the envoi root group and saves it inside a single transaction, then
        /// returns the group; GenerationDeclaration takes this returned group as its parent.
        /// </summary>
        private DSNRubriqueGroupePaie _generationEnvoi(ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer) {
            var DSNGroupeEnvoi = (SxxGroupe)this.GetNoeudEnvoi();
            DSNRubriqueGroupePaie rubriqueGroupeEnvoi = null;

            // The cached envoi group is taken from the refresh list; DSNPaieHelper does the
            // lookup.
            DSNGroupeCached groupeCachedEnvoi = DSNPaieHelper.GetDSNGroupeCachedEnvoi(groupesCachedActualisation);
            ListDSNGroupesCached listeGroupes = null;
            ListDSNRubriquesCached listeRubriques = null;

            // When the cached group has no InstanceId yet, it takes the id of the stored DSN's
            // envoi group, so the work targets that existing record.
            groupeCachedEnvoi.InstanceId = groupeCachedEnvoi.InstanceId ?? DSNStockee.DSNGroupeEnvoi.InstanceId;
            // The emitter's id is read before the emitter is also stored as the current
            // destinataire of the operating report; the field is reset to null after the commit.
            Guid? idEtablissementEnCoursCache = _emetteurEnCours?.InstanceId;
            _destinataireCompteRenduExploitationEnCours = _emetteurEnCours;

            using (var scope = new UbiTransactionScope(MainManager)) {
                // A monthly stored DSN whose PAS status is still PhaseTest is switched to Active
                // inside the same transaction; any other status is left unchanged.
                if (DsnStockeeMensuelle != null && DsnStockeeMensuelle.StatutPAS == StatutPAS.PhaseTest) {
                    DsnStockeeMensuelle.StatutPAS = StatutPAS.Active;
                }

                //Sauvegarde préalable de la période facturée (empêche de lancer la génération systématiquement en récursif à chaque changement de l'instanceId de DSNStockee)
                DSNStockee.DSNGroupeEnvoi.DebutPeriode = UbiDate.FromNullableDateTime(DebutPeriode);
                DSNStockee.DSNGroupeEnvoi.FinPeriode = UbiDate.FromNullableDateTime(FinPeriode);

                // Ajouter builds the group with no cached children, so listeGroupes and
                // listeRubriques stay null; the other mode first collects the cached subtree and
                // passes it to the refresh.
                if (Mode == DADSUMode.Ajouter) {

                    rubriqueGroupeEnvoi = AjouteGroupePrincipal(
                        new DSNPaieParametres(groupeCachedEnvoi, SourceDADSU_Cahier.Envoi, DSNGroupeEnvoi, null, idEtablissementEnCoursCache, null, null), DebutPeriode, FinPeriode
                    );

                } else {
                    //Récupération des groupes/rubrique enfants
                    FindAllDSNGroupesRubriquesEnfants(groupesCachedActualisation, rubriquesCachedActualisation, groupeCachedEnvoi, out listeGroupes, out listeRubriques);

                    rubriqueGroupeEnvoi = ActualiseGroupePrincipal(groupeCachedEnvoi, SourceDADSU_Cahier.Envoi, DSNGroupeEnvoi, null, idEtablissementEnCoursCache, DebutPeriode, FinPeriode, listeGroupes, listeRubriques);
                }

                //Sauvegarde des données
                SauveRubriqueGroupeRacine(rubriqueGroupeEnvoi, SourceDADSU_Cahier.Envoi, listeGroupes, listeRubriques, errorContainer);
                scope.Commit(errorContainer);
            }

            // The destinataire field holds the emitter only while the envoi group is built and
            // saved.
            _destinataireCompteRenduExploitationEnCours = null;
            return rubriqueGroupeEnvoi;
        }

        /// <summary>
        /// Recupere le groupe DSN defini
        /// </summary>
        /// <returns></returns>
        private IDSNGroupeDeclaration GetDSNGroupeDeclaration() {
            // A stored DSN with no declaration group gives null, and the caller then creates one.
            if (DSNStockee.DSNGroupesDeclarations.Count <= 0)
                return null;

            // Only the first declaration group is returned, even when the collection holds
            // several.
            return DSNStockee.DSNGroupesDeclarations[0];
        }

        /// <summary>
        /// Creer un DSN groupe declaration selon la nature de la dsn stockee
        /// </summary>
        /// <returns></returns>
        private IDSNGroupeDeclaration CreateDSNGroupeDeclaration() {
            // Stays null only if the manager's factory returns null; in that case the identity
            // fields below are skipped and null is returned.
            IDSNGroupeDeclaration dsnGroupeDeclaration = null;

            // Several natures share one factory: DSNMensuelle and RepriseHistorique give the
            // monthly group, FinContrat and FinContratUnique give the end-of-contract group, and
            // ArretTravail and RepriseArretTravail give the work-stoppage group; any nature not
            // listed throws.
            switch (DSNNature) {
                case NatureDSN.DSNMensuelle:
                case NatureDSN.RepriseHistorique:
                    dsnGroupeDeclaration = MainManager.DeclarationDSNManager.CreateDSNGroupeMensuelle();
                    break;
                case NatureDSN.FinContrat:
                case NatureDSN.FinContratUnique:
                    dsnGroupeDeclaration = MainManager.DeclarationDSNManager.CreateDSNGroupeFinContrat();
                    break;
                case NatureDSN.Chomage:
                    dsnGroupeDeclaration = MainManager.DeclarationDSNManager.CreateDSNGroupeChomageSansRupture();
                    break;
                case NatureDSN.ArretTravail:
                case NatureDSN.RepriseArretTravail:
                    dsnGroupeDeclaration = MainManager.DeclarationDSNManager.CreateDSNGroupeArretTravail();
                    break;
                case NatureDSN.SignalAmorcage:
                    dsnGroupeDeclaration = MainManager.DeclarationDSNManager.CreateDSNGroupeAmorcageDonnees();
                    break;
                default:
                    throw new Exception(string.Format("Nature de la déclaration inconnue : {0}", DSNNature));
            }

            // Fills the identity of the new group: the stored DSN id, block number S20.G00.05, the
            // declaration key, and the period from DebutPeriode and FinPeriode.
            if (dsnGroupeDeclaration != null) {
                dsnGroupeDeclaration.IdDSN = DSNStockee.InstanceId;
                dsnGroupeDeclaration.Numero = "S20.G00.05";
                dsnGroupeDeclaration.Cle = DSNGroupeCle.CleDeclaration;
                dsnGroupeDeclaration.DebutPeriode = UbiDate.FromNullableDateTime(DebutPeriode);
                dsnGroupeDeclaration.FinPeriode = UbiDate.FromNullableDateTime(FinPeriode);
            }

            return dsnGroupeDeclaration;
        }

        /// <summary>
        /// Builds or refreshes the declaration root under the envoi group inside one transaction;
        /// it reuses the stored DSN's first declaration group, or creates one if there is none.
        /// </summary>
        private DSNRubriqueGroupePaie GenerationDeclaration(DSNRubriqueGroupePaie groupeEnvoi, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer) {
            SxxGroupe dsnGroupeDeclaration = GetNoeudDeclaration();
            DSNRubriqueGroupePaie rubriqueGroupeDeclaration = null;
            // Sets the field dsnGroupeDeclarationEnCours before the scope opens; it may be
            // replaced by a newly created group below.
            dsnGroupeDeclarationEnCours = GetDSNGroupeDeclaration();


            DSNGroupeCached groupeCachedDeclaration = DSNPaieHelper.GetDSNGroupeCachedDeclaration(groupesCachedActualisation);
            ListDSNGroupesCached listeGroupes = null;
            ListDSNRubriquesCached listeRubriques = null;

            using (var scope = new UbiTransactionScope(MainManager)) {

                if (dsnGroupeDeclarationEnCours == null) { //Créé un nouveau groupe déclaration
                    // A new group is created only when the stored DSN has none, and its
                    // nature-specific type comes from DSNNature.
                    dsnGroupeDeclarationEnCours = CreateDSNGroupeDeclaration();
                }
                // Same fallback as for the envoi: a cached group with no id takes the id of the
                // declaration group, whether that group was found or just created.
                groupeCachedDeclaration.InstanceId = groupeCachedDeclaration.InstanceId ?? dsnGroupeDeclarationEnCours.InstanceId;

                if (Mode == DADSUMode.Ajouter) {
                    // groupeEnvoi is passed as the parent, and no payroll object id is given for
                    // this root.
                    rubriqueGroupeDeclaration = AjouteGroupePrincipal(new DSNPaieParametres(
                        groupeCachedDeclaration, SourceDADSU_Cahier.Declaration, dsnGroupeDeclaration, groupeEnvoi, null, null, null), DebutPeriode, FinPeriode
                    );
                } else {
                    //Récupération des groupes/rubrique enfants
                    FindAllDSNGroupesRubriquesEnfants(groupesCachedActualisation, rubriquesCachedActualisation, groupeCachedDeclaration, out listeGroupes, out listeRubriques);

                    rubriqueGroupeDeclaration = ActualiseGroupePrincipal(
                        groupeCachedDeclaration, SourceDADSU_Cahier.Declaration, dsnGroupeDeclaration, groupeEnvoi, null, DebutPeriode, FinPeriode, listeGroupes, listeRubriques
                    );
                }

                // Saves this root's subtree with the Declaration source before the generation date
                // is set.
                SauveRubriqueGroupeRacine(rubriqueGroupeDeclaration, SourceDADSU_Cahier.Declaration, listeGroupes, listeRubriques, errorContainer);

                //Mise à jour de la date de derniere generation
                if (OptimisationChargement && Mode == DADSUMode.Ajouter) {
                    DSNStockee.DateDerniereGeneration = new UbiDate(System.DateTime.Now.Date);                    
                }

                // One commit covers the group creation, the build, the save and the date update.
                scope.Commit(errorContainer);
            }

            return rubriqueGroupeDeclaration;
        }

        /// <summary>
        /// Recupere l'ensemble des codes de types de contacts declare dans le cahier technique.
        /// </summary>
        /// <returns></returns>
        private string[] GetTypesContactDeclareViaCahierTechnique() {
            // Collects the codes of the PASRAU table or of the regular table, in table order; when
            // the table is missing, an empty array is returned.
            List<string> listeTypeContactDeclare = new List<string>();
            SxxTable tableTypeContactDeclare = null;

            if (EstPASRAU) {
                tableTypeContactDeclare = GetTableTypesContactDeclarePASRAU();
            } else {
                tableTypeContactDeclare = GetTableTypesContactDeclare();
            }

            if (tableTypeContactDeclare != null) {
                foreach (SxxLigneTable ligneTable in tableTypeContactDeclare.Valeurs) {
                    listeTypeContactDeclare.Add(ligneTable.Code);
                }
            }

            return listeTypeContactDeclare.ToArray();
        }

        /// <summary>
        /// Indique si le contact declaré est autorisé selon la nature de la déclaration.
        /// </summary>
        /// <param name="typeContactDeclare"></param>
        /// <param name="dsnNature"></param>
        /// <returns></returns>
        private bool EstTypeContactDeclareAutorise(string typeContactDeclare, NatureDSN dsnNature) {
            // Any nature other than ArretTravail and DSNMensuelle accepts every code, because this
            // default stays true.
            bool isAuthorized = true;

            if (dsnNature == NatureDSN.ArretTravail) {
                // For ArretTravail, only "01" and "09" pass; for example "02" gives false.
                isAuthorized = (typeContactDeclare == "01" || typeContactDeclare == "09");
            } else if (dsnNature == NatureDSN.DSNMensuelle) {
                if (EstPASRAU) {
                    // PASRAU monthly refuses "01", "02" and "03"; any other code, such as "11", is
                    // accepted.
                    return (typeContactDeclare != "01") 
                        && (typeContactDeclare != "02") 
                        && (typeContactDeclare != "03");
                }
                else {
                    // Non-PASRAU monthly refuses "11" and the value of
                    // codeNatureOrganismeComplémentaire_10, and accepts everything else.
                    return (typeContactDeclare != "11")
                    && (typeContactDeclare != codeNatureOrganismeComplémentaire_10);
               
                }
            }

            return isAuthorized;
        }

        /// <summary>
        /// Methode de casting du contact déclaré vu qu'il dérive d'objets de type IPaieTransactable
        /// </summary>
        /// <param name="contactGenerique"></param>
        /// <param name="estContactDeclarationActif"> retourne la valeur si l'autre contact declare est actif ou non. </param>
        /// <returns></returns>
        private IPaieTransactable ResolutionContactDeclarationViaContactGenerique(IPaieTransactable contactGenerique, ref bool? estContactDeclarationActif) {
            // The first matching type wins: a declared contact is taken as is; an establishment is
            // replaced by GetContact(); a declaring third party gives its ContactDeclarations;
            // another CRM contact is kept and its Active flag is written to the ref. Any other
            // type gives null and leaves the ref untouched.
            IPaieTransactable contactDeclare = null;

            if (contactGenerique is IContactDeclaration) {
                contactDeclare = (IContactDeclaration)contactGenerique;
            } else if (contactGenerique is IEtablissement) {
                contactDeclare = GetContact();
            } else if (contactGenerique is ITiersDeclarant) {
                var tiersDeclarant = (ITiersDeclarant) contactGenerique;
                contactDeclare = tiersDeclarant.ContactDeclarations;
            } else if (contactGenerique is IAutreContactDeclareCRM) {
                var autreContact = (IAutreContactDeclareCRM)contactGenerique;
                estContactDeclarationActif = autreContact.Active;
                contactDeclare = autreContact;
            }

            return contactDeclare;
        }

        /// <summary>
        /// Retourne le type du contact déclare par défaut selon PASRAU ou non.
        /// </summary>
        private string _typeContactDefaut {
            get {
                // Outside PASRAU the default type is "01"; in PASRAU it is "11".
                if (!EstPASRAU) {
                    // il y en a un toujours un 01 de déclaré
                    return "01";
                }
                return "11";
            }
        }

        /// <summary>
        /// Ajoute aux contacts ventilé selon le type de contact declare
        /// </summary>
        /// <param name="contactDeclaration"></param>
        /// <param name="autreContact"></param>
        /// <param name="contactsDeclares"></param>
        /// <param name="typeContactDeclare"></param>
        private void AddToContactsVentile(IContactDeclaration contactDeclaration, IAutreContactDeclareCRM autreContact, UbiList<ContactDeclarationCached> contactsDeclares, string typeContactDeclare) {
            // When both are given, the declared contact wins; when both are null, nothing is
            // added. The provenance tag records which kind produced the entry.
            if (contactDeclaration != null) {
                contactsDeclares.Add(new ContactDeclarationCached(contactDeclaration, contactDeclaration.Code, typeContactDeclare, ProvenanceContactDeclareDSN.ContactDeclaration));
            } else if (autreContact != null) {
                contactsDeclares.Add(new ContactDeclarationCached(autreContact, autreContact.Code, typeContactDeclare, ProvenanceContactDeclareDSN.AutreContactDeclareCRM));
            }
        }

        /// <summary>
        /// Method de ventilation des contacts déclarés.
        /// </summary>
        /// <param name="listContactDeclareGlobale"></param>
        /// <param name="etablissementEnCours"></param>
        /// <param name="dsnNature"></param>
        /// <returns></returns>
        private UbiList<ContactDeclarationCached> VentilationListeContratDeclares(UbiList<IPaieTransactable> listContactDeclareGlobale, IEtablissement etablissementEnCours, NatureDSN dsnNature) {
            // Gives one entry per contact and per allowed type code, limited to contacts that are
            // active and that cover the current establishment.
            UbiList<ContactDeclarationCached> contactsDeclares = new UbiList<ContactDeclarationCached>();
            // Read once, before the loop, and used for every contact with the all-types box
            // ticked.
            string[] dernierTypesContactDeclares = GetTypesContactDeclareViaCahierTechnique();
            
            // True only when the global list holds exactly one contact; it turns on the fallback
            // rules at the end of the loop.
            bool firstVentilation = listContactDeclareGlobale.Count == 1;
            
            foreach (IPaieTransactable contact in listContactDeclareGlobale) {

                // Starts as true for each contact; only another CRM contact can set it to its own
                // Active value.
                bool? activeContactDeclara = true;
                IPaieTransactable contactDeclareGenerique = ResolutionContactDeclarationViaContactGenerique(contact, ref activeContactDeclara);
                IContactDeclaration contactDeclaration = contactDeclareGenerique as IContactDeclaration;
                IAutreContactDeclareCRM autreContact = contactDeclareGenerique as IAutreContactDeclareCRM;
                bool isToutEtablissement = false;
                bool isToutTypeContactDeclare = false;
                UbiList<IEtablissement> establishments = null;
                string typeContactDeclare = string.Empty;

                // Declared contacts get two defaults: no type and all-types unticked falls back to
                // _typeContactDefaut, and no establishments with all-establishments unticked
                // counts as all establishments.
                if (contactDeclaration != null) {
                    isToutEtablissement = contactDeclaration.ToutEtablissement;
                    isToutTypeContactDeclare = contactDeclaration.ToutTypeContactDeclare;
                    typeContactDeclare = contactDeclaration != null ? contactDeclaration.TypesContactDeclare : null;
                    establishments = contactDeclaration.Etablissements;

                    if (!isToutTypeContactDeclare && string.IsNullOrEmpty(typeContactDeclare)) {
                        // il y en a jamais moins d'un type contact declare
                        typeContactDeclare = _typeContactDefaut;
                    }

                    if (!isToutEtablissement && (establishments == null || establishments.Count == 0)) {
                        // Aucun n'établissement coché mais pas case cochée c'est la même chose que cochée tous les établissements
                        isToutEtablissement = true;
                    }
                        
                    
                } else if (autreContact != null) {
                    isToutEtablissement = autreContact.ToutEtablissement;
                    isToutTypeContactDeclare = autreContact.ToutTypeContactDeclare;
                    // Other CRM contacts get no defaults, so an empty type with all-types unticked
                    // adds nothing in the loop below.
                    typeContactDeclare = autreContact != null ? autreContact.TypesContactDeclare : null;
                    establishments = autreContact.Etablissements;
                }

                if (contactDeclaration != null || autreContact != null) {

                    //Indique via coche tout si l'établissement en cours est dans la portée de l'envoi
                    bool toutEtablissement = (isToutEtablissement) || (establishments != null && establishments.Where(e => e.InstanceId == etablissementEnCours.InstanceId).Count() > 0);

                    // A contact that is out of scope or inactive is skipped completely, including
                    // the single-contact fallback rules.
                    if (toutEtablissement && activeContactDeclara.Value) {

                        // Si contact declare coché alors tout les types contact déclare est cochée d'office.
                        string[] typesContactDeclares = isToutTypeContactDeclare ? dernierTypesContactDeclares : (typeContactDeclare ?? string.Empty).Split(',');

                        //Vérification que le type contact declare est sélectionné sinon pas de ventilation pour ce type.
                        if (!string.IsNullOrEmpty(typeContactDeclare) | isToutTypeContactDeclare) {
                            // Each type is checked against the class-level DSNNature, and only
                            // allowed types are added, one entry each.
                            foreach (string addSetTypeContact in typesContactDeclares) {
                                if (EstTypeContactDeclareAutorise(addSetTypeContact, DSNNature)) {
                                    AddToContactsVentile(contactDeclaration, autreContact, contactsDeclares, addSetTypeContact);
                                }
                            }
                        }

                        // Règle : s'il y a qu'un contact declaré coché dans le CRM et qu'il y a pas de nature 01 comme INSEE 
                        // La generation ne fait pas de boucle pour le faire passé la nature du contact declaré est modifiée en automatique pour le traitement 
                        if (firstVentilation) {
                            //Si le type contact declare n'est pas autorisé alors on force sur 01 pour la nature ; comportement identique des serviteurs.
                            if (contactsDeclares.Count == 1) {
                                // Reached only when the list held a single contact. In the other
                                // branch, with a non-PASRAU monthly DSN and one CRM contact typed
                                // "11", the type "11" is refused, nothing is added, the split has
                                // one element, and so the contact is added with "01".
                                ContactDeclarationCached contactCoche = contactsDeclares[0];


                                if (contactCoche != null && !EstTypeContactDeclareAutorise(contactCoche.TypeContactDeclare, DSNNature)) {
                                    // on force la nature a 01 sinon il n'est pas dans le fichier XSD du cahier technique
                                    contactCoche.TypeContactDeclare = _typeContactDefaut;
                                }

                            } else if (contactsDeclares.Count == 0 && typesContactDeclares.Length == 1) {

                                //Si le contact est décoché alors on ajoute un fictif ; déclaré en 01 (INSEE) idem comportement serviteurs.
                                AddToContactsVentile(contactDeclaration, autreContact, contactsDeclares, _typeContactDefaut);
                            }

                        }

                    }

                    }
            }
            // Can be empty when no contact is both in scope and active.
            return contactsDeclares;
        }

        /// <summary>
        /// Fetches every declared contact, splits them against EtablissementEnCours and DSNNature,
        /// then adds or refreshes one sub-group per entry, keyed by contact code, type and
        /// provenance.
        /// </summary>
        private void TraiteSousGroupeNoeudDeclarationContacts(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode) {

            var contactsImputesNatureDeclaration = MainManager.DeclarationDSNManager.GetAllContactDeclare();

            UbiList<ContactDeclarationCached> contactsDeclares = VentilationListeContratDeclares(contactsImputesNatureDeclaration, EtablissementEnCours, DSNNature);

            // Set before each group call and left on the last entry once the loop ends; it stays
            // null when the split list is empty.
            _contactDeclareCachedEnCours = null;
            foreach (ContactDeclarationCached contactSelectionne in contactsDeclares) {
                _contactDeclareCachedEnCours = contactSelectionne;

                if (Mode == DADSUMode.Ajouter) {
                    // The type is part of the key, so a contact ventilated as "01" and "09" yields
                    // two separate groups.
                    AjouteGroupeAvecCle(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ContactDeclaration(contactSelectionne.CodeContactDeclaration, contactSelectionne.TypeContactDeclare, contactSelectionne.ProvenanceContact), null);
                } else {
                    ActualiseSousGroupeMultipleAvecCle(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ContactDeclaration(contactSelectionne.CodeContactDeclaration, contactSelectionne.TypeContactDeclare, contactSelectionne.ProvenanceContact), parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation);
                }
            }

            //Doit forcément y avoir au moins un groupe => Création d'un groupe sans clés si ActualiseSousGroupeMultipleAvecCle n'en a pas changé/créé
            if (Mode == DADSUMode.Actualiser) {
                // Runs after the keyed loop, and also when the split list was empty.
                ActualiseSousGroupeMultipleSansCle(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie, debutPeriode, finPeriode, parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation);
            }
        }
        
        /// <summary>
        /// Follows the same pattern as the declaration root, with the declaration group as the
        /// parent and the Entreprise source; build, save and commit share one transaction.
        /// </summary>
        private DSNRubriqueGroupePaie GenerationEntreprise(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer, ref int pourcentageEnCours) {
            var DSNGroupeEntreprise = (SxxGroupe)this.GetNoeudEntreprise();
            DSNRubriqueGroupePaie rubriqueGroupeEntreprise = null;
            // The cached entreprise group comes from the refresh list, and only its subtree is
            // passed to the refresh in the non-Ajouter mode.
            DSNGroupeCached groupeCachedEntreprise = DSNPaieHelper.GetDSNGroupeCachedEntreprise(groupesCachedActualisation);
            ListDSNGroupesCached listeGroupes = null;
            ListDSNRubriquesCached listeRubriques = null;

            using (var scope = new UbiTransactionScope(MainManager)) {

                if (Mode == DADSUMode.Ajouter) {
                    rubriqueGroupeEntreprise = AjouteGroupePrincipal(
                        new DSNPaieParametres(groupeCachedEntreprise, SourceDADSU_Cahier.Entreprise, DSNGroupeEntreprise, groupeDeclaration, null, null, null), DebutPeriode, FinPeriode
                    );
                } else {
                    //Récupération des groupes/rubrique enfants
                    FindAllDSNGroupesRubriquesEnfants(groupesCachedActualisation, rubriquesCachedActualisation, groupeCachedEntreprise, out listeGroupes, out listeRubriques);

                    rubriqueGroupeEntreprise = ActualiseGroupePrincipal(
                        groupeCachedEntreprise, SourceDADSU_Cahier.Entreprise, DSNGroupeEntreprise, groupeDeclaration, null, DebutPeriode, FinPeriode, listeGroupes, listeRubriques
                    );
                }

                // Saves this root's subtree and runs the same deletes and saves as for the other
                // roots.
                SauveRubriqueGroupeRacine(rubriqueGroupeEntreprise, SourceDADSU_Cahier.Entreprise, listeGroupes, listeRubriques, errorContainer);
                scope.Commit(errorContainer);
            }

            return rubriqueGroupeEntreprise;
        }

        private IDSNGroupeEtablissement CreateDSNGroupeEtablissement(IEtablissementDADSU etablissementDADSU) {
            // Builds a group that is not saved here: block S21.G00.11 with the establishment key,
            // linked to the stored DSN, to the DADSU establishment, and to its payroll
            // establishment id through IdObjetPaie.
            IDSNGroupeEtablissement dsnGroupeEtablissement = MainManager.DeclarationDSNManager.CreateDSNGroupeEtablissement();
            dsnGroupeEtablissement.IdDSN = DSNStockee.InstanceId;
            dsnGroupeEtablissement.IdEtablissementDADSU = etablissementDADSU.InstanceId;
            dsnGroupeEtablissement.Numero = "S21.G00.11";
            dsnGroupeEtablissement.Cle = DSNGroupeCle.CleEtablissement;
            // Its period is the same DebutPeriode and FinPeriode used for the envoi and
            // declaration groups.
            dsnGroupeEtablissement.DebutPeriode = UbiDate.FromNullableDateTime(DebutPeriode);
            dsnGroupeEtablissement.FinPeriode = UbiDate.FromNullableDateTime(FinPeriode);
            dsnGroupeEtablissement.IdObjetPaie = etablissementDADSU.IdEtablissement;

            return dsnGroupeEtablissement;
        }


        #endregion methodes
    }
}
