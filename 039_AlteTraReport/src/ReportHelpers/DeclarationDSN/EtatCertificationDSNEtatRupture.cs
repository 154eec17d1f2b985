/*
 * Defines plain data classes bound to rupture certification reports: Fsalarie holds one employee's
 * identity, EnteteRubrique groups rubric rows for a period, and LigneRubrique is one row. A row
 * carries identity fields, twelve amounts with their column names, and three totals. Each array
 * slot is exposed as a separate named property so a report field can bind to it, and writes
 * through either the array or the property reach the same element.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Identity strings default to empty, but RubriqueSalarie defaults to null.
    /// </summary>
    public class Fsalarie
    {
        public string CurrentNomSalarie { get; set; } = string.Empty;

        public string CurrentPrenomSalarie { get; set; } = string.Empty;

        public string CurrentNirSalarie { get; set; } = string.Empty;

        public string CurrentCodeSalarie { get; set; } = string.Empty;

        public string RubriqueSalarie { get; set; }
    }

    /// <summary>
    /// The dates are kept as strings, and ListeDonneesLigne stays null until it is assigned.
    /// </summary>
    public class EnteteRubrique
    {
        public string DateDebutGroupe { get; set; }
        public string DateFinGroupe { get; set; }

        public List<LigneRubrique> ListeDonneesLigne { get; set; }
    }

    public class LigneRubrique
    {
        public string NomRubriqueAvecEnumere { get; set; }

        public int IndiceBloc { get; set; }

        public string CodeEtablissement { get; set; }
        public string RaisonSociale { get; set; }

        public string CodeSalarie { get; set; }
        public string NomSalarie { get; set; }
        public string PrenomSalarie { get; set; }
        /// <summary>
        /// The three total properties read and write slots 0 to 2 of a private array, which has no
        /// other accessor.
        /// </summary>
        public decimal TotalmontantLigne0
        {
            get { return _totalmontantLigne[0]; }
            set { _totalmontantLigne[0] = value; }
        }
        public decimal TotalmontantLigne1
        {
            get { return _totalmontantLigne[1]; }
            set { _totalmontantLigne[1] = value; }
        }
        public decimal TotalmontantLigne2
        {
            get { return _totalmontantLigne[2]; }
            set { _totalmontantLigne[2] = value; }
        }

        public string TypeRubrique { get; set; }

        /// <summary>
        /// Stockage des différents montants de la ligne
        /// </summary>
        public decimal[] MontantLigne { get; } = new decimal[12];
        /// <summary>
        /// MontantLigne0 to MontantLigne11 map to slots 0 to 11 of MontantLigne. The array
        /// reference is get-only, but its elements are writable, so setting MontantLigne3 to 5 also
        /// makes MontantLigne[3] equal 5. The amounts default to 0.
        /// </summary>
        public decimal MontantLigne0
        {
            get { return MontantLigne[0]; }
            set { MontantLigne[0] = value; }
        }
        public decimal MontantLigne1
        {
            get { return MontantLigne[1]; }
            set { MontantLigne[1] = value; }
        }
        public decimal MontantLigne2
        {
            get { return MontantLigne[2]; }
            set { MontantLigne[2] = value; }
        }
        public decimal MontantLigne3
        {
            get { return MontantLigne[3]; }
            set { MontantLigne[3] = value; }
        }
        public decimal MontantLigne4
        {
            get { return MontantLigne[4]; }
            set { MontantLigne[4] = value; }
        }
        public decimal MontantLigne5
        {
            get { return MontantLigne[5]; }
            set { MontantLigne[5] = value; }
        }

        /// <summary>
        /// These properties continue the same mapping for slots 6 to 11; slot 11 is the last one,
        /// so code that writes to the array directly must keep its index below 12.
        /// </summary>
        public decimal MontantLigne6
        {
            get { return MontantLigne[6]; }
            set { MontantLigne[6] = value; }
        }
        public decimal MontantLigne7
        {
            get { return MontantLigne[7]; }
            set { MontantLigne[7] = value; }
        }
        public decimal MontantLigne8
        {
            get { return MontantLigne[8]; }
            set { MontantLigne[8] = value; }
        }
        public decimal MontantLigne9
        {
            get { return MontantLigne[9]; }
            set { MontantLigne[9] = value; }
        }
        public decimal MontantLigne10
        {
            get { return MontantLigne[10]; }
            set { MontantLigne[10] = value; }
        }
        public decimal MontantLigne11
        {
            get { return MontantLigne[11]; }
            set { MontantLigne[11] = value; }
        }

        /// <summary>
        /// Stockage des totaux de la ligne
        /// </summary>
        private readonly decimal[] _totalmontantLigne = new decimal[3];

        /// <summary>
        /// Stockage des noms de colonnes des montants de la ligne
        /// </summary>
        public string[] NomColmontantLigne { get; } = new string[12];

        /// <summary>
        /// Column names share the slot numbering of the amounts, so NomColmontantLigne4 labels
        /// MontantLigne4; unset names stay null.
        /// </summary>
        public string NomColmontantLigne0
        {
            get { return NomColmontantLigne[0]; }
            set { NomColmontantLigne[0] = value; }
        }
        public string NomColmontantLigne1
        {
            get { return NomColmontantLigne[1]; }
            set { NomColmontantLigne[1] = value; }
        }
        public string NomColmontantLigne2
        {
            get { return NomColmontantLigne[2]; }
            set { NomColmontantLigne[2] = value; }
        }
        public string NomColmontantLigne3
        {
            get { return NomColmontantLigne[3]; }
            set { NomColmontantLigne[3] = value; }
        }
        public string NomColmontantLigne4
        {
            get { return NomColmontantLigne[4]; }
            set { NomColmontantLigne[4] = value; }
        }
        public string NomColmontantLigne5
        {
            get { return NomColmontantLigne[5]; }
            set { NomColmontantLigne[5] = value; }
        }

        /// <summary>
        /// These properties cover column names 6 to 11 and map to slots 6 to 11 of
        /// NomColmontantLigne.
        /// </summary>
        public string NomColmontantLigne6
        {
            get { return NomColmontantLigne[6]; }
            set { NomColmontantLigne[6] = value; }
        }
        public string NomColmontantLigne7
        {
            get { return NomColmontantLigne[7]; }
            set { NomColmontantLigne[7] = value; }
        }
        public string NomColmontantLigne8
        {
            get { return NomColmontantLigne[8]; }
            set { NomColmontantLigne[8] = value; }
        }
        public string NomColmontantLigne9
        {
            get { return NomColmontantLigne[9]; }
            set { NomColmontantLigne[9] = value; }
        }
        public string NomColmontantLigne10
        {
            get { return NomColmontantLigne[10]; }
            set { NomColmontantLigne[10] = value; }
        }
        public string NomColmontantLigne11
        {
            get { return NomColmontantLigne[11]; }
            set { NomColmontantLigne[11] = value; }
        }
    }
}
