/*
 * Editor for a dossier's notes that labels its view with the dossier name, offers no menu, and
 * guards closing. When the notes form has unsaved changes it asks the user to confirm. On a yes it
 * releases the notes lock held for the dossier before letting the close go ahead.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui;

namespace CalneLia.Kernel.Gui.Editeur
{
    public class EditeurNotes : EditeurGOO
    {
        public const string modificationNotSaved = "Certaines modifications n'ont pas été sauvegardées. \r\n                 Confirmez-vous la fermeture ?";
        private const string closingTitle = "Fermeture";

        public bool CloseWithoutMessage;

        /// <summary>
        /// Remembers the last answer to the close prompt; after a yes, later requests from
        /// controllers other than PointEntreeCabinet close without asking again.
        /// </summary>
        private bool choixFermeture;

        /// <summary>
        /// Raccourci sur la fenetre des notes.
        /// </summary>
        public NotesForm FormNotes
        {
            get { return Window as NotesForm; }
        }

        #region EditeurGOO

        public override void TopViewLabelOn_( CoalaWriteStream s )
        {
            // Assumes ObjetRoot is a NotesDossier; any other root makes the cast null and the
            // member access throw.
            s.NextPutAll_( "Notes du dossier " + (ObjetRoot as NotesDossier).Dossier.Nom );
        }

        public override CoalaAssociation McMenu()
        {
            return null;
        }

        /// <summary>
        /// <para> *event-restriction* </para>
        /// Evénement de demande de fermeture de l'éditeur.<br></br>
        /// Demande confirmation avant de fermer la fenetre courante (si il y a des modifications).
        /// </summary>
        /// <param name="aController">L'éditeur</param>
        public override bool CloseRequestFrom_( object aController )
        {
            if (FormNotes != null && FormNotes.IsDirty() && (aController == null || aController.GetType() == typeof( PointEntreeCabinet ) || !choixFermeture))
            {
                // CloseWithoutMessage skips the prompt and, as with a form that has no changes,
                // lets the close go through.
                if (!CloseWithoutMessage)
                {
                    choixFermeture = CoalaCommonDialog.ChoiceYesNo_( modificationNotSaved, closingTitle ,true);
                    
                    if (choixFermeture)
                    {
                        var dossier = FormNotes?.Notes?.Dossier;
                        if (dossier != null)
                            if (NotesService.HoldLock(dossier))
                                NotesService.UnlockNotes(dossier);
                    }
                    // A no answer returns false, which keeps the editor open.
                    return choixFermeture;
                }
            }
            
            return true;
        }

        #endregion
    }
}
