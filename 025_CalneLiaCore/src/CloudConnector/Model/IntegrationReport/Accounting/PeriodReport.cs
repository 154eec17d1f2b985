/*
 * Reports whether the financial period covering the integration was found and open, and renders
 * that as a French sentence. Status depends only on the two flags, not on Counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
	public class PeriodReport
	{
		public Dictionary<string, UpdateCounters> Counters { get; set; } = new Dictionary<string, UpdateCounters>();

		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public bool PeriodFound { get; set; } = false;
		public bool PeriodClosed { get; set; } = false;

		[JsonConverter(typeof(StringEnumConverter))]
		public IntegrationStatus Status
		{
			get
			{
				// A missing period and a closed period both give Rejected; no other state is
				// checked.
				if (!PeriodFound)
				{
					return IntegrationStatus.Rejected;
				}

				if (PeriodClosed)
				{
					return IntegrationStatus.Rejected;
				}

				return IntegrationStatus.Integrated;
			}
		}

		public String ToString(Boolean technical)
		{
			// Missing dates print as "(null)"; present ones use the current culture's short date
			// format.
			String start = StartDate.HasValue ? StartDate.Value.ToShortDateString() : "(null)";
			String end = EndDate.HasValue ? EndDate.Value.ToShortDateString() : "(null)";

			if (!this.PeriodFound)
			{
				return "Aucun exercice trouvé pour les périodes : " + start + " - " + end;
			}

			if (PeriodClosed)
			{
				// Only the end date is shown for a closed period.
				return "Exercice clos jusqu'au " + end;
			}

			return "Exercice" + " du " + start + " au " + end;
		}

		/// <summary>
		/// True when Counters is empty or every entry reports empty.
		/// </summary>
		public Boolean IsEmpty()
		{
			Boolean isEmpty = true;

			if (Counters.Any())
			{
				foreach (KeyValuePair<string, UpdateCounters> pair in Counters)
				{
					isEmpty = isEmpty && pair.Value.IsEmpty();
				}
			}

			return isEmpty;
		}
	}
}
