/*
 * Wraps an event repository to add, list, filter by period and remove events, and to get new event
 * objects from it; adds and removals are saved straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.Database;


namespace CalneLia.Core.Model.Common
{
    public class EventLog
    {
        private readonly IEventRepository repository;

        public EventLog(IEventRepository repository)
        {
            this.repository = repository;
        }

        public EventLog()
        {
        }

        public virtual void WriteEntry(IEvent entry)
        {
            repository.Add(entry);
            repository.Save();
        }

        public virtual List<IEvent> GetEntries()
        {
            return repository.GetAll().ToList();
        }

        public virtual List<IEvent> GetEntries(DateTime startDate, DateTime endDate)
        {
            // Both bounds are inclusive, and && binds tighter than ||, so events with no
            // PeriodDate match any range; for 1 to 31 January, an event dated 31 January is
            // returned.
            return repository.FindBy(e => e.PeriodDate == null || e.PeriodDate >= startDate && e.PeriodDate <= endDate).ToList();
        }

        public virtual List<IEvent> GetEntries(string entityCode, DateTime startDate, DateTime endDate)
        {
            return GetEntries(startDate, endDate);
        }

        public virtual void CleanEntries(DateTime startDate, DateTime endDate)
        {
            // Same filter as the dated GetEntries, so undated events are removed too.
            repository.RemoveAll(e => e.PeriodDate == null || e.PeriodDate >= startDate && e.PeriodDate <= endDate);
            repository.Save();
        }

        public virtual IEvent GetNewEvent()
        {
            return repository.GetEvent();
        }
    }
}
