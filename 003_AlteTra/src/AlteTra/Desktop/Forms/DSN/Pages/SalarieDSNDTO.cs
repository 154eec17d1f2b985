/*
 * Wraps an ISalarieDADSU employee for the DSN employee-selection form. It copies the employee's
 * identifiers and names and can ask the form which regimes, general or agricultural, apply. At
 * construction, _init asks the form whether the employee is declared in the main DSN. If that
 * answer is undefined, it searches the other fractions instead. The resulting AffectedDSN drives
 * the Fraction label and the Excluded flag. The copy constructor duplicates all state, including
 * AffectedDSN, without running the lookup again.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    #region SalarieDSN

    internal class SalarieDSNDTO
    {
        readonly FicheDSN_SelectionSalaries _ficheDsnSelectionSalarie;

        readonly bool _regimeAgricole;
        readonly bool _regimeGeneral;

        public SalarieDSNDTO(FicheDSN_SelectionSalaries ficheDsnSelectionSalarie, ISalarieDADSU salarieDADSU, bool chercheRegime)
        {
            _ficheDsnSelectionSalarie = ficheDsnSelectionSalarie;

            SalarieDADSUInstance = salarieDADSU;
            IdSalarie = salarieDADSU.IdSalarie;
            InstanceId = salarieDADSU.InstanceId;
            CodeSalarie = salarieDADSU.CodeSalarie;
            Nom = salarieDADSU.Nom;
            Prenom = salarieDADSU.Prenom;

            // When chercheRegime is false, both regime flags stay false, and _init still passes
            // those false values to IsEmployeeDSNDeclared.
            if (chercheRegime)
            {
                _ficheDsnSelectionSalarie.ChercheRegimeSalarie(SalarieDADSUInstance, out _regimeGeneral, out _regimeAgricole);
            }

            _init();
        }

        /// <summary>
        /// Does not call _init, so the copy keeps the original's AffectedDSN even if it was changed
        /// after construction.
        /// </summary>
        public SalarieDSNDTO(SalarieDSNDTO original)
        {
            _ficheDsnSelectionSalarie = original._ficheDsnSelectionSalarie;

            SalarieDADSUInstance = original.SalarieDADSUInstance;
            IdSalarie = original.IdSalarie;
            InstanceId = original.InstanceId;
            CodeSalarie = original.CodeSalarie;
            Nom = original.Nom;
            Prenom = original.Prenom;
            AffectedDSN = original.AffectedDSN;
            _regimeAgricole = original._regimeAgricole;
            _regimeGeneral = original._regimeGeneral;
        }

        #region Public static methods

        /// <summary>
        /// Indicates whether the employee is in the main DSN.
        /// </summary>
        public static bool EstDansDeclarationEnCours(DSNPaie dsn, string codeSalarie)
        {
            // A null DSN counts as containing every employee. As a result, the check in _init
            // clears a main-DSN assignment only when a pay DSN exists and has no employee with
            // this code.
            return dsn == null || dsn.GetSalarieByCode(codeSalarie) != null;
        }

        #endregion

        #region Propriétés publiques

        public ISalarieDADSU SalarieDADSUInstance { get; }

        public Guid IdSalarie { get; }

        public string CodeSalarie { get; }

        public string Nom { get; }

        public string Prenom { get; }

        public string Regime
        {
            get
            {
                // Both flags give "Général/Agricole", only the agricultural flag gives "Agricole",
                // and neither flag gives an empty string.
                string regime = string.Empty;
                if (_regimeGeneral)
                {
                    regime += "Général";
                }

                if (_regimeAgricole)
                {
                    if (_regimeGeneral)
                    {
                        regime += "/";
                    }

                    regime += "Agricole";
                }

                return regime;
            }
        }

        public Guid InstanceId { get; }

        /// <summary>
        /// Null marks the employee as excluded from every DSN; see Excluded and Fraction.
        /// </summary>
        public IDSNMensuelle AffectedDSN { get; set; }

        #endregion

        #region Méthodes Privées


        void _init()
        {
            AffectedDSN = null;
#pragma warning disable S1121 // Assignments should not be made from within sub-expressions
#pragma warning disable S3358 // Ternary operators should not be nested
#pragma warning disable IDE0045 // Convert to conditional expression
            var mainDSN = _ficheDsnSelectionSalarie.MainDSN;

            bool? inMainDSN = _ficheDsnSelectionSalarie.IsEmployeeDSNDeclared(SalarieDADSUInstance, mainDSN, _regimeGeneral, _regimeAgricole);
            if (inMainDSN == null)
            {
                // Si non defini, c'est qu'il n'y a pas de salarié dans la general, il faut alors chercher dans les fractions
                foreach (IDSNMensuelle child in mainDSN.DSNAutresFractions)
                {
                    var isInDSNFraction = _ficheDsnSelectionSalarie.IsEmployeeDSNDeclared(SalarieDADSUInstance, child, _regimeGeneral, _regimeAgricole);
                    // The loop does not stop at a match, so if several fractions report the
                    // employee, the last one enumerated becomes AffectedDSN.
                    if (isInDSNFraction != null && isInDSNFraction.Value)
                    {
                        AffectedDSN = child;
                    }
                }
            }
            else if (inMainDSN.Value)
            {
                AffectedDSN = mainDSN;
                // Being declared in the main DSN is not enough: the employee must also be found by
                // code in MainDSNPaie. When the answer is false, AffectedDSN stays null.
                if (!EstDansDeclarationEnCours(_ficheDsnSelectionSalarie.MainDSNPaie, CodeSalarie))
                {
                    AffectedDSN = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// For example, a NumeroFraction of 2 shows "Fraction 2", while an excluded employee shows
        /// an empty string.
        /// </summary>
        public string Fraction => (AffectedDSN == null) ? "" : $"Fraction {AffectedDSN.NumeroFraction}";

        public bool Excluded => (AffectedDSN == null);
    }

    #endregion
}
