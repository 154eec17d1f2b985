using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;

namespace AlteTra.Model.Declarations
{
    /// <summary>
    /// Liste des modifications de Rubriques de préparation DSN saisies dans les bulletins.
    /// </summary>
    [Serializable]
    public class RubriquesPeriodesRegularisationSaisies : List<DSNRubriquePeriodeRegularisationSaisies>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public RubriquesPeriodesRegularisationSaisies()
        {
        }

        /// <summary>
        /// Date de debut de la période du Bulletin de paie.
        /// </summary>
        public UbiDate DateDebutPremierBulletin()
        {
            // Returns null for an empty list, so callers must check before using the date.
            if (Count == 0)
                return null;
            // The scan starts from the first item's start date. An item whose end date falls
            // before that date then supplies its own start date.
            UbiDate dateDebut = this[0].DebutPeriodeRegularisation;
            foreach (DSNRubriquePeriodeRegularisationSaisies r in this)
            {
                if (r.FinPeriodeRegularisation < dateDebut)
                    dateDebut = r.DebutPeriodeRegularisation;
            }
            return dateDebut;
        }

        /// <summary>
        /// Date de fin de la période du Bulletin de paie.
        /// </summary>
        public UbiDate DateFinDernierBulletin()
        {
            // Starts at null, so an empty list returns null.
            UbiDate dateFin = null;
            foreach (DSNRubriquePeriodeRegularisationSaisies r in this)
            {
                // Every item is compared with the current value, starting from null; for a
                // non-empty list the latest end date is returned.
                if (r.FinPeriodeRegularisation > dateFin)
                    dateFin = r.FinPeriodeRegularisation;
            }
            return dateFin;
        }

        /// <summary>
        /// Détermine la liste des régularisations qui intéressent le bulletin en cours.
        /// </summary>
        /// <param name="bulletin">bulletin en cours</param>
        /// <returns> une liste éventuellement vide</returns>
        public List<DSNRubriquePeriodeRegularisationSaisies> BulletinDansRegularisations( IBulletin bulletin)
        {
            List<DSNRubriquePeriodeRegularisationSaisies> regularisations = new List<DSNRubriquePeriodeRegularisationSaisies>();
            foreach (DSNRubriquePeriodeRegularisationSaisies r in this)
            {
                // Matches when either the payslip's start date or its end date falls within the
                // period, both bounds included. Example: a payslip from 25 Jan to 5 Feb matches a
                // January item.
                if ((bulletin.DateDebut >= r.DebutPeriodeRegularisation && bulletin.DateDebut <= r.FinPeriodeRegularisation)
                    || (bulletin.DateFin >= r.DebutPeriodeRegularisation && bulletin.DateFin <= r.FinPeriodeRegularisation))
                {
                    // Si l'attribut date de declaration du bulletin a pour valeur null, ca signifie qu'on est en calcul ou en edition du bulletin, on le prend donc en compte, dans la regularisation
                    // Autrement, s'il n'est pas, null, c'est qu'on a fait un calcul avant d'imprimer le bulletin, c'est dans ce cas uniquement qu'on prend ce bulletin dans les régularisations.
                    if (bulletin.DateDeclarationPaie == null || (bulletin.DateDeclarationPaie.Month == bulletin.DateFin.Month && bulletin.DateDeclarationPaie.Year == bulletin.DateFin.Year))
                        regularisations.Add(r);
                }
            }
            // Never null; an empty list means no item applies.
            return regularisations;
        }

        /// <summary>
        /// Détermine la régularisation qui intéresse le bulletin en cours.
        /// </summary>
        /// <param name="bulletinId">Id du bulletin en cours.</param>
        /// <returns>le régularisation  trouvée, null sinon</returns>
        public DSNRubriquePeriodeRegularisationSaisies BulletinDansRegularisations(Guid bulletinId)
        {
            foreach (DSNRubriquePeriodeRegularisationSaisies regularisation in this)
            {
                // Find returns Guid.Empty when no element matches, which the test below relies on.
                var bulletin = regularisation.BulletinsId.Find(
                delegate(System.Guid idBulletin)
                { return idBulletin == bulletinId; });
                // The first item listing the payslip is returned; later duplicates are ignored.
                if (bulletin != Guid.Empty)
                    return regularisation;
            }

            return null;
        }

        /// <summary>
        /// Détermine la régularisation qui intéresse le bulletin en cours.
        /// </summary>
        /// <param name="bulletinId">Id du bulletin en cours.</param>
        /// <returns>le régularisation  trouvée, null sinon</returns>
        public DSNRubriquePeriodeRegularisationSaisies BulletinDansRegularisationsUniquement(Guid bulletinId)
        {
            // Walks the list in order and returns the first item whose BulletinsId contains this
            // payslip.
            foreach (DSNRubriquePeriodeRegularisationSaisies regularisation in this)
            {
                var bulletin = regularisation.BulletinsId.Find(
                delegate(System.Guid idBulletin)
                { return idBulletin == bulletinId; });
                // An empty Guid as the payslip id can never be reported as found, even if it is in
                // the list.
                if (bulletin != Guid.Empty)
                    return regularisation;
            }

            return null;
        }


