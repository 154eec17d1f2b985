/*
 * Defines the metadata of an absence recorded against one DADSU employee record. It holds
 * mandatory DateDebut and DateFin, a Duree with its TypeDuree and TypeValorisation, Motif and
 * MotifDSN, the Exclu and DeclarerSurPeriodeAbsence flags, and a DateValidite. The constructor
 * creates the properties, keys each record on the employee id plus both dates, points
 * IdSalarieDADSU at a transactable InstanceId, and then registers the GDPR-tracked properties.
 * AddGdprProperties keeps the base list and adds ten local properties at Level1.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using AlteTra.Model.Outils;
using System.Resources;

namespace AlteTra.Model.DeclarationDADSU
{
	[Serializable()]
	public abstract class SalarieAbsenceDADSUModel : PaieTransactableModel
	{
		#region Properties declaration
		/// <summary>
		/// Declaration for property IdSalarieDADSU
		/// </summary>
		public readonly UbiProperty IdSalarieDADSUProperty;
		/// <summary>
		/// Declaration for property DateDebut
		/// </summary>
		public readonly UbiProperty DateDebutProperty;
		/// <summary>
		/// Declaration for property DateFin
		/// </summary>
		public readonly UbiProperty DateFinProperty;
		/// <summary>
		/// Declaration for property Motif
		/// </summary>
		public readonly UbiProperty MotifProperty;
		/// <summary>
		/// Declaration for property Exclu
		/// </summary>
		public readonly UbiProperty ExcluProperty;
		/// <summary>
		/// Declaration for property Duree
		/// </summary>
		public readonly UbiProperty DureeProperty;
		/// <summary>
		/// Declaration for property TypeDuree
		/// </summary>
		public readonly UbiProperty TypeDureeProperty;
		/// <summary>
		/// Declaration for property TypeValorisation
		/// </summary>
		public readonly UbiProperty TypeValorisationProperty;
		/// <summary>
		/// Declaration for property DateValidite
		/// </summary>
		public readonly UbiProperty DateValiditeProperty;
		/// <summary>
		/// Declaration for property DeclarerSurPeriodeAbsence
		/// </summary>
		public readonly UbiProperty DeclarerSurPeriodeAbsenceProperty;
		/// <summary>
		/// Declaration for property MotifDSN
		/// </summary>
		public readonly UbiProperty MotifDSNProperty;
		/// <summary>
		/// Declaration for property SalarieDADSU
		/// </summary>
		public readonly UbiProperty SalarieDADSUProperty;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor for SalarieAbsenceDADSUModel
		/// </summary>
		/// <param name="world"></param>
		/// <param name="type"></param>
		/// <param name="name"></param>
		protected SalarieAbsenceDADSUModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalarieAbsenceDADSU")
		{
			#region Initialization of local properties

			IdSalarieDADSUProperty = new UbiProperty(this, "IdSalarieDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			MotifProperty = new UbiProperty(this, "Motif", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.Ignore,UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			ExcluProperty = new UbiProperty(this, "Exclu", UbiBoolean.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			// Duree uses a decimal domain built from (30, 5) and named DecimalVariable; TypeDuree
			// (DureeEnum) and TypeValorisation (TypeJourEnum) are stored beside it.
			DureeProperty = new UbiProperty(this, "Duree", UbiDecimal.Domain.Make(30,5,false,"DecimalVariable"), UbiProperty.Flags.PropertyMandatory);
			TypeDureeProperty = new UbiProperty(this, "TypeDuree", UbiCSharpEnum.Domain.MakeDomain(typeof(DureeEnum), false), UbiProperty.Flags.PropertyMandatory);
			TypeValorisationProperty = new UbiProperty(this, "TypeValorisation", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeJourEnum), false), UbiProperty.Flags.PropertyMandatory);
			DateValiditeProperty = new UbiProperty(this, "DateValidite", UbiDate.DefaultDomain);
			DeclarerSurPeriodeAbsenceProperty = new UbiProperty(this, "DeclarerSurPeriodeAbsence", UbiBoolean.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			MotifDSNProperty = new UbiProperty(this, "MotifDSN", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.Ignore,UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			// Resolves the employee record through ISalarieDADSU's primary-key index from
			// IdSalarieDADSU, so the GUID must be set for the link to resolve.
			SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", UbiBaseObject.DefaultDomain, "ISalarieDADSU.IdxPrimaryKey(IdSalarieDADSU)", UbiProperty.Flags.PropertyMandatory);
			#endregion

			#region Initialization of object
			// The key combines the employee with both dates, so two absences of one employee are
			// told apart only by their date range; two rows for the same employee with identical
			// start and end dates share one key value.
			MakeSecondaryKey(new UbiProperty[]{ IdSalarieDADSUProperty, DateDebutProperty, DateFinProperty }, true);
			// Declares that IdSalarieDADSU refers to an InstanceId of IPaieTransactable.
			IdSalarieDADSUProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"), };
			TableName = "SalarieAbsenceDADSU";
			CanHaveFactoryPatcher = false;
			
			#endregion

			// Must follow the property assignments, because the override passes the property
			// fields and these are still null until assigned above.
			AddGdprProperties();

			ConstructorUserCode();
		}
		#endregion

		#region Gdpr properties
		/// <summary>
		/// Keeps the base entries, then adds every local property except the IdSalarieDADSU key and
		/// the SalarieDADSU link, all at Level1.
		/// </summary>
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(DateDebutProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DateFinProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(MotifProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(ExcluProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DureeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(TypeDureeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(TypeValorisationProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DateValiditeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(DeclarerSurPeriodeAbsenceProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty(MotifDSNProperty, GdprLevel.Level1));
		}
		#endregion

		#region Base Public methods implementation and Indirection properties
		/// <summary>
		/// Typed wrapper: the cast throws InvalidCastException if the base call returns anything
		/// other than UbiList&lt;ISalarieAbsenceDADSU&gt;, which the override below builds.
		/// </summary>
		public new UbiList<ISalarieAbsenceDADSU> NewCollection()
		{
			return (UbiList<ISalarieAbsenceDADSU>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISalarieAbsenceDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// Registration key and resource manager follow the same naming as the other
			// DeclarationDADSU models.
			return "AlteTra.Model.DeclarationDADSU.ISalarieAbsenceDADSU";
		}

		public override ResourceManager GetResourceManager()
		{
			return DeclarationDADSUBaseStrings.ResourceManager;
		}
		#endregion

		#region Autres members

		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
