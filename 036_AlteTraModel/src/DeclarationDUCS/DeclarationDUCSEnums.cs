/*
 * Defines the DUCS payment modes and periodicities: a short-backed general enum and a byte-backed
 * Urssaf enum for each. EnumSqlType gives the stored SQL type and names a resource holder, and
 * EnumMemberPosition gives each member's order. Alias members reuse both the value and the
 * position of the member they point to.
 */
namespace AlteTra.Model.DeclarationDUCS {
    
    using Sage.Shared.Core;
    
    
    // Enumerates the ModePaiementDUCSEnum values.
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder=typeof(DeclarationDUCSBaseStrings))]
    public enum ModePaiementDUCSEnum : short {
        
        [EnumMemberPosition(0)]
        Aucun = 0,
        
        [EnumMemberPosition(1)]
        Cheque = 1,
        
        [EnumMemberPosition(2)]
        Prelevement = 2,
        
        [EnumMemberPosition(3)]
        Telereglement = 3,
        
        [EnumMemberPosition(4)]
        Virement = 4,
        
        [EnumMemberPosition(5)]
        TIP = 5,
        /// <summary>
        /// VirementCCP equals Virement (4), so once stored or cast the two cannot be told apart;
        /// the same holds for the three aliases below.
        /// </summary>
        [EnumMemberPosition(4)]
        VirementCCP = Virement,
        [EnumMemberPosition(3)]
        Automatique = Telereglement,
        [EnumMemberPosition(3)]
        VirementPrimauteo = Telereglement,
        [EnumMemberPosition(1)]
        ChequeMail = Cheque,
        /// <summary>
        /// Mandat takes 6, the first value after TIP, because the aliases add no new numbers.
        /// </summary>
        [EnumMemberPosition(6)]
        Mandat = 6,
    }
    
    // Enumerates the ModePaiementDUCSUrssafEnum values.
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(byte), ResourceManagerHolder=typeof(DeclarationDUCSBaseStrings))]
    public enum ModePaiementDUCSUrssafEnum : byte {
        
        [EnumMemberPosition(0)]
        Aucun = 0,
        
        [EnumMemberPosition(1)]
        Cheque = 1,
        
        /// <summary>
        /// Numbering differs from ModePaiementDUCSEnum: a cast by number maps 2 to Telereglement
        /// here but to Prelevement there.
        /// </summary>
        [EnumMemberPosition(2)]
        Telereglement = 2,
        
        [EnumMemberPosition(3)]
        Virement = 3,
    }

    // Enumerates the PeriodiciteDUCSEnum values.
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder=typeof(DeclarationDUCSBaseStrings))]
    public enum PeriodiciteDUCSEnum : short {
        
        [EnumMemberPosition(0)]
        Mensuelle = 0,
        
        [EnumMemberPosition(1)]
        Trimestrielle = 1,
        
        [EnumMemberPosition(2)]
        Annuelle = 2,
        /// <summary>
        /// Mois is Mensuelle (0), so Quinzaine and Semaine continue at 3 and 4.
        /// </summary>
        [EnumMemberPosition(0)]
        Mois = Mensuelle,
        [EnumMemberPosition(3)]
        Quinzaine = 3,
        [EnumMemberPosition(4)]
        Semaine = 4,
    }

    // Enumerates the PeriodiciteDUCSUrssafEnum values.
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(byte), ResourceManagerHolder=typeof(DeclarationDUCSBaseStrings))]
    public enum PeriodiciteDUCSUrssafEnum : byte {
        
        [EnumMemberPosition(0)]
        Mensuelle = 0,
        
        [EnumMemberPosition(1)]
        Trimestrielle = 1,
    }
}
