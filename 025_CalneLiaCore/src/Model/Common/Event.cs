/*
 * Records one event: its type, the user, a free-text label, extra values and an optional period
 * date. EventDate is stamped with local time when the object is built, and Additionals starts as
 * null.
 */
using System;
using System.Collections.Generic;
using CalneLia.Core.Converter;

namespace CalneLia.Core.Model.Common
{
    public class Event:IEvent
    {
        public Event()
        {
            this.EventDate = DateTime.Now;
        }

        public string User { get; set; }

        public DateTime EventDate { get; set; }

        public EventType EventType { get; set; }

        public string EventLabel { get; set; }

        public Dictionary<string, object> Additionals { get; set; }

        public DateTime? PeriodDate { get; set; }

        /// <summary>
        /// Registers the enum resource manager on every read, then looks up the EventType label and
        /// adds EventLabel in parentheses when it is set. For example, label "A" with EventLabel
        /// "B" gives "A ( B )".
        /// </summary>
        public virtual string DisplayedLabel
        {
            get
            {
                EnumExtensions.RegisterResource(EnumResources.ResourceManager);
                var v = EnumExtensions.EnumToLabel(this.EventType);

                return string.IsNullOrEmpty(EventLabel) ? v : $"{v} ( {this.EventLabel} )";
            }
        }
    }
}
