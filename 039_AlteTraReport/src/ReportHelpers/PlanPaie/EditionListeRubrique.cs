/*
 * Turns the payroll plan's rubriques into report rows for three listings: a general list, a DUCS
 * list and a DUCS retirement list. Each constructor reads all rubriques from the plan manager and
 * keeps those its rule selects. For each row it fills an edition object through the model factory,
 * wraps it in a binding DTO and adds the collected list as the report data source. The two DUCS
 * classes can emit several rows per rubrique: one for the rubrique's own settings and one per
 * organisme association, built by a private initialiser that takes a null association for the
 * general row.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.DeclarationDUCS.Editions;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
    /// <summary>
    /// Classe Helper pour la liste de rubriques
    /// </summary>
    internal class EditionListeRubrique : Edition
    {
        /// <summary>
        /// Rows handed to the report; filled only in the constructor and registered as the data
        /// source once, after the loop.
        /// </summary>
        private readonly List<ListeRubriquesBindingDto> _listRubriquesDto;

        /// <summary>
        ///     Edition de la liste des rubriques stables.
        ///     Pour Edition simple : Specifiques = Faux
        ///     Pour l'édition des rubriques spécifiques : Specifiques = Vrai
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="specifiques"></param>
        internal EditionListeRubrique(IPaieMainManager mainManager, bool specifiques)
            : base(ListeRapports.EditionRubriquesNomRapport, "ESP")
        {
            _mainManager = mainManager;
            _listRubriquesDto = new List<ListeRubriquesBindingDto>();
            var listRubriques = _mainManager.PlanPaieManager.GetAllRubriques();
            foreach (var rub in listRubriques)
            {
                // The double negation reduces to specifiques && rub.IsFlagSage: with specifiques
                // false every rubrique is kept, with specifiques true a rubrique flagged Sage is
                // skipped, so a flagged rubrique appears only in the simple edition.
                if (!(!specifiques || !rub.IsFlagSage))
                {
                    // on ne prend pas les spécifiques sage
                    continue;
                }
                // A new edition object is created per rubrique with this edition as owner and is
                // filled by the rubrique itself; the DTO then wraps that object for binding.
                IListeRubriques edition = (IListeRubriques)PaieModel.Instance.PlanPaieEditionsModel.ListeRubriquesModel.CreateObject(this);
                rub.InitialiseEdition(edition);
                // On collecte toutes les rubriques
                var rubrique = new ListeRubriquesBindingDto(edition);
                _listRubriquesDto.Add(rubrique);

            }
            // On passe les rubriques au rapport
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRubriques_DS, _listRubriquesDto));
        }
    }

    /// <summary>
    /// Listing of cotisation rubriques with their DUCS settings: one row for the general case and
    /// one row per organisme association.
    /// </summary>
    internal class EditionListeRubriqueDucs : Edition
    {
        private readonly List<ListeRubriquesDucsBindingDto> _listRubriquesDucsDto;

        /// <summary>
        /// Builds one row. A null asso gives the general row, with organisme left null and DUCS
        /// codes taken from the rubrique; otherwise organisme and DUCS codes come from the
        /// association and CodeDucs is set to null.
        /// </summary>
        private ListeRubriquesDucsBindingDto InitialiseEditionDucs(IRubrique rub, IAssociationOrganismeRubrique asso)
        {
            IListeRubriquesDucs edition = (IListeRubriquesDucs)PaieModel.Instance.DeclarationDUCSEditionsModel.ListeRubriquesDucsModel.CreateObject(this);
            edition.CodeRubrique = rub.Code;
            edition.LibelleRubrique = rub.Libelle;
            // Base and amount columns are copied only when the rubrique has a DUCS suffix;
            // otherwise they keep whatever CreateObject set.
            if (rub.SuffixeRubriqueDUCS != null)
            {
                edition.TauxAT = rub.SuffixeRubriqueDUCS.TauxAT;
                edition.Base = rub.SuffixeRubriqueDUCS.Base;
                edition.BaseDeplafonnee = rub.SuffixeRubriqueDUCS.BaseDeplafonnee;
                edition.BasePlafonnee = rub.SuffixeRubriqueDUCS.BasePlafonnee;
                edition.MontantSalarial = rub.SuffixeRubriqueDUCS.MontantSalarial;
                edition.MontantPatronal = rub.SuffixeRubriqueDUCS.MontantPatronal;
                edition.MontantPatEtSalDeplaf = rub.SuffixeRubriqueDUCS.MtsSalarialPatronalDeplafonnes;
                edition.MontantPatEtSalPlaf = rub.SuffixeRubriqueDUCS.MtsSalarialPatronalPlafonnes;
            }
            if (asso == null)
            {
                edition.CodeOrganisme = null;
                edition.LibelleOrganisme = null;

                edition.CodeDucs = rub.CodeDUCS;
                // From the shown constructor this branch is reached only when CodeDUCSEdi is
                // non-null, so the check holds there; FormatCodeDUCS is read without a check and
                // must be set.
                if (rub.CodeDUCSEdi != null)
                {
                    edition.CodeDucsEDI = rub.CodeDUCSEdi.Code;
                    edition.LibelleCodeDucs = rub.CodeDUCSEdi.Libelle;
                    edition.CodeSub = rub.CodeDUCSEdi.CodeSubstitution;
                    edition.QualifiantSubMontant = rub.CodeDUCSEdi.QualifiantSubstitution1;
                    edition.QualifiantSubMontant2 = rub.CodeDUCSEdi.QualifiantSubstitution2;
                    edition.FormatCodeDucs = rub.CodeDUCSEdi.FormatCodeDUCS.Libelle;
                }
            }
            else
            {
                edition.CodeOrganisme = asso.Organisme.Code;
                edition.LibelleOrganisme = asso.Organisme.RaisonSociale;

                edition.CodeDucs = null;
                // An association without a DUCS code still yields a row with the organisme filled
                // in and every DUCS EDI column left as created.
                if (asso.CodeDUCS != null)
                {
                    edition.CodeDucsEDI = asso.CodeDUCS.Code;
                    edition.LibelleCodeDucs = asso.CodeDUCS.Libelle;
                    edition.CodeSub = asso.CodeDUCS.CodeSubstitution;
                    edition.QualifiantSubMontant = asso.CodeDUCS.QualifiantSubstitution1;
                    edition.QualifiantSubMontant2 = asso.CodeDUCS.QualifiantSubstitution2;
                    edition.FormatCodeDucs = asso.CodeDUCS.FormatCodeDUCS.Libelle;
                }
            }
            return new ListeRubriquesDucsBindingDto(edition);
        }

        internal EditionListeRubriqueDucs(IPaieMainManager mainManager, bool specifiques)
            : base(ListeRapports.EditionRubriquesDucsNomRapport, "ESP")
        {
            _mainManager = mainManager;
            _listRubriquesDucsDto = new List<ListeRubriquesDucsBindingDto>();
            var listRubriques = _mainManager.PlanPaieManager.GetAllRubriques();
            foreach (var rub in listRubriques)
            {
                // Only cotisation rubriques are listed. Example: a cotisation with CodeDUCSEdi set
                // and two associations gives three rows; one without CodeDUCSEdi but with two
                // associations gives two; any other rubrique type gives none.
                if (rub.TypeRubrique == TypeRubriqueEnum.Cotisation)
                {
                    // Pour les rubriques "cas général"
                    if (rub.CodeDUCSEdi != null)
                    {
                        _listRubriquesDucsDto.Add(InitialiseEditionDucs(rub, null));
                    }
                    // Pour les "cas par exceptions" (agirc Arrco, ... )
                    foreach (var asso in rub.AssociationsOrganismeRubrique)
                    {
                        // Association rows are added even when no general row was, so exceptions
                        // still appear for rubriques lacking their own EDI code.
                        _listRubriquesDucsDto.Add(InitialiseEditionDucs(rub, asso));
                    }
                }
            }
            // On passe les rubriques au rapport
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRubriquesDucs_DS, _listRubriquesDucsDto));
        }
    }

    /// <summary>
    /// Classe Helper pour la liste de rubriques "Retraite"
    /// </summary>
    internal class EditionListeRubriqueDucsRetraite : Edition
    {
        /// <summary>
        /// Rows of the retirement DUCS listing, filled in the constructor and registered as the
        /// data source after the loop.
        /// </summary>
        private readonly List<ListeRubriquesDucsRetraiteBindingDto> _listRubriquesDucsRetraiteDto;

        /// <summary>
        /// Builds one retirement row. The general row (null asso) takes its columns from the
        /// rubrique and leaves institution population and organisme null; an association row nulls
        /// the cotisation-line and AGFF/APEC qualifiants and takes the rest from the association.
        /// </summary>
        private ListeRubriquesDucsRetraiteBindingDto InitialiseEditionDucsRetraite(IRubrique rub, IAssociationOrganismeRubrique asso)
        {
            IListeRubriquesDucsRetraite edition = (IListeRubriquesDucsRetraite)PaieModel.Instance.DeclarationDUCSEditionsModel.ListeRubriquesDucsRetraiteModel.CreateObject(this);
            edition.CodeRubrique = rub.Code;
            edition.LibelleRubrique = rub.Libelle;
            if (asso == null)
            {
                edition.QualifiantLigneCotisation = rub.QualifiantLigneCotisationDUCS;
                edition.QualifiantAGFFAPEC = rub.QualifiantAGFFAPEC;
                edition.CodeAssiette = rub.CodeAssietteDUCS;
                edition.QualifiantAssiette = rub.QualifiantAssietteDUCS;
                edition.CodePopulationNorme = rub.CodePopulationNormeDUCS;
                edition.CodePopulationInstitution = null;
                edition.CodeConditionSpecialeCotisation = rub.CodeConditionSpecialeCotisationDUCS;
                edition.CodeOrganisme = null;
                edition.LibelleOrganisme = null;
            }
            else
            {
                edition.QualifiantLigneCotisation = null;
                edition.QualifiantAGFFAPEC = null;
                edition.CodeAssiette = asso.CodeAssietteDUCS;
                edition.QualifiantAssiette = asso.QualifiantAssietteDUCS;
                edition.CodePopulationNorme = asso.CodePopulationNormeDUCS;
                edition.CodePopulationInstitution = asso.CodePopulationInstitutionDUCS;
                edition.CodeConditionSpecialeCotisation = asso.CodeConditionSpecialeCotisationDUCS;
                edition.CodeOrganisme = asso.CodeOrganisme;
                // Organisme is dereferenced here, so each association passed in must have one; the
                // constructor already reads its TypeOrganisme before calling.
                edition.LibelleOrganisme = asso.Organisme.RaisonSociale;
            }
            ListeRubriquesDucsRetraiteBindingDto rubrique = new ListeRubriquesDucsRetraiteBindingDto(edition);
            return rubrique;
        }


        internal EditionListeRubriqueDucsRetraite(IPaieMainManager mainManager, bool specifiques)
            : base(ListeRapports.EditionRubriquesDucsRetraiteNomRapport, "ESP")
        {
            _mainManager = mainManager;
            _listRubriquesDucsRetraiteDto = new List<ListeRubriquesDucsRetraiteBindingDto>();
            var listRubriques = _mainManager.PlanPaieManager.GetAllRubriques();
            foreach (var rub in listRubriques)
            {
                // Only rubriques with a non-empty cotisation-line qualifiant are listed, and each
                // of them gets its general row before any association rows.
                if (!string.IsNullOrEmpty(rub.QualifiantLigneCotisationDUCS))
                {
                    // Pour les cas généraux
                    _listRubriquesDucsRetraiteDto.Add(InitialiseEditionDucsRetraite(rub, null));

                    // Pour les exceptions à l'affectation "cas général"
                    foreach (var asso in rub.AssociationsOrganismeRubrique)
                    {
                        // Agirc and Arrco associations are skipped. Example: associations to an
                        // Agirc, an Arrco and a third organisme give two rows for the rubrique:
                        // the general one and the third organisme's.
                        if (asso.Organisme.TypeOrganisme != TypeOrganismeEnum.Agirc && asso.Organisme.TypeOrganisme != TypeOrganismeEnum.Arrco)
                        {
                            _listRubriquesDucsRetraiteDto.Add(InitialiseEditionDucsRetraite(rub, asso));
                        }
                    }
                }
            }
            // On passe les rubriques au rapport
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRubriquesDucsRetraite_DS, _listRubriquesDucsRetraiteDto));
        }
    }
}
