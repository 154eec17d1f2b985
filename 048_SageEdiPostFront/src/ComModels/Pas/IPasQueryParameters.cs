/*
 * Declares read-only COM-visible views of PAS data: the query parameters carrying a Siret, the
 * response to a CRM request pairing those parameters with a CrmID, and one published rate result
 * with its sending, file and status fields.
 */
using System.Runtime.InteropServices;

namespace Sage.EdiPostFront.ComModels.Pas
{
    [ComVisible(true)]
    public interface IPasQueryParameters
    {
        string Siret { get; }
    }
}

namespace Sage.EdiPostFront.ComModels.Pas.PasRequest
{
    [ComVisible(true)]
    public interface IPasRequestResponse
    {
        IPasQueryParameters Parameters { get; }
        /// <summary>
        /// Getter only, like every member here, so COM clients read these values and never set
        /// them.
        /// </summary>
        string CrmID { get; }
    }
}

namespace Sage.EdiPostFront.ComModels.Pas.PasResultCrm
{
    using Sage.EdiPostFront.PasModel.PasResultCrm;
    using Sage.EdiPostFront.PasModels;

    /// <summary>
    /// One published PAS rate result.
    /// </summary>
    [ComVisible(true)]
    public interface IPasResultCrm
    {
        string IdEnvoi { get; }
        string DatePublication { get; }
        string Regime { get; }
        string Fraction { get; }
        PasCrmResultat Resultat { get; }
        PasCrmCompression Compression { get; }
        PasDsnNature NatureDsn { get; }
        string FileName { get; }
        string FileContent { get; }
        string FileClearContent { get; }
    }
}
