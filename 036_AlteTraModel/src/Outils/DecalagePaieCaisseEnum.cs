using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Définit les options du décalage de la pré-paie caisse pour une caisse donnée.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum DecalagePaieCaisseEnum : short
    { 
        /// <summary>
        /// La génération du fichier se fait au bon vouloir de CIBTP.
        /// </summary>
        [EnumMemberPosition(0)]
        Automatique = 0,

        /// <summary>
        /// Sans maîtrise de la date en plan de paie.
        /// </summary>
        [EnumMemberPosition(1)]
        AutoriseDecalage = 1,

        /// <summary>
        /// Sans maîtrise de la date en plan de paie.
        /// </summary>
        [EnumMemberPosition(2)]
        InterditDecalage = 2,
        [EnumMemberPosition(0)]
        Normal = Automatique,
        [EnumMemberPosition(0)]
        NonDefini = Automatique,
    }
}
