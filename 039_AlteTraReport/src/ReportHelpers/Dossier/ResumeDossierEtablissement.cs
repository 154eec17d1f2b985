/*
 * Gathers, from the payroll manager's company, what a folder report shows for the main
 * establishment: identity, convention, rates, parameter elements and one ResumeDossierSalarie per
 * employee. All lists are filled once in the constructor; the other properties read through
 * EtablissementPrincipal each time they are accessed. The detaille flag chooses the mode: summary
 * mode fills Donnees and ElementsModifies and puts the establishment's incomplete message in
 * Verification, while detailed mode adds each employee's checks to Verification instead. Without a
 * company or main establishment, the binding object is left unset and every list stays empty.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using System;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    internal class ResumeDossierEtablissement
    {
        /// <summary>
        /// Chosen once at construction and passed on to each ResumeDossierSalarie, so the
        /// establishment and its employees use the same mode.
        /// </summary>
        private readonly bool _detaille;

        /// <summary>
        /// Writes the title only before the first message; premiereErreur is passed by ref so the
        /// caller's flag is cleared. Two calls give title, message 1, message 2.
        /// </summary>
        private void AddErreur(StringBuilder sb, string message, string titre, ref bool premiereErreur)
        {
            if (premiereErreur)
            {
                sb.AppendLine(titre);
                premiereErreur = false;
            }
            sb.AppendLine(message);
        }

        /// <summary>
        /// Rebuilt on each read. In detailed mode an employee block, title then checks, is added
        /// only when that employee's Verification is not empty.
        /// </summary>
        public string Verification
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (!_detaille)
                {
                    sb.AppendLine(((IEtablissement)EtablissementPrincipal.Transactable).GetMessageIncomplet());
                }

                if (_etablissementAdresse != null && !String.IsNullOrEmpty(_etablissementAdresse.CodePostal))
                {
                    // Postal codes starting with 67, 68 or 57 add the note naming that region.
                    if (_etablissementAdresse.CodePostal.StartsWith("67") || _etablissementAdresse.CodePostal.StartsWith("68") || _etablissementAdresse.CodePostal.StartsWith("57"))
                    {
                        sb.AppendLine("ISS => Région Alsace Moselle");
                    }
                }
                if (String.IsNullOrEmpty(EtablissementPrincipal.Siret))
                {
                    sb.AppendLine("SIRET non renseigné");
                }
                if (_detaille)
                {
                    foreach (ResumeDossierSalarie s in ResumeSalaries)
                    {
                        string titreSalarie = "Salarié " + s.Code + " - " + s.Nom + " " + s.Prenom;
                        string message = s.Verification;
                        if (!String.IsNullOrEmpty(message))
                        {
                            sb.AppendLine(titreSalarie);
                            sb.AppendLine(message);
                        }
                    }
                }
                return sb.ToString();
            }
        }

        public string Titre
        {
            get { return EtablissementPrincipal.RaisonSociale; }
        }

        /// <summary>
        /// Always null.
        /// </summary>
        public string Code
        {
            get { return null; }
        }

        public EtablissementBindingObject EtablissementPrincipal { get; }

        /// <summary>
        /// Read through the binding object on each access and may be null, so the callers use a
        /// null check or ?.
        /// </summary>
        private EtablissementAdresseBindingObject _etablissementAdresse
        {
            get
            {
                return EtablissementPrincipal.Adresse.SingleItem;
            }
        }

        private EtablissementParametresBindingObject _etablissementParametres
        {
            get
            {
                return EtablissementPrincipal.EtablissementParametres.SingleItem;
            }
        }

        public ConventionCollectiveBindingObject ConventionCollective
        {
            // Null when the establishment has no parameters; callers check for null before use.
            get { return _etablissementParametres?.ConventionCollectivePrincipale.SingleItem; }
        }

        /// <summary>
        /// Code "X" and Libelle "Y" give "X - Y"; null when there is no convention.
        /// </summary>
        public string Convention
        {
            get
            {
                if (ConventionCollective != null)
                {
                    return ConventionCollective.Code + " - " + ConventionCollective.Libelle;
                }
                return null;
            }
        }

        private ApeBindingObject _ape
        {
            get
            {
                return EtablissementPrincipal.Ape.SingleItem;
            }
        }

        public EtablissementBanqueBindingObject Banque
        {
            get { return EtablissementPrincipal.EtablissementBanquePrincipale.SingleItem; }
        }

        public EtablissementContactBindingObject Contact
        {
            // First contact of the establishment.
            get { return EtablissementPrincipal.EtablissementContacts[0]; }
        }

        /// <summary>
        /// Filled once by the constructor; the report only reads them afterwards.
        /// </summary>
        public List<RubriqueReelleDtoBindingDto> TauxOrganismes { get; } = new List<RubriqueReelleDtoBindingDto>();
        public List<ElementReelBindingDto> TauxApprentis { get; } = new List<ElementReelBindingDto>();
        public List<ElementReelBindingDto> Specificites { get; } = new List<ElementReelBindingDto>();
        public List<ElementReelBindingDto> Elements { get; } = new List<ElementReelBindingDto>();
        public List<ResumeDonnee> Donnees { get; } = new List<ResumeDonnee>();
        /// <summary>
        /// 0 in detailed mode, where Donnees is never filled.
        /// </summary>
        public int NbLignesDonnees { get { return Donnees.Count; } }

        public List<ResumeDonnee> ElementsModifies { get; } = new List<ResumeDonnee>();
        public int NbLignesElements { get { return ElementsModifies.Count; } }

        public List<ResumeDossierSalarie> ResumeSalaries { get; } = new List<ResumeDossierSalarie>();

        /// <summary>
        /// Matches Salarie.Code by ordinal string equality and returns every match, or an empty
        /// list when none match.
        /// </summary>
        public List<ResumeDossierSalarie> FindResumeSalarie(string code)
        {
            return ResumeSalaries.FindAll(item => item.Salarie.Code == code);
        }

        public List<SalarieBindingObject> Salaries { get; } = new List<SalarieBindingObject>();

        /// <summary>
        /// SetBusinessObject must run before ConventionCollective or the address properties are
        /// read, since they all go through EtablissementPrincipal.
        /// </summary>
        public ResumeDossierEtablissement(IPaieMainManager mainManager, bool detaille)
        {
            EtablissementPrincipal = new EtablissementBindingObject();
            _detaille = detaille;

            ISociete societe = mainManager.DossierManager.Societe;
            IEtablissement etablissement = societe?.EtablissementPrincipal;
            if (etablissement != null)
            {
                EtablissementPrincipal.SetBusinessObject(etablissement);
                IEtablissementProfil profil = etablissement.EtablissementProfil;

                // Salaries and ResumeSalaries are filled in step, so the same index refers to the
                // same employee in both.
                foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
                {
                    SalarieBindingObject salarieBindingObject = new SalarieBindingObject();
                    salarieBindingObject.SetBusinessObject(salarie);
                    Salaries.Add(salarieBindingObject);
                    ResumeSalaries.Add(new ResumeDossierSalarie(salarie, mainManager, _detaille));
                }

                // Rubriques are fetched only when a convention exists; those computed in Dsn or
                // SpecifiqueDsn mode are left out of TauxOrganismes.
                IEnumerable<IRubriqueReelleDto> lesRubriques = ConventionCollective != null
                    ? profil.FrontChercheRubriquesReellesPourConvention((IConventionCollective)ConventionCollective.Transactable)
                    : new List<IRubriqueReelleDto>();
                foreach (IRubriqueReelleDto rubriqueReelleDto in lesRubriques)
                {
                    if (rubriqueReelleDto.Rubrique.ModeCalcul != ModeCalculEnum.Dsn && rubriqueReelleDto.Rubrique.ModeCalcul != ModeCalculEnum.SpecifiqueDsn)
                    {
                        TauxOrganismes.Add(new RubriqueReelleDtoBindingDto(rubriqueReelleDto));
                    }
                }

                // Apprentice retirement elements and the parameter elements are both read at the
                // profile's effective date.
                IEnumerable<IElementReel> elementsApprentis =
                    profil.FrontChercheElementsReels(null, new[] { CstDonnees.Instance.ThemeVariable.Front_RetraitesApprenti_Societe_Formulaire }, null, true, false,
                                                     profil.RecupereDateEffet(true), false);
                foreach (IElementReel element in elementsApprentis)
                {
                    TauxApprentis.Add(new ElementReelBindingDto(element));
                }

                IEnumerable<IElementReel> elements =
                    profil.FrontChercheElementsReels(null, new[] { CstDonnees.Instance.ThemeVariable.Front_Parametres_Societe_Formulaire }, null, true, false,
                                                     profil.RecupereDateEffet(true), false);

                foreach (IElementReel element in elements)
                {
                    Specificites.Add(new ElementReelBindingDto(element));
                }

                // Summary mode only; in detailed mode Donnees and ElementsModifies stay empty.
                if (!_detaille)
                {
                    IEnumerable<IElementReel> elementsModifies =
                        profil.FrontChercheElementsReels(null, new[] { CstDonnees.Instance.ThemeVariable.Front_Parametres_Societe_Formulaire }, null, true, false,
                            profil.RecupereDateEffet(true), false);

                    foreach (IElementReel element in elementsModifies)
                    {
                        // Keeps only the elements whose value comes from the establishment profile
                        // itself, shown with their text value and unit label.
                        if (element.VariableReelle.ValeurOrigine == profil)
                        {
                            ElementsModifies.Add(new ResumeDonnee(element.Libelle, element.ValeurAsText, element.VariableReelle.Variable.ValeurUnite.GetLabelFromEnum()));
                        }
                    }

                    // Rows are added in the order the report lists them.
                    Donnees.Add(new ResumeDonnee("Statut dossier", societe.StatutAssistance));
                    Donnees.Add(new ResumeDonnee("Raison sociale", etablissement.RaisonSociale));
                    Donnees.Add(new ResumeDonnee("N° et voie", _etablissementAdresse?.NumeroVoie));
                    Donnees.Add(new ResumeDonnee("Complément", _etablissementAdresse?.Complement));
                    Donnees.Add(new ResumeDonnee("Code postal", _etablissementAdresse?.CodePostal));
                    Donnees.Add(new ResumeDonnee("Ville", _etablissementAdresse?.Ville));
                    Donnees.Add(new ResumeDonnee("Téléphone", _etablissementAdresse?.Telephone1));

                    Donnees.Add(new ResumeDonnee("SIRET", etablissement.Siret));
                    Donnees.Add(new ResumeDonnee("Convention", Convention));
                    Donnees.Add(new ResumeDonnee("APE", _ape != null ? _ape.Code + " - " + _ape.Libelle : null));
                    Donnees.Add(new ResumeDonnee("Caisse URSSAF", etablissement.AffiliationSecuriteSociale?.Organisme.RaisonSociale));
                    Donnees.Add(new ResumeDonnee("N° URSSAF", etablissement.AffiliationSecuriteSociale?.NoAffiliation));
                    // Takes the first two AT rate entries of the establishment.
                    Donnees.Add(new ResumeDonnee("1er taux AT", etablissement.TauxAT[0].TauxAT));
                    Donnees.Add(new ResumeDonnee("2e taux AT", etablissement.TauxAT[1].TauxAT));
                    // Periodicity label X and day 28 give "X, le 28".
                    Donnees.Add(new ResumeDonnee("Jour de paiement", $"{_etablissementParametres.PaiementPeriodiciteLocalizedLabel}, le {_etablissementParametres.PaiementJours}"));
                    Donnees.Add(new ResumeDonnee("Mode de paiement", _etablissementParametres?.ModePaiementLocalizedLabel));
                }
            }
        }
    }
}
