/*
 * Imports accounting entries into one dossier's exercise and reports the result as XML, and also
 * marks or letters lines from a JSON list, checks whether an invoice entry is posted, cancels or
 * deletes entries by piece number, and changes an account attribute. Every handler first looks up
 * the dossier by name and checks the exercise code, answering 404 if either fails. It then builds
 * "1/" + characters 4–5 + "/" + characters 6–7 of the code, takes the last day of that month and
 * asks the general ledger for the exercise that covers it. Most handlers touch the shared
 * accounting model inside MutexHelper.LockExt blocks keyed by a Cle string; returning from inside
 * such a block still leaves through its using. Replies are byte arrays built by the Message200,
 * Message200Xml, Message400 and Message404 helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using Sage.Expert.Kernel.Import.Compta;
using CalneLia.Kernel.Model.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.Database.Factures;
using Dossier = CalneLia.Kernel.Model.Dossier.Dossier;
using Journal = CalneLia.Kernel.Model.Accounting.Journal;
using LigneComptable = CalneLia.Kernel.Model.Accounting.LigneComptable;

namespace Sage.Expert.Kernel.Service.Http
{
    public sealed partial class CoalaHTTP
    {
        /// <summary>
        /// Imports entries sent as JSON into the exercise named by codeExercice and returns an XML
        /// report. The report holds a header and whatever the first imported exercise's Exporter
        /// appends between the journal tags. The whole path, from exercise lookup to export, runs
        /// under one lock key.
        /// </summary>
        static private byte[] ImporterEcrituresJs2(CoalaHTTPRequest request, string codeDossier, string codeExercice, string jsonString)
        {
            StringBuilder sb = new StringBuilder();
            // The ClassBdd built from this structure is used here only for its CoalaIni and
            // CopyLibraries helpers, which give the temporary folder and file name below.
            DatasCopyFilesOdbcGI2 structure = SiteCoala.siteCoalaClass.GestionnaireCoalaHttp.GetDatasCopyFilesOdbcGI2(String.Empty, String.Empty, String.Empty, String.Empty, true, true, true, false);
            CalneLia.BillingCore.FileCopier.ClassBdd cBdd = new CalneLia.BillingCore.FileCopier.ClassBdd(ref structure);
            cBdd.SetClassBdd();

            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }

            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            // Unlike ImporterEcritures, the lookup, JSON parsing, import and export all share this
            // single lock.
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ImporterEcrituresJs2" }))
            {
                ComptabiliteGenerale cg = dossier.Comptabilite;
                // Characters 4–5 become the month and 6–7 the year of a first-of-month string: a
                // code whose characters 4 to 7 are 0624 yields "1/06/24".
                int dateDExercice = CoalaString.AsDateGOO( "1/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                // Using the last day of that month means any exercise whose range covers that
                // month is found.
                ExerciceComptable exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
                if (exo == null)
                {
                    return Message404();
                }

                // On ecrit dans un fichier sur le disque car l'exporteur écrit dans un StringBuilder et non pas une Writer pour des raisons de performance
                string szFileName = Path.Combine(cBdd.CoalaIni.szPathLocalBasesTemporaryFiles(), cBdd.CopyLibraries.szRenvFileTempoJson("JsForHttp"));
                // Nothing below reads this file back; its path only fills the fichier element of
                // the report. ISO-8859-1 matches the XML declaration, and characters outside it
                // are written with the encoding's replacement fallback.
                File.WriteAllText(szFileName, jsonString, Encoding.GetEncoding("iso-8859-1"));

                // This replaces the empty builder created at the top. The header fields are
                // appended without escaping, and "hh" gives a 12-hour clock value with no AM/PM
                // marker.
                sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\r\n");
                sb.Append("<?xml-stylesheet type=\"text/xsl\" href=\"synchronisation.xsl\"?>\r\n");
                sb.Append("<import>\r\n<date>");
                DateTime dateheure = DateTime.Now;
                sb.Append(dateheure.ToString("dd/MM/yyyy"));
                sb.Append("</date>\r\n<heure>");
                sb.Append(dateheure.ToString("hh:mm:ss"));
                sb.Append("</heure>\r\n<dossier>");
                sb.Append(codeDossier);
                sb.Append("</dossier>\r\n<collaborateur>");
                sb.Append(SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
                sb.Append("</collaborateur>\r\n<fichier>");
                sb.Append(szFileName);
                sb.Append("</fichier>\r\n<journal>\r\n");

                ImporteurXmlPivot importeur = new ImporteurXmlPivot();
                FactureForHttp2 document = JsonConvert.DeserializeObject<FactureForHttp2>(jsonString);
                // Exercise bounds are Coala int dates, so they are split into year, month and day
                // to build the DateTime range that ImporterJs2 receives.
                DateTime dateDebut = new DateTime(CoalaDateTime.Annee(exo.DateDebutExercice), CoalaDateTime.Mois_(exo.DateDebutExercice), CoalaDateTime.Jour_(exo.DateDebutExercice));
                DateTime dateFin = new DateTime(CoalaDateTime.Annee(exo.DateFinExercice), CoalaDateTime.Mois_(exo.DateFinExercice), CoalaDateTime.Jour_(exo.DateFinExercice));
                Sage.Expert.Kernel.Import.Compta.Dossier resultat = importeur.ImporterJs2(document, dateDebut, dateFin);
                // An import yielding no exercise gives 400, and the report built so far is
                // dropped; the temporary file written above stays on disk.
                if (resultat.Comptabilite.Exercices.Count == 0)
                {
                    return Message400();
                }

                // Only the first imported exercise is exported. It is written into the dossier's
                // ledger cg, and its journal output is appended to sb.
                resultat.Comptabilite.Exercices[0].Exporter(cg, sb, resultat.Comptabilite.LogicielDestinataire);
            }

            // Closes the journal and import elements opened in the header; this runs after the
            // lock is released.
            sb.Append("</journal>\r\n</import>");
            return Message200Xml(sb.ToString());
        }
        /// <summary>
        /// Same flow as ImporterEcrituresJs2 for an XML pivot document, with optional request
        /// logging. The lock is taken twice: once for the exercise lookup and once for the export.
        /// Parsing and import run between the two, unlocked.
        /// </summary>
        static private byte[] ImporterEcritures(CoalaHTTPRequest request, string codeDossier, string codeExercice, string xml, bool avecLog)
        {
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }
            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            ComptabiliteGenerale cg = null;
            ExerciceComptable exo = null;
            // The lock covers only the ledger and exercise lookup; cg and exo are declared outside
            // so they can be used after it.
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ImporterEcritures" }))
            {
                cg = dossier.Comptabilite;
                int dateDExercice = CoalaString.AsDateGOO( "1/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
            }
            if (exo == null)
            {
                return Message404();
            }
            // Logging needs both the caller's flag and a writable cluster; the exercise folder is
            // what gets logged.
            if (avecLog && exo.Cluster.BeWritable())
                request.Log(exo.Repertoire);

            // On ecrit dans un fichier sur le disque car l'exporteur écrit dans un StringBuilder et non pas une Writer pour des raisons de performance
            string szFileName = Path.GetTempFileName() + ".xml";
            // Path.GetTempFileName creates an empty file and returns its name. Appending ".xml"
            // names a different file, which is the one that receives the XML text.
            File.WriteAllText(szFileName, xml, Encoding.GetEncoding("iso-8859-1"));

            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\r\n");
            sb.Append("<?xml-stylesheet type=\"text/xsl\" href=\"synchronisation.xsl\"?>\r\n");
            sb.Append("<import>\r\n<date>");
            DateTime dateheure = DateTime.Now;
            sb.Append(dateheure.ToString("dd/MM/yyyy"));
            sb.Append("</date>\r\n<heure>");
            sb.Append(dateheure.ToString("hh:mm:ss"));
            sb.Append("</heure>\r\n<dossier>");
            sb.Append(codeDossier);
            sb.Append("</dossier>\r\n<collaborateur>");
            sb.Append(SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
            sb.Append("</collaborateur>\r\n<fichier>");
            sb.Append(szFileName);
            sb.Append("</fichier>\r\n<journal>\r\n");

            ImporteurXmlPivot importeur = new ImporteurXmlPivot();
            // The importer parses the in-memory string, not the file written above.
            using (TextReader xmlReader = new StringReader(xml))
            {
                DateTime dateDebut = new DateTime(CoalaDateTime.Annee(exo.DateDebutExercice), CoalaDateTime.Mois_(exo.DateDebutExercice), CoalaDateTime.Jour_(exo.DateDebutExercice));
                DateTime dateFin = new DateTime(CoalaDateTime.Annee(exo.DateFinExercice), CoalaDateTime.Mois_(exo.DateFinExercice), CoalaDateTime.Jour_(exo.DateFinExercice));
                Sage.Expert.Kernel.Import.Compta.Dossier resultat = importeur.Importer(xmlReader, dateDebut, dateFin);
                if (resultat.Comptabilite.Exercices.Count == 0)
                {
                    return Message400();
                }

                // Same key as the lookup lock, so exports from this handler are serialized with
                // each other but not with the earlier parsing.
                using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ImporterEcritures" }))
                {
                    // The static FlotDialogue is pointed at a fresh CoalaWriteStream for the
                    // export and restored afterwards, so anything sent to it during Exporter lands
                    // in that throwaway stream.
                    CoalaWriteStream ancienFlot = ObjetGOO.FlotDialogue;
                    ObjetGOO.FlotDialogue = new CoalaWriteStream();
                    {
                        resultat.Comptabilite.Exercices[0].Exporter(cg, sb, resultat.Comptabilite.LogicielDestinataire);
                    }
                    ObjetGOO.FlotDialogue = ancienFlot;
                }
            }

            sb.Append("</journal>\r\n</import>");

            return Message200Xml(sb.ToString());
        }

        /// <summary>
        /// Marks exercise lines whose references come as a JSON array of strings. It runs without
        /// any lock.
        /// </summary>
        static private byte[] MarquerLignesDansGE(CoalaHTTPRequest request, string codeDossier, string codeExercice, string uuidList, bool avecLog)
        {
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }

            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            ComptabiliteGenerale cg = dossier.Comptabilite;
            int dateDExercice = CoalaString.AsDateGOO(1.ToString() + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
            ExerciceComptable exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
            if (exo == null)
            {
                return Message404();
            }
            if (avecLog && exo.Cluster.BeWritable())
                request.Log(exo.Repertoire);

            // The text must parse to a JSON array, or the cast throws. Only scalar children are
            // kept, so nested arrays or objects in the list are skipped.
            var listeRefs = new List<string>(((JArray)JsonConvert.DeserializeObject(uuidList)).Children<JValue>().Values<string>());
            // An empty array skips the call but still returns 200.
            if (listeRefs.Any())
                exo.MarquerLignesDansGE(listeRefs);

            // Count() here is LINQ over the string, so the reply is the character count of the raw
            // JSON text: '["a","b"]' gives "9".
            return Message200(uuidList.Count().ToString());
        }

        /// <summary>
        /// Same pattern as MarquerLignesDansGE, passing a JSON array of account numbers to
        /// exo.LettrerComptesMDP100, with no lock.
        /// </summary>
        static private byte[] LettrerComptesMDP100(CoalaHTTPRequest request, string codeDossier, string codeExercice, string cptList, bool avecLog)
        {
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }

            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            ComptabiliteGenerale cg = dossier.Comptabilite;
            int dateDExercice = CoalaString.AsDateGOO(1.ToString() + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
            ExerciceComptable exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
            if (exo == null)
            {
                return Message404();
            }
            if (avecLog && exo.Cluster.BeWritable())
                request.Log(exo.Repertoire);

            var listeRefs = new List<string>(((JArray)JsonConvert.DeserializeObject(cptList)).Children<JValue>().Values<string>());
            if (listeRefs.Any())
                exo.LettrerComptesMDP100(listeRefs);

            // As in MarquerLignesDansGE, this is the character length of cptList, not the number
            // of accounts.
            return Message200(cptList.Count().ToString());
        }
        /// <summary>
        /// Answers "comptabilisee" when the exercise holds at least one line with the given piece
        /// number, date and account number in a journal with the given code; otherwise
        /// "noncomptabilisee".
        /// </summary>
        static private byte[] TesterSiEcritureComptabilisee(CoalaHTTPRequest request, string codeDossier, string codeExercice, string compteClient, string dateFacture, string codeJournal, string numeroPiece)
        {
            bool comptabilisee = false;
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }
            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.TesterSiEcritureComptabilisee" }))
            {
                ComptabiliteGenerale cg = dossier.Comptabilite;
                int dateDExercice = CoalaString.AsDateGOO("1/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                ExerciceComptable exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
                if (exo == null)
                {
                    return Message404();
                }

                // Expects a dash-separated year-month-day string with a four-digit year and
                // two-digit month. Characters from 8 on are the day, so "YYYY-MM-DD" is rebuilt as
                // "DD/MM/YYYY".
                int dateFac = CoalaString.AsDateGOO(dateFacture.Substring(8) + "/" + dateFacture.Substring(5, 2) + "/" + dateFacture.Substring(0, 4));

                int nbJournaux = exo.Journaux.Count;
                // Every journal and line is scanned even after a match; the flag is only ever set
                // to true.
                for (int j = 0; j < nbJournaux; j++)
                {
                    Journal jrn = exo.Journaux[j] as Journal;
                    if (jrn.Code == codeJournal)
                    {
                        int nbLignes = jrn.Lignes.Count;
                        for (int i = 0; i < nbLignes; i++)
                        {
                            LigneComptable lc = jrn.Lignes[i] as LigneComptable;
                            // All three criteria must hold on the same line; the date is compared
                            // as a Coala int date.
                            if (lc.NumeroDePiece == numeroPiece && lc.Date == dateFac && lc.NumeroCompte == compteClient)
                                comptabilisee = true;
                        }
                    }
                }
            }
            return Message200(comptabilisee ? "comptabilisee" : "noncomptabilisee");
        }

        /// <summary>
        /// Deletes every line of the given piece found in journals with the given code whose
        /// default date equals the invoice's month value. It replies "decomptabilisee" if any line
        /// was found, else "nondecomptabilisee". Unlike TesterSiEcritureComptabilisee, the account
        /// number is not checked.
        /// </summary>
        static private byte[] AnnulerComptabilisationFacture(CoalaHTTPRequest request, string codeDossier, string codeExercice, string dateFacture, string codeJournal, string numeroPiece)
        {
            DatasCopyFilesOdbcGI2 structure = SiteCoala.siteCoalaClass.GestionnaireCoalaHttp.GetDatasCopyFilesOdbcGI2(String.Empty, String.Empty, String.Empty, String.Empty, true, true, true, false);
            CalneLia.BillingCore.FileCopier.ClassBdd cBdd = new CalneLia.BillingCore.FileCopier.ClassBdd(ref structure);
            cBdd.SetClassBdd();

            bool decomptabilisee = false;
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }
            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.AnnulerComptabilisationFacture" }))
            {
                ComptabiliteGenerale cg = dossier.Comptabilite;
                int dateDExercice = CoalaString.AsDateGOO( "1/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                ExerciceComptable exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
                if (exo == null)
                {
                    return Message404();
                }

                // The ClassBdd date helpers parse dateFacture; a string they cannot parse gives
                // null and a 404.
                DateTime? dtDateFac = cBdd.LibraryDateTime.vRenvoieDateWithAAAAMMJJWithTiret(dateFacture);
                if (!dtDateFac.HasValue)
                {
                    return Message404();
                }
                // vRechDateDebMois turns the parsed date into the value compared with each
                // journal's DateDefaut(), converted to a Coala int date by Date2CoalaDate.
                int dateFac = CoalaDateTime.Date2CoalaDate(cBdd.LibraryDateTime.vRechDateDebMois(dtDateFac).Value);

                List<CalneLia.Kernel.Model.Accounting.LigneComptable> ecrituresAsupprimer = new List<LigneComptable>();

                int nbJournaux = exo.Journaux.Count;
                for (int j = 0; j < nbJournaux; j++)
                {
                    Journal jrn = exo.Journaux[j] as Journal;
                    // A journal matches only if both its code and its DateDefaut() equal the
                    // request.
                    if (jrn.Code == codeJournal && jrn.DateDefaut() == dateFac)
                    {
                        int nbLignes = jrn.Lignes.Count;
                        for (int i = 0; i < nbLignes; i++)
                        {
                            LigneComptable lc = jrn.Lignes[i] as LigneComptable;
                            if (lc.NumeroDePiece == numeroPiece)
                            {
                                decomptabilisee = true;
                                ecrituresAsupprimer.Add(lc);
                            }

                        }
                    }
                }

                // Lines are collected first and deleted afterwards, so the index loops above,
                // which cache Lignes.Count, never run while deletions happen. The nested lock uses
                // the same Cle as SupprimerEcritures' deletions.
                using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.SupprimerLigne_" }))
                {
                    foreach (CalneLia.Kernel.Model.Accounting.LigneComptable lc in ecrituresAsupprimer)
                    {
                        exo.SupprimerLigne_(lc);
                    }
                }
            }
            return Message200(decomptabilisee ? "decomptabilisee" : "nondecomptabilisee");
        }

        /// <summary>
        /// Deletes the lines of a piece across all journals of the exercise, but only if every
        /// matching line may be deleted. It replies with the number of lines removed.
        /// </summary>
        static private byte[] SupprimerEcritures(CoalaHTTPRequest request, string codeDossier, string codeExercice, string piece, string date, bool avecLog)
        {
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }

            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            ComptabiliteGenerale cg = null;
            ExerciceComptable exo = null;
            // Lookup and the optional log use the same "ExerciceComptable.SupprimerLigne_" key as
            // the deletion step, in separate lock blocks.
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.SupprimerLigne_" }))
            {
                cg = dossier.Comptabilite;
                int dateDExercice = CoalaString.AsDateGOO( "1/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
            }
            if (exo == null)
            {
                return Message404();
            }
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.SupprimerLigne_" }))
            {
                if (avecLog && exo.Cluster.BeWritable())
                    request.Log(exo.Repertoire);
            }

            int dateEcriture = CoalaString.AsDateGOO(date.Substring(8) + "/" + date.Substring(5, 2) + "/" + date.Substring(0, 4));

            List<CalneLia.Kernel.Model.Accounting.LigneComptable> ecrituresAsupprimer = new List<LigneComptable>();
            List<CalneLia.Kernel.Model.Accounting.LigneComptable> commentairesAsupprimer = new List<LigneComptable>();

            // No journal filter applies: every journal of the exercise is searched for the piece.
            int nbJournaux = exo.Journaux.Count;
            for (int j = 0; j < nbJournaux; j++)
            {
                Journal jrn = exo.Journaux[j] as Journal;
                int nbLignes = jrn.Lignes.Count;
                for (int i = 0; i < nbLignes; i++)
                {
                    CalneLia.Kernel.Model.Accounting.LigneComptable lc = jrn.Lignes[i] as CalneLia.Kernel.Model.Accounting.LigneComptable;
                    string ligneLettrageAvecTypeIHM;
                    // A missing commentaire2 counts as empty, and a line with empty commentaire2
                    // is ignored. It is neither deleted nor allowed to block the deletion.
                    if (lc.Valeurs["commentaire2"] == null)
                        ligneLettrageAvecTypeIHM = string.Empty;
                    else
                        ligneLettrageAvecTypeIHM = lc.Valeurs["commentaire2"].ToString();

                    // Only lines of the requested piece with a non-empty commentaire2 go on to the
                    // lock checks.
                    if (lc.NumeroDePiece == piece && !String.IsNullOrEmpty(ligneLettrageAvecTypeIHM))
                    {
                        // On peut supprimer l'ecriture :
                        // - que si le compte n'est pas verrouille
                        // - que si le journal n'est pas du type N
                        // - si la ligne n'est pas verouillee en interne
                        if (!lc._Compte.EstVerrouilleAu_(CoalaDateTime.DernierJourDuMois_(lc._Journal.Mois)) && lc._Journal.ChaineType() != "N" &&
                            (lc.Valeurs == null || (lc.Valeurs.AtInt_("verrouInterne") != 1)))
                        {
                            ecrituresAsupprimer.Add(lc);
                        }
                        else
                        {
                            // Sinon, on la met dans une autre liste pour la supprimer différemment
                            commentairesAsupprimer.Add(lc);
                        }

                    }
                }
            }

            // All or nothing. If a piece has three matching lines and one fails the checks, none
            // is deleted and the reply is "0".
            if (commentairesAsupprimer.Count > 0)
            {
                // Si il y a un seul truc, on fait rien
                ecrituresAsupprimer.Clear();
            }

            // As in ImporterEcritures, FlotDialogue is redirected to a fresh stream during
            // deletion and restored afterwards. Here the swap happens outside the lock.
            CoalaWriteStream ancienFlot = ObjetGOO.FlotDialogue;
            ObjetGOO.FlotDialogue = new CoalaWriteStream();
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.SupprimerLigne_" }))
            {
                foreach (LigneComptable lc in ecrituresAsupprimer)
                {
                    exo.SupprimerLigne_(lc);
                }
            }
            ObjetGOO.FlotDialogue = ancienFlot;

            // Zero is returned both when nothing matched and when a blocked line cancelled the
            // deletion.
            return Message200(ecrituresAsupprimer.Count.ToString());
        }

        /// <summary>
        /// Sets an integer attribute on one account of the exercise: valeurInt dated at the
        /// exercise start, then 0 dated at d + 1. The raw valeur string is echoed back.
        /// </summary>
        static private byte[] ModifierCompteBool(CoalaHTTPRequest request, string codeDossier, string codeExercice, string numeroCompte, string dateModif, string attr, string valeur, bool avecLog)
        {
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }

            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }

            ComptabiliteGenerale cg = null;
            ExerciceComptable exo = null;
            Compte compte = null;
            // Exercise and account are resolved under one lock; an unknown exercise returns from
            // inside it, and an unknown account gives 404 after it.
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ModifierCompteBool" }))
            {
                cg = dossier.Comptabilite;
                int dateDExercice = CoalaString.AsDateGOO("1/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
                exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
                if (exo == null)
                {
                    return Message404();
                }
                compte = exo._PlanComptable.CompteDeNumero_(numeroCompte);
            }
            if (compte == null)
            {
                return Message404();
            }
            bool ecritureAutorisee = false;
            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ModifierCompteBool" }))
            {
                // The writability flag is kept, because it also goes into both writes below and
                // not just into the log decision.
                ecritureAutorisee = exo.Cluster.BeWritable();
                if (avecLog & ecritureAutorisee)
                    request.Log(exo.Repertoire);
            }
            // The string is split at its first and last dash, so parts need no fixed width.
            // "Y-M-D" with a one-digit month still becomes "D/M/Y", with the day after the last
            // dash and the year before the first.
            int i = dateModif.IndexOf('-');
            int j = dateModif.LastIndexOf('-');
            int d = CoalaString.AsDateGOO( dateModif.Substring(j + 1) + "/" + dateModif.Substring(i + 1, j - i - 1) + "/" + dateModif.Substring(0, i));
            // valeur is parsed with CoalaInteger.Parse.
            int valeurInt = CoalaInteger.Parse(valeur);

            using (MutexHelper.LockExt(() => new { Cle = "ExerciceComptable.ModifierCompteBool" }))
            {
                // Both writes pass true and ecritureAutorisee as their last two arguments. The
                // first uses the exercise start date and the second uses d + 1.
                compte.SetValueFor_withLong_type_date_noFuture_touch_(attr, valeurInt, -30008, exo.DateDebutExercice, true, ecritureAutorisee);
                compte.SetValueFor_withLong_type_date_noFuture_touch_(attr, 0, -30008, d + 1, true, ecritureAutorisee);
            }
            return Message200(valeur);
        }

        /// <summary>
        /// Sets a string attribute on one account of the exercise and echoes valeur back. It runs
        /// without locks.
        /// </summary>
        static private byte[] ModifierCompteChaine(CoalaHTTPRequest request, string codeDossier, string codeExercice, string numeroCompte, string dateModif, string attr, string valeur, bool avecLog)
        {
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
            if (dossier == null)
            {
                return Message404();
            }

            // validation de la valeur de l'exercice passé en parametre.
            if (!CoalaString.EstNomExerciceValide(codeExercice))
            {
                return Message404();
            }
            ComptabiliteGenerale cg = dossier.Comptabilite;
            int dateDExercice = CoalaString.AsDateGOO(1.ToString() + "/" + codeExercice.Substring(4, 2) + "/" + codeExercice.Substring(6, 2));
            ExerciceComptable exo = cg.ExerciceAu_(CoalaDateTime.DernierJourDuMois_(dateDExercice));
            if (exo == null)
            {
                return Message404();
            }

            Compte compte = exo._PlanComptable.CompteDeNumero_(numeroCompte);
            if (compte == null)
            {
                return Message404();
            }
            // Here ecritureAutorisee only decides logging; the write below always passes true for
            // its last two arguments.
            bool ecritureAutorisee = exo.Cluster.BeWritable();
            if (avecLog & ecritureAutorisee)
                request.Log(exo.Repertoire);

            int i = dateModif.IndexOf('-');
            int j = dateModif.LastIndexOf('-');
            int d = CoalaString.AsDateGOO(dateModif.Substring(j + 1) + "/" + dateModif.Substring(i + 1, j - i - 1) + "/" + dateModif.Substring(0, i));

            // The dates passed are both Int32.MinValue, so the d parsed just above does not reach
            // this call.
            compte.SetPerformedValue(attr, -30007, valeur, Int32.MinValue, Int32.MinValue, true, true);
            return Message200(valeur);
        }

    }
}
