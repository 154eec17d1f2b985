/*
 * Presents an IAttestationASSEDIC business object, read through the inherited Transactable, as a
 * flat set of bindable properties for the Valdera data-binding layer. The attributes register
 * AttestationASSEDICBindingManager as its manager and "IAttestationASSEDIC" as its factory name.
 * Scalar getters forward to the wrapped instance and fall back to "", false, zero, Guid.Empty or
 * null when nothing is bound. Setters write straight through and need a bound instance. Related
 * objects come back as UbiDataBindingLinkProperty lists that are rebuilt on each read, and each
 * list is given a factory that makes a blank item through that item's own CreateObject.
 * SelectObject, IsPrimaryKeyInValues and CreateObject tie the binding object to
 * DeclarationASSEDICManager and to the InstanceId key.
 */
#pragma warning disable 1591

namespace AlteTra.Report.BindingObjects
{
	using AlteTra.Model.DeclarationASSEDIC;
				using Valdera.Kernel.DataBinding;
	using System;
	using System.Collections.Generic;
	using Valdera.Kernel.Meta;			using Valdera.Kernel.Collections;			using AlteTra.Model.Salaries;			using Valdera.Kernel.Domains;			using AlteTra.Model.Outils;			using Valdera.Kernel.DateTime;			using AlteTra.Model.InfosGlobales;			using AlteTra.Model.Dossier;
	using Valdera.Kernel.Reflection;



	/// <summary>
	/// Classe <see cref="AttestationASSEDICBindingObject " /> créée le 15.08.2017 à 17:36:25.
	/// </summary>

	[System.Serializable]
	[UbiDataBindingManagerType(typeof(AttestationASSEDICBindingManager))]
	[UbiDataBindingFactoryName("IAttestationASSEDIC")]
	public sealed class AttestationASSEDICBindingObject : PaieDataBindingObject
	{

		/// <summary>
		/// Sets no state. Until the base class's Transactable holds an attestation,
		/// AttestationASSEDICInstance is null and every getter below returns its fallback. The link
		/// factories further down follow the same pattern: a binding object is built with new and
		/// bound afterwards with SetBusinessObject.
		/// </summary>
		public AttestationASSEDICBindingObject()
		{
			}

