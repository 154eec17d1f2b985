/*
 * Routes HTTP PUT, POST and DELETE requests: each method tries a fixed sequence of URL regular
 * expressions and passes the captured path segments to a dedicated handler, returning that
 * handler's byte array. A URL that matches no route goes to a scripted handler instead. A
 * RequeteHTTP object carrying the URL, the If-None-Match value and the trimmed body is pushed on a
 * value stack. The ServeurREST rubrique named after the verb then runs under a per-verb mutex, and
 * the object it leaves on the stack becomes the response. The two exercise handlers at the end
 * resolve the dossier and exercise, parse an Atom feed from the body and rewrite values on the
 * exercise under a named mutex. Two string helpers format a UTC Atom timestamp and percent-encode
 * text.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using CalneLia.Core;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Service.Http.Commands;
using CalneLia.Kernel.Service.SData;
using LanvaFen.Tools;

namespace Sage.Expert.Kernel.Service.Http
{
	public sealed partial class CoalaHTTP
	{
		/// <summary>
		/// Tries routes in order and returns the first match's response. The order matters because
		/// these patterns are not anchored at the end, so the catch-all exercise-property pattern
		/// further down would also match every Compte and fourchettes URL if it came first. A path
		/// value may be quoted with a plain apostrophe or its percent-encoded form %27. Each (.*)
		/// is greedy and may itself contain quotes; the match settles on whatever split lets the
		/// rest of the pattern succeed.
		/// </summary>
		private static byte[] ProceedHTTPRequestPut(CoalaHTTPRequest req, bool avecLog)
		{
			#region methode

			// The property name is followed directly by ?date=, so this pattern never matches
			// EstSuperviseOR, and the commentaire pattern below never matches
			// commentairePermanent.
			Match match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/Compte\\((?:%27|')(.*)(?:%27|')\\)/EstRevise\\?date=(?:%27|')(.*)(?:%27|')");

			if (match.Success)
			{
				string dossier = match.Groups[1].Value;
				string exercice = match.Groups[2].Value;
				string codeCollectif = match.Groups[3].Value;
				string dateModification = match.Groups[4].Value;
				// The three boolean routes share ModifierCompteBool and differ only by the
				// property name passed in; the untrimmed body is passed through as the value.
				return CoalaHTTP.ModifierCompteBool(req, dossier, exercice, codeCollectif, dateModification, "EstRevise", req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/Compte\\((?:%27|')(.*)(?:%27|')\\)/EstSupervise\\?date=(?:%27|')(.*)(?:%27|')");

			if (match.Success)
			{
				string dossier2 = match.Groups[1].Value;
				string exercice2 = match.Groups[2].Value;
				string codeCollectif2 = match.Groups[3].Value;
				string dateModification2 = match.Groups[4].Value;
				return CoalaHTTP.ModifierCompteBool(req, dossier2, exercice2, codeCollectif2, dateModification2, "EstSupervise", req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/Compte\\((?:%27|')(.*)(?:%27|')\\)/EstSuperviseOR\\?date=(?:%27|')(.*)(?:%27|')");

			if (match.Success)
			{
				string dossier3 = match.Groups[1].Value;
				string exercice3 = match.Groups[2].Value;
				string codeCollectif3 = match.Groups[3].Value;
				string dateModification3 = match.Groups[4].Value;
				return CoalaHTTP.ModifierCompteBool(req, dossier3, exercice3, codeCollectif3, dateModification3, "EstSuperviseOR", req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/Compte\\((?:%27|')(.*)(?:%27|')\\)/commentaire\\?date=(?:%27|')(.*)(?:%27|')");

			if (match.Success)
			{
				string dossier4 = match.Groups[1].Value;
				string exercice4 = match.Groups[2].Value;
				string codeCollectif4 = match.Groups[3].Value;
				string dateModification4 = match.Groups[4].Value;
				return CoalaHTTP.ModifierCompteChaine(req, dossier4, exercice4, codeCollectif4, dateModification4, "commentaire", req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/Compte\\((?:%27|')(.*)(?:%27|')\\)/commentairePermanent\\?date=(?:%27|')(.*)(?:%27|')");

			if (match.Success)
			{
				string dossier5 = match.Groups[1].Value;
				string exercice5 = match.Groups[2].Value;
				string codeCollectif5 = match.Groups[3].Value;
				string dateModification5 = match.Groups[4].Value;
				// Permanent comments have their own handler, which takes no property name.
				return CoalaHTTP.ModifierCommentairePermanent(req, dossier5, exercice5, codeCollectif5, dateModification5, req.Body, avecLog);
			}
			// The cycle code comes from the URL and the ranges from the Atom feed in the body;
			// ModifierFourchettes replaces that cycle's ranges on the exercise.
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/fourchettesOpenRevision/Cycle\\((?:%27|')(.*)(?:%27|')\\)");

			if (match.Success)
			{
				string dossier6 = match.Groups[1].Value;
				string exercice6 = match.Groups[2].Value;
				string cycle = match.Groups[3].Value;
				return CoalaHTTP.ModifierFourchettes(req, dossier6, exercice6, cycle, req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/infosDeverrouillage");

			if (match.Success)
			{
				string dossier7 = match.Groups[1].Value;
				string exercice7 = match.Groups[2].Value;
				return CoalaHTTP.ModifierInfosDeverrouillage(req, dossier7, exercice7, req.Body, avecLog);
			}
			// Catch-all for any other segment after the exercise. Only dateOpenRevision and
			// dateOpenRevisionPrec are accepted. Every other name, including an empty one, gets
			// 404 here and never reaches the sdata routes or the script fallback.
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/([A-Za-z0-9_]*)");

			if (match.Success)
			{
				string dossier8 = match.Groups[1].Value;
				string exercice8 = match.Groups[2].Value;
				string propriete = match.Groups[3].Value;
				if (propriete == "dateOpenRevision" || propriete == "dateOpenRevisionPrec")
				{
					// int.TryParse leaves 0 on failure, so an empty, null or non-numeric body
					// writes 0; a body of "42" writes 42.
					int valeur = 0;
					int.TryParse(req.Body, out valeur);
				    return CoalaHTTP.ModifierExerciceComptable(req, dossier8, exercice8, propriete, valeur, avecLog);
				}
			    return Message404();
			}
			// The sdata routes are anchored at both ends and accept only plain apostrophes.
			// Today's date and the If-None-Match value are passed along. The body is trimmed for
			// these two attribute routes but not for the variables and line routes below.
			match = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/attributs\\('(.*)'\\)$");

			if (match.Success)
			{
				string dossier9 = match.Groups[1].Value;
				string exercice9 = match.Groups[2].Value;
				string etat = match.Groups[3].Value;
				string attribut = match.Groups[4].Value;
				return CoalaHTTP.SDataModifierAttributsEtats(dossier9, exercice9, etat, attribut, CoalaDateTime.Aujourdhui(), req.IfNoneMatch, req.Body.Trim());
			}
			match = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/pages\\('(.*)'\\)/objet/attributs\\('(.*)'\\)$");

			if (match.Success)
			{
				string dossier10 = match.Groups[1].Value;
				string exercice10 = match.Groups[2].Value;
				string etat2 = match.Groups[3].Value;
				string numeroPage = match.Groups[4].Value;
				string attribut2 = match.Groups[5].Value;
				return CoalaHTTP.SDataModifierAttributObjetPage(dossier10, exercice10, etat2, numeroPage, attribut2, CoalaDateTime.Aujourdhui(), req.IfNoneMatch, req.Body.Trim());
			}
			match = Regex.Match(req.Url, "^/sdata/coala/classes\\('(.*)'\\)/pages\\('(.*)'\\)/variables$");

			if (match.Success)
			{
				string classe = match.Groups[1].Value;
				string page = match.Groups[2].Value;
				return CoalaHTTP.SDataModifierListeVariables(classe, page, req.Body);
			}
			// The journal segment is split into a period of three dash-separated digit runs and a
			// remainder used as the journal code; for journaux('1-2-3-VT') the period is "1-2-3"
			// and the journal is "VT".
			match = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/journaux\\('([0-9]+-[0-9]+-[0-9]+)-(.*)'\\)/lignes\\('(.*)'\\)/attributs\\('(.*)'\\)$");

			if (match.Success)
			{
				string dossier11 = match.Groups[1].Value;
				string exercice11 = match.Groups[2].Value;
				string periode = match.Groups[3].Value;
				string journal = match.Groups[4].Value;
				string ligne = match.Groups[5].Value;
				string attribut3 = match.Groups[6].Value;
				return CoalaHTTP.SDataModifierAttributLigne(dossier11, exercice11, periode, journal, ligne, attribut3, req.Body);
			}
			// No route matched, so the request is handed to scripted code. The RequeteHTTP object
			// is the only value pushed, and the script must leave a result object on top of the
			// stack.
			ValueStack valueStack = new ValueStack();
			ObjetLangageGOO objetLangageGOO = new ObjetLangageGOO();
			objetLangageGOO.InitValeurs();
			objetLangageGOO.Valeurs["classe"] = "ServeurREST";
			ObjetLangageGOO objetLangageGOO2 = new ObjetLangageGOO();
			objetLangageGOO2.InitValeurs();
			objetLangageGOO2.Valeurs["classe"] = "RequeteHTTP";
			objetLangageGOO2.Valeurs["url"] = req.FullUrl;
			objetLangageGOO2.Valeurs["etag"] = req.IfNoneMatch;
			objetLangageGOO2.Valeurs["contenu"] = req.Body.Trim();
			valueStack.PushObject(objetLangageGOO2);
			string message = null;
			// A mutex named after the verb serializes all scripted PUT calls. The dialogue stream
			// is a static member of the ObjetGOO type, so it is set only while the lock is held
			// and cleared before the lock is released.
			using (MutexHelper.LockExt(() => new { @this = "ServeurREST.PUT" }))
			{
				try
				{
					using (CoalaWriteStream coalaWriteStream = new CoalaWriteStream())
					{
						ObjetGOO.FlotDialogue = coalaWriteStream;
						// Anything the script writes to the dialogue stream is captured in
						// message, which serves as the response body when the result carries no
						// content.
						objetLangageGOO.ExecuterRubriqueDeNom_au_valeurs_types_("PUT", CoalaDateTime.Aujourdhui(), valueStack);
						message = coalaWriteStream.Contents();
						ObjetGOO.FlotDialogue = null;
					}
				}
				catch (Exception ex)
				{
					// An exception from the script does not abort the request: its message becomes
					// the fallback body, and the stack is still examined below.
					message = ex.Message;
				}
			}
			
			// An empty stack, or anything other than an ObjetGOO on top, yields 404; so does a
			// codeStatut of 404.
			if (valueStack.Count == 0 || !(valueStack.PeekValue() is ObjetGOO))
			{
				return CoalaHTTP.Message404();
			}
			ObjetGOO objetGOO = valueStack.Pop() as ObjetGOO;
			int valueLongFor_date_ = objetGOO.GetValueLongFor_date_("codeStatut", -1);
			string contenu = objetGOO.GetValueIdFor_date_("contenu", -1) as string;
			if (valueLongFor_date_ == 404)
			{
				return CoalaHTTP.Message404();
			}
			// Content from the result object takes priority over the captured text. For example,
			// with codeStatut 500, empty contenu and dialogue text "erreur", the body is "erreur";
			// with contenu "ok" the dialogue text is dropped. typeContenu and etag are read from
			// the result object and passed through.
			return CoalaHTTP.MessageHttp(valueLongFor_date_, (string.IsNullOrEmpty(contenu) && !string.IsNullOrEmpty(message)) ? message : contenu, objetGOO.GetValueIdFor_date_("typeContenu", -1) as string, objetGOO.GetValueIdFor_date_("etag", -1) as string);
			#endregion
		}

		/// <summary>
		/// Uses the same routing scheme as PUT: literal URLs first, then regular expressions, then
		/// the scripted fallback under its own POST mutex.
		/// </summary>
		private static byte[] ProceedHTTPRequestPost(CoalaHTTPRequest req, bool avecLog)
		{
			#region methode
			Match match;

			// The request text is served under the ServeurOle.Request_ mutex; the releaser in
			// finally frees it even when Request_ throws.
			if (req.Url == "/coalarequest" || req.Url == "/gescaprequest")
			{
				MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { @this = "ServeurOle.Request_" });
				try
				{
					// Only a single trailing carriage return is dropped: "abc\r" becomes "abc",
					// while "abc\r\n" is passed unchanged because it ends with a line feed.
					string body = req.Body;
					if (body.EndsWith("\r"))
					{
						body = body.Substring(0, body.Length - 1);
					}
					return CoalaHTTP.Message200(PointEntreeCabinetInstance.LePointEntreeCabinet.ServeurOle.Request_(body));
				}
				finally
				{
					mutexReleaser.Dispose();
				}
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/Ecritures");

			if (match.Success)
			{
				string dossier = match.Groups[1].Value;
				string exercice = match.Groups[2].Value;
				// The Ecritures and MDP100Ecritures routes use the same importer; only
				// MDP100Js2Ecritures goes to the Js2 variant, which takes no log flag.
				return CoalaHTTP.ImporterEcritures(req, dossier, exercice, req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/MDP100Ecritures");

			if (match.Success)
			{
				string dossier2 = match.Groups[1].Value;
				string exercice2 = match.Groups[2].Value;
				return CoalaHTTP.ImporterEcritures(req, dossier2, exercice2, req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/MDP100Js2Ecritures");

			if (match.Success)
			{
				string dossier3 = match.Groups[1].Value;
				string exercice3 = match.Groups[2].Value;
				return CoalaHTTP.ImporterEcrituresJs2(req, dossier3, exercice3, req.Body);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/MarquerLignesDansGE");

			if (match.Success)
			{
				string dossier4 = match.Groups[1].Value;
				string exercice4 = match.Groups[2].Value;
				return CoalaHTTP.MarquerLignesDansGE(req, dossier4, exercice4, req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/LettrerComptesMP100");

			if (match.Success)
			{
				string dossier5 = match.Groups[1].Value;
				string exercice5 = match.Groups[2].Value;
				return CoalaHTTP.LettrerComptesMDP100(req, dossier5, exercice5, req.Body, avecLog);
			}
			match = Regex.Match(req.Url, "^/Dossier\\((?:%27|')(.*)(?:%27|')\\)/Compta/Exercice\\((?:%27|')(.*)(?:%27|')\\)/SupprimerEcritures\\((?:%27|')(.*)(?:%27|')\\)\\?date=(?:%27|')(.*)(?:%27|')");

			if (match.Success)
			{
				string dossier6 = match.Groups[1].Value;
				string exercice6 = match.Groups[2].Value;
				string piece = match.Groups[3].Value;
				string yyyymmdd = match.Groups[4].Value;
				return CoalaHTTP.SupprimerEcritures(req, dossier6, exercice6, piece, yyyymmdd, avecLog);
			}
			// This route accepts only plain apostrophes, not %27, and the URL must end right after
			// OuvrirDansJournal.
			match = Regex.Match(req.Url, "^/Dossier\\('(.*)'\\)/Compta/Exercice\\('(.*)'\\)/Ligne\\('(.*)'\\)/\\$service/OuvrirDansJournal$");

			if (match.Success)
			{
				string dossier7 = match.Groups[1].Value;
				string exercice7 = match.Groups[2].Value;
				string uuid = match.Groups[3].Value;
				return CoalaHTTP.OpenLineInJournal(dossier7, exercice7, uuid);
			}
			if (Regex.Match(req.Url, "^/ui-command").Success)
			{
				// The asynchronous command handler is waited on synchronously with no
				// cancellation, so this thread is held until the command finishes. Its result
				// string becomes a 200 body.
				return CoalaHTTP.Message200(CoalaHTTP._commandHandlerProcessor.HandleAsync(req.Body, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult());
			}
			// calculer must be tested before the generic $service route below, which would also
			// match it and send it to SDataServiceEtat. The procedure name captured here cannot
			// contain a slash.
			match = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/\\$service/calculer/([^/]*)$");

			if (match.Success)
			{
				string dossier8 = match.Groups[1].Value;
				string exercice8 = match.Groups[2].Value;
				string etat = match.Groups[3].Value;
				string nomProcedure = match.Groups[4].Value;
				return CoalaHTTP.SDataCalculerEtat(dossier8, exercice8, etat, nomProcedure);
			}
			match = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('(.*)'\\)/compta/exercices\\('(.*)'\\)/etats\\('(.*)'\\)/\\$service/(.*)$");

			if (match.Success)
			{
				string dossier9 = match.Groups[1].Value;
				string exercice9 = match.Groups[2].Value;
				string etat2 = match.Groups[3].Value;
				string rubrique = match.Groups[4].Value;
				return CoalaHTTP.SDataServiceEtat(dossier9, exercice9, etat2, rubrique, req.Body.Trim());
			}
			// Builds the same script call as the PUT fallback, with the POST rubrique; the result
			// is read back the same way.
			ValueStack valueStack = new ValueStack();
			ObjetLangageGOO objetLangageGOO = new ObjetLangageGOO();
			objetLangageGOO.InitValeurs();
			objetLangageGOO.Valeurs["classe"] = "ServeurREST";
			ObjetLangageGOO objetLangageGOO2 = new ObjetLangageGOO();
			objetLangageGOO2.InitValeurs();
			objetLangageGOO2.Valeurs["classe"] = "RequeteHTTP";
			objetLangageGOO2.Valeurs["url"] = req.FullUrl;
			objetLangageGOO2.Valeurs["etag"] = req.IfNoneMatch;
			objetLangageGOO2.Valeurs["contenu"] = req.Body.Trim();
			valueStack.PushObject(objetLangageGOO2);
			string message = null;
			// The mutex is released explicitly in finally here, where PUT and DELETE use a using
			// block; both forms release it on every exit path.
			MutexHelper.MutexReleaser mutexReleaser2 = MutexHelper.LockExt(() => new { @this = "ServeurREST.POST" });
			try
			{
				using (CoalaWriteStream coalaWriteStream = new CoalaWriteStream())
				{
					ObjetGOO.FlotDialogue = coalaWriteStream;
					objetLangageGOO.ExecuterRubriqueDeNom_au_valeurs_types_("POST", CoalaDateTime.Aujourdhui(), valueStack);
					message = coalaWriteStream.Contents();
					ObjetGOO.FlotDialogue = null;
				}
			}
			catch (Exception ex)
			{
				message = ex.Message;
			}
			finally
			{
				mutexReleaser2.Dispose();
			}
			if (valueStack.Count == 0 || !(valueStack.PeekValue() is ObjetGOO))
			{
				return CoalaHTTP.Message404();
			}
			ObjetGOO objetGOO = valueStack.Pop() as ObjetGOO;
			int valueLongFor_date_ = objetGOO.GetValueLongFor_date_("codeStatut", -1);
			string contenu = objetGOO.GetValueIdFor_date_("contenu", -1) as string;
			if (valueLongFor_date_ == 404)
			{
				return CoalaHTTP.Message404();
			}
			return CoalaHTTP.MessageHttp(valueLongFor_date_, (string.IsNullOrEmpty(contenu) && !string.IsNullOrEmpty(message)) ? message : contenu, objetGOO.GetValueIdFor_date_("typeContenu", -1) as string, objetGOO.GetValueIdFor_date_("etag", -1) as string);
			#endregion
		}

		/// <summary>
		/// Has only one dedicated route. Everything else goes to the scripted DELETE rubrique, with
		/// the same result handling as PUT.
		/// </summary>
		private static byte[] ProceedHTTPRequestDelete(CoalaHTTPRequest req, bool avecLog)
		{
			#region methode
			// Segments here exclude apostrophes, so a captured value never contains a quote, and
			// the period must be two digit runs joined by a dash.
			Match match = Regex.Match(req.Url, "^/sdata/coala/dossiers\\('([^']*)'\\)/compta/exercices\\('([^']*)'\\)/periodes\\('([0-9]+)-([0-9]+)'\\)/journaux\\('([^']*)'\\)/ecritures\\('([^']*)'\\)$");

			if (match.Success)
			{
				string dossier = match.Groups[1].Value;
				string exercice = match.Groups[2].Value;
				// A period 'A-B' becomes the first day of month B in year A; for example,
				// periodes('12-5') gives day 1, month 5, year 12. A digit run too large for int
				// makes int.Parse throw OverflowException.
				int date_ = CoalaDateTime.FromDayMonthYear(1, int.Parse(match.Groups[4].Value), int.Parse(match.Groups[3].Value));
				string code = match.Groups[5].Value;
				string code2 = match.Groups[6].Value;
				return CoalaHTTP.SDataSupprimerEcriture(dossier, exercice, date_, code, code2);
			}
			ValueStack valueStack = new ValueStack();
			ObjetLangageGOO objetLangageGOO = new ObjetLangageGOO();
			objetLangageGOO.InitValeurs();
			objetLangageGOO.Valeurs["classe"] = "ServeurREST";
			ObjetLangageGOO objetLangageGOO2 = new ObjetLangageGOO();
			objetLangageGOO2.InitValeurs();
			objetLangageGOO2.Valeurs["classe"] = "RequeteHTTP";
			objetLangageGOO2.Valeurs["url"] = req.FullUrl;
			objetLangageGOO2.Valeurs["etag"] = req.IfNoneMatch;
			objetLangageGOO2.Valeurs["contenu"] = req.Body.Trim();
			valueStack.PushObject(objetLangageGOO2);
			string message = null;
			using (MutexHelper.LockExt(() => new { @this = "ServeurREST.DELETE" }))
			{
				try
				{
					using (CoalaWriteStream coalaWriteStream = new CoalaWriteStream())
					{
						ObjetGOO.FlotDialogue = coalaWriteStream;
						objetLangageGOO.ExecuterRubriqueDeNom_au_valeurs_types_("DELETE", CoalaDateTime.Aujourdhui(), valueStack);
						message = coalaWriteStream.Contents();
						ObjetGOO.FlotDialogue = null;
					}
				}
				catch (Exception ex)
				{
					message = ex.Message;
				}
			}
			
			if (valueStack.Count == 0 || !(valueStack.PeekValue() is ObjetGOO))
			{
				return CoalaHTTP.Message404();
			}
			ObjetGOO objetGOO = valueStack.Pop() as ObjetGOO;
			int valueLongFor_date_ = objetGOO.GetValueLongFor_date_("codeStatut", -1);
			string contenu = objetGOO.GetValueIdFor_date_("contenu", -1) as string;
			if (valueLongFor_date_ == 404)
			{
				return CoalaHTTP.Message404();
			}
			return CoalaHTTP.MessageHttp(valueLongFor_date_, (string.IsNullOrEmpty(contenu) && !string.IsNullOrEmpty(message)) ? message : contenu, objetGOO.GetValueIdFor_date_("typeContenu", -1) as string, objetGOO.GetValueIdFor_date_("etag", -1) as string);

			#endregion
		}

		/// <summary>
		/// Formats the instant as yyyy-MM-ddTHH:mm:ssZ in UTC, the timestamp form used in Atom
		/// feeds. ToUniversalTime treats a value of Unspecified kind as local time. Month, day,
		/// hour, minute and second are zero-padded by hand; the year is written unpadded, so a year
		/// below 1000 gives fewer than four digits. For example, 3 July at 9:05:00 UTC gives
		/// "-07-03T09:05:00Z" after the year.
		/// </summary>
		private static string FormatAtomDate(DateTime d)
		{
			DateTime dateTime = d.ToUniversalTime();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(dateTime.Year.ToString());
			stringBuilder.Append("-");
			if (dateTime.Month < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(dateTime.Month.ToString());
			stringBuilder.Append("-");
			if (dateTime.Day < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(dateTime.Day.ToString());
			stringBuilder.Append("T");
			if (dateTime.Hour < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(dateTime.Hour.ToString());
			stringBuilder.Append(":");
			if (dateTime.Minute < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(dateTime.Minute.ToString());
			stringBuilder.Append(":");
			if (dateTime.Second < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(dateTime.Second.ToString());
			stringBuilder.Append("Z");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Every character other than a letter, digit or underscore becomes % followed by two
		/// uppercase hex digits of its code. Space (32) gives high 2 and low 0, so "%20"; '-' (45)
		/// gives 2 and 13, so "%2D". char.IsLetterOrDigit is Unicode-aware, so accented letters are
		/// kept rather than encoded.
		/// </summary>
		private static string EncodeHttp(string str)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int length = str.Length;
			for (int i = 0; i < length; i++)
			{
				char c = str[i];
				if (char.IsLetterOrDigit(c) || c == '_')
				{
					stringBuilder.Append(c);
				}
				else
				{
					int high = c / 16;
					int low = c % 16;
					stringBuilder.Append("%");
					// 48 + n yields the characters '0' to '9', and 65 + n - 10 yields 'A' to 'F'
					// for values 10 to 15.
					if (high < 10)
					{
						stringBuilder.Append((char)(48 + high));
					}
					else
					{
						stringBuilder.Append((char)(65 + high - 10));
					}
					if (low < 10)
					{
						stringBuilder.Append((char)(48 + low));
					}
					else
					{
						stringBuilder.Append((char)(65 + low - 10));
					}
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Replaces the open-revision ranges of one cycle on the exercise that matches
		/// codeExercice. Returns 404 for an unknown dossier, an invalid exercise name or no
		/// matching exercise; 400 when the body is not an Atom feed; and 200 "OK" otherwise.
		/// </summary>
		private static byte[] ModifierFourchettes(CoalaHTTPRequest request, string codeDossier, string codeExercice, string codeCycle, string valeur, bool avecLog)
		{
			Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
			if (dossier == null)
			{
				return CoalaHTTP.Message404();
			}
			if (!CoalaString.EstNomExerciceValide(codeExercice))
			{
				return CoalaHTTP.Message404();
			}
			ComptabiliteGenerale comptabiliteGenerale = null;
			ExerciceComptable exerciceComptable = null;
			using (MutexHelper.LockExt(() => new { @this = "ExerciceComptable.ModifierFourchettes" }))
			{
				comptabiliteGenerale = dossier.Comptabilite;
				// This runs only after EstNomExerciceValide has accepted the code. The characters
				// at indices 4–5 and 6–7 are joined after a leading 1 with slashes, and the last
				// day of that month is used to find the exercise. For a code whose characters 4 to
				// 7 are "1223", the string is "1/12/23".
				int premierJourMois = CoalaString.AsDateGOO(1.ToString() + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
				exerciceComptable = comptabiliteGenerale.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(premierJourMois));
				if (exerciceComptable == null)
				{
					return CoalaHTTP.Message404();
				}
				if (avecLog && exerciceComptable.Cluster.BeWritable())
				{
					request.Log(exerciceComptable.Repertoire);
				}
			}
			// Parsing happens outside any lock, and the exercise found above is reused across the
			// later lock sections.
			AtomFeed atomFeed = AtomFeed.ParseXml(valeur);
			if (atomFeed == null)
			{
				return CoalaHTTP.Message400();
			}
			MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { @this = "ExerciceComptable.ModifierFourchettes" });
			try
			{
				if (avecLog && exerciceComptable.Cluster.BeWritable())
				{
					request.Log(exerciceComptable.Repertoire);
				}
			}
			finally
			{
				mutexReleaser.Dispose();
			}
			mutexReleaser = MutexHelper.LockExt(() => new { @this = "ExerciceComptable.ModifierFourchettes" });
			try
			{
				// The ranges live in the exercise's fourchettesOpenRevision collection, which is
				// created empty on first use and stored back so later reads find it.
				CoalaCollection coalaCollection = exerciceComptable.Valeurs["fourchettesOpenRevision"] as CoalaCollection;
				if (coalaCollection == null)
				{
					coalaCollection = new OrderedCollectionSauvee();
					exerciceComptable.Valeurs["fourchettesOpenRevision"] = coalaCollection;
				}
				// Walking backwards keeps RemoveAt from shifting entries not yet visited. Only
				// entries for the URL's cycle, plus any entry that is not an ObjetLangageGOO, are
				// removed; ranges for other cycles stay.
				for (int i = coalaCollection.Count - 1; i >= 0; i--)
				{
					ObjetLangageGOO objetLangageGOO = coalaCollection[i] as ObjetLangageGOO;
					if (objetLangageGOO == null || objetLangageGOO.Valeurs["nomCycle"] as string == codeCycle)
					{
						coalaCollection.RemoveAt(i);
					}
				}
				// Each feed entry becomes a FourchetteOpenRevision object. Its nomCycle comes from
				// the entry tag, not the URL, so a feed can add ranges for a cycle other than the
				// one just cleared. An empty feed only clears the cycle.
				foreach (AtomEntry atomEntry in atomFeed.Entries)
				{
					ObjetLangageGOO objetLangageGOO2 = ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(exerciceComptable) as ObjetLangageGOO;
					objetLangageGOO2.InitValeurs();
					objetLangageGOO2.Valeurs["nomClasse"] = "FourchetteOpenRevision";
					objetLangageGOO2.Valeurs["debut"] = (string)atomEntry.Tags["revision:debut"];
					objetLangageGOO2.Valeurs["fin"] = (string)atomEntry.Tags["revision:fin"];
					objetLangageGOO2.Valeurs["nomCycle"] = (string)atomEntry.Tags["revision:nomCycle"];
					// Each flag is 1 only when the tag text is exactly "1"; any other text, such
					// as "true" or " 1", gives 0.
					objetLangageGOO2.Valeurs["estRevisee"] = (((string)atomEntry.Tags["revision:estRevisee"] == "1") ? 1 : 0);
					objetLangageGOO2.Valeurs["estSupervisee"] = (((string)atomEntry.Tags["revision:estSupervisee"] == "1") ? 1 : 0);
					coalaCollection.Add(objetLangageGOO2);
				}
				// Touch is called once, after the collection has been rebuilt and while the lock
				// is still held.
				exerciceComptable.Touch();
			}
			finally
			{
				mutexReleaser.Dispose();
			}
			return CoalaHTTP.Message200("OK");
		}

		/// <summary>
		/// Stores superviseurOR, signataireOR and the deverrouillageDesComptesSupervises flag from
		/// an Atom feed on the exercise. It uses the same lookup, 404/400 results and locking as
		/// ModifierFourchettes.
		/// </summary>
		private static byte[] ModifierInfosDeverrouillage(CoalaHTTPRequest request, string codeDossier, string codeExercice, string valeur, bool avecLog)
		{
			Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
			if (dossier == null)
			{
				return CoalaHTTP.Message404();
			}
			if (!CoalaString.EstNomExerciceValide(codeExercice))
			{
				return CoalaHTTP.Message404();
			}
			ComptabiliteGenerale comptabiliteGenerale = null;
			ExerciceComptable exerciceComptable = null;
			using (MutexHelper.LockExt(() => new { @this = "ExerciceComptable.ModifierInfosDeverrouillage" }))
			{
				comptabiliteGenerale = dossier.Comptabilite;
				int premierJourMois = CoalaString.AsDateGOO(1.ToString() + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
				exerciceComptable = comptabiliteGenerale.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(premierJourMois));
				if (exerciceComptable == null)
				{
					return CoalaHTTP.Message404();
				}
				if (avecLog && exerciceComptable.Cluster.BeWritable())
				{
					request.Log(exerciceComptable.Repertoire);
				}
			}
			AtomFeed atomFeed = AtomFeed.ParseXml(valeur);
			if (atomFeed == null)
			{
				return CoalaHTTP.Message400();
			}
			MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { @this = "ExerciceComptable.ModifierInfosDeverrouillage" });
			try
			{
				if (avecLog && exerciceComptable.Cluster.BeWritable())
				{
					request.Log(exerciceComptable.Repertoire);
				}
			}
			finally
			{
				mutexReleaser.Dispose();
			}
			mutexReleaser = MutexHelper.LockExt(() => new { @this = "ExerciceComptable.ModifierInfosDeverrouillage" });
			try
			{
				// Each entry overwrites the same three values, so with several entries the last
				// one wins. An empty feed changes nothing, but Touch still runs and the reply is
				// 200 "OK".
				foreach (AtomEntry atomEntry in atomFeed.Entries)
				{
					exerciceComptable.Valeurs["superviseurOR"] = (string)atomEntry.Tags["revision:superviseurOR"];
					exerciceComptable.Valeurs["signataireOR"] = (string)atomEntry.Tags["revision:signataireOR"];
					// The flag is 1 only for the exact tag text "1"; any other text stores 0.
					exerciceComptable.Valeurs["deverrouillageDesComptesSupervises"] = (((string)atomEntry.Tags["revision:deverrouillageDesComptesSupervises"] == "1") ? 1 : 0);
				}
				exerciceComptable.Touch();
			}
			finally
			{
				mutexReleaser.Dispose();
			}
			return CoalaHTTP.Message200("OK");
		}
	}
}
