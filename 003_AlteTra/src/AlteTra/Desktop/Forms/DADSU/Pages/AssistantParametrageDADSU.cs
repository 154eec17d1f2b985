using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Classe permettant l'affichage des valeurs du paramétrage des DADSU
    /// </summary>
	internal class AssistantParametrageDADSU : PaieAssistantNew
	{
		#region Constantes

		/// <summary>
		/// Keys identifying the two wizard pages.
		/// </summary>
		private const string _keyDeclaration = "Déclaration";
		private const string _keyPreferences = "Préférences";
		#endregion

		#region Champs publics

		/// <summary>
		/// Indique si l'assistant est celui de la DADSU ou de la DSIJ
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// True for the DADSU wizard, false for the AED one; it only selects the title shown.
        /// </summary>
        public bool DADSU { get; }
        #endregion


        #region Constructeur, destructeur et autres méthodes d'initialisation
        /// <summary>
        /// Constructeur de l'écran des paramètres DADSU
        /// </summary>
        private AssistantParametrageDADSU() : this(null, true)
		{
		}

		public AssistantParametrageDADSU(PaieForm owner, bool dadsu)
			: base(PaieAssistantHelper.ModeOuvertureEnum.Modification, owner)
		{
			InitializeComponent();
			this.Width = 960;
			this.Height = 700;
			this.DADSU = dadsu;
			this.Titre = "Paramétrage des déclarations";
			if (this.DADSU)
			{
				this.Title = "DADSU";
			}
			else
			{
				this.Title = "AED";
			}
			// After saving and quitting, the wizard returns to the declarations home screen.
			this.PageApresEnregistrerQuitter = typeof(AccueilDADSU);
			// The declaration page is added only when the dossier has a main establishment;
			// without one the wizard opens directly on the preferences page.
			if (this.CurrentPaieMainManager.DossierManager.EtablissementPrincipal != null)
			{
				this.AddPage(_keyDeclaration, new ParametrageDADSU_Declaration());
			}
			this.AddPage(_keyPreferences, new ParametrageDADSU_Preferences());
		}

		/// <summary>
		/// Display finalisation runs before the base OnLoad, once every page has been added in the
		/// constructor.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			PaieAssistantHelper.FinaliseAffichage(this);
			base.OnLoad(e);
		}
		#endregion



		#region		Code généré par le Concepteur Windows Form
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "AssistantInscriptionDSIJ";
		}
		#endregion
	}
}
