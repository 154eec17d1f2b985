using Sage.EdiPostFront.ComModels;

namespace Sage.EdiPostFront.FpocModels
{
    /// <summary>
    /// One FPOC returned by the FPOC API.
    /// </summary>
    public class Fpoc : IFpoc
    {
    }
}
