using System;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Classe d'aide à la génération des données de la DSURA sur Paie.
    /// </summary>
    public static partial class MSAPaieHelper
    {
        #region Méthodes

        /// <summary>
        /// Crée les lignes MSA (EltsContrat) de l'ensemble des établissemnts du salarié dont la date est la même.  
        /// </summary>
        /// <param name="dateEffet"> Date effet</param>
        /// <param name="msa"> Instance MSA </param>
        /// <param name="msaSalarie"> Instance MSASalarie </param>
        /// <param name="salarie"> Salarié </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement</param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <returns> Nouvelle ligne MSA</returns>
        private static ILigneMSASituationEltsContrat CreeLigneEltContrat(UbiDate dateEffet, IMSA msa, IMSASalarie msaSalarie, ISalarie salarie, ILigneMSAEtablissement ligneEtablissement, IPaieMainManager mainManager)
        {
            // Every business field is written twice, once as the value and once as its "Initial"
            // copy taken right after, so both start out equal. Keep that pairing when adding
            // fields, since the copy holds the value as first generated.
            var ligneEltContrat = mainManager.DeclarationMSAManager.CreateLigneMSASituationEltsContrat();
            ligneEltContrat.IdMSA = msa.InstanceId;
            ligneEltContrat.IdMSAEntite = msaSalarie.InstanceId;

            ligneEltContrat.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
            ligneEltContrat.IdentifiantEntrepriseInitial = ligneEltContrat.IdentifiantEntreprise;

            ligneEltContrat.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
            ligneEltContrat.IdentifiantEtablissementInitial = ligneEltContrat.IdentifiantEtablissement;

            // Unlike the other line builders, this one does not take the activity code from the
            // establishment line. The code, work town and work department all start as empty
            // strings.
            ligneEltContrat.CodeActiviteProfessionnelle = string.Empty;
            ligneEltContrat.CodeActiviteProfessionnelleInitial = ligneEltContrat.CodeActiviteProfessionnelle;

            ligneEltContrat.IdentifiantSalarie = salarie.NoSSNumero;
            ligneEltContrat.IdentifiantSalarieInitial = ligneEltContrat.IdentifiantSalarie;

            ligneEltContrat.NomSalarie = salarie.Nom;
            ligneEltContrat.NomSalarieInitial = ligneEltContrat.NomSalarie;

            ligneEltContrat.PrenomSalarie = salarie.Prenom;
            ligneEltContrat.PrenomSalarieInitial = ligneEltContrat.PrenomSalarie;

            ligneEltContrat.DateNaissance = salarie.DateNaissance;
            ligneEltContrat.DateNaissanceInitiale = ligneEltContrat.DateNaissance;

            // dateEffet is the date shared by the establishment lines grouped into this element.
            // It is the only period-specific value on the line.
            ligneEltContrat.DateEffet = dateEffet;
            ligneEltContrat.DateEffetInitiale = ligneEltContrat.DateEffet;

            ligneEltContrat.CommuneLieuTravail = string.Empty;
            ligneEltContrat.CommuneLieuTravailInitiale = string.Empty;

            ligneEltContrat.DeptLieuTravail = string.Empty;
            ligneEltContrat.DeptLieuTravailInitial = string.Empty;

            return ligneEltContrat;
        }

        /// <summary>
        /// Crée la ligne de suspension suite abscence CP ou PL
        /// </summary>
        /// <param name="salarie"> Salarié </param>
        /// <param name="msa"> Instance MSA </param>
        /// <param name="msaSalarie"> Instance MSASalarie </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement</param>
        /// <param name="motif"> Motif de la suspension de contrat</param>
        /// <param name="dateDebut"> Date effet</param>
        /// <param name="dateFin"> Date de fin </param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <returns>Nouvelle ligne MSA</returns>
        private static ILigneMSASituationSuspensionContrat CreerSuspensionContrat(ISalarie salarie, IMSA msa, IMSASalarie msaSalarie, ILigneMSAEtablissement ligneEtablissement, string motif, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager)
        {
            // The suspension line is always created. The factory result is used without a null
            // check, unlike the complementary, hardship and pay-period builders.
            var ligneSuspension = mainManager.DeclarationMSAManager.CreateLigneMSASituationSuspensionContrat();
            ligneSuspension.IdMSAEntite = msaSalarie.InstanceId;
            ligneSuspension.IdMSA = msa.InstanceId;
            ligneSuspension.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
            ligneSuspension.IdentifiantEntrepriseInitial = ligneSuspension.IdentifiantEntreprise;
            ligneSuspension.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
            ligneSuspension.IdentifiantEtablissementInitial = ligneSuspension.IdentifiantEtablissement;
            ligneSuspension.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
            ligneSuspension.CodeActiviteProfessionnelleInitial = ligneSuspension.CodeActiviteProfessionnelle;
            ligneSuspension.IdentifiantSalarie = salarie.NoSSNumero;
            ligneSuspension.IdentifiantSalarieInitial = ligneSuspension.IdentifiantSalarie;
            ligneSuspension.NomSalarie = salarie.Nom;
            ligneSuspension.NomSalarieInitial = ligneSuspension.NomSalarie;
            ligneSuspension.PrenomSalarie = salarie.Prenom;
            ligneSuspension.PrenomSalarieInitial = ligneSuspension.PrenomSalarie;
            ligneSuspension.DateNaissance = salarie.DateNaissance;
            ligneSuspension.DateNaissanceInitiale = ligneSuspension.DateNaissance;
            // The start and end dates are stored exactly as given. Nothing here checks that
            // dateDebut is on or before dateFin. LigneSuspensionDansPeriode later relies on these
            // two fields to detect overlaps.
            ligneSuspension.DateDebutSuspension = dateDebut;
            ligneSuspension.DateDebutSuspensionInitiale = dateDebut;
            ligneSuspension.DateFinSuspension = dateFin;
            ligneSuspension.DateFinSuspensionInitiale = dateFin;
            // The motif is passed through unchanged as the suspension code. Callers decide which
            // absence codes map to which motif.
            ligneSuspension.CodeSuspension = motif;
            ligneSuspension.CodeSuspensionInitial = ligneSuspension.CodeSuspension;
            return ligneSuspension;
        }

        /// <summary>
        /// Crée les lignes MSA element de contrat complémentaire
        /// </summary>
        /// <param name="msa"> Instance MSA </param>
        /// <param name="salarie"> Salarié </param>
        /// <param name="msaSalarie"> Instance MSASalarie </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement</param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <returns> Nouvelle ligne MSA</returns>
        private static ILigneMSASituationEltsComplementaires CreerElementContratComplementaire(IMSA msa, ISalarie salarie, IMSASalarie msaSalarie, ILigneMSAEtablissement ligneEtablissement, IPaieMainManager mainManager)
        {
            // The factory may return null. In that case no field is set and null is returned, so
            // callers must handle a missing line.
            var ligneElementContratComplementaire = mainManager.DeclarationMSAManager.CreateLigneMSASituationEltsComplementaires();
            if (ligneElementContratComplementaire != null)
            {
                ligneElementContratComplementaire.IdMSAEntite = msaSalarie.InstanceId;
                ligneElementContratComplementaire.IdMSA = msa.InstanceId;
                ligneElementContratComplementaire.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                ligneElementContratComplementaire.IdentifiantEntrepriseInitial = ligneElementContratComplementaire.IdentifiantEntreprise;
                ligneElementContratComplementaire.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                ligneElementContratComplementaire.IdentifiantEtablissementInitial = ligneElementContratComplementaire.IdentifiantEtablissement;
                ligneElementContratComplementaire.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                ligneElementContratComplementaire.CodeActiviteProfessionnelleInitial = ligneElementContratComplementaire.CodeActiviteProfessionnelle;
                ligneElementContratComplementaire.IdentifiantSalarie = salarie.NoSSNumero;
                ligneElementContratComplementaire.IdentifiantSalarieInitial = ligneElementContratComplementaire.IdentifiantSalarie;
                ligneElementContratComplementaire.NomSalarie = salarie.Nom;
                ligneElementContratComplementaire.NomSalarieInitial = ligneElementContratComplementaire.NomSalarie;
                ligneElementContratComplementaire.PrenomSalarie = salarie.Prenom;
                ligneElementContratComplementaire.PrenomSalarieInitial = ligneElementContratComplementaire.PrenomSalarie;
                ligneElementContratComplementaire.DateNaissance = salarie.DateNaissance;
                ligneElementContratComplementaire.DateNaissanceInitiale = ligneElementContratComplementaire.DateNaissance;
            }

            return ligneElementContratComplementaire;
        }

        /// <summary>
        /// Crée les lignes des facteurs de risques de pénibilité
        /// </summary>
        /// <param name="msa"> Instance MSA </param>
        /// <param name="salarie"> Salarié </param>
        /// <param name="msaSalarie"> Instance MSASalarie </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement</param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <returns> Nouvelle ligne MSA</returns>
        private static ILigneMSAFacteurRisquePenibilite CreerFacteursRisquesPenibilite(IMSA msa, ISalarie salarie, IMSASalarie msaSalarie, ILigneMSAEtablissement ligneEtablissement, IPaieMainManager mainManager)
        {
            // Same null contract as the complementary-elements builder: a null factory result is
            // returned as is.
            var ligneFacteursRisquesPenibilite = mainManager.DeclarationMSAManager.CreateLigneMSAFacteurRisquePenibilite();
            if (ligneFacteursRisquesPenibilite != null)
            {
                ligneFacteursRisquesPenibilite.IdMSAEntite = msaSalarie.InstanceId;
                ligneFacteursRisquesPenibilite.IdMSA = msa.InstanceId;
                ligneFacteursRisquesPenibilite.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                ligneFacteursRisquesPenibilite.IdentifiantEntrepriseInitial = ligneFacteursRisquesPenibilite.IdentifiantEntreprise;
                ligneFacteursRisquesPenibilite.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                ligneFacteursRisquesPenibilite.IdentifiantEtablissementInitial = ligneFacteursRisquesPenibilite.IdentifiantEtablissement;
                ligneFacteursRisquesPenibilite.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                ligneFacteursRisquesPenibilite.CodeActiviteProfessionnelleInitial = ligneFacteursRisquesPenibilite.CodeActiviteProfessionnelle;
                ligneFacteursRisquesPenibilite.IdentifiantSalarie = salarie.NoSSNumero;
                ligneFacteursRisquesPenibilite.IdentifiantSalarieInitial = ligneFacteursRisquesPenibilite.IdentifiantSalarie;
                ligneFacteursRisquesPenibilite.NomSalarie = salarie.Nom;
                ligneFacteursRisquesPenibilite.NomSalarieInitial = ligneFacteursRisquesPenibilite.NomSalarie;
                ligneFacteursRisquesPenibilite.PrenomSalarie = salarie.Prenom;
                ligneFacteursRisquesPenibilite.PrenomSalarieInitial = ligneFacteursRisquesPenibilite.PrenomSalarie;
                ligneFacteursRisquesPenibilite.DateNaissance = salarie.DateNaissance;
                ligneFacteursRisquesPenibilite.DateNaissanceInitiale = ligneFacteursRisquesPenibilite.DateNaissance;
            }

            return ligneFacteursRisquesPenibilite;
        }

        /// <summary>
        /// Indique si on est sur une période de ligne de suspension contrat
        /// </summary>
        /// <param name="dateDebut"> Date de début </param>
        /// <param name="dateFin"> Date de fin </param>
        /// <param name="idMSAEntite"> Id de l'entité MSA </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement</param>
        /// <param name="lignesSalarie"> Liste des lignes de l'établissement </param>
        /// <returns> Si on est sur une période de ligne de suspension contrat </returns>
        private static bool LigneSuspensionDansPeriode(UbiDate dateDebut, UbiDate dateFin, Guid? idMSAEntite, ILigneMSAEtablissement ligneEtablissement, List<ILigneMSAAncetre> lignesSalarie)
        {
            // Returns true as soon as one suspension line for the same establishment and the same
            // MSA entity overlaps the period. Other line types in the list are ignored. An empty
            // list gives false.
            var exit = false;

            foreach (var ligne in lignesSalarie)
            {
                if (ligne is ILigneMSASituationSuspensionContrat)
                {
                    var ligneSuspension = ligne as ILigneMSASituationSuspensionContrat;
                    // The overlap test is inclusive at both ends: the suspension must start on or
                    // before dateFin and end on or after dateDebut. For a period of 1st–31st, a
                    // suspension from the 31st to the 5th of the next month counts, and one ending
                    // on the 31st of the previous month does not. Null dates are ordered by
                    // PaieOutils.CompareNullableProperty, so their effect depends on that helper.
                    if (ligneSuspension.IdentifiantEtablissement == ligneEtablissement.IdentifiantEtablissement && PaieOutils.CompareNullableProperty(ligneSuspension.IdMSAEntite, idMSAEntite) == 0
                                                                                                            && PaieOutils.CompareNullableProperty(ligneSuspension.DateDebutSuspension, dateFin) <= 0
                                                                                                            && PaieOutils.CompareNullableProperty(ligneSuspension.DateFinSuspension, dateDebut) >= 0)
                    {
                        exit = true;
                        break;
                    }
                }
            }

            return exit;
        }

        /// <summary>
        /// Retoune si le calcul du topNeutralisationPlafond est à O et remplit la var valeurPlafondDifferentPMSS
        /// </summary>
        /// <param name="dateDebut"> Date de début de la période </param>
        /// <param name="dateFin"> Date de fin de la période </param>
        /// <param name="salarie"> Salarié </param>
        /// <param name="idMSAEntite"> Id de l'entité MSA </param>
        /// <param name="calculMSAProrata"> Calul MSA du salaire de prévoyance soumis aux cotisations </param>
        /// <param name="calculMSAPMSS"> Calul MSA du PMSS </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement </param>
        /// <param name="lignesSalarie"> Liste des lignes MSA du salarié </param>
        /// <param name="bulletinsRubriquesEnCours"> Liste des bulletins de la période </param>
        /// <param name="bulletinsVariablesEnCours"> Liste des variables de la période </param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <param name="valeurPlafondDifferentPMSS"> Indique si la valeur de PMSS est différente du calcul prévoyance </param>
        /// <returns> Si dans la période du calcul est une période de suspension ET PMSS != Pro rate... </returns>
        private static bool GetTopNeutralisationPlafond(UbiDate dateDebut,
                                                        UbiDate dateFin,
                                                        ISalarie salarie,
                                                        Guid? idMSAEntite,
                                                        ICalculMSA calculMSAProrata,
                                                        ICalculMSA calculMSAPMSS,
                                                        ILigneMSAEtablissement ligneEtablissement,
                                                        List<ILigneMSAAncetre> lignesSalarie,
                                                        ListeBulletinsRubriques bulletinsRubriquesEnCours,
                                                        ListeBulletinsVariables bulletinsVariablesEnCours,
                                                        IPaieMainManager mainManager,
                                                        ref bool valeurPlafondDifferentPMSS)
        {
            var valeur = false;
            // The flag defaults to true and stays true when either calculation is missing. In that
            // case the plafond is treated as differing from the PMSS, and the neutralisation top
            // is false.
            valeurPlafondDifferentPMSS = true;

            if (calculMSAProrata != null && calculMSAPMSS != null)
            {
                // Both values are read with no rate key over the same period and payslip lists, so
                // the comparison below is on like-for-like amounts.
                var valeurProrata = GetValeurUneVariable(salarie, dateDebut, dateFin, calculMSAProrata, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                var valeurPMSS = GetValeurUneVariable(salarie, dateDebut, dateFin, calculMSAPMSS, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                if (LigneSuspensionDansPeriode(dateDebut, dateFin, idMSAEntite, ligneEtablissement, lignesSalarie))
                {
                    // Neutralisation needs both an overlapping suspension and a prorated ceiling
                    // strictly below the PMSS. For example, 1,800 against 3,600 during a
                    // suspension gives true. Equal values, or no suspension in the period, give
                    // false.
                    valeur = valeurProrata < valeurPMSS;
                }

                // This is computed whether or not a suspension overlaps the period, so it reports
                // any difference between the prorata and the PMSS. When the two values are equal,
                // it is false even if the top is also false.
                valeurPlafondDifferentPMSS = valeurProrata != valeurPMSS;
            }

            return valeur;
        }

        /// <summary>
        /// Crée une ligne MSA de remuneration du salarié temps plein
        /// </summary>
        /// <param name="dateDebut"> Date de début de la période </param>
        /// <param name="dateFin"> Date de fin de la période </param>
        /// <param name="msa"> Instance MSA </param>
        /// <param name="salarie"> Salarié </param>
        /// <param name="msaSalarie"> Instance MSA salarié </param>
        /// <param name="bulletinsEnCours"> Liste des bulletins de la période </param>
        /// <param name="bulletinsRubriquesEnCours"> Liste des bulletins des rubriques de la période </param>
        /// <param name="bulletinsVariablesEnCours"> Liste des bulletins des variables de la période </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement </param>
        /// <param name="lignesSalaries"> Liste des lignes MSA du salarié </param>
        /// <param name="calculsMSA"> Liste de calculs MSA </param>
        /// <param name="listeUGsDeclPrecedente"> Liste des UG salarié des précédentes déclarations </param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <param name="ligneMSA80ProrataPlafondPresente"> Indique si la ligne de prorata de plafond est présente </param>
        /// <returns> Nouvelle ligne </returns>
        private static ILigneMSARemunerationSalaires1 CreerLigneRemuneration(UbiDate dateDebut,
                                                                            UbiDate dateFin,
                                                                            IMSA msa,
                                                                            ISalarie salarie,
                                                                            IMSASalarie msaSalarie,
                                                                            List<KeyBulletin> bulletinsEnCours,
                                                                            ListeBulletinsRubriques bulletinsRubriquesEnCours,
                                                                            ListeBulletinsVariables bulletinsVariablesEnCours,
                                                                            ILigneMSAEtablissement ligneEtablissement,
                                                                            List<ILigneMSAAncetre> lignesSalaries,
                                                                            List<ICalculMSA> calculsMSA,
                                                                            Dictionary<string, Dictionary<string, string>> listeUGsDeclPrecedente,
                                                                            IPaieMainManager mainManager,
                                                                            ref bool ligneMSA80ProrataPlafondPresente)
        {
            // The factory may return null, in which case the method returns null and the ref flag
            // is left untouched.
            var ligneRemuneration = mainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires1();
            if (ligneRemuneration != null)
            {
                ligneRemuneration.IdMSAEntite = msaSalarie.InstanceId;
                ligneRemuneration.IdMSA = msa.InstanceId;
                ligneRemuneration.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                ligneRemuneration.IdentifiantEntrepriseInitial = ligneRemuneration.IdentifiantEntreprise;
                ligneRemuneration.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                ligneRemuneration.IdentifiantEtablissementInitial = ligneRemuneration.IdentifiantEtablissement;
                ligneRemuneration.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                ligneRemuneration.CodeActiviteProfessionnelleInitial = ligneRemuneration.CodeActiviteProfessionnelle;
                ligneRemuneration.IdentifiantSalarie = salarie.NoSSNumero;
                ligneRemuneration.IdentifiantSalarieInitial = ligneRemuneration.IdentifiantSalarie;

                // The management unit from a previous declaration, keyed by establishment and then
                // by employee social-security number, takes priority. The establishment's unit is
                // used when either key is missing.
                if (listeUGsDeclPrecedente.ContainsKey(ligneRemuneration.IdentifiantEtablissement))
                {
                    if (listeUGsDeclPrecedente[ligneRemuneration.IdentifiantEtablissement].ContainsKey(ligneRemuneration.IdentifiantSalarie))
                    {
                        ligneRemuneration.UniteGestionMSA = listeUGsDeclPrecedente[ligneRemuneration.IdentifiantEtablissement][ligneRemuneration.IdentifiantSalarie];
                    }
                    else
                    {
                        ligneRemuneration.UniteGestionMSA = ligneEtablissement.UniteGestionMSA;
                    }
                }
                else
                {
                    ligneRemuneration.UniteGestionMSA = ligneEtablissement.UniteGestionMSA;
                }

                // The Initial value is always the establishment's unit, even when the current
                // value came from a previous declaration. The two can therefore differ from the
                // start, unlike every other pair on this line.
                ligneRemuneration.UniteGestionMSAInitiale = ligneEtablissement.UniteGestionMSA;
                ligneRemuneration.NomSalarie = salarie.Nom;
                ligneRemuneration.NomSalarieInitial = ligneRemuneration.NomSalarie;
                ligneRemuneration.PrenomSalarie = salarie.Prenom;
                ligneRemuneration.PrenomSalarieInitial = ligneRemuneration.PrenomSalarie;
                ligneRemuneration.DateNaissance = salarie.DateNaissance;
                ligneRemuneration.DateNaissanceInitiale = ligneRemuneration.DateNaissance;
                ligneRemuneration.DateDebutPeriode = dateDebut;
                ligneRemuneration.DateDebutPeriodeInitiale = ligneRemuneration.DateDebutPeriode;
                ligneRemuneration.DateFinPeriode = dateFin;
                ligneRemuneration.DateFinPeriodeInitiale = ligneRemuneration.DateFinPeriode;

                // On récupère le calcul
                var calMSAProrataPlafond = calculsMSA.Find(item => item.Code == "MSA_80_PRORATA_PLAFOND");
                var calMSAPMSS = calculsMSA.Find(item => item.Code == "MSA_PMSS");
                var calMSANbHSalarie = calculsMSA.Find(item => item.Code == "MSA_NB_H_PERIODE");
                var calMSASMICFillon = calculsMSA.Find(item => item.Code == "MSA_SMIC_FILLON");
                var calMSASMICTo = calculsMSA.Find(item => item.Code == "MSA_SMIC_TO");
                var calMSAExoZRRZRU = calculsMSA.Find(item => item.Code == "MSA_EXO_ZRR_ZRU");
                var calMSANbJourPeriode = calculsMSA.Find(item => item.Code == "MSA_NB_JRTRAV_PERIODE");

                // The ref argument receives valeurPlafondDifferentPMSS from
                // GetTopNeutralisationPlafond. The caller's flag is therefore overwritten on every
                // call, not accumulated.
                if (GetTopNeutralisationPlafond(dateDebut, dateFin, salarie, ligneRemuneration.IdMSAEntite, calMSAProrataPlafond, calMSAPMSS, ligneEtablissement, lignesSalaries, bulletinsRubriquesEnCours, bulletinsVariablesEnCours, mainManager, ref ligneMSA80ProrataPlafondPresente))
                {
                    // The top is a one-character code: "O" when neutralised, otherwise "N". It is
                    // never left null.
                    ligneRemuneration.TopNeutralisationPlafond = "O";
                }
                else
                {
                    ligneRemuneration.TopNeutralisationPlafond = "N";
                }

                ligneRemuneration.TopNeutralisationPlafondInitial = ligneRemuneration.TopNeutralisationPlafond;

                var valeurMSANbHSalarie = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSANbHSalarie, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                // Hours are stored as an integer in hundredths. Convert.ToInt32 on a decimal
                // rounds half to even, so 151.67 h gives 15167, and 35.125 h gives 3512.5, which
                // becomes 3512.
                ligneRemuneration.NbHeuresPeriode = Convert.ToInt32(valeurMSANbHSalarie * 100);
                ligneRemuneration.NbHeuresPeriodeInitial = ligneRemuneration.NbHeuresPeriode;

                // When the day-count calculation is absent, neither the day count nor its Initial
                // copy is set. Both keep whatever the factory gave them.
                if (calMSANbJourPeriode != null)
                {
                    var valeurMSANbJourPeriode = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSANbJourPeriode, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                    // Days are rounded to a whole number with the same half-to-even rule: 21.5
                    // gives 22, and 20.5 gives 20.
                    ligneRemuneration.NbJoursTravaillesPeriode = Convert.ToInt32(valeurMSANbJourPeriode);
                    ligneRemuneration.NbJoursTravaillesPeriodeInitial = ligneRemuneration.NbJoursTravaillesPeriode;
                }

                // The exemption top is only meaningful when the calculation has elements. A zero
                // result means the exemption is suspended ("O"); any non-zero result, including a
                // negative one, gives "N".
                if (calMSAExoZRRZRU != null && calMSAExoZRRZRU.GetListeElements().Count > 0)
                {
                    var valeurMSAExoZRRZRU = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSAExoZRRZRU, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                    if (valeurMSAExoZRRZRU == decimal.Zero)
                    {
                        ligneRemuneration.TopSuspensionExoneration = "O";
                    }
                    else
                    {
                        ligneRemuneration.TopSuspensionExoneration = "N";
                    }
                }
                else
                {
                    // With no elements, the top is null rather than "N", so the field is left out
                    // instead of being declared as not suspended.
                    ligneRemuneration.TopSuspensionExoneration = null;
                }

                ligneRemuneration.TopSuspensionExonerationInitial = ligneRemuneration.TopSuspensionExoneration;

                // Le montant est soit le smic fillon s'il existe, soit le smic to
                var valeurMSASMICFillon = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSASMICFillon, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                var valeurMSASMICTo = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSASMICTo, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                // The Fillon SMIC wins only when strictly positive. Otherwise the TO SMIC is used,
                // even if it is zero or negative too. Both values are always computed before the
                // choice.
                if (valeurMSASMICFillon > decimal.Zero)
                {
                    ligneRemuneration.MontantSMIC = valeurMSASMICFillon;
                }
                else
                {
                    ligneRemuneration.MontantSMIC = valeurMSASMICTo;
                }

                ligneRemuneration.MontantSMICInitial = ligneRemuneration.MontantSMIC;
            }

            return ligneRemuneration;
        }

        /// <summary>
        /// Crée la ligne MSA pour heures suppréméntaires et complémentaires
        /// </summary>
        /// <param name="dateDebut"> Date de début de la période </param>
        /// <param name="dateFin"> Date de fin de la période </param>
        /// <param name="msa"> Instance MSA </param>
        /// <param name="salarie"> Salarié </param>
        /// <param name="msaSalarie"> Instance MSA salarié </param>
        /// <param name="calculsMSA"> Liste de calculs MSA </param>
        /// <param name="bulletinsEnCours"> Liste des bulletins de la période </param>
        /// <param name="bulletinsRubriquesEnCours"> Liste des bulletins des rubriques de la période </param>
        /// <param name="bulletinsVariablesEnCours"> Liste des bulletins des variables de la période </param>
        /// <param name="ligneEtablissement"> Ligne MSA établissement </param>
        /// <param name="lignesSalaries"> Liste des lignes MSA du salarié </param>
        /// <param name="listeUGsDeclPrecedente"> Liste des UG salarié des précédentes déclarations </param>
        /// <param name="mainManager"> Le manager métier </param>
        /// <returns> Nouvelle ligne </returns>
        private static ILigneMSARemunerationSalaires2 CreerLigneRemunerationHeuresSuppComp(UbiDate dateDebut,
                                                                                            UbiDate dateFin,
                                                                                            IMSA msa,
                                                                                            ISalarie salarie,
                                                                                            IMSASalarie msaSalarie,
                                                                                            List<ICalculMSA> calculsMSA,
                                                                                            List<KeyBulletin> bulletinsEnCours,
                                                                                            ListeBulletinsRubriques bulletinsRubriquesEnCours,
                                                                                            ListeBulletinsVariables bulletinsVariablesEnCours,
                                                                                            ILigneMSAEtablissement ligneEtablissement,
                                                                                            List<ILigneMSAAncetre> lignesSalaries,
                                                                                            Dictionary<string, Dictionary<string, string>> listeUGsDeclPrecedente,
                                                                                            IPaieMainManager mainManager)
        {
            // Stays null, and null is returned, unless all three calculations exist and at least
            // one rate key has a non-zero amount.
            ILigneMSARemunerationSalaires2 ligneRemuneration = null;

            // On vérifie que les 3 calculs sont présents, que le montant existe et que le nombre d'heures existe pour le taux en cours
            var calMSATauxHeureComplementaire = calculsMSA.Find(item => item.Code == "MSA_30_TX_HSUP_COMP");
            var calMSAMontantHeureComplementaire = calculsMSA.Find(item => item.Code == "MSA_30_MT_HSUP_COMP");
            var calMSANbHeureComplementaire = calculsMSA.Find(item => item.Code == "MSA_30_NB_HSUP_COMP");
            if (calMSATauxHeureComplementaire != null && calMSAMontantHeureComplementaire != null && calMSANbHeureComplementaire != null)
            {
                // Maps each two-digit rate key ("01" to "05") to its non-zero overtime amount.
                // Keys are unique by construction, so Add never meets a duplicate.
                Dictionary<string, decimal> tauxMontatComplementaire = new Dictionary<string, decimal>();

                // On y récupère toutes les valeurs pour chaque taux
                decimal valeurMSAMontantHeureComplementaire = default;
                // nbLigne starts at 1 and counts found amounts plus one. The loop therefore stops
                // after four non-zero amounts or after trying key "05", whichever comes first.
                // With amounts on 01 to 04, key 05 is never read. With amounts only on 02 and 05,
                // all five keys are read.
                var nbLigne = 1;
                var rubID = 1;
                var cleTaux = "01";
                bool sortie = false;
                while (!sortie)
                {
                    // The key is zero-padded to two digits because the variable lookup expects
                    // "01", not "1".
                    cleTaux = rubID.ToString().PadLeft(2, '0');
                    valeurMSAMontantHeureComplementaire = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSAMontantHeureComplementaire, cleTaux, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                    // A zero amount skips the key entirely, so its hours are never read or added,
                    // even if hours exist for that rate.
                    if (valeurMSAMontantHeureComplementaire != decimal.Zero)
                    {
                        tauxMontatComplementaire.Add(cleTaux, valeurMSAMontantHeureComplementaire);
                        nbLigne++;
                    }

                    rubID++;
                    sortie = rubID > 5 || nbLigne > 4;
                }

                // The amounts are only used to choose which rates count. They are not copied onto
                // the line; only the hours are declared.
                if (tauxMontatComplementaire.Count > 0)
                {
                    ligneRemuneration = mainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires2();
                    if (ligneRemuneration != null)
                    {
                        ligneRemuneration.IdMSAEntite = msaSalarie.InstanceId;
                        ligneRemuneration.IdMSA = msa.InstanceId;
                        ligneRemuneration.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                        ligneRemuneration.IdentifiantEntrepriseInitial = ligneRemuneration.IdentifiantEntreprise;
                        ligneRemuneration.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                        ligneRemuneration.IdentifiantEtablissementInitial = ligneRemuneration.IdentifiantEtablissement;
                        ligneRemuneration.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                        ligneRemuneration.CodeActiviteProfessionnelleInitial = ligneRemuneration.CodeActiviteProfessionnelle;
                        ligneRemuneration.IdentifiantSalarie = salarie.NoSSNumero;
                        ligneRemuneration.IdentifiantSalarieInitial = ligneRemuneration.IdentifiantSalarie;

                        // Same management-unit rule as the pay-period line: a previous
                        // declaration's unit for this establishment and employee wins, and the
                        // Initial value is always the establishment's unit.
                        if (listeUGsDeclPrecedente.ContainsKey(ligneRemuneration.IdentifiantEtablissement))
                        {
                            if (listeUGsDeclPrecedente[ligneRemuneration.IdentifiantEtablissement].ContainsKey(ligneRemuneration.IdentifiantSalarie))
                            {
                                ligneRemuneration.UniteGestionMSA = listeUGsDeclPrecedente[ligneRemuneration.IdentifiantEtablissement][ligneRemuneration.IdentifiantSalarie];
                            }
                            else
                            {
                                ligneRemuneration.UniteGestionMSA = ligneEtablissement.UniteGestionMSA;
                            }
                        }
                        else
                        {
                            ligneRemuneration.UniteGestionMSA = ligneEtablissement.UniteGestionMSA;
                        }

                        ligneRemuneration.UniteGestionMSAInitial = ligneEtablissement.UniteGestionMSA;
                        ligneRemuneration.NomSalarie = salarie.Nom;
                        ligneRemuneration.NomSalarieInitial = ligneRemuneration.NomSalarie;
                        ligneRemuneration.PrenomSalarie = salarie.Prenom;
                        ligneRemuneration.PrenomSalarieInitial = ligneRemuneration.PrenomSalarie;
                        ligneRemuneration.DateNaissance = salarie.DateNaissance;
                        ligneRemuneration.DateNaissanceInitiale = ligneRemuneration.DateNaissance;
                        ligneRemuneration.DateDebutPeriode = dateDebut;
                        ligneRemuneration.DateDebutPeriodeInitiale = ligneRemuneration.DateDebutPeriode;
                        ligneRemuneration.DateFinPeriode = dateFin;
                        ligneRemuneration.DateFinPeriodeInitiale = ligneRemuneration.DateFinPeriode;

                        // Initialisations des variables
                        ligneRemuneration.TypeRemuneration1 = "30";
                        ligneRemuneration.NbHeuresSupplementaires1 = 0;

                        // Pour chaque clee taux on créé une case dans la ligne
                        decimal valeurMSANbHeureComplementaire;
                        // Hours are read per retained key and summed in hundredths. Each key is
                        // rounded half to even before adding, so 2.5 h and 1.255 h give 250 + 126
                        // = 376. Rounding the total instead would give 375 or 376 depending on the
                        // sum.
                        foreach (var tmc in tauxMontatComplementaire)
                        {
                            valeurMSANbHeureComplementaire = GetValeurUneVariable(salarie, dateDebut, dateFin, calMSANbHeureComplementaire, tmc.Key, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                            ligneRemuneration.NbHeuresSupplementaires1 += Convert.ToInt32(valeurMSANbHeureComplementaire * 100);
                        }

                        // The Initial copy is taken only after the loop, so it holds the summed
                        // total rather than the zero set before it.
                        ligneRemuneration.NbHeuresSupplementaires1Initial = ligneRemuneration.NbHeuresSupplementaires1;
                    }
                }
            }

            return ligneRemuneration;
        }
        #endregion
    }
}
