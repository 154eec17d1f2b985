using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Résumé du paramétrage de calcul DSIJ : opens the record in FicheParametrageCalculDSIJ.
    /// </summary>
    internal class ResumeParametrageDSIJ : ResumeControl
    {
        public ResumeParametrageDSIJ()
        {
            Ecran = typeof(FicheParametrageCalculDSIJ);
        }
    }
}
