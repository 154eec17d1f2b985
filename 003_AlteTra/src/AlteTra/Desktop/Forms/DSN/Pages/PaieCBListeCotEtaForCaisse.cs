using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    ///  <title>Combo affichant l'ensemble des cotisations d'un établissement pour une caisse</title>
    /// </summary>
    internal class PaieCBListeCotEtaForCaisse : PaieCBListe
    {
        public PaieCBListeCotEtaForCaisse()
        {
            // Uses the same establishment-contribution helper as PaieListeCotEtabForContrat.
            HelperCommon = new CommonCheckAndCBListCotEtab();
        }
    }
}
