using Sage.Shared.Core;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Type d'état Fillon et TEPA. 
    /// @stereotype { enum, istypeableenum:short, comment, ordered }
    /// @member { FillonTepa }
    /// @member { FillonTepaDetail }
    /// @member { DetailHSHCNombre } /// Détail HS Nombre
    /// @member { DetailHSHCMontant } /// Détail HS Montant
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(EtatsDePaieBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeEtatFillonTepaEnum : short
    {
        /// @summary Fillon et TEPA
        [EnumMemberPosition(0)]
        FillonTepa = 0,
        /// @summary Fillon et TEPA Détail
        [EnumMemberPosition(1)]
        FillonTepaDetail = 1,
        /// @summary Détail HS Nombre
        [EnumMemberPosition(2)]
        DetailHSHCNombre = 2,
        /// @summary Détail HS Montant
        [EnumMemberPosition(3)]
        DetailHSHCMontant = 3,
    }
}
