/*
 * Exposes one MSASalarie record as typed properties: Code, Nom, Prenom, three Guid ids, a Declare
 * value, a read-only CodeEtablissement and an IMSA reference. Values live in the PaieObject
 * property store under descriptors of MSASalarieModel, and instances come from
 * Factory.NewInstance.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class MSASalarieObject : AlteTra.Velnefen.Main.PaieObject, IMSASalarie
	{
		[Serializable()]
		public new sealed partial class Factory : MSASalarieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MSASalarieObject), "IMSASalarie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MSASalarieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MSASalarieModel model) : base(model)
				{
				}
			}
		}

		private MSASalarieObject(MSASalarieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}

		public string Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}

		public System.Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		/// <summary>
		/// IdMSAEtablissement, IdMSA and MSA are independent descriptors. Setting MSA here does not
		/// update IdMSA, nor does setting either id update the reference.
		/// </summary>
		public System.Guid IdMSAEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdMSAEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMSAEtablissementProperty, value); }
		}

		public System.Guid IdMSA
		{
			get { return this.GuidPropertyValue(this.Model.IdMSAProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMSAProperty, value); }
		}

		public AlteTra.Model.DeclarationDADSU.DeclareEnum Declare
		{
			get { return (AlteTra.Model.DeclarationDADSU.DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		public string CodeEtablissement
		{
			// Has no setter, so CodeEtablissement can only be read through this class; it comes
			// from the store under CodeEtablissementProperty.
			get { return this.StringPropertyValue(this.Model.CodeEtablissementProperty); }
		}

		public AlteTra.Model.DeclarationMSA.IMSA MSA
		{
			// The stored object is cast to IMSA. A null passes through, and any other type throws
			// InvalidCastException.
			get { return (AlteTra.Model.DeclarationMSA.IMSA) this.GetPropertyValue(this.Model.MSAProperty); }
			set { this.SetPropertyValue(this.Model.MSAProperty, value); }
		}

		private new MSASalarieModel Model
		{
			// The cast runs on every access and throws InvalidCastException if the factory is not
			// an MSASalarieModel.
			get { return (MSASalarieModel) this.GetFactory(); }
		}
	}
}
