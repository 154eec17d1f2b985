namespace AlteTra.Model.PlanPaie
{
	using AlteTra.Model.Main;
	
	/// <summary>
	/// Helper de la classe AssociationProfilrubVersion
	/// </summary>
	public sealed class AssociationProfilRubVersionHelperObject : PaieHelperObject
	{
		#region Public
		#region Constructeurs
		/// <summary>
		/// [Constructeur] Constructeur par défaut de la classe.
		/// </summary>
		/// <param name="associationProfilRubVersion">l'association de profil versus version de rubrique</param>
		public AssociationProfilRubVersionHelperObject(IAssociationProfilRubVersion associationProfilRubVersion)
			: base(associationProfilRubVersion)
		{ }
		#endregion

		#region Propriétés
		/// <summary>
		/// L'association de profil versus version de rubrique
		/// </summary>
		public IAssociationProfilRubVersion AssociationProfilRubVersion
		{
			// The cast assumes the transactable given to the constructor is an
			// IAssociationProfilRubVersion.
			get { return ((IAssociationProfilRubVersion)this.Transactable); }
		}
		#endregion

		#region Méthodes
		#endregion
		#endregion
	}
}
