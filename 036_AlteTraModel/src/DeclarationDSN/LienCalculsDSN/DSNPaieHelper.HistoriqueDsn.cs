using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier.DSN;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using Valdera.Script;
using Valdera.Kernel;
using Action = System.Action;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Méthodes statiques utilitaires pour la DSN
    /// </summary>
    ///
    public static partial class DSNPaieHelper
    {
        /// <summary>
        /// Vérifie si nb DSN enventrée dans l'historique du Salarie est suffisant par rapport à nbDsnMensuelleNecessaire.
        /// On considère ici le nombre a partir du moment ou le salarie est en cours d'embauche.
        /// </summary>
        /// <param name="contratTravail">contratTravail du salarie</param>        
        /// <param name="finPeriodeDeclare">Session de la dsn dont on veut verifier l'historique</param>        
        /// <param name="nbDsnMensuelleNecessaire">nombre minimum de dsn comprises dans l'historique</param>
        /// <param name="mainManager">le manager</param>
        /// <returns>true si le nobmre de DSN est suffisant</returns>
        public static bool HistoriqueDsnMensuelleSuffisant(ISalarieContratTravailDSN contratTravail, UbiDate finPeriodeDeclare, int nbDsnMensuelleNecessaire, IPaieMainManager mainManager)
        {
            // dates debut et fin de la periode d'observation            
            // mois précédant la période courante, si rien on demarre sur le mois de déclaration en cours
            UbiDate debutPeriode = finPeriodeDeclare.AddMonths(-nbDsnMensuelleNecessaire).BegOfMonth;                        
            // fin de la période d'observation, le mois courant
            UbiDate finPeriode = finPeriodeDeclare.AddMonths(-1).EndOfMonth;
            // 1) verification de la presence d'une dsnmensuelle sur la periode precedente
            //    c'est obligatoire pour compter le nombre de dsnmensuelle necessaire pour le siret fourni une dsnmensuelle
            if (PaieQueriesHelper.GetDSNMensuelles(DeclarationsHelper.FiltreEnum.Envoyees, finPeriodeDeclare.BegOfMonth, finPeriodeDeclare.EndOfMonth, mainManager).SortedBy("-" + CstDSNAncetre.Date).Count > 0)
            {
                // decalage de debut de periode pour l'ignorer dans le comptage des DSN mensuelles comprises 
                debutPeriode = debutPeriode.AddMonths(1);
            }
            // 2) si précédemment en CDT, alors on fait commencer la période à sa date d'embauche (contractualisée)
            if (contratTravail != null && contratTravail.DateEmbauche != null && debutPeriode < contratTravail.DateEmbauche)
            {
                debutPeriode = contratTravail.DateEmbauche.BegOfMonth;
            }
            //cas ou date embauche debut mois 
            if (debutPeriode.BegOfMonth == finPeriodeDeclare.BegOfMonth)
            {
                return true;
            }
            UbiList<IDSNMensuelle> dsnmensuelles = PaieQueriesHelper.GetDSNMensuelles(DeclarationsHelper.FiltreEnum.Envoyees, debutPeriode, finPeriode, mainManager).SortedBy("-" + CstDSNAncetre.Date);
            UbiDate currentDate = null;
            
            // 3) on vérifie que les DSN mensuelles de la salarié soient continues 
            // si currentdate est null il faut vérifier que l'on commence bien par la post dsnmensuelle précédente
            // on itère sur la liste jusqu'à rencontrer un trou dans la suite des dsn mensuelle
            foreach (IDSNMensuelle dsn in dsnmensuelles)
            {
                // Filings are visited from newest to oldest, and several filings for the same
                // month are counted only once.
                if (currentDate == null || currentDate != dsn.Date)
                {
                    // The newest filing must belong to the month just before the declared month.
                    // Otherwise the history is treated as broken from the start, currentDate stays
                    // null, and the result is false.
                    if (currentDate == null && dsn.Date != finPeriodeDeclare.AddMonths(-1).BegOfMonth)
                    {
                        // la plus récente n'est pas la dernière
                        break;
                    }
                    // Each later month must be exactly one month before the previous one. The
                    // first gap stops the walk, and only the unbroken part counts.
                    if (currentDate != null && currentDate.AddMonths(-1).BegOfMonth != dsn.Date)
                    {
                        // 2 dsn mensuelle ne sont pas contigües dans le temps
                        break;
                    }
                    currentDate = dsn.Date;
                }
            }

            // 4) si currentDate n'est pas nulle et est <= à la date de début de période
            // alors on a une historique complet
            return currentDate != null && PaieOutils.CompareNullableProperty(currentDate, debutPeriode) <= 0
                        ? true
                        : false;
        }

        /// <summary>
        /// Renvoie = DSN précédente si dernière DSN mensuelle est du même établissement, même groupement, même index de SIRET, 
        /// elle est NE (non annulée) & N'est PAS un remplacement de DSN annulée
        /// Si le mois précedent ne contient pas de DSN pour cet organisme, on remonte de mois en mois sur nbDsnMensuelleNecessaire afin de rechercher
        /// une DSN mensuelle.
        /// Sinon, => renvoie Null
        /// </summary>
        /// <param name="finPeriodeDeclare"></param>
        /// <param name="dsnReference"></param>
        /// <param name="etablissement"></param>
        /// <param name="nbDsnMensuelleNecessaire"></param>
        /// <returns></returns>
        public static IDSNMensuelle DerniereDsnMensuelleRepriseDonnees(UbiDate finPeriodeDeclare, IDSNMensuelle dsnReference, IEtablissement etablissement, int nbDsnMensuelleNecessaire, IPaieMainManager mainManager)
        {
            // revue méthode pour utilisation du mois de reference au lieu du mois précédent uniquement
            List<IDSNMensuelle> dsnsList = GetDSNsMensuellesLastAnnuleEtRemplace(PaieQueriesHelper.GetDSNMensuelles(DeclarationsHelper.FiltreEnum.Envoyees, finPeriodeDeclare.AddMonths(-nbDsnMensuelleNecessaire).BegOfMonth, finPeriodeDeclare.AddMonths(-1).EndOfMonth, mainManager).SortedBy("-" + CstDSNAncetre.Date)).ToList().FindAll(
               delegate(IDSNMensuelle dsn)
               {
                   // A candidate must be a non-empty monthly filing from V01N01S01 onward, for the
                   // same site, with the same due day and the same fraction number. On a mixed
                   // site it must also have the same regime.
                   if (dsn.Nature == NatureDSN.DSNMensuelle
                           && !DSNEstTypeNeant(dsn.TypeDeclaration)  // exclusion des DSNMensuelles de type NEANT
                           && dsn.Version >= VersionDSN.V01N01S01      // exclusion des DSN des versions antérieurs à V01N01S01
                           && dsn.IdEtablissement == etablissement.InstanceId
                           && dsn.DateEcheance?.Day == dsnReference.DateEcheance?.Day // exclusion des dsns du mois mais sur un autre organisme
                      )
                       if (!GetEtablissementMixte(etablissement, mainManager) || dsn.Regime == dsnReference.Regime)
                       {
                           if (dsn.NumeroFraction == dsnReference.NumeroFraction)
                           {
                               return true;
                           }
                       }
                   return false;
               });
            // The newest matching filing within the window wins. The search covers sent filings
            // only, over the nbDsnMensuelleNecessaire months before the declared month.
            dsnsList = dsnsList.OrderByDescending(dsn => dsn.Date).ToList();
            if (dsnsList.Count > 0)
            {
                return dsnsList.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Renvoie les DSN mensuelles des mois précédents (sur nbDsnMensuelleNecessaire mois),
        /// en ne conservant que la dernière des DSN annulées et remplacées.
        /// </summary>
        /// <param name="finPeriodeDeclare"></param>
        /// <param name="idEtablissement"></param>
        /// <param name="nbDsnMensuelleNecessaire"></param>
        /// <returns></returns>
        public static List<IDSNMensuelle> DsnMensuellesPrecedentes(UbiDate finPeriodeDeclare, Guid idEtablissement, int nbDsnMensuelleNecessaire, IPaieMainManager mainManager)
        {
            // All filings are included here, whatever their status, and only the last of each
            // cancelled-and-replaced series is kept.
            UbiList<IDSNMensuelle> dsnsList = GetDSNsMensuellesLastAnnuleEtRemplace(PaieQueriesHelper.GetDSNMensuelles(DeclarationsHelper.FiltreEnum.Toutes, finPeriodeDeclare.AddMonths(-nbDsnMensuelleNecessaire).BegOfMonth, finPeriodeDeclare.AddMonths(-1).EndOfMonth, mainManager).SortedBy("-" + CstDSNAncetre.Date));
            return dsnsList.ToList().FindAll(dsn => dsn.IdEtablissement == idEtablissement);
        }

        /// <summary>
        /// Renvoie = DSN du dernier mois au moins si elle est du même établissement, même groupement,
        /// est NE (non annuée) & N'est PAS un remplacement de DSN annulée
        /// Sinon, => renvoie Null
        /// </summary>
        /// <param name="dateReference"></param>
        /// <param name="dsnReference"></param>
        /// <param name="etablissement"></param>
        /// <returns></returns>
        public static IDSNMensuelle DerniereDsnMensuelleMoisPrecedent(UbiDate dateReference, IDSNMensuelle dsnReference, IEtablissement etablissement, IPaieMainManager mainManager)
        {
            // Only the single month before the reference date is searched, and filings of every
            // status are included. The same matching rules as DerniereDsnMensuelleRepriseDonnees
            // then apply.
            List<IDSNMensuelle> dsnsList = GetDSNsMensuellesLastAnnuleEtRemplace(PaieQueriesHelper.GetDSNMensuelles(DeclarationsHelper.FiltreEnum.Toutes, dateReference.AddMonths(-1).BegOfMonth, dateReference.AddMonths(-1).EndOfMonth, mainManager).SortedBy("-" + CstDSNAncetre.Date)).ToList().FindAll(
                delegate(IDSNMensuelle dsn)
                {
                    if (dsn.Nature == NatureDSN.DSNMensuelle
                           && !DSNEstTypeNeant(dsn.TypeDeclaration)  // exclusion des DSNMensuelles de type NEANT
                           && dsn.Version >= VersionDSN.V01N01S01      // exclusion des DSN des versions antérieurs à V01N01S01
                           && dsn.IdEtablissement == etablissement.InstanceId
                           && dsn.DateEcheance?.Day == dsnReference.DateEcheance?.Day // exclusion des dsns du mois mais sur un autre organisme
                      )
                        if (!GetEtablissementMixte(etablissement, mainManager) || dsn.Regime == dsnReference.Regime)
                        {
                            if (dsn.NumeroFraction == dsnReference.NumeroFraction)
                            {
                                return true;
                            }
                        }
                    return false;
                });
            dsnsList = dsnsList.OrderByDescending(dsn => dsn.Date).ToList();
            if (dsnsList.Count > 0)
            {
                return dsnsList.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Calcul des périodes en somme du salariés sur la période (s'élargie des dates de prolongation de sommeil modifié)
        /// </summary>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        /// <param name="salariePoste"></param>
        /// <param name="historiquesSalariePoste"></param>
        /// <returns></returns>
        public static List<DeclarationsHelper.Periode> PeriodesSalarieEnCoursEnSommeil(UbiDate debutPeriode, UbiDate finPeriode,
            ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste)
        {
            UbiDate  DSNDateDebutSommeil= salariePoste.DSNDateDebutSommeil;
            UbiDate DSNDateFinSommeil=salariePoste.DSNDateFinSommeil;
            List<DeclarationsHelper.Periode> periodesSommeil = new List<DeclarationsHelper.Periode>();
            // The current dormant dates of the position form the first period, even when only one
            // of the two dates is set.
            if (DSNDateDebutSommeil != null || DSNDateFinSommeil != null)
            {
                periodesSommeil.Add(new Periode(DSNDateDebutSommeil, DSNDateFinSommeil));
            }
            // 0) l'historique ne concerne que la DDP dans le journal          
            foreach (ISalariePosteHistorique histo in historiquesSalariePoste.SuchThat(CstSalariePosteHistorique.ScriptEgalNomPropriete(CstSalariePoste.DSNDateFinSommeil)))
            {
                // Each past end date in the history adds an open-start period, unless a period
                // already ends on that date.
                if (histo.NomPropriete == CstSalariePoste.DSNDateFinSommeil && histo.Valeur != null)
                {
                    DSNDateFinSommeil = histo.Valeur.Value as UbiDate;
                    if (DSNDateFinSommeil != null)
                    {
                        if (periodesSommeil.Exists(item => item.FinPeriode == DSNDateFinSommeil) == false)
                        {
                            periodesSommeil.Add(new DeclarationsHelper.Periode(null, DSNDateFinSommeil));
                        }
                    }
                }
            }
            foreach (ISalariePosteHistorique histo in historiquesSalariePoste.SuchThat(CstSalariePosteHistorique.ScriptEgalNomPropriete(CstSalariePoste.DSNDateDebutSommeil)))
            {
                if (histo.NomPropriete == CstSalariePoste.DSNDateDebutSommeil && histo.Valeur != null)
                {
                    DSNDateDebutSommeil = histo.Valeur.Value as UbiDate;
                    if (DSNDateDebutSommeil != null)
                    {
                        if (periodesSommeil.Exists(item => item.DebutPeriode == DSNDateDebutSommeil) == false)
                        { 
                            // pas de fin de sommeil explicite, on trouve "à la louche"
                            int indPeriodeMin = -1;
                            for (int i = 0; i < periodesSommeil.Count; i++)
                            {
                                Periode periode = periodesSommeil[i];
                                if (periode.DebutPeriode == null && periode.FinPeriode != null
                                    && periode.FinPeriode > DSNDateDebutSommeil)
                                {
                                    if (indPeriodeMin < 0
                                        || periodesSommeil[indPeriodeMin].FinPeriode > periode.FinPeriode)
                                    {
                                        indPeriodeMin = i;
                                    }
                                }
                            }
                            if (indPeriodeMin >= 0)
                            {
                                // prolongation de période
                                Periode periodePlusCourte = periodesSommeil[indPeriodeMin];
                                periodePlusCourte.DebutPeriode = DSNDateDebutSommeil;
                                // Periode is written back by index. If it is a value type,
                                // changing the local copy alone would leave the list unchanged.
                                periodesSommeil[indPeriodeMin] = periodePlusCourte;
                            }
                            else
                            {
                                // nouvelle période
                                periodesSommeil.Add(new DeclarationsHelper.Periode(DSNDateDebutSommeil, null));
                            }
                        }
                    }
                }
            }

            // on doit exclure les périodes qui sont en dehors de notre période maintenant
            // c'est toujours indicatif
            for (int iPeriode = periodesSommeil.Count - 1; iPeriode >= 0; iPeriode--)
            {
                Periode periode = periodesSommeil[iPeriode];
                if ((periode.FinPeriode != null && periode.FinPeriode < debutPeriode)
                    || (periode.DebutPeriode != null && periode.DebutPeriode > finPeriode))
                {
                    periodesSommeil.RemoveAt(iPeriode);
                }
            }
            return periodesSommeil;
        }


        /// <summary>
        /// Methode pour ne conserver d'un tuple (A,Pnoinit)(A',P') falt(P',A,Pnoinit) si Pnoinit est nul => on garde A' 
        /// sinon Pnoinit est non nul => on garde le tuple
        /// </summary>
        /// <param name="listeArretInitiaux"></param>
        /// <param name="listeArretsEtProlongationsAssociees"></param>
        /// <returns></returns>
        private static bool _addProlongationSiChainageExiste(ISalarieArretTravailDSN arret
            , Dictionary<Guid, ISalarieArretTravailDSN> listeArretInitiaux
            , Dictionary<ISalarieArretTravailDSN, UbiList<ISalarieArretTravailDSN>> listeArretsEtProlongationsAssociees)
        {
            bool ok = false;
            // cas
            // si le precedent est CONNU => A(x) est une prolongation vers B(x) !B(x)
            if (arret.IdSalarieArretTravailDSNPrecedent.HasValue)
            {
                if (listeArretInitiaux.ContainsKey(arret.IdSalarieArretTravailDSNPrecedent.Value))
                {
                    listeArretsEtProlongationsAssociees[listeArretInitiaux[arret.IdSalarieArretTravailDSNPrecedent.Value]].Add(arret);
                    ok = true;
                    return ok;
                }
            }
            // cas
            // dans toutes les listes des initiaux on recherche l'element le precedent est A(x) on recherche comme key l'instanceID puis le precedent sinon
            // A(x-1)=B(x-1) et B(x) alors A(x=>B(x))
            foreach (KeyValuePair<ISalarieArretTravailDSN, UbiList<ISalarieArretTravailDSN>> listCouple in listeArretsEtProlongationsAssociees)
            {
                if (listCouple.Value.Count > 0) //valeur = prolongation 
                {
                    foreach (ISalarieArretTravailDSN prolongation in listCouple.Value)
                    {
                        // A stoppage also joins a chain when it extends one of that chain's
                        // extensions, or when it shares the same predecessor as one of them. Its
                        // Value is read without a check, so this assumes
                        // IdSalarieArretTravailDSNPrecedent is set on the extensions already
                        // listed.
                        if (prolongation.InstanceId == arret.IdSalarieArretTravailDSNPrecedent.Value
                            || prolongation.IdSalarieArretTravailDSNPrecedent.Value == arret.IdSalarieArretTravailDSNPrecedent.Value)
                        {
                            listCouple.Value.Add(arret); //Insertion du nouveau couple A(x=>y) ->B(y) en B(x)
                            ok = true;
                            break;
                        }
                    }
                }
            }
            return ok;
        }

        public static UbiList<ISalarieArretTravailDSN> GetSalarieArretsTravailsPourDSNMensuelle(DSNPaie dsnPaie
            , VersionDSN versionDsn
            , UbiList<ISalarieArretTravailDSN> allArrets
            , UbiDate debutPeriode, UbiDate finPeriode)
        {
            UbiList<ISalarieArretTravailDSN> arrets = new UbiList<ISalarieArretTravailDSN>();
            UbiDate DebutPeriodeBrute = new UbiDate(dsnPaie.DebutPeriode);
            UbiDate FinPeriodeBrute = new UbiDate(dsnPaie.FinPeriode);
            foreach (ISalarieArretTravailDSN arret in allArrets)
            {
                // Excluded stoppages are never reported. Pregnancy stoppages are reported only
                // from version V01N03S01 onward.
                if (!arret.Exclu
                    && (arret.MotifArret != MotifArretTravailDSN.Enceinte || versionDsn >= VersionDSN.V01N03S01)) //L'arrêt enceinte doit être affiché à partir de la V03               
                {
                    // cas ou la date de validité est inclu dans la période
                    // on part du principe qu'on ne doit pas déborder sur la période suivante
                    // on affichera donc avec la date fin prévisionnelle
                    UbiDate dateFinDSNMensuelle = arret.DateValidite;
                    // A validity date falling inside the raw filing period is cleared when the
                    // stoppage overlaps that period. The stoppage is then reported with its
                    // expected end date and does not spill into the next period.
                    if (dateFinDSNMensuelle != null
                        && arret.DateDebut <= FinPeriodeBrute
                        && (arret.DateFinPrevisionnelle == null || arret.DateFinPrevisionnelle >= DebutPeriodeBrute)
                        && dateFinDSNMensuelle.IsBetween(DebutPeriodeBrute, FinPeriodeBrute))
                    dateFinDSNMensuelle = null;
                    // Stoppages to be declared over their whole duration are kept when the
                    // validity date has been cleared or falls no later than the expected end date.
                    // Otherwise they are kept only when their validity date falls between the
                    // period start and the raw period end.
                    if (arret.DeclarerSurPeriodeArret
                        && (dateFinDSNMensuelle == null || PaieOutils.CompareNullableProperty(dateFinDSNMensuelle, arret.DateFinPrevisionnelle) <= 0))
                    {
                        UbiDate pivotDate = dateFinDSNMensuelle != null ? dateFinDSNMensuelle : arret.DateDebut;
                        // on ne prend en compte un arrêt que si la date de validité arrive bien dans la période de déclaration sélectionnée
                        if ((pivotDate == null || pivotDate <= finPeriode)
                            // Si aucune date de validité n'est indiquée et que la date de fin prévisionnelle est avant la période de début, l'arrêt ne doit pas être pris en compte
                            && (arret.DateFinPrevisionnelle == null || arret.DateFinPrevisionnelle >= debutPeriode))
                        {
                            arrets.Add(arret);
                        }
                    }
                    else if (arret.DateValidite != null && arret.DateValidite.IsBetween(debutPeriode, FinPeriodeBrute))
                    {
                        arrets.Add(arret);
                    }
                }
            }
            // Each key is a work stoppage that starts a chain, and its value lists the extensions
            // attached to it. This lets only the latest link of each chain be reported.
            Dictionary<ISalarieArretTravailDSN, UbiList<ISalarieArretTravailDSN>> listeArretsEtProlongationsAssociees = new Dictionary<ISalarieArretTravailDSN, UbiList<ISalarieArretTravailDSN>>(); // K:l'arrêt initial V:ses prolongations
            Dictionary<Guid, ISalarieArretTravailDSN> keysCovered = new Dictionary<Guid, ISalarieArretTravailDSN>();
            for (int i = 0; i < arrets.Count; i++) //on initialise le dictionnaires avec les arrets initiaux
            {
                // Only stoppages with no previous link become chain heads in this first pass. This
                // way extensions found later can attach to them through keysCovered.
                if (arrets[i].IdSalarieArretTravailDSNPrecedent == null && listeArretsEtProlongationsAssociees.ContainsKey(arrets[i]) == false)
                {
                    listeArretsEtProlongationsAssociees.Add(arrets[i], new UbiList<ISalarieArretTravailDSN>());
                    keysCovered.Add(arrets[i].InstanceId, arrets[i]); //si on parcourt nos listes
                }
            }
            for (int i = 0; i < arrets.Count; i++)
            {
                //Ensemble des arrets prolonges (LISTE DES Prolongements associés chainés)
                if (arrets[i].IdSalarieArretTravailDSNPrecedent != null && !_addProlongationSiChainageExiste(arrets[i], keysCovered, listeArretsEtProlongationsAssociees))
                {
                    if (!keysCovered.ContainsKey(arrets[i].InstanceId))//Si on parcourt nos listes ne pas à jouter deux fois key différents une fois en tant que prolongée une fois en tant que key
                    {
                        keysCovered.Add(arrets[i].InstanceId, arrets[i]);
                    }
                    if (!keysCovered.ContainsKey(arrets[i].IdSalarieArretTravailDSNPrecedent.Value))
                    {
                        keysCovered.Add(arrets[i].IdSalarieArretTravailDSNPrecedent.Value, arrets[i]);
                    }
                    if (!listeArretsEtProlongationsAssociees.ContainsKey(arrets[i]))
                    {
                        listeArretsEtProlongationsAssociees.Add(arrets[i], new UbiList<ISalarieArretTravailDSN>());
                    }
                }
            }
            // In each chain with extensions, the head and every extension except the last one
            // added are removed. Only the final extension stays in the result, so a chain is
            // reported once.
            foreach (KeyValuePair<ISalarieArretTravailDSN, UbiList<ISalarieArretTravailDSN>> pair in listeArretsEtProlongationsAssociees)
            {
                if (pair.Value.Count > 0)
                {
                    if (pair.Value.Count > 1)
                    {
                        for (int iProlongation = 0; iProlongation < pair.Value.Count - 1; iProlongation++)
                        {
                            arrets.Remove(pair.Value[iProlongation]);
                        }
                    }
                    arrets.Remove(pair.Key);
                }
            }
            // The result is sorted by start date and then by expected end date, so the output
            // order does not depend on the input order of allArrets.
            arrets = arrets.SortedBy(CstSalarieArretTravailDSN.DateDebut + "," + CstSalarieArretTravailDSN.DateFinPrevisionnelle);
            return arrets;
        }


        /// <summary>
        /// Calcul d'une période d'affectation.
        /// Format du libellé : AAAAXNN (A:année, X:périodicité, N:index)
        /// </summary>
        /// <param name="periodicite">Périodicité de la période d'affectation</param>
        /// <param name="finPeriodeRattachement">Fin de la période de rattachement</param>
        /// <returns></returns>
        public static string CalculePeriodeAffectation(PeriodiciteEnum periodicite, UbiDate finPeriodeRattachement)
        {
            string res;

            switch (periodicite)
            {
                case PeriodiciteEnum.Mensuelle:
                    // The month number becomes the index, so a period ending in March 2024 gives
                    // "2024M03". The quarter and half-year cases are padded to two digits
                    // ("2024T01", "2024S02"), and the annual case always uses index 00.
                    res = string.Format("{0:yyyy}M{0:MM}", finPeriodeRattachement);
                    break;
                case PeriodiciteEnum.Trimestrielle:
                    res = string.Format("{0:yyyy}T{1:00}", finPeriodeRattachement, finPeriodeRattachement.Trimester);
                    break;
                case PeriodiciteEnum.Semestrielle:
                    res = string.Format("{0:yyyy}S{1:00}", finPeriodeRattachement, finPeriodeRattachement.Semester);
                    break;
                case PeriodiciteEnum.Annuelle:
                    res = string.Format("{0:yyyy}A00", finPeriodeRattachement);
                    break;
                // Any other periodicity yields null rather than a label, so callers must handle a
                // missing label.
                default:
                    res = null;
                    break;
            }

            return res;
        }

        /// <summary>
        /// Récupère les informations d'un période d'affectation
        /// </summary>
        /// <param name="periodeAffectation"></param>
        /// <returns></returns>
        public static Tuple<int, PeriodiciteEnum, int> GetInfosPeriodeAffectation(string periodeAffectation)
        {
            if (!string.IsNullOrEmpty(periodeAffectation))
            {
                PeriodiciteEnum periodicite = PeriodiciteEnum.Aucune;
                int annee = 0;
                int mois = 0;

                // Index 4 holds the periodicity letter. A letter other than M, T, S or A leaves
                // the periodicity at Aucune, but the year and index are still parsed. A string
                // shorter than 5 characters throws here.
                switch (periodeAffectation[4])
                {
                    case 'M':
                        periodicite = PeriodiciteEnum.Mensuelle;
                        break;
                    case 'T':
                        periodicite = PeriodiciteEnum.Trimestrielle;
                        break;
                    case 'S':
                        periodicite = PeriodiciteEnum.Semestrielle;
                        break;
                    case 'A':
                        periodicite = PeriodiciteEnum.Annuelle;
                        break;
                }

                // Positions 0-3 are read as the year and positions 5-6 as the index, matching the
                // AAAAXNN label built by CalculePeriodeAffectation. A label shorter than 7
                // characters makes Substring throw. A non-numeric part leaves that value at 0
                // because TryParse fails quietly.
                int.TryParse(periodeAffectation.Substring(0, 4), out annee);
                int.TryParse(periodeAffectation.Substring(5, 2), out mois);

                return new Tuple<int, PeriodiciteEnum, int>(annee, periodicite, mois);
            }

            return null;
        }

        /// <summary>
        /// Decoupage du montant de versement du salarié selon le ou les contrats existants avec les banques.
        /// </summary>
        /// <param name="montant"></param>
        /// <param name="banques"></param>
        /// <returns>La ventilation du montant par contrat.</returns>
        public static List<decimal> DecoupteMontantsVersement(decimal montant,
            List<IContratExterneBanque> banques)
        {
            List<decimal> result = new List<decimal>();

            // With no account or a single account, the whole amount is returned as one entry. An
            // empty account list still yields one value.
            if (banques.Count == 0 || banques.Count == 1)
            {
                result.Add(montant);
            }
            else
            {
                // The percentage base is kept separate from the running remainder so that every
                // percentage share is computed on the original amount.
                decimal montantPourcent = montant;
                decimal montantRestant = montantPourcent;

                for (int i = 0; i < banques.Count; i++)
                {
                    // Once the amount is used up, the list stops early and can hold fewer entries
                    // than there are accounts. Callers must not assume one entry per account.
                    if (montantRestant == 0)
                    {
                        return result;
                    }
                    // The last account always receives whatever is left, whatever its own setting.
                    // This makes the parts add up exactly to the amount, including any rounding
                    // left over from the percentage shares.
                    if (i == (banques.Count - 1))
                    {
                        result.Add(montantRestant);
                        return result;
                    }

                    var banque = banques[i];
                    decimal montantTranche = 0;

                    if (banque.ValeurRepartition != null)
                    {
                        if (banque.TypeRepartition == TypeRepartitionEnum.EnPourcentage)
                        {
                            // A percentage is always applied to the full amount, not to what is
                            // left, and is rounded to 2 decimals. For example, 1000.00 with 30%
                            // then 50% gives 300.00, then 500.00, and the last account gets
                            // 200.00.
                            montantTranche = PaieOutils.ArrondiDecimales(montantPourcent * banque.ValeurRepartition.Value / 100, 2);
                        } else
                        {
                            montantTranche = banque.ValeurRepartition.Value;
                        }
                    }

                    // An account with no share value, or a share of zero, still gets an explicit 0
                    // entry. This keeps the result positions aligned with the account order.
                    if (montantTranche == 0)
                    {
                        result.Add(0);
                    } 
                    else if (montantRestant > montantTranche)
                    {
                        result.Add(montantTranche);

                        montantRestant -= montantTranche;
                    }
                    else
                    {
                        result.Add(montantRestant);

                        montantRestant = 0;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// retourne code Id Organisme selon le Type Organisme en se basant dur le regime DSN.
        /// </summary>        
        /// <returns></returns>
        public static string GetCodeCaisseIdentifiantOrganismeNeant(IDSNAncetre dsnStockee, TypeOrganismeEnum typeOrganisme, string idOps)
        {
            switch (typeOrganisme)
            {
                case TypeOrganismeEnum.Assedic: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestPoleEmploi;
                case TypeOrganismeEnum.Arrco:
                // For the Agirc and Arrco pension funds, the fixed general-scheme code is used
                // only under the general regime. Any other regime returns the idOps value passed
                // in.
                case TypeOrganismeEnum.Agirc: return dsnStockee.Regime == RegimeDeclarationDSN.RegimeGeneral ? SxxConstantesDSN.DeclarationNeantIdOrganismeDestAgircArrcoRegimeGeneral : idOps;
                case TypeOrganismeEnum.CAMIEG: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestCAMIEG;
                case TypeOrganismeEnum.CNIEG: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestCNIEG;
                case TypeOrganismeEnum.CCVRP: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestCCVRP;
                case TypeOrganismeEnum.CRPNPAC: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestCRPNPAC;
                case TypeOrganismeEnum.Ircantec: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestIrcantec;
                case TypeOrganismeEnum.AUDIENS: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestAudiens;
                case TypeOrganismeEnum.CRPCEN: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestCRPCEN;
                case TypeOrganismeEnum.CNBF: return SxxConstantesDSN.DeclarationNeantIdOrganismeDestCNBF;
                // Recipient types with no fixed code for empty filings return null.
                default:
                    return null;
            }
        }

        internal static string GetNumeroGroupeCachedIdOrganismesNeant()
        {
            return "S20.G00.08";
        }

        public static ListDSNGroupesCached GetAllDSNGroupesCachedIdOrganismesNeant(ListDSNGroupesCached groupesCached)
        {
            if (groupesCached != null)
            {
                return groupesCached.FindAllByNumero(GetNumeroGroupeCachedIdOrganismesNeant());
            } else
            {
                // A null cache gives an empty list rather than null, so callers can iterate
                // without a check.
                return new ListDSNGroupesCached();
            }            
        }

        public static string ActionsSalarieCodeContexteToFullString(ActionCodeContexte codeContexte)
        {
            switch(codeContexte)
            {
                case ActionCodeContexte.GroupeAttribution: return "01 - oui";
                case ActionCodeContexte.GroupeAcquisition: return "02 - non";
                default: return String.Empty;
            }
        }        
    }
}
