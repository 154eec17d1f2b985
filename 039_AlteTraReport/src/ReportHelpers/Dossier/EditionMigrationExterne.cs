/*
 * Builds a migration checklist report. Each row has four columns: element name, current value,
 * action to take, and screen to visit. The constructor collects non-archived employees, wraps
 * every establishment, and builds ten rows for the main establishment. It registers three data
 * sources and subscribes to SubreportProcessing. During rendering, each subreport instance raises
 * that event with an employee code, and GetLignesSalarieData builds that employee's ten rows. The
 * constructor uses its parameter, but GetVariableByAliasUnique and GetLignesSalarieData read the
 * static mainManager. That field must therefore be set before construction, as
 * EditionMigrationHelper does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using AlteTra.Model.Dossier.Editions;
using AlteTra.Model.Dossier;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.ReportDesign;

using DossierDtos = AlteTra.Model.Main.PaieDtos.Dossier;
using AlteTra.Report.ReportHelpers.Salaries;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Model.PlanPaie;
using AlteTra.Report.ReportHelpers;
using PaieDtos = AlteTra.Model.Main.PaieDtos;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    // export/importation EditionMigrationExterne
    internal class EditionMigrationExterne : Edition
    {
        #region parametres

        /// <summary>
        /// Static, so every instance shares it; whichever helper set it last decides which manager
        /// the alias lookups and the per-employee rows use.
        /// </summary>
        public static IPaieMainManager mainManager;

        #region variables

        /// <summary>
        /// One entry per non-archived employee. The report drives its per-employee subreport from
        /// this list.
        /// </summary>
        private readonly List<ListeSalariesBindingDto> _listSalariesEdition;
        /// <summary>
        /// Every establishment returned by the dossier manager, wrapped for binding, archived or
        /// not.
        /// </summary>
        private readonly List<EtablissementBindingObject> _listEtablissementsEdition;
        /// <summary>
        /// Starts as the ten main-establishment rows bound to the main report. Each subreport call
        /// replaces the field with a fresh list. The data source registered in the constructor
        /// still holds the first list object, so it is not affected.
        /// </summary>
        private List<RapportMigrationExterneBindingDto> _listLignesEdition;

        #endregion 

        #region textes

        /// <summary>
        /// Shown in the value column whenever the source value is null or empty.
        /// </summary>
        private const String cstAucune = "Aucune";
        /// <summary>
        /// Action texts: the three "Compléter" variants ask for an empty value to be filled in, and
        /// the "Valider" variants ask for a present value to be checked.
        /// </summary>
        private const String cstCompleter = "Compléter";
        private const String cstCompleterNecessaire = "Compléter (si nécessaire)";
        private const String cstCompleterConcerne = "Compléter (si concerné)";
        private const String cstValider = "Valider";
        private const String cstValiderTempsPartiels = "Valider en faisant attention aux temps partiels";
        /// <summary>
        /// Destination texts for the OuAller column, naming the screen where the user edits the
        /// value.
        /// </summary>
        private const String cstOngletDossierIdentification = "Onglet <Dossier> - menu Identification";
        private const String cstOngletDossierOrganismes = "Onglet <Dossier> - menu Organismes";
        private const String cstOngletDossierParametres = "Onglet <Dossier> - menu Paramètres";
        private const String cstOngletSalarieIdentite = "Onglet <Salarié> - menu Identité";
        private const String cstOngletSalarieContrat = "Onglet <Salarié> - menu Contrat";
        private const String cstOngletSalarieContratPlus = "Onglet <Salarié> - menu Contrat et cliquer sur 'Jours travaillés'";
        
        #endregion

        #endregion
        #region methodes

        /// <summary>
        /// Null or empty becomes "Aucune"; any other text, even a single space, is returned
        /// unchanged.
        /// </summary>
        private string GetValeur(string value)
        {
            if (String.IsNullOrEmpty(value)) return cstAucune;
            else return value;
        }

        /// <summary>
        /// Empty or null gives "Compléter" and anything else gives "Valider", so each row's action
        /// follows whether its value is present.
        /// </summary>
        private string GetQuoiFaire(string value)
        {
            if (String.IsNullOrEmpty(value)) return cstCompleter;
            else  return cstValider;
        }

        /// <summary>
        /// Same rule as GetQuoiFaire but with "Compléter (si nécessaire)" for empty input; only the
        /// second AT rate row uses it.
        /// </summary>
        private string GetQuoiFaireNecessaire(string value)
        {
            if (String.IsNullOrEmpty(value)) return cstCompleterNecessaire;
            else return cstValider;
        }

        /// <summary>
        /// Same rule with "Compléter (si concerné)".
        /// </summary>
        private string GetQuoiFaireConcerne(string value)
        {
            if (String.IsNullOrEmpty(value)) return cstCompleterConcerne;
            else return cstValider;
        }

        /// <summary>
        /// Resolves the alias to a plan variable through the static manager, then reads that
        /// variable's real values from the profile at the profile's effective date. Returns the
        /// first value in edit format, or null when there is none. The caller passes that null to
        /// GetValeur and GetQuoiFaire, giving "Aucune" and "Compléter". The alias must resolve,
        /// because v is used without a check.
        /// </summary>
        private string GetVariableByAliasUnique(IProfil profil, String alias)
        {
            IVariable v = mainManager.PlanPaieManager.GetVariableByAliasUnique(alias);
            UbiList<IVariableReelleDto> list = profil.FrontChercheVariablesReelles(v.InstanceId, null, null, true, false, profil.RecupereDateEffet(true), false);
            // Guards against every way the result can be missing: no list, an empty list, a null
            // first element, or a null value.
            if (list != null && list.Count > 0 && list.FirstElement != null && list.FirstElement.Valeur != null)
            {
                return list.FirstElement.Valeur.AsEditFormat;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Everything the report needs is built here, so a new instance reflects the data at the
        /// moment it is constructed.
        /// </summary>
        internal EditionMigrationExterne(IPaieMainManager mainManager)
            : base(ListeRapports.EditionMigrationExterneNomRapport, "ESP")
        {
            // Stores the parameter in the inherited field; the static mainManager is a separate
            // field and is not set here.
            _mainManager = mainManager;

            #region Lignes "Salaries"

            _listSalariesEdition = new List<ListeSalariesBindingDto>();

            // The list contains all employees; archived ones are dropped below rather than
            // filtered by this call.
            UbiList<ISalarie> affichageListeSalarie = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.TousLesSalaries, null, null);

            foreach (ISalarie unSalarie in affichageListeSalarie)
            {
                // Archived employees get no entry, so they never get a subreport either.
                if (!unSalarie.Archive)
                {
                    // The factory builds an empty edition DTO, InitialiseEdition fills it from the
                    // employee, and the DTO is wrapped for binding.
                    IListeSalaries salarie = PaieDtos.Salaries.Editions.NewListeSalaries(this, mainManager);
                    unSalarie.InitialiseEdition(salarie);
                    ListeSalariesBindingDto o = new ListeSalariesBindingDto(salarie);
                    _listSalariesEdition.Add(o);
                }
            }
            #endregion

            #region Onglets <Etablissement> - menu Identification , <Dossier> - menu Organismes et les boutons

            _listEtablissementsEdition = new List<EtablissementBindingObject>();

            // No filtering here: every establishment is listed.
            foreach (IEtablissement etablissement in mainManager.DossierManager.GetAllEtablissements())
            {
                EtablissementBindingObject ebo = new EtablissementBindingObject();
		ebo.SetBusinessObject(etablissement);
                _listEtablissementsEdition.Add(ebo);
            }

            #endregion

            #region Onglets <Dossier> - menu Identification, Organismes, Paramétres

            // On renseigne la liste (fichier récap en biblio) : Nom des éléments, Valeur, QuoiFaire et OuAller

            _listLignesEdition = new List<RapportMigrationExterneBindingDto>();

            // #1

            IEtablissement monEtablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;

            // Each row follows the same pattern: the factory creates it, its four columns are
            // filled, and it is wrapped and appended. Append order is the order printed. Only the
            // main establishment is examined.
            IRapportMigrationExterne ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "SIRET";
            // Example: an empty SIRET gives Valeur "Aucune" and QuoiFaire "Compléter"; "12345"
            // gives "12345" and "Valider".
            ligneExterne.Valeur = GetValeur(monEtablissement.Siret);
            ligneExterne.QuoiFaire = GetQuoiFaire(monEtablissement.Siret);
            ligneExterne.OuAller = cstOngletDossierIdentification;

            RapportMigrationExterneBindingDto ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #2

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "APE";
            ligneExterne.Valeur = GetValeur(monEtablissement.CodeAPE);
            ligneExterne.QuoiFaire = GetQuoiFaire(monEtablissement.CodeAPE);
            ligneExterne.OuAller = cstOngletDossierIdentification;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #3

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Organisme / autres caisses";
            // A missing affiliation or organisme is treated like an empty name, giving "Aucune"
            // and "Compléter".
            if (monEtablissement.AffiliationSecuriteSociale != null && monEtablissement.AffiliationSecuriteSociale.Organisme != null)
            {
                ligneExterne.Valeur = GetValeur(monEtablissement.AffiliationSecuriteSociale.Organisme.RaisonSociale);
                ligneExterne.QuoiFaire = GetQuoiFaire(monEtablissement.AffiliationSecuriteSociale.Organisme.RaisonSociale);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }
            ligneExterne.OuAller = cstOngletDossierOrganismes;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #4

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Section AT (1er Taux AT)";

            // Rows 4 and 5 both read the first AT rate; when it is null, each falls back to
            // "Aucune" and "Compléter".
            if (monEtablissement.PremierTauxAT != null)
            {
                ligneExterne.Valeur = GetValeur(monEtablissement.PremierTauxAT.SectionAT);
                ligneExterne.QuoiFaire = GetQuoiFaire(monEtablissement.PremierTauxAT.SectionAT);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }

            ligneExterne.OuAller = cstOngletDossierOrganismes;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #5

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Bureau (1er Taux AT)";

            if (monEtablissement.PremierTauxAT != null)
            {
                ligneExterne.Valeur = GetValeur(monEtablissement.PremierTauxAT.CodeBureau);
                ligneExterne.QuoiFaire = GetQuoiFaire(monEtablissement.PremierTauxAT.CodeBureau);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }

            ligneExterne.OuAller = cstOngletDossierOrganismes;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #6

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "2ème Taux AT";

            // With two or more rates, the loop takes the first rate whose id differs from
            // IdPremierTauxAT and stops there. If every rate carries that id, Valeur and QuoiFaire
            // stay as the factory left them. With zero or one rate, the value shows "0,00"
            // (non-empty, so GetValeur returns it) and the action is "Compléter (si nécessaire)".
            if (monEtablissement.TauxAT.Count > 1)
            {
                foreach (IEtablissementTauxAT unTaux in monEtablissement.TauxAT) 
                {
                    if (unTaux.InstanceId != monEtablissement.IdPremierTauxAT)                  // Differents de 1er taux AT ?
                    {
                        // The three parts are joined with spaces, so the string always contains at
                        // least two spaces. It is therefore never empty, and this branch always
                        // yields "Valider", even when the parts themselves are empty.
                        ligneExterne.Valeur = GetValeur(string.Format("{0} {1} {2}", unTaux.TauxAT, unTaux.CodeRisque, unTaux.SectionAT));
                        ligneExterne.QuoiFaire = GetQuoiFaireNecessaire(string.Format("{0} {1} {2}", unTaux.TauxAT, unTaux.CodeRisque, unTaux.SectionAT));
                        break;
                    }
                }
            }
            else
            {
                ligneExterne.Valeur = GetValeur("0,00");
                ligneExterne.QuoiFaire = GetQuoiFaireNecessaire("");
            }

            ligneExterne.OuAller = cstOngletDossierOrganismes;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #7

            string valeur = GetVariableByAliasUnique(monEtablissement.EtablissementProfil, "VALEURTITRERESTAURANT");                                // var PaieUtilisateur "VALEURTITRERESTAURANT",

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Titres restaurants (part salariale)";
            ligneExterne.Valeur = GetValeur(valeur);
            ligneExterne.QuoiFaire = GetQuoiFaire(valeur);
            ligneExterne.OuAller = cstOngletDossierParametres;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #8

            valeur = GetVariableByAliasUnique(monEtablissement.EtablissementProfil, "VALEURTITRERESTAURANTP");                                // var PaieUtilisateur "VALEURTITRERESTAURANTP",

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Titres restaurants (part patronale)";
            ligneExterne.Valeur = GetValeur(valeur);
            ligneExterne.QuoiFaire = GetQuoiFaire(valeur);
            ligneExterne.OuAller = cstOngletDossierParametres;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #9

            valeur = GetVariableByAliasUnique(monEtablissement.EtablissementProfil, "EFFECTIFANNEEPREC");

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Effectif";
            ligneExterne.Valeur = GetValeur(valeur);
            ligneExterne.QuoiFaire = GetQuoiFaire(valeur);
            ligneExterne.OuAller = cstOngletDossierParametres;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #10

            valeur = GetVariableByAliasUnique(monEtablissement.EtablissementProfil, "HORAIREETABLISSEMENT");

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Horaire établissement";
            ligneExterne.Valeur = GetValeur(valeur);
            ligneExterne.QuoiFaire = GetQuoiFaire(valeur);
            ligneExterne.OuAller = cstOngletDossierParametres;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            #endregion // lignes_Lignes

            #region DataSources

            // Binds the employee list under the main migration data set name.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionMigration_DS, _listSalariesEdition));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionMigration_Etablissement_DS, _listEtablissementsEdition));
            // The main rows use the same data set name that SubReportProcessing fills for each
            // employee subreport.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionMigration_Lignes_DS, _listLignesEdition));
            #endregion // datasources

            // Without this handler, the subreport instances would receive no data source.
            this.Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }

        #region Sous rapport _Lignes - data des salariés 

        /// <summary>
        /// Builds ten rows for one employee and also stores them in _listLignesEdition, replacing
        /// the previous list. The codeSalarie value comes from the subreport's first parameter.
        /// </summary>
        private List<RapportMigrationExterneBindingDto> GetLignesSalarieData(string codeSalarie)
        {
            _listLignesEdition = new List<RapportMigrationExterneBindingDto>();

            // The code must match an existing employee, and SalariePoste must be set, since both
            // are used unchecked below.
            ISalarie salarie = mainManager.SalariesManager.GetSalarieBySK(codeSalarie);

            // #1

            IRapportMigrationExterne ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "N° de Sécurité Sociale";
            ligneExterne.Valeur = GetValeur(salarie.NoSS);
            ligneExterne.QuoiFaire = GetQuoiFaire(salarie.NoSS);
            ligneExterne.OuAller = cstOngletSalarieIdentite;

            RapportMigrationExterneBindingDto ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #2

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Commune de naissance";
            ligneExterne.Valeur = GetValeur(salarie.CommuneNaissance);
            ligneExterne.QuoiFaire = GetQuoiFaire(salarie.CommuneNaissance);
            ligneExterne.OuAller = cstOngletSalarieIdentite;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #3

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Département de naissance";
            ligneExterne.Valeur = GetValeur(salarie.DepartementNaissance);
            ligneExterne.QuoiFaire = GetQuoiFaire(salarie.DepartementNaissance);
            ligneExterne.OuAller = cstOngletSalarieIdentite;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #4

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Pays de naissance";
            // A missing country is treated like an empty label, giving "Aucune" and "Compléter".
            if (salarie.PaysNaissance != null)
            {
                ligneExterne.Valeur = GetValeur(salarie.PaysNaissance.Libelle);
                ligneExterne.QuoiFaire = GetQuoiFaire(salarie.PaysNaissance.Libelle);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }
            ligneExterne.OuAller = cstOngletSalarieIdentite;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #5

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Nationalité";
            if (salarie.PaysNationalite != null)
            {
                ligneExterne.Valeur = GetValeur(salarie.PaysNationalite.Libelle);
                ligneExterne.QuoiFaire = GetQuoiFaire(salarie.PaysNationalite.Libelle);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }
            ligneExterne.OuAller = cstOngletSalarieIdentite;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            //#6

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Contrat particulier";
            // Rows 6 to 10 read the employee's post; the contract and status rows fall back to
            // "Aucune" and "Compléter" when the object is null.
            if (salarie.SalariePoste.ContratParticulier != null)
            {
                ligneExterne.Valeur = GetValeur(salarie.SalariePoste.ContratParticulier.Libelle);
                ligneExterne.QuoiFaire = GetQuoiFaire(salarie.SalariePoste.ContratParticulier.Libelle);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }
            ligneExterne.OuAller = cstOngletSalarieContrat;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #7
            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Profil du salarié";
            if (salarie.SalariePoste.StatutConventionnel != null)
            {
                ligneExterne.Valeur = GetValeur(salarie.SalariePoste.StatutConventionnel.Libelle);
                ligneExterne.QuoiFaire = GetQuoiFaire(salarie.SalariePoste.StatutConventionnel.Libelle);
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = GetQuoiFaire("");
            }
            ligneExterne.OuAller = cstOngletSalarieContrat;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #8 - Taux AT ?

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Taux AT + risque + section AT";
            // The action is "Modifier (si nécessaire)" whether or not a rate is attached. The
            // inner null test repeats the outer one, so its else branch is never reached.
            if (salarie.SalariePoste.EtablissementTauxAT != null)
            {
                IEtablissementTauxAT EtabTaux = salarie.SalariePoste.EtablissementTauxAT;

                if (EtabTaux != null)
                    ligneExterne.Valeur = GetValeur(string.Format("{0} {1} {2}", EtabTaux.TauxAT, EtabTaux.CodeRisque, EtabTaux.SectionAT));
                else
                    ligneExterne.Valeur = GetValeur("");

                ligneExterne.QuoiFaire = "Modifier (si nécessaire)";
            }
            else
            {
                ligneExterne.Valeur = GetValeur("");
                ligneExterne.QuoiFaire = "Modifier (si nécessaire)";
            }
            ligneExterne.OuAller = cstOngletSalarieContrat;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #9

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Nombre d'heures travaillées par jour";
            // The value comes from ToString, so "Aucune" appears only if that yields an empty
            // string; the action is always the part-time reminder.
            ligneExterne.Valeur = GetValeur(salarie.SalariePoste.SalariePosteParametres.NbHeuresTravailleesJour.ToString());
            ligneExterne.QuoiFaire = cstValiderTempsPartiels;
            ligneExterne.OuAller = cstOngletSalarieContratPlus;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            // #10

            ligneExterne = DossierDtos.Editions.NewRapportMigrationExterne(this, mainManager);

            ligneExterne.Nom = "Salaire de base";
            ligneExterne.Valeur = GetValeur(salarie.SalariePoste.SalaireMensuel.ToString());
            // Fixed action text, independent of the salary value.
            ligneExterne.QuoiFaire = "Valider. HS mensualisées";
            ligneExterne.OuAller = cstOngletSalarieContrat;

            ligneBindmigration = new RapportMigrationExterneBindingDto(ligneExterne);
            _listLignesEdition.Add(ligneBindmigration);

            return _listLignesEdition;
        }

        #endregion

        #region gestion des sous-rapports

        /// <summary>
        /// Takes the first value of the first report parameter as the employee code, and supplies
        /// that employee's rows under the same data set name the subreport expects.
        /// </summary>
        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            e.DataSources.Add(new ReportDataSource(ListeRapports.EditionMigration_Lignes_DS, GetLignesSalarieData(e.Parameters[0].Values[0])));
        }

        /// <summary>
        /// Loads the per-employee subreport definition under its report name, so the subreport
        /// exists for SubReportProcessing to fill.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            this.Report.LoadSubreportDefinition(ListeRapports.EditionMigrationExterneSalarieLignes, ListeRapports.GetReportDefinition(ListeRapports.EditionMigrationExterneSalarieLignesNomRapport));
        }

        #endregion

    }
}
