/*
 * Stores one inactivity period of a DADS-U employee record: the record's id, start and end dates,
 * a reason, a validity date and the linked employee object. Only the nested Factory can create the
 * object, and its NewInstance passes the factory itself as the model. Each property then reads or
 * writes its value through the matching property descriptor of that model. The private Model
 * property gets the model back by casting GetFactory(), which works because the factory is the
 * object's own model.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSUSalariePeriodeInactiviteObject : AlteTra.Velnefen.Main.PaieObject, IDADSUSalariePeriodeInactivite
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUSalariePeriodeInactiviteModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUSalariePeriodeInactiviteObject), "IDADSUSalariePeriodeInactivite")
			{
				// Each factory gets its own context, bound to that factory; the context class adds
				// nothing to the base payroll factory context.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUSalariePeriodeInactiviteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUSalariePeriodeInactiviteModel model) : base(model)
				{
				}
			}
		}

		private DADSUSalariePeriodeInactiviteObject(DADSUSalariePeriodeInactiviteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdDADSUSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUSalarieProperty, value); }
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

		public string Motif
		{
			get { return this.StringPropertyValue(this.Model.MotifProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifProperty, value); }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		public IDADSUSalarie DADSUSalarie
		{
			// A null value comes back as null; any other stored value must implement IDADSUSalarie
			// or the cast throws.
			get { return (IDADSUSalarie) this.GetPropertyValue(this.Model.DADSUSalarieProperty); }
			set { this.SetPropertyValue(this.Model.DADSUSalarieProperty, value); }
		}

		private new DADSUSalariePeriodeInactiviteModel Model
		{
			get { return (DADSUSalariePeriodeInactiviteModel) this.GetFactory(); }
		}
	}
}
