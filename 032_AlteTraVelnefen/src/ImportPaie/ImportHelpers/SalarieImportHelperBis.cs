/*
 * Imports one employee from a tree of ElementsImport nodes into the payroll model, and also
 * imports plan-of-pay variables by code. Child nodes offered to EstSousObjet are sorted by name
 * into per-kind queues, and history nodes are reshaped into variable, history or
 * change-of-situation entries on the way. RemplitPaieObject fills the employee, its position, its
 * parameters and its CICE record from the node's own values. TransfertSousObjets then hands each
 * queued child to a dedicated helper with the employee as parent, collects what each helper
 * produced and, when the period and action allow, purges the period using those collected lists.
 * Period bounds are fixed at construction, taken from the node's own dates first and from the
 * constructor arguments otherwise.
 */
using System;
using System.Collections.Generic;
using Sage.Common.Tools;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Builds or completes one employee from an import node and dispatches its child nodes to
    /// per-kind helpers; the per-kind queues are filled during child sorting and consumed in
    /// TransfertSousObjets.
    /// </summary>
    internal class SalarieImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Value key for the DSN payment-due schedule of the position parameters, read in
        /// RemplitPaieObject.
        /// </summary>
        private const string _echeanceExigibilite = "EcheanceExigibilite";

        #region constructor

        /// <summary>
        /// salariePreLu is the employee already found by the caller, and TrouvePaieObject returns
        /// it as is; the four dates are fallbacks only.
        /// </summary>
        public SalarieImportHelperBis(
            ISalarie salariePreLu,
            UbiDate debutPeriode,
            UbiDate finPeriode,
            UbiDate debutPeriodeBulletin,
            UbiDate finPeriodeBulletin,
            ElementsImport elementsParent,
            IPaieMainManager mainManager,
            DADSUCahierTechnique DadsuCahierTechnique)
            : base(elementsParent, mainManager, DadsuCahierTechnique)
        {
            _salariePreLu = salariePreLu;
            // The node's own DateDebutPeriode value wins; the argument is used only when the node
            // carries no such date, i.e. the property returns null. The base constructor has
            // already bound the node, so the date properties can be read here.
            _debutPeriode = _dateDebutPeriode;
            if (_debutPeriode == null)
            {
                _debutPeriode = debutPeriode;
            }
            _finPeriode = _dateFinPeriode;
            if (_finPeriode == null)
            {
                _finPeriode = finPeriode;
            }
            // The same precedence applies to the payslip period, which drives only the payslip
            // purge at the end of TransfertSousObjets.
            _debutPeriodeBulletin = _dateDebutPeriodeBulletin;
            if (_debutPeriodeBulletin == null)
            {
                _debutPeriodeBulletin = debutPeriodeBulletin;
            }
            _finPeriodeBulletin = _dateFinPeriodeBulletin;
            if (_finPeriodeBulletin == null)
            {
                _finPeriodeBulletin = finPeriodeBulletin;
            }
        }

        #endregion

        /// <summary>
        /// These counters report how many child nodes of each kind were queued by EstSousObjet, so
        /// they are only meaningful after the children have been sorted.
        /// </summary>
        public int GetAbsencesCount()
        {
            return _elementsAbsence.Count;
        }

        /// <summary>
        /// The address is a single slot rather than a list, so the count is 0 or 1; a later Adresse
        /// node replaces an earlier one.
        /// </summary>
        public int GetAdresseCount()
        {
            return _adresse != null ? 1 : 0;
        }

        public int GetArretsTravailCount()
        {
            return _elementsArretTravail.Count;
        }

        public int GetChangementsSituationCount()
        {
            return _elementsChangementSituation.Count;
        }

        public int GetChomagesCount()
        {
            return _elementsChomage.Count;
        }

        public int GetContratsCount()
        {
            return _elementsContrat.Count;
        }

        public int GetContratsTravailCount()
        {
            return _elementsContratTravail.Count;
        }

        public int GetHistoriquesCount()
        {
            return _elementsHistorique.Count;
        }

        public int GetLieuxTravailCount()
        {
            return _elementsLieuTravail.Count;
        }

        public int GetVariablesCount()
        {
            return _elementsVariable.Count;
        }

        #region protected methods

        /// <summary>
        /// The employee's key is its Code value; a node with a missing or empty Code fails this
        /// check.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_code) ;
        }

        /// <summary>
        /// Creates a new employee with the imported code and records the instance ids of the
        /// employee, its position and its DADSU record under that code in ImportHelper's tables, so
        /// later lookups by employee code in the same import resolve to these new objects.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = MainManager.SalariesManager.CreateSalarie();
            salarie.Code = _code;

            ImportHelper.ListePKSalariesByCode.Add(_code, salarie.InstanceId);
            ImportHelper.ListePKSalariesPostesByCodeSalarie.Add(_code, salarie.SalariePoste.InstanceId);
            ImportHelper.ListePKSalariesDADSUByCodeSalarie.Add(_code, salarie.SalarieDADSU.InstanceId);

            return salarie;
        }

        /// <summary>
        /// Static lookup by code on a raw value dictionary, usable without a helper instance; the
        /// code is read through GetCode with the same Code key as the instance property.
        /// </summary>
        public static ISalarie TrouveSalarie(Dictionary<string, string> valeurs, IPaieMainManager mainManager)
        {
            return mainManager.SalariesManager.GetSalarieBySK(GetCode(valeurs));
        }

        /// <summary>
        /// No lookup is done here: the employee read beforehand by the caller is returned, which
        /// may be null when none was passed.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            return _salariePreLu;
        }

        /// <summary>
        /// Each Set call receives the value key and the property's current value, and its result is
        /// written back to the property.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            ISalarie salarie = (ISalarie) Transactable;

            salarie.Civilite = (CiviliteEnum) SetEnum("Civilite", salarie.Civilite);
            salarie.Nom = SetString("Nom", salarie.Nom);
            salarie.Nom = SetString("NomMarital", salarie.Nom);
            salarie.Prenom = SetString("Prenom", salarie.Prenom);
            salarie.NomNaissance = SetString("NomNaissance", salarie.NomNaissance);
            salarie.NomUsage = SetString("NomUsage", salarie.NomUsage);
            salarie.PrenomUsage = SetString("PrenomUsage", salarie.PrenomUsage);
            salarie.Surnom = SetString("Surnom", salarie.Surnom);
            salarie.NoSS = SetNoSS("NoSS", salarie.NoSS);
            salarie.DateNaissance = SetDate("DateNaissance", salarie.DateNaissance, true);
            salarie.CommuneNaissance = SetString("CommuneNaissance", salarie.CommuneNaissance);
            salarie.DepartementNaissance = SetString("DepartementNaissance", salarie.DepartementNaissance);
            salarie.IdPaysNaissance = SetPays("CodePaysNaissance", salarie.PaysNaissance, true);
            salarie.IdPaysNationalite = SetPays("CodePaysNationalite", salarie.PaysNationalite, true);
            salarie.IdSituationFamiliale = SetSituationFamiliale("CodeSituationFamiliale", salarie.SituationFamiliale, true);
            salarie.NbEnfantsACharge = SetIntEmptyAsZero("NbEnfantsACharge", salarie.NbEnfantsACharge);
            salarie.FicheSalariePrincipale = SetBool("FicheSalariePrincipale", salarie.FicheSalariePrincipale);

            ISalariePoste poste = salarie.SalariePoste;
            ISalariePosteParametres parametres = poste.SalariePosteParametres;
            // The establishment is set first because the accident-at-work fallback just below
            // reads poste.Etablissement.
            poste.IdEtablissement = SetEtablissement("CodeEtablissement", poste.Etablissement);
            // A position without an accident-at-work rate takes its establishment's first one (as the DSN import does).
            if (poste.EtablissementTauxAT == null && poste.Etablissement != null)
                poste.EtablissementTauxAT = poste.Etablissement.PremierTauxAT;
            poste.Emploi = SetString("Emploi", poste.Emploi);
            // The principal collective agreement must be set before the conventional status, since
            // the status lookup below is given the agreement id.
            parametres.IdConventionCollectivePrincipale = SetConventionCollective(
                "CodeConventionCollective", parametres.ConventionCollectivePrincipale, true);
            parametres.EcheanceExigibiliteDSN = (EcheanceExigibiliteDSNEnum) SetEnum(
                _echeanceExigibilite, parametres.EcheanceExigibiliteDSN);

            poste.IdStatutConventionnel = SetStatutConventionnel(
                "CodeStatutConventionnel",
                poste.StatutConventionnel, poste.SalariePosteParametres.IdConventionCollectivePrincipale, true);
            // When no status resolved (empty Guid), the first status associated with the principal
            // agreement is used; with no agreement or no associations the status stays empty.
            if (poste.IdStatutConventionnel == Guid.Empty)
            {
                IConventionCollective convention = poste.SalariePosteParametres.ConventionCollectivePrincipale;
                if (convention != null && convention.AssociationsConventionStatut.Count > 0)
                    poste.IdStatutConventionnel = convention.AssociationsConventionStatut[0].IdStatutConventionnel;
            }
            poste.IdContrat = SetContrat("CodeContrat", poste.Contrat, true);
            poste.DateFinContrat = SetDate("DateFinContrat", poste.DateFinContrat);
            poste.DateEntree = SetDate("DateEntree", poste.DateEntree);
            poste.DateSortie = SetDate("DateSortie", poste.DateSortie);
            poste.DateAnciennete = SetDate("DateAnciennete", poste.DateAnciennete);
            poste.DSNDateDebutSommeil = SetDate("DateDebutMiseSommeil", poste.DSNDateDebutSommeil);
            poste.DSNDateFinSommeil = SetDate("DateFinMiseSommeil", poste.DSNDateFinSommeil);
            poste.EnSommeilMotif = SetString("MotifMiseSommeil", poste.EnSommeilMotif);
            // A position without a CICE record gets a new one, linked to the position through its
            // InstanceId, so the three CICE fields below always have a target.
            ISalariePosteCICE posteCICE = poste.SalariePosteCICE;
            if (posteCICE == null)
            {
                posteCICE = MainManager.DeclarationCICEManager.CreateSalariePosteCICE();
                posteCICE.IdSalariePoste = poste.InstanceId;
            }
            posteCICE.Exclu = (ExcluCICE) SetEnum("ExcluCICE", posteCICE.Exclu);
            posteCICE.NatureContratTravail = SetString("NatureContratCICE", posteCICE.NatureContratTravail);
            posteCICE.IntituleContratTravail = SetString("IntituleContratCICE", posteCICE.IntituleContratTravail);
        }

        /// <summary>
        /// Claims a child node by its Name and queues it for TransfertSousObjets, returning true;
        /// unknown names return false, as do Historique nodes carrying neither date key.
        /// </summary>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "Absence")
            {
                _elementsAbsence.Add(elements);
            }
            else if (elements.Name == "ArretTravail")
            {
                _elementsArretTravail.Add(elements);
            }
            else if (elements.Name == "Adresse")
            {
                _adresse = elements;
            }
            else if (elements.Name == "Chomage")
            {
                _elementsChomage.Add(elements);
            }
            else if (elements.Name == "Contrat")
            {
                _elementsContrat.Add(elements);
            }
            else if (elements.Name == "ContratTravail")
            {
                _elementsContratTravail.Add(elements);
            }
            else if (elements.Name == "Historique")
            {
                // TryGetValue leaves the out variable null when the key is missing, so the test
                // below distinguishes an absent key from an empty value; an empty string still
                // counts as present.
                string dateChangement = null;
                elements.Valeurs.TryGetValue("DATECHANGEMENT", out dateChangement);
                string dateFinValidite = null;
                elements.Valeurs.TryGetValue("DATEFINVALIDITE", out dateFinValidite);
                if (dateChangement == null && dateFinValidite == null)
                {
                    return false;
                }
                string motifDADSU = null;
                string motifMSA = null;
                elements.Valeurs.TryGetValue(("MotifDADSU").ToUpperInvariant(), out motifDADSU);
                elements.Valeurs.TryGetValue(("MotifMSA").ToUpperInvariant(), out motifMSA);
                // A DADSU or MSA reason on the history turns it into a change-of-situation entry:
                // a new Variable node, parented to this history node, carries the change date,
                // both reasons and the interruption flag.
                if (!string.IsNullOrEmpty(motifDADSU) || !string.IsNullOrEmpty(motifMSA))
                {
                    if (!string.IsNullOrEmpty(dateChangement)) // Pas de date de changment pour une création
                    {
                        string avecInterruption = null;
                        elements.Valeurs.TryGetValue("AvecInterruption".ToUpperInvariant(), out avecInterruption);
                        ElementsImport variable = new ElementsImport("Variable", elements);
                        variable.Valeurs.Add("DATECHANGEMENT", dateChangement);
                        variable.Valeurs.Add(("MotifDADSU").ToUpperInvariant(), motifDADSU);
                        variable.Valeurs.Add(("MotifMSA").ToUpperInvariant(), motifMSA);
                        variable.Valeurs.Add("AvecInterruption".ToUpperInvariant(), avecInterruption);
                        _elementsChangementSituation.Add(variable);
                    }
                }

                // History nodes are read two levels deep; each grandchild receives the parent's
                // change and end-of-validity dates, but only when they are non-empty.
                foreach (ElementsImport historique in elements.Elements)
                {
                    foreach (ElementsImport sousHistorique in historique.Elements)
                    {
                        if (!string.IsNullOrEmpty(dateChangement))
                        {
                            sousHistorique.Valeurs.Add("DATECHANGEMENT", dateChangement);
                        }
                        if (!string.IsNullOrEmpty(dateFinValidite))
                        {
                            sousHistorique.Valeurs.Add("DATEFINVALIDITE", dateFinValidite);
                        }
                        string nom = null;
                        sousHistorique.Valeurs.TryGetValue(("Nom").ToUpperInvariant(), out nom);
                        // Names recognized as DADSU, DSN or MSA variables, or listed among the
                        // period-activity variables, are routed to the variable queue; the old
                        // value is moved from ANCIENNEVALEUR to VALEUR so the variable helper
                        // reads it as the value. Any other name is queued as a plain history
                        // entry.
                        if (EstVariableDADSU(nom) || RubriqueDonneePeriodeActivite.ListeVariables.Exists(
                                delegate(string item) { return item == nom; }))
                        {
                            string value;
                            sousHistorique.Valeurs.TryGetValue("ANCIENNEVALEUR", out value);
                            sousHistorique.Valeurs.Add("Valeur".ToUpperInvariant(), value);
                            sousHistorique.Valeurs.Remove("ANCIENNEVALEUR");
                            _elementsVariable.Add(sousHistorique);
                        }
                        else
                        {

                            _elementsHistorique.Add(sousHistorique);

                        }
                    }
                }

            }
            else if (elements.Name == "LieuTravail")
            {
                // Workplace nodes are queued here; TransfertSousObjets imports them but never
                // purges them.
                _elementsLieuTravail.Add(elements);
            }
            else if (elements.Name == "Variable")
            {
                _elementsVariable.Add(elements);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Purging of the periodic sub-objects needs both period bounds and is skipped for Suite
        /// and Suppression actions.
        /// </summary>
        private bool _doPurge
        {
            get
            {
                if (_debutPeriode == null) return false;
                if (_finPeriode == null) return false;
                if (Action == ActionImportEnum.Suite) return false;
                if (Action == ActionImportEnum.Suppression) return false;
                return true;
            }
        }

        /// <summary>
        /// The payslip purge has its own bounds and is blocked only by the Suite action, so unlike
        /// _doPurge it still runs for Suppression.
        /// </summary>
        private bool _doPurgeBulletin
        {
            get
            {
                if (Action == ActionImportEnum.Suite) return false;
                if (_debutPeriodeBulletin == null || _finPeriodeBulletin == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sub-objects are imported in a fixed order: address, absences, work stoppages, changes of
        /// situation, unemployment, external contracts, work contracts, histories, workplaces,
        /// variables, then the payslip purge. Each kind follows the same pattern: run its helper
        /// per queued node with the employee as parent, collect every non-null result, then purge
        /// the period with that list.
        /// </summary>
        protected override void TransfertSousObjets()
        {
            // The DADSU record is taken once here because several helpers and purges are attached
            // to it rather than to the employee.
            ISalarie salarie = Transactable as ISalarie;

            ISalarieDADSU dadsu = salarie.SalarieDADSU;

            if (_adresse != null)
            {
                SalarieAdresseImportHelperBis importHelper =
                    new SalarieAdresseImportHelperBis(_adresse, MainManager);

                importHelper.TransfertPaie(Transactable);
            }

            // Collects the absences produced by this import; the list is passed to Purge after all
            // absences have been transferred, so it is complete when the purge runs.
            List<ISalarieAbsenceDADSU> absencesTraitees = new List<ISalarieAbsenceDADSU>();
            foreach (ElementsImport paieSousObjetsElement in _elementsAbsence)
            {
                SalarieAbsenceImportHelperBis importHelper =
                    new SalarieAbsenceImportHelperBis(paieSousObjetsElement, MainManager);

                importHelper.TransfertPaie(Transactable);

                if (importHelper.Transactable != null)
                {
                    absencesTraitees.Add(importHelper.Transactable as ISalarieAbsenceDADSU);
                }
            }

            if (_doPurge)
            {
                SalarieAbsenceImportHelperBis.Purge(_debutPeriode, _finPeriode, salarie, absencesTraitees);
            }
            absencesTraitees.Clear();

            List<ISalarieArretTravailDSN> arretsTravailTraites = new List<ISalarieArretTravailDSN>();
            foreach (ElementsImport paieSousObjetsElement in this._elementsArretTravail)
            {
                SalarieArretTravailImportHelperBis importHelper =
                    new SalarieArretTravailImportHelperBis(paieSousObjetsElement, salarie==null ? null : salarie.Code, MainManager);

                importHelper.TransfertPaie(this.Transactable);
                if (importHelper.Transactable != null)
                    arretsTravailTraites.Add(importHelper.Transactable as ISalarieArretTravailDSN);
            }
            if (_doPurge)
            {
                SalarieArretTravailImportHelperBis.Purge(_debutPeriode, _finPeriode, dadsu, arretsTravailTraites);
            }
            arretsTravailTraites.Clear();

            List<ISalarieChangementSituationDADSU> changementsTraites = new List<ISalarieChangementSituationDADSU>();
            foreach (ElementsImport paieSousObjetsElement in this._elementsChangementSituation)
            {
                SalarieChangementSituationImportHelperBis importHelper =
                    new SalarieChangementSituationImportHelperBis(paieSousObjetsElement, MainManager);

                importHelper.TransfertPaie(this.Transactable);
                if (importHelper.Transactable != null)
                    changementsTraites.Add(importHelper.Transactable as ISalarieChangementSituationDADSU);
            }
            if (_doPurge)
            {
                SalarieChangementSituationImportHelperBis.Purge(_debutPeriode, _finPeriode, salarie, changementsTraites);
            }
            changementsTraites.Clear();

            List<ISalarieChomageSansRuptureDSN> chomagesTraites = new List<ISalarieChomageSansRuptureDSN>();
            foreach (ElementsImport paieSousObjetsElement in this._elementsChomage)
            {
                SalarieChomageImportHelperBis importHelper =
                    new SalarieChomageImportHelperBis(paieSousObjetsElement, MainManager);

                importHelper.TransfertPaie(this.Transactable);
                if (importHelper.Transactable != null)
                    chomagesTraites.Add(importHelper.Transactable as ISalarieChomageSansRuptureDSN);
            }
            if (_doPurge)
            {
                SalarieChomageImportHelperBis.Purge(_debutPeriode, _finPeriode, dadsu, chomagesTraites);
            }
            chomagesTraites.Clear();

            List<ISalarieContratExterne> contratsExternesTraites = new List<ISalarieContratExterne>();
            List<IContratExterneEvenement> evenementsContratsTraites = new List<IContratExterneEvenement>();

            foreach (ElementsImport paieSousObjetsElement in this._elementsContrat)
            {
                SalarieContratImportHelperBis importHelper =
                    new SalarieContratImportHelperBis(paieSousObjetsElement, MainManager, DadsuCahierTechnique);

                importHelper.TransfertPaie(this.Transactable);
                if (importHelper.Transactable != null)
                {
                    contratsExternesTraites.Add(importHelper.Transactable as ISalarieContratExterne);
                    // A contract helper can also produce contract events; the events of all
                    // contracts are accumulated and purged together with the contracts.
                    if (importHelper.EvenementsTraites.Count > 0)
                    {
                        evenementsContratsTraites.AddRange(importHelper.EvenementsTraites);
                    }
                }
            }
            if (_doPurge)
            {
                SalarieContratImportHelperBis.Purge(_debutPeriode, _finPeriode, salarie, contratsExternesTraites, evenementsContratsTraites);
            }
            evenementsContratsTraites.Clear();
            contratsExternesTraites.Clear();

            List<ISalarieContratTravailDSN> contratsTravailTraites = new List<ISalarieContratTravailDSN>();
            foreach (ElementsImport paieSousObjetsElement in this._elementsContratTravail)
            {
                // Each work contract gets its 1-based position in the queue, e.g. the third queued
                // contract is passed 3, along with the period bounds and the DADSU record.
                SalarieContratTravailImportHelperBis importHelper = new SalarieContratTravailImportHelperBis(
                    _debutPeriode, _finPeriode, _elementsContratTravail.IndexOf(paieSousObjetsElement) + 1, dadsu, paieSousObjetsElement, MainManager);

                importHelper.TransfertPaie(this.Transactable);
                if (importHelper.Transactable != null)
                    contratsTravailTraites.Add(importHelper.Transactable as ISalarieContratTravailDSN);
            }

            if (_doPurge)
            {
                SalarieContratTravailImportHelperBis.Purge(_debutPeriode, _finPeriode, dadsu, contratsTravailTraites);
            }
            contratsTravailTraites.Clear();

            List<ISalarieHistorique> historiquesSalariesTraites = new List<ISalarieHistorique>();
            List<ISalariePosteHistorique> historiquesPostesTraites = new List<ISalariePosteHistorique>();
            List<ISalariePosteParametresHistorique> historiquesPostesParametresTraites = new List<ISalariePosteParametresHistorique>();
            List<ISalariePosteCICEHistorique> historiquesPostesCICEsTraites = new List<ISalariePosteCICEHistorique>();

            // A history helper can produce one of four history types; successive as-casts sort the
            // result into the matching list, and a result of any other type is ignored.
            foreach (ElementsImport paieSousObjetsElement in this._elementsHistorique)
            {
                SalarieHistoriqueImportHelperBis importHelper =
                    new SalarieHistoriqueImportHelperBis(paieSousObjetsElement, MainManager);

                importHelper.TransfertPaie(this.Transactable);
                if (importHelper.Transactable != null)
                {
                    ISalarieHistorique salarieHistorique = importHelper.Transactable as ISalarieHistorique;
                    if (salarieHistorique != null)
                        historiquesSalariesTraites.Add(salarieHistorique);
                    else
                    {
                        ISalariePosteHistorique posteHistorique = importHelper.Transactable as ISalariePosteHistorique;
                        if (posteHistorique != null)
                            historiquesPostesTraites.Add(posteHistorique);
                        else
                        {
                            ISalariePosteParametresHistorique parametresHistorique =
                                importHelper.Transactable as ISalariePosteParametresHistorique;
                            if (parametresHistorique != null)
                                historiquesPostesParametresTraites.Add(parametresHistorique);
                            else
                            {
                                ISalariePosteCICEHistorique posteCICEHistorique =
                                    importHelper.Transactable as ISalariePosteCICEHistorique;
                                if (posteCICEHistorique != null)
                                    historiquesPostesCICEsTraites.Add(posteCICEHistorique);
                            }
                        }
                    }
                }
            }

            if (_doPurge)
            {
                SalarieHistoriqueImportHelperBis.Purge(
                    this._debutPeriode, this._finPeriode, salarie,
                    historiquesSalariesTraites,
                    historiquesPostesTraites,
                    historiquesPostesParametresTraites,
                    historiquesPostesCICEsTraites);
            }
            historiquesSalariesTraites.Clear();
            historiquesPostesTraites.Clear();
            historiquesPostesParametresTraites.Clear();
            historiquesPostesCICEsTraites.Clear();

            // Workplaces are only transferred; no list is collected and no purge follows.
            foreach (ElementsImport paieSousObjetsElement in this._elementsLieuTravail)
            {
                SalarieLieuTravailImportHelperBis importHelper =
                    new SalarieLieuTravailImportHelperBis(paieSousObjetsElement, MainManager);

                importHelper.TransfertPaie(Transactable);
            }


            // A variable helper yields either a DADSU rubric or a profile variable version; both
            // lists are purged together below.
            List<ISalarieDADSURubrique> variablesDADSUTraitees = new List<ISalarieDADSURubrique>();
            List<IElementProfilVariableVersion> elementsVariablesTraites = new List<IElementProfilVariableVersion>();
            foreach (ElementsImport elements in _elementsVariable)
            {
                SalarieVariableImportHelperBis importHelper =
                    new SalarieVariableImportHelperBis(elements, MainManager);
                importHelper.TransfertPaie(Transactable);

                if (importHelper.Transactable != null)
                {
                    ISalarieDADSURubrique rubrique = importHelper.Transactable as ISalarieDADSURubrique;
                    if (rubrique != null)
                        variablesDADSUTraitees.Add(rubrique);
                    else
                    {
                        IElementProfilVariableVersion elementVariable = importHelper.Transactable as IElementProfilVariableVersion;
                        if (elementVariable != null)
                            elementsVariablesTraites.Add(elementVariable);
                    }
                }
            }
            if (_doPurge)
            {
                SalarieVariableImportHelperBis.Purge(
                    _debutPeriode, _finPeriode, salarie, variablesDADSUTraitees, elementsVariablesTraites);
            }

            // The payslip purge runs last, on the employee's position, over the payslip period
            // rather than the import period.
            if (_doPurgeBulletin)
            {
                BulletinImportHelperBis.Purge(MainManager, salarie.SalariePoste,
                                              _debutPeriodeBulletin, _finPeriodeBulletin);
            }
            variablesDADSUTraitees.Clear();
            elementsVariablesTraites.Clear();
        }

        /// <summary>
        /// Matches a name against the values of an association table, either exactly or by prefix
        /// when the value ends with "%%". For example, a value "ABC%%" is reduced to "ABC" and
        /// matches the name "ABC12". Returns false when nothing matches.
        /// </summary>
        private static bool TesteVariableDadsu(string nom, Dictionary<string, string> associations)
        {
            foreach (string valeur in associations.Values)
            {
                if (valeur == nom)
                    return true;
                if (valeur.EndsWith("%%"))
                {
                    // Replace removes every "%%" in the value, not only the trailing one.
                    string debutValeur = valeur.Replace("%%", "");
                    if (nom.StartsWith(debutValeur))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the name against seven association tables (DADSU salary and activity period, four
        /// DSN tables, and MSA) and stops at the first match; EstSousObjet uses it to route history
        /// entries to the variable queue.
        /// </summary>
        internal static bool EstVariableDADSU(string nom)
        {
            if (TesteVariableDadsu(nom, RubriqueDonneeSalarie.AssociationsRubriqueVariable))
                return true;
            if (TesteVariableDadsu(nom, RubriqueDonneePeriodeActivite.AssociationsRubriqueVariable))
                return true;
            if (TesteVariableDadsu(nom, DSNRubriqueDonneeSalarie.AssociationsRubriqueVariable))
                return true;
            if (TesteVariableDadsu(nom, DSNRubriqueDonneeContratTravail.AssociationsRubriqueVariable))
                return true;
            if (TesteVariableDadsu(nom, DSNRubriqueDonneeAncienneteSalarie.AssociationsRubriqueVariable))
                return true;
            if (TesteVariableDadsu(nom, DSNRubriqueDonneeBulletin.AssociationsRubriqueVariable))
                return true;
            if (TesteVariableDadsu(nom, MSAPaieHelper.AssociationsValeurMSAVariable))
                return true;
            return false;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Static so that TrouveSalarie can read the code from a raw dictionary; instances go
        /// through _code.
        /// </summary>
        private static string GetCode(Dictionary<string, string> valeurs)
        {
            return FindValueAsString(valeurs, Code);
        }

        #endregion

        private const string Code = "Code";

        /// <summary>
        /// Read from the node's values on each access rather than cached, so it reflects the values
        /// as they are when called.
        /// </summary>
        private string _code
        {
            get { return GetCode(Valeurs); }
        }

        private const string DateDebutPeriode = "DateDebutPeriode";

        /// <summary>
        /// These four date properties re-read the node's values on each access; the constructor
        /// snapshots them, with fallbacks, into the readonly fields below.
        /// </summary>
        private UbiDate _dateDebutPeriode
        {
            get { return FindValueAsDate(DateDebutPeriode); }
        }

         private const string DateFinPeriode = "DateFinPeriode";

        private UbiDate _dateFinPeriode
        {
            get { return FindValueAsDate(DateFinPeriode); }
        }

        private const string DateDebutPeriodebulletin = "DateDebutPeriodebulletin";

        private UbiDate _dateDebutPeriodeBulletin
        {
            get { return FindValueAsDate(DateDebutPeriodebulletin); }
        }

        private const string DateFinPeriodeBulletin = "DateFinPeriodeBulletin";

        private UbiDate _dateFinPeriodeBulletin
        {
            get { return FindValueAsDate(DateFinPeriodeBulletin); }
        }

        /// <summary>
        /// The readonly dates are fixed once the constructor has applied its fallbacks; the queues
        /// are filled by EstSousObjet and read by TransfertSousObjets.
        /// </summary>
        private readonly ISalarie _salariePreLu;
        private readonly UbiDate _debutPeriode;
        private readonly UbiDate _finPeriode;
        private readonly UbiDate _debutPeriodeBulletin;
        private readonly UbiDate _finPeriodeBulletin;
        /// <summary>
        /// Only one address is kept; a later Adresse node overwrites this one.
        /// </summary>
        private ElementsImport _adresse;
        private readonly List<ElementsImport> _elementsAbsence = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsArretTravail = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsChangementSituation = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsChomage = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsContrat = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsContratTravail = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsHistorique = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsLieuTravail = new List<ElementsImport>();
        private readonly List<ElementsImport> _elementsVariable = new List<ElementsImport>();
    }

    /// <summary>
    /// Imports a plan-of-pay variable keyed by its CodeVariable value and fills only its label.
    /// </summary>
    internal class VariableImportHelperBis : DonneeImportHelperBis
    {
        #region constructor

        public VariableImportHelperBis(
            ElementsImport elementsParent,
            IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        #endregion

        #region protected methods

        /// <summary>
        /// A node with a missing or empty CodeVariable fails the key check.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_codeVariable);
        }

        /// <summary>
        /// Creates a variable with the given alias and domain and records its instance id under
        /// that alias in ImportHelper's table, so later lookups by alias during the same import can
        /// resolve it.
        /// </summary>
        public static IVariable CreateVariable(IPaieMainManager mainManager, string aliasUnique, long domainId)
        {
            IVariable variable = mainManager.PlanPaieManager.CreateVariable();
            variable.Alias = aliasUnique;
            variable.ValeurDomaine = domainId;

            ImportHelper.ListePKVariablesByAlias.Add(aliasUnique, variable.InstanceId);
            return variable;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IVariable variable = CreateVariable(MainManager, _codeVariable, 2);
            return variable;
        }

        /// <summary>
        /// Resolves the variable's key from its code through ImportHelper, then loads it by key;
        /// returns null when no key is found.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            Guid? pkVariable = ImportHelper.GetPKVariable(_codeVariable, MainManager);
            if (pkVariable.HasValue)
            {
                return MainManager.PlanPaieManager.GetVariableByPK(pkVariable.Value);
            }
            return null;
        }

        /// <summary>
        /// Only the label is imported; the alias and domain are set at creation.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            IVariable variable = (IVariable) Transactable;
            variable.Libelle = SetString("LibelleVariable", variable.Libelle);
        }

        #endregion

        #region private methods

        private const string CodeVariable = "CodeVariable";

        /// <summary>
        /// Read from the node's values on each access under the CodeVariable key.
        /// </summary>
        private string _codeVariable
        {
            get { return FindValueAsString(CodeVariable); }
        }

        #endregion
    }
}
