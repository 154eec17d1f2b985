using System.Collections.Generic;
using AlteTra.Model.DeclarationCICE;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
    /// <summary>
    /// Selection of a CICE report edition: ranges of codes (empty bound not applied), kinds of
    /// employees, elements (none means all) and layout choices.
    /// </summary>
    public interface ICICEParametresEdition
    {
        string CodeSalarieInf { get; }
        string CodeSalarieSup { get; }
        string CodeEtablissementInf { get; }
        string CodeEtablissementSup { get; }
        bool SalariesEligibles { get; }
        bool SalariesNonEligibles { get; }
        List<ElementCICE> Elements { get; }
        bool AvecLignesVides { get; }
        bool AvecCumulsEtablissement { get; }
    }
}