        /// <summary>
        /// Retourne la liste des variables de regularisation pour lesquelles il y a des rubriques variable dans le bulletin
        /// </summary>
        /// <param name="bulletinId">Id du bulletin courant</param>
        /// <returns>Liste des variables de regularisation utilisees dans le bulletin</returns>
        public List<string> CodesCalculRegularisationsPourBulletins (Guid bulletinId)
        {
            // Codes are kept in first-seen order and each appears only once, even if several items
            // share it.
            var codeVariables = new List<string>();

            foreach (DSNRubriquePeriodeRegularisationSaisies regularisation in this)
            {
                var bulletin = regularisation.BulletinsId.Find(
                    delegate(System.Guid idBulletin)
                    { return idBulletin == bulletinId; });
                // The Contains check stops a DSN code from being added twice when several items
                // cover the same payslip.
                if (bulletin != Guid.Empty && !codeVariables.Contains(regularisation.CodeRubriqueDSN))
                    codeVariables.Add(regularisation.CodeRubriqueDSN);
            }

            return codeVariables;
        }


        /// <summary>
        /// Renvoi true si la rubrique variable paie existe dans la liste des regularisations
        /// </summary>
        /// <param name="rubriquePaie"> Rubrique de la paie</param>
        /// <returns>Bool</returns>
        public bool RubriqueVariablePaieExiste(string rubriquePaie)
        {
            foreach (DSNRubriquePeriodeRegularisationSaisies r in this)
            {
                // Compares against the payroll item field, not the DSN code, using ordinal string
                // equality.
                if (r.RubriqueConstantePaie == rubriquePaie)
                    return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Modification d'une rubrique de préparation DSN saisie dans les bulletins.
    /// Tmmobile au sein de cette liste : le code rubrique ou la rubrique dans la paie.
    /// </summary>
    [Serializable]
    public class DSNRubriquePeriodeRegularisationSaisies
    {
        /// <summary>
        /// Code rubrique DSN.
        /// </summary>
        public string CodeRubriqueDSN { get; set; }

        /// <summary>
        /// Rubrique variable concernée.
        /// </summary>
        public string RubriqueConstantePaie { get; set; }

        /// <summary>
        /// Début de la periode de régularisation.
        /// </summary>
        public UbiDate DebutPeriodeRegularisation { get; set; }

        /// <summary>
        /// Fin de la periode de régularisation.
        /// </summary>
        public UbiDate FinPeriodeRegularisation { get; set; }

        /// <summary>
        /// Liste des bulletins pour lesquels la rubrique variable est saisie.
        /// </summary>
        public List<Guid> BulletinsId { get; set; }

        /// <summary>
        /// Détecte si l'on est sur la meme période.
        /// </summary>
        /// <param name="rubriquePaie">rubrique DSN</param>
        /// <param name="dateDebut">date début à tester</param>
        /// <param name="dateFin">date fin à tester</param>
        public bool MemePeriode(string rubriquePaie, UbiDate dateDebut, UbiDate dateFin)
        {
            // Dates are compared with the UbiDate == operator, and rubriquePaie is checked against
            // the payroll item field.
            return RubriqueConstantePaie == rubriquePaie 
                && DebutPeriodeRegularisation == dateDebut
                && FinPeriodeRegularisation == dateFin;
        }

        /// <summary>
        /// Construit l'élément.
        /// </summary>
        /// <param name="codeRubriqueDSN">code rubrique DSN</param>
        /// <param name="rubriquePaie">rubrique varaible de la paie</param>
        /// <param name="debutPeriode">début de la période de régularisation</param>
        public DSNRubriquePeriodeRegularisationSaisies(string codeRubriqueDSN, string rubriquePaie,UbiDate debutPeriode)
        {
            this.CodeRubriqueDSN = codeRubriqueDSN;
            this.RubriqueConstantePaie = rubriquePaie;
            // The start is normalised to the first day of the month, so any date in a month gives
            // the same period.
            this.DebutPeriodeRegularisation = debutPeriode.BegOfMonth;
            // The end is derived from the normalised start. Example: 15 Mar gives the period 1 Mar
            // to 31 Mar.
            this.FinPeriodeRegularisation = DebutPeriodeRegularisation.EndOfMonth;
            // Starts empty, so the lookups above never meet a null list for items built here.
            this.BulletinsId = new List<Guid>();
        }

        /// <summary>
        /// Ajoute un bulletin à cette régularisation.
        /// </summary>
        /// <param name="bulletin">bulletin concerne</param>
        public void AddBulletin(IBulletin bulletin)
        {
            // No duplicate check: adding the same payslip twice stores its id twice.
            this.BulletinsId.Add(bulletin.InstanceId);
        }
    }
}
