namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    using System;

    /// <summary>
    /// Gestion des codes AT.
    /// </summary>
    [Flags]
    internal enum TypeCodeEnum
    {
        /// <summary>
        /// Bit flags, so values combine; Plafonne | Taux gives 10.
        /// </summary>
        NonRenseigne = 0,
        TauxAT = 1,
        Plafonne = 2,
        Deplafonne = 4,
        Taux = 8,
    }
}
