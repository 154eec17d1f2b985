using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité SocieteParametres.
	/// </summary>
	public sealed class SocieteParametresHelperObject : ParametresHelperObject
	{
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public SocieteParametresHelperObject(ISocieteParametres societeParametres) : 
				base(societeParametres)
		{}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public ISocieteParametres SocieteParametres { get { return (ISocieteParametres) Transactable; } }
	}
}
