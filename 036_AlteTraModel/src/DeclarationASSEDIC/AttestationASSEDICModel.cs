/*
 * Declares the persisted shape of one attestation record for the Ubi meta framework: an abstract
 * model whose constructor builds one UbiProperty per stored column. Each property gets a value
 * domain (string, integer, decimal, date, boolean, Guid, byte array or C# enum) and optional
 * flags. The record also declares Guid-backed links to an employee, several organisms and a
 * rupture motif, plus two owned child collections keyed by this record's InstanceId. After the
 * properties exist, the constructor adds a secondary key on IdSalarie, reference targets for the
 * Id columns, the table name and the GDPR sensitivity list, in that order. Typed collection
 * factories and the registration key let the framework build and find instances.
 */
using System;
using Valdera.Kernel.Meta;
using static Valdera.Kernel.Core.UbiString;
using System.Resources;
using static Valdera.Kernel.Core.UbiInteger;
using static Valdera.Kernel.Core.UbiDecimal;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiByteArray;
using static Valdera.Kernel.Core.UbiGuid;
using static Valdera.Kernel.Core.UbiBoolean;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Outils;
using AlteTra.Model.Comptabilite;
using AlteTra.CalculsDADSU;

namespace AlteTra.Model.DeclarationASSEDIC
{

	/// <summary>
	/// Attestation ASSEDIC
	/// </summary>
	[Serializable]
	public abstract class AttestationASSEDICModel : PaieTransactableModel
	{
		
		#region Instance Properties

