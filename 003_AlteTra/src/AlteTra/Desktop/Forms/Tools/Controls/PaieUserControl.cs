/*
 * Base user control for content hosted in a PaieForm: it exposes that form and passes its two
 * managers through. If the control is not on a form yet, or its form is not a PaieForm, each
 * accessor returns null, so callers must check before use.
 */
using System.Windows.Forms;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
    internal class PaieUserControl : UbiUserControl
    {
        #region Composants spécifiques à la paie

        /// <summary>
        /// Fiche parente.
        /// </summary>
        public PaieForm PaieParentForm
        {
            get { return this.ParentForm as PaieForm; }
        }

        /// <summary>
        /// Read through PaieParentForm on every access, so it follows the form the control
        /// currently sits in.
        /// </summary>
        protected IPaieMainManager CurrentPaieMainManager
        {
            get
            {
                if (PaieParentForm == null)
                {
                    return null;
                }
                else
                {
                    return PaieParentForm.CurrentPaieMainManager;
                }
            }
        }

        protected IPaieOrchestraMainManager CurrentOrchestraMainManager
        {
            get
            {
                if (PaieParentForm == null)
                {
                    return null;
                }
                else
                {
                    return PaieParentForm.CurrentOrchestraMainManager;
                }
            }
        }

        #endregion
    }
}
