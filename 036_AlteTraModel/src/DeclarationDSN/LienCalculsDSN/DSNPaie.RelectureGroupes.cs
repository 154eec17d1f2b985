using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Construction de l'arbre des rubriques DSN : noeuds du cahier technique, instanciation des
    /// groupes et des données, relecture des groupes stockés.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Noeuds du cahier technique

        protected SxxBase GetNoeudEnvoi() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieConstantes.S10_G00_00);

        protected SxxGroupe GetNoeudDeclaration() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieConstantes.S20_G00_05) as SxxGroupe;

        protected SxxBase GetNoeudEntreprise() => ListeRubriquesCahierTechnique.FindGroupeByNumero("S21.G00.06");

        protected SxxGroupe GetNoeudEtablissement() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieConstantes.S21_G00_11) as SxxGroupe;

        protected SxxGroupe GetNoeudActionsGratuites() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieHelper.GetNumeroGroupeCachedActionsGratuites()) as SxxGroupe;

        protected SxxGroupe GetNoeudOptionsSurTitres() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieHelper.GetNumeroGroupeCachedOptionsSurTitres()) as SxxGroupe;

        protected SxxGroupe GetNoeudBonsSouscriptionCreateurEntreprise() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieHelper.GetNumeroGroupeCachedBonsSouscriptionCreateurEntreprise()) as SxxGroupe;

        protected SxxGroupe GetNoeudBeneficiaireHonoraires() => ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieHelper.GetNumeroGroupeCachedBeneficiaireHonoraires()) as SxxGroupe;

        #endregion

        #region Instanciation

        /// <summary>
        /// Groupe d'un noeud : groupe nature quand le noeud a une rubrique nature déclarée, groupe
        /// simple sinon. Un groupe sans parent est une racine de l'arbre généré.
        /// </summary>
        protected DSNRubriqueGroupePaie InstancieRubriqueGroupePaie(SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, string codeRubriquePaie, int ordre)
        {
            DSNRubriqueGroupePaie groupe = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero) != null
                ? new DSNRubriqueGroupeNaturePaie(this, DSNStockee, idObjetPaie, parent, noeud, debutPeriode, finPeriode, cles, codeRubriquePaie, ordre)
                : new DSNRubriqueGroupePaie(this, DSNStockee, idObjetPaie, parent, noeud, debutPeriode, finPeriode, cles, codeRubriquePaie, ordre);
            if (parent == null)
                ListeRubriquesGenerees_Arbre.Add(groupe);
            // La fiche d'un salarié porte son code de paie (bornes de salariés, clés des groupes).
            if (noeud.Numero == DSNPaieConstantes.S21_G00_30 && idObjetPaie != null)
                FindSalarie(groupe).Code = MainManager.SalariesManager.GetSalarieByPK(idObjetPaie.Value)?.Code;
            return groupe;
        }

        /// <summary>
        /// Donnée d'un groupe : la première table de correspondances contenant le numéro choisit le
        /// type de donnée ; à défaut, les rubriques nature et unité d'un groupe avec clés, sinon une
        /// donnée de paie simple.
        /// </summary>
        protected virtual DSNRubriqueDonneePaie InstancieRubriqueDonneePaie(SxxBase element, DSNRubriqueGroupePaie rubriqueGroupe, DSNRubriqueCached rubriqueCached, ClesNatureUniteComplementaire cles)
        {
            string n = element.Numero;
            UbiDate p = PeriodeRegularisation;
            var r = RegularisationsSalarieSaisies;
            if (CorrespondancesEnvoiDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeEnvoi(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesEmetteurDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeEmetteur(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesDeclarationDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeDeclaration(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesEntrepriseDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeEntreprise(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesEtablissementDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeEtablissement(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesSalarieDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeSalarie(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesContratTravailDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeContratTravail(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesContratComplementaireDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeContratComplementaire(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesBulletinDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeBulletin(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesArretTravailDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeArretTravail(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesTempsPartielTherapeutiqueDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeTempsPartielTherapeutique(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesAncienneteSalarieDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeAncienneteSalarie(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesComplementOETHDSNPaie.ContainsKey(n)) return new DSNRubriqueDonneeComplementOETH(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesVersementOrganisme.ContainsKey(n)) return new DSNRubriqueDonneeVersementOrganisme(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesBordereauCotisation.ContainsKey(n)) return new DSNRubriqueDonneeBordereauCotisation(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesCotisationAgregee.ContainsKey(n)) return new DSNRubriqueDonneeCotisationAgregee(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesCotisationIndividuelle.ContainsKey(n)) return new DSNRubriqueDonneeCotisationIndividuelle(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesBaseAssujettie.ContainsKey(n)) return new DSNRubriqueDonneeBaseAssujettie(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesHonoraire.ContainsKey(n)) return new DSNRubriqueDonneeHonoraire(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesBeneficiaireHonoraire.ContainsKey(n)) return new DSNRubriqueDonneeBeneficiaireHonoraire(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesActionSalarie.ContainsKey(n)) return new DSNRubriqueDonneeActionSalarie(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesOptionSalarie.ContainsKey(n)) return new DSNRubriqueDonneeOptionSalarie(rubriqueGroupe, element, rubriqueCached, p, r);
            if (CorrespondancesBonSouscriptionSalarie.ContainsKey(n)) return new DSNRubriqueDonneeBonSouscriptionSalarie(rubriqueGroupe, element, rubriqueCached, p, r);

            if (cles != null)
            {
                SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriqueGroupe.Numero);
                SxxGroupe noeud = rubriqueGroupe.RubriqueCahierTechnique as SxxGroupe;
                string numeroNature = rubriqueNature != null ? rubriqueNature.NumeroRubriqueNature : noeud?.RubriqueNature;
                string numeroUnite = rubriqueNature != null ? rubriqueNature.NumeroRubriqueUnite : noeud?.RubriqueUnite;
                if (n == numeroNature)
                    return new DSNRubriqueDonneeRubriqueNature(rubriqueGroupe, element, rubriqueCached, cles, p, r);
                if (n == numeroUnite)
                    return new DSNRubriqueDonneeRubriqueUnite(rubriqueGroupe, element, rubriqueCached, cles, p, r);
            }
            return new DSNRubriqueDonneePaie(rubriqueGroupe, element, rubriqueCached, p, r);
        }

        /// <summary>
        /// Les données d'un groupe nature ne se chargent qu'une fois toutes créées (la nature et
        /// l'unité sont lues par les montants) ; les autres se chargent au fil de leur création.
        /// </summary>
        private bool _getChargerRubriquesUneParUne(SxxGroupe noeud, DSNRubriqueGroupePaie groupe)
        {
            return !(groupe is DSNRubriqueGroupeNaturePaie);
        }

        /// <summary>
        /// Sous-groupe retenu pour la construction : noeud de groupe que la DSN charge.
        /// </summary>
        private bool EstElementAutorise(SxxGroupe noeud, DSNRubriqueGroupePaie groupe)
        {
            return noeud != null && RubriqueACharger(noeud);
        }

        private void _chercheSousGroupeNoeudSansCles(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, bool inLoop)
        {
            ChercheSousGroupeNoeudAvecCles(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, null, groupesCachedActualisation, rubriquesCachedActualisation, inLoop);
        }

        /// <summary>
        /// Charge les données d'un groupe (sauf déjà lues) et les détache de la liste des
        /// rubriques stockées qui les a fournies : ce qui reste dans la liste n'appartient plus à
        /// l'arbre. groupeASupprimer vaut vrai quand la suppression des vides est demandée et que
        /// le groupe n'a ni donnée renseignée ni sous-groupe.
        /// </summary>
        private static void ChargeRubriquesEnfants(DSNRubriqueGroupePaie rubriqueGroupe, StatutDSN statut, DSNPaie dsnPaie, ListDSNRubriquesCached rubriquesCached, bool dejaLu, bool avecSuppressionVides, out bool groupeASupprimer)
        {
            groupeASupprimer = avecSuppressionVides;
            foreach (RubriqueBase enfant in rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
            {
                DSNRubriqueDonneePaie donnee = enfant as DSNRubriqueDonneePaie;
                if (donnee == null)
                {
                    groupeASupprimer = false;
                    continue;
                }
                if (!dejaLu)
                    donnee.Load(statut == StatutDSN.Envoyee);
                if (donnee.RubriqueCached != null)
                {
                    rubriquesCached?.Remove(donnee.RubriqueCached);
                    donnee.RubriqueCached = null;
                }
                if (avecSuppressionVides && !donnee.EstVide())
                    groupeASupprimer = false;
            }
        }

        #endregion

        #region Relecture des groupes stockés

        /// <summary>
        /// Groupes stockés d'un noeud sous le parent donné ; sans clés, toutes les occurrences du
        /// noeud sous ce parent.
        /// </summary>
        private ListDSNGroupesCached _getDSNGroupesCachedAvecCle(ListDSNGroupesCached groupesCached, SxxGroupe noeud, Guid? idParent, ClesNatureUniteComplementaire cles)
        {
            if (groupesCached == null)
                return new ListDSNGroupesCached();
            string cle = cles?.ToCleCompleteGroupeStockage(noeud, this) ?? string.Empty;
            return new ListDSNGroupesCached(groupesCached.FindAll(item => item.Numero == noeud.Numero && item.IdParent == idParent
                && (cles == null || item.Cle == cle)));
        }

        /// <summary>
        /// Groupe stocké d'une prime périodique : même noeud, parent, clés, rubrique de paie et période.
        /// </summary>
        private DSNGroupeCached _getGroupePrimePeriodiqueCached(ListDSNGroupesCached groupesCached, SxxGroupe noeud, Guid? idParent, ClesNatureUniteComplementaire cles, string codeRubriquePaie, UbiDate debutPeriode, UbiDate finPeriode)
        {
            foreach (DSNGroupeCached groupe in _getDSNGroupesCachedAvecCle(groupesCached, noeud, idParent, cles))
            {
                if (groupe.CodeRubriquePaie == codeRubriquePaie && groupe.DebutPeriode == debutPeriode && groupe.FinPeriode == finPeriode)
                    return groupe;
            }
            return null;
        }

        /// <summary>
        /// Deux sources sont de la même famille quand l'une sauve les données de l'autre.
        /// </summary>
        private bool _sourceMemeFamille(SourceDADSU_Cahier sourceParent, SourceDADSU_Cahier sourceEnfant)
        {
            return _estSourceASauver(sourceEnfant, sourceParent);
        }

        /// <summary>
        /// Les groupes de niveau envoi, déclaration, établissement et salarié portent la
        /// déclaration : ils ne sont jamais supprimés parce que vides.
        /// </summary>
        private static bool _estGroupeSupprimable(DSNRubriqueGroupePaie groupe)
        {
            return groupe.Numero != DSNPaieConstantes.S10_G00_00
                && groupe.Numero != DSNPaieConstantes.S20_G00_05
                && groupe.Numero != DSNPaieConstantes.S21_G00_11
                && groupe.Numero != DSNPaieConstantes.S21_G00_30
                && groupe.Numero != DSNPaieConstantes.S90_G00_90;
        }

        private DSNRubriqueGroupePaie _litGroupe(_actionLecture action, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, DSNGroupeCached groupeCached,
            ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, ClesNatureUniteComplementaire cles, string codeRubriquePaie, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode)
        {
            return _litGroupe(null, action, sourceInitiale, noeud, parent, groupeCached, groupesCached, rubriquesCached, cles, codeRubriquePaie, idObjetPaie, debutPeriode, finPeriode);
        }

        /// <summary>
        /// Construit le groupe d'un noeud à partir de son groupe stocké (s'il y en a un). En
        /// actualisation, les sous-groupes sont recalculés depuis la paie ; dans les autres
        /// lectures, ils sont relus depuis les groupes stockés.
        /// </summary>
        /// <param name="rubriquesModePartielInclues">Rubriques à charger (toutes quand la liste est vide)</param>
        private DSNRubriqueGroupePaie _litGroupe(List<string> rubriquesModePartielInclues, _actionLecture action, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, DSNGroupeCached groupeCached,
            ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, ClesNatureUniteComplementaire cles, string codeRubriquePaie, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode)
        {
            int ordre = groupeCached?.Ordre ?? (parent != null ? parent.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => item.Numero == noeud.Numero).Count : 0);
            DSNRubriqueGroupePaie groupe = InstancieRubriqueGroupePaie(noeud, parent, idObjetPaie, debutPeriode, finPeriode, cles, codeRubriquePaie, ordre);
            groupe.Load(groupeCached);
            // Un versement relu reprend le versement stocké de sa clé : ses données se lisent sur lui.
            if (noeud.Numero == "S21.G00.20" && action == _actionLecture.Affichage)
                VersementOpsEnCours = VersementOpsDSNHelper.GetVersementsOps(this, GetEtablissement(), DSNStockee.Regime == RegimeDeclarationDSN.General ? ListeOpsRegimeGeneral : ListeOpsRegimeAgricole, ListeOCPourAdhesion, true).Item1
                    .Find(v => ClesNatureUniteComplementaire.GetCleComplementaire(DSNGroupeCle.GetCles_Groupe_VersementOps(v)) == groupeCached?.Cle);

            bool uneParUne = _getChargerRubriquesUneParUne(noeud, groupe);
            bool partiel = rubriquesModePartielInclues?.Count > 0;
            foreach (SxxBase item in noeud.Enfants)
            {
                SxxDonnee donnee = item as SxxDonnee;
                if (donnee != null)
                {
                    DSNRubriqueCached rubriqueCached = groupeCached == null || rubriquesCached == null ? null
                        : rubriquesCached.Find(r => r.Numero == donnee.Numero && (r.DsnGroupeParentCached == groupeCached || (groupeCached.InstanceId.HasValue && r.IdParent == groupeCached.InstanceId)));
                    DSNRubriqueDonneePaie rdp = InstancieRubriqueDonneePaie(donnee, groupe, rubriqueCached, cles);
                    if (uneParUne && (!partiel || rubriquesModePartielInclues.Contains(rdp.Numero)))
                        rdp.Load(_dsnStatut == StatutDSN.Envoyee);
                    continue;
                }
                SxxGroupe sousNoeud = item as SxxGroupe;
                if (!EstElementAutorise(sousNoeud, groupe))
                    continue;
                if (action == _actionLecture.Actualisation)
                {
                    _chercheSousGroupeNoeudSansCles(groupeCached, sourceInitiale, sousNoeud, groupe, groupe.IdObjetPaie, debutPeriode, finPeriode, groupesCached, rubriquesCached, false);
                }
                else if (groupeCached != null && groupesCached != null)
                {
                    ListDSNGroupesCached enfants = groupesCached.FindAllByGroupeParent(groupeCached).FindAllByNumero(sousNoeud.Numero);
                    enfants.Sort();
                    foreach (DSNGroupeCached enfant in enfants)
                    {
                        _litGroupe(action, sourceInitiale, sousNoeud, groupe, enfant, groupesCached, rubriquesCached, new ClesNatureUniteComplementaire(sousNoeud, this, enfant.Cle),
                            enfant.CodeRubriquePaie, enfant.IdObjetPaie, enfant.DebutPeriodeAsDateTime, enfant.FinPeriodeAsDateTime);
                    }
                }
            }
            bool groupeVide;
            ChargeRubriquesEnfants(groupe, _dsnStatut, this, rubriquesCached, uneParUne, action == _actionLecture.Actualisation, out groupeVide);
            if (noeud.Numero == "S21.G00.20" && action == _actionLecture.Affichage)
                VersementOpsEnCours = null;
            return groupe;
        }

        #endregion

        #region Groupes avec nature

        /// <summary>
        /// Codes de la table de la rubrique nature d'un groupe nature (un seul pour un groupe non
        /// multiple).
        /// </summary>
        protected List<string> RemplitElementsGroupesNature(SxxRubriqueNature rubriqueNature, string numeroGroupe)
        {
            List<string> cles = new List<string>();
            SxxDonnee donnee = ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueNature) as SxxDonnee;
            SxxGroupe noeud = ListeRubriquesCahierTechnique.FindGroupeByNumero(numeroGroupe) as SxxGroupe;
            if (donnee?.TableAssociee == null)
                return cles;
            foreach (SxxLigneTable ligne in donnee.TableAssociee.Valeurs)
            {
                cles.Add(ligne.Code);
                if (noeud != null && !noeud.EstMultiple(this))
                    break;
            }
            return cles;
        }

        /// <summary>
        /// Clés permises pour un noeud à rubrique nature : codes de la table de la nature, croisés
        /// avec ceux de la table de l'unité quand le noeud en a une ("nature|unité").
        /// </summary>
        protected List<string> GetListeClesAutorisees(DSNRubriqueGroupePaie parent, SxxGroupe noeud)
        {
            List<string> cles = new List<string>();
            SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
            string numeroNature = noeud.RubriqueNature ?? rubriqueNature?.NumeroRubriqueNature;
            if (numeroNature == null && EstRubriqueNaturePASRAUDefaut(noeud.Numero))
                numeroNature = noeud.Numero + ".011";
            string numeroUnite = noeud.RubriqueUnite ?? rubriqueNature?.NumeroRubriqueUnite;
            SxxTable tableNature = (ListeRubriquesCahierTechnique.FindDonneeByNumero(numeroNature ?? string.Empty) as SxxDonnee)?.TableAssociee;
            SxxTable tableUnite = (ListeRubriquesCahierTechnique.FindDonneeByNumero(numeroUnite ?? string.Empty) as SxxDonnee)?.TableAssociee;
            if (tableNature == null)
                return cles;
            foreach (SxxLigneTable nature in tableNature.Valeurs)
            {
                if (tableUnite == null)
                {
                    cles.Add(nature.Code);
                    continue;
                }
                foreach (SxxLigneTable unite in tableUnite.Valeurs)
                    cles.Add(RubriqueGroupe.ConcateneNatureUnite(nature.Code, unite.Code));
            }
            return cles;
        }

        /// <summary>
        /// Ajoute (génération) ou actualise le groupe d'une clé de nature ; un groupe dont seules
        /// la nature et les données non significatives ont une valeur n'a rien à déclarer et est
        /// retiré.
        /// </summary>
        private void TraitementGroupeAvecNature(string natureUnite, DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            ClesNatureUniteComplementaire clesNature = DSNGroupeCle.GetCles_Enumere(natureUnite, cles);
            List<DSNRubriqueGroupePaie> groupes = Mode == DADSUMode.Generation
                ? new List<DSNRubriqueGroupePaie> { AjouteGroupeAvecCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, groupesCachedActualisation, rubriquesCachedActualisation), debutPeriode, finPeriode, clesNature) }
                : ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, clesNature, groupesCachedActualisation, rubriquesCachedActualisation);
            foreach (DSNRubriqueGroupePaie groupe in groupes)
            {
                if (groupe != null && groupe.AjoutSuppressionVide)
                    RemoveGroupe(groupe);
            }
        }

        #endregion
    }
}
