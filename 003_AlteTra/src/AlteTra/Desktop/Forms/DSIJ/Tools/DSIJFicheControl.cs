using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ.Calculs;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    /// <summary>
    /// Page of the DSIJ wizard: the wizard hands it the declaration being edited
    /// (DSIJPaieManager) before it loads. A page's Init is the controls' (run before the data
    /// sources load).
    /// </summary>
    internal class DSIJFicheControl : PaieMultiPage_Page
    {
        public DSIJFicheControl()
        {
        }

        public DSIJPaieManager DSIJPaieManager { get; set; }
    }
}
