/*
 * Page control whose designer layout is empty; the constructor only builds it.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class FicheDADSU_EnvoiDeclaration : PaieFicheControl
    {
        #region Constructeur

        public FicheDADSU_EnvoiDeclaration()
        {
            InitializeComponent();
        }

        #endregion
    }
}
