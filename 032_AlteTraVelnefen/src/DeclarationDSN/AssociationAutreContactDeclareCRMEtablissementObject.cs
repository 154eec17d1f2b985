/*
 * Represents one link between a declared CRM contact and an establishment. The link is held as two
 * settable instance ids plus two read-only resolved references. Each accessor casts GetFactory to
 * AssociationAutreContactDeclareCRMEtablissementModel inline to reach its descriptor. The nested
 * Factory, declared after the properties, registers the type and is the only way to build an
 * instance.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class AssociationAutreContactDeclareCRMEtablissementObject : AlteTra.Velnefen.Main.PaieObject, IAssociationAutreContactDeclareCRMEtablissement
	{
		public IAutreContactDeclareCRM LinkToAutreContactDeclareCRM
		{
			// Read-only: this class exposes the linked contact but cannot assign it directly; only
			// the id below is settable.
			get { return (IAutreContactDeclareCRM)this.GetPropertyValue(((AssociationAutreContactDeclareCRMEtablissementModel)this.GetFactory()).LinkToAutreContactDeclareCRMProperty); }
		}

		public IEtablissement LinkToEtablissement
		{
			// Read-only like the contact link, resolved through the same model descriptor
			// mechanism.
			get { return (IEtablissement)this.GetPropertyValue(((AssociationAutreContactDeclareCRMEtablissementModel)this.GetFactory()).LinkToEtablissementProperty); }
		}

		public Guid SourceAutreContactDeclareCRMInstanceId
		{
			// Source and target ids are the writable side of the association. Source pairs with
			// the contact and target with the establishment, going by the property names.
			get { return this.GuidPropertyValue(((AssociationAutreContactDeclareCRMEtablissementModel)this.GetFactory()).SourceAutreContactDeclareCRMInstanceIdProperty); }
			set { this.SetGuidPropertyValue(((AssociationAutreContactDeclareCRMEtablissementModel)this.GetFactory()).SourceAutreContactDeclareCRMInstanceIdProperty, value); }
		}

		public Guid TargetEtablissementInstanceId
		{
			get { return this.GuidPropertyValue(((AssociationAutreContactDeclareCRMEtablissementModel)this.GetFactory()).TargetEtablissementInstanceIdProperty); }
			set { this.SetGuidPropertyValue(((AssociationAutreContactDeclareCRMEtablissementModel)this.GetFactory()).TargetEtablissementInstanceIdProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationAutreContactDeclareCRMEtablissementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationAutreContactDeclareCRMEtablissementObject), "IAssociationAutreContactDeclareCRMEtablissement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The factory becomes the new object's model, which is why the inline casts above
				// succeed.
				return new AssociationAutreContactDeclareCRMEtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationAutreContactDeclareCRMEtablissementModel model) : base(model)
				{
				}
			}
		}

		private AssociationAutreContactDeclareCRMEtablissementObject(AssociationAutreContactDeclareCRMEtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationAutreContactDeclareCRMEtablissementModel Model
		{
			// Gives the same cast as the property getters under a single name.
			get { return (AssociationAutreContactDeclareCRMEtablissementModel) this.GetFactory(); }
		}
	}
}
