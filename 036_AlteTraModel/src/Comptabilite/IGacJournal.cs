using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{

	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Cette table sert de liaison entre le backend lourd et le backend comptable
	/// </summary>
	///
	public interface IGacJournal : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés

		UbiDate StartDate { get; set; }

		/// <summary>
		/// Start and end dates bound the period this exchange covers.
		/// </summary>
		UbiDate EndDate { get; set; }

		/// <summary>
		/// Timestamp of the exchange, separate from the period dates.
		/// </summary>
		UbiTimestamp Date { get; set; }

		/// <summary>
		/// Holds the error text for a failed exchange.
		/// </summary>
		String ErrorMessage { get; set; }

		/// <summary>
		/// Identifier used on the accounting backend side.
		/// </summary>
		String GacId { get; set; }

		/// <summary>
		/// Current state of the exchange.
		/// </summary>
		GacJournalStatus Status { get; set; }
	}
}
