using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls;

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

        public override void Init()
        {
            base.Init();
            // The wizard has no main source nor manager: the page's sources stand in the mode it opened in.
            foreach (UbiBindingSource source in ((IBindingSourceContainer)this).BindingSourcesList)
                source.EditMode = PaieParentForm.OpenMode;
        }
    }
}
