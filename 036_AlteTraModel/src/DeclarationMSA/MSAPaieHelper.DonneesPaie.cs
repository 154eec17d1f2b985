using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Outils;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Aide à la gestion globale des éléments pour la déclaration MSA
    /// </summary>
    public static partial class MSAPaieHelper
    {
        #region Méthodes privées

        /// <summary>
        /// Retourne la valeur DADSU corespondante à la demande
        /// </summary>
        /// <param name="nomPropriete">Le nom de la propriété</param>
        /// <param name="dateDemandee">La date demandée</param>
        /// <param name="valeursDADSU">La liste des valeurs DADSU du salarié pour la période</param>
        /// <returns>une valeur DADSU ou null</returns>
        private static DADSUPaieHelper.ValeurDADSU GetValeurDadsu(string nomPropriete, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDADSU)
        {
            DADSUPaieHelper.ValeurDADSU valeurTrouvee = null;
            DADSUPaieHelper.ValeurDADSU valeurCouranteTrouvee = null;

            var listeValeurDADSU = new List<DADSUPaieHelper.ValeurDADSU>(valeursDADSU.Count);
            listeValeurDADSU.AddRange(valeursDADSU);
            // The copy keeps the caller's list in its own order while it is sorted here from the
            // most recent value to the oldest. A null or empty input gives an empty copy, so the
            // method returns null.
            listeValeurDADSU.Sort(CompareValeursDadsuChronologiqueInverse);

            // The scan keeps the rules below. An entry with no end date is the current value. An
            // entry whose end date is on or after the requested date is a candidate. Each later
            // candidate replaces the one before, so the last one kept is the oldest entry still
            // valid at the date. The first entry that ended before the date stops the scan,
            // because every entry after it in this order is older.
            foreach (DADSUPaieHelper.ValeurDADSU element in listeValeurDADSU)
            {
                if (element.Numero == nomPropriete)
                {
                    if (element.DateFinValidite == null)
                    {
                        //Valeur en cours
                        valeurCouranteTrouvee = element;
                    }
                    else if (element.DateFinValidite != null && PaieOutils.CompareNullableProperty(element.DateFinValidite, dateDemandee) >= 0)
                    {
                        //Valeur candidate
                        valeurTrouvee = element;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // The current value is used only when no dated entry covers the requested date. If
            // neither exists, the result is null.
            if (valeurTrouvee == null)
            {
                //Si aucune valeur antérieure a été trouvée on prend la valeur courante.
                valeurTrouvee = valeurCouranteTrouvee;

            }

            return valeurTrouvee;
        }

        /// <summary>
        /// Retourne l'élément historique voulu (ou null si non trouvé)
        /// </summary>
        /// <param name="listeHistoriquePoste">Liste historique des postes d'un salarié</param>
        /// <param name="nomPropriete">Nom de la propriété</param>
        /// <returns>l'élément historique voulu (ou null si non trouvé)</returns>
        private static ISalariePosteHistorique GetElementHistorique(UbiList<ISalariePosteHistorique> listeHistoriquePoste, string nomPropriete)
        {
            ISalariePosteHistorique elementVoulu = null;

            // The first entry with the property name is returned. Later entries with the same name
            // are ignored, and when none matches the result is null.
            foreach (ISalariePosteHistorique element in listeHistoriquePoste)
            {
                if (element.NomPropriete == nomPropriete)
                {
                    elementVoulu = element;
                    break;
                }
            }
            return elementVoulu;
        }

        /// <summary>
        /// Retourne l'élement complémentaire pour un salarié à une date donnée
        /// </summary>
        /// <param name="msa">La déclaration</param>
        /// <param name="salarie">Le salarié</param>
        /// <param name="msaSalarie">Le salarié MSA</param>
        /// <param name="ligneEtablissement">La ligne d'établissement</param>
        /// <param name="lignesElementsCompl">Les lignes des éléments complémentaires</param>
        /// <param name="lignesSalarie">Les lignes du salarié</param>
        /// <param name="dateEffet">La date d'effet demandée</param>
        /// <param name="mainManager">Le manager de données</param>
        /// <returns>l'élement complémentaire</returns>
        private static ILigneMSASituationEltsComplementaires GetElementContratComplementaire(IMSA msa, ISalarie salarie, IMSASalarie msaSalarie, ILigneMSAEtablissement ligneEtablissement, Dictionary<UbiDate, ILigneMSASituationEltsComplementaires> lignesElementsCompl, List<ILigneMSAAncetre> lignesSalarie, UbiDate dateEffet, IPaieMainManager mainManager)
        {
            ILigneMSASituationEltsComplementaires elements = null;
            // The dictionary keyed on the effective date makes sure there is only one line per
            // date. A new line goes into the dictionary and into the employee's lines together, so
            // the two stay aligned.
            if (!lignesElementsCompl.TryGetValue(dateEffet, out elements))
            {
                elements = CreerElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement, mainManager);

                //On calcule la date d'effet
                elements.DateEffet = dateEffet;
                // The initial effective date keeps the date given at creation, even if DateEffet
                // is changed later.
                elements.DateEffetInitiale = elements.DateEffet;
                lignesElementsCompl.Add(dateEffet, elements);
                lignesSalarie.Add(elements);
            }
            return elements;
        }

        /// <summary>
        /// Retourne l'élément contrat pour un salarié à une date donnée
        /// </summary>
        /// <param name="dateEffet">La date d'effet</param>
        /// <param name="msa">La déclaration</param>
        /// <param name="msaSalarie">Le salarié MSA</param>
        /// <param name="salarie">Le salarié</param>
        /// <param name="ligneEtablissement">La ligne d'établissement</param>
        /// <param name="lignesElements">Les lignes des éléments</param>
        /// <param name="lignesSalaries">Les lignes des salariés</param>
        /// <param name="mainManager">Le manager de données    </param>
        private static ILigneMSASituationEltsContrat GetEltsContrat(UbiDate dateEffet, IMSA msa, IMSASalarie msaSalarie, ISalarie salarie, ILigneMSAEtablissement ligneEtablissement, Dictionary<UbiDate, ILigneMSASituationEltsContrat> lignesElements, List<ILigneMSAAncetre> lignesSalaries, IPaieMainManager mainManager)
        {
            ILigneMSASituationEltsContrat lignes = null;
            // As with the complementary elements, there is one contract line per effective date. A
            // new line is added both to the dictionary and to the employee's lines.
            if (!lignesElements.TryGetValue(dateEffet, out lignes))
            {
                //la ligne n'existe pas encore, il faut la créer
                lignes = CreeLigneEltContrat(dateEffet, msa, msaSalarie, salarie, ligneEtablissement, mainManager);
                lignesElements.Add(dateEffet, lignes);
                lignesSalaries.Add(lignes);
            }

            return lignes;
        }

        /// <summary>
        /// Retourne l'élément de facteurs de risque de pénibilité pour un salarié à une date donnée
        /// </summary>
        /// <param name="msa">La déclaration</param>
        /// <param name="salarie">Le salarié</param>
        /// <param name="msaSalarie">Le salarié MSA</param>
        /// <param name="ligneEtablissement">La ligne d'établissement</param>
        /// <param name="lignesSalarie">Les lignes du salarié</param>
        /// <param name="mainManager">Le manager de données</param>
        /// <returns>l'élement complémentaire</returns>
        private static ILigneMSAFacteurRisquePenibilite GetFacteursRisquesPenibilite(
            IMSA msa, ISalarie salarie, IMSASalarie msaSalarie, ILigneMSAEtablissement ligneEtablissement,
            List<ILigneMSAAncetre> lignesSalarie, IPaieMainManager mainManager)
        {
            // No lookup is done here. Each call creates a new line and adds it to the employee's
            // lines.
            var elements = CreerFacteursRisquesPenibilite(msa, salarie, msaSalarie, ligneEtablissement, mainManager);
            lignesSalarie.Add(elements);
            return elements;
        }

        /// <summary>
        /// Retourne la ligne d'établissement
        /// </summary>
        /// <param name="salariePoste">Le poste du salarié</param>
        /// <param name="dateEffet">La date d'effet</param>
        /// <param name="lignesEtablissement">Les lignes des établissements</param>
        /// <param name="etablissementsSalarie">Les établissements du salarié</param>
        private static ILigneMSAEtablissement GetLigneEtablissement(ISalariePoste salariePoste, UbiDate dateEffet, List<ILigneMSAEtablissement> lignesEtablissement, Dictionary<Guid, IEtablissement> etablissementsSalarie)
        {

            //On rajoute l'établissement à la liste
            IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateEffet);
            // The establishment is recorded for the employee even when no matching declaration
            // line exists.
            if (!etablissementsSalarie.ContainsKey(etablissement.InstanceId))
            {
                etablissementsSalarie.Add(etablissement.InstanceId, etablissement);
            }
            //Cas particulier on ne doit pas mettre en doublon les établissements
            ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find(item => item.Code == etablissement.Code);
            return ligneEtablissement;

        }

        /// <summary>
        /// Retourne la liste des rubriques du bulletin courant pour un établissement donné
        /// </summary>
        /// <param name="bulletinsRubriquesEnCours">Les éléments de bulletins en cours</param>
        /// <param name="codeEtablissement">Le code de l'établissement</param>
        /// <param name="salariePoste">Les postes</param>
        private static ListeBulletinsRubriques GetBulletinsRubriquesPourUnEtablissement(ListeBulletinsRubriques bulletinsRubriquesEnCours, string codeEtablissement, ISalariePoste salariePoste)
        {
            ListeBulletinsRubriques bulletinsRubriquesEnCoursFiltrees = new ListeBulletinsRubriques();

            foreach (LigneBulletinRubrique ligneBulletin in bulletinsRubriquesEnCours)
            {
                // A payslip line is assigned to the establishment in force on the end date of its
                // payslip. Lines with no establishment at that date are dropped.
                IEtablissement etablissement = salariePoste.GetEtablissementAtDate(ligneBulletin.Key.DateFin);
                if (etablissement != null && etablissement.Code == codeEtablissement)
                {
                    bulletinsRubriquesEnCoursFiltrees.Add(ligneBulletin);
                }
            }

            return bulletinsRubriquesEnCoursFiltrees;
        }

        /// <summary>
        /// Retourne la liste des variables du bulletin courant pour un établissement donné
        /// </summary>
        /// <param name="bulletinsVariablesEnCours">Les éléments de bulletins en cours</param>
        /// <param name="codeEtablissement">Le code de l'établissement</param>
        /// <param name="salariePoste">Les postes</param>
        private static ListeBulletinsVariables GetBulletinsVariablesPourUnEtablissement(ListeBulletinsVariables bulletinsVariablesEnCours, string codeEtablissement, ISalariePoste salariePoste)
        {
            ListeBulletinsVariables bulletinsVariablesEnCoursFiltrees = new ListeBulletinsVariables();

            foreach (LigneBulletinVariable ligneBulletin in bulletinsVariablesEnCours)
            {
                // A variable line is assigned to the establishment in force on the end date of its
                // payslip. Lines with no establishment at that date are dropped.
                IEtablissement etablissement = salariePoste.GetEtablissementAtDate(ligneBulletin.Key.DateFin);
                if (etablissement != null && etablissement.Code == codeEtablissement)
                {
                    bulletinsVariablesEnCoursFiltrees.Add(ligneBulletin);
                }
            }

            return bulletinsVariablesEnCoursFiltrees;
        }

        /// <summary>
        /// Retourne les rubriques d'un bulletin
        /// </summary>
        /// <param name="bulletinsRubriquesEnCours">Rubriques en cours</param>
        /// <param name="keyBulletin"> Clef du bulletin</param>
        private static ListeBulletinsRubriques GetBulletinsRubriques(ListeBulletinsRubriques bulletinsRubriquesEnCours, KeyBulletin keyBulletin)
        {
            ListeBulletinsRubriques bulletins = new ListeBulletinsRubriques();
            // A null key gives an empty list instead of matching lines.
            if (keyBulletin != null)
            {
                foreach (LigneBulletinRubrique ligne in bulletinsRubriquesEnCours)
                {
                    if (ligne.Key == keyBulletin)
                        bulletins.Add(ligne);
                }
            }
            return bulletins;
        }

        /// <summary>
        /// Retourne les variables d'un bulletin
        /// </summary>
        /// <param name="bulletinsVariableEnCours">Les variables en cours</param>
        /// <param name="keyBulletin">Clef du bulletin</param>
        private static ListeBulletinsVariables GetBulletinsVariablesEnCours(ListeBulletinsVariables bulletinsVariableEnCours, KeyBulletin keyBulletin)
        {
            ListeBulletinsVariables bulletins = new ListeBulletinsVariables();
            // A null key gives an empty list.
            if (keyBulletin != null)
            {
                foreach (LigneBulletinVariable ligne in bulletinsVariableEnCours)
                {
                    if (ligne.Key == keyBulletin)
                        bulletins.Add(ligne);
                }
            }
            return bulletins;
        }

        /// <summary>
        /// Retourne la date de début de contrat de travail
        /// A null si le contrat travail est null
        /// </summary>
        /// <param name="contratTravail">Contrat de travail d'un salarié (peut être null)</param>
        /// <param name="dateDemandee">Date dont la date de début de contrat de travail, en cours dans la période de la déclaration MSA, sera la valeur retournée</param>
        private static UbiDate GetDateDebutContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee)
        {
            UbiDate dateDebut = null;
            if (contratTravail != null)
            {
                dateDebut = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.DateDebut,
                                                            dateDemandee, contratTravail.SalarieContratTravailDSNHistoriques)
                    as UbiDate;

                // When the contract has no dated start value at the requested date, its current
                // start date is used. A null contract gives null.
                if (dateDebut == null)
                    dateDebut = contratTravail.DateDebut;
            }

            return dateDebut;
        }


        /// <summary>
        /// Détermine si le salarié doit avoir la ligne 13, et la case à cocher ligne 82
        /// </summary>
        /// <param name="valeurRemunerationTheorique">Valeur de la rémunération de référence</param>
        /// <param name="salarie">salarié en cours de traitement</param>
        /// <param name="dateDebut">Date de début de période de la MSA</param>
        /// <param name="dateFin">Date de fin de période de la MSA</param>
        /// <param name="calculMsa01">Classe de calcul des valeurs de la MSA</param>
        /// <param name="ligne13Existe">Indique si la ligne 13 existe (out)</param>
        /// <param name="ligne82Existe">Indique si la ligne 82 existe (out)</param>
        /// <param name="bulletinsRubriquesEnCours">bulletins rubriques en cours</param>
        /// <param name="bulletinsVariablesEnCours">bulletins variables en cours</param>
        private static void RemTheoriqueSuperieureRemBrut(decimal valeurRemunerationTheorique, ISalarie salarie, UbiDate dateDebut, UbiDate dateFin, ICalculMSA calculMsa01,
                ref bool ligne13Existe, ref bool ligne82Existe, ListeBulletinsRubriques bulletinsRubriquesEnCours, ListeBulletinsVariables bulletinsVariablesEnCours)
        {
            // On récupère la rémunération brut soumise à cotisations pour l'assiette 01
            var valeurRemunerationBrute = GetValeurUneVariable(salarie, dateDebut, dateFin, calculMsa01, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

            // When the theoretical amount equals the gross amount, line 13 is present but line 82
            // is not. For example, 1500 against 1500 gives 13 = true and 82 = false, while 1600
            // against 1500 sets both to true.
            ligne13Existe = valeurRemunerationTheorique >= valeurRemunerationBrute;
            ligne82Existe = valeurRemunerationTheorique > valeurRemunerationBrute;
        }

        /// <summary>
        /// Détermine si des suspensions de contrats existent sur une période
        /// </summary>
        /// <param name="listeSuspensions">La liste des suspensions de contrats</param>
        /// <param name="dateDeb">La date de début de la période</param>
        /// <param name="dateFin">La date de fin de la période</param>
        private static bool SuspensionDansPeriode(List<ILigneMSASituationSuspensionContrat> listeSuspensions, UbiDate dateDeb, UbiDate dateFin)
        {
            bool res = false;

            foreach (ILigneMSASituationSuspensionContrat susp in listeSuspensions)
            {
                // Both ends are inclusive. A suspension that ends on the first day of the period,
                // or starts on its last day, counts as overlapping. The loop stops at the first
                // overlap, and an empty list gives false.
                if ((PaieOutils.CompareNullableProperty(susp.DateDebutSuspension, dateFin) <= 0) && (PaieOutils.CompareNullableProperty(susp.DateFinSuspension, dateDeb) >= 0))
                {
                    res = true;
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Détermine la valeur des variables de la pénibilité à la date d'effet en fonction des valeurs DADSU
        /// </summary>
        /// <param name="dateEffet">Date effet de la note</param>
        /// <param name="valeursDADSU">Liste des valeurs issues des éléments DADSU</param>
        /// <param name="codePenibilite1">Valeur de la variable CODE_PENIBILITE_1</param>
        /// <param name="codePenibilite2">Valeur de la variable CODE_PENIBILITE_2</param>
        /// <param name="codePenibilite3">Valeur de la variable CODE_PENIBILITE_3</param>
        /// <param name="codePenibilite4">Valeur de la variable CODE_PENIBILITE_4</param>
        /// <param name="codePenibilite5">Valeur de la variable CODE_PENIBILITE_5</param>
        /// <param name="codePenibilite6">Valeur de la variable CODE_PENIBILITE_6</param>
        /// <param name="codePenibilite7">Valeur de la variable CODE_PENIBILITE_7</param>
        /// <param name="codePenibilite8">Valeur de la variable CODE_PENIBILITE_8</param>
        /// <param name="codePenibilite9">Valeur de la variable CODE_PENIBILITE_9</param>
        /// <param name="codePenibilite10">Valeur de la variable CODE_PENIBILITE_10</param>
        private static bool GetValeursVariablesPenibilite(UbiDate dateEffet, List<DADSUPaieHelper.ValeurDADSU> valeursDADSU,
            ref string codePenibilite1, ref string codePenibilite2, ref string codePenibilite3, ref string codePenibilite4, ref string codePenibilite5,
            ref string codePenibilite6, ref string codePenibilite7, ref string codePenibilite8, ref string codePenibilite9, ref string codePenibilite10)
        {
            // A ref parameter is written only when its code has a non-empty value at the date.
            // Otherwise the caller's value is left unchanged. The result is true as soon as at
            // least one of the ten codes is filled.
            var ligneInformée = false;

            DADSUPaieHelper.ValeurDADSU valeur;

            valeur = GetValeurDadsu("CODE_PENIBILITE_1", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite1 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_2", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite2 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_3", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite3 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_4", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite4 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_5", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite5 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_6", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite6 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_7", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite7 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_8", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite8 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_9", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite9 = valeur.Valeur;
            }

            valeur = GetValeurDadsu("CODE_PENIBILITE_10", dateEffet, valeursDADSU);
            if (valeur != null && !string.IsNullOrEmpty(valeur.Valeur))
            {
                ligneInformée = true;
                codePenibilite10 = valeur.Valeur;
            }
            return ligneInformée;
        }

        /// <summary>
        /// Retourne le contrat du salarié à une date donnée.
        /// </summary>
        /// <param name="salariePoste">Poste du salarié</param>
        /// <param name="dateEffet">Date de désir</param>
        /// <param name="mainManager">Main Manager</param>
        private static IContrat GetContratAtDate(ISalariePoste salariePoste, UbiDate dateEffet, IPaieMainManager mainManager)
        {
            // The contract recorded at the date is preferred. The poste's current contract is used
            // only when no dated value exists, and with neither of them the result is null.
            var idContrat = salariePoste.GetValeurAtDate(
                CstSalariePoste.IdContrat,
                dateEffet,
                null) as Guid?;

            Guid? idContratRecherche = null;

            if (!idContrat.HasValue)
            {
                if (salariePoste.IdContrat.HasValue)
                {
                    idContratRecherche = salariePoste.IdContrat.Value;
                }
            }
            else
            {
                idContratRecherche = idContrat.Value;
            }
            if (idContratRecherche.HasValue)
            {
                return PaieQueriesHelper.GetContrat(idContratRecherche.Value, mainManager);
            }
            return null;
        }

        /// <summary>
        /// Retourne le nombre de jours entre deux dates
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        private static int GetNbJours(UbiDate dateDebut, UbiDate dateFin)
        {
            // The first date is left out. The same day gives 0 and consecutive days give 1. A
            // start after the end gives a negative count.
            return (dateFin.ToDateTime() - dateDebut.ToDateTime()).Days;
        }

        /// <summary>
        /// Retourne le code du motif de rupture du contrat de travail du bulletin
        /// </summary>
        /// <param name="contratDSN">Le contrat DSN</param>
        /// <param name="listeContratsPeriode">La liste des contrats de la période</param>
        /// <param name="msa">La déclaration</param>
        /// <param name="salariePoste">Le poste</param>
        /// <param name="motifRupturePaie">Le motif de rupture de paie</param>
        /// <param name="mainManager">Le manager de données</param>
        /// <returns>code du motif de rupture du contrat de travail du bulletin</returns>
        private static string GetMotifRupture(ISalarieContratTravailDSN contratDSN, UbiList<ISalarieContratTravailDSN> listeContratsPeriode, IMSA msa, ISalariePoste salariePoste, string motifRupturePaie, IPaieMainManager mainManager)
        {
            string codeMsaMotifRupture = null;
            // With no rupture date, or no contract found at that date, the method returns null
            // rather than a code.
            if (contratDSN.DateRupture != null)
            {
                IContrat contrat = GetContratAtDate(salariePoste, contratDSN.DateRupture, mainManager);
                if (contrat != null)
                {
                    ///- Démission ou départ volontaire du salarié  220 
                    ///- Licenciement pour motif personnel non fautif, démission légitime   160 
                    ///- Licenciement pour motif personnel, fautif grave ou lourd, départ volontaire    180 
                    ///- Fin de contrat en CDI  050 
                    ///- Fin de mission intérim    060 
                    ///- Rupture de la période d’essai à l’initiative du salarié    070 
                    ///- Rupture anticipée CDD    080 
                    ///- Résiliation judiciaire (dont départ involontaire)  090 
                    ///- Licenciement économique 200 
                    ///- Force majeure    110 
                    ///- Inaptitude constatée par le médecin du travail    130 
                    ///- Accord entre les deux parties   210 
                    ///- Autre motif. 230
                    if (motifRupturePaie == "87")
                    {
                        codeMsaMotifRupture = _codeMSAMotifRuptureMotifPersonnelFauteGrave;
                    }
                    else if (motifRupturePaie == "14" || motifRupturePaie == "25")
                    {
                        codeMsaMotifRupture = _codeMSAMotifRuptureMotifEconomique;
                    }
                    else if (motifRupturePaie == "43")
                    {
                        codeMsaMotifRupture = _codeMSAMotifRuptureAccordEntreParties;
                    }
                    else if (motifRupturePaie == "59")
                    {
                        codeMsaMotifRupture = _codeMSAMotifRuptureDémission;
                    }
                    else if (motifRupturePaie == "91" || motifRupturePaie == "92")
                    {
                        /// - 91 - 92 Fin de commande des VRP
                        codeMsaMotifRupture = _codeMSAMotifRuptureMotifPersonnelNonFautif;
                    }
                    else if (motifRupturePaie == "95")
                    {
                        /// - 95 : Mise à la retraite
                        codeMsaMotifRupture = _codeMSAMotifRuptureMotifPersonnelFauteGrave;
                    }
                    else if (motifRupturePaie == "83")
                    {
                        /// -83 : Cas de force majeure
                        codeMsaMotifRupture = _codeMSAMotifRuptureForceMajeure;
                    }
                    else if (motifRupturePaie == "84")
                    {
                        codeMsaMotifRupture = _codeMSAMotifRuptureAccordEntreParties;
                    }
                    else if (motifRupturePaie == "33")
                    {
                        /// - 33 Inaptitude médicale constatée par le médecin du travail
                        codeMsaMotifRupture = _codeMSAMotifRuptureInaptitudeConstateeMedecinTravail;
                    }
                    else if (motifRupturePaie == "31" || String.IsNullOrEmpty(motifRupturePaie))
                    {
                        /// - 31 : Licenciement - Droit à l'indemnité de licenciement ou de rupture ou motif null

                        if (contrat.Code == "02" || contrat.Code == "04" ||
                            contrat.Code == "05" || contrat.Code == "27" || contrat.Code == "28")
                        {
                            // TimeSpan.Days counts whole days and leaves out the first date. A
                            // rupture on the last day of the period gives 0, and a rupture the day
                            // before gives 1. The search for a following contract runs only when
                            // the rupture falls strictly before the end of the declaration and the
                            // period holds more than one contract.
                            var nbJours = GetNbJours(contratDSN.DateRupture, msa.DateFin);
                            if (nbJours > 0 && listeContratsPeriode.Count > 1)
                            {
                                foreach (ISalarieContratTravailDSN contratPrecedent in listeContratsPeriode)
                                {
                                    // Only other contracts that start after the rupture date are
                                    // looked at. Their start date is read as it stands at the end
                                    // of the declaration.
                                    if (contratPrecedent != contratDSN && PaieOutils.CompareNullableProperty(contratDSN.DateRupture, GetDateDebutContratTravail(contratPrecedent, msa.DateFin)) < 0)
                                    {
                                        var contratTrouve = GetContratAtDate(salariePoste, GetDateDebutContratTravail(contratPrecedent, msa.DateFin), mainManager);
                                        if (contratTrouve != null && contratTrouve.Code == "01")
                                        {
                                            //fin de contrat au lendemain de la date de rupture du contrat de travail.
                                            var nb = GetNbJours(contratDSN.DateRupture, contratPrecedent.DateDebut);
                                            if (nb == 1)
                                            {
                                                ///- Autre motif. 230
                                                codeMsaMotifRupture = _codeMSAMotifRuptureAutreMotif;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // No following contract matched, so this branch falls back to the end
                            // of an open-ended contract.
                            if (String.IsNullOrEmpty(codeMsaMotifRupture))
                            {
                                ///- Fin de contrat en CDI    050
                                codeMsaMotifRupture = _codeMSAMotifRuptureFinCDI;
                            }
                        }
                    }
                    else if (motifRupturePaie == "32")
                    {
                        codeMsaMotifRupture = _codeMSAMotifRuptureFinMissionIntérim;
                    }
                    else if (motifRupturePaie == "34" || motifRupturePaie == "35")
                    {
                        /// - 34 - 35 : Rupture de la période d'essai (code motif paie)
                        codeMsaMotifRupture = _codeMSAMotifRuptureFinPeriodeEssai;
                    }
                    else if (motifRupturePaie == "36" || motifRupturePaie == "37" || motifRupturePaie == "94" ||
                            motifRupturePaie == "95" || motifRupturePaie == "96" || motifRupturePaie == "97")
                    {
                        /// - 36 - 37 - 94 - 95 - 96 - 97 : Fins de CDD
                        codeMsaMotifRupture = _codeDSNMotifRuptureRuptureAnticipee;
                    }
                    else if (motifRupturePaie == "82")
                    {
                        /// - Résiliation judiciaire (dont départ involontaire)  090 
                        codeMsaMotifRupture = _codeMSAMotifRuptureResiliationJudiciaire;
                    }

                    // Any payroll code not handled above, including one whose branch left the
                    // result empty, is sent as another reason. Once a contract is found, the
                    // method never returns empty.
                    if (String.IsNullOrEmpty(codeMsaMotifRupture))
                    {
                        /// - Autre motif. 230
                        codeMsaMotifRupture = _codeMSAMotifRuptureAutreMotif;
                    }
                }
            }
            return codeMsaMotifRupture;
        }

        /// <summary>
        /// Retourne true, si le calcul appartient à la liste fournie (à l'emplacement 70) ou que le calcul
        /// correspond à une liste qu'il faut prendre en compte à partir d'une date donnée
        /// </summary>
        /// <param name="msa">La déclaration MSA</param>
        /// <param name="codeCalculAssiette">Le code du calcul d'assiette</param>
        private static bool CalculAPrendreEnCompte(IMSA msa, string codeCalculAssiette)
        {
            var aPrendreEnCompte = true;
            // Assiette calculations of any other type are always kept. For type "70", exactly one
            // calculation code is kept, and which one depends on whether the declaration ends by
            // the threshold date. All other type-70 codes are dropped.
            if (GetTypeElementCalcul(codeCalculAssiette) == "70")
            {
                // Pour les déclarations se terminant au plus tard le 30/06/2016 on n'envoie pas les mêmes éléments
                if (msa.DateFin.CompareTo(new UbiDate(2016, 6, 30)) <= 0)
                {
                    aPrendreEnCompte = codeCalculAssiette.CompareTo(Calcul70AvantNorme3Trimestre2016) == 0;
                }
                else
                {
                    aPrendreEnCompte = codeCalculAssiette.CompareTo(Calcul70ApresNorme3Trimestre2016) == 0;
                }

            }
            return aPrendreEnCompte;
        }

        #endregion
    }
}
