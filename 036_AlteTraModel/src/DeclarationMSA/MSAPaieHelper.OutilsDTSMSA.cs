/*
 * Converts declaration values to and from the text formats used for DTS-MSA files and interface
 * display, and handles the surrounding declaration data. The establishment getters and setters all
 * go through GetEtablissement, which resolves an MSA establishment to its dossier establishment.
 * The setters open a UbiTransactionScope and commit only when the stored value actually changes.
 * FlagueEnvoiDTSMSA marks a send on the MSA and on its entreprise line, either inside its own
 * transaction or inside the caller's. The element builders copy salarie and establishment data
 * into a new change-of-situation or penibility element and return it without attaching it
 * anywhere.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;
using System.Globalization;
using AlteTra.Model;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationMSA
{
	public static partial class MSAPaieHelper
	{
		// GENERIQUE -------------------------------
		public static string DecimalToStringDTSMSA(decimal? valeur)
		{
			// Null gives an empty string. Otherwise the value is rounded by ArrondiMontantEuro and
			// everything from the decimal separator on is cut off, so the remaining digits are
			// truncated, not rounded a second time.
			string montant=string.Empty;
			if (valeur.HasValue)
			{
				valeur = ArrondiMontantEuro(valeur.Value);
				// valeur.ToString() follows the current culture, so the separator may be a comma
				// or a period, and both checks below cut at whichever appears. Example: a rounded
				// 1234.56 prints as "1234,56" or "1234.56", and either becomes "1234". A negative
				// value keeps its minus sign.
				montant = valeur.ToString();
				if (montant.IndexOf(',') >= 0)
					montant = montant.Substring(0, montant.IndexOf(','));
				if (montant.IndexOf('.') >= 0)
					montant = montant.Substring(0, montant.IndexOf('.'));
			}
			return montant;
		}
		public static string DecimalToStringInterface(decimal? valeur)
		{
			// Two decimal places are requested from DADSUDecimalHelper, and a null result is
			// mapped to an empty string so callers always receive a string.
			string montant = DADSUDecimalHelper.NullableDecimalToString(valeur, 2);
			if (montant != null)
				return (montant);
			return string.Empty;
		}
		public static string TauxHSToStringInterface(decimal? valeur)
		{
			// Unlike the other converters here, a missing rate returns null rather than an empty
			// string.
			if (!valeur.HasValue)
				return null;
			// The "0." custom format shows no fractional digits, so the rate comes out as a whole
			// number, for example 12.3 gives "12". InvariantCulture keeps the text the same on
			// every machine.
			string taux = valeur.Value.ToString("0.", CultureInfo.InvariantCulture);
			if (taux.IndexOf(',') >= 0)
				taux = taux.Replace(',', '.');
			return taux;
		}
		public static string IntToStringDTSMSA(int? valeur)
		{
			// Null gives an empty string; otherwise the plain integer text, with no padding.
			if (valeur.HasValue)
				return valeur.ToString();
			return string.Empty;
		}
		public static string NullableIntToStringInterfaceAsDecimal(int? valeur)
		{
			if (valeur.HasValue)
			{
				// The int holds hundredths: 1550 becomes 15.50m and is then formatted with two
				// decimals by DecimalToStringInterface. Null gives an empty string.
				decimal valeurDecimal = valeur.Value / 100m;
				return DecimalToStringInterface( valeurDecimal );
			}
			return string.Empty;
		}
		public static string HeuresNullableIntToStringInterface(int? valeur)
		{
			// Treats the int as hundredths of an hour through the conversion above, so 750 is
			// passed on as 7.50.
			return NullableIntToStringInterfaceAsDecimal(valeur);
		}
		public static bool IsDateStringDTSMSAValide(string date)
		{
			// Only the length is tested, so any eight-character string passes and a null string
			// throws on Length. Eight characters that are not a yyyyMMdd date make ParseExact in
			// StringToNullableDateTime throw FormatException.
			if (date.Length != 8)
				return false;

			return true;
		}
		public static DateTime? StringToNullableDateTime(string date)
		{
			if (IsDateStringDTSMSAValide(date))
				return DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture);
			return null;
		}
		public static string DateTimeToDTSMSAFormat(DateTime date)
		{
			string s = string.Empty;
			// Builds yyyyMMdd by hand: month 3 and day 7 are padded to "03" and "07" after the
			// year. The year is not padded, so only four-digit years give the eight characters
			// that IsDateStringDTSMSAValide accepts.
			s = date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') + date.Day.ToString().PadLeft(2, '0');
			return s;
		}
		public static string NullableDateTimeToString(DateTime? date)
		{
			string s = string.Empty;
			if (date.HasValue)
				s = (string.Format("{0}/{1}/{2}", date.Value.Day.ToString().PadLeft(2, '0'), date.Value.Month.ToString().PadLeft(2, '0'), date.Value.Year));
			return s;
		}		
		public static ILigneMSAEntreprise GetEntrepriseDTSMSA(IMSA dtsMSA)
		{
			ILigneMSAEntreprise valeur = null;
			// Returns the first ancestor line of entreprise type. It returns null when the MSA is
			// null, has no lines, or holds no line of that type.
			if (dtsMSA != null && dtsMSA.LignesMSAAncetre != null && dtsMSA.LignesMSAAncetre.Count > 0)
				foreach (ILigneMSAAncetre ancetre in dtsMSA.LignesMSAAncetre)
					if (ancetre is ILigneMSAEntreprise)
					{
						valeur = ancetre as ILigneMSAEntreprise;
						break;
					}

			return valeur;
		}
		public static void FlagueEnvoiDTSMSA(IMSA dtsMSA, IPaieMainManager mainManager, bool envoiReel, UbiErrorContainer errorContainer)
		{
			// The status is flagged before the entreprise line is looked up, so on a real send the
			// MSA is marked Envoyee even when the error below is recorded.
			if (envoiReel)
				dtsMSA.FlagueStatut(StatutMSA.Envoyee, true);

			ILigneMSAEntreprise entreprise = GetEntrepriseDTSMSA(dtsMSA);
			if (entreprise != null)
			{
				// "R" when envoiReel is true and "T" otherwise; the same flag drives the status
				// change above.
				if (envoiReel)
					entreprise.TypeFichier = "R";
				else
					entreprise.TypeFichier = "T";
			}
			else
			{
				// A missing entreprise line is reported through errorContainer rather than thrown.
				errorContainer.AddError("Ligne Entreprise de déclaration DTS-MSA introuvable.");
			}
		}
		public static void FlagueEnvoiDTSMSA(IMSA dtsMSA, IPaieMainManager mainManager, bool envoiReel, bool avecCommit, UbiErrorContainer errorContainer)
		{
			// With avecCommit, the flagging runs in its own UbiTransactionScope and is committed
			// with errorContainer. Without it, nothing is committed here, so the caller has to
			// commit.
			if (avecCommit)
			{
				using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
				{
					FlagueEnvoiDTSMSA(dtsMSA, mainManager, envoiReel, errorContainer);
					scope.Commit(errorContainer, true);
				}
			}
			else
				FlagueEnvoiDTSMSA(dtsMSA, mainManager, envoiReel, errorContainer);
		}
		public static IEtablissement GetEtablissement(IPaieMainManager mainManager, Guid idMSAEtablissement)
		{
			// Two lookups: first the MSA establishment by its key, then the dossier establishment
			// it points to through IdEtablissement. Null if either is missing.
			IMSAEtablissement msaEtablissement = mainManager.DeclarationMSAManager.GetMSAEtablissementByPK(idMSAEtablissement);
			if (msaEtablissement != null)
			{
				IEtablissement etablissement = mainManager.DossierManager.GetEtablissementByPK(msaEtablissement.IdEtablissement);
				if (etablissement != null)
					return etablissement;
			}
			return null;
		}
		public static string GetCodeActiviteProfessionnelleEtablissement(IPaieMainManager mainManager, Guid idMSAEtablissement)
		{
			string codeActiviteProfessionnelle = string.Empty;
			IEtablissement etablissement = GetEtablissement(mainManager, idMSAEtablissement);
			if (etablissement != null)
				codeActiviteProfessionnelle = etablissement.EtablissementDeclarations.MSACodeActiviteProfessionnelle;

			return codeActiviteProfessionnelle;
		}
		public static bool SetCodeActiviteProfessionnelleEtablissement(string code, IPaieMainManager mainManager, Guid idMSAEtablissement, UbiErrorContainer errorContainer)
		{
			bool modifie = false;
			IEtablissement etablissement = GetEtablissement(mainManager, idMSAEtablissement);
			if (etablissement != null)
				if (etablissement.EtablissementDeclarations.MSACodeActiviteProfessionnelle != code)
				{
					using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
					{
						etablissement.EtablissementDeclarations.MSACodeActiviteProfessionnelle = code;
						// modifie is set before Commit, so true means the value was assigned;
						// commit problems go to errorContainer, which callers should check as
						// well.
						modifie = true;
						scope.Commit(errorContainer, true);
					}
				}
			return modifie;
		}
		public static bool SetCodeOrganismeMSA(string code, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
		{
			bool modifie = false;
			// The code lives on the dossier's Societe, not on an establishment. A null manager or
			// a null Societe leaves it untouched and returns false.
			if (mainManager != null)
			{
				ISociete societe = mainManager.DossierManager.Societe;
				if (societe != null)
				{
					// Same change-only pattern as the establishment setters: the value is written
					// and committed only when it differs.
					if (societe.MSACodeMSAEmission != code)
					{
						using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
						{
							mainManager.DossierManager.Societe.MSACodeMSAEmission = code;
							modifie = true;
							scope.Commit(errorContainer, true);
						}
					}
				}
			}
			return modifie;
		}

		public static string GetUniteGestionMSAEtablissement(IPaieMainManager mainManager, Guid idMSAEtablissement)
		{
			string uniteGestionMSA = string.Empty;
			IEtablissement etablissement = GetEtablissement(mainManager, idMSAEtablissement);
			if (etablissement != null)
				uniteGestionMSA = etablissement.EtablissementDeclarations.MSAUniteGestion;

			return uniteGestionMSA;
		}
		public static bool SetUniteGestionMSAEtablissement(string uniteMSA, IPaieMainManager mainManager, Guid idMSAEtablissement, UbiErrorContainer errorContainer)
		{
			bool modifie = false;
			IEtablissement etablissement = GetEtablissement(mainManager, idMSAEtablissement);
			if (etablissement != null)
				if (etablissement.EtablissementDeclarations.MSAUniteGestion != uniteMSA)
				{
					using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
					{
						etablissement.EtablissementDeclarations.MSAUniteGestion = uniteMSA;
						modifie = true;
						scope.Commit(errorContainer, true);
					}
				}

			return modifie;
		}
		public static void SetNumeroOrdreSuivant(IPaieMainManager mainManager, IMSA msa)
		{
			// The MSA's own current number is ignored by the computation, so calling this again on
			// the same MSA gives the same result while the other MSAs are unchanged.
			msa.NumeroOrdre=GetNumeroOrdreSuivant(mainManager, msa);
		}
		public static int GetNumeroOrdreSuivant(IPaieMainManager mainManager, IMSA msa)
		{
			int numero = 0;
			// The next number is the highest NumeroOrdre among the other MSAs plus one, and msa is
			// skipped by reference so its own number never counts. Example: others hold 3 and 7
			// and msa holds 9, so the result is 8. With no other MSAs the result is 1, and because
			// the maximum starts at 0, negative numbers never count.
			foreach (IMSA m in mainManager.DeclarationMSAManager.GetAllMSAs())
				if (m != msa)
					if (m.NumeroOrdre > numero)
						numero = m.NumeroOrdre;

			numero++;
			return numero;
		}
		public static string GetRaisonSocialeEmetteur(IMSA msa, IPaieMainManager mainManager)
		{
			string nom = string.Empty;
			// Unlike GetEtablissement above, the establishment is resolved directly from
			// msa.IdEtablissement through PaieQueriesHelper. The result is its RaisonSociale, or
			// an empty string when none is found.
			IEtablissement etablissement = PaieQueriesHelper.GetEtablissement(msa.IdEtablissement, mainManager);

			if (etablissement != null)
				nom = etablissement.RaisonSociale;
			return nom;
		}
		public static DTSMSATable GetTableProtocole(string nom, TablesProtocoleMSA tablesProtocole)
		{
			// A null table set is replaced by a newly built TablesProtocoleMSA, so the lookup
			// still runs against a default instance.
			if (tablesProtocole == null)
				tablesProtocole = new TablesProtocoleMSA();

			return tablesProtocole.GetTable(nom);
		}
		public static int GetCodeOrganismeMSA(string deptEtablissement, TablesProtocoleMSA tablesProtocole)
		{
			int cleOrganisme = 0;
			if (tablesProtocole == null)
				tablesProtocole = new TablesProtocoleMSA();

			return cleOrganisme;
		}
		public static bool DeleteElementDeclaration(DeclarationDtsMsaSalarie salarie, DeclarationDtsMsaLigneSalarie elementSalarie)
		{
			bool suppOK = false;
			// Dispatches on runtime type. A change-of-situation element is removed from
			// ChangementsSituation; anything else is cast to the penibility type and removed from
			// FacteursRisquesPenibilite. The result is that of Remove, so an element not in the
			// list gives false, and null arguments give false.
			if (salarie != null && elementSalarie != null)
				if (elementSalarie is DeclarationDtsMsaChangementSituation)
					suppOK = salarie.ChangementsSituation.Remove(elementSalarie as DeclarationDtsMsaChangementSituation);
				else
					suppOK = salarie.FacteursRisquesPenibilite.Remove(elementSalarie as DeclarationDtsMsaRisquesFacteursPenibilite);
			return suppOK;
		}
		public static DeclarationDtsMsaRisquesFacteursPenibilite AddFacteursRisquesPenibilite(DeclarationDtsMsa declaration, DeclarationDtsMsaSalarie salarie, DateTime dateDebut, DateTime dateFin)
		{
			DeclarationDtsMsaRisquesFacteursPenibilite elementAAjouter = null;
			// The element is only created and returned; nothing here adds it to salarie or to the
			// declaration, so the caller must attach it. A null declaration, or an establishment
			// that FindEtablissement cannot resolve, gives null.
			if (declaration != null)
			{
				DeclarationDtsMsaEtablissement etablissementRattache = declaration.FindEtablissement(salarie);
				if (etablissementRattache != null)
				{
					elementAAjouter = new DeclarationDtsMsaRisquesFacteursPenibilite(declaration, null, salarie);
					// Establishment data, including the management unit, comes from the
					// establishment the salarie is attached to in this declaration. Current and
					// initial values each come from their own field there.
					elementAAjouter.IdMSAEntite = salarie.IdMSAEntite;

					elementAAjouter.IdMSAEntreprise = etablissementRattache.IdMSAEntreprise;
					elementAAjouter.IdMSAEntrepriseInitiale = etablissementRattache.IdMSAEntrepriseInitiale;
					elementAAjouter.IdMSAEtablissement = etablissementRattache.IdMSAEtablissement;
					elementAAjouter.IdMSAEtablissementInitial = etablissementRattache.IdMSAEtablissementInitial;
					elementAAjouter.CodeActiviteProfessionnelle = etablissementRattache.CodeActiviteProfessionnelle;
					elementAAjouter.CodeActiviteProfessionnelleInitial = etablissementRattache.CodeActiviteProfessionnelleInitial;
					elementAAjouter.UniteGestionMSA = etablissementRattache.UniteGestionMSA;
					elementAAjouter.UniteGestionMSAInitiale = etablissementRattache.UniteGestionMSAInitiale;
					elementAAjouter.IdentifiantSalarie = salarie.IdSalarie;
					// Each Initial value for the salarie's identity and for the period is a copy
					// of the current one, so the new element starts with nothing modified.
					elementAAjouter.IdentifiantSalarieInitial = elementAAjouter.IdentifiantSalarie;
					elementAAjouter.NomSalarie = salarie.Nom;
					elementAAjouter.NomSalarieInitial = elementAAjouter.NomSalarie;
					elementAAjouter.PrenomSalarie = salarie.Prenom;
					elementAAjouter.PrenomSalarieInitial = elementAAjouter.PrenomSalarie;
					elementAAjouter.DateNaissance = salarie.DateNaissance;
					elementAAjouter.DateNaissanceInitiale = elementAAjouter.DateNaissance;
					elementAAjouter.DateDebutPeriode = dateDebut;
					elementAAjouter.DateDebutPeriodeInitiale = dateDebut;
					elementAAjouter.DateFinPeriode = dateFin;
					elementAAjouter.DateFinPeriodeInitiale = dateFin;
				}
			}
			return elementAAjouter;
		}
		public static DeclarationDtsMsaChangementSituation AddElementDeclaration(DeclarationDtsMsa declaration, DeclarationDtsMsaSalarie salarie, string codeArticle, DateTime dateDebut, DateTime dateFin)
		{
			DeclarationDtsMsaChangementSituation elementAAjouter = null;
			if (declaration != null)
			{
				DeclarationDtsMsaEtablissement etablissementRattache = declaration.FindEtablissement(salarie);
				// No attached establishment means no element, and this is checked before the code
				// is looked at.
				if (etablissementRattache == null)
					return null;
				// PE21 builds an activity-dates element from the start and end dates, PE22 builds
				// a suspension element, and any other code returns null.
				if (codeArticle == "PE21")
				{
					DeclarationDtsMsaChgtSitu_DatesActivite elementAAjouterTypeNormale = new DeclarationDtsMsaChgtSitu_DatesActivite(declaration, null, salarie);
					elementAAjouterTypeNormale.IdMSAEntite = salarie.IdMSAEntite;
					elementAAjouterTypeNormale.NouvelleDateDebut = dateDebut;
					elementAAjouterTypeNormale.NouvelleDateDebutInitiale = dateDebut;
					elementAAjouterTypeNormale.NouvelleDateFin = dateFin;
					elementAAjouterTypeNormale.NouvelleDateFinInitiale = dateFin;

					elementAAjouterTypeNormale.IdMSAEntreprise = etablissementRattache.IdMSAEntreprise;
					elementAAjouterTypeNormale.IdMSAEntrepriseInitiale = etablissementRattache.IdMSAEntrepriseInitiale;
					elementAAjouterTypeNormale.IdMSAEtablissement = etablissementRattache.IdMSAEtablissement;
					elementAAjouterTypeNormale.IdMSAEtablissementInitial = etablissementRattache.IdMSAEtablissementInitial;
					elementAAjouterTypeNormale.CodeActiviteProfessionnelle = etablissementRattache.CodeActiviteProfessionnelle;
					elementAAjouterTypeNormale.CodeActiviteProfessionnelleInitial = etablissementRattache.CodeActiviteProfessionnelleInitial;

					elementAAjouterTypeNormale.IdentifiantSalarie = salarie.IdSalarie;
					elementAAjouterTypeNormale.IdentifiantSalarieInitial = elementAAjouterTypeNormale.IdentifiantSalarie;
					elementAAjouterTypeNormale.NomSalarie = salarie.Nom;
					// Unlike the penibility builder, the initial name, first name and birth date
					// come from the salarie's own initial fields, so they may differ from the
					// current ones. Only the identifier's initial value copies the current one.
					elementAAjouterTypeNormale.NomSalarieInitial = salarie.NomInitial;
					elementAAjouterTypeNormale.PrenomSalarie = salarie.Prenom;
					elementAAjouterTypeNormale.PrenomSalarieInitial = salarie.PrenomInitial;
					elementAAjouterTypeNormale.DateNaissance = salarie.DateNaissance;
					elementAAjouterTypeNormale.DateNaissanceInitiale = salarie.DateNaissanceInitiale;

					elementAAjouter = elementAAjouterTypeNormale;
				}
				else if (codeArticle == "PE22")
				{
					// Same field copy as PE21, with the two dates stored as the suspension start
					// and end.
					DeclarationDtsMsaChgtSitu_SuspensionContrat elementAAjouterTypeSupp = new DeclarationDtsMsaChgtSitu_SuspensionContrat(declaration, null, salarie);
					elementAAjouterTypeSupp.IdMSAEntite = salarie.IdMSAEntite;
					elementAAjouterTypeSupp.DateDebutSuspension = dateDebut;
					elementAAjouterTypeSupp.DateDebutSuspensionInitiale = dateDebut;
					elementAAjouterTypeSupp.DateFinSuspension = dateFin;
					elementAAjouterTypeSupp.DateFinSuspensionInitiale = dateFin;

					elementAAjouterTypeSupp.IdMSAEntreprise = etablissementRattache.IdMSAEntreprise;
					elementAAjouterTypeSupp.IdMSAEntrepriseInitiale = etablissementRattache.IdMSAEntrepriseInitiale;
					elementAAjouterTypeSupp.IdMSAEtablissement = etablissementRattache.IdMSAEtablissement;
					elementAAjouterTypeSupp.IdMSAEtablissementInitial = etablissementRattache.IdMSAEtablissementInitial;
					elementAAjouterTypeSupp.CodeActiviteProfessionnelle = etablissementRattache.CodeActiviteProfessionnelle;
					elementAAjouterTypeSupp.CodeActiviteProfessionnelleInitial = etablissementRattache.CodeActiviteProfessionnelleInitial;

					elementAAjouterTypeSupp.IdentifiantSalarie = salarie.IdSalarie;
					elementAAjouterTypeSupp.IdentifiantSalarieInitial = elementAAjouterTypeSupp.IdentifiantSalarie;
					elementAAjouterTypeSupp.NomSalarie = salarie.Nom;
					elementAAjouterTypeSupp.NomSalarieInitial = salarie.NomInitial;
					elementAAjouterTypeSupp.PrenomSalarie = salarie.Prenom;
					elementAAjouterTypeSupp.PrenomSalarieInitial = salarie.PrenomInitial;
					elementAAjouterTypeSupp.DateNaissance = salarie.DateNaissance;
					elementAAjouterTypeSupp.DateNaissanceInitiale = salarie.DateNaissanceInitiale;

					elementAAjouter = elementAAjouterTypeSupp;
				}
			}
			return elementAAjouter;
		}
		public static DeclarationDtsMsaChangementSituation AddElementsDeclaration(DeclarationDtsMsa declaration, DeclarationDtsMsaSalarie salarie, string codeArticle, DateTime dateEffet)
		{
			DeclarationDtsMsaChangementSituation elementAAjouter = null;
			// Same shape as AddElementDeclaration but with a single effect date. PE23 builds a
			// contract-elements element and PE24 a complementary-elements element; other codes or
			// an unresolved establishment give null, and the result is not attached anywhere here.
			if (declaration != null)
			{
				DeclarationDtsMsaEtablissement etablissementRattache = declaration.FindEtablissement(salarie);
				if (etablissementRattache == null)
					return null;
				if (codeArticle == "PE23")
				{
					DeclarationDtsMsaChgtSitu_ElementsContrat elementAAjouterTypeNormale = new DeclarationDtsMsaChgtSitu_ElementsContrat(declaration, null, salarie);
					elementAAjouterTypeNormale.IdMSAEntite = salarie.IdMSAEntite;
					elementAAjouterTypeNormale.DateEffet = dateEffet;
					elementAAjouterTypeNormale.DateEffetInitiale = dateEffet;

					elementAAjouterTypeNormale.IdMSAEntreprise = etablissementRattache.IdMSAEntreprise;
					elementAAjouterTypeNormale.IdMSAEntrepriseInitiale = etablissementRattache.IdMSAEntrepriseInitiale;
					elementAAjouterTypeNormale.IdMSAEtablissement = etablissementRattache.IdMSAEtablissement;
					elementAAjouterTypeNormale.IdMSAEtablissementInitial = etablissementRattache.IdMSAEtablissementInitial;
					elementAAjouterTypeNormale.CodeActiviteProfessionnelle = etablissementRattache.CodeActiviteProfessionnelle;
					elementAAjouterTypeNormale.CodeActiviteProfessionnelleInitial = etablissementRattache.CodeActiviteProfessionnelleInitial;

					elementAAjouterTypeNormale.IdentifiantSalarie = salarie.IdSalarie;
					elementAAjouterTypeNormale.IdentifiantSalarieInitial = elementAAjouterTypeNormale.IdentifiantSalarie;
					elementAAjouterTypeNormale.NomSalarie = salarie.Nom;
					elementAAjouterTypeNormale.NomSalarieInitial = salarie.NomInitial;
					elementAAjouterTypeNormale.PrenomSalarie = salarie.Prenom;
					elementAAjouterTypeNormale.PrenomSalarieInitial = salarie.PrenomInitial;
					elementAAjouterTypeNormale.DateNaissance = salarie.DateNaissance;
					elementAAjouterTypeNormale.DateNaissanceInitiale = salarie.DateNaissanceInitiale;

					elementAAjouter = elementAAjouterTypeNormale;
				}
				else if (codeArticle == "PE24")
				{
					// Same copy of establishment and salarie fields as PE23; only the element type
					// differs.
					DeclarationDtsMsaChgtSitu_ElementsComplementaires elementAAjouterTypeSupp = new DeclarationDtsMsaChgtSitu_ElementsComplementaires(declaration, null, salarie);
					elementAAjouterTypeSupp.IdMSAEntite = salarie.IdMSAEntite;
					elementAAjouterTypeSupp.DateEffet = dateEffet;
					elementAAjouterTypeSupp.DateEffetInitiale = dateEffet;

					elementAAjouterTypeSupp.IdMSAEntreprise = etablissementRattache.IdMSAEntreprise;
					elementAAjouterTypeSupp.IdMSAEntrepriseInitiale = etablissementRattache.IdMSAEntrepriseInitiale;
					elementAAjouterTypeSupp.IdMSAEtablissement = etablissementRattache.IdMSAEtablissement;
					elementAAjouterTypeSupp.IdMSAEtablissementInitial = etablissementRattache.IdMSAEtablissementInitial;
					elementAAjouterTypeSupp.CodeActiviteProfessionnelle = etablissementRattache.CodeActiviteProfessionnelle;
					elementAAjouterTypeSupp.CodeActiviteProfessionnelleInitial = etablissementRattache.CodeActiviteProfessionnelleInitial;

					elementAAjouterTypeSupp.IdentifiantSalarie = salarie.IdSalarie;
					elementAAjouterTypeSupp.IdentifiantSalarieInitial = elementAAjouterTypeSupp.IdentifiantSalarie;
					elementAAjouterTypeSupp.NomSalarie = salarie.Nom;
					elementAAjouterTypeSupp.NomSalarieInitial = salarie.NomInitial;
					elementAAjouterTypeSupp.PrenomSalarie = salarie.Prenom;
					elementAAjouterTypeSupp.PrenomSalarieInitial = salarie.PrenomInitial;
					elementAAjouterTypeSupp.DateNaissance = salarie.DateNaissance;
					elementAAjouterTypeSupp.DateNaissanceInitiale = salarie.DateNaissanceInitiale;

					elementAAjouter = elementAAjouterTypeSupp;
				}
			}
			return elementAAjouter;
		}
		private static Guid? GetIdEntite(Dictionary<Guid, Guid> liste, Guid? IdEntiteOrigine)
		{
			Guid? idEntite = null;
			// Maps an origin id through liste. The result is null when no origin is given or the
			// key is absent, otherwise the mapped id. liste itself must not be null, since
			// ContainsKey is called on it.
			if (IdEntiteOrigine.HasValue && liste.ContainsKey(IdEntiteOrigine.Value))
				idEntite = liste[IdEntiteOrigine.Value];

			return idEntite;
		}
	}
}
