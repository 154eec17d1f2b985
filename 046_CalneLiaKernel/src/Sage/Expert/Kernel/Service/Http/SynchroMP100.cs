/*
 * Answers the invoicing's synchronisation requests against the site's dossiers. Each public method
 * looks up a dossier by name, or an exercice inside it by dossier name and exercice code, and
 * turns the result into an HTTP reply from CoalaHTTP. The read routes build their XML by hand with
 * a StringBuilder and escape text values with XMLGenerator.EncodeXml. The two setters write a
 * value into the dossier's permanent data. A missing dossier or exercice gives a 404 on every
 * route except the two IsReadable checks, which always answer 200 with "true" or "false".
 */
using System.Linq;
using System.Text;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Site;
using Dossier = CalneLia.Kernel.Model.Dossier.Dossier;
using Journal = CalneLia.Kernel.Model.Accounting.Journal;
using LigneComptable = CalneLia.Kernel.Model.Accounting.LigneComptable;

namespace Sage.Expert.Kernel.Service.Http
{
    /// <summary>
    /// The routes the invoicing (MDP100) synchronises with: whether a dossier or an exercice can
    /// be read, its third-party accounts, journals and entries, and the settings it sets back.
    /// </summary>
    public static class SynchroMP100
    {
        /// <summary>
        /// Looks the dossier up by name on the current site, and callers treat a null result as not
        /// found.
        /// </summary>
        private static Dossier TrouverDossier(string nomDossier)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(nomDossier);
        }

        private static ExerciceComptable TrouverExercice(string nomDossier, string codeExercice)
        {
            // The ?. makes a missing dossier yield null instead of throwing. The exercice name is
            // compared exactly, and when several exercices share it the first in the collection
            // wins.
            return TrouverDossier(nomDossier)?.Comptabilite.Exercices.Cast<ExerciceComptable>().FirstOrDefault(e => e.Nom == codeExercice);
        }

        /// <summary>
        /// "true" when the exercice exists and its store may be read here, "false" otherwise.
        /// </summary>
        public static byte[] ExerciceComptableIsReadable(string nomDossier, string codeExercice)
        {
            ExerciceComptable exercice = TrouverExercice(nomDossier, codeExercice);
            // Readable means the exercice was found and is either kept in no cluster or in one
            // whose state, as the site's database reports it, is anything but "distant".
            bool lisible = exercice != null && (exercice.Cluster == null || SiteCoala.siteCoalaClass._LeSite().Database.EtatCluster_(exercice.Cluster.Name) != "distant");
            return CoalaHTTP.Message200(lisible ? "true" : "false");
        }

        public static byte[] DossierPermanentIsReadable(string nomDossier)
        {
            return CoalaHTTP.Message200(TrouverDossier(nomDossier) != null ? "true" : "false");
        }

        /// <summary>
        /// The dossier stops being a prospect: it became a client.
        /// </summary>
        public static byte[] SetEstProspectFalseToDossier(string nomDossier)
        {
            Dossier dossier = TrouverDossier(nomDossier);
            if (dossier == null)
                return CoalaHTTP.Message404();
            dossier.DossierPermanent.SetValueFor_withLong_type_date_noFuture_touch_("estProspect", 0, -30008, int.MinValue, false, true);
            return CoalaHTTP.Message200("OK");
        }

        /// <summary>
        /// Sets the date the invoicing is closed at (yyyy-mm-dd).
        /// </summary>
        public static byte[] SetDateClotureFacturation(string nomDossier, string date)
        {
            Dossier dossier = TrouverDossier(nomDossier);
            // A 10-character value is read as yyyy-mm-dd and rebuilt from characters 8-9, 5-6 and
            // 0-3 as dd/mm/yyyy before parsing, while any other length goes to AsDateGOO
            // unchanged. An int.MinValue result counts as a failed parse.
            int d = CoalaString.AsDateGOO(date.Length == 10 ? date.Substring(8, 2) + "/" + date.Substring(5, 2) + "/" + date.Substring(0, 4) : date);
            // A missing dossier and an unparsable date both answer 404, so the status alone does
            // not tell them apart.
            if (dossier == null || d == int.MinValue)
                return CoalaHTTP.Message404();
            dossier.DossierPermanent.SetValueFor_withLong_type_date_noFuture_touch_("dateClotureFacturation", d, -30022, int.MinValue, false, true);
            return CoalaHTTP.Message200("OK");
        }

