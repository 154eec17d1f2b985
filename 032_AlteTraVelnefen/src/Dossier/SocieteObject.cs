/*
 * Holds the settings of a Societe object on top of PaieObject. They include the decimal counts,
 * the current pay year and month, flags for DSN, DADSU, MSA, CICE and printing, several
 * timestamps, and links to the main establishment, profile, parameters, a rubrique and a cumul.
 * Plain settings go through the SocieteModel descriptors fetched with GetFactory. The methods work
 * differently: they ask MainManager's DSN and dossier managers and scan every DSN ancestor,
 * monthly DSN or establishment on each call, so their cost grows with those counts. Instances come
 * only from the nested Factory through the private constructor.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class SocieteObject : AlteTra.Velnefen.Main.PaieObject, ISociete
	{
		/// <summary>
		/// Raw bytes held by the model; a null logo is allowed, and LogoBase64 copes with it.
		/// </summary>
		public byte[] Logo
		{
			get { return (byte[])this.GetPropertyValue(((SocieteModel)this.GetFactory()).LogoProperty); }
			set { this.SetPropertyValue(((SocieteModel)this.GetFactory()).LogoProperty, value); }
		}

		/// <summary>
		/// Raw bytes, kept apart from the string RapportMigrationInterne.
		/// </summary>
		public byte[] RapportMigrationExterne
		{
			get { return (byte[])this.GetPropertyValue(((SocieteModel)this.GetFactory()).RapportMigrationExterneProperty); }
			set { this.SetPropertyValue(((SocieteModel)this.GetFactory()).RapportMigrationExterneProperty, value); }
		}

		/// <summary>
		/// Builds a new SocieteHelperObject on every call and hands the error container over by
		/// reference, so the helper may replace the container itself.
		/// </summary>
		public void InitialiseRapportMigrationInterne(ref UbiErrorContainer errors)
		{
			new SocieteHelperObject(this).InitialiseRapportMigrationInterne(ref errors);
		}

		/// <summary>
		/// Scans all DSN ancestors from the manager, with three null filters, and stops at the
		/// first one whose status is Envoyee. No DSN, or none sent, gives false.
		/// </summary>
		public bool DsnDejaEnvoyee()
		{
			foreach (IDSNAncetre dsn in MainManager.DeclarationDSNManager.GetDSNAncetres(null, null, null))
				if (dsn.Statut == StatutDSN.Envoyee)
					return true;
			return false;
		}

		/// <summary>
		/// Same scan as DsnDejaEnvoyee, but a sent DSN only counts when its Version is at least
		/// P03V01. The comparison uses the enum's order, so any later member also counts.
		/// </summary>
		public bool DsnPhase3DejaEnvoyee()
		{
			foreach (IDSNAncetre dsn in MainManager.DeclarationDSNManager.GetDSNAncetres(null, null, null))
				if (dsn.Statut == StatutDSN.Envoyee && dsn.Version >= VersionDSN.P03V01)
					return true;
			return false;
		}

		/// <summary>
		/// Scans every establishment from the dossier manager and adds one line per incomplete one,
		/// as code, " : " and that establishment's own message. When no establishment is incomplete
		/// the builder stays empty and null is returned, never an empty string.
		/// </summary>
		public string GetMessageIncomplet()
		{
			// The company is incomplete through its establishments: their messages, one after the other.
			System.Text.StringBuilder message = new System.Text.StringBuilder();
			foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
				if (etablissement.IsIncomplet())
					message.AppendLine(etablissement.Code + " : " + etablissement.GetMessageIncomplet());
			return message.Length == 0 ? null : message.ToString();
		}

		/// <summary>
		/// Replaces each "\r\n" pair with an HTML break. AppendLine writes Environment.NewLine, so
		/// it only matches where the line ending is "\r\n". A null message stays null.
		/// </summary>
		public string GetMessageIncompletHtml()
		{
			string message = GetMessageIncomplet();
			return message == null ? null : message.Replace("\r\n", "<br />");
		}

		/// <summary>
		/// Only forwards to ReadDomainParameters.
		/// </summary>
		public void InitDomainParameters()
		{
			ReadDomainParameters();
		}

		/// <summary>
		/// Without a date, the answer is the stored StatutPAS. With a date, it is the StatutPAS of
		/// the first monthly DSN found whose date falls in the same year and month; the day is
		/// ignored. Example: a date in March and a monthly DSN dated any day in March of the same
		/// year return that DSN's status. DSNs with a null date are skipped, and when none matches
		/// the method falls back to StatutPAS.
		/// </summary>
		public StatutPAS GetStatutPASByDate(UbiDate date = null)
		{
			// At a given date, the PAS status of that month's monthly DSN when there is one; otherwise the file's.
			if (date != null)
				foreach (IDSNMensuelle dsn in MainManager.DeclarationDSNManager.GetAllDSNMensuelles())
					if (dsn.Date != null && dsn.Date.Year == date.Year && dsn.Date.Month == date.Month)
						return dsn.StatutPAS;
			return StatutPAS;
		}

		[Serializable()]
		public new sealed partial class Factory : SocieteModel
		{
			/// <summary>
			/// Registers the concrete type and interface name, then builds Context from the
			/// finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SocieteObject), "ISociete")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SocieteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SocieteModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private SocieteObject(SocieteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read-only here; this class offers no setter for it.
		/// </summary>
		public decimal NbHeuresTravailleesJour
		{
			get { return this.DecimalPropertyValue(this.Model.NbHeuresTravailleesJourProperty); }
		}

		/// <summary>
		/// The value is read through GetPropertyValue and cast to a nullable Guid, so null means no
		/// main establishment id.
		/// </summary>
		public Nullable<Guid> IdEtablissementPrincipal
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdEtablissementPrincipalProperty); }
			set { this.SetPropertyValue(this.Model.IdEtablissementPrincipalProperty, value); }
		}

		/// <summary>
		/// The four decimal counts are plain ints with no range check in this class.
		/// </summary>
		public int DecimalesBase
		{
			get { return this.IntPropertyValue(this.Model.DecimalesBaseProperty); }
			set { this.SetIntPropertyValue(this.Model.DecimalesBaseProperty, value); }
		}

		public int DecimalesTaux
		{
			get { return this.IntPropertyValue(this.Model.DecimalesTauxProperty); }
			set { this.SetIntPropertyValue(this.Model.DecimalesTauxProperty, value); }
		}

		public int DecimalesMontant
		{
			get { return this.IntPropertyValue(this.Model.DecimalesMontantProperty); }
			set { this.SetIntPropertyValue(this.Model.DecimalesMontantProperty, value); }
		}

		public int DecimalesVariable
		{
			get { return this.IntPropertyValue(this.Model.DecimalesVariableProperty); }
			set { this.SetIntPropertyValue(this.Model.DecimalesVariableProperty, value); }
		}

		/// <summary>
		/// Pay year as a short and pay month as MoisEnum, held through separate descriptors.
		/// </summary>
		public short AnneePaie
		{
			get { return this.ShortPropertyValue(this.Model.AnneePaieProperty); }
			set { this.SetShortPropertyValue(this.Model.AnneePaieProperty, value); }
		}

		public MoisEnum MoisPaie
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisPaieProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisPaieProperty, value); }
		}

		/// <summary>
		/// Nullable id, kept apart from the RubriqueSubrogation link near the end of the class.
		/// </summary>
		public Nullable<Guid> IdRubriqueSubrogation
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdRubriqueSubrogationProperty); }
			set { this.SetPropertyValue(this.Model.IdRubriqueSubrogationProperty, value); }
		}

		public String Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public Boolean GestionVersionsActive
		{
			get { return this.BooleanPropertyValue(this.Model.GestionVersionsActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.GestionVersionsActiveProperty, value); }
		}

		public Boolean DefautSalarieValide
		{
			get { return this.BooleanPropertyValue(this.Model.DefautSalarieValideProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DefautSalarieValideProperty, value); }
		}

		public short AnneeHistoriques
		{
			get { return this.ShortPropertyValue(this.Model.AnneeHistoriquesProperty); }
			set { this.SetShortPropertyValue(this.Model.AnneeHistoriquesProperty, value); }
		}

		public String Notes
		{
			get { return this.StringPropertyValue(this.Model.NotesProperty); }
			set { this.SetStringPropertyValue(this.Model.NotesProperty, value); }
		}

		public String AFaire
		{
			get { return this.StringPropertyValue(this.Model.AFaireProperty); }
			set { this.SetStringPropertyValue(this.Model.AFaireProperty, value); }
		}

		/// <summary>
		/// Nullable id, kept apart from the MontantSoustraitNetAPayer link near the end of the
		/// class.
		/// </summary>
		public Nullable<Guid> IdMontantSoustraitNetAPayer
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdMontantSoustraitNetAPayerProperty); }
			set { this.SetPropertyValue(this.Model.IdMontantSoustraitNetAPayerProperty, value); }
		}

		public string Version
		{
			get { return this.StringPropertyValue(this.Model.VersionProperty); }
			set { this.SetStringPropertyValue(this.Model.VersionProperty, value); }
		}

		public UbiDate DatePremierePaieReelle
		{
			get { return this.DatePropertyValue(this.Model.DatePremierePaieReelleProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePremierePaieReelleProperty, value); }
		}

		public UbiDate DateCreationDossier
		{
			get { return this.DatePropertyValue(this.Model.DateCreationDossierProperty); }
			set { this.SetDatePropertyValue(this.Model.DateCreationDossierProperty, value); }
		}

		public StatutAssistanceEnum StatutAssistance
		{
			get { return (StatutAssistanceEnum) this.EnumPropertyValue(this.Model.StatutAssistanceProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutAssistanceProperty, value); }
		}

		public String RaisonAbandon
		{
			get { return this.StringPropertyValue(this.Model.RaisonAbandonProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonAbandonProperty, value); }
		}

		public Boolean AccesClientDesactive
		{
			get { return this.BooleanPropertyValue(this.Model.AccesClientDesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AccesClientDesactiveProperty, value); }
		}

		public Boolean MigreCiel
		{
			get { return this.BooleanPropertyValue(this.Model.MigreCielProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MigreCielProperty, value); }
		}

		public string RapportMigrationInterne
		{
			get { return this.StringPropertyValue(this.Model.RapportMigrationInterneProperty); }
			set { this.SetStringPropertyValue(this.Model.RapportMigrationInterneProperty, value); }
		}

		public Boolean ActivationModelesSaisieCiel
		{
			get { return this.BooleanPropertyValue(this.Model.ActivationModelesSaisieCielProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ActivationModelesSaisieCielProperty, value); }
		}

		public Nullable<Guid> IdEtablissementPayeurVirement
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdEtablissementPayeurVirementProperty); }
			set { this.SetPropertyValue(this.Model.IdEtablissementPayeurVirementProperty, value); }
		}

		public UbiDate DateDebutReprise
		{
			get { return this.DatePropertyValue(this.Model.DateDebutRepriseProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutRepriseProperty, value); }
		}

		public UbiDate DateFinReprise
		{
			get { return this.DatePropertyValue(this.Model.DateFinRepriseProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinRepriseProperty, value); }
		}

		public Boolean DUCSSalairesDeclaresEDI
		{
			get { return this.BooleanPropertyValue(this.Model.DUCSSalairesDeclaresEDIProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DUCSSalairesDeclaresEDIProperty, value); }
		}

		public Boolean DADSUDecoupageActive
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUDecoupageActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUDecoupageActiveProperty, value); }
		}

		/// <summary>
		/// Nullable ints read through GetPropertyValue, so null means no number has been stored.
		/// The same holds for DSNNumeroOrdre.
		/// </summary>
		public Nullable<int> DADSUNumeroOrdreAED
		{
			get { return (Nullable<int>) this.GetPropertyValue(this.Model.DADSUNumeroOrdreAEDProperty); }
			set { this.SetPropertyValue(this.Model.DADSUNumeroOrdreAEDProperty, value); }
		}

		public ComptabiliteUtiliseeEnum ComptabiliteUtilisee
		{
			get { return (ComptabiliteUtiliseeEnum) this.EnumPropertyValue(this.Model.ComptabiliteUtiliseeProperty); }
			set { this.SetEnumPropertyValue(this.Model.ComptabiliteUtiliseeProperty, value); }
		}

		public Boolean DADSUEnvoiNonStocke
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUEnvoiNonStockeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUEnvoiNonStockeProperty, value); }
		}

		public Boolean DADSUControleGenerationEnvoiDesactive
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUControleGenerationEnvoiDesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUControleGenerationEnvoiDesactiveProperty, value); }
		}

		public Boolean AEDControleEnvoiDesactive
		{
			get { return this.BooleanPropertyValue(this.Model.AEDControleEnvoiDesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AEDControleEnvoiDesactiveProperty, value); }
		}

		public Boolean DADSUControleSiret
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUControleSiretProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUControleSiretProperty, value); }
		}

		public Boolean DADSUForceAEDNormePrecedente
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUForceAEDNormePrecedenteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUForceAEDNormePrecedenteProperty, value); }
		}

		public String CICETauxCredit
		{
			get { return this.StringPropertyValue(this.Model.CICETauxCreditProperty); }
			set { this.SetStringPropertyValue(this.Model.CICETauxCreditProperty, value); }
		}

		public String CICETauxSupplementaireBTP
		{
			get { return this.StringPropertyValue(this.Model.CICETauxSupplementaireBTPProperty); }
			set { this.SetStringPropertyValue(this.Model.CICETauxSupplementaireBTPProperty, value); }
		}

		public string DADSUSMICHoraires
		{
			get { return this.StringPropertyValue(this.Model.DADSUSMICHorairesProperty); }
			set { this.SetStringPropertyValue(this.Model.DADSUSMICHorairesProperty, value); }
		}

		public bool CICEDesactiveBTP
		{
			get { return this.BooleanPropertyValue(this.Model.CICEDesactiveBTPProperty); }
			set { this.SetBooleanPropertyValue(this.Model.CICEDesactiveBTPProperty, value); }
		}

		public bool DADSUActiveLecturePrecedente
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUActiveLecturePrecedenteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUActiveLecturePrecedenteProperty, value); }
		}

		public Boolean DSNEntrepriseMixte
		{
			get { return this.BooleanPropertyValue(this.Model.DSNEntrepriseMixteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNEntrepriseMixteProperty, value); }
		}

		public Nullable<int> DSNNumeroOrdre
		{
			get { return (Nullable<int>) this.GetPropertyValue(this.Model.DSNNumeroOrdreProperty); }
			set { this.SetPropertyValue(this.Model.DSNNumeroOrdreProperty, value); }
		}

		public Boolean MSAModeLUCEA
		{
			get { return this.BooleanPropertyValue(this.Model.MSAModeLUCEAProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MSAModeLUCEAProperty, value); }
		}

		public Boolean MSASiretPE41
		{
			get { return this.BooleanPropertyValue(this.Model.MSASiretPE41Property); }
			set { this.SetBooleanPropertyValue(this.Model.MSASiretPE41Property, value); }
		}

		public Boolean DSNForceNormeCourante
		{
			get { return this.BooleanPropertyValue(this.Model.DSNForceNormeCouranteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNForceNormeCouranteProperty, value); }
		}

		public bool MSAAvecPE32
		{
			get { return this.BooleanPropertyValue(this.Model.MSAAvecPE32Property); }
			set { this.SetBooleanPropertyValue(this.Model.MSAAvecPE32Property, value); }
		}

		public bool DSNActive
		{
			get { return this.BooleanPropertyValue(this.Model.DSNActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNActiveProperty, value); }
		}

		public string MSACodeMSAEmission
		{
			get { return this.StringPropertyValue(this.Model.MSACodeMSAEmissionProperty); }
			set { this.SetStringPropertyValue(this.Model.MSACodeMSAEmissionProperty, value); }
		}

		public bool CICEDecalageSMIC
		{
			get { return this.BooleanPropertyValue(this.Model.CICEDecalageSMICProperty); }
			set { this.SetBooleanPropertyValue(this.Model.CICEDecalageSMICProperty, value); }
		}

		public bool ActivationBulletin48
		{
			get { return this.BooleanPropertyValue(this.Model.ActivationBulletin48Property); }
			set { this.SetBooleanPropertyValue(this.Model.ActivationBulletin48Property, value); }
		}

		/// <summary>
		/// Requested version, kept apart from VersionDSNActive below; nothing in this class makes
		/// the two agree.
		/// </summary>
		public VersionDSN VersionDSNSouhaitee
		{
			get { return (VersionDSN) this.EnumPropertyValue(this.Model.VersionDSNSouhaiteeProperty); }
			set { this.SetEnumPropertyValue(this.Model.VersionDSNSouhaiteeProperty, value); }
		}

		public bool DemandeActivation
		{
			get { return this.BooleanPropertyValue(this.Model.DemandeActivationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DemandeActivationProperty, value); }
		}

		public bool DSNForcePhase3
		{
			get { return this.BooleanPropertyValue(this.Model.DSNForcePhase3Property); }
			set { this.SetBooleanPropertyValue(this.Model.DSNForcePhase3Property, value); }
		}

		public string DSNNetEntrepriseNom
		{
			get { return this.StringPropertyValue(this.Model.DSNNetEntrepriseNomProperty); }
			set { this.SetStringPropertyValue(this.Model.DSNNetEntrepriseNomProperty, value); }
		}

		public string DSNNetEntreprisePrenom
		{
			get { return this.StringPropertyValue(this.Model.DSNNetEntreprisePrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.DSNNetEntreprisePrenomProperty, value); }
		}

		public string DSNNetEntrepriseSiret
		{
			get { return this.StringPropertyValue(this.Model.DSNNetEntrepriseSiretProperty); }
			set { this.SetStringPropertyValue(this.Model.DSNNetEntrepriseSiretProperty, value); }
		}

		public bool DSNNetEntrepriseParDossier
		{
			get { return this.BooleanPropertyValue(this.Model.DSNNetEntrepriseParDossierProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNNetEntrepriseParDossierProperty, value); }
		}

		public bool DSNNetEntrepriseOriginePaie
		{
			get { return this.BooleanPropertyValue(this.Model.DSNNetEntrepriseOriginePaieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNNetEntrepriseOriginePaieProperty, value); }
		}

		/// <summary>
		/// Result: the other choice of the DSN settings' pair of buttons (coordinates by user, or by company file).
		/// </summary>
		public bool UI_DSNNetEntrepriseParUtilisateur
		{
			// A view with no storage of its own: it reads and writes the negation of
			// DSNNetEntrepriseParDossier. Setting true stores false there, so the two choices
			// never disagree.
			get { return !this.DSNNetEntrepriseParDossier; }
			set { this.DSNNetEntrepriseParDossier = !value; }
		}

		public VersionDSN VersionDSNActive
		{
			get { return (VersionDSN) this.EnumPropertyValue(this.Model.VersionDSNActiveProperty); }
			set { this.SetEnumPropertyValue(this.Model.VersionDSNActiveProperty, value); }
		}

		public bool SaisieEvpOuverte
		{
			get { return this.BooleanPropertyValue(this.Model.SaisieEvpOuverteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SaisieEvpOuverteProperty, value); }
		}

		/// <summary>
		/// Nullable flag: reading gives null when nothing is stored. This property is separate from
		/// the DsnDejaEnvoyee method, which scans the DSNs themselves.
		/// </summary>
		public bool? DsnEnvoyee
		{
			get { return this.NullableBooleanPropertyValue(this.Model.DsnEnvoyeeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DsnEnvoyeeProperty, value); }
		}

		public bool DSNForceCT2018
		{
			get { return this.BooleanPropertyValue(this.Model.DSNForceCT2018Property); }
			set { this.SetBooleanPropertyValue(this.Model.DSNForceCT2018Property, value); }
		}

		public bool ImpressionBulletinClarifie
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionBulletinClarifieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionBulletinClarifieProperty, value); }
		}

		public bool SuiviEDIActive
		{
			get { return this.BooleanPropertyValue(this.Model.SuiviEDIActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SuiviEDIActiveProperty, value); }
		}

		/// <summary>
		/// Writable stored status, separate from the read-only StatutPAS below.
		/// </summary>
		public StatutPAS StatutPASStocke
		{
			get { return (StatutPAS) this.EnumPropertyValue(this.Model.StatutPASStockeProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutPASStockeProperty, value); }
		}

		/// <summary>
		/// Read-only. GetStatutPASByDate falls back to this value, not to StatutPASStocke, when no
		/// monthly DSN matches.
		/// </summary>
		public StatutPAS StatutPAS
		{
			get { return (StatutPAS) this.EnumPropertyValue(this.Model.StatutPASProperty); }
		}

		/// <summary>
		/// Nullable enum read through GetPropertyValue; null means no norm has been chosen. The
		/// same holds for DSNPASRAUNormeCT.
		/// </summary>
		public Nullable<VersionDSN> DSNNormeCT
		{
			get { return (Nullable<VersionDSN>) this.GetPropertyValue(this.Model.DSNNormeCTProperty); }
			set { this.SetPropertyValue(this.Model.DSNNormeCTProperty, value); }
		}

		public StatutPAS DSNStatutPAS
		{
			get { return (StatutPAS) this.EnumPropertyValue(this.Model.DSNStatutPASProperty); }
			set { this.SetEnumPropertyValue(this.Model.DSNStatutPASProperty, value); }
		}

		public Boolean DSNStatutPASTest
		{
			get { return this.BooleanPropertyValue(this.Model.DSNStatutPASTestProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNStatutPASTestProperty, value); }
		}

		public bool PayslipModelService
		{
			get { return this.BooleanPropertyValue(this.Model.PayslipModelServiceProperty); }
			set { this.SetBooleanPropertyValue(this.Model.PayslipModelServiceProperty, value); }
		}

		/// <summary>
		/// Logo ?? new byte[0] turns a missing logo into an empty array, because
		/// Convert.ToBase64String throws on null. A missing logo therefore gives an empty string.
		/// </summary>
		public string LogoBase64
		{
			get { return Convert.ToBase64String(Logo ?? new byte[0]); }
		}

		public bool ImpressionBulletinTriParEtablissement
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionBulletinTriParEtablissementProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionBulletinTriParEtablissementProperty, value); }
		}

		public bool ImpressionBulletinTriParNomNaissance
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionBulletinTriParNomNaissanceProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionBulletinTriParNomNaissanceProperty, value); }
		}

		/// <summary>
		/// Timestamps, not UbiDate values like the reprise dates, so they keep the time of day.
		/// </summary>
		public UbiTimestamp DateDernierAppelCrm
		{
			get { return this.TimestampPropertyValue(this.Model.DateDernierAppelCrmProperty); }
			set { this.SetTimestampPropertyValue(this.Model.DateDernierAppelCrmProperty, value); }
		}

		public UbiTimestamp DateDerniereConnexion
		{
			get { return this.TimestampPropertyValue(this.Model.DateDerniereConnexionProperty); }
			set { this.SetTimestampPropertyValue(this.Model.DateDerniereConnexionProperty, value); }
		}

		public UbiTimestamp DateConsentementEnvoiBulletinParMail
		{
			get { return this.TimestampPropertyValue(this.Model.DateConsentementEnvoiBulletinParMailProperty); }
			set { this.SetTimestampPropertyValue(this.Model.DateConsentementEnvoiBulletinParMailProperty, value); }
		}

		public bool DSNActiveLecturePrecedente
		{
			get { return this.BooleanPropertyValue(this.Model.DSNActiveLecturePrecedenteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNActiveLecturePrecedenteProperty, value); }
		}

		public String DSNEtablissementsRepriseDonnees
		{
			get { return this.StringPropertyValue(this.Model.DSNEtablissementsRepriseDonneesProperty); }
			set { this.SetStringPropertyValue(this.Model.DSNEtablissementsRepriseDonneesProperty, value); }
		}

		public Nullable<VersionPASRAU> DSNPASRAUNormeCT
		{
			get { return (Nullable<VersionPASRAU>) this.GetPropertyValue(this.Model.DSNPASRAUNormeCTProperty); }
			set { this.SetPropertyValue(this.Model.DSNPASRAUNormeCTProperty, value); }
		}

		public bool EnvoiFCTUActive
		{
			get { return this.BooleanPropertyValue(this.Model.EnvoiFCTUActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EnvoiFCTUActiveProperty, value); }
		}

		public bool EnvoiAmorcageActive
		{
			get { return this.BooleanPropertyValue(this.Model.EnvoiAmorcageActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EnvoiAmorcageActiveProperty, value); }
		}

		public bool DADSUForcerEnvoiAED
		{
			get { return this.BooleanPropertyValue(this.Model.DADSUForcerEnvoiAEDProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DADSUForcerEnvoiAEDProperty, value); }
		}

		public bool DSNDeclareMontantTPT
		{
			get { return this.BooleanPropertyValue(this.Model.DSNDeclareMontantTPTProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNDeclareMontantTPTProperty, value); }
		}

		public bool DSNFermerGroupes
		{
			get { return this.BooleanPropertyValue(this.Model.DSNFermerGroupesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DSNFermerGroupesProperty, value); }
		}

		/// <summary>
		/// Object link to the main establishment, read through its own descriptor and separate from
		/// IdEtablissementPrincipal.
		/// </summary>
		public IEtablissement EtablissementPrincipal
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementPrincipalProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementPrincipalProperty, value); }
		}

		public ISocieteProfil SocieteProfil
		{
			get { return (ISocieteProfil) this.GetPropertyValue(this.Model.SocieteProfilProperty); }
			set { this.SetPropertyValue(this.Model.SocieteProfilProperty, value); }
		}

		public ISocieteParametres SocieteParametres
		{
			get { return (ISocieteParametres) this.GetPropertyValue(this.Model.SocieteParametresProperty); }
			set { this.SetPropertyValue(this.Model.SocieteParametresProperty, value); }
		}

		/// <summary>
		/// Object link matching IdRubriqueSubrogation, read through its own descriptor.
		/// </summary>
		public IRubrique RubriqueSubrogation
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueSubrogationProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueSubrogationProperty, value); }
		}

		/// <summary>
		/// Object link matching IdMontantSoustraitNetAPayer, read through its own descriptor.
		/// </summary>
		public ICumulVariable MontantSoustraitNetAPayer
		{
			get { return (ICumulVariable) this.GetPropertyValue(this.Model.MontantSoustraitNetAPayerProperty); }
			set { this.SetPropertyValue(this.Model.MontantSoustraitNetAPayerProperty, value); }
		}

		/// <summary>
		/// The settings above read their descriptors through this cast of GetFactory.
		/// </summary>
		private new SocieteModel Model
		{
			get { return (SocieteModel) this.GetFactory(); }
		}
	}
}
