/*
 * Exposes one regularisation as a typed object backed by model property descriptors. It carries a
 * date range, a pay month and year, a rubric and a flag of its own. The nested Factory is both the
 * creator and the model: NewInstance hands itself to the private constructor, and Model casts
 * GetFactory() back to reach the descriptors. The object also holds a list of bulletin
 * regularisation entries and can find one of them by IdRegularisation.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	[Serializable()]
	public sealed partial class RegularisationObject : AlteTra.Velnefen.Main.PaieObject, IRegularisation
	{
		[Serializable()]
		public new sealed partial class Factory : RegularisationModel
		{
			/// <summary>
			/// Registers the factory under the interface name and attaches a context built around
			/// the factory, after base construction.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RegularisationObject), "IRegularisation")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RegularisationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RegularisationModel model) : base(model)
				{
				}
			}
		}

		private RegularisationObject(RegularisationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The start and end of the regularised period are two independent dates. Nothing here
		/// checks that the start comes before the end.
		/// </summary>
		public UbiDate DebutPeriodeRegularisation
		{
			get { return this.DatePropertyValue(this.Model.DebutPeriodeRegularisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DebutPeriodeRegularisationProperty, value); }
		}

		public UbiDate FinPeriodeRegularisation
		{
			get { return this.DatePropertyValue(this.Model.FinPeriodeRegularisationProperty); }
			set { this.SetDatePropertyValue(this.Model.FinPeriodeRegularisationProperty, value); }
		}

		/// <summary>
		/// The pay month is an enum and the year a short, stored as separate fields rather than one
		/// date.
		/// </summary>
		public MoisEnum MoisPaie
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisPaieProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisPaieProperty, value); }
		}

		public short AnneePaie
		{
			get { return this.ShortPropertyValue(this.Model.AnneePaieProperty); }
			set { this.SetShortPropertyValue(this.Model.AnneePaieProperty, value); }
		}

		public System.Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public bool EstRegularisationPas
		{
			get { return this.BooleanPropertyValue(this.Model.EstRegularisationPasProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstRegularisationPasProperty, value); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueProperty, value); }
		}

		public UbiList<IBulletinRegularisation> BulletinRegularisations
		{
			get { return (UbiList<IBulletinRegularisation>) this.CollectionPropertyValue(this.Model.BulletinRegularisationsProperty); }
		}

		/// <summary>
		/// Returns the first entry whose IdRegularisation equals the argument, or null when none
		/// does. The comparison is a plain Guid equality, and when several entries share the id
		/// only the first in list order comes back.
		/// </summary>
		public IBulletinRegularisation GetFromBulletinRegularisations(System.Guid idRegularisation)
		{
			return System.Linq.Enumerable.FirstOrDefault(BulletinRegularisations, r => r.IdRegularisation == idRegularisation);
		}

		/// <summary>
		/// Hides the base Model with RegularisationModel. The cast relies on GetFactory returning
		/// the Factory passed at construction.
		/// </summary>
		private new RegularisationModel Model
		{
			get { return (RegularisationModel) this.GetFactory(); }
		}
	}
}
