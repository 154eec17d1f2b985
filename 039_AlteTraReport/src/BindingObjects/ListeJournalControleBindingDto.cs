/*
 * Adapts the header of a control-journal edition for report binding. It exposes the period start,
 * the period end and the folder title of the model object that is passed in at construction and
 * read back through ModelDto. Getters return null or "" when there is no model.
 */
using System;
using AlteTra.Model.Comptabilite;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite.Editions;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Transfert Object Report associé a un objet métier de d'Edition
    /// </summary>
    [UbiDataBindingFactoryName("IListeJournalControle")]
    public class ListeJournalControleBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The explicit cast throws InvalidCastException when the argument implements
        /// IListeJournalControle but is not a PaieSerializableObject. A null argument passes
        /// through unchanged.
        /// </summary>
        public ListeJournalControleBindingDto(IListeJournalControle iListeJournalControle)
            : base((PaieSerializableObject)iListeJournalControle)
        {
        }

        #region INSTANCE/INTERFACE
        private IListeJournalControle ListeJournalControleInstance
        {
            // This is a hard cast: a ModelDto of another type throws instead of giving null.
            get { return (IListeJournalControle)ModelDto; }
        }

        public DateTime? DebutPeriode
        {
            // A null model gives null. Otherwise UbiDate converts the stored date.
            get { return (this.ListeJournalControleInstance != null ? UbiDate.ToNullableDateTime(this.ListeJournalControleInstance.DebutPeriode) : null); }
            set { this.ListeJournalControleInstance.DebutPeriode = UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? FinPeriode
        {
            get { return (this.ListeJournalControleInstance != null ? UbiDate.ToNullableDateTime(this.ListeJournalControleInstance.FinPeriode) : null); }
            set { this.ListeJournalControleInstance.FinPeriode = UbiDate.FromNullableDateTime(value); }
        }

        public string IntituleDossier
        {
            get { return this.ListeJournalControleInstance != null ? this.ListeJournalControleInstance.IntituleDossier : ""; }
            // Setters dereference the model without a check, so they need a non-null ModelDto.
            set { this.ListeJournalControleInstance.IntituleDossier = value; }
        }

        #endregion
    }
}
