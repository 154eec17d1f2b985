/*
 * Builds the activity periods reported for an employee in a DADS-U declaration, picks the
 * employees that a declaration fraction covers, and hands cancellation, replacement and file-based
 * regeneration to a DADSUPaieManager. The period builder sorts the employee's situation changes
 * and drops same-day repeats. It then walks the rest with one open period, closing and reopening
 * it on each start or end code, and builds standalone periods for isolated motifs. Last, it clips
 * every period to the requested dates and establishments. The AED variant instead cuts one period
 * per calendar month. It queries changes only on the first day and on the end date to choose
 * motifs.
 */
using System;
using System.Collections.Generic;
using Sage.Common.Tools;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

using AlteTra.CalculsDADSU.Tools;
using AlteTra.CalculsDADSU.SourceTxt;

namespace AlteTra.Velnefen.DeclarationDADSU
{
    public sealed partial class DeclarationDADSUManagerObject : PaieManagerObject, IDeclarationDADSUManager
    {
        #region Calcul

        #region GetPeriodesActivitesSalarieDADSU

        /// <summary>
        /// Two passes build the result. The first keeps the changes that matter, and the second
        /// turns them into periods, with periodeTmp as the one period still open. The returned list
        /// is never null. It is empty only when the date or establishment filters remove every
        /// period.
        /// </summary>
        private List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieDADSUImplementation(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFin, List<Guid> guidEtablissementsInclus)
        {
            UbiList<ISalariePeriodeActivite> periodeActivites = new UbiList<ISalariePeriodeActivite>();
            UbiList<ISalariePeriodeActivite> periodesActivitesIsoles = new UbiList<ISalariePeriodeActivite>();
            ISalarie salarie = salarieDadsu.Salarie;
            ISalariePoste salariePoste = salarie.SalariePoste;
            UbiList<ISalarieChangementSituationDADSU> lstChangements = salarieDadsu.SalarieChangementsSituationsDADSU;
            // The list is passed by reference, so the sort on the next line works on whatever list
            // the helper leaves in it.
            DADSUPaieHelper.FiltreChangementsNonDADSU(ref lstChangements);
            // The sort order matters because the duplicate test below compares each change only
            // with the previously kept change.
            UbiList<ISalarieChangementSituationDADSU> lstTriees = lstChangements.SortedBy(new DADSUPaieHelper.TrieChangements(dadsuBase));
            UbiList<ISalarieChangementSituationDADSU> lstChangementsDoublons = new UbiList<ISalarieChangementSituationDADSU>();
            // cOld is the last change kept, not the last one read. Excluded and dropped changes
            // never replace it.
            ISalarieChangementSituationDADSU cOld = null;
            foreach (ISalarieChangementSituationDADSU changement in lstTriees)
            {
                if (changement.Exclu) continue;
                SxxMotif motifChangement = dadsuBase.FindMotifByCode(changement.Motif);
                // Changes with an isolated motif skip the duplicate test and are always kept.
                if (motifChangement == null || !motifChangement.PeriodeIsolee)
                {
                    if (cOld != null && changement.DateChangement == cOld.DateChangement)
                    {
                        SxxMotif motifOld = dadsuBase.FindMotifByCode(cOld.Motif);
                        // A change counts as a start when its motif is unknown or its code equals
                        // the motif's start code. Two starts on the same date keep only the first,
                        // and two ends on the same date keep only the first. A start and an end on
                        // the same date are both kept.
                        bool debutChangement = motifChangement == null || motifChangement.CodeDebut == changement.Motif;
                        bool debutOld = motifOld == null || motifOld.CodeDebut == cOld.Motif;
                        if (debutChangement == debutOld)
                        {
                            continue;
                        }
                    }
                }
                // Isolated changes that are kept also become the reference for the next
                // comparison.
                lstChangementsDoublons.Add(changement);
                cOld = changement;
            }

            // oldMotifFin holds the code of the previous change handled, so the isolated-motif
            // test can tell whether an end code directly follows its own start code.
            ISalariePeriodeActivite periodeTmp = null;
            string oldMotifFin = null;
            foreach (ISalarieChangementSituationDADSU salarieChangementSituationDADSU in lstChangementsDoublons)
            {
                // Walking stops past dateFin only while no period is open. An open period is still
                // closed by the next change, even when that change falls after dateFin.
                if (periodeTmp == null && dateFin != null && salarieChangementSituationDADSU.DateChangement > dateFin)
                {
                    break;
                }
                if (salarieChangementSituationDADSU.Exclu)
                    continue;
                SxxMotif motif = dadsuBase.FindMotifByCode(salarieChangementSituationDADSU.Motif);
                // The interruption flag comes first from the change itself, then from the motif's
                // default, and is false when neither gives a value.
                var avecInterruption = false;
                if (salarieChangementSituationDADSU.AvecInterruption.HasValue)
                {
                    avecInterruption = salarieChangementSituationDADSU.AvecInterruption.Value;
                }
                else if (motif != null)
                {
                    if (motif.AvecInterruptionDefaut.HasValue)
                    {
                        avecInterruption = motif.AvecInterruptionDefaut.Value;
                    }
                }

                // An isolated motif builds its own period in periodesActivitesIsoles and never
                // touches periodeTmp.
                if (motif != null && motif.PeriodeIsolee)
                {
                    // A period is built for a start code, or for an end code whose start code was
                    // not the previous change. An end code that directly follows its start adds no
                    // second period.
                    if (salarieChangementSituationDADSU.Motif == motif.CodeDebut || oldMotifFin != motif.CodeDebut)
                    {
                        ISalariePeriodeActivite salariePeriodeActivite = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                        salariePeriodeActivite.MotifDebut = motif.CodeDebut;
                        salariePeriodeActivite.MotifFin = motif.CodeFin;

                        // NombreJoursPeriode counts days inclusively, so one is subtracted to get
                        // the offset between the bounds. A 3-day motif starting on the 10th ends
                        // on the 12th. A value of zero stays zero, and null leaves the other bound
                        // unset.
                        var motifDuree = motif.NombreJoursPeriode;
                        if (motifDuree.HasValue && motifDuree != 0)
                        {
                            motifDuree = motifDuree - 1;
                        }

                        if (salarieChangementSituationDADSU.Motif == motif.CodeDebut)
                        {
                            salariePeriodeActivite.DateDebut = salarieChangementSituationDADSU.DateChangement;
                            if (motifDuree.HasValue)
                            {
                                salariePeriodeActivite.DateFin = salarieChangementSituationDADSU.DateChangement.AddDays(motifDuree.Value);
                            }
                        }
                        else
                        {
                            if (motifDuree.HasValue)
                            {
                                // Here the change is the end code, so the start is counted back
                                // from it. A 3-day motif ending on the 12th starts on the 10th.
                                salariePeriodeActivite.DateDebut = salarieChangementSituationDADSU.DateChangement.AddDays(-motifDuree.Value);
                            }
                            salariePeriodeActivite.DateFin = salarieChangementSituationDADSU.DateChangement;
                        }
                        periodesActivitesIsoles.Add(salariePeriodeActivite);
                    }
                    // Isolated changes never open or close a chained period, but they do
                    // update oldMotifFin.
                    oldMotifFin = salarieChangementSituationDADSU.Motif;
                    continue;
                }
                // A change whose motif is unknown is treated as a start.
                bool debut = true;
                if (motif != null)
                {
                    debut = motif.CodeDebut == salarieChangementSituationDADSU.Motif;
                }
                if (debut)
                {
                    // The first start change comes after the entry date with nothing recorded yet,
                    // so a period from the entry date is opened here and is closed by this same
                    // change just below.
                    if (periodeTmp == null && periodeActivites.LastElement == null && salariePoste != null && salariePoste.DateEntree != null && salarieChangementSituationDADSU.DateChangement > salariePoste.DateEntree)
                    {
                        // cas 1 entree dans periode  , 2 entree en periode
                        periodeTmp = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                        periodeTmp.DateDebut = salariePoste.DateEntree;
                    }

                    if (periodeTmp != null)
                    {
                        // An open period that began with a Changement-type motif is closed with
                        // that motif's own end code.
                        if (!string.IsNullOrEmpty(periodeTmp.MotifDebut))
                        {
                            SxxMotif motifCloture = dadsuBase.FindMotifByCode(periodeTmp.MotifDebut);
                            if (motifCloture != null && motifCloture.Type == SxxMotif.TypeMotif.Changement)
                            {
                                periodeTmp.MotifFin = motifCloture.CodeFin;
                            }
                        }

                        // Otherwise a PostChangement motif on the new change supplies the end code
                        // of the period being closed.
                        if (string.IsNullOrEmpty(periodeTmp.MotifFin) && motif != null && motif.Type == SxxMotif.TypeMotif.PostChangement)
                        {
                            periodeTmp.MotifFin = motif.CodeFin;
                        }
                        // The previous period ends the day before the new start, so periods never
                        // overlap. A start on the 1st of a month closes the previous period on the
                        // last day of the month before.
                        periodeTmp.DateFin = salarieChangementSituationDADSU.DateChangement.AddDays(-1);
                        periodeActivites.Add(periodeTmp);
                        periodeTmp = null;
                    }

                    // No period is open at this point, so the new period starts on the change date
                    // and carries the change's code.
                    if (periodeTmp == null)
                    {
                        periodeTmp = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                        periodeTmp.DateDebut = salarieChangementSituationDADSU.DateChangement;
                        periodeTmp.MotifDebut = salarieChangementSituationDADSU.Motif;
                    }
                }
                else
                {
                    // An end code that arrives with no open period gets a period that starts the
                    // day after the last recorded one. With nothing recorded, the period starts at
                    // the entry date when the change is on or after that date. In any other case
                    // its start stays unset.
                    if (periodeTmp == null)
                    {
                        // changement hors d'une periode
                        periodeTmp = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                        ISalariePeriodeActivite last = periodeActivites.LastElement;
                        if (last != null)
                        {
                            periodeTmp.DateDebut = last.DateFin.AddDays(1);
                            if (motif != null && motif.Type == SxxMotif.TypeMotif.Changement)
                            {
                                periodeTmp.MotifDebut = motif.CodeDebut;
                            }
                            else
                            {
                                //calculer a partir de lastmot
                                SxxMotif lastMotif = dadsuBase.FindMotifByCode(last.MotifFin);
                                if (lastMotif != null && lastMotif.Type == SxxMotif.TypeMotif.PostChangement)
                                {
                                    periodeTmp.MotifDebut = lastMotif.CodeFin;
                                }
                            }
                        }
                        else if (salariePoste != null && salarieChangementSituationDADSU.DateChangement >= salariePoste.DateEntree)
                        {
                            periodeTmp.DateDebut = salariePoste.DateEntree;
                        }
                    }

                    // An end change closes the period on the change date itself, unlike a start
                    // change, which closes the previous period the day before.
                    if (periodeTmp != null)
                    {
                        periodeTmp.MotifFin = salarieChangementSituationDADSU.Motif;
                        periodeTmp.DateFin = salarieChangementSituationDADSU.DateChangement;
                        periodeActivites.Add(periodeTmp);
                        periodeTmp = null;
                    }

                    // Without an interruption and for any motif type other than Fin, activity goes
                    // on, so a new period opens the next day. An end on the 15th opens a period
                    // from the 16th.
                    if (!avecInterruption && motif != null && motif.Type != SxxMotif.TypeMotif.Fin)
                    {
                        periodeTmp = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                        periodeTmp.DateDebut = salarieChangementSituationDADSU.DateChangement.AddDays(1);
                        if (motif != null && motif.Type == SxxMotif.TypeMotif.PostChangement)
                        {
                            periodeTmp.MotifDebut = motif.CodeDebut;
                        }
                    }

                }
                // Only the isolated-motif test reads this value. It holds the code of the last
                // change handled.
                oldMotifFin = salarieChangementSituationDADSU.Motif;
            }
            // A period still open after the last change ends at the exit date when the exit date
            // comes after its start. Otherwise its end is left as it was set.
            if (periodeTmp != null)
            {
                if (salariePoste != null && salariePoste.DateSortie != null && periodeTmp.DateDebut < salariePoste.DateSortie)
                {
                    periodeTmp.DateFin = salariePoste.DateSortie;
                }
                periodeActivites.Add(periodeTmp);
            }
            // When no change produced a period, one period spanning entry to exit stands in for
            // the whole employment.
            if (periodeActivites.Count == 0)
            {
                periodeTmp = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                periodeTmp.DateDebut = salariePoste != null ? salariePoste.DateEntree : null;
                periodeTmp.DateFin = salariePoste != null ? salariePoste.DateSortie : null;
                periodeActivites.Add(periodeTmp);
            }
            // Isolated periods are appended after the chained ones, and AddIfNewFromCollection
            // skips any already present.
            periodeActivites.AddIfNewFromCollection(periodesActivitesIsoles);

            // Periods are clipped in place, so the objects kept in the result are the same ones
            // built above, carrying modified dates and motifs.
            if (dateDebut != null || dateFin != null || guidEtablissementsInclus != null)
            {
                UbiList<ISalariePeriodeActivite> periodeActivitesTmp = new UbiList<ISalariePeriodeActivite>();

                foreach (ISalariePeriodeActivite salariePeriodeActivite in periodeActivites)
                {
                    // Periods ending before dateDebut or starting after dateFin are dropped. A
                    // missing bound never causes a drop.
                    if (dateDebut != null)
                    {
                        //si on a une date de debut on ne prend pas les periodes avant
                        if (salariePeriodeActivite.DateFin != null && salariePeriodeActivite.DateFin < dateDebut)
                        {
                            continue;
                        }
                    }

                    if (dateFin != null)
                    {
                        //si on a une date de  fin on ne prend pas les periodes apres
                        if (salariePeriodeActivite.DateDebut != null && salariePeriodeActivite.DateDebut > dateFin)
                        {
                            continue;
                        }
                    }

                    // A period starting before dateDebut, or with no start, is moved to dateDebut
                    // and gets the default start motif. A period from 15 November, with dateDebut
                    // on 1 January, becomes a period from 1 January.
                    if (dateDebut != null)
                    {
                        if (salariePeriodeActivite.DateDebut == null || salariePeriodeActivite.DateDebut < dateDebut)
                        {
                            salariePeriodeActivite.MotifDebut =
                                dadsuBase.GetMotifDebutDefaut();
                            salariePeriodeActivite.DateDebut = dateDebut;
                        }
                    }

                    // A period ending after dateFin, or with no end, is moved to dateFin and gets
                    // the default end motif.
                    if (dateFin != null)
                    {
                        if (salariePeriodeActivite.DateFin == null || salariePeriodeActivite.DateFin > dateFin)
                        {
                            salariePeriodeActivite.MotifFin =
                                dadsuBase.GetMotifFinDefaut();
                            salariePeriodeActivite.DateFin = dateFin;
                        }
                    }

                    // The establishment is read from the pay history at the period's end date,
                    // falling back to the current one, and the period is kept only when that
                    // establishment is listed. Without a position record no establishment check is
                    // made.
                    if (guidEtablissementsInclus != null && salariePoste != null)
                    {
                        //on verifie que l'etablissement du salarie est dans la liste des etab a prendre en compte
                        Guid idEtablissement = (Guid)RubriqueDonneePaie.GetFromPaieAtDate(salariePoste, CstSalariePoste.IdEtablissement, salariePeriodeActivite.DateFin, salariePoste.IdEtablissement);
                        if (guidEtablissementsInclus.IndexOf(idEtablissement) >= 0)
                        {
                            periodeActivitesTmp.Add(salariePeriodeActivite);
                        }
                    }
                    else
                    {
                        periodeActivitesTmp.Add(salariePeriodeActivite);
                    }
                }
                periodeActivites = periodeActivitesTmp;
            }

            // The result is copied into a plain List.
            if (periodeActivites != null && periodeActivites.Count >= 1)
            {
                return new List<ISalariePeriodeActivite>(periodeActivites);
            }
            return new List<ISalariePeriodeActivite>();
        }

