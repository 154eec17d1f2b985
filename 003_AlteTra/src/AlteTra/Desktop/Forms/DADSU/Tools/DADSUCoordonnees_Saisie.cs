using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	/// Implementation de la fiche des coordonnées en mode saisie dans le cas d'une DADS-U.
	/// 
	/// Cette implementation s'appui sur les spécificités de l'implémentation générique des 
	/// fiches de coordonnées  (cf FicheCoordonnees_Saisie pour plus de détails)
	/// </summary>
	internal partial class DADSUCoordonnees_Saisie : AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Saisie
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		private DADSUCoordonnees_Saisie()
			:
			this(null, Forms.Commun.Tools.IFicheCoordonnees_Helper.AffichageEnum.Etablissement, null)
		{
		}


		/// <summary>
		/// Constructeur
		/// </summary>
		public DADSUCoordonnees_Saisie(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner,
			Forms.Commun.Tools.IFicheCoordonnees_Helper.AffichageEnum affichage,
			AlteTra.Model.Main.IPaieTransactable paieTransactable)
			:
			base(owner, AlteTra.Model.Declarations.TypeDeclarationEnum.DADSU, affichage, paieTransactable, null, false)
		{
			// The declaration type passed to the base constructor must stay in step with the
			// TypeDeclaration override below. Both give DADSU, so this form carries no DADS-U
			// logic of its own.
			InitializeComponent();
		}

		/// <summary>
		/// Type de déclaration associée à la fiche
		/// </summary>
		protected override AlteTra.Model.Declarations.TypeDeclarationEnum TypeDeclaration
		{
			get
			{
				return AlteTra.Model.Declarations.TypeDeclarationEnum.DADSU;
			}
		}
	}
}
