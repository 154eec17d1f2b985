/*
 * Defines the short-backed enumerations that classify a DSIJ: status, form type, action, stop
 * type, follow-up task and salary type. Several enums give extra names to an existing value, and
 * each alias carries the same EnumMemberPosition as the member it copies, so all names for one
 * number share one position. Because aliases share the underlying short, parsing any alias yields
 * that number, and turning a shared number back into a name may return any one of its names. The
 * attributes also point every enum to DeclarationDSIJBaseStrings as its resource holder.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Envoyee, Trs, Emis and Envoye all store 1, and EnCours and ASaisir both store 0; only
    /// A_telecharger holds 2 alone.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSIJBaseStrings))]
    public enum StatutDSIJ : short
    {
            [EnumMemberPosition(0)]
            EnCours = 0,
            [EnumMemberPosition(1)]
            Envoyee = 1,
            [EnumMemberPosition(1)]
            Trs = Envoyee,
            [EnumMemberPosition(1)]
            Emis = Envoyee,
            [EnumMemberPosition(1)]
            Envoye = Envoyee,
            [EnumMemberPosition(0)]
            ASaisir = EnCours,
            [EnumMemberPosition(2)] A_telecharger = 2,
    }

    /// <summary>
    /// Maladie, Ordinaire and Maladie_Initial are one value (0), and InterruptionSup6Mois,
    /// JustificatifDeDroits, Remplacement and ArretDT are another (2); AT alone holds 1.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSIJBaseStrings))]
    public enum TypeFormulaireDSIJ : short
    {
            [EnumMemberPosition(0)]
            Maladie = 0,
            [EnumMemberPosition(1)]
            AT = 1,
            [EnumMemberPosition(2)]
            InterruptionSup6Mois = 2,
            [EnumMemberPosition(0)]
            Ordinaire = Maladie,
            [EnumMemberPosition(0)]
            Maladie_Initial = Maladie,
            [EnumMemberPosition(2)]
            JustificatifDeDroits = InterruptionSup6Mois,
            [EnumMemberPosition(2)]
            Remplacement = InterruptionSup6Mois,
            [EnumMemberPosition(2)]
            ArretDT = InterruptionSup6Mois,
    }

    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSIJBaseStrings))]
    public enum TypeActionDSIJ : short
    {
            [EnumMemberPosition(0)]
            Initiale = 0,
            [EnumMemberPosition(1)]
            Rectificative = 1,
            [EnumMemberPosition(2)]
            Reprise = 2,
            [EnumMemberPosition(0)]
            Creation = Initiale,
            [EnumMemberPosition(1)]
            Modification = Rectificative,
            [EnumMemberPosition(1)]
            Intercalaire = Rectificative,
            /// <summary>
            /// Annule, Remplacement and Complementaire have values of their own, 3 to 5.
            /// TypeActionDSIJ.Remplacement is 4 while TypeFormulaireDSIJ.Remplacement is 2, so the
            /// same name stands for different numbers across these enums.
            /// </summary>
            [EnumMemberPosition(3)]
            Annule = 3,
            [EnumMemberPosition(4)] Remplacement = 4,
            [EnumMemberPosition(5)] Complementaire = 5,
    }

    /// <summary>
    /// There are no aliases here: each of the seven stop types has its own value, and each value
    /// equals its position, 0 to 6.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSIJBaseStrings))]
    public enum TypeArretDSIJ : short
    {
            [EnumMemberPosition(0)]
            AttestationSalaireMaladie = 0,
            [EnumMemberPosition(1)]
            AttestationSalaireMaternite = 1,
            [EnumMemberPosition(2)]
            AttestationSalairePaternite = 2,
            [EnumMemberPosition(3)]
            AccidentTravail = 3,
            [EnumMemberPosition(4)]
            MaladieProfessionnelle = 4,
            [EnumMemberPosition(5)]
            InterruptionSuperieure6Mois = 5,
            [EnumMemberPosition(6)]
            Adoption = 6
    }

    /// <summary>
    /// Each of the four task values has a second name (Aucune, NonReprise, RepriseTempsPartiel,
    /// Autre) at the same position.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSIJBaseStrings))]
    public enum TypeTacheDSIJ : short
    {
            [EnumMemberPosition(0)]
            ATraiter = 0,
            [EnumMemberPosition(1)]
            DeclarerReprise = 1,
            [EnumMemberPosition(2)]
            DeclarerSalairesRepriseTempsPartiel = 2,
            [EnumMemberPosition(3)]
            Termine = 3,
            [EnumMemberPosition(0)]
            Aucune = ATraiter,
            [EnumMemberPosition(1)]
            NonReprise = DeclarerReprise,
            [EnumMemberPosition(2)]
            RepriseTempsPartiel = DeclarerSalairesRepriseTempsPartiel,
            [EnumMemberPosition(3)]
            Autre = Termine,
    }

    /// <summary>
    /// There are two members, each with its value equal to its position.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSIJBaseStrings))]
    public enum TypeSalaireDSIJ : short
    {
            [EnumMemberPosition(0)]
            SalaireReference = 0,
            [EnumMemberPosition(1)]
            RegularisationCotisations = 1
    }
}