        #endregion

        #region GetPeriodesActivitesSalarieAED

        /// <summary>
        /// Builds one period per calendar month from dateDebut up to an end date drawn from the
        /// contract end and the last day worked. The method returns an empty list when both of
        /// those dates are missing.
        /// </summary>
        private List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieAEDImplementation(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFinContrat, UbiDate dateDernierJourTravaille)
        {
            // condition : une periode cree pour chaque mois 
            // d'autre part s'il y a un changement de motif dans le mois 
            // la periode active doit avoir un motif de debut correspondant a ce changement
            // et la dernier periode a le dernier motif de changement 

            if (dateFinContrat == null && dateDernierJourTravaille == null)
            {
                return new List<ISalariePeriodeActivite>();
            }

            UbiDate dateFin;
            // When the two dates agree, or only one is known, that date is the end.
            if (dateFinContrat == dateDernierJourTravaille || dateFinContrat == null || dateDernierJourTravaille == null)
            {
                dateFin = dateFinContrat != null ? dateFinContrat : dateDernierJourTravaille;
            }
            else
            {
                // si dernier jours est a la fin du mois on prend la fin du mois suivant
                dateFin = dateDernierJourTravaille.EndOfMonth == dateDernierJourTravaille ? dateDernierJourTravaille.BegOfMonth.AddMonths(1).EndOfMonth : dateDernierJourTravaille.EndOfMonth;
                // on ne depasse la date de fin de contrat
                UbiDate dateFinTest = dateFinContrat != null ? dateFinContrat : dateDernierJourTravaille;
                if (dateFinTest != null && dateFin > dateFinTest)
                {
                    dateFin = dateFinTest;
                }
            }

            UbiList<ISalariePeriodeActivite> periodeActivites = new UbiList<ISalariePeriodeActivite>();
            // The first period starts at dateDebut, which may be mid-month, and each later period
            // starts on the 1st. With dateDebut on 10 January and an end of 15 March, this gives
            // 10–31 January, all of February, and 1–15 March.
            for (UbiDate dateTmp = dateDebut; dateTmp <= dateFin; dateTmp = dateTmp.AddMonths(1).BegOfMonth)
            {
                ISalariePeriodeActivite periodeTmp = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                periodeTmp.DateDebut = dateTmp;
                periodeTmp.DateFin = dateTmp.EndOfMonth;
                // Only the first period looks up a start motif. It queries the changes dated
                // exactly dateDebut, and the first non-isolated Debut-type motif wins.
                if (periodeTmp.DateDebut == dateDebut)
                {
                    // on prend le motif de debut comme le 1er motif de debut trouve dans la periode 
                    string s = CstSalarieChangementSituationDADSU.ScriptEgalIdSalarieDADSUEtPeriodeDate(salarieDadsu.InstanceId, periodeTmp.DateDebut, periodeTmp.DateDebut);
                    UbiList<ISalarieChangementSituationDADSU> lstChgtSituationPeriode = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUs(s) ;            
                    DADSUPaieHelper.FiltreChangementsNonDADSU(ref lstChgtSituationPeriode);
                    foreach (ISalarieChangementSituationDADSU salarieChangementSituationDADSU in lstChgtSituationPeriode)
                    {
                        SxxMotif motif = dadsuBase.FindMotifByCode(salarieChangementSituationDADSU.Motif);
                        if (motif == null || motif.PeriodeIsolee)
                        {
                            continue;
                        }
                        if (motif.Type == SxxMotif.TypeMotif.Debut)
                        {
                            periodeTmp.MotifDebut = salarieChangementSituationDADSU.Motif;
                            break;
                        }
                    }
                }
                // si aucun motif de debut on prend le motif de debut par  defaut 
                if (periodeTmp.MotifDebut == null)
                {
                    periodeTmp.MotifDebut = dadsuBase.GetMotifDebutDefaut();
                }
                // The last period is cut at dateFin. Its end motif comes from changes dated on the
                // contract end or, when that is missing, on the last day worked. The first
                // non-isolated change of Fin type or with an interruption wins, and with no match
                // the end motif stays as created.
                if (periodeTmp.DateFin >= dateFin)
                {
                    periodeTmp.DateFin = dateFin;
                    UbiDate dateMotifFin = dateFinContrat != null ? dateFinContrat : dateDernierJourTravaille;
                    // on prend le motif de fin comme le premier motif de fin trouve a la date de fin 
                    string s = CstSalarieChangementSituationDADSU.ScriptEgalIdSalarieDADSUEtPeriodeDate(salarieDadsu.InstanceId, dateMotifFin, dateMotifFin);
                    UbiList<ISalarieChangementSituationDADSU> lstChgtSituationPeriode = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUs(s);
                    DADSUPaieHelper.FiltreChangementsNonDADSU(ref lstChgtSituationPeriode);

                    foreach (ISalarieChangementSituationDADSU salarieChangementSituationDADSU in lstChgtSituationPeriode)
                    {
                        SxxMotif motif = dadsuBase.FindMotifByCode(salarieChangementSituationDADSU.Motif);
                        if (motif == null || motif.PeriodeIsolee)
                        {
                            continue;
                        }
                        var avecInterruption = false;
                        if (salarieChangementSituationDADSU.AvecInterruption.HasValue)
                        {
                            avecInterruption = salarieChangementSituationDADSU.AvecInterruption.Value;
                        }
                        else if (motif != null)
                        {
                            if (motif.AvecInterruptionDefaut.HasValue)
                            {
                                avecInterruption = motif.AvecInterruptionDefaut.Value;
                            }
                        }

                        if (motif.Type == SxxMotif.TypeMotif.Fin || avecInterruption)
                        {
                            periodeTmp.MotifFin = salarieChangementSituationDADSU.Motif;
                            break;
                        }
                    }
                }
                else
                {
                    // Months before the last one end with the default end motif.
                    periodeTmp.MotifFin = dadsuBase.GetMotifFinDefaut();
                }
                periodeActivites.Add(periodeTmp);
            }

            if (periodeActivites != null&& periodeActivites.Count >= 1)
            {
                return new List<ISalariePeriodeActivite>(periodeActivites);
            }
            return new List<ISalariePeriodeActivite>();
        }
        #endregion

