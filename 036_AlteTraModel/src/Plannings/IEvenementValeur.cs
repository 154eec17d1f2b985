using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.Plannings
{
	/// <summary> IEvenementValeur</summary>
	public interface IEvenementValeur : IPaieTransactable
	{
		#region IdEvenement
		/// <summary> IdEvenement property </summary>
		Guid IdEvenement { get; set; }
		#endregion
		#region NbJours
		/// <summary> NbJours property </summary>
		decimal NbJours { get; set; }
		#endregion
		#region NbHeures
		/// <summary> NbHeures property </summary>
		decimal NbHeures { get; set; }
		#endregion
		#region Montant
		/// <summary> Montant property </summary>
		decimal Montant { get; set; }
		#endregion
		#region DateDebut
		/// <summary> DateDebut property </summary>
		UbiDate DateDebut { get; set; }
		#endregion
		#region DateFin
		/// <summary> DateFin property </summary>
		UbiDate DateFin { get; set; }
		#endregion
		#region HeureDebut
		/// <summary> HeureDebut property </summary>
		UbiTime HeureDebut { get; set; }
		#endregion
		#region HeureFin
		/// <summary> HeureFin property </summary>
		UbiTime HeureFin { get; set; }
		#endregion
		#region Evenement
		/// <summary> Evenement property </summary>
		[System.ComponentModel.Browsable(false)]
		IEvenement Evenement { get; set; }
		#endregion
	}
}
