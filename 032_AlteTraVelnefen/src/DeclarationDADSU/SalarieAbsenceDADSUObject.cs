/*
 * Represents one absence attached to a DADS-U employee record: its start, end and validity dates,
 * reason codes, and a duration together with how that duration is counted and valued. It also
 * carries flags for exclusion and for declaring over the absence period. No property has a backing
 * field; each one reads and writes through a property descriptor of SalarieAbsenceDADSUModel using
 * the typed accessor helpers of the base object. The owner is reachable both by IdSalarieDADSU and
 * by the SalarieDADSU reference. Instances can only be created through the nested Factory.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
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
	public sealed partial class SalarieAbsenceDADSUObject : AlteTra.Velnefen.Main.PaieObject, ISalarieAbsenceDADSU
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieAbsenceDADSUModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieAbsenceDADSUObject), "ISalarieAbsenceDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passes the factory itself as the model, and the private Model property later
				// casts it back.
				return new SalarieAbsenceDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieAbsenceDADSUModel model) : base(model)
				{
				}
			}
		}

		private SalarieAbsenceDADSUObject(SalarieAbsenceDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The owner key is stored apart from the SalarieDADSU reference, and nothing here keeps
		/// the two in step when either one is set.
		/// </summary>
		public Guid IdSalarieDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieDADSUProperty, value); }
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

		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		public decimal Duree
		{
			// Duree holds only a number. The kind of duration sits beside it in TypeDuree, so read
			// the two together.
			get { return this.DecimalPropertyValue(this.Model.DureeProperty); }
			set { this.SetDecimalPropertyValue(this.Model.DureeProperty, value); }
		}

		public DureeEnum TypeDuree
		{
			// Enum values go in through the untyped SetEnumPropertyValue and are cast back on
			// read. That cast assumes the stored value is a DureeEnum.
			get { return (DureeEnum) this.EnumPropertyValue(this.Model.TypeDureeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeDureeProperty, value); }
		}

		public TypeJourEnum TypeValorisation
		{
			// Same untyped enum storage as TypeDuree, cast here to TypeJourEnum on every read.
			get { return (TypeJourEnum) this.EnumPropertyValue(this.Model.TypeValorisationProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeValorisationProperty, value); }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		public bool DeclarerSurPeriodeAbsence
		{
			get { return this.BooleanPropertyValue(this.Model.DeclarerSurPeriodeAbsenceProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DeclarerSurPeriodeAbsenceProperty, value); }
		}

		public string MotifDSN
		{
			get { return this.StringPropertyValue(this.Model.MotifDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifDSNProperty, value); }
		}

		public ISalarieDADSU SalarieDADSU
		{
			// An explicit interface cast: a null reference comes back as null, while a stored
			// object that does not implement ISalarieDADSU throws InvalidCastException on read.
			get { return (ISalarieDADSU) this.GetPropertyValue(this.Model.SalarieDADSUProperty); }
			set { this.SetPropertyValue(this.Model.SalarieDADSUProperty, value); }
		}

		private new SalarieAbsenceDADSUModel Model
		{
			// Every accessor above goes through this cast of GetFactory to
			// SalarieAbsenceDADSUModel.
			get { return (SalarieAbsenceDADSUModel) this.GetFactory(); }
		}
	}
}
