namespace AlteTra.Model.Dossier
{
	using AlteTra.Model.Outils;

	/// <summary>
	/// HelperObject de la classe EtablissementParametres
	/// </summary>
	public sealed class EtablissementParametresHelperObject : ParametresHelperObject
	{
		#region Public
		#region Constructeurs
		/// <summary>
		/// [Constructeur] Constructeur par défaut de la classe.
		/// </summary>
		/// <param name="etablissementParametres">l'établissement</param>
		public EtablissementParametresHelperObject(IEtablissementParametres etablissementParametres)
			: base(etablissementParametres)
		{ }
		#endregion

		#region Propriétés
		/// <summary>
		/// L'établissement paramètres
		/// </summary>
		public IEtablissementParametres EtablissementParametres
		{
			// The cast assumes the transactable given to the constructor is an
			// IEtablissementParametres.
			get { return ((IEtablissementParametres)this.Transactable); }
		}
		#endregion

		#region Méthodes
		#endregion
		#endregion
	}
}
