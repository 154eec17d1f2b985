namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	/// Impémentation de la fiche des coordonnées en mode visu dans le cadre de la 
	/// télétransmission des DADS-U.
	/// 
	/// Cette implementation s'appui sur les spécificités de l'implémentation générique des 
	/// fiches de coordonnées  (cf FicheCoordonnees_Visu pour plus de détails)
	/// </summary>
	internal partial class DADSUCoordonnees_Visu : AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public DADSUCoordonnees_Visu()
		{
			this.InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Type de déclaration associée à la fiche
		/// </summary>
		protected override AlteTra.Model.Declarations.TypeDeclarationEnum TypeDeclaration
		{
			// The only DADS-U specific member of this view form. It fixes the declaration type,
			// and all other behaviour comes from FicheCoordonnees_Visu.
			get
			{
				return AlteTra.Model.Declarations.TypeDeclarationEnum.DADSU;
			}
		}
	}
}
