/*
 * Records one change of situation for a DADS-U employee record: the change date, its reason codes,
 * an exclusion flag and an optional interruption flag. Values live in the property descriptors of
 * SalarieChangementSituationDADSUModel and are read and written through the base object's typed
 * accessors. The owning record is linked both by id and by reference. Instances are created only
 * through the nested Factory's NewInstance.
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
	public sealed partial class SalarieChangementSituationDADSUObject : AlteTra.Velnefen.Main.PaieObject, ISalarieChangementSituationDADSU
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieChangementSituationDADSUModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieChangementSituationDADSUObject), "ISalarieChangementSituationDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The factory doubles as the model for the new object.
				return new SalarieChangementSituationDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieChangementSituationDADSUModel model) : base(model)
				{
				}
			}
		}

		private SalarieChangementSituationDADSUObject(SalarieChangementSituationDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdSalarieDADSU
		{
			// This key and the SalarieDADSU reference are stored separately, and setting one does
			// not update the other.
			get { return this.GuidPropertyValue(this.Model.IdSalarieDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieDADSUProperty, value); }
		}

		public UbiDate DateChangement
		{
			get { return this.DatePropertyValue(this.Model.DateChangementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateChangementProperty, value); }
		}

		public string Motif
		{
			get { return this.StringPropertyValue(this.Model.MotifProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifProperty, value); }
		}

		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		public bool? AvecInterruption
		{
			// The only tri-state property: the getter uses the nullable accessor, so an unset
			// value reads as null rather than false. The setter passes the bool? straight through,
			// which means null can also be written back.
			get { return this.NullableBooleanPropertyValue(this.Model.AvecInterruptionProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AvecInterruptionProperty, value); }
		}

		public string MotifMSA
		{
			get { return this.StringPropertyValue(this.Model.MotifMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifMSAProperty, value); }
		}

		public ISalarieDADSU SalarieDADSU
		{
			// The cast yields null when no owner is set, and throws if the stored object is not an
			// ISalarieDADSU.
			get { return (ISalarieDADSU) this.GetPropertyValue(this.Model.SalarieDADSUProperty); }
			set { this.SetPropertyValue(this.Model.SalarieDADSUProperty, value); }
		}

		private new SalarieChangementSituationDADSUModel Model
		{
			// Recasts GetFactory on each access, so all properties depend on the instance having
			// come from this Factory.
			get { return (SalarieChangementSituationDADSUModel) this.GetFactory(); }
		}
	}
}
