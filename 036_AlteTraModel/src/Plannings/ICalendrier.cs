using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.Plannings
{
	/// <summary> ICalendrier</summary>
	public interface ICalendrier : IPaieTransactable
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region CodeParent
		/// <summary> CodeParent property </summary>
		string CodeParent { get; }
		#endregion
		#region NbHeuresTravail
		/// <summary> NbHeuresTravail property </summary>
		decimal NbHeuresTravail { get; set; }
		#endregion
		#region IdParent
		/// <summary> IdParent property </summary>
		Guid? IdParent { get; set; }
		#endregion
		#region Enfants
		/// <summary> Enfants property </summary>
		[System.ComponentModel.Browsable(false)]
		UbiList<ICalendrier> Enfants { get;  }

		/// <summary>
		/// Looks up a child calendar by its instance id within Enfants.
		/// </summary>
		ICalendrier GetFromEnfants(Guid instanceId);
		#endregion
		#region Jours
		/// <summary> Jours property </summary>
		[System.ComponentModel.Browsable(false)]
		UbiList<ICalendrierJour> Jours { get;  }

		/// <summary>
		/// Looks up a day entry of this calendar by its instance id within Jours.
		/// </summary>
		ICalendrierJour GetFromJours(Guid instanceId);
		#endregion
		#region Parent
		/// <summary> Parent property </summary>
		[System.ComponentModel.Browsable(false)]
		ICalendrier Parent { get; set; }
		#endregion
	}
}
