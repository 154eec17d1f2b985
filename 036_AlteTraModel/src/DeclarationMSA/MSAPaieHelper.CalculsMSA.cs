using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Définit les méthodes de calcul des données d'une déclaration MSA
    /// </summary>
    /// <remarks>Classe fabrique MSA</remarks>
    public static partial class MSAPaieHelper
    {
        #region METHODES "PRIVEES" - NON PUBLIQUES
        /// <summary>
        /// Met à jour les calculs de l'établissement
        /// </summary>
        /// <param name="ligneEtablissement">MSAEtablissement</param>
        /// <param name="calculValeurs">Liste des calcul-valeurs pour les établissements</param>
        /// <param name="msa">MSA</param>
        /// <param name="mainManager">IPaieMainManager</param>
        /// <param name="asyncProgress">avancement</param>
        private static void UpdateCalculsEtablissement(ILigneMSAEtablissement ligneEtablissement, List<CalculValeurMSA> calculValeurs, IMSA msa, IPaieMainManager mainManager, byte asyncProgress)
        {
            // A null line means nothing is written, even if the list holds non-zero values.
            if (ligneEtablissement != null)
            {
                bool premierEtablissement = true;
                int nbElement = 0;
                int numOrdre = 0;
                ILigneMSAEtablissement lignCurrent = ligneEtablissement;
                foreach (CalculValeurMSA calculValeurMsa in calculValeurs)
                {
                    // Zero values are skipped entirely. They take no slot and do not count toward
                    // the seven-per-line limit, so a list of all zeros writes nothing to the line.
                    if (calculValeurMsa.Valeur != 0)
                    {
                        // A new continuation line is opened once the current line has received
                        // seven values. The first non-zero value always uses the line passed in,
                        // so this branch is never taken for it.
                        if (!premierEtablissement && nbElement % 7 == 0)
                        {
                            // numOrdre is incremented both here and again after the assignment on
                            // the next lines. As a result, each continuation line advances the
                            // counter by two.
                            numOrdre++;
                            lignCurrent = mainManager.DeclarationMSAManager.CreateLigneMSAEtablissement();
                            lignCurrent.IdMSA = msa.InstanceId;
                            lignCurrent.NumeroOrdre = numOrdre++;
                            // Each continuation line copies the period, the identifiers, the
                            // activity code, the CICE headcount and the total salaries from the
                            // original line, and it copies them into the "Initial" fields as well.
                            // This keeps every line self-contained for the same establishment.
                            lignCurrent.DateDebutPeriode = ligneEtablissement.DateDebutPeriode;
                            lignCurrent.DateDebutPeriodeInitiale = ligneEtablissement.DateDebutPeriode;
                            lignCurrent.DateFinPeriode = ligneEtablissement.DateFinPeriode;
                            lignCurrent.DateFinPeriodeInitiale = ligneEtablissement.DateFinPeriode;
                            lignCurrent.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                            lignCurrent.IdentifiantEtablissementInitial = ligneEtablissement.IdentifiantEtablissement;
                            lignCurrent.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                            lignCurrent.IdentifiantEntrepriseInitial = ligneEtablissement.IdentifiantEntreprise;
                            lignCurrent.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                            lignCurrent.EffectifCICE = ligneEtablissement.EffectifCICE;
                            lignCurrent.EffectifCICEInitial = ligneEtablissement.EffectifCICE;
                            lignCurrent.TotalSalaires = ligneEtablissement.TotalSalaires;
                            lignCurrent.TotalSalairesInitial = ligneEtablissement.TotalSalaires;
                            lignCurrent.IdMSAEntite = ligneEtablissement.IdMSAEntite;
                        }
                        premierEtablissement = false;
                        // Values are placed in slots 1 to 7 of the current line, cycling. For
                        // example, the 8th non-zero value (nbElement = 7) goes to slot 1 of a new
                        // line, and the 15th goes to slot 1 of the line after that.
                        SetValeurElementPE41(lignCurrent, nbElement % 7 + 1, calculValeurMsa.Nom, calculValeurMsa.Libelle, calculValeurMsa.Valeur, true);
                        nbElement++;
                    }
                }
            }
        }
        #endregion METHODES "PRIVEES" - NON PUBLIQUES

        #region METHODES "INTERNES" UTILISEES PAR LA LIBRAIRIE CALCULS DADSU
        /// <summary>
        /// Déclare un établissement dans une DTS-MSA
        /// </summary>
        /// <param name="msa">MSA</param>
        /// <param name="calculsMSA">Liste des calculs paramétrés</param>
        /// <param name="msaEtablissement">MSAEtablisseemnt</param>
        /// <param name="etablissement">Etablissement</param>
        /// <param name="mainManager">Manager</param>
        /// <returns>MSAEtablissement</returns>
        private static IMSAEtablissement DeclareEtablissement(IMSA msa, List<ICalculMSA> calculsMSA, IMSAEtablissement msaEtablissement, IEtablissement etablissement, IPaieMainManager mainManager)
        {
            // An existing declaration record is returned as it is. A new record is created only
            // when none exists, and it is flagged as Auto.
            if (msaEtablissement == null)
            {
                msaEtablissement = mainManager.DeclarationMSAManager.CreateMSAEtablissement();
                msaEtablissement.IdMSA = msa.InstanceId;
                msaEtablissement.Code = etablissement.Code;
                msaEtablissement.RaisonSociale = etablissement.RaisonSociale;
                msaEtablissement.IdEtablissement = etablissement.InstanceId;
                // The SIRET of the establishment is used as the MSA identifier.
                msaEtablissement.IdentifiantMSA = etablissement.Siret;
                msaEtablissement.IdMSA = msa.InstanceId;
                msaEtablissement.Declare = DeclareEnum.Auto;
            }
            return msaEtablissement;
        }

        /// <summary>
        /// Détermine les établissements à déclarer
        /// </summary>
        /// <param name="msa">MSA</param>
        /// <param name="mainManager">Main manager</param>
        /// <param name="calculsMSA">Liste des calculs paramétrés</param>
        /// <param name="asyncProgress">avancement</param>
        /// <param name="indiceProgression">indice courant de progression</param>
        /// <param name="indiceProgressionMax">indice max de progression</param>
        /// <returns>Liste d'établissements déclarés</returns>
        private static UbiList<IMSAEtablissement> DeclareEtablissements(IMSA msa, IPaieMainManager mainManager, List<ICalculMSA> calculsMSA, byte asyncProgress, ref int indiceProgression, int indiceProgressionMax)
        {
            UbiList<IMSAEtablissement> listeEtablissements = msa.MSAEtablissements;
            UbiList<IMSAEtablissement> MSAEtablissementList = new UbiList<IMSAEtablissement>(); 
            UbiList<IEtablissement> etablissements = PaieQueriesHelper.GetAllEtablissements(mainManager);
            foreach (var item in etablissements)
            {
                // Only establishments that already have a record in this MSA are considered here.
                // Establishments without one are skipped and are not created in this method.
                IMSAEtablissement msaEtablissement = listeEtablissements.SuchThat(CstMSAEtablissement.ScriptEgalIdEtablissement(item.InstanceId)).FirstElement;
                if (msaEtablissement != null)
                {
                    IMSAEtablissement resDeclaration = DeclareEtablissement(msa, calculsMSA, msaEtablissement, item, mainManager);
                    
                    if (resDeclaration != null)
                    {
                        MSAEtablissementList.Add(resDeclaration);
                    }
                    // DeclareEtablissement is passed a non-null record at this point and returns
                    // it unchanged. Because of that, this removal branch does not run in the code
                    // shown.
                    if (resDeclaration == null && msaEtablissement != null)
                    {
                       listeEtablissements.Remove(msaEtablissement);
                    }
                }
            }
            return MSAEtablissementList;
        }

        /// <summary>
        /// Détermine les salariés à déclarer
        /// </summary>
        /// <param name="msa">MSA</param>
        /// <param name="msaSalarie">Ligne salarié</param>
        /// <param name="salarie">Salarié</param>
        /// <param name="mainManager">Manager principal</param>
        /// <param name="msaEtablissement">MSA Etablissement</param>
        /// <param name="dadsuCahierTechniqueCourant">Cahier technique en vigueur</param>
        /// <returns>MSASalarie</returns>
        private static IMSASalarie DeclareSalarie(IMSA msa, IMSASalarie msaSalarie, ISalarie salarie, IPaieMainManager mainManager, IMSAEtablissement msaEtablissement, DADSUCahierTechnique dadsuCahierTechniqueCourant)
        {
            List<KeyBulletin> bulletinsEnCours = null;

            // Dates des bulletins
            List<Guid> usedBulletins = new List<Guid>();
            List<UbiDate> datesFinBulletins = new List<UbiDate>();
            // usedBulletins and datesFinBulletins are filled by the call. The periods found decide
            // whether the employee is examined at all: if there is no period, the method returns
            // null without loading any payslips.
            List<PeriodeSalarieDTSMSA> periodesDeclaration = CalculePeriodesDeclarationMsa(dadsuCahierTechniqueCourant, salarie.SalariePoste, salarie.SalarieDADSU, mainManager, msa.DateDebut, msa.DateFin, usedBulletins, PaieQueriesHelper.GetSalariePosteHistoriques(salarie.SalariePoste, mainManager), out datesFinBulletins);
            if (periodesDeclaration.Count > 0)
            {
                // Payslips are loaded over the whole MSA range. Their rubric and variable lists
                // are discarded, because only the list of payslips is needed to decide whether the
                // employee is declarable.
                GetListeBulletins(salarie.SalariePoste, mainManager, msa.DateDebut, msa.DateFin, out bulletinsEnCours);

                // Charge les données DADSU (individu)
                List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = DADSUPaieHelper.InitValeursDADSUSalarie(salarie.SalarieDADSU, mainManager);

                // An existing employee line is kept only while the employee remains declarable.
                // Returning null lets the caller drop that existing line.
                if (SalarieEstDeclarable(msa, salarie, msaSalarie, msa.DateDebut, msa.DateFin, bulletinsEnCours, valeursDADSU, mainManager))
                {
                    if (msaSalarie == null)
                    {
                        // The employee is reloaded by id so that the new line points at the stored
                        // instance. Code and names are still taken from the object that was passed
                        // in.
                        ISalarie salaries = PaieQueriesHelper.GetSalarie(salarie.InstanceId, mainManager);
                        msaSalarie = mainManager.DeclarationMSAManager.CreateMSASalarie();
                        msaSalarie.IdMSA = msa.InstanceId;
                        msaSalarie.Code = salarie.Code;
                        msaSalarie.Prenom = salarie.Prenom;
                        msaSalarie.Nom = salarie.Nom;
                        msaSalarie.IdMSAEtablissement = msaEtablissement.InstanceId;
                        msaSalarie.IdSalarie = salaries.InstanceId;
                        // Unlike establishments, which start as Auto, employees created here are
                        // marked Oui.
                        msaSalarie.Declare = DeclareEnum.Oui;
                    }
                    return msaSalarie;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Retourne la liste des salaries à déclarer
        /// </summary>
        /// <param name="codeEtablissementEmetteur">code de l'établissement émetteur</param>
        /// <param name="calculsMSA">Liste des calculs paramétrés</param>
        /// <param name="nbSalaries">Nombre de salariés en BDD</param>
        /// <param name="msaEtablissements">Liste de établissements</param>
        /// <param name="asyncProgress">avancement</param>
        /// <param name="mainManager">Manager principal</param>
        /// <param name="msa">MSA</param>
        /// <param name="indiceProgression">indice courant de progression</param>
        /// <param name="indiceProgressionMax">indice max de progression</param>
        /// <returns>MSASalarie</returns>
        private static UbiList<IMSASalarie> DeclareSalaries(IMSA msa, string codeEtablissementEmetteur, List<ICalculMSA> calculsMSA, IPaieMainManager mainManager, List<IMSAEtablissement> msaEtablissements, byte asyncProgress, int nbSalaries, ref int indiceProgression, int indiceProgressionMax)
        {
            UbiList<IMSASalarie> listesMsaSalaries = msa.MSASalaries;
            int indice = 0;

            UbiList<IMSASalarie> listesDeclarees = new UbiList<IMSASalarie>();
            UbiList<ISalarie> salaries = PaieQueriesHelper.GetAllSalaries(mainManager);

            // Charge les données du cahier en vigueur à la date de fin de la MSA
            DADSUCahierTechnique dadsuCahierTechniqueCourant = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
            // The technical specification is loaded once here and reused for every employee and
            // establishment pair, rather than being loaded inside the loop.
            dadsuCahierTechniqueCourant.LectureXMLs(null, 0);

            List<IMSAEtablissement> listEtablissement = new List<IMSAEtablissement>();
            // The progress total is the number of pairs. For example, 40 employees across 3
            // establishments gives a total of 120, and the counter advances once per pair whether
            // or not that pair matches.
            int nb = salaries.Count * msaEtablissements.Count;
            foreach (IMSAEtablissement msaEtab in msaEtablissements)
            {
                foreach (ISalarie salarie in salaries)
                {
                    ISalariePoste sp = salarie.SalariePoste;

                    // [PERF]Optimisation recherche : limitation sur l'établissement d'abord pour éviter la boucle imbriquée inutile
                    IEtablissement etablissement = mainManager.DossierManager.GetEtablissementByPK(msaEtab.IdEtablissement);

                    if (etablissement != null && sp.ExisteAuMoinsUnePeriodeDansEtablissement(etablissement, msa.DateDebut, msa.DateFin))
                    {
                        // An establishment is recorded as having at least one employee in the
                        // period. Any establishment left out of this list is considered for
                        // deletion further down.
                        IMSAEtablissement etabDeclaree = listEtablissement.Find(item => item.InstanceId == msaEtab.InstanceId);
                        if (etabDeclaree == null)
                        {
                            listEtablissement.Add(msaEtab);
                        }

                        // listesMsaSalaries is the same list as msa.MSASalaries, so both lookups
                        // search the same collection. An employee already present keeps its line
                        // and the user's Declare choice, and is not re-examined.
                        IMSASalarie msaSalarie = listesMsaSalaries.SuchThat(CstMSASalarie.ScriptEgalIdSalarie(salarie.InstanceId)).FirstElement;
                        // Because the employee is searched across all establishments, an employee
                        // who has periods in two establishments is declared under the first one
                        // matched only, and appears once in the result.
                        IMSASalarie msaSalarieDeclare = msa.MSASalaries.SuchThat(CstMSASalarie.ScriptEgalIdSalarie(salarie.InstanceId)).FirstElement;

                        if (msaSalarieDeclare == null)
                        {
                            msaSalarieDeclare = DeclareSalarie(msa, msaSalarie, salarie, mainManager, msaEtab, dadsuCahierTechniqueCourant);
                            if (msaSalarieDeclare == null)
                            {
                                if (msaSalarie != null)
                                {
                                    // An existing line for an employee who is no longer declarable
                                    // is removed from the MSA.
                                    listesMsaSalaries.Remove(msaSalarie);
                                }
                            }
                            else
                            {
                                listesDeclarees.Add(msaSalarieDeclare);
                            }
                        }
                        else if (!listesDeclarees.Contains(msaSalarieDeclare))
                        {
                            listesDeclarees.Add(msaSalarieDeclare);
                        }
                    }
                    String texte = String.Format("Traitement des enregistrements DTS-MSA : {0}/{1} ...", indice, nb);
                    
                    GereProgression(texte, asyncProgress, indice++, nb);
                }
            }

            //Détermine les établissements à supprimer
            List<IMSAEtablissement> etabToDelete = new List<IMSAEtablissement>();
            // Establishments without any employee period in the range are deleted. The exception
            // is the issuing establishment when the declaration is LUCEA, which is kept even if it
            // has no employees.
            foreach (IMSAEtablissement etab in msa.MSAEtablissements)
            {
                IMSAEtablissement etabDeclaree = listEtablissement.Find(item => item.InstanceId == etab.InstanceId);
                if (etabDeclaree == null)
                {
                    if (!msa.LUCEA || etab.Code != codeEtablissementEmetteur)
                    {
                        etabToDelete.Add(etab);
                    }
                }
            }

            // Deletion happens in a second pass so that the collection being enumerated is not
            // modified during enumeration.
            foreach (IMSAEtablissement etab in etabToDelete)
            {
                etab.Delete();
            }

            return listesDeclarees;
        }

        /// <summary>
        /// Retourne un calcul à partir de son code
        /// Si le calcul n'est pas dans la liste, il est alors explicitement chercher en BD
        /// </summary>
        /// <param name="codeCalculMSA">code du calcul</param>
        /// <param name="calculsMSA">liste de calculs où chercher</param>
        /// <param name="mainManager">paieMainManager</param>
        /// <returns>CalculDonnee</returns>
        public static ICalculMSA GetCalculMSA(string codeCalculMSA, List<ICalculMSA> calculsMSA, IPaieMainManager mainManager)
        {
            // A non-null list is searched only in memory, and an unknown code then returns null.
            // The database is used only when no list is supplied.
            if (calculsMSA != null)
            {
                return FindCalculMsa(codeCalculMSA, calculsMSA);
            }
            return mainManager.DeclarationMSAManager.GetCalculMSABySK(codeCalculMSA);
        }

        /// <summary>
        /// Recherche le calcul dans la liste
        /// </summary>
        /// <param name="code">code à rechercher</param>
        /// <param name="calculsMSA">Liste des calculs</param>
        /// <returns>ICalculDonnee</returns>
        private static ICalculMSA FindCalculMsa(string code, List<ICalculMSA> calculsMSA)
        {
            ICalculMSA calculMSA = null;
            foreach (ICalculMSA item in calculsMSA)
            {
                // The comparison is exact and case-sensitive, and the first match wins.
                if (item.Code == code)
                {
                    calculMSA = item;
                    break;
                }
            }
            return calculMSA;
        }

        /// <summary>
        /// Initialise la liste des calculs paramétrés pour le type de MSA choisi
        /// </summary>
        /// <param name="mainManager">Main manager</param>
        /// <returns>Liste des calculs paramétrés</returns>
        public static List<ICalculMSA> InitCalculsMSA(IPaieMainManager mainManager)
        {
            List<ICalculMSA> calculsMSA = new List<ICalculMSA>();
            //Dans le cadre du planet on n'affiche que les varibles qui commencent par "MSA"
            foreach (ICalculMSA calc in mainManager.DeclarationMSAManager.GetAllCalculMSAs())
            {
                // Codes shorter than four characters are skipped. Only codes with the
                // exact, case-sensitive prefix "MSA_" are kept.
                if (calc.Code.StartsWith("MSA_", StringComparison.Ordinal))
                {
                    calculsMSA.Add(calc);
                }
            }
            return calculsMSA;
        }

        /// <summary>
        /// Retourne la valeur d'une variable 
        /// </summary>
        /// <param name="codeVariable">code de la variable</param>
        /// <param name="salarie">salarie</param>
        /// <param name="dateDebut">date début</param>
        /// <param name="dateFin">date fin</param>
        /// <param name="bulletinsRubriquesEnCours">Ensembles des bulletins</param>
        /// <param name="bulletinsVariablesEnCours">Liste des rubriquesBulletines</param>
        /// <param name="calculsMSA">liste des calculs MSA déjà en mémoire</param>
        /// <returns>Valeur de la variable</returns>
        private static decimal GetValeurUneVariable(string codeVariable, ISalarie salarie, UbiDate dateDebut, UbiDate dateFin, List<ICalculMSA> calculsMSA, ListeBulletinsRubriques bulletinsRubriquesEnCours, ListeBulletinsVariables bulletinsVariablesEnCours)
        {
            decimal res = new decimal();
            ICalculMSA calculMSA = FindCalculMsa(codeVariable, calculsMSA);
            if (calculMSA != null)
            {
                // No nature is passed here, so the calculation runs without a nature filter.
                res = GetValeurUneVariable( salarie, dateDebut, dateFin, calculMSA, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
            }
            return res;
        }

        /// <summary>
        /// Retourne la valeur d'une variable 
        /// </summary>
        /// <param name="salarie">salarie</param>
        /// <param name="dateDebut">date début</param>
        /// <param name="dateFin">date fin</param>
        /// <param name="calculMSA">calcul MSA</param>
        /// <param name="nature">variable nature</param>
        /// <param name="bulletinsRubriquesEnCours">Ensembles des bulletins</param>
        /// <param name="bulletinsVariablesEnCours">Liste des rubriquesBulletines</param>
        /// <returns>Valeur de la variable</returns>
        private static decimal GetValeurUneVariable(ISalarie salarie, UbiDate dateDebut, UbiDate dateFin, ICalculMSA calculMSA, string nature, ListeBulletinsRubriques bulletinsRubriquesEnCours, ListeBulletinsVariables bulletinsVariablesEnCours)
        {
            decimal res = new decimal();
            // A missing calculation or employee yields zero rather than an error.
            if (calculMSA != null && salarie != null)
            {
                res = calculMSA.CalculeValeur(salarie, salarie.SalariePoste, dateDebut, dateFin, nature, null, false, bulletinsRubriquesEnCours, bulletinsVariablesEnCours, null);
            }
            return res;
        }

        /// <summary>
        /// Retourne la liste des bulletins pour la période
        /// </summary>
        /// <param name="salariePoste">Salarie poste</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="dateDebut">date debut</param>
        /// <param name="dateFin">date fin</param>
        /// <param name="bulletinsEnCours">Liste des bulletins</param>
        /// <param name="bulletinsRubriquesEnCours">Liste des rubriques pour les bulletins</param>
        /// <param name="bulletinsVariablesEnCours">Liste des variables pour les bulletins</param>
        private static void GetListeBulletins(ISalariePoste salariePoste, IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin, out List<KeyBulletin> bulletinsEnCours, out ListeBulletinsRubriques bulletinsRubriquesEnCours, out ListeBulletinsVariables bulletinsVariablesEnCours)
        {
            // No payslip type is given, so payslips of every type in the period are returned.
            mainManager.GetDonneesBulletin(salariePoste, dateDebut, dateFin, null, //je n'ai pas le TypeBulletin et il eest difficile de le déterminer. de plus on ne sait pas si c'est un salaire ou un primitif  merge spec24270
                                           out bulletinsEnCours, out bulletinsRubriquesEnCours, out bulletinsVariablesEnCours);
        }

        /// <summary>
        /// Retourne la liste des bulletins pour la période
        /// </summary>
        /// <param name="salariePoste">Salarie poste</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="dateDebut">date debut</param>
        /// <param name="dateFin">date fin</param>
        /// <param name="bulletinsEnCours">Liste des bulletins</param>
        private static void GetListeBulletins(ISalariePoste salariePoste, IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin, out List<KeyBulletin> bulletinsEnCours)
        {
            ListeBulletinsRubriques bulletinsRubriquesEnCours = null;
            ListeBulletinsVariables bulletinsVariablesEnCours = null;

            mainManager.GetDonneesBulletin(salariePoste, dateDebut, dateFin, null, //je n'ai pas le TypeBulletin et il eest difficile de le déterminer. de plus on ne sait pas si c'est un salaire ou un primitif  merge spec24270
                                           out bulletinsEnCours, out bulletinsRubriquesEnCours, out bulletinsVariablesEnCours);
        }

        /// <summary>
        /// Renvoie la valeur du salaire brut basé sur les calculs Remunération brute et de
        /// Indemnité CP et de Préavis
        /// </summary>
        /// <param name="codeEtablissement">code établissement</param>
        /// <param name="salarie">ISalarie</param>
        /// <param name="dateDebut">date début</param>
        /// <param name="dateFin">date fin</param>
        /// <returns>Salaire brut</returns>
        private static decimal GetValeurSalaire(string codeEtablissement, ISalarie salarie, UbiDate dateDebut, UbiDate dateFin, List<ICalculMSA> calculsMSAEntreprise, ListeBulletinsRubriques bulletinsRubriquesEnCours, ListeBulletinsVariables bulletinsVariablesEnCours)
        {
            decimal salaireBrut = new decimal();
            if (salarie != null)
            {
                 // The gross salary is the sum of five calculations: gross remuneration,
                 // paid-leave compensation, notice paid, professional expense deduction, and
                 // isolated sums. Each one is rounded to the euro before it is added. A code
                 // missing from the list contributes zero.
                 decimal montant1 = GetValeurUneVariable("MSA_01_REMUNERATION_BRUTE", salarie, dateDebut, dateFin, calculsMSAEntreprise, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                // Negative or zero amounts are ignored rather than subtracted. For example,
                // 1200.40 and -50 give ArrondiMontantEuro(1200.40) alone.
                if (montant1 > 0)
                {
                    salaireBrut += ArrondiMontantEuro(montant1);
                }

                montant1 = GetValeurUneVariable("MSA_09_INDEM_COMP_CP", salarie, dateDebut, dateFin, calculsMSAEntreprise, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                if (montant1 > 0)
                {
                    salaireBrut += ArrondiMontantEuro(montant1);
                }

                 montant1 = GetValeurUneVariable("MSA_02_IDEM_PREAVIS_VERSE", salarie, dateDebut, dateFin, calculsMSAEntreprise, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                if (montant1 > 0)
                {
                    salaireBrut += ArrondiMontantEuro(montant1);
                }

                montant1 = GetValeurUneVariable("MSA_12_DEDUC_FRAIS_PRO", salarie, dateDebut, dateFin, calculsMSAEntreprise, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                if (montant1 > 0)
                {
                    salaireBrut += ArrondiMontantEuro(montant1);
                }

                montant1 = GetValeurUneVariable("MSA_14_SOMMES_ISOLEES", salarie, dateDebut, dateFin, calculsMSAEntreprise, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                if (montant1 > 0)
                {
                    salaireBrut += ArrondiMontantEuro(montant1);
                }
            }
            return salaireBrut;
        }

        #endregion METHODES "INTERNES" UTILISEES PAR LA LIBRAIRIE CALCULS DADSU

        #region METHODES DE CALCUL OBJET METIER - PUBLIQUES

        /// <summary>
        /// Met à jour les valeurs des calculs de l'objet MSA en fonction des valeurs des éléments du paramétrage
        /// </summary>
        /// <param name="msa">L'objet MSA</param>
        /// <param name="mainManager">Le gestionnaire</param>
        /// <param name="errorContainer">Le container d'erreur</param>
        /// <param name="asyncProgress">Argument pour gérer la progression</param>
        /// <returns>Renvoie l'objet DeclarationsDTSMSA</returns>
        public static DeclarationDtsMsa ChargerMSA(IMSA msa, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
        {
            return new DeclarationDtsMsa(msa, mainManager, errorContainer, asyncProgress);
        }

        /// <summary>
        /// Supprime les lignes de la DTS si elle existe déjà et prépare le passage à la déclaration courante
        /// </summary>
        /// <param name="msa">MSA</param>
        private static void DeleteDeclarationPrecedente(IMSA msa)
        {
            SupprimerLignesDtsMsa(msa);
        }

        /// <summary>
        /// Méthode de génération d'une déclaration DTS MSA
        /// </summary>
        /// <param name="msa">MSA</param>
        /// <param name="mainManager">Le gestionnaire</param>
        /// <param name="errorContainer">Container d'erreur</param>
        /// <param name="asyncProgress">Avancement</param>
        public static void GenererDTSMSA(IMSA msa, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
        {
            // Generation and regeneration run the same call. Neither one deletes existing lines
            // itself in the code shown.
            DeclareMsa(msa, mainManager, false, errorContainer, asyncProgress); // le false veut dire que je ne me sert pas d'infos du msa mais de paieMainManager
        }

        /// <summary>
        /// Supprime les lignes de la DTS-MSA
        /// </summary>
        /// <param name="msa">MSA</param>
        private static void SupprimerLignesDtsMsa(IMSA msa)
        {
            foreach (ILigneMSAAncetre ligne in msa.LignesMSAAncetre)
            {
                ligne.Delete();
            }
        }

        /// <summary>
        /// Méthode de regénération d'une déclaration DTS MSA
        /// </summary>
        /// <param name="msa">MSA</param>
        /// <param name="mainManager">Le gestionnaire</param>
        /// <param name="errorContainer">Container d'erreur</param>
        /// <param name="asyncProgress">Avancement</param>
        public static void RegenererDTSMSA(IMSA msa, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
        {
            DeclareMsa(msa, mainManager, false, errorContainer, asyncProgress); // le false veut dire que je ne me sert pas d'infos du msa mais de paieMainManager
        }

        /// <summary>
        /// Transforme une liste UbiList des établissements en une List
        /// </summary>
        /// <param name="listeMSAEtablissements">Liste d'établissements UbiList</param>
        /// <returns>Liste d'établissements List</returns>
        private static List<IMSAEtablissement> GetListeMsaEtablissement(UbiList<IMSAEtablissement> listeMSAEtablissements ){
            List<IMSAEtablissement> liste = new List<IMSAEtablissement>();
            foreach (IMSAEtablissement msaetb in listeMSAEtablissements)
            {
                liste.Add(msaetb);
            }
            return liste;
        }

        /// <summary>
        /// Retourne le code élément de paie à partir d'un code de calcul MSA
        /// </summary>
        /// <param name="code">code de calcul</param>
        /// <returns>code d'élément de paie</returns>
        public static string GetTypeElementCalcul(string code)
        {
            // The type is the text between the "MSA_" prefix and the next underscore. For example,
            // "MSA_09_INDEM_COMP_CP" gives "09" and "MSA_30" gives "30". A code shorter than the
            // prefix is returned as it is, and the first four characters are dropped without
            // checking that they are "MSA_".
            if (code != null && code.Length >= "MSA_".Length)
            {
                string codeElement = code.Substring("MSA_".Length);
                if (codeElement.IndexOf('_') >= 0)
                {
                    codeElement = codeElement.Substring(0, codeElement.IndexOf('_'));
                }
                return codeElement;
            }
            return code;
        }

        /// <summary>
        /// Retoure vrai si le code calcul fait parti des calculs prédéfinis
        /// </summary>
        /// <param name="code">code calcul à tester</param>
        /// <returns>vrai ou faux</returns>
        private static bool InSetOfCalculAssiette(string code)
        {
            // This is a substring test on the comma-separated text, not a membership test on a
            // list. Any fragment of it matches, such as "3", "5,5" or an empty type from "MSA_" or
            // "MSA__X".
            return ("53,54,56,57,58,59,61,62,63,65,66,67,68,69,70,72,73,74,75,77,79,97,98".Contains(GetTypeElementCalcul(code)));
        }

        /// <summary>
        /// Retourne vrai si un calcul est prédéfini dont le code est codeCalcul
        /// </summary>
        /// <param name="allCalculsMSA">liste des calculs</param>
        /// <param name="codeCalcul">code Calcul </param>
        /// <returns>vrai sil existe un calcul prédéfini</returns>
        private static bool CalculAssiettePredefiniExiste(List<ICalculMSA> allCalculsMSA, string codeCalcul)
        {
            bool trouve = false;
            codeCalcul = GetTypeElementCalcul(codeCalcul);
            foreach (ICalculMSA calcul in allCalculsMSA)
            {
                if (!EstCalculMsaUser(calcul.Code))
                {
                    if (InSetOfCalculAssiette(calcul.Code) && GetTypeElementCalcul(calcul.Code) == codeCalcul)
                    {
                        trouve = true;
                        break;
                    }
                }
            }
            return trouve;
        }

        /// <summary>
        /// Retourne la liste des calculs DUCS pour l'assiette fiscale
        /// </summary>
        /// <param name="allCalculsMSA">Liste de tous calculsMSA</param>
        /// <param name="listeExclus">Liste des contenus à exclure</param>
        /// <returns></returns>
        public static List<ICalculMSA> GetCalculMSAAssiette(UbiList<ICalculMSA> allCalculsMSA, List<DeclarationDtsMsaElementCalcul> listeExclus)
        {
            List<ICalculMSA> calculsMSA = new List<ICalculMSA>();
            foreach (ICalculMSA calc in allCalculsMSA)
            {
                calculsMSA.Add(calc);
            }
            return GetCalculMSAAssiette(calculsMSA, listeExclus);
        }

        /// <summary>
        /// Retourne la liste des calculs DUCS pour l'assiette fiscale
        /// </summary>
        /// <param name="allCalculsMSA">Liste de tous calculsMSA</param>
        /// <param name="listeExclus">Liste des contenus à exclure</param>
        /// <returns></returns>
        public static List<ICalculMSA> GetCalculMSAAssiette(List<ICalculMSA> allCalculsMSA, List<DeclarationDtsMsaElementCalcul> listeExclus)
        {
            // Null or empty input returns null rather than an empty list, so callers must check
            // for null.
            if (allCalculsMSA == null || allCalculsMSA.Count == 0)
            {
                return null;
            }

            List<ICalculMSA> calculsMSA = new List<ICalculMSA>();

            // Selection des variables assiettes
            foreach (ICalculMSA calcul in allCalculsMSA)
            {
                if (EstCalculAssiette(calcul.Code))
                {
                    // Duplicates are detected by full code here, whereas remunerations are
                    // deduplicated by element type.
                    bool found = calculsMSA.Find(item => item.Code == calcul.Code) != null;
                    bool find = false;

                    if (listeExclus != null)
                    {
                        // Exclusions for wage bases match on the full calculation code.
                        find = listeExclus.Find(item => item.CodeCalculMSA == calcul.Code) != null;
                    }

                    if (!found && !find)
                    {
                        // Rétablissement de critère voulu par le client suite à la création des TD 2013
                        if (!EstUserCalculAssiette(calcul.Code) || !CalculAssiettePredefiniExiste(allCalculsMSA, calcul.Code))
                        {
                            calculsMSA.Add(calcul);
                        }
                    }
                }
            }
            return calculsMSA;
        }

        /// <summary>
        /// retourn vrai si le code de calcul fait parti d'un calcul utilisateur par dossier
        /// </summary>
        /// <param name="codeCalcul"></param>
        /// <returns></returns>
        private static bool EstCalculMsaUser(string codeCalcul)
        {
            return EstUserCalculAssiette(codeCalcul) ||
                    EstUserCalculRemuneration(codeCalcul) ;
        }

        /// <summary>
        /// Retoure vrai si le code calcul fait parti des calculs prédéfinis
        /// </summary>
        /// <param name="code">code calcul à tester</param>
        /// <returns>vrai ou faux</returns>
        private static bool InSetOfCalculRemunerations(string code)
        {
            // The two overtime-complement codes of type 30 are excluded explicitly, because the
            // type test alone would accept them.
            if (code == "MSA_30_TX_HSUP_COMP" || code == "MSA_30_NB_HSUP_COMP")
            {
                return false;
            }
            else
            {
                // This is the same substring test as for the wage-base types. For example, type
                // "1" or "0,0" also matches.
                return ("01,02,08,09,12,13,14,19,20,30,80,81,82,83,91,92,93,94,95,96".Contains(GetTypeElementCalcul(code)));
            }
        }

        /// <summary>
        /// Retourne vrai si un calcul est prédéfini dont le code est codeCalcul
        /// </summary>
        /// <param name="allCalculsMSA">liste des calculs</param>
        /// <param name="codeCalcul">code Calcul </param>
        /// <returns>vrai sil existe un calcul prédéfini</returns>
        private static bool CalculRemunerationPredefiniExiste(List<ICalculMSA> allCalculsMSA, string codeCalcul)
        {
            bool trouve = false;
            codeCalcul = GetTypeElementCalcul(codeCalcul);
            foreach (ICalculMSA calcul in allCalculsMSA)
            {
                if (!EstCalculMsaUser(calcul.Code))
                {
                    if (InSetOfCalculRemunerations(calcul.Code) && GetTypeElementCalcul(calcul.Code) == codeCalcul)
                    {
                        trouve = true;
                        break;
                    }
                }
            }
            return trouve;
        }

        /// <summary>
        /// Retourne la liste des calculs DUCS pour la rémunération
        /// </summary>
        /// <param name="allCalculsMSA">Liste de tous calculsMSA</param>
        /// <param name="listeExclus">Liste des calculs à exclure</param>
        /// <returns></returns>
        public static List<ICalculMSA> GetCalculRemunerations(UbiList<ICalculMSA> allCalculsMSA, List<DeclarationDtsMsaElementCalcul> listeExclus)
        {
            List<ICalculMSA> calculsMSA = new List<ICalculMSA>();
            foreach (ICalculMSA calc in allCalculsMSA)
            {
                calculsMSA.Add(calc);
            }
            return GetCalculRemunerations(calculsMSA, listeExclus);
        }

        /// <summary>
        /// Retourne la liste des calculs DUCS pour la rémunération
        /// </summary>
        /// <param name="allCalculsMSA">Liste de tous calculsMSA</param>
        /// <param name="listeExclus">Liste des calculs à exclure</param>
        /// <returns></returns>
        public static List<ICalculMSA> GetCalculRemunerations(List<ICalculMSA> allCalculsMSA, List<DeclarationDtsMsaElementCalcul> listeExclus)
        {
            if (allCalculsMSA == null || allCalculsMSA.Count == 0)
            {
                return null;
            }

            List<ICalculMSA> calculsMSA = new List<ICalculMSA>();

            // Selection des variables de rémunération
            foreach (ICalculMSA calcul in allCalculsMSA)
            {
                if (EstCalculRemuneration(calcul.Code))
                {
                    // Only the first calculation of each element type is kept. For example,
                    // "MSA_01_A" and "MSA_01_B" both map to "01", so the second one is dropped.
                    bool found = calculsMSA.Find(item => GetTypeElementCalcul(item.Code) == GetTypeElementCalcul(calcul.Code)) != null;
                    bool find = false;

                    if (listeExclus != null)
                    {
                        // Exclusions for remunerations match on element type, so excluding a type
                        // removes every calculation of that type.
                        find = listeExclus.Find(item => item.TypeElement == GetTypeElementCalcul(calcul.Code)) != null;
                    }

                    if (!found && !find)
                    {
                        // Rétablissement de critère voulu par le client suite à la création des TD 2013
                        if (!EstUserCalculRemuneration(calcul.Code) || !CalculRemunerationPredefiniExiste(allCalculsMSA, calcul.Code))
                        {
                            calculsMSA.Add(calcul);
                        }
                    }
                }
            }

            return calculsMSA;
        }

        /// <summary>
        /// Retourne la liste des valeurs des calculs à partir de la liste des calcul DUCS
        /// </summary>
        /// <param name="calculsMSA">Liste de calculs</param>
        /// <returns>List de valeurs</returns>
        private static List<CalculValeurMSA> GetCalculValeurMsas(List<ICalculMSA> calculsMSA)
        {
            List<CalculValeurMSA> calcVal = new List<CalculValeurMSA>();
            if (calculsMSA != null)
            {
                foreach (ICalculMSA cal in calculsMSA)
                {
                    // Values start at zero and are filled in later. A null input gives an empty
                    // list.
                    calcVal.Add(new CalculValeurMSA(cal.Code, 0, GetTypeElementCalcul(cal.Code), cal.Libelle));
                }
            }
            return calcVal;
        }

        /// <summary>
        /// Retourne l'établisssement principal de la société à partir d'un objet MSA
        /// </summary>
        /// <param name="mainManager">Gestionnaire</param>
        /// <param name="msa">MSA</param>
        /// <returns>IEtablissement</returns>
        private static IEtablissement GetEtablissementPrincipal(IPaieMainManager mainManager, IMSA msa)
        {
            // Récupération de l'établissement paramétré dans le menu paramétrage
            IEtablissement etablissement = mainManager.DeclarationMSAManager.ParametrageMSAEmetteur.EtablissementFixe;
            
            // The issuer set in the settings takes priority. The company's main establishment is
            // used only when no issuer is configured.
            if (etablissement==null)
            {
                etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
            }

            return etablissement;
        }

        /// <summary>
        /// Indique si un salarié est au régime agricole à une date donnée
        /// </summary>
        /// <param name="salarie">Salarié à tester</param>
        /// <param name="dateRegime">date du test</param>
        /// <param name="valeursDADSU">valeurs DADSU du salarié</param>
        /// <param name="mainManager">mainManager</param>
        /// <returns>Booléen</returns>
        private static bool SalarieRegimeAgricole(ISalarie salarie, UbiDate dateRegime, List<DADSUPaieHelper.ValeurDADSU> valeursDADSU, IPaieMainManager mainManager)
        {
            DADSUPaieHelper.ValeurDADSU etabRisques = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarie.SalarieDADSU, "ROB_MALADIE", dateRegime, valeursDADSU);
            // The employee counts as agricultural only when the ROB_MALADIE rubric has the exact
            // string value "300" at that date. A missing rubric means not agricultural.
            return etabRisques != null && etabRisques.Valeur == "300";
        }
        #endregion METHODES DE CALCUL OBJET METIER - PUBLIQUES
    }
}
