using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using Sage.Shared.Core;

namespace AlteTra.Model.Plannings
{
	/// <summary> INatureEvenement</summary>
	public interface INatureEvenement : IPaieTransactable
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region Couleur
		/// <summary> Couleur property </summary>		
		string Couleur { get; set; }
		#endregion
		#region ValoriseeHeure
		/// <summary> ValoriseeHeure property </summary>
		bool ValoriseeHeure { get; set; }
		#endregion
		#region ValoriseeJour
		/// <summary> ValoriseeJour property </summary>
		bool ValoriseeJour { get; set; }
		#endregion
		#region ValoriseeMontant
		/// <summary> ValoriseeMontant property </summary>
		bool ValoriseeMontant { get; set; }
		#endregion
		#region TypeValorisationJours
		/// <summary> TypeValorisationJours property </summary>
		TypeJourEnum TypeValorisationJours { get; set; }
		#endregion
		#region Utilisee
		/// <summary> Utilisee property </summary>
		bool Utilisee { get; set; }
		#endregion
		#region DecalageConges
		/// <summary> DecalageConges property </summary>
		int DecalageConges { get; set; }
		#endregion
		#region MotifAbsenceDADSU
		/// <summary> MotifAbsenceDADSU property </summary>
		[System.ComponentModel.Browsable(false)]
		IMotifAbsenceDADSU MotifAbsenceDADSU { get; set; }
		#endregion
		#region IdMotifAbsenceDADSU
		/// <summary> IdMotifAbsenceDADSU property </summary>
		Guid? IdMotifAbsenceDADSU { get; set; }
		#endregion
		#region CodeMotifAbsenceDADSU
		/// <summary> CodeMotifAbsenceDADSU property </summary>		
		string CodeMotifAbsenceDADSU { get; set; }
		#endregion
		#region CodeMotifAbsenceDSN
		/// <summary> CodeMotifAbsenceDSN property </summary>		
		string CodeMotifAbsenceDSN { get; set; }
		#endregion
	}
}