		/// <summary>
		/// Employee code shown in results; it is flagged Searchable, Sortable and Required and is
		/// the first column created in the constructor. It is not added to the GDPR list.
		/// </summary>
		public readonly UbiProperty CodeSalarieProperty;
		/// <summary>
		/// The Empl* fields hold employer-side data copied onto the record. None of them is added
		/// to the GDPR list in AddGdprProperties, unlike the Sal*, Solde*, FNGS*, Auth* and Id*
		/// fields.
		/// </summary>
		public readonly UbiProperty EmplTelephoneProperty;
		public readonly UbiProperty EmplStatutJuridiqueProperty;
		public readonly UbiProperty EmplSIRETProperty;
		public readonly UbiProperty EmplCodeAPEProperty;
		public readonly UbiProperty EmplOrganismeRecouvrementProperty;
		public readonly UbiProperty EmplNoAffiliationOrganismeRecouvrementProperty;
		public readonly UbiProperty EmplNoAffiliationURSSAFProperty;
		public readonly UbiProperty EmplNbSalaries3112Property;
		public readonly UbiProperty EmplAutoAssuranceProperty;
		public readonly UbiProperty EmplConventionDeGestionProperty;
		public readonly UbiProperty EmplNoConventionDeGestionProperty;
		public readonly UbiProperty EmplCodeAnalytiqueProperty;
		public readonly UbiProperty EmplAdhesionRegimesParticuliersProperty;
		public readonly UbiProperty EmplAdhesionTitreRevocableProperty;
		public readonly UbiProperty EmplDateAdhesionProperty;
		public readonly UbiProperty EmplStatutSalarieProperty;
		public readonly UbiProperty EmplRaisonSocialeProperty;
		public readonly UbiProperty EmplAdresseProperty;
		public readonly UbiProperty EmplAdresseComplementProperty;
		public readonly UbiProperty EmplCodePostalProperty;
		public readonly UbiProperty EmplBureauDistributeurProperty;
		/// <summary>
		/// Holds the generated document as a byte array; it is marked as a result column and gets
		/// the highest GDPR level used here (Level3).
		/// </summary>
		public readonly UbiProperty FichierPdfProperty;
		/// <summary>
		/// The Sal* fields describe the employee and the contract: identity, address, social
		/// security affiliations, contract and notice dates, working hours, contract nature and the
		/// reasons the contract ended.
		/// </summary>
		public readonly UbiProperty SalCiviliteProperty;
		public readonly UbiProperty SalNomNaissanceProperty;
		public readonly UbiProperty SalNomUsageProperty;
		public readonly UbiProperty SalPrenomProperty;
		public readonly UbiProperty SalAdresseProperty;
		public readonly UbiProperty SalAdresseComplementProperty;
		public readonly UbiProperty SalCodePostalProperty;
		public readonly UbiProperty SalBureauDistributeurProperty;
		public readonly UbiProperty SalDateNaissanceProperty;
		public readonly UbiProperty SalNumeroSSProperty;
		public readonly UbiProperty SalMatriculeMSAProperty;
		public readonly UbiProperty SalLienParenteProperty;
		public readonly UbiProperty SalLienParenteLibelleProperty;
		public readonly UbiProperty SalNiveauQualificationProperty;
		public readonly UbiProperty SalCadreOuAssimileProperty;
		public readonly UbiProperty SalCodeARRCOProperty;
		public readonly UbiProperty SalCodeAGIRCProperty;
		public readonly UbiProperty SalCodeAutresCaissesProperty;
		public readonly UbiProperty SalDebutContratProperty;
		public readonly UbiProperty SalFinContratProperty;
		public readonly UbiProperty SalDernierEmploiProperty;
		public readonly UbiProperty SalDernierLieuTravailProperty;
		public readonly UbiProperty SalDepartementLieuTravailProperty;
		public readonly UbiProperty SalDateDepartProperty;
		public readonly UbiProperty SalDebutPreavisProperty;
		public readonly UbiProperty SalFinPreavisProperty;
		public readonly UbiProperty SalDebutNonPreavisPayeProperty;
		public readonly UbiProperty SalFinNonPreavisPayeProperty;
		public readonly UbiProperty SalDebutNonPreavisNonPayeProperty;
		public readonly UbiProperty SalFinNonPreavisNonPayeProperty;
		public readonly UbiProperty SalMotifPreavisProperty;
		public readonly UbiProperty SalCodeCaisseRegimeSpecialSSProperty;
		public readonly UbiProperty SalNumeroAffiliationRegimeSpecialSSProperty;
		public readonly UbiProperty SalAssuranceMaladieAlsaceMoselleProperty;
		public readonly UbiProperty SalCategorieEmploiParticulierProperty;
		public readonly UbiProperty SalCategorieEmploiParticulierAutreProperty;
		public readonly UbiProperty SalStatutParticulierProperty;
		public readonly UbiProperty SalStatutParticulierAutreProperty;
		public readonly UbiProperty SalHoraireHebdoEntrepriseProperty;
		public readonly UbiProperty SalHoraireAnnuelEntrepriseProperty;
		public readonly UbiProperty SalHoraireHebdoProperty;
		public readonly UbiProperty SalHoraireAnnuelProperty;
		public readonly UbiProperty SalMotifDifferenceHoraireProperty;
		public readonly UbiProperty SalMotifDifferenceHoraireAutreProperty;
		public readonly UbiProperty SalNatureContratProperty;
		public readonly UbiProperty SalContratParticulierProperty;
		public readonly UbiProperty SalContratParticulierAutreProperty;
		public readonly UbiProperty SalChomageTotalProperty;
		public readonly UbiProperty SalDemandeAllocationsChomageProperty;
		public readonly UbiProperty SalDebutPeriodeIndemniseeProperty;
		public readonly UbiProperty SalFinPeriodeIndemniseeProperty;
		public readonly UbiProperty SalDateReprisePrevueProperty;
		public readonly UbiProperty SalMotifRuptureContratProperty;
		public readonly UbiProperty SalLicencieSauvegardeEmploiProperty;
		public readonly UbiProperty SalDatePremierePresentationPlanProperty;
		public readonly UbiProperty SalCongeDeReclassementProperty;
		public readonly UbiProperty SalRefusPropositionConventionFNEProperty;
		public readonly UbiProperty SalDateDernierJourTravailleProperty;
		/// <summary>
		/// The Solde* fields hold the final-pay figures: the period and pay date, hours worked,
		/// gross pay, deductions and each category of indemnity. The amount columns share one
		/// decimal domain named "DecimalMontant".
		/// </summary>
		public readonly UbiProperty SoldeDebutPeriodeProperty;
		public readonly UbiProperty SoldeFinPeriodeProperty;
		public readonly UbiProperty SoldeDatePaieProperty;
		public readonly UbiProperty SoldeHeuresTravailleesProperty;
		public readonly UbiProperty SoldeSalaireMensuelBrutProperty;
		public readonly UbiProperty SoldePrecompteAssedicProperty;
		public readonly UbiProperty SoldeIndemniteCompensatricePreavisProperty;
		public readonly UbiProperty SoldeIndemniteCompensatriceCongesProperty;
		public readonly UbiProperty SoldeNombreJoursOuvrablesProperty;
		public readonly UbiProperty SoldeIndemniteDueCaisseProfessionnelleProperty;
		public readonly UbiProperty SoldeTotalSommesLegalesProperty;
		public readonly UbiProperty SoldeMontantCorrespondantIndemnitesLegalesProperty;
		public readonly UbiProperty SoldeLegaleLicenciementProperty;
		public readonly UbiProperty SoldeSpecialeLicenciementProperty;
		public readonly UbiProperty SoldeSpecifiqueLicenciementProperty;
		public readonly UbiProperty SoldeIndemniteFinCDDProperty;
		public readonly UbiProperty SoldeIndemniteRuptureCNEProperty;
		public readonly UbiProperty SoldeIndemniteFinMissionProperty;
		public readonly UbiProperty SoldeIndemniteDepartRetraiteProperty;
		public readonly UbiProperty SoldeIndemniteDueSinistreProperty;
		public readonly UbiProperty SoldeIndemniteDueJournalistesProperty;
		public readonly UbiProperty SoldeIndemniteLegaleClienteleProperty;
		public readonly UbiProperty SoldeIndemnitePersonnelAviationProperty;
		public readonly UbiProperty SoldeIndemniteApprentiProperty;
		public readonly UbiProperty SoldeAutresIndemnitesLegalesProperty;
		public readonly UbiProperty SoldeIndemnitesConventionnellesProperty;
		public readonly UbiProperty SoldeIndemnitesTransactionnellesProperty;
		public readonly UbiProperty SoldeTransactionEnCoursProperty;
		/// <summary>
		/// The FNGS* fields pair a boolean flag with a free-text field: whether something was
		/// received and its claims, and whether something is still to be received and why.
		/// </summary>
		public readonly UbiProperty FNGSPercueProperty;
		public readonly UbiProperty FNGSCreancesProperty;
		public readonly UbiProperty FNGSAPercevoirProperty;
		public readonly UbiProperty FNGSMotifAPercevoirProperty;
		/// <summary>
		/// The Auth* fields identify the signatory and where and when the record was signed, plus a
		/// contact name and telephone.
		/// </summary>
		public readonly UbiProperty AuthNomProperty;
		public readonly UbiProperty AuthPrenomProperty;
		public readonly UbiProperty AuthQualiteProperty;
		public readonly UbiProperty AuthRappelMotifProperty;
		public readonly UbiProperty AuthFaitAProperty;
		public readonly UbiProperty AuthFaitLeProperty;
		public readonly UbiProperty AuthPersonneAJoindreProperty;
		public readonly UbiProperty AuthTelephoneProperty;
		/// <summary>
		/// Guid foreign-key columns. IdSalarie uses the non-nullable Guid domain and is Required,
		/// so every record must point to an employee. The other Id columns use the nullable Guid
		/// domain, so those links may be absent.
		/// </summary>
		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty IdAGIRCProperty;
		public readonly UbiProperty IdARRCOProperty;
		public readonly UbiProperty IdCaisseRegimeSpecialSSProperty;
		public readonly UbiProperty IdAutreCaisseProperty;
		public readonly UbiProperty IdMotifRuptureContratProperty;
		public readonly UbiProperty IdOrganismeRecouvrementProperty;
		
