using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The link of the site to the online accounting service; SageOneServiceRun is set while an
    /// exchange with it runs.
    /// </summary>
    public class SageOne : ObjetLangageGOO
    {
        public static SageOneClass sageOneClass = new SageOneClass();

        public override CoalaClass ThisClass
        {
            get { return sageOneClass; }
        }

        public bool SageOneServiceRun { get; set; }
    }
}
