/*
 * Lists processing kinds as short values, each with an explicit position attribute; the last four
 * members are aliases that reuse earlier values.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Validations
{
    /// <summary>
    /// Traitement.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(ValidationsBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum Traitement:short
    {
        /// <summary>
        /// The explicit zero anchors the implicit numbering, so CreationDossier through
        /// Repartitions take 1 to 6.
        /// </summary>
        [EnumMemberPosition(0)]
        EditionBulletin=0,
        [EnumMemberPosition(1)]
        CreationDossier,
        [EnumMemberPosition(2)]
        CreationSalarie,
        [EnumMemberPosition(3)]
        EnvoiDUCS,
        [EnumMemberPosition(4)]
        Saisies,
        [EnumMemberPosition(5)]
        Absences,
        [EnumMemberPosition(6)]
        Repartitions,
        /// <summary>
        /// Each alias matches its target's value and position, e.g. Edition equals EditionBulletin
        /// at 0, so turning 0 back into a name may give any of them.
        /// </summary>
        [EnumMemberPosition(0)]
        Edition = EditionBulletin,
        [EnumMemberPosition(0)]
        Bulletins = EditionBulletin,
        [EnumMemberPosition(1)]
        Societe = CreationDossier,
        [EnumMemberPosition(3)]
        Envoi = EnvoiDUCS,
    }
}
