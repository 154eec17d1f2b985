/*
 * Holds, for each kind of COPLAT declaration record, the position of every field in that record's
 * ListeProprietes, so record classes read and write fields through named indices rather than bare
 * numbers. Most groups number their fields from 0 (the record code) upward without gaps, and
 * groups reuse the same numbers, so a constant only has meaning against the property list of its
 * own record type. EN4Unite2 and EN2Unite show the usual pattern: pass the context, a record code
 * where needed, and a status to the base class, then adjust values or statuses of fields the base
 * has already registered, according to the DUCS message held in the context.
 */
namespace AlteTra.GenerationCOPLAT.Cahier
{
	/// <summary>
	/// Enumere les champs presents sur une ligne de declaration au format COPLAT
	/// </summary>
	public static class EnregDUCSCst
	{
		/// <summary>
		/// The one member here that is not a field position; it is a size, 255, rather than an
		/// index.
		/// </summary>
		public static short LongueurLigneCOPLAT = 255;
		/// <summary>
		/// Intervenant1 group: the qualifier at 1 is the field FZ1EntiteRegrpt presets, and the
		/// Filler entries at 3 and 10 take positions like any data field, so numbering runs
		/// straight through them.
		/// </summary>
		public static short Intervenant1_CodeEnregistrement = 0;
		public static short Intervenant1_QualifiantIntervenant = 1;
		public static short Intervenant1_IdentificationIntervenant = 2;
		public static short Intervenant1_Filler1 = 3;
		public static short Intervenant1_Nom1 = 4;
		public static short Intervenant1_Nom2 = 5;
		public static short Intervenant1_Adresse1 = 6;
		public static short Intervenant1_Adresse2 = 7;
		public static short Intervenant1_Localite = 8;
		public static short Intervenant1_CodePostal = 9;
		public static short Intervenant1_Filler2 = 10;

		/// <summary>
		/// Intervenant2 group; the four reference numbers at 4 to 7 are the positions EN2Unite
		/// makes obligatory depending on the message.
		/// </summary>
		public static short Intervenant2_CodeEnregistrement = 0;
		public static short Intervenant2_ServiceCollaborateur = 1;
		public static short Intervenant2_NumeroTelephone = 2;
		public static short Intervenant2_NumeroFax = 3;
		public static short Intervenant2_NumeroReference1 = 4;
		public static short Intervenant2_NumeroReference2 = 5;
		public static short Intervenant2_NumeroReference3 = 6;
		public static short Intervenant2_NumeroReference4 = 7;
		public static short Intervenant2_Filler = 8;

		/// <summary>
		/// Intervenant3 has only the record code and an e-mail address, with no filler slot at the
		/// end.
		/// </summary>
		public static short Intervenant3_CodeEnregistrement = 0;
		public static short Intervenant3_AdresseMelIntervenant = 1;

		/// <summary>
		/// Intervenant4 group: sixteen quantities at 1 to 16, then the effectifs qualifier at 17
		/// that EN4Unite2 fills.
		/// </summary>
		public static short Intervenant4_CodeEnregistrement = 0;
		public static short Intervenant4_Quantite1 = 1;
		public static short Intervenant4_Quantite2 = 2;
		public static short Intervenant4_Quantite3 = 3;
		public static short Intervenant4_Quantite4 = 4;
		public static short Intervenant4_Quantite5 = 5;
		public static short Intervenant4_Quantite6 = 6;
		public static short Intervenant4_Quantite7 = 7;
		public static short Intervenant4_Quantite8 = 8;
		public static short Intervenant4_Quantite9 = 9;
		public static short Intervenant4_Quantite10 = 10;
		public static short Intervenant4_Quantite11 = 11;
		public static short Intervenant4_Quantite12 = 12;
		public static short Intervenant4_Quantite13 = 13;
		public static short Intervenant4_Quantite14 = 14;
		public static short Intervenant4_Quantite15 = 15;
		public static short Intervenant4_Quantite16 = 16;
		public static short Intervenant4_QualifiantEffectifs = 17;
		public static short Intervenant4_Filler1 = 18;

