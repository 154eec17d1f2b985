/*
 * Defines the stored enumerations for payroll folders and declarations. The decorated enums name
 * their SQL storage type, matching each enum's underlying type, and a resource holder for their
 * strings. EnumMemberPosition fixes each member's order. TypeTraitementPourBlocageEnum is
 * undecorated: it lists lockable treatments per declaration family, then maps screen and command
 * names onto them as aliases. An alias shares its target's number, so comparing values cannot tell
 * them apart.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Dossier
{
	#region Enumérations décorées

	/// <summary>
	/// Positions 0–2 equal the implicit values, so reordering members changes both the stored
	/// numbers and the listed order.
	/// </summary>
	[
	EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DossierBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum ComptabiliteUtiliseeEnum : short
	{
		[
		EnumMemberPosition(0),
		]
		Ciel,
		[
		EnumMemberPosition(1),
		]
		SagePE,
		[
		EnumMemberPosition(2),
		]
		SagePME
	}

	[
	EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DossierBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum FormatSEPA : byte
	{
		[
		EnumMemberPosition(0),
		]
		FormatPain02,
		[
		EnumMemberPosition(1),
		]
		FormatPain03
	}

	[
	EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DossierBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum GacIntegrationStatus : byte
	{
		[
		EnumMemberPosition(0),
		]
		NotConfigured,
		[
		EnumMemberPosition(1),
		]
		Step1Authorized,
		[
		EnumMemberPosition(2),
		]
		Step2Mapped,
		/// <summary>
		/// e_Inactive is an alias of NotConfigured (0) with no position of its own. It is also the
		/// value of a zero-initialised field of this type.
		/// </summary>
		e_Inactive = NotConfigured,
	}
	#endregion
}

namespace AlteTra.Model.Declarations
{
	#region Enumérations décorées

	[
	EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DeclarationsBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum OrigineGroupe : byte
	{
		[
		EnumMemberPosition(0),
		]
		Defaut,
		[
		EnumMemberPosition(1),
		]
		Paie,
		[
		EnumMemberPosition(2),
		]
		Saisie,
		/// <summary>
		/// Utilisateur equals Saisie (2), so stored data never distinguishes them.
		/// OrigineNatureParent below repeats the same values and alias.
		/// </summary>
		Utilisateur = Saisie,
	}

	[
	EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DeclarationsBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum OrigineNatureParent : byte
	{
		[
		EnumMemberPosition(0),
		]
		Defaut,
		[
		EnumMemberPosition(1),
		]
		Paie,
		[
		EnumMemberPosition(2),
		]
		Saisie,
		Utilisateur = Saisie,
	}

	[
	EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationsBaseStrings)),
	EnumOrderedMembers(true)
	]
	public enum TypeCalculDonnee : short
	{
		[
		EnumMemberPosition(0)
		]
		Formule,
		[
		EnumMemberPosition(1)
		]
		Somme,
		[
		EnumMemberPosition(2)
		]
		DonneeExterne,
	}

	[
	EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationsBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum TypeDeclarationEnum : short
	{
		[
		EnumMemberPosition(0),
		]
		DUCS,
		[
		EnumMemberPosition(1),
		]
		DSIJ,
		[
		EnumMemberPosition(2),
		]
		DADSU,
		[
		EnumMemberPosition(3),
		]
		CICE,
		[
		EnumMemberPosition(4),
		]
		DSN,
		[
		EnumMemberPosition(5),
		]
		DTSMSA,
		/// <summary>
		/// Aliases take their target's number: DADS is 2 like DADSU, and MSA is 5 like DTSMSA. A
		/// member after an alias with no explicit value gets the alias's number plus one.
		/// </summary>
		DADS = DADSU,
		MSA = DTSMSA,
		/// <summary>
		/// The explicit 6 and 7 keep the distinct declaration types contiguous from 0 to 7.
		/// </summary>
		[EnumMemberPosition(6)] AutreContactDeclare = 6,
		[EnumMemberPosition(7)] DSN_PAS = 7,
	}

	[
	EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationsBaseStrings)),
	EnumOrderedMembers(true),
	]
	public enum TypeElementCalculDonneeEnum : short
	{
		[
		EnumMemberPosition(0)
		]
		Base,
		[
		EnumMemberPosition(1)
		]
		TauxSalarial,
		[
		EnumMemberPosition(2)
		]
		MontantSalarial,
		[
		EnumMemberPosition(3)
		]
		TauxPatronal,
		[
		EnumMemberPosition(4)
		]
		MontantPatronal,
		[
		EnumMemberPosition(5)
		]
		Nombre,
		[
		EnumMemberPosition(6)
		]
		MontantsSalarialPatronal,
		[
		EnumMemberPosition(7)
		]
		Assiette,
		[
		EnumMemberPosition(8)
		]
		TauxSalarialPatronal,
		/// <summary>
		/// Each alias repeats its target's position. For example, SalarialMontant and
		/// ValeurSalariale both equal MontantSalarial (2) at position 2. Where several names share
		/// a number, Enum.GetName or ToString may return any of them.
		/// </summary>
		[EnumMemberPosition(1)] SalarialTaux = TauxSalarial,
		[EnumMemberPosition(2)] SalarialMontant = MontantSalarial,
		[EnumMemberPosition(3)] PatronalTaux = TauxPatronal,
		[EnumMemberPosition(4)] PatronalMontant = MontantPatronal,
		[EnumMemberPosition(6)] SalarialPatronalMontant = MontantsSalarialPatronal,
		[EnumMemberPosition(2)] ValeurSalariale = MontantSalarial,
		[EnumMemberPosition(4)] ValeurPatronale = MontantPatronal,
		[EnumMemberPosition(6)] ValeurSalarialeEtPatronale = MontantsSalarialPatronal,
		[EnumMemberPosition(7)] DADSAssiette = Assiette,
	}
	#endregion

	#region TypeTraitement

	/// <summary>
	/// Base members have no explicit values, so they number from 0 in declaration order on the
	/// default int type: DADSU_ 0–10, DSN_ 11–24, CICE_ 25–30, MSA_ 31–35. Inserting a base member
	/// shifts every later number while aliases follow by name, so numbers held outside the code
	/// would change meaning.
	/// </summary>
	public enum TypeTraitementPourBlocageEnum
	{
		/// <summary>
		/// Actualisation totale
		/// </summary>
		DADSU_ActualisationTotale,
		/// <summary>
		/// Actualisation salaries
		/// </summary>
		DADSU_ActualisationSalaries,
		/// <summary>
		/// Recalcul montants
		/// </summary>
		DADSU_RecalculMontants,
		/// <summary>
		/// Génération
		/// </summary>
		DADSU_Generation,
		/// <summary>
		/// Annule
		/// </summary>
		DADSU_Annule,
		/// <summary>
		/// AnnuleRemplace
		/// </summary>
		DADSU_AnnuleRemplace,
		/// <summary>
		/// Modification
		/// </summary>
		DADSU_Modification,
		/// <summary>
		/// Suppression
		/// </summary>
		DADSU_Suppression,
		/// <summary>
		/// Contrôle
		/// </summary>
		DADSU_Controle,
		DADSU_Envoi,
		/// <summary>
		/// Impression
		/// </summary>
		DADSU_Impression,
		/// <summary>
		/// Actualisation totale
		/// </summary>
		DSN_ActualisationTotale,
		/// <summary>
		/// Actualisation salaries
		/// </summary>
		DSN_ActualisationSalaries,
		/// <summary>
		/// SuppressionContratsTravail
		/// </summary>
		DSN_SuppressionContratsTravail,
		/// <summary>
		/// Recalcul montants
		/// </summary>
		DSN_RecalculMontants,
		/// <summary>
		/// Génération
		/// </summary>
		DSN_Generation,
		/// <summary>
		/// Annule
		/// </summary>
		DSN_Annule,
		/// <summary>
		/// AnnuleRemplace
		/// </summary>
		DSN_AnnuleRemplace,
		/// <summary>
		/// Modification
		/// </summary>
		DSN_Modification,
		/// <summary>
		/// Suppression
		/// </summary>
		DSN_Suppression,
		/// <summary>
		/// Contrôle
		/// </summary>
		DSN_Controle,
		DSN_Envoi,
		/// <summary>
		/// Impression
		/// </summary>
		DSN_Impression,
		/// <summary>
		/// Exclure
		/// </summary>
		DSN_Exclure,
		/// <summary>
		/// Inclure
		/// </summary>
		DSN_Inclure,
		/// <summary>
		/// Actualisation
		/// </summary>
		CICE_Actualisation,
		CICE_Generation,
		/// <summary>
		/// Sauvegarde
		/// </summary>
		CICE_Sauvegarde,
		/// <summary>
		/// Chargement
		/// </summary>
		CICE_Chargement,
		/// <summary>
		/// Suppression
		/// </summary>
		CICE_Suppression,
		/// <summary>
		/// Impression
		/// </summary>
		CICE_Impression,
		/// <summary>
		/// Modification
		/// </summary>
		MSA_Modification,
		MSA_Generation,
		/// <summary>
		/// Chargement
		/// </summary>
		MSA_Chargement,
		/// <summary>
		/// Envoi
		/// </summary>
		MSA_Envoi,
		/// <summary>
		/// Impression
		/// </summary>
		MSA_Impression,
		/// <summary>
		/// Every name below reuses an existing number. ArretTravail, SuppressionDSN,
		/// FinsContratsTravailDSNSupprimer and SuppressionAmorcagesDonneesDSN are all
		/// DSN_Suppression (19) when passed to BloqueTraitement or DebloqueTraitement.
		/// </summary>
		DADSU = DADSU_Suppression,
		SuppressionCICE = CICE_Suppression,
		SuppressionDSN = DSN_Suppression,
		ActualisationDSN = DSN_ActualisationTotale,
		GenerationFluxDSN = DSN_Generation,
		GenerationDsn = DSN_Generation,
		SuppressionNatureContrat = DSN_SuppressionContratsTravail,
		Dsn = DSN_RecalculMontants,
		DsnAnnule = DSN_Annule,
		ArretTravail = DSN_Suppression,
		ArretTravailExclure = DSN_Exclure,
		ArretTravailInclure = DSN_Inclure,
		FinsContratsTravailDSNSupprimer = DSN_Suppression,
		FinsContratsTravailDSNExclure = DSN_Exclure,
		FinsContratsTravailDSNInclure = DSN_Inclure,
		AmorcageChomage = DSN_Inclure,
		SuppressionAmorcagesDonneesDSN = DSN_Suppression,
		ExclureAmorcagesDonneesDSN = DSN_Exclure,
		InclureAmorcageDonneesDSN = DSN_Inclure,
		/// <summary>
		/// MSA_Impression is 35, so this is 36, a number no base member holds. A base member
		/// appended after MSA_Impression would also take 36.
		/// </summary>
		TraitementSuppressionDtsMsa = MSA_Impression + 1,
		// names of the payroll screens (DSN tracking, wizard, helpers), by the treatment they block
		Edition = DSN_Modification, Exploitation_DSN = DSN_Modification, Maintenance_ModificationDSN = DSN_Modification, SelectionsIDSNAncetre = DSN_Modification, Suppression = DSN_Suppression,
		/// <summary>
		/// EdiDSN and EnvoyerIDSNAncetre are DSN_Envoi (21), and Actualisation is
		/// DSN_ActualisationTotale (11).
		/// </summary>
		EdiDSN = DSN_Envoi, EnvoyerIDSNAncetre = DSN_Envoi, Actualisation = DSN_ActualisationTotale, RecalculMontants = DSN_RecalculMontants, ControlerIDSNAncetre = DSN_Controle,
		// names of the DADS-U, AED, CICE and DTS-MSA screens, by the treatment they block
		EcranDADSU = DADSU_Modification, AppelAssistantDADSU2 = DADSU_Modification, ModificationAvecTacheTraitement = DADSU_Modification, ActualisationPartielle = DADSU_ActualisationSalaries, Regeneration = DADSU_Generation,
		/// <summary>
		/// Annule here is DADSU_Annule (4), not DSN_Annule. EnvoiDADSU, OEL and G2S_Emettre all
		/// equal DADSU_Envoi (9).
		/// </summary>
		Annule = DADSU_Annule, AnnuleEtRemplace = DADSU_AnnuleRemplace, ControleCTL = DADSU_Controle, EnvoiDADSU = DADSU_Envoi, OEL = DADSU_Envoi, G2S_Emettre = DADSU_Envoi, DeclarationDADSU = DADSU_Impression,
		/// <summary>
		/// CalculCICE is CICE_Chargement (28), and CICE is CICE_Impression (30).
		/// </summary>
		CalculCICE = CICE_Chargement, ActualisationCICE = CICE_Actualisation, GenerationCICE = CICE_Generation, Sauvegarde = CICE_Sauvegarde, CICE = CICE_Impression,
		/// <summary>
		/// CreerDeclMSA and RegenererDeclMSA both equal MSA_Generation (32), so they are the same
		/// value.
		/// </summary>
		CreerDeclMSA = MSA_Generation, RegenererDeclMSA = MSA_Generation, EnvoyerDeclMSA = MSA_Envoi, EditionAssietteDTSMSA = MSA_Impression,
	}
	#endregion
}
