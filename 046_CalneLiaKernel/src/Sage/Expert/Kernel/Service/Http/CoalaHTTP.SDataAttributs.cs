/*
 * Serves the attribute lists of kernel objects as SData HTTP responses, and also exports
 * accounting statements as a MIR list, financial data files and PDFs. The objects are accounting
 * statements, accounts, dossier statements, the dossier, payroll objects and collaborators. Each
 * handler resolves its object under a named lock from MutexHelper.LockExt and answers Message404
 * when a step of the lookup yields nothing. It then builds a resource path whose quotes are
 * written as &apos; and either hands the object and path to SDataAttributsObjetGOO or writes the
 * response body itself. The EncodeCoalaTextValue, EncodeCoalaFullValue and EncodeType helpers turn
 * variable values and type codes into the text placed in those responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Payroll;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;

using System.IO;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Xml;
using System.Text;
using CoalaDate = System.Int32;

namespace Sage.Expert.Kernel.Service.Http
{
	public sealed partial class CoalaHTTP
	{
		#region SData

		#region implémentation
        #region etats comptables
        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/attributs('{3}')
        /// </aggregate>
        /// <summary>Recupere la valeur d'un attribut d'un etat comptable</summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="codeExercice">code de l'exercice</param>
        /// <param name="nomEtat">nom de l'etat comptable</param>
        /// <param name="nomAttribut">nom de l'attribut</param>
        /// <param name="parameters">tableau (clé, valeur) qui pourra etre exploité pour récupérer des variables supplémentaires (ex: année précédente)</param>
        private static byte[] SDataAttributEtatComptable(string codeDossier, string codeExercice, string nomEtat, string nomAttribut, CoalaDate date, string etag, Dictionary<string,string> parameters)
        {
            Etat etatComptable;
            // The statement lookup runs while holding the lock named by the anonymous object; the
            // using block releases it even when the lookup throws.
            using (MutexHelper.LockExt(() => { return new { Nom = "TrouverEtatComptable" }; }))
            {
                etatComptable = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            }

            // The quotes around each key are written as the XML entity &apos; because the path
            // ends up inside XML; for dossier "D1", exercise "E", statement "S" and attribute "A"
            // this gives
            // /sdata/coala/dossiers(&apos;D1&apos;)/compta/exercices(&apos;E&apos;)/etats(&apos;S&apos;)/attributs(&apos;A&apos;).
            string pathElement = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/etats(&apos;{2}&apos;)/attributs(&apos;{3}&apos;)", codeDossier, codeExercice, nomEtat, nomAttribut);
            // The statement found, which may be null here, the path, the date and the extra
            // parameters all go to SDataAttributObjetGOO, which produces the single-attribute
            // response.
            return SDataAttributObjetGOO(etatComptable, pathElement, date, nomAttribut, parameters);
        }

        //Correspond aux SData GOO avec sortie termine sans ulong teste='etatcomptable'
        //par ex http://localhost:34771/86158/dossiers('Dossier')/compta/exercices('20060101-20061231')/etats('grandlivre')/attributs
       
        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}')/attributs
        /// </aggregate>
        /// <summary>Recupere les attributs d'un etat comptable</summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="codeExercice">code de l'exercice</param>
        /// <param name="nomEtat">nom de l'etat comptable</param>
        private static byte[] SDataAttributsEtatComptable(string codeDossier, string codeExercice, string nomEtat, CoalaDate date, string etag)
        {
            // The etag is parsed only to check that it is numeric; a non-numeric etag throws a
            // FormatException before any lookup, and the parsed value is discarded.
            if (etag != null) long.Parse(etag);

            Etat etatComptable;
            using (MutexHelper.LockExt(() => { return new { Nom = "TrouverEtatComptable" }; }))
            {
                etatComptable = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            }

            // A statement that cannot be found ends the request with a 404 before any path is
            // built.
            if (etatComptable == null)
                return Message404();

            // This path becomes the parent URL of the attribute entries produced by
            // SDataAttributsObjetGOO.
            string urlParent = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/etats(&apos;{2}&apos;)/attributs", codeDossier, codeExercice, nomEtat);
            return SDataAttributsObjetGOO(etatComptable, urlParent, date, etag);
        }

        /// <summary>Recupere les attributs d'un etat comptable dans un format simplifie (nom, valeur) sous forme de texte</summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="codeExercice">code de l'exercice</param>
        /// <param name="nomEtat">nom de l'etat comptable</param>
        private static byte[] SDataAttributsEtatComptableText(string codeDossier, string codeExercice, string nomEtat, CoalaDate date, string etag)
        {
            Etat etatComptable;
            using (MutexHelper.LockExt(() => { return new { Nom = "TrouverEtatComptable" }; }))
            {
                etatComptable = TrouverEtatComptable(codeDossier, codeExercice, nomEtat);
            }

            if (etatComptable == null)
                return Message404();

            StringBuilder b = new StringBuilder();

            // Writes one tab-separated "name, value" line per variable listed by the class's
            // _VariablesSpecifiques, read at the requested date. Because EncodeCoalaFullValue gets
            // an empty url, a collection-valued variable prints as an empty string.
            foreach (Tiroir tiroir in ((ObjetGOOClass)etatComptable.ThisClass)._VariablesSpecifiques().ListeVariables)
            {
                b.AppendLine(tiroir.Nom + "\t" + EncodeCoalaFullValue(string.Empty, etatComptable.GetValueFor_date_(tiroir, date), date));
            }

            // Entries held in Valeurs come after the class variables and are written only when
            // that store exists.
            if (etatComptable.Valeurs != null)
            {
                List<CoalaAssociation> associations = etatComptable.Valeurs.CoalaAssociations;

                // The associations are sorted in place by key, so the text lists them in key order
                // whatever their storage order.
                associations.Sort(delegate(CoalaAssociation a1, CoalaAssociation a2)
                                      {
                                          return a1.Key.CompareTo(a2.Key);
                                      });

                foreach (CoalaAssociation asso in associations)
                {
                    // Unlike the class variables above, these values use the text encoding with
                    // the default type code, so dates and logicals come out as raw numbers or
                    // strings.
                    b.AppendLine(asso.Key + "\t" + EncodeCoalaTextValue(asso.Value, date));
                }
            }

            // The whole text goes back as one 200 response, and an object with no variables yields
            // an empty body rather than a 404.
            return Message200(b.ToString());
        }

        #endregion

        #region comptes

        /// <summary>
        /// Type codes compared against a variable's Type; TypeSinonInconnu is the default that
        /// selects neither date nor logical formatting in EncodeCoalaTextValue.
        /// </summary>
        private const int TypeSinonInconnu = -30027;
        private const int TypeDate = -30022;
        private const int TypeLogique = -30008;

        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/comptes('{2}')/attributs
        /// </aggregate>
        /// <aggregate>
        /// /sdata/dossiers('{0}')/compta/exercices('{1}')/comptes('{2}')/attributs
        /// </aggregate>
        private static byte[] SDataAttributsCompte(string codeDossier, string codeExercice, string numero, CoalaDate date, string etag)
        {
            // Validates the etag as a number the same way as the statement handlers, throwing on
            // non-numeric input.
            if (etag != null) long.Parse(etag);

            ExerciceComptable exercice;
            using (MutexHelper.LockExt(() => { return new { Nom = "TrouverExercice" }; }))
            {
                exercice = TrouverExercice(codeDossier, codeExercice);
            }

            // Only the exercise is checked for existence here; the account number is then looked
            // up in that exercise's chart of accounts outside the lock.
            if (exercice == null)
            {
                return Message404();
            }

            Compte compte = exercice._PlanComptable.CompteDeNumero_(numero);

            string urlCompte = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/comptes(&apos;{2}&apos;)/attributs", codeDossier, codeExercice, numero);

            // The account and its path go to SDataAttributsObjetGOO, which builds the attribute
            // feed.
            return SDataAttributsObjetGOO(compte, urlCompte, date, etag);
        }

        /// <summary>
        /// Shorthand used when the variable type is unknown, so no date or logical formatting is
        /// applied.
        /// </summary>
        private static string EncodeCoalaTextValue(object o, CoalaDate date)
        {
            return EncodeCoalaTextValue(o, date, TypeSinonInconnu);
        }

        /// <summary>
        /// Converts a value to display text. Null and the missing-value sentinels become "?", an
        /// Historique is reduced to its value at the given date, and ints and strings are formatted
        /// as dates or logicals when t asks for it. Any other value is XML-escaped.
        /// </summary>
        private static string EncodeCoalaTextValue(object o, CoalaDate date, int t)
        {
            if (o == null) return "?";

            if (o is Historique)
            {
                // The recursive call uses the two-argument overload, so the type code t is not
                // carried into the unwrapped value and it is formatted with the default type.
                return EncodeCoalaTextValue(((Historique)o).ValeurDate_(date), date);
            }
            else if (o is int)
            {
                int i = (int) o;
                // int.MinValue marks an absent integer, so it prints as "?" before any
                // type-specific formatting.
                if (i == int.MinValue) return "?";
                if (t == TypeDate)
                {
                    // With TypeDate the integer is treated as a Coala date and printed with the
                    // pattern "AAAA-MM-JJ".
                    return CoalaDateTime.PrintStringFormat(i, "AAAA-MM-JJ");
                }
                if (t == TypeLogique)
                {
                    // Only exactly 1 counts as true: 1 gives "True" while 0 or 2 give "False".
                    return (i == 1) ? "True" : "False";
                }
                else
                {
                    return i.ToString();
                }
            }
            else if (o is double)
            {
                double d = (double) o;
                // CoalaDouble.Nil is the absent-double sentinel and prints as "?".
                if (d == CoalaDouble.Nil) return "?";
                // double.ToString() uses the current culture, so 1.5 may print as "1,5" under a
                // culture that uses a decimal comma.
                return d.ToString();
            }
            else if (o is string)
            {
                string s = o as string;

                if (t == TypeDate)
                {
                    // A string holding a date is first converted by CoalaString.AsDateGOO and then
                    // printed with the same pattern as integer dates.
                    return CoalaDateTime.PrintStringFormat(CoalaString.AsDateGOO(s), "AAAA-MM-JJ");
                }
                if (t == TypeLogique)
                {
                    // For logical strings only the exact text "1" maps to "True".
                    return (s == "1") ? "True" : "False";
                }
                else
                {
                    return XMLGenerator.EncodeXml(o.ToString());
                }
            }
            else
            {
                return XMLGenerator.EncodeXml(o.ToString());
            }
        }

        /// <summary>
        /// Gives the type name for a value: an Historique reports its own Type(), a CoalaCollection
        /// is named "liste", and anything else falls back to the supplied code t.
        /// </summary>
        private static string EncodeType(object o, int t)
        {
            if (o is Historique)
            {
                return EncodeType(((Historique)o).Type());
            }
            else if (o is CoalaCollection)
            {
                return "liste";
            }
            else
            {
                return EncodeType(t);
            }
        }

        private static string EncodeType(int t)
        {
            // The integer code is cast to SymbolsPool and its string form is used as the type name
            // written in the value element's type attribute.
            return ((SymbolsPool)t).ToString();
        }

        /// <summary>
        /// Produces the machine-oriented value for an attribute, with no date or logical
        /// formatting. A collection yields the url passed in, so it can be followed as a link, a
        /// Coala object yields its resource path from EncodeKernelObject, and an unrecognised value
        /// yields an empty string instead of "?".
        /// </summary>
        private static string EncodeCoalaFullValue(string url, object o, CoalaDate date)
        {
            if (o == null) return "?";

            if (o is Historique)
            {
                // An Historique is resolved at the date and then encoded through the text encoder
                // with the default type, not through this method.
                return EncodeCoalaTextValue(((Historique)o).ValeurDate_(date), date);
            }
            else if (o is int)
            {
                int i = (int) o;
                if (i == int.MinValue) return "?";
                return i.ToString();
            }
            else if (o is double)
            {
                double d = (double) o;
                if (d == CoalaDouble.Nil) return "?";
                return d.ToString();
            }
            else if (o is string)
            {
                return XMLGenerator.EncodeXml(o as string);
            }
            else if (o is CoalaCollection)
            {
                // The collection test comes before the Coala test, so any value that is a
                // CoalaCollection returns url even if it is also a Coala.
                return url;
            }
            else if (o is Coala)
            {
                return EncodeKernelObject(o as Coala);
            }

            return string.Empty;
        }

        private static bool IsKernelObject(object o)
        {
            // Only Compte is treated as a kernel object here, the same case that
            // EncodeKernelObject can turn into a path.
            return (o is Compte);
        }

        /// <summary>
        /// Builds a resource path for a kernel object; only Compte is handled and any other Coala
        /// object returns an empty string.
        /// </summary>
        private static string EncodeKernelObject(Coala o)
        {
            if (o is Compte)
            {
                Compte c = o as Compte;
                // The path is built from the accounting's dossier name, the accounting's Nom and
                // the account number. For dossier "D", accounting name "X" and number "401000" it
                // reads
                // /sdata/coala/dossiers(&apos;D&apos;)/compta/exercices(&apos;X&apos;)/comptes(&apos;401000&apos;).
                return string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/compta/exercices(&apos;{1}&apos;)/comptes(&apos;{2}&apos;)", c.Comptabilite()._Dossier.Nom, c.Comptabilite().Nom, c.Numero());
            }

            return string.Empty;
        }

        #endregion

        #region documents

        /// <aggregate>
        /// /sdata/dossiers('{0}')/etats('{1}')/attributs
        /// </aggregate>
        private static byte[] SDataAttributsEtatDossier(string codeDossier, string nomEtat, CoalaDate date, string etag)
        {
            // A non-numeric etag throws here, before the dossier statement is looked up.
            if (etag != null) long.Parse(etag);

            Etat etat;
            using (MutexHelper.LockExt(() => { return new { Nom = "TrouverEtatDossier" }; }))
            {
                etat = TrouverEtatDossier(codeDossier, nomEtat);
            }

            string urlEtat = string.Format("/sdata/dossiers(&apos;{0}&apos;)/etats(&apos;{1}&apos;)/attributs", codeDossier, nomEtat);
            // The statement, which may be null, goes to SDataAttributsObjetGOO together with a
            // path under /sdata/dossiers, without the coala segment.
            return SDataAttributsObjetGOO(etat, urlEtat, date, etag);
        }

        #endregion

        #region dossier
        /// <aggregate>
        /// <![CDATA[/sdata/coala/dossiers('{0}')/attributs]]>
        /// </aggregate>
        private static byte[] SDataAttributsDossier(string codeDossier, CoalaDate date)
        {
            // Both references start null so that a missing dossier leaves dossierPermanent null
            // and leads to the 404 below.
            Dossier dossier = null;
            DossierPermanent dossierPermanent = null;
            using (MutexHelper.LockExt(() => { return new { Nom = "SiteCoala.siteCoalaClass._LeSite().DossierDeNom_" }; }))
            {
                // The dossier and its permanent file are read together under one lock, so they
                // come from the same lookup.
                dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
                if (dossier != null)
                {
                    dossierPermanent = dossier.DossierPermanent;
                }
            }

            string urlDossier = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/attributs", codeDossier);

            // A dossier that is missing, or that has no permanent file, gets a 404; the path is
            // built first but not used in that case.
            if (dossierPermanent == null)
                return Message404();

            StringBuilder atomMsg = new StringBuilder();
            atomMsg.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            atomMsg.Append(@"<feed xmlns=""http://www.w3.org/2005/Atom"" xmlns:sdata=""http://schema.sage.com/sdata/2008"">");
            atomMsg.Append("<title>Liste des attributs</title>");
            atomMsg.AppendFormat("<id>{0}</id>", urlDossier);
            // The feed's updated element is stamped with the current local time formatted by
            // FormatAtomDate.
            atomMsg.AppendFormat("<updated>{0}</updated>", FormatAtomDate(DateTime.Now));

            // The variable list comes from the permanent file's class, and EstUneVraieVariable is
            // asked about each name on the permanent file. The values themselves are read from
            // dossier through GetValueFor_date_ in the entries below.
            foreach (Tiroir tiroir in ((ObjetGOOClass)dossierPermanent.ThisClass)._Variables().ListeVariables)
            {
                if (EstUneVraieVariable(dossierPermanent, tiroir.Nom))
                {
                    // The self URL is the attribute's own path, for example urlDossier followed by
                    // (&apos;Nom&apos;), and is passed to EncodeCoalaFullValue so that a
                    // collection value links back to it.
                    string self = urlDossier + "(&apos;" + tiroir.Nom + "&apos;)";
                    atomMsg.Append(@"<entry>");
                    // The variable name is HTTP-encoded in the id and link URLs but XML-encoded in
                    // the title, since those two spots need different escaping.
                    atomMsg.AppendFormat("<id>{0}(&apos;{1}&apos;)</id>", urlDossier, EncodeHttp(tiroir.Nom));
                    atomMsg.AppendFormat("<title>{0}</title>", XMLGenerator.EncodeXml(tiroir.Nom));
                    atomMsg.AppendFormat("<link rel=\"self\" href=\"{0}(&apos;{1}&apos;)\" />",
                                         urlDossier, EncodeHttp(tiroir.Nom));
                    // The content uses the text encoding with the variable's own type code, so
                    // dates appear as AAAA-MM-JJ and logicals as True or False.
                    atomMsg.AppendFormat("<content>{0}</content>",
                                         EncodeCoalaTextValue(dossier.GetValueFor_date_(tiroir, date), date,
                                                              tiroir.Type));
                    // The value element carries the type name and the full encoding, where
                    // collections become the self link and accounts become their resource path.
                    atomMsg.AppendFormat(
                        "<value xmlns=\"http://valeurs.example\" type=\"{0}\">{1}</value>",
                        EncodeType(tiroir.Type),
                        EncodeCoalaFullValue(self, dossier.GetValueFor_date_(tiroir, date), date));
                    // Each entry's etag and the response's etag are both taken from
                    // CoalaDictionary.WhatTimeIsIt.
                    atomMsg.AppendFormat("<etag xmlns=\"http://schemas.sage.com/sdata/2008\">{0}</etag>",
                                         CoalaDictionary.WhatTimeIsIt.ToString());
                    atomMsg.Append("</entry>");
                }
            }
            atomMsg.Append("</feed>");

            return Message200Atom(atomMsg.ToString(), CoalaDictionary.WhatTimeIsIt.ToString());
        }

        #endregion

        #region paye
        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/paye/attributs
        /// </aggregate>
        private static byte[] SDataAttributsPaye(string codeDossier, CoalaDate date, string etag)
        {
            Paye2 paye = null;

            // Returning from inside the using block still releases the lock, so each 404 exit
            // below leaves nothing held.
            using (MutexHelper.LockExt(() => {return new { Nom = "Dossier.Paye2" }; }))
            {
                Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
                if (dossier == null)
                {
                    return Message404();
                }

                // GetPaye2Presente returning 0 means the dossier has no payroll, which is answered
                // with a 404 before Paye2 is read.
                if (dossier.GetPaye2Presente() == 0)
                {
                    return Message404();
                }

                paye = dossier.Paye2;
            }

            string urlPaye = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/paye/attributs", codeDossier);
            return SDataAttributsObjetGOO(paye, urlPaye, date, etag);
        }

        /// <summary>
        /// Resolves one employee of the dossier's payroll, prepares it if needed and returns its
        /// attributes; the employee id must be an integer string or int.Parse throws.
        /// </summary>
        private static byte[] SDataAttributsSalarie(string codeDossier, string idSalarie, CoalaDate date, string etag)
        {
            Salarie2 salarie = null;
            using (MutexHelper.LockExt(() => {return new { Nom = "initSalarie" }; }))
            {
                Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
                if (dossier == null)
                {
                    return Message404();
                }
                if (dossier.GetPaye2Presente() == 0)
                {
                    return Message404();
                }
                Paye2 paye = dossier.Paye2;
                if (paye == null)
                {
                    return Message404();
                }
                salarie = paye.SalarieIdentifiePar_(int.Parse(idSalarie));
                if (salarie == null)
                {
                    return Message404();
                }
                // An employee with no payslips has the "initSalarie" rubric run on it first, still
                // under the lock, so that the attributes served reflect an initialised employee.
                if (salarie.Bulletins == null || salarie.Bulletins.Count == 0)
                {
                    ExecuterRubrique(salarie, "initSalarie");
                }
            }

            string urlSalarie = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/paye/salaries(&apos;{1}&apos;)/attributs", codeDossier, idSalarie);
            return SDataAttributsObjetGOO(salarie, urlSalarie, date, etag);
        }

        /// <summary>
        /// Follows the same dossier, payroll and employee chain as SDataAttributsSalarie, including
        /// the initSalarie step, and then serves the establishment the employee belongs to at the
        /// requested date.
        /// </summary>
        private static byte[] SDataAttributsEtablissement(string codeDossier, string idSalarie, CoalaDate date, string etag)
        {
            Etablissement2 etablissement = null;

            using (MutexHelper.LockExt(() => {return new { Nom = "Salarie2.GetEtablissement_" }; }))
            {
                Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
                if (dossier == null)
                {
                    return Message404();
                }

                if (dossier.GetPaye2Presente() == 0)
                {
                    return Message404();
                }

                Paye2 paye = dossier.Paye2;

                if (paye == null)
                {
                    return Message404();
                }
                Salarie2 salarie = paye.SalarieIdentifiePar_(int.Parse(idSalarie));
                if (salarie == null)
                {
                    return Message404();
                }
                if (salarie.Bulletins == null || salarie.Bulletins.Count == 0)
                {
                    ExecuterRubrique(salarie, "initSalarie");
                }
                // The establishment depends on the date, so the same employee can map to different
                // establishments for different requests.
                etablissement = salarie.GetEtablissement_(date);
            }

            string urlEtablissement = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/paye/salaries(&apos;{1}&apos;)/etablissement/attributs", codeDossier, idSalarie);
            return SDataAttributsObjetGOO(etablissement, urlEtablissement, date, etag);
        }

        /// <summary>
        /// Resolves a payslip by its "num" value within an employee and serves its attributes,
        /// initialising the employee and then the payslip when their contents are empty.
        /// </summary>
        private static byte[] SDataAttributsBulletin(string codeDossier, string idSalarie, string idBulletin, CoalaDate date, string etag)
        {
            Bulletin2 bulletin = null;
            using (MutexHelper.LockExt(() => {return new { Nom = "Bulletin2.initBulletin" }; }))
            {
                Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
                if (dossier == null)
                {
                    return Message404();
                }

                if (dossier.GetPaye2Presente() == 0)
                {
                    return Message404();
                }

                Paye2 paye = dossier.Paye2;

                if (paye == null)
                {
                    return Message404();
                }
                Salarie2 salarie = paye.SalarieIdentifiePar_(int.Parse(idSalarie));
                if (salarie == null)
                {
                    return Message404();
                }
                if (salarie.Bulletins == null || salarie.Bulletins.Count == 0)
                {
                    ExecuterRubrique(salarie, "initSalarie");
                }
                //Trouver un bulletin ayant un numero egal à idBulletin
                bulletin = salarie.Bulletins.ToList().Find(delegate(Bulletin2 b)
                                             {
                                                 // The match compares the decimal text of "num", read
                                                 // as an int, with idBulletin as given. An idBulletin
                                                 // of "7" matches number 7 but "07" does not; a "num"
                                                 // that is not a boxed int throws an
                                                 // InvalidCastException.
                                                 return ((int)b.Valeurs["num"]).ToString() == idBulletin;
                                             });
                if (bulletin == null)
                {
                    return Message404();
                }
                // A payslip with no lines gets the "initBulletin" rubric before its attributes are
                // read.
                if (bulletin.Lignes == null || bulletin.Lignes.Count == 0)
                {
                    ExecuterRubrique(bulletin, "initBulletin");
                }
            }

            string urlBulletin = string.Format("/sdata/coala/dossiers(&apos;{0}&apos;)/paye/salaries(&apos;{1}&apos;)/bulletins(&apos;{2}&apos;)/attributs", codeDossier, idSalarie, idBulletin);
            return SDataAttributsObjetGOO(bulletin, urlBulletin, date, etag);
        }

        #endregion

        #region collaborateur
        /// <aggregate>
        /// /sdata/coala/collaborateurs('{0}')/attributs
        /// </aggregate>
        private static byte[] SDataAttributsCollaborateur(string codeCollabo, CoalaDate date)
        {
            Collaborateur collaborateur = null;
            using (MutexHelper.LockExt(() => { return new { Nom = "SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_" }; }))
            {
                collaborateur = SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(codeCollabo);
            }

            if (collaborateur == null)
                return Message404();

            string urlColla = string.Format("/sdata/coala/collaborateurs(&apos;{0}&apos;)/attributs", codeCollabo);
            // No etag is given for collaborators, so null is passed on to SDataAttributsObjetGOO.
            return SDataAttributsObjetGOO(collaborateur, urlColla, date, null);
        }
        #endregion
        #endregion

        #region Naze

        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/naze/etats
        /// </aggregate>
        /// <summary>Récupère les états au format MIR</summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="codeExercice">code de l'exercice</param>
        private static byte[] ListeEtatsComptablesAuFormatNaze(string codeDossier, string codeExercice)
        {
            SiteCoala site;
            Dossier dossier;
            ExerciceComptable exercice;
            CoalaCollection documents;

            using (MutexHelper.LockExt(() => { return new { Nom = "ExerciceComptable.Documents" }; }))
            {
                site = SiteCoala.siteCoalaClass._LeSite();
                if (site == null)
                    return Message404();

                dossier = site.DossierDeNom_(codeDossier);
                if (dossier == null)
                    return Message404();
                    
                // The date string is made from "1" followed by the characters at positions 4–5 and
                // 6–7 of the exercise code; for "20060101-20061231" it is "1/01/01". A code
                // shorter than eight characters makes Substring throw.
                CoalaDate dateDuJour = CoalaString.AsDateGOO("1" + "/" + codeExercice.Substring(4, 2) + "/" +
                                                             codeExercice.Substring(6, 2));
                // The exercise is the one covering the last day of the month of that date.
                exercice = dossier.Comptabilite.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDuJour));
                if (exercice == null)
                    return Message404();
                
                // The document collection is taken while the lock is held, and the loop below then
                // runs on it after the lock is released.
                documents = exercice.Documents();
            }

            StringBuilder atomMsg = new StringBuilder();
            atomMsg.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
            atomMsg.Append(
                @"<PARAMETRAGE_MIR_VARIABLE xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">");
            // The fixed envelope declares euro as the currency at a rate of 1 and Coala as the
            // source application; entries are added inside ObjetsRacine.
            atomMsg.Append(
                @"<Valeurs LibelleMonnaie=""Euro"" MillierMonnaie=""false"" SymboleMonnaie=""E"" TauxConversion=""1""><ListeObjetsSpecifiques><ObjetsSpecifiques CodeAppliSource=""Coala"" LibAppliSource=""Coala""><ObjetsRacine>");

            if (documents != null)
            {
                // The foreach casts each document to Etat, so an element of another type throws an
                // InvalidCastException.
                foreach (Etat o in documents)
                {
                    if (o is EtatDeComptabilite)
                    {
                        if (o._Classe() != null )
                        {
                            // The Imprimer function is looked up on the first of the first two
                            // entries of Classes that is a Classe, so Classes[1] is used only when
                            // Classes[0] is not a Classe.
                            if ((((o._Classe().Classes[0]) as Classe) ??
                                 ((o._Classe().Classes[1]) as Classe)).
                                    FonctionDeNom_("Imprimer") != null)
                            {
                                // A statement is listed only if its ESTPDF rubric is true at the
                                // end of the exercise and it is either already computed
                                // (EstCalcule equal to 1) or computable without the user
                                // interface.
                                if (o.ExecuterRubriqueBoolenneDeNom_au_("ESTPDF", exercice.DateFinExercice))
                                {
                                    if (o.GetValueLongFor_date_("EstCalcule", exercice.DateFinExercice) == 1 ||
                                        o.ExecuterRubriqueBoolenneDeNom_au_("ESTCALCULABLESANSIHM",
                                                                            exercice.DateFinExercice))
                                    {
                                        atomMsg.AppendFormat(
                                            @"<Obj Lib=""{0}"" ID=""{0}"" Type=""PDF"" Decoupable=""true"">", o.Nom);
                                        // The ID and label both use the statement name, while the
                                        // SData request path HTTP-encodes it.
                                        atomMsg.AppendFormat(
                                            @"<Descriptions><DescObj ID=""0"" RequeteSDATA=""/{0}/compta/{1}/Etats('{2}')"" /></Descriptions>",
                                            codeDossier, codeExercice, EncodeHttp(o.Nom));
                                        atomMsg.Append(@"</Obj>");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            atomMsg.Append(@"</ObjetsRacine></ObjetsSpecifiques></ListeObjetsSpecifiques></Valeurs></PARAMETRAGE_MIR_VARIABLE>");

            return Message200Xml(atomMsg.ToString());
        }

        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/DonneesFinancieres.txt
        /// </aggregate>
        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/GescapExport.xml
        /// </aggregate>
        private static byte[] SDataDonneesFinancieres(string codeDossier, string codeExercice, bool modeIni)
        {
            CoalaWriteStream writeStreamBuffer = new CoalaWriteStream();

            using (MutexHelper.LockExt(() => { return new { Nom = "ExerciceComptable.ExecuterRubriqueDeNom_au_valeurs_types_" }; }))
            {
                SiteCoala site = SiteCoala.siteCoalaClass._LeSite();
                if (site == null)
                    return Message404();

                Dossier dossier = site.DossierDeNom_(codeDossier);
                if (dossier == null)
                    return Message404();

                // The exercise code is validated before the Substring calls below take characters
                // from it.
                if (!CoalaString.EstNomExerciceValide(codeExercice))
                {
                    return Message404();
                }

                ComptabiliteGenerale compta = dossier.Comptabilite;

                CoalaDate dateDuJour =
                    CoalaString.AsDateGOO("1" + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                ExerciceComptable exercice = compta.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDuJour));
                if (exercice == null)
                {
                    return Message404();
                }

                // ObjetGOO.FichierEcriture is a shared static writer, so it is saved here and
                // pointed at an in-memory buffer so that whatever the rubric writes ends up in the
                // response.
                CoalaStream fichierEcriture = ObjetGOO.FichierEcriture;
                ValueStack s = new ValueStack();
                ObjetGOO.FichierEcriture = writeStreamBuffer;
                // The finally block restores the saved writer even if the rubric throws; the
                // explicit restores before each return do the same on the normal path.
                try
                {

                // modeIni selects the rubric producing the text file, returned as plain 200
                // content, and otherwise the XML rubric, returned through Message200Atom.
                if (modeIni)
                {
                    exercice.ExecuterRubriqueDeNom_au_valeurs_types_("genererFichierDonneesFinancieres", exercice.DateFinExercice, s);
                    ObjetGOO.FichierEcriture = fichierEcriture;
                    return Message200(writeStreamBuffer.Contents());
                }
                else
                {
                    exercice.ExecuterRubriqueDeNom_au_valeurs_types_("genererFichierDonneesFinancieresXml", exercice.DateFinExercice, s);
                    ObjetGOO.FichierEcriture = fichierEcriture;
                    return Message200Atom(writeStreamBuffer.Contents());
                }
                }
                finally
                {
                    ObjetGOO.FichierEcriture = fichierEcriture;
                }
            }
        }

        /// <aggregate>
        /// /sdata/coala/dossiers('{0}')/compta/exercices('{1}')/etats('{2}').pdf
        /// </aggregate>
        private static byte[] GenererPdfEtatComptable(string codeDossier, string codeExercice, string nomEtat, bool pourGescap)
        {
            SiteCoala site;
            Dossier dossier;
            ExerciceComptable exercice;
            CoalaCollection documents;

            using (MutexHelper.LockExt(() => { return new { Nom = "ExerciceComptable.Documents" }; }))
            {
                site = SiteCoala.siteCoalaClass._LeSite();
                if (site == null)
                    return Message404();

                dossier = site.DossierDeNom_(codeDossier);
                if (dossier == null)
                    return Message404();

                CoalaDate dateDuJour =
                    CoalaString.AsDateGOO(1 + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                exercice = dossier.Comptabilite.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDuJour));
                if (exercice == null)
                    return Message404();

                // The "OUVERTURE" rubric is run on the exercise, under the lock, before its
                // document list is read.
                exercice.ExecuterRubriqueDeNom_au_("OUVERTURE", exercice.DateFinExercice);

                documents = exercice.Documents();
            }

            if (documents != null)
            {
                foreach (Etat o in documents)
                {
                    if (o is EtatDeComptabilite)
                    {
                        // The first accounting statement whose name equals nomEtat and whose PDF
                        // comes out non-empty is returned; otherwise the loop continues and ends
                        // in a 404.
                        if (o.Nom == nomEtat)
                        {
                            EtatDeComptabilite obj = o as EtatDeComptabilite;
                            string fileName = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "httppdf");

                            int i = 0;
                            FileInfo file;
                            using (MutexHelper.LockExt(() => { return new { Method = "CoalaHTTP.FichierTempPDF" }; }))
                            {
                            // Scans the temp directory for httppdf0.pdf, httppdf1.pdf and so on up
                            // to the first free number, deleting files older than 24 hours along
                            // the way. A deleted slot is still skipped, because i keeps rising: if
                            // httppdf0 exists and httppdf1 is 30 hours old, httppdf1 is deleted
                            // and httppdf2.pdf is used.
                            while ((file = new FileInfo(fileName + i + ".pdf")).Exists)
                            {
                                if ((DateTime.Now - file.CreationTime).TotalHours > 24)
                                {
                                    try
                                    {
                                        File.Delete(file.FullName);
                                    }
                                    catch
                                    {
                                        //Le fichier est sans doute déjà servi
                                    }
                                }
                                i++;
                            }
                            // Creating an empty file reserves the chosen name before the lock is
                            // released, so a concurrent request's scan moves past it.
                            File.Create(file.FullName).Dispose();
                            }

                            bool doitETreCalcule = false;
                            // For a Gescap request, a statement that is not computed but can be
                            // computed without the user interface has "calculer" run on it first.
                            if (pourGescap &&
                                obj.GetValueLongFor_date_("EstCalcule", exercice.DateFinExercice) != 1 &&
                                obj.ExecuterRubriqueBoolenneDeNom_au_("ESTCALCULABLESANSIHM", exercice.DateFinExercice))
                            {
                                obj.ExecuterRubriqueDeNom_au_("calculer", exercice.DateFinExercice);
                                doitETreCalcule = true;
                            }

                            // A PDF is generated for every non-Gescap request, and for Gescap only
                            // when the statement is computed. Otherwise the file receives the
                            // PdfNonCalcule text written in ISO-8859-1.
                            if ((!pourGescap) || (doitETreCalcule || (obj.GetValueLongFor_date_("EstCalcule", exercice.DateFinExercice) == 1)))
                            {
                                using (MutexHelper.LockExt(() => { return new { Nom = "EtatDeComptabilite.GeneratePdfIn_au_" }; }))
                                {
                                    obj.GeneratePdfIn_au_(new CoalaFilename(file.FullName), 0);
                                }
                            }
                            else
                            {
                                File.WriteAllText(file.FullName, PdfNonCalcule(obj.Nom), Encoding.GetEncoding("iso-8859-1"));
                            }

                            // A fresh FileInfo is created because the earlier instance may hold
                            // the file's state from before it was written, so Exists and Length
                            // would be out of date.
                            file = new FileInfo(file.FullName);
                            if (file.Exists && file.Length > 0)
                            {
                                // The response is built from the file before the file is deleted;
                                // an empty or missing file falls through and the search goes on.
                                var ret = Message200Binary(file.FullName, "application/pdf");
                                File.Delete(file.FullName);
                                return ret;
                            }
                        }
                    }
                }
            }

            return Message404();
        }

        #endregion
        #endregion
    }
}
