using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Blocs DSN bâtis depuis les données de paie en cours : pour chaque élément (ligne de
    /// cotisation, contrat, arrêt, versement...), l'élément devient l'élément "en cours" lu par
    /// les rubriques, puis le groupe est ajouté (génération) ou actualisé avec la clé de
    /// l'élément.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Outils

        /// <summary>
        /// Ajoute (génération) ou actualise le groupe d'une clé.
        /// </summary>
        private List<DSNRubriqueGroupePaie> _ajouteOuActualise(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles)
        {
            if (Mode == DADSUMode.Generation)
                return new List<DSNRubriqueGroupePaie> { AjouteGroupeAvecCle(parametres, debutPeriode, finPeriode, cles) };
            return ActualiseSousGroupeMultipleAvecCle(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie,
                debutPeriode, finPeriode, cles, parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation);
        }

        /// <summary>
        /// Ajoute (génération) ou actualise un groupe sans clé.
        /// </summary>
        private void _ajouteOuActualiseSansCle(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            if (Mode == DADSUMode.Generation)
                AjouteGroupeSansCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, groupesCachedActualisation, rubriquesCachedActualisation), debutPeriode, finPeriode);
            else
                ActualiseSousGroupeMultipleSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }

        /// <summary>
        /// Un groupe dont aucune donnée n'a de valeur n'a rien à déclarer.
        /// </summary>
        private static bool _estGroupeSansDonnee(DSNRubriqueGroupePaie groupe)
        {
            foreach (RubriqueBase enfant in groupe.EnfantsDuplicationOuSauvegarde)
            {
                DSNRubriqueDonneePaie donnee = enfant as DSNRubriqueDonneePaie;
                if (donnee == null || !donnee.EstVide())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Retire un groupe de l'arbre (et de ses fiches) en le notant supprimé pour la sauvegarde.
        /// </summary>
        public void RemoveGroupe(RubriqueGroupe groupe)
        {
            UpdateTableDynamiqueSuppressionGroupe(groupe);
            if (groupe.Parent == null)
                ListeRubriquesGenerees_Arbre.Remove(groupe);
            groupe.Delete();
        }

        /// <summary>
        /// Groupe saisi par l'utilisateur : nouveau groupe du noeud du modèle, sous son parent, avec les clés fournies.
        /// </summary>
        public RubriqueGroupe AddGroupe(RubriqueGroupe groupeModele, ClesNatureUniteComplementaire cles)
        {
            DSNRubriqueGroupePaie groupe = AjouteGroupeAvecCle(new DSNPaieParametres(null, groupeModele.Source, (SxxGroupe)groupeModele.RubriqueCahierTechnique, groupeModele.Parent as DSNRubriqueGroupePaie),
                groupeModele.DebutPeriode, groupeModele.FinPeriode, cles);
            groupe.StatutGroupe = StatutGroupeDSN.SaisiUtilisateur;
            RubriqueBase.FigeHierarchie(groupe.Parent ?? groupe, true);
            return groupe;
        }

        /// <summary>
        /// Fiche du groupe ajouté : les tables dynamiques en tiennent compte.
        /// </summary>
        public void UpdateFicheGroupeAfterAdd(RubriqueGroupe groupe)
        {
            UpdateTablesDynamiques();
        }

        /// <summary>
        /// Retire des listes de fiches celle du groupe.
        /// </summary>
        public void DeleteFicheGroupe(RubriqueGroupe groupe)
        {
            if (!DeleteVersementOfGroupe(groupe) && !DeleteBordereauOfGroupe(groupe))
                DeleteIndividuNonSalarieOfGroupe(groupe);
        }

        /// <summary>
        /// Retire des listes de fiches celles du groupe supprimé et de ses sous-groupes.
        /// </summary>
        public void RemoveGroupeFromListFiche(RubriqueGroupe groupe)
        {
            DeleteFicheGroupe(groupe);
            foreach (RubriqueGroupe enfant in groupe.GroupesEnfantsDuplicationOuSauvegarde)
                RemoveGroupeFromListFiche(enfant);
        }

        #endregion

        #region Boucles propres aux phases

        /// <summary>
        /// Traitement en boucle d'un noeud propre à une phase ; vrai quand il a été fait (le noeud
        /// n'a alors plus rien à faire). Aucun en phases 1 et 2.
        /// </summary>
        internal virtual bool BoucleForcee(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            return false;
        }

        /// <summary>
        /// Primes et revenus bruts périodiques de la phase 2 ; vrai quand le noeud a été traité.
        /// Le moteur de base déclare ces groupes comme les autres groupes avec nature.
        /// </summary>
        protected virtual bool TraiteSousGroupeNoeudPrimesRevenuBrutPeriodiquesPhase2(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            return false;
        }

        #endregion

        #region Blocs salarié

        /// <summary>
        /// S21.G00.31 : un groupe par date de changement de l'individu.
        /// </summary>
        private void TraiteSousGroupeNoeudChangementSalarie(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            if (changementsDonneesSalarieEnCours == null)
                return;
            DSNPaieParametres parametres = new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, groupesCachedActualisation, rubriquesCachedActualisation);
            foreach (DateTime date in changementsDonneesSalarieEnCours.Select(c => c.date).Distinct().OrderBy(d => d))
            {
                DateChangementSalarieEnCours = date;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ChangementSalarie(date));
            }
            DateChangementSalarieEnCours = null;
        }

        /// <summary>
        /// S21.G00.34 : facteurs de pénibilité de l'année déclarée du contrat en cours.
        /// </summary>
        private void TraiteSousGroupeNoeudPenibilite(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            ISalarieContratTravailDSN contrat = ContratTravailEnCours;
            if (contrat?.SalarieContratTravailDSNPenibilite == null)
                return;
            int annee = DSNStockee.Date.Year;
            foreach (ISalarieContratTravailDSNPenibilite penibilite in contrat.SalarieContratTravailDSNPenibilite)
            {
                if (penibilite.Annee == null || penibilite.Annee.Year != annee)
                    continue;
                PenibiliteEnCours = penibilite;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_Penibilite(penibilite.FacteurPenibilite, contrat.NumeroContrat, penibilite.Annee));
            }
            PenibiliteEnCours = null;
        }

        /// <summary>
        /// S21.G00.41 : blocs de changement du contrat de travail sur la période.
        /// </summary>
        private void TraiteSousGroupeNoeudChangementContratTravail(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            DSNPaieParametresPeriode parametres = new DSNPaieParametresPeriode(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
            GenerationBlocChangementsContrat(parametres, debutPeriode, finPeriode, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode));
        }

        /// <summary>
        /// Un bloc de changement du contrat par date de changement trouvée entre les deux dates de
        /// recherche ; vrai quand au moins un bloc a été produit.
        /// </summary>
        public virtual bool GenerationBlocChangementsContrat(DSNPaieParametresPeriode dsnPaieParametres, DateTime? debutPeriodeChangement, DateTime? finPeriodeChangement, UbiDate debutPeriodeRechercheChangement, UbiDate finPeriodeRechercheChangement)
        {
            ChangementsDonneesContratTravailEnCours = GetChangementsContratTravailTriChrono(debutPeriodeRechercheChangement, finPeriodeRechercheChangement);
            bool result = false;
            foreach (DateTime date in ChangementsDonneesContratTravailEnCours.Select(c => c.date).Distinct())
            {
                DateChangementContratTravailEnCours = date;
                _ajouteOuActualise(dsnPaieParametres, debutPeriodeChangement, finPeriodeChangement, DSNGroupeCle.GetCles_Groupe_ChangementContratSalarie(date));
                result = true;
            }
            DateChangementContratTravailEnCours = null;
            ChangementsDonneesContratTravailEnCours = null;
            return result;
        }

        /// <summary>
        /// Changements des données du contrat en cours entre deux dates, dans l'ordre des dates :
        /// à chaque date de fin de validité d'un historique (le lendemain est la date du
        /// changement), chaque donnée lue la veille et le jour même est comparée ; une donnée qui
        /// change donne sa valeur d'avant.
        /// </summary>
        protected List<ChangementDonnee> GetChangementsContratTravailTriChrono(UbiDate debut, UbiDate fin)
        {
            List<ChangementDonnee> changements = new List<ChangementDonnee>();
            if (debut == null || fin == null)
                return changements;
            SortedSet<DateTime> dates = new SortedSet<DateTime>();
            IEnumerable<Outils.IHistorique> historiques = Enumerable.Empty<Outils.IHistorique>();
            if (HistoriquesSalariePosteEnCours != null) historiques = historiques.Concat(HistoriquesSalariePosteEnCours.Cast<Outils.IHistorique>());
            if (HistoriquesSalarieEnCours != null) historiques = historiques.Concat(HistoriquesSalarieEnCours.Cast<Outils.IHistorique>());
            if (HistoriquesSalariePosteParametresEnCours != null) historiques = historiques.Concat(HistoriquesSalariePosteParametresEnCours.Cast<Outils.IHistorique>());
            foreach (Outils.IHistorique historique in historiques)
            {
                if (historique.DateFinValidite == null)
                    continue;
                UbiDate date = historique.DateFinValidite.AddDays(1);
                if (date > debut && date <= fin)
                    dates.Add(date.ToDateTime());
            }
            Dictionary<string, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate> donnees = GetDonneesPaieAtDate();
            foreach (DateTime date in dates)
            {
                UbiDate jour = new UbiDate(date);
                foreach (KeyValuePair<string, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate> donnee in donnees)
                {
                    string avant = donnee.Value(this, jour.AddDays(-1));
                    string apres = donnee.Value(this, jour);
                    if (avant != null && avant != apres)
                        changements.Add(new ChangementDonnee(date, donnee.Key, avant));
                }
            }
            return changements;
        }

        /// <summary>
        /// S21.G00.47 : droits (ou revenus autres) du salarié, groupe sans clé.
        /// </summary>
        private void TraiteSousGroupeNoeudDroitPrestationRevenuAutre(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            _ajouteOuActualiseSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }

        /// <summary>
        /// S21.G00.48 : changement de droits, groupe sans clé.
        /// </summary>
        private void TraiteSousGroupeNoeudChangementDroit(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            _ajouteOuActualiseSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }

        /// <summary>
        /// S21.G00.97 : indus non remboursés ou remboursés tardivement, groupe sans clé.
        /// </summary>
        private void TraiteIndusNonRemboursesOuTardivement(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            _ajouteOuActualiseSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }

        /// <summary>
        /// S21.G00.60 : l'arrêt signalé, ou en DSN mensuelle chacun des arrêts du salarié.
        /// </summary>
        private void TraiteSousGroupeNoeudArretTravail(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            ISalarieEvenementDSN signalement = _signalementEvenementDSN;
            List<ISalarieArretTravailDSN> arrets = SignalementArretTravailDSN != null
                ? new List<ISalarieArretTravailDSN> { SignalementArretTravailDSN }
                : (AllSalarieArrets != null ? AllSalarieArrets.ToList() : new List<ISalarieArretTravailDSN>());
            foreach (ISalarieArretTravailDSN arret in arrets)
            {
                _signalementEvenementDSN = arret;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ArretTravail(arret));
            }
            _signalementEvenementDSN = signalement;
        }

        /// <summary>
        /// S21.G00.61 : chômage sans rupture signalé.
        /// </summary>
        private void TraiteSousGroupeNoeudChomageSansRupture(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (SignalementChomageSansRupture != null)
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ChomageSansRupture(SignalementChomageSansRupture));
        }

        /// <summary>
        /// S21.G00.62 : fin du contrat en cours, signalée ou rompue dans la période.
        /// </summary>
        private void TraiteSousGroupeNoeudFinContratTravail(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            ISalarieContratTravailDSN contrat = ContratTravailEnCours;
            if (contrat == null)
                return;
            ClesNatureUniteComplementaire cles;
            if (SignalementFinContratDSN != null)
                cles = DSNGroupeCle.GetCles_Groupe_FinContratTravail(SignalementFinContratDSN, contrat);
            else if (contrat.DateRupture != null && contrat.DateRupture >= new UbiDate(DebutPeriode) && contrat.DateRupture <= new UbiDate(FinPeriode))
                cles = DSNGroupeCle.GetCles_Groupe_FinContratTravail(contrat);
            else
                return;
            _finContratTravailEnCours = contrat;
            _ajouteOuActualise(parametres, debutPeriode, finPeriode, cles);
            _finContratTravailEnCours = null;
        }

        /// <summary>
        /// S21.G00.63 : préavis de la fin de contrat, numérotés à partir de 1 ; un préavis sans
        /// aucune donnée n'est pas déclaré.
        /// </summary>
        private void TraiteSousGroupeNoeudPreavis(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (ContratTravailEnCours == null || (SignalementFinContratDSN == null && ContratTravailEnCours.DateRupture == null))
                return;
            for (int numero = 1; numero <= NbPreavisMaximum; numero++)
            {
                SalarieEnCours_NumeroPreavis = numero;
                foreach (DSNRubriqueGroupePaie groupe in _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_Preavis(numero)))
                {
                    if (_estGroupeSansDonnee(groupe))
                        RemoveGroupe(groupe);
                }
            }
            SalarieEnCours_NumeroPreavis = 0;
        }

        /// <summary>
        /// Nombre de préavis d'une fin de contrat (variables de préavis numérotées de 1 à 3).
        /// </summary>
        private const int NbPreavisMaximum = 3;

        /// <summary>
        /// S21.G00.66 : une période de temps partiel thérapeutique par groupe.
        /// </summary>
        private void TraiteSousGroupeNoeudTpt(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (PeriodesTpt == null)
                return;
            foreach (Tuple<UbiDate, UbiDate> periode in PeriodesTpt)
            {
                DateDebutTptEnCours = periode.Item1;
                DateFinTptEnCours = periode.Item2;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_TempsPartielTherapeutique(periode.Item1, periode.Item2));
            }
            DateDebutTptEnCours = null;
            DateFinTptEnCours = null;
        }

        /// <summary>
        /// S21.G00.70 : contrats complémentaires (prévoyance, santé) de la période de contrat en cours.
        /// </summary>
        private void TraiteSousGroupeNoeudContratsComplementaires(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (PeriodeContratTravailSalarieEnCours?.ContratsComplementaires == null)
                return;
            foreach (DSNPeriodeContrat.DSNContratCaisseComplementaire contrat in PeriodeContratTravailSalarieEnCours.ContratsComplementaires)
            {
                SalarieContratCaisseComplementaireEnCours = contrat;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ContratComplementaire(contrat.CleContrat, contrat.ReferenceContrat,
                    contrat.IntituleContrat, contrat.CodeOrganisme, contrat.CodeDelegataireGestion, contrat.TypeOrganisme));
            }
            SalarieContratCaisseComplementaireEnCours = null;
        }

        /// <summary>
        /// S21.G00.71 : régimes de retraite complémentaire de la période de contrat en cours.
        /// </summary>
        private void TraiteSousGroupeNoeudRetraiteComplementaire(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (PeriodeContratTravailSalarieEnCours?.ContratsRetraiteComplementaire == null)
                return;
            foreach (DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire contrat in PeriodeContratTravailSalarieEnCours.ContratsRetraiteComplementaire)
            {
                _salarieContratCaisseRetraiteComplementaireEnCours = contrat;
                CodeInstitutionRetraiteComplementaireEnCours = contrat.CodeContrat;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_AgircArrco(contrat.CleContrat));
            }
            _salarieContratCaisseRetraiteComplementaireEnCours = null;
            CodeInstitutionRetraiteComplementaireEnCours = null;
        }

        /// <summary>
        /// S21.G00.81 : un groupe par organisme de l'établissement et code de cotisation paramétré,
        /// l'organisme en cours filtrant les lignes de paie.
        /// </summary>
        private void TraiteCotisationIndividuelle(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            InfosOps infoOpsPrecedent = _infoCaisseOpsEnCours;
            foreach (InfosOps op in (DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole) ?? new List<InfosOps>())
            {
                _infoCaisseOpsEnCours = op;
                foreach (string code in GetListeClesAutorisees(parametres.Parent, parametres.Noeud))
                {
                    TraitementGroupeAvecNature(code, parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie, debutPeriode, finPeriode,
                        DSNGroupeCle.GetCles_Groupe_CotisationIndividuelle(code, _codeInseeEnCours_CotisationIndividuelle, op.PremiereCaisse?.Code, op.PremierContrat?.IDContrat, op.IdOps, op.TypeOrganisme ?? TypeOrganismeEnum.Urssaf,
                            UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode), PlanPaie.PeriodiciteEnum.Aucune, null),
                        parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation);
                }
            }
            _infoCaisseOpsEnCours = infoOpsPrecedent;
        }

        /// <summary>
        /// Contrats de travail du salarié (groupes stockés), dans l'ordre donné : chacun devient
        /// le contrat en cours de ses blocs.
        /// </summary>
        private void TraiteSousGroupeNoeudSalarieContratTravail(DSNGroupeCached groupeCached, SxxGroupe noeud, DSNRubriqueGroupePaie parent, UbiList<IDSNGroupeSalarieContratTravail> contrats, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            if (contrats == null)
                return;
            foreach (IDSNGroupeSalarieContratTravail contrat in contrats)
            {
                DsnGroupeSalarieContratTravailEnCours = contrat;
                PeriodeContratTravailSalarieEnCours = PeriodesContratsTravailSalarieEnCours?.Find(p => p.IdDSNGroupeSalarieContratTravail == contrat.InstanceId);
                ContratTravailEnCours = PeriodeContratTravailSalarieEnCours?.SalarieContratTravailDSN;
                DSNPaieParametres parametres = new DSNPaieParametres(groupeCached, noeud.Source, noeud, parent, contrat.InstanceId, groupesCachedActualisation, rubriquesCachedActualisation);
                _ajouteOuActualise(parametres, contrat.DateDebut?.ToDateTime(), contrat.DateFinPrevisionnelle?.ToDateTime(),
                    new ClesNatureUniteComplementaire(noeud, this, DSNGroupeCle.CalculeCle(contrat)));
            }
            DsnGroupeSalarieContratTravailEnCours = null;
            PeriodeContratTravailSalarieEnCours = null;
            ContratTravailEnCours = null;
        }

        /// <summary>
        /// Absences du contrat en cours (groupes stockés), dans l'ordre donné.
        /// </summary>
        private void TraiteSousGroupeNoeudSalarieAbsence(DSNGroupeCached groupeCached, SxxGroupe noeud, DSNRubriqueGroupePaie parent, UbiList<IDSNGroupeSalarieAbsence> absences, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            if (absences == null)
                return;
            foreach (IDSNGroupeSalarieAbsence absence in absences)
            {
                DsnGroupeSalarieAbsenceEnCours = absence;
                DSNPaieParametres parametres = new DSNPaieParametres(groupeCached, noeud.Source, noeud, parent, absence.InstanceId, groupesCachedActualisation, rubriquesCachedActualisation);
                _ajouteOuActualise(parametres, absence.DateDebut?.ToDateTime(), absence.DateFin?.ToDateTime(),
                    new ClesNatureUniteComplementaire(noeud, this, DSNGroupeCle.CalculeCle(absence)));
            }
            DsnGroupeSalarieAbsenceEnCours = null;
        }

        #endregion

        #region Blocs établissement

        /// <summary>
        /// Lignes de cotisations agrégées (DUCS) de l'établissement en cours, calculées une fois
        /// pour toute la déclaration.
        /// </summary>
        private List<LigneDucs> _lignesDucsEtablissement;

        private List<LigneDucs> _getLignesDucsEtablissement()
        {
            if (!_agregatEtablissementCalcule)
            {
                _agregatEtablissementCalcule = true;
                _lignesDucsEtablissement = new List<LigneDucs>();
                if (DsnStockeeMensuelle != null && EtablissementEnCours != null)
                {
                    DSNDucsHelper.SalariesSortisOuEnSommeil sortis = new DSNDucsHelper.SalariesSortisOuEnSommeil();
                    List<string> codesSalaries = ListeSalariesDSN?.Select(s => s.Code).ToList() ?? new List<string>();
                    List<LigneDucs> detail = DSNDucsHelper.GetDetailDUCS(MainManager, EtablissementEnCours.InstanceId, EtablissementEnCours.Code, EtablissementEnCours.Siret,
                        new UbiDate(DebutPeriode), new UbiDate(FinPeriode), codesSalaries, DsnStockeeMensuelle, ref sortis);
                    decimal total;
                    _lignesDucsEtablissement = DSNDucsHelper.CalculAgregatsCtp_Etablissement(detail, null, out total);
                }
            }
            return _lignesDucsEtablissement;
        }

        /// <summary>
        /// S21.G00.23 : une cotisation agrégée par ligne DUCS de l'établissement, sous le bordereau
        /// URSSAF (ou MSA) en cours.
        /// </summary>
        private void TraiteCotisationAgregee(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (BordereauCotisationsDueEnCours != null && TypeOrganismeBordereauCotisationDueEnCours != TypeOrganismeEnum.Urssaf && TypeOrganismeBordereauCotisationDueEnCours != TypeOrganismeEnum.MSA)
                return;
            foreach (LigneDucs ligne in _getLignesDucsEtablissement())
            {
                _ligneDucsEnCours = ligne;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_CotisationAgregee(ligne));
            }
            _ligneDucsEnCours = null;
        }

        /// <summary>
        /// S21.G00.55 : composants du versement en cours.
        /// </summary>
        private void TraiteComposantVersement(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (VersementOpsEnCours?.Composants == null)
                return;
            foreach (VersementOpsDSNCached.ComposantVersement composant in VersementOpsEnCours.Composants)
            {
                composantVersementOpsEnCours = composant;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ComposantVersementOps(composant));
            }
            composantVersementOpsEnCours = null;
        }

        /// <summary>
        /// S21.G00.13 : compléments OETH de l'établissement pour l'année déclarée, dans la
        /// dernière DSN de l'année.
        /// </summary>
        private void TraiteComplementsOETH(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (!DerniereDSNAnnuelle || EtablissementEnCours?.ComplementsOETH == null)
                return;
            foreach (IComplementOETH complement in EtablissementEnCours.ComplementsOETH)
            {
                if (complement.AnneeRattachement != DSNStockee.Date.Year)
                    continue;
                ComplementOETHEnCours = complement;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ComplementOETH(EtablissementEnCours.Code, complement.CodeAccord));
            }
            ComplementOETHEnCours = null;
        }

        /// <summary>
        /// S21.G00.20 : versements aux organismes ; sans versement, un groupe sans clé.
        /// </summary>
        private void TraiteVersementOrganisme(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            bool traite = parametres.Noeud != null && TraiteVersementOrganismeAutres(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie,
                debutPeriode, finPeriode, parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation);
            if (parametres.Noeud == null || (traite && Mode == DADSUMode.Generation))
                return;
            _ajouteOuActualiseSansCle(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie, debutPeriode, finPeriode,
                parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation);
        }

        /// <summary>
        /// Versements aux organismes calculés depuis la paie ; vrai quand au moins un a été traité.
        /// Aucun en phases 1 et 2.
        /// </summary>
        public virtual bool TraiteVersementOrganismeAutres(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            return false;
        }

        /// <summary>
        /// S21.G00.22 : bordereaux de cotisations dues ; vrai quand au moins un a été traité.
        /// Aucun en phases 1 et 2.
        /// </summary>
        protected virtual bool TraiteBordereauCotisationDue(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            return false;
        }

        /// <summary>
        /// S21.G00.82 : cotisations établissement. Aucune en phases 1 et 2.
        /// </summary>
        protected virtual void TraiteCotisationsEtablissement(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent,
            Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation,
            ListDSNRubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
        }

        /// <summary>
        /// S21.G00.15 : adhésions prévoyance, une par organisme complémentaire du régime.
        /// </summary>
        private void TraiteAdhesionPrevoyance(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (ListeOCPourAdhesion == null)
            {
                List<InfosOps> ops = DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole;
                ListeOCPourAdhesion = ops?.FindAll(op => DSNPaieHelper.EstOrganismeOC(op.TypeOrganisme)) ?? new List<InfosOps>();
            }
            InfosOps infoOpsPrecedent = _infoCaisseOpsEnCours;
            foreach (InfosOps op in ListeOCPourAdhesion)
            {
                _infoCaisseOpsEnCours = op;
                _ajouteOuActualise(parametres, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_AdhesionPrevoyance(op));
            }
            _infoCaisseOpsEnCours = infoOpsPrecedent;
        }

        /// <summary>
        /// S21.G00.44 : données fiscales de l'établissement, une par code.
        /// </summary>
        private void TraiteDonneesFiscalesEtablissement(DSNPaieParametres parametres, UbiErrorContainer errorContainer)
        {
            if (parametres.Noeud == null)
                return;
            foreach (DonneeFiscale donnee in DonneesFiscales)
            {
                CodeDonneesFiscalesEnCours = donnee.Code;
                MontantDonneesFiscalesEnCours = donnee.Montant;
                _ajouteOuActualise(parametres, DebutPeriode, FinPeriode, DSNGroupeCle.GetCles_Groupe_DonneeFiscale(donnee.Code));
            }
            CodeDonneesFiscalesEnCours = null;
            MontantDonneesFiscalesEnCours = 0;
        }

        #endregion

        /// <summary>
        /// Flags a sent DSN as the DADS-U's are: a real send marks it sent, a test send leaves it in
        /// progress, the send date and time are stored, all in one transaction whose problems go to errorContainer.
        /// </summary>
        public static void FlagueEnvoiDSN(IDSNAncetre dsn, AlteTra.Model.Main.IPaieMainManager mainManager, bool envoiReel, UbiErrorContainer errorContainer)
        {
            using (Valdera.Kernel.Meta.UbiTransactionScope scope = new Valdera.Kernel.Meta.UbiTransactionScope(mainManager))
            {
                dsn.FlagueStatut(envoiReel ? StatutDSN.Envoyee : StatutDSN.EnCours, true);
                scope.Commit(errorContainer, true);
            }
        }
    }
}
