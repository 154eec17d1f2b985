using Sage.Shared.Core;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using System.ComponentModel;

using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Contrat d'accès (interface) au service métier SalariePosteParametresHistorique.
	/// </summary>
	public interface ISalariePosteParametresHistorique : IHistorique
	{
	#region ========== Association 1 à 1 bidirectionnelle isSalariePosteParametres ==========
		/// <summary>
		/// Le poste concerné par l'historisation.
		/// Attention, on ne peut pas utiliser ISalariePostePArametres mais l'inverse car il y a une dépendance ciculaire entre les couches
		/// </summary>
		[Browsable(false)]
		ISalariePosteParametres SalariePosteParametres { get;  set; }
	#endregion
	}
}
