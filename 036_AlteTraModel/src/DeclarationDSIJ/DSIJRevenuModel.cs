using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Main;
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSIJ
{
	/// <summary>
	/// Revenu d'interruption d'activité dans la DSIJ.
	/// </summary>
	[Serializable()]
	public abstract class DSIJRevenuModel : PaieTransactableModel
	{

		#region UbiProperty definitions

		/// <summary>
		/// UbiProperty idDSIJ
		/// </summary>
		public readonly UbiProperty IdDSIJProperty;
		/// <summary>
		/// UbiProperty debut
		/// </summary>
		public readonly UbiProperty DebutProperty;
		/// <summary>
		/// UbiProperty fin
		/// </summary>
		public readonly UbiProperty FinProperty;
		/// <summary>
		/// UbiProperty montant
		/// </summary>
		public readonly UbiProperty MontantProperty;
		/// <summary>
		/// UbiProperty typeRevenu
		/// </summary>
		public readonly UbiProperty TypeRevenuProperty;
		/// <summary>
		/// UbiProperty echeance
		/// </summary>
		public readonly UbiProperty EcheanceProperty;
		/// <summary>
		/// UbiProperty cotisations
		/// </summary>
		public readonly UbiProperty CotisationsProperty;
		/// <summary>
		/// UbiProperty avantages
		/// </summary>
		public readonly UbiProperty AvantagesProperty;
		/// <summary>
		/// UbiProperty gratifications
		/// </summary>
		public readonly UbiProperty GratificationsProperty;
		/// <summary>
		/// UbiProperty fraisProfessionnels
		/// </summary>
		public readonly UbiProperty FraisProfessionnelsProperty;
		/// <summary>
		/// UbiProperty deductions
		/// </summary>
		public readonly UbiProperty DeductionsProperty;
		/// <summary>
		/// Si la DSIJ est liée à un calcul de paie, id du bulletin, sinon null
		/// </summary>
		public readonly UbiProperty IdBulletinProperty;
		/// <summary>
		/// UbiProperty aIgnorer
		/// </summary>
		public readonly UbiProperty AIgnorerProperty;
		/// <summary>
		/// UbiProperty dSIJInterruptionsActivite
		/// </summary>
		public readonly UbiProperty DSIJInterruptionsActiviteProperty;
		/// <summary>
		/// La DSIJ de rattachement.
		/// </summary>
		public readonly UbiProperty DSIJProperty;
		#endregion

		private void _constructorUserCode() { }

		#region Constructors

		/// <summary>
		/// Ubiquis constructor. Don't use.
		/// </summary>
		/// <param name="world">world</param>
		/// <param name="type">type</param>
		/// <param name="name">name</param>
		protected DSIJRevenuModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "DSIJRevenu")
		{
			IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			DebutProperty = new UbiProperty(this, "Debut", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
			FinProperty = new UbiProperty(this, "Fin", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
			// Amounts allow 20 digits with 5 decimals and may be null; Montant is not flagged
			// Required.
			MontantProperty = new UbiProperty(this, "Montant", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			TypeRevenuProperty = new UbiProperty(
				this,
				"TypeRevenu",
				UbiCSharpEnum.Domain.MakeDomain(typeof(TypeSalaireDSIJ), false),
				UbiProperty.Flags.Required);
			EcheanceProperty = new UbiProperty(this, "Echeance", UbiDate.DefaultDomain);
			CotisationsProperty = new UbiProperty(this, "Cotisations", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			AvantagesProperty = new UbiProperty(this, "Avantages", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			GratificationsProperty = new UbiProperty(this, "Gratifications", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			FraisProfessionnelsProperty = new UbiProperty(this, "FraisProfessionnels", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			// Deductions uses the rate domain (10 digits, 5 decimals) while the other amounts use
			// the 20-digit amount domain.
			DeductionsProperty = new UbiProperty(this, "Deductions", UbiDecimal.Domain.Make(10, 5, true, "DecimalTaux"));
			// Nullable: stays null when the DSIJ is not tied to a payroll calculation.
			IdBulletinProperty = new UbiProperty(this, "IdBulletin", UbiGuid.NullableDomain);
			AIgnorerProperty = new UbiProperty(this, "AIgnorer", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			// Computed collection: the interruptions are found through the
			// IDSIJInterruptionActivite secondary key whose first column equals this revenue's
			// InstanceId, not stored on the revenue itself.
			DSIJInterruptionsActiviteProperty = new UbiProperty(this, "DSIJInterruptionsActivite", UbiCollection.DefaultDomain, "IDSIJInterruptionActivite.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Computed);
			DSIJProperty = new UbiProperty(this, "DSIJ", UbiBaseObject.DefaultDomain, "IDSIJ.IdxPrimaryKey(IdDSIJ)", UbiProperty.Flags.Required);

			// Secondary key over (IdDSIJ, TypeRevenu, Fin, Debut); the true flag makes it unique,
			// so one DSIJ cannot hold two revenues of the same type for the same period.
			MakeSecondaryKey(new UbiProperty[] { IdDSIJProperty, TypeRevenuProperty, FinProperty, DebutProperty }, true);
			// IdDSIJ points at the InstanceId of an IPaieTransactable, which the DSIJ property
			// below resolves through the IDSIJ primary key.
			IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };

			TableName = "DSIJRevenu";

			// Runs last, after properties, keys and table name are set.
			_constructorUserCode();
		}
		#endregion

		#region Generation collections

		/// <summary>
		/// Gets a new empty collection of typed IDSIJRevenu.
		/// </summary>
		/// <returns>Empty collection of IDSIJRevenu.</returns>
		public UbiList<IDSIJRevenu> NewCollection()
		{
			// The base collection is built by the override below, so the double cast through
			// object only retypes it.
			return (UbiList<IDSIJRevenu>)(object)base.NewCollection();
		}

		/// <summary>
		/// Gets a new typed collection of typed IDSIJRevenu, filled in with contents.
		/// </summary>
		/// <param name="contents">collection contents prototype</param>
		/// <param name="sortExpressions">collection sort expressions</param>
		/// <param name="sortBits">bit flags defining sorting order and null handling</param>
		/// <param name="restrictingValues">collection restrictingValues</param>
		/// <param name="readOnly">collection readOnly flag</param>
		/// <returns>collection of IDSIJRevenu containing contents.</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Every collection of this model is typed on IDSIJRevenu, including the empty one
			// returned above.
			return new UbiList<IDSIJRevenu>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region DSIJRevenu Registration.

		/// <summary>
		/// Gets the default DSIJRevenu registration key.
		/// </summary>
		/// <returns>Default registration key for DSIJRevenu typed interface.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// Must match the full name of the typed interface, or lookups by default key will not
			// find this model.
			return "AlteTra.Model.DeclarationDSIJ.IDSIJRevenu";
		}
		#endregion

		#region Resources

		/// <summary>
		/// Retrieve the DSIJRevenu resource manager.
		/// </summary>
		/// <returns>The resource manager for all DeclarationDSIJ.Resources.*BaseStrings.</returns>

		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSIJBaseStrings.ResourceManager;
		}
		#endregion
	}
}
