/*
 * Adapts one entry line of the control-journal edition for report binding. It exposes the general
 * and auxiliary accounts with their labels, debit, credit, journal, piece number, piece label and
 * analytic account. Each property reads and writes the model held in ModelDto. With no model,
 * string getters return "" and numeric getters return 0, while setters require a model.
 */
using System;
using AlteTra.Model.Comptabilite;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite.Editions;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Transfert Object Report associé a un objet métier de d'Edition
    /// </summary>
    [UbiDataBindingFactoryName("IListeJournalControle_Ecritures")]
    public class ListeJournalControle_EcrituresBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The cast to PaieSerializableObject throws InvalidCastException for an implementation of
        /// the interface that is not that class. Null is passed on unchanged.
        /// </summary>
        public ListeJournalControle_EcrituresBindingDto(IListeJournalControle_Ecritures iListeJournalControle_Ecritures)
            : base((PaieSerializableObject)iListeJournalControle_Ecritures)
        {
        }

        #region INSTANCE/INTERFACE
        private IListeJournalControle_Ecritures ListeJournalControle_EcrituresInstance
        {
            // This is a hard cast rather than 'as'. A ModelDto of another type throws
            // InvalidCastException, so the null checks in the getters only cover a null ModelDto.
            get { return (IListeJournalControle_Ecritures)ModelDto; }
        }

        public string CompteGeneral
        {
            // Returns "" rather than null when there is no model, so report fields do not receive
            // null strings from this path.
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.CompteGeneral : ""; }
            set { this.ListeJournalControle_EcrituresInstance.CompteGeneral = value; }
        }

        public string LibelleCompteGeneral
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.LibelleCompteGeneral : ""; }
            set { this.ListeJournalControle_EcrituresInstance.LibelleCompteGeneral = value; }
        }

        public string LibelleCompteAuxiliaire
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.LibelleCompteAuxiliaire : ""; }
            set { this.ListeJournalControle_EcrituresInstance.LibelleCompteAuxiliaire = value; }
        }

        public string CompteAuxiliaire
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.CompteAuxiliaire : ""; }
            set { this.ListeJournalControle_EcrituresInstance.CompteAuxiliaire = value; }
        }

        public decimal Debit
        {
            // Debit and Credit are separate amounts. An unbound DTO shows 0 for both, which cannot
            // be told apart from a line with zero amounts.
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.Debit : 0M; }
            set { this.ListeJournalControle_EcrituresInstance.Debit = value; }
        }

        public decimal Credit
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.Credit : 0M; }
            set { this.ListeJournalControle_EcrituresInstance.Credit = value; }
        }

        public string Journal
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.Journal : ""; }
            set { this.ListeJournalControle_EcrituresInstance.Journal = value; }
        }

        public long NumeroPiece
        {
            // Returns 0 when there is no model. The int literal widens to long.
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.NumeroPiece : 0; }
            set { this.ListeJournalControle_EcrituresInstance.NumeroPiece = value; }
        }

        public string CompteAnalytique
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.CompteAnalytique : ""; }
            // Like every setter here, this assignment throws NullReferenceException when ModelDto
            // is null.
            set { this.ListeJournalControle_EcrituresInstance.CompteAnalytique = value; }
        }

        public string LibellePiece
        {
            get { return this.ListeJournalControle_EcrituresInstance != null ? this.ListeJournalControle_EcrituresInstance.LibellePiece : ""; }
            set { this.ListeJournalControle_EcrituresInstance.LibellePiece = value; }
        }
        #endregion
    }
}
