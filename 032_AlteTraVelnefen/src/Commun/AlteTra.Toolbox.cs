/*
 * Builds pick-lists and lookups from the technical specification tables loaded by
 * DADSUCahierTechnique or DSNCahierTechnique. RecupereTable is the hub. With no paie manager it
 * reads the DADS-U cahier at the current version and maps four "_DS" keys to dedicated getters.
 * With a manager it reads the DSN cahier at that manager's version and maps named keys to fixed
 * rubric numbers. Any other key is used as a table number. GetItemZoomGeneriqueByChaine and
 * GetMotifDepotDadsu turn a table into ItemZoomGenerique lists headed by a blank entry, while
 * EstCiBTP and RecupeListeCodePourCiBTP filter the BTP metier and qualification tables by the
 * convention type matched to the employee's collective agreement code. Every method that needs a
 * cahier builds and reads a new one, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Commun
{
    /// <summary>
    /// This Class provides helper methods for data and number Cahier Technique
    /// </summary>
	public static class CahierTechniqueHelper
	{
		#region DS

		private const string metierBTPDS = "MetierBTP_DS";
		private const string qualificationBTPDS = "QualificationBTP_DS";
		private const string codePopulationEmploiDS = "CodePopulationEmploi_DS";
		private const string SectionPrudHomaleDS = "SectionprudHomale_DS";

		#region DADS


        /// <summary>
        /// Récupère la liste des codes de raisons de dépot
        /// </summary>
        /// <param name="codesAexclure"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IList<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique> GetMotifDepotDadsu(System.Collections.Generic.IList<string> codesAexclure = null)
        {
            System.Collections.Generic.List<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique> list = new System.Collections.Generic.List<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>();
            // A new DADS-U cahier at the current version is built on every call and its XML tables
            // are read before GetTableMotifDepot is asked for the deposit reasons.
            AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique(AlteTra.CalculsDADSU.Main.DADSUVersion.CurrentCahierVersion);
            dadsuCahierTechnique.LectureXMLs(null, 0);
            // The first entry has a null Code and an empty Libelle, so the list always starts with
            // a blank choice even when no row is added after it.
            AlteTra.Model.Main.PaieOutils.ItemZoomGenerique itemZoomGenerique = new AlteTra.Model.Main.PaieOutils.ItemZoomGenerique();
            itemZoomGenerique.Code = null;
            itemZoomGenerique.Libelle = "";
            ((System.Collections.Generic.ICollection<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>)list).Add(itemZoomGenerique);
            // Valeurs is cast to List<SxxLigneTable> and each row becomes one entry unless its
            // code is excluded.
            foreach (AlteTra.CalculsDADSU.Cahier.SxxLigneTable valeur in (System.Collections.Generic.List<AlteTra.CalculsDADSU.Cahier.SxxLigneTable>)dadsuCahierTechnique.GetTableMotifDepot()?.Valeurs)
            {
                AlteTra.CalculsDADSU.Cahier.SxxLigneTable ligne = valeur;
                // A row is kept when no exclusion list is given or no entry equals its code
                // ignoring case; for example codesAexclure {"01"} drops row "01" and also "01"
                // spelled differently in case. SingleOrDefault throws InvalidOperationException if
                // the exclusion list holds the same code twice (ignoring case) and that code
                // appears in the table.
                if (codesAexclure == null || codesAexclure.Where<string>((string x) => string.Compare(x, ligne.Code, true) == 0).SingleOrDefault<string>() == null)
                {
                    AlteTra.Model.Main.PaieOutils.ItemZoomGenerique item = new AlteTra.Model.Main.PaieOutils.ItemZoomGenerique();
                    item.Code = ligne.Code;
                    // The label shows the code in front, so code "01" with label "L" gives "01 -
                    // L", while Code keeps the bare "01".
                    item.Libelle = ligne.Code + " - " + ligne.Libelle;
                    ((System.Collections.Generic.ICollection<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>)list).Add(item);
                }
            }
            return list;
        }


        /// <summary>
        /// Crée un liste des éléments du Cahier Technique en fonction de la chaine passée en paramètre
        /// </summary>
        /// <param name="chaine"></param>
        /// <param name="paieMainManager"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IList<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique> GetItemZoomGeneriqueByChaine(AlteTra.Model.Main.IPaieMainManager paieMainManager, string chaine)
        {
            System.Collections.Generic.List<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique> list = new System.Collections.Generic.List<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>();
            // Passing a null paieMainManager makes RecupereTable read the DADS-U cahier; a
            // non-null one makes it read the DSN cahier for that manager's version.
            AlteTra.CalculsDADSU.Cahier.SxxTable sxxTable = AlteTra.Velnefen.Commun.CahierTechniqueHelper.RecupereTable(chaine, paieMainManager);
            AlteTra.Model.Main.PaieOutils.ItemZoomGenerique itemZoomGenerique = new AlteTra.Model.Main.PaieOutils.ItemZoomGenerique();
            itemZoomGenerique.Code = null;
            itemZoomGenerique.Libelle = "";
            ((System.Collections.Generic.ICollection<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>)list).Add(itemZoomGenerique);
            // A null table from RecupereTable, for example an unknown table number, leaves only
            // the blank entry in the list.
            foreach (AlteTra.CalculsDADSU.Cahier.SxxLigneTable valeur in (System.Collections.Generic.List<AlteTra.CalculsDADSU.Cahier.SxxLigneTable>)sxxTable?.Valeurs ?? new System.Collections.Generic.List<AlteTra.CalculsDADSU.Cahier.SxxLigneTable>())
            {
                AlteTra.Model.Main.PaieOutils.ItemZoomGenerique item = new AlteTra.Model.Main.PaieOutils.ItemZoomGenerique();
                item.Code = valeur.Code;
                // Unlike GetMotifDepotDadsu, Libelle holds only the row label, without the code in
                // front.
                item.Libelle = valeur.Libelle;
                ((System.Collections.Generic.ICollection<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>)list).Add(item);
            }
            return list;
        }


        /// <summary>
        /// Récupère la table correspondant au chaine
        /// </summary>
        /// <param name="chaine"></param>
        /// <param name="paieMainManager"></param>
        /// <returns></returns>
        public static AlteTra.CalculsDADSU.Cahier.SxxTable RecupereTable(string chaine, AlteTra.Model.Main.IPaieMainManager paieMainManager)
        {
            AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique = null;
            AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique dsnCahierTechnique = null;
            AlteTra.CalculsDADSU.Cahier.SxxTable sxxTable = null;
            // The manager decides which specification is read: null selects DADS-U at
            // DADSUVersion.CurrentCahierVersion, anything else selects DSN at the version given by
            // DSNPaieHelper for that manager.
            if (paieMainManager == null)
            {
                if (dadsuCahierTechnique == null)
                {
                    dadsuCahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique(AlteTra.CalculsDADSU.Main.DADSUVersion.CurrentCahierVersion);
                    dadsuCahierTechnique.LectureXMLs(null, 0);
                }
                // Four keys go to dedicated DADS-U getters; any other string, including null,
                // falls to default and is passed unchanged to GetTableByNumero.
                switch (chaine)
                {
                    case "CodePopulationEmploi_DS":
                        sxxTable = dadsuCahierTechnique.GetTableCodePopulationEmploi();
                        break;
                    case "SectionprudHomale_DS":
                        sxxTable = dadsuCahierTechnique.GetTablePrudhommesSection();
                        break;
                    case "MetierBTP_DS":
                        sxxTable = dadsuCahierTechnique.GetTableCodeMetier();
                        break;
                    case "QualificationBTP_DS":
                        sxxTable = dadsuCahierTechnique.GetTableCodeClassificationQualification();
                        break;
                    default:
                        sxxTable = dadsuCahierTechnique.GetTableByNumero(chaine);
                        break;
                }
            }
            else
            {
                if (dsnCahierTechnique == null)
                {
                    dsnCahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.GetVersionCahierFromPaieMainManager(paieMainManager));
                    dsnCahierTechnique.LectureXMLs(null, 0);
                }
                // Named keys resolve to fixed DSN rubric identifiers, for example "Unite_DS" reads
                // table "S21.G00.40.011"; keys not listed fall to default and are taken as a
                // rubric number themselves.
                switch (chaine)
                {
                    case "CodeComplementPCS_ESE_DS":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.40.005");
                        break;
                    case "StatutConventionnel_DS":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.40.002");
                        break;
                    case "StatutCategoriel_DS":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.40.003");
                        break;
                    case "Unite_DS":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.40.011");
                        break;
                    case "MotifReprise_DS":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.60.011");
                        break;
                    case "DSN_Code_Cotisation":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.82.002");
                        break;
                    case "DSN_Unite_Mesure":
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.53.003");
                        break;
                    case "CodeDelegataireDeGestion_DS":
                    case "CodeDelegataireDeGestionDSN_DS":
                        // Both delegataire keys share this branch: a VersionDSN of 0 or P02V01
                        // reads rubric S21.G00.70.003, and every other version reads
                        // S21.G00.20.008.
                        if (dsnCahierTechnique.VersionDSN == 0 || dsnCahierTechnique.VersionDSN == AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
                        {
                            sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.70.003");
                            // This break leaves the switch, so the S21.G00.20.008 assignment below
                            // runs only for the other versions.
                            break;
                        }
                        sxxTable = dsnCahierTechnique.GetTableByNumero("S21.G00.20.008");
                        break;
                    default:
                        sxxTable = dsnCahierTechnique.GetTableByNumero(chaine);
                        break;
                }
            }
            return sxxTable;
        }

        /// <summary>
        /// Determine si un salarie est éligible aux codes CI du BTP
        /// </summary>
        /// <returns></returns>
        public static bool EstCiBTP(AlteTra.Model.Salaries.ISalarie salarie)
        {
            // The employee is eligible only when both the metier table and the qualification
            // table, each read from the DADS-U cahier, give at least one row; && skips the
            // qualification lookup when the metier list is empty.
            return AlteTra.Velnefen.Commun.CahierTechniqueHelper.RecupeListeCodePourCiBTP(salarie, "MetierBTP_DS", AlteTra.Velnefen.Commun.CahierTechniqueHelper.RecupereTable("MetierBTP_DS", null)).Count > 0 && AlteTra.Velnefen.Commun.CahierTechniqueHelper.RecupeListeCodePourCiBTP(salarie, "QualificationBTP_DS", AlteTra.Velnefen.Commun.CahierTechniqueHelper.RecupereTable("QualificationBTP_DS", null)).Count > 0;
        }


        /// <summary>
        /// Cherche dans la table du cahier technique les lignes correspondant aux code de rechercher pour le CI.
        /// </summary>
        /// <param name="sal"></param>
        /// <param name="chaine"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IList<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique> RecupeListeCodePourCiBTP(AlteTra.Model.Salaries.ISalarie sal, string chaine, AlteTra.CalculsDADSU.Cahier.SxxTable table)
        {
            System.Collections.Generic.List<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique> list = new System.Collections.Generic.List<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>();
            // The agreement code is translated to a convention type once, before the loop; sal,
            // its SalariePoste and CodeConventionCollective must be non-null, as the code is used
            // with StartsWith.
            string value = AlteTra.Velnefen.Commun.CahierTechniqueHelper.CorrespondanceConventionCode(sal.SalariePoste.CodeConventionCollective, chaine);
            // table must be non-null, since its Valeurs are enumerated directly.
            foreach (AlteTra.CalculsDADSU.Cahier.SxxLigneTable valeur in (System.Collections.Generic.List<AlteTra.CalculsDADSU.Cahier.SxxLigneTable>)table.Valeurs)
            {
                // Each row may list several convention types in one ';'-separated string, for
                // example "A;B" gives "A" and "B".
                System.Collections.Generic.List<string> typesConvention = AlteTra.Velnefen.Commun.CahierTechniqueHelper.RecupereListeTypeConvention(valeur.TypeDeConvention);
                // A null or empty convention type means the agreement has no match, so nothing is
                // added and the list stays empty. Otherwise the trimmed value must equal one
                // listed type exactly, case included.
                if (!string.IsNullOrEmpty(value) && typesConvention.Contains(value.Trim()))
                {
                    AlteTra.Model.Main.PaieOutils.ItemZoomGenerique item = new AlteTra.Model.Main.PaieOutils.ItemZoomGenerique();
                    item.Code = valeur.Code;
                    item.Libelle = valeur.Libelle;
                    ((System.Collections.Generic.ICollection<AlteTra.Model.Main.PaieOutils.ItemZoomGenerique>)list).Add(item);
                }
            }
            return list;
        }


        /// <summary>
        /// Convertit le type de la convention du CI en une liste de type de convention
        /// </summary>
        /// <param name="libelleConvention"></param>
        /// <returns></returns>
        private static System.Collections.Generic.List<string> RecupereListeTypeConvention(string libelleConvention)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            // Each pass takes the text before the first ';' and removes it together with the
            // separator. "A ; B" yields "A " and "B", as only the last piece is trimmed. An empty
            // string yields one empty item, and a trailing ';' yields an empty last item.
            while (libelleConvention.Contains(";"))
            {
                int positionSeparateur = libelleConvention.IndexOf(";");
                list.Add(libelleConvention.Substring(0, positionSeparateur));
                libelleConvention = libelleConvention.Remove(0, positionSeparateur + 1);
            }
            list.Add(libelleConvention.Trim());
            return list;
        }


        /// <summary>
        /// Retourne le code convention de la convention du salarie passé en paramètre
        /// </summary>
        /// <param name="codeConvention"></param>
        /// <param name="chaine"></param>
        /// <returns></returns>
        private static string CorrespondanceConventionCode(string codeConvention, string chaine)
        {
            AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique = null;
            // Leading zeros are removed before the IDCC lookup, so "0054" is searched as "54".
            while (codeConvention.StartsWith("0"))
            {
                codeConvention = codeConvention.Remove(0, 1);
            }
            if (dadsuCahierTechnique == null)
            {
                // A fresh DADS-U cahier at the current version is read on each call, so EstCiBTP
                // loads it several times.
                dadsuCahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique(AlteTra.CalculsDADSU.Main.DADSUVersion.CurrentCahierVersion);
                dadsuCahierTechnique.LectureXMLs(null, 0);
            }
            AlteTra.CalculsDADSU.Cahier.SxxConventionCode sxxConventionCode = null;
            // Only the two BTP keys lead to a lookup, each in its own convention list and only
            // when that list has entries; any other chaine returns null.
            if (chaine == "MetierBTP_DS" && dadsuCahierTechnique.ListeConventionsCodeMetier.Count > 0)
            {
                sxxConventionCode = dadsuCahierTechnique.ListeConventionsCodeMetier.FindConventionCodeByCodeIDCC(codeConvention);
            }
            if (chaine == "QualificationBTP_DS" && dadsuCahierTechnique.ListeConventionsClassificationQualification.Count > 0)
            {
                sxxConventionCode = dadsuCahierTechnique.ListeConventionsClassificationQualification.FindConventionCodeByCodeIDCC(codeConvention);
            }
            // A null here, when no convention matches the IDCC code, makes
            // RecupeListeCodePourCiBTP return an empty list.
            if (sxxConventionCode != null)
            {
                return sxxConventionCode.TypeDeConvention;
            }
            return null;
        }

		#endregion

		#endregion
	}
}
