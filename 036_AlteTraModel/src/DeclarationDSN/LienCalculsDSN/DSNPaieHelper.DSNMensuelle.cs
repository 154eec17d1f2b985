/*
 * Loads monthly DSN declarations and resolves each one to the latest cancel-and-replace
 * declaration in its chain. It also gathers DSN calculation elements from a
 * technical-specification rubric list, searches DSN rubric group trees, reads and writes
 * establishment settings stored as named DADSU rubrics, and works out the due-date (exigibility)
 * setting for an employee or an establishment. The query methods follow one path: they build a
 * filter script from the period, establishments and version, apply it with SuchThat to every
 * monthly DSN from the DSN manager, and pass the result to GetDSNsMensuellesLastAnnuleEtRemplace.
 * That method calls GetLastDSNMensuelleAnnuleEtRemplace recursively. Most establishment settings
 * go through PaieQueriesHelper.GetEtablissementDADSURubrique, and the pourModification flag is
 * true only on write paths.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    #region DSNPaieHelper
    /// <summary>
    /// Classe Helper spécifique aux DSN
    /// </summary>
    public static partial class DSNPaieHelper
    {
        #region les identifiants des établissements

        /// <summary>
        /// Builds a filter that joins one establishment-equality clause per id with " or ", puts
        /// the result in parentheses and adds the period clause with " and ". With ids A and B, the
        /// pieces are "(", clause(A), " or " clause(B), ")", " and ", period.
        /// </summary>
        private static string GetScriptEtablissement(List<Guid> idsEtablissement, string scriptPeriode)
        {
            StringBuilder scriptBuilder = new StringBuilder();

            // The first clause is appended without a separator so that " or " appears only between
            // clauses. With an empty list, only the parentheses and the period part are produced.
            if (idsEtablissement.Count > 0)
            {
                scriptBuilder.Append(CstDSNMensuelle.ScriptEgalIdEtablissement(idsEtablissement[0]));
            }

            // Starts at index 1 because index 0 was handled above. Each later id is prefixed with
            // " or ".
            for (int i = 1; i < idsEtablissement.Count; i++)
            {
                scriptBuilder.Append(CstClasse.ScriptConcatene(" or ", CstDSNMensuelle.ScriptEgalIdEtablissement(idsEtablissement[i])));
            }

            return CstClasse.ScriptConcatene("(", scriptBuilder.ToString(), ")", " and ", scriptPeriode);
        }

        #endregion les identifiants des établissements

        #region DSNMensuelle

        /// <summary>
        /// Keeps only the chain roots, which are Normale and néant declarations, and replaces each
        /// root with the last cancel-and-replace declaration that follows it. The result therefore
        /// holds one entry per root, in the order of the input.
        /// </summary>
        public static UbiList<IDSNMensuelle> GetDSNsMensuellesLastAnnuleEtRemplace(UbiList<IDSNMensuelle> dsnMensuelles)
        {
            UbiList<IDSNMensuelle> dsnMensuellesRetour = new UbiList<IDSNMensuelle>();

            // Cancel-and-replace declarations are not roots themselves. They are reached only
            // through the chain walk below, so they never appear twice.
            IEnumerable<IDSNMensuelle> dsnMensuellesRequete = dsnMensuelles.Select(d => d).Where(d => d.TypeDeclaration == TypeDeclarationDSN.Normale || DSNEstTypeNeant(d.TypeDeclaration));

            foreach (IDSNMensuelle dsnMensuelle in dsnMensuellesRequete)
            {
                // The chain is searched in the same input list. A replacement that was filtered
                // out of that list by an earlier script cannot be found, and the older declaration
                // is returned in its place.
                dsnMensuellesRetour.Add(GetLastDSNMensuelleAnnuleEtRemplace(dsnMensuelles, dsnMensuelle));
            }

            return dsnMensuellesRetour;
        }

        /// <summary>
        /// Retourner une liste des DSNMensuelle
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDebut">dateDebut</param>
        /// <param name="dateFin">dateFin</param>
        /// <param name="idsEtablissement"></param>
        /// <returns></returns>
        public static UbiList<IDSNMensuelle> GetDSNMensuellePourEdition(IPaieMainManager paieMainManager, UbiDate dateDebut, UbiDate dateFin, List<Guid> idsEtablissement)
        {
            UbiList<IDSNMensuelle> dsnMensuelles = new UbiList<IDSNMensuelle>();

            // Only declarations whose version is P02V01 or later are kept for this listing.
            string scriptVersion = CstDSNAncetre.ScriptVersionSuperieureOuEgale(VersionDSN.P02V01);

            string scriptPeriode = CstDSNMensuelle.ScriptDateBetweenPeriode(dateDebut, dateFin);

            // The final script is (establishment clauses) and period and version.
            string script = CstClasse.ScriptConcatene(GetScriptEtablissement(idsEtablissement, scriptPeriode), " and ", scriptVersion);

            // Filtering happens before the chain walk, so replacements must also match the period,
            // establishments and version to be chosen.
            return GetDSNsMensuellesLastAnnuleEtRemplace(paieMainManager.DeclarationDSNManager.GetAllDSNMensuelles().SuchThat(script));
        }

        /// <summary>
        /// Retourner les les DSN filtrées par une période, et dont la version est sup ou égale à P03V01.
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDebut">dateDebut</param>
        /// <param name="dateFin">dateFin</param>
        /// <returns></returns>
        public static UbiList<IDSNMensuelle> GetDSNMensuellePourEditionVersement(IPaieMainManager paieMainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            // Unlike the establishment listing, this one has no establishment filter and requires
            // version P03V01 or later.
            string scriptVersion = CstDSNAncetre.ScriptVersionSuperieureOuEgale(VersionDSN.P03V01);

            string scriptPeriode = CstDSNMensuelle.ScriptDateBetweenPeriode(dateDebut, dateFin);

            // Period and version are the only conditions. Every establishment is included.
            string script = CstClasse.ScriptConcatene(scriptPeriode, " and ", scriptVersion);

            return GetDSNsMensuellesLastAnnuleEtRemplace(paieMainManager.DeclarationDSNManager.GetAllDSNMensuelles().SuchThat(script));
        }

        /// <summary>
        /// Retourner une liste des DSNMensuelle pour le traitement
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="idsEtablissement"></param>
        /// <returns></returns>
        public static UbiList<IDSNMensuelle> GetDSNMensuellePourTraitement(IPaieMainManager paieMainManager, UbiDate dateDebut, UbiDate dateFin, List<Guid> idsEtablissement)
        {
            UbiList<IDSNMensuelle> dsnMensuelles = new UbiList<IDSNMensuelle>();

            // Establishment and period filtering are applied only when at least one id is given.
            if (idsEtablissement != null && idsEtablissement.Count > 0)
            {
                string scriptPeriode = CstDSNMensuelle.ScriptDateBetweenPeriode(dateDebut, dateFin);

                string script = GetScriptEtablissement(idsEtablissement, scriptPeriode);

                return GetDSNsMensuellesLastAnnuleEtRemplace(paieMainManager.DeclarationDSNManager.GetAllDSNMensuelles().SuchThat(script));
            }
            else
            {
                // With a null or empty id list, neither the establishment nor the period filter is
                // applied, so dateDebut and dateFin are ignored and every monthly DSN is resolved.
                return GetDSNsMensuellesLastAnnuleEtRemplace(paieMainManager.DeclarationDSNManager.GetAllDSNMensuelles());
            }
        }

        /// <summary>
        /// Retourner la dernière dsn de type annulée ou remplacée par rapport à une dsn mensuelle passée en paramètre
        /// </summary>
        /// <param name="dsnMensuelles"></param>
        /// <param name="dsnMensuelle"></param>
        /// <returns></returns>
        public static IDSNMensuelle GetLastDSNMensuelleAnnuleEtRemplace(UbiList<IDSNMensuelle> dsnMensuelles, IDSNMensuelle dsnMensuelle)
        {
            // Collects the cancel-and-replace declarations whose IdDSNPrecedente points to the
            // given declaration, sorted by creation date and then creation time. For example, if N
            // has replacements R1 (day 1) and R2 (day 2), R2 sorts last.
            UbiList<IDSNMensuelle> dsnMensuellesRequete = new UbiList<IDSNMensuelle>(dsnMensuelles.Select(d => d).Where(d => d.IdDSNPrecedente == dsnMensuelle.InstanceId && DSNEstTypeAnnuleRemplace(d.TypeDeclaration)).OrderBy(d => d.DateCreation).ThenBy(d => d.HeureCreation));

            // LastOrDefault takes the most recent replacement, or null when the declaration has
            // none.
            IDSNMensuelle dsnMensuelleRetour = dsnMensuellesRequete.LastOrDefault();

            if (dsnMensuelleRetour != null)
            {
                // Recurses from the chosen replacement, so a chain N to R2 to R3 ends at R3.
                return GetLastDSNMensuelleAnnuleEtRemplace(dsnMensuelles, dsnMensuelleRetour);
            }
            else
            {
                // When there is no later replacement, the declaration itself is the end of the
                // chain. A root with no replacement is therefore returned unchanged.
                return dsnMensuelle;
            }
        }

        /// <summary>
        /// Retourner la dsn Mensuelle par rapport à la DSN Ancêtre d'annulation et remplacement
        /// </summary>
        /// <param name="dsnMensuelleAR"></param>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        public static IDSNMensuelle GetDSNMensuelleOrigineViaDSNAnnuleEtRemplace(IDSNAncetre dsnMensuelleAR, IPaieMainManager mainManager)
        {
            IDSNMensuelle dsnMensuelleorigine = null;

            // A null declaration or a null manager gives null without any lookup.
            if (dsnMensuelleAR == null || mainManager == null)
            {
                return null;
            }

            // Only cancel-and-replace declarations refer back to an earlier one. Any other type
            // gives null.
            if (DSNEstTypeAnnuleRemplace(dsnMensuelleAR.TypeDeclaration))
            {
                dsnMensuelleorigine = PaieQueriesHelper.GetDSNMensuelle((Guid)dsnMensuelleAR.IdDSNPrecedente, mainManager, false);
            }
            return dsnMensuelleorigine;
        }

        #endregion DSNMensuelle

        #region GestionSalarié
        /// <summary>
        /// Returns one element per calculation code found in the rubric list. When the parent group
        /// of that rubric has a nature rubric, it also adds one element per line of that nature's
        /// table. For example, a code whose parent nature table has three lines yields four
        /// elements.
        /// </summary>
        public static List<ElementCalculDSN> GetAllCalculDNSs(DSNPaieManager _dsnPaieManager, DSNCahierTechnique _dsnCahierTechnique, IPaieMainManager _mainManager)
        {
            List<ElementCalculDSN> res = new List<ElementCalculDSN>();
            ListeSxxBases listeRubriquesCahierTechnique = null;
            // The rubric list of the DSN paie manager takes priority. The cahier technique is used
            // only when the manager is null.
            if (_dsnPaieManager != null)
            {
                listeRubriquesCahierTechnique = _dsnPaieManager.Dsn.ListeRubriquesCahierTechnique;
            }
            else if (_dsnCahierTechnique != null)
            {
                listeRubriquesCahierTechnique = _dsnCahierTechnique.ListeRubriquesCahierTechnique;
            }
            if (listeRubriquesCahierTechnique != null)
            {
                // The main manager is only used when a rubric list was found. If both sources are
                // null, the result is an empty list.
                UbiList<ICalculDSN> calculDSNs = _mainManager.DeclarationDSNManager.GetAllCalculDSNs();

                foreach (ICalculDSN calculDsn in calculDSNs)
                {
                    // Codes that are absent from the rubric list, or whose rubric has no parent,
                    // add nothing.
                    SxxDonnee donneeDSNCal = listeRubriquesCahierTechnique.FindDonneeByNumero(calculDsn.Code) as SxxDonnee;
                    if (donneeDSNCal != null && donneeDSNCal.Parent != null)
                    {
                        // The flag records whether the parent group has a nature rubric.
                        res.Add(new ElementCalculDSN(calculDsn, donneeDSNCal.Parent.RubriqueNature != null));
                        if (donneeDSNCal.Parent.RubriqueNature != null)
                        {
                            // The nature rubric is looked up by the number stored on the parent. A
                            // nature without an associated table adds no extra elements.
                            SxxDonnee donneNature = (SxxDonnee)listeRubriquesCahierTechnique.FindDonneeByNumero(donneeDSNCal.Parent.RubriqueNature);
                            if (donneNature != null && donneNature.TableAssociee != null)
                            {
                                foreach (SxxLigneTable t in donneNature.TableAssociee.Valeurs)
                                {
                                    // Each table line becomes an element that carries the
                                    // calculation code together with the line's code and label.
                                    res.Add(new ElementCalculDSN(calculDsn.Code, t.Code, t.Libelle));
                                }
                            }
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Compares the DSN date with DSNVersion.DateDebutPAS. A date equal to that start date
        /// counts as Active.
        /// </summary>
        public static StatutPAS GetStatutPASDSN(IPaieMainManager mainManager, UbiDate dateDSN)
        {
            if (dateDSN.ToDateTime() >= DSNVersion.DateDebutPAS)
            {
                return StatutPAS.Active;
            }
            else
            {
                return StatutPAS.NonActive;
            }
        }
        #endregion GestionSalarié

        #region GestionRubriques

        /// <summary>
        /// Searches only the direct data children of the group and returns the first one whose
        /// number matches, or null. Nested groups are not searched.
        /// </summary>
        public static DSNRubriqueDonneePaie FindRubriqueDonneeDansGroupe(DSNRubriqueGroupePaie parent, string numeroRubrique)
        {
            foreach (DSNRubriqueDonneePaie dsnRubriqueDonneePaie in parent.DonneesEnfantsDuplicationOuSauvegarde)
            {
                if (dsnRubriqueDonneePaie.Numero == numeroRubrique)
                {
                    return dsnRubriqueDonneePaie;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the group tree depth first and collects matching groups. The search does not go
        /// below a group once it matches, so a matching group nested inside another matching group
        /// is not returned.
        /// </summary>
        public static List<DSNRubriqueGroupePaie> FindRubriquesGroupesEnfants(DSNRubriqueGroupePaie groupe, string numeroGroupe)
        {
            List<DSNRubriqueGroupePaie> res = new List<DSNRubriqueGroupePaie>();
            foreach (RubriqueGroupe dsnRubriqueGroupePaie in groupe.GroupesEnfantsMessageEnCoursEvaluation)
            {
                // Children that are not DSNRubriqueGroupePaie are skipped together with everything
                // beneath them.
                DSNRubriqueGroupePaie dsnRubriqueGroupePaieTyped = dsnRubriqueGroupePaie as DSNRubriqueGroupePaie;
                if (dsnRubriqueGroupePaieTyped != null)
                {
                    if (dsnRubriqueGroupePaieTyped.Numero == numeroGroupe)
                    {
                        res.Add(dsnRubriqueGroupePaieTyped);
                    }
                    else
                    {
                        res.AddRange(FindRubriquesGroupesEnfants(dsnRubriqueGroupePaieTyped, numeroGroupe));
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Collects every data rubric with the given number at any depth, in tree order. Unlike the
        /// group search, it keeps descending through all DSNRubriqueGroupePaie children.
        /// </summary>
        public static List<DSNRubriqueDonneePaie> FindRubriquesDonneesEnfants(RubriqueGroupe groupe, string numeroRubrique)
        {
            List<DSNRubriqueDonneePaie> res = new List<DSNRubriqueDonneePaie>();
            foreach (RubriqueBase enf in groupe.EnfantsMessageEnCoursEvaluation)
            {
                DSNRubriqueDonneePaie dsnRubriqueDonneePaieTyped = enf as DSNRubriqueDonneePaie;
                if (dsnRubriqueDonneePaieTyped != null)
                {
                    if (dsnRubriqueDonneePaieTyped.Numero == numeroRubrique)
                    {
                        res.Add(dsnRubriqueDonneePaieTyped);
                    }
                }
                else
                {
                    // A child that is neither a DSN data rubric nor a DSN group is ignored.
                    DSNRubriqueGroupePaie dsnRubriqueGroupePaieTyped = enf as DSNRubriqueGroupePaie;
                    if (dsnRubriqueGroupePaieTyped != null)
                    {
                        res.AddRange(FindRubriquesDonneesEnfants(dsnRubriqueGroupePaieTyped, numeroRubrique));
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// With a version given, anything earlier than P02V01 is refused. A null version skips that
        /// check, and only the S21.G00.79 or S21.G00.81 number prefix decides the result.
        /// </summary>
        public static bool NatureParentAutorise(VersionDSN? version, string numero)
        {
            if (version.HasValue)
            {
                if (version < VersionDSN.P02V01)
                {
                    return false;
                }
            }
            return numero.StartsWith("S21.G00.79") || numero.StartsWith("S21.G00.81");
        }
        #endregion GestionRubriques

        /// <summary>
        /// Reads the "XDSN_TypeDSNMensuelle" rubric of the establishment's DADSU settings and turns
        /// its text into the enum.
        /// </summary>
        public static TypeDeclarationDSNEtablissement GetEtablissementTypeDSNMensuelle(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            IEtablissementDADSURubrique variable = null;
            IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
            if (etablissementDADSU != null)
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique("XDSN_TypeDSNMensuelle", etablissementDADSU, mainManager, false);

            // Normal is used when the establishment has no DADSU data, no such rubric, or a value
            // that does not match a name.
            TypeDeclarationDSNEtablissement typeDeclarationDSN = TypeDeclarationDSNEtablissement.Normal;
            if (variable != null)
            {
                string valeur = variable.Valeur;
                // Enum.IsDefined with a string matches enum member names exactly, so Enum.Parse
                // only runs on a value it can convert.
                if (Enum.IsDefined(typeof(TypeDeclarationDSNEtablissement), valeur))
                {
                    typeDeclarationDSN = (TypeDeclarationDSNEtablissement)Enum.Parse(typeof(TypeDeclarationDSNEtablissement), valeur);
                }
            }

            return typeDeclarationDSN;
        }

        /// <summary>
        /// Shared lookup for the daily-hours rubric. It is read-only when pourModification is false
        /// and fetched for editing when true, as the setter does.
        /// </summary>
        private static IEtablissementDADSURubrique _getValeurDADSUHoraireEnJour(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            IEtablissementDADSURubrique variable = null;
            if (etablissementDADSU != null)
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique(_etablissementDADSURubriqueHoraireEnJour, etablissementDADSU, mainManager, pourModification);
            return variable;
        }

        public static bool GetEtablissementHoraireEnJour(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            IEtablissementDADSURubrique variable = _getValeurDADSUHoraireEnJour(etablissement.EtablissementDADSU, mainManager, false);
            // The flag is true only if the rubric exists and holds the text of true.ToString(). A
            // missing rubric means false.
            return variable != null && variable.Valeur == true.ToString();
        }

        /// <summary>
        /// Stores the flag as a rubric on the establishment's DADSU data. False is stored by
        /// deleting the rubric, not by writing "False".
        /// </summary>
        public static void SetEtablissementHoraireEnJour(bool horaireEnJour, IEtablissement etablissement, IPaieMainManager mainManager)
        {
            IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
            IEtablissementDADSURubrique variable = _getValeurDADSUHoraireEnJour(etablissementDADSU, mainManager, true);
            if (!horaireEnJour)
            {
                if (variable != null)
                {
                    variable.Delete();
                }
            }
            else
            {
                if (variable == null)
                {
                    // A new rubric is created only when true must be stored, and it is linked to
                    // the establishment's DADSU record. That record must exist at this point.
                    variable = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                    variable.IdEtablissementDADSU = etablissementDADSU.InstanceId;
                    variable.Numero = _etablissementDADSURubriqueHoraireEnJour;
                }
                variable.Valeur = horaireEnJour ? true.ToString() : false.ToString();
            }
        }

        /// <summary>
        /// Returns 218 unless the text parses as an integer, in which case the parsed number is
        /// used. Null, empty or non-numeric text keeps 218.
        /// </summary>
        private static int _getNbJoursAnnuel(string valeurLue)
        {
            int nbJoursAnnuel = 218; //Nb jours GRETA
            int nbJoursAnnuelLu;
            if (!string.IsNullOrEmpty(valeurLue) && int.TryParse(valeurLue, out nbJoursAnnuelLu))
            {
                nbJoursAnnuel = nbJoursAnnuelLu;
            }
            return nbJoursAnnuel;
        }

        internal static decimal CalculeNbJoursMensuel(int nbJoursAnnuel)
        {
            // The product and the division by 218 use integer arithmetic before the cast, and only
            // the division by 12 is done in decimal. For 218 this gives 260 / 12 = 21.666…. For
            // 200 it gives 52000 / 218 = 238 (truncated), then 238 / 12 = 19.833….
            return (decimal)(nbJoursAnnuel * 260 / 218) / 12;
        }
        
        /// <summary>
        /// Reads the annual day count from an in-memory list of DADSU values, not from the
        /// database. A missing "XDSN_NbJoursAnnuel" entry falls back to the default.
        /// </summary>
        internal static int GetNbJoursAnnuel(List<ValeurDADSU> valeursDADSUEtablissement)
        {
        	ValeurDADSU nbJoursAnnuelEtablissement = valeursDADSUEtablissement.Find(item => item.Numero == "XDSN_NbJoursAnnuel");
            return _getNbJoursAnnuel(nbJoursAnnuelEtablissement != null ? nbJoursAnnuelEtablissement.Valeur : null);
        }

        /// <summary>
        /// Lists the two due-schedule choices with their display labels, for binding.
        /// </summary>
        public static UbiEnumDataSource GetTypeEcheanceDeclarationEtablissementDataSource()
        {
            UbiEnumDataSource typeEcheanceDeclarationEtablissementDataSource = new UbiEnumDataSource();
            typeEcheanceDeclarationEtablissementDataSource.Add(new UbiEnumDataSourceItem(TypeEcheanceDeclarationEtablissement.UneSeule, "Une seule"));
            typeEcheanceDeclarationEtablissementDataSource.Add(new UbiEnumDataSourceItem(TypeEcheanceDeclarationEtablissement.Mixte, "Mixte"));
            return typeEcheanceDeclarationEtablissementDataSource;
        }

        /// <summary>
        /// Fetches the "XDSN_TypeEcheanceDeclaration" rubric of the establishment. Null DADSU data
        /// gives null.
        /// </summary>
        private static IEtablissementDADSURubrique _getDSNRubriqueTypeEcheanceDeclaration(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            IEtablissementDADSURubrique variable = null;
            if (etablissementDADSU != null)
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique("XDSN_TypeEcheanceDeclaration", etablissementDADSU, mainManager, pourModification);

            return variable;
        }

        /// <summary>
        /// Null or empty text means UneSeule. Otherwise the text is read as a number and cast to
        /// the enum, and Convert.ToInt16 throws on non-numeric text.
        /// </summary>
        private static TypeEcheanceDeclarationEtablissement _getTypeEcheanceDeclaration(string valeur)
        {
            if (string.IsNullOrEmpty(valeur))
            {
                return TypeEcheanceDeclarationEtablissement.UneSeule;
            }

            return (TypeEcheanceDeclarationEtablissement)Convert.ToInt16(valeur);
        }

        /// <summary>
        /// A missing rubric is treated like an empty value.
        /// </summary>
        private static TypeEcheanceDeclarationEtablissement _getValeurTypeEcheanceDeclaration(IEtablissementDADSURubrique variable)
        {
            if (variable == null)
            {
                return TypeEcheanceDeclarationEtablissement.UneSeule;
            }

            // Like the list-based reader, an existing rubric with an empty value is defaulted
            // to UneSeule.
            return _getTypeEcheanceDeclaration(variable.Valeur);
        }

        /// <summary>
        /// Retourner le type d'échéance télédéclaration de l'établissement
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="mainManager"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static TypeEcheanceDeclarationEtablissement GetEtablissementTypeEcheanceDeclaration(IEtablissement etablissement, IPaieMainManager mainManager, VersionDSN_Cahier version)
        {
            // Before cahier version PHASE1V1 the setting is not read, and UneSeule is always
            // returned.
            if (version < VersionDSN_Cahier.PHASE1V1)
            {
                return TypeEcheanceDeclarationEtablissement.UneSeule;
            }

            IEtablissementDADSURubrique dsnRubriqueTypeEcheanceMixte = _getDSNRubriqueTypeEcheanceDeclaration(etablissement.EtablissementDADSU, mainManager, false);

            return _getValeurTypeEcheanceDeclaration(dsnRubriqueTypeEcheanceMixte);
        }

        /// <summary>
        /// Same rule as the establishment reader, applied to a list of DADSU values loaded earlier
        /// and matched by the rubric number.
        /// </summary>
        internal static TypeEcheanceDeclarationEtablissement GetTypeEcheanceDeclaration(List<ValeurDADSU> valeursDADSUEtablissement, VersionDSN_Cahier version)
        {
            if (version < VersionDSN_Cahier.PHASE1V1)
            {
                return TypeEcheanceDeclarationEtablissement.UneSeule;
            }
            else
            {
                ValeurDADSU typeEcheanceMixte = valeursDADSUEtablissement.Find(item => item.Numero == "XDSN_TypeEcheanceDeclaration");
                return _getTypeEcheanceDeclaration(typeEcheanceMixte != null ? typeEcheanceMixte.Valeur : null);
            }
        }

        /// <summary>
        /// Maps the flag to the stored code: "01" when active, and an empty string otherwise.
        /// </summary>
        public static string SetMaintienAffiliation(bool isActive)
        {
            if (!isActive)
            {
                return "";
            }
            else
            {
                return "01";
            }
        }

        /// <summary>
        /// Est ce qu'il existe au moins un établissement de type mixte et pour une DSN de type normale ?
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool ExisteEtablissementEcheanceMixte(IPaieMainManager mainManager, VersionDSN_Cahier version)
        {
            // Before PHASE1V1 no establishment can have a mixed schedule.
            if (version < VersionDSN_Cahier.PHASE1V1)
            {
                return false;
            }

            foreach (InfoEtablissement infoEtabl in GetInfosEtablissements(mainManager))
            {
                // Both conditions must hold on the same establishment: a mixed due schedule and a
                // normal monthly DSN type. The loop stops at the first match.
                if (infoEtabl.TypeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.Mixte && infoEtabl.TypeDsnMensuelle == TypeDeclarationDSNEtablissement.Normal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Récupérer l'échéance d'exigibilité paramétrée sur l'établissement
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dateReference"></param>
        /// <returns></returns>
        public static EcheanceExigibiliteDSNEnum GetEcheanceExigibiliteEtablissement(IEtablissement etablissement, UbiDate dateReference)
        {
            // A null establishment, or one without parameters, yields Automatique.
            IEtablissementParametres etabParams = etablissement != null ? etablissement.EtablissementParametres : null;
            if (etabParams != null)
            {
                // The value is read for the reference date, with the parameters' current
                // EcheanceExigibiliteDSN passed as the fallback argument.
                return (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDate(etabParams, CstSalariePosteParametres.EcheanceExigibiliteDSN, dateReference, etabParams.EcheanceExigibiliteDSN);
            }
            else
            {
                //Par défaut
                return EcheanceExigibiliteDSNEnum.Automatique;
            }
        }

        /// <summary>
        /// Récupérer l'échéance d'exigibilité paramétrée sur le salarié ou alors sur l'établissement (si la son n'est pas paramétrée sur le salarié)
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="salarie"></param>
        /// <param name="dateReference"></param>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        public static EcheanceExigibiliteDSNEnum GetEcheanceExigibiliteSalarie(IEtablissement etablissement, ISalarie salarie, UbiDate dateReference, IPaieMainManager mainManager)
        {
            // Without an establishment, it is resolved from the employee's establishment code as
            // of the reference date, using the post history, and then looked up by that code.
            if (etablissement == null && mainManager != null)
            {
                string sk = (string)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salarie.SalariePoste, PaieQueriesHelper.GetSalariePosteHistoriques(salarie.SalariePoste, mainManager), CstSalariePoste.CodeEtablissement, dateReference, salarie.SalariePoste.CodeEtablissement);
                etablissement = mainManager.DossierManager.GetEtablissementBySK(sk);
            }

            // Without a manager, the establishment's manager is used, so the establishment cannot
            // be null in that case.
            if (mainManager == null)
            {
                mainManager = etablissement.MainManager;
            }

            // Loads the employee's post, its parameters and their history, which the overload
            // below needs.
            ISalariePoste salariePoste = PaieQueriesHelper.GetSalariePoste(salarie, mainManager);
            ISalariePosteParametres salariePosteParametres = PaieQueriesHelper.GetSalariePosteParametres(salariePoste, mainManager);
            var salariePosteParametresHistoriques = PaieQueriesHelper.GetSalariePosteParametresHistoriques(salariePosteParametres, mainManager);

            return GetEcheanceExigibiliteSalarie(etablissement, salariePosteParametres, salariePosteParametresHistoriques, dateReference);

        }

        /// <summary>
        /// The employee's setting wins unless it is Automatique. In that case the establishment's
        /// setting for the same date is used, and it may itself be Automatique.
        /// </summary>
        public static EcheanceExigibiliteDSNEnum GetEcheanceExigibiliteSalarie(IEtablissement etablissement, ISalariePosteParametres salariePosteParametres, UbiList<ISalariePosteParametresHistorique> historiquesSalariePosteParametres, UbiDate dateReference)
        {

            // The value is taken for the reference date from the post parameters and their
            // history, with the current parameter as the fallback argument.
            EcheanceExigibiliteDSNEnum echeanceExigibiliteDSN = (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDateSalariePosteParametresAvecHistoriques(salariePosteParametres, historiquesSalariePosteParametres, CstSalariePosteParametres.EcheanceExigibiliteDSN, dateReference, salariePosteParametres.EcheanceExigibiliteDSN);

            if (echeanceExigibiliteDSN == EcheanceExigibiliteDSNEnum.Automatique)
            {
                // The establishment and its parameters must be non-null here, because unlike
                // GetEcheanceExigibiliteEtablissement this fallback has no default.
                IEtablissementParametres etabParams = etablissement.EtablissementParametres;
                echeanceExigibiliteDSN = (EcheanceExigibiliteDSNEnum)RubriqueDonneePaie.GetFromPaieAtDate(etabParams, CstSalariePosteParametres.EcheanceExigibiliteDSN, dateReference, etabParams.EcheanceExigibiliteDSN);
            }

            return echeanceExigibiliteDSN;
        }

        /// <summary>
        /// Looks up the mixed-establishment rubric named by _variableEtablissementMixte. Null DADSU
        /// data gives null, and pourModification selects the editing fetch.
        /// </summary>
        private static IEtablissementDADSURubrique _getValeurDADSUEtablissementMixte(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            IEtablissementDADSURubrique variable = null;
            if (etablissementDADSU != null)
                variable = PaieQueriesHelper.GetEtablissementDADSURubrique(_variableEtablissementMixte, etablissementDADSU, mainManager, pourModification);
            return variable;
        }
    }
    #endregion DSNPaieHelper
}
