/*
 * Exposes one MSAEtablissement record as typed properties over the PaieObject property store: two
 * Guid ids, Code, RaisonSociale, IdentifiantMSA, a Declare value and a reference to an IMSA. All
 * access goes through descriptors of MSAEtablissementModel, reached through Model, and instances
 * are created by Factory.NewInstance.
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
	public sealed partial class MSAEtablissementObject : AlteTra.Velnefen.Main.PaieObject, IMSAEtablissement
	{
		[Serializable()]
		public new sealed partial class Factory : MSAEtablissementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MSAEtablissementObject), "IMSAEtablissement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MSAEtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MSAEtablissementModel model) : base(model)
				{
				}
			}
		}

		private MSAEtablissementObject(MSAEtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// IdMSA and MSA are kept under separate descriptors, and each setter writes only its own.
		/// Assigning MSA here therefore does not change IdMSA, nor does the reverse.
		/// </summary>
		public System.Guid IdMSA
		{
			get { return this.GuidPropertyValue(this.Model.IdMSAProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMSAProperty, value); }
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeProperty, value); }
		}

		public string IdentifiantMSA
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantMSAProperty, value); }
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public AlteTra.Model.DeclarationDADSU.DeclareEnum Declare
		{
			// DeclareEnum is the type from AlteTra.Model.DeclarationDADSU and is shared with
			// MSASalarieObject. The stored value is cast straight to it.
			get { return (AlteTra.Model.DeclarationDADSU.DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		public AlteTra.Model.DeclarationMSA.IMSA MSA
		{
			// The stored object is cast to IMSA. A null stays null, and an object that does not
			// implement IMSA throws InvalidCastException.
			get { return (AlteTra.Model.DeclarationMSA.IMSA) this.GetPropertyValue(this.Model.MSAProperty); }
			set { this.SetPropertyValue(this.Model.MSAProperty, value); }
		}

		private new MSAEtablissementModel Model
		{
			// The cast runs on every access and throws InvalidCastException if the factory is not
			// an MSAEtablissementModel.
			get { return (MSAEtablissementModel) this.GetFactory(); }
		}
	}
}
