/*
 * Wizard page showing radio-button choices of what to do with a declaration, under a fixed title.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class AssistantDADSU_ChoixDeclaration : PaieFicheControl
    {
        #region Constructeur

        public AssistantDADSU_ChoixDeclaration()
        {
            InitializeComponent();
            Titre = "Choix de la déclaration";
        }

        #endregion
    }
}