        #region SalariesDesEtablissements

        /// <summary>
        /// Collects the positions whose current establishment, or any establishment value in their
        /// history, is in the list. AddIfNew keeps each position once. Each history value is parsed
        /// as a Guid, and a value that doesn't parse throws.
        /// </summary>
        private UbiList<ISalariePoste> SalariesDesEtablissements(List<Guid> guidEtablissementsInclus) {
            UbiList<ISalariePoste> lstSalariePoste = new UbiList<ISalariePoste>();

            //Analyse et remplissage de la table des employeurs
            foreach (ISalariePoste salariePoste in MainManager.SalariesManager.GetAllSalariePostes()) {
                if (guidEtablissementsInclus.Contains(salariePoste.IdEtablissement)) {
                    lstSalariePoste.AddIfNew(salariePoste);
                } else {
                    foreach (ISalariePosteHistorique historique in salariePoste.SalariePosteHistoriques) {
                        if (historique.NomPropriete == CstSalariePoste.IdEtablissement && guidEtablissementsInclus.Contains(new Guid(historique.Valeur.ToString()))) {
                            lstSalariePoste.AddIfNew(salariePoste);
                            break;
                        }
                    }
                }
            }
            return lstSalariePoste;

        }
        #endregion

        #region GetSalariesDADSU