		/// <summary>
		/// Cotisation group: the qualifier/amount pairs at 9-10 and 12-13 are separated by fillers
		/// at 11 and 14, and references come as qualifier/number pairs at 17-18 and 19-20.
		/// </summary>
		public static short Cotisation_CodeEnregistrement = 0;
		public static short Cotisation_QualifiantLigneCotisation = 1;
		public static short Cotisation_TypeCotisation = 2;
		public static short Cotisation_QualifiantInstruction = 3;
		public static short Cotisation_InstructionCodee = 4;
		public static short Cotisation_NumeroLigne = 5;
		public static short Cotisation_DatePeriodeReferenceCotisation = 6;
		public static short Cotisation_QualifiantFormatDatePeriode = 7;
		public static short Cotisation_PourcentageCotisation = 8;
		public static short Cotisation_QualifiantMontant = 9;
		public static short Cotisation_Montant = 10;
		public static short Cotisation_Filler1 = 11;
		public static short Cotisation_QualifiantMontant2 = 12;
		public static short Cotisation_Montant2 = 13;
		public static short Cotisation_Filler2 = 14;
		public static short Cotisation_QuantiteAssociee1 = 15;
		public static short Cotisation_QuantiteAssociee2 = 16;
		public static short Cotisation_QualifiantReference1 = 17;
		public static short Cotisation_NumeroReference1 = 18;
		public static short Cotisation_QualifiantReference2 = 19;
		public static short Cotisation_NumeroReference2 = 20;
		public static short Cotisation_Filler3 = 21;

		/// <summary>
		/// Declaration group: 24 positions from 0 to 23, the last one a filler.
		/// </summary>
		public static short Declaration_CodeEnregistrement = 0;
		public static short Declaration_IdEmetteur = 1;
		public static short Declaration_QualifIdEmetteur = 2;
		public static short Declaration_IdRecepteur = 3;
		public static short Declaration_QualifIdRecepteur = 4;
		public static short Declaration_DatePreparation = 5;
		public static short Declaration_HeurePreparation = 6;
		public static short Declaration_IndicateurEssai = 7;
		public static short Declaration_IdMessage = 8;
		public static short Declaration_StatutUNSMCopaym = 9;
		public static short Declaration_NoVersionCopaym = 10;
		public static short Declaration_TypeDeclaration = 11;
		public static short Declaration_ReferenceDeclaration = 12;
		public static short Declaration_TypeReponse = 13;
		public static short Declaration_TypeBordereau = 14;
		public static short Declaration_NoVersionCOPLAT = 15;
		public static short Declaration_NoEditionCOPLAT = 16;
		public static short Declaration_ReferenceCommuneEchange = 17;
		public static short Declaration_NomLogicielGeneration = 18;
		public static short Declaration_EditeurLogiciel = 19;
		public static short Declaration_VersionLogiciel = 20;
		public static short Declaration_IndicateurDUCSRegul = 21;
		public static short Declaration_NumeroOrdre = 22;
		public static short Declaration_Filler1 = 23;

		/// <summary>
		/// Unite3 positions begin at 1; this group declares no CodeEnregistrement constant at 0.
		/// </summary>
		public static short Unite3_DatePeriode1 = 1;
		public static short Unite3_QualifiantFormatDatePeriode1 = 2;
		public static short Unite3_Montant1 = 3;
		public static short Unite3_QualifiantFormatMontant1 = 4;
		public static short Unite3_Montant2 = 5;
		public static short Unite3_QualifiantFormatMontant2 = 6;
		public static short Unite3_Montant3 = 7;
		public static short Unite3_QualifiantFormatMontant3 = 8;
		public static short Unite3_QualifiantTypeDatePeriode = 9;
		public static short Unite3_DatePeriode2 = 10;
		public static short Unite3_QualifiantFormatDatePeriode2 = 11;
		public static short Unite3_Montant4 = 12;
		public static short Unite3_QualifiantFormatMontant4 = 13;
		public static short Unite3_Filler1 = 14;

		/// <summary>
		/// FinEnvoi group; DUCSFinEnvoi reads the total number of declarations through index 1.
		/// </summary>
		public static short FinEnvoi_CodeEnregistrement = 0;
		public static short FinEnvoi_NombreTotalDeclaration = 1;
		public static short FinEnvoi_Filler1 = 2; 
		
		/// <summary>
		/// InfoGeneDecl group: GENDeclaration registers positions 1 to 16 with their widths and
		/// exposes each as a property; unlike most groups it ends without a filler.
		/// </summary>
		public static short InfoGeneDecl_CodeEnregistrement = 0;
		public static short InfoGeneDecl_PeriodeReference = 1;
		public static short InfoGeneDecl_QualifiantFormatPeriode = 2;
		public static short InfoGeneDecl_Periode2 = 3;
		public static short InfoGeneDecl_QualifiantFormatPeriode2 = 4;
		public static short InfoGeneDecl_EffectifGlobalEntrepriseDeclarante = 5;
		public static short InfoGeneDecl_CodeStatutJuridique = 6;
		public static short InfoGeneDecl_Montant1 = 7;
		public static short InfoGeneDecl_Qualifiant1 = 8;
		public static short InfoGeneDecl_Montant2 = 9;
		public static short InfoGeneDecl_Qualifiant2 = 10;
		public static short InfoGeneDecl_Montant3 = 11;
		public static short InfoGeneDecl_Qualifiant3 = 12;
		public static short InfoGeneDecl_NbreLignesTotales = 13;
		public static short InfoGeneDecl_Authentification = 14;
		public static short InfoGeneDecl_CodeDeviseDeclaration = 15;
		public static short InfoGeneDecl_EffectifMoyenEntrepriseDeclarante = 16;

