using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// Menu contextuel associé aux contrôles
    /// </summary>
    internal class DADSU_EditContextMenuStrip : ContextMenuStrip
    {
        #region Champs privés
        /// <summary>
        /// Menu Aide
        /// </summary>
        private ToolStripMenuItem _toolStripAide;

        /// <summary>
        /// Menu Réinitialiser
        /// </summary>
        private ToolStripMenuItem _toolStripReinitialiser;

        /// <summary>
        /// Menu Créer un paramétrage
        /// </summary>
        private ToolStripMenuItem _toolStripCreerParametrage;

        /// <summary>
        /// Menu Modifier le paramétrage
        /// </summary>
        private ToolStripMenuItem _toolStripModifierParametrage;

        /// <summary>
        /// Séparateur
        /// </summary>
        private ToolStripSeparator _toolStripSeparator;

        /// <summary>
        /// Menu Copier
        /// </summary>
        private ToolStripMenuItem _toolStripCopier;

        /// <summary>
        /// Menu Copier le n° de la rubrique
        /// </summary>
        private ToolStripMenuItem _toolStripCopierNumero;

        /// <summary>
        /// Menu Coller
        /// </summary>
        private ToolStripMenuItem _toolStripColler;
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public DADSU_EditContextMenuStrip()
        {
            _toolStripAide = new ToolStripMenuItem();
            _toolStripReinitialiser = new ToolStripMenuItem();
            _toolStripCreerParametrage = new ToolStripMenuItem();
            _toolStripModifierParametrage = new ToolStripMenuItem();
            _toolStripSeparator = new ToolStripSeparator();
            _toolStripCopier = new ToolStripMenuItem();
            _toolStripCopierNumero = new ToolStripMenuItem();
            _toolStripColler = new ToolStripMenuItem();

            // Display order of the menu. The separator keeps help, reset and settings entries
            // apart from the copy and paste entries.
            Items.AddRange(new ToolStripItem[] {
            _toolStripAide,
            _toolStripReinitialiser,
            _toolStripCreerParametrage,
            _toolStripModifierParametrage,
            _toolStripSeparator,
            _toolStripCopier,
            _toolStripCopierNumero,
            _toolStripColler });

            // 
            // toolStripAide
            // 
            _toolStripAide.Name = "_toolStripAide";
            _toolStripAide.Text = "Aide";
            _toolStripAide.Click += _toolStripAide_Click;
            // 
            // toolStripReinitialiser
            // 
            _toolStripReinitialiser.Name = "_toolStripReinitialiser";
            _toolStripReinitialiser.Text = "Réinitialiser";
            _toolStripReinitialiser.Click += _toolStripReinitialiser_Click;
            // 
            // toolStripCreerParametrage
            // 
            _toolStripCreerParametrage.Name = "_toolStripCreerParametrage";
            _toolStripCreerParametrage.Text = "Créer un paramétrage";
            _toolStripCreerParametrage.Click += _toolStripCreerParametrage_Click;
            // 
            // toolStripModifierParametrage
            // 
            _toolStripModifierParametrage.Name = "_toolStripModifierParametrage";
            _toolStripModifierParametrage.Text = "Modifier le paramétrage";
            _toolStripModifierParametrage.Click += _toolStripModifierParametrage_Click;
            // 
            // toolStripSeparator
            // 
            _toolStripSeparator.Name = "_toolStripSeparator";
            // 
            // toolStripCopier
            // 
            _toolStripCopier.Name = "_toolStripCopier";
            _toolStripCopier.Text = "Copier";
            _toolStripCopier.Click += _toolStripCopier_Click;
            // 
            // toolStripCopierNumero
            // 
            _toolStripCopierNumero.Name = "_toolStripCopierNumero";
            _toolStripCopierNumero.Text = "Copier le n° de la rubrique";
            _toolStripCopierNumero.Click += _toolStripCopierNumero_Click;
            // 
            // toolStripColler
            // 
            _toolStripColler.Name = "_toolStripColler";
            _toolStripColler.Text = "Coller";
            _toolStripColler.Click += _toolStripColler_Click;

            // Visibility is recomputed on every opening, so one menu instance can serve fields
            // with different rights and read-only states.
            Opening += _contextMenu_Opening;
        }

        /// <summary>
        /// Récupère l'édit parent de manière récursive
        /// </summary>
        /// <param name="control">Contrôle enfant à l'origine du menu contextuel</param>
        /// <returns>Edit parent récupéré, null si non trouvé</returns>
        private DADSU_Edit _getEditFromParent(Control control)
        {
            // Reached the top of the control tree without meeting a DADSU_Edit.
            if (control.Parent == null)
            {
                return null;
            }
            else if (control.Parent is DADSU_Edit)
            {
                return control.Parent as DADSU_Edit;
            }
            else
            {
                // Climbs one level per call until a DADSU_Edit or the root is found.
                return _getEditFromParent(control.Parent);
            }
        }

        /// <summary>
        /// Récupère l'édit à l'origine du menu contextuel
        /// </summary>
        private DADSU_Edit _getEdit()
        {
            // The menu can open on the DADSU_Edit itself or on one of its child controls, so the
            // parent chain is searched only when the source is not the edit.
            DADSU_Edit edit = SourceControl as DADSU_Edit;
            if (edit == null)
            {
                edit = _getEditFromParent(SourceControl);
            }
            return edit;
        }

        /// <summary>
        /// Affichage de l'aide
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripAide_Click(object sender, System.EventArgs e)
        {
            _getEdit().AfficheAide();
        }

        /// <summary>
        /// Réinitialisation de la zone courante
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripReinitialiser_Click(object sender, System.EventArgs e)
        {
            _getEdit().ReinitialiseCurrentZone();
        }

        /// <summary>
        /// Affichage de la boite de dialogue de paramétrage
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripCreerParametrage_Click(object sender, System.EventArgs e)
        {
            _getEdit().AfficheParametrage();
        }

        /// <summary>
        /// Affichage de la boite de dialogue de paramétrage
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripModifierParametrage_Click(object sender, System.EventArgs e)
        {
            _getEdit().AfficheParametrage();
        }

        /// <summary>
        /// Copie de la valeur d'une zone
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripCopier_Click(object sender, System.EventArgs e)
        {
            var edit = _getEdit();
            // Clipboard.SetText rejects null and empty text, so a field with no value empties the clipboard
            // instead of leaving the previous content there.
            if (!string.IsNullOrEmpty(edit.Rubrique.Valeur))
            {
                Clipboard.SetText(edit.Rubrique.Valeur);
            }
            else
            {
                Clipboard.Clear();
            }
        }

        /// <summary>
        /// Copie du numéro de la zone
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripCopierNumero_Click(object sender, System.EventArgs e)
        {
            var edit = _getEdit();
            // Numero is read through RubriqueBase, the same cast used for LectureSeule in the
            // opening handler.
            Clipboard.SetText(edit.Rubrique.Numero);
        }

        /// <summary>
        /// Collage du clipboard
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">EventArgs</param>
        private void _toolStripColler_Click(object sender, System.EventArgs e)
        {
            // Pasted text goes through the edit's SetText, not straight into the field value. This
            // entry is hidden in read-only cases by the opening handler.
            _getEdit().SetText(Clipboard.GetText());
        }

        /// <summary>
        /// Ouverture du menu contextuel
        /// Affichage/Masquage des différents items du menu contextuel
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">CancelEventArgs</param>
        private void _contextMenu_Opening(
            object sender,
            CancelEventArgs e)
        {
            var edit = _getEdit();
            // Help and both settings entries follow rights exposed by the edit. Create and modify
            // are decided separately, so both can show at once.
            _toolStripAide.Visible = edit.AideAutorisee;
            _toolStripModifierParametrage.Visible = edit.ModifierParametrageAutorise;
            _toolStripCreerParametrage.Visible = edit.CreerParametrageAutorise;
            // Reset and paste share one rule. They are hidden when the field is read-only, when
            // the edit has no FicheControl, or when that FicheControl is read-only. Copy, copy
            // number and the separator always stay visible.
            _toolStripReinitialiser.Visible = !edit.Rubrique.LectureSeule && edit.FicheControl != null && !edit.FicheControl.LectureSeule;
            _toolStripColler.Visible = !edit.Rubrique.LectureSeule && edit.FicheControl != null && !edit.FicheControl.LectureSeule;
        }

        /// <summary>
        /// Destruction
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each item is detached and then set to null, so a later Dispose call skips blocks
            // already handled.
            if (_toolStripAide != null)
            {
                _toolStripAide.Click -= _toolStripAide_Click;
                _toolStripAide = null;
            }

            if (_toolStripColler != null)
            {
                _toolStripColler.Click -= _toolStripColler_Click;
                _toolStripColler = null;
            }

            if (_toolStripCopier != null)
            {
                _toolStripCopier.Click -= _toolStripCopier_Click;
                _toolStripCopier = null;
            }

            if (_toolStripCopierNumero != null)
            {
                _toolStripCopierNumero.Click -= _toolStripCopierNumero_Click;
                _toolStripCopierNumero = null;
            }

            if (_toolStripCreerParametrage != null)
            {
                _toolStripCreerParametrage.Click -= _toolStripCreerParametrage_Click;
                _toolStripCreerParametrage = null;
            }

            if (_toolStripModifierParametrage != null)
            {
                _toolStripModifierParametrage.Click -= _toolStripModifierParametrage_Click;
                _toolStripModifierParametrage = null;
            }

            if (_toolStripReinitialiser != null)
            {
                _toolStripReinitialiser.Click -= _toolStripReinitialiser_Click;
                _toolStripReinitialiser = null;
            }

            if (_toolStripSeparator != null)
            {
                _toolStripSeparator = null;
            }

            // The Opening handler is attached in the constructor, so it is removed here before
            // base disposal.
            Opening -= _contextMenu_Opening;
            base.Dispose(disposing);
        }
    }
}
