using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Helper giving typed access to a profile and sub-profile association version.
	/// </summary>
	public sealed class AssociationProfilSousProfilVersionHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public AssociationProfilSousProfilVersionHelperObject(IAssociationProfilSousProfilVersion associationProfilSousProfilVersion) : base(associationProfilSousProfilVersion) 
		{
		}	

		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IAssociationProfilSousProfilVersion AssociationProfilSousProfilVersion
		{
			get
			{
				// The wrapped transactable is cast to the association version type this helper was
				// built with.
				return (IAssociationProfilSousProfilVersion) Transactable;
			}
		}
	}
}
