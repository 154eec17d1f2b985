#region Using
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
#endregion

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie : DADSUPaie_Old
    {
        #region own methods

        internal ITiersDeclarant GetCompteRenduExploitationTiers()
        {
            return _destinataireCompteRenduExploitationEnCours as ITiersDeclarant;
        }

        internal IEtablissement GetCompteRenduExploitationEtablissement()
        {
            return _destinataireCompteRenduExploitationEnCours as IEtablissement;
        }

        #region _getEnCours()

        internal IEtablissement GetEtablissement()
        {
            return _etablissementEnCours;
        }

        internal string GetNicEtablissement()
        {
            // This requires a current establishment, because the NIC is looked up by its
            // InstanceId and throws when none is set.
            return GetEtablissementNICDansDeclaration(_etablissementEnCours.InstanceId);
        }

        internal IDADSUHonoraire GetDADSUHonoraire()
        {
            return _dadsuHonoraireEnCours;
        }

        internal IBeneficiaireDADSU GetBeneficiaire()
        {
            return _beneficiaireEnCours;
        }

        internal ISalarie GetSalarie()
        {
            return _salarieEnCours;
        }

        internal ISalariePoste GetSalariePoste()
        {
            return _salariePosteEnCours;
        }

        internal ISalariePosteProfil GetSalariePosteProfil()
        {
            return _salariePosteProfilEnCours;
        }

        internal ISalariePosteParametres GetSalariePosteParametres()
        {
            return _salariePosteParametresEnCours;
        }

        internal ISalarieDADSU GetSalarieDADSU()
        {
            return _salarieDADSUEnCours;
        }

        internal IDADSUSalarie GetDADSUSalarie()
        {
            return _dadsuSalarieEnCours;
        }

        internal IDADSUSalariePeriodeActivite GetPeriodeActivite()
        {
            return _salariePeriodeActiviteEnCours;
        }

        internal IDADSUSalariePeriodeActivite GetPremierePeriodeActivite()
        {
            if (_dadsuSalarieEnCours == null)
                return null;
            // The periods are sorted by DateFin, so "first" means the earliest end date. An
            // employee with no periods, or no employee being processed, gives null.
            var periodes = _dadsuSalarieEnCours.DADSUSalariePeriodesActivite.SortedBy(CstDADSUSalariePeriodeActivite.DateFin);
            if (periodes == null || periodes.Count == 0)
                return null;
            return periodes[0];
        }

        internal IDADSUSalariePeriodeActivite GetDernierePeriodeActivite()
        {
            if (_dadsuSalarieEnCours == null)
                return null;
            var periodes = _dadsuSalarieEnCours.DADSUSalariePeriodesActivite.SortedBy(CstDADSUSalariePeriodeActivite.DateFin);
            if (periodes == null || periodes.Count == 0)
                return null;
            // The last element after sorting is the period with the latest end date.
            return periodes[periodes.Count - 1];
        }

        internal IEtablissement GetSalarieEtablissement()
        {
            return _salarieEtablissementEnCours;
        }

        internal string GetSalarieNicEtablissement()
        {
            // Like GetNicEtablissement, this requires a current employee establishment.
            return GetEtablissementNICDansDeclaration(_salarieEtablissementEnCours.InstanceId);
        }

        internal ILieuTravail GetSalarieLieuTravail()
        {
            return _salarieLieuTravailEnCours;
        }

        internal IEtablissementTauxAT GetSalarieEtablissementTauxAT()
        {
            return _salarieEtablissementTauxATEnCours;
        }

        internal string GetCodeInstitutionRetraiteComplementaire()
        {
            return _codeInstitutionRetraiteComplementaireEnCours;
        }

        internal IContratExterne GetSalarieContratExterneAGIRCARRCO()
        {
            return _salarieContratExterneAGIRCARRCO;
        }

        internal IContratExterne GetSalarieContratExterneIrcantec()
        {
            return _salarieContratExterneIrcantec;
        }

        internal IContratExterne GetSalarieContratExterneCnracl()
        {
            return _salarieContratExterneCnracl;
        }

        internal IContratExterne GetSalarieContratExterne()
        {
            return _salarieContratExterneEnCours;
        }

        internal IContratExterneEvenement GetSalarieContratExterneEvenement()
        {
            // The current contract block is stored untyped, so this returns null when that block
            // is not a contract event.
            return _salarieBlocContratEvenementEnCours as IContratExterneEvenement;
        }

        internal ICaisseExterne GetSalarieCaisseExterne()
        {
            return _salarieCaisseExterneEnCours;
        }

        internal IDADSUSalariePeriodeInactivite GetPeriodeInactivite()
        {
            return _salariePeriodeInactiviteEnCours;
        }

        internal ISalarieAbsenceDADSU GetSalarieAbsence()
        {
            return _salarieAbsenceEnCours;
        }

        internal IAdresse GetSalarieAdresse()
        {
            return _salarieAdresseEnCours;
        }

        internal ElementCalculDonnee GetElementCalculDonnee()
        {
            return _elementCalculDonneeEnCours;
        }

        internal int GetSalarieNumeroPreavis()
        {
            return _salarieEnCours_NumeroPreavis;
        }

        internal List<UbiDate> GetSalariePeriodePenibilite()
        {
            return _salarieEnCours_PeriodePenibilite;
        }

        internal string GetSalarieFacteurPenibilite()
        {
            return _salarieEnCours_FacteurPenibilite;
        }

        #endregion
        #endregion

        #region private methods

        /// <summary>
        /// Libération du cache de DADSU stockée (source ou déclaration)
        /// </summary>
        private void _libereCache()
        {
            // The helper returns the value to keep, so the property is reassigned rather than
            // freed in place.
            DADSUStockee = DADSUPaieHelper.LibereCacheDADSU(DADSUStockee, MainManager);
        }

        /// <summary>
        /// Génération du groupe racine en mode émetteur.
        /// </summary>
        /// <param name="groupesCachedActualisation">La liste des groupes cachés en mode actualisation</param>
        /// <param name="rubriquesCachedActualisation">La liste des rubriques cachées en mode actualisation</param>
        /// <param name="errorContainer">error container</param>
        /// <returns>Le groupe déclaratif correspondant à la racine du parcours en mode émetteur.</returns>
        private RubriqueGroupePaie _generationEmetteur(ListDADSUGroupesCached groupesCachedActualisation,
            ListDADSURubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
        {
            SxxGroupe cahierNoeudRacine = _getNoeudEmetteur();
            RubriqueGroupePaie groupeRacine = null;
            // The issuer root group is fetched from the cached groups of the update run. The flag
            // argument is passed as true.
            DADSUGroupeCached groupeCachedRacine = DADSUPaieHelper.GetDADSUGroupeCachedEmetteur(groupesCachedActualisation, true);
            ListDADSURubriquesCached rubriqueCachedALimite = null;

            _emetteurEnCours = MainManager.DeclarationDADSUManager.GetEmetteur();
            // A missing issuer leaves the group without an establishment id instead of failing.
            Guid? idEtablissementEmetteur = _emetteurEnCours == null ? null : _emetteurEnCours.InstanceId;

            //récupération du groupe S20 déjà existant   
            _getDADSUGroupeEmetteurPrecedent();
            // The root group and its saved rubriques are committed together.
            // _purgeAnciennesRubriques runs only after the commit, outside the scope.
            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Creation)
                {
                    groupeRacine = _ajouteGroupe(groupeCachedRacine, SourceDADSU_Cahier.Emetteur, cahierNoeudRacine, null,
                        idEtablissementEmetteur, DebutPeriode, FinPeriode, null, null, false);
                }
                else
                {
                    // In update mode, the rubriques already cached for this group are collected so
                    // the update can reuse them. Whatever stays in this list is purged after the
                    // commit.
                    rubriqueCachedALimite = rubriquesCachedActualisation.FindAllByGroupe(groupeCachedRacine);
                    groupeRacine = _actualiseGroupe(groupeCachedRacine, SourceDADSU_Cahier.Emetteur, cahierNoeudRacine, null,
                        idEtablissementEmetteur, DebutPeriode, FinPeriode, null, false, rubriqueCachedALimite);
                }
                _sauveRubriqueGroupeRacine(groupeCachedRacine, groupeRacine, SourceDADSU_Cahier.Emetteur, false);
                transaction.Commit(errorContainer, true);
            }

            // In creation mode this list is still null when passed to the purge.
            _purgeAnciennesRubriques(rubriqueCachedALimite);

            return groupeRacine;
        } // _generationEmetteur(
        
        /// <summary>
        /// Génération du groupe racine en mode déclaration.
        /// </summary>
        /// <param name="groupeEmetteur"></param>
        /// <param name="groupesCachedActualisation">La liste des groupes cachés en mode actualisation</param>
        /// <param name="rubriquesCachedActualisation">La liste des rubriques cachées en mode actualisation</param>
        /// <param name="groupeCachedDeclaration"></param>
        /// <param name="errorContainer">error container</param>
        /// <returns>Le groupe déclaratif correspondant à la racine du parcours en mode déclaration.</returns>
        private RubriqueGroupePaie _generationDeclaration(RubriqueGroupePaie groupeEmetteur,
            ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedActualisation,
            out DADSUGroupeCached groupeCachedDeclaration, UbiErrorContainer errorContainer)
        {
            SxxGroupe cahierNoeudRacine = _getNoeudDeclaration();
            RubriqueGroupePaie groupeRacine = null;
            groupeCachedDeclaration = DADSUPaieHelper.GetDADSUGroupeCachedDeclaration(groupesCachedActualisation, true);
            ListDADSURubriquesCached rubriqueCachedALimite = null;
            
            _etablissementDeclarantEnCours = MainManager.DeclarationDADSUManager.GetDeposantDeclaration();
            Guid? idEtablissementDeclarant = _etablissementDeclarantEnCours == null ? null : _etablissementDeclarantEnCours.InstanceId;
            _etablissementDeclarantResultatEnCours = MainManager.DeclarationDADSUManager.GetDeclarantResultat();
            // The operations report recipient is the issuer.
            // GetCompteRenduExploitationTiers/Etablissement cast it to one of two types, so
            // exactly one of them returns non-null.
            _destinataireCompteRenduExploitationEnCours = MainManager.DeclarationDADSUManager.GetEmetteur();

            //récupération du groupe S21 déjà existant
            _getDADSUGroupeDeclarationPrecedent();
            // Declarant fields are set before this scope because building the group reads them
            // through the getters of this class.
            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Creation)
                {
                    groupeRacine = _ajouteGroupe(groupeCachedDeclaration, SourceDADSU_Cahier.Declaration, cahierNoeudRacine,
                        groupeEmetteur, idEtablissementDeclarant, DebutPeriode, FinPeriode,
                        null, null, false);
                }
                else
                {
                    rubriqueCachedALimite = rubriquesCachedActualisation.FindAllByGroupe(groupeCachedDeclaration);
                    groupeRacine = _actualiseGroupe(groupeCachedDeclaration, SourceDADSU_Cahier.Declaration, cahierNoeudRacine,
                        groupeEmetteur, idEtablissementDeclarant, DebutPeriode, FinPeriode, null, false, rubriqueCachedALimite);
                }
                _sauveRubriqueGroupeRacine(groupeCachedDeclaration, groupeRacine, SourceDADSU_Cahier.Declaration, false);
                transaction.Commit(errorContainer, true);
            }

            // These fields are cleared after the commit so later stages do not see a stale
            // declarant. The getters return null outside this generation.
            _etablissementDeclarantEnCours = null;
            _etablissementDeclarantResultatEnCours = null;
            _destinataireCompteRenduExploitationEnCours = null;

            _purgeAnciennesRubriques(rubriqueCachedALimite);
            
            return groupeRacine;
        } // _generationDeclaration()

        /// <summary>
        /// Met à jour les DADSURubriquePaie des dates de début et fin d'activité de la déclaration en fonction des bornes des périodes
        /// d'activité du DADSU Stockée
        /// </summary>
        /// <param name="groupeDeclaration">Le groupe d'éléments de DADSU de la déclaration</param>
        /// <param name="groupeCachedDeclaration">Le groupe caché associé</param>
        /// <param name="dateDebutSalarie">Date de début de la période d'activité du salarie les plus anciennes</param>
        /// <param name="dateFinSalarie">Date de fin de la période d'activité du salarie les plus récentes</param>
        private void _updateDatesDeclaration(RubriqueGroupePaie groupeDeclaration,
            DADSUGroupeCached groupeCachedDeclaration, DateTime dateDebutSalarie, DateTime dateFinSalarie)
        {
            // Both bounds are written to the stored DADSU as single rubriques, keyed by their
            // fixed codes. The two passed groups are not used here.
            DADSURubriquesCachedManager.UpdateRubriqueUnique(DADSUStockee, MainManager,
                "S20.G01.00.003.001",
                DADSUDateHelper.NullableDateTimeToString(dateDebutSalarie)
                );
            DADSURubriquesCachedManager.UpdateRubriqueUnique(DADSUStockee, MainManager,
                "S20.G01.00.003.002",
                DADSUDateHelper.NullableDateTimeToString(dateFinSalarie)
                );
        }
        
        /// <summary>
        /// Étend la date de fin de la dernière période à la fin du mois, sans dépasser le début de la période d'activité suivante.
        /// On doit mettre à jour le DateFinFiscal également.
        /// </summary>
        /// <param name="dadsuStockee">DADSU Stockée</param>
        /// <param name="salariePeriodeActiviteEnCours">Période d'activité en cours</param>
        /// <param name="salariePeriodeActiviteSuivante">Période d'activité suivante</param>
        /// <param name="datesDebutPeriodesDADSUAvantFiltre">Date de début de période authentiquement présente dans la DADSU stockée</param>
        /// <param name="dateFin">la date de fin à passer dans les calculs</param>
        private static void _etendDatesDernierePeriodePourCalculs(IDADSU dadsuStockee, IDADSUSalariePeriodeActivite salariePeriodeActiviteEnCours,
            IDADSUSalariePeriodeActivite salariePeriodeActiviteSuivante, List<UbiDate> datesDebutPeriodesDADSUAvantFiltre, ref UbiDate dateFin)
        {
            // Attestation messages take the contract end date instead of the neighbouring periods.
            // This applies only to the last period, when no following period exists and a contract
            // end date is set. The end is then pushed to that contract's month end, e.g. contract
            // ending 14/03 gives 31/03.
            if (dadsuStockee.Message == MessageDADSU.AttestationEmployeur)
            { // En attestation on regarde aussi la date fin du contrat
                if (salariePeriodeActiviteSuivante == null && dadsuStockee.AEDDateFinContrat != null)
                {
                    dateFin = dadsuStockee.AEDDateFinContrat.EndOfMonth;
                    // In attestation mode the fiscal end is set to the extended month-end value
                    // held in dateFin.
                    salariePeriodeActiviteEnCours.DateFinFiscal = dateFin;
                }
            }
            else
            { // Sinon on regarde dans les autres périodes
                // Nothing changes when dateFin already falls on a month end, and DateFinFiscal is
                // then left untouched as well.
                if (dateFin != dateFin.EndOfMonth)
                {
                    UbiDate dateDebutPeriodeSuivante = null;
                    // Without raw start dates, the following period's start is the only cap, and
                    // there may be no cap at all.
                    if (datesDebutPeriodesDADSUAvantFiltre == null || datesDebutPeriodesDADSUAvantFiltre.Count == 0)
                    {
                        dateDebutPeriodeSuivante = salariePeriodeActiviteSuivante == null ?
                            null : salariePeriodeActiviteSuivante.DateDebut;
                    }
                    else // on prend la plus proche
                    {
                        // This keeps the earliest start date strictly after dateFin. Dates on or
                        // before dateFin are ignored, so the order of the list does not matter.
                        foreach (UbiDate dateDebutPeriodeDADSU in datesDebutPeriodesDADSUAvantFiltre)
                        {
                            if (dateDebutPeriodeDADSU > dateFin)
                            {
                                if (dateDebutPeriodeSuivante == null || dateDebutPeriodeSuivante > dateDebutPeriodeDADSU)
                                {
                                    dateDebutPeriodeSuivante = dateDebutPeriodeDADSU;
                                }
                            }
                        }
                    }
                    
                    // The period is extended to month end but must not overlap the next period.
                    // With dateFin 10/05 and the next start 20/05, the result is 19/05; with no
                    // start before 01/06, it is 31/05.
                    dateFin = dateFin.EndOfMonth;
                    if (dateDebutPeriodeSuivante != null && dateFin >= dateDebutPeriodeSuivante)
                    {
                        dateFin = dateDebutPeriodeSuivante.AddDays(-1);
                    }
                    
                    // on fait pareil avec la date fin fiscale
                    salariePeriodeActiviteEnCours.DateFinFiscal = salariePeriodeActiviteEnCours.DateFinFiscal.EndOfMonth;
                    // The fiscal end follows the same cap. It is computed from its own value, so
                    // it can differ from dateFin when the two did not start equal.
                    if (dateDebutPeriodeSuivante != null && salariePeriodeActiviteEnCours.DateFinFiscal >= dateDebutPeriodeSuivante)
                    {
                        salariePeriodeActiviteEnCours.DateFinFiscal = dateDebutPeriodeSuivante.AddDays(-1);
                    }
                }
            }
        }
        
        /// <summary>
        /// Retourne le lieu de travail utilisé pour la paie à la date demandée
        /// </summary>
        /// <param name="salariePoste">Le salariePoste courant</param>
        /// <param name="historiquesSalariePoste">Les historiques de ce salariePoste</param>
        /// <param name="dateDemandee">La date à prendre en compte</param>
        /// <returns>Le lieu de travail actif à la date dateDemandee, sinon le lieu de travail actif à la date d'aujourd'hui</returns>
        private ILieuTravail _getLieuTravailSalarie(ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste, UbiDate dateDemandee)
        {
            // This resolves the workplace id valid at dateDemandee from the post's history,
            // falling back to the current IdLieuTravail. It reads _salariePosteEnCours, not the
            // salariePoste parameter, so the record being processed must be set before the call.
            Guid? idLieuTravailDemande = (Guid?)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(_salariePosteEnCours, historiquesSalariePoste,
                AlteTra.Model.Salaries.CstSalariePoste.IdLieuTravail, dateDemandee, _salariePosteEnCours.IdLieuTravail);

            // No workplace at that date gives null rather than a lookup on an empty id.
            if (!idLieuTravailDemande.HasValue)
                return null;
            return MainManager.DossierManager.GetLieuTravailByPK(idLieuTravailDemande.Value);
        }

        #endregion
    }

}
