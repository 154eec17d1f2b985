/*
 * Declares the declaration types and brands used by the link. AppelDirect looks members up in the
 * client's enums by name, so member names matter, not numeric values.
 */
namespace AlteTra.LienDirect
{
    public enum DeclarationTypeEnum
    {
        Unknown,
        EdiTva,
        EdiTdfc,
        EdiDucs,
        EdiTds,
        EdiDads,
        EdiAffacturage,
        EdiDue,
        EdiDna,
        EdiIjss,
        Dadsu_Assur,
        EdiIjssInscription,
        EdiRibToIban,
        EdiDadsInscription,
        EdiPaiement,
        EdiAttestationEmployeur,
        EdiDsn
    }

    public enum TypeMarqueDirectEnum
    {
        ObreVio,
        Ciel,
        Sage,
        Autre
    }
}
