/*
 * Sealed arret-travail declaration group that adds no members to DSNGroupeDeclarationObject. Only
 * the nested Factory can build instances. That factory registers the type and interface name,
 * supplies the concrete context the abstract parent context requires, and returns objects from
 * NewInstance.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNGroupeArretTravailObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject, IDSNGroupeArretTravail
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeArretTravailModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeArretTravailObject), "IDSNGroupeArretTravail")
			{
				// Must be set here, because the parent declaration-group factory never creates a
				// context and its FactoryContext is abstract.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Unlike the abstract parent factory, whose NewInstance throws, this one returns a
				// usable object.
				return new DSNGroupeArretTravailObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeArretTravailModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeArretTravailObject(DSNGroupeArretTravailModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Re-types GetFactory to this group's model; it is valid because NewInstance passes this
		/// factory.
		/// </summary>
		private new DSNGroupeArretTravailModel Model
		{
			get { return (DSNGroupeArretTravailModel) this.GetFactory(); }
		}
	}
}
