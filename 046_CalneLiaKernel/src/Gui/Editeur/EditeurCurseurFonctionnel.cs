/*
 * Editor subclass that adds four protected settings and gives them starting values during
 * initialization.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Model;
using CalneLia.Kernel.Model.Dossier;

namespace CalneLia.Kernel.Gui.Editeur
{
    public class EditeurCurseurFonctionnel : EditeurGOO
    {
        #region Attributes

        protected int hMin;
        protected int lMin;
        protected string validationMsg;
        protected bool avecPropagation;

        #endregion

        #region Redefinitions

        /// <summary>
        /// Runs the base setup first and then assigns the starting values, so they hold when
        /// Initialize returns unless a subclass changes them later.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            hMin = 300;
            lMin = 800;
            validationMsg = null;
            avecPropagation = true;
        }

        #endregion

    }
}
