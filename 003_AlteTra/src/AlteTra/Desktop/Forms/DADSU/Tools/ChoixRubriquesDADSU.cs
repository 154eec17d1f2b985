using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;


namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	/// Fiche de choix des rubriques visibles en mode simplifié pour la DADS-U.
	/// 
	/// la fiche affiche un controle de spécifique permettant de choisir les rubriques
	/// visible en mode simplifié de la DADS-U.
	/// </summary>
	internal partial class ChoixRubriquesDADSU : PaieFicheModale
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		private ChoixRubriquesDADSU():
			this(null, null)
		{
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="owner">Le Owner (contrôle parent)</param>
		/// <param name="ficheControl">Contrôle DADSU</param>
		public ChoixRubriquesDADSU(PaieForm owner, IDeclarationFicheControl ficheControl):
			base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
		{
			this.InitializeComponent();
			this.Title = "Choix des rubriques visibles en vue simplifiée";

			this.Titre = "";
			this.Height = CstDesign.MainFormHeight;

			// A null ficheControl, or one that is not a Control, is skipped. The dialog then opens
			// with an empty container.
			Control _ficheControl = ficheControl as Control;
			if (_ficheControl != null)
			{
				// Fill docking makes the hosted control take the whole container whatever the
				// dialog height.
				_ficheControl.Dock = DockStyle.Fill;
				this.PnFicheContainer.Controls.Add(_ficheControl);
			}
		}
		#endregion
	}
}