		/// <summary>
		/// Navigation properties resolved from the Guid columns above. Salarie is Required. Primes
		/// and Salaires are owned child collections. The organism and motif links are optional and
		/// Sortable only.
		/// </summary>
		public readonly UbiProperty SalarieProperty;
		public readonly UbiProperty PrimesProperty;
		public readonly UbiProperty SalairesProperty;
		public readonly UbiProperty OrganismeRecouvrementProperty;
		public readonly UbiProperty ARRCOProperty;
		public readonly UbiProperty AGIRCProperty;
		public readonly UbiProperty AutreCRCProperty;
		public readonly UbiProperty MotifRuptureContratProperty;


		#endregion
		
		#region Protected Constructors
		/// <summary>
		/// The base constructor receives the fixed schema name "AttestationASSEDIC" in addition to
		/// the caller's name. Every readonly field is assigned here, once, so derived classes can
		/// rely on all of them being non-null after construction.
		/// </summary>
		protected AttestationASSEDICModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AttestationASSEDIC")	
		{
			// The first argument to UbiString.Domain.Make differs between columns (14 for SIRET,
			// 15 for the social security number, 10 for postal codes and the department, 40 for
			// the code columns, 100 elsewhere). Changing it changes that column's domain, not just
			// its display.
			CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable | UbiProperty.Flags.Required);
			// SetIsResult is called right after construction, before any other setup. The same
			// pattern is used for each property meant to appear in result lists.
			CodeSalarieProperty.SetIsResult();
			// Most optional text columns use the longer Make overload with the trailing arguments
			// false, true. Required text columns such as CodeSalarie and EmplSIRET use the
			// three-argument overload instead.
			EmplTelephoneProperty = new UbiProperty(this, "EmplTelephone", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplStatutJuridiqueProperty = new UbiProperty(this, "EmplStatutJuridique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			// SIRET is the only employer text column flagged Required. The other employer text
			// columns carry no flags.
			EmplSIRETProperty = new UbiProperty(this, "EmplSIRET", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
			EmplCodeAPEProperty = new UbiProperty(this, "EmplCodeAPE", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplOrganismeRecouvrementProperty = new UbiProperty(this, "EmplOrganismeRecouvrement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable);
			EmplOrganismeRecouvrementProperty.SetIsResult();
			EmplNoAffiliationOrganismeRecouvrementProperty = new UbiProperty(this, "EmplNoAffiliationOrganismeRecouvrement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplNoAffiliationURSSAFProperty = new UbiProperty(this, "EmplNoAffiliationURSSAF", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The employee count is a plain Int32 and Required. Booleans and enums below are also
			// Required, while dates and most strings are not.
			EmplNbSalaries3112Property = new UbiProperty(this, "EmplNbSalaries3112", UbiInteger.Int32Domain, UbiProperty.Flags.Required);
			// Every boolean column in this model uses UbiBoolean.DefaultDomain together with the
			// Required flag.
			EmplAutoAssuranceProperty = new UbiProperty(this, "EmplAutoAssurance", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			EmplConventionDeGestionProperty = new UbiProperty(this, "EmplConventionDeGestion", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			EmplNoConventionDeGestionProperty = new UbiProperty(this, "EmplNoConventionDeGestion", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplCodeAnalytiqueProperty = new UbiProperty(this, "EmplCodeAnalytique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplAdhesionRegimesParticuliersProperty = new UbiProperty(this, "EmplAdhesionRegimesParticuliers", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			EmplAdhesionTitreRevocableProperty = new UbiProperty(this, "EmplAdhesionTitreRevocable", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			// Dates use UbiDate.DefaultDomain with no flags, so they can be left empty. This
			// applies to every date column here.
			EmplDateAdhesionProperty = new UbiProperty(this, "EmplDateAdhesion", UbiDate.DefaultDomain);
			// Enum-typed columns build their domain from the C# enum type with MakeDomain(type,
			// false). Adding or renaming enum members therefore changes the accepted values of the
			// stored column.
			EmplStatutSalarieProperty = new UbiProperty(this, "EmplStatutSalarie", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeStatutSalarieEnum), false), UbiProperty.Flags.Required);
			EmplRaisonSocialeProperty = new UbiProperty(this, "EmplRaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplAdresseProperty = new UbiProperty(this, "EmplAdresse", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplAdresseComplementProperty = new UbiProperty(this, "EmplAdresseComplement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplCodePostalProperty = new UbiProperty(this, "EmplCodePostal", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			EmplBureauDistributeurProperty = new UbiProperty(this, "EmplBureauDistributeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The byte-array domain for the document is made with Make(true). This is the only
			// byte-array column in the model.
			FichierPdfProperty = new UbiProperty(this, "FichierPdf", UbiByteArray.Domain.Make(true));
			FichierPdfProperty.SetIsResult();
			SalCiviliteProperty = new UbiProperty(this, "SalCivilite", UbiCSharpEnum.Domain.MakeDomain (typeof(CiviliteEnum), false), UbiProperty.Flags.Required);
			SalNomNaissanceProperty = new UbiProperty(this, "SalNomNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalNomUsageProperty = new UbiProperty(this, "SalNomUsage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalPrenomProperty = new UbiProperty(this, "SalPrenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalAdresseProperty = new UbiProperty(this, "SalAdresse", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalAdresseComplementProperty = new UbiProperty(this, "SalAdresseComplement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalCodePostalProperty = new UbiProperty(this, "SalCodePostal", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalBureauDistributeurProperty = new UbiProperty(this, "SalBureauDistributeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalDateNaissanceProperty = new UbiProperty(this, "SalDateNaissance", UbiDate.DefaultDomain);
			// The social security number column is the only Sal* text column built with 15 as the
			// first argument.
			SalNumeroSSProperty = new UbiProperty(this, "SalNumeroSS", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalMatriculeMSAProperty = new UbiProperty(this, "SalMatriculeMSA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			// SalLienParente is a Required boolean paired with the optional free-text
			// SalLienParenteLibelle. The same pattern of a code or enum field followed by an
			// "Autre" or "Libelle" text field recurs below for category, status, hour difference
			// and special contract.
			SalLienParenteProperty = new UbiProperty(this, "SalLienParente", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalLienParenteLibelleProperty = new UbiProperty(this, "SalLienParenteLibelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalNiveauQualificationProperty = new UbiProperty(this, "SalNiveauQualification", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeNiveauQualificationEnum), false), UbiProperty.Flags.Required);
			SalCadreOuAssimileProperty = new UbiProperty(this, "SalCadreOuAssimile", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			// The denormalised code columns for the pension organisms are Searchable, Sortable and
			// result columns. The matching Guid columns and IOrganisme navigation properties are
			// created further down.
			SalCodeARRCOProperty = new UbiProperty(this, "SalCodeARRCO", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable);
			SalCodeARRCOProperty.SetIsResult();
			SalCodeAGIRCProperty = new UbiProperty(this, "SalCodeAGIRC", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable);
			SalCodeAGIRCProperty.SetIsResult();
			SalCodeAutresCaissesProperty = new UbiProperty(this, "SalCodeAutresCaisses", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable);
			SalCodeAutresCaissesProperty.SetIsResult();
			SalDebutContratProperty = new UbiProperty(this, "SalDebutContrat", UbiDate.DefaultDomain);
			SalFinContratProperty = new UbiProperty(this, "SalFinContrat", UbiDate.DefaultDomain);
			SalDernierEmploiProperty = new UbiProperty(this, "SalDernierEmploi", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalDernierLieuTravailProperty = new UbiProperty(this, "SalDernierLieuTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalDepartementLieuTravailProperty = new UbiProperty(this, "SalDepartementLieuTravail", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalDateDepartProperty = new UbiProperty(this, "SalDateDepart", UbiDate.DefaultDomain);
			SalDebutPreavisProperty = new UbiProperty(this, "SalDebutPreavis", UbiDate.DefaultDomain);
			SalFinPreavisProperty = new UbiProperty(this, "SalFinPreavis", UbiDate.DefaultDomain);
			SalDebutNonPreavisPayeProperty = new UbiProperty(this, "SalDebutNonPreavisPaye", UbiDate.DefaultDomain);
			SalFinNonPreavisPayeProperty = new UbiProperty(this, "SalFinNonPreavisPaye", UbiDate.DefaultDomain);
			SalDebutNonPreavisNonPayeProperty = new UbiProperty(this, "SalDebutNonPreavisNonPaye", UbiDate.DefaultDomain);
			SalFinNonPreavisNonPayeProperty = new UbiProperty(this, "SalFinNonPreavisNonPaye", UbiDate.DefaultDomain);
			SalMotifPreavisProperty = new UbiProperty(this, "SalMotifPreavis", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalCodeCaisseRegimeSpecialSSProperty = new UbiProperty(this, "SalCodeCaisseRegimeSpecialSS", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable);
			SalCodeCaisseRegimeSpecialSSProperty.SetIsResult();
			SalNumeroAffiliationRegimeSpecialSSProperty = new UbiProperty(this, "SalNumeroAffiliationRegimeSpecialSS", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalAssuranceMaladieAlsaceMoselleProperty = new UbiProperty(this, "SalAssuranceMaladieAlsaceMoselle", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalCategorieEmploiParticulierProperty = new UbiProperty(this, "SalCategorieEmploiParticulier", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeCategorieEmploiParticulierEnum), false), UbiProperty.Flags.Required);
			SalCategorieEmploiParticulierAutreProperty = new UbiProperty(this, "SalCategorieEmploiParticulierAutre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalStatutParticulierProperty = new UbiProperty(this, "SalStatutParticulier", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeStatutParticulierEnum), false), UbiProperty.Flags.Required);
			SalStatutParticulierAutreProperty = new UbiProperty(this, "SalStatutParticulierAutre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The four working-hour columns share the decimal domain Make(10, 2, false) and are
			// Required. This lets the company's weekly or annual hours be stored next to the
			// employee's own.
			SalHoraireHebdoEntrepriseProperty = new UbiProperty(this, "SalHoraireHebdoEntreprise", UbiDecimal.Domain.Make (10, 2, false), UbiProperty.Flags.Required);
			SalHoraireAnnuelEntrepriseProperty = new UbiProperty(this, "SalHoraireAnnuelEntreprise", UbiDecimal.Domain.Make (10, 2, false), UbiProperty.Flags.Required);
			SalHoraireHebdoProperty = new UbiProperty(this, "SalHoraireHebdo", UbiDecimal.Domain.Make (10, 2, false), UbiProperty.Flags.Required);
			SalHoraireAnnuelProperty = new UbiProperty(this, "SalHoraireAnnuel", UbiDecimal.Domain.Make (10, 2, false), UbiProperty.Flags.Required);
			SalMotifDifferenceHoraireProperty = new UbiProperty(this, "SalMotifDifferenceHoraire", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeMotifDifferenceHoraire), false), UbiProperty.Flags.Required);
			SalMotifDifferenceHoraireAutreProperty = new UbiProperty(this, "SalMotifDifferenceHoraireAutre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalNatureContratProperty = new UbiProperty(this, "SalNatureContrat", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeNatureContratEnum), false), UbiProperty.Flags.Required);
			SalContratParticulierProperty = new UbiProperty(this, "SalContratParticulier", UbiCSharpEnum.Domain.MakeDomain (typeof(TypeContratParticulierEnum), false), UbiProperty.Flags.Required);
			SalContratParticulierAutreProperty = new UbiProperty(this, "SalContratParticulierAutre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalChomageTotalProperty = new UbiProperty(this, "SalChomageTotal", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalDemandeAllocationsChomageProperty = new UbiProperty(this, "SalDemandeAllocationsChomage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalDebutPeriodeIndemniseeProperty = new UbiProperty(this, "SalDebutPeriodeIndemnisee", UbiDate.DefaultDomain);
			SalFinPeriodeIndemniseeProperty = new UbiProperty(this, "SalFinPeriodeIndemnisee", UbiDate.DefaultDomain);
			SalDateReprisePrevueProperty = new UbiProperty(this, "SalDateReprisePrevue", UbiDate.DefaultDomain);
			// The rupture motif is stored both as this searchable text code and, further down, as
			// the nullable Guid IdMotifRuptureContrat with its MotifRuptureContrat navigation
			// property.
			SalMotifRuptureContratProperty = new UbiProperty(this, "SalMotifRuptureContrat", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Searchable | UbiProperty.Flags.Sortable);
			SalMotifRuptureContratProperty.SetIsResult();
			SalLicencieSauvegardeEmploiProperty = new UbiProperty(this, "SalLicencieSauvegardeEmploi", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalDatePremierePresentationPlanProperty = new UbiProperty(this, "SalDatePremierePresentationPlan", UbiDate.DefaultDomain);
			SalCongeDeReclassementProperty = new UbiProperty(this, "SalCongeDeReclassement", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalRefusPropositionConventionFNEProperty = new UbiProperty(this, "SalRefusPropositionConventionFNE", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			SalDateDernierJourTravailleProperty = new UbiProperty(this, "SalDateDernierJourTravaille", UbiDate.DefaultDomain);
			SoldeDebutPeriodeProperty = new UbiProperty(this, "SoldeDebutPeriode", UbiDate.DefaultDomain);
			SoldeFinPeriodeProperty = new UbiProperty(this, "SoldeFinPeriode", UbiDate.DefaultDomain);
			SoldeDatePaieProperty = new UbiProperty(this, "SoldeDatePaie", UbiDate.DefaultDomain);
			SoldeHeuresTravailleesProperty = new UbiProperty(this, "SoldeHeuresTravaillees", UbiDecimal.Domain.Make (10, 2, false), UbiProperty.Flags.Required);
			// Money columns use Make(20, 5, false, "DecimalMontant"), unlike the hour and day
			// columns. All of them are Required.
			SoldeSalaireMensuelBrutProperty = new UbiProperty(this, "SoldeSalaireMensuelBrut", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldePrecompteAssedicProperty = new UbiProperty(this, "SoldePrecompteAssedic", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteCompensatricePreavisProperty = new UbiProperty(this, "SoldeIndemniteCompensatricePreavis", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteCompensatriceCongesProperty = new UbiProperty(this, "SoldeIndemniteCompensatriceConges", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			// The working-day count uses the narrower decimal domain Make(5, 2, false), separate
			// from both the hours domain and the money domain.
			SoldeNombreJoursOuvrablesProperty = new UbiProperty(this, "SoldeNombreJoursOuvrables", UbiDecimal.Domain.Make (5, 2, false), UbiProperty.Flags.Required);
			SoldeIndemniteDueCaisseProfessionnelleProperty = new UbiProperty(this, "SoldeIndemniteDueCaisseProfessionnelle", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeTotalSommesLegalesProperty = new UbiProperty(this, "SoldeTotalSommesLegales", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeMontantCorrespondantIndemnitesLegalesProperty = new UbiProperty(this, "SoldeMontantCorrespondantIndemnitesLegales", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeLegaleLicenciementProperty = new UbiProperty(this, "SoldeLegaleLicenciement", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeSpecialeLicenciementProperty = new UbiProperty(this, "SoldeSpecialeLicenciement", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeSpecifiqueLicenciementProperty = new UbiProperty(this, "SoldeSpecifiqueLicenciement", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteFinCDDProperty = new UbiProperty(this, "SoldeIndemniteFinCDD", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteRuptureCNEProperty = new UbiProperty(this, "SoldeIndemniteRuptureCNE", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteFinMissionProperty = new UbiProperty(this, "SoldeIndemniteFinMission", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteDepartRetraiteProperty = new UbiProperty(this, "SoldeIndemniteDepartRetraite", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteDueSinistreProperty = new UbiProperty(this, "SoldeIndemniteDueSinistre", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteDueJournalistesProperty = new UbiProperty(this, "SoldeIndemniteDueJournalistes", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteLegaleClienteleProperty = new UbiProperty(this, "SoldeIndemniteLegaleClientele", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemnitePersonnelAviationProperty = new UbiProperty(this, "SoldeIndemnitePersonnelAviation", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemniteApprentiProperty = new UbiProperty(this, "SoldeIndemniteApprenti", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeAutresIndemnitesLegalesProperty = new UbiProperty(this, "SoldeAutresIndemnitesLegales", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemnitesConventionnellesProperty = new UbiProperty(this, "SoldeIndemnitesConventionnelles", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			SoldeIndemnitesTransactionnellesProperty = new UbiProperty(this, "SoldeIndemnitesTransactionnelles", UbiDecimal.Domain.Make (20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
			// The last Solde column is a Required boolean rather than an amount.
			SoldeTransactionEnCoursProperty = new UbiProperty(this, "SoldeTransactionEnCours", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			FNGSPercueProperty = new UbiProperty(this, "FNGSPercue", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			FNGSCreancesProperty = new UbiProperty(this, "FNGSCreances", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			FNGSAPercevoirProperty = new UbiProperty(this, "FNGSAPercevoir", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			FNGSMotifAPercevoirProperty = new UbiProperty(this, "FNGSMotifAPercevoir", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthNomProperty = new UbiProperty(this, "AuthNom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthPrenomProperty = new UbiProperty(this, "AuthPrenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthQualiteProperty = new UbiProperty(this, "AuthQualite", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthRappelMotifProperty = new UbiProperty(this, "AuthRappelMotif", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthFaitAProperty = new UbiProperty(this, "AuthFaitA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthFaitLeProperty = new UbiProperty(this, "AuthFaitLe", UbiDate.DefaultDomain);
			AuthPersonneAJoindreProperty = new UbiProperty(this, "AuthPersonneAJoindre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			AuthTelephoneProperty = new UbiProperty(this, "AuthTelephone", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			// IdSalarie is the only Id column with a non-nullable domain and the Required flag. It
			// is also the column used for the secondary key built after all properties exist.
			IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			// Nullable Guid columns like this one may be empty, in which case the matching
			// IOrganisme navigation property has no key to look up.
			IdAGIRCProperty = new UbiProperty(this, "IdAGIRC", UbiGuid.NullableDomain);
			IdARRCOProperty = new UbiProperty(this, "IdARRCO", UbiGuid.NullableDomain);
			// IdCaisseRegimeSpecialSS has no navigation property declared in this constructor and
			// receives no PropertyReferences below, unlike the other nullable Id columns.
			IdCaisseRegimeSpecialSSProperty = new UbiProperty(this, "IdCaisseRegimeSpecialSS", UbiGuid.NullableDomain);
			IdAutreCaisseProperty = new UbiProperty(this, "IdAutreCaisse", UbiGuid.NullableDomain);
			IdMotifRuptureContratProperty = new UbiProperty(this, "IdMotifRuptureContrat", UbiGuid.NullableDomain);
			IdOrganismeRecouvrementProperty = new UbiProperty(this, "IdOrganismeRecouvrement", UbiGuid.NullableDomain);
			// IdOrganismeRecouvrement is the only Guid column marked as a result column.
			IdOrganismeRecouvrementProperty.SetIsResult();
			// The target type is named by a string inside UbiDomainThunk, and the lookup
			// expression "ISalarie.IdxPrimaryKey(IdSalarie)" names the local column. Renaming the
			// interface or the IdSalarie property therefore requires updating these strings as
			// well. For example, a record whose IdSalarie holds Guid G resolves Salarie to the
			// ISalarie row whose primary key is G.
			SalarieProperty = new UbiProperty(this, "Salarie", new UbiDomainThunk("AlteTra.Model.Salaries.ISalarie"), "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.Sortable | UbiProperty.Flags.Required );
			// Primes and Salaires are Composition collections. They are found through the child
			// types' secondary index whose first component is this record's InstanceId, and the
			// "*" leaves the remaining components open. Each child row therefore belongs to
			// exactly one attestation, identified by that InstanceId.
			PrimesProperty = new UbiProperty(this, "Primes", UbiCollection.DefaultDomain, "IAttestationASSEDICPrime.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			SalairesProperty = new UbiProperty(this, "Salaires", UbiCollection.DefaultDomain, "IAttestationASSEDICSalaire.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			// Three organism links (recouvrement, ARRCO, AGIRC) plus AutreCRC all point to the
			// same IOrganisme type. They differ only by which Guid column feeds IdxPrimaryKey, so
			// swapping a column name here silently swaps which organism is shown.
			OrganismeRecouvrementProperty = new UbiProperty(this, "OrganismeRecouvrement", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganismeRecouvrement)", UbiProperty.Flags.Sortable);
			ARRCOProperty = new UbiProperty(this, "ARRCO", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdARRCO)", UbiProperty.Flags.Sortable);
			AGIRCProperty = new UbiProperty(this, "AGIRC", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdAGIRC)", UbiProperty.Flags.Sortable);
			// The property is named AutreCRC, but its key column is IdAutreCaisse. The expression
			// string must use the column name, not the property name.
			AutreCRCProperty = new UbiProperty(this, "AutreCRC", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdAutreCaisse)", UbiProperty.Flags.Sortable);
			// The rupture motif resolves through IMotifRuptureContrat by the nullable
			// IdMotifRuptureContrat Guid. When that Guid is empty there is no key to resolve.
			MotifRuptureContratProperty = new UbiProperty(this, "MotifRuptureContrat", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IMotifRuptureContrat"), "IMotifRuptureContrat.IdxPrimaryKey(IdMotifRuptureContrat)", UbiProperty.Flags.Sortable);


			// The secondary key is built only after IdSalarieProperty exists; calling it earlier
			// would pass a null element. It indexes records by employee.
			MakeSecondaryKey(new UbiProperty[]{
				IdSalarieProperty}, true);
			
			// Each reference thunk names the target as a world object, an interface name and a
			// column ("IPaieTransactable", "InstanceId"). The Guid stored in IdSalarie is thus
			// tied to the InstanceId column of IPaieTransactable.
			IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[] { 
			  	new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			// The AGIRC, ARRCO, other-caisse, motif and recouvrement Id columns are given the same
			// IPaieTransactable.InstanceId reference target as IdSalarie.
			IdAGIRCProperty.PropertyReferences = new UbiPropertyThunk[] { 
			  	new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdARRCOProperty.PropertyReferences = new UbiPropertyThunk[] { 
			  	new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdAutreCaisseProperty.PropertyReferences = new UbiPropertyThunk[] { 
			  	new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdMotifRuptureContratProperty.PropertyReferences = new UbiPropertyThunk[] { 
			  	new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdOrganismeRecouvrementProperty.PropertyReferences = new UbiPropertyThunk[] { 
			  	new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			
			// Sets the storage table name. It matches the schema name passed to the base
			// constructor.
			TableName = "AttestationASSEDIC";

			// Factory patching is switched off for this model.
			CanHaveFactoryPatcher = false;
			// AddGdprProperties must run after every property above has been assigned. Each
			// GdprProperty wraps one of these readonly fields, and running it earlier would
			// register null properties.
			AddGdprProperties ();
			// Runs last so that any code placed in ConstructorUserCode sees a fully built schema.
			// This includes the keys, the references, the table name and the GDPR list.
			ConstructorUserCode();
		}
		#endregion //Protected Constructors
		
		#region Protected Methods

		/// <summary>
		/// Extends the base GDPR list rather than replacing it. Each entry pairs a property of this
		/// model with a sensitivity level from Level1 to Level3.
		/// </summary>
		protected override void AddGdprProperties ()
        {
			// The base entries are added first, so this model's entries follow them in the list.
			base.AddGdprProperties ();
			// The generated document gets Level3, the highest level used in this list, alongside
			// the social security number, the MSA number and four pay amounts.
			GdprProperties.Add(new GdprProperty( FichierPdfProperty, GdprLevel.Level3));
			// Level2 covers the employee's civility, names, address, postal details and birth
			// date, plus the two legal-total amounts further down.
			GdprProperties.Add(new GdprProperty( SalCiviliteProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalNomNaissanceProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalNomUsageProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalPrenomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalAdresseProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalAdresseComplementProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalCodePostalProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalBureauDistributeurProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SalDateNaissanceProperty, GdprLevel.Level2));
			// The social security number and the MSA number are raised to Level3, above the Level2
			// identity fields around them.
			GdprProperties.Add(new GdprProperty( SalNumeroSSProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty( SalMatriculeMSAProperty, GdprLevel.Level3));
			// From here on, most contract, notice, hours and status fields are classified Level1.
			GdprProperties.Add(new GdprProperty( SalLienParenteProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalLienParenteLibelleProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalNiveauQualificationProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCadreOuAssimileProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCodeARRCOProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCodeAGIRCProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCodeAutresCaissesProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDebutContratProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalFinContratProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDernierEmploiProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDernierLieuTravailProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDepartementLieuTravailProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDateDepartProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDebutPreavisProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalFinPreavisProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDebutNonPreavisPayeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalFinNonPreavisPayeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDebutNonPreavisNonPayeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalFinNonPreavisNonPayeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalMotifPreavisProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCodeCaisseRegimeSpecialSSProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalNumeroAffiliationRegimeSpecialSSProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalAssuranceMaladieAlsaceMoselleProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCategorieEmploiParticulierProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCategorieEmploiParticulierAutreProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalStatutParticulierProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalStatutParticulierAutreProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalHoraireHebdoEntrepriseProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalHoraireAnnuelEntrepriseProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalHoraireHebdoProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalHoraireAnnuelProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalMotifDifferenceHoraireProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalMotifDifferenceHoraireAutreProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalNatureContratProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalContratParticulierProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalContratParticulierAutreProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalChomageTotalProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDemandeAllocationsChomageProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDebutPeriodeIndemniseeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalFinPeriodeIndemniseeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDateReprisePrevueProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalMotifRuptureContratProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalLicencieSauvegardeEmploiProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDatePremierePresentationPlanProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalCongeDeReclassementProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalRefusPropositionConventionFNEProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SalDateDernierJourTravailleProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeDebutPeriodeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeFinPeriodeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeDatePaieProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeHeuresTravailleesProperty, GdprLevel.Level1));
			// Gross monthly pay, the deduction and the two compensatory indemnities for notice and
			// leave are Level3. The other indemnity amounts below are only Level1.
			GdprProperties.Add(new GdprProperty( SoldeSalaireMensuelBrutProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty( SoldePrecompteAssedicProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteCompensatricePreavisProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteCompensatriceCongesProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty( SoldeNombreJoursOuvrablesProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteDueCaisseProfessionnelleProperty, GdprLevel.Level1));
			// The two legal-total amounts are Level2, between the Level3 pay figures above and the
			// Level1 individual indemnities below.
			GdprProperties.Add(new GdprProperty( SoldeTotalSommesLegalesProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SoldeMontantCorrespondantIndemnitesLegalesProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty( SoldeLegaleLicenciementProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeSpecialeLicenciementProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeSpecifiqueLicenciementProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteFinCDDProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteRuptureCNEProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteFinMissionProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteDepartRetraiteProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteDueSinistreProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteDueJournalistesProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteLegaleClienteleProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemnitePersonnelAviationProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemniteApprentiProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeAutresIndemnitesLegalesProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemnitesConventionnellesProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( SoldeIndemnitesTransactionnellesProperty, GdprLevel.Level1));
			// The transaction flag, the FNGS fields and the signatory fields are all Level1.
			GdprProperties.Add(new GdprProperty( SoldeTransactionEnCoursProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( FNGSPercueProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( FNGSCreancesProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( FNGSAPercevoirProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( FNGSMotifAPercevoirProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthNomProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthPrenomProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthQualiteProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthRappelMotifProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthFaitAProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthFaitLeProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthPersonneAJoindreProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( AuthTelephoneProperty, GdprLevel.Level1));
			// All seven Guid Id columns are listed at Level1. This includes
			// IdCaisseRegimeSpecialSS, even though it has no navigation property.
			GdprProperties.Add(new GdprProperty( IdSalarieProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( IdAGIRCProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( IdARRCOProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( IdCaisseRegimeSpecialSSProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( IdAutreCaisseProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( IdMotifRuptureContratProperty, GdprLevel.Level1));
			GdprProperties.Add(new GdprProperty( IdOrganismeRecouvrementProperty, GdprLevel.Level1));
		}

		#endregion

		#region Public Methods
		
		/// <summary>
		/// Gives callers an IAttestationASSEDIC-typed list instead of the untyped UbiCollection
		/// returned by the base.
		/// </summary>
		public UbiList<IAttestationASSEDIC> NewCollection()
		{
			// The cast succeeds only if the collection produced by the base is a
			// UbiList<IAttestationASSEDIC>, as built by the override below. Any other type would
			// throw InvalidCastException at this line.
			return (UbiList<IAttestationASSEDIC>)base.NewCollection();
			
		}
		
		/// <summary>
		/// Factory used to materialise collections of this model. All arguments are forwarded
		/// unchanged to the UbiList constructor together with this model as its owner.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] 
			sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Building UbiList<IAttestationASSEDIC> here is what lets the typed NewCollection
			// above cast safely.
			return new UbiList<IAttestationASSEDIC>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);			
		}

		/// <summary>
		/// Key under which this model is registered. It is the fully qualified interface name, so
		/// it must change if that interface or its namespace is renamed.
		/// </summary>
		protected override string GetDefaultRegistrationKey ()
        {
			return "AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC";
        }

		/// <summary>
		/// Labels and messages for this model come from DeclarationASSEDICBaseStrings. Adding a
		/// property may need a matching entry there.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationASSEDICBaseStrings.ResourceManager;
		}
		
		#endregion //Public Methods

		#region Other

		/// <summary>
		/// Called as the final step of the constructor. Its body is empty here, so construction
		/// ends with the GDPR registration.
		/// </summary>
		private void ConstructorUserCode()
		{
			
		}
		
		#endregion //Other
	}
}