        /// <summary>
        /// Fraction 0 takes every employee when no establishment list is given. Otherwise it takes
        /// the employees of the listed establishments plus those marked Oui in the declaration.
        /// Fraction 1 takes establishment employees with no declaration record, or with a record
        /// marked Par or Oui. Any other fraction takes every employee listed in the declaration.
        /// </summary>
        private List<ISalarie> GetSalariesDADSUFractionImplementation(List<Guid> guidEtablissementsInclus, int fraction, IDADSU dadsu)
        {
            UbiList<ISalarie> lstSalariesFraction = null;
            if (fraction == 0)
            {
                if (guidEtablissementsInclus == null)
                {
                    // on prend tous les salaries
                    lstSalariesFraction = MainManager.SalariesManager.GetAllSalaries();
                }
                else
                {
                    lstSalariesFraction = PaieUbiList.Salaries.NewSalarieCollection();
                    //on prend les salaries des etablissements
                    foreach (ISalariePoste salariePoste in SalariesDesEtablissements(guidEtablissementsInclus))
                    {
                        lstSalariesFraction.AddIfNew(salariePoste.Salarie);
                    }

                    //on prend en plus les cas particuliers
                    foreach (IDADSUSalarie dadsuSalarie in dadsu.DADSUSalaries)
                    {
                        if (dadsuSalarie.Declare == DeclareEnum.Oui && dadsuSalarie.SalarieDADSU != null && dadsuSalarie.SalarieDADSU.Salarie != null)
                        {
                            ISalarie salarie = dadsuSalarie.SalarieDADSU.Salarie;
                            lstSalariesFraction.AddIfNew(salarie);
                        }
                    }
                }
            }
            else
            {
                lstSalariesFraction = new UbiList<ISalarie>();
                if (fraction == 1)
                {
                    // toutes les fractions sauf la 2
                    foreach (ISalariePoste salariePoste in SalariesDesEtablissements(guidEtablissementsInclus))
                    {
                        ISalarie salarie = salariePoste.Salarie;
                        // The declaration record is looked up by the declaration's id and the
                        // employee's DADSU id.
                        IDADSUSalarie dadsuSalarie = MainManager.DeclarationDADSUManager.GetDADSUSalarieBySK(dadsu.InstanceId, salarie.SalarieDADSU.InstanceId);
                        if (dadsuSalarie == null)
                        {
                            lstSalariesFraction.Add(salarie);
                        }
                        else if (dadsuSalarie.Declare == DeclareEnum.Par || dadsuSalarie.Declare == DeclareEnum.Oui)
                        {
                            lstSalariesFraction.Add(salarie);
                        }
                    }
                }
                else
                {
                    //2 ou 3
                    foreach (IDADSUSalarie dadsuSalarie in dadsu.DADSUSalaries)
                    {
                        lstSalariesFraction.Add(dadsuSalarie.SalarieDADSU.Salarie);
                    }
                }
            }

            // The result is copied into a plain List, and an empty list is returned when nothing
            // matched.
            if (lstSalariesFraction != null && lstSalariesFraction.Count >= 1)
            {
                return new List<ISalarie>(lstSalariesFraction);
            }
            return new List<ISalarie>();
        }
        #endregion

