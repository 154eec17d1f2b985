using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ.Calculs;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    /// <summary>
    /// Page of the DSIJ wizard: the wizard hands it the declaration being edited
    /// (DSIJPaieManager) before it loads; Init fills the page from it.
    /// </summary>
    internal class DSIJFicheControl : PaieMultiPage_Page
    {
        public DSIJFicheControl()
        {
        }

        public DSIJPaieManager DSIJPaieManager { get; set; }

        /// <summary>
        /// Fills the page from DSIJPaieManager; called when its data sources load.
        /// </summary>
        public virtual void Init()
        {
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();
            Init();
        }
    }
}
