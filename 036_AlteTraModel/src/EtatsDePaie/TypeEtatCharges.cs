using Sage.Shared.Core;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Type d'état des charges. 
    /// @stereotype { enum, istypeableenum:byte, ordered }
    /// @member { EtatCharges }
    /// @member { EtatControleDUCS }
    /// @member { EtatPreparatoireDUCS }
    /// @member { EtatControleGenerationDUCS }
    /// </summary>
    [EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(EtatsDePaieBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeEtatCharges : byte
    {
        /// @summary Etat des charges
        [EnumMemberPosition(0)]
        EtatCharges = 0,
        /// @summary Etat de contrôle DUCS
        [EnumMemberPosition(1)]
        EtatControleDUCS = 1,
        /// @summary Etat préparatoire DUCS
        [EnumMemberPosition(2)]
        EtatPreparatoireDUCS = 2,
        /// @summary Contrôles générés
        [EnumMemberPosition(3)]
        EtatControleGenerationDUCS = 3,
        [EnumMemberPosition(0)]
        ParRubrique = EtatCharges,
        [EnumMemberPosition(1)]
        DUCS = EtatControleDUCS,
        [EnumMemberPosition(2)]
        DUCSBase = EtatPreparatoireDUCS,
    }
}
