/*
 * Holds one establishment's declaration settings: the establishment it belongs to, a general
 * declaration contact, and optional contacts specific to DUCS, DSIJ and DADSU. The class has no
 * fields of its own. Every property reads and writes through GetPropertyValue/SetPropertyValue,
 * using a property descriptor taken from the model that GetFactory() returns. Instances are made
 * only by the nested Factory: its NewInstance calls the private constructor. GetContact is the one
 * piece of logic. It picks the contact for a declaration type and falls back to the general
 * contact.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Declarations
{
	[Serializable()]
	public sealed partial class EtablissementDeclarationsObject : AlteTra.Velnefen.Main.PaieObject, IEtablissementDeclarations
	{
		/// <summary>
		/// Resolves the contact for one declaration type. For DUCS, DSIJ and DADSU it returns the
		/// type-specific contact when one is set, and ContactDeclarations otherwise. Every other
		/// enum value goes straight to ContactDeclarations. The result is null only when the chosen
		/// specific contact and the general contact are both null.
		/// </summary>
		public IContactDeclaration GetContact(TypeDeclarationEnum typeDeclaration)
		{
			switch (typeDeclaration)
			{
				// Example: if ContactDUCSs is null and ContactDeclarations is set, DUCS gets the
				// general contact. Once ContactDUCSs is assigned, it takes precedence.
				case TypeDeclarationEnum.DUCS: return ContactDUCSs ?? ContactDeclarations;
				case TypeDeclarationEnum.DSIJ: return ContactDSIJs ?? ContactDeclarations;
				case TypeDeclarationEnum.DADSU: return ContactDADSUs ?? ContactDeclarations;
				default: return ContactDeclarations;
			}
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementDeclarationsModel
		{
			/// <summary>
			/// Registers this model with the concrete object type and the interface name string, so
			/// the base model can link them. It then attaches a FactoryContext built on this same
			/// model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementDeclarationsObject), "IEtablissementDeclarations")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Hands the given main manager to each new object. This is the only place in the shown
			/// code where the private constructor is called.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementDeclarationsObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementDeclarationsModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so outside this class instances come only from Factory.NewInstance.
		/// </summary>
		private EtablissementDeclarationsObject(EtablissementDeclarationsModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// The cast to Nullable&lt;Guid&gt; turns a null stored value into null instead of
		/// throwing. A boxed Guid unboxes directly.
		/// </summary>
		public Nullable<System.Guid> IdContactDeclarations
		{
			get { return (Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdContactDeclarationsProperty); }
			set { this.SetPropertyValue(this.Model.IdContactDeclarationsProperty, value); }
		}

		public Nullable<System.Guid> IdContactDSIJs
		{
			get { return (Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdContactDSIJsProperty); }
			set { this.SetPropertyValue(this.Model.IdContactDSIJsProperty, value); }
		}

		public string MSAUniteGestion
		{
			get { return this.StringPropertyValue(this.Model.MSAUniteGestionProperty); }
			set { this.SetStringPropertyValue(this.Model.MSAUniteGestionProperty, value); }
		}

		public Nullable<System.Guid> IdContactDADSUs
		{
			get { return (Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdContactDADSUsProperty); }
			set { this.SetPropertyValue(this.Model.IdContactDADSUsProperty, value); }
		}

		public Nullable<System.Guid> IdContactDUCSs
		{
			get { return (Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdContactDUCSsProperty); }
			set { this.SetPropertyValue(this.Model.IdContactDUCSsProperty, value); }
		}

		public string MSACodeActiviteProfessionnelle
		{
			get { return this.StringPropertyValue(this.Model.MSACodeActiviteProfessionnelleProperty); }
			set { this.SetStringPropertyValue(this.Model.MSACodeActiviteProfessionnelleProperty, value); }
		}

		/// <summary>
		/// The id properties and these object references each use their own property descriptor on
		/// the model.
		/// </summary>
		public AlteTra.Model.Declarations.IContactDeclaration ContactDeclarations
		{
			get { return (AlteTra.Model.Declarations.IContactDeclaration) this.GetPropertyValue(this.Model.ContactDeclarationsProperty); }
			set { this.SetPropertyValue(this.Model.ContactDeclarationsProperty, value); }
		}

		public AlteTra.Model.DeclarationDUCS.IEtablissementDUCS EtablissementDUCS
		{
			get { return (AlteTra.Model.DeclarationDUCS.IEtablissementDUCS) this.GetPropertyValue(this.Model.EtablissementDUCSProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDUCSProperty, value); }
		}

		public AlteTra.Model.Declarations.IContactDeclaration ContactDADSUs
		{
			get { return (AlteTra.Model.Declarations.IContactDeclaration) this.GetPropertyValue(this.Model.ContactDADSUsProperty); }
			set { this.SetPropertyValue(this.Model.ContactDADSUsProperty, value); }
		}

		public AlteTra.Model.Declarations.IContactDeclaration ContactDSIJs
		{
			get { return (AlteTra.Model.Declarations.IContactDeclaration) this.GetPropertyValue(this.Model.ContactDSIJsProperty); }
			set { this.SetPropertyValue(this.Model.ContactDSIJsProperty, value); }
		}

		public AlteTra.Model.Declarations.IContactDeclaration ContactDUCSs
		{
			get { return (AlteTra.Model.Declarations.IContactDeclaration) this.GetPropertyValue(this.Model.ContactDUCSsProperty); }
			set { this.SetPropertyValue(this.Model.ContactDUCSsProperty, value); }
		}

		public AlteTra.Model.Dossier.IEtablissement Etablissement
		{
			get { return (AlteTra.Model.Dossier.IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		/// <summary>
		/// Hides the base Model member with the concrete model type. Every accessor above reads its
		/// property descriptor through it.
		/// </summary>
		private new EtablissementDeclarationsModel Model
		{
			get { return (EtablissementDeclarationsModel) this.GetFactory(); }
		}
	}
}
