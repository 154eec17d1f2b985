/*
 * Represents one link between a DSN group declaration and a DSN employee group. It stores the two
 * ids as settable values and exposes the linked objects as read-only references. Each accessor
 * reaches its descriptor by casting GetFactory to
 * AssociationDSNGroupeDeclarationDSNGroupeSalarieModel inline. Instances come only from the nested
 * Factory, since the constructor is private.
 */
using AlteTra.Model.DeclarationDSN;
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
	public sealed partial class AssociationDSNGroupeDeclarationDSNGroupeSalarieObject : AlteTra.Velnefen.Main.PaieObject, IAssociationDSNGroupeDeclarationDSNGroupeSalarie
	{
		public IDSNGroupeDeclaration DSNGroupeDeclaration
		{
			// No setter, so the group declaration cannot be assigned through this property.
			get { return (IDSNGroupeDeclaration)this.GetPropertyValue(((AssociationDSNGroupeDeclarationDSNGroupeSalarieModel)this.GetFactory()).DSNGroupeDeclarationProperty); }
		}

		public IDSNGroupeSalarie DSNGroupeSalarie
		{
			get { return (IDSNGroupeSalarie)this.GetPropertyValue(((AssociationDSNGroupeDeclarationDSNGroupeSalarieModel)this.GetFactory()).DSNGroupeSalarieProperty); }
		}

		public Guid IdDSNGroupeDeclaration
		{
			// The two ids are the only writable members of the association.
			get { return this.GuidPropertyValue(((AssociationDSNGroupeDeclarationDSNGroupeSalarieModel)this.GetFactory()).IdDSNGroupeDeclarationProperty); }
			set { this.SetGuidPropertyValue(((AssociationDSNGroupeDeclarationDSNGroupeSalarieModel)this.GetFactory()).IdDSNGroupeDeclarationProperty, value); }
		}

		public Guid IdDSNGroupeSalarie
		{
			// Stored independently of IdDSNGroupeDeclaration, so the pair is written as two
			// separate property values.
			get { return this.GuidPropertyValue(((AssociationDSNGroupeDeclarationDSNGroupeSalarieModel)this.GetFactory()).IdDSNGroupeSalarieProperty); }
			set { this.SetGuidPropertyValue(((AssociationDSNGroupeDeclarationDSNGroupeSalarieModel)this.GetFactory()).IdDSNGroupeSalarieProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationDSNGroupeDeclarationDSNGroupeSalarieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationDSNGroupeDeclarationDSNGroupeSalarieObject), "IAssociationDSNGroupeDeclarationDSNGroupeSalarie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passing the factory as the model is what makes the GetFactory casts valid.
				return new AssociationDSNGroupeDeclarationDSNGroupeSalarieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationDSNGroupeDeclarationDSNGroupeSalarieModel model) : base(model)
				{
				}
			}
		}

		private AssociationDSNGroupeDeclarationDSNGroupeSalarieObject(AssociationDSNGroupeDeclarationDSNGroupeSalarieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationDSNGroupeDeclarationDSNGroupeSalarieModel Model
		{
			// The same cast that each getter performs inline.
			get { return (AssociationDSNGroupeDeclarationDSNGroupeSalarieModel) this.GetFactory(); }
		}
	}
}
