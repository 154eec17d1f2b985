using System;
using System.Collections.Generic;
using System.Text;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Lecture de la DSN stockée, enregistrement des saisies, flux d'envoi, erreurs et points
    /// d'extension des phases de la norme.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        /// <summary>
        /// Moteur sans DSN stockée (les phases dérivées le construisent ainsi pour leurs outils).
        /// </summary>
        protected DSNPaie()
        {
            _dsnUtils = new DSNPaieUtils(this);
        }

        #region DADSUBase

        /// <summary>
        /// Groupes stockés de la DSN lue, le temps de la lecture.
        /// </summary>
        private ListDSNGroupesCached _groupesCachedLecture;
        private ListDSNRubriquesCached _rubriquesCachedLecture;

        /// <summary>
        /// La DSN n'est pas bâtie depuis le cahier technique : chaque racine du cahier est relue
        /// depuis les groupes stockés de la déclaration.
        /// </summary>
        protected override void GenereNoeudsDADSU(SxxGroupe noeud)
        {
            if (_groupesCachedLecture == null)
            {
                InitEtablissement(null);
                DSNRubriquesCachedManager.LoadDSNComplete(DSNStockee, MainManager, out _groupesCachedLecture, out _rubriquesCachedLecture, !ChargementPartielActive, false);
            }
            ListDSNGroupesCached racines = new ListDSNGroupesCached(_groupesCachedLecture.FindAll(g => g.IdParent == null && g.Numero == noeud.Numero));
            racines.Sort();
            foreach (DSNGroupeCached racine in racines)
            {
                _litGroupe(_actionLecture.Affichage, noeud.Source, noeud, null, racine, _groupesCachedLecture, _rubriquesCachedLecture,
                    new ClesNatureUniteComplementaire(noeud, this, racine.Cle), racine.CodeRubriquePaie, racine.IdObjetPaie, racine.DebutPeriodeAsDateTime, racine.FinPeriodeAsDateTime);
            }
        }

        /// <summary>
        /// Les valeurs sont lues avec les groupes ; il reste à libérer les groupes stockés lus et à
        /// donner à chaque établissement de la DSN le code et la raison sociale de l'établissement
        /// du dossier de même NIC.
        /// </summary>
        protected override void ChargerDonnees(MessageDADSU_Cahier message)
        {
            _groupesCachedLecture = null;
            _rubriquesCachedLecture = null;
            foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
            {
                FDSNEtablissement fEtablissement = GetEtablissementOfNic(etablissement.Nic);
                if (fEtablissement != null)
                {
                    fEtablissement.Code = etablissement.Code;
                    fEtablissement.RaisonSociale = etablissement.RaisonSociale;
                }
            }
        }

        /// <summary>
        /// Sauve les données modifiées de toute la déclaration.
        /// </summary>
        public override void SauvegarderDonnees(MessageDADSU_Cahier message)
        {
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            Enregistrer(ref errorContainer);
        }

        #endregion

        #region Enregistrement, réinitialisation

        /// <summary>
        /// Une DSN envoyée ne s'enregistre plus.
        /// </summary>
        public bool EnregistrerAutorise(ref UbiErrorContainer errorContainer)
        {
            if (_dsnStatut != StatutDSN.Envoyee)
                return true;
            errorContainer.AddError("La déclaration a été envoyée : elle ne peut plus être modifiée.");
            return false;
        }

        /// <summary>
        /// Enregistre l'arbre : chaque groupe qui débute une famille de sources est sauvé avec ses
        /// descendants de la même famille, puis l'état de la DSN est mis à jour.
        /// </summary>
        public void Enregistrer(ref UbiErrorContainer errorContainer)
        {
            using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
            {
                foreach (RubriqueBase racine in ListeRubriquesGenerees_Arbre)
                {
                    DSNRubriqueGroupePaie groupe = racine as DSNRubriqueGroupePaie;
                    if (groupe != null)
                        _sauveArbre(groupe, null, errorContainer);
                }
                scope.Commit(errorContainer, true);
            }
            DSNRubriquesCachedManager.SaveDSN(DSNStockee, MainManager, RubriquesSupprimees, false, EstDSNAnnuleRemplaceAForcerSurAnnuleRemplaceNeant, errorContainer);
        }

        private void _sauveArbre(DSNRubriqueGroupePaie groupe, SourceDADSU_Cahier? sourceParent, UbiErrorContainer errorContainer)
        {
            if (sourceParent == null || !_estSourceASauver(groupe.Source, sourceParent.Value))
                SauveRubriqueGroupeRacine(groupe, groupe.Source, null, null, errorContainer);
            foreach (RubriqueGroupe enfant in groupe.GroupesEnfantsDuplicationOuSauvegarde)
            {
                DSNRubriqueGroupePaie groupeEnfant = enfant as DSNRubriqueGroupePaie;
                if (groupeEnfant != null)
                    _sauveArbre(groupeEnfant, groupe.Source, errorContainer);
            }
        }

        /// <summary>
        /// Remet les rubriques données à leur valeur calculée, puis enregistre.
        /// </summary>
        public void Reinitialiser(string marque, ListeRubriquesBases rubriques, ref UbiErrorContainer errorContainer)
        {
            if (!EnregistrerAutorise(ref errorContainer))
                return;
            foreach (RubriqueBase rubrique in new List<RubriqueBase>(rubriques))
                rubrique.Reinitialiser(rubrique.Source);
            Enregistrer(ref errorContainer);
        }

        #endregion

        #region Edition, erreurs, flux

        /// <summary>
        /// Charge la DSN puis présente chaque groupe, de la racine aux feuilles, à la méthode de
        /// l'édition ; faux quand une erreur a été signalée.
        /// </summary>
        public bool GetEdition<T>(string marque, LectureCallback<T> methodeCallback) where T : LectureCallBackArgs
        {
            Charger(marque);
            T args = Activator.CreateInstance<T>();
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            foreach (RubriqueBase racine in new List<RubriqueBase>(ListeRubriquesGenerees_Arbre))
                _parcoursEdition(racine as RubriqueGroupe, methodeCallback, errorContainer, ref args);
            return errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0;
        }

        private static void _parcoursEdition<T>(RubriqueGroupe groupe, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref T args) where T : LectureCallBackArgs
        {
            if (groupe == null)
                return;
            // A print that only needs the declaration loaded (the business checks) gives no callback.
            methodeCallback?.Invoke(null, groupe, null, null, errorContainer, ref args);
            foreach (RubriqueGroupe enfant in new List<RubriqueGroupe>(groupe.GroupesEnfantsDuplicationOuSauvegarde))
                _parcoursEdition(enfant, methodeCallback, errorContainer, ref args);
        }

        /// <summary>
        /// Contrôle toute la déclaration et rend l'arbre des rubriques en erreur.
        /// </summary>
        public StructResult_DSNPaieAffichageErreurs AffichageErreurs()
        {
            StrucResult_Valider resultat = Valider(null, null, MessageInitial, true, ChargementPartielActive);
            return new StructResult_DSNPaieAffichageErreurs
            {
                ListeRubriques = Affichage_Arbre(MessageInitial, true),
                NbErreurs = resultat.NbErreurs,
                NbAvertissements = resultat.NbAvertissements
            };
        }

        /// <summary>
        /// Ecrit dans le flux une ligne "numéro,'valeur'" par donnée envoyée du groupe, en
        /// profondeur. Le nombre total de rubriques (S90.G00.90.001) compte toutes les lignes de
        /// l'envoi, la sienne et celle qui la suit comprises.
        /// </summary>
        private void _genereFlux(DSNGroupeCached groupeCached, RubriqueGroupe groupe, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref GenereFluxArgs args)
        {
            if (groupe == null)
                return;
            foreach (RubriqueBase rubrique in groupe.GetEnfantsPourMessageEtAction(args.Message, null, SxxBase.Action.Envoi))
            {
                RubriqueDonnee donnee = rubrique as RubriqueDonnee;
                if (donnee == null)
                {
                    RubriqueGroupe sousGroupe = (RubriqueGroupe)rubrique;
                    sousGroupe.LoadChargementPartiel();
                    _genereFlux(null, sousGroupe, groupesCached, rubriquesCached, errorContainer, ref args);
                    continue;
                }
                string valeur = ((SxxDonnee)donnee.RubriqueCahierTechnique).ValeurPourFichier(donnee.Valeur, donnee, args.Message);
                args.NbLignesPourEnvoi++;
                if (donnee.Numero == NumeroNombreTotalRubriques)
                    valeur = (args.NbLignesPourEnvoi + 1).ToString();
                donnee.ValeurEnvoyee = valeur;
                if (args.DonneesMemoire && donnee is DSNRubriqueDonneePaie)
                    donnee.NumeroDansFlux = args.NbLignesPourEnvoi;
                args.SbFlux.AppendLine(donnee.Numero + ",'" + valeur + "'");
            }
        }

        /// <summary>
        /// Rubrique du total de l'envoi portant le nombre de rubriques du fichier.
        /// </summary>
        private const string NumeroNombreTotalRubriques = "S90.G00.90.001";

        #endregion

        #region Objets de paie des rubriques

        /// <summary>
        /// Objet de paie lu par les rubriques d'un groupe : l'émetteur pour l'envoi, le contrat
        /// ou l'absence en cours pour leurs groupes, le salarié en cours pour les groupes du
        /// salarié, l'établissement en cours sinon.
        /// </summary>
        internal IPaieTransactable CurrentObjetPaie(SourceDADSU_Cahier source, Guid? idObjetPaie, UbiDate debut, UbiDate fin)
        {
            if (_groupesCachedLecture != null)
                _salarieLu(idObjetPaie);
            switch (source)
            {
                case SourceDADSU_Cahier.Envoi:
                case SourceDADSU_Cahier.Emetteur:
                    return _emetteurEnCours;
                case SourceDADSU_Cahier.DSN_Salarie_ContratTravail:
                    return (IPaieTransactable)ContratTravailEnCours ?? _salarieEnCours;
                case SourceDADSU_Cahier.DSN_Salarie_Absence:
                    return (IPaieTransactable)_absenceEnCours ?? _salarieEnCours;
            }
            if (_salarieEnCours != null)
                return _salarieEnCours;
            return EtablissementEnCours;
        }

        /// <summary>
        /// Relue, une rubrique lit le salarié pour lequel son groupe a été généré (aucun hors des
        /// groupes du salarié).
        /// </summary>
        private void _salarieLu(Guid? idObjetPaie)
        {
            if (_salarieEnCours?.InstanceId == idObjetPaie)
                return;
            ISalarie salarie = idObjetPaie == null ? null : MainManager.SalariesManager.GetSalarieByPK(idObjetPaie.Value);
            if (salarie == _salarieEnCours)
                return;
            LibereSalarieEnCours();
            if (salarie == null)
                return;
            SetCurrentSalarieFromId(salarie.InstanceId, new UbiDate(DebutPeriode), new UbiDate(FinPeriode), true);
            _initSalarieEnCoursHistoriques(salarie);
        }

        /// <summary>
        /// Valeur reportée de la DSN de référence pour les rubriques à reporter : la même
        /// rubrique, dans un groupe de même numéro et de même clé.
        /// </summary>
        internal string GetValeurDSNPrecedente(DSNRubriqueDonneePaie rubrique, SourceDADSU_Cahier source, out bool infoTrouvee)
        {
            infoTrouvee = false;
            if (DsnStockeeReferenceReportRubriques == null || _listeRubriquesReport == null || !_listeRubriquesReport.Contains(rubrique.Numero))
                return null;
            if (_listeDSNRubriquesPrecedent == null)
            {
                ListDSNGroupesCached groupes;
                DSNRubriquesCachedManager.LoadDSNComplete(DsnStockeeReferenceReportRubriques, MainManager, out groupes, out _listeDSNRubriquesPrecedent, true, false);
            }
            string cleGroupe = rubrique.DsnParent?.GetCleCompleteGroupeStockage() ?? string.Empty;
            DSNRubriqueCached precedente = _listeDSNRubriquesPrecedent.Find(r => r.Numero == rubrique.Numero && r.DsnGroupeParentCached != null
                && r.DsnGroupeParentCached.Numero == rubrique.Parent.Numero && r.DsnGroupeParentCached.Cle == cleGroupe);
            if (precedente == null)
                return null;
            infoTrouvee = true;
            return precedente.Valeur ?? precedente.ValeurInitiale;
        }

        /// <summary>
        /// Régime de la DSN d'après le régime de base maladie du salarié en cours (300 : MSA).
        /// </summary>
        protected void UpdateDSNStockeeRegime(UbiErrorContainer errorContainer)
        {
            string regimeMaladie = DSNRubriqueDonneeContratTravail.GetRegime(this, DSNStockee.Date.EndOfMonth);
            using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
            {
                DSNStockee.Regime = regimeMaladie == CodeRegimeMaladieAgricole ? RegimeDeclarationDSN.Agricole : RegimeDeclarationDSN.General;
                scope.Commit(errorContainer, true);
            }
        }

        /// <summary>
        /// Code du régime de base maladie agricole (MSA).
        /// </summary>
        private const string CodeRegimeMaladieAgricole = "300";

        #endregion

        #region Chargement partiel des salariés

        /// <summary>
        /// En chargement partiel, le contenu d'un salarié n'est lu qu'à la demande.
        /// </summary>
        internal static bool ChargementPartielSalarie(DSNPaie dsnPaie, DSNRubriqueGroupePaie groupe)
        {
            return dsnPaie != null && dsnPaie.ChargementPartielActive && groupe.Numero == DSNPaieConstantes.S21_G00_30;
        }

        /// <summary>
        /// Lit les groupes et les valeurs stockés d'un salarié ; faux quand il est déjà lu.
        /// </summary>
        internal bool LoadGroupeChargementPartielSalarie(DSNRubriqueGroupePaie groupe)
        {
            if (groupe.InstanceId == null || groupe.GroupesEnfantsDuplicationOuSauvegarde.Count > 0)
                return false;
            DSNGroupeCached groupeCached = new DSNGroupeCached { Numero = groupe.Numero, InstanceId = groupe.InstanceId };
            ListDSNGroupesCached groupesCached;
            ListDSNRubriquesCached rubriquesCached;
            DSNRubriquesCachedManager.LoadDSNGroupeSalarieGroupesRubriques(MainManager, groupeCached, out groupesCached, out rubriquesCached, false);
            foreach (RubriqueDonnee donnee in groupe.DonneesEnfantsDuplicationOuSauvegarde)
            {
                DSNRubriqueDonneePaie donneePaie = donnee as DSNRubriqueDonneePaie;
                if (donneePaie == null)
                    continue;
                donneePaie.RubriqueCached = rubriquesCached.Find(r => r.Numero == donneePaie.Numero && r.IdParent == groupe.InstanceId);
                donneePaie.Load(_dsnStatut == StatutDSN.Envoyee);
            }
            SxxGroupe noeud = (SxxGroupe)groupe.RubriqueCahierTechnique;
            foreach (SxxGroupe sousNoeud in noeud.GroupesEnfants)
            {
                ListDSNGroupesCached enfants = new ListDSNGroupesCached(groupesCached.FindAll(g => g.IdParent == groupe.InstanceId && g.Numero == sousNoeud.Numero));
                enfants.Sort();
                foreach (DSNGroupeCached enfant in enfants)
                {
                    _litGroupe(_actionLecture.Affichage, sousNoeud.Source, sousNoeud, groupe, enfant, groupesCached, rubriquesCached, new ClesNatureUniteComplementaire(sousNoeud, this, enfant.Cle),
                        enfant.CodeRubriquePaie, enfant.IdObjetPaie, enfant.DebutPeriodeAsDateTime, enfant.FinPeriodeAsDateTime);
                }
            }
            return true;
        }

        /// <summary>
        /// Décharge les sous-groupes d'un salarié (ses données restent).
        /// </summary>
        internal void UnloadGroupeChargementPartielSalarie(DSNRubriqueGroupePaie groupe, bool garderErreurs)
        {
            foreach (RubriqueGroupe enfant in new List<RubriqueGroupe>(groupe.GroupesEnfantsDuplicationOuSauvegarde))
            {
                if (!garderErreurs || enfant.NbErreurs == 0)
                    RubriqueBase.DeleteGroupe(enfant);
            }
        }

        #endregion

        #region Points d'extension des phases

        /// <summary>
        /// Travail de l'établissement reporté au tableau de bord ; rien en phases 1 et 2.
        /// </summary>
        protected virtual void EtablissementInTableauDeBord(DSNRubriqueGroupePaie groupeEtablissement)
        {
        }

        /// <summary>
        /// Identifiants des organismes destinataires d'une DSN néant ; aucun en phases 1 et 2.
        /// </summary>
        protected virtual void GenerationIdOrganismesNeant(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
        }

        /// <summary>
        /// Actions gratuites attribuées aux salariés ; aucune en phases 1 et 2.
        /// </summary>
        protected virtual void GenerationListeActionsSalarie(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiDate dateDSNGeneration, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
        }

        /// <summary>
        /// Options sur titres levées par les salariés ; aucune en phases 1 et 2.
        /// </summary>
        protected virtual void GenerationListeOptionsSalarie(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiDate dateDSNGeneration, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
        }

        /// <summary>
        /// Bons de souscription de créateurs d'entreprise ; aucun en phases 1 et 2.
        /// </summary>
        protected virtual void GenerationListeBonsSouscriptionSalarie(DSNRubriqueGroupePaie groupeDeclaration, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, UbiDate dateDSNGeneration, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
        }

        /// <summary>
        /// Blocs rattachés à la déclaration (organismes d'une DSN néant, actions, options et bons
        /// de souscription) ; faux quand une erreur est survenue.
        /// </summary>
        public virtual bool GenereBlocsNiveauDeclarationEnvoi(DSNPaieParametresGenerationActualisation parametresGenerationActualisation, ref int pourcentageEnCours)
        {
            DSNPaieParametresGenerationActualisation p = parametresGenerationActualisation;
            if (p.NatureDSN == NatureDSN.DSNMensuelle && DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DSNStockee, MainManager))
                GenerationIdOrganismesNeant(p.GroupeDeclaration, p.GroupesCachedActualisation, p.RubriquesCachedActualisation, p.ErrorContainer, ref pourcentageEnCours);
            UbiDate dateDSN = DSNStockee.Date;
            GenerationListeActionsSalarie(p.GroupeDeclaration, p.GroupesCachedActualisation, p.RubriquesCachedActualisation, dateDSN, p.ErrorContainer, ref pourcentageEnCours);
            GenerationListeOptionsSalarie(p.GroupeDeclaration, p.GroupesCachedActualisation, p.RubriquesCachedActualisation, dateDSN, p.ErrorContainer, ref pourcentageEnCours);
            GenerationListeBonsSouscriptionSalarie(p.GroupeDeclaration, p.GroupesCachedActualisation, p.RubriquesCachedActualisation, dateDSN, p.ErrorContainer, ref pourcentageEnCours);
            return p.ErrorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0;
        }

        /// <summary>
        /// Actualise les mêmes blocs que la génération.
        /// </summary>
        public virtual bool ActualiseBlocsNiveauDeclarationEnvoi(DSNPaieParametresGenerationActualisation parametresGenerationActualisation, ref int pourcentageEnCours)
        {
            return GenereBlocsNiveauDeclarationEnvoi(parametresGenerationActualisation, ref pourcentageEnCours);
        }

        /// <summary>
        /// Base assujettie d'une nature à générer ; toutes en phases 1 et 2.
        /// </summary>
        public virtual bool GenereBaseAssujettie(string codeNature)
        {
            return true;
        }

        /// <summary>
        /// Prépare la génération des bases assujetties (organismes complémentaires ou non).
        /// </summary>
        public virtual void InitGenerationBaseAssujettie(bool pourOC, bool enDecalagePaie)
        {
            TraitementBaseAssujettieOCEnCours = pourOC;
        }

        /// <summary>
        /// Périodicité des rubriques de cotisation ; aucune en phases 1 et 2.
        /// </summary>
        protected virtual Dictionary<string, PeriodiciteEnum> GetPeriodiciteRubriques()
        {
            return new Dictionary<string, PeriodiciteEnum>();
        }

        /// <summary>
        /// Mémorise les versements aux organismes avant traitement ; rien en phases 1 et 2.
        /// </summary>
        public virtual void InitialiseControleChangementVersement()
        {
        }

        /// <summary>
        /// Signale les versements changés par l'actualisation ; rien en phases 1 et 2.
        /// </summary>
        public virtual void ControleChangementVersement(UbiErrorContainer errorContainer)
        {
        }

        /// <summary>
        /// Signale les versements produits par la régénération ; rien en phases 1 et 2.
        /// </summary>
        public virtual void ControleRegenererVersement(UbiErrorContainer errorContainer)
        {
        }

        /// <summary>
        /// Etablissements payeurs touchés par la suppression ; aucun en phases 1 et 2.
        /// </summary>
        public virtual void ControleSuppressionVersement(UbiErrorContainer errorContainer, List<Guid> versements)
        {
        }

        /// <summary>
        /// Message affiché après la suppression de la déclaration ; aucun en phases 1 et 2.
        /// </summary>
        public virtual string ConstruitMessageDeclarationSupprimee()
        {
            return null;
        }

        #endregion
    }
}
