/*
 * Builds the period-specific parts of one employee's DSN/DADS-U declaration from the employee's
 * payroll position (salariePoste). GenereChangementsSituation and GenereAbsences follow the same
 * reconciliation pattern: each event falling inside the inclusive period is matched to an existing
 * record by its business key or a new machine-origin record is created, the ids touched are
 * collected, and then in-period records that were not touched and did not come from manual payroll
 * entry are deleted. The other private helpers pick declaration codes with fallbacks, test the
 * employee's status over a period and prepare external contract records. The CodeCaisseMSA field
 * is shared state: InitializeCodeCaisseMSA must run before
 * CreateSalarieContratExterneFromOrganisme or GetCodeCaisseMSA, which only read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU;
using AlteTra.Model;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.VueCahierTechnique;

namespace AlteTra.Velnefen.DeclarationDADSU
{
    public sealed partial class SalarieDADSUObject : PaieObject, ISalarieDADSU
    {
        #region Méthodes privées

        /// <summary>
        /// Générer les changements de situation du DSN périodique correspondant à la période de génération
        /// </summary>
        /// <param name="dateDebut">Date de début de la période du DSN périodique</param>
        /// <param name="dateFin">Date de fin de la période du DSN périodique</param>
        /// <param name="salariePoste">Objet SalariePoste lié au SalariéDADSU en cours de génération</param>
        /// <param name="dadsuCahierTechnique">Objet cahier technique de la DSN mensuelle</param>
        /// <param name="listDateSortieDansLaPeriodes">Liste des dates de sortie dans la période</param>
        private void GenereChangementsSituation(UbiDate dateDebut, UbiDate dateFin, ISalariePoste salariePoste, DADSUCahierTechnique dadsuCahierTechnique,
            List<UbiDate> listDateSortieDansLaPeriodes)
        {
            // Ids of every situation change found or created during this run; the final loop
            // deletes in-period records whose id is not in this list.
            List<System.Guid> listIdSalarieChangementSituationDADSUToSave = new List<System.Guid>();

            // The three particular-contract ids are resolved once per call and then compared
            // against both the entry date case and the history entries below.
            Guid idApp79 = MainManager.InfosGlobalesManager.GetContratParticulierBySK("APP79").InstanceId;
            Guid idApp87 = MainManager.InfosGlobalesManager.GetContratParticulierBySK("APP87").InstanceId;
            Guid idApp92 = MainManager.InfosGlobalesManager.GetContratParticulierBySK("APP92").InstanceId;

            // Case 1: the position's entry date lies inside the period, bounds included.
            if (PaieOutils.CompareNullableProperty(salariePoste.DateEntree, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(salariePoste.DateEntree, dateFin) <= 0)
            {
                string motif = "001";
                // Reads the contract id as it stood on the entry date, falling back to the current
                // value; a null result becomes Guid.Empty, so no contract is looked up.
                Guid idContrat = (Guid?)ValeurHistoriqueSalariePoste(Salarie.SalariePoste, CstSalariePoste.IdContrat, salariePoste.DateEntree, Salarie.SalariePoste.IdContrat) ?? Guid.Empty;
                Model.InfosGlobales.IContrat parametageContratSalarieEntreeDansLaPeriode = idContrat != Guid.Empty ? MainManager.InfosGlobalesManager.GetContratByPK(idContrat) : null;

                // Motif "001" is replaced by "903" only when the contract code is "CDI" and the
                // particular contract on the entry date is one of the three resolved above.
                if (parametageContratSalarieEntreeDansLaPeriode != null && parametageContratSalarieEntreeDansLaPeriode.Code == "CDI")
                {
                    Guid idParametrageContratParticulierSalarieEntreeDansLaPeriode =
                        (Guid?)ValeurHistoriqueSalariePoste(Salarie.SalariePoste, CstSalariePoste.IdContratParticulier, salariePoste.DateEntree, Salarie.SalariePoste.IdContratParticulier) ?? Guid.Empty;

                    if (idParametrageContratParticulierSalarieEntreeDansLaPeriode == idApp79 ||
                        idParametrageContratParticulierSalarieEntreeDansLaPeriode == idApp87 ||
                        idParametrageContratParticulierSalarieEntreeDansLaPeriode == idApp92)
                    {
                        motif = "903";
                    }
                }

                // Records are keyed by (this declaration, date, motif), so a change of motif leads
                // to a new record, and the old one is deleted by the final loop.
                ISalarieChangementSituationDADSU Objet = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUBySK(InstanceId, salariePoste.DateEntree, motif);

                if (Objet == null)
                {
                    Objet = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
                    Objet.DateChangement = salariePoste.DateEntree;

                    Objet.IdSalarieDADSU = InstanceId;
                    Objet.Origine = OrigineObjet.Machine;
                }

                // Set after the lookup so that both found and newly created records carry the
                // motif that was computed.
                Objet.Motif = motif;

                listIdSalarieChangementSituationDADSUToSave.Add(Objet.InstanceId);
            }
            //CAS 2 HARMONISATION DES DATES POUR LE DSN
            if (PaieOutils.CompareNullableProperty(salariePoste.DateSortie, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(salariePoste.DateSortie, dateFin) <= 0)
            {
                // Case 2: exit inside the period; the motif comes from the position's rupture code
                // mapped through the technical specification object.
                string motif = CorrespondanceMotifRupture(salariePoste.CodeMotifRupture, dadsuCahierTechnique);

                ISalarieChangementSituationDADSU Objet = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUBySK(InstanceId, salariePoste.DateSortie, motif);

                if (Objet == null)
                {
                    // Only a newly created record gets its fields set, including AvecInterruption;
                    // an existing record keeps its stored values.
                    Objet = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
                    Objet.DateChangement = salariePoste.DateSortie;
                    Objet.Motif = motif;
                    Objet.AvecInterruption = true;
                    Objet.IdSalarieDADSU = InstanceId;
                    Objet.Origine = OrigineObjet.Machine;
                }

                listIdSalarieChangementSituationDADSUToSave.Add(Objet.InstanceId);
                // The exit date is also reported back through the caller's list, which this method
                // only appends to.
                listDateSortieDansLaPeriodes.Add(salariePoste.DateSortie);
            }

            // Case 3: each history entry whose value stopped on DateFinValidite is treated as a
            // change on the following day. For a period from day 1 to day 31 of a month, an entry
            // ending on the last day of the previous month changes on day 1 and counts, while one
            // ending on day 31 changes on the next day and is skipped.
            foreach (ISalariePosteHistorique item in salariePoste.SalariePosteHistoriques)
            {
                //CAS 3 GESTION DE HISTORIQUE
                if (item.DateFinValidite.AddDays(1) >= dateDebut && item.DateFinValidite.AddDays(1) <= dateFin)
                {
                    #region IdSalariePoste.DateEntree

                    // A past entry date kept in the history is handled like case 1, using the
                    // stored date rather than the change day.
                    if (item.NomPropriete == CstSalariePoste.DateEntree)
                    {
                        if (item.Valeur.AsDate != null)
                        {
                            UbiDate dateEntree = new UbiDate(item.Valeur.AsDate.Value);

                            string motif = "001";
                            // The contract is read at DateFinValidite while the particular
                            // contract just below is read on the following day.
                            Guid idContrat = (Guid?)ValeurHistoriqueSalariePoste(Salarie.SalariePoste, CstSalariePoste.IdContrat, item.DateFinValidite, Salarie.SalariePoste.IdContrat) ?? Guid.Empty;
                            if (idContrat != Guid.Empty)
                            {
                                Model.InfosGlobales.IContrat parametageContratSalarieEntreeDansLaPeriode = MainManager.InfosGlobalesManager.GetContratByPK(idContrat);

                                if (parametageContratSalarieEntreeDansLaPeriode != null && parametageContratSalarieEntreeDansLaPeriode.Code == "CDI")
                                {
                                    Guid idParametrageContratParticulierSalarieEntreeDansLaPeriode =
                                        (Guid?)ValeurHistoriqueSalariePoste(Salarie.SalariePoste, CstSalariePoste.IdContratParticulier, item.DateFinValidite.AddDays(1), Salarie.SalariePoste.IdContratParticulier) ?? Guid.Empty;

                                    if (idParametrageContratParticulierSalarieEntreeDansLaPeriode == idApp79 ||
                                        idParametrageContratParticulierSalarieEntreeDansLaPeriode == idApp87 ||
                                        idParametrageContratParticulierSalarieEntreeDansLaPeriode == idApp92)
                                    {
                                        motif = "903";
                                    }
                                }
                            }

                            // This uses the same find-or-create step as case 1, keyed on the
                            // historical entry date.
                            ISalarieChangementSituationDADSU Objet = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUBySK(InstanceId, dateEntree, motif);

                            if (Objet == null)
                            {
                                Objet = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
                                Objet.DateChangement = dateEntree;
                                Objet.IdSalarieDADSU = InstanceId;
                                Objet.Origine = OrigineObjet.Machine;
                            }

                            Objet.Motif = motif;
                            listIdSalarieChangementSituationDADSUToSave.Add(Objet.InstanceId);
                        }
                    }

                    #endregion

                    #region IdSalariePoste.DateSortie

                    // A past exit date in the history is handled like case 2, but the record is
                    // created without setting AvecInterruption.
                    if (item.NomPropriete == CstSalariePoste.DateSortie)
                    {
                        if (item.Valeur.AsDate != null)
                        {
                            // The motif is computed from the position's current rupture code, not
                            // from one stored in the history.
                            string motif = CorrespondanceMotifRupture(salariePoste.CodeMotifRupture, dadsuCahierTechnique);
                            UbiDate dateSortie = new UbiDate(item.Valeur.AsDate.Value);

                            ISalarieChangementSituationDADSU Objet = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUBySK(InstanceId, dateSortie, motif);

                            if (Objet == null)
                            {
                                Objet = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
                                Objet.DateChangement = dateSortie;
                                Objet.Motif = motif;
                                Objet.IdSalarieDADSU = InstanceId;
                                Objet.Origine = OrigineObjet.Machine;
                            }

                            listIdSalarieChangementSituationDADSUToSave.Add(Objet.InstanceId);
                            // A historical exit inside the period is also appended to the caller's
                            // list of exit dates.
                            listDateSortieDansLaPeriodes.Add(dateSortie);
                        }
                    }

                    #endregion

                    #region IdPoste.IdEtablissement / IdEtablissementTauxAT / IdStatutConventionnel

                    // Changes of establishment, AT rate establishment, conventional status,
                    // particular contract, or contract (the latter only when the stored value is
                    // non-null) all produce a change on the day after DateFinValidite with the
                    // default motif "901".
                    if (item.NomPropriete == CstSalariePoste.IdEtablissement || item.NomPropriete == CstSalariePoste.IdEtablissementTauxAT || item.NomPropriete == CstSalariePoste.IdStatutConventionnel
                        || (item.NomPropriete == CstSalariePoste.IdContrat && item.Valeur.Value != null)
                        || item.NomPropriete == CstSalariePoste.IdContratParticulier)
                    {
                        string motif = "901";

                        // The motif becomes "097" only when the history value is one of the three
                        // particular contracts, the value from the next day is none of them, and
                        // the contract at DateFinValidite has code "CDI".
                        if (item.NomPropriete == CstSalariePoste.IdContratParticulier && item.Valeur != null)
                        {
                            Guid idContratParticulier = PaieUbiquisHelper.StringToGuid(item.Valeur.ToString());
                            if (idContratParticulier == idApp79 || idContratParticulier == idApp87 || idContratParticulier == idApp92)
                            {
                                Guid idNewParametrageContratSalarieEntreeDansLaPeriode =
                                    (Guid?)ValeurHistoriqueSalariePoste(Salarie.SalariePoste, CstSalariePoste.IdContratParticulier, item.DateFinValidite.AddDays(1), Salarie.SalariePoste.IdContratParticulier) ?? Guid.Empty;

                                if (idNewParametrageContratSalarieEntreeDansLaPeriode != idApp79 && idNewParametrageContratSalarieEntreeDansLaPeriode != idApp87 && idNewParametrageContratSalarieEntreeDansLaPeriode != idApp92)
                                {
                                    Guid idContrat = (Guid?)ValeurHistoriqueSalariePoste(Salarie.SalariePoste, CstSalariePoste.IdContrat, item.DateFinValidite, Salarie.SalariePoste.IdContrat) ?? Guid.Empty;
                                    Model.InfosGlobales.IContrat parametageContratSalarieEntreeDansLaPeriode = MainManager.InfosGlobalesManager.GetContratByPK(idContrat);
                                    if (parametageContratSalarieEntreeDansLaPeriode != null && parametageContratSalarieEntreeDansLaPeriode.Code == "CDI")
                                    {

                                        motif = "097";
                                    }
                                }
                            }
                        }

                        // The key date is the day after the history entry ended, consistent with
                        // the range test above.
                        ISalarieChangementSituationDADSU Objet = MainManager.DeclarationDADSUManager.GetSalarieChangementSituationDADSUBySK(InstanceId, item.DateFinValidite.AddDays(1), motif);

                        if (Objet == null)
                        {
                            Objet = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
                            Objet.DateChangement = item.DateFinValidite.AddDays(1);
                            Objet.IdSalarieDADSU = InstanceId;
                            Objet.Origine = OrigineObjet.Machine;
                        }

                        Objet.Motif = motif;
                        listIdSalarieChangementSituationDADSUToSave.Add(Objet.InstanceId);
                    }

                    #endregion
                }
            }
            // Removes in-period changes that this run did not produce, so that changes removed
            // from the payroll disappear from the declaration; records with origin ManuelPaie are
            // always kept.
            foreach (ISalarieChangementSituationDADSU Objet in SalarieChangementsSituationsDADSU)
            {
                if (PaieOutils.CompareNullableProperty(Objet.DateChangement, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(Objet.DateChangement, dateFin) <= 0 && !listIdSalarieChangementSituationDADSUToSave.Contains(Objet.InstanceId))
                {
                    if (Objet.Origine != OrigineObjet.ManuelPaie)
                    {
                        Objet.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Générer les événements absences du DSN périodique correspondant à la période de génération
        /// </summary>
        /// <param name="dateDebut">Date de début de la période du DSN périodique</param>
        /// <param name="dateFin">Date de fin de la période du DSN périodique</param>
        /// <param name="salariePoste">Objet SalariePoste lié au SalariéDADSU en cours de génération</param>
        private void GenereAbsences(UbiDate dateDebut, UbiDate dateFin, ISalariePoste salariePoste)
        {
            // Ids of absences kept this run; same role as the list in GenereChangementsSituation.
            List<Guid> listIdSalarieAbsencesDADSUToSave = new List<Guid>();
            foreach (IEvenement item in salariePoste.Evenements)
            {
                // Only events whose nature has a non-empty absence motif code are declared; the
                // others are ignored and may lead to deletion below.
                if (item.NatureEvenement != null && !String.IsNullOrEmpty(item.NatureEvenement.CodeMotifAbsenceDADSU))
                {
                    // An event is selected by its DateValidite, not by its start and end, so an
                    // absence spanning several periods is handled in the period that contains its
                    // validity date.
                    if (PaieOutils.CompareNullableProperty(item.DateValidite, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(item.DateValidite, dateFin) <= 0)
                    {
                        // The match is made on (declaration, start date, end date); the motif is
                        // not part of the key, so it is refreshed on the found record.
                        var salarieAbsence = MainManager.DeclarationDADSUManager.GetSalarieAbsenceDADSUBySK(InstanceId, item.DateDebut, item.DateFin);
                        if (salarieAbsence == null)
                        {
                            salarieAbsence = MainManager.DeclarationDADSUManager.CreateSalarieAbsenceDADSU();
                            salarieAbsence.DateDebut = item.DateDebut;
                            salarieAbsence.DateFin = item.DateFin;
                            salarieAbsence.IdSalarieDADSU = InstanceId;
                            salarieAbsence.Origine = OrigineObjet.Machine;
                        }

                        // An excluded record keeps its current values but is still added to the
                        // list below, so the final loop does not delete it.
                        if (!salarieAbsence.Exclu)
                        {
                            salarieAbsence.DateValidite = item.DateValidite;
                            salarieAbsence.Motif = item.NatureEvenement.CodeMotifAbsenceDADSU;

                            // Hourly natures store NbHeures with valuation MoinsPasse, while the
                            // others store NbJours with the valuation configured on the nature.
                            if (item.NatureEvenement.ValoriseeHeure)
                            {
                                salarieAbsence.TypeDuree = DureeEnum.Heures;
                                salarieAbsence.Duree = item.NbHeures;
                                salarieAbsence.TypeValorisation = TypeJourEnum.MoinsPasse;
                            }
                            else
                            {
                                salarieAbsence.TypeDuree = DureeEnum.Jours;
                                salarieAbsence.Duree = item.NbJours;
                                salarieAbsence.TypeValorisation = item.NatureEvenement.TypeValorisationJours;
                            }
                        }

                        listIdSalarieAbsencesDADSUToSave.Add(salarieAbsence.InstanceId);
                    }
                }
            }

            // Deletes in-period absences not seen in this run unless they were entered manually in
            // payroll.
            foreach (ISalarieAbsenceDADSU Objet in SalarieAbsencesDADSU)
            {
                if (PaieOutils.CompareNullableProperty(Objet.DateValidite, dateDebut) >= 0 && PaieOutils.CompareNullableProperty(Objet.DateValidite, dateFin) <= 0)
                {
                    if (!listIdSalarieAbsencesDADSUToSave.Contains(Objet.InstanceId))
                    {
                        if (Objet.Origine != OrigineObjet.ManuelPaie)
                        {
                            Objet.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the DUCS periodicity to the general one: Mois to Mensuelle, Quinzaine to Quinzaine,
        /// Semaine to Hebdomadaire, and any other value to Mensuelle.
        /// </summary>
        public static PeriodiciteEnum GetPeriodiciteByPeriodiciteDucs(PeriodiciteDUCSEnum periodiciteDUCSEnum)
        {
            switch (periodiciteDUCSEnum)
            {
                case PeriodiciteDUCSEnum.Mois: return PeriodiciteEnum.Mensuelle;
                case PeriodiciteDUCSEnum.Quinzaine: return PeriodiciteEnum.Quinzaine;
                case PeriodiciteDUCSEnum.Semaine: return PeriodiciteEnum.Hebdomadaire;
                default:
                    return PeriodiciteEnum.Mensuelle;
            }
        }

        /// <summary>
        /// Renvoi la valeur du champ 'CodeInstitutionDSN' si valorisé, sinon, cela renvoi la valeur du champ 'CodeInstitutionDADSU' . 
        /// </summary>
        /// <param name="organisme">Renseigne toutes les propriétés de l'objet 'IOrganisme' </param>
        /// <returns>string - (Code Institution DSN)</returns>
        private string GetCodeInstitutionDSNValueOrDefault(IOrganisme organisme)
        {
            string codeInstitution = organisme.CodeInstitutionDSN;
            // A null or empty DSN code falls back to the DADS-U code, which is returned as is,
            // even when it is empty too.
            if (string.IsNullOrEmpty(codeInstitution))
            {
                return organisme.CodeInstitutionDADSU;
            }
            return codeInstitution;
        }

        /// <summary>
        /// Returns the DSN delegate code, or the general delegate code when the DSN one is null or
        /// empty.
        /// </summary>
        private string GetCodeDelegataireDeGestionDSNValueOrDefault(IContratSocial contratSocial)
        {
            string CodeDelegataireDeGestionDSN = contratSocial.CodeDelegataireDeGestionDSN;
            if (string.IsNullOrEmpty(CodeDelegataireDeGestionDSN))
            {
                return contratSocial.CodeDelegataireDeGestion;
            }
            return CodeDelegataireDeGestionDSN;
        }

        /// <summary>
        /// Méthode permettant de savoir si le Salarie a été cadre au moins une fois entre les 2 dates passées en paramètre.
        /// </summary>
        /// <param name="salariePoste">INFO - Salarie Poste du salarié courant</param>
        /// <param name="dateDebut">INFO - Date de début</param>
        /// <param name="dateFin">INFO - Date de fin</param>
        /// <returns>Vrai ou Fau selon la règle</returns>
        private bool SalarieAEteCadreAuMoins1FoisDansPeriode(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin)
        {
            // A current status of Cadre or Stagiaire is enough and avoids loading any rubric.
            bool result = salariePoste.StatutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.Cadre ||
                                              salariePoste.StatutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.Stagiaire;

            if (!result)
            {
                // Otherwise all declaration rubrics are loaded and filtered in memory: number
                // "CATEGORIEL_AA", value "01", this declaration, and DateFinValidite within the
                // period, bounds included.
                var salarieDADSUDsnRubriques = MainManager.DeclarationDADSUManager.GetAllSalarieDADSURubriques();
                var salarieDADSUDsnRubrique = salarieDADSUDsnRubriques.Where(r => r.Numero == "CATEGORIEL_AA" && dateDebut <= r.DateFinValidite && dateFin >= r.DateFinValidite && r.IdSalarieDADSU == InstanceId && r.Valeur == "01").ToList();
                // A single matching rubric is enough to return true.
                result = salarieDADSUDsnRubrique != null && salarieDADSUDsnRubrique.Count() > 0;
            }

            return result;
        }

        /// <summary>
        /// Code caisse MSA de l'établissement du salarié, lu par InitializeCodeCaisseMSA.
        /// </summary>
        private string CodeCaisseMSA;

        /// <summary>
        /// Valeur historisée à une date d'une propriété du poste du salarié, ou la valeur actuelle donnée sans historique.
        /// </summary>
        private static object ValeurHistoriqueSalariePoste(ISalariePoste salariePoste, string propriete, UbiDate date, object valeurActuelle)
        {
            // Delegates to the shared historical lookup; callers pass the position's current value
            // as the fallback and cast the result to Guid?.
            return AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneePaie.GetFromPaieAtDate(salariePoste, propriete, date, valeurActuelle);
        }

        /// <summary>
        /// Récupère le code caisse msa de l'association etablissement.
        /// </summary>
        private void InitializeCodeCaisseMSA()
        {
            // Takes the first MSA association of the establishment of the employee's current
            // position.
            IAssociationEtablissementOrganisme asso = MainManager.DossierManager.GetAllAssociationEtablissementOrganismes().Where(o => o.TypeOrganisme == TypeOrganismeEnum.MSA && o.IdEtablissement == Salarie.SalariePoste.IdEtablissement)?.FirstOrDefault();
            // The field stays null when the establishment has no MSA association.
            CodeCaisseMSA = asso?.Organisme.CodeInstitutionDSN;
        }

        /// <summary>
        /// Vérifie si élément parametrageVersementContratSocial contient l'établissement ou pas.
        /// </summary>
        /// <param name="contrat"></param>
        /// <param name="etablissement"></param>
        /// <returns>True si contient l'établissement ou si la liste est vide.</returns>
        private bool GenereEtablissementContratExterne(AlteTra.Model.Dossier.IDossierContratSocial contrat, AlteTra.Model.Dossier.IEtablissement etablissement)
        {
            // A null or empty versement list means the contract applies to every establishment, so
            // the method returns true.
            if (contrat.ParametrageVersementContratSocials != null && contrat.ParametrageVersementContratSocials.Count > 0)
            {
                foreach (var parametrageVersementContratSocial in contrat.ParametrageVersementContratSocials)
                {
                    // Returns on the first versement entry whose establishment equals the one
                    // given, compared with ==; if none matches among a non-empty list, the result
                    // is false.
                    if (parametrageVersementContratSocial.Etablissement == etablissement)
                        return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Renvoie le numéro de rattachement Ircantec en DSN phase 3.
        /// </summary>
        private string GetNumeroRattachementIrcantec(IOrganisme organisme, IAssociationEtablissementOrganisme assoEtablissementOrganisme, bool dsnPhase3)
        {
            // A number is returned only in DSN phase 3, for an organism of type REUNICA with an
            // existing establishment association; in every other case the result is null.
            if (dsnPhase3 && organisme.TypeOrganisme == TypeOrganismeEnum.REUNICA && assoEtablissementOrganisme != null)
                return assoEtablissementOrganisme.NoAffiliation;

            return null;
        }

        /// <summary>
        /// Crée un objet ISalarieContratExterne à partir des paramètres passés en argument.
        /// </summary>
        /// <param name="organisme"></param>
        /// <param name="enDsn">Vrai si mode "DSN", Faux si DADS-U</param>
        /// <returns></returns>
        private ISalarieContratExterne CreateSalarieContratExterneFromOrganisme(IOrganisme organisme, bool enDsn, bool DSNPhase3)
        {
            // The external fund is found by the organism code, and the employee's contract by
            // (employee, fund, organism id as a string), which is the same string written to
            // IDContrat on creation, so later runs find the same record.
            ICaisseExterne caisseExterne = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(organisme.Code);
            ISalarieContratExterne contratExterne = MainManager.LienPaieExterneManager.GetSalarieContratExterneBySK(Salarie.InstanceId, caisseExterne.InstanceId, organisme.InstanceId.ToString());

            if (contratExterne == null)
            {
                contratExterne = MainManager.LienPaieExterneManager.CreateSalarieContratExterne();
                contratExterne.IdSalarie = Salarie.InstanceId;
                contratExterne.IdCaisseExterne = caisseExterne.InstanceId;
                contratExterne.IDContrat = organisme.InstanceId.ToString();
            }

            // In DSN mode the destination code uses the DSN-to-DADS-U fallback; in DADS-U mode it
            // takes the DADS-U code directly.
            if (enDsn)
            {
                contratExterne.CodeDestinataire = GetCodeInstitutionDSNValueOrDefault(organisme);
            }
            else
            {
                contratExterne.CodeDestinataire = organisme.CodeInstitutionDADSU;
            }

            // The do-not-declare flags are copied from the fund on every call, so existing records
            // follow the current fund settings.
            contratExterne.NePasDeclarerDSN = caisseExterne.NePasDeclarerDSN;
            contratExterne.NePasDeclarerDADSU = caisseExterne.NePasDeclarerDADSU;

            // The MSA code comes from the cached field, so InitializeCodeCaisseMSA must have run
            // first or the value written is null.
            if (DSNPhase3)
            {
                contratExterne.CodeCaisseMSA = CodeCaisseMSA;
                var assoEtablissementOrganisme = MainManager.DossierManager.GetAssociationEtablissementOrganismeBySK(Salarie.SalariePoste.Etablissement.InstanceId, organisme.InstanceId);
                contratExterne.NumeroRattachement = GetNumeroRattachementIrcantec(organisme, assoEtablissementOrganisme, DSNPhase3);
            }

            return contratExterne;
        }

        /// <summary>
        /// Permet de conserver ou non le code de la caisse MSA.
        /// </summary>
        /// <param name="estOrganismeOC"></param>
        /// <param name="contratSocial"></param>
        /// <returns></returns>
        private string GetCodeCaisseMSA(bool estOrganismeOC, IContratSocial contratSocial)
        {
            // Lorsqu'on a un OC, MSA est porté par l'OC.
            if (estOrganismeOC)
            {
                // For an OC, the code is kept only if the DSN delegate code equals it, ignoring
                // case; for example "ab12" and "AB12" match, while a different code or a missing
                // delegate code gives null.
                if (string.Compare(contratSocial.CodeDelegataireDeGestionDSN, CodeCaisseMSA, true) != 0)
                    return null;

                return CodeCaisseMSA;
            }

            // Outside the OC case, the cached value is returned unchanged, which may be null.
            return CodeCaisseMSA;
        }
        #endregion
    }
}
