using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Sage.Shared.Core;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Plannings
{
	/// <summary> ICalendrierJour</summary>
	public interface ICalendrierJour : IPaieTransactable
	{
		#region Jour
		/// <summary> Jour property </summary>
		JourSemaineEnum Jour { get; set; }
		#endregion
		#region Ouvert
		/// <summary> Ouvert property </summary>
		JourOuvertEnum Ouvert { get; set; }
		#endregion
		#region IdCalendrier
		/// <summary> IdCalendrier property </summary>
		Guid IdCalendrier { get; set; }
		#endregion
		#region Calendrier
		/// <summary> Calendrier property </summary>
		[System.ComponentModel.Browsable(false)]
		ICalendrier Calendrier { get; set; }
		#endregion
	}
}
