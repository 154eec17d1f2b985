/*
 * Adds a declaration contact to a third party. It stores both the contact id and the contact
 * reference under descriptors from TiersDeclarantModel. All other third-party behaviour comes from
 * TiersObject. Instances are created only through the nested Factory, whose context derives from
 * TiersObject's factory context.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class TiersDeclarantObject : AlteTra.Velnefen.Outils.TiersObject, ITiersDeclarant
	{
		[Serializable()]
		public new sealed partial class Factory : TiersDeclarantModel
		{
			/// <summary>
			/// Binds this model to TiersDeclarantObject and its interface name, then attaches its
			/// own FactoryContext.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(TiersDeclarantObject), "ITiersDeclarant")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new TiersDeclarantObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.TiersObject.Factory.FactoryContext
			{
				internal FactoryContext(TiersDeclarantModel model) : base(model)
				{
				}
			}
		}

		private TiersDeclarantObject(TiersDeclarantModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// A null stored value comes back as null, because the cast targets Nullable&lt;Guid&gt;.
		/// </summary>
		public Nullable<System.Guid> IdContactDeclarations
		{
			get { return (Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdContactDeclarationsProperty); }
			set { this.SetPropertyValue(this.Model.IdContactDeclarationsProperty, value); }
		}

		public AlteTra.Model.Declarations.IContactDeclaration ContactDeclarations
		{
			get { return (AlteTra.Model.Declarations.IContactDeclaration) this.GetPropertyValue(this.Model.ContactDeclarationsProperty); }
			set { this.SetPropertyValue(this.Model.ContactDeclarationsProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory() to the concrete model, which supplies the descriptors used by the two
		/// properties.
		/// </summary>
		private new TiersDeclarantModel Model
		{
			get { return (TiersDeclarantModel) this.GetFactory(); }
		}
	}
}