        /// <summary>
        /// The third-party accounts (classes 40 and 41) of the exercice.
        /// </summary>
        public static byte[] ComptesTiersPourMDP100(string nomDossier, string codeExercice)
        {
            ExerciceComptable exercice = TrouverExercice(nomDossier, codeExercice);
            if (exercice == null)
                return CoalaHTTP.Message404();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Comptes>");
            // Keeps the accounts whose number starts with 40 or 41 and skips those with no number.
            // They are sorted by number as text, so 4011 comes before 411.
            foreach (Compte c in exercice._PlanComptable.Comptes.Values.Cast<Compte>().Where(c => c.Numero() != null && (c.Numero().StartsWith("40") || c.Numero().StartsWith("41"))).OrderBy(c => c.Numero()))
                sb.AppendFormat("<Compte numero=\"{0}\" libelle=\"{1}\"/>", XMLGenerator.EncodeXml(c.Numero()), XMLGenerator.EncodeXml(c.Libelle ?? string.Empty));
            sb.Append("</Comptes>");
            return CoalaHTTP.Message200(sb.ToString());
        }

        public static byte[] JournauxPourMDP100(string nomDossier, string codeExercice)
        {
            ExerciceComptable exercice = TrouverExercice(nomDossier, codeExercice);
            if (exercice == null)
                return CoalaHTTP.Message404();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Journaux>");
            // Several journals may share a code, so each code is listed once, in sorted order.
            foreach (string code in exercice.Journaux.Cast<Journal>().Select(j => j.Code).Distinct().OrderBy(c => c))
            {
                // The first journal carrying that code supplies the type and label written for it.
                Journal j = exercice.Journaux.Cast<Journal>().First(x => x.Code == code);
                sb.AppendFormat("<Journal code=\"{0}\" type=\"{1}\" libelle=\"{2}\"/>", XMLGenerator.EncodeXml(code), XMLGenerator.EncodeXml(j.Type ?? string.Empty), XMLGenerator.EncodeXml(j.Libelle ?? string.Empty));
            }
            sb.Append("</Journaux>");
            return CoalaHTTP.Message200(sb.ToString());
        }

        /// <summary>
        /// The entries of the journals of that code, all months.
        /// </summary>
        public static byte[] EcrituresPourMDP100(string nomDossier, string codeExercice, string codeJournal)
        {
            ExerciceComptable exercice = TrouverExercice(nomDossier, codeExercice);
            if (exercice == null)
                return CoalaHTTP.Message404();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><Ecritures>");
            // Every journal with the requested code contributes its lines, in journal order and
            // then line order. An unknown code gives an empty Ecritures element with status 200,
            // not a 404.
            foreach (LigneComptable l in exercice.Journaux.Cast<Journal>().Where(j => j.Code == codeJournal).SelectMany(j => j.Lignes.Cast<LigneComptable>()))
                sb.AppendFormat("<Ligne uuid=\"{0}\" date=\"{1}\" compte=\"{2}\" piece=\"{3}\" sens=\"{4}\" montant=\"{5}\" libelle=\"{6}\"/>", l.Uuid, CoalaDateTime.PrintStringFormat(l.Date, "AAAA-MM-JJ"), XMLGenerator.EncodeXml(l.NumeroCompte ?? string.Empty), XMLGenerator.EncodeXml(l.NumeroDePiece ?? string.Empty), l.Sens ? "C" : "D", l.Montant.ToString(System.Globalization.CultureInfo.InvariantCulture), XMLGenerator.EncodeXml(l.Libelle ?? string.Empty));
            sb.Append("</Ecritures>");
            return CoalaHTTP.Message200(sb.ToString());
        }
    }
}
