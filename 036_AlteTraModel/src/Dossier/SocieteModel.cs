/*
 * Describes the Societe entity to the Valdera metamodel. The constructor creates one UbiProperty
 * per field, and each domain fixes the field's type, bound or enum. Flags such as Required, KeyEtc
 * and RestrictingProperty are added, along with default values and links to related entities
 * through string-named domains and index expressions. It then sets entity-level state such as the
 * table name and the create, update and delete services. Every property field is readonly and
 * assigned only in the constructor, so the later steps that read them (property references, domain
 * parameter names, GDPR registration) must run after all assignments. A schema-patch pair compares
 * the stored metamodel version with the current one and, when the stored one is older, corrects
 * the company record in separate transactions.
 */
namespace AlteTra.Model.Dossier
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Resources;
	using System.ComponentModel;

	using Valdera.Script;

	using Valdera.Kernel;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Sql;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta.Information;

	using Valdera.Security.Model;

	using Sage.Shared.Core;
	using Sage.Common.Tools;
	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;
	using AlteTra.CalculsDADSU;
	using AlteTra.GenerationCOPLAT;

	using AlteTra.Model.DeclarationDSN;

	/// <summary>Model for 'Societe'.</summary>
	[Serializable]
	public abstract class
		SocieteModel : PaieTransactableModel
	{
		/// <summary>Meta model for 'NbHeuresTravailleesJour'.</summary>
		public readonly UbiProperty NbHeuresTravailleesJourProperty;
		/// <summary>Meta model for 'IdEtablissementPrincipal'.</summary>
		public readonly UbiProperty IdEtablissementPrincipalProperty;
		/// <summary>Meta model for 'DecimalesBase'.</summary>
		public readonly UbiProperty DecimalesBaseProperty;
		/// <summary>Meta model for 'DecimalesTaux'.</summary>
		public readonly UbiProperty DecimalesTauxProperty;
		/// <summary>Meta model for 'DecimalesMontant'.</summary>
		public readonly UbiProperty DecimalesMontantProperty;
		/// <summary>Meta model for 'DecimalesVariable'.</summary>
		public readonly UbiProperty DecimalesVariableProperty;
		/// <summary>Meta model for 'AnneePaie'.</summary>
		public readonly UbiProperty AnneePaieProperty;
		/// <summary>Meta model for 'MoisPaie'.</summary>
		public readonly UbiProperty MoisPaieProperty;
		/// <summary>Meta model for 'IdRubriqueSubrogation'.</summary>
		public readonly UbiProperty IdRubriqueSubrogationProperty;
		/// <summary>Meta model for 'Code'.</summary>
		public readonly UbiProperty CodeProperty;
		/// <summary>Meta model for 'GestionVersionsActive'.</summary>
		public readonly UbiProperty GestionVersionsActiveProperty;
		/// <summary>Meta model for 'DefautSalarieValide'.</summary>
		public readonly UbiProperty DefautSalarieValideProperty;
		/// <summary>Meta model for 'AnneeHistoriques'.</summary>
		public readonly UbiProperty AnneeHistoriquesProperty;
		/// <summary>Meta model for 'Notes'.</summary>
		public readonly UbiProperty NotesProperty;
		/// <summary>Meta model for 'AFaire'.</summary>
		public readonly UbiProperty AFaireProperty;
		/// <summary>Meta model for 'IdMontantSoustraitNetAPayer'.</summary>
		public readonly UbiProperty IdMontantSoustraitNetAPayerProperty;
		/// <summary>Meta model for 'Version'.</summary>
		public readonly UbiProperty VersionProperty;
		/// <summary>Meta model for 'DatePremierePaieReelle'.</summary>
		public readonly UbiProperty DatePremierePaieReelleProperty;
		/// <summary>Meta model for 'DateCreationDossier'.</summary>
		public readonly UbiProperty DateCreationDossierProperty;
		/// <summary>Meta model for 'StatutAssistance'.</summary>
		public readonly UbiProperty StatutAssistanceProperty;
		/// <summary>Meta model for 'RaisonAbandon'.</summary>
		public readonly UbiProperty RaisonAbandonProperty;
		/// <summary>Meta model for 'AccesClientDesactive'.</summary>
		public readonly UbiProperty AccesClientDesactiveProperty;
		/// <summary>Meta model for 'MigreCiel'.</summary>
		public readonly UbiProperty MigreCielProperty;
		/// <summary>Meta model for 'RapportMigrationInterne'.</summary>
		public readonly UbiProperty RapportMigrationInterneProperty;
		/// <summary>Meta model for 'RapportMigrationExterne'.</summary>
		public readonly UbiProperty RapportMigrationExterneProperty;
		/// <summary>Meta model for 'ActivationModelesSaisieCiel'.</summary>
		public readonly UbiProperty ActivationModelesSaisieCielProperty;
		/// <summary>Meta model for 'IdEtablissementPayeurVirement'.</summary>
		public readonly UbiProperty IdEtablissementPayeurVirementProperty;
		/// <summary>Meta model for 'DateDebutReprise'.</summary>
		public readonly UbiProperty DateDebutRepriseProperty;
		/// <summary>Meta model for 'DateFinReprise'.</summary>
		public readonly UbiProperty DateFinRepriseProperty;
		/// <summary>Meta model for 'DUCSSalairesDeclaresEDI'.</summary>
		public readonly UbiProperty DUCSSalairesDeclaresEDIProperty;
		/// <summary>Meta model for 'DADSUDecoupageActive'.</summary>
		public readonly UbiProperty DADSUDecoupageActiveProperty;
		/// <summary>Meta model for 'DADSUNumeroOrdreAED'.</summary>
		public readonly UbiProperty DADSUNumeroOrdreAEDProperty;
		/// <summary>Meta model for 'ComptabiliteUtilisee'.</summary>
		public readonly UbiProperty ComptabiliteUtiliseeProperty;
		/// <summary>Meta model for 'DADSUEnvoiNonStocke'.</summary>
		public readonly UbiProperty DADSUEnvoiNonStockeProperty;
		/// <summary>Meta model for 'DADSUControleGenerationEnvoiDesactive'.</summary>
		public readonly UbiProperty DADSUControleGenerationEnvoiDesactiveProperty;
		/// <summary>Meta model for 'AEDControleEnvoiDesactive'.</summary>
		public readonly UbiProperty AEDControleEnvoiDesactiveProperty;
		/// <summary>Meta model for 'DADSUControleSiret'.</summary>
		public readonly UbiProperty DADSUControleSiretProperty;
		/// <summary>Meta model for 'DADSUForceAEDNormePrecedente'.</summary>
		public readonly UbiProperty DADSUForceAEDNormePrecedenteProperty;
		/// <summary>Meta model for 'CICETauxCredit'.</summary>
		public readonly UbiProperty CICETauxCreditProperty;
		/// <summary>Meta model for 'CICETauxSupplementaireBTP'.</summary>
		public readonly UbiProperty CICETauxSupplementaireBTPProperty;
		/// <summary>Meta model for 'DADSUSMICHoraires'.</summary>
		public readonly UbiProperty DADSUSMICHorairesProperty;
		/// <summary>Meta model for 'CICEDesactiveBTP'.</summary>
		public readonly UbiProperty CICEDesactiveBTPProperty;
		/// <summary>Meta model for 'DADSUActiveLecturePrecedente'.</summary>
		public readonly UbiProperty DADSUActiveLecturePrecedenteProperty;
		/// <summary>Meta model for 'DSNEntrepriseMixte'.</summary>
		public readonly UbiProperty DSNEntrepriseMixteProperty;
		/// <summary>Meta model for 'DSNNumeroOrdre'.</summary>
		public readonly UbiProperty DSNNumeroOrdreProperty;
		/// <summary>Meta model for 'MSAModeLUCEA'.</summary>
		public readonly UbiProperty MSAModeLUCEAProperty;
		/// <summary>Meta model for 'MSASiretPE41'.</summary>
		public readonly UbiProperty MSASiretPE41Property;
		/// <summary>Meta model for 'DSNForceNormeCourante'.</summary>
		public readonly UbiProperty DSNForceNormeCouranteProperty;
		/// <summary>Meta model for 'MSAAvecPE32'.</summary>
		public readonly UbiProperty MSAAvecPE32Property;
		/// <summary>Meta model for 'DSNActive'.</summary>
		public readonly UbiProperty DSNActiveProperty;
		/// <summary>Meta model for 'MSACodeMSAEmission'.</summary>
		public readonly UbiProperty MSACodeMSAEmissionProperty;
		/// <summary>Meta model for 'CICEDecalageSMIC'.</summary>
		public readonly UbiProperty CICEDecalageSMICProperty;
		/// <summary>Meta model for 'ActivationBulletin48'.</summary>
		public readonly UbiProperty ActivationBulletin48Property;
		/// <summary>Meta model for 'VersionDSNSouhaitee'.</summary>
		public readonly UbiProperty VersionDSNSouhaiteeProperty;
		/// <summary>Meta model for 'DemandeActivation'.</summary>
		public readonly UbiProperty DemandeActivationProperty;
		/// <summary>Meta model for 'DSNForcePhase3'.</summary>
		public readonly UbiProperty DSNForcePhase3Property;
		/// <summary>Meta model for 'DSNNetEntrepriseNom'.</summary>
		public readonly UbiProperty DSNNetEntrepriseNomProperty;
		/// <summary>Meta model for 'DSNNetEntreprisePrenom'.</summary>
		public readonly UbiProperty DSNNetEntreprisePrenomProperty;
		/// <summary>Meta model for 'DSNNetEntrepriseSiret'.</summary>
		public readonly UbiProperty DSNNetEntrepriseSiretProperty;
		/// <summary>Meta model for 'DSNNetEntrepriseParDossier'.</summary>
		public readonly UbiProperty DSNNetEntrepriseParDossierProperty;
		/// <summary>Meta model for 'DSNNetEntrepriseOriginePaie'.</summary>
		public readonly UbiProperty DSNNetEntrepriseOriginePaieProperty;
		/// <summary>Meta model for 'UI_DSNNetEntrepriseParUtilisateur'.</summary>
		public readonly UbiProperty UI_DSNNetEntrepriseParUtilisateurProperty;
		/// <summary>Meta model for 'VersionDSNActive'.</summary>
		public readonly UbiProperty VersionDSNActiveProperty;
		/// <summary>Meta model for 'SaisieEvpOuverte'.</summary>
		public readonly UbiProperty SaisieEvpOuverteProperty;
		/// <summary>Meta model for 'DsnEnvoyee'.</summary>
		public readonly UbiProperty DsnEnvoyeeProperty;
		/// <summary>Meta model for 'DSNForceCT2018'.</summary>
		public readonly UbiProperty DSNForceCT2018Property;
		/// <summary>Meta model for 'ImpressionBulletinClarifie'.</summary>
		public readonly UbiProperty ImpressionBulletinClarifieProperty;
		/// <summary>Meta model for 'SuiviEDIActive'.</summary>
		public readonly UbiProperty SuiviEDIActiveProperty;
		/// <summary>Meta model for 'StatutPASStocke'.</summary>
		public readonly UbiProperty StatutPASStockeProperty;
		/// <summary>Meta model for 'StatutPAS'.</summary>
		public readonly UbiProperty StatutPASProperty;
		/// <summary>Meta model for 'DSNNormeCT'.</summary>
		public readonly UbiProperty DSNNormeCTProperty;
		/// <summary>Meta model for 'DSNStatutPAS'.</summary>
		public readonly UbiProperty DSNStatutPASProperty;
		/// <summary>Meta model for 'DSNStatutPASTest'.</summary>
		public readonly UbiProperty DSNStatutPASTestProperty;
		/// <summary>Meta model for 'PayslipModelService'.</summary>
		public readonly UbiProperty PayslipModelServiceProperty;
		/// <summary>Meta model for 'Logo'.</summary>
		public readonly UbiProperty LogoProperty;
		/// <summary>Meta model for 'LogoBase64'.</summary>
		public readonly UbiProperty LogoBase64Property;
		/// <summary>Meta model for 'ImpressionBulletinTriParEtablissement'.</summary>
		public readonly UbiProperty ImpressionBulletinTriParEtablissementProperty;
		/// <summary>Meta model for 'ImpressionBulletinTriParNomNaissance'.</summary>
		public readonly UbiProperty ImpressionBulletinTriParNomNaissanceProperty;
		/// <summary>Meta model for 'DateDernierAppelCrm'.</summary>
		public readonly UbiProperty DateDernierAppelCrmProperty;
		/// <summary>Meta model for 'DateDerniereConnexion'.</summary>
		public readonly UbiProperty DateDerniereConnexionProperty;
		/// <summary>Meta model for 'DateConsentementEnvoiBulletinParMail'.</summary>
		public readonly UbiProperty DateConsentementEnvoiBulletinParMailProperty;
		/// <summary>Meta model for 'DSNActiveLecturePrecedente'.</summary>
		public readonly UbiProperty DSNActiveLecturePrecedenteProperty;
		/// <summary>Meta model for 'DSNEtablissementsRepriseDonnees'.</summary>
		public readonly UbiProperty DSNEtablissementsRepriseDonneesProperty;
		/// <summary>Meta model for 'DSNPASRAUNormeCT'.</summary>
		public readonly UbiProperty DSNPASRAUNormeCTProperty;
		/// <summary>Meta model for 'EnvoiFCTUActive'.</summary>
		public readonly UbiProperty EnvoiFCTUActiveProperty;
		/// <summary>Meta model for 'EnvoiAmorcageActive'.</summary>
		public readonly UbiProperty EnvoiAmorcageActiveProperty;
		/// <summary>Meta model for 'DADSUForcerEnvoiAED'.</summary>
		public readonly UbiProperty DADSUForcerEnvoiAEDProperty;
		/// <summary>Meta model for 'DSNDeclareMontantTPT'.</summary>
		public readonly UbiProperty DSNDeclareMontantTPTProperty;
		/// <summary>Meta model for 'DSNFermerGroupes'.</summary>
		public readonly UbiProperty DSNFermerGroupesProperty;
		/// <summary>Meta model for 'EtablissementPrincipal'.</summary>
		public readonly UbiProperty EtablissementPrincipalProperty;
		/// <summary>Meta model for 'SocieteProfil'.</summary>
		public readonly UbiProperty SocieteProfilProperty;
		/// <summary>Meta model for 'SocieteParametres'.</summary>
		public readonly UbiProperty SocieteParametresProperty;
		/// <summary>Meta model for 'RubriqueSubrogation'.</summary>
		public readonly UbiProperty RubriqueSubrogationProperty;
		/// <summary>Meta model for 'MontantSoustraitNetAPayer'.</summary>
		public readonly UbiProperty MontantSoustraitNetAPayerProperty;

		/// <summary>Construct instance of 'SocieteModel'.</summary>
		/// <param name="world">World metamodel.</param>
		/// <param name="type">Concrete type of instances.</param>
		/// <param name="name">Class name.</param>
		protected
			SocieteModel(
				 UbiBaseWorld world
				,Type type
				,string name
			)
			: base(
				 world
				,type
				,name
				,"Societe")
		{
			//
			// Instantiate properties.
			//
			NbHeuresTravailleesJourProperty =
				new UbiProperty(
					 this
					,"NbHeuresTravailleesJour"
					,UbiDecimal.Domain.Make(
						 10
						,2)
					,(UbiProperty.Flags.KeyEtc | UbiProperty.Flags.Required | UbiProperty.Flags.RestrictingProperty));
			//
			// Resultats
			//
			NbHeuresTravailleesJourProperty.SetIsResult();

			// Nullable GUID of the main establishment. EtablissementPrincipal, built near the end
			// of the constructor, resolves it through IEtablissement.IdxPrimaryKey, and its
			// reference to IPaieTransactable.InstanceId is set only after every property exists.
			IdEtablissementPrincipalProperty =
				new UbiProperty(
					 this
					,"IdEtablissementPrincipal"
					,UbiGuid.NullableDomain);

			// DecimalesBase
			DecimalesBaseProperty =
				new UbiProperty(
					 this
					,"DecimalesBase"
					,((UbiInteger.Domain)UbiInteger.Int32Domain).BoundedBy(
						 0
						,5)
					,UbiProperty.Flags.Required);
			//
			// Defaults
			//
			DecimalesBaseProperty.DefaultValue = 2;

			// DecimalesTaux
			DecimalesTauxProperty =
				new UbiProperty(
					 this
					,"DecimalesTaux"
					,((UbiInteger.Domain)UbiInteger.Int32Domain).BoundedBy(
						 0
						,5)
					,UbiProperty.Flags.Required);
			//
			// Defaults
			//
			DecimalesTauxProperty.DefaultValue = 2;

			// DecimalesMontant
			DecimalesMontantProperty =
				new UbiProperty(
					 this
					,"DecimalesMontant"
					,((UbiInteger.Domain)UbiInteger.Int32Domain).BoundedBy(
						 0
						,5)
					,UbiProperty.Flags.Required);
			//
			// Defaults
			//
			DecimalesMontantProperty.DefaultValue = 2;

			// DecimalesVariable
			DecimalesVariableProperty =
				new UbiProperty(
					 this
					,"DecimalesVariable"
					,((UbiInteger.Domain)UbiInteger.Int32Domain).BoundedBy(
						 0
						,5)
					,UbiProperty.Flags.Required);
			//
			// Defaults
			//
			DecimalesVariableProperty.DefaultValue = 2;

			// Required payroll year on the plain Int16 domain. Unlike the Decimales fields, no
			// BoundedBy narrows it, so any value from -32768 to 32767 passes the domain.
			AnneePaieProperty =
				new UbiProperty(
					 this
					,"AnneePaie"
					,UbiInteger.Int16Domain
					,UbiProperty.Flags.Required);

			// Payroll month limited to MoisEnum values. Every required enum in this model passes
			// false as the second MakeDomain argument, while DSNNormeCT and DSNPASRAUNormeCT,
			// which carry no Required flag, pass true.
			MoisPaieProperty =
				new UbiProperty(
					 this
					,"MoisPaie"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(MoisEnum)
						,false)
					,UbiProperty.Flags.Required);

			// Nullable GUID behind RubriqueSubrogation, which looks it up through
			// IRubrique.IdxPrimaryKey; its property reference is set later, with the other two Id
			// fields.
			IdRubriqueSubrogationProperty =
				new UbiProperty(
					 this
					,"IdRubriqueSubrogation"
					,UbiGuid.NullableDomain);

			// Required company code built with the three-argument string domain, whereas Version
			// and the optional text fields after it add the two booleans false and true.
			CodeProperty =
				new UbiProperty(
					 this
					,"Code"
					,UbiString.Domain.Make(
						 40
					 ,UbiString.Domain.CmpEnum.CI
					 ,UbiString.Domain.CharConstraintEnum.Any)
					,UbiProperty.Flags.Required);

			// Required boolean; like most booleans in this model, it gets no DefaultValue in this
			// constructor.
			GestionVersionsActiveProperty =
				new UbiProperty(
					 this
					,"GestionVersionsActive"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Required boolean on UbiBoolean.DefaultDomain, the same declaration pattern as
			// GestionVersionsActive just above.
			DefautSalarieValideProperty =
				new UbiProperty(
					 this
					,"DefautSalarieValide"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);
			
			// Second required Int16 year field, declared exactly like AnneePaie with no bound.
			AnneeHistoriquesProperty =
				new UbiProperty(
					 this
					,"AnneeHistoriques"
					,UbiInteger.Int16Domain
					,UbiProperty.Flags.Required);

			// Free-text memo with no flags; AFaire and RapportMigrationInterne use the same
			// UbiMemo.Domain.Make(true) domain.
			NotesProperty =
				new UbiProperty(
					 this
					,"Notes"
					,UbiMemo.Domain.Make(true));

			// Memo identical in domain and flags to Notes.
			AFaireProperty =
				new UbiProperty(
					 this
					,"AFaire"
					,UbiMemo.Domain.Make(true));

			// Nullable GUID behind MontantSoustraitNetAPayer, which looks up
			// ICumulVariable.IdxPrimaryKey with this value.
			IdMontantSoustraitNetAPayerProperty =
				new UbiProperty(
					 this
					,"IdMontantSoustraitNetAPayer"
					,UbiGuid.NullableDomain);

			// Optional text field. This five-argument string domain (CI, Any, false, true) is
			// reused by RaisonAbandon, the CICE and DADSU text fields, MSACodeMSAEmission, the DSN
			// net-entreprise texts and DSNEtablissementsRepriseDonnees, which differ only in the
			// first argument.
			VersionProperty =
				new UbiProperty(
					 this
					,"Version"
					,UbiString.Domain.Make(
						 40
					    ,UbiString.Domain.CmpEnum.CI
					    ,UbiString.Domain.CharConstraintEnum.Any
					    ,false
					    ,true));

			// Plain date with no flags. DateCreationDossier, DateDebutReprise and DateFinReprise
			// use the same UbiDate.DefaultDomain, while the CRM, connection and consent fields
			// further down use UbiTimestamp.
			DatePremierePaieReelleProperty =
				new UbiProperty(
					 this
					,"DatePremierePaieReelle"
					,UbiDate.DefaultDomain);

			DateCreationDossierProperty =
				new UbiProperty(
					 this
					,"DateCreationDossier"
					,UbiDate.DefaultDomain);

			// Required enum restricted to StatutAssistanceEnum values.
			StatutAssistanceProperty =
				new UbiProperty(
					 this
					,"StatutAssistance"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(StatutAssistanceEnum)
						,false)
					,UbiProperty.Flags.Required);
			

			// Optional text in the shared five-argument string domain, with 100 as its first
			// argument.
			RaisonAbandonProperty =
				new UbiProperty(
					 this
					,"RaisonAbandon"
					,UbiString.Domain.Make(
						 100
					    ,UbiString.Domain.CmpEnum.CI
					    ,UbiString.Domain.CharConstraintEnum.Any
					    ,false
					    ,true));
			

			// Required boolean with no default assigned in this constructor.
			AccesClientDesactiveProperty =
				new UbiProperty(
					 this
					,"AccesClientDesactive"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// MigreCiel 
			MigreCielProperty = 
				new UbiProperty(
					 this, 
					 "MigreCiel", 
					 UbiBoolean.DefaultDomain, 
					 UbiProperty.Flags.Required);

			// RapportMigrationInterne
			RapportMigrationInterneProperty =
				new UbiProperty(
					 this, 
					 "RapportMigrationInterne", 
					 UbiMemo.Domain.Make(true));

			// RapportMigrationExterne
			RapportMigrationExterneProperty =
				new UbiProperty(
					 this, 
					 "RapportMigrationExterne", 
					 UbiByteArray.Domain.Make(true));

			// ActivationModelesSaisieCiel
			ActivationModelesSaisieCielProperty =
				new UbiProperty(
					 this, 
					 "ActivationModelesSaisieCiel", 
					 UbiBoolean.DefaultDomain, 
					 UbiProperty.Flags.Required);


			// Nullable GUID stored as is; no navigation property or PropertyReferences entry is
			// built from it in this constructor.
			IdEtablissementPayeurVirementProperty =
				new UbiProperty(
					 this
					,"IdEtablissementPayeurVirement"
					,UbiGuid.NullableDomain);

			// DateDebutReprise 
			DateDebutRepriseProperty =
				new UbiProperty(
					 this
					,"DateDebutReprise"
					,UbiDate.DefaultDomain);

			// DateFinReprise 
			DateFinRepriseProperty =
				new UbiProperty(
					 this
					,"DateFinReprise"
					,UbiDate.DefaultDomain);

			// DUCSSalairesDeclaresEDI
			DUCSSalairesDeclaresEDIProperty =
				new UbiProperty(
					 this
					,"DUCSSalairesDeclaresEDI"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			//
			// Defaults
			//
			DUCSSalairesDeclaresEDIProperty.DefaultValue = true;

			// DADSUDecoupageActive
			DADSUDecoupageActiveProperty =
				new UbiProperty(
					 this
					,"DADSUDecoupageActive"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Nullable 32-bit integer made with MakeNullable on Int32Domain, so a missing value
			// stays distinct from zero; DSNNumeroOrdre is declared the same way.
			DADSUNumeroOrdreAEDProperty =
				new UbiProperty(
					 this
					,"DADSUNumeroOrdreAED"
					,UbiInteger.Int32Domain.MakeNullable());

			// Required enum restricted to ComptabiliteUtiliseeEnum values.
			ComptabiliteUtiliseeProperty =
				new UbiProperty(
					 this
					,"ComptabiliteUtilisee"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(ComptabiliteUtiliseeEnum)
						,false)
					,UbiProperty.Flags.Required);

			DADSUEnvoiNonStockeProperty =
				new UbiProperty(
					 this
					,"DADSUEnvoiNonStocke"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Required boolean; it and the two DADSU/AED flags around it get no default here.
			DADSUControleGenerationEnvoiDesactiveProperty =
				new UbiProperty(
					 this
					,"DADSUControleGenerationEnvoiDesactive"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			AEDControleEnvoiDesactiveProperty =
				new UbiProperty(
					 this
					,"AEDControleEnvoiDesactive"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// DADSUControleSiret
			DADSUControleSiretProperty =
				new UbiProperty(
					 this
					,"DADSUControleSiret"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);
			//
			// Defaults
			//
			DADSUControleSiretProperty.DefaultValue = true;

			// DADSUForceAEDNormePrecedente
			DADSUForceAEDNormePrecedenteProperty =
				new UbiProperty(
					 this
					,"DADSUForceAEDNormePrecedente"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);
			//
			// Defaults
			//
			DADSUForceAEDNormePrecedenteProperty.DefaultValue = true;

			// CICE credit rate kept as optional text rather than a numeric domain. The schema
			// patch for stores below metamodel version 96 hands the company to
			// PaieHelperObject.CorrigerProprietesCICETaux.
			CICETauxCreditProperty =
				new UbiProperty(
					 this
					,"CICETauxCredit"
					,UbiString.Domain.Make(
						 100
					    ,UbiString.Domain.CmpEnum.CI
					    ,UbiString.Domain.CharConstraintEnum.Any
					    ,false
					    ,true));

			// Same optional text domain and first argument as CICETauxCredit.
			CICETauxSupplementaireBTPProperty =
				new UbiProperty(
					 this
					,"CICETauxSupplementaireBTP"
					,UbiString.Domain.Make(
						 100
					    ,UbiString.Domain.CmpEnum.CI
					    ,UbiString.Domain.CharConstraintEnum.Any
					    ,false
					    ,true));

			// Stored as text in the shared optional string domain, not in a numeric domain.
			DADSUSMICHorairesProperty =
				new UbiProperty(
					 this
					,"DADSUSMICHoraires"
					,UbiString.Domain.Make(
						 100
					    ,UbiString.Domain.CmpEnum.CI
					    ,UbiString.Domain.CharConstraintEnum.Any
					    ,false
					    ,true));

			// Required boolean with no default.
			CICEDesactiveBTPProperty =
				new UbiProperty(
					 this
					,"CICEDesactiveBTP"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// DADSUActiveLecturePrecedente
			DADSUActiveLecturePrecedenteProperty =
				new UbiProperty(
					 this
					,"DADSUActiveLecturePrecedente"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// DSNEntrepriseMixte
			DSNEntrepriseMixteProperty =
				new UbiProperty(
					this
					, "DSNEntrepriseMixte"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			// DSNNumeroOrdre
			DSNNumeroOrdreProperty =
				new UbiProperty(
					 this
					,"DSNNumeroOrdre"
					,UbiInteger.Int32Domain.MakeNullable());

			// Required boolean; MSASiretPE41 and MSAAvecPE32 share this declaration pattern.
			MSAModeLUCEAProperty =
				new UbiProperty(
					 this
					,"MSAModeLUCEA"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			MSASiretPE41Property =
				new UbiProperty(
					 this
					,"MSASiretPE41"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Required boolean declared like DSNActive and the other DSN switches.
			DSNForceNormeCouranteProperty =
				new UbiProperty(
					 this
					, "DSNForceNormeCourante"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			// MSAAvecPE32 
			MSAAvecPE32Property =
				new UbiProperty(
					 this
					,"MSAAvecPE32"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			DSNActiveProperty =
				new UbiProperty(
					this
					, "DSNActive"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			// Optional text in the shared string domain with 100 as its first argument.
			MSACodeMSAEmissionProperty =
				new UbiProperty(
					 this
					,"MSACodeMSAEmission"
					,UbiString.Domain.Make(
						 100
					    ,UbiString.Domain.CmpEnum.CI
					    ,UbiString.Domain.CharConstraintEnum.Any
					    ,false
					    ,true));

			CICEDecalageSMICProperty =
				new UbiProperty(
					 this
					,"CICEDecalageSMIC"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Required boolean with no default in this constructor.
			ActivationBulletin48Property =
				new UbiProperty(
					 this
					,"ActivationBulletin48"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);
			
			// Requested DSN version as a required VersionDSN enum. VersionDSNActive uses the same
			// enum as a separate property, and DSNNormeCT is the variant built with true.
			VersionDSNSouhaiteeProperty =
				new UbiProperty(
					 this
					,"VersionDSNSouhaitee"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(VersionDSN)
						,false)
					,UbiProperty.Flags.Required);

			DemandeActivationProperty =
				new UbiProperty(
					 this
					,"DemandeActivation"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Uses the UbiProperty overload that takes a second string, here equal to the property
			// name. ImpressionBulletinClarifie, SuiviEDIActive, Logo, DateDernierAppelCrm and
			// DateDerniereConnexion use the same overload.
			DSNForcePhase3Property =
				new UbiProperty(
					 this
					,"DSNForcePhase3"
					,"DSNForcePhase3"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Name text that AddGdprProperties registers at GdprLevel.Level2, together with the
			// first-name and SIRET fields below.
			DSNNetEntrepriseNomProperty = new UbiProperty(
				this,
				"DSNNetEntrepriseNom",
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.Any, false, true));

			// Registered at GdprLevel.Level2 by AddGdprProperties.
			DSNNetEntreprisePrenomProperty = new UbiProperty(
				this,
				"DSNNetEntreprisePrenom",
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.Any, false, true));

			// The first argument 14 matches the 14-digit length of a SIRET number; this field is
			// also registered at GdprLevel.Level2.
			DSNNetEntrepriseSiretProperty = new UbiProperty(
				this,
				"DSNNetEntrepriseSiret",
				UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.Any, false, true));
			
			// Required boolean, as is DSNNetEntrepriseOriginePaie below.
			DSNNetEntrepriseParDossierProperty = new UbiProperty(
				this,
				"DSNNetEntrepriseParDossier",
				UbiBoolean.DefaultDomain,
				UbiProperty.Flags.Required);
			
			DSNNetEntrepriseOriginePaieProperty = new UbiProperty(
				this,
				"DSNNetEntrepriseOriginePaie",
				UbiBoolean.DefaultDomain,
				UbiProperty.Flags.Required);

			// Flagged KeyEtc and Required and marked as a result. Like DSNStatutPASTest, it lacks
			// the RestrictingProperty flag that NbHeuresTravailleesJour, StatutPAS and LogoBase64
			// carry.
			UI_DSNNetEntrepriseParUtilisateurProperty =
				new UbiProperty(
					 this
					,"UI_DSNNetEntrepriseParUtilisateur"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.KeyEtc | UbiProperty.Flags.Required);
			//
			// Resultats
			//
			UI_DSNNetEntrepriseParUtilisateurProperty.SetIsResult();
			
			// Active DSN version on the same VersionDSN enum domain as VersionDSNSouhaitee, but
			// stored separately.
			VersionDSNActiveProperty =
				new UbiProperty(
					 this
					,"VersionDSNActive"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(VersionDSN)
						,false)
					,UbiProperty.Flags.Required);

			// Required boolean with no default.
			SaisieEvpOuverteProperty =
				new UbiProperty(
					this
					,"SaisieEvpOuverte"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			// The only boolean here on UbiBoolean.NullableDomain and without Required, so it can
			// hold null besides true and false.
			DsnEnvoyeeProperty =
				new UbiProperty(
					 this
					,"DsnEnvoyee"
					,UbiBoolean.NullableDomain);

			DSNForceCT2018Property =
				new UbiProperty(
					 this
					,"DSNForceCT2018"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Two-name overload, required boolean, no default.
			ImpressionBulletinClarifieProperty =
				new UbiProperty(
					 this
					,"ImpressionBulletinClarifie"
					,"ImpressionBulletinClarifie"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// DefaultValue true is assigned right after creation. It is one of four booleans
			// defaulted to true, with DUCSSalairesDeclaresEDI, DADSUControleSiret and
			// DADSUForceAEDNormePrecedente.
			SuiviEDIActiveProperty =
				new UbiProperty(
					 this
					,"SuiviEDIActive"
					,"SuiviEDIActive"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);
			
			//
			// Defaults
			//
			SuiviEDIActiveProperty.DefaultValue = true;

			// StatutPASStocke, StatutPAS and DSNStatutPAS all use the StatutPAS enum. This one is
			// plainly Required and carries no result marking.
			StatutPASStockeProperty =
				new UbiProperty(
					 this
					,"StatutPASStocke"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(StatutPAS)
						,false)
					,UbiProperty.Flags.Required);

			// Result property on the same enum as StatutPASStocke, flagged KeyEtc, Required and
			// RestrictingProperty; SetIsResult runs right after it is created.
			StatutPASProperty =
				new UbiProperty(
					 this
					,"StatutPAS"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(StatutPAS)
						,false)
					,(UbiProperty.Flags.KeyEtc | UbiProperty.Flags.Required | UbiProperty.Flags.RestrictingProperty));
			//
			// Resultats
			//
			StatutPASProperty.SetIsResult();

			// Optional VersionDSN enum built with true and no flags. UserDefinedSchemaPatch
			// assigns null to it on the company record when upgrading from metamodel versions
			// below 124.
			DSNNormeCTProperty =
				new UbiProperty(
					 this
					,"DSNNormeCT"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(VersionDSN)
						,true));

			// Third property on the StatutPAS enum: required, not a result.
			DSNStatutPASProperty =
				new UbiProperty(
					 this
					,"DSNStatutPAS"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(StatutPAS)
						,false)
					,UbiProperty.Flags.Required);

			// Boolean result flagged KeyEtc and Required but not RestrictingProperty.
			DSNStatutPASTestProperty =
				new UbiProperty(
					 this
					,"DSNStatutPASTest"
					,UbiBoolean.DefaultDomain
					,(UbiProperty.Flags.KeyEtc | UbiProperty.Flags.Required));
			//
			// Resultats
			//
			DSNStatutPASTestProperty.SetIsResult();

			// Required boolean with no default.
			PayslipModelServiceProperty = new UbiProperty(
				this,
				"PayslipModelService",
				UbiBoolean.DefaultDomain,
				UbiProperty.Flags.Required);

			// Raw logo bytes on UbiByteArray.Domain.Make(true), the same domain as
			// RapportMigrationExterne, using the two-name overload.
			LogoProperty = new UbiProperty(
				 this
				,"Logo"
				,"Logo"
				,UbiByteArray.Domain.Make(true));

			// Text result next to Logo, flagged KeyEtc, Required and RestrictingProperty and
			// marked with SetIsResult; its string domain takes only three arguments.
			LogoBase64Property = new UbiProperty(
				 this
				,"LogoBase64"
				,UbiString.Domain.Make(
					0,
					UbiString.Domain.CmpEnum.CI,
					UbiString.Domain.CharConstraintEnum.Any
				)
				,(UbiProperty.Flags.KeyEtc | UbiProperty.Flags.Required | UbiProperty.Flags.RestrictingProperty));
			
			// Résultat
			LogoBase64Property.SetIsResult();

			// Independent required boolean; nothing in this model makes it exclusive with
			// ImpressionBulletinTriParNomNaissance.
			ImpressionBulletinTriParEtablissementProperty =
				new UbiProperty(
					 this
					,"ImpressionBulletinTriParEtablissement"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			ImpressionBulletinTriParNomNaissanceProperty =
				new UbiProperty(
					 this
					,"ImpressionBulletinTriParNomNaissance"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Timestamp rather than date, via the two-name overload; DateDerniereConnexion is
			// declared the same way.
			DateDernierAppelCrmProperty = new UbiProperty(
				this
				, "DateDernierAppelCrm"
				, "DateDernierAppelCrm"
				, UbiTimestamp.DefaultDomain);

			DateDerniereConnexionProperty = new UbiProperty(
				this
				, "DateDerniereConnexion"
				, "DateDerniereConnexion"
				, UbiTimestamp.DefaultDomain);

			// Timestamp built with the plain three-argument overload, unlike the two timestamps
			// above.
			DateConsentementEnvoiBulletinParMailProperty = new UbiProperty(
				this
				, "DateConsentementEnvoiBulletinParMail"
				, UbiTimestamp.DefaultDomain);

			// Required boolean with no default.
			DSNActiveLecturePrecedenteProperty = new UbiProperty(
				this,
				"DSNActiveLecturePrecedente",
				UbiBoolean.DefaultDomain,
				UbiProperty.Flags.Required);
            
			// Optional text in the shared string domain with 100 as its first argument.
			DSNEtablissementsRepriseDonneesProperty = new UbiProperty(
				this,
				"DSNEtablissementsRepriseDonnees",
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.Any, false, true));

			// Optional VersionPASRAU enum built with true and no flags, like DSNNormeCT.
			DSNPASRAUNormeCTProperty =
				new UbiProperty(
					 this
					,"DSNPASRAUNormeCT"
					,UbiCSharpEnum.Domain.MakeDomain(
						 typeof(VersionPASRAU)
						,true));

			// Required boolean; EnvoiAmorcageActive, DADSUForcerEnvoiAED, DSNDeclareMontantTPT and
			// DSNFermerGroupes below follow the same pattern.
			EnvoiFCTUActiveProperty =
				new UbiProperty(
					this
					, "EnvoiFCTUActive"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			EnvoiAmorcageActiveProperty =
				new UbiProperty(
					this
					, "EnvoiAmorcageActive"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			DADSUForcerEnvoiAEDProperty = new UbiProperty(
				this,
				"DADSUForcerEnvoiAED",
				UbiBoolean.DefaultDomain,
				UbiProperty.Flags.Required);

			DSNDeclareMontantTPTProperty =
				new UbiProperty(
					this
					, "DSNDeclareMontantTPT"
					, UbiBoolean.DefaultDomain
					, UbiProperty.Flags.Required);

			DSNFermerGroupesProperty =
				new UbiProperty(
					 this
					,"DSNFermerGroupes"
					,UbiBoolean.DefaultDomain
					,UbiProperty.Flags.Required);

			// Forward link to the main establishment. The target interface is named by string
			// through UbiDomainThunk, and the expression looks it up with
			// IEtablissement.IdxPrimaryKey on IdEtablissementPrincipal. Only RestrictingProperty
			// is flagged, not Required.
			EtablissementPrincipalProperty =
				new UbiProperty(
					 this
					,"EtablissementPrincipal"
					,new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement")
					,"IEtablissement.IdxPrimaryKey(IdEtablissementPrincipal)"
					,UbiProperty.Flags.RestrictingProperty);

			// Reverse link: ISocieteProfil.IdxSociete is queried with this record's InstanceId, so
			// the profile holds the company key rather than the reverse. It is flagged
			// InverseOfRestrictingProperty and Required.
			SocieteProfilProperty =
				new UbiProperty(
					 this
					,"SocieteProfil"
					,new UbiDomainThunk("AlteTra.Model.Dossier.ISocieteProfil")
					,"ISocieteProfil.IdxSociete(InstanceId)"
					,(UbiProperty.Flags.InverseOfRestrictingProperty | UbiProperty.Flags.Required));

			// Same reverse pattern as SocieteProfil, through
			// ISocieteParametres.IdxSociete(InstanceId).
			SocieteParametresProperty =
				new UbiProperty(
					 this
					,"SocieteParametres"
					,new UbiDomainThunk("AlteTra.Model.Dossier.ISocieteParametres")
					,"ISocieteParametres.IdxSociete(InstanceId)"
					,(UbiProperty.Flags.InverseOfRestrictingProperty | UbiProperty.Flags.Required));

			// Forward link to IRubrique in the AlteTra.Model.PlanPaie namespace, keyed by
			// IdRubriqueSubrogation.
			RubriqueSubrogationProperty =
				new UbiProperty(
					 this
					,"RubriqueSubrogation"
					,new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique")
					,"IRubrique.IdxPrimaryKey(IdRubriqueSubrogation)"
					,UbiProperty.Flags.RestrictingProperty);

			// Forward link to ICumulVariable, keyed by IdMontantSoustraitNetAPayer.
			MontantSoustraitNetAPayerProperty =
				new UbiProperty(
					 this
					,"MontantSoustraitNetAPayer"
					,new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumulVariable")
					,"ICumulVariable.IdxPrimaryKey(IdMontantSoustraitNetAPayer)"
					,UbiProperty.Flags.RestrictingProperty);

			// Assign remaining model state.
			IsEntity = true;

			// Create, delete and update services are all switched on together for this entity.
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;

			//
			// Property reference
			//
			IdEtablissementPrincipalProperty.PropertyReferences =
				new UbiPropertyThunk[] 
				{
					new UbiPropertyThunk(
						WorldObject
						,"IPaieTransactable"
						,"InstanceId")
				};

			// Like IdEtablissementPrincipal just above, this gets a one-element UbiPropertyThunk
			// array naming IPaieTransactable.InstanceId by string through WorldObject.
			IdRubriqueSubrogationProperty.PropertyReferences =
				new UbiPropertyThunk[] 
				{
					new UbiPropertyThunk(
						WorldObject
						,"IPaieTransactable"
						,"InstanceId")
				};

			// Last of the three references. These must follow property creation because the
			// readonly fields are null until assigned.
			IdMontantSoustraitNetAPayerProperty.PropertyReferences =
				new UbiPropertyThunk[] 
				{
					new UbiPropertyThunk(
						WorldObject
						,"IPaieTransactable"
						,"InstanceId")
				};

			// Set before the four DomainParameterName assignments that follow.
			DefinesAtLeastOneDomainParameter = true;

			//
			// Property domain parameter name
			//
			DecimalesBaseProperty.DomainParameterName = "DecimalBase";
			// Parameter names drop the "es" of the property names, so DecimalesTaux is published
			// as DecimalTaux and lookups must use that spelling. All four Decimales properties are
			// bounded 0 to 5 with default 2.
			DecimalesTauxProperty.DomainParameterName = "DecimalTaux";
			DecimalesMontantProperty.DomainParameterName = "DecimalMontant";
			DecimalesVariableProperty.DomainParameterName = "DecimalVariable";
			
			// Matches the class name "Societe" passed as the last argument to the base
			// constructor.
			TableName = "Societe";
			CanHaveFactoryPatcher = false;

			// Runs after every property field is assigned. The override reads the three
			// DSNNetEntreprise fields, which would still be null if this call moved earlier.
			AddGdprProperties();
			// Called last, so code placed in ConstructorUserCode sees the finished model.
			ConstructorUserCode();
		}
		/// <summary>
		/// Extends the base list rather than replacing it: base entries are added first, then the
		/// three net-entreprise identity fields at Level2. Because the constructor calls it, it
		/// relies on those fields already being set.
		/// </summary>
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(DSNNetEntrepriseNomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(DSNNetEntreprisePrenomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(DSNNetEntrepriseSiretProperty, GdprLevel.Level2));
		}

		/// <summary>Create a new collection containing item of this type.</summary>
		/// <returns>Empty collection.</returns>
		public UbiList<ISociete>
		NewCollection()
		{
			// Typed wrapper over the base factory; the cast throws InvalidCastException if the
			// base returns anything other than a UbiList<ISociete>.
			return (UbiList<ISociete>)base.NewCollection();
		}
		public override UbiCollection
		NewCollection(
			 object[] contents
			,UbiExpression[] sortExpressions
			,int sortBits
			,object[] restrictingValues
			,bool readOnly)
		{
			// Builds the typed list, passing this model plus the contents, sort expressions, sort
			// bits, restricting values and read-only flag unchanged.
			return new UbiList<ISociete>(
				 this
				,contents
				,sortExpressions
				,sortBits
				,restrictingValues
				,readOnly);
		}

		/// <summary>Registration key for 'ISociete'
		/// object type.</summary>
		/// <returns>Registered object type key.</returns>
		protected override string
		GetDefaultRegistrationKey()
		{
			// Full interface name, in the same dotted form used for the UbiDomainThunk targets in
			// this model.
			return "AlteTra.Model.Dossier.ISociete";
		}

		public override ResourceManager
		GetResourceManager()
		{
			// Localized strings for this model come from DossierBaseStrings.
			return DossierBaseStrings.ResourceManager;
		}

		protected override bool
		DefinesUserDefinedSchemaPatch(
			 IUbiInformation fromInfo
		)
		{
			// True only when the stored metamodel version is lower than the current one. For
			// example, stored 110 against current 125 gives true and triggers
			// UserDefinedSchemaPatch, while equal versions give false.
			return fromInfo.VelnefenMetaModelVersion <
				WorldObject.VelnefenMetaModelVersion;
		}

		protected override void
		UserDefinedSchemaPatch(
			 IUbiInformation fromInfo
			,UbiSqlConnection cnx
			,UbiCache cache
			,string tableName
			,IList<string> sqlCommands
		)
		{
			// The base patch runs first, before any data correction below.
			base.UserDefinedSchemaPatch(
				 fromInfo
				,cnx
				,cache
				,tableName
				,sqlCommands);

			// Explicit cast: a main manager that is not an IPaieMainManager throws
			// InvalidCastException here, before any correction runs.
			var manager = (IPaieMainManager)cache.MainManager;

			// Thresholds are checked independently rather than with else-if, so an old store gets
			// every step that applies, in order. Coming from 95 runs the CICE step, the flag step
			// when needed, and the norm step; from 100 the CICE step is skipped; from 124 on, none
			// run.
			if (fromInfo.VelnefenMetaModelVersion < 96)
			{
				// Each correction has its own UbiTransactionScope and commits before the next one
				// opens.
				using (var tx = new UbiTransactionScope(manager))
				{
					// Works on the single company record reached through
					// manager.DossierManager.Societe.
					PaieHelperObject.CorrigerProprietesCICETaux(manager.DossierManager.Societe);
					// Commit is the last statement in the scope, so it is reached only if the
					// correction did not throw.
					tx.Commit();
				}
			}

			// Writes only when the flag is still false, so a value that is already true opens no
			// transaction.
			if (fromInfo.VelnefenMetaModelVersion < 111 && !manager.DossierManager.Societe.DADSUForceAEDNormePrecedente)
			{
				using (var tx = new UbiTransactionScope(manager))
				{
					// Brings stored records in line with the DefaultValue true given to this
					// property in the constructor.
					manager.DossierManager.Societe.DADSUForceAEDNormePrecedente = true;
					tx.Commit();
				}
			}

			if (fromInfo.VelnefenMetaModelVersion < 124)
			{
				using (var tx = new UbiTransactionScope(manager))
				{
					// Clears DSNNormeCT on the company record; its domain is the VersionDSN one
					// built with true.
					manager.DossierManager.Societe.DSNNormeCT = null;
					// Reached only if the assignment above did not throw.
					tx.Commit();
				}
			}
		}

		private void
		ConstructorUserCode()
		{
		}
	}

}
