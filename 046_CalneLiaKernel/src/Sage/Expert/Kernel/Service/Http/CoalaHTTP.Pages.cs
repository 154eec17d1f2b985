/*
 * Serves HTTP responses about a dossier's payroll and accounting data and about script classes: a
 * PDF of a payroll report, Atom feeds in the SData namespace that list employees and pages, XML
 * descriptions of a class or of a variable, and the attributes of the object behind a document
 * page. Each handler looks up its model objects under a MutexHelper lock and returns Message404 or
 * Message204 as soon as a lookup fails. Where it can, it builds the response body after the lock
 * is released. Class and variable descriptions serialize classes of the requested group and of its
 * super groups to XML, parse them back and fold them into one tree with MergeCoalaX. Page handlers
 * pick the class whose pages they list by scanning a group's classes from last to first.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Collections.Generic;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Payroll;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Common;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using CalneLia.Kernel.Core;

namespace Sage.Expert.Kernel.Service.Http
{
    public sealed partial class CoalaHTTP
    {
        /// <summary>
        /// Returns a 200 PDF response for the first payroll report named nomEtat whose generation
        /// gives a non-empty file. It returns a 404 when the payroll, its report list or such a
        /// file is missing. The PDF is written to a temporary file, turned into the response and
        /// then deleted.
        /// </summary>
        static private byte[] GenererPdfEtatPaye2(string codeDossier, string nomEtat, int date)
        {
            Paye2? paye2;
            // The payroll lookup takes its own lock, and that lock is released before the report
            // list is walked.
            using (MutexHelper.LockExt(() => new { method = "TrouverPaye2" }))
            {
                paye2 = TrouverPaye2(codeDossier);
            }

            if (paye2?.Etats() is not null)
            {
                foreach (ObjetGOO objGOO in paye2.Etats())
                {
                    // A matching report that yields no usable file does not end the search. The
                    // loop goes on to any later report with the same name before it falls back to
                    // the 404.
                    if (objGOO.Nom == nomEtat)
                    {
                        var nomRepertoireTemp = EnvironementHelper.NomRepertoireTemp();
                        var nomFichierTempPDF = Path.Combine(nomRepertoireTemp, "httppdf");

                        // This using declaration keeps the lock until the end of the enclosing if
                        // block. Choosing the file name, generating the PDF, building the response
                        // and deleting the file all happen while it is held.
                        using var verrouFichierTemp = MutexHelper.LockExt(() => new { Method = "CoalaHTTP.FichierTempPDF" });
                        int i = 0;
                        FileInfo fileInfo;
                        // Probes httppdf0.pdf, httppdf1.pdf and so on in the temp folder, and
                        // stops at the first name that does not exist. With files 0 and 1 present,
                        // i ends at 2 and fileInfo points at httppdf2.pdf.
                        while ((fileInfo = new FileInfo(nomFichierTempPDF + i + ".pdf")).Exists)
                        {
                            if ((DateTime.Now - fileInfo.CreationTime).Hours > 24)
                            {
                                try { File.Delete(fileInfo.FullName); }
                                catch { };
                            }
                            i++;
                        }

                        // Generation takes a second lock, nested inside the file-name lock, and
                        // uses the date passed by the caller.
                        using (MutexHelper.LockExt(() => new { Method = "ObjetGOO.GeneratePdf" }))
                        {
                            objGOO.GeneratePdf(new CoalaFilename(fileInfo.FullName), date);
                        }
                        // A fresh FileInfo is needed because the probing instance cached Exists as
                        // false. Reusing it would make the check below see no file.
                        fileInfo = new FileInfo(fileInfo.FullName);
                        if (fileInfo.Exists && fileInfo.Length > 0)
                        {
                            var outPdf = Message200Binary(fileInfo.FullName, "application/pdf");
                            // The file is deleted only after Message200Binary has built the
                            // response from its path.
                            File.Delete(fileInfo.FullName);
                            return outPdf;
                        }
                    }
                }
            }
            return Message404();
        }

        //--------------------------------------------------
        // Informations sur les salariers
        //--------------------------------------------------
        static private byte[] SDataListeSalaries(string codeDossier)
        {
            // Builds an Atom feed listing every employee of the dossier's payroll. A missing site,
            // dossier or payroll gives a 404.
            SiteCoala site;
            Dossier dossier;
            Paye2 paye2;

            // All three lookups share one lock, and each early return leaves the using block,
            // which disposes the lock.
            using (MutexHelper.LockExt(() => new { Method = "Dossier.Paye2" }))
            {
                site = SiteCoala.siteCoalaClass._LeSite();
                if (site == null) return Message404();
                dossier = site.DossierDeNom_(codeDossier);
                if (dossier == null) return Message404();
                paye2 = dossier.Paye2;
                if (paye2 == null) return Message404();
            }

            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            sb.Append("<feed xmlns=\"http://www.w3.org/2005/Atom\" ");
            sb.Append("xmlns:opensearch=\"http://a9.com/-/spec/opensearch/1.1/\" ");
            sb.Append("xmlns:sdata=\"http://schema.sage.com/sdata/2008\">");
            sb.Append("<title>Liste des salariés</title>");
            // The feed-level id and links use dossier.Nom, while the entries below use the
            // codeDossier given by the caller.
            sb.AppendFormat("<id>/sdata/coala/dossiers('{0}')/paye/salaries</id>",
                dossier.Nom);
            sb.AppendFormat("<updated>{0}</updated>", FormatAtomDate(DateTime.Now));
            sb.AppendFormat("<link href=\"/sdata/coala/dossiers('{0}')/paye/salaries\" rel=\"self\" type=\"application/atom+xml type=feed\" title=\"Refresh\" />", dossier.Nom);
            sb.AppendFormat("<link href=\"/sdata/coala/dossiers('{0}')/paye/salaries?startIndex=1&amp;count=1000\" rel=\"self\" type=\"application/atom+xml; type=feed\" title=\"First Page\" />", dossier.Nom);
            sb.AppendFormat("<link href=\"/sdata/coala/dossiers('{0}')/paye/salaries?startIndex=1&amp;count=1000\" rel=\"self\" type=\"application/atom+xml; type=feed\" title=\"Last Page\" />", dossier.Nom);
            sb.AppendFormat("<link href=\"/sdata/coala/dossiers('{0}')/paye/salaries?startIndex=1&amp;count=1000\" rel=\"self\" type=\"application/atom+xml; type=feed\" title=\"Previous\" />", dossier.Nom);
            sb.AppendFormat("<link href=\"/sdata/coala/dossiers('{0}')/paye/salaries?startIndex=0&amp;count=1000\" rel=\"self\" type=\"application/atom+xml; type=feed\" title=\"Next Page\" />", dossier.Nom);
            // totalResults is the full employee count, and the loop below writes every employee as
            // an entry, without slicing by startIndex or count.
            sb.AppendFormat("<opensearch:totalResults>{0}</opensearch:totalResults>", paye2.Salaries.Count.ToString());
            sb.Append("<opensearch:startIndex>0</opensearch:startIndex>");
            sb.Append("<opensearch:itemsPerPage>1000</opensearch:itemsPerPage>");
            var today = CoalaDateTime.Aujourdhui();

            foreach (Salarie2 salarie in paye2.Salaries)
            {
                sb.AppendFormat("<entry><id>/sdata/coala/dossiers('{0}')/paye/salaries('{1}')</id>",
                  codeDossier, salarie.Ident);
                // The title joins the Prenom and NomPatronimique values with the Ident in
                // parentheses; for values P, N and Ident 12 it reads "P N (12)".
                sb.AppendFormat("<title>{0} {1} ({2})</title>",
                    salarie.GetValueIdFor_date_("Prenom", -1), salarie.GetValueIdFor_date_("NomPatronimique", -1), salarie.Ident);
                sb.AppendFormat("<link>/sdata/coala/dossiers('{0}')/paye/salaries('{1}')</link>",
                    codeDossier, salarie.Ident);
                sb.AppendFormat("<content>{0}</content>", salarie.Nom);
                sb.Append("</entry>");
            }

            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        /// <summary>
        /// Builds a minimal one-page A4-sized PDF as text, whose only content is the line "Etat
        /// &lt;name&gt; non calculé" set in Courier.
        /// </summary>
        static private string PdfNonCalcule(string nomEtat)
        {
            // Parentheses delimit literal strings in PDF, so each one in the report name gets a
            // backslash to keep the Tj string intact; "A(1)" becomes "A\(1\)".
            var nomEtatModified = nomEtat.Replace("(", "\\(").Replace(")", "\\)");
            // The catalog, object 21, points to the page tree, object 19. The tree holds the
            // single page, object 26, whose content stream is object 24 and whose font resource FH
            // is object 1. The trailer names 21 as root and 20 as info.
            string pdf = "%PDF-1.3\r\n" +
            "20 0 obj\r\n" +
            "	<<	/CreationDate (2009070993725)\r\n" +
            "	/ModDate (2009070993725)\r\n" +
            "	/Creator (Coala)\r\n" +
            "	/Producer (Coala)\r\n" +
            "	/Title ()\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "21 0 obj\r\n" +
            "	<<	/Type /Catalog\r\n" +
            "	/Outlines 22 0 R\r\n" +
            "	/Pages 19 0 R\r\n" +
            "	/Names 23 0 R\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "22 0 obj\r\n" +
            "	<<	/Type /Outlines\r\n" +
            "	/Count 0\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "23 0 obj\r\n" +
            "	<<	/Dests 18 0 R\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "24 0 obj\r\n" +
            "	<< /Length 25 0 R >>\r\n" +
            "stream\r\n" +
            "	BT\r\n" +
            "		/FH 10 Tf\r\n" +
            " 50.0 765.82 Td\r\n" +
            "		(Etat " + nomEtatModified + " non calculé) Tj\r\n" +
            "	ET\r\n" +
            "endstream\r\n" +
            "endobj\r\n" +
            "25 0 obj\r\n" +
            "	161\r\n" +
            "endobj\r\n" +
            "26 0 obj\r\n" +
            "	<<	/Type /Page\r\n" +
            "	/Parent 19 0 R\r\n" +
            "	/MediaBox [0 0 595 842]\r\n" +
            "	/Contents 24 0 R\r\n" +
            "	/Resources << /ProcSet [/PDF /Text]\r\n" +
            "	/Font << /FH 1 0 R \t >>\r\n" +
            " >>\r\n" +
            "\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "1 0 obj\r\n" +
            "	<<	/Type /Font\r\n" +
            "	/Subtype /Type1\r\n" +
            "	/Name /FH\r\n" +
            "	/BaseFont /Courier\r\n" +
            "	/Encoding /WinAnsiEncoding\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "2 0 obj\r\n" +
            "	<<	>>\r\n" +
            "endobj\r\n" +
            "18 0 obj\r\n" +
            "	<<	/Names []\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "19 0 obj\r\n" +
            "	<<	/Type /Pages\r\n" +
            "	/Kids [ 26 0 R]\r\n" +
            "	/Count 1\r\n" +
            "	>>\r\n" +
            "endobj\r\n" +
            "xref\r\n" +
            "0 27\r\n" +
            "0000000000 65535 f \r\n" +
            "0000000716 00000 n \r\n" +
            "0000000829 00000 n \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000000 65535 f \r\n" +
            "0000000851 00000 n \r\n" +
            "0000000885 00000 n \r\n" +
            "0000000009 00000 n \r\n" +
            "0000000142 00000 n \r\n" +
            "0000000229 00000 n \r\n" +
            "0000000279 00000 n \r\n" +
            "0000000317 00000 n \r\n" +
            "0000000533 00000 n \r\n" +
            "0000000554 00000 n \r\n" +
            "trailer\r\n" +
            "	 <<	/Size 27\r\n" +
            "	/Root 21 0 R\r\n" +
            "	/Info 20 0 R\r\n" +
            "	>>\r\n" +
            "startxref\r\n" +
            "949\r\n" +
            "%%EOF\r\n";
            return pdf;
        }

        /// <summary>
        /// Returns the name of the group owning the last entry of the object's class group that is
        /// a Classe. It returns null when the object has no group or no entry is a Classe. For
        /// entries [X, A, B] where A and B are Classe, B is chosen.
        /// </summary>
        static private string GetClassName(ObjetGOO objGoo)
        {
            GroupeDeClasses groupe = objGoo._Classe();
            if (groupe == null) return null;
            int i = groupe.Classes.Count;
            Classe classe = null;
            // The pre-decrement starts at Count - 1. For an empty list the body never runs and
            // classe stays null.
            while (--i >= 0)
            {
                classe = groupe.Classes[i] as Classe;
                if (classe is not null) break;
            }
            if (classe is null) return null;
            return classe.Groupe.Nom;
        }

        /// <summary>
        /// Returns the XML description of class nomClasse merged with those of all its super
        /// groups, or a 404 when no group has that name.
        /// </summary>
        static private byte[] GenererDescriptionClasse(string nomClasse)
        {
            GroupeDeClasses groupe = SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(nomClasse);
            if (groupe == null)
            {
                return Message404();
            }
            List<GroupeDeClasses> donneAFabriquer = new List<GroupeDeClasses>();
            // The chain runs from the requested group up through each super group to the root, and
            // their descriptions are merged in that order.
            for (GroupeDeClasses gr = groupe; gr is not null; gr = gr.SuperGroupe)
            {
                donneAFabriquer.Add(gr);
            }
            XMLElementNode mergedCoala200 = null;
            bool firstClass = true;
            foreach (GroupeDeClasses groupeCourant in donneAFabriquer)
            {
                // Both slots are read by index, so each group in the chain needs at least two
                // entries in Classes; a slot holding something other than a Classe is skipped.
                Classe cla = groupeCourant.Classes[0] as Classe;
                Classe cla2 = groupeCourant.Classes[1] as Classe;
                if ((cla is not null))
                {
                    // Writing the class to a stream and scanning it back turns its own XML output
                    // into an XMLElementNode tree. MergeCoalaX combines that tree with the one
                    // built so far, which starts as null.
                    CoalaWriteStream stream = new CoalaWriteStream();
                    XMLGenerator gen = new XMLGenerator(stream);
                    cla.XmlOn_(gen);
                    XMLScanner scan = new XMLScanner(new CoalaReadStream(stream.Contents()));
                    XMLElementNode c201 = scan.GetRootNode();
                    mergedCoala200 = MergeCoalaX(mergedCoala200, c201);
                }

                if ((cla2 is not null))
                {
                    CoalaWriteStream stream = new CoalaWriteStream();
                    XMLGenerator gen = new XMLGenerator(stream);
                    cla2.XmlOn_(gen);
                    XMLScanner scan = new XMLScanner(new CoalaReadStream(stream.Contents()));
                    XMLElementNode c200 = scan.GetRootNode();
                    mergedCoala200 = MergeCoalaX(mergedCoala200, c200);
                }

                // Only the first group in the chain, the requested one, adds its specific
                // variables; those of super groups are not added.
                if (firstClass)
                {
                    if (groupeCourant.StkClass() is ObjetLangageGOOClass oo
                        && oo?._VariablesSpecifiques() is Tiroir tiroir)
                    {
                        CoalaWriteStream stream = new CoalaWriteStream();
                        XMLGenerator gen = new XMLGenerator(stream);
                        tiroir.XmlOn_(gen);
                        XMLScanner scan = new XMLScanner(new CoalaReadStream(stream.Contents()));
                        XMLElementNode outTiroir = scan.GetRootNode();
                        // The variables are merged into the first child of the merged root, not
                        // into the root itself.
                        XMLElementNode classesNode = mergedCoala200.Children()[0] as XMLElementNode;
                        MergeTiroir(classesNode, outTiroir);
                    }

                    firstClass = false;
                }
            }
            // The merged tree is written through its native XmlElement into a string for the 200
            // XML response.
            StringWriter sw = new StringWriter();
            XmlTextWriter tw = new XmlTextWriter(sw);
            mergedCoala200.nativeXmlElement().WriteTo(tw);
            return Message200Xml(sw.ToString());
        }

        /// <summary>
        /// Returns the XML description of nomVariable as defined on class nomClasse or on the
        /// nearest super group that defines it. It returns a 404 when the class or the variable is
        /// not found.
        /// </summary>
        static private byte[] GenererDescriptionVariable(string nomClasse, string nomVariable)
        {
            GroupeDeClasses groupe = SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(nomClasse);
            if (groupe == null)
            {
                return Message404();
            }
            List<GroupeDeClasses> donneAFabriquer = new List<GroupeDeClasses>();
            for (
                GroupeDeClasses gr = groupe;
                gr is not null;
                gr = gr.SuperGroupe
                )
            {
                donneAFabriquer.Add(gr);
            }
            XMLElementNode mergedCoala200 = null;
            bool firstClass = true;
            bool found = false;
            foreach (GroupeDeClasses groupeCourant in donneAFabriquer)
            {
                Classe cla = groupeCourant.Classes[0] as Classe;
                Classe cla2 = groupeCourant.Classes[1] as Classe;
                if (cla is not null)
                {
                    // Within one group, matches from both class slots and from the specific
                    // variables are merged into the same tree.
                    var varTiroir = cla.TrouverVariableDeNom_(nomVariable);
                    if (varTiroir != null)
                    {
                        CoalaWriteStream stream = new CoalaWriteStream();
                        XMLGenerator gen = new XMLGenerator(stream);
                        varTiroir.XmlOn_(gen);
                        XMLScanner scan = new XMLScanner(new CoalaReadStream(stream.Contents()));
                        XMLElementNode c201 = scan.GetRootNode();
                        mergedCoala200 = MergeCoalaX(mergedCoala200, c201);
                        found = true;
                    }
                }

                if (cla2 is not null)
                {
                    var varTiroir = cla2.TrouverVariableDeNom_(nomVariable);
                    if (varTiroir != null)
                    {
                        CoalaWriteStream stream = new CoalaWriteStream();
                        XMLGenerator gen = new XMLGenerator(stream);
                        varTiroir.XmlOn_(gen);
                        XMLScanner scan = new XMLScanner(new CoalaReadStream(stream.Contents()));
                        XMLElementNode c200 = scan.GetRootNode();
                        mergedCoala200 = MergeCoalaX(mergedCoala200, c200);
                        found = true;
                    }
                }

                // Specific variables are searched only in the requested group, before the search
                // moves to any super group.
                if (firstClass)
                {
                    if (groupeCourant.StkClass() is ObjetLangageGOOClass oo
                        && oo?._VariablesSpecifiques() is Tiroir tiroir)
                    {
                        var varTiroir = tiroir.TrouverVariableDeNom_(nomVariable);
                        if (varTiroir != null)
                        {
                            CoalaWriteStream stream = new CoalaWriteStream();
                            XMLGenerator gen = new XMLGenerator(stream);
                            varTiroir.XmlOn_(gen);
                            XMLScanner scan = new XMLScanner(new CoalaReadStream(stream.Contents()));
                            XMLElementNode outTiroir = scan.GetRootNode();
                            mergedCoala200 = MergeCoalaX(mergedCoala200, outTiroir);
                            found = true;
                        }
                    }

                    firstClass = false;
                }

                // The walk stops at the first group in the chain with any match, so a definition
                // in a subclass hides those of its super groups.
                if (found)
                    break;
            }
            if (!found) return Message404();
            StringWriter sw = new StringWriter();
            XmlTextWriter tw = new XmlTextWriter(sw);
            mergedCoala200.nativeXmlElement().WriteTo(tw);
            return Message200Xml(sw.ToString());
        }

        //--------------------------------------------------
        // Interrogation de la notion de page
        //--------------------------------------------------
        static private byte[] SDataListePages(string nomClasse)
        {
            // Builds an Atom feed listing the sheets (Feuille) of class nomClasse, each with its
            // name and its fnd and var files.
            SiteCoala site;
            GroupeDeClasses groupeDeClasses;
            Classe classe = null;

            using (MutexHelper.LockExt(() => new { Method = "SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_" }))
            {
                site = SiteCoala.siteCoalaClass._LeSite();
                if (site == null) return Message404();
                groupeDeClasses = site.ClasseDeNom_(nomClasse);
                if (groupeDeClasses == null) return Message404();
                //POUR CORRIGER L'ANOMALIE DE COALA COMPTA
                for (int i = groupeDeClasses.Classes.Count - 1; i >= 0; i--)
                {
                    // Scans from the last class down and keeps the first one with a non-empty page
                    // list. With [A having pages, B without], it checks B and then keeps A. If
                    // none qualifies, classe is whatever index 0 holds: null gives a 404, and a
                    // Classe without pages gives an empty feed.
                    classe = groupeDeClasses.Classes[i] as Classe;
                    if (classe is not null && classe.Pages() != null && classe.Pages().Count > 0) break;
                }
                if (classe == null) return Message404();
            }

            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            sb.Append("<feed xmlns=\"http://www.w3.org/2005/Atom\" ");
            sb.Append("xmlns:opensearch=\"http://a9.com/-/spec/opensearch/1.1/\" ");
            sb.Append("xmlns:sdata=\"http://schema.sage.com/sdata/2008\">");
            sb.Append("<title>Liste des pages</title>");
            sb.AppendFormat("<id>/sdata/coala/classes('{0}')/pages</id>", nomClasse);
            sb.AppendFormat("<updated>{0}</updated>", FormatAtomDate(DateTime.Now));
            sb.AppendFormat("<link href=\"/sdata/coala/classes('{0}')/pages\" rel=\"self\" type=\"application/atom+xml type=feed\" title=\"Refresh\" />", nomClasse);
            // Entry ids are the bare sheet names, not resource paths.
            foreach (Feuille p in classe.Pages())
            {
                sb.AppendFormat("<entry><id>{0}</id>",
                    p.Nom);
                sb.AppendFormat("<title>Feuille {0}</title>",
                    p.Nom);
                sb.AppendFormat("<link>/sdata/coala/classes('{0}')/pages('{1}')</link>",
                    nomClasse, p.Nom);
                sb.Append("<content />");
                sb.Append("<Page xmlns=\"http://www.lanvafen.com/sdata\">");
                sb.AppendFormat("<nom>{0}</nom>", p.Nom);
                sb.AppendFormat("<fnd>{0}</fnd>", p.FicFond);
                sb.AppendFormat("<var>{0}</var>", p.FicVar);
                sb.Append("</Page></entry>");
            }

            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        // Pages des états comptables écrans dans les paies
        static private byte[] SDataListePages(string codeDossier, string codeExercice, string nomEtat)
        {
            // Lists the pages of accounting report nomEtat. It uses the report's computed document
            // when it yields one, and otherwise the sheets of the report's class.
            GroupeDeClasses groupeDeClasses;
            Classe classe = null;

            Etat ec = null;
            DocumentComposite doc = null;
            // Finding the report, choosing its class and running its DOCUMENT item for today's
            // date all happen under one lock; the feed is built afterwards.
            using (MutexHelper.LockExt(() => new { Method = "TrouverEtatComptable" }))
            {
                ec = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
                if (ec == null)
                {
                    return Message404();
                }

                groupeDeClasses = ec._Classe();
                if (groupeDeClasses == null) return Message404();
                //POUR CORRIGER L'ANOMALIE DE COALA COMPTA
                for (int i = groupeDeClasses.Classes.Count - 1; i >= 0; i--)
                {
                    classe = groupeDeClasses.Classes[i] as Classe;
                    if (classe is not null && classe.Pages() != null && classe.Pages().Count > 0) break;
                }
                if (classe == null) return Message404();
                // A result that is not a DocumentComposite becomes null, which selects the plain
                // sheet listing below.
                doc = ec.ExecuterRubriqueObjetDeNom_au_("DOCUMENT", CoalaDateTime.Aujourdhui()) as DocumentComposite;
            }

            string nomClasse = classe.Groupe.Nom;
            // Copying the pages into a list lets the document branch look up a sheet by name with
            // SingleOrDefault.
            List<Feuille> pages = classe.Pages().ToList<Feuille>();
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            sb.Append("<feed xmlns=\"http://www.w3.org/2005/Atom\" ");
            sb.Append("xmlns:opensearch=\"http://a9.com/-/spec/opensearch/1.1/\" ");
            sb.Append("xmlns:sdata=\"http://schema.sage.com/sdata/2008\">");
            sb.Append("<title>Liste des pages</title>");
            sb.AppendFormat("<id>/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/pages</id>", codeDossier, codeExercice, nomEtat);
            sb.AppendFormat("<updated>{0}</updated>", FormatAtomDate(DateTime.Now));
            sb.AppendFormat("<link href=\"/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/pages\" rel=\"self\" type=\"application/atom+xml type=feed\" title=\"Refresh\" />", codeDossier, codeExercice, nomEtat);

            // Without a document, every sheet of the chosen class is listed, as in the class-level
            // overload.
            if (doc is null)
            {
                foreach (Feuille p in pages)
                {
                    sb.AppendFormat("<entry><id>{0}</id>", p.Nom);
                    sb.AppendFormat("<title>Feuille {0}</title>", p.Nom);
                    sb.AppendFormat("<link>/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/pages('{3}')</link>", codeDossier, codeExercice, nomEtat, p.Nom);
                    sb.Append("<content />");
                    sb.Append("<Page xmlns=\"http://www.lanvafen.com/sdata\">");
                    sb.AppendFormat("<nom>{0}</nom>", p.Nom);
                    sb.AppendFormat("<fnd>{0}</fnd>", p.FicFond);
                    sb.AppendFormat("<var>{0}</var>", p.FicVar);
                    sb.Append("</Page></entry>");
                }
            }
            else
            {
                // on lit dans le document chaque page pour trouver la feuille associée
                foreach (ObjetLangageGOO page in doc.Pages)
                {
                    // Nom de la page du document
                    var nomPage = page.Valeurs.At_("nom") as string;

                    var nomPageCoalaScript = page.Valeurs.At_("objet") as ObjetLangageGOO;
                    // Classe de l'objet contenant le code de la page, récupérée avec GetClassName
                    string classeObjet;
                    // A page whose code object is the report itself gets no classe element. Any
                    // other object is named by the group of its last Classe.
                    if (nomPageCoalaScript == ec)
                    {
                        classeObjet = null;
                    }
                    else
                    {
                        classeObjet = GetClassName(nomPageCoalaScript);
                    }
                    // Nom de la feuille, c'est la nompage sans éventuellement la description derrière.
                    string fName = nomPage.IndexOf(" (") > 0 ? nomPage.Substring(0, nomPage.IndexOf(" (")) : nomPage;

                    // On trouve la feuille correspondant à la nompage
                    var feuille = pages.SingleOrDefault(fe => fe.Nom == fName);

                    // fName drops a trailing description, so "Bilan (détail)" matches sheet
                    // "Bilan". IndexOf must be above 0, so a name that starts with " (" is used
                    // whole. Document pages with no matching sheet are left out, and two sheets
                    // with the same name make SingleOrDefault throw.
                    if (feuille is not null)
                    {
                        // The entry keeps the full document page name, while fnd and var come from
                        // the matched sheet.
                        sb.AppendFormat("<entry><id>{0}</id>", nomPage);
                        sb.AppendFormat("<title>Feuille {0}</title>", nomPage);
                        sb.AppendFormat("<link>/sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/pages('{3}')</link>", codeDossier, codeExercice, nomEtat, nomPage);
                        sb.Append("<content />");
                        sb.Append("<Page xmlns=\"http://www.lanvafen.com/sdata\">");
                        sb.AppendFormat("<nom>{0}</nom>", nomPage);
                        sb.AppendFormat("<fnd>{0}</fnd>", feuille.FicFond);
                        sb.AppendFormat("<var>{0}</var>", feuille.FicVar);
                        if (!string.IsNullOrEmpty(classeObjet))
                        {
                            sb.AppendFormat("<classe>{0}</classe>", classeObjet);
                        }
                        sb.Append("</Page></entry>");
                    }
                }
            }

            sb.Append("</feed>");
            return Message200Atom(sb.ToString());
        }

        // Objet page des états comptables écrans dans les paies
        static private byte[] SDataObjetPage(string codeDossier, string codeExercice, string nomEtat, string nomPage, string etag)
        {
            // Returns the attributes of the object behind page nomPage of the report's computed
            // document, through SDataAttributsObjetGOO. It gives a 404 when the report, its group,
            // a Classe, the page or its object is missing, and a 204 when there is no document or
            // the page's object is the report itself.
            GroupeDeClasses groupeDeClasses;
            Classe classe = null;

            Etat ec = null;
            DocumentComposite doc = null;
            using (MutexHelper.LockExt(() => new { Method = "TrouverEtatComptable" }))
            {
                ec = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
                if (ec == null)
                    return Message404();

                groupeDeClasses = ec._Classe();
                if (groupeDeClasses == null) return Message404();

                //POUR CORRIGER L'ANOMALIE DE COALA COMPTA
                for (int i = groupeDeClasses.Classes.Count - 1; i >= 0; i--)
                {
                    // Unlike the page listings, this keeps the last entry that is a Classe,
                    // whether or not it has pages.
                    classe = groupeDeClasses.Classes[i] as Classe;
                    if (classe is not null) break;
                }
                if (classe == null) return Message404();

                doc = ec.ExecuterRubriqueObjetDeNom_au_("DOCUMENT", CoalaDateTime.Aujourdhui()) as DocumentComposite;
            }

            string nomClasse = classe.Groupe.Nom;
            if (doc == null) return Message204();
            // Pages without values are skipped when matching, and two pages with the same name
            // make SingleOrDefault throw.
            var page = doc.Pages.ToList<ObjetLangageGOO>().SingleOrDefault(
            p => p.Valeurs is not null && p.Valeurs.At_("nom") as string == nomPage
            );
            if (page == null || page.Valeurs == null) return Message404();
            var objet = page.Valeurs.At_("objet") as ObjetLangageGOO;
            if (objet == null) return Message404();
            // A page whose content comes from the report itself has no separate object to
            // describe, so the response has no body.
            if (objet == ec) return Message204();
            // The reference to the page's attribute resource writes its quotes as &apos; entities,
            // unlike the plain quotes in the feeds above.
            string sdataAttributsRenderRef = string.Format(
                "/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/etats(&apos;{2}&apos;)/pages(&apos;{3}&apos;)/objet/attributs",
                codeDossier, codeExercice, nomEtat, nomPage);

            // The object is passed on together with today's date and the etag from the request.
            return SDataAttributsObjetGOO(objet, sdataAttributsRenderRef, CoalaDateTime.Aujourdhui(), etag);
        }
    }
}
