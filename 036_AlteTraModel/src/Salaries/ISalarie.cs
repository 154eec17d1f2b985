/*
 * Defines the employee contract that payroll code works against. It covers identity and
 * civil-status fields, the CarteSejour, CDAPH and Permis data, collections of children, banks,
 * attachments and history, and operations on payslips (IBulletin), declarations and report
 * initialisation. CodeSituationFamiliale, CodePaysNationalite and CodePaysNaissance are get-only
 * and sit beside writable Id properties and hidden navigation references, so callers cannot set
 * the codes through this interface. Each hidden UbiList collection is paired with a GetFrom method
 * that finds one element by its key.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using AlteTra.Model.Bulletins;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Model.Script;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.Salaries
{
	public interface ISalarie : IPersonne
	{
		string NomNaissance { get; set; }
		
		UbiDate DateNaissance { get; set; }
		
		string NoSS { get; set; }
		
		string CommuneNaissance { get; set; }

		string CodeSituationFamiliale { get; }
		
		string NomUsage { get; set; }
		
		string CodePaysNationalite { get; }
		
		string PrenomUsage { get; set; }
		
		string Surnom { get; set; }
		
		int NbEnfantsACharge { get; set; }
		
		string DepartementNaissance { get; set; }

		string CodePaysNaissance { get; }
		
		/// <summary>
		/// The number is also exposed as NoSSNumero and NoSSCle, and each of these can be set on
		/// its own.
		/// </summary>
		string NoSSNumero { get; set; }
		
		string NoSSCle { get; set; }
		
		Guid? IdPaysNaissance { get; set; }
		
		Guid? IdPaysNationalite { get; set; }
		
		Guid? IdSituationFamiliale { get; set; }
		
		/// <summary>
		/// The main bank appears twice: as this nullable id and as the hidden
		/// SalarieBanquePrincipale reference, which has the same type as the Banques elements.
		/// </summary>
		Guid? IdBanquePrincipale { get; set; }
		
		bool Archive { get; set; }
		
		bool SalarieEtranger { get; set; }
		
		string CarteSejourNumero { get; set; }
		
		UbiDate CarteSejourExpireLe { get; set; }
		
		string CarteSejourDelivreePar { get; set; }
		
		bool SalarieHandicape { get; set; }
		
		UbiDate CDAPHDateDebut { get; set; }
		
		UbiDate CDAPHDateFin { get; set; }
		
		decimal? CDAPHTauxInvalidite { get; set; }
		
		string CDAPHCategorie { get; set; }
		
		string PermisCategorie1 { get; set; }
		
		string PermisCategorie2 { get; set; }
		
		string PermisNumero1 { get; set; }
		
		string PermisNumero2 { get; set; }
		
		UbiDate PermisDateObtention1 { get; set; }
		
		UbiDate PermisDateObtention2 { get; set; }
		
		UbiDate PermisDateExpiration1 { get; set; }
		
		UbiDate PermisDateExpiration2 { get; set; }

		byte[] Photo { get; set; }
		
		/// <summary>
		/// PhotoBase64 is get-only, so the image can only be changed through the Photo byte array.
		/// </summary>
		string PhotoBase64 { get; }
		
		bool IsNia { get; set; }

		string PositionnementConventionCollective { get; }
		
		UbiDate DateDemandeAnonymisation { get; set; }

		[Browsable(false)]
		ISituationFamiliale SituationFamiliale { get; set; }

		[Browsable(false)]
		ISalariePoste SalariePoste { get; set; }

		[Browsable(false)]
		IPays PaysNationalite { get; set; }

		[Browsable(false)]
		IPays PaysNaissance { get; set; }
		
		/// <summary>
		/// The list property is get-only, so callers add or remove children on the list itself
		/// rather than replacing it.
		/// </summary>
		[Browsable(false)]
		UbiList<ISalarieEnfant> Enfants { get; }
		
		ISalarieEnfant GetFromEnfants(Guid instanceId);

		[Browsable(false)]
		UbiList<ISalarieBanque> Banques { get; }
		
		ISalarieBanque GetFromBanques(Guid instanceId);
		
		[Browsable(false)]
		ISalarieBanque SalarieBanquePrincipale { get; set; }
		
		bool EstAnonymise { get; set; }
		
		string IdentifiantDeReprise { get; set; }
		
		bool FicheSalariePrincipale { get; set; }

		[Browsable(false)]
		UbiList<ISalariePieceJointe> PieceJointes { get; }
		
		/// <summary>
		/// The lookup key is the attachment type plus a long id, the same pair as TypePiece and Id
		/// on ISalariePieceJointe.
		/// </summary>
		ISalariePieceJointe GetFromPieceJointes(TypePieceJointeEnum typePiece, long id);

		[Browsable(false)]
		UbiList<ISalarieHistorique> SalarieHistoriques { get; }
		
		/// <summary>
		/// The key pairs a property name with an end-of-validity date.
		/// </summary>
		ISalarieHistorique GetFromSalarieHistoriques(string nomPropriete, UbiDate dateFinValidite);

		[Browsable(false)]
		UbiList<IRepriseSalarieHistorique> RepriseSalarieHistoriques { get; }
		
		/// <summary>
		/// The key has four parts: year, period kind, period number and an order number.
		/// </summary>
		IRepriseSalarieHistorique GetFromRepriseSalarieHistoriques(int anneePeriode, TypeReprisePeriodeEnum periode, int numeroPeriode, int noOrdre);

		[Browsable(false)]
		ISalarieDADSU SalarieDADSU { get; set; }

		[Browsable(false)]
		UbiList<ISalarieContratExterne> SalarieContratExternes { get; }
		
		/// <summary>
		/// External contracts are keyed by idCaisseExterne together with iDContrat.
		/// </summary>
		ISalarieContratExterne GetFromSalarieContratExternes(Guid idCaisseExterne, string iDContrat);

		[Browsable(false)]
		UbiList<IDADSU> DADSUs { get; }
		
		IDADSU GetFromDADSUs(Guid instanceId);
		
		void CalculeBulletin(IBulletin bulletin, string origine);
		
		void CalculeBulletinEnvers(IBulletin bulletin);
		
		void CreeBulletin();
		
		void DevalideBulletin(IBulletin bulletin);
		
		/// <summary>
		/// Unlike DevalideBulletin and SupprimeBulletin around it, ValideBulletin returns a bool,
		/// and the caller must check it for the outcome.
		/// </summary>
		bool ValideBulletin(IBulletin bulletin);
		
		void SupprimeBulletin(IBulletin bulletin);
		
		/// <summary>
		/// GenererDUE and GenererASSEDIC return the declaration object rather than filling one
		/// passed in.
		/// </summary>
		IDUE GenererDUE();
		
		IAttestationASSEDIC GenererASSEDIC();
		
		/// <summary>
		/// The InitialiseEdition methods fill a report row object supplied by the caller; the
		/// remuneration and training-account variants also take a date range.
		/// </summary>
		void InitialiseEdition(IListeSalaries editionSalarie);
		
		IBulletin DernierBulletin();
		
		void InitialiseEditionCP(IListeSalariesCP salarie);
		
		void InitialiseEditionRTT(IListeSalariesCP salarie);
		
		void InitialiseEditionRemuneration(IListeSalariesValeurs salarie, UbiDate dateDebut, UbiDate dateFin);

		/// <summary>
		/// Being nullable, SortiEnDsn has an unset state besides true and false.
		/// </summary>
		bool? SortiEnDsn { get; set; }

		/// <summary>
		/// IsIncomplet and IsIncompletParametrable return flags, while the GetMessage methods
		/// return text in plain, HTML or no-warning form.
		/// </summary>
		bool IsIncomplet();
		
		bool IsIncompletParametrable();
		
		string GetMessageIncomplet();
		
		string GetMessageIncompletHtml();
		
		string GetMessageIncompletSansAvertissement();

		/// <summary>
		/// Permet de recuperer les informations pour l'edition DIF Salarié. Les informations sotn les mêmes que l'edition DIF Tableau de bord
		/// </summary>
		void InitialiseDIFSalarie(ref decimal courrierHeuresDIF, ref decimal certificatHeuresDIF, ref decimal certificatMontantDIF);
		
		/// <summary>
		/// Results come back through six ref decimals, so callers must pass variables that are
		/// already assigned, as C# requires for ref arguments.
		/// </summary>
		void InitialiseEditionProvisionCP(ref decimal CPrestantsNmoins1, ref decimal CPrestantsN, ref decimal Provision, ref decimal ChargesSoc, ref decimal ChargesFisc, ref decimal CoutTotal);
		
		void InitialiseEditionComptePersonnelFormation(IListeSalariesValeurs salarie, UbiDate dateDebut, UbiDate dateFin);
		
		void InitialiseEditionRC(IListeSalariesCP salarie);

		/// <summary>
		/// The result is typed object, so the caller passes the expected Type and casts what comes
		/// back.
		/// </summary>
		Object GetValeurVariable(string alias, Type type);
	}
}
