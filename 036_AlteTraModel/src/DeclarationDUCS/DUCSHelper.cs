/*
 * Builds DUCS contribution data from payslips: it decides which establishments and bodies a
 * selection covers, redirects VLU members' URSSAF lines to the declarant's body, and turns payslip
 * lines into LigneCotisationDUCS rows through TraiteListeCotisations.UpdateListe.
 * GetListeCotisationEditionPreparatoire files rows by establishment and body code, then fills
 * charge-state headers with merged rows and headcounts. GetListeCotisationsGenerationDUCS files
 * them into one DeclarationCotisationsDUCS per selection entry. Both take code 400 lines from each
 * post's last payslip first, then every payslip of the period. Merging through
 * TriEtCumulCotisationsDUCS runs only once all rows exist, because each pass joins only neighbours
 * of the sort it sets just before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;
using System.Reflection;
using System.IO;
using System.Xml;

using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU;
using System.Data.OleDb;
using System.Data;

namespace AlteTra.Model.DeclarationDUCS
{
    /// <summary>
    /// Classe utilitaire permettant d'obtenir les libellés de codes d'organismes DUCS.
    /// </summary>
    /// <remarks>
    /// Cette classe utilitaire sert de stockage de l'ensemble des constantes associées aux codes d'organismes qui permettent de spécifier le libellé 
    /// associé au Code correspondant.<br />
    /// </remarks>
    public static class DUCSHelper
    {
        #region Code d'organismes DUCS

        /// <summary>
        /// Codes format DUCS
        /// </summary>
        private static readonly string CodeFormatDUCSA = "A";
        /// <summary>
        /// Together with the A code above, these format codes mark the DUCS formats whose lines are
        /// kept apart by the employee's AT rate in the base and rate merges, and are never joined
        /// in CumulFinalRubriques. They are compared as plain strings against FormatCodeDUCS.Code.
        /// </summary>
        private static readonly string CodeFormatDUCSB = "B";
        private static readonly string CodeFormatDUCSC = "C";
        private static readonly string CodeFormatDUCSD = "D";

        /// <summary>
        /// Lookup sets used with Array.IndexOf by the two EstOrganisme...PourGeneration checks. The
        /// URSSAF set holds one qualifier and the retirement set three, so a body whose qualifier
        /// is outside both is neither. These initialisers can name the constants declared further
        /// down, because const values are fixed at compile time and do not depend on field order.
        /// </summary>
        private static readonly string[] _listeCodeQualifiantLigneCotisationURSSAF = { CodeQualifiantLigneCotisationURSSAF };
        private static readonly string[] _listeCodeQualifiantLigneCotisationRetraite = { CodeQualifiantLigneCotisationAGIRC, CodeQualifiantLigneCotisationARCCO, CodeQualifiantLigneCotisationPrevoyance };

        #endregion Code d'organismes DUCS

        #region Constantes

        /// <summary>
        /// Qualifier codes stored on a body's CodeQualifiantLigneCotisationDUCS.
        /// ConvertitCodeQualifiantEnTypeOrganisme maps each one to exactly one TypeOrganismeEnum
        /// value and rejects any other string, so adding a body type means adding a constant here,
        /// a case there and, where it applies, an entry in one of the lookup sets above.
        /// </summary>
        public const string CodeQualifiantLigneCotisationURSSAF = "905";
        public const string CodeQualifiantLigneCotisationAGIRC = "907";
        public const string CodeQualifiantLigneCotisationARCCO = "908";
        public const string CodeQualifiantLigneCotisationPrevoyance = "909";
        #endregion // Constantes


        #region Méthodes pour les états de paies
        /// <summary>
        /// Retourne la liste des derniers bulletins des salariés chevauchant une période début année et date de fin de période.
        /// </summary>
        /// <param name="dateDeb">Date de début de période du dernier bulletin à retourner</param>
        /// <param name="dateFin">Date de fin de période du dernier bulletin à retourner</param>
        /// <param name="AccesRestreint">Faux si accès à tous les salariés, Vrai si accès restreint ou non autorisé.</param>
        /// <returns>Liste des derniers bulletins sur la période pour les salariés</returns>
        /// <remarks>Il s'agit du dernier bulletin à la date 'dateFin'.<br />
        /// Il sert par exemple pour calculer les effectifs, cumuler les charges, ...
        /// </remarks>
        public static List<IBulletin> ListeDerniersBulletinsSalariesPourPeriode(IPaieMainManager paieMainManager, UbiDate dateDeb, UbiDate dateFin, bool AccesRestreint)
        {
            // Forwards to the private overload that drops employees the caller may not see. The
            // window it searches starts at the pay-year start, not at dateDeb, so the returned
            // payslip can be older than the period: an employee paid only in an earlier month of
            // the year still contributes that earlier payslip.
            return ListeDerniersBulletinsSalaries(paieMainManager, dateDeb, dateFin, AccesRestreint);
        }
        #endregion // Méthodes pour les états de paies

        #region Classes pour la gestion des cotisations DUCS et des BRC

        #region Méthodes pour la gestion des DUCS

        /// <summary>
        /// Retourne true si l'organisme est de type URSSAF
        /// </summary>
        /// <param name="organisme">Organisme sur lequel porte le contrôle</param>
        /// <returns>True si l'organisme est de type URSSAF</returns>
        public static bool EstOrganismeURSSAFPourGeneration(IOrganisme organisme)
        {
            // A null body, a null qualifier and a qualifier outside the URSSAF set all give false;
            // only an exact, case-sensitive string match counts. The body's TypeOrganisme is not
            // looked at here, only its DUCS qualifier.
            if ((organisme != null)
                && (organisme.CodeQualifiantLigneCotisationDUCS != null)
                && (Array.IndexOf(_listeCodeQualifiantLigneCotisationURSSAF, organisme.CodeQualifiantLigneCotisationDUCS) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Retourne true si l'organisme est de type retraite
        /// </summary>
        /// <param name="organisme">Organisme sur lequel porte le contrôle</param>
        /// <returns>True si l'organisme est de type retraite</returns>
        public static bool EstOrganismeRetraitePourGeneration(IOrganisme organisme)
        {
            // Same test against the AGIRC, ARRCO and prevoyance qualifiers. Unlike
            // EstOrganismeRetraite further down, it reads the DUCS qualifier string and not
            // TypeOrganisme, so the two checks can answer differently for a body whose type and
            // qualifier were set separately.
            if ((organisme != null)
                && (organisme.CodeQualifiantLigneCotisationDUCS != null)
                && (Array.IndexOf(_listeCodeQualifiantLigneCotisationRetraite, organisme.CodeQualifiantLigneCotisationDUCS) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true and writes typeOrganisme only when the qualifier is one of the four known
        /// codes. On false the ref argument keeps whatever value the caller passed in, so callers
        /// must test the return value before trusting the type. A null body or null qualifier
        /// returns false without touching it.
        /// </summary>
        public static bool ConvertitCodeQualifiantEnTypeOrganisme(IOrganisme organisme, ref TypeOrganismeEnum typeOrganisme)
        {
            bool ret = true;
            if (organisme != null && organisme.CodeQualifiantLigneCotisationDUCS != null)
            {
                if (organisme.CodeQualifiantLigneCotisationDUCS == DUCSHelper.CodeQualifiantLigneCotisationURSSAF)
                {
                    typeOrganisme = TypeOrganismeEnum.Urssaf;
                }
                else if (organisme.CodeQualifiantLigneCotisationDUCS == DUCSHelper.CodeQualifiantLigneCotisationAGIRC)
                {
                    typeOrganisme = TypeOrganismeEnum.Agirc;
                }
                else if (organisme.CodeQualifiantLigneCotisationDUCS == DUCSHelper.CodeQualifiantLigneCotisationARCCO)
                {
                    typeOrganisme = TypeOrganismeEnum.Arrco;
                }
                else if (organisme.CodeQualifiantLigneCotisationDUCS == DUCSHelper.CodeQualifiantLigneCotisationPrevoyance)
                {
                    typeOrganisme = TypeOrganismeEnum.Prevoyance;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Sums GetValeurEffectif over the list, which evaluates a script once per establishment,
        /// so the cost grows with the list length. An empty list gives 0.
        /// </summary>
        public static int CalculEffectifsEtablissements(List<IEtablissement> listeEtablissements)
        {
            int effectifTotal = 0;
            foreach (IEtablissement etablissement in listeEtablissements)
            {
                effectifTotal += DUCSHelper.GetValeurEffectif(etablissement);
            }
            return effectifTotal;
        }

        /// <summary>
        /// Walks establishment, then its declarations record, then its DUCS record. With withCreate
        /// false it only reads, returning null as soon as either link is missing. With withCreate
        /// true each missing record is created through its manager and linked to its parent by
        /// setting the child's id property.
        /// </summary>
        public static IEtablissementDUCS GetEtablissementDUCS(IEtablissement etablissement, bool withCreate)
        {
            IEtablissementDeclarations etabDeclarations = etablissement.EtablissementDeclarations;
            // The declarations record is linked by IdEtablissement; the DUCS record created below
            // is linked to it in the same way through IdEtablissementDeclarations.
            if (etabDeclarations == null && withCreate)
            {
                etabDeclarations = etablissement.MainManager.DeclarationsManager.CreateEtablissementDeclarations();
                etabDeclarations.IdEtablissement = etablissement.InstanceId;
            }
            if (etabDeclarations != null)
            {
                IEtablissementDUCS etabDUCS = etabDeclarations.EtablissementDUCS;
                if (etabDUCS == null && withCreate)
                {
                    etabDUCS = etablissement.MainManager.DeclarationDUCSManager.CreateEtablissementDUCS();
                    etabDUCS.IdEtablissementDeclarations = etabDeclarations.InstanceId;
                }
                return etabDUCS;
            }
            return null;
        }

        /// <summary>
        /// An establishment counts as inside the VLU when it has no DUCS record at all, or when it
        /// is the declarant or not excluded, and in both of those cases is not flagged NonDeclare.
        /// Examples: ExcluVLU true with EstDeclarantVLU false gives false; EstDeclarantVLU true
        /// with NonDeclare true also gives false; a null record gives true.
        /// </summary>
        public static bool EstDansVLU(IEtablissementDUCS etablissementDUCS)
        {
            return ((etablissementDUCS == null) || 
                    ((etablissementDUCS.EstDeclarantVLU || !etablissementDUCS.ExcluVLU) && !etablissementDUCS.NonDeclare));
        }

        /// <summary>
        /// Returns the first establishment of the dossier whose DUCS record is marked declarant,
        /// reading only, so no records are created. If several are marked, the order of
        /// GetAllEtablissements decides which one wins. Null means the dossier has no VLU set up,
        /// and every VLU helper below then answers null or false.
        /// </summary>
        public static IEtablissement GetDeclarantVLU(IPaieMainManager mainManager)
        {
            foreach (IEtablissement etab in mainManager.DossierManager.GetAllEtablissements())
            {
                IEtablissementDUCS etabDUCS = GetEtablissementDUCS(etab, false);
                if (etabDUCS != null && etabDUCS.EstDeclarantVLU)
                {
                    return etab;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the dossier's declarant only when the given establishment itself is inside the
        /// VLU by EstDansVLU; an establishment with no DUCS record counts as inside. Asked about
        /// the declarant itself, it returns the declarant unless that one is flagged NonDeclare.
        /// </summary>
        public static IEtablissement GetDeclarantVLU(IEtablissement etablissement)
        {
            IEtablissement etabDeclarant = GetDeclarantVLU(etablissement.MainManager);
            if (etabDeclarant == null)
            {
                return null;
            }
            IEtablissementDUCS etabDUCS = GetEtablissementDUCS(etablissement, false);
            if (EstDansVLU(etabDUCS))
            {
                return etabDeclarant;
            }
            return null;
        }

        /// <summary>
        /// Only the declarant gets a list: any other establishment, or a dossier with no declarant,
        /// gets null, so callers must test for null. The declarant is compared by reference. The
        /// list holds every establishment that passes EstDansVLU, which includes the declarant
        /// itself and every establishment that has no DUCS record.
        /// </summary>
        public static List<IEtablissement> GetDeclaresVLU(IEtablissement etablissement)
        {
            IEtablissement etabDeclarant = GetDeclarantVLU(etablissement.MainManager);
            if ((etabDeclarant == null) || (etabDeclarant != etablissement))
            {
                return null;
            }
            List<IEtablissement> vlu = new List<IEtablissement>();
            
            foreach (IEtablissement etab in etablissement.MainManager.DossierManager.GetAllEtablissements())
                   
            {
                IEtablissementDUCS etabDUCS = GetEtablissementDUCS(etab, false);
                if ((EstDansVLU(etabDUCS)))
                {
                    vlu.Add(etab);
                }
            }
            return vlu;
        }

        /// <summary>
        /// True only when the selection holds an entry found by the body's own id and that entry
        /// lists the establishment by id. A null or empty selection gives false. Unlike
        /// EstDansSelectionEtablissementOrganisme, it ignores DUCS groups and the VLU.
        /// </summary>
        private static bool EstDansSelectionEtatControle(
            ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
            IEtablissement etablissement,
            IOrganisme organisme)
        {
            bool estOk = false;
            if (listeOrganismesEtEtablissements != null && listeOrganismesEtEtablissements.Count > 0)
            {
                ListeEtablissementsParOrganisme listeEtab = listeOrganismesEtEtablissements.FindByIdOrganisme(organisme.InstanceId);
                if (listeEtab != null && listeEtab.FindByIdEtablissement(etablissement.InstanceId) != null)
                {
                    estOk = true;
                }
            }
            return estOk;
        }

        /// <summary>
        /// Checks by instance id whether etabDansVLU is one of the establishments GetDeclaresVLU
        /// lists for etabDeclarant. A null declarant gives false without calling GetDeclaresVLU.
        /// </summary>
        private static bool EstDansVLU(IEtablissement etabDeclarant, IEtablissement etabDansVLU)
        {
            bool estOk = false;
            if (etabDeclarant != null)
            {
                List<IEtablissement> listEtabDUCS = GetDeclaresVLU(etabDeclarant);
                foreach (IEtablissement etabDucs in listEtabDUCS)
                {
                    if (etabDansVLU.InstanceId.CompareTo(etabDucs.InstanceId) == 0)
                    {
                        estOk = true;
                        break;
                    }
                }
            }
            return estOk;
        }

        /// <summary>
        /// Decides whether an establishment's lines belong to the selection. With a body, the entry
        /// is looked up by the body's group when it has one, otherwise by the body; the
        /// establishment matches when that entry lists it or, for an URSSAF body, when the entry
        /// lists the VLU declarant and the establishment is in its VLU. With a null body it scans
        /// every entry instead. A null selection gives false.
        /// </summary>
        private static bool EstDansSelectionEtablissementOrganisme(
            ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
            IEtablissement etablissement,
            IOrganisme organisme)
        {
            bool estOk = false;
            IEtablissement etabVLU = null;
            if (listeOrganismesEtEtablissements != null)
            {
                if (organisme != null)
                {
                    ListeEtablissementsParOrganisme listeEtab = null;
                    // A grouped body is only ever selected through its group entry, so a selection
                    // listing the body alone does not match it here.
                    if (organisme.GroupesOrganismesDUCS != null)
                    {
                        listeEtab = listeOrganismesEtEtablissements.FindByIdGroupeOrganisme(organisme.GroupesOrganismesDUCS.InstanceId);
                    }
                    else
                    {
                        listeEtab = listeOrganismesEtEtablissements.FindByIdOrganisme(organisme.InstanceId);
                    }
                    if (listeEtab != null)
                    {
                        if (listeEtab.FindByIdEtablissement(etablissement.InstanceId) != null)
                        {
                            estOk = true;
                        }
                        else if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                        {
                            // The establishment is not listed directly, but URSSAF lines of VLU
                            // members are declared by the declarant, so the entry counts when it
                            // lists the declarant and the establishment is one of the declarant's
                            // VLU members.
                            etabVLU = DUCSHelper.GetDeclarantVLU(organisme.MainManager);
                            if (etabVLU != null && (listeEtab.FindByIdEtablissement(etabVLU.InstanceId) != null)
                                && (DUCSHelper.EstDansVLU(etabVLU, etablissement)))
                            {
                                estOk = true;
                            }
                        }
                    }
                }
                // cas où l'on traite le cas "Tout" mais où l'on ne connait pas l'organisme
                else
                {
                    // The 'all' case used to pick establishments before any body is known: an
                    // URSSAF entry matches when it lists the establishment or when one of its
                    // establishments leads a VLU that contains it; any other entry matches only
                    // when it lists the establishment directly.
                    foreach (ListeEtablissementsParOrganisme item in listeOrganismesEtEtablissements)
                    {
                        if ((item.Organisme != null) && (item.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf))
                        {
                            if (item.FindByIdEtablissement(etablissement.InstanceId) == null)
                            {
                                foreach (IEtablissement etab in item.Etablissements)
                                {
                                    // GetDeclarantVLU(etab) returns the dossier declarant only
                                    // when etab is inside the VLU; GetDeclaresVLU then lists the
                                    // VLU members, which are compared with the establishment by
                                    // id.
                                    etabVLU = DUCSHelper.GetDeclarantVLU(etab);
                                    if (etabVLU != null)
                                    {
                                        List<IEtablissement> listEtabDUCS = GetDeclaresVLU(etabVLU);
                                        if (listEtabDUCS != null)
                                        {
                                            foreach (IEtablissement etabDucs in listEtabDUCS)
                                            {
                                                if (etablissement.InstanceId.CompareTo(etabDucs.InstanceId) == 0)
                                                {
                                                    estOk = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // Stops scanning this entry's establishments once matched.
                                    // estOk is never reset to false afterwards, so later entries
                                    // cannot undo a match even though the outer loop goes on.
                                    if (estOk)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                estOk = true;
                                break;
                            }
                        }
                        else if (item.FindByIdEtablissement(etablissement.InstanceId) != null)
                        {
                            // Non-URSSAF entries match only on a direct listing; the first one
                            // that lists the establishment ends the scan.
                            estOk = true;
                            break;
                        }
                    }
                }
            }
            return estOk;
        }

        /// <summary>
        /// Retourne true si la rubrique en paramètre peut être déclarée sur l'organisme utilisé.
        /// Un code DUCS doit être présent sur la rubrique, et sur l'organisme si c'est un organisme URSSAF.
        /// </summary>
        /// <param name="bulletinRubrique"></param>
        /// <param name="organisme"></param>
        /// <returns></returns>
        private static bool estRubriqueDUCS(IBulletinRubrique bulletinRubrique, IOrganisme organisme)
        {
            bool retour = false;
            IRubrique rubrique = bulletinRubrique.Rubrique;
            // The establishment is the one the post belongs to on the payslip's end date, so an
            // employee moved during the period is counted where they were at that date.
            IEtablissement etab = bulletinRubrique.Bulletin.SalariePoste.GetEtablissementAtDate(bulletinRubrique.Bulletin.DateFin);
            if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
            {
                if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                {
                    // on vérifie d'abord que la rubrique est déclarée pour l'organisme que l'on traite
                    if (rubrique.CodeDUCSEdi != null)
                    {
                        // Membership is tested on the establishment's own body list; a VLU member
                        // usually lacks the declarant's URSSAF body, hence the declarant check
                        // just below.
                        if (etab.Organismes.Contains(organisme))
                        {
                            retour = true;
                        }
                        else if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                        {
                            IEtablissement etabVLU = DUCSHelper.GetDeclarantVLU(etab);
                            if (etabVLU != null && etabVLU.Organismes.Contains(organisme))
                            {
                                retour = true;
                            }
                        }
                        // si aucune association en "direct" on regarde quand même si la rubrique est associée à l'organisme
                        // cela permet de traiter le cas des organismes multiétablissements
                        //
                        if (!retour)
                        {
                            // Fallback for bodies shared by several establishments: the rubrique's
                            // own body, compared by instance id.
                            if (rubrique.Organisme != null)
                            {
                                if (rubrique.Organisme.InstanceId.CompareTo(organisme.InstanceId) == 0)
                                {
                                    retour = true;
                                }
                            }
                            if (!retour)
                            {
                                try
                                {
                                    // Last fallback: the rubrique's body list is filtered with a
                                    // CstOrganisme script built from the body; any exception
                                    // raised by the filter is caught and leaves retour false.
                                    UbiList<IOrganisme> liste = rubrique.Organismes.SuchThat(CstOrganisme.ScriptEgalTypeOrganisme(organisme.InstanceId));
                                    if ((liste != null) && (liste.Count > 0))
                                    {
                                        retour = true;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                else if (DUCSHelper.EstOrganismeRetraite(organisme))
                {
                    // on vérifie d'abord que la rubrique est déclarée pour l'organisme que l'on traite
                    if (etab.Organismes.Contains(organisme))
                    {
                        retour = true;
                    }
                    // si aucune association en "direct" on regarde quand même si la rubrique est associée à l'organisme
                    // cela permet de traiter le cas des organismes multiétablissements
                    //
                    if (!retour && rubrique.Organisme != null)
                    {
                        // Retirement fallback on the rubrique's own body, compared by id; there is
                        // no VLU step for these bodies.
                        if (rubrique.Organisme.InstanceId.CompareTo(organisme.InstanceId) == 0)
                        {
                            retour = true;
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Procédure de mise à jour de la liste des cotisations de déclaration DUCS.
        /// </summary>
        /// <param name="bulletinRubrique">La ligne de cotisation du bulletin.</param>
        /// <param name="htEtablissements">listeCotisations de déclaration DUCS par établissement</param>
        /// <param name="listeOrganismesEtEtablissements">Liste des organismes et établissements choisis</param>
        /// <param name="etatCharges">L'état de charges utilisé pour les montants.</param>
        /// <param name="tablesXML">Classe utilitaire permettant d'obtenir des libellés de codes DUCS à partir du fichier XML de paramètrage.</param>
        /// <param name="dateDeb">Date limite de début de période</param>
        /// <param name="dateFin">Date limite de fin de période</param>
        /// <param name="pourCode400">à vrai si on ne traite que les rubriques associées à un code 400, faux si on ne traite pas les rubriques associées à un code 400</param>
        public static void MajListeCotisationPourEdition(
                    IRubrique rubrique,
                    IBulletinRubrique bulletinRubrique,
                    Hashtable htEtablissements,
                    ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                    IEtatCharges etatCharges,
                    DUCSTablesXML tablesXML,
                    UbiDate dateDeb,
                    UbiDate dateFin,
                    bool pourCode400)
        {
            // Files one payslip line into htEtablissements, a table keyed by establishment code
            // whose values are tables keyed by body code holding ListLigneCotisationDUCS. The body
            // comes from the rubrique and, for URSSAF, may be swapped for the VLU declarant's. A
            // line whose establishment or body has no prepared list is dropped, and the whole body
            // runs inside an empty catch, so a setup gap shows up as missing totals rather than as
            // an error.
            Hashtable thasListCotisationEntete;
            ListLigneCotisationDUCS listCotisations;
            string codeOrganisme = string.Empty;
            IBulletin bulletin = bulletinRubrique.Bulletin;

            try
            {
                string libelleOrganisme = null;
                // Same rule as elsewhere: the establishment at the payslip end date picks the
                // outer table.
                IEtablissement etablissement = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
                thasListCotisationEntete = (Hashtable)htEtablissements[etablissement.Code];

                // codeOrganisme starts as the rubrique's own body code and is replaced below only
                // when the resolved body passes the selection check.
                IOrganisme organisme = rubrique.GetOrganisme(bulletin);
                if (organisme != null)
                {
                    codeOrganisme = organisme.Code;
                    libelleOrganisme = organisme.RaisonSociale;
                }

                // Example: establishment B in a VLU led by A, rubrique body U_B not selected while
                // A's URSSAF body U_A is; GetOrganismeReel returns U_A, the selection check passes
                // and the line is filed under U_A's code. If the check fails the code stays U_B's,
                // and the line lands only if a list exists under U_B.
                if (organisme != null && organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                {
                    organisme = DUCSHelper.GetOrganismeReel(organisme, etablissement, listeOrganismesEtEtablissements);
                }

                if (organisme != null && DUCSHelper.EstDansSelectionEtablissementOrganisme(listeOrganismesEtEtablissements,
                                                                                            etablissement,
                                                                                            organisme))
                {
                    codeOrganisme = organisme.Code;
                    libelleOrganisme = organisme.RaisonSociale;
                }
                if (!String.IsNullOrEmpty(codeOrganisme) && thasListCotisationEntete != null)
                {
                    listCotisations = (ListLigneCotisationDUCS)thasListCotisationEntete[codeOrganisme];
                    if (listCotisations != null)
                    {
                        // Retirement bodies need the XML label table; one is created here when the
                        // caller gave none. The parameter is passed by value, so the new table
                        // stays local to this call and the caller's variable remains null.
                        if (organisme != null && DUCSHelper.EstOrganismeRetraite(organisme) && tablesXML == null)
                        {
                            tablesXML = new DUCSTablesXML();
                        }

                        // avecRegularisation is true, so lines carrying a DateDebutRattachement
                        // are kept for the edition; the generation path passes false and drops
                        // them.
                        TraiteListeCotisations.UpdateListe(listCotisations,
                                                    etatCharges.MainManager, 
                                                    organisme,
                                                    etatCharges,
                                                    rubrique,
                                                    bulletinRubrique,
                                                    tablesXML,
                                                    dateDeb,
                                                    dateFin,
                                                    pourCode400,
                                                    true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills listChargeEntete, keyed by establishment code with IEtatChargesEntete values, for
        /// the preparatory edition. It builds empty lists per selected establishment and body, adds
        /// VLU and missing bodies, feeds code 400 lines or the CICE variable from each post's last
        /// payslip, then every line of the period's payslips, and finally sorts, merges, rounds and
        /// drops zero lines per body before copying them into the header and counting employees.
        /// Headers already in listChargeEntete are reused.
        /// </summary>
        public static void GetListeCotisationEditionPreparatoire(
                                AlteTra.GenerationCOPLAT.Main.MessageDucsCahier messageDUCS,
                                Hashtable listChargeEntete, 
                                IPaieMainManager paieMainManager,
                                UbiDate dateDeb,
                                UbiDate dateFin,
                                ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                                IEtatCharges etatCharges,
                                bool AccesRestreint)
        {
            IEtatChargesEntete etatChargeEntete = null;
            // hashtable des etablissements
            //      -> chacun contient une hashtable des organismes
            //              -> chacun de ceux-ci contient une liste de cotisations
            //
            Hashtable thasListCotisationEntete = new Hashtable();
            Hashtable thasListCotisation;
            ListLigneCotisationDUCS listeCotisations;
            DUCSTablesXML tablesXML = null;

            // With nothing selected the method returns at once and listChargeEntete is left
            // exactly as passed.
            if (listeOrganismesEtEtablissements == null || listeOrganismesEtEtablissements.Count == 0)
            {
                return;
            }

            // Every later pass walks this one list of the dossier's establishments.
            UbiList<IEtablissement> listEtablissement = paieMainManager.DossierManager.GetAllEtablissements();

            // regardons quels sont les établissements et organismes qui sont à utiliser
            //
            foreach (IEtablissement etablissement in listEtablissement)
            {
                // The null body selects the 'all' branch: the establishment is kept when any
                // selected entry covers it directly or through a VLU.
                if (DUCSHelper.EstDansSelectionEtablissementOrganisme(listeOrganismesEtEtablissements,
                                                                        etablissement,
                                                                        null))
                {
                    // Hashtable.Add throws on a duplicate key, so each establishment code must be
                    // unique in the dossier.
                    thasListCotisation = new Hashtable();
                    thasListCotisationEntete.Add(etablissement.Code, thasListCotisation);

                    // on ajoute un élément au niveau de chaque organisme actif
                    foreach (UbiEnumDataSourceItem item in new UbiEnumDataSource(typeof(TypeOrganismeEnum)))
                    {
                        // Placeholder lists, one per TypeOrganismeEnum value keyed by item.Text.
                        // The loop below removes the placeholder whose key equals the label of
                        // each body type the establishment actually has, so only types with no
                        // real body keep one. URSSAF lists use the RecapituCotisationsOrdre
                        // message and every other type DadsURetraite, which later decides code
                        // substitution and date handling.
                        listeCotisations = new ListLigneCotisationDUCS(null, TypeTraitementDUCS.Edition,
                                                                    (TypeOrganismeEnum)item.Value == TypeOrganismeEnum.Urssaf ? MessageDucsCahier.RecapituCotisationsOrdre : MessageDucsCahier.DadsURetraite);
                        thasListCotisation.Add(item.Text, listeCotisations);
                    }

                    // pour chaque organisme associé à l'établissement, on héberge les cotisations
                    // qui sont liées à l'organisme en question
                    //
                    foreach (IOrganisme organisme in etablissement.Organismes)
                    {
                        // Each body's type label is computed to remove the matching placeholder
                        // before the body's own list is added.
                        string libOrg = AlteTra.Model.Main.PaieUbiquisHelper.GetLabelFromEnum(organisme.TypeOrganisme);

                        // si l'on trouve un enregistrement avec une URSSAF, c'est que c'est la déclaration
                        // détaillée sans regroupement : elle n'est pas à regarder
                        // (elle est nécessaire pour savoir s'il y a d'autres associations d'organismes)
                        //
                        if (thasListCotisation[libOrg] != null)
                        {
                            thasListCotisation.Remove(libOrg);
                        }

                        bool ok = false;

                        // A body in a DUCS group is selected through its group entry, others
                        // through their own entry; only selected bodies get a list under their own
                        // code. Hashtable.Add throws on a duplicate key, so each body code must
                        // appear once per establishment.
                        if (organisme.GroupesOrganismesDUCS != null)
                        {
                            ok = (listeOrganismesEtEtablissements.FindByIdGroupeOrganisme(organisme.GroupesOrganismesDUCS.InstanceId) != null);
                        }
                        else if (organisme != null)
                        {
                            ok = (listeOrganismesEtEtablissements.FindByIdOrganisme(organisme.InstanceId) != null);
                        }

                        // The message kind is chosen from the body type, exactly as for the
                        // placeholders above.
                        if (ok)
                        {
                            listeCotisations = new ListLigneCotisationDUCS(null, TypeTraitementDUCS.Edition,
                                                                        organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf ? MessageDucsCahier.RecapituCotisationsOrdre : MessageDucsCahier.DadsURetraite);
                            thasListCotisation.Add(organisme.Code, listeCotisations);
                        }
                    }
                }
            }

            // on rajoute une URSSAF par usage de VLU seulement dans le cas où l'organisme n'est PAS déclarant
            // l'organisme déclarant est déjà rajouté dans la liste des organismes/établissements
            // (on rajoute donc un niveau si nécessaire)
            // seulement par rapport aux établissements qui sont à utiliser
            //
            foreach (IEtablissement etablissement in listEtablissement)
            {
                // Second pass: an establishment inside the VLU but not its declarant gets a list
                // under the declarant's first URSSAF body, because GetOrganismeReel redirects its
                // URSSAF lines there. Only establishments kept by the first pass are touched,
                // since the table lookup below requires their code.
                if (etablissement.EtablissementDeclarations != null &&
                        etablissement.EtablissementDeclarations.EtablissementDUCS != null &&
                        !etablissement.EtablissementDeclarations.EtablissementDUCS.EstDeclarantVLU &&
                        DUCSHelper.EstDansVLU(etablissement.EtablissementDeclarations.EtablissementDUCS))
                {
                    // GetDeclarantVLU re-checks membership and returns null when no declarant
                    // exists, in which case nothing is added.
                    IEtablissement etablissementDeclarant = DUCSHelper.GetDeclarantVLU(etablissement);
                    if (etablissementDeclarant != null)
                    {
                        // on boucle sur les organismes associés à l'établissement déclarant
                        //
                        foreach (IOrganisme organisme in etablissementDeclarant.Organismes)
                        {
                            // Only the first URSSAF body of the declarant is used; the break below
                            // ends the search whether or not a list had to be added.
                            if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                            {
                                // rajoute un niveau que si organisme n'est pas déjà un organisme déclaré
                                // par l'établissement
                                //
                                if (thasListCotisationEntete.ContainsKey(etablissement.Code))
                                {
                                    Hashtable htOrg = (Hashtable)thasListCotisationEntete[etablissement.Code];
                                    if (!htOrg.ContainsKey(organisme.Code))
                                    {
                                        htOrg.Add(organisme.Code, new ListLigneCotisationDUCS(null, TypeTraitementDUCS.Edition,
                                                                            organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf ? MessageDucsCahier.RecapituCotisationsOrdre : MessageDucsCahier.DadsURetraite));
                                    }
                                }
                                break;
                            }
                        }
                    }
                }

                // cas des organismes non URSSAF de l'établissement
                //
                foreach (IOrganisme organisme in etablissement.Organismes)
                {
                    // Non-URSSAF bodies of a kept establishment get a list when selected directly
                    // or through their group and not already present; URSSAF bodies are handled
                    // only by the pass above.
                    if (organisme.TypeOrganisme != TypeOrganismeEnum.Urssaf)
                    {
                        if (thasListCotisationEntete.ContainsKey(etablissement.Code))
                        {
                            Hashtable htOrg = (Hashtable)thasListCotisationEntete[etablissement.Code];
                            if (!htOrg.ContainsKey(organisme.Code))
                            {
                                // Same selection rule as the first pass: group entry first, then
                                // the body's own entry.
                                if (((organisme.GroupesOrganismesDUCS != null) && (listeOrganismesEtEtablissements.FindByIdGroupeOrganisme(organisme.GroupesOrganismesDUCS.InstanceId) != null))
                                    || ((organisme != null) && (listeOrganismesEtEtablissements.FindByIdOrganisme(organisme.InstanceId) != null)))
                                {
                                    htOrg.Add(organisme.Code, new ListLigneCotisationDUCS(null, TypeTraitementDUCS.Edition,
                                                                    organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf ? MessageDucsCahier.RecapituCotisationsOrdre : MessageDucsCahier.DadsURetraite));
                                }
                            }
                        }
                    }
                }
            }

            // recherche des compléments de code 400
            //
            foreach (IBulletin bulletin in DUCSHelper.ListeDerniersBulletinsSalaries(paieMainManager, dateDeb, dateFin, AccesRestreint))
            {
                // Code 400 pass over the last payslip of each accessible post, taken between the
                // pay-year start and dateFin. add records whether the payslip carried any code 400
                // cotisation line.
                bool add = false;

                foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques)
                {
                    IRubrique rubrique = bulletinRubrique.Rubrique;

                    // Only cotisation lines whose EDI code is exactly "400" go through here, with
                    // pourCode400 true so that UpdateListe keeps them; the standard pass below
                    // passes false and skips them, so they are not counted twice.
                    if ((rubrique.CodeDUCSEdi != null) && (rubrique.CodeDUCSEdi.Code == "400") && (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation))
                    {
                        // A rubrique needs a body type and either an EDI code or a retirement code
                        // for the payslip to be filed at all.
                        if (rubrique.TypeOrganisme != null
                                    && ((rubrique.CodeDUCSEdi != null) || (rubrique.GetCodeDUCSRetraite(bulletin) != String.Empty)))
                        {
                            MajListeCotisationPourEdition(rubrique,
                                                           bulletinRubrique,
                                                           thasListCotisationEntete,
                                                           listeOrganismesEtEtablissements,
                                                           etatCharges,
                                                           tablesXML,
                                                           dateDeb,
                                                           dateFin,
                                                           true);
                            add = true;
                        }
                    }
                }
                // A payslip with no code 400 line falls back to RechercheEtAjoutDeLaVariableCICE,
                // which may file a synthetic line built from the employee's profile variable.
                if (!add)
                {
                    DUCSHelper.RechercheEtAjoutDeLaVariableCICE(null,
                                                                paieMainManager,
                                                                bulletin,
                                                                dateDeb,
                                                                dateFin,
                                                                listeOrganismesEtEtablissements,
                                                                thasListCotisationEntete,
                                                                etatCharges,
                                                                tablesXML,
                                                                true);
                }
            }

            // recherche des rubriques sur bulletins standard
            //
            foreach (IBulletin bulletin in paieMainManager.BulletinsManager.GetBulletins(CstBulletin.ScriptDansPeriodeTravail(dateDeb, dateFin), null, null))
            {
                // Standard pass: every payslip whose work period falls in dateDeb to dateFin, with
                // employees hidden by confidentiality skipped, as in the code 400 pass.
                if (!PaieConfidentialiteHelper.AccesSalarieOk(bulletin.SalariePoste.Salarie, AccesRestreint))
                {
                    continue;
                }
                foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques)
                {
                    IRubrique rubrique = bulletinRubrique.Rubrique;

                    // Same filing rule as the code 400 pass but without the code test; pourCode400
                    // false keeps code 400 lines out of this pass inside UpdateListe.
                    if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                    {
                        if (rubrique.TypeOrganisme != null &&
                            ((rubrique.CodeDUCSEdi != null) || (rubrique.GetCodeDUCSRetraite(bulletin) != String.Empty)))
                        {
                            MajListeCotisationPourEdition(rubrique,
                                                            bulletinRubrique,
                                                            thasListCotisationEntete,
                                                            listeOrganismesEtEtablissements,
                                                            etatCharges,
                                                            tablesXML,
                                                            dateDeb,
                                                            dateFin,
                                                            false);
                        }
                    }
                }
            }

            //
            // 3) On constitue les entêtes d'états de charges par établissement avec les cotisations
            //
            foreach (string codeEtablissement in thasListCotisationEntete.Keys)
            {
                #region Constitution de la liste triee des établissement idClientcode DUCS
                // Step 3: one header per establishment code, created with today's date as payment
                // date, the period bounds and zeroed counts, or reused when listChargeEntete
                // already holds one.
                Hashtable htEtablissement = (Hashtable)thasListCotisationEntete[codeEtablissement];
                if (!listChargeEntete.ContainsKey(codeEtablissement))
                {
                    etatChargeEntete = PaieDtos.EtatsDePaie.NewEtatChargesEntete(etatCharges, paieMainManager);
                    etatChargeEntete.DateVersementSalaire = new UbiDate(System.DateTime.Today);
                    etatChargeEntete.DebutPeriode = dateDeb;
                    etatChargeEntete.FinPeriode = dateFin;

                    // The dossier title comes from the company's main establishment, not from the
                    // establishment being handled, so every new header shows the same name.
                    IEtablissement etab = paieMainManager.DossierManager.Societe.EtablissementPrincipal;
                    etatChargeEntete.IntituleDossier = etab.RaisonSociale;
                    etatChargeEntete.NbFemmesPeriode = 0;
                    etatChargeEntete.NbHommesPeriode = 0;
                    etatChargeEntete.NbSalAssDernierJourPeriode = 0;
                    etatChargeEntete.NbSalAssRemuneresPeriode = 0;
                    etatChargeEntete.CodeEtablissement = codeEtablissement;
                    listChargeEntete.Add(codeEtablissement, etatChargeEntete);
                }
                else
                {
                    etatChargeEntete = (IEtatChargesEntete)listChargeEntete[codeEtablissement];
                }
                #endregion Constitution de la liste triee des établissement idClientcode DUCS

                // Body codes are copied and sorted with the default string order so the header
                // receives its rubriques body by body in a stable order; Hashtable key order is
                // unspecified.
                List<string> keys = new List<string>();
                foreach (string key in htEtablissement.Keys)
                {
                    keys.Add(key);
                }
                keys.Sort();

                foreach (string codeOrganisme in keys)
                {
                    #region Organisation des cotisations

                    listeCotisations = (ListLigneCotisationDUCS)htEtablissement[codeOrganisme];
                    // Empty lists, including unused placeholders, are skipped and add nothing to
                    // the header.
                    if (listeCotisations != null && listeCotisations.Count > 0)
                    {
                        // Order matters: merge first, then round each amount, then drop lines that
                        // round to zero. Example with two decimals: a merged base of 0.004 and
                        // zero amounts becomes 0.00 and the line is removed. The cleaned list
                        // replaces the original in the table.
                        listeCotisations = listeCotisations.TriEtCumulCotisationsDUCS(dateDeb, dateFin, etatCharges.MainManager);
                        DUCSHelper.TraiteListeCotisations.FaitArrondiLigneCotisations(listeCotisations, etatCharges.MainManager);
                        listeCotisations = DUCSHelper.TraiteListeCotisations.ElimineLignesCotisationsAZero(listeCotisations,
                                                                                                            etatCharges.MainManager,
                                                                                                            TypeTraitementDUCS.Edition);
                        htEtablissement[codeOrganisme] = listeCotisations;
                        // ajout des rubriques dans l'état de charges
                        //
                        foreach (LigneCotisationDUCS cotisation in listeCotisations)
                        {
                            #region Récupère et modifie du code DUCS de référence, ajoute les chargesRubrique à l'état de charges
                            // A code already set on the charge state, such as one carrying an A, P
                            // or D suffix or a REG marker, is kept; the final code is used only
                            // when it is empty.
                            if (string.IsNullOrEmpty(cotisation.EtatChargeRubrique.CodeDUCS))
                            {
                                cotisation.EtatChargeRubrique.CodeDUCS = cotisation.CodeDUCSFinal;
                            }
                            // on rend accessible la date de changement de taux pour l'affichage et le tri
                            cotisation.EtatChargeRubrique.DateChangementTaux = OutilsDUCS.FaitUbiDate(cotisation.DateReference);

                            // Effectif is the number of distinct posts merged into the line.
                            // DateReference above is YYYYMMDD text, and FaitUbiDate turns an empty
                            // one into null.
                            cotisation.EtatChargeRubrique.Effectif = cotisation.NbSalaries;
                            // The same charge-state objects now sit both in the merged list and in
                            // the header.
                            etatChargeEntete.EtatChargesRubrique.Add(cotisation.EtatChargeRubrique);

                            #endregion
                        }

                         #endregion
                    }
                }
                // A header left with no rubrique is removed, so establishments whose lines were
                // all zero disappear, and step 4 skips them because it checks ContainsKey.
                if ((etatChargeEntete.EtatChargesRubrique == null) || (etatChargeEntete.EtatChargesRubrique.Count == 0))
                {
                    listChargeEntete.Remove(codeEtablissement);
                }
            }

            #region hashtable par établissement des salariés avec contrat dans la période
            //
            // 4) On complète les lignes des établissements avec le nombre de salariés par catégories
            //      - creer une hashtable par := etablissement -> salariés (idSalarie, salarie), pour compter les effectifs après avoir éliminé les cotisations à 0
            //
            Hashtable htSalariesMasses = new Hashtable();
            // Step 4: for each employee the salaries manager returns for this treatment and
            // period, each payslip in the period files the employee under the establishment of
            // that payslip's end date, when that establishment has a header. The same employee can
            // be filed several times; the counting loop removes the repeats.
            foreach (ISalarie salarie in paieMainManager.SalariesManager.GetListeSalaries(TraitementsEnum.EtatPreparatoireDUCS,
                                                                                                dateDeb,
                                                                                                dateFin))
            {
                bool trouveBulletinPourEtablissement = false;
                // The period comes from etatChargeEntete, the header last handled in step 3.
                UbiList<IBulletin> listbulletins = CstBulletin.ScriptDansPeriodeTravail(salarie.SalariePoste.Bulletins,
                                                                                              etatChargeEntete.DebutPeriode,
                                                                                              etatChargeEntete.FinPeriode);

                if (listbulletins != null && listbulletins.Count > 0)
                {
                    foreach (IBulletin bulletin in listbulletins)
                    {
                        IEtablissement etab = salarie.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);

                        // Headers the caller passed in also count here, since only the key is
                        // checked.
                        if (listChargeEntete.ContainsKey(etab.Code))
                        {
                            if (htSalariesMasses.ContainsKey(etab.Code))
                            {
                                ((UbiList<ISalarie>)htSalariesMasses[etab.Code]).Add(salarie);
                            }
                            else
                            {
                                UbiList<ISalarie> listSalaries = new UbiList<ISalarie>();
                                listSalaries.Add(salarie);
                                htSalariesMasses.Add(etab.Code, listSalaries);
                            }
                        }
                        // At most one last-day count per employee: the first payslip ending
                        // exactly on the header's end date adds 1 to its own establishment's
                        // header, then the flag blocks further counts for that employee.
                        if (!trouveBulletinPourEtablissement && bulletin.DateFin.Equals(etatChargeEntete.FinPeriode))
                        {
                            IEtatChargesEntete etatCharge = (IEtatChargesEntete)listChargeEntete[etab.Code];
                            if (etatCharge != null)
                            {
                                etatCharge.NbSalAssDernierJourPeriode += 1;
                            }
                            trouveBulletinPourEtablissement = true;
                        }
                    }
                }
            }
            #endregion hashtable par établissement des salariés avec contrat dans la période

            #region Comptage du nb de salariés dans chaque établissement en fonction des cotisations émises
            //
            // - puis compter les effectifs via cette hashtable plutôt (moins couteux)
            //
            foreach (string codeEtablissement in htSalariesMasses.Keys)
            {
                // Counts each distinct employee once per establishment: every one adds to
                // NbSalAssRemuneresPeriode, Feminin adds to the women count and any other value to
                // the men count. Example: employee A with three payslips in establishment E
                // appears three times in the list but adds only 1.
                UbiList<ISalarie> listSalariesPourUnEtablissement = new UbiList<ISalarie>();
                foreach (ISalarie salarie in (UbiList<ISalarie>)htSalariesMasses[codeEtablissement])
                {
                    if (!listSalariesPourUnEtablissement.Contains(salarie))
                    {
                        IEtatChargesEntete etat = (IEtatChargesEntete)listChargeEntete[codeEtablissement];
                        etat.NbSalAssRemuneresPeriode = etat.NbSalAssRemuneresPeriode + 1;
                        if (salarie.Sexe == SexeEnum.Feminin)
                        {
                            IEtatChargesEntete etat1 = (IEtatChargesEntete)listChargeEntete[codeEtablissement];
                            etat1.NbFemmesPeriode = etat1.NbFemmesPeriode + 1;
                        }
                        else
                        {
                            IEtatChargesEntete etat1 = (IEtatChargesEntete)listChargeEntete[codeEtablissement];
                            etat1.NbHommesPeriode = etat1.NbHommesPeriode + 1;
                        }
                        listSalariesPourUnEtablissement.Add(salarie);
                    }
                }
            }
            #endregion // Comptage du nb de salariés dans chaque établissement en fonction des cotisations émises
        }

        #endregion // Méthodes pour la gestion des DUCS
        #endregion // Classes pour la gestion des cotisations DUCS et des BRC

        #region Méthodes privées

        /// <summary>
        /// Evalue une chaine de script pour obtenir une décimal
        /// </summary>
        /// <param name="script"></param>
        /// <param name="evaluationContext"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static decimal EvalueValeurAsDecimal(string script, PaieEvaluationContext evaluationContext, string code)
        {
            // Adds a leading '=' when missing, so a bare name such as EffectifAnneePrec is
            // evaluated as the formula =EffectifAnneePrec. The test ignores surrounding spaces but
            // the text is not trimmed, so "  =X" is kept unchanged.
            if (!script.Trim().StartsWith("="))
            {
                script = "=" + script;
            }
            decimal valeur = 0;
            // The code string travels with the script into the engine together with the evaluation
            // context.
            valeur = ScriptEngineHelper.EvalueScriptAsDecimal(script, ScriptEngineHelper.TypeScriptEnum.Bulletin, code, evaluationContext);
            return valeur;
        }


        /// <summary>
        /// Retourne l'effectif d'un établissement à l'année précédente.
        /// </summary>
        /// <param name="etablissement">l'établissement sur lequel porte l'effectif</param>
        /// <returns>un integer de l'effectif de l'établissement</returns>
        public static int GetValeurEffectif(IEtablissement etablissement)
        {
            // Evaluates the EffectifAnneePrec script in a DUCS context for this establishment,
            // with no period and zero amounts; a null establishment gives 0 without evaluating.
            if (etablissement != null)
            {
                decimal valeur = EvalueValeurAsDecimal("EffectifAnneePrec",
                    new DUCSEvaluationContext(etablissement, null, null, 0,
                        0, 0),
                    "Etablissement = " + etablissement.Code);
                // Convert.ToInt16 rounds to the nearest integer with halves to even, so 12.5 gives
                // 12 and 13.5 gives 14, and throws OverflowException outside the Int16 range.
                return Convert.ToInt16(valeur);
            }
            return 0;
        }

        /// <summary>
        /// Retourne la liste des déclarations pour chaque organisme/établissement ou groupe d'orgnisme/établissement.
        /// </summary>
        /// <param name="listeOrganismesEtEtablissements"></param>
        /// <param name="dateDeb"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        private static ListDeclarationCotisationsDUCS CreeDeclarations(ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                                                                            Valdera.Kernel.DateTime.UbiDate dateDeb,
                                                                            Valdera.Kernel.DateTime.UbiDate dateFin)
        {
            // One generation declaration per selection entry, built on the body when the entry has
            // one and on the group otherwise; no lines are added here, so an entry with no payslip
            // lines still yields an empty declaration.
            ListDeclarationCotisationsDUCS declarations = new ListDeclarationCotisationsDUCS();
            DeclarationCotisationsDUCS declaration = null;
            foreach (ListeEtablissementsParOrganisme listeEtab in listeOrganismesEtEtablissements)
            {
                if (listeEtab.Organisme != null)
                {
                    declaration = new DeclarationCotisationsDUCS(listeEtab.Organisme,
                                                                listeEtab.Etablissements,
                                                                TypeTraitementDUCS.Generation, dateDeb, dateFin);
                }
                else
                {
                    declaration = new DeclarationCotisationsDUCS(listeEtab.GroupeOrganisme,
                                                                listeEtab.Etablissements,
                                                                TypeTraitementDUCS.Generation, dateDeb, dateFin);
                }
                declarations.Add(declaration);
            }
            return declarations;
        }

        /// <summary>
        /// On retourne le premier organisme du type voulu mais sans regarder vraiment dans la liste des Urssaf de la VLU.
        /// Il faudra donc rechercher l'organisme réel déclaré par l'établissement.
        /// </summary>
        /// <param name="listeOrganismesEtEtablissements"></param>
        /// <param name="typeOrganisme"></param>
        /// <returns></returns>
        private static IOrganisme GetOrganisme(ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, TypeOrganismeEnum typeOrganisme)
        {
            // Returns the body of the first entry of the requested type in list order, or null
            // when no entry has that type; which URSSAF body comes first depends on how the list
            // was sorted.
            IOrganisme organisme = null;
            foreach (ListeEtablissementsParOrganisme listeEtab in listeOrganismesEtEtablissements)
            {
                if (listeEtab.Organisme.TypeOrganisme == typeOrganisme)
                {
                    organisme = listeEtab.Organisme;
                    break;
                }
            }
            return organisme;
        }

        /// <summary>
        /// Retourne l'organisme réellement utilisable pour un établissement.
        /// Le système fonctionne en "mode VLU" par défaut. Il est donc possible que l'on soit tout à fait valide dans le fonctionnement
        /// en considérant l'organisme retourné par le "premier" Urssaf : l'organisme servant à tous les fonctionnements en VLU.
        /// </summary>
        /// <param name="organismeRubrique">organisme de la rubrique à utiliser</param>
        /// <param name="etablissement">établissement du bulletin</param>
        /// <param name="listeOrganismesEtEtablissements"></param>
        /// <returns></returns>
        private static IOrganisme GetOrganismeReel(IOrganisme organismeRubrique,
                                                          IEtablissement etablissement,
                                                          ListeOrganismesEtEtablissements listeOrganismesEtEtablissements)
        {
            // Only an URSSAF body that is not itself selected can change: when the establishment
            // is inside the VLU, the declarant's first URSSAF body is returned instead. Every
            // other case returns the rubrique's body unchanged, including a dossier with no
            // declarant and a declarant with no URSSAF body. Example: B in a VLU led by A, U_B not
            // selected: the line moves to A's URSSAF body.
            IOrganisme organismeRetourne = organismeRubrique;
            // s'il s'agit d'un organisme URSSAF qui n'est pas dans la liste des organismes choisis
            // regardel l'établissement déclarant VLU et vérifions que l'on a bien l'organisme URSSAF
            // qui n'est peut-être pas lié à l'établissement qui paie.
            //
            if (organismeRubrique != null && organismeRetourne.TypeOrganisme == TypeOrganismeEnum.Urssaf)
            {
                if (listeOrganismesEtEtablissements.FindByIdOrganisme(organismeRetourne.InstanceId) == null)
                {
                    // EstDansVLU returns false for a null declarant, so etablissementVlu is only
                    // used once the membership check has passed.
                    IEtablissement etablissementVlu = DUCSHelper.GetDeclarantVLU(organismeRubrique.MainManager);
                    if (DUCSHelper.EstDansVLU(etablissementVlu, etablissement))
                    {
                        if (listeOrganismesEtEtablissements.FindByIdOrganisme(organismeRetourne.InstanceId) == null)
                        {
                            // l'organisme en question n'est pas dans la liste :
                            // on va cherche l'organisme réellement déclaré au titre de l'établissement
                            // la liste retournée ne contient qu'un seul item.
                            //
                            UbiList<IOrganisme> liste = etablissementVlu.Organismes.SuchThat(CstOrganisme.ScriptEgalTypeOrganisme(TypeOrganismeEnum.Urssaf));
                            // Only the first URSSAF body of the declarant is taken when it has
                            // several.
                            if (liste.Count > 0)
                            {
                                organismeRetourne = liste[0];
                            }
                        }
                    }
                }
            }
            return organismeRetourne;
        }

        /// <summary>
        /// Retourne la liste des établissements valides pour une DUCS.
        /// </summary>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        public static UbiList<IEtablissement> GetListeEtablissementsDUCS(IPaieMainManager mainManager)
        {
            // Keeps every establishment except those whose DUCS record is flagged NonDeclare; an
            // establishment with no declarations or no DUCS record is kept.
            UbiList<IEtablissement> listeEtablissements = new UbiList<IEtablissement>();
            foreach (IEtablissement etab in mainManager.DossierManager.GetAllEtablissements())
            {
                if (etab.EtablissementDeclarations != null && etab.EtablissementDeclarations.EtablissementDUCS != null)
                {
                    if (!etab.EtablissementDeclarations.EtablissementDUCS.NonDeclare)
                    {
                        listeEtablissements.Add(etab);
                    }
                }
                else
                {
                    listeEtablissements.Add(etab);
                }
            }
            return listeEtablissements;
        }

        /// <summary>
        /// Builds the selection for a whole dossier. Establishments and bodies flagged NonDeclare
        /// are skipped unless enDsn is true. A body of a wanted type is added through its group
        /// when grouped, else on its own, except an URSSAF body without IsFlagSage, which is added
        /// only through its group and left out when it has none. The result is sorted by
        /// ListeEtablissementsParOrganisme.CompareTo.
        /// </summary>
        public static ListeOrganismesEtEtablissements GetListeCompleteOrganismesDossier(IPaieMainManager mainManager,
                                                                                        ListeTypesOrganisme typesOrganisme, bool enDsn)
        {
            ListeOrganismesEtEtablissements listeOrganismesEtEtablissements = new ListeOrganismesEtEtablissements();
            foreach (IEtablissement etab in mainManager.DossierManager.GetAllEtablissements())
            {
                IEtablissementDUCS etabDUCS = GetEtablissementDUCS(etab, false);
                // A missing DUCS record counts as declared, as in GetListeEtablissementsDUCS.
                if (etabDUCS == null || !etabDUCS.NonDeclare || enDsn)
                {
                    foreach (IOrganisme organisme in etab.Organismes)
                    {
                        IOrganismeDUCS orgDUCS = organisme.OrganismeDUCS;
                        if (orgDUCS == null || !orgDUCS.NonDeclare || enDsn)
                        {
                            // Group entries are added with no payment date and zero amounts, so no
                            // amount is carried into them.
                            if (typesOrganisme.Contains(organisme.TypeOrganisme) &&
                                (organisme.TypeOrganisme != TypeOrganismeEnum.Urssaf || organisme.IsFlagSage))
                            {
                                if (organisme.GroupesOrganismesDUCS != null)
                                {
                                    listeOrganismesEtEtablissements.Add(organisme.GroupesOrganismesDUCS, etab,
                                                                default(UbiDate), 0, 0, 0);
                                }
                                else
                                {
                                    listeOrganismesEtEtablissements.Add(organisme, etab);
                                }
                            }
                            else if (typesOrganisme.Contains(organisme.TypeOrganisme))
                            {
                                // URSSAF bodies without the flag are kept only when they belong to
                                // a group.
                                if (organisme.GroupesOrganismesDUCS != null)
                                {
                                    listeOrganismesEtEtablissements.Add(organisme.GroupesOrganismesDUCS, etab,
                                                                default(UbiDate), 0, 0, 0);
                                }
                            }
                        }
                    }
                }
            }
            // Sorting puts group entries before body entries, each ordered by RaisonSociale.
            listeOrganismesEtEtablissements.Sort();
            return listeOrganismesEtEtablissements;
        }

        /// <summary>
        /// Méthode statique pour trouver un établissement par son siret.
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="siret"></param>
        /// <returns>null si l'établissement n'est pas trouvé</returns>
        private static IEtablissement TrouveEtablissementParSiret(IPaieMainManager mainManager, string siret)
        {
            // Returns the first establishment whose Siret equals the trimmed argument; only the
            // argument is trimmed, so a stored Siret with surrounding spaces never matches. A null
            // argument throws on Trim.
            IEtablissement etablissement = null;
            foreach (IEtablissement etab in mainManager.DossierManager.GetAllEtablissements())
            {
                if (siret.Trim() == etab.Siret)
                {
                    etablissement = etab;
                    break;
                }
            }
            return etablissement;
        }

        /// <summary>
        /// retourne la liste des établissements dans VLU
        /// </summary>
        /// <param name="ducs"></param>
        /// <returns></returns>
        public static List<IEtablissement> ChargeListeEtablissementsDansVLU(IDUCS ducs)
        {
            // Reads the stored declaration file of a DUCS and, when that DUCS was made with
            // regrouping, maps each declared unit's identifier back to an establishment through
            // its SIRET; units with no match are skipped. Without a file or without regrouping the
            // list is empty.
            List<IEtablissement> liste = new List<IEtablissement>();
            DucsDeclaration declaration = DUCSHelper.ChargeDeclarationDUCSExistante(ducs);
            if (declaration != null && ducs.AvecRegroupement)
            {
                foreach (DucsUniteDeclaree unite in declaration.ListeUnitesDeclarees.ListeEnfants)
                {
                    IEtablissement etab = DUCSHelper.TrouveEtablissementParSiret(ducs.MainManager,
                                                                            unite.EN1UniteDeclaree.IdentificationIntervenant);
                    if (etab != null)
                    {
                        liste.Add(etab);
                    }
                }
            }
            return liste;
        }


        /// <summary>
        /// Builds a selection from stored, non-TR URSSAF DUCS whose end date falls in the same year
        /// as dateFinPeriode. Entries are keyed by body and regrouping flag, so one body can appear
        /// twice, once for returns with regrouping and once without. For regrouped returns the
        /// establishments listed in the stored file are added too, each only once.
        /// </summary>
        public static ListeOrganismesEtEtablissements GetListeOrganismesEtablissementsTR(IPaieMainManager mainManager, UbiDate dateFinPeriode)
        {
            ListeOrganismesEtEtablissements listeOrganismesEtablissements = new ListeOrganismesEtEtablissements();
            foreach (IDUCS ducs in mainManager.DeclarationDUCSManager.GetAllDUCSs())
            {
                if (ducs.Organisme != null
                    && ducs.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf
                    && ducs.EstTR == false
                    && ducs.DateFin.Year == dateFinPeriode.Year)
                {
                    // Looks up the entry for this body and regrouping flag; a missing one is
                    // created by the three-argument Add overload.
                    ListeEtablissementsParOrganisme listeEtab =
                        listeOrganismesEtablissements.FindByIdOrganismeEtVLU(ducs.Organisme.InstanceId, ducs.AvecRegroupement);
                    if (listeEtab == null)
                    {
                        listeOrganismesEtablissements.Add(ducs.Organisme, ducs.Etablissement, ducs.AvecRegroupement);
                    }
                    else
                    {
                        if (listeEtab.FindByIdEtablissement(ducs.Etablissement.InstanceId) == null)
                        {
                            listeEtab.Etablissements.Add(ducs.Etablissement);
                        }
                    }
                    if (ducs.AvecRegroupement)
                    {
                        // That Add overload returns nothing, so the new entry is looked up again
                        // before the file's establishments are appended.
                        if (listeEtab == null)
                        {
                            listeEtab = listeOrganismesEtablissements.FindByIdOrganismeEtVLU(ducs.Organisme.InstanceId, ducs.AvecRegroupement);
                        }
                        // Parses the stored file a second time; each unit is matched to an
                        // establishment by its trimmed SIRET.
                        List<IEtablissement> listEtabDansDUCS = GetListEtablissementDansDUCS(ducs);
                        if (listEtabDansDUCS.Count > 0)
                        {
                            foreach (IEtablissement etab in listEtabDansDUCS)
                            {
                                if (listeEtab.FindByIdEtablissement(etab.InstanceId) == null)
                                {
                                    listeEtab.Etablissements.Add(etab);
                                }
                            }
                        }
                    }
                }
            }
            listeOrganismesEtablissements.Sort();
            return listeOrganismesEtablissements;
        }

        /// <summary>
        /// Parses the DUCS's stored file bytes as a CoPlat flux and returns its first child when
        /// that child is a DucsDeclaration. Null comes back when there is no file, when the flux is
        /// not a Declarations object, when it has no child or when the first child is of another
        /// type.
        /// </summary>
        public static DucsDeclaration ChargeDeclarationDUCSExistante(IDUCS ducs)
        {
            DucsDeclaration declaration = null;
            GenerationCOPLAT.Donnees.Declarations declarationActive = null;
            if (ducs.FichierDeclaration != null)
            {
                // The bytes are wrapped in a MemoryStream read through a StreamReader; the using
                // block disposes both once the flux is loaded.
                using (StreamReader reader = new StreamReader(new MemoryStream(ducs.FichierDeclaration)))
                {
                    DucsDonneesManager manager = new DucsDonneesManager();
                    declarationActive = (manager.ChargeFluxCoplat(reader) as GenerationCOPLAT.Donnees.Declarations);
                    reader.Close();
                }
                if (declarationActive != null)
                {
                    if (declarationActive.ListeEnfants.Count > 0)
                    {
                        declaration = declarationActive.ListeEnfants[0] as DucsDeclaration;
                    }
                }
            }
            return declaration;
        }

        /// <summary>
        /// Returns the list stored under the establishment code, or null when there is none; keys
        /// must be strings, since each one is cast before the culture-sensitive CompareTo.
        /// </summary>
        public static List<DeclarationDUCSPourTR> GetListeBRCUnEtablissement(string codeEtablissement, Hashtable htBRCToutEtablissement)
        {
            List<DeclarationDUCSPourTR> BRCUnEtablissement = null;
            foreach (DictionaryEntry item in htBRCToutEtablissement)
            {
                if (((string)item.Key).CompareTo(codeEtablissement) == 0)
                {
                    BRCUnEtablissement = (List<DeclarationDUCSPourTR>)item.Value;
                    break;
                }
            }
            return BRCUnEtablissement;
        }

        /// <summary>
        /// Recherche un établissement par son siret dans une liste d'établissements.
        /// </summary>
        /// <param name="siret"></param>
        /// <param name="listEtablissements"></param>
        /// <returns>null si l'établissement n'est pas trouvé</returns>
        private static IEtablissement GetEtablissement(string siret, UbiList<IEtablissement> listEtablissements)
        {
            // Returns the first establishment whose Siret compares equal to the argument; unlike
            // TrouveEtablissementParSiret, the caller is expected to trim it first.
            IEtablissement etablissement = null;
            foreach (IEtablissement etab in listEtablissements)
            {
                if (etab.Siret.CompareTo(siret) == 0)
                {
                    etablissement = etab;
                    break;
                }
            }
            return etablissement;
        }

        /// <summary>
        /// Like ChargeListeEtablissementsDansVLU but without the regrouping test: every unit in the
        /// stored file that maps to an establishment of the dossier is returned, in file order.
        /// </summary>
        public static List<IEtablissement> GetListEtablissementDansDUCS(IDUCS ducs)
        {
            List<IEtablissement> listEtablissement = new List<IEtablissement>();
            UbiList<IEtablissement> etabTousDossier = ducs.MainManager.DossierManager.GetAllEtablissements();
            DucsDeclaration declaration = DUCSHelper.ChargeDeclarationDUCSExistante(ducs);
            if (declaration != null)
            {
                foreach (DucsUniteDeclaree unite in declaration.ListeUnitesDeclarees.ListeEnfants)
                {
                    IEtablissement etab = GetEtablissement(unite.EN1UniteDeclaree.IdentificationIntervenant.Trim(), etabTousDossier);
                    if (etab != null)
                    {
                        listEtablissement.Add(etab);
                    }
                }
            }
            return listEtablissement;
        }

        /// <summary>
        /// Classifies a SIRET within a stored URSSAF declaration. When the first grouping entity is
        /// initialised and carries it, the establishment is the declarant. Otherwise a declared
        /// unit carrying it makes it included in the VLU, but the enterprise identifier check runs
        /// afterwards and turns the result into declarant when it matches. No match leaves
        /// NonDefini; this method never returns EtablissementAbsent.
        /// </summary>
        public static StatutEtablissementDeclarationURSSAF GetStatutEtablissementDansDeclarationURSSAF(string siret, DucsDeclaration declaration)
        {
            StatutEtablissementDeclarationURSSAF statut = StatutEtablissementDeclarationURSSAF.NonDefini;
            if (declaration.EntiteRegrpt1 != null && declaration.EntiteRegrpt1.EstInitialiser == true
                && declaration.EntiteRegrpt1.IdentificationIntervenant.Trim().CompareTo(siret) == 0)
            {
                statut = StatutEtablissementDeclarationURSSAF.EtablissementDeclarant;
            }
            else
            {
                foreach (DucsUniteDeclaree unite in declaration.ListeUnitesDeclarees.ListeEnfants)
                {
                    if (unite.EN1UniteDeclaree.IdentificationIntervenant.Trim().CompareTo(siret) == 0)
                    {
                        statut = StatutEtablissementDeclarationURSSAF.EtablissementInclusVLU;
                        break;
                    }
                }
                if (declaration.Entreprise1.IdentificationIntervenant.Trim().CompareTo(siret) == 0)
                {
                    statut = StatutEtablissementDeclarationURSSAF.EtablissementDeclarant;
                }
            }
            return statut;
        }

        /// <summary>
        /// Finds the first DUCS with the wanted TR flag whose dates overlap the period and that
        /// concerns the establishment, either as its own or as a unit in the stored file of a
        /// regrouped return, then deletes it inside a transaction scope and stops. At most one DUCS
        /// is deleted per call, and the result tells whether one was found.
        /// </summary>
        public static bool SupprimeDeclarationSurEtablissementDansLaPeriode(
                                                                    UbiDate dateDebutPeriode,
                                                                    UbiDate dateFinPeriode,
                                                                    IEtablissement etablissement, bool estTR)
        {
            UbiList<IDUCS> ducss = etablissement.MainManager.DeclarationDUCSManager.GetAllDUCSs();
            bool trouve = false;
            foreach (IDUCS ducs in ducss)
            {
                // travail sur les declarations qui sont dans la période, il faut supprimer aussi les éventuelles
                // nouvelles declarations TR créées.
                //
                if (ducs.DateDebut <= dateFinPeriode && ducs.DateFin >= dateDebutPeriode && ducs.EstTR == estTR)
                {
                    // Overlap test above: a DUCS from the first to the last day of the period's
                    // final month overlaps a quarter ending that day, since its start is before
                    // the quarter end and its end is after the quarter start.
                    if (ducs.IdEtablissement.CompareTo(etablissement.InstanceId) == 0)
                    {
                        trouve = true;
                    }
                    else if (ducs.AvecRegroupement)
                    {
                        // For a regrouped return, the file's units are compared with the
                        // establishment's Siret after trimming the unit side only.
                        DucsDeclaration declaration = DUCSHelper.ChargeDeclarationDUCSExistante(ducs);

                        if (declaration != null)
                        {
                            foreach (DucsUniteDeclaree unite in declaration.ListeUnitesDeclarees.ListeEnfants)
                            {
                                if (unite.EN1UniteDeclaree.IdentificationIntervenant.Trim() == etablissement.Siret)
                                {
                                    trouve = true;
                                }
                            }
                        }
                    }
                    if (trouve)
                    {
                        // The delete runs inside an UbiTransactionScope on the establishment's
                        // manager, and the loop ends after the first deletion.
                        using (UbiTransactionScope scope = new UbiTransactionScope(etablissement.MainManager))
                        {
                            ducs.Delete();
                        }
                        break;
                    }
                }
            }
            return trouve;
        }

        /// <summary>
        /// Retourne une liste de DUCS par établissement, contenant (si c'est le cas) les BRC.
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static Hashtable GetListeDucsBRCParEtablissement(UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager)
        {
            // Groups stored, non-TR, non-test URSSAF DUCS lying wholly inside the period by
            // establishment code, each paired with its parsed declaration; a DUCS whose file
            // cannot be read into a declaration is left out. Example: monthly returns for three
            // months of one establishment give one key with three entries, in GetAllDUCSs order.
            UbiList<IDUCS> ducss = mainManager.DeclarationDUCSManager.GetAllDUCSs();
            Hashtable listeDUCSBRC = new Hashtable();
            List<DeclarationDUCSPourTR> uneListe = null;
            foreach (IDUCS ducs in ducss)
            {
                if (ducs.Organisme != null
                    && ducs.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf
                    && ducs.DateDebut >= dateDebut && ducs.DateFin <= dateFin
                    && ducs.EstTR == false
                    && ducs.ModeTest == false)
                {
                    DucsDeclaration declaration = DUCSHelper.ChargeDeclarationDUCSExistante(ducs);
                    if (declaration != null)
                    {
                        // on viendra chercher la déclaration concernée au moment de l'édition du cadre 6 ou du fichier
                        // informatique
                        //
                        if (!listeDUCSBRC.ContainsKey(ducs.Etablissement.Code))
                        {
                            // The first DUCS of an establishment creates its list; later ones
                            // append to it under the same code.
                            uneListe = new List<DeclarationDUCSPourTR>();
                            uneListe.Add(new DeclarationDUCSPourTR(ducs, declaration));
                            listeDUCSBRC.Add(ducs.Etablissement.Code, uneListe);
                        }
                        else
                        {
                            ((List<DeclarationDUCSPourTR>)listeDUCSBRC[ducs.Etablissement.Code]).Add(new DeclarationDUCSPourTR(ducs, declaration));
                        }
                    }
                }
            }
            return listeDUCSBRC;
        }

        /// <summary>
        /// Retourne true si l'organisme est de type retraite
        /// </summary>
        /// <param name="organisme">Organisme sur lequel porte le contrôle</param>
        /// <returns>True si l'organisme est de type retraite</returns>
        public static bool EstOrganismeRetraite(IOrganisme organisme)
        {
            // Tests TypeOrganisme: AGIRC, ARRCO and prevoyance count as retirement, while URSSAF,
            // any other type and a null body do not. The ...PourGeneration checks above read the
            // DUCS qualifier instead.
            bool retour = false;
            if (organisme != null)
            {
                if ((organisme.TypeOrganisme == TypeOrganismeEnum.Agirc) ||
                    (organisme.TypeOrganisme == TypeOrganismeEnum.Arrco) ||
                    (organisme.TypeOrganisme == TypeOrganismeEnum.Prevoyance))
                {
                    retour = true;
                }
            }
            return retour;
        }

        /// <summary>
        /// Comparateur de deux héritages de lignes de cotisation DUCS pour l'utilisation avec la méthode Sort des listes.
        /// Le tri se fait sur la période en paramètre.
        /// </summary>
        /// <param name="x">Ligne de cotisation DUCS</param>
        /// <param name="y">Ligne de cotisation DUCS</param>
        /// <returns>Valeur signée qui donne la comparaison de dates : -1 si x est supérieur à y, 1 si y est supérieur à x, et 0 si les datesRef sont égales</returns>
        private static int ComparePourChangementTauxUrssaf(LigneCotisationDUCS x, LigneCotisationDUCS y)
        {
            // Orders by establishment code, then final DUCS code, then reference date text, where
            // a line with a date sorts after one without. When either final code is null the
            // comparison stops after the establishment and the two lines count as equal. Since
            // dates are YYYYMMDD text, the string order is also the date order.
            int n = 0;
            n = x.Etablissement.Code.CompareTo(y.Etablissement.Code);
            if (n == 0)
            {
                if (x.CodeDUCSFinal != null && y.CodeDUCSFinal != null)
                {
                    n = x.CodeDUCSFinal.CompareTo(y.CodeDUCSFinal);
                    if (n == 0)
                    {
                        if (x.DateReference != null && y.DateReference != null)
                        {
                            n = x.DateReference.CompareTo(y.DateReference);
                        }
                        else
                        {
                            if (x.DateReference != null)
                            {
                                n = 1;
                            }
                            else if (y.DateReference != null)
                            {
                                n = -1;
                            }
                        }
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// Complète la date de début de période des codes URSSAF avec l'indicateur ayant subi un changement de taux.
        /// </summary>
        /// <param name="declaration"></param>
        private static void CompleteDateDebutPeriodeCotisationDucsAvecChangementTaux(DeclarationCotisationsDUCS declaration)
        {
            // Sorts the declaration's lines, then walks runs sharing a final DUCS code. The first
            // line of a run stays the reference: when it has no date and a later line of the run
            // has one, it receives the declaration's start date in YYYYMMDD form, so the undated
            // part before a rate change is marked as starting on the period's first day. precedent
            // changes only when the code changes, so only that first line is updated.
            if (declaration != null)
            {
                LigneCotisationDUCS precedent = null;
                declaration.LignesCotisationDUCS.Sort(ComparePourChangementTauxUrssaf);
                foreach (LigneCotisationDUCS actuel in declaration.LignesCotisationDUCS)
                {
                    if (precedent == null)
                    {
                        precedent = actuel;
                    }
                    else if (precedent.CodeDUCSFinal == actuel.CodeDUCSFinal)
                    {
                        if (String.IsNullOrEmpty(precedent.DateReference) && !String.IsNullOrEmpty(actuel.DateReference))
                        {
                            precedent.DateReference = OutilsDUCS.FaitDate(declaration.DebutPeriode);
                        }
                    }
                    else
                    {
                        precedent = actuel;
                    }
                }
            }
        }

        /// <summary>
        /// Retourne le dernier bulletin de chaque salarié accessible sur la période.<br/>
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDeb"></param>
        /// <param name="dateFin"></param>
        /// <param name="AccesRestreint">Faux si accès à tous les salariés, Vrai si accès restreint ou non autorisé.</param>
        /// <returns></returns>
        private static List<IBulletin> ListeDerniersBulletinsSalaries(IPaieMainManager paieMainManager, UbiDate dateDeb, UbiDate dateFin, bool AccesRestreint)
        {
            List<IBulletin> lstBulletins = new List<IBulletin>();

            // on regarde s'il s'agit d'une année de décalage de paie
            // le calcul de la date de fin d'année se fait via la DateFin d'état de charges recu en paramètre
            // la période recue en paramètre de la fonction est celle de l'état de charges
            //
            int annee = (dateDeb.Month == 12 && PaieOutils.DecalagePaie(paieMainManager)) ? dateDeb.Year + 1 : dateDeb.Year;
            // A December start in a dossier with shifted pay belongs to the next pay year: dateDeb
            // in December of year N gives year N+1, any other month gives N. The search window
            // then starts at that pay year's start as given by PaieOutils, not at dateDeb.
            UbiDate dateDebutAnneeDuRapport = PaieOutils.CalculeDateDebutAnneePaiePourEtats(paieMainManager, annee);

            #region Constitution hashtable des salaries en masse dans la période dans l'entete des états de charges

            // One payslip per post (ISalariePoste), not per person; posts whose employee the
            // caller may not see are skipped.
            foreach (ISalariePoste salariePoste in paieMainManager.SalariesManager.GetAllSalariePostes())
            {
                if (!PaieConfidentialiteHelper.AccesSalarieOk(salariePoste.Salarie, AccesRestreint))
                {
                    continue;
                }

                // The post's payslips inside the window are sorted by end date and the last one is
                // kept; a post with none gives null and is left out.
                IBulletin dernierBulletinPourPeriode = CstBulletin.ScriptDansPeriodeTravail(salariePoste.Bulletins, 
                                                                                            dateDebutAnneeDuRapport, dateFin)
                                                                   .SortedBy(CstBulletin.DateFin).LastElement;
                if (dernierBulletinPourPeriode != null)
                {
                    lstBulletins.Add(dernierBulletinPourPeriode);
                }
            }
            #endregion Constitution hashtable des salaries en masse dans la période dans l'entete des états de charges

            return lstBulletins;
        }

        /// <summary>
        /// Retourne le dernier bulletin de chaque salarié sur la période.
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDeb"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        private static List<IBulletin> ListeDerniersBulletinsSalaries(IPaieMainManager paieMainManager, UbiDate dateDeb, UbiDate dateFin)
        {
            // Same search as the overload above but without the confidentiality filter; the
            // generation path uses this one, so every post is considered there.
            List<IBulletin> lstBulletins = new List<IBulletin>();

            // on regarde s'il s'agit d'une année de décalage de paie
            // le calcul de la date de fin d'année se fait via la DateFin d'état de charges recu en paramètre
            // la période recue en paramètre de la fonction est celle de l'état de charges
            //
            int annee = (dateDeb.Month == 12 && PaieOutils.DecalagePaie(paieMainManager)) ? dateDeb.Year + 1 : dateDeb.Year;
            // Same pay-year adjustment as in the filtered overload.
            UbiDate dateDebutAnneeDuRapport = PaieOutils.CalculeDateDebutAnneePaiePourEtats(paieMainManager, annee);

            #region Constitution hashtable des salaries en masse dans la période dans l'entete des états de charges
            foreach (ISalariePoste salariePoste in paieMainManager.SalariesManager.GetAllSalariePostes())
            {
                IBulletin dernierBulletinPourPeriode = CstBulletin.ScriptDansPeriodeTravail(salariePoste.Bulletins,
                                                                                            dateDebutAnneeDuRapport, dateFin)
                                                                   .SortedBy(CstBulletin.DateFin).LastElement;
                if (dernierBulletinPourPeriode != null)
                {
                    lstBulletins.Add(dernierBulletinPourPeriode);
                }
            }
            #endregion Constitution hashtable des salaries en masse dans la période dans l'entete des états de charges

            return lstBulletins;
        }

        /// <summary>
        /// Adds one payslip line to the generation declaration of its body and establishment. The
        /// declaration is created on demand from the selection entry, and exceptions are passed on.
        /// </summary>
        private static void MajListeCotisationPourDeclaration(ListDeclarationCotisationsDUCS listDeclarations,
                                                              IPaieMainManager paieMainManager,
                                                              IRubrique rubrique,
                                                              IBulletinRubrique bulletinRubrique,
                                                              IEtablissement etablissement,
                                                              ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                                                              UbiDate dateDeb,
                                                              UbiDate dateFin,
                                                              bool pourCode400)
        {
            // The establishment comes from the caller rather than being recomputed from the
            // payslip. The line passes only when the resolved body is selected for that
            // establishment and estRubriqueDUCS accepts the rubrique for that body.
            IOrganisme organisme = rubrique.GetOrganisme(bulletinRubrique.Bulletin);
            if (organisme != null && organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
            {
                organisme = DUCSHelper.GetOrganismeReel(organisme, etablissement, listeOrganismesEtEtablissements);
            }

            // For URSSAF, the body tested here may already be the VLU declarant's body returned by
            // GetOrganismeReel.
            if (organisme != null && DUCSHelper.EstDansSelectionEtablissementOrganisme(listeOrganismesEtEtablissements,
                                                                                        etablissement,
                                                                                        organisme) &&
                estRubriqueDUCS(bulletinRubrique, organisme))
            {
                try
                {
                    // An existing declaration is found by body and establishment, VLU members
                    // included. Otherwise a new one is built from the body's own selection entry,
                    // on its group when grouped; a body selected only through a group entry has no
                    // entry of its own, FindByIdOrganisme returns null and the line is not filed.
                    DeclarationCotisationsDUCS declaration = listDeclarations.TrouveDeclaration(organisme, etablissement);
                    if (declaration == null)
                    {
                        ListeEtablissementsParOrganisme listeEtab = listeOrganismesEtEtablissements.FindByIdOrganisme(organisme.InstanceId);
                        if (listeEtab != null)
                        {
                            if (organisme.GroupesOrganismesDUCS != null)
                            {
                                declaration = new DeclarationCotisationsDUCS(organisme.GroupesOrganismesDUCS, listeEtab.Etablissements,
                                                                            TypeTraitementDUCS.Generation, dateDeb, dateFin);
                            }
                            else
                            {
                                declaration = new DeclarationCotisationsDUCS(organisme, listeEtab.Etablissements,
                                                                                TypeTraitementDUCS.Generation, dateDeb, dateFin);
                            }
                            listDeclarations.Add(declaration);
                        }
                    }
                    if (declaration != null)
                    {
                        // Organisme, charge state and XML table are passed as null, so UpdateListe
                        // takes the body from the rubrique again, creates charge states without an
                        // état de charges, and avecRegularisation false drops regularisation lines
                        // from generation.
                        DUCSHelper.TraiteListeCotisations.UpdateListe(declaration.LignesCotisationDUCS,
                                                    paieMainManager,
                                                    null,
                                                    null,
                                                    rubrique,
                                                    bulletinRubrique,
                                                    null,
                                                    dateDeb,
                                                    dateFin,
                                                    pourCode400,
                                                    false);
                    }
                }
                catch { throw; }
            }
        }

        /// <summary>
        /// Turns the employee's value for the profile variable aliased CICEREGUL into a line of the
        /// rubrique keyed C10540, only when dateFin is on or before a fixed cut-off, which is one
        /// month earlier when pay is shifted, and the value is positive. The line then goes to the
        /// edition tables or to the generation declarations depending on pourEdition, with
        /// pourCode400 true in both cases.
        /// </summary>
        public static void RechercheEtAjoutDeLaVariableCICE(
                                ListDeclarationCotisationsDUCS listDeclarations,
                                IPaieMainManager paieMainManager,
                                IBulletin bulletin,
                                UbiDate dateDeb,
                                UbiDate dateFin,
                                ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                                Hashtable htEtablissements,
                                IEtatCharges etatCharges,
                                DUCSTablesXML tablesXML,
                                bool pourEdition)
        {
            IElementProfilVariable elementProfilSalarie = null;
            decimal montant = 0;

            // Without the variable, or without a profile element for it, montant stays 0 and
            // nothing is filed.
            IVariable variable = paieMainManager.PlanPaieManager.GetVariableByAliasUnique("CICEREGUL");
            if (variable != null)
            {
                elementProfilSalarie = bulletin.SalariePoste.SalariePosteProfil.GetElementProfilVariableByVariable(variable.InstanceId);
            }
            if (elementProfilSalarie != null)
            {
                montant = elementProfilSalarie.VersionEnCours.Valeur.AsDecimal;
            }
            bool dateFinCheck;
            // PaieOutils.CompareNullableProperty orders dateFin against the cut-off; zero or a
            // negative result passes.
            if (PaieOutils.DecalagePaie(paieMainManager))
            {
                dateFinCheck = (PaieOutils.CompareNullableProperty(dateFin, new UbiDate(2013, 11, 30)) <= 0);
            }
            else
            {
                dateFinCheck = (PaieOutils.CompareNullableProperty(dateFin, new UbiDate(2013, 12, 31)) <= 0);
            }

            // The rubrique is looked up by its key; when it does not exist nothing is filed,
            // whatever the amount.
            IRubrique rubrique = paieMainManager.PlanPaieManager.GetRubriqueBySK("C10540");
            if (rubrique != null && dateFinCheck == true && montant > 0)
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(paieMainManager))
                {
                    // Only a payslip line with no DateFinRattachement is reused, the first one
                    // found; otherwise a new line is created and tied to the payslip and rubrique.
                    // The lookup, the possible creation and the Base change all run inside one
                    // transaction scope.
                    IBulletinRubrique bulletinRubrique = paieMainManager.BulletinsManager.GetBulletinRubriquesByIdBulletinAndIdRubrique(
                                                                                                bulletin.InstanceId, rubrique.InstanceId)
                                                            .Where(x => x.DateFinRattachement == null)
                                                            .FirstOrDefault();
                    if (bulletinRubrique == null)
                    {
                        bulletinRubrique = paieMainManager.BulletinsManager.CreateBulletinRubrique();
                        bulletinRubrique.Bulletin = bulletin;
                        bulletinRubrique.Rubrique = rubrique;
                    }

                    // Only Base is set from the variable; amounts and rates stay as the existing
                    // or new line holds them.
                    bulletinRubrique.Base = montant;
                    if (pourEdition)
                    {
                        DUCSHelper.MajListeCotisationPourEdition(rubrique,
                                                                    bulletinRubrique,
                                                                    htEtablissements,
                                                                    listeOrganismesEtEtablissements,
                                                                    etatCharges,
                                                                    tablesXML,
                                                                    dateDeb,
                                                                    dateFin,
                                                                    true);
                    }
                    else
                    {
                        // The generation path needs the establishment at the payslip end date,
                        // like every other line of that path.
                        IEtablissement etablissement = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
                        DUCSHelper.MajListeCotisationPourDeclaration(listDeclarations, paieMainManager,
                                                                    rubrique,
                                                                    bulletinRubrique,
                                                                    etablissement,
                                                                    listeOrganismesEtEtablissements,
                                                                    dateDeb,
                                                                    dateFin,
                                                                    true);
                    }
                }
            }
        }


        /// <summary>
        /// Construit les objets déclarations associés aux organismes/établissements trouvés.
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDeb"></param>
        /// <param name="dateFin"></param>
        /// <param name="listeOrganismesEtEtablissements"></param>
        /// <returns></returns>
        public static ListDeclarationCotisationsDUCS GetListeCotisationsGenerationDUCS(IPaieMainManager paieMainManager,
                                                                                        UbiDate dateDeb,
                                                                                        UbiDate dateFin,
                                                                                        ListeOrganismesEtEtablissements listeOrganismesEtEtablissements)
        {
            #region Variables
            // Generation path: one declaration per selection entry is created up front, lines are
            // then filed in the same two passes as the edition, and step 3 sorts and merges each
            // declaration's lines.
            ListDeclarationCotisationsDUCS declarations = null;
            string libelleOrganisme = string.Empty;
            string codeOrganisme = string.Empty;
            IEtablissement etablissement = null;
            #endregion

            // on crée toutes les déclarations pour les organismes/établissements trouvés
            //
            declarations = DUCSHelper.CreeDeclarations(listeOrganismesEtEtablissements, dateDeb, dateFin);

            // recherche des rubriques + codes 400 sur primes
            // on cherche le dernier bulletin de chaque salarié sur la période de l'état de charges
            //
            foreach (IBulletin bulletin in DUCSHelper.ListeDerniersBulletinsSalaries(paieMainManager, dateDeb, dateFin))
            {
                // on ne traite la prime que si l'établissement du bulletin est pris en compte dans le traitement DUCS
                //
                etablissement = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
                // Code 400 pass over the last payslip of each post, with no confidentiality
                // filter; payslips whose establishment is outside the selection are skipped
                // entirely, including the CICE fallback.
                bool add = false;
                if (DUCSHelper.EstDansSelectionEtablissementOrganisme(listeOrganismesEtEtablissements,
                                                                        etablissement,
                                                                        null))
                {
                    foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques)
                    {
                        IRubrique rubrique = bulletinRubrique.Rubrique;

                        if (rubrique.CodeDUCSEdi != null && rubrique.CodeDUCSEdi.Code == "400")
                            // code 400 donc ne pas prendre en compte le type d'organisme de la rubrique qui ne serait pas URSSAF, pour DUCS URSSAF
                        {
                            // Unlike the edition path, the rubrique's type and the cotisation type
                            // are not checked here; MajListeCotisationPourDeclaration and
                            // estRubriqueDUCS apply their own filters.
                            MajListeCotisationPourDeclaration(declarations, paieMainManager, rubrique, bulletinRubrique, etablissement,
                                                            listeOrganismesEtEtablissements, dateDeb, dateFin, true);
                            add = true;
                        }
                    }
                    // As in the edition path, a payslip with no code 400 line tries the CICE
                    // variable instead.
                    if (!add)
                    {
                        DUCSHelper.RechercheEtAjoutDeLaVariableCICE(declarations, paieMainManager, bulletin, dateDeb, dateFin, listeOrganismesEtEtablissements,
                                                            null, null, null, false);
                    }
                }
            }

            // recherche des rubriques sur bulletins standard
            //
            foreach (IBulletin bulletin in paieMainManager.BulletinsManager.GetBulletins(CstBulletin.ScriptDansPeriodeTravail(dateDeb, dateFin), null, null))
            {
                // Standard pass over every payslip in the period; each line goes through
                // MajListeCotisationPourDeclaration with pourCode400 false, and non-cotisation
                // lines fall out in estRubriqueDUCS.
                IEtablissement etablissementBulletin = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);

                // on ne traite la cotisation que si l'établissement du bulletin est pris en compte dans le traitement DUCS
                //
                if (DUCSHelper.EstDansSelectionEtablissementOrganisme(listeOrganismesEtEtablissements,
                                                                        etablissementBulletin,
                                                                        null))
                {
                    foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques)
                    {
                        IRubrique rubrique = bulletinRubrique.Rubrique;

                        MajListeCotisationPourDeclaration(declarations, paieMainManager, rubrique, bulletinRubrique, etablissementBulletin,
                                                        listeOrganismesEtEtablissements, dateDeb, dateFin, false);
                    }
                }
            }
            //
            // 3) Cumul liste de cotisations DUCS au niveau établissement
            //
            declarations.TriEtCumulCotisationsDUCS(DUCSHelper.TypeTraitementDUCS.Generation);

            // Sur les déclarations utilisant l'organisme etablissement + indicateur VLU nouveau, pour qu'elle contienne
            // les indicateurs de changements de taux, ajouter la date de la période dans la date de l'indicateur quand il
            // ne faut pas d'indicateur.
            // A faire uniquement sur les organismes URSSAF et pour une périodicité trimestrielle
            //
            if (declarations != null && declarations.Count > 0)
            {
                // Only quarterly URSSAF declarations whose body has a DUCS record get the
                // start-date completion; monthly ones and retirement declarations keep the
                // reference dates computed so far.
                foreach (DeclarationCotisationsDUCS declaration in declarations)
                {
                    if (declaration.EstURSSAF && (declaration.Organisme.OrganismeDUCS != null) && (declaration.Organisme.OrganismeDUCS.Periodicite == PeriodiciteDUCSEnum.Trimestrielle))
                    {
                        DUCSHelper.CompleteDateDebutPeriodeCotisationDucsAvecChangementTaux(declaration);
                    }
                }
            }
            return declarations;
        }

        /// <summary>
        /// Retourne la référence sociale pour le paiement CHQ.
        /// </summary>
        /// <param name="estUrssaf"></param>
        /// <param name="estTR"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="etablissementDeclarantOuPal">etablissementDeclarantOuPal : Si l'etablissement est le déclarant on envoit le siret en 
        ///     référence sociale. S'il s'agit d'un PAL, on précise toujours le code.</param>
        /// <returns></returns>
        public static string GetReferenceSocialePaiementCHQ(bool estUrssaf, bool estTR, UbiDate dateDebut, UbiDate dateFin,
                                                        IEtablissement etablissementDeclarantOuPal)
        {
            // Builds the payment social reference: a four-character prefix chosen by estUrssaf,
            // then '0' for a TR or a full calendar year; otherwise the quarter digit, the month
            // within that quarter and the establishment's SIRET when given. Example: dateDebut in
            // May, not TR: quarter 2, month 5 - 3 = 2, so the prefix is followed by '22' and the
            // SIRET.
            string retour = string.Empty;
            if (estUrssaf)
            {
                retour = "99S1";
            }
            else
            {
                retour = "99S3";
            }
            // A full year means dateDebut on its year's first day and dateFin on its year's last
            // day; in that case, and for TR, no SIRET is appended.
            if ((estTR == true) || (dateDebut.CompareTo(dateDebut.BegOfYear) == 0 && dateFin.CompareTo(dateFin.EndOfYear) == 0))
            {
                retour = retour + "0";
            }
            else
            {
                int moisDebut = 0;
                // In the first quarter the month is already 1 to 3, so no shift is needed.
                if (dateDebut.Trimester > 1)
                {
                    moisDebut = dateDebut.Month - ((dateDebut.Trimester - 1) * 3);
                }
                else
                {
                    moisDebut = dateDebut.Month;
                }
                retour = retour + dateDebut.Trimester.ToString() + moisDebut.ToString();
                if (etablissementDeclarantOuPal != null)
                {
                    retour = retour + etablissementDeclarantOuPal.Siret;
                }
            }
            return retour;
        }
        #endregion // Méthodes privées

        #region Classes internes

        #region Classes pour le traitement Etats de charges
        /// <summary>
        /// Flat row for the TR control edition: one contribution line of one establishment with its
        /// two amounts, rate and rate-change date text.
        /// </summary>
        public class LigneCotisationEditionControleTR
        {
            public string IdEtablissement { get; set; }
            public string NomEtablissement { get; set; }
            public string CodeDUCS { get; set; }
            public string LibelleCodeDUCS { get; set; }
            public decimal Montant1 { get; set; }
            public decimal Montant2 { get; set; }
            public decimal PourcentageTaux { get; set; }
            public string DateChangementTaux { get; set; }
        }
        public class LigneBRCEditionControleTR
        {
            public UbiDate DateDebutPeriode { get; set; }
            /// <summary>
            /// The text forms call UbiDate.ToString on the stored dates, so they throw when the
            /// date is unset.
            /// </summary>
            public string DateDebutString { get { return DateDebutPeriode.ToString(); } }
            public UbiDate DateFinPeriode { get; set; }
            public string DateFinString { get { return DateFinPeriode.ToString(); } }
            public bool EstVLU { get; set; }
        }
        /// <summary>
        /// Header of the TR control edition for one declaring establishment, holding its
        /// contribution rows and BRC rows.
        /// </summary>
        public class EnteteEditionControleDUCS_TR
        {
            public string IdEtablissementDeclarant { get; set; }
            public string NomEtablissement { get; set; }
            public string EstVLU { get; set; }
            public List<LigneCotisationEditionControleTR> ListeCotisations { get; set; }
            public List<LigneBRCEditionControleTR> ListeBRCs { get; set; }
            /// <summary>
            /// Returns 0 when ListeBRCs is unset, so it can be read or bound without a null test.
            /// </summary>
            public int NbBRCs
            {
                get
                {
                    if (ListeBRCs != null)
                    {
                        return ListeBRCs.Count;
                    }
                    return 0;
                }
            }
            public decimal Regularisation { get; set; }
            public decimal TotalCotisations { get; set; }
            public int EffectifAu3112AnneePrec { get; set; }
            public int EffectifMoyen { get; set; }
            public string Indice { get; set; }
        }
        public class ListeEnteteEditionControleTR : List<EnteteEditionControleDUCS_TR>
        {

        }

        public class EditionDUCSTRDeclaration
        {
            public string Etablissement { get; set; }
            public string CodeEtablissement { get; set; }
            public DucsDeclaration Declaration { get; set; }
        }

        /// <summary>
        /// Pairs a stored DUCS with its parsed declaration; GetListeDucsBRCParEtablissement builds
        /// these lists per establishment code.
        /// </summary>
        public class DeclarationDUCSPourTR
        {
            public IDUCS Ducs { get; set; }
            public DucsDeclaration Declaration { get; set; }

            public DeclarationDUCSPourTR(IDUCS ducs, DucsDeclaration declaration)
            {
                this.Ducs = ducs;
                this.Declaration = declaration;
            }
        }

        /// <summary>
        /// Classe internes de regroupement des données des établissements à passer en paramètres pour la tache de fond TR
        /// </summary>
        [Serializable()]
        public class EtablissementRegularisations
        {
            /// <summary>
            /// Per-establishment values passed to the TR background task. The class is marked
            /// Serializable, so every field, including the establishment and body references, must
            /// hold serializable objects when it crosses a serialisation boundary.
            /// </summary>
            private decimal _regularisation;
            private UbiDate _datePaiement;
            /// <summary>
            /// EffectifGlobal and EffectifMoyen are stored separately; nothing here derives one
            /// from the other.
            /// </summary>
            private int _effectifGlobal; // remplace _effectif devenu effectif moyen
            private int _effectifMoyen;
            private IEtablissement _etablissement;
            private IOrganisme _organisme;

            public decimal Regularisation
            {
                get { return _regularisation; }
                set { _regularisation = value; }
            }
            public UbiDate DatePaiement
            {
                get { return _datePaiement; }
                set { _datePaiement = value; }
            }
            public int EffectifGlobal
            {
                get { return _effectifGlobal; }
                set { _effectifGlobal = value; }
            }
            public int EffectifMoyen
            {
                get { return _effectifMoyen; }
                set { _effectifMoyen = value; }
            }
            public IEtablissement Etablissement
            {
                get { return _etablissement; }
                set { _etablissement = value; }
            }
            public IOrganisme Organisme
            {
                get { return _organisme; }
                set { _organisme = value; }
            }
        }
        /// <summary>
        /// Hashtable keyed by establishment id (Guid) with EtablissementRegularisations values. The
        /// constructor taking SerializationInfo is required because Hashtable implements
        /// ISerializable and deserialisation calls that constructor.
        /// </summary>
        [Serializable()]
        public class ListeEtablissementsRegularisationsTR : Hashtable
        {
            public ListeEtablissementsRegularisationsTR()
            { }

            public ListeEtablissementsRegularisationsTR(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context) { }

            /// <summary>
            /// Finds an entry by SIRET by loading each key's establishment and comparing its Siret
            /// with the trimmed argument; every key must be a Guid or the cast throws. Each lookup
            /// loads one establishment per entry until a match.
            /// </summary>
            public EtablissementRegularisations TrouveEtablissement(string siret, IPaieMainManager mainManager)
            {
                EtablissementRegularisations etablissementRegularisations = null;
                foreach (DictionaryEntry item in this)
                {
                    IEtablissement etablissement = mainManager.DossierManager.GetEtablissementByPK((System.Guid)item.Key);
                    if (etablissement != null && etablissement.Siret.CompareTo(siret.Trim()) == 0)
                    {
                        etablissementRegularisations = (EtablissementRegularisations)item.Value;
                        break;
                    }
                }
                return etablissementRegularisations;
            }

            /// <summary>
            /// Null means no entry was found for the SIRET.
            /// </summary>
            public UbiDate GetDatePaiement(string siret, IPaieMainManager mainManager)
            {
                EtablissementRegularisations etablissementRegularisations = TrouveEtablissement(siret, mainManager);
                if (etablissementRegularisations != null)
                {
                    return etablissementRegularisations.DatePaiement;
                }
                return null;
            }

            /// <summary>
            /// Zero is returned both for a missing entry and for a stored zero, so the two cannot
            /// be told apart from the result.
            /// </summary>
            public decimal GetRegularisation(string siret, IPaieMainManager mainManager)
            {
                EtablissementRegularisations etablissementRegularisations = TrouveEtablissement(siret, mainManager);
                if (etablissementRegularisations != null)
                {
                    return etablissementRegularisations.Regularisation;
                }
                return 0;
            }
        }


        /// <summary>
        /// Classe interne de regroupement des établissements 
        /// </summary>
        [Serializable()]
        public class ListeEtablissementsParOrganisme : IComparable<ListeEtablissementsParOrganisme>
        {
            /// <summary>
            /// An entry holds either a body or a group: the main Add of
            /// ListeOrganismesEtEtablissements sets the one passed and leaves the other null, and
            /// the VLU overload sets only the body.
            /// </summary>
            private IOrganisme _organisme;
            private IGroupeOrganismesDUCS _groupeOrganisme;
            /// <summary>
            /// Set only by the VLU overload of Add; it keys URSSAF entries built from stored
            /// returns with and without regrouping.
            /// </summary>
            private bool _estVLU;
            private decimal _regularisation;
            private decimal _acompte;
            private decimal _tauxProBTP;
            /// <summary>
            /// Establishments of the entry, kept sorted by RaisonSociale by every Add.
            /// </summary>
            private List<IEtablissement> _etablissements = new List<IEtablissement>();
            /// <summary>
            /// Per-establishment payment delay and payment date, keyed by establishment id and
            /// filled by the main Add of ListeOrganismesEtEtablissements.
            /// </summary>
            private Dictionary<System.Guid, long> _delaisPaiementEtablissement = new Dictionary<System.Guid, long>();
            private Dictionary<System.Guid, UbiDate> _datesPaiementEtablissement = new Dictionary<System.Guid, UbiDate>();

            public IOrganisme Organisme
            {
                get { return _organisme; }
                set { _organisme = value; }
            }
            public IGroupeOrganismesDUCS GroupeOrganisme
            {
                get { return _groupeOrganisme; }
                set { _groupeOrganisme = value; }
            }

            /// <summary>
            /// Matches on instance id, so a different object for the same establishment is still
            /// found.
            /// </summary>
            public IEtablissement FindByIdEtablissement(Guid id)
            {
                return Etablissements.Find(item => item.InstanceId == id);
            }

            public bool EstVLU
            {
                get { return _estVLU; }
                set { _estVLU = value; }
            }

            public decimal Regularisation
            {
                get { return _regularisation; }
                set { _regularisation = value; }
            }

            public decimal Acompte
            {
                get { return _acompte; }
                set { _acompte = value; }
            }

            public decimal TauxProBTP
            {
                get { return _tauxProBTP; }
                set { _tauxProBTP = value; }
            }

            /// <summary>
            /// Group entries sort before body entries; two body entries compare by the body's
            /// RaisonSociale and two group entries by the group's. String.CompareTo is
            /// culture-sensitive, so the order follows the current culture.
            /// </summary>
            public int CompareTo(ListeEtablissementsParOrganisme other)
            {
                if (Organisme != null)
                {
                    if (other.Organisme != null)
                    {
                        return Organisme.RaisonSociale.CompareTo(other.Organisme.RaisonSociale);
                    }
                    return 1;
                }
                if (other.Organisme != null)
                {
                    return -1;
                }
                return GroupeOrganisme.RaisonSociale.CompareTo(other.GroupeOrganisme.RaisonSociale);
            }

            public List<IEtablissement> Etablissements
            {
                get { return this._etablissements; }
            }

            public Dictionary<Guid, long> DelaisPaiementEtablissement
            {
                get { return this._delaisPaiementEtablissement; }
            }

            public Dictionary<Guid, UbiDate> DatesPaiementEtablissement
            {
                get { return this._datesPaiementEtablissement; }
            }
        }

        /// <summary>
        /// Classe interne de regroupement des organismes avec les établissements pour les traitements DUCS
        /// </summary>
        [Serializable()]
        public class ListeOrganismesEtEtablissements : List<ListeEtablissementsParOrganisme>
        {
            /// <summary>
            /// Finds or creates the entry for the body, or for the group when the body is null. The
            /// first non-zero amount is kept. An establishment already listed in the entry is not
            /// added again.
            /// </summary>
            public ListeEtablissementsParOrganisme Add(IOrganisme organisme, IGroupeOrganismesDUCS grOrganisme,
                                                        IEtablissement etablissement,
                                                        UbiDate datePaiement,
                                                        decimal regularisation,
                                                        decimal acompte,
                                                        decimal tauxProBTP)
            {
                // Matching is by reference to the body or group object, not by id. For the
                // amounts, a first call with 0 and a second with 150 keeps 150, and a later 200 is
                // ignored. The establishment list is re-sorted by RaisonSociale after each call.
                ListeEtablissementsParOrganisme item = null;
                //organisme doit etre !null sauf dans le cas d'une VLU
                if (organisme != null)
                {
                    item = this.Find(item2 => item2.Organisme == organisme);
                }
                else
                {
                    item = this.Find(item2 => item2.GroupeOrganisme == grOrganisme);
                }

                if (item == null)
                {
                    item = new ListeEtablissementsParOrganisme();
                    item.Organisme = organisme;
                    item.GroupeOrganisme = grOrganisme;
                    base.Add(item);
                }
                if (item.Regularisation == 0)
                {
                    item.Regularisation = regularisation;
                }

                if (item.Acompte == 0)
                {
                    item.Acompte = acompte;
                }

                if (item.TauxProBTP == 0)
                {
                    item.TauxProBTP = tauxProBTP;
                }
                if (item.FindByIdEtablissement(etablissement.InstanceId) == null)
                {
                    item.Etablissements.Add(etablissement);
                }
                item.Etablissements.Sort(delegate(IEtablissement et1, IEtablissement et2)
                {
                    return et1.RaisonSociale.CompareTo(et2.RaisonSociale);
                });

                // The side that is not given is passed as Guid.Empty to the DUCS lookup script.
                Guid idOrganisme = System.Guid.Empty;
                Guid idOrgGr = System.Guid.Empty;
                if (organisme != null)
                {
                    idOrganisme = organisme.InstanceId;
                }
                if (grOrganisme != null)
                {
                    idOrgGr = grOrganisme.InstanceId;
                }
                // Looks up the establishment's stored DUCS for this body or group, ordered on the
                // '-'-prefixed DatePaiement key, and keeps FirstElement of that order.
                IDUCS ducs = etablissement.MainManager.DeclarationDUCSManager.GetDUCSs(
                                                        CstDUCS.ScriptEgalOrganismeEtablissement(idOrgGr,
                                                                                                    idOrganisme,
                                                                                                    etablissement.InstanceId),
                                                        null,
                                                        "-" + CstDUCS.DatePaiement).FirstElement;

                // The delay is DatePaiement minus DateFin, taken only when both dates exist.
                if (ducs != null && ducs.DateFin != null && ducs.DatePaiement != null)
                {
                    // The indexer keeps one delay when the same establishment is added twice to
                    // one entry.
                    item.DelaisPaiementEtablissement[etablissement.InstanceId] =
                        (ducs.DatePaiement - ducs.DateFin).Value;
                }
                // A null payment date leaves any date already stored for the establishment in
                // place.
                if (datePaiement != null)
                {
                    item.DatesPaiementEtablissement[etablissement.InstanceId] = datePaiement;
                }
                return item;
            }

            /// <summary>
            /// Body-only and group-only overloads that fill the other side with null; the
            /// two-argument ones below also pass no payment date and zero amounts.
            /// </summary>
            public ListeEtablissementsParOrganisme Add(IOrganisme organisme,
                                        IEtablissement etablissement,
                                        UbiDate datePaiement,
                                        decimal regularisation,
                                        decimal acompte,
                                        decimal tauxProBTP)
            {
                return Add(organisme, null, etablissement, datePaiement, regularisation, acompte, tauxProBTP);
            }

            public ListeEtablissementsParOrganisme Add(IGroupeOrganismesDUCS grOrganisme,
                                        IEtablissement etablissement,
                                        UbiDate datePaiement,
                                        decimal regularisation,
                                        decimal acompte,
                                        decimal tauxProBTP)
            {
                return Add(null, grOrganisme, etablissement, datePaiement, regularisation, acompte, tauxProBTP);
            }

            public void Add(IOrganisme organisme, IEtablissement etablissement)
            {
                Add(organisme, null, etablissement, null, 0, 0, 0);
            }

            public void Add(IGroupeOrganismesDUCS grOrganisme, IEtablissement etablissement)
            {
                Add(null, grOrganisme, etablissement, null, 0, 0, 0);
            }

            /// <summary>
            /// Keys the entry on body and VLU flag and never touches the group, the amounts or the
            /// payment data. It adds the establishment without a duplicate check, so callers check
            /// with FindByIdEtablissement first.
            /// </summary>
            public void Add(IOrganisme organisme, IEtablissement etablissement, bool estVLU)
            {
                ListeEtablissementsParOrganisme item = this.Find(item2 => item2.Organisme == organisme && estVLU == item2.EstVLU);
                if (item == null)
                {
                    item = new ListeEtablissementsParOrganisme();
                    item.Organisme = organisme;
                    item.EstVLU = estVLU;
                    base.Add(item);
                }
                item.Etablissements.Add(etablissement);
                item.Etablissements.Sort(delegate(IEtablissement et1, IEtablissement et2)
                {
                    return et1.RaisonSociale.CompareTo(et2.RaisonSociale);
                });
            }


            /// <summary>
            /// Each Find helper returns the first match or null. FindByIdOrganisme skips group
            /// entries, FindByIdGroupeOrganisme skips body entries, and the VLU variant also
            /// requires the same regrouping flag.
            /// </summary>
            public ListeEtablissementsParOrganisme FindByIdOrganisme(Guid id)
            {
                return Find(item => item.Organisme != null && item.Organisme.InstanceId == id);
            }

            public ListeEtablissementsParOrganisme FindByIdGroupeOrganisme(Guid id)
            {
                return Find(item => item.GroupeOrganisme != null && item.GroupeOrganisme.InstanceId == id);
            }

            public ListeEtablissementsParOrganisme FindByIdOrganismeEtVLU(Guid id, bool estVLU)
            {
                return Find(item => item.Organisme != null && item.Organisme.InstanceId == id && item.EstVLU == estVLU);
            }
        }

        /// <summary>
        /// Classe interne de regroupement des types d'organismes utilisés pour les DUCS
        /// </summary>
        public class ListeTypesOrganisme : List<TypeOrganismeEnum>
        {
        }

        /// <summary>
        /// Classe interne de regroupement de ligne de cotisation DUCS.<br/>
        /// </summary>
        public class LigneCotisationDUCS : IComparable<LigneCotisationDUCS>
        {
            /// <summary>
            /// Si la ligne est fusionnée avec une autre, cette propriété contient une copie de la ligne avant fusion.
            /// </summary>
            public ListLigneCotisationDUCS ListeCotisationsDUCSOrigine { get; set; }

            /// <summary>
            /// Post ids (SalariePoste InstanceId) merged into this line, used as a set: keys only,
            /// with null values. NbSalaries is its count.
            /// </summary>
            public Hashtable ListSalarie { get; set; }
            public IEtatChargesRubrique EtatChargeRubrique { get; set; }
            /// <summary>
            /// Id of the rubrique that produced the line; TrouveLigneDUCS compares it to find a
            /// line to extend.
            /// </summary>
            public System.Guid InstanceIdRubrique { get; set; }
            public IBulletin Bulletin { get; set; }
            public ISuffixeRubriqueDUCS SuffixeDUCS { get; set; }
            public IEtablissement Etablissement { get; set; }
            public IOrganisme Organisme { get; set; }
            /// <summary>
            /// AT rate of the post's establishment rate record, read when the line is built; the
            /// merges keep AT-dependent formats apart on it.
            /// </summary>
            public decimal TauxATSalarie { get; set; }
            public string TypeCotisation { get; set; }
            /// <summary>
            /// The DUCS code object from the rubrique; its format decides which suffix rules fill
            /// the declared amounts.
            /// </summary>
            public ICodeDUCS CodeDUCS { get; set; }
            /// <summary>
            /// Code finally declared: it can differ from CodeDUCS.Code after substitution, and
            /// retirement lines hold their retirement code here.
            /// </summary>
            public string CodeDUCSFinal { get; set; }
            /// <summary>
            /// Set once by UpdateInfosCoplatRetraite, preferring the VLU qualifier.
            /// </summary>
            public string QualifiantLigneCotisation { get; set; }
            public string InstructionCodee { get; set; }
            public string CodeINSEECommune { get; set; }
            /// <summary>
            /// Rate-change date as YYYYMMDD text from OutilsDUCS.FaitDate, empty when there is
            /// none. The merges compare it as text, which matches date order for this fixed format.
            /// </summary>
            public string DateReference { get; set; }
            public string QualifiantDateReference { get; set; }
            public decimal PourcentageCotisation { get; set; }
            public string QualifiantMontantMonetaire1 { get; set; }
            /// <summary>
            /// Declared amounts and percentage built by the suffix rules; the charge state keeps
            /// the payroll base and amounts apart from these.
            /// </summary>
            public decimal MontantMonetaire1 { get; set; }
            public string QualifiantMontantMonetaire2 { get; set; }
            public string NumeroReference1 { get; set; }
            public string NumeroReference2 { get; set; }
            public decimal MontantMonetaire2 { get; set; }
            /// <summary>
            /// Quantity stored as text; every update parses it with Convert.ToDecimal, where null
            /// gives 0, and writes it back through Int16, so it must stay numeric and within Int16
            /// range.
            /// </summary>
            public string QuantiteAssocie1 { get; set; }
            public string QuantiteAssocie2 { get; set; }
            /// <summary>
            /// Adds the post id once; Hashtable.Contains checks keys.
            /// </summary>
            public void UpdateListeSalarie(Guid idSalarie)
            {
                if (!this.ListSalarie.Contains(idSalarie))
                {
                    this.ListSalarie.Add(idSalarie, null);
                }
            }
            /// <summary>
            /// Unions the other line's posts into this one; a null line is ignored.
            /// </summary>
            public void UpdateListeSalarie(LigneCotisationDUCS ligneCotisationDUCS)
            {
                if (ligneCotisationDUCS != null)
                {
                    foreach (Guid idSalarie in ligneCotisationDUCS.ListSalarie.Keys)
                    {
                        this.UpdateListeSalarie(idSalarie);
                    }
                }
            }
            /// <summary>
            /// Keeps the pre-merge lines. The first merge creates the list, with its message kind
            /// chosen from this line's body type; a source never merged is added as is, and a
            /// source that was merged contributes its own saved list. Example: merging B, then C
            /// whose list holds D and E, gives [B, D, E].
            /// </summary>
            public void FusionneListCotisationsOrigine(LigneCotisationDUCS ligne)
            {
                if (ligne != null)
                {
                    if (this.ListeCotisationsDUCSOrigine == null)
                    {
                        this.ListeCotisationsDUCSOrigine = new ListLigneCotisationDUCS(null, TypeTraitementDUCS.Generation,
                                                                    Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf ? MessageDucsCahier.RecapituCotisationsOrdre : MessageDucsCahier.DadsURetraite);
                    }
                    if (ligne.ListeCotisationsDUCSOrigine == null)
                    {
                        this.ListeCotisationsDUCSOrigine.Add(ligne);
                    }
                    else
                    {
                        this.ListeCotisationsDUCSOrigine.Fusionne(ligne.ListeCotisationsDUCSOrigine);
                    }
                }
            }
            /// <summary>
            /// Zero when the employee set is missing.
            /// </summary>
            public int NbSalaries
            {
                get
                {
                    if (this.ListSalarie != null)
                    {
                        return this.ListSalarie.Count;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Starts with this payslip's post as the only employee; the establishment is the
            /// post's at the payslip end date. The charge state may be passed as null, and
            /// NouvelleLigneDucs replaces it right after construction.
            /// </summary>
            public LigneCotisationDUCS(IBulletinRubrique bulletinRubrique,
                                        IEtatChargesRubrique etatChargeRubrique)
            {
                this.InstanceIdRubrique = bulletinRubrique.Rubrique.InstanceId;
                this.Bulletin = bulletinRubrique.Bulletin;
                this.SuffixeDUCS = bulletinRubrique.Rubrique.SuffixeRubriqueDUCS;
                this.TauxATSalarie = bulletinRubrique.Bulletin.SalariePoste.EtablissementTauxAT.TauxAT;
                this.Etablissement = bulletinRubrique.Bulletin.SalariePoste.GetEtablissementAtDate(bulletinRubrique.Bulletin.DateFin);
                this.EtatChargeRubrique = etatChargeRubrique;
                this.ListSalarie = new Hashtable();
                this.ListSalarie.Add(bulletinRubrique.Bulletin.SalariePoste.InstanceId, null);
            }

            /// <summary>
            /// Implémente IComparable pour le sort, sur les indicateurs de regroupement :
            /// code établissement
            /// code DUCS
            /// taux AT
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public int CompareTo(LigneCotisationDUCS other)
            {
                // Default order used by List.Sort() in TriEtCumulCotisationsDUCS: establishment
                // code, then charge-state code. When both codes are null the final codes decide,
                // empty ones counting as equal, and base and AT rate are not looked at. When only
                // one is null the line with a code sorts after. Equal codes then fall through to
                // base and AT rate.
                int n = this.EtatChargeRubrique.CodeEtablissement.CompareTo(other.EtatChargeRubrique.CodeEtablissement);
                if (n == 0)
                {
                    if ((this.EtatChargeRubrique.CodeDUCS == null) && (other.EtatChargeRubrique.CodeDUCS == null))
                    {
                        // cas où l'on fait de la retraite par exemple.
                        //
                        if (!string.IsNullOrEmpty(CodeDUCSFinal) && !string.IsNullOrEmpty(other.CodeDUCSFinal))
                        {
                            n = this.CodeDUCSFinal.CompareTo(other.CodeDUCSFinal);
                        }
                        else
                        {
                            n = 0;
                        }
                    }
                    else
                    {
                        // One code missing: the line that has a code sorts after the one that has
                        // none.
                        if ((this.EtatChargeRubrique.CodeDUCS == null) || (other.EtatChargeRubrique.CodeDUCS == null))
                        {
                            if (this.EtatChargeRubrique.CodeDUCS != null)
                            {
                                n = 1;
                            }
                            else
                            {
                                n = -1;
                            }
                        }
                        else
                        {
                            n = this.EtatChargeRubrique.CodeDUCS.CompareTo(other.EtatChargeRubrique.CodeDUCS);
                        }

                        // Same code: a smaller base sorts first, then a smaller AT rate.
                        if (n == 0)
                        {
                            n = this.EtatChargeRubrique.Base.CompareTo(other.EtatChargeRubrique.Base);
                            if (n == 0)
                            {
                                n = this.TauxATSalarie.CompareTo(other.TauxATSalarie);
                            }
                        }
                    }
                }
                return n;
            }
        }

        /// <summary>
        /// List of contribution lines with the context the merges need; every merge returns a new
        /// list carrying the same three values.
        /// </summary>
        public class ListLigneCotisationDUCS : List<LigneCotisationDUCS>
        {
            /// <summary>
            /// Back link to the owning declaration, null for edition lists.
            /// </summary>
            public DeclarationCotisationsDUCS Declaration { get; set; }
            /// <summary>
            /// Edition or Generation; it switches the keys the merges compare, for example the
            /// charge-state code with suffixes in edition versus the DUCS code in generation.
            /// </summary>
            public TypeTraitementDUCS TypeTrt { get; set; }
            /// <summary>
            /// RecapituCotisationsOrdre marks URSSAF lists and DadsURetraite retirement ones;
            /// TriEtCumulCotisationsDUCS picks code substitution or rate-change dating from it.
            /// </summary>
            public MessageDucsCahier MessageDUCS { get; set; }

            public ListLigneCotisationDUCS(DeclarationCotisationsDUCS declaration, TypeTraitementDUCS typeTrt, MessageDucsCahier messageDUCS)
            {
                this.Declaration = declaration;
                this.TypeTrt = typeTrt;
                this.MessageDUCS = messageDUCS;
            }

            /// <summary>
            /// Appends the other list's line objects. Merging a list into itself is skipped, since
            /// adding to a List&lt;T&gt; while enumerating it would throw
            /// InvalidOperationException.
            /// </summary>
            public void Fusionne(ListLigneCotisationDUCS listAFusionner)
            {
                if (this != listAFusionner)
                {
                    foreach (LigneCotisationDUCS ligne in listAFusionner)
                    {
                        this.Add(ligne);
                    }
                }
            }

            /// <summary>
            /// Sums MontantGlobal, limited to one establishment when etab is given. With
            /// avecArrondi each line is rounded before adding, so the total can differ from
            /// rounding the sum: with two decimals, 1.004 plus 1.004 gives 2.00 rounded per line,
            /// while the raw sum is 2.008.
            /// </summary>
            public decimal MontantsTotalCotisations(IPaieMainManager mainManager, IEtablissement etab, bool avecArrondi)
            {
                decimal total = 0;
                foreach (LigneCotisationDUCS ligne in this)
                {
                    if(etab != null && ligne.Etablissement.InstanceId.CompareTo(etab.InstanceId) != 0)
                    {
                        continue;
                    }

                    if (avecArrondi)
                    {
                        total = total + PaieOutils.ArrondiDecimales(mainManager,
                                        TypeScaleEnum.Variable, ligne.EtatChargeRubrique.MontantGlobal);
                    }
                    else
                    {
                        total = total + ligne.EtatChargeRubrique.MontantGlobal;
                    }
                }
                return total;
            }

            /// <summary>
            /// Retourne la ligne de DUCS correspondant à la rubrique, aux taux et au salarié, ou null si la ligne n'existe pas dans la liste.
            /// </summary>
            /// <param name="instanceId"></param>
            /// <param name="tauxSalarial"></param>
            /// <param name="tauxPatronal"></param>
            /// <param name="tauxATSalarie"></param>
            /// <param name="idSalarie"></param>
            /// <returns></returns>
            public LigneCotisationDUCS TrouveLigneDUCS(Guid instanceId, decimal tauxSalarial, decimal tauxPatronal, decimal tauxATSalarie, Guid idSalarie, Guid idBulletin, UbiDate dateRefChangementTaux)
            {
                // Scans for a line of the same rubrique with equal patronal and salary rates, the
                // same payslip when idBulletin is not empty, and the same reference date when one
                // is given. A candidate is kept only when the employee is already in its set;
                // otherwise the search goes on. So this finds a line already holding this
                // employee, and UpdateListe creates a new line for a new employee, leaving it to
                // the merges to combine them.
                LigneCotisationDUCS ligneTrouvee = null;
                string dateRef = String.Empty;

                // The reference date is compared as YYYYMMDD text, the form stored in
                // DateReference.
                if (dateRefChangementTaux != null)
                {
                    dateRef = OutilsDUCS.FaitDate(dateRefChangementTaux);
                }
                foreach (LigneCotisationDUCS ligne in this)
                {
                    if (ligne.InstanceIdRubrique.CompareTo(instanceId) == 0)
                    {
                        if (ligne.EtatChargeRubrique.TauxPatronal.CompareTo(tauxPatronal) == 0)
                        {
                            if (ligne.EtatChargeRubrique.TauxSalarial.CompareTo(tauxSalarial) == 0)
                            {
                                // An empty idBulletin, as URSSAF calls pass, matches lines from
                                // any payslip; retirement calls pass the payslip id and so match
                                // only lines of that payslip.
                                if (idBulletin != System.Guid.Empty && ligne.Bulletin.InstanceId.CompareTo(idBulletin) != 0)
                                {
                                    continue;
                                }
                                if ((dateRefChangementTaux == null) || (ligne.DateReference.CompareTo(dateRef) == 0))
                                {
                                    if (ligne.CodeDUCS != null)
                                    {
                                        string format = ligne.CodeDUCS.FormatCodeDUCS.Code;
                                        if (format == CodeFormatDUCSA
                                            || format == CodeFormatDUCSB
                                            || format == CodeFormatDUCSC
                                            || format == CodeFormatDUCSD)
                                        {
                                            if (ligne.EtatChargeRubrique.TauxSalarial.CompareTo(tauxATSalarie) == 0)
                                            {
                                                ligneTrouvee = ligne;
                                            }
                                        }
                                        else
                                        {
                                            ligneTrouvee = ligne;
                                        }
                                    }
                                    else
                                    {
                                        ligneTrouvee = ligne;
                                    }

                                    // A candidate holding the employee ends the scan; one without
                                    // the employee is dropped and the scan continues.
                                    if (ligneTrouvee != null)
                                    {
                                        // on ajoute le salarié que si on a trouvé la ligne d'entete
                                        //
                                        if (ligne.ListSalarie.Contains(idSalarie))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            ligneTrouvee = null;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                return ligneTrouvee;
            }

            private ListLigneCotisationDUCS AppliqueCodeSubstitution(ListLigneCotisationDUCS listCotisations,
                                                                        UbiDate debPeriode, UbiDate finPeriode)
            {
                // For each line, asks the line's DUCS code for a substitute given the
                // establishment, period and current amounts. When a different code comes back, the
                // final and charge-state codes change, the label comes from the substitute, and if
                // the substitute's format differs the declared amounts are reset and rebuilt by
                // the new format's suffix rules. Amount qualifiers are then taken from the
                // substitute, or from the original code when there is none. Lines are changed in
                // place and the same list is returned.
                ListLigneCotisationDUCS newList = listCotisations;
                foreach (LigneCotisationDUCS ligne in listCotisations)
                {
                    DUCSEvaluationContext context = new DUCSEvaluationContext(ligne.Etablissement, debPeriode, finPeriode,
                                                                                ligne.MontantMonetaire1, ligne.MontantMonetaire2, ligne.PourcentageCotisation);
                    ICodeDUCS codeDeclaration = null;
                    string code = ligne.CodeDUCS.GetCodeDeclaration(context);
                    // A null answer or the same code leaves the line's code untouched.
                    if (code != null && ligne.CodeDUCSFinal.CompareTo(code) != 0)
                    {
                        ligne.CodeDUCSFinal = code;
                        ligne.EtatChargeRubrique.CodeDUCS = code;
                        // Regularisations get their marker back on the new code: a substitute X
                        // becomes 'X REG -A' when annulled and 'X REG -M' otherwise.
                        if (ligne.EtatChargeRubrique.Regularisation)
                        {
                            ligne.EtatChargeRubrique.CodeDUCS = ligne.EtatChargeRubrique.CodeDUCS + " REG -";
                            if (ligne.EtatChargeRubrique.AnnulationRegularisation)
                            {
                                ligne.EtatChargeRubrique.CodeDUCS = ligne.EtatChargeRubrique.CodeDUCS + "A";
                            }
                            else
                            {
                                ligne.EtatChargeRubrique.CodeDUCS = ligne.EtatChargeRubrique.CodeDUCS + "M";
                            }
                        }
                        // The substitute code object is looked up by key; when it is missing, the
                        // label and format are left as they were.
                        codeDeclaration = ligne.Etablissement.MainManager.DeclarationDUCSManager.GetCodeDUCSBySK(code);
                        if (codeDeclaration != null)
                        {

                            ligne.EtatChargeRubrique.LibelleCodeDUCS = codeDeclaration.Libelle;
                            // Formats are compared by instance id; only a change of format resets
                            // and recomputes the amounts.
                            if (ligne.CodeDUCS.FormatCodeDUCS.InstanceId.CompareTo(codeDeclaration.FormatCodeDUCS.InstanceId) != 0)
                            {
                                ligne.MontantMonetaire1 = 0;
                                ligne.MontantMonetaire2 = 0;
                                ligne.PourcentageCotisation = 0;
                                // Merged lines are rebuilt from their saved originals, adding each
                                // one's charge-state figures; an unmerged line is rebuilt from its
                                // own charge state.
                                if (ligne.ListeCotisationsDUCSOrigine != null)
                                {
                                    foreach (LigneCotisationDUCS ligneOrigine in ligne.ListeCotisationsDUCSOrigine)
                                    {
                                        DUCSHelper.TraiteListeCotisations.CalculInfosCoplat(
                                            ligne,
                                            ligneOrigine.SuffixeDUCS, codeDeclaration.FormatCodeDUCS,
                                            ligneOrigine.EtatChargeRubrique.Base,
                                            ligneOrigine.EtatChargeRubrique.MontantPatronal,
                                            ligneOrigine.EtatChargeRubrique.MontantSalarial,
                                            ligneOrigine.EtatChargeRubrique.TauxPatronal,
                                            ligneOrigine.EtatChargeRubrique.TauxSalarial);
                                    }
                                }
                                else
                                {
                                    DUCSHelper.TraiteListeCotisations.CalculInfosCoplat(
                                            ligne,
                                            ligne.SuffixeDUCS, codeDeclaration.FormatCodeDUCS,
                                            ligne.EtatChargeRubrique.Base,
                                            ligne.EtatChargeRubrique.MontantPatronal,
                                            ligne.EtatChargeRubrique.MontantSalarial,
                                            ligne.EtatChargeRubrique.TauxPatronal,
                                            ligne.EtatChargeRubrique.TauxSalarial);
                                }
                            }
                        }
                    }

                    // A second context is built because the amounts may have just been recomputed.
                    DUCSEvaluationContext context2 = new DUCSEvaluationContext(ligne.Etablissement, debPeriode, finPeriode,
                                                                                ligne.MontantMonetaire1, ligne.MontantMonetaire2, ligne.PourcentageCotisation);
                    string qualifiant = null;
                    // Each qualifier is overwritten only when the code object returns a non-null
                    // value.
                    if (codeDeclaration != null)
                    {
                        qualifiant = codeDeclaration.GetQualifiantSubstitutionMontant(context2);
                        if (qualifiant != null)
                        {
                            ligne.QualifiantMontantMonetaire1 = qualifiant;
                        }
                        qualifiant = codeDeclaration.GetQualifiantSubstitutionMontant2(context2);
                        if (qualifiant != null)
                        {
                            ligne.QualifiantMontantMonetaire2 = qualifiant;
                        }
                    }
                    else
                    {
                        qualifiant = ligne.CodeDUCS.GetQualifiantSubstitutionMontant(context2);
                        if (qualifiant != null)
                        {
                            ligne.QualifiantMontantMonetaire1 = qualifiant;
                        }
                        qualifiant = ligne.CodeDUCS.GetQualifiantSubstitutionMontant2(context2);
                        if (qualifiant != null)
                        {
                            ligne.QualifiantMontantMonetaire2 = qualifiant;
                        }
                    }
                }
                return listCotisations;
            }

            private ICodeDUCSRetraiteChangementValeur ChangementTauxRetraiteDansPeriode(IPaieMainManager mainManager,
                                                                                        string codeDUCS,
                                                                                        UbiDate dateDebut,
                                                                                        UbiDate dateFin)
            {
                // Returns the first retirement rate-change record for this code whose date lies
                // within the payslip dates, bounds included; every call reloads all records from
                // the manager. An empty code gives null.
                ICodeDUCSRetraiteChangementValeur codeChangementTaux = null;
                if (!String.IsNullOrEmpty(codeDUCS))
                {
                    UbiList<ICodeDUCSRetraiteChangementValeur> valeurs = mainManager.DeclarationDUCSManager.GetAllCodeDUCSRetraiteChangementValeurs();
                    foreach (ICodeDUCSRetraiteChangementValeur code in valeurs)
                    {
                        if (code.CodeDUCS == codeDUCS && code.Date.CompareTo(dateDebut) >= 0 && code.Date.CompareTo(dateFin) <= 0)
                        {
                            codeChangementTaux = code;
                            break;
                        }
                    }
                }
                return codeChangementTaux;
            }

            private void MajDateReferenceSiChangementTaux(ListLigneCotisationDUCS listeCotisations, UbiDate debPeriode, UbiDate finPeriode)
            {
                // Marks retirement lines affected by a rate change. Forward pass: a line whose
                // payslip contains a change date gets that date, later lines of the same code
                // whose payslip spans the remembered date get it too, and a new code clears the
                // memory. Backward pass: undated lines sorted before a dated line of the same code
                // get the period's start date. Example: code K on month 1 with no change and month
                // 2 with a change: month 2 gets the change date, month 1 the period start.
                UbiDate dateChangementTaux = null;
                string AncienCodeDUCS = String.Empty;
                // The sort by final code, then payslip end date, puts each code's payslips in date
                // order, which both passes rely on.
                listeCotisations.Sort(CompareRubriqueCodeDucsDateBulletin);
                foreach (LigneCotisationDUCS cotisation in listeCotisations)
                {
                    // Looked up for every line, so each payslip is checked against the change
                    // records on its own.
                    ICodeDUCSRetraiteChangementValeur codeChangementTaux =
                        this.ChangementTauxRetraiteDansPeriode(cotisation.Bulletin.MainManager, cotisation.CodeDUCSFinal,
                                                                cotisation.Bulletin.DateDebut, cotisation.Bulletin.DateFin);

                    // le changement est intervenu dans le bulletin précédent okk pour TOUTES les lignes
                    //
                    if (dateChangementTaux != null && AncienCodeDUCS != String.Empty)
                    {
                        // A different code ends the run, so the remembered date never leaks into
                        // another code.
                        if (cotisation.CodeDUCSFinal.CompareTo(AncienCodeDUCS) == 0)
                        {
                            if (cotisation.Bulletin.DateDebut.CompareTo(dateChangementTaux) <= 0
                                && cotisation.Bulletin.DateFin.CompareTo(dateChangementTaux) >= 0)
                            {
                                cotisation.DateReference = OutilsDUCS.FaitDate(dateChangementTaux);
                            }
                        }
                        else
                        {
                            AncienCodeDUCS = String.Empty;
                            dateChangementTaux = null;
                        }
                    }
                    if (codeChangementTaux != null)
                    {
                        dateChangementTaux = codeChangementTaux.Date;
                        AncienCodeDUCS = cotisation.CodeDUCSFinal;
                        cotisation.DateReference = OutilsDUCS.FaitDate(dateChangementTaux);
                    }
                }
                // Backward pass: AncienCodeDUCS holds the code of the latest dated line seen while
                // walking back.
                dateChangementTaux = null;
                AncienCodeDUCS = String.Empty;
                LigneCotisationDUCS cotisationActuelle = null;
                for (int i = listeCotisations.Count - 1; i >= 0; i--)
                {
                    cotisationActuelle = listeCotisations[i];
                    if (cotisationActuelle != null)
                    {
                        // A dated line starts or continues a run for its code.
                        if (!String.IsNullOrEmpty(cotisationActuelle.DateReference))
                        {
                            AncienCodeDUCS = cotisationActuelle.CodeDUCSFinal;
                        }
                        else if (!String.IsNullOrEmpty(AncienCodeDUCS) && AncienCodeDUCS.CompareTo(cotisationActuelle.CodeDUCSFinal) == 0)
                        {
                            if (String.IsNullOrEmpty(cotisationActuelle.DateReference))
                            {
                                cotisationActuelle.DateReference = OutilsDUCS.FaitDate(debPeriode);
                            }
                        }
                        else if (AncienCodeDUCS.CompareTo(cotisationActuelle.CodeDUCSFinal) != 0)
                        {
                            AncienCodeDUCS = String.Empty;
                        }
                    }
                }
            }

            /// <summary>
            /// Tri et cumul des lignes de cotisations.<br/>
            /// </summary>
            /// <remarks>Chaque méthode de tri réalise un cumul spécifique.
            ///  </remarks>
            public ListLigneCotisationDUCS TriEtCumulCotisationsDUCS(UbiDate debPeriode, UbiDate finPeriode, IPaieMainManager mainManager)
            {
                // Each step needs the sort just before it, because every merge only joins
                // neighbouring lines: sort by payslip, then code and rate, and merge within a
                // payslip; for retirement, set rate-change dates; merge regularisation lines by
                // rate; merge by base; merge all lines by rate; apply code substitution for
                // URSSAF; sort with CompareTo; and for generation, merge once more and drop zero
                // lines. The list it is called on is only sorted, so callers must use the returned
                // list.
                ListLigneCotisationDUCS newList = this;
                if (newList.Count > 0)
                {
                    this.Sort(CompareRubriqueCodeDucsTauxBulletin);
                    // Retirement lines add their declared amounts within a payslip; URSSAF lines
                    // keep the first non-zero value instead.
                    newList = FusionneRubriquesDUCSParBulletin(this, MessageDUCS == MessageDucsCahier.DadsURetraite);
                    if (MessageDUCS == MessageDucsCahier.DadsURetraite)
                    {
                        MajDateReferenceSiChangementTaux(newList, debPeriode, finPeriode);
                    }
                    newList.Sort(CompareRubriqueCodeDucsTaux);
                    // With regularisationOnly true, ordinary lines pass through untouched and only
                    // regularisation lines are joined.
                    newList = newList.CumulRubriquesDUCSTaux(true);
                    newList.Sort(CompareRubriqueCodeDucsBase);
                    newList = CumulRubriquesDUCSBase(newList);
                    newList.Sort(CompareRubriqueCodeDucsTaux);
                    newList = newList.CumulRubriquesDUCSTaux(false);
                    // Only URSSAF lists ask for substitute codes; retirement lines keep their
                    // retirement codes.
                    if (this.MessageDUCS == MessageDucsCahier.RecapituCotisationsOrdre)
                    {
                        newList = AppliqueCodeSubstitution(newList, debPeriode, finPeriode);
                    }
                    newList.Sort();
                    // The final merge and zero removal run only in generation; the edition path
                    // does its own rounding and zero removal after this call.
                    if (newList.TypeTrt == TypeTraitementDUCS.Generation)
                    {
                        newList = CumulFinalRubriques(newList);
                        newList = DUCSHelper.TraiteListeCotisations.ElimineLignesCotisationsAZero(newList, mainManager,
                            TypeTraitementDUCS.Generation);
                    }
                    this.EnleveCaractereCodeDucsRegularisation();
                }
                return newList;
            }

            private bool EstCotisationTaxeTransport(LigneCotisationDUCS cotisation)
            {
                // Transport tax lines are code 900 with an INSEE commune and additional ones code
                // 901; a line without a commune counts as an ordinary contribution even with one
                // of those codes.
                if (!String.IsNullOrEmpty(cotisation.CodeINSEECommune) && cotisation.CodeDUCS.Code.CompareTo("900") == 0)
                {
                    return true;
                }
                return false;
            }

            private bool EstCotisationTaxeAdditionnelleTransport(LigneCotisationDUCS cotisation)
            {
                if (!String.IsNullOrEmpty(cotisation.CodeINSEECommune) && cotisation.CodeDUCS.Code.CompareTo("901") == 0)
                {
                    return true;
                }
                return false;
            }

            public ListLigneCotisationDUCS GetCotisationsTaxeTransport()
            {
                // The three Get... lists hold the same line objects and together split the source:
                // each line goes to exactly one of them.
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(this.Declaration, this.TypeTrt, this.MessageDUCS);
                foreach (LigneCotisationDUCS cotisation in this)
                {
                    if (this.EstCotisationTaxeTransport(cotisation))
                    {
                        newList.Add(cotisation);
                    }
                }
                return newList;
            }

            public ListLigneCotisationDUCS GetCotisationsTaxeAdditionnelleTransport()
            {
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(this.Declaration, this.TypeTrt, this.MessageDUCS);
                foreach (LigneCotisationDUCS cotisation in this)
                {
                    if (this.EstCotisationTaxeAdditionnelleTransport(cotisation))
                    {
                        newList.Add(cotisation);
                    }
                }
                return newList;
            }

            public ListLigneCotisationDUCS GetCotisationsSeules()
            {
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(Declaration, this.TypeTrt, this.MessageDUCS);
                foreach (LigneCotisationDUCS cotisation in this)
                {
                    if (!this.EstCotisationTaxeTransport(cotisation) &&
                        !this.EstCotisationTaxeAdditionnelleTransport(cotisation))
                    {
                        newList.Add(cotisation);
                    }
                }
                return newList;
            }

            /// <summary>
            /// Fusionne les cotisations d'un même bulletin.
            /// </summary>
            /// <param name="listLigneCotisation">Liste des cotisations à fusionner.</param>
            /// <returns>La liste des cotisations cumulées sur le même bulletin.</returns>
            public ListLigneCotisationDUCS FusionneRubriquesDUCSParBulletin(
                ListLigneCotisationDUCS listLigneCotisation, bool sommeMontantGeneration)
            {
                // Walks a list sorted by payslip, then code and rate, and merges consecutive lines
                // with the same payslip, code and AT rate into the first of them. The code
                // compared is the charge-state code, suffixes included, in edition and the DUCS
                // code in generation. Regularisation lines pass through unmerged and do not break
                // a run. Charge-state amounts and the global rate are always added.
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(this.Declaration, this.TypeTrt, this.MessageDUCS);
                Guid idBulletin = System.Guid.Empty;
                string codeDUCS = String.Empty;
                decimal taux = 0;
                LigneCotisationDUCS ligneDest = null;
                string codeDUCSFinal = string.Empty;
                bool isFirst = true;
                string codeDUCSIi = String.Empty;
                if (newList != null)
                {
                    foreach (LigneCotisationDUCS ligneSrc in listLigneCotisation)
                    {
                        // pour les regularisations on ne fait pas de cumul
                        //
                        if (ligneSrc.EtatChargeRubrique.Regularisation)
                        {
                            // A regularisation line is copied as is and the current run continues
                            // past it.
                            newList.Add(ligneSrc);
                            continue;
                        }
                        if (isFirst)
                        {
                            ligneDest = ligneSrc;
                            idBulletin = ligneDest.Bulletin.InstanceId;
                            taux = ligneDest.TauxATSalarie;
                            // Edition keys on the charge-state code with its suffixes, generation
                            // on the DUCS code; both fall back to the final code when the first is
                            // missing.
                            if (TypeTrt == TypeTraitementDUCS.Edition)
                            {
                                if (ligneDest.EtatChargeRubrique.CodeDUCS != null)
                                {
                                    codeDUCS = ligneDest.EtatChargeRubrique.CodeDUCS;
                                }
                                else
                                {
                                    codeDUCS = ligneDest.CodeDUCSFinal;
                                }
                            }
                            else
                            {
                                if (ligneDest.CodeDUCS != null)
                                {
                                    codeDUCS = ligneDest.CodeDUCS.Code;
                                }
                                else
                                {
                                    codeDUCS = ligneDest.CodeDUCSFinal;
                                }
                            }
                            isFirst = false;
                        }
                        else
                        {
                            // The generation key of the incoming line, computed the same way as
                            // for the first line.
                            if (ligneSrc.CodeDUCS != null)
                            {
                                codeDUCSIi = ligneSrc.CodeDUCS.Code;
                            }
                            else
                            {
                                codeDUCSIi = ligneSrc.CodeDUCSFinal;
                            }
                            if (idBulletin == ligneSrc.Bulletin.InstanceId)
                            {
                                if ((TypeTrt == TypeTraitementDUCS.Edition && (codeDUCS == ligneSrc.EtatChargeRubrique.CodeDUCS))
                                       || (TypeTrt == TypeTraitementDUCS.Generation && (codeDUCS == codeDUCSIi)))
                                {
                                    if (taux == ligneSrc.TauxATSalarie)
                                    {
                                        // Retirement lists sum the first amount and the
                                        // percentage; URSSAF lists keep the first non-zero value.
                                        // Example: two lines of one payslip with 40 and 60:
                                        // summing gives 100, keeping gives 40. The second amount
                                        // keeps its first non-zero value either way.
                                        if (sommeMontantGeneration)
                                        {
                                            ligneDest.MontantMonetaire1 += ligneSrc.MontantMonetaire1;
                                            if (ligneDest.MontantMonetaire2 == 0)
                                            {
                                                ligneDest.MontantMonetaire2 = ligneSrc.MontantMonetaire2;
                                            }
                                            ligneDest.PourcentageCotisation += ligneSrc.PourcentageCotisation;
                                        }
                                        else
                                        {
                                            if (ligneDest.MontantMonetaire1 == 0)
                                            {
                                                ligneDest.MontantMonetaire1 = ligneSrc.MontantMonetaire1;
                                            }
                                            if (ligneDest.MontantMonetaire2 == 0)
                                            {
                                                ligneDest.MontantMonetaire2 = ligneSrc.MontantMonetaire2;
                                            }
                                            if (ligneDest.PourcentageCotisation == 0)
                                            {
                                                ligneDest.PourcentageCotisation = ligneSrc.PourcentageCotisation;
                                            }
                                        }

                                        ligneDest.EtatChargeRubrique.MontantPatronal +=
                                            ligneSrc.EtatChargeRubrique.MontantPatronal;
                                        ligneDest.EtatChargeRubrique.MontantSalarial +=
                                            ligneSrc.EtatChargeRubrique.MontantSalarial;
                                        ligneDest.EtatChargeRubrique.MontantGlobal +=
                                            ligneSrc.EtatChargeRubrique.MontantGlobal;
                                        ligneDest.EtatChargeRubrique.TauxGlobal +=
                                            ligneSrc.EtatChargeRubrique.TauxGlobal;
                                        // The source's originals are kept on the destination
                                        // before the source is dropped from the result.
                                        ligneDest.FusionneListCotisationsOrigine(ligneSrc);
                                        continue;
                                    }
                                }
                            }
                            // A differing line closes the run and starts a new one; the edition
                            // key is taken from the charge state and the generation key from the
                            // value computed above.
                            newList.Add(ligneDest);
                            ligneDest = ligneSrc;
                            idBulletin = ligneDest.Bulletin.InstanceId;
                            taux = ligneDest.TauxATSalarie;
                            if (TypeTrt == TypeTraitementDUCS.Edition)
                            {
                                codeDUCS = ligneDest.EtatChargeRubrique.CodeDUCS;
                            }
                            else
                            {
                                codeDUCS = codeDUCSIi;
                            }
                        }
                    }
                    // Flushes the last run; an empty list, or one holding only regularisations,
                    // adds nothing here.
                    if (listLigneCotisation.Count > 0 && ligneDest != null)
                    {
                        newList.Add(ligneDest);
                    }
                }
                return newList;
            }

            private void UpdateQualifiantMontant(LigneCotisationDUCS ligne)
            {
                // Retirement qualifiers come in pairs, one used for a non-negative amount and one
                // for a negative amount. After a merge may have changed a sign, each amount's
                // qualifier is switched to the member matching its sign; URSSAF lines are left
                // alone. Example: 942 with an amount going from 30 to -10 becomes 952.
                if (ligne.Organisme.TypeOrganisme != TypeOrganismeEnum.Urssaf)
                {
                    if (ligne.MontantMonetaire1 >= 0)
                    {
                        if (ligne.QualifiantMontantMonetaire1 == "952")
                        {
                            ligne.QualifiantMontantMonetaire1 = "942";
                        }
                        if (ligne.QualifiantMontantMonetaire1 == "950")
                        {
                            ligne.QualifiantMontantMonetaire1 = "940";
                        }
                        if (ligne.QualifiantMontantMonetaire1 == "958")
                        {
                            ligne.QualifiantMontantMonetaire1 = "948";
                        }
                    }
                    else
                    {
                        if (ligne.QualifiantMontantMonetaire1 == "942")
                        {
                            ligne.QualifiantMontantMonetaire1 = "952";
                        }
                        if (ligne.QualifiantMontantMonetaire1 == "940")
                        {
                            ligne.QualifiantMontantMonetaire1 = "950";
                        }
                        if (ligne.QualifiantMontantMonetaire1 == "948")
                        {
                            ligne.QualifiantMontantMonetaire1 = "958";
                        }
                    }
                    // The second amount follows the same pairs independently of the first.
                    if (ligne.MontantMonetaire2 >= 0)
                    {
                        if (ligne.QualifiantMontantMonetaire2 == "952")
                        {
                            ligne.QualifiantMontantMonetaire2 = "942";
                        }
                        if (ligne.QualifiantMontantMonetaire2 == "950")
                        {
                            ligne.QualifiantMontantMonetaire2 = "940";
                        }
                        if (ligne.QualifiantMontantMonetaire2 == "958")
                        {
                            ligne.QualifiantMontantMonetaire2 = "948";
                        }
                    }
                    else
                    {
                        if (ligne.QualifiantMontantMonetaire2 == "942")
                        {
                            ligne.QualifiantMontantMonetaire2 = "952";
                        }
                        if (ligne.QualifiantMontantMonetaire2 == "940")
                        {
                            ligne.QualifiantMontantMonetaire2 = "950";
                        }
                        if (ligne.QualifiantMontantMonetaire2 == "948")
                        {
                            ligne.QualifiantMontantMonetaire2 = "958";
                        }
                    }
                }
            }

            /// <summary>
            /// Procédure de cumul en fonction des bases des cotisations DUCS.
            /// </summary>
            /// <param name="listLigneDUCS">Liste des cotisations.</param>
            /// <returns>La liste des cotisations cumulées.</returns>
            public ListLigneCotisationDUCS CumulRubriquesDUCSBase(ListLigneCotisationDUCS listLigneDUCS)
            {
                // Merges consecutive lines sorted by CompareRubriqueCodeDucsBase that share
                // establishment, code and reference date and, in edition, the same base. URSSAF
                // compares charge-state codes and, for formats A to D, also the AT rate; an URSSAF
                // line whose format is null never merges. Retirement compares final codes. Merged
                // lines add amounts and rates, update qualifiers, and pool employees and
                // originals.
                bool found = false;
                decimal base1 = 0;
                bool autreBulletin = false;
                string AnciennePeriodePaieDucs = String.Empty;
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(this.Declaration, TypeTrt, MessageDUCS);
                LigneCotisationDUCS ligneDest = null;

                foreach (LigneCotisationDUCS ligneSrc in listLigneDUCS)
                {
                    found = false;

                    // The first line starts the first run and fixes the base the next lines are
                    // compared with.
                    if (ligneDest == null)
                    {
                        ligneDest = ligneSrc;
                        base1 = ligneDest.EtatChargeRubrique.Base;
                        AnciennePeriodePaieDucs = ligneDest.DateReference;
                    }
                    else
                    {
                        // Lines from different payslips of the same key add their bases; lines of
                        // one payslip keep the first base.
                        if (ligneSrc.Bulletin.InstanceId.CompareTo(ligneDest.Bulletin.InstanceId) != 0)
                        {
                            autreBulletin = true;
                        }
                        else
                        {
                            autreBulletin = false;
                        }

                        if (ligneDest.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                        {
                            if (ligneDest.Etablissement.InstanceId.CompareTo(ligneSrc.Etablissement.InstanceId) == 0
                            && ligneDest.EtatChargeRubrique.CodeDUCS.CompareTo(ligneSrc.EtatChargeRubrique.CodeDUCS) == 0
                            && (TypeTrt == TypeTraitementDUCS.Generation || base1.CompareTo(ligneSrc.EtatChargeRubrique.Base) == 0)
                            && (ligneDest.DateReference == ligneSrc.DateReference))
                            {
                                // A null format leaves found false, so the line starts a new run.
                                if (ligneSrc.CodeDUCS.FormatCodeDUCS != null)
                                {
                                    string code = ligneSrc.CodeDUCS.FormatCodeDUCS.Code;
                                    if (code == CodeFormatDUCSA
                                    || code == CodeFormatDUCSB
                                    || code == CodeFormatDUCSC
                                    || code == CodeFormatDUCSD)
                                    {
                                        if (ligneDest.TauxATSalarie.CompareTo(ligneSrc.TauxATSalarie) == 0)
                                        {
                                            found = true;
                                        }
                                        else
                                        {
                                            found = false;
                                        }
                                    }
                                    else
                                    {
                                        found = true;
                                    }
                                }
                            } // fin du if (URSSAF) Le cas où le code DUCS a un format contenant A,B,C,D inclu dans les lignes impactées par le chgt de taux (parts Ouvrières)
                        }
                        else
                        {
                            if (ligneDest.Etablissement.InstanceId.CompareTo(ligneSrc.Etablissement.InstanceId) == 0
                            && ligneDest.CodeDUCSFinal.CompareTo(ligneSrc.CodeDUCSFinal) == 0
                            && (ligneDest.DateReference == ligneSrc.DateReference))
                            {
                                if (TypeTrt == TypeTraitementDUCS.Generation || base1.CompareTo(ligneSrc.EtatChargeRubrique.Base) == 0)
                                {
                                    found = true;
                                }
                            }
                        }

                        // A non-matching line closes the run and its base becomes the new
                        // comparison value.
                        if (!found)
                        {
                            newList.Add(ligneDest);
                            ligneDest = ligneSrc;
                            base1 = ligneDest.EtatChargeRubrique.Base;
                        }
                        else
                        {
                            ligneDest.MontantMonetaire1 += ligneSrc.MontantMonetaire1;
                            ligneDest.MontantMonetaire2 += ligneSrc.MontantMonetaire2;
                            // The sum may have changed sign, so the retirement qualifiers are
                            // brought back in line.
                            UpdateQualifiantMontant(ligneDest);
                            if (ligneDest.PourcentageCotisation == 0)
                            {
                                ligneDest.PourcentageCotisation = ligneSrc.PourcentageCotisation;
                            }

                            // Regularisation lines also add their global rate; otherwise, lines
                            // from another payslip add their base and quantity, while lines of one
                            // payslip keep the first base.
                            if ((ligneDest.EtatChargeRubrique.Regularisation == true))
                            {
                                ligneDest.EtatChargeRubrique.TauxGlobal += ligneSrc.EtatChargeRubrique.TauxGlobal;
                            }
                            else if (autreBulletin)
                            {
                                ligneDest.EtatChargeRubrique.Base = ligneDest.EtatChargeRubrique.Base + ligneSrc.EtatChargeRubrique.Base;
                                // QuantiteAssocie2 is text: both values are parsed, added and
                                // written back through Int16, so '3' and '2' give '5' and a total
                                // beyond 32767 throws.
                                decimal quantite1 = Convert.ToDecimal(ligneDest.QuantiteAssocie2);
                                decimal quantite2 = Convert.ToDecimal(ligneSrc.QuantiteAssocie2);
                                ligneDest.QuantiteAssocie2 = Convert.ToInt16(quantite1 + quantite2).ToString();
                            }
                            // Patronal and salary rates are added here, unlike the rate merge,
                            // which keeps the first rates.
                            ligneDest.EtatChargeRubrique.TauxPatronal += ligneSrc.EtatChargeRubrique.TauxPatronal;
                            ligneDest.EtatChargeRubrique.TauxSalarial += ligneSrc.EtatChargeRubrique.TauxSalarial;
                            ligneDest.EtatChargeRubrique.MontantGlobal += ligneSrc.EtatChargeRubrique.MontantGlobal;
                            ligneDest.EtatChargeRubrique.MontantPatronal += ligneSrc.EtatChargeRubrique.MontantPatronal;
                            ligneDest.EtatChargeRubrique.MontantSalarial += ligneSrc.EtatChargeRubrique.MontantSalarial;
                            ligneDest.UpdateListeSalarie(ligneSrc);
                            ligneDest.FusionneListCotisationsOrigine(ligneSrc);
                        } // fin du iIf !Found
                    } // fin el - else of if (ligneDest == null)
                } // fin du foreach
                // Flushes the last run; an empty input returns an empty list.
                if (ligneDest != null)
                {
                    newList.Add(ligneDest);
                }
                return newList;
            }

            public ListLigneCotisationDUCS CumulRubriquesDUCSTaux(bool regularisationOnly)
            {
                // Merges consecutive lines sorted by CompareRubriqueCodeDucsTaux. With
                // regularisationOnly true, ordinary lines are copied through and only
                // regularisation lines merge. URSSAF requires the same establishment and
                // charge-state code, plus the same global rate in edition or the same reference
                // date in generation; retirement always requires the same reference date and
                // compares rates only in edition. Merged lines add base, amounts and employees;
                // rates are not added.
                bool found = false;
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(this.Declaration, TypeTrt, MessageDUCS);
                decimal taux = 0;
                LigneCotisationDUCS ligneDest = null;
                foreach (LigneCotisationDUCS ligneSrc in this)
                {
                    found = false;
                    // Ordinary lines skip the merge entirely in the regularisation-only pass.
                    if (regularisationOnly && !ligneSrc.EtatChargeRubrique.Regularisation)
                    {
                        newList.Add(ligneSrc);
                    }
                    else if (ligneDest == null)
                    {
                        ligneDest = ligneSrc;
                        taux = ligneSrc.EtatChargeRubrique.TauxGlobal;
                    }
                    else
                    {
                        // Formats A to D additionally require the same AT rate, as in the base
                        // merge.
                        if (ligneDest.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                        {
                            if (ligneDest.Etablissement.InstanceId.CompareTo(ligneSrc.Etablissement.InstanceId) == 0
                            && ligneDest.EtatChargeRubrique.CodeDUCS.CompareTo(ligneSrc.EtatChargeRubrique.CodeDUCS) == 0
                            && (TypeTrt == TypeTraitementDUCS.Generation || taux.CompareTo(ligneSrc.EtatChargeRubrique.TauxGlobal) == 0)
                                && (TypeTrt == TypeTraitementDUCS.Edition || ligneDest.DateReference == ligneSrc.DateReference))
                            {
                                string code = ligneSrc.CodeDUCS.FormatCodeDUCS.Code;
                                if (code == CodeFormatDUCSA
                                || code == CodeFormatDUCSB
                                || code == CodeFormatDUCSC
                                || code == CodeFormatDUCSD)
                                {
                                    if (ligneDest.TauxATSalarie.CompareTo(ligneSrc.TauxATSalarie) == 0)
                                    {
                                        found = true;
                                    }
                                    else
                                    {
                                        found = false;
                                    }
                                }
                                else
                                {
                                    found = true;
                                }
                            } // fin du if (URSSAF) Le cas où le code DUCS a un format contenant A,B,C,D inclu dans les lignes impactées par le chgt de taux (parts Ouvrières)
                        }
                        else
                        {
                            if (ligneDest.Etablissement.InstanceId.CompareTo(ligneSrc.Etablissement.InstanceId) == 0
                            && ligneDest.CodeDUCSFinal.CompareTo(ligneSrc.CodeDUCSFinal) == 0
                            && ligneDest.DateReference == ligneSrc.DateReference)
                            {
                                if (TypeTrt == TypeTraitementDUCS.Generation || taux.CompareTo(ligneSrc.EtatChargeRubrique.TauxGlobal) == 0)
                                {
                                    found = true;
                                }
                            }
                        }
                        // si Found == false, ce sont des dates d'arrêté différentes, des taux AT différents, des codes
                        // DUCS différents ou des codes ordres différents
                        //
                        if (!found)
                        {
                            // Closing a run: the incoming line becomes the new destination and its
                            // global rate the new comparison value.
                            newList.Add(ligneDest);
                            ligneDest = ligneSrc;
                            taux = ligneSrc.EtatChargeRubrique.TauxGlobal;
                        }
                        else
                        {
                            // The percentage keeps its first non-zero value while amounts and base
                            // are summed.
                            if (ligneDest.PourcentageCotisation == 0)
                            {
                                ligneDest.PourcentageCotisation = ligneSrc.PourcentageCotisation;
                            }
                            ligneDest.MontantMonetaire1 += ligneSrc.MontantMonetaire1;
                            ligneDest.MontantMonetaire2 += ligneSrc.MontantMonetaire2;
                            UpdateQualifiantMontant(ligneDest);
                            ligneDest.EtatChargeRubrique.Base += ligneSrc.EtatChargeRubrique.Base;
                            ligneDest.EtatChargeRubrique.MontantGlobal += ligneSrc.EtatChargeRubrique.MontantGlobal;
                            ligneDest.EtatChargeRubrique.MontantSalarial += ligneSrc.EtatChargeRubrique.MontantSalarial;
                            ligneDest.EtatChargeRubrique.MontantPatronal += ligneSrc.EtatChargeRubrique.MontantPatronal;
                            ligneDest.UpdateListeSalarie(ligneSrc);
                            ligneDest.FusionneListCotisationsOrigine(ligneSrc);
                        }
                    }
                }
                if (ligneDest != null)
                {
                    newList.Add(ligneDest);
                }
                return newList;
            }

            public ListLigneCotisationDUCS CumulFinalRubriques(ListLigneCotisationDUCS lignesCotisations)
            {
                // Last generation merge, on the CompareTo order. URSSAF lines with the same
                // establishment, charge-state code and date merge unless their format is A to D,
                // which are never joined here. Retirement lines merge on establishment, date and
                // final code. Merged lines add base, amounts and employees, and their global rate
                // is set to 0.
                bool found = false;
                ListLigneCotisationDUCS newList =
                    new ListLigneCotisationDUCS(this.Declaration, TypeTrt, MessageDUCS);
                LigneCotisationDUCS ligneDest = null;
                foreach (LigneCotisationDUCS ligneSrc in lignesCotisations)
                {
                    found = false;
                    if (ligneDest == null)
                    {
                        ligneDest = ligneSrc;
                    }
                    else
                    {
                        if (ligneDest.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                        {
                            if (ligneDest.Etablissement.InstanceId.CompareTo(ligneSrc.Etablissement.InstanceId) == 0
                            && ligneDest.EtatChargeRubrique.CodeDUCS.CompareTo(ligneSrc.EtatChargeRubrique.CodeDUCS) == 0
                            && ligneDest.DateReference == ligneSrc.DateReference)
                            {
                                // Formats A to D stay separate lines, one per group left by the
                                // earlier merges.
                                string code = ligneSrc.CodeDUCS.FormatCodeDUCS.Code;
                                if (code == CodeFormatDUCSA
                                || code == CodeFormatDUCSB
                                || code == CodeFormatDUCSC
                                || code == CodeFormatDUCSD)
                                {
                                    found = false;
                                }
                                else
                                {
                                    found = true;
                                }
                            } // fin du if (URSSAF) Le cas où le code DUCS a un format contenant A,B,C,D inclu dans les lignes impactées par le chgt de taux (parts Ouvrières)
                        }
                        else
                        {
                            if (ligneDest.Etablissement.InstanceId.CompareTo(ligneSrc.Etablissement.InstanceId) == 0
                            && ligneDest.DateReference == ligneSrc.DateReference
                                && ligneDest.CodeDUCSFinal.CompareTo(ligneSrc.CodeDUCSFinal) == 0)
                            {
                                found = true;
                            }
                        }

                        if (!found)
                        {
                            newList.Add(ligneDest);
                            ligneDest = ligneSrc;
                        }
                        else
                        {
                            if (ligneDest.PourcentageCotisation == 0)
                            {
                                ligneDest.PourcentageCotisation = ligneSrc.PourcentageCotisation;
                            }
                            ligneDest.MontantMonetaire1 += ligneSrc.MontantMonetaire1;
                            ligneDest.MontantMonetaire2 += ligneSrc.MontantMonetaire2;
                            ligneDest.EtatChargeRubrique.Base += ligneSrc.EtatChargeRubrique.Base;
                            ligneDest.EtatChargeRubrique.MontantGlobal += ligneSrc.EtatChargeRubrique.MontantGlobal;
                            ligneDest.EtatChargeRubrique.MontantSalarial += ligneSrc.EtatChargeRubrique.MontantSalarial;
                            ligneDest.EtatChargeRubrique.MontantPatronal += ligneSrc.EtatChargeRubrique.MontantPatronal;
                            // Once lines are merged their global rate is zeroed rather than
                            // summed.
                            ligneDest.EtatChargeRubrique.TauxGlobal = 0;
                            ligneDest.UpdateListeSalarie(ligneSrc);
                            ligneDest.FusionneListCotisationsOrigine(ligneSrc);
                        }
                    }
                }
                if (ligneDest != null)
                {
                    newList.Add(ligneDest);
                }
                return newList;
            }

            /// <summary>
            /// Drops the last character of charge-state codes ending in ' REG -A' or ' REG -M':
            /// '123 REG -A' becomes '123 REG -'. It works on the list it is called on.
            /// </summary>
            public void EnleveCaractereCodeDucsRegularisation()
            {
                foreach (LigneCotisationDUCS ligne in this)
                {
                    if (ligne.EtatChargeRubrique.CodeDUCS.EndsWith(" REG -A")
                        || ligne.EtatChargeRubrique.CodeDUCS.EndsWith(" REG -M"))
                    {
                        ligne.EtatChargeRubrique.CodeDUCS = ligne.EtatChargeRubrique.CodeDUCS.Substring(0, ligne.EtatChargeRubrique.CodeDUCS.Length - 1);
                    }
                }
            }

            #region Méthodes de tri

            private int CompareRubriqueCodeDucsBase(LigneCotisationDUCS x, LigneCotisationDUCS y)
            {
                // Sort key for the base merge: establishment id, then code (the charge-state codes
                // when both exist, otherwise the final codes when both exist, otherwise equal),
                // then base and AT rate, and for retirement bodies the reference date when both
                // lines have one. Lines that CumulRubriquesDUCSBase may join therefore end up next
                // to each other.
                int n = 0;

                n = x.Etablissement.InstanceId.CompareTo(y.Etablissement.InstanceId);
                if (n == 0)
                {
                    if (x.EtatChargeRubrique.CodeDUCS != null && y.EtatChargeRubrique.CodeDUCS != null)
                    {
                        n = x.EtatChargeRubrique.CodeDUCS.CompareTo(y.EtatChargeRubrique.CodeDUCS);
                    }
                    else if (x.CodeDUCSFinal != null && y.CodeDUCSFinal != null)
                    {
                        n = x.CodeDUCSFinal.CompareTo(y.CodeDUCSFinal);
                    }
                    if (n == 0)
                    {
                        n = x.EtatChargeRubrique.Base.CompareTo(y.EtatChargeRubrique.Base);
                    }
                    if (n == 0)
                    {
                        n = x.TauxATSalarie.CompareTo(y.TauxATSalarie);
                    }
                    // The body of x alone decides whether the date is compared.
                    if (DUCSHelper.EstOrganismeRetraite(x.Organisme) && n == 0)
                    {
                        if (x.DateReference != null && y.DateReference != null)
                        {
                            n = x.DateReference.CompareTo(y.DateReference);
                        }
                    }
                }
                return n;
            }

            private int CompareRubriqueCodeDucsTaux(LigneCotisationDUCS x, LigneCotisationDUCS y)
            {
                // Sort key for the rate merges: same as the base order but with AT rate and then
                // global rate in place of the base, so lines with equal rates sit together.
                int n = 0;

                n = x.Etablissement.InstanceId.CompareTo(y.Etablissement.InstanceId);
                if (n == 0)
                {
                    if (x.EtatChargeRubrique.CodeDUCS != null && y.EtatChargeRubrique.CodeDUCS != null)
                    {
                        n = x.EtatChargeRubrique.CodeDUCS.CompareTo(y.EtatChargeRubrique.CodeDUCS);
                    }
                    else if (x.CodeDUCSFinal != null && y.CodeDUCSFinal != null)
                    {
                        n = x.CodeDUCSFinal.CompareTo(y.CodeDUCSFinal);
                    }

                    if (n == 0)
                    {
                        n = x.TauxATSalarie.CompareTo(y.TauxATSalarie);
                    }
                    if (n == 0)
                    {
                        n = x.EtatChargeRubrique.TauxGlobal.CompareTo(y.EtatChargeRubrique.TauxGlobal);
                    }
                    if (DUCSHelper.EstOrganismeRetraite(x.Organisme) && n == 0)
                    {
                        if (x.DateReference != null && y.DateReference != null)
                        {
                            n = x.DateReference.CompareTo(y.DateReference);
                        }
                    }
                }
                return n;
            }

            private int CompareRubriqueCodeDucsDateBulletin(LigneCotisationDUCS x, LigneCotisationDUCS y)
            {
                // Sorts by final code, then payslip end date; when either final code is null the
                // lines count as equal. MajDateReferenceSiChangementTaux relies on this to see
                // each code's payslips in date order.
                int n = 0;
                if (x.CodeDUCSFinal != null && y.CodeDUCSFinal != null)
                {
                    n = x.CodeDUCSFinal.CompareTo(y.CodeDUCSFinal);
                    if (n == 0)
                    {
                        n = x.Bulletin.DateFin.CompareTo(y.Bulletin.DateFin);
                    }
                }
                return n;
            }

            private int CompareRubriqueCodeDucsTauxBulletin(LigneCotisationDUCS x, LigneCotisationDUCS y)
            {
                // Payslip id first, in Guid order, then the rate order, so each payslip's lines
                // form one block for FusionneRubriquesDUCSParBulletin.
                int n = x.Bulletin.InstanceId.CompareTo(y.Bulletin.InstanceId);
                if (n == 0)
                {
                    n = CompareRubriqueCodeDucsTaux(x, y);
                }
                return n;
            }

            #endregion // Méthodes de tri

        }
        #endregion // Classes pour les états de charges

        #region Outils DUCS

        /// <summary>
        ///  Classe utilitaire pour les situations historiquées DUCS
        /// </summary>
        public static class OutilsDUCS
        {
            /// <summary>
            /// Formats a date as YYYYMMDD with zero-padded month and day: year Y, month 3, day 5
            /// gives 'Y0305'. A null date gives an empty string, which the merges treat as no
            /// reference date.
            /// </summary>
            public static string FaitDate(UbiDate date)
            {
                string dateDucs = string.Empty;
                if (date != null)
                {
                    dateDucs = date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') + date.Day.ToString().PadLeft(2, '0');
                }
                return dateDucs;
            }

            /// <summary>
            /// Reverse of FaitDate: accepts exactly eight characters read as four of year, two of
            /// month and two of day; any other length, null or a non-numeric part gives null.
            /// </summary>
            public static UbiDate FaitUbiDate(string dateDUCS)
            {
                UbiDate retour = null;
                if (dateDUCS != null && dateDUCS.Length == 8)
                {
                    int annee = 0;
                    int mois = 0;
                    int jour = 0;
                    if (Int32.TryParse(dateDUCS.Substring(0, 4), out annee) && Int32.TryParse(dateDUCS.Substring(4, 2), out mois)
                        && Int32.TryParse(dateDUCS.Substring(6, 2), out jour))
                    {
                        retour = new UbiDate(annee, mois, jour);
                    }
                }
                return retour;
            }
        }

        #endregion // Outils DUCS

        #region Classes internes pour le cumul de la liste des cotisations DUCS

        /// <summary>
        /// Classe interne permettant de mettre à jour le code et le montant en fonction du CodeDUCS.
        /// </summary>
        public static class TraiteListeCotisations
        {
            /// <summary>
            /// Adds to montant each quantity enabled both in the format's suffix and in the
            /// rubrique's: the base once if any of the plain, deplafonnee or plafonnee flags match,
            /// the patronal amount, and the salary amount, with the deplafonne flag enabling both
            /// amounts. A TauxAT match replaces montant by the sum of the two rates. Example: both
            /// flag Base and MontantPatronal, base 2000 and patronal 84: montant grows by 2084.
            /// </summary>
            private static void UpdateInfosSuffixe(ISuffixeFormatCodeDUCS suffixeFormat,
                                                ref decimal montant,
                                                ISuffixeDUCS suffixe,
                                                decimal baseRubrique,
                                                decimal montantPatronal,
                                                decimal montantSalarial,
                                                decimal tauxPatronal,
                                                decimal tauxSalarial)
            {
                if ((suffixeFormat.Base && suffixe.Base) ||
                    (suffixeFormat.BaseDeplafonnee && suffixe.BaseDeplafonnee) ||
                    (suffixeFormat.BasePlafonnee && suffixe.BasePlafonnee))
                {
                    montant = montant + baseRubrique;
                }
                if ((suffixeFormat.MontantPatronal && suffixe.MontantPatronal) ||
                    (suffixeFormat.MtsSalarialPatronalDeplafonnes && suffixe.MtsSalarialPatronalDeplafonnes))
                {
                    montant = montant + montantPatronal;
                }
                if ((suffixeFormat.MontantSalarial && suffixe.MontantSalarial) ||
                    (suffixeFormat.MtsSalarialPatronalDeplafonnes && suffixe.MtsSalarialPatronalDeplafonnes))
                {
                    montant = montant + montantSalarial;
                }
                // Assignment, not addition: after this step a rate target holds only patronal plus
                // salary rate, whatever was added before.
                if (suffixeFormat.TauxAT && suffixe.TauxAT)
                {
                    montant = tauxPatronal + tauxSalarial;
                }
            }

            /// <summary>
            /// Applies the four suffix rules of the code's format to the line's two amounts,
            /// percentage and quantity, each starting from its current value, so repeated calls for
            /// the same line keep accumulating across payslips.
            /// </summary>
            private static void UpdateInfosCoplatUrssaf(LigneCotisationDUCS cotisation,
                                                        IBulletinRubrique bulletinRubrique,
                                                        ISuffixeDUCS suffixe,
                                                        IFormatCodeDUCS format)
            {
                decimal montant1 = cotisation.MontantMonetaire1;
                decimal montant2 = cotisation.MontantMonetaire2;
                decimal pourcentage = cotisation.PourcentageCotisation;
                // The text quantity is parsed here and written back through Int16 at the end.
                decimal quantite2 = Convert.ToDecimal(cotisation.QuantiteAssocie2);

                // New Assiette
                UpdateInfosSuffixe(format.SuffixeMontant, ref montant1, suffixe, bulletinRubrique.Base,
                                bulletinRubrique.MontantPatronal, bulletinRubrique.MontantSalarial,
                                bulletinRubrique.TauxPatronal, bulletinRubrique.TauxSalarial);
                UpdateInfosSuffixe(format.SuffixeMontant2, ref montant2, suffixe, bulletinRubrique.Base,
                                bulletinRubrique.MontantPatronal, bulletinRubrique.MontantSalarial,
                                bulletinRubrique.TauxPatronal, bulletinRubrique.TauxSalarial);
                UpdateInfosSuffixe(format.SuffixePourcentageCotisation, ref pourcentage, suffixe, bulletinRubrique.Base,
                                bulletinRubrique.MontantPatronal, bulletinRubrique.MontantSalarial,
                                bulletinRubrique.TauxPatronal, bulletinRubrique.TauxSalarial);
                UpdateInfosSuffixe(format.SuffixeQuantite2, ref quantite2, suffixe, bulletinRubrique.Base,
                                bulletinRubrique.MontantPatronal, bulletinRubrique.MontantSalarial,
                                bulletinRubrique.TauxPatronal, bulletinRubrique.TauxSalarial);
                cotisation.MontantMonetaire1 = montant1;
                cotisation.MontantMonetaire2 = montant2;
                cotisation.PourcentageCotisation = pourcentage;
                cotisation.QuantiteAssocie2 = System.Convert.ToInt16(quantite2).ToString();
            }

            /// <summary>
            /// Met à jour les infos spécifiques au coplat pour les déclarations retraites
            /// dans une ligne de cotisation DUCS.
            /// </summary>
            /// <param name="cotisation"></param>
            /// <param name="bulletinRubrique"></param>
            private static void UpdateInfosCoplatRetraite(LigneCotisationDUCS cotisation, IBulletinRubrique bulletinRubrique,
                                                            DUCSTablesXML tablesGenerique)
            {
                // Adds the payslip line's patronal plus salary amount to the first amount, reads
                // the rubrique's retirement codes and fills qualifier, type, final code, label,
                // instruction, contract number and institution code. Types 942 and 952 put the
                // contribution amount in the second amount and the employee count in the quantity;
                // other types add the base to the second amount and overwrite the percentage with
                // the sum of the rates.
                string numContrat = string.Empty;
                string numContratMultiples = string.Empty;
                string codeTypeCotisation = string.Empty;
                string assiette = string.Empty;
                string qualifiantLigne = string.Empty;
                string codeInstruction = string.Empty;
                string qualifiantLigneVLU = string.Empty;

                IRubrique rubrique = bulletinRubrique.Rubrique;
                cotisation.MontantMonetaire1 = cotisation.MontantMonetaire1 + bulletinRubrique.MontantPatronal + bulletinRubrique.MontantSalarial;

                ISalariePoste salariePoste = bulletinRubrique.Bulletin.SalariePoste;
                // One call fills all seven retirement codes through ref arguments.
                bulletinRubrique.Rubrique.GetCodesRetraite(bulletinRubrique.Bulletin,
                    ref numContrat, ref numContratMultiples, ref codeTypeCotisation, ref assiette, ref qualifiantLigne, ref codeInstruction,
                    ref qualifiantLigneVLU
                    );

                // mise à jour de la donnée de numéro de contrat
                //
                if (cotisation.QualifiantLigneCotisation == null)
                {
                    // The qualifier is set only on the line's first update, preferring the VLU
                    // value when present.
                    if (!string.IsNullOrEmpty(qualifiantLigneVLU))
                    {
                        cotisation.QualifiantLigneCotisation = qualifiantLigneVLU;
                    }
                    else
                    {
                        cotisation.QualifiantLigneCotisation = qualifiantLigne;
                    }
                }

                if (codeTypeCotisation != null)
                {
                    // Per-line percentage: the last payslip line processed decides it, since it is
                    // overwritten rather than added.
                    if (codeTypeCotisation.CompareTo("952") != 0 && codeTypeCotisation.CompareTo("942") != 0)
                    {
                        //Cas normal (montant sur ligne point)
                        //
                        cotisation.MontantMonetaire2 = cotisation.MontantMonetaire2 + bulletinRubrique.Base;
                        cotisation.PourcentageCotisation = bulletinRubrique.TauxPatronal + bulletinRubrique.TauxSalarial;
                    }
                    else
                    {
                        // Pour les codes 942 et 952, ce n'est pas la base du bulletin rubrique, mais le nombre de salariés
                        // que l'on veut en quantité associée
                        //
                        cotisation.QuantiteAssocie2 = cotisation.NbSalaries.ToString();
                        cotisation.MontantMonetaire2 = cotisation.MontantMonetaire2 + bulletinRubrique.MontantPatronal +
                                                        bulletinRubrique.MontantSalarial;
                        cotisation.PourcentageCotisation = 0;
                    }
                }
                if (assiette != null)
                {
                    cotisation.TypeCotisation = assiette;
                }
                // The final code is always the rubrique's retirement code for this payslip.
                cotisation.CodeDUCSFinal = rubrique.GetCodeDUCSRetraite(bulletinRubrique.Bulletin);
                // The label lookup needs a charge state and the XML table; any error there is
                // swallowed and leaves the label as it was.
                if (!String.IsNullOrEmpty(cotisation.CodeDUCSFinal) && cotisation.EtatChargeRubrique != null && tablesGenerique != null)
                {
                    try
                    {
                        string tmp = String.Empty;
                        string codeAssietteCalculee = String.Empty;
                        // Only the calculated assiette code is kept from this second
                        // GetCodesRetraite call; the shared tmp variable takes the rest.
                        rubrique.GetCodesRetraite(bulletinRubrique.Bulletin, ref tmp, ref tmp, ref tmp, ref codeAssietteCalculee, ref tmp, ref tmp, ref tmp);
                        if (!String.IsNullOrEmpty(codeAssietteCalculee))
                        {
                            cotisation.EtatChargeRubrique.LibelleCodeDUCS = tablesGenerique.GetLibelle(codeAssietteCalculee, DUCSTablesXML.TypeCode.CodeAssiette);
                        }
                    }
                    catch { }
                }
                cotisation.InstructionCodee = codeInstruction;

                // The second amount's qualifier follows its sign: non-negative picks 942, 940 or
                // 948 and negative picks 952, 950 or 958 for the matching pair; other types leave
                // it unchanged.
                bool estCode942 = codeTypeCotisation == "942" || codeTypeCotisation == "952";
                bool estCode940 = codeTypeCotisation == "940" || codeTypeCotisation == "950";
                bool estCode948 = codeTypeCotisation == "948" || codeTypeCotisation == "958";

                if (cotisation.MontantMonetaire2 >= 0)
                {
                    if (estCode942)
                    {
                        cotisation.QualifiantMontantMonetaire2 = "942";
                    }
                    else if (estCode940)
                    {
                        cotisation.QualifiantMontantMonetaire2 = "940";
                    }
                    else if (estCode948)
                    {
                        cotisation.QualifiantMontantMonetaire2 = "948";
                    }
                }
                else
                {
                    if (estCode942)
                    {
                        cotisation.QualifiantMontantMonetaire2 = "952";
                    }
                    else if (estCode940)
                    {
                        cotisation.QualifiantMontantMonetaire2 = "950";
                    }
                    else if (estCode948)
                    {
                        cotisation.QualifiantMontantMonetaire2 = "958";
                    }
                }
                // A multiple-contract number wins over the single one.
                if (!string.IsNullOrEmpty(numContratMultiples))
                {
                    cotisation.NumeroReference1 = numContratMultiples;
                }
                else
                {
                    cotisation.NumeroReference1 = numContrat;
                }
                // The institution code comes from the rubrique's body for this payslip; no body
                // leaves NumeroReference2 untouched.
                IOrganisme organisme = rubrique.GetOrganisme(bulletinRubrique.Bulletin);
                if (organisme != null)
                {
                    cotisation.NumeroReference2 = organisme.CodeInstitutionDUCS;
                }
            }

            /// <summary>
            /// Complete les informations du coplat manquantes.<br/>
            /// </summary>
            /// <param name="cotisation">La nouvelle cotisation</param>
            /// <remarks>Calcule les informations coplat manquantes pour la nouvelle cotisation.<br/>
            /// La classe BulletinRubrique qui contient les informations brutes doit avoir ses valeurs brutes mises à jour<br/>
            /// Les suffixes remplis de la rubrique.<br/>
            /// La base<br/>
            /// Les montants patronaux et salariaux<br/>
            /// La date début de rattachement si besoin, pour gérer les codes de régularisation (droit patronal, DAC,...)</remarks>
            public static void CalculInfosCoplat(
                LigneCotisationDUCS cotisation,
                ISuffixeDUCS suffixe, IFormatCodeDUCS format, decimal baseRubrique, decimal montantPatronal, decimal montantSalarial,
                decimal tauxPatronal, decimal tauxSalarial)
            {
                // Same suffix rules as UpdateInfosCoplatUrssaf but with the figures passed in, so
                // AppliqueCodeSubstitution can rebuild amounts from saved charge-state values
                // under a new format.
                decimal montant1 = cotisation.MontantMonetaire1;
                decimal montant2 = cotisation.MontantMonetaire2;
                decimal pourcentage = cotisation.PourcentageCotisation;
                decimal quantite2 = System.Convert.ToDecimal(cotisation.QuantiteAssocie2);
                // New Assiette
                UpdateInfosSuffixe(format.SuffixeMontant, ref montant1, suffixe, baseRubrique,
                                montantPatronal, montantSalarial, tauxPatronal, tauxSalarial);
                UpdateInfosSuffixe(format.SuffixeMontant2, ref montant2, suffixe, baseRubrique,
                                montantPatronal, montantSalarial, tauxPatronal, tauxSalarial);
                UpdateInfosSuffixe(format.SuffixePourcentageCotisation, ref pourcentage, suffixe, baseRubrique,
                                montantPatronal, montantSalarial, tauxPatronal, tauxSalarial);
                UpdateInfosSuffixe(format.SuffixeQuantite2, ref quantite2, suffixe, baseRubrique,
                                montantPatronal, montantSalarial, tauxPatronal, tauxSalarial);
                cotisation.MontantMonetaire1 = montant1;
                cotisation.MontantMonetaire2 = montant2;
                cotisation.PourcentageCotisation = pourcentage;
                cotisation.QuantiteAssocie2 = System.Convert.ToInt16(quantite2).ToString();
            }

            #region Méthode de resynchronisation

            /// <summary>
            /// Met à jour le cumul de globaux, base etc, de manière à respecter l'algorithme mathématique de cumul en absence de changement de taux.
            /// </summary>
            /// <param name="listLigneCotisationDUCS"></param>
            public static void FaitArrondiLigneCotisations(ListLigneCotisationDUCS listLigneCotisationDUCS, IPaieMainManager mainManager)
            {
                // Rounds base and the three amounts of each charge state to the dossier's Variable
                // scale; rates and the declared amounts are left as they are.
                foreach (LigneCotisationDUCS item in listLigneCotisationDUCS)
                {
                    item.EtatChargeRubrique.Base = PaieOutils.ArrondiDecimales(mainManager,
                                                TypeScaleEnum.Variable, item.EtatChargeRubrique.Base);
                    item.EtatChargeRubrique.MontantPatronal = PaieOutils.ArrondiDecimales(mainManager,
                                                TypeScaleEnum.Variable, item.EtatChargeRubrique.MontantPatronal);
                    item.EtatChargeRubrique.MontantSalarial = PaieOutils.ArrondiDecimales(mainManager,
                                                TypeScaleEnum.Variable, item.EtatChargeRubrique.MontantSalarial);
                    item.EtatChargeRubrique.MontantGlobal = PaieOutils.ArrondiDecimales(mainManager,
                                                TypeScaleEnum.Variable, item.EtatChargeRubrique.MontantGlobal);
                }
            }
            #endregion Méthode de resynchronisation

            #region Méthode d'élimination des lignes à 0

            /// <summary>
            /// Méthode d'élimination des lignes de cotisations avec montant à 0.
            /// </summary>
            /// <param name="listLigneCotisationDUCS">Liste de cotisation</param>
            /// <returns>Une liste sans les lignes de cotisation à 0.</returns>
            public static ListLigneCotisationDUCS ElimineLignesCotisationsAZero(ListLigneCotisationDUCS listLigneCotisationDUCS,
                                                                                    IPaieMainManager mainManager,
                                                                                    TypeTraitementDUCS typeTrt)
            {
                // Edition keeps a line when its rounded base or either rounded charge-state amount
                // is non-zero; generation keeps it when either declared amount is non-zero,
                // without rounding. Example in edition with two decimals: base 0.001 and zero
                // amounts rounds to 0 and the line is dropped. The result is a new list with the
                // same declaration, treatment and message.
                ListLigneCotisationDUCS retour = new ListLigneCotisationDUCS(listLigneCotisationDUCS.Declaration,
                                                                                listLigneCotisationDUCS.TypeTrt,
                                                                                listLigneCotisationDUCS.MessageDUCS);

                decimal montantBase = 0;
                decimal montantPatronal = 0;
                decimal montantSalarial = 0;
                foreach (LigneCotisationDUCS ligne in listLigneCotisationDUCS)
                {
                    if (typeTrt == TypeTraitementDUCS.Edition)
                    {
                        montantBase = PaieOutils.ArrondiDecimales(mainManager,
                                            TypeScaleEnum.Variable, ligne.EtatChargeRubrique.Base);
                        montantPatronal = PaieOutils.ArrondiDecimales(mainManager,
                                            TypeScaleEnum.Variable, ligne.EtatChargeRubrique.MontantPatronal);
                        montantSalarial = PaieOutils.ArrondiDecimales(mainManager,
                                            TypeScaleEnum.Variable, ligne.EtatChargeRubrique.MontantSalarial);

                        if (montantBase != 0 || montantPatronal != 0 || montantSalarial != 0)
                        {
                            retour.Add(ligne);
                        }
                    }
                    else
                    {
                        //on le sait pas pour chacun des deux - habituellement dans une DUCS, seul l'un des deux montants est renseigné.
                        //
                        if (ligne.MontantMonetaire1 != 0 || ligne.MontantMonetaire2 != 0)
                        {
                            retour.Add(ligne);
                        }
                    }
                }
                return retour;
            }

            #endregion Méthode d'élimination des lignes à 0

            private static void UpdateUneLigneDucs(LigneCotisationDUCS uneLigneDUCS,
                                                    IBulletinRubrique bulletinRubrique)
            {
                // Adds the payslip line's base and amounts to the charge state and recomputes the
                // global amount as patronal plus salary; rates are not touched.
                uneLigneDUCS.EtatChargeRubrique.Base = uneLigneDUCS.EtatChargeRubrique.Base + bulletinRubrique.Base;
                uneLigneDUCS.EtatChargeRubrique.MontantPatronal = uneLigneDUCS.EtatChargeRubrique.MontantPatronal + bulletinRubrique.MontantPatronal;
                uneLigneDUCS.EtatChargeRubrique.MontantSalarial = uneLigneDUCS.EtatChargeRubrique.MontantSalarial + bulletinRubrique.MontantSalarial;
                uneLigneDUCS.EtatChargeRubrique.MontantGlobal = uneLigneDUCS.EtatChargeRubrique.MontantPatronal + uneLigneDUCS.EtatChargeRubrique.MontantSalarial;
                // The employee set gains this post, once.
                uneLigneDUCS.UpdateListeSalarie(bulletinRubrique.Bulletin.SalariePoste.InstanceId);
            }

            /// <summary>
            /// Outil d'ajout de nouveau contenu à la liste des cotisations.<br/>
            /// </summary>
            /// <param name="bulletinRubrique">La ligne de cotisation du bulletin</param>
            /// <param name="etatCharges">L'état de charges utilisé pour les montants.</param>
            /// <returns>La nouvelle entrée dans la liste des cotisations.</returns>
            private static LigneCotisationDUCS NouvelleLigneDucs(IBulletinRubrique bulletinRubrique,
                                                                 IEtatCharges etatCharges, IOrganisme organisme,
                                                                 IPaieMainManager mainManager)
            {
                // Creates a line and its charge state from the payslip line: base, amounts, rates,
                // labels, establishment and body. A line is a regularisation when the payslip line
                // has a DateDebutRattachement. The body passed in wins over the rubrique's, which
                // lets VLU lines carry the declarant's body.
                IBulletin bulletin = bulletinRubrique.Bulletin;
                IRubrique rubrique = bulletinRubrique.Rubrique;
                ISalariePoste salariePoste = bulletin.SalariePoste;
                IEtablissement etablissement = null;
                // The constructor reads the rubrique, payslip and post; the charge state is
                // created just below.
                LigneCotisationDUCS newLigneDUCS = new LigneCotisationDUCS(bulletinRubrique, null);

                if (newLigneDUCS != null)
                {
                    newLigneDUCS.EtatChargeRubrique =
                        PaieDtos.EtatsDePaie.NewEtatChargesRubrique(etatCharges, mainManager);
                    newLigneDUCS.EtatChargeRubrique.Base = bulletinRubrique.Base;
                    newLigneDUCS.EtatChargeRubrique.MontantSalarial = bulletinRubrique.MontantSalarial;
                    newLigneDUCS.EtatChargeRubrique.MontantPatronal = bulletinRubrique.MontantPatronal;
                    // A null INSEE code becomes an empty string, so the transport tax tests can
                    // rely on IsNullOrEmpty.
                    newLigneDUCS.CodeINSEECommune = bulletinRubrique.Rubrique.CodeInseeCommune == null ?
                        string.Empty : bulletinRubrique.Rubrique.CodeInseeCommune;
                    newLigneDUCS.EtatChargeRubrique.LibelleRubrique = bulletinRubrique.Rubrique.Libelle;
                    newLigneDUCS.EtatChargeRubrique.Regularisation = bulletinRubrique.DateDebutRattachement != null;
                    newLigneDUCS.EtatChargeRubrique.AnnulationRegularisation = bulletinRubrique.AnnulationRegularisation;

                    // Affectation de l'organisme en fonction de l'indication de VLU.
                    // Si VLU : on prend l'organisme EN PARAMETRE.
                    if (organisme != null)
                    {
                        newLigneDUCS.Organisme = organisme;
                    }
                    else
                    {
                        newLigneDUCS.Organisme = rubrique.GetOrganisme(bulletin);
                    }

                    if (newLigneDUCS.Organisme != null)
                    {
                        newLigneDUCS.EtatChargeRubrique.CodeOrganisme = newLigneDUCS.Organisme.Code;
                        newLigneDUCS.EtatChargeRubrique.RaisonSocialeOrganisme = newLigneDUCS.Organisme.RaisonSociale;
                    }
                    // Global amount and global rate are both recomputed as patronal plus salary.
                    newLigneDUCS.EtatChargeRubrique.CodeRubrique = bulletinRubrique.CodeRubrique;
                    newLigneDUCS.EtatChargeRubrique.MontantGlobal =
                        newLigneDUCS.EtatChargeRubrique.MontantPatronal +
                        newLigneDUCS.EtatChargeRubrique.MontantSalarial;
                    newLigneDUCS.EtatChargeRubrique.TauxPatronal = bulletinRubrique.TauxPatronal;
                    newLigneDUCS.EtatChargeRubrique.TauxSalarial = bulletinRubrique.TauxSalarial;
                    newLigneDUCS.EtatChargeRubrique.TauxGlobal = newLigneDUCS.EtatChargeRubrique.TauxSalarial + newLigneDUCS.EtatChargeRubrique.TauxPatronal;
                    // Establishment code and name come from the post at the payslip end date.
                    etablissement = bulletin.SalariePoste.GetEtablissementAtDate(
                        bulletin.DateFin);
                    newLigneDUCS.EtatChargeRubrique.CodeEtablissement = etablissement.Code;
                    newLigneDUCS.EtatChargeRubrique.RaisonSocialeEtablissement = etablissement.RaisonSociale;
                }
                return newLigneDUCS;
            }

            /// <summary>
            /// Retourne la date de changement de taux associée à la rubrique dans la période en paramètre, ou null si aucune date n'est trouvée.
            /// </summary>
            /// <param name="codeDUCS"></param>
            /// <param name="dateDebutDeclaration"></param>
            /// <param name="dateFinDeclaration"></param>
            /// <param name="dateDebutBulletin"></param>
            /// <param name="dateFinBulletin"></param>
            /// <returns></returns>
            private static UbiDate DateChangementTauxDansPeriode(ICodeDUCS codeDUCS, UbiDate dateDebutDeclaration, UbiDate dateFinDeclaration,
                                                                    UbiDate dateDebutBulletin, UbiDate dateFinBulletin)
            {
                // Collects change dates strictly inside the declaration period, bounds excluded:
                // the first found and the last of any others. It returns the first date when it
                // falls within the payslip, else the other one when that does; for a payslip
                // starting after the first date and with a second date known, the later of the
                // two. Example: one change inside the quarter falling in month 2: the month 2
                // payslip gets it, the month 1 payslip gets null.
                UbiDate dateChangementUR = null;
                UbiDate dateChangementDeuxiemeNiveau = null;
                UbiDate dateChangementRetenue = null;
                // A code with no change records gives null at once.
                if (codeDUCS != null && codeDUCS.CodeDUCSChangementValeurs != null)
                {
                    foreach (ICodeDUCSChangementValeur changementCode in codeDUCS.CodeDUCSChangementValeurs)
                    {
                        // With three or more dates inside the period, the second slot keeps only
                        // the last one found.
                        if (changementCode.Date.CompareTo(dateDebutDeclaration) > 0 && changementCode.Date.CompareTo(dateFinDeclaration) < 0)
                        {
                            if (dateChangementUR == null)
                            {
                                dateChangementUR = changementCode.Date;
                            }
                            else
                            {
                                dateChangementDeuxiemeNiveau = changementCode.Date;
                            }
                        }
                    }
                    if (dateChangementUR != null)
                    {
                        // Gestion du tiers long avec changement de taux au 20 janvier - cotisations au trimestre
                        // Si les deux mois du tiers sont dans deux périodes différentes.
                        //
                        if (dateChangementUR >= dateDebutBulletin && dateChangementUR <= dateFinBulletin)
                        {
                            dateChangementRetenue = dateChangementUR;
                        }
                        else if ((dateChangementDeuxiemeNiveau != null)
                            && (dateChangementDeuxiemeNiveau >= dateDebutBulletin && dateChangementDeuxiemeNiveau <= dateFinBulletin))
                        {
                            dateChangementRetenue = dateChangementDeuxiemeNiveau;
                        }
                        // Gestion du tiers long avec changement de salaire pour un enfant âgé de 20 ans par exemple.
                        // Les montants sont ahistoriques : il faut préciser la date de début du trimestre en cours
                        // jusqu'ici juste le 1er jour du mois.
                        //
                        else if (dateDebutBulletin > dateChangementUR)
                        {
                            if (dateChangementDeuxiemeNiveau != null || dateDebutBulletin > dateChangementDeuxiemeNiveau)
                            {
                                if (dateChangementDeuxiemeNiveau != null)
                                {
                                    dateChangementRetenue = (dateChangementDeuxiemeNiveau > dateChangementUR) ? dateChangementDeuxiemeNiveau : dateChangementUR;
                                }
                                else
                                {
                                    dateChangementRetenue = dateChangementUR;
                                }
                            }
                        }
                    }
                }
                // Null means no rate-change date applies, and the line's DateReference then stays
                // empty.
                return dateChangementRetenue;
            }

            /// <summary>
            /// procédure de traitement des listes cotisations DUCS.<br/>
            /// </summary>
            /// <param name="listLigneCotisationDUCS">La liste de cotisations.</param>
            /// <param name="mainManager">Le paramètre.</param>
            /// <param name="bulletinRubrique">La ligne de cotisation du bulletin</param>
            /// <param name="etatCharges">L'état de charges utilisé pour les montants.</param>
            /// <remarks>Regroupe les traitements habituels sur les cotisations DUCS.<br/>
            /// Vérifie si une ligne est déjà dans la liste, la met à jour, sinon crée une nouvelle ligne.<br/>
            /// Met à jour le code DUCS et les informations DUCS CoPlat<code></code><br/></remarks>
            public static void UpdateListe(ListLigneCotisationDUCS listLigneCotisationDUCS,
                                                IPaieMainManager mainManager,
                                                IOrganisme organisme,
                                                IEtatCharges etatCharges,
                                                IRubrique rubrique,
                                                IBulletinRubrique bulletinRubrique,
                                                DUCSTablesXML tablesRetraite,
                                                UbiDate dateDebPeriode, UbiDate dateFinPeriode,
                                                bool pourCode400,
                                                bool avecRegularisation)
            {
                // les régularisations sont à ajouter dans le contexte de la mise à jour de liste car
                // elles peuvent servir pour l'édition de la DUCS ou la génération de la DUCS
                //
                if (!avecRegularisation)
                {
                    // Generation calls pass avecRegularisation false, so a regularisation line
                    // leaves before anything else; edition keeps it.
                    if (bulletinRubrique.DateDebutRattachement != null)
                    {
                        return;
                    }
                }

                // Finds or creates the line for this payslip line and fills its declared data, by
                // URSSAF or retirement rules.
                IBulletin bulletin = bulletinRubrique.Bulletin;
                ICodeDUCS code = null;
                string codeRetraite = string.Empty;
                UbiDate dateChangementTaux = null;
                IEtablissementTauxAT etabTauxAT = null;
                IEtablissement etablissement = null;

                #region Organisation des lignes de cotisations

                // The body given by the caller, possibly VLU-resolved, otherwise the rubrique's
                // own for this payslip; without one nothing is filed.
                if (organisme == null)
                {
                    organisme = rubrique.GetOrganisme(bulletin);
                }

                if (organisme != null)
                {
                    etablissement = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);

                    // The AT rate record is the one the payslip held at its end date when
                    // historised, else the post's current one.
                    Guid? idTauxAt = (Guid?)bulletin.GetValeurAtDate(CstSalariePoste.IdEtablissementTauxAT, bulletin.DateFin);
                    if (idTauxAt != null)
                    {
                        etabTauxAT = mainManager.DossierManager.GetEtablissementTauxATByPK((Guid)idTauxAt);
                    }
                    else
                    {
                        etabTauxAT = bulletin.SalariePoste.EtablissementTauxAT;
                    }

                    // Préparation du traitement des DUCS URSSAF
                    // S'il y a changement de codes DUCS au cours de la période et qu'il n'y a pas de changement de taux,
                    // Alors la date d'arrêté est à null. Si changement de taux on met l'inverse de: dateDebut au 1er jour du mois du changement - 1.
                    //            
                    if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                    {
                        // URSSAF branch: the line counts when its code allows zero lines or an
                        // amount is non-zero. pourCode400 true lets only code 400 through and
                        // false everything else.
                        code = rubrique.GetCodeDUCS(bulletin);

                        if ((code != null && code.RubriquesMontantNul)
                            || (bulletinRubrique.MontantPatronal != 0) || (bulletinRubrique.MontantSalarial != 0))
                        {
                            //Get PeriodiciteDUCS de l'organisme {Mois, Trimestrielle}
                            if (organisme.OrganismeDUCS != null && organisme.OrganismeDUCS.Periodicite == PeriodiciteDUCSEnum.Trimestrielle)
                            {
                                // Only quarterly bodies look for a rate-change date; monthly ones
                                // keep a null date and an empty reference.
                                dateChangementTaux = DateChangementTauxDansPeriode(code, dateDebPeriode, dateFinPeriode,
                                                                                                bulletin.DateDebut, bulletin.DateFin);
                            }
                            LigneCotisationDUCS ligneCotisation = null;
                            // Regularisation lines never reuse a line; each one gets its own.
                            if (bulletinRubrique.DateDebutRattachement == null)
                            {
                                ligneCotisation = listLigneCotisationDUCS.TrouveLigneDUCS(rubrique.InstanceId, bulletinRubrique.TauxSalarial,
                                                                                                bulletinRubrique.TauxPatronal, etabTauxAT.TauxAT, bulletin.SalariePoste.InstanceId,
                                                                                                Guid.Empty, dateChangementTaux);
                            }
                            if ((pourCode400 && code.Code == "400") || (!pourCode400 && code.Code != "400"))
                            {
                                // A found line is reused only for the same establishment and when
                                // it has a charge state; otherwise a new line is built.
                                if (ligneCotisation != null && etablissement.InstanceId == ligneCotisation.Etablissement.InstanceId
                                     && ligneCotisation.EtatChargeRubrique != null)
                                {
                                    UpdateUneLigneDucs(ligneCotisation, bulletinRubrique);
                                }
                                else
                                {
                                    ligneCotisation = DUCSHelper.TraiteListeCotisations.NouvelleLigneDucs(
                                                                    bulletinRubrique,
                                                                    etatCharges,
                                                                    organisme,
                                                                    mainManager);
                                    if (ligneCotisation != null)
                                    {
                                        if (code != null)
                                        {
                                            ligneCotisation.CodeDUCS = code;
                                            ligneCotisation.CodeDUCSFinal = code.Code;
                                            ligneCotisation.EtatChargeRubrique.CodeDUCS = code.Code;
                                            // Example: code X in edition with the TauxAT flag
                                            // becomes 'XA'; as a non-annulled regularisation it
                                            // then becomes 'XA REG -M'. Generation skips the A, P
                                            // or D suffix but keeps the REG marker.
                                            ligneCotisation.DateReference = OutilsDUCS.FaitDate(dateChangementTaux);
                                            if (listLigneCotisationDUCS.TypeTrt == DUCSHelper.TypeTraitementDUCS.Edition)
                                            {
                                                // on ne met le code +A,M,P dans le code qu'en édition DUCS
                                                //

                                                if (rubrique.SuffixeRubriqueDUCS.TauxAT == true)
                                                {
                                                    ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "A";
                                                }
                                                else if (rubrique.SuffixeRubriqueDUCS.BasePlafonnee == true)
                                                {
                                                    ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "P";
                                                }
                                                else if (rubrique.SuffixeRubriqueDUCS.BaseDeplafonnee == true)
                                                {
                                                    ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "D";
                                                }
                                            }
                                            if (ligneCotisation.EtatChargeRubrique.Regularisation)
                                            {
                                                ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + " REG -";
                                                if (ligneCotisation.EtatChargeRubrique.AnnulationRegularisation)
                                                {
                                                    ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "A";
                                                }
                                                else
                                                {
                                                    ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "M";
                                                }
                                            }
                                            // The label comes from the code object, so a
                                            // substitute code later replaces it in
                                            // AppliqueCodeSubstitution.
                                            ligneCotisation.EtatChargeRubrique.LibelleCodeDUCS = code.Libelle;
                                        }
                                        listLigneCotisationDUCS.Add(ligneCotisation);
                                    }
                                }
                                // The suffix rules add this payslip line's figures to the declared
                                // amounts whether the line was reused or new.
                                DUCSHelper.TraiteListeCotisations.UpdateInfosCoplatUrssaf(
                                    ligneCotisation,
                                    bulletinRubrique,
                                    rubrique.SuffixeRubriqueDUCS,
                                    code.FormatCodeDUCS
                                );
                                ligneCotisation.UpdateListeSalarie(bulletinRubrique.Bulletin.SalariePoste.InstanceId);
                                return;
                            }
                        }
                    }
                        // Organismes de retraite. Uniquement si l'option pour URSSAF n'a pas été retenue.
                        //
                    else if (!pourCode400)
                    {
                        // Retirement branch, skipped in the code 400 passes: it needs a retirement
                        // code and a non-zero amount, and lines are matched per payslip, since the
                        // payslip id is passed, so each payslip keeps its own line until the
                        // merges.
                        codeRetraite = rubrique.GetCodeDUCSRetraite(bulletin);
                        if (!string.IsNullOrEmpty(codeRetraite))
                        {
                            if (bulletinRubrique.MontantPatronal != 0 || bulletinRubrique.MontantSalarial != 0)
                            {
                                LigneCotisationDUCS ligneCotisation = null;
                                if (bulletinRubrique.DateDebutRattachement == null)
                                {
                                    ligneCotisation = listLigneCotisationDUCS.TrouveLigneDUCS(rubrique.InstanceId, bulletinRubrique.TauxSalarial,
                                                                                        bulletinRubrique.TauxPatronal, etabTauxAT.TauxAT,
                                                                                        bulletin.SalariePoste.InstanceId, bulletin.InstanceId, null);
                                }
                                // A found line with a charge state is extended; otherwise a new
                                // line is created and given the retirement code.
                                if (ligneCotisation != null && ligneCotisation.EtatChargeRubrique != null)
                                {
                                    UpdateUneLigneDucs(ligneCotisation, bulletinRubrique);
                                }
                                else
                                {
                                    ligneCotisation = DUCSHelper.TraiteListeCotisations.NouvelleLigneDucs(
                                                                    bulletinRubrique,
                                                                    etatCharges,
                                                                    organisme,
                                                                    mainManager);
                                    listLigneCotisationDUCS.Add(ligneCotisation);
                                    if (ligneCotisation != null)
                                    {
                                        ligneCotisation.EtatChargeRubrique.CodeDUCS = codeRetraite;
                                    }
                                }

                                // Fills the retirement-specific fields, including CodeDUCSFinal,
                                // from the rubrique and the XML table.
                                DUCSHelper.TraiteListeCotisations.UpdateInfosCoplatRetraite(ligneCotisation,
                                                                            bulletinRubrique,
                                                                            tablesRetraite);
                                // For regularisations the REG marker is added to the charge-state
                                // code and copied to the final code, so the merge keys see it.
                                if (ligneCotisation.EtatChargeRubrique.Regularisation)
                                {
                                    ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + " REG -";
                                    if (ligneCotisation.EtatChargeRubrique.AnnulationRegularisation)
                                    {
                                        ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "A";
                                    }
                                    else
                                    {
                                        ligneCotisation.EtatChargeRubrique.CodeDUCS = ligneCotisation.EtatChargeRubrique.CodeDUCS + "M";
                                    }
                                    ligneCotisation.CodeDUCSFinal = ligneCotisation.EtatChargeRubrique.CodeDUCS;
                                }

                                ligneCotisation.UpdateListeSalarie(bulletinRubrique.Bulletin.SalariePoste.InstanceId);
                            }
                        }
                    }
                }

                #endregion // Organisation des lignes de cotisations
            }
        }
        #endregion // Classes pour le cumul de la liste des cotisations DUCS

        #region Classes pour la génération de la DUCS

        /// <summary>
        /// One return to generate: one body or one group, its establishments, the period and the
        /// merged lines, split into ordinary, transport tax and additional transport tax lists.
        /// </summary>
        public class DeclarationCotisationsDUCS
        {
            public bool EstURSSAF
            {
                get
                {
                    if (this.Organisme != null)
                    {
                        if (this.Organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
            }

            /// <summary>
            /// An URSSAF declaration is a VLU one when its constructor found a declarant for its
            /// first establishment.
            /// </summary>
            public bool EstUrssafVLU
            {
                get
                {
                    if (this.EstURSSAF)
                    {
                        if (this.EtabDeclarant != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Any declaration not on an URSSAF body counts as retirement, group declarations
            /// included.
            /// </summary>
            public bool EstRetraite
            {
                get
                {
                    return !this.EstURSSAF;
                }
            }

            /// <summary>
            /// EtabDeclarant is set only for URSSAF declarations whose first establishment is in a
            /// VLU.
            /// </summary>
            public IEtablissement EtabDeclarant { get; set; }
            public IOrganisme Organisme { get; set; }
            public IGroupeOrganismesDUCS GroupeOrganismes { get; set; }
            public UbiDate DebutPeriode { get; set; }
            public UbiDate FinPeriode { get; set; }
            public List<IEtablissement> ListeEtablissement { get; set; }
            public ListLigneCotisationDUCS LignesCotisationDUCS { get; set; }
            /// <summary>
            /// Transport tax and additional transport tax lines, split off by
            /// TriEtCumulCotisationsDUCS after the merge.
            /// </summary>
            public ListLigneCotisationDUCS LignesTRS { get; set; }
            public ListLigneCotisationDUCS LignesTAT { get; set; }

            //Ajouté pour les contrôles et le collecteur
            public bool DansDeclaration(IEtablissement etabDecl)
            {
                // True when the establishment is the VLU declarant, one of its VLU members, or in
                // the declaration's own list, all compared by id.
                if (this.EtabDeclarant != null)
                {
                    Guid id = etabDecl.InstanceId;
                    if (id.CompareTo(this.EtabDeclarant.InstanceId) == 0)
                    {
                        return true;
                    }
                    List<IEtablissement> listEtab = DUCSHelper.GetDeclaresVLU(this.EtabDeclarant);
                    if (listEtab != null)
                    {
                        foreach (IEtablissement etab in listEtab)
                        {
                            id = etab.InstanceId;
                            if (id.CompareTo(etabDecl.InstanceId) == 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                foreach (IEtablissement etab in this.ListeEtablissement)
                {
                    Guid id = etab.InstanceId;
                    if (id.CompareTo(etabDecl.InstanceId) == 0)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Trie et cumule les cotisations DUCS
            /// </summary>
            /// <remarks>Utilise les deux méthodes de tri.</remarks>
            public void TriEtCumulCotisationsDUCS()
            {
                // The manager comes from the body, or from the group for group declarations.
                // Transport tax lines are merged with the rest first and only then split off and
                // removed from the main list.
                this.LignesCotisationDUCS = this.LignesCotisationDUCS.TriEtCumulCotisationsDUCS(this.DebutPeriode, this.FinPeriode,
                                        this.Organisme != null ? this.Organisme.MainManager : this.GroupeOrganismes.MainManager);

                this.LignesTRS = this.LignesCotisationDUCS.GetCotisationsTaxeTransport();
                this.LignesTAT = this.LignesCotisationDUCS.GetCotisationsTaxeAdditionnelleTransport();

                // on filtre apres cumul
                //
                this.LignesCotisationDUCS = this.LignesCotisationDUCS.GetCotisationsSeules();
            }

            /// <summary>
            /// Retourne la liste des cotisations de déclaration pour un établissement.
            /// </summary>
            /// <param name="idEtablissement"></param>
            /// <returns></returns>
            public ListLigneCotisationDUCS GetListeCotisationsEtablissement(Guid idEtablissement)
            {
                // Filters the lines by establishment id into a new list sharing the same
                // declaration, treatment and message.
                ListLigneCotisationDUCS listeRetour = new ListLigneCotisationDUCS(this.LignesCotisationDUCS.Declaration,
                                                                                                this.LignesCotisationDUCS.TypeTrt,
                                                                                                this.LignesCotisationDUCS.MessageDUCS);
                foreach (LigneCotisationDUCS ligneCotisation in this.LignesCotisationDUCS)
                {
                    if (ligneCotisation.Etablissement.InstanceId.CompareTo(idEtablissement) == 0)
                    {
                        listeRetour.Add(ligneCotisation);
                    }
                }
                return listeRetour;
            }

            /// <summary>
            /// Constructeur de la Déclaration
            /// </summary>
            public DeclarationCotisationsDUCS(IGroupeOrganismesDUCS groupeOrganisme, List<IEtablissement> listeEtablissement,
                                                TypeTraitementDUCS typeTrt, UbiDate dateDeb, UbiDate dateFin)
            {
                // Group declarations always use the retirement message and have no declarant.
                this.DebutPeriode = dateDeb;
                this.FinPeriode = dateFin;
                this.LignesCotisationDUCS = new ListLigneCotisationDUCS(this, typeTrt, MessageDucsCahier.DadsURetraite);
                this.ListeEtablissement = listeEtablissement;
                this.Organisme = null;
                this.GroupeOrganismes = groupeOrganisme;
            }

            /// <summary>
            /// Constructeur de la Déclaration
            /// </summary>
            public DeclarationCotisationsDUCS(IOrganisme organisme, List<IEtablissement> listeEtablissement,
                                                TypeTraitementDUCS typeTrt, UbiDate dateDeb, UbiDate dateFin)
            {
                this.DebutPeriode = dateDeb;
                this.FinPeriode = dateFin;
                // The message kind follows the body type: URSSAF gets RecapituCotisationsOrdre,
                // every other type DadsURetraite.
                this.LignesCotisationDUCS = new ListLigneCotisationDUCS(this, typeTrt,
                                            organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf ? MessageDucsCahier.RecapituCotisationsOrdre : MessageDucsCahier.DadsURetraite);
                this.ListeEtablissement = listeEtablissement;
                // URSSAF declarations take the declarant of their first establishment when it is
                // in the VLU; an empty establishment list leaves EtabDeclarant null.
                if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf && listeEtablissement.Count > 0)
                {
                    this.EtabDeclarant = DUCSHelper.GetDeclarantVLU(listeEtablissement[0]);
                }
                this.Organisme = organisme;
                this.GroupeOrganismes = null;
            }
        }

        /// <summary>
        /// Complete la liste des déclarations avec des méthodes d'utilité.
        /// </summary>
        public class ListDeclarationCotisationsDUCS : List<DeclarationCotisationsDUCS>
        {
            /// <summary>
            /// Recherche une déclaration par l'organisme et l'établissement.
            /// Retourne null si la déclaration n'est pas trouvée.
            /// </summary>
            /// <param name="organisme"></param>
            /// <param name="etablissement"></param>
            /// <returns></returns>
            public DUCSHelper.DeclarationCotisationsDUCS TrouveDeclaration(IOrganisme organisme, IEtablissement etablissement)
            {
                // URSSAF: same body and the establishment listed, or the establishment is the
                // declarant, or it is in the declarant's VLU. Retirement types: same body, or a
                // group containing the body, and the establishment listed. Other body types never
                // match. The first match in list order wins.
                DeclarationCotisationsDUCS declarationTrouvee = null;
                foreach (DeclarationCotisationsDUCS maDeclaration in this)
                {
                    if (organisme.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                    {
                        if (maDeclaration.Organisme != null
                            && maDeclaration.Organisme.InstanceId == organisme.InstanceId)
                        {
                            if (maDeclaration.ListeEtablissement.Contains(etablissement))
                            {
                                declarationTrouvee = maDeclaration;
                                break;
                            }
                            else if (maDeclaration.EtabDeclarant != null)
                            {
                                if (maDeclaration.EtabDeclarant.InstanceId == etablissement.InstanceId)
                                {
                                    declarationTrouvee = maDeclaration;
                                    break;
                                }
                                else
                                {
                                    List<IEtablissement> etablissementsVLU = DUCSHelper.GetDeclaresVLU(maDeclaration.EtabDeclarant);
                                    if (etablissementsVLU.Contains(etablissement))
                                    {
                                        declarationTrouvee = maDeclaration;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (organisme.TypeOrganisme == TypeOrganismeEnum.Agirc ||
                        organisme.TypeOrganisme == TypeOrganismeEnum.Arrco ||
                        organisme.TypeOrganisme == TypeOrganismeEnum.Prevoyance)
                    {
                        if ((maDeclaration.Organisme != null && maDeclaration.Organisme.InstanceId == organisme.InstanceId) ||
                            (maDeclaration.GroupeOrganismes != null && maDeclaration.GroupeOrganismes.Organismes.Contains(organisme)))
                        {
                            //le groupe organise déjà qu'un organisme entre dans SA déclaration
                            if (maDeclaration.ListeEtablissement.Contains(etablissement))
                            {
                                declarationTrouvee = maDeclaration;
                                break;
                            }
                        }
                    }
                }
                return declarationTrouvee;
            }

            /// <summary>
            /// Recherche une déclaration par le groupe d'organismes et l'établissement.
            /// Retourne null si la déclaration n'est pas trouvée.
            /// </summary>
            /// <param name="groupeOrganismes"></param>
            /// <param name="etablissement"></param>
            /// <returns></returns>
            public DUCSHelper.DeclarationCotisationsDUCS TrouveDeclaration(IGroupeOrganismesDUCS groupeOrganismes, IEtablissement etablissement)
            {
                // Matches the group by id and requires the establishment in the declaration's
                // list; the first match wins.
                DeclarationCotisationsDUCS declarationTrouvee = null;
                foreach (DeclarationCotisationsDUCS maDeclaration in this)
                {
                    if (maDeclaration.GroupeOrganismes.InstanceId == groupeOrganismes.InstanceId
                        && (maDeclaration.ListeEtablissement.Contains(etablissement)))
                    {
                        declarationTrouvee = maDeclaration;
                        break;
                    }
                }
                return declarationTrouvee;
            }

            /// <summary>
            /// On ne tri pas les cotisations, mais on cumule les cotisations indépendemment du type de trt.
            /// </summary>
            /// <param name="trt"></param>
            public void TriEtCumulCotisationsDUCS(DUCSHelper.TypeTraitementDUCS trt)
            {
                // Each declaration sorts, merges and splits its own lines; the trt argument does
                // not change what is done.
                foreach (DeclarationCotisationsDUCS declaration in this)
                {
                    declaration.TriEtCumulCotisationsDUCS();
                }
            }
        }


        /// <summary>
        /// Outils pour chercher un code dans la table XLS
        /// </summary>
        public class XLSOrganismeItem
        {
            #region Members
            /// <summary>
            /// Column label from the spreadsheet and its table of sheet name to code list, both set
            /// once in the constructor.
            /// </summary>
            private readonly string _libelleOrganisme;
            private readonly Hashtable _tabCodes;
            #endregion

            #region Properties

            public string LibelleOrganisme
            {
                get
                {
                    return _libelleOrganisme;
                }

                set
                {
                    this.LibelleOrganisme = value;
                }
            }

            public Hashtable TabCodes
            {
                get
                {
                    return _tabCodes;
                }

                set
                {
                    this.TabCodes = value;
                }
            }
            #endregion

            #region Constructor
            public XLSOrganismeItem(string lib, Hashtable tab)
            {
                _libelleOrganisme = lib;
                _tabCodes = tab;
            }
            #endregion
        }

        /// <summary>
        /// Classe interne de regroupement des types d'organismes utilisés pour les DUCS
        /// </summary>
        public class CodeGenerique
        {
            #region Method
            /// <summary>
            /// Code
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// Libelle
            /// </summary>
            public string Libelle { get; set; }
            #endregion
        }

        /// <summary>
        ///  Charge les codes depuis un fichier EXCEL 
        /// </summary>
        public class ChargeXLS
        {
            #region Methodes
            /// <summary>
            /// For each sheet, keeps rows whose cell in the given column is filled and reads column
            /// 1 as code and column 0 as label, skipping empty codes. Sheets with no code are left
            /// out, and keys lose the '$' found in sheet names, so 'Codes$' becomes 'Codes'.
            /// </summary>
            private Hashtable InitialisationTableauCodes(int indiceOrganisme, Hashtable hashtable)
            {
                Hashtable htCodesAssieteOrganisme = new Hashtable();
                foreach (DictionaryEntry feuille in hashtable)
                {
                    DataTable table = (DataTable)feuille.Value;
                    List<CodeGenerique> listeCodeGenerique = new List<CodeGenerique>();
                    foreach (DataRow ligne in table.Rows)
                    {
                        if (ligne.IsNull(indiceOrganisme) == false)
                        {
                            CodeGenerique unCodeGenerique = new CodeGenerique();
                            unCodeGenerique.Code = ligne.ItemArray[1].ToString();
                            unCodeGenerique.Libelle = ligne.ItemArray[0].ToString();
                            if (!String.IsNullOrEmpty(unCodeGenerique.Code))
                            {
                                listeCodeGenerique.Add(unCodeGenerique);
                            }
                        }
                    }
                    if (listeCodeGenerique.Count != 0)
                    {
                        string key = feuille.Key.ToString().Replace("$", "");
                        htCodesAssieteOrganisme.Add(key, listeCodeGenerique);
                    }
                }
                return htCodesAssieteOrganisme;
            }

            /// <summary>
            /// Retourne tous les codes par type, l'organisme, le code DUCS et son Libelle
            /// </summary>
            /// <param name="fileNameXLS"></param>
            /// <returns>Hastable {Nom du type de code, liste de code due à certain organisme}.</returns>
            public Hashtable GetTableauPourXML(string fileNameXLS)
            {
                // Uses the first sheet's header row: each column from index 2 whose first-row
                // value is not empty names a body type, and its codes across all sheets are
                // gathered, keyed by that value and labelled with the column caption. Which sheet
                // counts as first depends on Hashtable enumeration order.
                Hashtable hashtable = LoadExcelFile(fileNameXLS);
                DataTable dataTable = new DataTable();
                foreach (DictionaryEntry item in hashtable)
                {
                    dataTable = (DataTable)item.Value;
                    break;
                }

                Hashtable hashtableAll = new Hashtable();
                // Columns 0 and 1 hold label and code, so body columns start at index 2.
                for (int i = 2; i < dataTable.Columns.Count; i++)
                {
                    if (dataTable.Rows[0].ItemArray[i] != null && !string.IsNullOrEmpty(dataTable.Rows[0].ItemArray[i].ToString()))
                    {
                        Hashtable htCodesAssieteOrganisme = InitialisationTableauCodes(i, hashtable);
                        if (htCodesAssieteOrganisme.Keys.Count != 0)
                        {
                            XLSOrganismeItem tableauPourUnTypeOrganisme = new XLSOrganismeItem(dataTable.Columns[i].Caption, htCodesAssieteOrganisme);
                            hashtableAll.Add(dataTable.Rows[0].ItemArray[i], tableauPourUnTypeOrganisme);
                        }
                    }
                }
                return hashtableAll;
            }

            public Hashtable GetAllCodes(string fileNameXLS)
            {
                // Collects code and label from every row of every sheet, without the per-column
                // filter of GetTableauPourXML, keyed by sheet name without '$'.
                Hashtable hashtableAll = new Hashtable();
                Hashtable hashtable = LoadExcelFile(fileNameXLS);
                DataTable dataTable = new DataTable();
                foreach (DictionaryEntry feuille in hashtable)
                {
                    dataTable = (DataTable)feuille.Value;
                    List<CodeGenerique> listeCodeGenerique = new List<CodeGenerique>();
                    foreach (DataRow ligne in dataTable.Rows)
                    {
                        if (ligne[1] != null)
                        {
                            CodeGenerique unCodeGenerique = new CodeGenerique();
                            unCodeGenerique.Code = ligne[1].ToString();
                            unCodeGenerique.Libelle = ligne[0].ToString();
                            if (!String.IsNullOrEmpty(unCodeGenerique.Code))
                            {
                                listeCodeGenerique.Add(unCodeGenerique);
                            }
                        }
                    }

                    if (listeCodeGenerique.Count != 0)
                    {
                        hashtableAll.Add(feuille.Key.ToString().Replace("$", ""), listeCodeGenerique);
                    }

                }
                return hashtableAll;
            }


            private System.Collections.Hashtable LoadExcelFile(string fileName)
            {
                // Reads every sheet into a DataTable keyed by its sheet name. HDR=Yes takes the
                // first row as column names and IMEX=1 reads mixed columns as text.
                System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1;\"";

                // The Jet 4.0 provider is used only for an .xls file in a 32-bit process; an .xlsx
                // file or any 64-bit process (pointer size other than 4) switches to the ACE 12.0
                // provider.
                if (Path.GetExtension(fileName).ToLower() == ".xlsx" || IntPtr.Size != 4)
                {
                    // le provider ACE est uniquement disponible en 64 bit, à partir de ce OS
                    // http://www.microsoft.com/downloads/details.aspx?familyid=7554f536-8c28-4598-9b72-ef94e038c891&displaylang=en
                    //
                    connectionString = "Provider=Microsoft.Ace.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=1;\"";
                }
                using (OleDbConnection oleConn = new OleDbConnection(connectionString))
                {
                    oleConn.Open();
                    // A missing schema table returns null from inside the using block, which still
                    // closes the connection.
                    DataTable schemaTable = oleConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    if (schemaTable == null)
                    {
                        return null;
                    }

                    foreach (DataRow dataRow in schemaTable.Rows)
                    {
                        string sheet = dataRow["TABLE_NAME"].ToString();
                        DataTable dataTable = new DataTable();
                        // The sheet name is bracketed and any ']' in it is doubled so it stays
                        // inside the brackets.
                        OleDbDataAdapter adapter = new OleDbDataAdapter("select * from [" + sheet.Replace("]", "]]") + "]", oleConn);
                        // Fill the DataTable.
                        adapter.Fill(dataTable);
                        hashTable.Add(sheet, dataTable);
                    }
                }
                return hashTable;
            }

            #endregion
        }

        /// <summary>
        /// Outils pour parser le fichier XML contenant les codes DUCS
        /// </summary>
        public class DUCSTablesXML
        {
            #region Enums
            /// <summary>
            /// Value names must equal the XML element names, since the lookups compare them through
            /// ToString.
            /// </summary>
            public enum TypeCode
            {
                CodePopulationNorme,
                CodePopulationInstitution,
                CodeAssiette,
                CodeConditionSpecialeCotisation,
                QualifiantAssiette,
                QualifiantLigneCotisation,
            }
            #endregion

            #region Member
            /// <summary>
            /// The XML table sits in a Parametres folder beside the executing assembly; the path is
            /// built when the object is created.
            /// </summary>
            private readonly string _cheminResourcesXML = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) + "\\Parametres\\ValeursOrganismesDUCS.xml";
            #endregion

            #region Methodes
            public List<CodeGenerique> GetCodes(TypeCode typeCode, string codeOrganisme, bool avecLigneAucun)
            {
                // Codes starting with G or H are looked up under GroupeOrganisme nodes, all others
                // under Organisme nodes.
                string typeNoeud = "Organisme"; // par defaut
                if (!string.IsNullOrEmpty(codeOrganisme))
                {
                    if (codeOrganisme.StartsWith("G") || codeOrganisme.StartsWith("H"))
                    {
                        typeNoeud = "GroupeOrganisme";
                    }
                }

                XmlDocument xml = new XmlDocument();
                // A null XmlResolver stops the loader from fetching external resources; the file
                // is read again on every call.
                xml.XmlResolver = null;
                xml.Load(_cheminResourcesXML);
                XmlNodeList noeuds = xml.GetElementsByTagName(typeNoeud);
                List<CodeGenerique> typeCodes = new List<CodeGenerique>();
                // Optional first entry with an empty code and the label 'Aucun'.
                if (avecLigneAucun)
                {
                    CodeGenerique codeVoid = new CodeGenerique();
                    codeVoid.Code = "";
                    codeVoid.Libelle = "Aucun";
                    typeCodes.Add(codeVoid);
                }
                foreach (XmlNode noeud in noeuds)
                {
                    // A node's first attribute must equal the body code; its children named after
                    // the TypeCode value give code from the first attribute and label from the
                    // second.
                    if (noeud.Attributes[0].Value == codeOrganisme)
                    {
                        foreach (XmlNode noeudEnfant in noeud.ChildNodes)
                        {
                            if (noeudEnfant.Name == typeCode.ToString())
                            {
                                CodeGenerique unCode = new CodeGenerique();
                                unCode.Code = noeudEnfant.Attributes[0].Value;
                                unCode.Libelle = noeudEnfant.Attributes[1].Value;
                                typeCodes.Add(unCode);
                            }
                        }
                    }
                }
                return typeCodes;
            }

            public List<CodeGenerique> GetAllCodesPourRubriques(TypeCode typeCode, bool avecLigneAucun)
            {
                // Reads every node named after the type and all of its children, with no filter on
                // body, so codes shared by several bodies can appear more than once.
                string typeNoeud = typeCode.ToString();

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(_cheminResourcesXML);
                XmlNodeList noeuds = xml.GetElementsByTagName(typeNoeud);
                List<CodeGenerique> typeCodes = new List<CodeGenerique>();
                if (avecLigneAucun)
                {
                    CodeGenerique codeVoid = new CodeGenerique();
                    codeVoid.Code = "";
                    codeVoid.Libelle = "Aucun";
                    typeCodes.Add(codeVoid);
                }
                foreach (XmlNode noeud in noeuds)
                {
                    foreach (XmlNode noeudEnfant in noeud.ChildNodes)
                    {
                        CodeGenerique unCode = new CodeGenerique();
                        unCode.Code = noeudEnfant.Attributes[0].Value;
                        unCode.Libelle = noeudEnfant.Attributes[1].Value;
                        typeCodes.Add(unCode);
                    }
                }
                return typeCodes;
            }

            public string GetLibelle(List<CodeGenerique> listeCode, string code, DUCSTablesXML.TypeCode typeCode)
            {
                string libelle = null;
                // With no list given, every code of the type is loaded from the XML file, so
                // GetLibelle(code, type) reads the file on each call; an unknown code gives null.
                if (listeCode == null)
                {
                    listeCode = GetAllCodesPourRubriques(typeCode, false);
                }
                if (listeCode != null)
                {
                    foreach (CodeGenerique uneligne in listeCode)
                    {
                        if (code == uneligne.Code)
                        {
                            libelle = uneligne.Libelle;
                            break;
                        }
                    }
                }
                return libelle;
            }

            public string GetLibelle(string code, DUCSTablesXML.TypeCode typeCode)
            {
                return GetLibelle(null, code, typeCode);
            }
            #endregion
        }
        #endregion Classes pour la génération de la DUCS en XML

        #region Enums

        /// <summary>
        /// Statut de l'établissement dans la déclaration URSSAF.
        /// </summary>
        public enum StatutEtablissementDeclarationURSSAF
        {
            /// <summary>
            /// Statut non défini.
            /// </summary>
            NonDefini,
            /// <summary>
            /// Etablissement déclarant.
            /// </summary>
            EtablissementDeclarant,
            /// <summary>
            /// Etablissement dans la VLU.
            /// </summary>
            EtablissementInclusVLU,
            /// <summary>
            /// Etablissement ni déclarant, ni dans la VLU, a priori ne doit pas faire partie de la déclaration.
            /// </summary>
            EtablissementAbsent
        }


        /// <summary>
        /// Type de traitement pour la DUCS.<br />
        /// Spécifie si le traitement que l'on implémente est un Editon ou une Generation.
        /// Ceci permet de gérer la bonne composition des clés de regroupement de lignes de cotisations
        /// </summary>
        public enum TypeTraitementDUCS
        {
            /// <summary>
            /// Génération
            /// </summary>
            Generation,
            /// <summary>
            /// Edition
            /// </summary>
            Edition
        }
        #endregion // Enums

        #endregion Classes internes

    }
}
