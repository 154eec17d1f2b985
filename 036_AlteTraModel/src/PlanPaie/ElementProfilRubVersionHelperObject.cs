using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité ElementProfilRubVersion.
	/// </summary>
	public sealed class ElementProfilRubVersionHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public ElementProfilRubVersionHelperObject(IElementProfilRubVersion elementProfilRubVersion) : 
				base(elementProfilRubVersion)
		{}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IElementProfilRubVersion ElementProfilRubVersion { get { return (IElementProfilRubVersion) Transactable; } }
	}
}
