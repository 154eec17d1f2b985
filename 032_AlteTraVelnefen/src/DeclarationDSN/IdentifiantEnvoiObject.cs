/*
 * Holds a sent-identifier record: a string Identifiant, a DSN instance Guid, a creation timestamp
 * and a link to an IDSNAncetre. Each value is read and written through the PaieObject property
 * accessors, keyed by a descriptor taken from IdentifiantEnvoiModel. The nested Factory is itself
 * that model. Its constructor passes the concrete type and interface name to the model base and
 * then builds its FactoryContext. NewInstance hands a main manager to the private constructor to
 * create objects.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class IdentifiantEnvoiObject : AlteTra.Velnefen.Main.PaieObject, IIdentifiantEnvoi
	{
		[Serializable()]
		public new sealed partial class Factory : IdentifiantEnvoiModel
		{
			/// <summary>
			/// The type and the interface name go to the model base first. The context is created
			/// afterwards because its constructor takes this fully built factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(IdentifiantEnvoiObject), "IIdentifiantEnvoi")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new IdentifiantEnvoiObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(IdentifiantEnvoiModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so callers get instances through the factory's NewInstance rather than with
		/// new.
		/// </summary>
		private IdentifiantEnvoiObject(IdentifiantEnvoiModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.String Identifiant
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantProperty, value); }
		}

		public System.Guid InstanceIdDSN
		{
			get { return this.GuidPropertyValue(this.Model.InstanceIdDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.InstanceIdDSNProperty, value); }
		}

		public UbiTimestamp CreationStamp
		{
			get { return this.TimestampPropertyValue(this.Model.CreationStampProperty); }
			set { this.SetTimestampPropertyValue(this.Model.CreationStampProperty, value); }
		}

		/// <summary>
		/// Unlike the other properties, this one uses the untyped GetPropertyValue. The getter
		/// casts the result to IDSNAncetre.
		/// </summary>
		public IDSNAncetre DSNAncetre
		{
			get { return (IDSNAncetre) this.GetPropertyValue(this.Model.DSNAncetreProperty); }
			set { this.SetPropertyValue(this.Model.DSNAncetreProperty, value); }
		}

		/// <summary>
		/// Every property above resolves its descriptor here. The cast relies on GetFactory
		/// returning the IdentifiantEnvoiModel that built this object.
		/// </summary>
		private new IdentifiantEnvoiModel Model
		{
			get { return (IdentifiantEnvoiModel) this.GetFactory(); }
		}
	}
}
