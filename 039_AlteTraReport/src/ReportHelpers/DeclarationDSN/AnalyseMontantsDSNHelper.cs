/*
 * Builds the rows of a DSN amount analysis report. It loads the monthly DSN declarations of a
 * period for a set of establishments and reads each eligible one through a DSNPaieManager. The
 * reader calls GrilleCallback for each group, which hands the group to the recursive
 * GetRubriqueDatas. That method classifies each group as establishment-level or employee-level and
 * merges its monetary amounts into EditionAnalyseMontants rows according to the filter flags. The
 * current establishment, date, employee identity and group kind live in instance fields set before
 * or during the read, so these steps must run in this order and an instance holds the state of a
 * single run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Fields carry state between the reader's callbacks, so GetAnalyseDSNDatas rebuilds its
    /// results on each call; SetLocalReport is static and needs no instance.
    /// </summary>
    public class AnalyseMontantsDSNHelper
    {
        #region attributs
        /// <summary>
        /// Result rows, merged by establishment or employee key so that one row gathers a rubric's
        /// amounts from declarations of different dates.
        /// </summary>
        private List<EditionAnalyseMontants> _listeDonneesRubrique;
        private AnalyseMontantDSNParametreFiltre _param;
        /// <summary>
        /// Code and name of the establishment of the DSN being read; they are set before loading
        /// because the callback has no other access to the establishment.
        /// </summary>
        private string _currentCodeEtablissement;
        private string _currentRaisonSocial;
        /// <summary>
        /// Declaration date as text, set for each DSN before reading and passed with every amount
        /// merged into a row.
        /// </summary>
        private string _date;
        private IPaieMainManager _paieMainManager;
        /// <summary>
        /// Non-null only while a DSN is being loaded; GetIdentiteSalarie checks it before looking
        /// up the employee.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;
        /// <summary>
        /// Result of the employee code range test for the employee group last read; it keeps its
        /// previous value until a new S21.G00.30.019 entry is met while a manager is loaded.
        /// </summary>
        private bool _isSalarieInFilter;
        private UbiList<IDSNMensuelle> _dsnMensuelles;

        /// <summary>
        /// Enumeratif - palliers à récuperer dans le S23.G00.62.001 des DSN à calculer.
        /// </summary>
        public string Enumere { get; set; }
        #endregion

        /// <summary>
        /// Récupère les données liées à la dsn de type analyse des montants.
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="param"></param>
        /// <param name="isCanceled">Cancel</param>
        /// <returns></returns>
        public List<EditionAnalyseMontants> GetAnalyseDSNDatas(
            IPaieMainManager paieMainManager,
            InfosLogicielPaie infosLogicielPaie,
            AnalyseMontantDSNParametreFiltre param,
            ref bool isCanceled)
        {
            // A fresh result list, so a second call on the same instance does not add to rows from
            // an earlier run.
            _listeDonneesRubrique = new List<EditionAnalyseMontants>();
            _paieMainManager = paieMainManager;
            _param = param;
            int progIteration = 0; // itération de la dsn lue

            // Declarations of the period for the given establishment ids; their count also serves
            // as the progress denominator.
            _dsnMensuelles = DSNPaieHelper.GetDSNMensuellePourEdition(
                                 paieMainManager,
                                 new UbiDate(_param.DateDebut),
                                 new UbiDate(_param.DateFin),
                                 param.ListeInstanceIdEtablissements);
            foreach (IDSNMensuelle dsnMensuelle in this._dsnMensuelles)
            {
                // Only declarations whose PASRAU flag equals the requested one are analysed; the
                // others are skipped without counting toward progress.
                if (dsnMensuelle.EstPASRAU == this._param.DsnPASRAU)
                {
                    this._date = DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dsnMensuelle.Date));

                    // Reset before each declaration; GetRubriqueDatas sets Etablissement again as
                    // soon as the first callback arrives.
                    this._groupeType = GroupeType.None;
                    if (dsnMensuelle != null &&
                        !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsnMensuelle, paieMainManager))
                    {
                        // Only normal and cancel-and-replace declarations are read; other types
                        // are passed over without counting toward progress.
                        if (dsnMensuelle.TypeDeclaration == TypeDeclarationDSN.Normale || dsnMensuelle.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplace)
                        {
                            #region Progression
                            progIteration += 1;
                            string messageProg = string.Format("Déclaration {0}/{1} ...",
                                progIteration,
                                _dsnMensuelles.Count);

                            // The percentage is taken over all loaded declarations, skipped ones
                            // included, using integer division: the 3rd counted declaration out of
                            // 8 gives 300 / 8 = 37. It can therefore end below 100 when some
                            // declarations are skipped.
                            int progression = (int)Math.Truncate((decimal)((progIteration * 100) / _dsnMensuelles.Count));

                            if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(
                                1,
                                messageProg,
                                progression))
                            {
                                // When the progress display reports a stop request, the flag goes
                                // back to the caller and the loop ends; the rows gathered so far
                                // are still returned.
                                isCanceled = true;
                                break;
                            }
                            #endregion
                            // recuperation etb
                            IEtablissement etablissement =
                                paieMainManager.DossierManager.GetEtablissementByPK(dsnMensuelle.IdEtablissement);
                            this._currentCodeEtablissement = etablissement.Code;
                            this._currentRaisonSocial = etablissement.RaisonSociale;
                            // The establishment must also be in the requested code list, in
                            // addition to the id list used to load the declarations.
                            if (param != null && etablissement != null &&
                                param.ListeCodeEtablissements.Contains(etablissement.Code))
                            {
                                // -- Vérifier le blocage LEOPARD ---- >
                                using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Generation,
                                        dsnMensuelle.IdEtablissement, paieMainManager))
                                {
                                    // The declaration is read only when the DSN generation lock
                                    // for this establishment is obtained; otherwise it adds no
                                    // rows. The lock object is disposed when the using block ends.
                                    if (blocage.OK)
                                    {
                                        _dsnPaieManager = new DSNPaieManager(dsnMensuelle, infosLogicielPaie);
                                        DSNPaie dsn = _dsnPaieManager.Dsn;//initialise le DSNPaieManager et nouveau dsnPaie.
                                        // Loads the declaration and invokes GrilleCallback for
                                        // each group read, which fills _listeDonneesRubrique
                                        // through GetRubriqueDatas.
                                        _dsnPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, this.GrilleCallback, 0);
                                        // Cleared right after the read so GetIdentiteSalarie no
                                        // longer looks up employees in this declaration.
                                        _dsnPaieManager = null;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return this._listeDonneesRubrique;
        }

        /// <summary>
        /// Crée l'édition de la fiche d'analyse des montants à partir de la liste listeDSNs.
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <param name="localReport"></param>
        /// <param name="titre"></param>
        /// <param name="param"></param>
        /// <param name="dsnPaieManager"></param>
        /// <param name="paieMainManager"></param>
        /// <param name="listeDSNs"></param>
        /// <param name="typeExport"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="dejaBloque"></param>
        /// <returns>EditionFicheAnalyseMontants</returns>
        public static EditionFicheAnalyseMontantsDSN SetLocalReport(byte asyncProgress, LocalReport localReport,
            string titre, AnalyseMontantDSNParametreFiltre param, DSNPaieManager dsnPaieManager, IPaieMainManager
            paieMainManager, List<EditionAnalyseMontants> listeDSNs, EditionDADSUHelper.TypeExport typeExport,
            InfosLogicielPaie infosLogicielPaie, bool dejaBloque)
        {
            // No row is computed here; the given list and arguments are passed on unchanged to the
            // report object.
            return new EditionFicheAnalyseMontantsDSN(asyncProgress, localReport, titre, param, dsnPaieManager,
                paieMainManager, listeDSNs, typeExport, infosLogicielPaie, dejaBloque);
        }

        #region methodes privees

        /// <summary>
        /// Ajouter la ligne rubrique établissement ou remuneration (grilleName S21.G00.22) à la collection </summary>
        /// <param name="codeEtablissement"></param>
        /// <param name="raisonSocial"></param>
        /// <param name="codeSalarie"></param>
        /// <param name="noRubrique"></param>
        /// <param name="nomRubrique"></param>
        /// <param name="codeEnumere"></param>
        /// <param name="date"></param>
        /// <param name="montant"></param>
        /// <param name="montantInitiale"></param>
        /// <param name="premiermois"></param>
        /// <param name="derniermois"></param>
        /// <param name="nbmois"></param>
        private void UpdateLigneMontantEtablissement(
            string codeEtablissement,
            string raisonSocial,
            string codeSalarie,
            string noRubrique,
            string nomRubrique,
            string codeEnumere,
            string date,
            string montant,
            string montantInitiale,
            DateTime premiermois,
            DateTime derniermois,
            int nbmois
        )
        {
            // The key is establishment code, parent rubric number and enumerated type. Employee
            // code and date are not part of it, so the same rubric from several declarations of
            // one establishment lands in one row.
            EditionAnalyseMontants donneesRubriqueEtablissement =
                _listeDonneesRubrique.Find(item => item.CodeEtablissement == codeEtablissement && item.NumeroRubriqueParent == noRubrique && item.Enumere == codeEnumere);

            if (donneesRubriqueEtablissement == null)
            {
                // A new row is created from the first amount and the filter's period and month
                // count, then updated below like any existing row.
                donneesRubriqueEtablissement = new EditionAnalyseMontants(codeEtablissement, raisonSocial, codeSalarie, noRubrique, nomRubrique, codeEnumere, date, montant, _param.DateDebut, _param.DateFin, _param.NbMois);
                _listeDonneesRubrique.Add(donneesRubriqueEtablissement);
            }
            // Called for new and existing rows alike, with no nature or pay rubric code and both
            // flags false.
            donneesRubriqueEtablissement.UpdateLigneMontant(date, montant, montantInitiale, string.Empty, string.Empty, false, false);
        }

        /// <summary>
        /// Ajouter la ligne rubrique salarié à la collection.
        /// </summary>
        /// <param name="codeEtablissement"></param>
        /// <param name="raisonSocial"></param>
        /// <param name="codeSalarie"></param>
        /// <param name="noRubriqueParent"></param>
        /// <param name="nomRubriqueParent"></param>
        /// <param name="code"></param>
        /// <param name="noRubrique"></param>
        /// <param name="nomRubrique"></param>
        /// <param name="date"></param>
        /// <param name="montant"></param>
        /// <param name="montantInitiale"></param>
        /// <param name="type"></param>
        /// <param name="nomSalarie"></param>
        /// <param name="prenomSalarie"></param>
        /// <param name="premiermois"></param>
        /// <param name="derniermois"></param>
        /// <param name="nbmois"></param>
        private void UpdateLigneMontantSalarie(
            string codeEtablissement,
            string raisonSocial,
            string codeSalarie,
            string noRubriqueParent,
            string nomRubriqueParent,
            string code,
            string noRubrique,
            string nomRubrique,
            string date,
            string montant,
            string montantInitiale,
            string type,
            string nomSalarie,
            string prenomSalarie,
            DateTime premiermois,
            DateTime derniermois,
            int nbmois,
            string codeNature,
            string codeRubriquePaie,
            bool estSomme
        )
        {
            // The key adds employee code, rubric number, last name and first name to the
            // establishment and parent rubric; two employees sharing a code but with different
            // names get separate rows.
            EditionAnalyseMontants donneesRubriqueSalarie = _listeDonneesRubrique.Find(
                    item => item.CodeEtablissement == codeEtablissement && item.CodeSalarie == codeSalarie &&
                    item.NumeroRubriqueParent == noRubriqueParent && item.NumeroRubrique == noRubrique && item.Enumere == type
                    && item.NomSalarie == nomSalarie && item.PrenomSalarie == prenomSalarie
            );

            if (donneesRubriqueSalarie == null)
            {
                donneesRubriqueSalarie = new EditionAnalyseMontants(codeEtablissement, raisonSocial, codeSalarie, noRubriqueParent, nomRubriqueParent, date, montant, noRubrique, type, nomRubrique, nomSalarie, prenomSalarie, _param.DateDebut, _param.DateFin, _param.NbMois);
                _listeDonneesRubrique.Add(donneesRubriqueSalarie);
                // The last argument is false for a row just created and true when an existing row
                // receives a further amount.
                donneesRubriqueSalarie.UpdateLigneMontant(date, montant, montantInitiale, codeNature, codeRubriquePaie, estSomme, false);
            }
            else
            {
                donneesRubriqueSalarie.UpdateLigneMontant(date, montant, montantInitiale, codeNature, codeRubriquePaie, estSomme, true);
            }
        }

        /// <summary>
        /// Récupère l'identitité du salarié (matricule, NIR, nom, prénom).
        /// </summary>
        /// <param name="groupeLu"></param>
        /// <remarks>Le groupe doit être S21.G00.30</remarks>
        private Fsalarie GetIdentiteSalarie(RubriqueGroupe groupeLu)
        {
            // Fields not found among the group's children stay at their Fsalarie defaults.
            Fsalarie salarie = new Fsalarie();
            foreach (var donnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
            {
                // On the S21.G00.30.019 entry the employee is looked up in the loaded DSN from the
                // whole group, which gives the code and NIR used for the filter.
                if (donnee.Numero == "S21.G00.30.019")
                {
                    if (_dsnPaieManager != null)
                    {
                        var salarieCahier = _dsnPaieManager.Dsn.FindSalarie(groupeLu);
                        if (salarieCahier != null)
                        {
                            salarie.CurrentCodeSalarie = salarieCahier.Matricule;
                            salarie.CurrentNirSalarie = salarieCahier.NIR;
                        }
                        // The range test uses string ordering, not numeric ordering: with a range
                        // of 100 to 200 the code 1500 passes because it sorts between them. An
                        // empty bound leaves that side open.
                        _isSalarieInFilter = (string.IsNullOrEmpty(_param.CodeSalarieDebut) || salarie.CurrentCodeSalarie.CompareTo(_param.CodeSalarieDebut) >= 0)
                                              && (string.IsNullOrEmpty(_param.CodeSalarieFin) || salarie.CurrentCodeSalarie.CompareTo(_param.CodeSalarieFin) <= 0);
                    }
                }
                else if (donnee.Numero == "S21.G00.30.003")
                {
                    salarie.CurrentNomSalarie = donnee.Valeur;
                }
                else if (donnee.Numero == "S21.G00.30.004")
                {
                    salarie.CurrentPrenomSalarie = donnee.Valeur;
                }
            }
            return salarie;
        }

        /// <summary>
        /// Permet de récupérer le libellé complet d'une valeur enumeré, lorsqu'un libellé réél existe
        /// </summary>
        /// <param name="codeNature">Code de l'enumeré</param>
        /// <param name="libelleNature">Libellé de l'enumeré</param>
        /// <returns></returns>
        private string GetTypeIntitule(string codeNature, string libelleNature)
        {
            // For code 01 and label Salaire the result is "01 - Salaire"; a null or empty label
            // yields "01" alone.
            return codeNature + (!string.IsNullOrEmpty(libelleNature) ? " - " + libelleNature : string.Empty);
        }

        /// <summary>
        /// These fields carry state across recursive GetRubriqueDatas calls and from one callback
        /// to the next. The group kind and current employee persist until another establishment or
        /// employee group resets them.
        /// </summary>
        private GroupeType _groupeType = GroupeType.None;
        private string _libelleCourt = string.Empty;
        private string _type = string.Empty;
        private Fsalarie _salarie = new Fsalarie();

        /// <summary>
        /// recupère les valeurs des rubriques de la DSn mensuelle lue.
        /// </summary>
        /// <param name="groupeLu"></param>
        /// <param name="callback"></param>
        private void GetRubriqueDatas(RubriqueGroupe groupeLu, bool callback)
        {
            if (callback)
            {
                // Each top-level group delivered by the reader starts as establishment-level.
                // Nested calls pass false, so they inherit the kind of their parent unless the
                // group itself is S21.G00.11 or S21.G00.30.
                _groupeType = GroupeType.Etablissement;// si appel par callback le premier groupe c'est obligatoirement
                                                       // les donnéee d'établissement.
            }
            //Groupes ETB
            if (groupeLu.Numero == "S21.G00.11")
            {
                _groupeType = GroupeType.Etablissement;
                //Groupes Salarié
            }
            else if (groupeLu.Numero == "S21.G00.30")
            {
                // A new employee group replaces the identity used for every amount read until the
                // next employee group.
                _salarie = GetIdentiteSalarie(groupeLu);
                _salarie.RubriqueSalarie = groupeLu.Numero;
                this._libelleCourt = "";
                _groupeType = GroupeType.Individu;
            }
            // Holds the label of the last nature entry met among this group's children, so an
            // amount takes the label of the nature entry before it; amounts met before any nature
            // entry get an empty label.
            string type = string.Empty;
            // Explore le cahier le long des groupes
            foreach (RubriqueBase groupe in (List<RubriqueBase>)groupeLu.EnfantsMessageEnCoursEvaluation)
            {
                DSNRubriqueDonneePaie donnee = groupe as DSNRubriqueDonneePaie;
                if (groupe is DSNRubriqueDonneeRubriqueNature donneeType)
                {
                    type = donneeType.LibelleTable;
                }
                if (donnee != null)
                {
                    // Only entries whose technical definition is a monetary amount are counted;
                    // entries with no definition are skipped as well.
                    if (donnee.RubriqueCahierTechnique == null
                        || (donnee.RubriqueCahierTechnique.TypeNumerique != TypeNumeriqueEnum.Montant))
                    {
                        continue;
                    }

                    string code = donnee.GetCodeNatureGroupe();
                    // A missing pay rubric code is passed as empty text rather than null.
                    var codeRubriquePaie = donnee.CodeRubriquePaie != null ? donnee.CodeRubriquePaie : string.Empty;
                    this._type = GetTypeIntitule(code, type);

                    if (_groupeType == GroupeType.Etablissement)
                    {
                        // Si c'est une valeur S44 prend le code du type d'établissement
                        if (groupeLu.Numero == "S21.G00.44")
                        {
                            // For S21.G00.44 the code and label come from the sibling
                            // S21.G00.44.001 entry instead of the amount's own nature; if that
                            // entry is absent the type label becomes empty.
                            var CodeType = (DSNRubriqueDonneePaie)groupeLu.EnfantsMessageEnCoursEvaluation.Find(x => x.Numero == "S21.G00.44.001");
                            code = CodeType?.Valeur;
                            this._type = GetTypeIntitule(code, CodeType?.LibelleTable);
                        }
                        else
                        {
                            // Other establishment groups label the type with the group's own
                            // nature table label, when there is one.
                            this._type = GetTypeIntitule(code, groupeLu?.RubriqueNature?.LibelleTable);
                        }

                        //Grille maladie employeur S44
                        bool isEmployeur = groupeLu.Numero == "S21.G00.44";
                        //Grille établissement S21.G00.22
                        bool isRemuneration = groupeLu.Numero == "S21.G00.20" ||
                                         groupeLu.Numero == "S21.G00.22" ||
                                         groupeLu.Numero == "S21.G00.55" ||
                                         groupeLu.Numero == "S21.G00.55" ||
                                         groupeLu.Numero == "S21.G00.82";
                        //Rubrique chiffré initial
                        bool isSuspensionCTL = groupeLu.Numero == "S21.G00.23";
                        // S21.G00.23 amounts are never added, whatever the flags.
                        if (isSuspensionCTL)
                        {
                            continue;
                        }
                        //Rubrique Maladie employeur
                        else if (isEmployeur && _param.Fiscales)
                        {
                            // Branches are tried in order, so an S21.G00.44 amount with Fiscales
                            // off, or a remuneration group amount with Cotisations off, falls
                            // through to the Autres branch and is still listed when Autres is on.
                            UpdateLigneMontantEtablissement(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, donnee.Numero,
                                    donnee.Label, _type, _date, donnee.Valeur, donnee.ValeurInitiale, _param.DateDebut, _param.DateFin, _param.NbMois);
                        }
                        //Rubrique Remuneration
                        else if (isRemuneration && _param.Cotisations)
                        {
                            UpdateLigneMontantEtablissement(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, donnee.Numero,
                                donnee.Label, _type, _date, donnee.Valeur, donnee.ValeurInitiale, _param.DateDebut, _param.DateFin, _param.NbMois);
                        }
                        else if (_param.Autres)
                        {
                            //Rubrique Autres deja traité sur l'établissement
                            UpdateLigneMontantEtablissement(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, donnee.Numero,
                                  donnee.Label, _type, _date, donnee.Valeur, donnee.ValeurInitiale, _param.DateDebut, _param.DateFin, _param.NbMois);
                        }
                    }
                    else if(_groupeType == GroupeType.Individu)
                    {
                        // Employee amounts are filtered by group number; each case either moves on
                        // to the next child or merges the amount into the employee's row.
                        bool estSomme = donnee.EstSomme;
                        switch (groupeLu.Numero)
                        {
                            //Rubriques salariees brut, net SS, net fiscale
                            case "S21.G00.51":
                            case "S21.G00.50":
                                bool estSalaire = donnee.Numero == "S21.G00.50.009" ||
                                                   donnee.Numero == "S21.G00.50.002" ||
                                                   donnee.Numero == "S21.G00.50.005";
                                // With Remuneration on, every amount of these groups is kept, even
                                // for employees outside the code range. With it off, only the
                                // three listed salary entries are kept, and only when Fiscales is
                                // on and the employee is within range.
                                if (!_param.Remuneration && !(estSalaire && _param.Fiscales && this._isSalarieInFilter))
                                {
                                    continue;
                                }
                                UpdateLigneMontantSalarie(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, _salarie.RubriqueSalarie, _libelleCourt, "", donnee.Numero,
                                        donnee.Label, _date, donnee.Valeur, donnee.ValeurInitiale, _type, _salarie.CurrentNomSalarie, _salarie.CurrentPrenomSalarie, _param.DateDebut, _param.DateFin, _param.NbMois, code, codeRubriquePaie, estSomme);
                                break;
                            //Rubriques salariées Fiscales
                            case "S21.G00.56":
                                bool isFiscal = donnee.Numero == "S21.G00.56.003" ||
                                                   donnee.Numero == "S21.G00.56.004" ||
                                                   donnee.Numero == "S21.G00.56.005" ||
                                                   donnee.Numero == "S21.G00.56.007";
                                // Only the four listed entries of S21.G00.56 are kept, and only
                                // with Fiscales on and the employee in range.
                                if (!(isFiscal && _param.Fiscales && this._isSalarieInFilter))
                                {
                                    continue;
                                }
                                UpdateLigneMontantSalarie(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, _salarie.RubriqueSalarie, _libelleCourt, "", donnee.Numero,
                                       donnee.Label, _date, donnee.Valeur, donnee.ValeurInitiale, _type, _salarie.CurrentNomSalarie, _salarie.CurrentPrenomSalarie, _param.DateDebut, _param.DateFin, _param.NbMois, code, codeRubriquePaie, estSomme);
                                break;
                            //Rubriques salariées Primes
                            case "S21.G00.52":
                                // Amounts of this group are kept only with Prime on and the
                                // employee in range.
                                if (!_param.Prime || !this._isSalarieInFilter)
                                {
                                    continue;
                                }
                                UpdateLigneMontantSalarie(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, _salarie.RubriqueSalarie, _libelleCourt, "", donnee.Numero,
                                     donnee.Label, _date, donnee.Valeur, donnee.ValeurInitiale, _type, _salarie.CurrentNomSalarie, _salarie.CurrentPrenomSalarie, _param.DateDebut, _param.DateFin, _param.NbMois, code, codeRubriquePaie, estSomme);
                                break;
                            //Rubriques salariées Cotisations
                            case "S21.G00.81":
                            case "S21.G00.78":
                            case "S21.G00.79":
                                // The three cotisation groups need Cotisations on and the employee
                                // in range.
                                if (!_param.Cotisations || !this._isSalarieInFilter)
                                {
                                    continue;
                                }
                                UpdateLigneMontantSalarie(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, _salarie.RubriqueSalarie, _libelleCourt, "", donnee.Numero,
                                   donnee.Label, _date, donnee.Valeur, donnee.ValeurInitiale, _type, _salarie.CurrentNomSalarie, _salarie.CurrentPrenomSalarie, _param.DateDebut, _param.DateFin, _param.NbMois, code, codeRubriquePaie, estSomme);
                                break;
                            //Rubriques salariées Autres
                            default:
                                //Rubrique Autres
                                if (!_param.Autres || !this._isSalarieInFilter)
                                {
                                    continue;
                                }
                                // Any other employee group is kept under Autres when the employee
                                // is in range.
                                UpdateLigneMontantSalarie(_currentCodeEtablissement, _currentRaisonSocial, _salarie.CurrentCodeSalarie, _salarie.RubriqueSalarie, _libelleCourt, "", donnee.Numero,
                                 donnee.Label, _date, donnee.Valeur, donnee.ValeurInitiale, _type, _salarie.CurrentNomSalarie, _salarie.CurrentPrenomSalarie, _param.DateDebut, _param.DateFin, _param.NbMois, code, codeRubriquePaie, estSomme);
                                break;
                        }
                    }
                }
                DSNRubriqueGroupePaie groupePaie = groupe as DSNRubriqueGroupePaie;
                if (groupePaie != null)
                {
                    // Nested groups are walked with the same state after the current child's
                    // amount has been handled, so their amounts are classified under the kind and
                    // employee of the enclosing group.
                    GetRubriqueDatas(groupePaie, false); // appel recursif pour les collections.
                }
            }
        }

        /// <summary>
        /// Méthode de callback de la lecture de la dsn.
        /// </summary>
        /// <param name="groupeCached"></param>
        /// <param name="groupeLu"></param>
        /// <param name="groupesCached"></param>
        /// <param name="rubriquesCached"></param>
        /// <param name="errorContainer"></param>
        /// <param name="args"></param>
        private void GrilleCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu,
            ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached,
            UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            // Passes true so that every group the reader delivers restarts as establishment-level;
            // args and the cached lists are not used.
            GetRubriqueDatas(groupeLu, true);
        }
        #endregion

        /// <summary>
        /// None holds only before the first callback of a read; no branch handles amounts met while
        /// the kind is None, so they are skipped.
        /// </summary>
        private enum GroupeType
        {
            None,
            Etablissement,
            Individu
        }
    }

}
