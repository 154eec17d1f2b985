using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité AssociationCumulRubVersion.
	/// </summary>
	public sealed class AssociationCumulRubVersionHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public AssociationCumulRubVersionHelperObject(IAssociationCumulRubVersion associationCumulRubVersion) : 
				base(associationCumulRubVersion)
		{}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IAssociationCumulRubVersion AssociationCumulRubVersion { get { return (IAssociationCumulRubVersion) Transactable; } }
	}
}
