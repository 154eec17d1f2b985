using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// An editor previewing a document (Fichier) page by page; on closing it runs the object's
    /// FERMETUREPDF rubric at Date and deletes the file when SupprimerFichier is set.
    /// </summary>
    public abstract class EditeurDePreview : EditeurGOO
    {
        protected string fichier;
        protected int numeroPage;

        public string Fichier
        {
            get { return fichier; }
            set { fichier = value; }
        }

        public ObjetGOO Objet { get; set; }

        public int Date { get; set; }

        public bool SupprimerFichier { get; set; }

        public abstract bool PagePrecedente();

        public abstract bool PageSuivante();

        public abstract bool Zoom();

        /// <summary>
        /// Adds the previewed document to the references; false when the preview cannot.
        /// </summary>
        public virtual bool AddReference()
        {
            return false;
        }

        public abstract void Surgir();

        public abstract void Demarrer();

        public abstract void Arreter();
    }

    public abstract class EditeurDePreviewClass : EditeurGOOClass
    {
    }
}
