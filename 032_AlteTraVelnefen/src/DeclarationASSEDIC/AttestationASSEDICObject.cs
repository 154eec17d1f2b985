/*
 * Holds every field of one AttestationASSEDIC record in a slot of AttestationASSEDICModel, which
 * the object reaches through GetFactory(). The fields fall into prefixed groups: Empl, Sal, Solde,
 * FNGS and Auth. Links to the Salarie, the organismes and the contract-end motive are each kept
 * both as a Guid and as an object, in separate slots. Primes and Salaires are child collections
 * looked up by an int numero together with this attestation's id. Producing the document is
 * delegated to AttestationASSEDICHelperObject through GenererAttestation, and the resulting bytes
 * sit in FichierPdf. Instances come only from the nested Factory.
 */
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationASSEDIC
{
	[Serializable()]
	public sealed partial class AttestationASSEDICObject : AlteTra.Velnefen.Main.PaieObject, IAttestationASSEDIC
	{
		/// <summary>
		/// Uses the typed BytesPropertyValue accessors, unlike the byte-array properties of
		/// GenerationEcritureObject, which cast through the generic ones.
		/// </summary>
		public byte[] FichierPdf
		{
			get { return this.BytesPropertyValue(this.Model.FichierPdfProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierPdfProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AttestationASSEDICModel
		{
			/// <summary>
			/// Registers AttestationASSEDICObject under the IAttestationASSEDIC name and attaches a
			/// context built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AttestationASSEDICObject), "IAttestationASSEDIC")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Returns a new attestation bound to this factory, which its Model property later
			/// casts back to AttestationASSEDICModel.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AttestationASSEDICObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AttestationASSEDICModel model) : base(model)
				{
				}
			}
		}

		private AttestationASSEDICObject(AttestationASSEDICModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Wraps this attestation in a fresh AttestationASSEDICHelperObject and runs its
		/// GenererAttestation; this class does no generation itself.
		/// </summary>
		public void GenererAttestation()
		{
			new AttestationASSEDICHelperObject(this).GenererAttestation();
		}

		/// <summary>
		/// Derived on each read, never stored. The null-conditional makes it null when no Salarie
		/// is linked, and relinking Salarie changes it at once.
		/// </summary>
		public string CodeSalarie
		{
			// A result: the employee's code.
			get { return this.Salarie?.Code; }
		}

		/// <summary>
		/// First of the Empl-prefixed fields. Like the rest of that group, it is a plain string
		/// slot read and written directly, with no validation or formatting here.
		/// </summary>
		public string EmplTelephone
		{
			get { return this.StringPropertyValue(this.Model.EmplTelephoneProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplTelephoneProperty, value); }
		}

		public string EmplStatutJuridique
		{
			get { return this.StringPropertyValue(this.Model.EmplStatutJuridiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplStatutJuridiqueProperty, value); }
		}

		public string EmplSIRET
		{
			get { return this.StringPropertyValue(this.Model.EmplSIRETProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplSIRETProperty, value); }
		}

		public string EmplCodeAPE
		{
			get { return this.StringPropertyValue(this.Model.EmplCodeAPEProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplCodeAPEProperty, value); }
		}

		/// <summary>
		/// Read-only on this object, with no setter. IdOrganismeRecouvrement and
		/// OrganismeRecouvrement are separate slots, so setting either one does not write this
		/// string through this class.
		/// </summary>
		public string EmplOrganismeRecouvrement
		{
			get { return this.StringPropertyValue(this.Model.EmplOrganismeRecouvrementProperty); }
		}

		public string EmplNoAffiliationOrganismeRecouvrement
		{
			get { return this.StringPropertyValue(this.Model.EmplNoAffiliationOrganismeRecouvrementProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplNoAffiliationOrganismeRecouvrementProperty, value); }
		}

		public string EmplNoAffiliationURSSAF
		{
			get { return this.StringPropertyValue(this.Model.EmplNoAffiliationURSSAFProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplNoAffiliationURSSAFProperty, value); }
		}

		/// <summary>
		/// Stored as an int through the int accessors. This is the only integer counter among the
		/// Empl fields.
		/// </summary>
		public int EmplNbSalaries3112
		{
			get { return this.IntPropertyValue(this.Model.EmplNbSalaries3112Property); }
			set { this.SetIntPropertyValue(this.Model.EmplNbSalaries3112Property, value); }
		}

		/// <summary>
		/// Empl flags such as this one are plain booleans; their companion text, such as
		/// EmplNoConventionDeGestion, is stored independently and is not cleared when a flag is
		/// false.
		/// </summary>
		public bool EmplAutoAssurance
		{
			get { return this.BooleanPropertyValue(this.Model.EmplAutoAssuranceProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EmplAutoAssuranceProperty, value); }
		}

		public bool EmplConventionDeGestion
		{
			get { return this.BooleanPropertyValue(this.Model.EmplConventionDeGestionProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EmplConventionDeGestionProperty, value); }
		}

		/// <summary>
		/// Kept independently of EmplConventionDeGestion; nothing here ties the number to that
		/// flag.
		/// </summary>
		public string EmplNoConventionDeGestion
		{
			get { return this.StringPropertyValue(this.Model.EmplNoConventionDeGestionProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplNoConventionDeGestionProperty, value); }
		}

		public string EmplCodeAnalytique
		{
			get { return this.StringPropertyValue(this.Model.EmplCodeAnalytiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplCodeAnalytiqueProperty, value); }
		}

		public bool EmplAdhesionRegimesParticuliers
		{
			get { return this.BooleanPropertyValue(this.Model.EmplAdhesionRegimesParticuliersProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EmplAdhesionRegimesParticuliersProperty, value); }
		}

		public bool EmplAdhesionTitreRevocable
		{
			get { return this.BooleanPropertyValue(this.Model.EmplAdhesionTitreRevocableProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EmplAdhesionTitreRevocableProperty, value); }
		}

		/// <summary>
		/// UbiDate slot read through the date accessors, like every other date on this attestation.
		/// </summary>
		public UbiDate EmplDateAdhesion
		{
			get { return this.DatePropertyValue(this.Model.EmplDateAdhesionProperty); }
			set { this.SetDatePropertyValue(this.Model.EmplDateAdhesionProperty, value); }
		}

		/// <summary>
		/// Stored as a generic enum and cast to TypeStatutSalarieEnum on every read; the enum-typed
		/// Sal fields follow the same pattern with their own enum types.
		/// </summary>
		public TypeStatutSalarieEnum EmplStatutSalarie
		{
			get { return (TypeStatutSalarieEnum) this.EnumPropertyValue(this.Model.EmplStatutSalarieProperty); }
			set { this.SetEnumPropertyValue(this.Model.EmplStatutSalarieProperty, value); }
		}

		public string EmplRaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.EmplRaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplRaisonSocialeProperty, value); }
		}

		public string EmplAdresse
		{
			get { return this.StringPropertyValue(this.Model.EmplAdresseProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplAdresseProperty, value); }
		}

		public string EmplAdresseComplement
		{
			get { return this.StringPropertyValue(this.Model.EmplAdresseComplementProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplAdresseComplementProperty, value); }
		}

		public string EmplCodePostal
		{
			get { return this.StringPropertyValue(this.Model.EmplCodePostalProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplCodePostalProperty, value); }
		}

		public string EmplBureauDistributeur
		{
			get { return this.StringPropertyValue(this.Model.EmplBureauDistributeurProperty); }
			set { this.SetStringPropertyValue(this.Model.EmplBureauDistributeurProperty, value); }
		}

		/// <summary>
		/// First of the Sal-prefixed fields, which copy the person's details into the attestation's
		/// own slots rather than reading them from Salarie.
		/// </summary>
		public CiviliteEnum SalCivilite
		{
			get { return (CiviliteEnum) this.EnumPropertyValue(this.Model.SalCiviliteProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalCiviliteProperty, value); }
		}

		public string SalNomNaissance
		{
			get { return this.StringPropertyValue(this.Model.SalNomNaissanceProperty); }
			set { this.SetStringPropertyValue(this.Model.SalNomNaissanceProperty, value); }
		}

		public string SalNomUsage
		{
			get { return this.StringPropertyValue(this.Model.SalNomUsageProperty); }
			set { this.SetStringPropertyValue(this.Model.SalNomUsageProperty, value); }
		}

		public string SalPrenom
		{
			get { return this.StringPropertyValue(this.Model.SalPrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.SalPrenomProperty, value); }
		}

		public string SalAdresse
		{
			get { return this.StringPropertyValue(this.Model.SalAdresseProperty); }
			set { this.SetStringPropertyValue(this.Model.SalAdresseProperty, value); }
		}

		public string SalAdresseComplement
		{
			get { return this.StringPropertyValue(this.Model.SalAdresseComplementProperty); }
			set { this.SetStringPropertyValue(this.Model.SalAdresseComplementProperty, value); }
		}

		public string SalCodePostal
		{
			get { return this.StringPropertyValue(this.Model.SalCodePostalProperty); }
			set { this.SetStringPropertyValue(this.Model.SalCodePostalProperty, value); }
		}

		public string SalBureauDistributeur
		{
			get { return this.StringPropertyValue(this.Model.SalBureauDistributeurProperty); }
			set { this.SetStringPropertyValue(this.Model.SalBureauDistributeurProperty, value); }
		}

		public UbiDate SalDateNaissance
		{
			get { return this.DatePropertyValue(this.Model.SalDateNaissanceProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDateNaissanceProperty, value); }
		}

		/// <summary>
		/// String slot with no format check here; whatever is assigned is stored as given.
		/// </summary>
		public string SalNumeroSS
		{
			get { return this.StringPropertyValue(this.Model.SalNumeroSSProperty); }
			set { this.SetStringPropertyValue(this.Model.SalNumeroSSProperty, value); }
		}

		public string SalMatriculeMSA
		{
			get { return this.StringPropertyValue(this.Model.SalMatriculeMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.SalMatriculeMSAProperty, value); }
		}

		/// <summary>
		/// Boolean with a separate label slot, SalLienParenteLibelle, which is stored independently
		/// and is not cleared when this flag is false.
		/// </summary>
		public bool SalLienParente
		{
			get { return this.BooleanPropertyValue(this.Model.SalLienParenteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalLienParenteProperty, value); }
		}

		public string SalLienParenteLibelle
		{
			get { return this.StringPropertyValue(this.Model.SalLienParenteLibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.SalLienParenteLibelleProperty, value); }
		}

		/// <summary>
		/// Cast from the generic enum accessor to TypeNiveauQualificationEnum on read.
		/// </summary>
		public TypeNiveauQualificationEnum SalNiveauQualification
		{
			get { return (TypeNiveauQualificationEnum) this.EnumPropertyValue(this.Model.SalNiveauQualificationProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalNiveauQualificationProperty, value); }
		}

		public bool SalCadreOuAssimile
		{
			get { return this.BooleanPropertyValue(this.Model.SalCadreOuAssimileProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalCadreOuAssimileProperty, value); }
		}

		/// <summary>
		/// Read-only on this object. The code has its own slot, separate from IdARRCO and the ARRCO
		/// object, and this class never derives one from the other.
		/// </summary>
		public string SalCodeARRCO
		{
			get { return this.StringPropertyValue(this.Model.SalCodeARRCOProperty); }
		}

		/// <summary>
		/// Read-only, in a slot separate from IdAGIRC and AGIRC, with the same pattern as
		/// SalCodeARRCO.
		/// </summary>
		public string SalCodeAGIRC
		{
			get { return this.StringPropertyValue(this.Model.SalCodeAGIRCProperty); }
		}

		/// <summary>
		/// Read-only code slot, distinct from IdAutreCaisse and the AutreCRC object.
		/// </summary>
		public string SalCodeAutresCaisses
		{
			get { return this.StringPropertyValue(this.Model.SalCodeAutresCaissesProperty); }
		}

		/// <summary>
		/// Start of a date pair with SalFinContrat; the two are stored independently and no
		/// ordering between them is enforced here.
		/// </summary>
		public UbiDate SalDebutContrat
		{
			get { return this.DatePropertyValue(this.Model.SalDebutContratProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDebutContratProperty, value); }
		}

		public UbiDate SalFinContrat
		{
			get { return this.DatePropertyValue(this.Model.SalFinContratProperty); }
			set { this.SetDatePropertyValue(this.Model.SalFinContratProperty, value); }
		}

		public string SalDernierEmploi
		{
			get { return this.StringPropertyValue(this.Model.SalDernierEmploiProperty); }
			set { this.SetStringPropertyValue(this.Model.SalDernierEmploiProperty, value); }
		}

		public string SalDernierLieuTravail
		{
			get { return this.StringPropertyValue(this.Model.SalDernierLieuTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.SalDernierLieuTravailProperty, value); }
		}

		public string SalDepartementLieuTravail
		{
			get { return this.StringPropertyValue(this.Model.SalDepartementLieuTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.SalDepartementLieuTravailProperty, value); }
		}

		public UbiDate SalDateDepart
		{
			get { return this.DatePropertyValue(this.Model.SalDateDepartProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDateDepartProperty, value); }
		}

		/// <summary>
		/// Notice-period dates come in start/end pairs, here and in the two NonPreavis pairs below.
		/// Each date is a separate UbiDate slot, and no check ties a start to its end.
		/// </summary>
		public UbiDate SalDebutPreavis
		{
			get { return this.DatePropertyValue(this.Model.SalDebutPreavisProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDebutPreavisProperty, value); }
		}

		public UbiDate SalFinPreavis
		{
			get { return this.DatePropertyValue(this.Model.SalFinPreavisProperty); }
			set { this.SetDatePropertyValue(this.Model.SalFinPreavisProperty, value); }
		}

		public UbiDate SalDebutNonPreavisPaye
		{
			get { return this.DatePropertyValue(this.Model.SalDebutNonPreavisPayeProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDebutNonPreavisPayeProperty, value); }
		}

		public UbiDate SalFinNonPreavisPaye
		{
			get { return this.DatePropertyValue(this.Model.SalFinNonPreavisPayeProperty); }
			set { this.SetDatePropertyValue(this.Model.SalFinNonPreavisPayeProperty, value); }
		}

		public UbiDate SalDebutNonPreavisNonPaye
		{
			get { return this.DatePropertyValue(this.Model.SalDebutNonPreavisNonPayeProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDebutNonPreavisNonPayeProperty, value); }
		}

		public UbiDate SalFinNonPreavisNonPaye
		{
			get { return this.DatePropertyValue(this.Model.SalFinNonPreavisNonPayeProperty); }
			set { this.SetDatePropertyValue(this.Model.SalFinNonPreavisNonPayeProperty, value); }
		}

		public string SalMotifPreavis
		{
			get { return this.StringPropertyValue(this.Model.SalMotifPreavisProperty); }
			set { this.SetStringPropertyValue(this.Model.SalMotifPreavisProperty, value); }
		}

		/// <summary>
		/// Read-only code, kept apart from IdCaisseRegimeSpecialSS, which has its own setter.
		/// </summary>
		public string SalCodeCaisseRegimeSpecialSS
		{
			get { return this.StringPropertyValue(this.Model.SalCodeCaisseRegimeSpecialSSProperty); }
		}

		public string SalNumeroAffiliationRegimeSpecialSS
		{
			get { return this.StringPropertyValue(this.Model.SalNumeroAffiliationRegimeSpecialSSProperty); }
			set { this.SetStringPropertyValue(this.Model.SalNumeroAffiliationRegimeSpecialSSProperty, value); }
		}

		public bool SalAssuranceMaladieAlsaceMoselle
		{
			get { return this.BooleanPropertyValue(this.Model.SalAssuranceMaladieAlsaceMoselleProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalAssuranceMaladieAlsaceMoselleProperty, value); }
		}

		/// <summary>
		/// Enum choice paired with a free-text Autre slot. Both are stored as given, and nothing
		/// here requires the text to be set for any particular enum value.
		/// </summary>
		public TypeCategorieEmploiParticulierEnum SalCategorieEmploiParticulier
		{
			get { return (TypeCategorieEmploiParticulierEnum) this.EnumPropertyValue(this.Model.SalCategorieEmploiParticulierProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalCategorieEmploiParticulierProperty, value); }
		}

		public string SalCategorieEmploiParticulierAutre
		{
			get { return this.StringPropertyValue(this.Model.SalCategorieEmploiParticulierAutreProperty); }
			set { this.SetStringPropertyValue(this.Model.SalCategorieEmploiParticulierAutreProperty, value); }
		}

		/// <summary>
		/// Same enum-plus-Autre-text pattern as SalCategorieEmploiParticulier, each in its own
		/// slot.
		/// </summary>
		public TypeStatutParticulierEnum SalStatutParticulier
		{
			get { return (TypeStatutParticulierEnum) this.EnumPropertyValue(this.Model.SalStatutParticulierProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalStatutParticulierProperty, value); }
		}

		public string SalStatutParticulierAutre
		{
			get { return this.StringPropertyValue(this.Model.SalStatutParticulierAutreProperty); }
			set { this.SetStringPropertyValue(this.Model.SalStatutParticulierAutreProperty, value); }
		}

		/// <summary>
		/// Hours are stored as decimals in four slots: weekly and annual, for the company and for
		/// the person. None is computed from another here, so each must be set on its own.
		/// </summary>
		public decimal SalHoraireHebdoEntreprise
		{
			get { return this.DecimalPropertyValue(this.Model.SalHoraireHebdoEntrepriseProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalHoraireHebdoEntrepriseProperty, value); }
		}

		public decimal SalHoraireAnnuelEntreprise
		{
			get { return this.DecimalPropertyValue(this.Model.SalHoraireAnnuelEntrepriseProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalHoraireAnnuelEntrepriseProperty, value); }
		}

		public decimal SalHoraireHebdo
		{
			get { return this.DecimalPropertyValue(this.Model.SalHoraireHebdoProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalHoraireHebdoProperty, value); }
		}

		public decimal SalHoraireAnnuel
		{
			get { return this.DecimalPropertyValue(this.Model.SalHoraireAnnuelProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalHoraireAnnuelProperty, value); }
		}

		/// <summary>
		/// Another enum with a free-text Autre companion, stored separately and not validated
		/// against each other.
		/// </summary>
		public TypeMotifDifferenceHoraire SalMotifDifferenceHoraire
		{
			get { return (TypeMotifDifferenceHoraire) this.EnumPropertyValue(this.Model.SalMotifDifferenceHoraireProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalMotifDifferenceHoraireProperty, value); }
		}

		public string SalMotifDifferenceHoraireAutre
		{
			get { return this.StringPropertyValue(this.Model.SalMotifDifferenceHoraireAutreProperty); }
			set { this.SetStringPropertyValue(this.Model.SalMotifDifferenceHoraireAutreProperty, value); }
		}

		public TypeNatureContratEnum SalNatureContrat
		{
			get { return (TypeNatureContratEnum) this.EnumPropertyValue(this.Model.SalNatureContratProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalNatureContratProperty, value); }
		}

		/// <summary>
		/// Enum with its SalContratParticulierAutre text slot, stored and read independently.
		/// </summary>
		public TypeContratParticulierEnum SalContratParticulier
		{
			get { return (TypeContratParticulierEnum) this.EnumPropertyValue(this.Model.SalContratParticulierProperty); }
			set { this.SetEnumPropertyValue(this.Model.SalContratParticulierProperty, value); }
		}

		public string SalContratParticulierAutre
		{
			get { return this.StringPropertyValue(this.Model.SalContratParticulierAutreProperty); }
			set { this.SetStringPropertyValue(this.Model.SalContratParticulierAutreProperty, value); }
		}

		public bool SalChomageTotal
		{
			get { return this.BooleanPropertyValue(this.Model.SalChomageTotalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalChomageTotalProperty, value); }
		}

		public bool SalDemandeAllocationsChomage
		{
			get { return this.BooleanPropertyValue(this.Model.SalDemandeAllocationsChomageProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalDemandeAllocationsChomageProperty, value); }
		}

		/// <summary>
		/// Start of the indemnified-period pair with SalFinPeriodeIndemnisee; both dates are
		/// free-standing slots.
		/// </summary>
		public UbiDate SalDebutPeriodeIndemnisee
		{
			get { return this.DatePropertyValue(this.Model.SalDebutPeriodeIndemniseeProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDebutPeriodeIndemniseeProperty, value); }
		}

		public UbiDate SalFinPeriodeIndemnisee
		{
			get { return this.DatePropertyValue(this.Model.SalFinPeriodeIndemniseeProperty); }
			set { this.SetDatePropertyValue(this.Model.SalFinPeriodeIndemniseeProperty, value); }
		}

		public UbiDate SalDateReprisePrevue
		{
			get { return this.DatePropertyValue(this.Model.SalDateReprisePrevueProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDateReprisePrevueProperty, value); }
		}

		/// <summary>
		/// Read-only text, separate from IdMotifRuptureContrat and the MotifRuptureContrat object.
		/// Setting either of those does not write this slot through this class.
		/// </summary>
		public string SalMotifRuptureContrat
		{
			get { return this.StringPropertyValue(this.Model.SalMotifRuptureContratProperty); }
		}

		public bool SalLicencieSauvegardeEmploi
		{
			get { return this.BooleanPropertyValue(this.Model.SalLicencieSauvegardeEmploiProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalLicencieSauvegardeEmploiProperty, value); }
		}

		public UbiDate SalDatePremierePresentationPlan
		{
			get { return this.DatePropertyValue(this.Model.SalDatePremierePresentationPlanProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDatePremierePresentationPlanProperty, value); }
		}

		public bool SalCongeDeReclassement
		{
			get { return this.BooleanPropertyValue(this.Model.SalCongeDeReclassementProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalCongeDeReclassementProperty, value); }
		}

		public bool SalRefusPropositionConventionFNE
		{
			get { return this.BooleanPropertyValue(this.Model.SalRefusPropositionConventionFNEProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalRefusPropositionConventionFNEProperty, value); }
		}

		public UbiDate SalDateDernierJourTravaille
		{
			get { return this.DatePropertyValue(this.Model.SalDateDernierJourTravailleProperty); }
			set { this.SetDatePropertyValue(this.Model.SalDateDernierJourTravailleProperty, value); }
		}

		/// <summary>
		/// First of the Solde-prefixed fields: period dates, hours and decimal amounts, each in its
		/// own slot.
		/// </summary>
		public UbiDate SoldeDebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.SoldeDebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.SoldeDebutPeriodeProperty, value); }
		}

		public UbiDate SoldeFinPeriode
		{
			get { return this.DatePropertyValue(this.Model.SoldeFinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.SoldeFinPeriodeProperty, value); }
		}

		public UbiDate SoldeDatePaie
		{
			get { return this.DatePropertyValue(this.Model.SoldeDatePaieProperty); }
			set { this.SetDatePropertyValue(this.Model.SoldeDatePaieProperty, value); }
		}

		/// <summary>
		/// Hours are stored as a decimal, so fractional values are kept exactly as assigned.
		/// </summary>
		public decimal SoldeHeuresTravaillees
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeHeuresTravailleesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeHeuresTravailleesProperty, value); }
		}

		/// <summary>
		/// Amounts in this group go through the decimal accessors, with no rounding or sign check
		/// here.
		/// </summary>
		public decimal SoldeSalaireMensuelBrut
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeSalaireMensuelBrutProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeSalaireMensuelBrutProperty, value); }
		}

		public decimal SoldePrecompteAssedic
		{
			get { return this.DecimalPropertyValue(this.Model.SoldePrecompteAssedicProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldePrecompteAssedicProperty, value); }
		}

		public decimal SoldeIndemniteCompensatricePreavis
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteCompensatricePreavisProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteCompensatricePreavisProperty, value); }
		}

		public decimal SoldeIndemniteCompensatriceConges
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteCompensatriceCongesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteCompensatriceCongesProperty, value); }
		}

		public decimal SoldeNombreJoursOuvrables
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeNombreJoursOuvrablesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeNombreJoursOuvrablesProperty, value); }
		}

		public decimal SoldeIndemniteDueCaisseProfessionnelle
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteDueCaisseProfessionnelleProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteDueCaisseProfessionnelleProperty, value); }
		}

		/// <summary>
		/// Stored like any other amount, not summed from the indemnity fields below, so it holds
		/// only what was last assigned to it.
		/// </summary>
		public decimal SoldeTotalSommesLegales
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeTotalSommesLegalesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeTotalSommesLegalesProperty, value); }
		}

		public decimal SoldeMontantCorrespondantIndemnitesLegales
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeMontantCorrespondantIndemnitesLegalesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeMontantCorrespondantIndemnitesLegalesProperty, value); }
		}

		public decimal SoldeLegaleLicenciement
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeLegaleLicenciementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeLegaleLicenciementProperty, value); }
		}

		public decimal SoldeSpecialeLicenciement
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeSpecialeLicenciementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeSpecialeLicenciementProperty, value); }
		}

		public decimal SoldeSpecifiqueLicenciement
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeSpecifiqueLicenciementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeSpecifiqueLicenciementProperty, value); }
		}

		public decimal SoldeIndemniteFinCDD
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteFinCDDProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteFinCDDProperty, value); }
		}

		public decimal SoldeIndemniteRuptureCNE
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteRuptureCNEProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteRuptureCNEProperty, value); }
		}

		public decimal SoldeIndemniteFinMission
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteFinMissionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteFinMissionProperty, value); }
		}

		public decimal SoldeIndemniteDepartRetraite
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteDepartRetraiteProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteDepartRetraiteProperty, value); }
		}

		public decimal SoldeIndemniteDueSinistre
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteDueSinistreProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteDueSinistreProperty, value); }
		}

		public decimal SoldeIndemniteDueJournalistes
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteDueJournalistesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteDueJournalistesProperty, value); }
		}

		public decimal SoldeIndemniteLegaleClientele
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteLegaleClienteleProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteLegaleClienteleProperty, value); }
		}

		public decimal SoldeIndemnitePersonnelAviation
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemnitePersonnelAviationProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemnitePersonnelAviationProperty, value); }
		}

		public decimal SoldeIndemniteApprenti
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemniteApprentiProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemniteApprentiProperty, value); }
		}

		public decimal SoldeAutresIndemnitesLegales
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeAutresIndemnitesLegalesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeAutresIndemnitesLegalesProperty, value); }
		}

		public decimal SoldeIndemnitesConventionnelles
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemnitesConventionnellesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemnitesConventionnellesProperty, value); }
		}

		public decimal SoldeIndemnitesTransactionnelles
		{
			get { return this.DecimalPropertyValue(this.Model.SoldeIndemnitesTransactionnellesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SoldeIndemnitesTransactionnellesProperty, value); }
		}

		/// <summary>
		/// Boolean slot among the Solde amounts, read and written through the boolean accessors.
		/// </summary>
		public bool SoldeTransactionEnCours
		{
			get { return this.BooleanPropertyValue(this.Model.SoldeTransactionEnCoursProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SoldeTransactionEnCoursProperty, value); }
		}

		/// <summary>
		/// First of the FNGS-prefixed fields, made of two booleans, each followed by a text slot.
		/// Flags and text are stored independently of each other.
		/// </summary>
		public bool FNGSPercue
		{
			get { return this.BooleanPropertyValue(this.Model.FNGSPercueProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FNGSPercueProperty, value); }
		}

		public string FNGSCreances
		{
			get { return this.StringPropertyValue(this.Model.FNGSCreancesProperty); }
			set { this.SetStringPropertyValue(this.Model.FNGSCreancesProperty, value); }
		}

		public bool FNGSAPercevoir
		{
			get { return this.BooleanPropertyValue(this.Model.FNGSAPercevoirProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FNGSAPercevoirProperty, value); }
		}

		public string FNGSMotifAPercevoir
		{
			get { return this.StringPropertyValue(this.Model.FNGSMotifAPercevoirProperty); }
			set { this.SetStringPropertyValue(this.Model.FNGSMotifAPercevoirProperty, value); }
		}

		/// <summary>
		/// First of the Auth-prefixed fields, which are all plain string slots apart from the date
		/// AuthFaitLe.
		/// </summary>
		public string AuthNom
		{
			get { return this.StringPropertyValue(this.Model.AuthNomProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthNomProperty, value); }
		}

		public string AuthPrenom
		{
			get { return this.StringPropertyValue(this.Model.AuthPrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthPrenomProperty, value); }
		}

		public string AuthQualite
		{
			get { return this.StringPropertyValue(this.Model.AuthQualiteProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthQualiteProperty, value); }
		}

		public string AuthRappelMotif
		{
			get { return this.StringPropertyValue(this.Model.AuthRappelMotifProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthRappelMotifProperty, value); }
		}

		public string AuthFaitA
		{
			get { return this.StringPropertyValue(this.Model.AuthFaitAProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthFaitAProperty, value); }
		}

		public UbiDate AuthFaitLe
		{
			get { return this.DatePropertyValue(this.Model.AuthFaitLeProperty); }
			set { this.SetDatePropertyValue(this.Model.AuthFaitLeProperty, value); }
		}

		public string AuthPersonneAJoindre
		{
			get { return this.StringPropertyValue(this.Model.AuthPersonneAJoindreProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthPersonneAJoindreProperty, value); }
		}

		public string AuthTelephone
		{
			get { return this.StringPropertyValue(this.Model.AuthTelephoneProperty); }
			set { this.SetStringPropertyValue(this.Model.AuthTelephoneProperty, value); }
		}

		/// <summary>
		/// The only non-nullable id here: it is read with GuidPropertyValue, while the other ids
		/// use the nullable accessors.
		/// </summary>
		public System.Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		/// <summary>
		/// Nullable id read with NullableGuidPropertyValue; the setter passes the nullable value
		/// straight to SetGuidPropertyValue. The same holds for the other nullable ids below.
		/// </summary>
		public System.Guid? IdAGIRC
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAGIRCProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAGIRCProperty, value); }
		}

		public System.Guid? IdARRCO
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdARRCOProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdARRCOProperty, value); }
		}

		public System.Guid? IdCaisseRegimeSpecialSS
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCaisseRegimeSpecialSSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCaisseRegimeSpecialSSProperty, value); }
		}

		public System.Guid? IdAutreCaisse
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAutreCaisseProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAutreCaisseProperty, value); }
		}

		public System.Guid? IdMotifRuptureContrat
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdMotifRuptureContratProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMotifRuptureContratProperty, value); }
		}

		public System.Guid? IdOrganismeRecouvrement
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdOrganismeRecouvrementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeRecouvrementProperty, value); }
		}

		/// <summary>
		/// Object form of the person link, read with GetPropertyValue and cast to ISalarie;
		/// CodeSalarie reads through it.
		/// </summary>
		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		/// <summary>
		/// Child primes, read from the collection slot PrimesProperty.
		/// </summary>
		public UbiList<IAttestationASSEDICPrime> Primes
		{
			get { return (UbiList<IAttestationASSEDICPrime>) this.CollectionPropertyValue(this.Model.PrimesProperty); }
		}

		/// <summary>
		/// Searches the prime model's SecondaryKey with (this attestation's InstanceId, numero) and
		/// returns the first match, so prime numbers are matched only together with this
		/// attestation's id.
		/// </summary>
		public IAttestationASSEDICPrime GetFromPrimes(int numero)
		{
			return (IAttestationASSEDICPrime)World.DeclarationASSEDICModel.AttestationASSEDICPrimeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, numero);
		}

		public UbiList<IAttestationASSEDICSalaire> Salaires
		{
			get { return (UbiList<IAttestationASSEDICSalaire>) this.CollectionPropertyValue(this.Model.SalairesProperty); }
		}

		/// <summary>
		/// Same lookup shape as GetFromPrimes, but on the salaire model's SecondaryKey.
		/// </summary>
		public IAttestationASSEDICSalaire GetFromSalaires(int numero)
		{
			return (IAttestationASSEDICSalaire)World.DeclarationASSEDICModel.AttestationASSEDICSalaireModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, numero);
		}

		/// <summary>
		/// Object form of the recovery organisme, kept in its own slot apart from
		/// IdOrganismeRecouvrement and the read-only EmplOrganismeRecouvrement text.
		/// </summary>
		public IOrganisme OrganismeRecouvrement
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.OrganismeRecouvrementProperty); }
			set { this.SetPropertyValue(this.Model.OrganismeRecouvrementProperty, value); }
		}

		public IOrganisme ARRCO
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.ARRCOProperty); }
			set { this.SetPropertyValue(this.Model.ARRCOProperty, value); }
		}

		public IOrganisme AGIRC
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.AGIRCProperty); }
			set { this.SetPropertyValue(this.Model.AGIRCProperty, value); }
		}

		/// <summary>
		/// Object slot whose name differs from IdAutreCaisse and SalCodeAutresCaisses; each of the
		/// three is read from its own model property.
		/// </summary>
		public IOrganisme AutreCRC
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.AutreCRCProperty); }
			set { this.SetPropertyValue(this.Model.AutreCRCProperty, value); }
		}

		public IMotifRuptureContrat MotifRuptureContrat
		{
			get { return (IMotifRuptureContrat) this.GetPropertyValue(this.Model.MotifRuptureContratProperty); }
			set { this.SetPropertyValue(this.Model.MotifRuptureContratProperty, value); }
		}

		/// <summary>
		/// Typed view of the creating factory, giving every accessor above its
		/// AttestationASSEDICModel property descriptor.
		/// </summary>
		private new AttestationASSEDICModel Model
		{
			get { return (AttestationASSEDICModel) this.GetFactory(); }
		}
	}
}
