/*
 * Builds the raw HTTP/1.1 answers of the server as byte arrays and serves the read and write
 * routes over the site's dossiers, exercices, accounts, journals, lines, kept balances and
 * reports. Each route first resolves its path codes through the Trouver lookups, which walk from
 * the site to the dossier, then its exercice, then the report, and it answers 404 whenever a step
 * finds nothing. Results go out as plain XML documents, as Atom feeds built with DebutFlux, Entree
 * and a closing tag, or as PDF and site files read from disk. The attribute routes use the text of
 * CoalaDictionary.WhatTimeIsIt as ETag, both to answer 304 on reads and 412 on writes whose ETag
 * does not match. Writes go through the objects' SetValueFor_ methods, several of them under a
 * lock named by a key text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Payroll;
using CalneLia.Kernel.Model.Site;
using CoalaDate = System.Int32;
using Dossier = CalneLia.Kernel.Model.Dossier.Dossier;
using DossierPermanent = CalneLia.Kernel.Model.Dossier.DossierPermanent;
using Journal = CalneLia.Kernel.Model.Accounting.Journal;
using LigneComptable = CalneLia.Kernel.Model.Accounting.LigneComptable;

namespace Sage.Expert.Kernel.Service.Http
{
    /// <summary>
    /// The answers of the server (status line, headers and body) and the routes that read the
    /// dossiers, exercices, accounts, journals, lines and reports of the site.
    /// </summary>
    public sealed partial class CoalaHTTP
    {
        #region messages

        /// <summary>
        /// Fills in the defaults before building the answer: a null body becomes empty and a null
        /// content type becomes UTF-8 plain text, so even the 304 answer, which passes a null type,
        /// carries a Content-Type header.
        /// </summary>
        private static byte[] MessageHttp(int statut, string body, string contentType, string etag)
        {
            return Reponse(statut, contentType ?? "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(body ?? string.Empty), etag);
        }

        /// <summary>
        /// Header and body are joined in one array. The status line and headers are encoded as
        /// ASCII and the body bytes follow after the blank line. Content-Length counts body bytes,
        /// not characters, so the UTF-8 body "état" gives 5. A null contentType leaves that header
        /// out, as for 204, while body must always be an array because its Length is read.
        /// </summary>
        private static byte[] Reponse(int statut, string contentType, byte[] body, string etag)
        {
            StringBuilder entete = new StringBuilder();
            entete.Append("HTTP/1.1 ").Append(statut).Append(' ').Append(Raison(statut)).Append("\r\n");
            if (contentType != null)
                entete.Append("Content-Type: ").Append(contentType).Append("\r\n");
            if (!string.IsNullOrEmpty(etag))
                entete.Append("ETag: ").Append(etag).Append("\r\n");
            entete.Append("Content-Length: ").Append(body.Length).Append("\r\n");
            entete.Append("Connection: close\r\n\r\n");
            byte[] head = Encoding.ASCII.GetBytes(entete.ToString());
            byte[] result = new byte[head.Length + body.Length];
            Buffer.BlockCopy(head, 0, result, 0, head.Length);
            Buffer.BlockCopy(body, 0, result, head.Length, body.Length);
            return result;
        }

        /// <summary>
        /// Reason phrase for the status line; any code not listed, such as the 412 built by
        /// ModifierValeur, gets the generic word "Status".
        /// </summary>
        private static string Raison(int statut)
        {
            switch (statut)
            {
                case 200: return "OK";
                case 204: return "No Content";
                case 304: return "Not Modified";
                case 400: return "Bad Request";
                case 404: return "Not Found";
                case 500: return "Internal Server Error";
                default: return "Status";
            }
        }

        /// <summary>
        /// Plain-text 200 answer; the modification routes use it to send "OK".
        /// </summary>
        public static byte[] Message200(string body)
        {
            return MessageHttp(200, body, "text/plain; charset=utf-8", null);
        }

        private static byte[] Message200Xml(string body)
        {
            return MessageHttp(200, body, "text/xml; charset=utf-8", null);
        }

        private static byte[] Message200Json(string body)
        {
            return MessageHttp(200, body, "application/json; charset=utf-8", null);
        }

        /// <summary>
        /// Atom answer without ETag; the attribute routes use the overload below to send one.
        /// </summary>
        private static byte[] Message200Atom(string body)
        {
            return Message200Atom(body, null);
        }

        private static byte[] Message200Atom(string body, string etag)
        {
            return MessageHttp(200, body, "application/atom+xml; charset=utf-8", etag);
        }

        /// <summary>
        /// The file as body; 404 when it does not exist.
        /// </summary>
        private static byte[] Message200Binary(string path, string contentType)
        {
            // Tested first so that a missing file answers 404 and the read is not attempted; the
            // whole file is loaded into memory before the headers are built.
            if (!File.Exists(path))
                return Message404();
            return Reponse(200, contentType, File.ReadAllBytes(path), null);
        }

        private static byte[] Message204()
        {
            // A 204 answer has no Content-Type, because Reponse writes that header only when the
            // type is not null, and its Content-Length is zero.
            return Reponse(204, null, new byte[0], null);
        }

        public static byte[] Message400()
        {
            return MessageHttp(400, "Bad Request", "text/plain", null);
        }

        public static byte[] Message404()
        {
            return MessageHttp(404, "Not Found", "text/plain", null);
        }

        private static byte[] Message500()
        {
            return MessageHttp(500, "Internal Server Error", "text/plain", null);
        }

        /// <summary>
        /// A file of the site's folder, the url being its path there (/html/...).
        /// </summary>
        private static byte[] DownloadFile(string url)
        {
            // The url's leading slashes are dropped and its slashes turned into the platform
            // separator before it is joined to the site folder, so "/html/a/b.xml" becomes html,
            // a, b.xml under that folder; a rooted second part would make Path.Combine ignore the
            // folder.
            string path = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), url.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            // The type is chosen by suffix alone, case-sensitive: ".xml" gives text/xml, ".html"
            // or ".htm" text/html, and anything else, ".HTML" included, application/octet-stream.
            string type = url.EndsWith(".xml") ? "text/xml" : url.EndsWith(".html") || url.EndsWith(".htm") ? "text/html" : "application/octet-stream";
            return Message200Binary(path, type);
        }

        #endregion

        #region recherches

        private static Dossier TrouverDossier(string codeDossier)
        {
            // Returns whatever DossierDeNom_ of the site gives; callers treat null as an unknown
            // dossier and answer 404.
            return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
        }

        /// <summary>
        /// The exercice of that code in the dossier; null when either is unknown.
        /// </summary>
        private static ExerciceComptable TrouverExercice(string codeDossier, string codeExercice)
        {
            Dossier dossier = TrouverDossier(codeDossier);
            if (dossier == null)
                return null;
            // Linear scan with exact, case-sensitive string equality; when two exercices share a
            // name, the first in the collection wins.
            foreach (ExerciceComptable e in dossier.Comptabilite.Exercices)
            {
                if (e.Nom == codeExercice)
                    return e;
            }
            return null;
        }

        private static EtatDeComptabilite TrouverEtatComptable(string codeDossier, string codeExercice, string nomEtat)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return null;
            // The exercice's documents can be of several kinds; only EtatDeComptabilite ones are
            // matched, by exact name, and the first match wins.
            foreach (object o in exercice.Documents())
            {
                if (o is EtatDeComptabilite etat && etat.Nom == nomEtat)
                    return etat;
            }
            return null;
        }

        /// <summary>
        /// The report of that name of the permanent file of the dossier.
        /// </summary>
        private static Etat TrouverEtatDossier(string codeDossier, string nomEtat)
        {
            Dossier dossier = TrouverDossier(codeDossier);
            if (dossier == null)
                return null;
            // Only items of the permanent file that are Etat are compared; anything else in Etats
            // is passed over.
            foreach (object o in dossier.DossierPermanent.Etats)
            {
                if (o is Etat etat && etat.Nom == nomEtat)
                    return etat;
            }
            return null;
        }

        private static Paye2 TrouverPaye2(string codeDossier)
        {
            // Null both when the dossier is unknown, through the null-conditional, and when it has
            // no Paye2.
            return TrouverDossier(codeDossier)?.Paye2;
        }

        /// <summary>
        /// True when the name is declared as a variable (not a drawer) of the object's class.
        /// </summary>
        private static bool EstUneVraieVariable(ObjetGOO objet, string nom)
        {
            // A name unknown to the class gives null, which the is test turns into false; a drawer
            // found under that name that is not a Variable also gives false.
            Tiroir t = ((ObjetGOOClass)objet.ThisClass)._Variables().TrouverVariableDeNom_(nom);
            return t is Variable;
        }

        private static void ExecuterRubrique(ObjetGOO objet, string nomRubrique)
        {
            // Runs the rubric at today's date, not at a date of the exercice.
            objet.ExecuterRubriqueDeNom_au_(nomRubrique, CoalaDateTime.Aujourdhui());
        }

        #endregion

        #region listes

        private static byte[] ListeDossiers()
        {
            // Dossier names are XML-encoded because they become element text; for example "A&B" is
            // written as A&amp;B.
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Dossiers>");
            foreach (Dossier d in SiteCoala.siteCoalaClass._LeSite().Dossiers)
                sb.AppendFormat("<Dossier>{0}</Dossier>", XMLGenerator.EncodeXml(d.Nom));
            sb.Append("</Dossiers>");
            return Message200Xml(sb.ToString());
        }

        private static byte[] ListeExercices(string codeDossier)
        {
            Dossier dossier = TrouverDossier(codeDossier);
            if (dossier == null)
                return Message404();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Exercices>");
            // Each exercice's start and end go out as attributes in the "AAAA-MM-JJ" pattern of
            // CoalaDateTime, with the encoded name as element text.
            foreach (ExerciceComptable e in dossier.Comptabilite.Exercices)
                sb.AppendFormat("<Exercice debut=\"{1}\" fin=\"{2}\">{0}</Exercice>", XMLGenerator.EncodeXml(e.Nom), CoalaDateTime.PrintStringFormat(e.DateDebutExercice, "AAAA-MM-JJ"), CoalaDateTime.PrintStringFormat(e.DateFinExercice, "AAAA-MM-JJ"));
            sb.Append("</Exercices>");
            return Message200Xml(sb.ToString());
        }

        private static byte[] ListeEtatsComptables(string codeDossier, string codeExercice)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Etats>");
            // Applies the same filter as TrouverEtatComptable, so every name listed here can be
            // found again by that lookup.
            foreach (object o in exercice.Documents())
            {
                if (o is EtatDeComptabilite etat)
                    sb.AppendFormat("<Etat>{0}</Etat>", XMLGenerator.EncodeXml(etat.Nom));
            }
            sb.Append("</Etats>");
            return Message200Xml(sb.ToString());
        }

        /// <summary>
        /// The balances kept in the exercice under that value (a list of objects with "nom",
        /// "dateBalance", "dateFin" and "contenu").
        /// </summary>
        private static byte[] ListeBalances(string codeDossier, string codeExercice, string valeur)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Balances>");
            // When the value is missing or is not a collection, the answer is still 200, with an
            // empty Balances element rather than 404.
            if (exercice.GetValueIdFor_date_(valeur, -1) is CoalaCollection balances)
            {
                // The two dates go out as the raw values GetValueIdFor_date_ returns, without the
                // date formatting ListeExercices applies; only the name is encoded.
                foreach (ObjetGOO b in balances)
                    sb.AppendFormat("<Balance date=\"{1}\" fin=\"{2}\">{0}</Balance>", XMLGenerator.EncodeXml((string)b.GetValueIdFor_date_("nom", -1)), b.GetValueIdFor_date_("dateBalance", -1), b.GetValueIdFor_date_("dateFin", -1));
            }
            sb.Append("</Balances>");
            return Message200Xml(sb.ToString());
        }

        private static byte[] ListeBalancesArchivees(string codeDossier, string codeExercice)
        {
            // The two lists differ only in the exercice value they read; BalanceArchiveeGescap
            // searches both.
            return ListeBalances(codeDossier, codeExercice, "balancesArchivees");
        }

        private static byte[] ListeBalancesPersonnalisees(string codeDossier, string codeExercice)
        {
            return ListeBalances(codeDossier, codeExercice, "balancesPersonnalisees");
        }

        /// <summary>
        /// A kept balance of that name and dates (dd/mm/yyyy); 404 when none.
        /// </summary>
        private static byte[] BalanceArchiveeGescap(string codeDossier, string codeExercice, string nom, string dateBalance, string dateFin)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // Archived balances are searched before personalized ones, so when both hold a match
            // the archived one is answered.
            foreach (string valeur in new[] { "balancesArchivees", "balancesPersonnalisees" })
            {
                if (!(exercice.GetValueIdFor_date_(valeur, -1) is CoalaCollection balances))
                    continue;
                foreach (ObjetGOO b in balances)
                {
                    // The name must match exactly and both stored dates must equal the given texts
                    // converted by AsDateGOO; the stored "contenu" text is then sent unchanged as
                    // the XML body.
                    if ((string)b.GetValueIdFor_date_("nom", -1) == nom
                        && b.GetValueLongFor_date_("dateBalance", -1) == CoalaString.AsDateGOO(dateBalance)
                        && b.GetValueLongFor_date_("dateFin", -1) == CoalaString.AsDateGOO(dateFin))
                        return Message200Xml((string)b.GetValueIdFor_date_("contenu", -1));
                }
            }
            return Message404();
        }

        #endregion

        #region balances

        /// <summary>
        /// Debit and credit totals of each account of the exercice's lines dated up to the date
        /// (dd/mm/yyyy; the whole exercice when empty), grouped by the key the line gives.
        /// </summary>
        private static SortedDictionary<string, double[]> Totaux(ExerciceComptable exercice, string date, Func<LigneComptable, string> cle)
        {
            // A null or empty date takes the exercice's last day, so every line up to its end
            // counts. There is no lower bound: every line dated on or before jusquA is added.
            int jusquA = string.IsNullOrEmpty(date) ? exercice.DateFinExercice : CoalaString.AsDateGOO(date);
            // The SortedDictionary keeps keys in the default string order, so the balance comes
            // out sorted by account number as text, "100" before "20".
            SortedDictionary<string, double[]> totaux = new SortedDictionary<string, double[]>();
            foreach (Journal j in exercice.Journaux)
            {
                foreach (LigneComptable l in j.Lignes)
                {
                    // The key is computed before the date test; a null key, such as a line with no
                    // text "section" in the analytical balance, drops the line.
                    string k = cle(l);
                    if (l.Date > jusquA || k == null)
                        continue;
                    double[] t;
                    // The first line of a key creates its pair of totals, [debit, credit], both
                    // starting at zero.
                    if (!totaux.TryGetValue(k, out t))
                        totaux[k] = t = new double[2];
                    // Sens true adds the amount to the credit slot (1) and false to the debit slot
                    // (0). For example, a line of 100 at debit and one of 30 at credit on account
                    // 411 give totaux["411"] = [100, 30].
                    t[l.Sens ? 1 : 0] += l.Montant;
                }
            }
            return totaux;
        }

        private static byte[] BalanceXml(ExerciceComptable exercice, SortedDictionary<string, double[]> totaux, bool huitColonnes)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Balance>");
            foreach (KeyValuePair<string, double[]> t in totaux)
            {
                // A positive balance goes to debit and a negative one to credit: [100, 30] gives
                // solde 70, written as soldeDebit 70 and soldeCredit 0, while [20, 50] gives
                // soldeDebit 0 and soldeCredit 30.
                double solde = t.Value[0] - t.Value[1];
                sb.AppendFormat("<Compte numero=\"{0}\" debit=\"{1}\" credit=\"{2}\"", XMLGenerator.EncodeXml(t.Key), CoalaDouble.PrintMoney(t.Value[0]), CoalaDouble.PrintMoney(t.Value[1]));
                // Only the eight-column form adds the balances and the label. The label comes from
                // the account named by the key and is empty when there is none, as with section
                // keys.
                if (huitColonnes)
                    sb.AppendFormat(" soldeDebit=\"{0}\" soldeCredit=\"{1}\" libelle=\"{2}\"", CoalaDouble.PrintMoney(solde > 0 ? solde : 0), CoalaDouble.PrintMoney(solde < 0 ? -solde : 0), XMLGenerator.EncodeXml(exercice.ChercherCompteDeNom_(t.Key)?.Libelle ?? string.Empty));
                sb.Append("/>");
            }
            sb.Append("</Balance>");
            return Message200Xml(sb.ToString());
        }

        private static byte[] BalanceGescap(string codeDossier, string codeExercice, string dateBalance)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // Grouped by account number, with dateBalance as the cutoff.
            return BalanceXml(exercice, Totaux(exercice, dateBalance, l => l.NumeroCompte), false);
        }

        private static byte[] Balance8Colonnes(string codeDossier, string codeExercice, string dateDebut, string dateFin)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // Totaux is given dateFin as its cutoff, and lines are grouped by account number.
            return BalanceXml(exercice, Totaux(exercice, dateFin, l => l.NumeroCompte), true);
        }

        /// <summary>
        /// The balance by analytical section ("section" of the lines).
        /// </summary>
        private static byte[] BalanceAnalytiqueGescap(string codeDossier, string codeExercice, string dateBalance)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // The key is the line's "section" value when that value is a string; any other value,
            // or none, gives null through as, and Totaux skips the line.
            return BalanceXml(exercice, Totaux(exercice, dateBalance, l => l.GetValueIdFor_date_("section", -1) as string), false);
        }

        /// <summary>
        /// The text the rubric "etatPreparatoire" of the exercice gives; 404 when none.
        /// </summary>
        private static byte[] EtatPreparatoireGescap(string codeDossier, string codeExercice)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // The rubric runs at the exercice's last day, and its text is sent unchanged as XML.
            string texte = exercice.ExecuterRubriqueChaineDeNom_au_("etatPreparatoire", exercice.DateFinExercice);
            return texte == null ? Message404() : Message200Xml(texte);
        }

        #endregion

        #region sdata

        private static StringBuilder DebutFlux(string titre, string id, int total)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            // The feed declares the Atom namespace together with the opensearch and sdata prefixes
            // that the paging elements use.
            sb.Append("<feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:opensearch=\"http://a9.com/-/spec/opensearch/1.1/\" xmlns:sdata=\"http://schema.sage.com/sdata/2008\">");
            // Title and id are written without encoding, so callers must pass text that is already
            // fit for XML; updated is the time of this answer, formatted by FormatAtomDate.
            sb.AppendFormat("<title>{0}</title><id>{1}</id><updated>{2}</updated>", titre, id, FormatAtomDate(DateTime.Now));
            // The same total fills totalResults and itemsPerPage, with startIndex 1. Every feed
            // therefore holds the whole list in a single page, and total must equal the number of
            // entries the caller writes.
            sb.AppendFormat("<opensearch:totalResults>{0}</opensearch:totalResults><opensearch:startIndex>1</opensearch:startIndex><opensearch:itemsPerPage>{0}</opensearch:itemsPerPage>", total);
            return sb;
        }

        private static void Entree(StringBuilder sb, string id, string titre, string contenu)
        {
            // The id serves as both the entry id and the self link and is written as given, which
            // is why the attribute routes pass it with &apos; already escaped. Title and content
            // are XML-encoded, and null becomes empty.
            sb.AppendFormat("<entry><id>{0}</id><title>{1}</title><link rel=\"self\" href=\"{0}\" /><content>{2}</content></entry>", id, XMLGenerator.EncodeXml(titre ?? string.Empty), XMLGenerator.EncodeXml(contenu ?? string.Empty));
        }

        private static byte[] SDataListeDossiers(string codeCollaborateur, CoalaHTTPRequest req)
        {
            // The collaborator is only checked for existence; the feed then lists every dossier of
            // the site, each entry with the dossier's name as title and content.
            if (SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(codeCollaborateur) == null)
                return Message404();
            CoalaCollection dossiers = SiteCoala.siteCoalaClass._LeSite().Dossiers;
            StringBuilder sb = DebutFlux("Liste des dossiers", string.Format("/sdata/coala/collaborateurs('{0}')/dossiers", codeCollaborateur), dossiers.Count);
            foreach (Dossier d in dossiers)
                Entree(sb, string.Format("/sdata/coala/dossiers('{0}')", d.Nom), d.Nom, d.Nom);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static byte[] SDataListeExercices(string codeDossier)
        {
            Dossier dossier = TrouverDossier(codeDossier);
            if (dossier == null)
                return Message404();
            // Each entry's content holds the exercice's start and end as AAAA-MM-JJ, separated by
            // one space.
            StringBuilder sb = DebutFlux("Liste des exercices", string.Format("/sdata/coala/dossiers('{0}')/compta/exercices", codeDossier), dossier.Comptabilite.Exercices.Count);
            foreach (ExerciceComptable e in dossier.Comptabilite.Exercices)
                Entree(sb, string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')", codeDossier, e.Nom), e.Nom, CoalaDateTime.PrintStringFormat(e.DateDebutExercice, "AAAA-MM-JJ") + " " + CoalaDateTime.PrintStringFormat(e.DateFinExercice, "AAAA-MM-JJ"));
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static byte[] SDataListeEtatsComptables(string codeDossier, string codeExercice)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // The reports are collected into a list first, so the count written in the feed head
            // equals the number of entries that follow.
            List<EtatDeComptabilite> etats = exercice.Documents().OfType<EtatDeComptabilite>().ToList();
            StringBuilder sb = DebutFlux("Liste des états", string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats", codeDossier, codeExercice), etats.Count);
            foreach (EtatDeComptabilite e in etats)
                Entree(sb, string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')", codeDossier, codeExercice, e.Nom), e.Nom, e.Nom);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static byte[] SDataListeEtatsPaye2(string codeDossier, CoalaHTTPRequest req)
        {
            Paye2 paye2 = TrouverPaye2(codeDossier);
            // Null when the dossier is unknown or has no Paye2; both cases answer 404.
            if (paye2 == null)
                return Message404();
            StringBuilder sb = DebutFlux("Liste des états de paie", string.Format("/sdata/coala/dossiers('{0}')/paye/etats", codeDossier), paye2.Etats().Count);
            foreach (ObjetGOO e in paye2.Etats())
                Entree(sb, string.Format("/sdata/coala/dossiers('{0}')/paye/etats('{1}')", codeDossier, e.Nom), e.Nom, e.Nom);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static byte[] SDataListeComptes(string codeDossier, string codeExercice, CoalaHTTPRequest req)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // The accounts come from the values of the chart's Comptes dictionary and are sorted
            // by Numero() in the default string order. Each entry has the number as title and the
            // label as content.
            List<Compte> comptes = exercice._PlanComptable.Comptes.Values.Cast<Compte>().OrderBy(c => c.Numero()).ToList();
            StringBuilder sb = DebutFlux("Liste des comptes", string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/comptes", codeDossier, codeExercice), comptes.Count);
            foreach (Compte c in comptes)
                Entree(sb, string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/comptes('{2}')", codeDossier, codeExercice, c.Numero()), c.Numero(), c.Libelle);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static void EntreeLigne(StringBuilder sb, string url, LigneComptable l)
        {
            // A line's entry id is the list url followed by ('uuid'). Its content is five fields
            // separated by spaces: the date as AAAA-MM-JJ, the account number, the piece number, C
            // for credit or D for debit according to Sens, then the amount from PrintMoney.
            Entree(sb, url + "('" + l.Uuid + "')", l.Libelle, string.Format("{0} {1} {2} {3} {4}", CoalaDateTime.PrintStringFormat(l.Date, "AAAA-MM-JJ"), l.NumeroCompte, l.NumeroDePiece, l.Sens ? "C" : "D", CoalaDouble.PrintMoney(l.Montant)));
        }

        private static byte[] SDataListeLignes(string codeDossier, string codeExercice, CoalaHTTPRequest req)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // Flattens the lines of every journal of the exercice, in journal order, then in line
            // order within each journal.
            List<LigneComptable> lignes = exercice.Journaux.Cast<Journal>().SelectMany(j => j.Lignes.Cast<LigneComptable>()).ToList();
            string url = string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/lignes", codeDossier, codeExercice);
            StringBuilder sb = DebutFlux("Liste des lignes", url, lignes.Count);
            foreach (LigneComptable l in lignes)
                EntreeLigne(sb, url, l);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        /// <summary>
        /// The journals of the month of the date.
        /// </summary>
        private static byte[] SDataListeJournaux(string codeDossier, string codeExercice, CoalaDate date, CoalaHTTPRequest req)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            // Comparing the last day of the month of the journal's Mois with that of the date
            // matches any day in the same month, so a date on the 10th and one on the 28th pick
            // the same journals.
            List<Journal> journaux = exercice.Journaux.Cast<Journal>().Where(j => CoalaDateTime.DernierJourDuMois_(j.Mois) == CoalaDateTime.DernierJourDuMois_(date)).ToList();
            // The period in the url is the date as AAAA-MM, the form that
            // SDataModifierAttributLigne reads back.
            string url = string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/periodes('{2}')/journaux", codeDossier, codeExercice, CoalaDateTime.PrintStringFormat(date, "AAAA-MM"));
            StringBuilder sb = DebutFlux("Liste des journaux", url, journaux.Count);
            foreach (Journal j in journaux)
                Entree(sb, url + "('" + j.Code + "')", j.Code, j.Libelle);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static byte[] SDataListeEcritures(string codeDossier, string codeExercice, CoalaDate date, string codeJournal, CoalaHTTPRequest req)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            // The null-conditional folds an unknown exercice and an unknown journal into one 404;
            // the journal is looked up by its code at the given date.
            Journal journal = exercice?.ChercherJournalDeNom_au_(codeJournal, date);
            if (journal == null)
                return Message404();
            string url = string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/periodes('{2}')/journaux('{3}')/ecritures", codeDossier, codeExercice, CoalaDateTime.PrintStringFormat(date, "AAAA-MM"), codeJournal);
            StringBuilder sb = DebutFlux("Liste des écritures", url, journal.Lignes.Count);
            foreach (LigneComptable l in journal.Lignes)
                EntreeLigne(sb, url, l);
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        /// <summary>
        /// The values of the object, a feed entry each; 304 when the client holds them already.
        /// </summary>
        private static byte[] SDataAttributsObjetGOO(ObjetGOO objet, string url, CoalaDate date, string etag)
        {
            if (objet == null)
                return Message404();
            // The text of CoalaDictionary.WhatTimeIsIt is both the ETag compared here and the one
            // sent with the feed; a client that sends the same text back gets 304 with an empty
            // body.
            string etagCourant = CoalaDictionary.WhatTimeIsIt.ToString();
            if (etag == etagCourant)
                return MessageHttp(304, string.Empty, null, etagCourant);
            // An object with no values gives an empty feed rather than 404.
            List<CoalaAssociation> valeurs = objet.Valeurs == null ? new List<CoalaAssociation>() : objet.Valeurs.CoalaAssociations;
            // Ordinal order by key gives a stable list in which, for example, "B" comes before
            // "a".
            valeurs.Sort((a1, a2) => string.CompareOrdinal(a1.Key, a2.Key));
            StringBuilder sb = DebutFlux("Liste des attributs", url, valeurs.Count);
            foreach (CoalaAssociation a in valeurs)
                Entree(sb, url + "(&apos;" + EncodeHttp(a.Key) + "&apos;)", a.Key, EncodeCoalaTextValue(a.Value, date));
            sb.Append("</feed>");
            return Message200Atom(sb.ToString(), etagCourant);
        }

        /// <summary>
        /// One value of the object; 404 when it has none of that name.
        /// </summary>
        private static byte[] SDataAttributObjetGOO(ObjetGOO objet, string url, CoalaDate date, string nomAttribut, Dictionary<string, string> parameters)
        {
            // 404 covers three cases: a missing object, an object with no values, and a name the
            // object has no value for.
            if (objet == null || objet.Valeurs == null || !objet.Valeurs.ContainsKey(nomAttribut))
                return Message404();
            // The head's total is 1, as the feed carries exactly this one value. The answer sends
            // the current ETag, but this route does not compare one and so never answers 304.
            StringBuilder sb = DebutFlux(nomAttribut, url, 1);
            Entree(sb, url + "(&apos;" + EncodeHttp(nomAttribut) + "&apos;)", nomAttribut, EncodeCoalaTextValue(objet.GetValueIdFor_date_(nomAttribut, date), date));
            sb.Append("</feed>");
            return Message200Atom(sb.ToString(), CoalaDictionary.WhatTimeIsIt.ToString());
        }

        private static byte[] SDataAttributsExerciceComptable(string codeDossier, string codeExercice, CoalaDate date, string etag)
        {
            // The url of the exercice's attributes has &apos; already escaped, because DebutFlux
            // and Entree write ids as given.
            return SDataAttributsObjetGOO(TrouverExercice(codeDossier, codeExercice), string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/attributs", codeDossier, codeExercice), date, etag);
        }

        private static byte[] SDataAttributExerciceComptable(string codeDossier, string codeExercice, string nomObjet, CoalaDate date, string etag, Dictionary<string, string> parameters)
        {
            // The single-value route shares the list's url; SDataAttributObjetGOO appends the
            // attribute name to it.
            return SDataAttributObjetGOO(TrouverExercice(codeDossier, codeExercice), string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/attributs", codeDossier, codeExercice), date, nomObjet, parameters);
        }

        private static Feuille TrouverPage(GroupeDeClasses groupe, string nomPage)
        {
            // The search climbs from the given group through its SuperGroupe chain, so a page of
            // the group itself is found before one of the same name higher up. Within a group,
            // classes are tried in order and the first page with that name wins.
            for (GroupeDeClasses g = groupe; g != null; g = g.SuperGroupe)
            {
                foreach (Classe c in g.Classes.OfType<Classe>())
                {
                    Feuille page = c.Pages().Find(p => p.Nom == nomPage);
                    if (page != null)
                        return page;
                }
            }
            return null;
        }

        private static byte[] ListeVariablesPage(GroupeDeClasses groupe, string nomPage, string url)
        {
            // The page must exist, but the variables listed are all those of the group, from
            // ListeVariables, whatever the page; each entry gives the name as title and the
            // encoded type as content.
            if (groupe == null || TrouverPage(groupe, nomPage) == null)
                return Message404();
            CoalaCollection variables = groupe.ListeVariables();
            StringBuilder sb = DebutFlux("Liste des variables", url, variables.Count);
            foreach (Tiroir t in variables)
                Entree(sb, url + "('" + t.Nom + "')", t.Nom, EncodeType(t.Type));
            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        private static byte[] SDataListeVariables(string nomClasse, string nomPage)
        {
            return ListeVariablesPage(SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(nomClasse), nomPage, string.Format("/sdata/coala/classes('{0}')/pages('{1}')/variables", nomClasse, nomPage));
        }

        private static byte[] SDataListeVariables(string codeDossier, string codeExercice, string nomEtat, string nomPage)
        {
            EtatDeComptabilite etat = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            if (etat == null)
                return Message404();
            return ListeVariablesPage(etat._Classe(), nomPage, string.Format("/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/pages('{3}')/variables", codeDossier, codeExercice, nomEtat, nomPage));
        }

        /// <summary>
        /// The PDF of an object printed in a temporary file; 404 when it could not be printed.
        /// </summary>
        private static byte[] Pdf(ObjetGOO objet, int date)
        {
            // A new Guid in "N" form, 32 hex digits with no dashes, gives each request its own
            // file name in the temporary folder.
            string fichier = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "httppdf" + Guid.NewGuid().ToString("N") + ".pdf");
            // A null object and a failed print both answer 404; otherwise Message200Binary reads
            // the printed file back whole.
            if (objet == null || !objet.GeneratePdf(new CoalaFilename(fichier), date))
                return Message404();
            return Message200Binary(fichier, "application/pdf");
        }

        private static byte[] GenererPdfPage(string nomClasse, string nomPage)
        {
            GroupeDeClasses groupe = SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(nomClasse);
            // The class must exist, must hold the page, and must be backed by an ObjetGOOClass, so
            // that a fresh instance can be created for the print.
            if (groupe == null || TrouverPage(groupe, nomPage) == null || !(groupe.StkClass() is ObjetGOOClass classe))
                return Message404();
            // The new instance is printed at today's date.
            return Pdf((ObjetGOO)classe._NewWith_(null), CoalaDateTime.Aujourdhui());
        }

        private static byte[] GenererPdfPage(string codeDossier, string codeExercice, string nomEtat, string nomPage)
        {
            EtatDeComptabilite etat = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            if (etat == null || TrouverPage(etat._Classe(), nomPage) == null)
                return Message404();
            // The report itself is printed, with 0 as its date.
            return Pdf(etat, 0);
        }

        #endregion

        #region xml des classes

        /// <summary>
        /// The first node with the second's children that it lacks added (same name and "nom").
        /// </summary>
        private static XMLElementNode MergeCoalaX(XMLElementNode premier, XMLElementNode second)
        {
            // A null on either side returns the other node unchanged, so two nulls give null.
            if (premier == null)
                return second;
            if (second == null)
                return premier;
            foreach (XMLElementNode enfant in second.Children())
            {
                // A child of the second node counts as present when the first has a child with the
                // same element name and the same "nom" attribute. For example, if the first holds
                // Variable nom="a", the second's Variable nom="a" is skipped and its Fonction
                // nom="a" is added.
                bool present = premier.Children().Cast<XMLElementNode>().Any(e => e.Name() == enfant.Name() && e.GetAttribute_("nom") == enfant.GetAttribute_("nom"));
                if (!present)
                    premier.AddExternalChild_(enfant);
            }
            // The first node is changed in place and returned.
            return premier;
        }

        /// <summary>
        /// Adds the declarations of the drawer to the node of the classes.
        /// </summary>
        private static void MergeTiroir(XMLElementNode classesNode, XMLElementNode tiroir)
        {
            // The returned node is dropped, so only the in-place change to classesNode counts;
            // when classesNode is null, nothing is changed.
            MergeCoalaX(classesNode, tiroir);
        }

        #endregion

        #region modifications

        /// <summary>
        /// Sets the permanent comment of an account from the date (dd/mm/yyyy).
        /// </summary>
        private static byte[] ModifierCommentairePermanent(CoalaHTTPRequest request, string codeDossier, string codeExercice, string numeroCompte, string dateModif, string commentaire, bool avecLog)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            // An unknown exercice and an unknown account number both end as null through the
            // null-conditional and answer 404.
            Compte compte = exercice?._PlanComptable.CompteDeNumero_(numeroCompte);
            if (compte == null)
                return Message404();
            // The lock from MutexHelper.LockExt is keyed by the text in Cle, one per operation;
            // both the log and the write happen inside it.
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ModifierCommentairePermanent" }))
            {
                // The request is logged in the exercice's folder only when asked and when the
                // exercice has a Cluster whose BeWritable returns true; the write happens either
                // way.
                if (avecLog && exercice.Cluster != null && exercice.Cluster.BeWritable())
                    request.Log(exercice.Repertoire);
                // The comment is stored from dateModif, converted by AsDateGOO, with noFuture
                // false and touch true, the same two flags every write in this file uses.
                compte.SetValueFor_withId_type_date_noFuture_touch_("commentairePermanent", commentaire, -30007, CoalaString.AsDateGOO(dateModif), false, true);
            }
            return Message200("OK");
        }

        private static byte[] ModifierExerciceComptable(CoalaHTTPRequest request, string codeDossier, string codeExercice, string propriete, int valeur, bool avecLog)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            if (exercice == null)
                return Message404();
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ModifierExerciceComptable" }))
            {
                if (avecLog && exercice.Cluster != null && exercice.Cluster.BeWritable())
                    request.Log(exercice.Repertoire);
                // The value is written as a long under the property name the request gives, with
                // int.MinValue as the date rather than a date from the request.
                exercice.SetValueFor_withLong_type_date_noFuture_touch_(propriete, valeur, -30022, int.MinValue, false, true);
            }
            return Message200("OK");
        }

        /// <summary>
        /// Asks the entry point to show the line in its journal.
        /// </summary>
        private static byte[] OpenLineInJournal(string codeDossier, string codeExercice, string uuid)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            // The line is searched by uuid across every journal of the exercice, and the first
            // match wins.
            LigneComptable ligne = exercice?.Journaux.Cast<Journal>().SelectMany(j => j.Lignes.Cast<LigneComptable>()).FirstOrDefault(l => l.Uuid == uuid);
            if (ligne == null)
                return Message404();
            // This only queues a notification for the entry point's window; the 204 goes out
            // without waiting for it to run.
            CalneLia.Kernel.Gui.Editors.PointEntreeCabinetInstance.AddNotification(new OuvrirLigneNotification(ligne));
            return Message204();
        }

        /// <summary>
        /// Runs a rubric of a report of the exercice.
        /// </summary>
        private static byte[] SDataCalculerEtat(string codeDossier, string codeExercice, string nomEtat, string nomProcedure)
        {
            EtatDeComptabilite etat = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            // The report's class must declare a function of that name; a report with no class
            // gives null through ?. and therefore 404.
            if (etat == null || etat._Classe()?.FonctionDeNom_(nomProcedure) == null)
                return Message404();
            // Looked up again for its end date; it cannot be null here, because the report was
            // found through it.
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            // The rubric's result is not used; the route answers 204 once it has run.
            etat.ExecuterRubriqueDeNom_au_(nomProcedure, exercice.DateFinExercice);
            return Message204();
        }

        /// <summary>
        /// Runs a rubric of a report with the body as argument and answers its text.
        /// </summary>
        private static byte[] SDataServiceEtat(string codeDossier, string codeExercice, string nomEtat, string nomRubrique, string body)
        {
            EtatDeComptabilite etat = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            if (etat == null || etat._Classe()?.FonctionDeNom_(nomRubrique) == null)
                return Message404();
            // The body is pushed as the rubric's single string argument, and the rubric runs at
            // today's date; a null text answers 200 with an empty body.
            ValueStack arguments = new ValueStack();
            arguments.PushString(body);
            string texte = etat.ExecuterRubriqueChaineDeNom_au_arguments_types_(nomRubrique, CoalaDateTime.Aujourdhui(), arguments);
            return Message200(texte ?? string.Empty);
        }

        private static byte[] ModifierValeur(ObjetGOO objet, string attribut, CoalaDate date, string etag, string valeur)
        {
            if (objet == null)
                return Message404();
            // A null or empty ETag skips the check. Otherwise it must equal the current text of
            // WhatTimeIsIt: a client holding "42" when that text reads "43" gets 412 and nothing
            // is written.
            if (!string.IsNullOrEmpty(etag) && etag != CoalaDictionary.WhatTimeIsIt.ToString())
                return MessageHttp(412, "Precondition Failed", "text/plain", null);
            objet.SetValueFor_withId_type_date_noFuture_touch_(attribut, valeur, -30007, date, false, true);
            // The new ETag is read after the write, so the client can send it with its next
            // change; the body is empty.
            return Message200Atom(string.Empty, CoalaDictionary.WhatTimeIsIt.ToString());
        }

        private static byte[] SDataModifierAttributsEtats(string codeDossier, string codeExercice, string nomEtat, string attribut, CoalaDate date, string etag, string valeur)
        {
            return ModifierValeur(TrouverEtatComptable(codeDossier, codeExercice, nomEtat), attribut, date, etag, valeur);
        }

        /// <summary>
        /// Changes a value of the object of a page of a report (its n-th object, from 1).
        /// </summary>
        private static byte[] SDataModifierAttributObjetPage(string codeDossier, string codeExercice, string nomEtat, string num, string attribut, CoalaDate date, string etag, string valeur)
        {
            EtatDeComptabilite etat = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            int n;
            // All tests sit in one condition: the report must exist, num must parse, "objets" must
            // be a collection, and the position must run from 1 to its count. With 3 objects, "3"
            // is the last, while "0" or "4" answers 404.
            if (etat == null || !int.TryParse(num, out n) || !(etat.GetValueIdFor_date_("objets", -1) is CoalaCollection objets) || n < 1 || n > objets.Count)
                return Message404();
            // An element that is not an ObjetGOO becomes null, and ModifierValeur answers 404.
            return ModifierValeur(objets.At_(n) as ObjetGOO, attribut, date, etag, valeur);
        }

        /// <summary>
        /// Sets the variables shown on a page of a class: their names, one a line.
        /// </summary>
        private static byte[] SDataModifierListeVariables(string nomClasse, string nomPage, string body)
        {
            GroupeDeClasses groupe = SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(nomClasse);
            Feuille page = groupe == null ? null : TrouverPage(groupe, nomPage);
            if (page == null)
                return Message404();
            CoalaCollection noms = new CoalaCollection();
            // Splitting on both CR and LF with empty entries removed accepts either line ending:
            // "a\r\n\r\nb" gives "a" and "b". Trimming comes after the split, so a line of spaces
            // remains as an empty name.
            foreach (string ligne in body.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                noms.Add(ligne.Trim());
            // The whole list replaces the page's "variables" value, with int.MinValue as the date.
            page.SetValueFor_withId_type_date_noFuture_touch_("variables", noms, -30027, int.MinValue, false, true);
            return Message204();
        }

        /// <summary>
        /// Changes a value of a line of a journal of a period (yyyy-mm).
        /// </summary>
        private static byte[] SDataModifierAttributLigne(string codeDossier, string codeExercice, string periode, string codeJournal, string uuid, string attribut, string valeur)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            // The period must be yyyy-mm with at least 7 characters. Characters 5 and 6 give the
            // month and 0 to 3 the year, turned into "1/mm/yyyy", the first day of that month,
            // which is used to look the journal up.
            int date = CoalaString.AsDateGOO("1/" + periode.Substring(5, 2) + "/" + periode.Substring(0, 4));
            Journal journal = exercice?.ChercherJournalDeNom_au_(codeJournal, date);
            // An unknown exercice, journal or uuid all end as null and answer 404.
            LigneComptable ligne = journal?.Lignes.Cast<LigneComptable>().FirstOrDefault(l => l.Uuid == uuid);
            if (ligne == null)
                return Message404();
            // The value is written as text under the given attribute name, with int.MinValue as
            // the date.
            ligne.SetValueFor_withId_type_date_noFuture_touch_(attribut, valeur, -30007, int.MinValue, false, true);
            return Message204();
        }

        /// <summary>
        /// Deletes the lines of a piece of a journal of the month of the date.
        /// </summary>
        private static byte[] SDataSupprimerEcriture(string codeDossier, string codeExercice, CoalaDate date, string codeJournal, string numeroPiece)
        {
            ExerciceComptable exercice = TrouverExercice(codeDossier, codeExercice);
            Journal journal = exercice?.ChercherJournalDeNom_au_(codeJournal, date);
            if (journal == null)
                return Message404();
            // The matching lines are copied into a list before any deletion, so the deletion does
            // not walk journal.Lignes while changing it; a piece with no lines answers 404.
            List<LigneComptable> lignes = journal.Lignes.Cast<LigneComptable>().Where(l => l.NumeroDePiece == numeroPiece).ToList();
            if (lignes.Count == 0)
                return Message404();
            // Every line of the piece is deleted under one lock, keyed by the text in Cle.
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.SupprimerLigne_" }))
            {
                foreach (LigneComptable l in lignes)
                    exercice.SupprimerLigne_(l);
            }
            return Message204();
        }

        /// <summary>
        /// Shows a line in its journal, on the window of the entry point.
        /// </summary>
        private sealed class OuvrirLigneNotification : CalneLia.Kernel.Gui.Editors.CoalaUINotification
        {
            /// <summary>
            /// The line to select; it also serves as the identity that IsSimilarTo compares.
            /// </summary>
            private readonly LigneComptable ligne;

            public OuvrirLigneNotification(LigneComptable ligne)
            {
                this.ligne = ligne;
            }

            /// <summary>
            /// Two notifications are similar when both target the same line, compared with ==.
            /// </summary>
            public override bool IsSimilarTo(CalneLia.Kernel.Gui.Editors.CoalaUINotification other)
            {
                return other is OuvrirLigneNotification o && o.ligne == ligne;
            }

            public override void Execute()
            {
                // Shows the line by making it the selection of the entry point.
                CalneLia.Kernel.Gui.Editors.PointEntreeCabinetInstance.LePointEntreeCabinet.ObjetSetSelection_(ligne);
            }
        }

        #endregion
    }
}
