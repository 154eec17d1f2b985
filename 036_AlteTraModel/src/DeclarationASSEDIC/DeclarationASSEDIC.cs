namespace AlteTra.Model.DeclarationASSEDIC
{
	using System;
	using System.ComponentModel;
	using System.Resources;
	using System.Linq;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Domains;
	using AlteTra.Model.Main;

	/// <summary>
	/// The concrete model class generated from Ubiquis definition.
	/// AttestationASSEDICPrime
	/// </summary>
	[Serializable]
	public abstract class AttestationASSEDICPrimeModel
		: AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// The property 'Numero'.
		/// </summary>
		public readonly UbiProperty NumeroProperty;

		/// <summary>
		/// The property 'DateDebutPeriode'.
		/// </summary>
		public readonly UbiProperty DateDebutPeriodeProperty;

		/// <summary>
		/// The property 'DateFinPeriode'.
		/// </summary>
		public readonly UbiProperty DateFinPeriodeProperty;

		/// <summary>
		/// The property 'DatePaiement'.
		/// </summary>
		public readonly UbiProperty DatePaiementProperty;

		/// <summary>
		/// The property 'Montant'.
		/// </summary>
		public readonly UbiProperty MontantProperty;

		/// <summary>
		/// The property 'NaturePrimeIndemnite'.
		/// </summary>
		public readonly UbiProperty NaturePrimeIndemniteProperty;

		/// <summary>
		/// The property 'IdAttestationASSEDIC'.
		/// </summary>
		public readonly UbiProperty IdAttestationASSEDICProperty;

		/// <summary>
		/// The property 'AttestationASSEDIC'.
		/// </summary>
		public readonly UbiProperty AttestationASSEDICProperty;

		/// <summary>
		/// Construct a new model according to the definition
		/// of the entity in Ubiquis modeler.
		/// </summary>
		/// <param name="world">World which will support all instances of
		/// the class.</param>
		/// <param name="type">Abstract accessor type.</param>
		/// <param name="name">Name of this class.</param>
		protected AttestationASSEDICPrimeModel(
			UbiBaseWorld world,
			Type type,
			String name)
			: base(world, type, name, "AttestationASSEDICPrime")
		{
			NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int32Domain, UbiProperty.Flags.Total);
			DateDebutPeriodeProperty = new UbiProperty(this, "DateDebutPeriode", UbiDate.DefaultDomain);
			DateFinPeriodeProperty = new UbiProperty(this, "DateFinPeriode", UbiDate.DefaultDomain);
			DatePaiementProperty = new UbiProperty(this, "DatePaiement", UbiDate.DefaultDomain);
			// Montant shares the "DecimalMontant" domain with PrecompteAssedic and SalaireBrut.
			// Read as precision 20 and scale 5, values go up to 15 integer digits, for example
			// 123456789012345.12345.
			MontantProperty = new UbiProperty(this, "Montant", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Total);
			// This is free text of at most 100 characters from the ISO Latin-1 set. Characters
			// outside that set fall under the domain's constraint.
			NaturePrimeIndemniteProperty = new UbiProperty(this, "NaturePrimeIndemnite", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			IdAttestationASSEDICProperty = new UbiProperty(this, "IdAttestationASSEDIC", UbiGuid.DefaultDomain, UbiProperty.Flags.Total);
			// The reference is resolved through the primary-key index of IAttestationASSEDIC using
			// the IdAttestationASSEDIC value. The name inside this string must stay identical to
			// the Id property declared just above, or the link cannot be resolved.
			AttestationASSEDICProperty = new UbiProperty(this, "AttestationASSEDIC", UbiBaseObject.DefaultDomain, "IAttestationASSEDIC.IdxPrimaryKey(IdAttestationASSEDIC)", UbiProperty.Flags.Total);
			// Numero numbers a line within its attestation. The secondary key is declared over the
			// attestation id and Numero, in that order, so the pair rather than Numero alone is
			// what identifies a prime line.
			MakeSecondaryKey(new UbiProperty[] { IdAttestationASSEDICProperty, NumeroProperty }, true);
			// The foreign key is tied to InstanceId of IPaieTransactable, so it holds the instance
			// id of the owning attestation.
			IdAttestationASSEDICProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			// The table name must match the stored table. Renaming the class alone does not move
			// the data.
			TableName = "AttestationASSEDICPrime";
			CanHaveFactoryPatcher = false;
			// This runs last, so any code added to the hook sees every property, the key and the
			// table name already set.
			ConstructorUserCode();
		}


		/// <summary>
		/// Create an empty UbiList which can contains instance of the
		/// 'AttestationASSEDICPrime' class.
		/// </summary>
		public UbiList<IAttestationASSEDICPrime> NewCollection()
		{
			// The cast needs the base method to yield the typed list that the override below
			// creates. A change to the element type must be made in both places.
			return (UbiList<IAttestationASSEDICPrime>)base.NewCollection();
		}

		/// <summary>
		/// Create a new collection with an initial content.
		/// The empty returned UbiList can contains instance of the
		/// 'AttestationASSEDICPrime' class. Only used by reflection, mostly by the UbiList constructor.
		/// </summary>
		/// <param name="contents">The collection content.</param>
		/// <param name="sortExpressions">Sort Expressions.</param>
		/// <param name="sortBits">Sort Bits To Optimize Recalculated.</param>
		/// <param name="restrictingValues">Restricting Values.</param>
		/// <param name="readOnly">ReadOnly.</param>
		public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, Object[] restrictingValues, bool readOnly)
		{
			// This builds the list typed on the prime interface. The parameterless NewCollection
			// casts to this same type.
			return new UbiList<IAttestationASSEDICPrime>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		///<inheritdoc cref="UbiBaseDomain"/>
		protected override String GetDefaultRegistrationKey()
		{
			// The key must equal the full name of the accessor interface, namespace included.
			// Changing either side without the other breaks the registration.
			return "AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDICPrime";
		}
		
		/// <summary>
		/// Returns the resource manager which serve for the .resx assembled in .dll
		/// by Modeler (effectively used at runtime).
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// Labels for all three entities come from one shared resource set.
			return DeclarationASSEDICBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
	}


	/// <summary>
	/// The concrete model class generated from Ubiquis definition.
	/// AttestationASSEDICSalaire
	/// </summary>
	[Serializable]
	public abstract class AttestationASSEDICSalaireModel
		: AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// The property 'Numero'.
		/// </summary>
		public readonly UbiProperty NumeroProperty;

		/// <summary>
		/// The property 'DateDebutPeriode'.
		/// </summary>
		public readonly UbiProperty DateDebutPeriodeProperty;

		/// <summary>
		/// The property 'DateFinPeriode'.
		/// </summary>
		public readonly UbiProperty DateFinPeriodeProperty;

		/// <summary>
		/// The property 'DatePaie'.
		/// </summary>
		public readonly UbiProperty DatePaieProperty;

		/// <summary>
		/// The property 'HeuresTravaillees'.
		/// </summary>
		public readonly UbiProperty HeuresTravailleesProperty;

		/// <summary>
		/// The property 'JoursNonPayes'.
		/// </summary>
		public readonly UbiProperty JoursNonPayesProperty;

		/// <summary>
		/// The property 'Observations'.
		/// </summary>
		public readonly UbiProperty ObservationsProperty;

		/// <summary>
		/// The property 'PrecompteAssedic'.
		/// </summary>
		public readonly UbiProperty PrecompteAssedicProperty;

		/// <summary>
		/// The property 'SalaireBrut'.
		/// </summary>
		public readonly UbiProperty SalaireBrutProperty;

		/// <summary>
		/// The property 'IdAttestationASSEDIC'.
		/// </summary>
		public readonly UbiProperty IdAttestationASSEDICProperty;

		/// <summary>
		/// The property 'AttestationASSEDIC'.
		/// </summary>
		public readonly UbiProperty AttestationASSEDICProperty;

		/// <summary>
		/// Construct a new model according to the definition
		/// of the entity in Ubiquis modeler.
		/// </summary>
		/// <param name="world">World which will support all instances of
		/// the class.</param>
		/// <param name="type">Abstract accessor type.</param>
		/// <param name="name">Name of this class.</param>
		protected AttestationASSEDICSalaireModel(
			UbiBaseWorld world,
			Type type,
			String name)
			: base(world, type, name, "AttestationASSEDICSalaire")
		{
			NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int32Domain, UbiProperty.Flags.Total);
			DateDebutPeriodeProperty = new UbiProperty(this, "DateDebutPeriode", UbiDate.DefaultDomain);
			DateFinPeriodeProperty = new UbiProperty(this, "DateFinPeriode", UbiDate.DefaultDomain);
			DatePaieProperty = new UbiProperty(this, "DatePaie", UbiDate.DefaultDomain);
			// Read as precision 10 and scale 2, hours worked go up to 99999999.99. Quarter hours
			// such as 151.75 fit, but a third decimal does not.
			HeuresTravailleesProperty = new UbiProperty(this, "HeuresTravaillees", UbiDecimal.Domain.Make(10, 2, false, null), UbiProperty.Flags.Total);
			// Read as precision 5 and scale 2, unpaid days go up to 999.99, so half days like 2.50
			// fit.
			JoursNonPayesProperty = new UbiProperty(this, "JoursNonPayes", UbiDecimal.Domain.Make(5, 2, false, null), UbiProperty.Flags.Total);
			ObservationsProperty = new UbiProperty(this, "Observations", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			// The withheld amount and gross salary use the same named domain as Montant on prime
			// lines, so both kinds of line share one amount format.
			PrecompteAssedicProperty = new UbiProperty(this, "PrecompteAssedic", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Total);
			SalaireBrutProperty = new UbiProperty(this, "SalaireBrut", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Total);
			IdAttestationASSEDICProperty = new UbiProperty(this, "IdAttestationASSEDIC", UbiGuid.DefaultDomain, UbiProperty.Flags.Total);
			AttestationASSEDICProperty = new UbiProperty(this, "AttestationASSEDIC", UbiBaseObject.DefaultDomain, "IAttestationASSEDIC.IdxPrimaryKey(IdAttestationASSEDIC)", UbiProperty.Flags.Total);
			// As for primes, the key pairs the attestation id with Numero, so salary lines of
			// different attestations may reuse the same numbers.
			MakeSecondaryKey(new UbiProperty[] { IdAttestationASSEDICProperty, NumeroProperty }, true);
			IdAttestationASSEDICProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			TableName = "AttestationASSEDICSalaire";
			CanHaveFactoryPatcher = false;
			// This runs last, after keys and table name are set.
			ConstructorUserCode();
		}


		/// <summary>
		/// Create an empty UbiList which can contains instance of the
		/// 'AttestationASSEDICSalaire' class.
		/// </summary>
		public UbiList<IAttestationASSEDICSalaire> NewCollection()
		{
			return (UbiList<IAttestationASSEDICSalaire>)base.NewCollection();
		}

		/// <summary>
		/// Create a new collection with an initial content.
		/// The empty returned UbiList can contains instance of the
		/// 'AttestationASSEDICSalaire' class. Only used by reflection, mostly by the UbiList constructor.
		/// </summary>
		/// <param name="contents">The collection content.</param>
		/// <param name="sortExpressions">Sort Expressions.</param>
		/// <param name="sortBits">Sort Bits To Optimize Recalculated.</param>
		/// <param name="restrictingValues">Restricting Values.</param>
		/// <param name="readOnly">ReadOnly.</param>
		public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, Object[] restrictingValues, bool readOnly)
		{
			// This must build the same UbiList type that the parameterless NewCollection casts to.
			return new UbiList<IAttestationASSEDICSalaire>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		///<inheritdoc cref="UbiBaseDomain"/>
		protected override String GetDefaultRegistrationKey()
		{
			// This must stay in step with the IAttestationASSEDICSalaire interface name.
			return "AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDICSalaire";
		}
		
		/// <summary>
		/// Returns the resource manager which serve for the .resx assembled in .dll
		/// by Modeler (effectively used at runtime).
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationASSEDICBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
	}


	/// <summary>
	/// The concrete model class generated from Ubiquis definition.
	/// EtablissementAssedic
	/// </summary>
	[Serializable]
	public abstract class EtablissementAssedicModel
		: AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// The property 'OrganismeRecouvrement'.
		/// </summary>
		public readonly UbiProperty OrganismeRecouvrementProperty;

		/// <summary>
		/// The property 'NumeroAffiliationOrganisme'.
		/// </summary>
		public readonly UbiProperty NumeroAffiliationOrganismeProperty;

		/// <summary>
		/// The property 'NumeroAffiliationURSSAF'.
		/// </summary>
		public readonly UbiProperty NumeroAffiliationURSSAFProperty;

		/// <summary>
		/// The property 'NbSalaries3112'.
		/// </summary>
		public readonly UbiProperty NbSalaries3112Property;

		/// <summary>
		/// The property 'EmployeurAutoAssurance'.
		/// </summary>
		public readonly UbiProperty EmployeurAutoAssuranceProperty;

		/// <summary>
		/// The property 'ConventionDeGestion'.
		/// </summary>
		public readonly UbiProperty ConventionDeGestionProperty;

		/// <summary>
		/// The property 'NumeroConventionDeGestion'.
		/// </summary>
		public readonly UbiProperty NumeroConventionDeGestionProperty;

		/// <summary>
		/// The property 'CodeAnalytique'.
		/// </summary>
		public readonly UbiProperty CodeAnalytiqueProperty;

		/// <summary>
		/// The property 'AdhesionRegimesParticuliers'.
		/// </summary>
		public readonly UbiProperty AdhesionRegimesParticuliersProperty;

		/// <summary>
		/// The property 'AdhesionTitreRevocable'.
		/// </summary>
		public readonly UbiProperty AdhesionTitreRevocableProperty;

		/// <summary>
		/// The property 'DateAdhesion'.
		/// </summary>
		public readonly UbiProperty DateAdhesionProperty;

		/// <summary>
		/// The property 'StatutDuSalarie'.
		/// </summary>
		public readonly UbiProperty StatutDuSalarieProperty;

		/// <summary>
		/// The property 'SignataireNom'.
		/// </summary>
		public readonly UbiProperty SignataireNomProperty;

		/// <summary>
		/// The property 'SignatairePrenom'.
		/// </summary>
		public readonly UbiProperty SignatairePrenomProperty;

		/// <summary>
		/// The property 'SignataireQualite'.
		/// </summary>
		public readonly UbiProperty SignataireQualiteProperty;

		/// <summary>
		/// The property 'FaitA'.
		/// </summary>
		public readonly UbiProperty FaitAProperty;

		/// <summary>
		/// The property 'PersonneAJoindre'.
		/// </summary>
		public readonly UbiProperty PersonneAJoindreProperty;

		/// <summary>
		/// The property 'TelephoneAJoindre'.
		/// </summary>
		public readonly UbiProperty TelephoneAJoindreProperty;

		/// <summary>
		/// The property 'IdEtablissement'.
		/// </summary>
		public readonly UbiProperty IdEtablissementProperty;

		/// <summary>
		/// The property 'IdOrganismeRecouvrement'.
		/// </summary>
		public readonly UbiProperty IdOrganismeRecouvrementProperty;

		/// <summary>
		/// The property 'Etablissement'.
		/// </summary>
		public readonly UbiProperty EtablissementProperty;

		/// <summary>
		/// Construct a new model according to the definition
		/// of the entity in Ubiquis modeler.
		/// </summary>
		/// <param name="world">World which will support all instances of
		/// the class.</param>
		/// <param name="type">Abstract accessor type.</param>
		/// <param name="name">Name of this class.</param>
		protected EtablissementAssedicModel(
			UbiBaseWorld world,
			Type type,
			String name)
			: base(world, type, name, "EtablissementAssedic")
		{
			// Unlike the other fields, this one is flagged Result and Optimizable rather than
			// Total. Its 40-character limit is also narrower than the 100 used elsewhere.
			OrganismeRecouvrementProperty = new UbiProperty(this, "OrganismeRecouvrement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true), UbiProperty.Flags.Result | UbiProperty.Flags.Optimizable);
			// This repeats the result marking on the property object itself, in addition to the
			// flag passed above.
			OrganismeRecouvrementProperty.SetIsResult();
			NumeroAffiliationOrganismeProperty = new UbiProperty(this, "NumeroAffiliationOrganisme", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			NumeroAffiliationURSSAFProperty = new UbiProperty(this, "NumeroAffiliationURSSAF", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			// This is a plain integer count, stored as Total like the other non-text fields.
			NbSalaries3112Property = new UbiProperty(this, "NbSalaries3112", UbiInteger.Int32Domain, UbiProperty.Flags.Total);
			EmployeurAutoAssuranceProperty = new UbiProperty(this, "EmployeurAutoAssurance", UbiBoolean.DefaultDomain, UbiProperty.Flags.Total);
			ConventionDeGestionProperty = new UbiProperty(this, "ConventionDeGestion", UbiBoolean.DefaultDomain, UbiProperty.Flags.Total);
			NumeroConventionDeGestionProperty = new UbiProperty(this, "NumeroConventionDeGestion", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			CodeAnalytiqueProperty = new UbiProperty(this, "CodeAnalytique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			AdhesionRegimesParticuliersProperty = new UbiProperty(this, "AdhesionRegimesParticuliers", UbiBoolean.DefaultDomain, UbiProperty.Flags.Total);
			AdhesionTitreRevocableProperty = new UbiProperty(this, "AdhesionTitreRevocable", UbiBoolean.DefaultDomain, UbiProperty.Flags.Total);
			DateAdhesionProperty = new UbiProperty(this, "DateAdhesion", UbiDate.DefaultDomain);
			// The allowed values come from TypeStatutSalarieEnum. Adding or renumbering its
			// members changes what this column can hold.
			StatutDuSalarieProperty = new UbiProperty(this, "StatutDuSalarie", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeStatutSalarieEnum), false), UbiProperty.Flags.Total);
			SignataireNomProperty = new UbiProperty(this, "SignataireNom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			SignatairePrenomProperty = new UbiProperty(this, "SignatairePrenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			SignataireQualiteProperty = new UbiProperty(this, "SignataireQualite", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			FaitAProperty = new UbiProperty(this, "FaitA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			PersonneAJoindreProperty = new UbiProperty(this, "PersonneAJoindre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			TelephoneAJoindreProperty = new UbiProperty(this, "TelephoneAJoindre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Like, UbiString.Domain.CharConstraintEnum.IsoLatin1, false, true));
			IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Total);
			// This is the only id here using the nullable Guid domain, so an establishment row can
			// exist with no collecting body set. Code reading it must handle null.
			IdOrganismeRecouvrementProperty = new UbiProperty(this, "IdOrganismeRecouvrement", UbiGuid.NullableDomain);
			// The domain is given by interface name through a thunk and is resolved only when
			// used. A wrong name in either string shows up at runtime, not at build time.
			EtablissementProperty = new UbiProperty(this, "Etablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.Writable | UbiProperty.Flags.Result);
			// This entity is keyed on the establishment id alone, unlike the attestation lines,
			// which need an id and a number.
			MakeSecondaryKey(new UbiProperty[] { IdEtablissementProperty }, true);
			// IdEtablissement points at InstanceId of IPaieTransactable, the same pattern as the
			// attestation lines.
			IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			TableName = "EtablissementAssedic";
			CanHaveFactoryPatcher = false;
			// This must run after every property above is constructed, because it reads
			// StatutDuSalarieProperty and the signatory properties. Called earlier, it would
			// register unassigned fields.
			AddGdprProperties();
			// This runs after the protected-field list is built, so the hook sees the complete
			// list.
			ConstructorUserCode();
		}

		/// <see cref="IEntitySecuriteRGPD.AddGdprProperties()"></see>
		protected override void AddGdprProperties()
		{
			// The base entries come first so the inherited protected fields are kept alongside the
			// ones added here.
			base.AddGdprProperties();

			GdprProperties.Add(new GdprProperty(StatutDuSalarieProperty, GdprLevel.Level1));
			// Signatory surname and first name get Level2, while status and role get Level1.
			GdprProperties.Add(new GdprProperty(SignataireNomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(SignatairePrenomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(SignataireQualiteProperty, GdprLevel.Level1));
		}

		/// <summary>
		/// Create an empty UbiList which can contains instance of the
		/// 'EtablissementAssedic' class.
		/// </summary>
		public UbiList<IEtablissementAssedic> NewCollection()
		{
			return (UbiList<IEtablissementAssedic>)base.NewCollection();
		}

		/// <summary>
		/// Create a new collection with an initial content.
		/// The empty returned UbiList can contains instance of the
		/// 'EtablissementAssedic' class. Only used by reflection, mostly by the UbiList constructor.
		/// </summary>
		/// <param name="contents">The collection content.</param>
		/// <param name="sortExpressions">Sort Expressions.</param>
		/// <param name="sortBits">Sort Bits To Optimize Recalculated.</param>
		/// <param name="restrictingValues">Restricting Values.</param>
		/// <param name="readOnly">ReadOnly.</param>
		public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, Object[] restrictingValues, bool readOnly)
		{
			// This must build the same UbiList type that the parameterless NewCollection casts to.
			return new UbiList<IEtablissementAssedic>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		///<inheritdoc cref="UbiBaseDomain"/>
		protected override String GetDefaultRegistrationKey()
		{
			// This must stay in step with the IEtablissementAssedic interface name.
			return "AlteTra.Model.DeclarationASSEDIC.IEtablissementAssedic";
		}
		
		/// <summary>
		/// Returns the resource manager which serve for the .resx assembled in .dll
		/// by Modeler (effectively used at runtime).
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationASSEDICBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
	}
}
