/*
 * Describes the persisted shape of a per-bulletin CICE salary record rather than holding values
 * itself: each readonly field is a property descriptor built in the constructor with its value
 * domain. Most descriptors are monetary or hour decimals that share one decimal domain shape,
 * alongside dates, a nullable bulletin number, an enum value type and a regularisation flag. After
 * creating them, the constructor declares a secondary key, links the identifier to the paie
 * transactable instance id, sets the table name and registers GDPR levels. The collection
 * factories, registration key and resource manager bind the model to ICICESalarieBulletin and the
 * shared DeclarationCICE strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.DeclarationCICE
{
	[Serializable]
	public abstract class CICESalarieBulletinModel: PaieTransactableModel
	{
		/// <summary>
		/// Guid flagged PrimaryKey; it carries the key of the owning ICICESalarie, resolved through
		/// CICESalarieProperty, and is also tied to IPaieTransactable.InstanceId in the
		/// constructor.
		/// </summary>
		public readonly UbiProperty IdCICESalarieProperty;
		public readonly UbiProperty BrutProperty;
		public readonly UbiProperty BrutMoisProperty;
		public readonly UbiProperty BrutProjectionProperty;
		public readonly UbiProperty SMICSalarieProperty;
		public readonly UbiProperty SMICHoraireProperty;
		public readonly UbiProperty NombreHeuresProperty;
		public readonly UbiProperty HoraireMoisProperty;
		public readonly UbiProperty HoraireBaseProperty;
		public readonly UbiProperty CoefficientAbsencesProperty;
		public readonly UbiProperty SalairePercuAvecAbsenceProperty;
		public readonly UbiProperty SalairePercuSansAbsenceProperty;
		public readonly UbiProperty HoraireProjectionProperty;
		public readonly UbiProperty MajorationHrsMoisProperty;
		public readonly UbiProperty MajorationHrsProjectionProperty;
		public readonly UbiProperty MasseSalarialeProperty;
		public readonly UbiProperty RemunerationProperty;
		public readonly UbiProperty RemunerationMoisProperty;
		public readonly UbiProperty RemunerationProjectionProperty;
		public readonly UbiProperty TauxAbattementProperty;
		public readonly UbiProperty BrutAbattuProperty;
		public readonly UbiProperty BrutNonAbattuProperty;
		public readonly UbiProperty AideEtatProperty;
		public readonly UbiProperty RegulBrutProperty;
		public readonly UbiProperty RegulNombreHeuresProperty;
		public readonly UbiProperty RegulRemunerationProperty;
		/// <summary>
		/// Enum of TypeValeurCICE flagged PrimaryKey; it is also the last member of the secondary
		/// key, so bulletins that share identifier, dates and number are still told apart by their
		/// value type.
		/// </summary>
		public readonly UbiProperty TypeValeurProperty;
		/// <summary>
		/// These three dates and NumeroBulletin make up the middle of the secondary key built in
		/// the constructor.
		/// </summary>
		public readonly UbiProperty DateDebutBulletinProperty;
		public readonly UbiProperty DateFinBulletinProperty;
		public readonly UbiProperty DateValiditeBulletinProperty;
		/// <summary>
		/// The only integer property, and it is made nullable, so a key entry can exist without a
		/// bulletin number.
		/// </summary>
		public readonly UbiProperty NumeroBulletinProperty;
		public readonly UbiProperty Ex2012BrutProperty;
		public readonly UbiProperty Ex2012NombreHeuresProperty;
		public readonly UbiProperty Ex2012RemunerationProperty;
		/// <summary>
		/// Boolean flagged PrimaryKey, yet left out of the secondary key, which only spans the
		/// identifier, dates, number and value type.
		/// </summary>
		public readonly UbiProperty EstMoisRegularisationProperty;
		/// <summary>
		/// Object reference resolved by looking up ICICESalarie on its primary key with this row's
		/// IdCICESalarie value.
		/// </summary>
		public readonly UbiProperty CICESalarieProperty;


		/// <summary>
		/// Every property must be created before MakeSecondaryKey and AddGdprProperties run: both
		/// read the readonly fields, which stay null until assigned here.
		/// </summary>
		protected CICESalarieBulletinModel(UbiBaseWorld world, Type type, string name)
		   : base(world, type, name, "CICESalarieBulletin")
		{
			IdCICESalarieProperty = new UbiProperty(this, "IdCICESalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.PrimaryKey);
			BrutProperty = new UbiProperty(this, "Brut", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			BrutMoisProperty = new UbiProperty(this, "BrutMois", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			BrutProjectionProperty = new UbiProperty(this, "BrutProjection", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			SMICSalarieProperty = new UbiProperty(this, "SMICSalarie", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			SMICHoraireProperty = new UbiProperty(this, "SMICHoraire", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			NombreHeuresProperty = new UbiProperty(this, "NombreHeures", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			HoraireMoisProperty = new UbiProperty(this, "HoraireMois", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			HoraireBaseProperty = new UbiProperty(this, "HoraireBase", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			CoefficientAbsencesProperty = new UbiProperty(this, "CoefficientAbsences", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			SalairePercuAvecAbsenceProperty = new UbiProperty(this, "SalairePercuAvecAbsence", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			SalairePercuSansAbsenceProperty = new UbiProperty(this, "SalairePercuSansAbsence", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			HoraireProjectionProperty = new UbiProperty(this, "HoraireProjection", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			MajorationHrsMoisProperty = new UbiProperty(this, "MajorationHrsMois", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			MajorationHrsProjectionProperty = new UbiProperty(this, "MajorationHrsProjection", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			MasseSalarialeProperty = new UbiProperty(this, "MasseSalariale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			RemunerationProperty = new UbiProperty(this, "Remuneration", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			RemunerationMoisProperty = new UbiProperty(this, "RemunerationMois", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			RemunerationProjectionProperty = new UbiProperty(this, "RemunerationProjection", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			TauxAbattementProperty = new UbiProperty(this, "TauxAbattement", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			BrutAbattuProperty = new UbiProperty(this, "BrutAbattu", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			BrutNonAbattuProperty = new UbiProperty(this, "BrutNonAbattu", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			AideEtatProperty = new UbiProperty(this, "AideEtat", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			RegulBrutProperty = new UbiProperty(this, "RegulBrut", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			RegulNombreHeuresProperty = new UbiProperty(this, "RegulNombreHeures", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			RegulRemunerationProperty = new UbiProperty(this, "RegulRemuneration", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			TypeValeurProperty = new UbiProperty(this, "TypeValeur", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeValeurCICE), false), UbiProperty.Flags.PrimaryKey);
			DateDebutBulletinProperty = new UbiProperty(this, "DateDebutBulletin", UbiDate.DefaultDomain);
			DateFinBulletinProperty = new UbiProperty(this, "DateFinBulletin", UbiDate.DefaultDomain);
			DateValiditeBulletinProperty = new UbiProperty(this, "DateValiditeBulletin", UbiDate.DefaultDomain);
			NumeroBulletinProperty = new UbiProperty(this, "NumeroBulletin", UbiInteger.Int32Domain.MakeNullable());
			Ex2012BrutProperty = new UbiProperty(this, "Ex2012Brut", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			Ex2012NombreHeuresProperty = new UbiProperty(this, "Ex2012NombreHeures", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			Ex2012RemunerationProperty = new UbiProperty(this, "Ex2012Remuneration", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			EstMoisRegularisationProperty = new UbiProperty(this, "EstMoisRegularisation", UbiBoolean.DefaultDomain, UbiProperty.Flags.PrimaryKey);
			CICESalarieProperty = new UbiProperty(this, "CICESalarie", UbiBaseObject.DefaultDomain, "ICICESalarie.IdxPrimaryKey(IdCICESalarie)", UbiProperty.Flags.PrimaryKey);

        // Key order is identifier, start, end and validity dates, number, then value type; a new
        // key member has to be inserted in this array to take part.
        MakeSecondaryKey(new UbiProperty[] { IdCICESalarieProperty,DateDebutBulletinProperty,DateFinBulletinProperty,DateValiditeBulletinProperty,NumeroBulletinProperty,TypeValeurProperty }, true);
        // Declares that IdCICESalarie holds the same value as the InstanceId of an
        // IPaieTransactable, tying each bulletin row to a transactable instance.
        IdCICESalarieProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

        TableName = "CICESalarieBulletin";
			CanHaveFactoryPatcher = false;

			// Règles RGPD
			AddGdprProperties();

			ConstructorUserCode();
		}

		/// <summary>
		/// Runs the base registration first so inherited properties keep their levels, then adds
		/// this model's own ones; AideEtat is the only one at Level1, the rest are Level3, and
		/// IdCICESalarie and CICESalarie are not listed. A new property added to the constructor
		/// gets no GDPR level unless it is also added here.
		/// </summary>
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(BrutProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(BrutMoisProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(BrutProjectionProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(SMICSalarieProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(SMICHoraireProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(NombreHeuresProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(HoraireMoisProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(HoraireBaseProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(CoefficientAbsencesProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(SalairePercuAvecAbsenceProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(SalairePercuSansAbsenceProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(HoraireProjectionProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(MajorationHrsMoisProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(MajorationHrsProjectionProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(MasseSalarialeProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(RemunerationProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(RemunerationMoisProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(RemunerationProjectionProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(TauxAbattementProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(BrutAbattuProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(BrutNonAbattuProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(AideEtatProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(RegulBrutProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(RegulNombreHeuresProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(RegulRemunerationProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(TypeValeurProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(DateDebutBulletinProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(DateFinBulletinProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(DateValiditeBulletinProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(NumeroBulletinProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(Ex2012BrutProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(Ex2012NombreHeuresProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(Ex2012RemunerationProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(EstMoisRegularisationProperty, GdprLevel.Level3));
		}


		// Creates a Collection for use with my class only. (covariant)
		public new UbiList<ICICESalarieBulletin> NewCollection()
		{
			// The cast succeeds when the base builds its collection through the override below;
			// any other collection type would throw InvalidCastException.
			return (UbiList<ICICESalarieBulletin>)base.NewCollection();
		}

		/// <summary>
		/// Builds the typed list with this model as its domain and hands contents, sort
		/// expressions, sort bits, restricting values and the read-only flag through unchanged.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICICESalarieBulletin>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// Matches the full name of the ICICESalarieBulletin interface, the same interface the
			// typed collections hold.
			return "AlteTra.Model.DeclarationCICE.ICICESalarieBulletin";
		}

		public override ResourceManager GetResourceManager()
		{
			// Every DeclarationCICE model shown here returns this same resource manager.
			return DeclarationCICEBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

	}


}
