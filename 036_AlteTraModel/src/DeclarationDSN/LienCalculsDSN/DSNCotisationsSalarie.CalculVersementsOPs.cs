/*
 * Rebuilds the payment lines (IVersementOpsDSN) stored against the monthly DSN for one employee,
 * from the contribution groups of a generated payroll declaration. MajVersementsOpsSalarie is the
 * entry point. It fills in the establishment and employee when they are missing, deletes the lines
 * of groups that have just been excluded, then hands each S21.G00.81 child group to
 * MajVersementsOpsGroupeCotisation. That method reads the contribution amount and calls
 * MajVersementsOpsMontantCotisation to create or update lines. It then deletes any stored line of
 * the group that was not returned. The inherited fields dsnPaie, etablissement and salarie are
 * shared by all three methods, and the entry method sets them before the others run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DSNCotisationsSalarie : DSNVersementsCotisationsSalarie
    {
        public DSNCotisationsSalarie(DSNPaie dsnPaie, ISalarie salarie)
            : base(dsnPaie, salarie)
        {
        }

        /// <summary>
        /// Decodes the group's complementary key into organism type, periodicity, fund code,
        /// contract code, OPS id and attachment period. Returns null when the organism type, the
        /// ancestor S21.G00.78 group or the external fund cannot be resolved, and the caller then
        /// deletes every line of the group. Otherwise it returns one created or reused line per
        /// split amount.
        /// </summary>
        protected List<IVersementOpsDSN> MajVersementsOpsMontantCotisation(DSNRubriqueGroupePaie groupeCotisation, IDSNGroupeAncetre dsnGroupeCotisation, decimal montantCotisation, List<DSNCorrespondanceEntiteAffectationOP> correspondancesEntiteAffectation, IEtablissement etablissementVLU)
        {
            var typeOrganisme = DSNGroupeCle.GetTypeOrganismeFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);
            if (!typeOrganisme.HasValue)
                return null;

            // A missing periodicity becomes Aucune, so that the periodicity from the fund
            // parameters is used further down.
            PeriodiciteEnum? periodicite = DSNGroupeCle.GetPeriodiciteFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);
            if (periodicite == null)
                periodicite = PeriodiciteEnum.Aucune;

            var groupeSalarie = groupeCotisation.FindAncetre("S21.G00.78") as DSNRubriqueGroupePaie;
            if (groupeSalarie == null)
                return null;

            string codeCaisse = DSNGroupeCle.GetCodeCaisseFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);
            var caisse = dsnPaie.MainManager.LienPaieExterneManager.GetCaisseExterneBySK(codeCaisse);
            if (caisse == null)
                return null;

            string codeContrat = DSNGroupeCle.GetCodeContratFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);
            var contrat = etablissement.GetFromEtablissementContratsExternes(caisse.InstanceId, codeContrat); 
            var SalarieContrat = salarie.GetFromSalarieContratExternes(caisse.InstanceId, codeContrat);
            string idOps = DSNGroupeCle.GetIdOpsFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);
            var debutPeriodeRattachement = DSNGroupeCle.GetDebutPeriodeRattachementFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);
            var finPeriodeRattachement = DSNGroupeCle.GetFinPeriodeRattachementFromCleCotisationIndividuelle(groupeCotisation.CleComplementaire);

            // The period bounds are widened to whole months, so a start on the 17th becomes the
            // 1st of that month and the end becomes its last day. These widened bounds are part of
            // the lookup key for existing lines.
            debutPeriodeRattachement = debutPeriodeRattachement?.BegOfMonth;
            finPeriodeRattachement = finPeriodeRattachement?.EndOfMonth;
            string salarieCodePopulation = null;
            string referenceContrat = null;
            string intituleContrat = null;
            string codeOrganisme = null;
            List<Tuple<string, decimal>> montantsParEntiteAffectationOP;
            // For OC organisms the population code, contract reference, contract title and
            // delegate code are taken from the employee contract and the S21.G00.78 key, and the
            // amount is split by affectation entity. Every other organism gets a single entry with
            // a null entity and the whole amount.
            if (DSNPaieHelper.EstOrganismeOC(typeOrganisme))
            {
                if (SalarieContrat != null)
                    salarieCodePopulation = DSNPaieHelper.GetContratCodePopulation(SalarieContrat, UbiDate.FromNullableDateTime(dsnPaie.FinPeriode), null);
                referenceContrat = DSNGroupeCle.GetReferenceContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(groupeSalarie.CleComplementaire);
                intituleContrat = DSNGroupeCle.GetIntituleContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(groupeSalarie.CleComplementaire);
                codeOrganisme = DSNGroupeCle.GetCodeDelegataireGestionFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(groupeSalarie.CleComplementaire);
                montantsParEntiteAffectationOP = RepartirCotisationParEntiteAffectation(montantCotisation);
            }
            else
            {
                montantsParEntiteAffectationOP = new List<Tuple<string, decimal>>(1);
                montantsParEntiteAffectationOP.Add(new Tuple<string, decimal>(null, montantCotisation));
            }

            // Stays null, which counts as false when the due date is computed, unless the contract
            // allows a pay shift. That is the case when shifting is not forbidden and either the
            // shift mode is not Normal or the organism is not excluded from shifting. It then
            // becomes true only for an Echeance15_AvecDecalage due date in a period where the DSN
            // allows the shift.
            bool? estEnDecalagePaieUrssaf = null;
            if (contrat.DecalagePaie != DecalagePaieCaisseEnum.InterditDecalage && 
                (contrat.DecalagePaie != DecalagePaieCaisseEnum.Normal || !_organismeSansDecalagePaie(typeOrganisme.Value)))
            {
                EcheanceExigibiliteDSNEnum echeance = DSNPaieHelper.GetEcheanceExigibiliteSalarie(
                    etablissement, salarie, 
                    UbiDate.FromNullableDateTime(dsnPaie.FinPeriode),
                    null);
                estEnDecalagePaieUrssaf = (echeance == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage 
                    && dsnPaie.PeriodeEstEnDecalagePaieAutoriseSurDSN);
            }
            var versementOpsParametres = VersementOpsParametres.GetParametres(caisse, contrat, salarieCodePopulation);
            string entiteAffectation = null;
            // Assedic uses the contract's affiliation number; every other organism resolves the
            // entity from the contribution nature code and the correspondence list.
            if (caisse.TypeOrganisme == TypeOrganismeEnum.Assedic)
                entiteAffectation = contrat.NumeroAffiliation;
            else
                entiteAffectation = _getEntiteAffectation(caisse.TypeOrganisme, groupeCotisation.CodeNature, correspondancesEntiteAffectation);

            var resultat = new List<IVersementOpsDSN>();
            string entiteAffectationResolue = entiteAffectation;
            foreach (Tuple<string, decimal> montantParEntiteAffectationOP in montantsParEntiteAffectationOP)
            {
                // Reset on each pass because an earlier pass may have replaced it with its split
                // entity. The split entity is used only when the resolved entity is empty and the
                // organism is not Ircantec.
                entiteAffectation = entiteAffectationResolue;
                if (String.IsNullOrEmpty(entiteAffectation) && typeOrganisme != TypeOrganismeEnum.Ircantec)
                    entiteAffectation = montantParEntiteAffectationOP.Item1;

                decimal montant = montantParEntiteAffectationOP.Item2;

                // A line stored under the same keys but with no group ancestor and no entity is
                // deleted first, so it does not sit alongside the group-specific line looked up
                // next.
                var versementOpsDsnDSNAncestre = dsnPaie.DsnStockeeMensuelle.GetFromVersementOpsDSNDeclares(
                    typeOrganisme.Value, idOps, debutPeriodeRattachement, finPeriodeRattachement, null, null, null, salarie.InstanceId, groupeCotisation.CodeNature);
                if (versementOpsDsnDSNAncestre != null)
                    versementOpsDsnDSNAncestre.Delete();

                IDSNMensuelle dsnAncestreCotisation = dsnPaie.DsnStockeeMensuelle;
                var versementseOPSDSNCotisation = dsnAncestreCotisation.GetFromVersementOpsDSNDeclares(
                    typeOrganisme.Value, idOps, debutPeriodeRattachement, finPeriodeRattachement, dsnGroupeCotisation.InstanceId, entiteAffectation, null, salarie.InstanceId, groupeCotisation.CodeNature);
                IVersementOpsDSN versementOpsDSN;
                // A new line gets its identity fields set once here. An existing line keeps its
                // identity and InstanceId, which lets the caller's purge recognise it and keep it.
                if (versementseOPSDSNCotisation == null)
                {
                    versementOpsDSN = dsnPaie.MainManager.DeclarationDSNManager.CreateVersementOpsDSN();
                    versementOpsDSN.IdDsnOrigine = dsnPaie.DsnStockeeMensuelle.InstanceId;
                    versementOpsDSN.IdDSNGroupeAncetreOrigine = dsnGroupeCotisation.InstanceId;
                    versementOpsDSN.TypeOrganisme = typeOrganisme.Value;
                    versementOpsDSN.IdOps = idOps;
                    versementOpsDSN.DebutPeriodeRattachement = debutPeriodeRattachement;
                    versementOpsDSN.FinPeriodeRattachement = finPeriodeRattachement;
                    versementOpsDSN.EntiteAffectation = entiteAffectation;
                    versementOpsDSN.IdSalarie = salarie.InstanceId;
                    versementOpsDSN.CodeCotisation = groupeCotisation.CodeNature;
                    versementOpsDSN.DateDeclarationCotisation = dsnPaie.DSNStockee.Date;
                    var dsnPaieAncestre = groupeCotisation.Dadsu as DSNPaie;
                    if (dsnPaieAncestre != null) 
                        versementOpsDSN.EstPASRAU = dsnPaieAncestre.EstPASRAU;
                }
                else
                {
                    versementOpsDSN = versementseOPSDSNCotisation; // on conserve la même ligne en base  
                }

                // Everything from here on is refreshed on every run, for both new and reused
                // lines.
                versementOpsDSN.IdEtablissementOrigine = dsnPaie.DsnStockeeMensuelle.IdEtablissement;
                versementOpsDSN.DateDsnOrigine = dsnPaie.DsnStockeeMensuelle.Date;
                versementOpsDSN.CodeDelegataireGestion = codeOrganisme;
                versementOpsDSN.CodePopulation = salarieCodePopulation;
                // Falls back to the parameters' CodePopulation when TypePopulation is empty.
                versementOpsDSN.TypePopulation = !String.IsNullOrEmpty(versementOpsParametres.TypePopulation)
                    ? versementOpsParametres.TypePopulation : versementOpsParametres.CodePopulation;
                // A periodicity encoded in the key wins over the one from the fund parameters.
                if (periodicite != PeriodiciteEnum.Aucune)
                    versementOpsDSN.Periodicite = (PeriodiciteEnum)periodicite;
                else
                    versementOpsDSN.Periodicite = versementOpsParametres.Periodicite;

                // The due date is the end of the civil period containing the DSN date for that
                // periodicity, moved when the pay shift applies. It is null if the DSN has no
                // date.
                versementOpsDSN.DateEcheancePaiement = dsnPaie?.DsnStockeeMensuelle?.Date?.GetDateFinPeriodeCivile(versementOpsDSN.Periodicite, estEnDecalagePaieUrssaf == true);
                // For URSSAF, the VLU establishment pays only when one is given and the parameters
                // name no payer. In every other case the parameters' payer is used, or the current
                // establishment if there is none.
                if (typeOrganisme.Value == TypeOrganismeEnum.Urssaf && etablissementVLU != null && !versementOpsParametres.IdEtablissementPayeur.HasValue)
                    versementOpsDSN.IdEtablissementPayeur = etablissementVLU.InstanceId;
                else
                    versementOpsDSN.IdEtablissementPayeur = versementOpsParametres.IdEtablissementPayeur ?? etablissement.InstanceId;
                versementOpsDSN.ReferenceContrat = referenceContrat;
                versementOpsDSN.IntituleContrat = intituleContrat;
                versementOpsDSN.Montant = montant;
                resultat.Add(versementOpsDSN);
            }

            return resultat;
        }

        /// <summary>
        /// Groups with no InstanceId have no stored ancestor and are skipped; nothing is deleted
        /// for them.
        /// </summary>
        private void MajVersementsOpsGroupeCotisation(DSNRubriqueGroupePaie groupeCotisation, List<DSNCorrespondanceEntiteAffectationOP> correspondancesEntiteAffectation, IEtablissement etablissementVLU)
        {
            if (!groupeCotisation.InstanceId.HasValue)
                return ;

            var dsnGroupeCotisation = dsnPaie.MainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(groupeCotisation.InstanceId.Value);
            if (dsnGroupeCotisation != null)
            {
                // Vérifie le statut de la cotisation
                DSNRubriqueDonneePaie assiette = null;
                List<IVersementOpsDSN> versementsOpsDSN = null;
                // Only GenerePaie groups read their amount from rubric S21.G00.81.004. Any other
                // status, a missing rubric or an unparsable value leaves the result null.
                if (dsnGroupeCotisation.StatutGroupe == StatutGroupeDSN.GenerePaie)
                    assiette = DSNPaieHelper.FindRubriqueDonneeDansGroupe(groupeCotisation, "S21.G00.81.004");
                if (assiette != null)
                {
                    decimal? montantCotisation = AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.StringToNullableDecimal(assiette.ValeurInitiale);
                    if (montantCotisation.HasValue)
                    {
                        versementsOpsDSN = MajVersementsOpsMontantCotisation(
                            groupeCotisation, dsnGroupeCotisation, montantCotisation.Value, correspondancesEntiteAffectation, etablissementVLU);
                    }
                }

                // With a result, stored lines whose InstanceId is absent from it are deleted. With
                // no result, every line of the group is deleted.
                if (versementsOpsDSN != null)
                {
                    // on purge ceux qui ne font plus partie des versements calculés
                    foreach (IVersementOpsDSN versementOps in dsnGroupeCotisation.VersementsOpsDSN)
                    {
                        if (versementsOpsDSN.Find(x => x.InstanceId == versementOps.InstanceId) == null)
                            versementOps.Delete();
                    }
                }
                else
                {
                    // Supprime tout les IVersementOpsDSN de la cotisation choisie si il en avait préalablement.  
                    dsnGroupeCotisation.VersementsOpsDSN.Delete();
                }
            }
        }
        
        
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public void MajVersementsOpsSalarie(DSNRubriqueGroupePaie groupeSalarie, List<DSNRubriqueGroupePaie> allGroupes, List<DSNCorrespondanceEntiteAffectationOP> correspondancesEntiteAffectation, IEtablissement etablissementVLU)
        {
            // Does nothing before DSN Version02 or without a stored monthly DSN, because the lines
            // are attached to that stored DSN.
            if (dsnPaie == null || 
                dsnPaie.DSNVersion < AlteTra.Model.DeclarationDSN.VersionDSN.Version02 ||
                dsnPaie.DsnStockeeMensuelle == null) 
                return;

            // The establishment is loaded from the stored DSN's establishment id, and the employee
            // from the group's IdObjetPaie. If either cannot be found, the method returns without
            // changes.
            if (etablissement == null)
            {
                etablissement = dsnPaie.DsnStockeeMensuelle.IdEtablissement.GetEtablissement(dsnPaie.MainManager);
                if (etablissement == null)
                    return;
            }
            if (salarie == null)
            {
                if (groupeSalarie.IdObjetPaie.HasValue)
                    salarie = groupeSalarie.IdObjetPaie.Value.GetSalarie(dsnPaie.MainManager);
                if (salarie == null)
                    return;
            }

            // Picks groups whose status is GenerePaieExclu but differs from the status read back,
            // meaning groups just switched to excluded. The lines of their S21.G00.81 descendants
            // are deleted, since the per-group update below only visits the employee's S21.G00.81
            // children.
            if (allGroupes != null)
            {
                // suppression des dsn ops de groupe exclus en paie, en cas de regénération de la DSN appelée après une régénération DST
                var allGroupesExclus = allGroupes.FindAll(x => x.StatutGroupe == StatutGroupeDSN.GenerePaieExclu && x.StatutGroupe != x.StatutGroupeLu);
                allGroupesExclus = FindGroupesDescendants(allGroupesExclus, "S21.G00.81");
                SupprimeVersementsOpsFromGroupe(allGroupesExclus);
            }

            // On recherche les groupes de cotisation (S21.G00.81)
            var groupeContrats = DSNPaieHelper.FindRubriquesGroupesEnfants(groupeSalarie, "S21.G00.81");
            // Each contribution group is updated and purged on its own, so a failing or empty
            // group only clears its own lines.
            foreach (var groupeContrat in groupeContrats)
            {
               MajVersementsOpsGroupeCotisation(groupeContrat, correspondancesEntiteAffectation, etablissementVLU);
            }
        }
    }
}
