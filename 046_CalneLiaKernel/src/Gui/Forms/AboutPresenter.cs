namespace CalneLia.Kernel.Gui.Forms
{
	using System;
	using System.Text;
	using CalneLia.Kernel.Business;
    using CalneLia.Kernel.Core.Gui;
    using CalneLia.Kernel.Business.Impl;
	using static CalneLia.Kernel.Resources;

	public class AboutPresenter : Presenter< IAboutView >
	{
		#region Private fields

		private readonly IKeyManagementBusiness keyBusiness;
		private readonly IProductInfoMngtBusiness productInfoBusiness;
		private readonly IUserInterfaceBusiness userInterfaceBusiness;

		#endregion

		#region Public methods

		public AboutPresenter( IAboutView view )
			: this( view,
					 KeyManagementBusiness.GetInstance(),
					 ProductInfoManager.Instance,
					 UserInterfaceBusiness.GetInstance() )
		{}

		public AboutPresenter( IAboutView view, IKeyManagementBusiness keyBusiness, IProductInfoMngtBusiness productInfoBusiness, IUserInterfaceBusiness userInterfaceBusiness )
			: base( view )
		{
			// Data is loaded only when the view raises Load, not here, so the business services
			// are first queried when the form is shown.
			View.Load += delegate { this.LoadData(); };
			View.SystemInformationsButtonClicked += this.OpenSystemInformationsWindow;
			View.SupportLinkClicked += this.OpenSupportWebSite;
			View.EndUserLicenceAgreementLinkClicked += this.OpenEndUserLicenceAgreementFile;
			this.keyBusiness = keyBusiness;
			this.productInfoBusiness = productInfoBusiness;
			this.userInterfaceBusiness = userInterfaceBusiness;
		}

		#endregion

		#region Private methods

		private void LoadData()
		{
			// Chargement du model
			AboutModel model = new AboutModel(
				this.productInfoBusiness.GetProductName(),
				this.productInfoBusiness.GetProductVersion(),
				this.productInfoBusiness.GetProductDate(),
				this.productInfoBusiness.GetSetupDate(),
				this.productInfoBusiness.GetProductUpdates(),
				this.productInfoBusiness.GetProductInterDepositDigitalNumber() );

			// Affichage du nom du produit
			View.Title = model.ProductName;

			// Mise en forme des détails sur le produit
			StringBuilder sb = new StringBuilder();
			// The product detail comes out as four lines: "Version V du D", "Setup du S", "Mise(s)
			// à jour installée(s) : U" and "Numéro IDDN abrégé : N". The last line has no trailing
			// newline.
			sb.Append( "Version " + model.ProductVersion + " du " + model.ProductDate );
			sb.AppendLine();
			sb.AppendLine("Setup du " + model.SetupDate );
			sb.Append( "Mise(s) à jour installée(s) : " + model.ProductUpdates );
			sb.AppendLine(); 
			sb.Append( "Numéro IDDN abrégé : " + model.ProductInterDepositDigitalNumber );

			// Mise à jour du details sur le produit
			View.ProductDetail = sb.ToString();


			// Mise en forme du détail sur la licence
			sb = new StringBuilder();
			// The licence block is also four lines, each ending with a newline except the key
			// date. The date is written in the current culture's short date form.
			sb.AppendLine( "Licence accordée à" );
			sb.AppendLine( "Code client : " + this.keyBusiness.GetCustomerCode() );
			sb.AppendLine( string.Format("Nombre de licences : {0}", this.keyBusiness.GetLicenceCount() ) );
			sb.Append( "Date de la clé : " + this.keyBusiness.GetKeyDate().ToShortDateString() );

			// Mise à jour du detail sur la licence
			View.LicenceDetail = sb.ToString();

			// Affichage du copyright
			View.Copyright = Resources.Copyright;

			// Fichier des mentions légales
			View.SetLegalInformationsFileLink( this.productInfoBusiness.GetEndUserLicenceAgreementFile() );

			// Masquage de la bannière si le rendu spécifique n'est pas activé
			if( !this.userInterfaceBusiness.SageRenderingEnabled )
			{
				// This repeats the check the form's constructor already made through
				// NeedSageRendering. When the rendering setting is off, the banner pane stays
				// collapsed after loading.
				View.HideBanner();
			}
		}

		private void OpenSystemInformationsWindow()
		{
			this.View.OpenSystemInformationsWindow();
		}

		private void OpenSupportWebSite( string url )
		{
			this.View.OpenSupportWebSite( url );
		}

		private void OpenEndUserLicenceAgreementFile( string file )
		{
			this.View.OpenEndUserLicenceAgreementFile( file );
		}

		public bool NeedSageRendering()
		{
			return userInterfaceBusiness.SageRenderingEnabled;
		}

		#endregion
	}
}