		/// <summary>
		/// Recomputed on every access by casting Transactable with as. It yields null both when
		/// nothing is bound and when the bound object is not an IAttestationASSEDIC, and the new
		/// modifier hides a same-named base member. Every property in this class reads through it,
		/// so rebinding the base object takes effect at once, with no cached copy to refresh.
		/// </summary>
		public new AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC AttestationASSEDICInstance
		{
			get
			{
			return Transactable as AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC;
			}
		}
			/// <summary>
			/// Read-only. The null-conditional access followed by ?? returns "" both when no
			/// attestation is bound and when the bound CodeSalarie is null, so this getter never
			/// hands null to a bound control.
			/// </summary>
			public string CodeSalarie
		{
			get
			{
				return AttestationASSEDICInstance?.CodeSalarie ?? "";
			}
		}
			/// <summary>
			/// Read-write string pattern repeated through the class. The getter is null-guarded and
			/// maps null to "", but the setter dereferences AttestationASSEDICInstance directly, so
			/// it must only be used once an attestation is bound. An assigned null is passed to the
			/// business object unchanged.
			/// </summary>
			public string EmplTelephone
		{
			get
			{
				return AttestationASSEDICInstance?.EmplTelephone ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplTelephone = value;
			}
		}
			public string EmplStatutJuridique
		{
			get
			{
				return AttestationASSEDICInstance?.EmplStatutJuridique ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplStatutJuridique = value;
			}
		}
			/// <summary>
			/// Held as a plain string with no length or digit check here, so any formatting rule
			/// for this value belongs to the business object or the report.
			/// </summary>
			public string EmplSIRET
		{
			get
			{
				return AttestationASSEDICInstance?.EmplSIRET ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplSIRET = value;
			}
		}
			public string EmplCodeAPE
		{
			get
			{
				return AttestationASSEDICInstance?.EmplCodeAPE ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplCodeAPE = value;
			}
		}
			/// <summary>
			/// Only a getter is exposed. This value cannot be changed through the binding object,
			/// while IdOrganismeRecouvrement near the end of the class has a setter.
			/// </summary>
			public string EmplOrganismeRecouvrement
		{
			get
			{
				return AttestationASSEDICInstance?.EmplOrganismeRecouvrement ?? "";
			}
		}
			public string EmplNoAffiliationOrganismeRecouvrement
		{
			get
			{
				return AttestationASSEDICInstance?.EmplNoAffiliationOrganismeRecouvrement ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplNoAffiliationOrganismeRecouvrement = value;
			}
		}
			public string EmplNoAffiliationURSSAF
		{
			get
			{
				return AttestationASSEDICInstance?.EmplNoAffiliationURSSAF ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplNoAffiliationURSSAF = value;
			}
		}
			/// <summary>
			/// Falls back to 0 when unbound, so an unbound object and a bound one whose count is 0
			/// look the same to a bound control.
			/// </summary>
			public int EmplNbSalaries3112
		{
			get
			{
				return AttestationASSEDICInstance == null?0:AttestationASSEDICInstance.EmplNbSalaries3112;
			}
			set
			{
				AttestationASSEDICInstance.EmplNbSalaries3112 = value;
			}
		}
			/// <summary>
			/// Booleans use an explicit null test rather than ?. so that the expression stays bool
			/// instead of being lifted to bool?. When nothing is bound the getter returns false.
			/// </summary>
			public bool EmplAutoAssurance
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.EmplAutoAssurance;
			}
			set
			{
				AttestationASSEDICInstance.EmplAutoAssurance = value;
			}
		}
			/// <summary>
			/// The flag is stored separately from EmplNoConventionDeGestion. Setting or clearing it
			/// does not touch that string, and nothing here keeps the two consistent.
			/// </summary>
			public bool EmplConventionDeGestion
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.EmplConventionDeGestion;
			}
			set
			{
				AttestationASSEDICInstance.EmplConventionDeGestion = value;
			}
		}
			public string EmplNoConventionDeGestion
		{
			get
			{
				return AttestationASSEDICInstance?.EmplNoConventionDeGestion ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplNoConventionDeGestion = value;
			}
		}
			public string EmplCodeAnalytique
		{
			get
			{
				return AttestationASSEDICInstance?.EmplCodeAnalytique ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplCodeAnalytique = value;
			}
		}
			public bool EmplAdhesionRegimesParticuliers
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.EmplAdhesionRegimesParticuliers;
			}
			set
			{
				AttestationASSEDICInstance.EmplAdhesionRegimesParticuliers = value;
			}
		}
			public bool EmplAdhesionTitreRevocable
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.EmplAdhesionTitreRevocable;
			}
			set
			{
				AttestationASSEDICInstance.EmplAdhesionTitreRevocable = value;
			}
		}
			/// <summary>
			/// Dates are converted with UbiDate.ToNullableDateTime on read and
			/// UbiDate.FromNullableDateTime on write, which moves values between the model's date
			/// representation and DateTime? for binding. When nothing is bound the getter returns
			/// null.
			/// </summary>
			public System.DateTime? EmplDateAdhesion
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.EmplDateAdhesion);
			}
			set
			{
				AttestationASSEDICInstance.EmplDateAdhesion = UbiDate.FromNullableDateTime(value);
			}
		}
			/// <summary>
			/// The enum fallback is default(TypeStatutSalarieEnum), the value with underlying
			/// number 0, whether or not the enum names a member for it.
			/// </summary>
			public TypeStatutSalarieEnum EmplStatutSalarie
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeStatutSalarieEnum):AttestationASSEDICInstance.EmplStatutSalarie;
			}
			set
			{
				AttestationASSEDICInstance.EmplStatutSalarie = value;
			}
		}
		/// <summary>
		/// Computed from EmplStatutSalarie rather than from the instance. With nothing bound, it
		/// asks UbiCSharpEnum.Domain.GetEnumLabel for the default enum value instead of returning
		/// "". It has no setter, so a change has to go through EmplStatutSalarie.
		/// </summary>
		public string EmplStatutSalarieLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(EmplStatutSalarie);
			}
		}
			/// <summary>
			/// Same guarded-getter, direct-setter string pattern. The employer identity and address
			/// strings that follow are each stored on their own, with no joining or splitting done
			/// here.
			/// </summary>
			public string EmplRaisonSociale
		{
			get
			{
				return AttestationASSEDICInstance?.EmplRaisonSociale ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplRaisonSociale = value;
			}
		}
			public string EmplAdresse
		{
			get
			{
				return AttestationASSEDICInstance?.EmplAdresse ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplAdresse = value;
			}
		}
			public string EmplAdresseComplement
		{
			get
			{
				return AttestationASSEDICInstance?.EmplAdresseComplement ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplAdresseComplement = value;
			}
		}
			public string EmplCodePostal
		{
			get
			{
				return AttestationASSEDICInstance?.EmplCodePostal ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplCodePostal = value;
			}
		}
			public string EmplBureauDistributeur
		{
			get
			{
				return AttestationASSEDICInstance?.EmplBureauDistributeur ?? "";
			}
			set
			{
				AttestationASSEDICInstance.EmplBureauDistributeur = value;
			}
		}
			/// <summary>
			/// Unlike the string properties, the byte array falls back to null rather than an empty
			/// array, so readers must handle null. The array reference is passed as is in both
			/// directions, with no copy made in this class.
			/// </summary>
			public byte[] FichierPdf
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.FichierPdf;
			}
			set
			{
				AttestationASSEDICInstance.FichierPdf = value;
			}
		}
			public CiviliteEnum SalCivilite
		{
			get
			{
				return AttestationASSEDICInstance == null?default(CiviliteEnum):AttestationASSEDICInstance.SalCivilite;
			}
			set
			{
				AttestationASSEDICInstance.SalCivilite = value;
			}
		}
		/// <summary>
		/// Label for SalCivilite, built the same way as EmplStatutSalarieLocalizedLabel, so it also
		/// labels the default enum value when nothing is bound.
		/// </summary>
		public string SalCiviliteLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalCivilite);
			}
		}
			/// <summary>
			/// SalNomNaissance and SalNomUsage are separate values. Neither getter falls back to
			/// the other when one is empty.
			/// </summary>
			public string SalNomNaissance
		{
			get
			{
				return AttestationASSEDICInstance?.SalNomNaissance ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalNomNaissance = value;
			}
		}
			public string SalNomUsage
		{
			get
			{
				return AttestationASSEDICInstance?.SalNomUsage ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalNomUsage = value;
			}
		}
			public string SalPrenom
		{
			get
			{
				return AttestationASSEDICInstance?.SalPrenom ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalPrenom = value;
			}
		}
			public string SalAdresse
		{
			get
			{
				return AttestationASSEDICInstance?.SalAdresse ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalAdresse = value;
			}
		}
			public string SalAdresseComplement
		{
			get
			{
				return AttestationASSEDICInstance?.SalAdresseComplement ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalAdresseComplement = value;
			}
		}
			public string SalCodePostal
		{
			get
			{
				return AttestationASSEDICInstance?.SalCodePostal ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalCodePostal = value;
			}
		}
			public string SalBureauDistributeur
		{
			get
			{
				return AttestationASSEDICInstance?.SalBureauDistributeur ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalBureauDistributeur = value;
			}
		}
			/// <summary>
			/// Birth date goes through the same UbiDate conversion as the other dates. A null
			/// written here reaches the model through FromNullableDateTime, not as a raw null.
			/// </summary>
			public System.DateTime? SalDateNaissance
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDateNaissance);
			}
			set
			{
				AttestationASSEDICInstance.SalDateNaissance = UbiDate.FromNullableDateTime(value);
			}
		}
			/// <summary>
			/// Held as a string, so leading zeros and any spacing survive binding. No format check
			/// is made in this class.
			/// </summary>
			public string SalNumeroSS
		{
			get
			{
				return AttestationASSEDICInstance?.SalNumeroSS ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalNumeroSS = value;
			}
		}
			public string SalMatriculeMSA
		{
			get
			{
				return AttestationASSEDICInstance?.SalMatriculeMSA ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalMatriculeMSA = value;
			}
		}
			/// <summary>
			/// The boolean and SalLienParenteLibelle below are independent fields. Changing one
			/// does not clear or fill the other.
			/// </summary>
			public bool SalLienParente
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalLienParente;
			}
			set
			{
				AttestationASSEDICInstance.SalLienParente = value;
			}
		}
			public string SalLienParenteLibelle
		{
			get
			{
				return AttestationASSEDICInstance?.SalLienParenteLibelle ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalLienParenteLibelle = value;
			}
		}
			/// <summary>
			/// Falls back to the zero value of TypeNiveauQualificationEnum, and
			/// SalNiveauQualificationLocalizedLabel reads through this property.
			/// </summary>
			public TypeNiveauQualificationEnum SalNiveauQualification
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeNiveauQualificationEnum):AttestationASSEDICInstance.SalNiveauQualification;
			}
			set
			{
				AttestationASSEDICInstance.SalNiveauQualification = value;
			}
		}
		/// <summary>
		/// Label for SalNiveauQualification. It is a read-only projection, with no setter, and it
		/// follows whatever enum value the property above returns.
		/// </summary>
		public string SalNiveauQualificationLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalNiveauQualification);
			}
		}
			public bool SalCadreOuAssimile
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalCadreOuAssimile;
			}
			set
			{
				AttestationASSEDICInstance.SalCadreOuAssimile = value;
			}
		}
			/// <summary>
			/// SalCodeARRCO, SalCodeAGIRC and SalCodeAutresCaisses are read-only here, while
			/// IdARRCO, IdAGIRC and IdAutreCaisse near the end of the class can be assigned.
			/// </summary>
			public string SalCodeARRCO
		{
			get
			{
				return AttestationASSEDICInstance?.SalCodeARRCO ?? "";
			}
		}
			public string SalCodeAGIRC
		{
			get
			{
				return AttestationASSEDICInstance?.SalCodeAGIRC ?? "";
			}
		}
			public string SalCodeAutresCaisses
		{
			get
			{
				return AttestationASSEDICInstance?.SalCodeAutresCaisses ?? "";
			}
		}
			/// <summary>
			/// Contract start and end are set independently. The setters neither compare the two
			/// dates nor reorder them.
			/// </summary>
			public System.DateTime? SalDebutContrat
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDebutContrat);
			}
			set
			{
				AttestationASSEDICInstance.SalDebutContrat = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalFinContrat
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalFinContrat);
			}
			set
			{
				AttestationASSEDICInstance.SalFinContrat = UbiDate.FromNullableDateTime(value);
			}
		}
			public string SalDernierEmploi
		{
			get
			{
				return AttestationASSEDICInstance?.SalDernierEmploi ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalDernierEmploi = value;
			}
		}
			public string SalDernierLieuTravail
		{
			get
			{
				return AttestationASSEDICInstance?.SalDernierLieuTravail ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalDernierLieuTravail = value;
			}
		}
			public string SalDepartementLieuTravail
		{
			get
			{
				return AttestationASSEDICInstance?.SalDepartementLieuTravail ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalDepartementLieuTravail = value;
			}
		}
			/// <summary>
			/// Departure date is stored on its own. Nothing here derives it from SalFinContrat or
			/// SalDateDernierJourTravaille.
			/// </summary>
			public System.DateTime? SalDateDepart
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDateDepart);
			}
			set
			{
				AttestationASSEDICInstance.SalDateDepart = UbiDate.FromNullableDateTime(value);
			}
		}
			/// <summary>
			/// The three notice-period pairs that follow each keep a start and an end date as
			/// separate nullable values. Any pair may be partly filled, and the code does not
			/// compare them.
			/// </summary>
			public System.DateTime? SalDebutPreavis
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDebutPreavis);
			}
			set
			{
				AttestationASSEDICInstance.SalDebutPreavis = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalFinPreavis
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalFinPreavis);
			}
			set
			{
				AttestationASSEDICInstance.SalFinPreavis = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalDebutNonPreavisPaye
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDebutNonPreavisPaye);
			}
			set
			{
				AttestationASSEDICInstance.SalDebutNonPreavisPaye = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalFinNonPreavisPaye
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalFinNonPreavisPaye);
			}
			set
			{
				AttestationASSEDICInstance.SalFinNonPreavisPaye = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalDebutNonPreavisNonPaye
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDebutNonPreavisNonPaye);
			}
			set
			{
				AttestationASSEDICInstance.SalDebutNonPreavisNonPaye = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalFinNonPreavisNonPaye
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalFinNonPreavisNonPaye);
			}
			set
			{
				AttestationASSEDICInstance.SalFinNonPreavisNonPaye = UbiDate.FromNullableDateTime(value);
			}
		}
			public string SalMotifPreavis
		{
			get
			{
				return AttestationASSEDICInstance?.SalMotifPreavis ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalMotifPreavis = value;
			}
		}
			/// <summary>
			/// Read-only. SalNumeroAffiliationRegimeSpecialSS just below has a setter, as does
			/// IdCaisseRegimeSpecialSS.
			/// </summary>
			public string SalCodeCaisseRegimeSpecialSS
		{
			get
			{
				return AttestationASSEDICInstance?.SalCodeCaisseRegimeSpecialSS ?? "";
			}
		}
			public string SalNumeroAffiliationRegimeSpecialSS
		{
			get
			{
				return AttestationASSEDICInstance?.SalNumeroAffiliationRegimeSpecialSS ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalNumeroAffiliationRegimeSpecialSS = value;
			}
		}
			public bool SalAssuranceMaladieAlsaceMoselle
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalAssuranceMaladieAlsaceMoselle;
			}
			set
			{
				AttestationASSEDICInstance.SalAssuranceMaladieAlsaceMoselle = value;
			}
		}
			/// <summary>
			/// Enum with a companion free-text property, SalCategorieEmploiParticulierAutre. The
			/// two are stored separately, and the enum value does not control whether the text is
			/// kept.
			/// </summary>
			public TypeCategorieEmploiParticulierEnum SalCategorieEmploiParticulier
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeCategorieEmploiParticulierEnum):AttestationASSEDICInstance.SalCategorieEmploiParticulier;
			}
			set
			{
				AttestationASSEDICInstance.SalCategorieEmploiParticulier = value;
			}
		}
		/// <summary>
		/// Label for SalCategorieEmploiParticulier, produced through GetEnumLabel like the other
		/// LocalizedLabel properties.
		/// </summary>
		public string SalCategorieEmploiParticulierLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalCategorieEmploiParticulier);
			}
		}
			public string SalCategorieEmploiParticulierAutre
		{
			get
			{
				return AttestationASSEDICInstance?.SalCategorieEmploiParticulierAutre ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalCategorieEmploiParticulierAutre = value;
			}
		}
			public TypeStatutParticulierEnum SalStatutParticulier
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeStatutParticulierEnum):AttestationASSEDICInstance.SalStatutParticulier;
			}
			set
			{
				AttestationASSEDICInstance.SalStatutParticulier = value;
			}
		}
		/// <summary>
		/// Label for SalStatutParticulier, same pattern. It has no setter, so a change goes through
		/// SalStatutParticulier.
		/// </summary>
		public string SalStatutParticulierLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalStatutParticulier);
			}
		}
			public string SalStatutParticulierAutre
		{
			get
			{
				return AttestationASSEDICInstance?.SalStatutParticulierAutre ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalStatutParticulierAutre = value;
			}
		}
			/// <summary>
			/// Decimals fall back to Decimal.Zero. The four hour figures in this group are
			/// independent stored values, and none is calculated from another in this class.
			/// </summary>
			public decimal SalHoraireHebdoEntreprise
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SalHoraireHebdoEntreprise;
			}
			set
			{
				AttestationASSEDICInstance.SalHoraireHebdoEntreprise = value;
			}
		}
			public decimal SalHoraireAnnuelEntreprise
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SalHoraireAnnuelEntreprise;
			}
			set
			{
				AttestationASSEDICInstance.SalHoraireAnnuelEntreprise = value;
			}
		}
			public decimal SalHoraireHebdo
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SalHoraireHebdo;
			}
			set
			{
				AttestationASSEDICInstance.SalHoraireHebdo = value;
			}
		}
			public decimal SalHoraireAnnuel
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SalHoraireAnnuel;
			}
			set
			{
				AttestationASSEDICInstance.SalHoraireAnnuel = value;
			}
		}
			/// <summary>
			/// Enum fallback is default(TypeMotifDifferenceHoraire). SalMotifDifferenceHoraireAutre
			/// holds free text separately.
			/// </summary>
			public TypeMotifDifferenceHoraire SalMotifDifferenceHoraire
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeMotifDifferenceHoraire):AttestationASSEDICInstance.SalMotifDifferenceHoraire;
			}
			set
			{
				AttestationASSEDICInstance.SalMotifDifferenceHoraire = value;
			}
		}
		/// <summary>
		/// Label for SalMotifDifferenceHoraire, computed through GetEnumLabel on each read.
		/// </summary>
		public string SalMotifDifferenceHoraireLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalMotifDifferenceHoraire);
			}
		}
			public string SalMotifDifferenceHoraireAutre
		{
			get
			{
				return AttestationASSEDICInstance?.SalMotifDifferenceHoraireAutre ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalMotifDifferenceHoraireAutre = value;
			}
		}
			public TypeNatureContratEnum SalNatureContrat
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeNatureContratEnum):AttestationASSEDICInstance.SalNatureContrat;
			}
			set
			{
				AttestationASSEDICInstance.SalNatureContrat = value;
			}
		}
		/// <summary>
		/// Label for SalNatureContrat. When unbound it labels the zero value of
		/// TypeNatureContratEnum.
		/// </summary>
		public string SalNatureContratLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalNatureContrat);
			}
		}
			/// <summary>
			/// Contract-kind enum with its own label and free-text companion. All three are read on
			/// demand, with no caching.
			/// </summary>
			public TypeContratParticulierEnum SalContratParticulier
		{
			get
			{
				return AttestationASSEDICInstance == null?default(TypeContratParticulierEnum):AttestationASSEDICInstance.SalContratParticulier;
			}
			set
			{
				AttestationASSEDICInstance.SalContratParticulier = value;
			}
		}
		public string SalContratParticulierLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(SalContratParticulier);
			}
		}
			public string SalContratParticulierAutre
		{
			get
			{
				return AttestationASSEDICInstance?.SalContratParticulierAutre ?? "";
			}
			set
			{
				AttestationASSEDICInstance.SalContratParticulierAutre = value;
			}
		}
			/// <summary>
			/// The two flags here are separate booleans, and setting one does not change the other.
			/// </summary>
			public bool SalChomageTotal
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalChomageTotal;
			}
			set
			{
				AttestationASSEDICInstance.SalChomageTotal = value;
			}
		}
			public bool SalDemandeAllocationsChomage
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalDemandeAllocationsChomage;
			}
			set
			{
				AttestationASSEDICInstance.SalDemandeAllocationsChomage = value;
			}
		}
			/// <summary>
			/// Start and end of the period use the same nullable date conversion. No ordering
			/// between them is enforced here.
			/// </summary>
			public System.DateTime? SalDebutPeriodeIndemnisee
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDebutPeriodeIndemnisee);
			}
			set
			{
				AttestationASSEDICInstance.SalDebutPeriodeIndemnisee = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalFinPeriodeIndemnisee
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalFinPeriodeIndemnisee);
			}
			set
			{
				AttestationASSEDICInstance.SalFinPeriodeIndemnisee = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SalDateReprisePrevue
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDateReprisePrevue);
			}
			set
			{
				AttestationASSEDICInstance.SalDateReprisePrevue = UbiDate.FromNullableDateTime(value);
			}
		}
			/// <summary>
			/// Read-only string. Nothing in this class writes it, unlike IdMotifRuptureContrat,
			/// which has a setter.
			/// </summary>
			public string SalMotifRuptureContrat
		{
			get
			{
				return AttestationASSEDICInstance?.SalMotifRuptureContrat ?? "";
			}
		}
			/// <summary>
			/// The flag and SalDatePremierePresentationPlan below are independent. Clearing the
			/// flag leaves the date as it was.
			/// </summary>
			public bool SalLicencieSauvegardeEmploi
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalLicencieSauvegardeEmploi;
			}
			set
			{
				AttestationASSEDICInstance.SalLicencieSauvegardeEmploi = value;
			}
		}
			public System.DateTime? SalDatePremierePresentationPlan
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDatePremierePresentationPlan);
			}
			set
			{
				AttestationASSEDICInstance.SalDatePremierePresentationPlan = UbiDate.FromNullableDateTime(value);
			}
		}
			public bool SalCongeDeReclassement
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalCongeDeReclassement;
			}
			set
			{
				AttestationASSEDICInstance.SalCongeDeReclassement = value;
			}
		}
			public bool SalRefusPropositionConventionFNE
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SalRefusPropositionConventionFNE;
			}
			set
			{
				AttestationASSEDICInstance.SalRefusPropositionConventionFNE = value;
			}
		}
			public System.DateTime? SalDateDernierJourTravaille
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SalDateDernierJourTravaille);
			}
			set
			{
				AttestationASSEDICInstance.SalDateDernierJourTravaille = UbiDate.FromNullableDateTime(value);
			}
		}
			/// <summary>
			/// The Solde group starts here: the period dates and pay date use the same UbiDate
			/// round trip as the other dates.
			/// </summary>
			public System.DateTime? SoldeDebutPeriode
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SoldeDebutPeriode);
			}
			set
			{
				AttestationASSEDICInstance.SoldeDebutPeriode = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SoldeFinPeriode
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SoldeFinPeriode);
			}
			set
			{
				AttestationASSEDICInstance.SoldeFinPeriode = UbiDate.FromNullableDateTime(value);
			}
		}
			public System.DateTime? SoldeDatePaie
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.SoldeDatePaie);
			}
			set
			{
				AttestationASSEDICInstance.SoldeDatePaie = UbiDate.FromNullableDateTime(value);
			}
		}
			/// <summary>
			/// Hours are kept as decimal, so fractional values such as 151.67 pass through without
			/// rounding in this class.
			/// </summary>
			public decimal SoldeHeuresTravaillees
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeHeuresTravaillees;
			}
			set
			{
				AttestationASSEDICInstance.SoldeHeuresTravaillees = value;
			}
		}
			public decimal SoldeSalaireMensuelBrut
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeSalaireMensuelBrut;
			}
			set
			{
				AttestationASSEDICInstance.SoldeSalaireMensuelBrut = value;
			}
		}
			public decimal SoldePrecompteAssedic
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldePrecompteAssedic;
			}
			set
			{
				AttestationASSEDICInstance.SoldePrecompteAssedic = value;
			}
		}
			public decimal SoldeIndemniteCompensatricePreavis
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteCompensatricePreavis;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteCompensatricePreavis = value;
			}
		}
			public decimal SoldeIndemniteCompensatriceConges
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteCompensatriceConges;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteCompensatriceConges = value;
			}
		}
			public decimal SoldeNombreJoursOuvrables
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeNombreJoursOuvrables;
			}
			set
			{
				AttestationASSEDICInstance.SoldeNombreJoursOuvrables = value;
			}
		}
			public decimal SoldeIndemniteDueCaisseProfessionnelle
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteDueCaisseProfessionnelle;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteDueCaisseProfessionnelle = value;
			}
		}
			/// <summary>
			/// Stored total read straight from the business object. It is not summed here from the
			/// individual Solde amounts, so it can differ from their sum if they are edited
			/// separately.
			/// </summary>
			public decimal SoldeTotalSommesLegales
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeTotalSommesLegales;
			}
			set
			{
				AttestationASSEDICInstance.SoldeTotalSommesLegales = value;
			}
		}
			public decimal SoldeMontantCorrespondantIndemnitesLegales
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeMontantCorrespondantIndemnitesLegales;
			}
			set
			{
				AttestationASSEDICInstance.SoldeMontantCorrespondantIndemnitesLegales = value;
			}
		}
			/// <summary>
			/// Each allowance amount from here down is its own decimal field, defaulting to
			/// Decimal.Zero when unbound, with no cross-field arithmetic in this binding object.
			/// </summary>
			public decimal SoldeLegaleLicenciement
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeLegaleLicenciement;
			}
			set
			{
				AttestationASSEDICInstance.SoldeLegaleLicenciement = value;
			}
		}
			public decimal SoldeSpecialeLicenciement
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeSpecialeLicenciement;
			}
			set
			{
				AttestationASSEDICInstance.SoldeSpecialeLicenciement = value;
			}
		}
			public decimal SoldeSpecifiqueLicenciement
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeSpecifiqueLicenciement;
			}
			set
			{
				AttestationASSEDICInstance.SoldeSpecifiqueLicenciement = value;
			}
		}
			public decimal SoldeIndemniteFinCDD
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteFinCDD;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteFinCDD = value;
			}
		}
			public decimal SoldeIndemniteRuptureCNE
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteRuptureCNE;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteRuptureCNE = value;
			}
		}
			public decimal SoldeIndemniteFinMission
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteFinMission;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteFinMission = value;
			}
		}
			public decimal SoldeIndemniteDepartRetraite
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteDepartRetraite;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteDepartRetraite = value;
			}
		}
			public decimal SoldeIndemniteDueSinistre
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteDueSinistre;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteDueSinistre = value;
			}
		}
			public decimal SoldeIndemniteDueJournalistes
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteDueJournalistes;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteDueJournalistes = value;
			}
		}
			public decimal SoldeIndemniteLegaleClientele
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteLegaleClientele;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteLegaleClientele = value;
			}
		}
			public decimal SoldeIndemnitePersonnelAviation
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemnitePersonnelAviation;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemnitePersonnelAviation = value;
			}
		}
			public decimal SoldeIndemniteApprenti
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemniteApprenti;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemniteApprenti = value;
			}
		}
			public decimal SoldeAutresIndemnitesLegales
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeAutresIndemnitesLegales;
			}
			set
			{
				AttestationASSEDICInstance.SoldeAutresIndemnitesLegales = value;
			}
		}
			public decimal SoldeIndemnitesConventionnelles
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemnitesConventionnelles;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemnitesConventionnelles = value;
			}
		}
			public decimal SoldeIndemnitesTransactionnelles
		{
			get
			{
				return AttestationASSEDICInstance == null?Decimal.Zero:AttestationASSEDICInstance.SoldeIndemnitesTransactionnelles;
			}
			set
			{
				AttestationASSEDICInstance.SoldeIndemnitesTransactionnelles = value;
			}
		}
			/// <summary>
			/// Boolean with a false fallback. It does not affect any of the amounts above within
			/// this class.
			/// </summary>
			public bool SoldeTransactionEnCours
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.SoldeTransactionEnCours;
			}
			set
			{
				AttestationASSEDICInstance.SoldeTransactionEnCours = value;
			}
		}
			/// <summary>
			/// FNGSPercue and FNGSAPercevoir are separate flags, each paired with a free-text
			/// field. Nothing here stops both flags from being true at once.
			/// </summary>
			public bool FNGSPercue
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.FNGSPercue;
			}
			set
			{
				AttestationASSEDICInstance.FNGSPercue = value;
			}
		}
			public string FNGSCreances
		{
			get
			{
				return AttestationASSEDICInstance?.FNGSCreances ?? "";
			}
			set
			{
				AttestationASSEDICInstance.FNGSCreances = value;
			}
		}
			public bool FNGSAPercevoir
		{
			get
			{
				return AttestationASSEDICInstance == null?false:AttestationASSEDICInstance.FNGSAPercevoir;
			}
			set
			{
				AttestationASSEDICInstance.FNGSAPercevoir = value;
			}
		}
			public string FNGSMotifAPercevoir
		{
			get
			{
				return AttestationASSEDICInstance?.FNGSMotifAPercevoir ?? "";
			}
			set
			{
				AttestationASSEDICInstance.FNGSMotifAPercevoir = value;
			}
		}
			/// <summary>
			/// The Auth strings that follow are plain pass-through fields with "" as the fallback,
			/// and the setter requires a bound attestation.
			/// </summary>
			public string AuthNom
		{
			get
			{
				return AttestationASSEDICInstance?.AuthNom ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthNom = value;
			}
		}
			public string AuthPrenom
		{
			get
			{
				return AttestationASSEDICInstance?.AuthPrenom ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthPrenom = value;
			}
		}
			public string AuthQualite
		{
			get
			{
				return AttestationASSEDICInstance?.AuthQualite ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthQualite = value;
			}
		}
			public string AuthRappelMotif
		{
			get
			{
				return AttestationASSEDICInstance?.AuthRappelMotif ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthRappelMotif = value;
			}
		}
			public string AuthFaitA
		{
			get
			{
				return AttestationASSEDICInstance?.AuthFaitA ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthFaitA = value;
			}
		}
			/// <summary>
			/// Same nullable date conversion as elsewhere. When unbound the getter returns null.
			/// </summary>
			public System.DateTime? AuthFaitLe
		{
			get
			{
				return AttestationASSEDICInstance == null?null:UbiDate.ToNullableDateTime(AttestationASSEDICInstance.AuthFaitLe);
			}
			set
			{
				AttestationASSEDICInstance.AuthFaitLe = UbiDate.FromNullableDateTime(value);
			}
		}
			public string AuthPersonneAJoindre
		{
			get
			{
				return AttestationASSEDICInstance?.AuthPersonneAJoindre ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthPersonneAJoindre = value;
			}
		}
			public string AuthTelephone
		{
			get
			{
				return AttestationASSEDICInstance?.AuthTelephone ?? "";
			}
			set
			{
				AttestationASSEDICInstance.AuthTelephone = value;
			}
		}
			/// <summary>
			/// The only non-nullable Guid here. It falls back to Guid.Empty, so an unbound object
			/// reads as Guid.Empty rather than null.
			/// </summary>
			public System.Guid IdSalarie
		{
			get
			{
				return AttestationASSEDICInstance == null?Guid.Empty:AttestationASSEDICInstance.IdSalarie;
			}
			set
			{
				AttestationASSEDICInstance.IdSalarie = value;
			}
		}
			/// <summary>
			/// Nullable key. Null is returned both when nothing is bound and when the bound value
			/// is null, and the two cases look the same to a caller.
			/// </summary>
			public System.Guid? IdAGIRC
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.IdAGIRC;
			}
			set
			{
				AttestationASSEDICInstance.IdAGIRC = value;
			}
		}
			public System.Guid? IdARRCO
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.IdARRCO;
			}
			set
			{
				AttestationASSEDICInstance.IdARRCO = value;
			}
		}
			public System.Guid? IdCaisseRegimeSpecialSS
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.IdCaisseRegimeSpecialSS;
			}
			set
			{
				AttestationASSEDICInstance.IdCaisseRegimeSpecialSS = value;
			}
		}
			public System.Guid? IdAutreCaisse
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.IdAutreCaisse;
			}
			set
			{
				AttestationASSEDICInstance.IdAutreCaisse = value;
			}
		}
			public System.Guid? IdMotifRuptureContrat
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.IdMotifRuptureContrat;
			}
			set
			{
				AttestationASSEDICInstance.IdMotifRuptureContrat = value;
			}
		}
			/// <summary>
			/// Assignable key beside the read-only EmplOrganismeRecouvrement string and the
			/// OrganismeRecouvrement link. This class does not synchronise the key with either of
			/// them.
			/// </summary>
			public System.Guid? IdOrganismeRecouvrement
		{
			get
			{
				return AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.IdOrganismeRecouvrement;
			}
			set
			{
				AttestationASSEDICInstance.IdOrganismeRecouvrement = value;
			}
		}



		/// <summary>
		/// Creator delegate handed to the Salarie link. It binds a new empty binding object to a
		/// fresh business object from SalarieBindingObject.CreateObject. Unlike NewPrimes it sets
		/// no back-reference to this attestation, and it is private.
		/// </summary>
		private SalarieBindingObject NewSalarie()
		{
			SalarieBindingObject result = new SalarieBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="Salarie"/>.
		/// </summary>
		/// <value>The Salarie property value.</value>

		public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				// A new link is built on every read. Nothing is cached, and the list always
				// reflects the attestation's current Salarie. NewSalarie is passed in as the
				// link's creator for new items.
				var result = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
				// Null both when nothing is bound and when the attestation has no Salarie. In
				// either case the link is returned with no element.
				AlteTra.Model.Salaries.ISalarie salarieData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.Salarie);
				if(salarieData != null)
				{
					// Binds the model object the attestation already holds instead of calling
					// CreateObject, so the link holds zero or one wrapper around the existing
					// Salarie.
					SalarieBindingObject salarie = new SalarieBindingObject();
					salarie.SetBusinessObject(salarieData);
					result.Add(salarie);
				}
				return result;
			}
		}

		/// <summary>
		/// Public creator given to the Primes link. It creates a blank prime through the prime
		/// binding object's own CreateObject and then stamps it with this attestation's key.
		/// </summary>
		public AttestationASSEDICPrimeBindingObject NewPrimes()
		{
			AttestationASSEDICPrimeBindingObject result = new AttestationASSEDICPrimeBindingObject();
			result.SetBusinessObject(result.CreateObject());
			// Copies the parent key onto the new prime. For example, with InstanceId equal to G,
			// the returned prime's IdAttestationASSEDIC is G.
			result.IdAttestationASSEDIC = InstanceId;
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="Primes"/>.
		/// </summary>
		/// <value>The Primes property value.</value>

		public UbiDataBindingLinkProperty<AttestationASSEDICPrimeBindingObject> Primes
		{
			get
			{
				// Rebuilt from the model on each read. NewPrimes is the creator the link uses for
				// new rows.
				var result = new UbiDataBindingLinkProperty<AttestationASSEDICPrimeBindingObject>(NewPrimes);
				// Null when unbound. An empty UbiList also gives an empty link, and the code
				// treats the two cases the same way.
				UbiList<AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDICPrime> primesData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.Primes);
				if(primesData != null)
				{
					// Enumerates the model list in its own order and wraps each prime one-to-one.
					// Three primes in the model give three binding objects in the same order.
					foreach(AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDICPrime primescurrentData in primesData)
					{
					AttestationASSEDICPrimeBindingObject primes = new AttestationASSEDICPrimeBindingObject();
						primes.SetBusinessObject(primescurrentData);
						result.Add(primes);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Creator for the Salaires link. Like NewPrimes, it creates a blank salary row and sets
		/// its IdAttestationASSEDIC to this object's InstanceId, so the new row carries the parent
		/// key.
		/// </summary>
		public AttestationASSEDICSalaireBindingObject NewSalaires()
		{
			AttestationASSEDICSalaireBindingObject result = new AttestationASSEDICSalaireBindingObject();
			result.SetBusinessObject(result.CreateObject());
			result.IdAttestationASSEDIC = InstanceId;
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="Salaires"/>.
		/// </summary>
		/// <value>The Salaires property value.</value>

		public UbiDataBindingLinkProperty<AttestationASSEDICSalaireBindingObject> Salaires
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<AttestationASSEDICSalaireBindingObject>(NewSalaires);
				// Null when unbound. In that case the loop is skipped and an empty link is
				// returned.
				UbiList<AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDICSalaire> salairesData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.Salaires);
				if(salairesData != null)
				{
					// Each salary row is wrapped by binding its existing model object. No copy or
					// CreateObject call is involved, and the model's order is kept.
					foreach(AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDICSalaire salairescurrentData in salairesData)
					{
					AttestationASSEDICSalaireBindingObject salaires = new AttestationASSEDICSalaireBindingObject();
						salaires.SetBusinessObject(salairescurrentData);
						result.Add(salaires);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// NewOrganismeRecouvrement, NewARRCO, NewAGIRC and NewAutreCRC have identical bodies, each
		/// creating a blank OrganismeBindingObject. They differ only in which link property
		/// receives them.
		/// </summary>
		private OrganismeBindingObject NewOrganismeRecouvrement()
		{
			OrganismeBindingObject result = new OrganismeBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="OrganismeRecouvrement"/>.
		/// </summary>
		/// <value>The OrganismeRecouvrement property value.</value>

		public UbiDataBindingLinkProperty<OrganismeBindingObject> OrganismeRecouvrement
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganismeRecouvrement);
				// Reads the related organism object, not the IdOrganismeRecouvrement key. The link
				// holds one wrapper when the object is present and none otherwise.
				AlteTra.Model.Dossier.IOrganisme organismeRecouvrementData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.OrganismeRecouvrement);
				if(organismeRecouvrementData != null)
				{
					OrganismeBindingObject organismeRecouvrement = new OrganismeBindingObject();
					organismeRecouvrement.SetBusinessObject(organismeRecouvrementData);
					result.Add(organismeRecouvrement);
				}
				return result;
			}
		}

		private OrganismeBindingObject NewARRCO()
		{
			OrganismeBindingObject result = new OrganismeBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="ARRCO"/>.
		/// </summary>
		/// <value>The ARRCO property value.</value>

		public UbiDataBindingLinkProperty<OrganismeBindingObject> ARRCO
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewARRCO);
				// Null when unbound or when no ARRCO organism is attached. Either way the returned
				// link is empty.
				AlteTra.Model.Dossier.IOrganisme aRRCOData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.ARRCO);
				if(aRRCOData != null)
				{
					OrganismeBindingObject aRRCO = new OrganismeBindingObject();
					aRRCO.SetBusinessObject(aRRCOData);
					result.Add(aRRCO);
				}
				return result;
			}
		}

		private OrganismeBindingObject NewAGIRC()
		{
			OrganismeBindingObject result = new OrganismeBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="AGIRC"/>.
		/// </summary>
		/// <value>The AGIRC property value.</value>

		public UbiDataBindingLinkProperty<OrganismeBindingObject> AGIRC
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewAGIRC);
				// Same single-item pattern as ARRCO, reading the AGIRC object from the
				// attestation.
				AlteTra.Model.Dossier.IOrganisme aGIRCData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.AGIRC);
				if(aGIRCData != null)
				{
					OrganismeBindingObject aGIRC = new OrganismeBindingObject();
					aGIRC.SetBusinessObject(aGIRCData);
					result.Add(aGIRC);
				}
				return result;
			}
		}

		private OrganismeBindingObject NewAutreCRC()
		{
			OrganismeBindingObject result = new OrganismeBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="AutreCRC"/>.
		/// </summary>
		/// <value>The AutreCRC property value.</value>

		public UbiDataBindingLinkProperty<OrganismeBindingObject> AutreCRC
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewAutreCRC);
				// Reads AutreCRC from the attestation. The assignable key shown earlier in this
				// class is named IdAutreCaisse, so the two names differ.
				AlteTra.Model.Dossier.IOrganisme autreCRCData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.AutreCRC);
				if(autreCRCData != null)
				{
					OrganismeBindingObject autreCRC = new OrganismeBindingObject();
					autreCRC.SetBusinessObject(autreCRCData);
					result.Add(autreCRC);
				}
				return result;
			}
		}

		/// <summary>
		/// Private creator for the MotifRuptureContrat link. It wraps a blank object from
		/// MotifRuptureContratBindingObject.CreateObject and sets no back-reference.
		/// </summary>
		private MotifRuptureContratBindingObject NewMotifRuptureContrat()
		{
			MotifRuptureContratBindingObject result = new MotifRuptureContratBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}

		/// <summary>
		/// Accès à la propriété <see cref="MotifRuptureContrat"/>.
		/// </summary>
		/// <value>The MotifRuptureContrat property value.</value>

		public UbiDataBindingLinkProperty<MotifRuptureContratBindingObject> MotifRuptureContrat
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MotifRuptureContratBindingObject>(NewMotifRuptureContrat);
				// Zero or one element, following the same rule as the other single-object links
				// above.
				AlteTra.Model.InfosGlobales.IMotifRuptureContrat motifRuptureContratData = (AttestationASSEDICInstance == null?null:AttestationASSEDICInstance.MotifRuptureContrat);
				if(motifRuptureContratData != null)
				{
					MotifRuptureContratBindingObject motifRuptureContrat = new MotifRuptureContratBindingObject();
					motifRuptureContrat.SetBusinessObject(motifRuptureContratData);
					result.Add(motifRuptureContrat);
				}
				return result;
			}
		}


		/// <summary>
		/// Renvoie un objet à partir de ses coordonnées.
		/// </summary>
		/// <param name="keys">The keys coordinates.</param>
		/// <returns>The object.</returns>

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
		#region UbiComplete.NoUserCode
			// Méthode complétée (le code situé entre #region UserCode et #endregion ne sera pas écrasé)

			if (!keys.Contains("InstanceId"))
			{
				// A dictionary without the "InstanceId" key produces null rather than an
				// exception. The dictionary itself must not be null, because Contains is called on
				// it.
				return null;
			}

			// The unboxing cast needs a boxed Guid. A null value or a value of another type, such
			// as the Guid's string form, throws instead of returning null.
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			// Loading is delegated to DeclarationASSEDICManager.GetAttestationASSEDICByPK, reached
			// through PaieMainManager. What comes back for an unknown id is decided by that
			// method.
			return PaieMainManager.DeclarationASSEDICManager.GetAttestationASSEDICByPK(instanceId);

		#endregion
		}


		/// <summary>
		/// Indique si la première clé appartient à la liste des valeurs.
		/// </summary>
		/// <param name="values">The values.</param>
		/// <returns>
		/// <c>true</c> si la première clé appartient à la liste des valeurs, <c>false</c> sinon.
		/// </returns>

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
		#region UbiComplete.NoUserCode
			// Méthode complétée (le code situé entre #region UserCode et #endregion ne sera pas écrasé)
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;

		#endregion
		}

		/// <summary>
		/// Crée un objet.
		/// </summary>
		/// <returns>The objet.</returns>

		public override UbiTransactable CreateObject()
		{
		#region UbiComplete.NoUserCode
			// Méthode complétée (le code situé entre #region UserCode et #endregion ne sera pas écrasé)
			return PaieMainManager.DeclarationASSEDICManager.CreateAttestationASSEDIC();
		#endregion
		}
	}
}
#pragma warning restore 1591
