using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An exercice of the general accounts: its dates, chart of accounts, journals (one per code
    /// and month) and reports.
    /// </summary>
    public class ExerciceComptable : ObjetLangageGOO
    {
        public static ExerciceComptableClass exerciceComptableClass = new ExerciceComptableClass();

        private readonly CoalaCollection journaux = new CoalaCollection();
        private readonly CoalaCollection documents = new CoalaCollection();
        private readonly CoalaDictionary correspondances = new CoalaDictionary();
        private PlanComptable planComptable;

        public override CoalaClass ThisClass
        {
            get { return exerciceComptableClass; }
        }

        /// <summary>
        /// Code of the exercice.
        /// </summary>
        public override string Nom { get; set; }

        public int DateDebutExercice { get; set; }

        public int DateFinExercice { get; set; }

        /// <summary>
        /// The general accounts the exercice belongs to.
        /// </summary>
        public ComptabiliteGenerale ComptabiliteGenerale { get; set; }

        public ComptabiliteGenerale Comptabilite()
        {
            return ComptabiliteGenerale;
        }

        public override Dossier.Dossier _Dossier
        {
            get { return ComptabiliteGenerale?._Dossier; }
            set { }
        }

        /// <summary>
        /// Count of the entries written in the last FEC export.
        /// </summary>
        public int FecCounter { get; set; }

        public CoalaCollection Journaux
        {
            get { return journaux; }
        }

        public PlanComptable _PlanComptable
        {
            get { return planComptable ?? (planComptable = new PlanComptable()); }
            set { planComptable = value; }
        }

        public PlanComptable GetPlanComptable()
        {
            return _PlanComptable;
        }

        /// <summary>
        /// The reports of the exercice.
        /// </summary>
        public CoalaCollection Documents()
        {
            return documents;
        }

        /// <summary>
        /// The journal of that code whose month holds the date; null when none.
        /// </summary>
        public Journal ChercherJournalDeNom_au_(string code, int date)
        {
            foreach (Journal j in journaux)
            {
                if (j.Code == code && CoalaDateTime.DernierJourDuMois_(j.Mois) == CoalaDateTime.DernierJourDuMois_(date))
                    return j;
            }
            return null;
        }

        public Journal ChercherJournalDeLibelle_au_(string libelle, int date)
        {
            foreach (Journal j in journaux)
            {
                if (j.Libelle == libelle && CoalaDateTime.DernierJourDuMois_(j.Mois) == CoalaDateTime.DernierJourDuMois_(date))
                    return j;
            }
            return null;
        }

        /// <summary>
        /// A new journal from "code:type:label", for the first month of the exercice.
        /// </summary>
        public Journal CreerJournalIdentifiePar_(string identifiant)
        {
            string[] parties = identifiant.Split(':');
            Journal j = (Journal)Journal.journalClass._NewWith_(null);
            j.Code = parties[0];
            j.Type = parties.Length > 1 ? parties[1] : string.Empty;
            j.Libelle = parties.Length > 2 ? parties[2] : string.Empty;
            j.Mois = DateDebutExercice;
            j.Exercice = this;
            journaux.Add(j);
            Touch();
            return j;
        }

        public Compte ChercherCompteDeNom_(string numero)
        {
            return _PlanComptable.CompteDeNumero_(numero);
        }

        /// <summary>
        /// The account a code of the imported files stands for: the one set in the table of
        /// correspondences, the code itself otherwise.
        /// </summary>
        public string TesterTrouverCorrespondancePourCode(string code)
        {
            return correspondances.At_(code) as string ?? code;
        }

        public void Correspondance_pour_(string compte, string code)
        {
            correspondances.AtPut(code, compte);
        }

        public void SupprimerLigne_(LigneComptable ligne)
        {
            ligne._Journal?.Lignes.Remove(ligne);
            Touch();
        }

        /// <summary>
        /// Marks as known by the invoicing the lines of those ids.
        /// </summary>
        public void MarquerLignesDansGE(System.Collections.Generic.List<string> uuids)
        {
            foreach (Journal j in journaux)
            {
                foreach (LigneComptable l in j.Lignes)
                {
                    if (uuids.Contains(l.Uuid))
                        l.MarquerAvec_("GE");
                }
            }
        }

        /// <summary>
        /// Letters the lines of each account of the list whose debits and credits balance.
        /// </summary>
        public void LettrerComptesMDP100(System.Collections.Generic.List<string> numeros)
        {
            foreach (string numero in numeros)
            {
                Compte compte = ChercherCompteDeNom_(numero);
                if (compte == null)
                    continue;
                CoalaCollection lignes = new CoalaCollection();
                double solde = 0;
                foreach (Journal j in journaux)
                {
                    foreach (LigneComptable l in j.Lignes)
                    {
                        if (l._Compte == compte && l.Lettrage == 0)
                        {
                            lignes.Add(l);
                            solde += l.Sens ? -l.Montant : l.Montant;
                        }
                    }
                }
                if (lignes.Count == 0 || System.Math.Abs(solde) >= CoalaDouble.MoneyEpsilon)
                    continue;
                int lettre = compte.ProchaineLettre();
                foreach (LigneComptable l in lignes)
                    l.Lettrage = lettre;
            }
            Touch();
        }
    }
}
