/*
 * Builds the MSA declaration for a payroll file: it decides which employees can be declared, turns
 * each employee's dated DADSU situation changes into declaration periods, groups and orders the
 * generated MSA lines by establishment and employee, and runs the whole generation inside one
 * transaction. DeclareMsa drives the order of work: optional deletion of the previous declaration,
 * then the enterprise line, then establishments, then employees, then per-employee lines, then
 * per-establishment totals, and finally a single commit. CalculePeriodesDeclarationMsa first sorts
 * the changes with CompareChangementsSituation and drops redundant ones, then walks them to open
 * and close periods, and finally clips the periods to the employee's bounds. UpdateLignes reuses
 * lines from a previous generation, matched by instance id, and creates new lines only where none
 * match.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Classe utilitaire concernant les DS MSA
    /// </summary>
    public static partial class MSAPaieHelper
    {
        #region Membres privés

        /// <summary>
        /// Indique si un salarié peut être exporté en ds msa
        /// </summary>
        /// <param name="msa">la ds msa</param>
        /// <param name="salarie">le salarié</param>
        /// <param name="msaSalarie">le salarié venant de la ds msa</param>
        /// <param name="dateDebutSalarie">la date de début d'appartenance au MSA</param>
        /// <param name="dateFinSalarie">la date de fin d'appartenance au MSA</param>
        /// <param name="bulletins">liste des bulletins du salarié</param>
        /// <param name="valeursDADSU">Liste des valeurs dadsu</param>
        /// <param name="mainManager">Manager principal</param>
        /// <returns>Indique si le salarié peut être exporté</returns>
        private static bool SalarieEstDeclarable(IMSA msa, ISalarie salarie, IMSASalarie msaSalarie, UbiDate dateDebutSalarie, UbiDate dateFinSalarie,
            List<DeclarationsHelper.KeyBulletin> bulletins, List<DADSUPaieHelper.ValeurDADSU> valeursDADSU, IPaieMainManager mainManager)
        {
            // A null msaSalarie (employee not yet recorded in this declaration) is treated like
            // one marked Oui and goes on to the bulletin check. Any other Declare value rejects
            // the employee at once.
            if (msaSalarie == null || msaSalarie.Declare == DeclareEnum.Oui)
            {
                // The employee needs at least one bulletin that falls inside [dateDebutSalarie,
                // dateFinSalarie]; with none, there is nothing to declare.
                if (!bulletins.Exists(delegate(DeclarationsHelper.KeyBulletin item) { return DeclarationsHelper.BulletinEstDansPeriode(item, dateDebutSalarie, dateFinSalarie, false); }))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // The agricultural-regime check is made at the declaration end date msa.DateFin, not
            // at the employee's own end date.
            if (!SalarieRegimeAgricole(salarie, msa.DateFin, valeursDADSU, mainManager))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Comparer pour les changements de situations du salarié
        /// </summary>
        /// <param name="changement1">le premier changement à comparer</param>
        /// <param name="changement2">le deuxième changement à comparer</param>
        /// <returns>le résultat de la comparaison</returns>
        public static int CompareChangementsSituation(ISalarieChangementSituationDADSU changement1, ISalarieChangementSituationDADSU changement2)
        {
            // Changes are ordered by date first, with nulls handled by CompareNullableProperty,
            // and then by motif code. Same-day changes therefore always come out in the same
            // order, and the same-date filter in CalculePeriodesDeclarationMsa depends on that
            // order.
            if (PaieOutils.CompareNullableProperty(changement1.DateChangement, changement2.DateChangement) == 0)
            {
                return changement1.Motif.CompareTo(changement2.Motif);
            }
            return PaieOutils.CompareNullableProperty(changement1.DateChangement, changement2.DateChangement);
        }

        /// <summary>
        /// Splits one employee's situation changes into DTS MSA periods. Continuous periods are
        /// built from start and end motifs, while isolated motifs give fixed-length periods of
        /// their own. The result is then clipped to dateDebutSalarie/dateFinSalarie and to the
        /// non-excluded establishments. The result list is never null; it is empty when every
        /// period is filtered out.
        /// </summary>
        private static List<PeriodeSalarieDTSMSA> CalculePeriodesDeclarationMsa(DADSUCahierTechnique dadsuCahierTechniqueCourant, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiDate dateDebutSalarie, UbiDate dateFinSalarie, List<Guid> etablissementsExclus, UbiList<ISalariePosteHistorique> historiquesSalariePoste, out List<UbiDate> datesDebutPeriodesDADSUAvantFiltre)
        {
            // periodesTmp holds the chained periods in chronological order; periodesIsoleesTmp
            // collects isolated-motif periods, which are appended only after the chained periods
            // are complete.
            List<PeriodeSalarieDTSMSA> periodesTmp = new List<PeriodeSalarieDTSMSA>();
            List<PeriodeSalarieDTSMSA> periodesIsoleesTmp = new List<PeriodeSalarieDTSMSA>();

            // Stays null unless the filtering step further down runs.
            datesDebutPeriodesDADSUAvantFiltre = null;

            // Copied into a new list so that sorting does not reorder the collection returned by
            // the query.
            List<ISalarieChangementSituationDADSU> laListeChgmtSituation = new List<ISalarieChangementSituationDADSU>(PaieQueriesHelper.GetSalarieChangementsSituationsDADSU(salarieDADSU, mainManager));
            laListeChgmtSituation.Sort(CompareChangementsSituation);

            List<ISalarieChangementSituationDADSU> laListeChgmtSituationFiltree = new List<ISalarieChangementSituationDADSU>();
            ISalarieChangementSituationDADSU iChmgtPrec = null;
            // First pass, which filters the changes. Excluded changes are skipped. Isolated-motif
            // changes are always kept and never become iChmgtPrec. When two kept changes share a
            // date, the second is kept only if exactly one of them is a start marker. Example: an
            // end code on the 10th followed by a start code on the 10th is kept, but two start
            // codes on the 10th lose the second one.
            foreach (ISalarieChangementSituationDADSU iChmgt in laListeChgmtSituation)
            {
                if (iChmgt.Exclu)
                {
                    continue;
                }

                SxxMotif motif = dadsuCahierTechniqueCourant.ListeMotifs.FindMotifByCode(iChmgt.Motif);

                if (motif != null && motif.PeriodeIsolee)
                {
                    laListeChgmtSituationFiltree.Add(iChmgt);
                    continue;
                }

                // iChmgtPrec is only updated for kept changes, so a dropped change is never used
                // as the predecessor of the next one.
                if (iChmgtPrec != null && iChmgt.DateChangement == iChmgtPrec.DateChangement)
                {
                    SxxMotif motifPrec = dadsuCahierTechniqueCourant.ListeMotifs.FindMotifByCode(iChmgtPrec.Motif);

                    // A change whose motif is unknown to the cahier technique counts as a start
                    // marker.
                    bool premier = motif == null || motif.CodeDebut == iChmgt.Motif;
                    bool precedent = motifPrec == null || motifPrec.CodeDebut == iChmgtPrec.Motif;

                    //si les 2 changements de situations sont de "début" on ne les garde pas,
                    //on les garde uniquement lorsque le premier change une info et le 2eme marque le début de la nouvelle info (ex : fermeture établissement sur motif d'intention de départ)
                    if (premier == precedent)
                    {
                        continue; 
                    }
                }

                laListeChgmtSituationFiltree.Add(iChmgt);
                iChmgtPrec = iChmgt;
            }

            // Second pass state. periodeOuverte is the period currently open, if any.
            // motifIsolePrec is the last motif handled, which stops a start/end pair of the same
            // isolated motif from producing two periods.
            PeriodeSalarieDTSMSA periodeOuverte = null;
            string motifIsolePrec = null;
            foreach (ISalarieChangementSituationDADSU iChmgt in laListeChgmtSituationFiltree)
            {
                // Changes after the employee's end date are ignored only when no period is open;
                // an open period can still be closed by such a change.
                if (periodeOuverte == null && dateFinSalarie != null && iChmgt.DateChangement > dateFinSalarie)
                {
                    break;
                }

                if (!iChmgt.Exclu)
                {
                    SxxMotif motif = dadsuCahierTechniqueCourant.ListeMotifs.FindMotifByCode(iChmgt.Motif);

                    // The interruption flag comes from the change itself when it is set, otherwise
                    // from the motif's default, and is false when neither is set.
                    bool avecInterruption = false;
                    if (iChmgt.AvecInterruption != null)
                    {
                        avecInterruption = iChmgt.AvecInterruption.Value;
                    }
                    else if (motif != null && motif.AvecInterruptionDefaut != null)
                    {
                        avecInterruption = motif.AvecInterruptionDefaut.Value;
                    }

                    // Export DADS-U - Prise en compte de la date d'arrêt de travail
                    // Si le motif est isolé ( période soumise à une interruption > 1 jour dont date de début calculée mais sans date de fin )
                    // on ne calcule pas de période
                    // mais on crée une période isolée dont la date de début est recalculée en fonction du motif de départ, calculé à la ligne suivante
                    // seulement si le motif début et le motif fin sont différents puisqu'on ne génère pas de période 
                    if (motif != null && motif.PeriodeIsolee)
                    {
                        // An isolated period is created for a start code, or for an end code whose
                        // start code was not the motif just before it. A start on the 5th followed
                        // by its end on the 7th therefore yields one period, anchored on the
                        // start.
                        if (iChmgt.Motif == motif.CodeDebut || motifIsolePrec != motif.CodeDebut)
                        {
                            PeriodeSalarieDTSMSA periode = new PeriodeSalarieDTSMSA();
                            periode.MotifDebut = motif.CodeDebut;
                            periode.MotifFin = motif.CodeFin;

                            // Worked example: NombreJoursPeriode 3 becomes 2. A start code on the
                            // 10th then gives 10th–12th, three inclusive days, and an end code on
                            // the 12th gives 10th–12th as well. A value of 0 stays 0, giving a
                            // one-day period. When the value is null, only the date of the change
                            // itself is set.
                            Nullable<int> nbJoursPeriode = motif.NombreJoursPeriode;

                            if (nbJoursPeriode != null && nbJoursPeriode != 0)
                            {
                                // on enlève un jour à la fin de période pour intégrer correctement le dernier jour de la période
                                nbJoursPeriode = (nbJoursPeriode - 1);
                            }

                            if (iChmgt.Motif == motif.CodeDebut)
                            {
                                periode.DateDebut = iChmgt.DateChangement;
                                if (nbJoursPeriode != null)
                                {
                                    periode.DateFin = iChmgt.DateChangement.AddDays(nbJoursPeriode.Value);
                                }
                            }
                            else
                            {
                                if (nbJoursPeriode != null)
                                {
                                    periode.DateDebut = iChmgt.DateChangement.AddDays(-nbJoursPeriode.Value);
                                }
                                periode.DateFin = iChmgt.DateChangement;
                            }
                            periodesIsoleesTmp.Add(periode);
                        }
                        // The continue means isolated motifs never open or close periodeOuverte.
                        motifIsolePrec = iChmgt.Motif;
                        continue;
                    }

                    // As in the first pass, an unknown motif is treated as a start marker.
                    bool marqueDebut = motif == null || motif.CodeDebut == iChmgt.Motif;

                    if (marqueDebut)
                    {
                        // First start marker seen with nothing yet open or stored. If the change
                        // comes after the hire date, a leading period is opened from the hire
                        // date. Otherwise, if the change comes after dateDebutSalarie and the
                        // motif has an end code, a period is opened the day before
                        // dateDebutSalarie. The clipping step later replaces that date with
                        // dateDebutSalarie and the default start motif.
                        if (periodeOuverte == null && periodesTmp.Count == 0)
                        {
                            if (salariePoste != null && salariePoste.DateEntree != null && iChmgt.DateChangement > salariePoste.DateEntree)
                            {
                                periodeOuverte = new PeriodeSalarieDTSMSA();
                                periodeOuverte.DateDebut = salariePoste.DateEntree;
                            }
                            else if (iChmgt.DateChangement > dateDebutSalarie && motif != null && !String.IsNullOrEmpty(motif.CodeFin))
                            {
                                periodeOuverte = new PeriodeSalarieDTSMSA();
                                periodeOuverte.DateDebut = dateDebutSalarie.AddDays(-1);
                            }
                        }

                        if (periodeOuverte != null)
                        {
                            // When the open period started with a Performance motif, its end motif
                            // is that motif's end code.
                            if (!String.IsNullOrEmpty(periodeOuverte.MotifDebut))
                            {
                                SxxMotif motifCloture = dadsuCahierTechniqueCourant.ListeMotifs.FindMotifByCode(periodeOuverte.MotifDebut);

                                if (motifCloture != null && motifCloture.Type == SxxMotif.TypeMotif.Performance)
                                {
                                    periodeOuverte.MotifFin = motifCloture.CodeFin;
                                }
                            }

                            // Otherwise, if the new change's motif is of type Autre, its end code
                            // closes the open period.
                            if (String.IsNullOrEmpty(periodeOuverte.MotifFin))
                            {
                                if (motif != null && motif.Type == SxxMotif.TypeMotif.Autre)
                                {
                                    periodeOuverte.MotifFin = motif.CodeFin;
                                }
                            }

                            // A start marker closes the previous period on the day before it, e.g.
                            // a change on the 15th ends the open period on the 14th.
                            periodeOuverte.DateFin = iChmgt.DateChangement.AddDays(-1);
                            periodesTmp.Add(periodeOuverte);
                            periodeOuverte = null;
                        }

                        // No period can be open at this point, so every start marker opens a new
                        // period on its own date, carrying its own motif code.
                        if (periodeOuverte == null)
                        {
                            periodeOuverte = new PeriodeSalarieDTSMSA();
                            periodeOuverte.DateDebut = iChmgt.DateChangement;
                            periodeOuverte.MotifDebut = iChmgt.Motif;
                        }
                    }
                    else
                    {
                        // End marker with nothing open. The period is reopened the day after the
                        // last stored period ends. If no period is stored yet, it is reopened from
                        // the hire date, provided the change is on or after that date.
                        if (periodeOuverte == null)
                        {
                            periodeOuverte = new PeriodeSalarieDTSMSA();
                            PeriodeSalarieDTSMSA periodePrec = (periodesTmp.Count > 0) ? periodesTmp[periodesTmp.Count - 1] : null;
                            if (periodePrec != null)
                            {
                                periodeOuverte.DateDebut = periodePrec.DateFin.AddDays(1);
                                // The start motif of the reopened period is the current motif's
                                // start code for Performance motifs. Otherwise it is the previous
                                // period's end code, when that period ended on an Autre motif.
                                if (motif != null && motif.Type == SxxMotif.TypeMotif.Performance)
                                {
                                    periodeOuverte.MotifDebut = motif.CodeDebut;
                                }
                                else
                                {
                                    SxxMotif motifPrec = dadsuCahierTechniqueCourant.ListeMotifs.FindMotifByCode(periodePrec.MotifFin);
                                    if (motifPrec != null && motifPrec.Type == SxxMotif.TypeMotif.Autre)
                                    {
                                        periodeOuverte.MotifDebut = motifPrec.CodeFin;
                                    }
                                }
                            }
                            else if (salariePoste != null && PaieOutils.CompareNullableProperty(iChmgt.DateChangement, salariePoste.DateEntree) >= 0)
                            {
                                periodeOuverte.DateDebut = salariePoste.DateEntree;
                            }
                        }

                        if (periodeOuverte != null)
                        {
                            // An end marker closes the period on the change date itself,
                            // inclusive, whereas a start marker closes it the day before.
                            periodeOuverte.MotifFin = iChmgt.Motif;
                            periodeOuverte.DateFin = iChmgt.DateChangement;
                            periodesTmp.Add(periodeOuverte);
                            periodeOuverte = null;
                        }

                        // Without interruption, any motif that is not of type Contrat starts a new
                        // period on the next day. Example: an end on the 20th gives a period
                        // ending the 20th and a new one from the 21st. Only Autre motifs give that
                        // new period a start motif.
                        if (!avecInterruption && motif != null && motif.Type != SxxMotif.TypeMotif.Contrat)
                        {
                            // Ouverture d'une nouvelle période pour les motifs de performance
                            periodeOuverte = new PeriodeSalarieDTSMSA();
                            periodeOuverte.DateDebut = iChmgt.DateChangement.AddDays(1);
                            if (motif != null && motif.Type == SxxMotif.TypeMotif.Autre)
                            {
                                periodeOuverte.MotifDebut = motif.CodeDebut;
                            }
                        }
                    }

                    // Recorded for the isolated-period test at the next isolated motif.
                    motifIsolePrec = iChmgt.Motif;
                }
            }

            // A period still open after the loop ends on the exit date when that date is after its
            // start; otherwise its end is left as it was. Here salariePoste is dereferenced
            // without a null check.
            if (periodeOuverte != null)
            {
                if (salariePoste.DateSortie != null && periodeOuverte.DateDebut < salariePoste.DateSortie)
                {
                    periodeOuverte.DateFin = salariePoste.DateSortie;
                }
                periodesTmp.Add(periodeOuverte);
            }


            // With no chained period, a single period spans the hire and exit dates. Both dates
            // are null when there is no poste.
            if (periodesTmp.Count == 0)
            {
                // Aucun changement de situation, on utilise simplement les dates d'entrée et de sortie du salarié
                periodeOuverte = new PeriodeSalarieDTSMSA();
                periodeOuverte.DateDebut = (salariePoste != null) ? salariePoste.DateEntree : null;
                periodeOuverte.DateFin = (salariePoste != null) ? salariePoste.DateSortie : null;
                periodesTmp.Add(periodeOuverte);
            }

            // Isolated periods are added after the chained ones, so the list is not in date order,
            // but they go through the same filtering.
            periodesTmp.AddRange(periodesIsoleesTmp);

            // A period is kept when it ends on or after dateDebutSalarie and starts on or before
            // dateFinSalarie, and null dates count as overlapping. Kept periods are then clipped.
            // Example: a period from 1 Jan to 31 Mar with bounds 1 Feb–28 Feb becomes 1 Feb–28
            // Feb, with the default start and end motifs replacing its own.
            if (dateDebutSalarie != null || dateFinSalarie != null || etablissementsExclus.Count > 0)
            {
                datesDebutPeriodesDADSUAvantFiltre = new List<UbiDate>();// On garde une trace des dates de début de période avant filtre pour ne mettre que les bonnes dates dans les cas d'entrée et sortie dans des établissements exclus
                List<PeriodeSalarieDTSMSA> periods = new List<PeriodeSalarieDTSMSA>();
                foreach (PeriodeSalarieDTSMSA periode in periodesTmp)
                {
                    if (dateDebutSalarie == null || periode.DateFin == null || PaieOutils.CompareNullableProperty(periode.DateFin, dateDebutSalarie) >= 0)
                    {
                        if (dateFinSalarie == null || periode.DateDebut == null || PaieOutils.CompareNullableProperty(periode.DateDebut, dateFinSalarie) <= 0)
                        {
                            if (dateDebutSalarie != null)
                            {
                                if (periode.DateDebut == null || PaieOutils.CompareNullableProperty(periode.DateDebut, dateDebutSalarie) < 0)
                                {
                                    periode.MotifDebut = dadsuCahierTechniqueCourant.GetMotifDebutDefaut();
                                    periode.DateDebut = dateDebutSalarie;
                                }
                            }

                            if (dateFinSalarie != null)
                            {
                                if (periode.DateFin == null || PaieOutils.CompareNullableProperty(periode.DateFin, dateFinSalarie) > 0)
                                {
                                    periode.MotifFin = dadsuCahierTechniqueCourant.GetMotifFinDefaut();
                                    periode.DateFin = dateFinSalarie;
                                }
                            }
                            // Start dates are recorded before the establishment exclusion and
                            // without duplicates. The out list can therefore contain the start
                            // date of a period that is then dropped because its establishment is
                            // excluded.
                            if (!datesDebutPeriodesDADSUAvantFiltre.Contains(periode.DateDebut)) // Cas des sorties de 30 du travail le 31/01 et rentrée en février avec un dsn.
                            {
                                datesDebutPeriodesDADSUAvantFiltre.Add(periode.DateDebut);
                            }

                            if (etablissementsExclus.Count > 0)
                            {
                                // The establishment at the period's end date decides exclusion; a
                                // period with no establishment at that date is kept.
                                IEtablissement etabs = salariePoste.GetEtablissementAtDate(periode.DateFin);

                                 if (etabs == null || !etablissementsExclus.Contains(etabs.InstanceId))
                                 {
                                    periods.Add(periode);
                                 }
                            }
                            else
                            {
                                periods.Add(periode);
                            }
                        }
                    }
                }
                periodesTmp = periods;
            }

            if (periodesTmp != null && periodesTmp.Count >= 1)
            {
                // Returns a fresh list, so callers cannot alias the working list.
                return new List<PeriodeSalarieDTSMSA>(periodesTmp);
            }
            else
            {
                return new List<PeriodeSalarieDTSMSA>();
            }
        }

        /// <summary>
        /// Contrôle si une ligne msa salarié appartient à un établissement
        /// </summary>
        /// <param name="salarie">La lignse salarié</param>
        /// <param name="etablissement">l'établissement</param>
        /// <returns>Indicateur d'appartenance</returns>
        private static bool SalarieAppartientAEtablissement(ILigneMSAAncetre salarie, ILigneMSAEtablissement etablissement)
        {
            // Only six line types carry an establishment identifier; any other line type is
            // reported as outside every establishment. The first matching type wins.
            bool estDansEtablissement = false;

            if (salarie is ILigneMSASituationDatesActivite)
            {
                estDansEtablissement = (((ILigneMSASituationDatesActivite)(salarie)).IdentifiantEtablissement == etablissement.IdentifiantEtablissement);

            }
            else if (salarie is ILigneMSASituationSuspensionContrat)
            {
                estDansEtablissement = (((ILigneMSASituationSuspensionContrat)(salarie)).IdentifiantEtablissement == etablissement.IdentifiantEtablissement);
            }
            else if (salarie is ILigneMSASituationEltsComplementaires)
            {
                estDansEtablissement = (((ILigneMSASituationEltsComplementaires)(salarie)).IdentifiantEtablissement == etablissement.IdentifiantEtablissement);
            }
            else if (salarie is ILigneMSASituationEltsContrat)
            {
                estDansEtablissement = (((ILigneMSASituationEltsContrat)(salarie)).IdentifiantEtablissement == etablissement.IdentifiantEtablissement);
            }
            else if (salarie is ILigneMSARemunerationSalaires1)
            {
                estDansEtablissement = (((ILigneMSARemunerationSalaires1)(salarie)).IdentifiantEtablissement == etablissement.IdentifiantEtablissement);
            }
            else if (salarie is ILigneMSARemunerationSalaires2)
            {
                estDansEtablissement = (((ILigneMSARemunerationSalaires2)(salarie)).IdentifiantEtablissement == etablissement.IdentifiantEtablissement);
            }

            return estDansEtablissement;
        }

        /// <summary>
        /// Récupère les informations pour comparer 2 lignes salariés
        /// </summary>
        /// <param name="ligneSalarie">La lignesalarié</param>
        /// <param name="idSalarie">Output : Id du salarié</param>
        /// <param name="codeArticle">Output : Code article</param>
        /// <param name="dateSignificative">Output : Date significative</param>
        private static void GetInfosLigne(ILigneMSAAncetre ligneSalarie, ref string idSalarie, ref string codeArticle, ref UbiDate dateSignificative)
        {
            // Fills the sort keys for one line, namely employee id, article code (PE21 to PE32 by
            // line type) and a reference date. For the date, the start date is used and the end
            // date serves as fallback. For a line of any other type, the ref arguments keep the
            // values the caller passed in.
            if (ligneSalarie is ILigneMSASituationDatesActivite)
            {
                idSalarie = ((ILigneMSASituationDatesActivite)(ligneSalarie)).IdentifiantSalarie;
                codeArticle = "PE21";
                dateSignificative = ((ILigneMSASituationDatesActivite)(ligneSalarie)).DateDebutActivite;
                if (dateSignificative == null)
                {
                    dateSignificative = ((ILigneMSASituationDatesActivite)(ligneSalarie)).DateFinActivite;
                }
            }
            else if (ligneSalarie is ILigneMSASituationSuspensionContrat)
            {
                idSalarie = ((ILigneMSASituationSuspensionContrat)(ligneSalarie)).IdentifiantSalarie;
                codeArticle = "PE22";
                dateSignificative = ((ILigneMSASituationSuspensionContrat)(ligneSalarie)).DateDebutSuspension;
                if (dateSignificative == null)
                {
                    dateSignificative = ((ILigneMSASituationSuspensionContrat)(ligneSalarie)).DateFinSuspension;
                }
            }
            else if (ligneSalarie is ILigneMSASituationEltsComplementaires)
            {
                idSalarie = ((ILigneMSASituationEltsComplementaires)(ligneSalarie)).IdentifiantSalarie;
                codeArticle = "PE24";
                dateSignificative = ((ILigneMSASituationEltsComplementaires)(ligneSalarie)).DateEffet;
            }
            else if (ligneSalarie is ILigneMSASituationEltsContrat)
            {
                idSalarie = ((ILigneMSASituationEltsContrat)(ligneSalarie)).IdentifiantSalarie;
                codeArticle = "PE23";
                dateSignificative = ((ILigneMSASituationEltsContrat)(ligneSalarie)).DateEffet;
            }
            else if (ligneSalarie is ILigneMSARemunerationSalaires1)
            {
                idSalarie = ((ILigneMSARemunerationSalaires1)(ligneSalarie)).IdentifiantSalarie;
                codeArticle = "PE31";
                dateSignificative = ((ILigneMSARemunerationSalaires1)(ligneSalarie)).DateDebutPeriode;
                if (dateSignificative == null)
                {
                    dateSignificative = ((ILigneMSARemunerationSalaires1)(ligneSalarie)).DateFinPeriode;
                }
            }
            else if (ligneSalarie is ILigneMSARemunerationSalaires2)
            {
                idSalarie = ((ILigneMSARemunerationSalaires2)(ligneSalarie)).IdentifiantSalarie;
                codeArticle = "PE32";
                dateSignificative = ((ILigneMSARemunerationSalaires2)(ligneSalarie)).DateDebutPeriode;
                if (dateSignificative == null)
                {
                    dateSignificative = ((ILigneMSARemunerationSalaires2)(ligneSalarie)).DateFinPeriode;
                }
            }
        }

        /// <summary>
        /// Compare 2 lignes salariés
        /// </summary>
        /// <param name="ligneSalarie1">La ligne salarié 1</param>
        /// <param name="ligneSalarie2">La ligne salarié 2</param>
        /// <returns>Indique laquelle doit être avant l'autre</returns>
        public static int CompareLignesSalarie(ILigneMSAAncetre ligneSalarie1, ILigneMSAAncetre ligneSalarie2)
        {
            // These initial values are what get compared when a line matches none of the known
            // types.
            string idSalarie1 = string.Empty;
            string idSalarie2 = string.Empty;
            string codeArticle1 = string.Empty;
            string codeArticle2 = string.Empty;
            UbiDate dateSignificative1 = new UbiDate();
            UbiDate dateSignificative2 = new UbiDate();

            GetInfosLigne(ligneSalarie1, ref idSalarie1, ref codeArticle1, ref dateSignificative1);
            GetInfosLigne(ligneSalarie2, ref idSalarie2, ref codeArticle2, ref dateSignificative2);

            // Ordering is by employee id, then article code, then reference date, with a missing
            // date placed before a present one. Both string comparisons use CompareTo, which is
            // culture-sensitive.
            if (idSalarie1.CompareTo(idSalarie2) == 0)
            {
                if (codeArticle1.CompareTo(codeArticle2) == 0)
                {
                    if (dateSignificative1 != null && dateSignificative2 != null)
                    {
                        return PaieOutils.CompareNullableProperty(dateSignificative1, dateSignificative2);
                    }
                    else if (dateSignificative1 == null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return codeArticle1.CompareTo(codeArticle2);
                }
            }
            else
            {
                return idSalarie1.CompareTo(idSalarie2);
            }
        }

        /// <summary>
        /// Récupère les lignes salariés d'un établissement
        /// </summary>
        /// <param name="ligneMSAEtablissement">L'établissement</param>
        /// <param name="lignesSalaries">Les lignes salariés</param>
        /// <returns>Les lignes salariés de l'établissement</returns>
        private static List<ILigneMSAAncetre> GetLignesSalariesEtablissement(ILigneMSAEtablissement ligneMSAEtablissement, List<ILigneMSAAncetre> lignesSalaries)
        {
            // Keeps only this establishment's lines, then sorts them so each employee's lines are
            // grouped and ordered by article and date.
            List<ILigneMSAAncetre> lignesOutput = new List<ILigneMSAAncetre>();
            foreach (ILigneMSAAncetre ligneMSASalarie in lignesSalaries)
            {
                if (SalarieAppartientAEtablissement(ligneMSASalarie, ligneMSAEtablissement))
                {
                    lignesOutput.Add(ligneMSASalarie);
                }
            }

            lignesOutput.Sort(CompareLignesSalarie);
            return lignesOutput;
        }

        /// <summary>
        /// Récupère la valeur d'une rubrique d'un établissement
        /// </summary>
        /// <param name="etablissement">l'établissement</param>
        /// <param name="code">le code de la rubrique</param>
        /// <returns>La valeur de la rubrique</returns>
        public static string GetValeurRubriqueEtablissement(IEtablissement etablissement, string code)
        {
            // Returns an empty string when the establishment, its DADSU data or the requested
            // rubrique is missing.
            string valeur = string.Empty;
            if (etablissement != null && etablissement.EtablissementDADSU != null)
            {
                IEtablissementDADSURubrique etablissementRubrique = etablissement.EtablissementDADSU.GetFromEtablissementDADSURubriques(code, null);
                if (etablissementRubrique != null)
                {
                    valeur = etablissementRubrique.Valeur;
                }
            }
            return valeur;
        }

        #region Méthodes privées alégées - Intégration de la DS MSA 1

        /// <summary>
        /// Generates the whole MSA declaration in one transaction. Progress is counted against
        /// nbSalaries*10+3 steps, e.g. 50 employees gives 503 steps, and progress is passed by ref
        /// to the establishment and employee steps.
        /// </summary>
        private static void DeclareMsa(IMSA msa, IPaieMainManager mainManager, Boolean actualisation, UbiErrorContainer errorContainer, byte asyncProgress)
        {
            using (UbiTransactionScope transacMain = new UbiTransactionScope(mainManager))
            {
                int nbSalaries = PaieQueriesHelper.GetSalariesCount(mainManager);
                int nbProgressEtapes = nbSalaries * 10 + 3;
                int progress = 1;

                // A full generation deletes the previous declaration first. In actualisation mode,
                // the existing content is kept.
                if (!actualisation)
                {
                    DeleteDeclarationPrecedente(msa);
                }

                // calcul des variables
                List<ICalculMSA> lstCalculsMSA = InitCalculsMSA(mainManager);

                // The principal establishment is dereferenced directly, so it must be found.
                IEtablissement etablissementPrincipal = GetEtablissementPrincipal(mainManager, msa);

                string uniteGestionEtablissementPrincipal = etablissementPrincipal.EtablissementDeclarations.MSAUniteGestion;

                string numUniteGestion = GetValeurRubriqueEtablissement(etablissementPrincipal, "NUM_MSA");

                // on crée la ligne entreprise
                ILigneMSAEntreprise ligneMSAEntreprise = CreerLigneEntreprise(msa, ((!String.IsNullOrEmpty(numUniteGestion) ? numUniteGestion :
                    etablissementPrincipal.Siren)), etablissementPrincipal.RaisonSociale, mainManager);


                // lignes établissements
                UbiList<IMSAEtablissement> lstEtablissements = DeclareEtablissements(msa, mainManager, lstCalculsMSA, asyncProgress, ref progress, nbProgressEtapes);

                // Without declared establishments, nothing else is generated, but the declaration
                // is still marked initialised and committed.
                if (lstEtablissements.Count > 0)
                {
                    // lignes salariés
                    UbiList<IMSASalarie> lstSalaries = DeclareSalaries(msa, etablissementPrincipal.Code, lstCalculsMSA, mainManager,
                        GetListeMsaEtablissement(lstEtablissements), asyncProgress, nbSalaries, ref progress, nbProgressEtapes);

                    // Reloaded from msa after the employees have been declared, so the loop sees
                    // the establishment collection as msa holds it at this point.
                    lstEtablissements = msa.MSAEtablissements;

                    if (lstSalaries.Count > 0)
                    {
                        // The previous declaration's management units per employee, passed to
                        // every CreerLignesSalarie call.
                        Dictionary<string, Dictionary<string, string>> ugSalariesPrecedents = GetUGSalariesDeclarationPrecedente(mainManager, msa);

                        List<ILigneMSAEtablissement> lstLignesMSAEtablissement = new List<ILigneMSAEtablissement>();
                        // One calculation list per establishment line, keyed by its code.
                        // Dictionary.Add throws if two lines share a code.
                        Dictionary<string, List<CalculValeurMSA>> lstCalculsEtablissements = new Dictionary<string, List<CalculValeurMSA>>();
                        foreach (IMSAEtablissement etablissement in lstEtablissements)
                        {
                            ILigneMSAEtablissement ligneMSAEtablissement = CreerLigneEtablissement(msa, ligneMSAEntreprise, etablissement,
                                lstLignesMSAEtablissement, uniteGestionEtablissementPrincipal, mainManager, asyncProgress);

                            if (ligneMSAEtablissement != null)
                            {
                                lstCalculsEtablissements.Add(ligneMSAEtablissement.Code,
                                    GetCalculValeurMsas(GetCalculMSAAssiette(lstCalculsMSA, null)));
                            }
                        }

                        if (lstLignesMSAEtablissement.Count > 0)
                        {
                            DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRub = null;
                            DeclarationsHelper.ListeBulletinsVariables listeBulletinsVar = null;

                            List<DeclarationsHelper.KeyBulletin> listBulletin = null;

                            List<ILigneMSAAncetre> lstLignesSalariesPrec = new List<ILigneMSAAncetre>();

                            // Employees are processed in Code order. lstLignesSalariesPrec is
                            // shared by every employee's call.
                            foreach (IMSASalarie msaSalarie in msa.MSASalaries.SortedBy("Code"))
                            {
                                ISalarie salarie = mainManager.SalariesManager.GetSalarieByPK(msaSalarie.IdSalarie);
                                ISalariePoste salariePoste = salarie.SalariePoste;

                                UbiList<ISalariePosteHistorique> historiquesSalariePoste = PaieQueriesHelper.GetSalariePosteHistoriques(salariePoste, mainManager);
                                UbiList<ISalariePosteParametresHistorique> historiquesSalariePosteParametres =
                                    PaieQueriesHelper.GetSalariePosteParametresHistoriques(salariePoste.SalariePosteParametres, mainManager);

                                listeBulletinsRub = null;
                                listeBulletinsVar = null;

                                listBulletin = null;

                                GetListeBulletins(salariePoste, mainManager, msa.DateDebut, msa.DateFin, out listBulletin, out listeBulletinsRub, out listeBulletinsVar);

                                CreerLignesSalarie(msa, msaSalarie, salarie,
                                    lstLignesMSAEtablissement, listBulletin,
                                    listeBulletinsRub, listeBulletinsVar,
                                    historiquesSalariePoste,
                                    historiquesSalariePosteParametres,
                                    lstLignesSalariesPrec,
                                    lstCalculsMSA,
                                    lstCalculsEtablissements,
                                    ugSalariesPrecedents,
                                    mainManager,
                                    asyncProgress);
                            }

                            // Establishment totals are updated only after all employees have been
                            // processed, so each establishment sees the values accumulated from
                            // all of its employees.
                            foreach (ILigneMSAEtablissement ligneMSAEtablissement in lstLignesMSAEtablissement)
                            {
                                // Export DA106 - Prise en compte de tous les établissments
                                List<CalculValeurMSA> lstCalculs = lstCalculsEtablissements[ligneMSAEtablissement.Code];
                                if (lstCalculs != null)
                                {
                                    UpdateCalculsEtablissement(ligneMSAEtablissement, lstCalculs, msa, mainManager, asyncProgress);
                                }
                            }
                        }
                    }
                }

                // Set before the commit, on every path through the method.
                msa.Initialisee = true;

                transacMain.Commit(errorContainer, true);
            }
        }

        #region DA106 - Régularisation - Export DA106 - Optimisation des generations
        /// <summary>
        /// Loads the establishment lines of one MSA declaration for one establishment identifier,
        /// by filtering all establishment lines with a generated query script.
        /// </summary>
        private static UbiList<ILigneMSAEtablissement> GetLignesEtablissement(IPaieMainManager mainManager, Guid idMsa, string idEtablissement)
        {
            string ligneMSAEtablissementScript = CstLigneMSAEtablissement.ScriptEgalIdMsaEtIdentifiantEtablissement(idMsa, idEtablissement);
            UbiList<ILigneMSAEtablissement> lignesMSAEtablissements = mainManager.DeclarationMSAManager.GetAllLigneMSAEtablissements().SuchThat(ligneMSAEtablissementScript);

            return lignesMSAEtablissements;
        }

        /// <summary>
        /// Same lookup for PE31 remuneration lines, additionally restricted to one employee
        /// identifier.
        /// </summary>
        private static UbiList<ILigneMSARemunerationSalaires1> GetLignesRemuneration31(IPaieMainManager mainManager, Guid idMsa, string idEtablissement, string idSalarie)
        {
            string ligneMSASalarieRemuneration21YScript = CstMSALigneSalarieRemuneration31.ScriptEgalIdMsaEtIdEtablissementIdSalarie(idMsa, idEtablissement, idSalarie);
            UbiList<ILigneMSARemunerationSalaires1> lignesRemuneration31 = mainManager.DeclarationMSAManager.GetAllLigneMSARemunerationSalaires1s().SuchThat(ligneMSASalarieRemuneration21YScript);

            return lignesRemuneration31;
        }

        /// <summary>
        /// Returns the line whose InstanceId equals ids[i]. It returns null when i is past the end
        /// of ids or when no line matches. Each call scans the whole collection.
        /// </summary>
        private static ILigneMSAAncetre GetLignePrecedente(IEnumerable lignes, List<Guid> ids, int i)
        {
            if (i < ids.Count)
            {
                foreach (ILigneMSAAncetre ligne in lignes)
                {
                    if (ligne.InstanceId == ids[i])
                    {
                        return ligne;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// For each new line, builds nbLignes persistent lines. Slot i reuses the previous line
        /// whose id is stored at position i, or creates a new object, and is then filled with the
        /// data for index i. Example: nbLignes 2 with one stored id gives one reused line and one
        /// created line. The result has (number of new lines × nbLignes) entries, and any element
        /// that is not a DeclarationDtsMsaBase makes the foreach cast throw.
        /// </summary>
        private static List<ILigneMSAAncetre> UpdateLignes(IEnumerable lignesPrecedentes, IEnumerable lignesNouvelles, int nbLignes, IPaieMainManager mainManager)
        {
            List<ILigneMSAAncetre> lignes = new List<ILigneMSAAncetre>();

            foreach (DeclarationDtsMsaBase ligneNouvelle in lignesNouvelles)
            {
                for (int i = 0; i < nbLignes; i++)
                {
                    ILigneMSAAncetre ligne = GetLignePrecedente(lignesPrecedentes, ligneNouvelle.IdsEntiteLigne, i);

                    if (ligne == null)
                    {
                        ligne = ligneNouvelle.CreateObject(mainManager);
                        ligneNouvelle.CopyToObject(ligne, i, true);
                    }
                    else
                    {
                        ligneNouvelle.CopyToObject(ligne, i, true);
                    }

                    lignes.Add(ligne);
                }
            }

            return lignes;
        }
        #endregion
        #endregion
        #endregion
    }
}
