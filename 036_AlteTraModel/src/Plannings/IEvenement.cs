using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;
using Sage.Shared.Core;

namespace AlteTra.Model.Plannings
{
	/// <summary> IEvenement</summary>
	public interface IEvenement : IPaieTransactable
	{
		#region Commentaire
		/// <summary> Commentaire property </summary>		
		string Commentaire { get; set; }
		#endregion
		#region DateDebut
		/// <summary> DateDebut property </summary>
		UbiDate DateDebut { get; set; }
		#endregion
		#region DateFin
		/// <summary> DateFin property </summary>
		UbiDate DateFin { get; set; }
		#endregion
		#region CodeNature
		/// <summary> CodeNature property </summary>
		string CodeNature { get; }
		#endregion
		#region Montant
		/// <summary> Montant property </summary>
		decimal Montant { get; set; }
		#endregion
		#region NbJours
		/// <summary> NbJours property </summary>
		decimal NbJours { get; set; }
		#endregion
		#region NbHeures
		/// <summary> NbHeures property </summary>
		decimal NbHeures { get; set; }
		#endregion
		#region CodeSalarie
		/// <summary> CodeSalarie property </summary>
		string CodeSalarie { get; }
		#endregion
		#region ApresMidi
		/// <summary> ApresMidi property </summary>
		bool ApresMidi { get; set; }
		#endregion
		#region Matin
		/// <summary> Matin property </summary>
		bool Matin { get; set; }
		#endregion
		#region NatureEvenement
		/// <summary> NatureEvenement property </summary>
		[System.ComponentModel.Browsable(false)]
		INatureEvenement NatureEvenement { get; set; }
		#endregion
		#region Valeurs
		/// <summary> Valeurs property </summary>
		[System.ComponentModel.Browsable(false)]
		UbiList<IEvenementValeur> Valeurs { get;  }

		/// <summary>
		/// Looks up a value line of this event by its instance id within Valeurs.
		/// </summary>
		IEvenementValeur GetFromValeurs(Guid instanceId);
		#endregion
		#region IdSalariePoste
		/// <summary> IdSalariePoste property </summary>
		Guid IdSalariePoste { get; set; }
		#endregion
		#region SalarieArretTravailDSN
		/// <summary> SalarieArretTravailDSN property </summary>
		[System.ComponentModel.Browsable(false)]
		ISalarieArretTravailDSN SalarieArretTravailDSN { get; set; }
		#endregion
		#region IdNatureEvenement
		/// <summary> IdNatureEvenement property </summary>
		Guid IdNatureEvenement { get; set; }
		#endregion
		#region SalariePoste
		/// <summary> SalariePoste property </summary>
		[System.ComponentModel.Browsable(false)]
		ISalariePoste SalariePoste { get; set; }
		#endregion
		#region DateValidite
		/// <summary> DateValidite property </summary>
		UbiDate DateValidite { get; set; }
		#endregion
		#region IdSalarieArretTravailDSN
		/// <summary> IdSalarieArretTravailDSN property </summary>
		Guid? IdSalarieArretTravailDSN { get; set; }
		#endregion
		#region NbJoursOuvres
		/// <summary> NbJoursOuvres property </summary>
		decimal NbJoursOuvres { get; set; }
		#endregion
		#region NbJoursCalendaires
		/// <summary> NbJoursCalendaires property </summary>
		decimal NbJoursCalendaires { get; set; }
		#endregion
	}
}
