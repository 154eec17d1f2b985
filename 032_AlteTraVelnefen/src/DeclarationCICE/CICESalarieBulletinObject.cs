/*
 * Holds one bulletin entry of a CICE employee. It carries about thirty nullable decimal amounts,
 * hours and rates, three bulletin dates, an optional bulletin number, a TypeValeurCICE, the
 * EstMoisRegularisation flag and the owning ICICESalarie. Every property reads and writes through
 * a CICESalarieBulletinModel descriptor reached via the private Model property. Nothing is
 * computed here: this type keeps no relation between the amounts, and each is stored exactly as
 * given. The owner finds an entry by its main manager and InstanceId followed by the three dates,
 * the number and the TypeValeur, passed to the model's secondary key.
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
	public sealed partial class CICESalarieBulletinObject : AlteTra.Velnefen.Main.PaieObject, ICICESalarieBulletin
	{
		[Serializable()]
		public new sealed partial class Factory : CICESalarieBulletinModel
		{
			/// <summary>
			/// Same registration as the other factories: the concrete type and interface name, then
			/// a FactoryContext built on this factory once the base constructor has run.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CICESalarieBulletinObject), "ICICESalarieBulletin")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Passes the factory itself as the model, since Factory derives from
			/// CICESalarieBulletinModel.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CICESalarieBulletinObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CICESalarieBulletinModel model) : base(model)
				{
				}
			}
		}

		private CICESalarieBulletinObject(CICESalarieBulletinModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The Guid of the owning CICESalarie is a property of its own, next to the CICESalarie
		/// reference at the end of the class. The two are read and written through separate
		/// descriptors.
		/// </summary>
		public Guid IdCICESalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdCICESalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCICESalarieProperty, value); }
		}

		/// <summary>
		/// Nullable, so a null here means no value is stored, which a reader can tell apart from an
		/// amount of 0. The setter accepts null and passes it on unchanged; every decimal? below
		/// behaves the same way.
		/// </summary>
		public decimal? Brut
		{
			get { return this.NullableDecimalPropertyValue(this.Model.BrutProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BrutProperty, value); }
		}

		/// <summary>
		/// Brut, BrutMois and BrutProjection are three independent stored values, and this class
		/// derives none of them from the others.
		/// </summary>
		public decimal? BrutMois
		{
			get { return this.NullableDecimalPropertyValue(this.Model.BrutMoisProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BrutMoisProperty, value); }
		}

		public decimal? BrutProjection
		{
			get { return this.NullableDecimalPropertyValue(this.Model.BrutProjectionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BrutProjectionProperty, value); }
		}

		/// <summary>
		/// SMICSalarie, SMICHoraire and NombreHeures are stored side by side, and no product or
		/// ratio between them is computed here.
		/// </summary>
		public decimal? SMICSalarie
		{
			get { return this.NullableDecimalPropertyValue(this.Model.SMICSalarieProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SMICSalarieProperty, value); }
		}

		public decimal? SMICHoraire
		{
			get { return this.NullableDecimalPropertyValue(this.Model.SMICHoraireProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SMICHoraireProperty, value); }
		}

		public decimal? NombreHeures
		{
			get { return this.NullableDecimalPropertyValue(this.Model.NombreHeuresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NombreHeuresProperty, value); }
		}

		/// <summary>
		/// HoraireMois, HoraireBase and HoraireProjection follow the same Mois and Projection split
		/// as the Brut and Remuneration groups.
		/// </summary>
		public decimal? HoraireMois
		{
			get { return this.NullableDecimalPropertyValue(this.Model.HoraireMoisProperty); }
			set { this.SetDecimalPropertyValue(this.Model.HoraireMoisProperty, value); }
		}

		public decimal? HoraireBase
		{
			get { return this.NullableDecimalPropertyValue(this.Model.HoraireBaseProperty); }
			set { this.SetDecimalPropertyValue(this.Model.HoraireBaseProperty, value); }
		}

		/// <summary>
		/// The setter applies no range check of its own, so the coefficient reaches the model as
		/// given.
		/// </summary>
		public decimal? CoefficientAbsences
		{
			get { return this.NullableDecimalPropertyValue(this.Model.CoefficientAbsencesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.CoefficientAbsencesProperty, value); }
		}

		/// <summary>
		/// The amounts with and without absence are kept as two values, and neither is computed
		/// from CoefficientAbsences in this class.
		/// </summary>
		public decimal? SalairePercuAvecAbsence
		{
			get { return this.NullableDecimalPropertyValue(this.Model.SalairePercuAvecAbsenceProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalairePercuAvecAbsenceProperty, value); }
		}

		public decimal? SalairePercuSansAbsence
		{
			get { return this.NullableDecimalPropertyValue(this.Model.SalairePercuSansAbsenceProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalairePercuSansAbsenceProperty, value); }
		}

		public decimal? HoraireProjection
		{
			get { return this.NullableDecimalPropertyValue(this.Model.HoraireProjectionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.HoraireProjectionProperty, value); }
		}

		/// <summary>
		/// The hour mark-ups are split like the other groups, into a Mois value and a Projection
		/// value.
		/// </summary>
		public decimal? MajorationHrsMois
		{
			get { return this.NullableDecimalPropertyValue(this.Model.MajorationHrsMoisProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MajorationHrsMoisProperty, value); }
		}

		public decimal? MajorationHrsProjection
		{
			get { return this.NullableDecimalPropertyValue(this.Model.MajorationHrsProjectionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MajorationHrsProjectionProperty, value); }
		}

		public decimal? MasseSalariale
		{
			get { return this.NullableDecimalPropertyValue(this.Model.MasseSalarialeProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MasseSalarialeProperty, value); }
		}

		/// <summary>
		/// Remuneration, RemunerationMois and RemunerationProjection mirror the Brut trio, and each
		/// is stored independently.
		/// </summary>
		public decimal? Remuneration
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RemunerationProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RemunerationProperty, value); }
		}

		public decimal? RemunerationMois
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RemunerationMoisProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RemunerationMoisProperty, value); }
		}

		public decimal? RemunerationProjection
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RemunerationProjectionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RemunerationProjectionProperty, value); }
		}

		/// <summary>
		/// TauxAbattement, BrutAbattu and BrutNonAbattu are separate stored values, and this class
		/// applies no rate to any amount.
		/// </summary>
		public decimal? TauxAbattement
		{
			get { return this.NullableDecimalPropertyValue(this.Model.TauxAbattementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxAbattementProperty, value); }
		}

		public decimal? BrutAbattu
		{
			get { return this.NullableDecimalPropertyValue(this.Model.BrutAbattuProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BrutAbattuProperty, value); }
		}

		public decimal? BrutNonAbattu
		{
			get { return this.NullableDecimalPropertyValue(this.Model.BrutNonAbattuProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BrutNonAbattuProperty, value); }
		}

		public decimal? AideEtat
		{
			get { return this.NullableDecimalPropertyValue(this.Model.AideEtatProperty); }
			set { this.SetDecimalPropertyValue(this.Model.AideEtatProperty, value); }
		}

		/// <summary>
		/// The three Regul values pair with Brut, NombreHeures and Remuneration.
		/// EstMoisRegularisation further down is a separate flag, and these setters do not touch
		/// it.
		/// </summary>
		public decimal? RegulBrut
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RegulBrutProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RegulBrutProperty, value); }
		}

		public decimal? RegulNombreHeures
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RegulNombreHeuresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RegulNombreHeuresProperty, value); }
		}

		public decimal? RegulRemuneration
		{
			get { return this.NullableDecimalPropertyValue(this.Model.RegulRemunerationProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RegulRemunerationProperty, value); }
		}

		/// <summary>
		/// The fifth value of the lookup in CICESalarieObject.GetFromCICESalarieBulletins, after
		/// the three dates and NumeroBulletin. The stored value is cast to TypeValeurCICE on read.
		/// </summary>
		public TypeValeurCICE TypeValeur
		{
			get { return (TypeValeurCICE) this.EnumPropertyValue(this.Model.TypeValeurProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeValeurProperty, value); }
		}

		/// <summary>
		/// DateDebutBulletin, DateFinBulletin and DateValiditeBulletin are the first three lookup
		/// values, and the owner passes them in that order.
		/// </summary>
		public UbiDate DateDebutBulletin
		{
			get { return this.DatePropertyValue(this.Model.DateDebutBulletinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutBulletinProperty, value); }
		}

		public UbiDate DateFinBulletin
		{
			get { return this.DatePropertyValue(this.Model.DateFinBulletinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinBulletinProperty, value); }
		}

		public UbiDate DateValiditeBulletin
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeBulletinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeBulletinProperty, value); }
		}

		/// <summary>
		/// Nullable, so an entry can be stored without a number. The owner's lookup takes an int?
		/// in the same position.
		/// </summary>
		public int? NumeroBulletin
		{
			get { return this.NullableIntPropertyValue(this.Model.NumeroBulletinProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroBulletinProperty, value); }
		}

		/// <summary>
		/// Ex2012Brut, Ex2012NombreHeures and Ex2012Remuneration are a third set of the same three
		/// measures, kept apart from both the current values and the Regul values.
		/// </summary>
		public decimal? Ex2012Brut
		{
			get { return this.NullableDecimalPropertyValue(this.Model.Ex2012BrutProperty); }
			set { this.SetDecimalPropertyValue(this.Model.Ex2012BrutProperty, value); }
		}

		public decimal? Ex2012NombreHeures
		{
			get { return this.NullableDecimalPropertyValue(this.Model.Ex2012NombreHeuresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.Ex2012NombreHeuresProperty, value); }
		}

		public decimal? Ex2012Remuneration
		{
			get { return this.NullableDecimalPropertyValue(this.Model.Ex2012RemunerationProperty); }
			set { this.SetDecimalPropertyValue(this.Model.Ex2012RemunerationProperty, value); }
		}

		public bool EstMoisRegularisation
		{
			get { return this.BooleanPropertyValue(this.Model.EstMoisRegularisationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstMoisRegularisationProperty, value); }
		}

		/// <summary>
		/// A null value stays null after the cast, and a stored object that is not an ICICESalarie
		/// throws InvalidCastException.
		/// </summary>
		public ICICESalarie CICESalarie
		{
			get { return (ICICESalarie) this.GetPropertyValue(this.Model.CICESalarieProperty); }
			set { this.SetPropertyValue(this.Model.CICESalarieProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with CICESalarieBulletinModel; the cast relies on GetFactory()
		/// returning this class's Factory.
		/// </summary>
		private new CICESalarieBulletinModel Model
		{
			get { return (CICESalarieBulletinModel) this.GetFactory(); }
		}
	}
}
