using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Base for the orchestra entities. Each one exposes its main manager and keeps its own date
    /// fields.
    /// </summary>
    public interface IPaieOrchestraTransactable : UbiTransactable, IUbiInstanceIdHolder
    {
        IPaieOrchestraMainManager MainManager { get; }

        /// <summary>
        /// Date de création de la collection.<br />
        /// Ce champs est systématiquement fixé à <c>DateTime.MinValue</c>.<br />
        /// Il est utilisé pour empêcher le management Ubiquis de s'attribuer la propriété CreationDate.
        /// </summary>
        UbiDate DateCreation { get; set; }

        /// <summary>
        /// Date de dernière modification du rapport.<br />
        /// Ce champs est systématiquement fixé à <c>DateTime.MinValue</c>.<br />
        /// Il est utilisé pour empêcher le management Ubiquis de s'attribuer la propriété ModificationDate.
        /// </summary>
        UbiDate DateModification { get; set; }
    }
}
