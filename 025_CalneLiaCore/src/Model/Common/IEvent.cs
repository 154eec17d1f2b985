using System;
using System.Collections.Generic;

namespace CalneLia.Core.Model.Common
{
    /// <summary>
    /// An event recorded against a task. EventType ties it to one of the codes listed above.
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        /// Les infos complémentaires
        /// </summary>
        Dictionary<string, object> Additionals { get; set; }

        /// <summary>
        /// Libellé affiché
        /// </summary>
        string DisplayedLabel { get; }

        /// <summary>
        /// La date de l'évènement
        /// </summary>
        DateTime EventDate { get; set; }

        /// <summary>
        /// Libellé de l'évènement
        /// </summary>
        string EventLabel { get; set; }

        /// <summary>
        /// La date de la période
        /// </summary>
        DateTime? PeriodDate { get; set; }

        /// <summary>
        /// Type de l'évènement
        /// </summary>
        EventType EventType { get; set; }

        /// <summary>
        /// L'utilisateur qui a déclenché l'évènement
        /// </summary>
        string User { get; set; }
    }
}
