/*
 * Routes an HTTP GET to its handler by testing the request URL against a fixed list of patterns,
 * in order; the first match picks the handler, and its captured groups become the arguments.
 * Files, dossier and exercise lists, balances, reports, synchronisation calls and the sdata routes
 * each have a branch, and URLs under /mongo/ are forwarded to the HTTP server root. Any other URL
 * is run through the scripted ServeurREST object's GET under a lock, and the response object that
 * GET leaves on the value stack becomes the reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using CalneLia.Kernel;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Net;
using CalneLia.Kernel.Model;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Service;
using M=System.Text.RegularExpressions;

namespace Sage.Expert.Kernel.Service.Http
{
	public sealed partial class CoalaHTTP
	{
		/// <summary>
		/// Returns the full response bytes from whichever branch matches; only one branch runs.
		/// </summary>
		private static byte[] ProceedHTTPRequestGet(CoalaHTTPRequest req, bool avecLog)
		{
			byte[] retour;
			// m is reassigned by every test, so inside a branch it holds that branch's match.
			Match m;
			// Any URL starting with /html/ is passed whole to DownloadFile before any other
			// pattern is tried.
			if ((m = new Regex("^/html/").Match(req.Url)).Success) {
				retour = DownloadFile(req.Url);
			}
			else if (req.Url == "/clientaccesspolicy.xml") {
				// The policy file requested at the root is served from the /html/ folder.
				retour = DownloadFile("/html/clientaccesspolicy.xml");
			}

			else if ((m = new Regex("^/Dossiers$").Match(req.Url)).Success) {
				// Only this exact path lists the dossiers.
				retour = ListeDossiers();
			}
			else if ((m = new Regex("^/([^/]+)/compta$").Match(req.Url)).Success) {
				// [^/]+ keeps the dossier name to one path segment, so deeper paths fall through
				// to later patterns.
				retour = ListeExercices(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/Balance(?:\\(date(?:%20| )eq(?:%20| )(?:%27|')([0-9]+)-([0-9]+)-([0-9]+)(?:%27|')\\))?$")).Success)
			{
				// The optional filter has the form (date eq 'Y-M-D'), with spaces or %20 and with
				// quotes or %27; groups 3 to 5 hold its three numbers.
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				// Reverses groups 3 to 5 into D/M/Y, so the parts 12, 7 and 3 give 3/7/12. Without
				// the filter, group 5 is empty and an empty date string is passed.
				string dateBalance = m.Groups[5].Value == string.Empty ? string.Empty : m.Groups[5].Value + "/" + m.Groups[4].Value + "/" + m.Groups[3].Value;
				retour = BalanceGescap(sp, exo, dateBalance);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/Balance8Colonnes(?:\\(dateFin(?:%20| )eq(?:%20| )(?:%27|')([0-9]+)-([0-9]+)-([0-9]+)(?:%27|')\\))?$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				string dateBalance = m.Groups[5].Value == string.Empty ? string.Empty : m.Groups[5].Value + "/" + m.Groups[4].Value + "/" + m.Groups[3].Value;
				// The date is rebuilt as for the plain balance, but from a dateFin filter; the
				// third argument is passed as null.
				retour = Balance8Colonnes(sp, exo, null, dateBalance);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/BalancesArchivees$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				retour = ListeBalancesArchivees(sp, exo);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/BalancesPersonnalisees$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				retour = ListeBalancesPersonnalisees(sp, exo);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/BalanceAnalytique(?:\\(date(?:%20| )eq(?:%20| )(?:%27|')([0-9]+)-([0-9]+)-([0-9]+)(?:%27|')\\))?$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;

				string dateBalance = m.Groups[5].Value == string.Empty ? string.Empty : m.Groups[5].Value + "/" + m.Groups[4].Value + "/" + m.Groups[3].Value;

				retour = BalanceAnalytiqueGescap(sp, exo, dateBalance);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/Balance(?:Archivee|Personnalisee)\\((?:%27|')(.*)-([0-9]+)-([0-9]+)-([0-9]+)-([0-9]+)-([0-9]+)-([0-9]+)(?:%27|')\\)$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				// The name group is greedy, so the six numeric groups are the last six
				// hyphen-separated numbers and the name may itself contain hyphens:
				// 'a-b-1-2-3-4-5-6' gives the name a-b, the balance date 3/2/1 and the end date
				// 6/5/4.
				string nom = m.Groups[3].Value;
				string dtBalance = m.Groups[6].Value + "/" + m.Groups[5].Value + "/" + m.Groups[4].Value;
				string dtFin = m.Groups[9].Value + "/" + m.Groups[8].Value + "/" + m.Groups[7].Value;
				retour = BalanceArchiveeGescap(sp, exo, nom, dtBalance, dtFin);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/EtatPreparatoire$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				retour = EtatPreparatoireGescap(sp, exo);
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/Etats(\\?specificOutputFormat=(?:%27|')gescap(?:%27|'))?$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				// Without the specificOutputFormat suffix, group 3 is empty and the plain list is
				// built; with the suffix, the other list builder runs.
				if (string.IsNullOrEmpty(m.Groups[3].Value))
				{
					retour = ListeEtatsComptables(sp, exo);
				}
				else
				{
					retour = ListeEtatsComptablesAuFormatNaze(sp, exo);
				}
			}
			else if ((m = Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/Etats(?:%28|\\()(?:%27|')(.*)(?:%27|')(?:%29|\\))$")).Success)
			{
				string sp = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				// Parentheses may arrive encoded as %28 and %29 and quotes as %27; the greedy
				// group takes everything between the outer quotes.
				string nomEtat = m.Groups[3].Value;
				retour = GenererPdfEtatComptable(sp, exo, nomEtat, true);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/ExerciceComptableIsReadable")).Success)
			{
				// The synchronisation patterns from here on have no $ anchor, so trailing text
				// after the last fixed segment still matches.
				string nomDossier = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				retour = SynchroMP100.ExerciceComptableIsReadable(nomDossier, exo);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/DossierPermanentIsReadable")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				retour = SynchroMP100.DossierPermanentIsReadable(nomDossier);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/SetEstProspectFalseToDossier")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				retour = SynchroMP100.SetEstProspectFalseToDossier(nomDossier);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/date/([^/]+)/SetDateClotureFacturation")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string date = m.Groups[2].Value;
				retour = SynchroMP100.SetDateClotureFacturation(nomDossier, date);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/ComptesTiersMDP100")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				retour = SynchroMP100.ComptesTiersPourMDP100(nomDossier, exo);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/JournauxMDP100")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				retour = SynchroMP100.JournauxPourMDP100(nomDossier, exo);
			}
			else if ((m = M.Regex.Match(req.Url, "^/([^/]+)/compta/([^/]+)/EcrituresCptablesMDP100/([^/]+)")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				string codeJournal = m.Groups[3].Value;
				retour = SynchroMP100.EcrituresPourMDP100(nomDossier, exo, codeJournal);
			}
			else if (req.Url == "/version")
			{
				// The version is the last write time of the executing assembly's file, written
				// year, month, day.
				DateTime dt = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).LastWriteTime;
				StringBuilder sb = new StringBuilder();
				sb.Append(dt.Year.ToString());
				// A month or day below 10 gets a leading zero, so month 3 and day 5 become 03 and
				// 05, and the string keeps eight digits for four-digit years.
				if (dt.Month < 10)
				{
					sb.Append("0");
				}
				sb.Append(dt.Month.ToString());
				if (dt.Day < 10)
				{
					sb.Append("0");
				}
				sb.Append(dt.Day.ToString());

				retour = Message200(sb.ToString());
			}
			else if (req.Url == "/CurrentUserGE") {
				StringBuilder sb = new StringBuilder();
				// Answers with the Nom of the collaborator connected on the site as the body of
				// Message200.
				sb.Append(CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
				retour = Message200(sb.ToString());
			}
			else if ((m = M.Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/CompteClient\\((?:%27|')(.*)(?:%27|')\\)/DateFacture\\((?:%27|')(.*)(?:%27|')\\)/CodeJournal\\((?:%27|')(.*)(?:%27|')\\)/NumeroPiece\\((?:%27|')(.*)(?:%27|')\\)/MDP100EcritureComptabilisee")).Success)
			{
				// Each segment value sits between quotes or %27 and is captured greedily; groups 1
				// to 6 follow the path order Dossier, Exercice, CompteClient, DateFacture,
				// CodeJournal, NumeroPiece.
				string nomDossier = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				string dateFacture = m.Groups[4].Value;
				string codeJournal = m.Groups[5].Value;
				string numeroPiece = m.Groups[6].Value;
				retour = TesterSiEcritureComptabilisee(req, nomDossier, exo, m.Groups[3].Value, dateFacture, codeJournal, numeroPiece);
			}
			else if ((m = M.Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/DateFacture\\((?:%27|')(.*)(?:%27|')\\)/CodeJournal\\((?:%27|')(.*)(?:%27|')\\)/NumeroPiece\\((?:%27|')(.*)(?:%27|')\\)/AnnulerComptabilisationFacture2")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string exo = m.Groups[2].Value;
				// The path has no CompteClient segment, so the invoice date, journal and piece are
				// groups 3 to 5.
				string dateFacture = m.Groups[3].Value;
				string codeJournal = m.Groups[4].Value;
				string numeroPiece = m.Groups[5].Value;
				retour = AnnulerComptabilisationFacture(req, nomDossier, exo, dateFacture, codeJournal, numeroPiece);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/classes\\('(.*)'\\)/variables\\('(.*)'\\)$")).Success)
			{
				// This route is tested before the bare classes('...') route, whose greedy group
				// would also accept a URL ending in variables('...') and read the whole tail as a
				// class name.
				string nomClasse = m.Groups[1].Value;
				string nomVariable = m.Groups[2].Value;
				retour = GenererDescriptionVariable(nomClasse, nomVariable);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/classes\\('(.*)'\\)$")).Success)
			{
				retour = GenererDescriptionClasse(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/classes\\('(.*)'\\)/pages$")).Success)
			{
				retour = SDataListePages(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/classes\\('(.*)'\\)/pages\\('(.*)'\\)/pdf$")).Success)
			{
				string nomClasse = m.Groups[1].Value;
				string nomPage = m.Groups[2].Value;
				retour = GenererPdfPage(nomClasse, nomPage);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/pages$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				string nomClasse = m.Groups[3].Value;
				retour = SDataListePages(nomDossier, nomExercice, nomClasse);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/pages\\('(.*)'\\)/objet/attributs$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				string nomClasse = m.Groups[3].Value;
				string nomPage = m.Groups[4].Value;
				retour = SDataObjetPage(nomDossier, nomExercice, nomClasse, nomPage, req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/pages\\('(.*)'\\)/variables$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				string nomClasse = m.Groups[3].Value;
				string nomPage = m.Groups[4].Value;
				retour = SDataListeVariables(nomDossier, nomExercice, nomClasse, nomPage);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/pages\\('(.*)'\\)/pdf$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				string nomClasse = m.Groups[3].Value;
				string nomPage = m.Groups[4].Value;
				retour = GenererPdfPage(nomDossier, nomExercice, nomClasse, nomPage);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/classes\\('(.*)'\\)/pages\\('(.*)'\\)/variables$")).Success)
			{
				string nomClasse = m.Groups[1].Value;
				string nomPage = m.Groups[2].Value;
				retour = SDataListeVariables(nomClasse, nomPage);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices$")).Success)
			{
				retour = SDataListeExercices(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				retour = SDataListeEtatsComptables(nomDossier, nomExercice);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/attributs(\\('.*'\\))?(\\?format=(?:%27|')text(?:%27|'))?$")).Success)
			{
				// Group 4 is the optional ('name') suffix and group 5 the optional ?format='text'
				// query; when there is no name, the format chooses between the text and the
				// default attribute lists.
				string nomEtat = m.Groups[3].Value;
				string nomObjet = m.Groups[4].Value;
				string nomFormat = m.Groups[5].Value;
				if (string.IsNullOrEmpty(nomObjet))
				{
					if (nomFormat.Contains("text"))
					{
						retour = SDataAttributsEtatComptableText(m.Groups[1].Value, m.Groups[2].Value, nomEtat, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
					}
					else
					{
						retour = SDataAttributsEtatComptable(m.Groups[1].Value, m.Groups[2].Value, nomEtat, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
					}
				}
				else
				{
					// Strips the leading (' and the trailing ') from group 4: ('Total') has length
					// 9, and Substring(2, 5) leaves Total.
					nomObjet = nomObjet.Substring(2, nomObjet.Length - 4);
					// Only the single-attribute form also receives the sdata query parameters.
					retour = SDataAttributEtatComptable(m.Groups[1].Value, m.Groups[2].Value, nomEtat, nomObjet, CoalaDateTime.Aujourdhui(), req.IfNoneMatch, req.SdataParameters);
				}
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/comptes\\('(.*)'\\)/attributs$")).Success)
			{
				string id = m.Groups[3].Value;
				retour = SDataAttributsCompte(m.Groups[1].Value, m.Groups[2].Value, id, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/attributs(\\('.*'\\))?$")).Success)
			{
				string nomObjet = m.Groups[3].Value;
				if (string.IsNullOrEmpty(nomObjet))
				{
					retour = SDataAttributsExerciceComptable(m.Groups[1].Value, m.Groups[2].Value, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
				}
				else
				{
					// The quotes and parentheses around the object name are stripped the same way
					// as for report attributes.
					nomObjet = nomObjet.Substring(2, nomObjet.Length - 4);
					retour = SDataAttributExerciceComptable(m.Groups[1].Value, m.Groups[2].Value, nomObjet, CoalaDateTime.Aujourdhui(), req.IfNoneMatch, req.SdataParameters);
				}
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^\\)]*)'\\)/attributs$")).Success)
			{
				// [^\)]* stops the dossier name at the first ')', so a name holding a parenthesis
				// never matches this route.
				retour = SDataAttributsDossier(m.Groups[1].Value, CoalaDateTime.Aujourdhui());
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/etats\\('(.*)'\\)/attributs$")).Success)
			{
				retour = SDataAttributsEtatDossier(m.Groups[1].Value, m.Groups[2].Value, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/collaborateurs\\('([^\\)]*)'\\)/attributs$")).Success)
			{
				retour = SDataAttributsCollaborateur(m.Groups[1].Value, CoalaDateTime.Aujourdhui());
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/([^/]+)/compta$")).Success)
			{
				// This sdata form returns the same exercise list as /{dossier}/compta.
				retour = ListeExercices(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/lignes$")).Success)
			{

				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				try
				{
					// Any exception from building the lines becomes a 400 response, whatever its
					// cause.
					retour = SDataListeLignes(nomDossier, nomExercice, req);
				}
				catch
				{
					retour = Message400();
				}
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^\\)]*)'\\)/paye/attributs$")).Success)
			{
				retour = SDataAttributsPaye(m.Groups[1].Value, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^\\)]*)'\\)/paye/salaries\\('([^\\)]*)'\\)/attributs$")).Success)
			{
				retour = SDataAttributsSalarie(m.Groups[1].Value, m.Groups[2].Value, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^\\)]*)'\\)/paye/salaries\\('([^\\)]*)'\\)/etablissement/attributs$")).Success)
			{
				retour = SDataAttributsEtablissement(m.Groups[1].Value, m.Groups[2].Value, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^\\)]*)'\\)/paye/salaries\\('([^\\)]*)'\\)/bulletins\\('([^\\)]*)'\\)/attributs$")).Success)
			{
				retour = SDataAttributsBulletin(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, CoalaDateTime.Aujourdhui(), req.IfNoneMatch);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^\\)]*)'\\)/paye/salaries$")).Success)
			{
				retour = SDataListeSalaries(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/paye/etats$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				try
				{
					// The same catch-all: any failure while listing payroll reports answers 400.
					retour = SDataListeEtatsPaye2(nomDossier, req);
				}
				catch
				{
					retour = Message400();
				}
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/paye/etats\\('(.*)'\\)/PDF$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomEtat = m.Groups[2].Value;
				// The report date is the request's Date, converted to the Coala date form.
				DateTime date = req.Date;
				retour = GenererPdfEtatPaye2(nomDossier, nomEtat, CoalaDateTime.Date2CoalaDate(date));
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/collaborateurs\\('([^']*)'\\)/dossiers$")).Success)
			{
				// [^']* keeps quotes out of the collaborator name.
				retour = SDataListeDossiers(m.Groups[1].Value, req);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^']*)'\\)/compta/exercices\\('([^']*)'\\)/periodes\\('([0-9]+)-([0-9]+)'\\)/journaux$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				int an = int.Parse(m.Groups[3].Value);
				int mois = int.Parse(m.Groups[4].Value);
				// periodes('Y-M') becomes the first day of that month through FromDayMonthYear(1,
				// M, Y); a digit run too long for int makes int.Parse throw OverflowException out
				// of this method.
				int v = CoalaDateTime.FromDayMonthYear(1, mois, an);

				retour = SDataListeJournaux(nomDossier, nomExercice, v, req);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^']*)'\\)/compta/exercices\\('([^']*)'\\)/periodes\\('([0-9]+)-([0-9]+)'\\)/journaux\\('([^']*)'\\)/ecritures$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				int an = int.Parse(m.Groups[3].Value);
				int mois = int.Parse(m.Groups[4].Value);
				// The period is decoded as for the journal list, and the journal name comes from
				// group 5.
				int v = CoalaDateTime.FromDayMonthYear(1, mois, an);
				string nomJournal = m.Groups[5].Value;
				retour = SDataListeEcritures(nomDossier, nomExercice, v, nomJournal, req);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^']*)'\\)/compta/exercices\\('([^']*)'\\)/comptes$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;
				retour = SDataListeComptes(nomDossier, nomExercice, req);
			}
			else if ((m = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^']*)'\\)/compta/exercices\\('([0-9]{8})'\\)/donneesFinancieres$")).Success)
			{
				string nomDossier = m.Groups[1].Value;
				string nomExercice = m.Groups[2].Value;

				// The pattern only admits an exercise of exactly eight digits; ini output is
				// chosen only when specificOutputFormat equals ini, and any other value gives the
				// default format.
				bool useIni = req.SdataParameters.ContainsKey("specificOutputFormat") && req.SdataParameters["specificOutputFormat"] == "ini";

				retour = SDataDonneesFinancieres(nomDossier, nomExercice, useIni);
			}
			else if (req.Url.StartsWith("/mongo/"))
			{
				// Sends req.FullUrl, joined to the HTTP server root, with the connected
				// collaborator's name and password, and returns the answer's body through
				// Message200Json.
				string urlMongo = CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + req.FullUrl;
				retour = Message200Json(CurlHttpRequest._GetFrom_user_password_bypassProxy_(urlMongo, CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom, CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().MotDePasse(), true));
			}
			else
			{
				// Any other URL is answered by running GET on a ServeurREST object; a RequeteHTTP
				// object carrying the full URL and the If-None-Match etag is pushed on the value
				// stack for it.
				ValueStack stack = new ValueStack();
				ObjetLangageGOO servHttp = new ObjetLangageGOO();
				servHttp.InitValeurs();
				servHttp.Valeurs["classe"] = "ServeurREST";
				ObjetLangageGOO requete = new ObjetLangageGOO();
				requete.InitValeurs();
				requete.Valeurs["classe"] = "RequeteHTTP";
				requete.Valeurs["url"] = req.FullUrl;
				requete.Valeurs["etag"] = req.IfNoneMatch;

				stack.PushObject(requete);

				// et collects what the script writes to the dialogue stream, or the exception
				// message if the run fails; it serves as the body only when the response has no
				// content.
				string et = null;
				// The lock covers the whole run because ObjetGOO.FlotDialogue is static, so two
				// GETs at once would write into each other's stream.
				using (CalneLia.Kernel.Core.Common.MutexHelper.LockExt(new Func<object>(() => new ac<string>("ServeurREST.GET"))))
				{
					try
					{
						using (CoalaWriteStream cws = new CoalaWriteStream())
						{
							ObjetGOO.FlotDialogue = cws;
                            servHttp.ExecuterRubriqueDeNom_au_valeurs_types_("GET", CoalaDateTime.Aujourdhui(), stack);
							// The contents are read while the stream is still open, before
							// FlotDialogue is cleared and the using block disposes the stream.
							et = cws.Contents();
							ObjetGOO.FlotDialogue = null;
						}
					}
					catch (Exception ex22)
					{
						et = ex22.Message;
					}
				}
				// Count is checked first, so PeekValue never runs on an empty stack; a missing or
				// non-object result answers 404.
				if (stack.Count == 0 || !(stack.PeekValue() is ObjetGOO))
				{
					retour = Message404();
				}
				else
				{
					ObjetGOO reponse = stack.Pop() as ObjetGOO;
					// codeStatut, contenu, typeContenu and etag are read from the popped response
					// object.
					int statut = reponse.GetValueLongFor_date_("codeStatut", -1);
					string out_ = reponse.GetValueIdFor_date_("contenu", -1) as string;
					if (statut == 404)
					{
						retour = Message404();
					}
					else
					{
						// Any status other than 404 is passed on with the content type and etag;
						// an empty contenu is replaced by the captured dialogue text when there is
						// some, such as a script error message.
						retour = MessageHttp(statut, (string.IsNullOrEmpty(out_) && !string.IsNullOrEmpty(et)) ? et : out_, reponse.GetValueIdFor_date_("typeContenu", -1) as string, reponse.GetValueIdFor_date_("etag", -1) as string);
					}
				}
			}
			return retour;
		}
	}
}