		/// <summary>
		/// Paiement group: bank code and branch code each come with a qualifier and a
		/// maintaining-agency field, at 4-6 and 7-9.
		/// </summary>
		public static short Paiement_CodeEnregistrement = 0;
		public static short Paiement_ModePaiement = 1;
		public static short Paiement_QualifiantCompteBancaire = 2;
		public static short Paiement_RIBNumeroCompteCle = 3;
		public static short Paiement_CodeBanque = 4;
		public static short Paiement_QualifiantCodesBanques= 5;
		public static short Paiement_AgenceMaintenanceCodesBanques = 6;
		public static short Paiement_CodeGuichet = 7;
		public static short Paiement_QualifiantCodesGuichet = 8;
		public static short Paiement_AgenceMaintenanceCodesGuichets = 9;
		public static short Paiement_Montant = 10;
		public static short Paiement_CodeDevise = 11;
		public static short Paiement_TypeReference = 12;
		public static short Paiement_ReferenceRapprochement = 13;
		public static short Paiement_TypeDateAssocieePaiement = 14;
		public static short Paiement_DateAssocieePaiement = 15;
		public static short Paiement_TitulaireComptePayeur = 16;
		public static short Paiement_QualifiantFormatDate = 17;
		public static short Paiement_Filler1 = 18;
		

		/// <summary>
		/// Transport group: three rate/amount/qualifier triples at 2-4, 5-7 and 8-10.
		/// </summary>
		public static short Transport_CodeEnregistrement = 0;
		public static short Transport_IdentificationLieu = 1;
		public static short Transport_Taux1 = 2;
		public static short Transport_Montant1 = 3;
		public static short Transport_QualifiantMontant1 = 4;
		public static short Transport_Taux2 = 5;
		public static short Transport_Montant2 = 6;
		public static short Transport_QualifiantMontant2 = 7;
		public static short Transport_Taux3 = 8;
		public static short Transport_Montant3 = 9;
		public static short Transport_QualifiantMontant3 = 10;
		public static short Transport_Filler1 = 11;
	}

	/// <summary>
	/// EN4 record whose fields are conditional, with the effectifs qualifier chosen from the
	/// message type.
	/// </summary>
	public class EN4Unite2 : EN4Unite
	{
		public EN4Unite2(Donnees.DUCSContexte contexte)
			: base(contexte, TypeStatutEnregPropriete.Statut_Conditionnel)
		{
			// For an Assedic message the qualifier at index 17 receives
			// DUCSCst.EN4_QualifiantEffectif2; for any other message it is explicitly set to an
			// empty string. This relies on the base constructor having already registered index
			// 17.
			if (((Donnees.DUCSContexte)Contexte).Message == Main.MessageDUCS_Cahier.Assedic)
				ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur = Main.DUCSCst.EN4_QualifiantEffectif2;
			else
				ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur = string.Empty;
		}
	}
	/// <summary>
	/// Mandatory EN2 record built on Intervenant2 with the CodeEnrUnite2 record code; the
	/// constructor widens the set of required reference numbers according to the message type.
	/// </summary>
	public class EN2Unite : Intervenant2
	{
		public EN2Unite(Donnees.DUCSContexte contexte)
			: base(contexte, Main.DUCSCst.CodeEnrUnite2, TypeStatutEnregPropriete.Statut_Obligatoire)
		{
			// Assedic requires references 1 to 4, Urssaf 1 and 2, Retraite only 1; any other
			// message keeps whatever statuses the base constructor set, as there is no default
			// branch.
			switch (contexte.Message)
			{
				case Main.MessageDUCS_Cahier.Assedic:
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference1, TypeStatutEnregPropriete.Statut_Obligatoire);
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference2, TypeStatutEnregPropriete.Statut_Obligatoire);
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference3, TypeStatutEnregPropriete.Statut_Obligatoire);
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference4, TypeStatutEnregPropriete.Statut_Obligatoire);
					break;
				case Main.MessageDUCS_Cahier.Urssaf:
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference1, TypeStatutEnregPropriete.Statut_Obligatoire);
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference2, TypeStatutEnregPropriete.Statut_Obligatoire);
					break;
				case Main.MessageDUCS_Cahier.Retraite:
					this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference1, TypeStatutEnregPropriete.Statut_Obligatoire);
					break;
			}
		}
	}
}
