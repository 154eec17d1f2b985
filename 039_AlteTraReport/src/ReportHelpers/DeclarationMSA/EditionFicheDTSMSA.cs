/*
 * Builds the data for a global control report of MSA DTS declarations shown in a ReportViewer,
 * turning each input declaration into a DTSMSAEdition_Declaration made of flat title/label/value
 * lines. For each declaration, establishments are kept or dropped by NIC range, their employees
 * are sorted and filtered by code range, and each article family is included or left out according
 * to the constructor's flags. Every line goes through CreerLigneEditionGlobale, which places it in
 * one of three monthly lists or in the enterprise assessment-base list. At render time,
 * ChargeSousRapports loads two subreport definitions and hooks SubReportProcessing, which reads
 * the IndiceDeclaration and IndiceMois parameters to hand each subreport instance its list. The
 * filter fields must be set before any declaration is prepared, because preparation reads them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationMSA
{
    /// <summary>
    /// Edition de la fiche de déclaration Paie.
    /// </summary>
    public class EditionFicheDTSMSA : EditionInReportViewer
    {
        /// <summary>
        /// Section flags read by DansFiltreEdition: each one decides whether a whole article family
        /// (PE21, PE22, PE23, PE24, PE31, PE32, PE33 or PE41) produces lines.
        /// </summary>
        private readonly bool _datesActivite;
        private readonly bool _suspensionContrat;
        private readonly bool _elementsContrat;
        private readonly bool _elementsContratComplementaire;
        private readonly bool _remunerations;
        private readonly bool _remunerationsHS;
        private readonly bool _facteursPenibilite;
        private readonly bool _assiettesEntreprise;

        /// <summary>
        /// Inclusive bounds for the employee code and establishment NIC filters. An empty or null
        /// bound leaves that side of the range open.
        /// </summary>
        private readonly string _codeSalarieDebut;
        private readonly string _codeSalarieFin;
        private readonly string _nicEtablissementDebut;
        private readonly string _nicEtablissementFin;

        /// <summary>
        /// One entry per input declaration, in input order. It is bound as the main report data
        /// source, and subreports index it from 1 through IndiceDeclaration. It stays null when the
        /// constructor cancels on an empty input list.
        /// </summary>
        private readonly List<DTSMSAEdition_Declaration> _listeDeclarations;
        private List<DTSMSAEdition_LigneEditionGlobale> _listeLignesEditionGlobale;

        /// <summary>
        /// Constructeur de la classe de préparation des données de l'édition de la fiche de contrôle de l'ensemble des DTS MSA
        /// </summary>
        /// <param name="asyncProgress">Définit le maximum de la progression. 100 en asynchrone.</param>
        /// <param name="localReport">The in-process report to be processed</param>
        /// <param name="dejaBloque">Faux si la politique de versement est déjà bloquée, vrai sinon </param>
        /// <param name="titreRapport">Titre du rapport</param>
        /// <param name="declarations">Liste des déclarations à imprimer</param>
        /// <param name="infosLogicielPaie">Informations sur le logiciel Paie.</param>
        internal EditionFicheDTSMSA(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport,
            List<DeclarationDtsMsa> declarations, PaieOutils.InfosLogicielPaie infosLogicielPaie, bool datesActivite, bool suspensionContrat, bool elementsContrat, bool elementsContratComplementaire, bool remunerations, bool remunerationsHS, bool facteursPenibilite, bool assiettesEntreprise, string codeSalarieDebut, string codeSalarieFin, string nicEtablissementDebut, string nicEtablissementFin, IPaieMainManager mainManager)
            : base(localReport, ListeRapports.DTSMSA_EditionGlobale_Fichier, infosLogicielPaie, dejaBloque)
        {
            // Must be assigned before the preparation loop below, because DansFiltreEtablissement
            // passes it to MSAPaieHelper.GetEtablissement for every establishment.
            _mainManager = mainManager;
            // Flags and ranges are stored before any declaration is prepared, since
            // PrepareUnSalarie and the filter methods read them during the loop.
            _datesActivite = datesActivite;
            _suspensionContrat = suspensionContrat;
            _elementsContrat = elementsContrat;
            _elementsContratComplementaire = elementsContratComplementaire;
            _remunerations = remunerations;
            _remunerationsHS = remunerationsHS;
            _facteursPenibilite = facteursPenibilite;
            _assiettesEntreprise = assiettesEntreprise;

            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
            _nicEtablissementDebut = nicEtablissementDebut;
            _nicEtablissementFin = nicEtablissementFin;

            // The declarations list must not be null. An empty list sets Cancelled and leaves
            // _listeDeclarations null, so nothing is bound to the report.
            if (declarations.Count > 0)
            {
                _listeDeclarations = new List<DTSMSAEdition_Declaration>();

                foreach (DeclarationDtsMsa declaration in declarations)
                {
                    // The boolean result of the preparation is not used here. Each call appends
                    // exactly one entry to _listeDeclarations.
                    this.PrepareDonneesEditionUneDeclaration(declaration);
                }
            }
            else
            {
                this.Cancelled = true;
            }

            // Returns early on cancellation, whether Cancelled was set here or earlier, so no data
            // source or parameter is registered for an empty edition.
            if (Cancelled)
            {
                return;
            }

            // The data source name must match the dataset name declared in the report definition,
            // or the report cannot bind the list.
            this.Report.DataSources.Add(
                new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_Declaration",
                    _listeDeclarations));

            this.AddParametre("Titre", titreRapport);
            // The publisher name shown on the report comes from the DADS-U helper, built from the
            // same payroll software information passed to the base class.
            this.AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
        }

        /// <summary>
        /// Creates one report line and adds it to the list of the month block it belongs to. It
        /// copies establishment identifiers, copies employee identity when an employee is given,
        /// and builds a month title. Every line for a given month of a declaration shares one list,
        /// and the report groups the lines by employee and by indiceBloc.
        /// </summary>
        private DTSMSAEdition_LigneEditionGlobale CreerLigneEditionGlobale(int moisEnCours, DeclarationDtsMsaEtablissement etab, DeclarationDtsMsaSalarie sal, string titreValeurs, string libelleValeur, string valeur, int indiceBloc, DTSMSAEdition_Declaration declarationEdition)
        {
            var ligneEdition = new DTSMSAEdition_LigneEditionGlobale();

            ligneEdition.IndiceBloc = indiceBloc;
            ligneEdition.IdMSAEtablissement = etab.IdMSAEtablissement;
            ligneEdition.RaisonSocialeEtablissement = etab.RaisonSocialeEtablissement;
            ligneEdition.CodeEtablissement = etab.Code;
            ligneEdition.CodeActiviteProfessionnelle = etab.CodeActiviteProfessionnelle;

            // sal is null for the PE41 establishment lines, so their employee columns keep their
            // default values.
            if (sal != null)
            {
                ligneEdition.CodeSalarie = sal.Code;
                ligneEdition.IdentifiantSalarie = sal.IdSalarie;

                // The birth date is copied only when present, so a missing date leaves the
                // property at its default.
                if (sal.DateNaissance != null)
                {

                    ligneEdition.DateNaissance = sal.DateNaissance.Value;
                }

                ligneEdition.NomSalarie = sal.Nom;
                ligneEdition.PrenomSalarie = sal.Prenom;
            }

            // The year always comes from the declaration start date, even when moisEnCours refers
            // to a later month of the period. For example, month 5 of a period starting in April
            // gives "<month name> <start year> : <establishment name>".
            ligneEdition.TitreMois = MSAPaieHelper.GetMoisEnLettre(moisEnCours) + " " + declarationEdition.Msa.DateDebut.Year + " : " + etab.RaisonSocialeEtablissement;

            // Maps the month onto a block from 1 to 4. The value 99 is reserved for the
            // assessment-base lines (block 4). Any other month gives ((m-1)%3)+1. For example,
            // April (4) gives 1, May (5) gives 2, June (6) gives 3, and July (7) gives 1 again.
            int blocDeclarationEdition = 0;

            if (moisEnCours == 99)
            {
                blocDeclarationEdition = 4;
            }
            else
            {
                blocDeclarationEdition = ((moisEnCours - 1) % 3) + 1;
            }

            ligneEdition.TitreValeurs = titreValeurs;
            ligneEdition.LibelleValeur = libelleValeur;
            ligneEdition.Valeur = valeur;

            // Adding a line also sets the matching visibility flag, so a month section appears
            // only if at least one line reached it. Block 4 goes to LignesCalculAssiette.
            switch (blocDeclarationEdition)
            {
                case 1:
                    declarationEdition.LignesMois1.Add(ligneEdition);
                    declarationEdition.Mois1Visible = true;
                    break;
                case 2:
                    declarationEdition.LignesMois2.Add(ligneEdition);
                    declarationEdition.Mois2Visible = true;
                    break;
                case 3:
                    declarationEdition.LignesMois3.Add(ligneEdition);
                    declarationEdition.Mois3Visible = true;
                    break;
                default:
                    declarationEdition.LignesCalculAssiette.Add(ligneEdition);
                    declarationEdition.AssiettesVisible = true;
                    break;
            }

            // The line is already stored in declarationEdition. Callers in this class ignore the
            // returned reference.
            return ligneEdition;
        }

        /// <summary>
        /// Inclusive range test on the establishment NIC, using the ordering of
        /// PaieOutils.CompareNullableProperty. With bounds "00010" and "00050", NIC "00030" passes
        /// and "00060" fails. An empty bound does not restrict that side.
        /// </summary>
        public bool IsNicEtablissementDemande(string nic)
        {
            if (!string.IsNullOrEmpty(_nicEtablissementDebut))
            {
                if (PaieOutils.CompareNullableProperty(nic, _nicEtablissementDebut) < 0)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(_nicEtablissementFin))
            {
                if (PaieOutils.CompareNullableProperty(nic, _nicEtablissementFin) > 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same inclusive range test as the NIC filter, applied to the employee code with the code
        /// bounds from the constructor.
        /// </summary>
        private bool IsCodeSalarieDemande(string code)
        {
            if (!string.IsNullOrEmpty(_codeSalarieDebut))
            {
                if (PaieOutils.CompareNullableProperty(code, _codeSalarieDebut) < 0)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(_codeSalarieFin))
            {
                if (PaieOutils.CompareNullableProperty(code, _codeSalarieFin) > 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up the establishment through the main manager and tests its NIC. When the lookup
        /// returns null, the establishment is kept rather than excluded.
        /// </summary>
        private bool DansFiltreEtablissement(Guid idMSAEtablissement, IPaieMainManager mainManager)
        {
            IEtablissement etab = MSAPaieHelper.GetEtablissement(mainManager, idMSAEtablissement);

            if (etab != null)
            {
                if (!IsNicEtablissementDemande(etab.Nic))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only the employee code range applies here. No other employee criterion is checked.
        /// </summary>
        private bool DansFiltreSalarie(string codeSalarie)
        {
            if (!IsCodeSalarieDemande(codeSalarie))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps an article code to the section flag that controls it. PE11 and any code not listed
        /// below are always kept.
        /// </summary>
        private bool DansFiltreEdition(string codeArticle)
        {
            // PE11 has no flag and is always included.
            if (codeArticle == "PE11")
            {
                return true;
            }

            if (codeArticle == "PE41")
            {
                return _assiettesEntreprise;
            }

            if (codeArticle == "PE21")
            {
                return _datesActivite;
            }

            if (codeArticle == "PE23")
            {
                return _elementsContrat;
            }

            if (codeArticle == "PE24")
            {
                return _elementsContratComplementaire;
            }

            if (codeArticle == "PE22")
            {
                return _suspensionContrat;
            }

            if (codeArticle == "PE31")
            {
                return _remunerations;
            }

            if (codeArticle == "PE32")
            {
                return _remunerationsHS;
            }

            if (codeArticle == "PE33")
            {
                return _facteursPenibilite;
            }

            // Codes not handled above are included by default, so a new article family shows up
            // unless a flag is added for it.
            return true;
        }

        /// <summary>
        /// Sort comparer on employee code using string.CompareTo, which is culture-sensitive.
        /// x.Code must not be null, and a null y.Code sorts before any non-null code.
        /// </summary>
        public static int CompareSalarieParCode(DeclarationDtsMsaSalarie x, DeclarationDtsMsaSalarie y)
        {
            return x.Code.CompareTo(y.Code);
        }

        /// <summary>
        /// Emits every line for one employee and one month, in this order: situation changes (PE21
        /// to PE24), then remunerations (PE31, PE32), then hardship risk factors (PE33). Each kept
        /// article gets its own indiceBloc, so the report can group the lines of one article
        /// together.
        /// </summary>
        private void PrepareUnSalarie(DeclarationDtsMsaSalarie salarieDeclaration, DeclarationDtsMsaEtablissement etab, DTSMSAEdition_Declaration declarationEdition, int moisEnCours)
        {
            // indiceBloc restarts at 0 for each employee and month, so block numbers are local to
            // that pair.
            int indiceBloc = 0;

            // Only the situation changes returned for this month are listed. The month number may
            // exceed 12 when the period runs past December, and it is passed through unchanged.
            List<DeclarationDtsMsaChangementSituation> listeChangementSituations = salarieDeclaration.GetChangementsSituation(moisEnCours);

            foreach (var changementSituation in listeChangementSituations)
            {
                if (DansFiltreEdition(changementSituation.CodeArticle))
                {
                    // The index advances before the type test, so an article kept by the filter
                    // but of a type not matched below uses up a number while emitting no line.
                    indiceBloc++;
                    if (changementSituation is DeclarationDtsMsaChgtSitu_DatesActivite)
                    {
                        var changementSituationTyped = changementSituation as DeclarationDtsMsaChgtSitu_DatesActivite;

                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Dates d'activité (Embauche et départ) - PE21", "Date de début d'activité", MSAPaieHelper.NullableDateTimeToString(changementSituationTyped.NouvelleDateDebut), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Dates d'activité (Embauche et départ) - PE21", "Date de fin d'activité", MSAPaieHelper.NullableDateTimeToString(changementSituationTyped.NouvelleDateFin), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Dates d'activité (Embauche et départ) - PE21", "Motif de rupture du contrat de travail", changementSituationTyped.MotifRuptureContratTravail, indiceBloc, declarationEdition);
                    }
                    else if (changementSituation is DeclarationDtsMsaChgtSitu_SuspensionContrat)
                    {
                        var changementSituationTyped = changementSituation as DeclarationDtsMsaChgtSitu_SuspensionContrat;

                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Suspension du contrat de travail - PE22", "Date de début de suspension de contrat", MSAPaieHelper.NullableDateTimeToString(changementSituationTyped.DateDebutSuspension), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Suspension du contrat de travail - PE22", "Date de fin de suspension de contrat", MSAPaieHelper.NullableDateTimeToString(changementSituationTyped.DateFinSuspension), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Suspension du contrat de travail - PE22", "Code de suspension de contrat", changementSituationTyped.CodeSuspension, indiceBloc, declarationEdition);
                    }
                    else if (changementSituation is DeclarationDtsMsaChgtSitu_ElementsContrat)
                    {
                        var changementSituationTyped = changementSituation as DeclarationDtsMsaChgtSitu_ElementsContrat;

                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Date d'effet", MSAPaieHelper.NullableDateTimeToString(changementSituationTyped.DateEffet), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Lieu de travail - Département", changementSituationTyped.LieuTravail_Departement, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Lieu de travail - Commune", changementSituationTyped.LieuTravail_Commune, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Pourcentage temps partiel", MSAPaieHelper.NullableIntToStringInterfaceAsDecimal(changementSituationTyped.TempsPartiel), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Code temps partiel option temps plein", changementSituationTyped.CodeTempsPartielOptTempsPlein, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Code CDD/CDI", changementSituationTyped.CodeCddCdi, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Nombre d'heure convention", MSAPaieHelper.HeuresNullableIntToStringInterface(changementSituationTyped.NombreHeureConvention), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Niveau ou coefficient hiérarchique", changementSituationTyped.NiveauHierarchique, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Périodicité de la durée de travail", changementSituationTyped.PeriodiciteDureeTravail, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Durée du contrat de travail", MSAPaieHelper.HeuresNullableIntToStringInterface(changementSituationTyped.DureeContratTravail), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Salarié saisonnier", changementSituationTyped.SalarieSaisonnier, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments du contrat de travail - PE23", "Salarié avec horaires d'équivalence", changementSituationTyped.SalarieAvecHorairesEqu, indiceBloc, declarationEdition);
                    }
                    else if (changementSituation is DeclarationDtsMsaChgtSitu_ElementsComplementaires)
                    {
                        DeclarationDtsMsaChgtSitu_ElementsComplementaires changementSituationTyped = changementSituation as DeclarationDtsMsaChgtSitu_ElementsComplementaires;

                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Date d'effet", MSAPaieHelper.NullableDateTimeToString(changementSituationTyped.DateEffet), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Personnel technique", changementSituationTyped.PersonnelTechnique, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Top cadre (APECITA)", changementSituationTyped.TopCadre, indiceBloc, declarationEdition);
                        // A null poly-employer code is printed as an empty string rather than
                        // passed as null.
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Code poly-employeur", changementSituationTyped.CodePolyEmployeur != null ? changementSituationTyped.CodePolyEmployeur.ToString() : string.Empty, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Personnel technique CUMA", changementSituationTyped.PersonnelTechniqueCUMA, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Domicilié fiscalement hors de France", changementSituationTyped.DomicilieFiscalementHorsFrance, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Code classe pour les élèves d'établissement technique agricole privé", changementSituationTyped.CodeClasseElevesETAP.ToString(), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Numéro d'UG de rattachement", changementSituationTyped.NumeroUGRattachement, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Code qualité", changementSituationTyped.CodeQualite.ToString(), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Code AGRICA RETRAITE AGIRC", changementSituationTyped.CodeAGRICARetraiteAGIRC.ToString(), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Emploi occupé", changementSituationTyped.EmploiOccupe, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Retraité occupé", changementSituationTyped.RetraiteEnActivite, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Convention collective de travail", changementSituationTyped.ConventionCollectiveDeTravail, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Code section prud'homale", changementSituationTyped.CodeSectionPrudhomale, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Eléments complémentaires - PE24", "Code collège prud'homal", changementSituationTyped.CodeCollegePrudhomale, indiceBloc, declarationEdition);
                    }
                }
            }

            // Remunerations for the same month continue the same indiceBloc sequence as the
            // situation changes above.
            List<DeclarationDtsMsaRemuneration> listeRemunerations = salarieDeclaration.GetRemunerations(moisEnCours);

            foreach (var remuneration in listeRemunerations)
            {
                if (DansFiltreEdition(remuneration.CodeArticle))
                {
                    indiceBloc++;
                    if (remuneration is DeclarationDtsMsaRemuneration31)
                    {
                        var remunerationTyped = remuneration as DeclarationDtsMsaRemuneration31;

                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Date de début de période", MSAPaieHelper.NullableDateTimeToString(remunerationTyped.DateDebutPeriode), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Date de fin de période", MSAPaieHelper.NullableDateTimeToString(remunerationTyped.DateFinPeriode), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Unité de gestion MSA (UG)", remunerationTyped.UniteGestionMSA, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Top neutralisation du plafond", remunerationTyped.TopNeutralisationPlafond, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Nombre de jours travaillés de la période", MSAPaieHelper.HeuresNullableIntToStringInterface(remunerationTyped.NbJoursTravaillesPeriode), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Nombre d'heures de la période", MSAPaieHelper.HeuresNullableIntToStringInterface(remunerationTyped.NbHeuresPeriode), indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Top suspension ZRR ZRU", remunerationTyped.TopSuspensionExoneration, indiceBloc, declarationEdition);

                        // Each calculation element produces two lines, its type with the
                        // calculation label and its value. Both lines carry the same indiceBloc as
                        // the rest of the PE31 article.
                        foreach (var element in (remuneration as DeclarationDtsMsaRemuneration31).ListeRemunerations)
                        {
                            this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Type d'élément de calcul : " + element.LibelleCalcul, element.TypeElement, indiceBloc, declarationEdition);
                            this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Valeur de l'élément de calcul", MSAPaieHelper.DecimalToStringDTSMSA(element.ValeurElement), indiceBloc, declarationEdition);
                        }

                        // The SMIC amount is written after all calculation elements, so it closes
                        // the PE31 block.
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Salaires par période de paie - PE31", "Montant du SMIC RDF-TO retenu pour le calcul du coefficient de réduction pour la période", MSAPaieHelper.DecimalToStringDTSMSA(remunerationTyped.MontantSMIC), indiceBloc, declarationEdition);
                    }
                    else if (remuneration is DeclarationDtsMsaRemuneration32)
                    {
                        var remunerationTyped = remuneration as DeclarationDtsMsaRemuneration32;

                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Heures supplémentaires / complémentaires de la période - PE32", "Unité de gestion MSA (UG)", remunerationTyped.UniteGestionMSA, indiceBloc, declarationEdition);
                        this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Heures supplémentaires / complémentaires de la période - PE32", "Cumul des nombres d'heures supplémentaires ou complémentaires", MSAPaieHelper.HeuresNullableIntToStringInterface(remunerationTyped.NbHeuresSupplementaires1), indiceBloc, declarationEdition);
                    }
                }
            }

            // PE33 depends only on the facteurs de pénibilité flag. Its lines do not advance
            // indiceBloc, so they share the last index used for this employee and month, or 0 if
            // none was used.
            if (DansFiltreEdition("PE33"))
            {
                List<DeclarationDtsMsaRisquesFacteursPenibilite> listeFacteursPenibilite = salarieDeclaration.GetRisquesFacteursPenibilite(moisEnCours);

                foreach (var facteurtPeni in listeFacteursPenibilite)
                {
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Date de début de période", MSAPaieHelper.NullableDateTimeToString(facteurtPeni.DateDebutPeriode), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Date de fin de période", MSAPaieHelper.NullableDateTimeToString(facteurtPeni.DateFinPeriode), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Date de début d'activité périodicité", MSAPaieHelper.NullableDateTimeToString(facteurtPeni.DateDebutActivitePenibilite), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Date de fin d'activité périodicité", MSAPaieHelper.NullableDateTimeToString(facteurtPeni.DateFinActivitePenibilite), indiceBloc, declarationEdition);
                    // Each risk factor value is printed as its code, a dash, then the label found
                    // for that code in the lookup table.
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°1", facteurtPeni.FacteurRisque1 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque1), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°2", facteurtPeni.FacteurRisque2 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque2), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°3", facteurtPeni.FacteurRisque3 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque3), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°4", facteurtPeni.FacteurRisque4 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque4), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°5", facteurtPeni.FacteurRisque5 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque5), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°6", facteurtPeni.FacteurRisque6 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque6), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°7", facteurtPeni.FacteurRisque7 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque7), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°8", facteurtPeni.FacteurRisque8 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque8), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°9", facteurtPeni.FacteurRisque9 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque9), indiceBloc, declarationEdition);
                    this.CreerLigneEditionGlobale(moisEnCours, etab, salarieDeclaration, "Facteurs de risques liés à la pénibilité - PE33", "Facteur de risque N°10", facteurtPeni.FacteurRisque10 + "-" + facteurtPeni.ChampsFacteurRisque1.Table.LibelleFromCode(facteurtPeni.FacteurRisque10), indiceBloc, declarationEdition);
                }
            }
        }

        /// <summary>
        /// Converts one declaration into its edition form and appends it to _listeDeclarations. It
        /// walks the filtered establishments, runs three consecutive months for each filtered
        /// employee, then adds the establishment's PE41 identification and assessment-base lines
        /// when requested.
        /// </summary>
        private bool PrepareDonneesEditionUneDeclaration(DeclarationDtsMsa declaration)
        {
            // Never set to false, so the method always returns true.
            bool donneesDisponibles = true;

            // A fresh list is created for each declaration, so nothing carries over from one
            // declaration to the next.
            _listeLignesEditionGlobale = new List<DTSMSAEdition_LigneEditionGlobale>();

            DTSMSAEdition_Declaration declarationEdition = new DTSMSAEdition_Declaration();

            declarationEdition.Msa = declaration.Msa;
            declarationEdition.IdMSAEntreprise = declaration.Entreprise.IdMSAEntreprise;
            declarationEdition.RaisonSocialeEntreprise = declaration.Entreprise.RaisonSociale;
            // The record count is set to the literal "0" and is not computed from the lines.
            declarationEdition.NombreEnregistrements = "0";
            declarationEdition.CodeDevise = declaration.Entreprise.CodeDevise;
            declarationEdition.Typefichier = declaration.Entreprise.ReelTest;
            // The assessment section starts visible when the PE41 flag is on.
            // CreerLigneEditionGlobale also sets it to true whenever a block-4 line is added.
            declarationEdition.AssiettesVisible = _assiettesEntreprise;

            // Added before it is filled, so its position matches the input order, and
            // SubReportProcessing reaches it through IndiceDeclaration minus 1.
            _listeDeclarations.Add(declarationEdition);

            // The period starts at the declaration's start month. For a start date in April, the
            // loop below covers months 4, 5 and 6, which map to blocks 1, 2 and 3.
            int moisEnCours = declaration.Msa.DateDebut.Month;
            int blocIndex = 1;

            foreach (var etab in declaration.Entreprise.MSAEtablissements)
            {
                if (DansFiltreEtablissement(etab.IdMSAEntite, _mainManager))
                {
                    List<DeclarationDtsMsaSalarie> listeSalaries = declaration.Entreprise.GetAllSalariesEtablissement(etab);

                    // Sorting by code fixes the order of employees inside each month list.
                    listeSalaries.Sort(CompareSalarieParCode);

                    // Runs exactly three months. Each pass goes through the whole sorted employee
                    // list, so each month list holds all the employees of one establishment before
                    // those of the next establishment.
                    while (blocIndex <= 3)
                    {
                        foreach (var salarie in listeSalaries)
                        {
                            if (this.DansFiltreSalarie(salarie.Code))
                            {
                                this.PrepareUnSalarie(salarie, etab, declarationEdition, moisEnCours);
                            }
                        }

                        blocIndex++;
                        moisEnCours++;
                    }

                    // Establishment-level lines are added only when the assessment flag is set,
                    // since DansFiltreEdition("PE41") returns that flag.
                    if (DansFiltreEdition("PE41"))
                    {
                        // In LUCEA mode, only an establishment marked as the LUCEA emitter gets
                        // PE41 lines. Outside LUCEA mode, every filtered establishment gets them.
                        if (!(declaration.ModeLUCEA && !etab.EstEmetteurLUCEA))
                        {
                            // The month value 99 routes these lines to LignesCalculAssiette, and
                            // indiceBloc 0 keeps them in a single block. No employee is attached.
                            this.CreerLigneEditionGlobale(99, etab, null, "Identification - PE41", "Identifiant établissement", etab.IdMSAEtablissement, 0, declarationEdition);

                            this.CreerLigneEditionGlobale(99, etab, null, "Identification - PE41", "Code activité professionnelle", etab.CodeActiviteProfessionnelle, 0, declarationEdition);

                            this.CreerLigneEditionGlobale(99, etab, null, "Identification - PE41", "Unité de gestion MSA", etab.UniteGestionMSA, 0, declarationEdition);

                            this.CreerLigneEditionGlobale(99, etab, null, "Identification - PE41", "Début de période", MSAPaieHelper.NullableDateTimeToString(etab.DateDebutPeriode), 0, declarationEdition);

                            this.CreerLigneEditionGlobale(99, etab, null, "Identification - PE41", "Fin de période", MSAPaieHelper.NullableDateTimeToString(etab.DateFinPeriode), 0, declarationEdition);

                            this.CreerLigneEditionGlobale(99, etab, null, "Identification - PE41", "Total des salaires", MSAPaieHelper.DecimalToStringDTSMSA(etab.MontantTotalSalaires), 0, declarationEdition);

                            // Each assessment calculation adds one line labelled with its type and
                            // calculation label.
                            foreach (var calculAssiette in etab.CalculsAssiette)
                            {
                                this.CreerLigneEditionGlobale(99, etab, null, "Assiettes entreprise - PE41", calculAssiette.TypeElement + " : " + calculAssiette.LibelleCalcul, MSAPaieHelper.DecimalToStringDTSMSA(calculAssiette.ValeurElement), 0, declarationEdition);
                            }
                        }
                    }
                }

                // The month and block counters are reset after every establishment, including
                // filtered-out ones. Without this reset, blocIndex would stay at 4 and the next
                // establishment would get no monthly lines.
                moisEnCours = declaration.Msa.DateDebut.Month;
                blocIndex = 1;
            }

            return donneesDisponibles;
        }

        /// <summary>
        /// Loads the monthly-lines and assessment-lines subreport definitions after the base
        /// subreports, then subscribes the handler that supplies their data.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            this.Report.LoadSubreportDefinition(ListeRapports.DTSMSA_EditionGlobale_Lignes_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DTSMSA__EditionGlobale_Lignes_Fichier));

            this.Report.LoadSubreportDefinition(ListeRapports.DTSMSA_EditionGlobale_LignesAssiette_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DTSMSA__EditionGlobale_LignesAssiette_Fichier));

            // Without this subscription, the two subreports would get no data source and would
            // render empty or fail to process.
            this.Report.SubreportProcessing += this.SubReportProcessing;
        }

        /// <summary>
        /// Returns the 1-based declaration index passed by the parent report, or -1 when the
        /// parameter is absent.
        /// </summary>
        private int GetIndiceDeclaration(SubreportProcessingEventArgs e)
        {
            foreach (var param in e.Parameters)
            {
                if (param.Name == "IndiceDeclaration")
                {
                    // Only the first value of the parameter is read. Convert.ToInt32 throws if
                    // that value is not numeric.
                    return Convert.ToInt32(param.Values[0]);
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the requested block (1 to 3 for months, 4 for assessments), or -1 when the
        /// parameter is absent.
        /// </summary>
        private int GetIndiceMois(SubreportProcessingEventArgs e)
        {
            foreach (var param in e.Parameters)
            {
                if (param.Name == "IndiceMois")
                {
                    return Convert.ToInt32(param.Values[0]);
                }
            }

            return -1;
        }

        /// <summary>
        /// Gives each subreport instance the line list that matches its declaration and block. For
        /// example, IndiceDeclaration 2 with IndiceMois 3 supplies
        /// _listeDeclarations[1].LignesMois3.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            int indiceDeclaration = this.GetIndiceDeclaration(e);
            int indiceMois = this.GetIndiceMois(e);

            // Out-of-range or missing parameters leave the subreport without data instead of
            // raising an exception. IndiceMois must be between 1 and 4.
            if (indiceDeclaration < 1 || this._listeDeclarations.Count < indiceDeclaration || indiceMois < 1 || indiceMois > 4)
            {
                return;
            }

            foreach (string dataSourceName in e.DataSourceNames)
            {
                // Only the line dataset is filled. Any other dataset the subreport requests is
                // left unset.
                if (dataSourceName == "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionGlobale")
                {
                    if (indiceMois == 1)
                    {
                        // IndiceDeclaration is 1-based, so it is shifted down by one to index the
                        // list.
                        AddDataSource(e, dataSourceName,
                            _listeDeclarations[indiceDeclaration - 1].LignesMois1);

                    }
                    else if (indiceMois == 2)
                    {
                        AddDataSource(e, dataSourceName,
                            _listeDeclarations[indiceDeclaration - 1].LignesMois2);

                    }
                    else if (indiceMois == 3)
                    {
                        AddDataSource(e, dataSourceName,
                            _listeDeclarations[indiceDeclaration - 1].LignesMois3);

                    }
                    else if (indiceMois == 4)
                    {
                        // Block 4 is the enterprise assessment-base section filled by the PE41
                        // lines.
                        AddDataSource(e, dataSourceName,
                            _listeDeclarations[indiceDeclaration - 1].LignesCalculAssiette);

                    }
                }
            }
        }
    }
}
