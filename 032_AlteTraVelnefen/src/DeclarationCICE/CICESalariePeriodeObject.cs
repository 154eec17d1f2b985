/*
 * Exposes one period of a CICE employee record as a typed object that keeps no fields of its own.
 * Every value is read and written through a property descriptor taken from its model. The nested
 * Factory derives from that model. It is the only path to an instance, because the constructor is
 * private, and NewInstance binds each new object to a main manager. The private Model property
 * casts the object's factory back to the model type to reach those descriptors.
 */
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationCICE
{
	[Serializable()]
	public sealed partial class CICESalariePeriodeObject : AlteTra.Velnefen.Main.PaieObject, ICICESalariePeriode
	{
		[Serializable()]
		public new sealed partial class Factory : CICESalariePeriodeModel
		{
			/// <summary>
			/// Registers the model under the implementation type and the interface name, then
			/// builds the FactoryContext from the finished model, which its base constructor takes.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CICESalariePeriodeObject), "ICICESalariePeriode")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CICESalariePeriodeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CICESalariePeriodeModel model) : base(model)
				{
				}
			}
		}

		private CICESalariePeriodeObject(CICESalariePeriodeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdCICESalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdCICESalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCICESalarieProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		/// <summary>
		/// Read as a nullable int, so an unset percentage can come back as null rather than 0. The
		/// setter passes the nullable value on unchanged.
		/// </summary>
		public int? PourcentagePresence
		{
			get { return this.NullableIntPropertyValue(this.Model.PourcentagePresenceProperty); }
			set { this.SetIntPropertyValue(this.Model.PourcentagePresenceProperty, value); }
		}

		public int? IdentifiantMemePeriode
		{
			get { return this.NullableIntPropertyValue(this.Model.IdentifiantMemePeriodeProperty); }
			set { this.SetIntPropertyValue(this.Model.IdentifiantMemePeriodeProperty, value); }
		}

		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		public ICICESalarie CICESalarie
		{
			// Read through the generic accessor and cast to ICICESalarie. A stored object of any
			// other type would throw InvalidCastException on read.
			get { return (ICICESalarie) this.GetPropertyValue(this.Model.CICESalarieProperty); }
			set { this.SetPropertyValue(this.Model.CICESalarieProperty, value); }
		}

		private new CICESalariePeriodeModel Model
		{
			get { return (CICESalariePeriodeModel) this.GetFactory(); }
		}
	}
}
