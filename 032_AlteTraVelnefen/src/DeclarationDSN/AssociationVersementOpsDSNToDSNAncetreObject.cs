/*
 * Represents one link from a DSN OPS payment to a DSN ancestor. It holds the two settable ids and
 * the two read-only references they correspond to. Every accessor casts GetFactory to
 * AssociationVersementOpsDSNToDSNAncetreModel to find its descriptor. The nested Factory registers
 * the type with its interface name and creates instances through the private constructor.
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
	public sealed partial class AssociationVersementOpsDSNToDSNAncetreObject : AlteTra.Velnefen.Main.PaieObject, IAssociationVersementOpsDSNToDSNAncetre
	{
		public IDSNAncetre DSNAncetre
		{
			// Read-only, so the ancestor cannot be assigned through this property.
			get { return (IDSNAncetre)this.GetPropertyValue(((AssociationVersementOpsDSNToDSNAncetreModel)this.GetFactory()).DSNAncetreProperty); }
		}

		public Guid IdDSNAncetre
		{
			// The ids are the writable half of the association, and each is stored under its own
			// descriptor.
			get { return this.GuidPropertyValue(((AssociationVersementOpsDSNToDSNAncetreModel)this.GetFactory()).IdDSNAncetreProperty); }
			set { this.SetGuidPropertyValue(((AssociationVersementOpsDSNToDSNAncetreModel)this.GetFactory()).IdDSNAncetreProperty, value); }
		}

		public Guid IdVersementOpsDSN
		{
			get { return this.GuidPropertyValue(((AssociationVersementOpsDSNToDSNAncetreModel)this.GetFactory()).IdVersementOpsDSNProperty); }
			set { this.SetGuidPropertyValue(((AssociationVersementOpsDSNToDSNAncetreModel)this.GetFactory()).IdVersementOpsDSNProperty, value); }
		}

		public IVersementOpsDSN VersementOpsDSN
		{
			// Read-only counterpart of IdVersementOpsDSN going by name, resolved through the model
			// property.
			get { return (IVersementOpsDSN)this.GetPropertyValue(((AssociationVersementOpsDSNToDSNAncetreModel)this.GetFactory()).VersementOpsDSNProperty); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationVersementOpsDSNToDSNAncetreModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationVersementOpsDSNToDSNAncetreObject), "IAssociationVersementOpsDSNToDSNAncetre")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The factory is passed as the model, which satisfies the inline casts in the
				// accessors.
				return new AssociationVersementOpsDSNToDSNAncetreObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationVersementOpsDSNToDSNAncetreModel model) : base(model)
				{
				}
			}
		}

		private AssociationVersementOpsDSNToDSNAncetreObject(AssociationVersementOpsDSNToDSNAncetreModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationVersementOpsDSNToDSNAncetreModel Model
		{
			// Typed view of GetFactory, the same model each accessor casts to.
			get { return (AssociationVersementOpsDSNToDSNAncetreModel) this.GetFactory(); }
		}
	}
}
