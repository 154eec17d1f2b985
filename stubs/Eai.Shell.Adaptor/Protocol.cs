// Stand-in for the directDéclaration client's protocol types (Eai.Services.Declarations.Protocol): the
// declaration's description, period and declarant, and the enums whose field names the caller picks by
// name (declaration types and portals, one per brand of the calling software).
using System;

namespace Eai.Services.Declarations.Protocol
{
    public class DeclarationInfo
    {
        public string Comments { get; set; }
        public string Description { get; set; }
        public OpCoCodeEnum OpCoCode { get; set; }
        public Period Period { get; set; }
        public bool TestFile { get; set; }
    }

    public class TaxDebtorInfo
    {
        public string TaxDebtorId { get; set; }
        public string TaxDebtorName { get; set; }
    }

    public class Period
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public enum OpCoCodeEnum
    {
        Unknown,
        ObreVio,
        Ciel,
        Sage,
        Autre
    }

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
}
