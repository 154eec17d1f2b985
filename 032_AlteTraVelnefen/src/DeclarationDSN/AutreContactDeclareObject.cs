/*
 * Holds an optional link from a declared contact to a ContactDeclaration, built on PaieObject and
 * created only through its nested Factory. Both the reference and its id are read and written
 * through the base accessors, using descriptors from the factory cast to AutreContactDeclareModel.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class AutreContactDeclareObject : AlteTra.Velnefen.Main.PaieObject, IAutreContactDeclare
	{
		public IContactDeclaration ContactDeclaration
		{
			get { return (IContactDeclaration)this.GetPropertyValue(((AutreContactDeclareModel)this.GetFactory()).ContactDeclarationProperty); }
			set { this.SetPropertyValue(((AutreContactDeclareModel)this.GetFactory()).ContactDeclarationProperty, value); }
		}

		/// <summary>
		/// The id is a nullable Guid, unlike most ids on sibling types, and a null value is passed
		/// straight through to SetGuidPropertyValue.
		/// </summary>
		public Guid? IdContactDeclaration
		{
			get { return this.NullableGuidPropertyValue(((AutreContactDeclareModel)this.GetFactory()).IdContactDeclarationProperty); }
			set { this.SetGuidPropertyValue(((AutreContactDeclareModel)this.GetFactory()).IdContactDeclarationProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AutreContactDeclareModel
		{
			/// <summary>
			/// The factory is the model for this type; its context derives from the PaieObject
			/// factory context, mirroring the object hierarchy.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AutreContactDeclareObject), "IAutreContactDeclare")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Because the constructor is private, this override is the only path by which code
				// outside the class obtains a new instance.
				return new AutreContactDeclareObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AutreContactDeclareModel model) : base(model)
				{
				}
			}
		}

		private AutreContactDeclareObject(AutreContactDeclareModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AutreContactDeclareModel Model
		{
			get { return (AutreContactDeclareModel) this.GetFactory(); }
		}
	}
}