        #region AnnuleEtRemplaceDADSUImplementation
        /// <summary>
        /// Returns null when the declaration can't be loaded. Otherwise the declaration's own
        /// cancel-and-replace result is returned, with errors added to errorContainer.
        /// </summary>
        private Guid? AnnuleEtRemplaceDADSUImplementation(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            DADSUPaieManager dadsuManager = new DADSUPaieManager(MainManager,idDADSU, infosLogicielPaie);
            if (dadsuManager.Dadsu == null) return null;
            return dadsuManager.Dadsu.AnnuleEtRemplace(infosLogicielPaie.MarqueLogicielPaie, ref errorContainer);
        }

        #endregion
        #region AnnuleDADSUImplementation
        /// <summary>
        /// Returns null when the declaration can't be loaded. Otherwise the declaration's own
        /// cancel result is returned, with errors added to errorContainer.
        /// </summary>
        private Guid? AnnuleDADSUImplementation(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            DADSUPaieManager dadsuManager = new DADSUPaieManager(MainManager,idDADSU, infosLogicielPaie);
            if (dadsuManager.Dadsu == null) return null;
            return dadsuManager.Dadsu.Annule(infosLogicielPaie.MarqueLogicielPaie, ref errorContainer);
        }
        #endregion

        #region Déclaration par fichier
        private void RegenererDADSUV08R10Implementation(ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            // Lire le fichier.
            string localFileName = GetLocalFileName(fileName);

            // A null local name is reported as the file not being on the server machine, and
            // nothing is read.
            if (localFileName == null)
            {
                    errorContainer.AddError(fileName + " : Le fichier à importer doit être sur le poste serveur.");
                    return;
            }
            DADSUTxt dadsu = null;

            // Parse errors from ChargerDADSUTxt go into errorContainer. An exception is reported
            // with the file name and stops the import. The using block disposes of the reader
            // either way.
            try
            {
                using (DADSUStreamReader sr = new DADSUStreamReader(localFileName))
                {
                    dadsu = DADSUPaieV01X_Helper.ChargerDADSUTxt(sr, ref errorContainer);
                }
            }
            catch (Exception e)
            {
                errorContainer.AddError(fileName + " : " + e.Message);
                return;
            }

            // Création de la coquille
            if (dadsu != null)
            {
                // An empty id creates a new declaration shell from the file's content. Because
                // idDadsu is passed by reference, the caller receives the new id. If creation
                // returns no id, the id stays empty and nothing is regenerated.
                if (idDadsu == Guid.Empty)
                {
                    Guid? idNewDadsu = DADSUPaieV01X_Helper.CreerDadsu(MainManager, dadsu);
                    if (idNewDadsu.HasValue) idDadsu = idNewDadsu.Value;

                }

                if (idDadsu != Guid.Empty)
                {
                    DADSUPaieManager dadsuManager = new DADSUPaieManager(MainManager, idDadsu, infosLogicielPaie);
                    if (dadsuManager.Dadsu != null)
                    {
                        // The loaded declaration is rebuilt from the parsed file, with errors
                        // going into errorContainer.
                        dadsuManager.Dadsu.Regenerer_V08R10(dadsu, infosLogicielPaie.MarqueLogicielPaie, ref errorContainer);
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
