using System;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;

using AlteTra.Velnefen.ImportPaie.ImportHelpers;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Classe du métier
	/// Définition opérationnelle des comportements liés à la classe métier CaisseImportModel.
	/// </summary>
	[Serializable]
	public sealed class CaisseImportObject: DonneeImportObject, AlteTra.Model.ImportPaie.ICaisseImport 
    {
		// constructeur standard (ne pas utiliser)
		private CaisseImportObject(AlteTra.Model.ImportPaie.CaisseImportModel model, UbiMainManager mainMng) : base(model, mainMng) { 
			_constructorUserCode();
		} 
		
		#region Property

		/// <summary>
		/// Accès à la propriété IDCaisse de l'instance
		/// </summary>
		public string IDCaisse {
			get {
				return base.StringPropertyValue(_getModel().IDCaisseProperty);
			}
			set {
				base.SetStringPropertyValue(_getModel().IDCaisseProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété TypeOrganisme de l'instance
		/// </summary>
		public TypeOrganismeEnum TypeOrganisme {
			get {
				return (TypeOrganismeEnum)base.EnumPropertyValue(_getModel().TypeOrganismeProperty);
			}
			set {
				base.SetEnumPropertyValue(_getModel().TypeOrganismeProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété RaisonSociale de l'instance
		/// </summary>
		public string RaisonSociale {
			get {
				return base.StringPropertyValue(_getModel().RaisonSocialeProperty);
			}
			set {
				base.SetStringPropertyValue(_getModel().RaisonSocialeProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété SIREN de l'instance
		/// </summary>
		public string SIREN {
			get {
				return base.StringPropertyValue(_getModel().SIRENProperty);
			}
			set {
				base.SetStringPropertyValue(_getModel().SIRENProperty, value);
			}	
		}
		/// <summary>
		/// Accès à la propriété NIC de l'instance
		/// </summary>
		public string NIC {
			get {
				return base.StringPropertyValue(_getModel().NICProperty);
			}
			set {
				base.SetStringPropertyValue(_getModel().NICProperty, value);
			}	
		}

		#endregion

		#region Méthodes privées

		private CaisseImportModel _getModel() {
			// The cast holds because Factory derives from CaisseImportModel and passes itself as
			// the model in NewInstance.
			return (CaisseImportModel)GetFactory();
		}
	
		private Factory.FactoryContext _getFactoryContext() 
		{
			return (Factory.FactoryContext)GetFactory().Context;
		} 

		private void _constructorUserCode() { 
		} 

		#endregion

		#region Membres de DonneeImportObject

		protected override bool VerifiePrimaryKey()
		{
			// An import row without a fund identifier is rejected, because the identifier is the
			// key used both to find and to create the payroll fund.
			return !string.IsNullOrEmpty(IDCaisse);
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ICaisseExterne caisseExterne = MainManager.LienPaieExterneManager.CreateCaisseExterne();
			// The code is set from IDCaisse, the same key TrouvePaieObject searches with, so a
			// fund created here is found on a later import.
			caisseExterne.Code = IDCaisse;
            // Stores the new fund's instance id under its identifier, so other import steps can
            // reach a fund created in this same run.
            ImportHelper.ListePKCaissesExternesByID.Add(IDCaisse, caisseExterne.InstanceId);
			return caisseExterne; 
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{	
			return MainManager.LienPaieExterneManager.GetCaisseExterneBySK(IDCaisse);
		}

		protected override void RemplitPaieObject()
		{
			ICaisseExterne caisseExterne = (ICaisseExterne) Transactable;

			// Each field passes the fund's current value next to the imported one, and SetString
			// decides which value is kept.
			caisseExterne.RaisonSociale = SetString(this.RaisonSociale, caisseExterne.RaisonSociale);
			caisseExterne.Siren = SetString(this.SIREN, caisseExterne.Siren);
			caisseExterne.Nic = SetString(this.NIC, caisseExterne.Nic);
		}

		protected override void TransfertSousObjets()
		{
			CaisseAdresseImportObject caisseAdrImport;
			// TryGetValue leaves caisseAdrImport null when no address was imported for this
			// identifier, so the transfer below is skipped.
			ImportHelper.CaissesAdresseImport.TryGetValue(IDCaisse, out caisseAdrImport);
			if (caisseAdrImport != null)
			{
				// The address is attached with this fund as its parent, so this must run after the
				// fund object is found or created.
				caisseAdrImport.TransfertPaie(Transactable);
			}
		}

		#endregion

		
		/// <summary>
		/// Classe interne utilisée pour définir la fabrique de l'objet métier CaisseImportObject
		/// </summary>	
		[Serializable]
		public sealed class Factory: AlteTra.Model.ImportPaie.CaisseImportModel
		{

			internal Factory(AlteTra.Model.Main.PaieModel model):base(model, typeof(CaisseImportObject),"ICaisseImport")
			{
				// The context is set here, and _getFactoryContext relies on it by casting it back.
				base.Context = new FactoryContext(this);
			}

			#region Metier

			public override UbiBaseObject NewInstance(UbiMainManager mainMng) {
				// This is the only way to build an instance, since the constructor is private.
				return new CaisseImportObject(this, mainMng);
			}

			#endregion

			/// <summary>
			/// Classe de contexte interne utilisée pour définir la fabrique de l'objet métier CaisseImportObject
			/// </summary>
			public sealed class FactoryContext: DonneeImportObject.Factory.FactoryContext
			{
				#region Accesseurs

				/// <summary>
				/// Accès au modèle de l'instance
				/// </summary>
				public new AlteTra.Model.ImportPaie.CaisseImportModel Model
				{
					get { return (CaisseImportModel)base.Model; }
				} // Model

				#endregion

				

				void _factoryContextConstructorUserCode()
				{
				} // _factoryContextConstructorUserCode

				internal FactoryContext(CaisseImportModel model):base(model)
				{
					_factoryContextConstructorUserCode();
				} // FactoryContext

			} // FactoryContext
		} // Factory
	} // CaisseImportObject
}
