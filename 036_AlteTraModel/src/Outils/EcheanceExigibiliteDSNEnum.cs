using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Définit les options de l'échéance à appliquer pour le transfert CIBTP.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum EcheanceExigibiliteDSNEnum : short 
    {
        /// <summary>
        /// Option négative, le choix s'effectuera sur base sa date de transfert.
        /// </summary>
        [EnumMemberPosition(0)]
        Automatique = 0,

        /// <summary>
        /// Echéance le 5 sans décalage
        /// </summary>
        [EnumMemberPosition(1)]
        Echeance5_SansDecalage = 1,

        /// <summary>
        /// Echéance au 15 sans décalage.
        /// </summary>
        [EnumMemberPosition(2)]
        Echeance15_SansDecalage = 2,

        /// <summary>
        /// Echéance au 15 avec décalage.
        /// </summary>
        [EnumMemberPosition(3)]
        Echeance15_AvecDecalage = 3,
        [EnumMemberPosition(4)]
        Inconnue = 4,
        [EnumMemberPosition(3)]
        Echeance15 = Echeance15_AvecDecalage,

    }
}
