using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Sheet opened from a list to edit one of its lines, validated with OK and Annuler; its
    /// changes are kept as one transaction that OK commits.
    /// </summary>
    internal class PaieFicheFromListe : PaieFiche
    {
        private PaieFicheFromListe() : this(null)
        {
        }

        public PaieFicheFromListe(PaieForm owner) : base(TypeFiche.OKAnnuler, owner)
        {
        }

        /// <summary>
        /// The line being edited (the binding source's current object).
        /// </summary>
        protected object Current => BindingSource.Current;

        /// <summary>
        /// Marks the sheet as modified, so that OK commits and closing asks what to do.
        /// </summary>
        protected bool OuvreTransaction()
        {
            Updates = true;
            return IsInTransaction;
        }
    }
}
