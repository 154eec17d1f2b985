using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Common.Tools;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Helper, fournissant des méthodes permettant de manipuler et/ou récupérer les objets du modèle, utilisés dans les DSN.
    /// </summary>
    public static partial class DSNPaieHelper
    {
        /// <summary>
        /// Retourne le groupe caché pour les actions gratuites d'un lieu de travail. Le crée si nécessaire. 
        /// </summary>
        /// <param name="lieuTravail">Lieu de travail demandé. Peut être <c>null</c>.</param>
        /// <param name="groupesCached">Liste dans laquelle chercher</param>
        /// <param name="withCreate">Indique s'il faut crée le groupe dans la <paramref name="groupesCached"/> s'il n'y est pas.</param>
        /// <returns>Le groupe caché correspondant au lieu de travail. <c>null</c> s'il n'existe pas et que <paramref name="withCreate"/> est <c>false</c>.</returns>
        public static DSNGroupeCached GetDSNGroupeCachedActionsGratuite(ILieuTravail lieuTravail, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            // The key comes from the work place, which may be null. The lookup needs both the
            // group number and the key to match.
            var cle = DSNGroupeCle.CalculeCle(lieuTravail);
            DSNGroupeCached groupe = null;

            if (groupesCached != null)
            {
                // On recherche le groupe caché. Si aucun groupe n'est retourné, retour nul.
                groupe = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedLieuTravail(), cle);
            }

            //On regade si le groupe retourné est nul, dans ce cas on créé le groupe caché de toute pièce.
            if (withCreate && groupe == null)
            {
                //On va crée un groupe
                groupe = new DSNGroupeCached { Numero = GetNumeroGroupeCachedLieuTravail(), Cle = cle };
            }

            //On retourne le groupe 
            return groupe;
        }


        internal static string GetNumeroGroupeCachedActionsGratuites()
        {
            return "S89.G00.87";
        }

        /// <summary>
        /// Retourne la liste des DSNGroupesCached correspondant aux actions gratuites. Si les groupes ne sont pas déjà créés, ils seront créés par la propriété DSNGroupesCached de la DSN si besoin.
        /// </summary>
        public static ListDSNGroupesCached GetAllDSNGroupesCachedActionsGratuites(ListDSNGroupesCached groupesCached)
        {
            // Never returns null. With no source list the result is a new, empty list.
            return groupesCached != null ? groupesCached.FindAllByNumero(GetNumeroGroupeCachedActionsGratuites()) : new ListDSNGroupesCached();
        }

        /// <summary>
        /// Retourne le groupe caché pour les actions gratuites d'un actionnaire. Le crée si nécessaire. 
        /// </summary>
        /// <param name="actionSalarie">ISalarieActionsDSN donnée. Ne peut pas être nul</param>
        /// <param name="groupesCached">Liste dans laquelle chercher</param>
        /// <param name="withCreate">Indique s'il faut crée le groupe dans la <paramref name="groupesCached"/> s'il n'y est pas.</param>
        /// <returns>Le groupe caché correspondant à l'actionnaire. <c>null</c> s'il n'existe pas et que <paramref name="withCreate"/> est <c>false</c>.</returns>
        public static DSNGroupeCached GetDSNGroupeCachedActionGratuite(ISalarieActionsDSN actionSalarie, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            // A null groupesCached is treated like an empty list. With withCreate set a new group
            // is returned, otherwise null.
            var cle = DSNGroupeCle.CalculeCle(actionSalarie);
            DSNGroupeCached groupe = null;

            if (groupesCached != null)
            {
                // On recherche le groupe caché. Si aucun groupe n'est retourné, retour nul.
                groupe = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedActionsGratuites(), cle);
            }

            //On regade si les groupes retournés est nul, dans ce cas on créé le groupe caché de toute pièce.
            if (withCreate && groupe == null)
            {
                //On va crée un groupe
                groupe = new DSNGroupeCached { Numero = GetNumeroGroupeCachedActionsGratuites(), Cle = cle };
            }

            //On retourne le groupe 
            return groupe;
        }

        internal static string GetNumeroGroupeCachedOptionsSurTitres()
        {
            return "S89.G00.88";
        }

        /// <summary>
        /// Retourne la liste des DSNGroupesCached correspondant aux options sur titre. Si les groupes ne sont pas déjà créés, ils seront créés par la propriété DSNGroupesCached de la DSN si besoin.
        /// </summary>
        public static ListDSNGroupesCached GetAllDSNGroupesCachedOptionsSurTitre(ListDSNGroupesCached groupesCached)
        {
            return groupesCached != null ? groupesCached.FindAllByNumero(GetNumeroGroupeCachedOptionsSurTitres()) : new ListDSNGroupesCached();
        }

        /// <summary>
        /// Retourne le groupe caché pour les options sur titre d'un salarié. Le crée si nécessaire. 
        /// </summary>
        /// <param name="optionSalarie">ISalarieOptionsDSN donnée. Ne peut pas être nul</param>
        /// <param name="groupesCached">Liste dans laquelle chercher</param>
        /// <param name="withCreate">Indique s'il faut crée le groupe dans la <paramref name="groupesCached"/> s'il n'y est pas.</param>
        /// <returns>Le groupe caché correspondant au salarié. <c>null</c> s'il n'existe pas et que <paramref name="withCreate"/> est <c>false</c>.</returns>
        public static DSNGroupeCached GetDSNGroupeCachedOptionsSurTitre(ISalarieOptionsDSN optionSalarie, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            // Same find-or-create rule as the free-share lookup, keyed on the employee's option
            // entry.
            var cle = DSNGroupeCle.CalculeCle(optionSalarie);
            DSNGroupeCached groupe = null;

            if (groupesCached != null)
            {
                // On recherche le groupe caché. Si aucun groupe n'est retourné, retour nul.
                groupe = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedOptionsSurTitres(), cle);
            }

            //On regade si le groupe retourné est nul, dans ce cas on créé le groupe caché de toute pièce.
            if (withCreate && groupe == null)
            {
                //On va crée un groupe
                groupe = new DSNGroupeCached { Numero = GetNumeroGroupeCachedOptionsSurTitres(), Cle = cle };
            }

            //On retourne le groupe 
            return groupe;
        }

        internal static string GetNumeroGroupeCachedBonsSouscriptionCreateurEntreprise()
        {
            return "S89.G00.89";
        }

        /// <summary>
        /// Retourne la liste des DSNGroupesCached correspondant aux creation d'entreprise. Si les groupes ne sont pas déjà créés, ils seront créés par la propriété DSNGroupesCached de la DSN si besoin.
        /// </summary>
        public static ListDSNGroupesCached GetAllDSNGroupesCachedBonsSouscription(ListDSNGroupesCached groupesCached)
        {
            return groupesCached != null ? groupesCached.FindAllByNumero(GetNumeroGroupeCachedBonsSouscriptionCreateurEntreprise()) : new ListDSNGroupesCached();
        }

        /// <summary>
        /// Retourne le groupe caché pour les bons de souscription d'un créateur d'entreprise. Le crée si nécessaire. 
        /// </summary>
        /// <param name="bonSouscriptionSalarie">ISalarieBonsSouscriptionDSN donnée. Ne peut pas être null</param>
        /// <param name="groupesCached">Liste dans laquelle chercher</param>
        /// <param name="withCreate">ndique s'il faut crée le groupe dans la <paramref name="groupesCached"/> s'il n'y est pas.</param>
        /// <returns>Le groupe caché correspondant au salarié. <c>null</c> s'il n'existe pas et que <paramref name="withCreate"/> est <c>false</c>.</returns>
        public static DSNGroupeCached GetDSNGroupeCachedBonsSouscription(ISalarieBonsSouscriptionDSN bonSouscriptionSalarie, ListDSNGroupesCached groupesCached, bool withCreate)
        {
            // Same find-or-create rule, keyed on the employee's subscription-warrant entry.
            var cle = DSNGroupeCle.CalculeCle(bonSouscriptionSalarie);
            DSNGroupeCached groupe = null;

            if (groupesCached != null)
            {
                // On recherche le groupe caché. Si aucun groupe n'est retourné, retour nul.
                groupe = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedBonsSouscriptionCreateurEntreprise(), cle);
            }

            //On regade si le groupe retourné est nul, dans ce cas on créé le groupe caché de toute pièce.
            if (withCreate && groupe == null)
            {
                //On va crée un groupe
                groupe = new DSNGroupeCached { Numero = GetNumeroGroupeCachedBonsSouscriptionCreateurEntreprise(), Cle = cle };
            }

            //On retourne le groupe 
            return groupe;
        }

        internal static string GetNumeroGroupeCachedIndividuAgircArrco()
        {
            return "S89.G00.91";
        }

        /// <summary>
        /// Group number shared by the lookup and the creation of the total-send group.
        /// </summary>
        private static string _getNumeroGroupeCachedTotalEnvoi()
        {
            return "S90.G00.90";
        }

        /// <summary>
        /// Retourne le groupe caché pour le total d'envoi. Le crée si nécessaire. 
        /// </summary>
        /// <param name="groupesCached">Liste dans laquelle chercher</param>
        /// <param name="withCreate">Indique s'il faut crée le groupe dans la <paramref name="groupesCached"/> s'il n'y est pas.</param>
        /// <returns>Le groupe caché correspondant au total d'envoi. <c>null</c> s'il n'existe pas et que <paramref name="withCreate"/> est <c>false</c> ainsi qu'à la création de la liste de GroupesCached.</returns>
        public static DSNGroupeCached GetDSNGroupeCachedTotalEnvoi(ListDSNGroupesCached groupesCached, bool withCreate)
        {
            DSNGroupeCached groupe = null;

            if (groupesCached != null)
            {
                // On recherche le groupe caché. Si aucun groupe n'est retourné, retour nul.
                groupe = groupesCached.FindByNumero(_getNumeroGroupeCachedTotalEnvoi());
                // The total-send group is looked up by number alone, because only one is expected.
                // Its key is forced to CleTotalEnvoi on every call, so a group stored with another
                // key is corrected in place.
                if (groupe != null)
                {
                    groupe.Cle = DSNGroupeCle.CleTotalEnvoi;
                }
            }
            //On regade si le groupe retourné est nul, dans ce cas on créé le groupe caché de toute pièce.
            if (withCreate && groupe == null)
            {
                //On va crée un groupe
                groupe = new DSNGroupeCached
                {
                    Numero = _getNumeroGroupeCachedTotalEnvoi(),
                    Cle = DSNGroupeCle.CleTotalEnvoi
                };
            }

            //On retourne le groupe 
            return groupe;
        }

        /// <summary>
        /// Retourne la valeur de la somme de la rubrique pour les paramètres donnés.
        /// </summary>
        /// <param name="dsnPaie">Contexte de déclaration. Ne peut pas être <c>null</c>.</param>
        /// <param name="salarie">Salarié. Ne peut pas être <c>null</c></param>
        /// <param name="salariePoste">Salarié poste. Ne peut pas être <c>null</c></param>
        /// <param name="rubrique">Rubrique. Ne peut pas être <c>null</c>.</param>
        /// <param name="debutPeriode">Début de la période pour laquelle on fait la somme. Inclus.</param>
        /// <param name="finPeriode">Fin de la période pour laquelle on fait la somme. Inclus.</param>
        /// <param name="codeNature">Code nature paie</param>
        /// <param name="codeNatureParent">Code de la nature paie parente</param>
        /// <returns>Valeur de la somme. <c>null</c> si la rubrique n'est pas bien paramétrée (pas de calcul associé par exemple).</returns>
        /// <param name="filtres">Les filtres à appliquer</param>
        private static decimal? _getValeurSomme_Salarie(DSNPaie dsnPaie, ISalarie salarie, ISalariePoste salariePoste, DSNRubriqueDonneePaie rubrique, UbiDate debutPeriode, UbiDate finPeriode, string codeNature, string codeNatureParent, string filtres, ref bool garderValeurZero, string groupeCotisationIndividuelle, bool premierAppelGroupeNC)
        {
            decimal? result = null;

            ICalculDSN calcul = dsnPaie.GetCalculDSN(rubrique.Numero);

            // A result exists only for a calculation of type Somme. A missing calculation or any
            // other type returns null, not zero, so callers can tell a misconfigured rubrique from
            // a real zero.
            if (calcul != null && calcul.TypeCalcul == TypeCalculDonnee.Somme)
            {
                var listeBulletinsRubriques = dsnPaie.BulletinsRubriquesPourRubrique(rubrique, null, codeNature, codeNatureParent);

                // The element and nature-parent association lists are set on the calculation
                // object before each CalculeValeur call. A calculation fetched elsewhere keeps
                // whatever lists were set last.
                calcul.SetListeElementsCalculDonneeRubrique(dsnPaie.ElementsCalculDonneeRubrique);
                calcul.SetAssociationsCalculDonneeRubriqueNatureParent(dsnPaie.AssociationsCalculDonneeRubriqueNatureParent);

                decimal valeurCalcul = 0;

                // The tranche parameters, the individual contribution group and the first-call
                // flag for the non-cumulative group all travel to CalculeValeur through this one
                // parameter object.
                var parametreCalculLigne = new ParametresLignesCalcul(dsnPaie.DSNStockee.InstanceId);

                parametreCalculLigne.ParametresTranchesDSN = dsnPaie.ParametresTranchesDSN;
                parametreCalculLigne.Groupe = groupeCotisationIndividuelle;
                parametreCalculLigne.GroupeNonCumulPremierAppel = premierAppelGroupeNC;

                // Periodic groups pass rubrique.CodeRubriquePaie to the CalculeValeur overload;
                // other groups use the overload without it. Both pass the first day of the stored
                // DSN's month, or null when there is no stored DSN.
                if (rubrique.Parent.EstGroupePeriodique)
                {
                    valeurCalcul = calcul.CalculeValeur(salarie, salariePoste,
                        debutPeriode, finPeriode, codeNature, codeNatureParent, null,
                        rubrique.CodeRubriquePaie, false, listeBulletinsRubriques,
                        dsnPaie.BulletinsVariablesPourRubrique(rubrique), filtres, dsnPaie?.DSNStockee?.Date.BegOfMonth, ref garderValeurZero, parametreCalculLigne);
                }
                else
                {
                    valeurCalcul = calcul.CalculeValeur(salarie, salariePoste,
                        debutPeriode, finPeriode, codeNature, codeNatureParent, null,
                        false, listeBulletinsRubriques,
                        dsnPaie.BulletinsVariablesPourRubrique(rubrique), filtres, dsnPaie?.DSNStockee?.Date.BegOfMonth, ref garderValeurZero, parametreCalculLigne);
                }

                // Only on a regularisation payslip, a zero sum for a rubrique whose number
                // contains S21.G00.53.002 clears garderValeurZero, so that zero is not kept. The
                // ref flag then returns false to the caller even though the calculation asked to
                // keep it. Any other rubrique, or a non-regularisation payslip, leaves the flag as
                // CalculeValeur set it.
                if (valeurCalcul == 0 && garderValeurZero && rubrique != null && rubrique.Numero.Contains(@"S21.G00.53.002") && dsnPaie.KeyPayslipCurrentKey != null && dsnPaie.KeyPayslipCurrentKey.Regularisation)
                {
                    garderValeurZero = false;
                }
                result = valeurCalcul;
            }

            return result;
        }

        /// <summary>
        /// Retourne la valeur de la somme de la rubrique pour les paramètres donnés.
        /// </summary>
        /// <param name="dsnPaie">Contexte de déclaration. Ne peut pas être <c>null</c>.</param>
        /// <param name="objetPaie">Objet paie transactable. Ne peut pas être <c>null</c></param>
        /// <param name="rubrique">Rubrique. Ne peut pas être <c>null</c>.</param>
        /// <param name="debutPeriode">Début de la période pour laquelle on fait la somme. Inclus.</param>
        /// <param name="finPeriode">Fin de la période pour laquelle on fait la somme. Inclus.</param>
        /// <param name="codeNature">Code nature paie</param>
        /// <param name="codeNatureParent">Code de la nature paie parente</param>
        /// <param name="filtres">Les filtres à appliquer.</param>
        /// <returns>Valeur de la somme. <c>null</c> si la rubrique n'est pas bien paramétrée (pas de calcul associé par exemple) </returns>
        public static decimal? GetValeurSomme(DSNPaie dsnPaie, IPaieTransactable objetPaie, DSNRubriqueDonneePaie rubrique, UbiDate debutPeriode, UbiDate finPeriode, string codeNature, string codeNatureParent, string filtres, ref bool garderValeurZero, string groupeCotisationIndividuelle, bool premierAppelGroupeNC)
        {
            decimal? retour = null;

            // The value is computed only when the declaration context has a current job record.
            // Otherwise the result is null. objetPaie is not read here; the employee and job
            // always come from dsnPaie.
            ISalariePoste salariePoste = dsnPaie.GetSalariePoste();

            if (salariePoste != null)
            {
                ISalarie salarie = dsnPaie.GetSalarie();
                retour = _getValeurSomme_Salarie(dsnPaie, salarie, salariePoste, rubrique, debutPeriode, finPeriode, codeNature, codeNatureParent, filtres, ref garderValeurZero, groupeCotisationIndividuelle, premierAppelGroupeNC);
            }

            return retour;
        }

        /// <summary>
        /// Returns a freshly reloaded DSN after the cache is cleared. Callers must use the returned
        /// instance, because the one passed in may be stale. Only the id is read before the cache
        /// is freed.
        /// </summary>
        public static IDSNAncetre LibereCacheDSN(IDSNAncetre dsn, IPaieMainManager mainManager)
        {
            var id = dsn.InstanceId;
            dsn = null;
            DADSUPaieHelper.LibereCache(mainManager, false);
            return mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id);
        }

        /// <summary>
        /// Remplit la liste des rubriques à ajouter ou à supprimer
        /// </summary>
        /// <param name="noeud">noeud parcouru</param>
        /// <param name="listeRubriquesCahierTechnique">liste des rubriques du cahier technique</param>
        /// <param name="ajouteCodeUnite">indicateur indiquant si le code unité de l'expression booléenne du noeud est ajouté ou non à la liste résultat</param>
        public static List<string> RemplitListeAjouterSupprimer(SxxGroupe noeud, ListeSxxBases listeRubriquesCahierTechnique, bool ajouteCodeUnite)
        {
            return DADSUPaieHelper.RemplitListeAjouterSupprimer(noeud, listeRubriquesCahierTechnique, ajouteCodeUnite);
        }

        /// <summary>
        /// Orders groups by Ordre, ascending. Two groups that are not both DSNRubriqueGroupePaie
        /// compare as equal.
        /// </summary>
        private static int _compareOrdre(RubriqueGroupe groupe1, RubriqueGroupe groupe2)
        {
            var rubriqueGroupePaie1 = groupe1 as DSNRubriqueGroupePaie;
            var rubriqueGroupePaie2 = groupe2 as DSNRubriqueGroupePaie;

            if (rubriqueGroupePaie1 != null && rubriqueGroupePaie2 != null)
            {
                if (rubriqueGroupePaie2 == null || rubriqueGroupePaie1.Ordre > rubriqueGroupePaie2.Ordre)
                {
                    return 1;
                }
                if (rubriqueGroupePaie1 == null || rubriqueGroupePaie1.Ordre < rubriqueGroupePaie2.Ordre)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Renumbers the child groups carrying the given number as 0, 1, 2… in their current order.
        /// For example, orders 5, 2 and 9 become 1, 0 and 2. The counter still advances for items
        /// that are not DSNRubriqueGroupePaie, so their positions leave gaps.
        /// </summary>
        internal static void UpdateGroupeOrdre(RubriqueGroupe parent, string numero)
        {
            var listGroupe = parent.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => item.Numero == numero);
            listGroupe.Sort(_compareOrdre);
            int i = 0;
            foreach (var groupe in listGroupe)
            {
                var rubriqueGroupePaie = groupe as DSNRubriqueGroupePaie;
                if (rubriqueGroupePaie != null)
                {
                    rubriqueGroupePaie.Ordre = i;
                }
                i++;
            }
        }

        /// <summary>
        /// Créé les contrats de travail DSN du salarié DADSU pour chaque période ayant une date de début
        /// </summary>
        /// <param name="salarieDADSU">Le salarié DADSU pour lequel créer les contrats</param>
        /// <param name="periodes">Les périodes pour lesquelles créer les contrats</param>
        /// <param name="mainManager">Le mainManager pour effectuer les opérations en base</param>
        private static void _creePeriodes(ISalarieDADSU salarieDADSU, List<Periode> periodes, IPaieMainManager mainManager)
        {
            foreach (var periode in periodes)
            {
                // Periods without a start date produce no contract. Both the start and hire dates
                // come from the period start.
                if (periode.DebutPeriode == null)
                {
                    continue;
                }
                ISalarieContratTravailDSN salarieContratTravail = mainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();

                salarieContratTravail.IdSalarieDADSU = salarieDADSU.InstanceId;
                salarieContratTravail.DateDebut = periode.DebutPeriode;
                salarieContratTravail.DateEmbauche = periode.DebutPeriode;

                // A period with an end gets the same date as planned end and as rupture. The last
                // day worked is the day before, so an end on 31 March gives 30 March. The rupture
                // reason is then set to "DM".
                if (periode.FinPeriode != null)
                {
                    salarieContratTravail.DateFinPrevisionnelle = periode.FinPeriode;
                    salarieContratTravail.DateRupture = periode.FinPeriode;
                    salarieContratTravail.DernierJourTravaille = periode.FinPeriode.AddDays(-1);
                    salarieContratTravail.MotifRupture = "DM";
                }

                // Contracts built here are marked as coming from external payroll, whatever the
                // end state of the period.
                salarieContratTravail.Origine = OrigineObjet.PaieExterne;
            }
        }

        /// <summary>
        /// Closes at most one open period per exit date. If a period already ends on that date,
        /// nothing changes, so the same date seen twice, in the current job and in its history, is
        /// not applied twice.
        /// </summary>
        private static void _completeOuCreePeriode(List<Periode> periodes, UbiDate dateSortie)
        {
            if (periodes.Exists(item => item.FinPeriode == dateSortie))
            {
                return;
            }

            // The target is the open period with the latest start on or before the exit date. For
            // example, with open periods starting on 1 March and 1 June and an exit on 30 June,
            // the June period is closed. With an exit on 15 May, the March period is closed.
            Periode periodeCible = null;
            foreach (var periode in periodes)
            {
                if (periode.FinPeriode != null)
                {
                    continue;
                }
                if (periode.DebutPeriode == null)
                {
                    continue;
                }
                if (periode.DebutPeriode > dateSortie)
                {
                    continue;
                }
                if (periodeCible == null || periodeCible.DebutPeriode < periode.DebutPeriode)
                {
                    periodeCible = periode;
                }
            }
            if (periodeCible != null)
            {
                periodeCible.FinPeriode = dateSortie;
            }
            else
            {
                // When no open period can take the exit date, a period with no start is added.
                // _creePeriodes later skips it, so the exit date is recorded but produces no
                // contract.
                periodes.Add(new Periode(null, dateSortie));
            }
        }

        /// <summary>
        /// Remplit les périodes où le salarié à des contrats de travail DADSU, puis crée les contrats correspondants
        /// </summary>
        /// <param name="salarie">Le salarié pour lequel remplir les périodes</param>
        /// <param name="salariePoste">Le poste pour lequel remplir les périodes</param>
        /// <param name="salarieDADSU">Le salarié DADSU pour lequel remplir les périodes</param>
        /// <param name="mainManager">Le mainManager pour effectuer les opérations en base</param>
        private static void _remplitPeriodes(ISalarie salarie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager)
        {
            // The history is copied into a new list so that the filters below do not enumerate the
            // job's own collection.
            List<Periode> periodes = new List<Periode>();
            var historiquesPoste = new List<ISalariePosteHistorique>(salariePoste.SalariePosteHistoriques);

            // The current entry date opens the first period. Entry dates from the history add
            // further open periods, and a date that already starts a period is ignored.
            if (salariePoste.DateEntree != null)
            {
                periodes.Add(new Periode(salariePoste.DateEntree, null));
            }

            foreach (ISalariePosteHistorique historique in historiquesPoste.FindAll(item => item.NomPropriete == CstSalariePoste.DateEntree))
            {
                if (historique.Valeur == null)
                {
                    continue;
                }

                // History values that are not dates are ignored.
                var dateEntree = historique.Valeur.Value as UbiDate;
                if (dateEntree == null || periodes.Exists(item => item.DebutPeriode == dateEntree))
                {
                    continue;
                }
                
                periodes.Add(new Periode(dateEntree, null));
            }

            // The current exit date and end-of-contract date are applied before the history.
            // Periods are therefore closed first by current values, and then by historical ones in
            // list order.
            if (salariePoste.DateSortie != null)
            {
                _completeOuCreePeriode(periodes, salariePoste.DateSortie);
            }

            if (salariePoste.DateFinContrat != null)
            {
                _completeOuCreePeriode(periodes, salariePoste.DateFinContrat);
            }

            foreach (
                ISalariePosteHistorique historique in
                    historiquesPoste.FindAll(
                        item => item.NomPropriete == CstSalariePoste.DateSortie  || item.NomPropriete == CstSalariePoste.DateFinContrat))
            {
                if (historique.Valeur == null)
                {
                    continue;
                }
                // Only date values can close a period. Other history values are skipped.
                UbiDate dateSortie = historique.Valeur.Value as UbiDate;
                if (dateSortie == null)
                {
                    continue;
                }
                // A historical end-of-contract date on or after the current entry date is skipped,
                // so only end dates before the present contract close older periods. When
                // DateEntree is null the comparison decides whether that row is kept.
                if (historique.NomPropriete == CstSalariePoste.DateFinContrat && dateSortie >= salariePoste.DateEntree)
                {
                    continue;
                }
                _completeOuCreePeriode(periodes, dateSortie);
            }
            _creePeriodes(salarieDADSU, periodes, mainManager);
        }

        /// <summary>
        /// Enrichit les salariés avec les contrats de travail avec une période à partir des données salariés / salariés poste
        /// </summary>
        /// <param name="mainManager">Le mainManager pour effectuer les opérations en base</param>
        public static void Anne_GenereContratsTravail(IPaieMainManager mainManager)
        {
            // Every employee is processed inside one transaction that is committed only after the
            // whole loop. An exception in any employee leaves the scope without Commit, so no
            // contract from this run is kept.
            using (var transaction = new UbiTransactionScope(mainManager))
            {
                foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
                {
                    ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;

                    // Employees that already have at least one DSN contract are skipped, which
                    // makes a second run add nothing for them. Employees with no DADSU record or
                    // no job record are also skipped.
                    if (salarieDADSU == null || salarieDADSU.SalarieContratsTravailDSN.Count > 0)
                    {
                        continue;
                    }
                    ISalariePoste salariePoste = salarie.SalariePoste;
                    if (salariePoste == null)
                    {
                        continue;
                    }
                    _remplitPeriodes(salarie, salariePoste, salarieDADSU, mainManager);
                }
                transaction.Commit(true);
            }
        }

        /// <summary>
        /// Returns the value as it stood on dateDemandee according to the given history. A null
        /// historical value falls back to the current field, so null is returned only when no
        /// contract is given or the current field is null.
        /// </summary>
        public static UbiDate GetDateDebutContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee,
          UbiList<ISalarieContratTravailDSNHistorique> historiquesContrat)
        {
            UbiDate result = null;
            if (contratTravail != null)
            {
                result = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.DateDebut, dateDemandee, historiquesContrat) as UbiDate;
                if (result == null)
                {
                    result = contratTravail.DateDebut;
                }
            }
            return result;
        }

        public static UbiDate GetDateEmbaucheContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee,
           UbiList<ISalarieContratTravailDSNHistorique> historiquesContrat)
        {
            UbiDate result = null;
            if (contratTravail != null)
            {
                result = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.DateEmbauche, dateDemandee, historiquesContrat) as UbiDate;
                if (result == null)
                {
                    result = contratTravail.DateEmbauche;
                }
            }
            return result;
        }

        public static UbiDate GetDateFinPrevisionnelleContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee,
           UbiList<ISalarieContratTravailDSNHistorique> historiquesContrat)
        {
            UbiDate result = null;
            if (contratTravail != null)
            {
                result = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.DateFinPrevisionnelle, dateDemandee, historiquesContrat) as UbiDate;
                if (result == null)
                {
                    result = contratTravail.DateFinPrevisionnelle;
                }
            }
            return result;
        }

        public static UbiDate GetDateRuptureContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee,
          UbiList<ISalarieContratTravailDSNHistorique> historiquesContrat)
        {
            UbiDate result = null;
            if (contratTravail != null)
            {
                result = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.DateRupture, dateDemandee, historiquesContrat) as UbiDate;
                if (result == null)
                {
                    result = contratTravail.DateRupture;
                }
            }

            return result;
        }

        /// <summary>
        /// Same rule as the date getters, except that the history read is the contract's own list
        /// instead of one passed in.
        /// </summary>
        public static string GetNumeroContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee)
        {
            string result = null;
            if (contratTravail != null)
            {
                result = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.NumeroContrat, dateDemandee, contratTravail.SalarieContratTravailDSNHistoriques) as string;
                if (result == null)
                {
                    result = contratTravail.NumeroContrat;
                }
            }

            return result;
        }

        /// <summary>
        /// Same rule as GetNumeroContratTravail, applied to the DSN rupture reason.
        /// </summary>
        public static string GetMotifRuptureDSNContratTravail(ISalarieContratTravailDSN contratTravail, UbiDate dateDemandee)
        {
            string result = null;
            if (contratTravail != null)
            {
                result = contratTravail.GetValeurAtDate(CstSalarieContratTravailDSN.MotifRuptureDSN, dateDemandee, contratTravail.SalarieContratTravailDSNHistoriques) as string;
                if (result == null)
                {
                    result = contratTravail.MotifRuptureDSN;
                }
            }

            return result;
        }

        /// <summary>
        /// Looks for the contract linked to an end-of-contract or work-stoppage report. When that
        /// fails, it falls back to the first contract present at the report date, or returns null.
        /// </summary>
        public static ISalarieContratTravailDSN FindContratTravailCourantPourSignalement(IDSNSignalementAncetre dsnSignalement, IPaieMainManager mainManager)
        {
            ISalarieContratTravailDSN contratTravailCourant = null;
            ISalarieDADSU salarieDADSU = null;
            ISalarie salarie = null;
            if (dsnSignalement.Nature == NatureDSN.FinContrat || dsnSignalement.Nature == NatureDSN.FinContratUnique)
            {
                var dsnFin = dsnSignalement as IDSNFinContrat;
                if (dsnFin != null)
                {
                    ISalarieFinContratDSN salarieFinContratDSN = PaieQueriesHelper.GetSalarieFinContratDSN(dsnFin.IdSalarieEvenementDSN, mainManager, false);
                    if (salarieFinContratDSN != null)
                    {
                        contratTravailCourant = PaieQueriesHelper.GetSalarieContratTravailDSN(salarieFinContratDSN.IdSalarieContratTravailDSN, mainManager, false);
                    }
                }
            }
            else if (dsnSignalement.Nature == NatureDSN.ArretTravail)
            {
                salarie = PaieQueriesHelper.GetSalarie(dsnSignalement.IdSalarie, mainManager);

                if (salarie != null)
                {
                    salarieDADSU = PaieQueriesHelper.GetSalarieDADSU(salarie, mainManager);
                }
                //On tente avec l'identification de la DSN (dans le cas d'une DSN normale sans regul)
                if (dsnSignalement.Initialisee && salarieDADSU != null)
                {
                    UbiList<IDSNGroupeSalarie> listGroupesSalarie = PaieQueriesHelper.GetDSNGroupesSalaries(dsnSignalement, salarieDADSU, mainManager);
                    if (listGroupesSalarie != null && listGroupesSalarie.Count >= 1)
                    {
                        UbiList<IDSNGroupeSalarieContratTravail> listGroupesContratTravail = PaieQueriesHelper.GetDSNGroupesSalarieContratsTravail(listGroupesSalarie[0].InstanceId, mainManager);
                        if (listGroupesContratTravail != null && listGroupesContratTravail.Count >= 1)
                        {
                            if (listGroupesContratTravail[0].IdObjetPaie != null)
                            {
                                
                                    contratTravailCourant = PaieQueriesHelper.GetSalarieContratTravailDSN(listGroupesContratTravail[0].IdObjetPaie.Value, mainManager, false);
                               
                            }

                        }
                    }
                }
            }
            //Si on a pas récupéré le contrat, on tente de le récupérer par sa date de fin
            if (contratTravailCourant == null)
            {
                if (salarie == null)
                {
                    salarie = PaieQueriesHelper.GetSalarie(dsnSignalement.IdSalarie, mainManager);
                }
                if (salarieDADSU == null && salarie != null)
                {
                    salarieDADSU = PaieQueriesHelper.GetSalarieDADSU(salarie, mainManager);
                }
                if (salarieDADSU != null)
                {
                    var listeContratsTravailDSN = PaieQueriesHelper.GetSalarieContratsTravailDSNPresentAtDate(salarieDADSU, dsnSignalement.Date, mainManager);
                    if (listeContratsTravailDSN != null && listeContratsTravailDSN.Count >= 1)
                    {
                        // When several contracts are present at the date, the first one returned
                        // is taken.
                        contratTravailCourant = listeContratsTravailDSN[0];
                    }
                }
            }

            return contratTravailCourant;
        }

        /// <summary>
        /// True only for these three exact data names. Comparison is ordinal and case-sensitive,
        /// and null gives false.
        /// </summary>
        public static bool EstDonneeContratTravailIdentifiante(string nomDonnee)
        {
            return nomDonnee == "ContratTravail_ChangementReferenceContrat" ||
                nomDonnee == "ContratTravail_ChangementDateEmbaucheContrat" ||
                nomDonnee == "ContratTravail_ChangementSIRETAffectation";
        }
    }
}
