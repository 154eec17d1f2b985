using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Résumé du paramétrage de calcul DADS-U : opens the record in OldFicheParametrageCalculDADSU.
    /// </summary>
    internal class ResumeParametrageDADSU : ResumeControl
    {
        public ResumeParametrageDADSU()
        {
            Ecran = typeof(OldFicheParametrageCalculDADSU);
        }
    }
}
