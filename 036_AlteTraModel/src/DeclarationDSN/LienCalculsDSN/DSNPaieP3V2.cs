/*
 * Links payroll data to DSN phase 3 output: it builds contract-change blocks, maps DSN rubric
 * codes to property names, and forces the looping of the S21.G00.56, S21.G00.58 and S21.G00.68
 * nodes. For contract changes, GenerationBlocChangementsContrat loads the changes of a search
 * range into shared state. It passes identifying changes, then the other changes, to
 * GenerationBlocChangementContrat, and clears that state afterwards. BoucleForcee sends nodes to
 * helpers that loop over the payslips of the current payment date. Around each subgroup search
 * they set KeyPayslipCurrentKey, and for S21.G00.56 also BulletinsRubriquesEnCours and
 * DateRattachementRegularisationPAS, then reset them. Because this state lives on the instance,
 * two generations can't run at once on one instance without mixing their values.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Sealed specialisation of DSNPaiePhase3 that works through overrides of
    /// InitialiseCorrespondancesDSNPaie, BoucleForcee and GenerationBlocChangementsContrat, plus
    /// the public change-block helpers.
    /// </summary>
    sealed class DSNPaieP3V2 : DSNPaiePhase3
    {
        /// <summary>
        ///   Précise quand le calcul d'un bloc d'un changement est demandé.
        /// </summary>
        public bool ChangementContratProfondeurCalculDemande
        {
            // Set once per non-identifying change inside GenerationBlocChangementsContrat and
            // forced back to false after both passes; GetChangementProfondeurRecalculPaie reads
            // it.
            get;
            set;
        }

        /// <summary>
        ///   Précise la date de rattachement pour la régularisation PAS en cours en DEB.
        /// </summary>
        public UbiDate DateRattachementRegularisationPAS
        {
            // Holds the regularisation payslip's DateFinRegularisation only while
            // TraiteRegularisationsPrelevementSource searches its subgroups; that method sets it
            // back to null when it finishes.
            get;
            set;
        }

        /// <summary>
        /// Passes both arguments to the base class and adds no state of its own.
        /// </summary>
        internal DSNPaieP3V2(IDSNAncetre dsnStockee, InfosLogicielPaie infosLogicielPaie) : base(dsnStockee, infosLogicielPaie)
        {

        }

        /// <summary>
        /// Permet d'énumérer les changements liés au contrat de travail (avec ou sans identifiants).
        /// </summary>
        /// <param name="donneesIdentifiantes">True pour les données identifiantes, false pour les autres.</param>
        /// <param name="changements">Liste des changements du salarié.</param>
        /// <returns>Enumerateur de la liste des changements.</returns>
        static private IEnumerable EnumerateurChangementsContratTravail(Boolean donneesIdentifiantes, List<ChangementDonnee> changements)
        {
            // Sentinel dated DateTime.MinValue, so the first identifying change always differs in
            // date and is yielded.
            ChangementDonnee changementTrouve = new ChangementDonnee(DateTime.MinValue, null, null);
            foreach (ChangementDonnee changement in changements)
            {
                // True yields only identifying changes and false only the others, so across the
                // two calls each change in the list goes to exactly one pass.
                if (donneesIdentifiantes)
                {
                    if (DSNPaieHelper.EstDonneeContratTravailIdentifiante(changement.nom))
                    {
                        // An identifying change that shares its date with the previous identifying
                        // change is skipped, so several identifying data changed on one day give
                        // one block. Example: identifying changes dated the 3rd, 3rd and 10th
                        // yield the first 3rd and the 10th.
                        if (changement.date != changementTrouve.date)
                            yield return changement;
                        // Updated even when the change was skipped, so each comparison is with the
                        // latest identifying change seen, not the latest one yielded.
                        changementTrouve = changement;
                    }
                }
                else
                {
                    // Every non-identifying change is yielded, repeated names included; repeats
                    // are handled later through GetModalitesIdentiques and
                    // ProfondeurCalculDemande.
                    if (!DSNPaieHelper.EstDonneeContratTravailIdentifiante(changement.nom))
                        yield return changement;
                }
            }
        }

        /// <summary>
        /// Implémentation dde la méthode permettant de générer un groupe de contrat de travail en fonction des paramètres passés en paramètre.
        /// </summary>
        /// <param name="rubriquesModePartielInclues"></param>
        /// <param name="parametres"></param>
        /// <param name="cles"></param>
        /// <param name="codeRubriquePaie"></param>
        /// <returns></returns>
        public DSNRubriqueGroupePaie AjouteGroupeContratTravailAvecCle(List<string> rubriquesModePartielInclues, DSNPaieParametresPeriode parametres, RubriqueGroupe.ClesNatureUniteComplementaire cles, string codeRubriquePaie)
        {
            // Uses the whole period of the parameters rather than any change date, and passes
            // codeRubriquePaie through as given; GenerationBlocChangementContrat calls it with
            // null.
            return AjouteGroupeAvecCle(rubriquesModePartielInclues, parametres, parametres.DebutPeriode, parametres.FinPeriode, cles, codeRubriquePaie);
        }

        /// <summary>
        /// Permet de générer un bloc de changement de contrat de travail.
        /// </summary>
        /// <param name="rubriqueUnique"></param>
        /// <param name="changement"></param>
        /// <param name="dsnPaieParametres"></param>
        /// <param name="debutPeriodeChangement"></param>
        /// <param name="finPeriodeChangement"></param>
        public void GenerationBlocChangementContrat(String rubriqueUnique, ChangementDonnee changement, DSNPaieParametresPeriode dsnPaieParametres, DateTime? debutPeriodeChangement, DateTime? finPeriodeChangement)
        {
            // Stays null for identifying changes, so their group key carries only the date.
            // Non-identifying changes key on both date and name, so two different data changed on
            // one date give distinct groups.
            String nomDonnee = null;
            if (!DSNPaieHelper.EstDonneeContratTravailIdentifiante(changement.nom))
                nomDonnee = changement.nom;

            // Instance state that holds the change date only while this block is generated; it is
            // also taken as the end of the period used in actualisation mode.
            DateChangementContratTravailEnCours = changement.date;
            finPeriodeChangement = DateChangementContratTravailEnCours;

            // The change-date rubric is part of every block; the other rubrics depend on whether
            // the change is identifying.
            var rubriques = new List<string> {
                GetNumeroRubriqueFromNomProprieteContratTravail("ContratTravail_DateChangement")
            };

            if (!DSNPaieHelper.EstDonneeContratTravailIdentifiante(changement.nom))
            {
                // A non-identifying change adds only the recalculation-depth rubric.
                rubriques.Add(GetNumeroRubriqueFromNomProprieteContratTravail("ContratTravail_ChangementProfondeurRecalculPaie"));
            }
            else
            {
                // An identifying change adds the contract reference, hire date and assignment
                // SIRET rubrics instead.
                rubriques.Add(GetNumeroRubriqueFromNomProprieteContratTravail("ContratTravail_ChangementReferenceContrat"));
                rubriques.Add(GetNumeroRubriqueFromNomProprieteContratTravail("ContratTravail_ChangementDateEmbaucheContrat"));
                rubriques.Add(GetNumeroRubriqueFromNomProprieteContratTravail("ContratTravail_ChangementSIRETAffectation"));
            }

            // Callers pass the changed data's own property name for non-identifying changes and
            // null for identifying ones, so only the data that actually changed gets its rubric.
            if (rubriqueUnique != null)
                rubriques.Add(GetNumeroRubriqueFromNomProprieteContratTravail(rubriqueUnique));

            // In calculation mode the group is added over the full parameter period. Otherwise the
            // subgroup with the same key is refreshed from debutPeriodeChangement up to the change
            // date.
            if (Mode == DADSUMode.Calcul)
                AjouteGroupeContratTravailAvecCle(rubriques, dsnPaieParametres, DSNGroupeCle.GetCles_Groupe_ChangementContratSalariePhase3CT2018(DateChangementContratTravailEnCours, nomDonnee), null);
            else
                ActualiseSousGroupeMultipleAvecCle(rubriques, dsnPaieParametres.GroupeCached, dsnPaieParametres.SourceInitiale, dsnPaieParametres.Noeud, dsnPaieParametres.Parent, dsnPaieParametres.IdObjetPaie, debutPeriodeChangement, finPeriodeChangement, DSNGroupeCle.GetCles_Groupe_ChangementContratSalariePhase3CT2018(DateChangementContratTravailEnCours, nomDonnee), dsnPaieParametres.GroupesCachedActualisation, dsnPaieParametres.RubriquesCachedActualisation);
            debutPeriodeChangement = finPeriodeChangement.Value.AddDays(1);
            finPeriodeChangement = dsnPaieParametres.FinPeriode;
            // Cleared so the change date is not seen by groups generated after this block.
            DateChangementContratTravailEnCours = null;
        }

        /// <summary>
        /// Cette méthode permet de fournir un dictionnaire des donnees de changement identiques .
        /// </summary>
        /// <returns></returns>
        private Dictionary<String, Boolean> GetModalitesIdentiques()
        {
            // Null when no change list is loaded, which is the case outside
            // GenerationBlocChangementsContrat because that method clears the list when it ends.
            if (ChangementsDonneesContratTravailEnCours != null)
            {
                // Snapshot used to count how often each name occurs; the count is redone for every
                // change, so the cost grows with the square of the number of changes.
                var changements = ChangementsDonneesContratTravailEnCours.ToList();

                Dictionary<String, Boolean> modaliteIdentique = new Dictionary<string, bool>();

                foreach (var changement in ChangementsDonneesContratTravailEnCours)
                {
                    // Only non-identifying names are considered, and each name only once.
                    if (!DSNPaieHelper.EstDonneeContratTravailIdentifiante(changement.nom) && !modaliteIdentique.ContainsKey(changement.nom))
                    {
                        // Names seen once get no entry, and names seen more than once start at
                        // false. Example: changes to data A, B, A give {A: false}.
                        if (changements.Where(chgt => chgt.nom == changement.nom).Count() > 1)
                            modaliteIdentique.Add(changement.nom, false);
                    }
                }

                return modaliteIdentique;
            }

            return null;
        }

        /// <summary>
        /// Returns true for a name absent from the dictionary, meaning it changed once. For a
        /// repeated name it returns true only on the first call, by flipping its entry to true, and
        /// false afterwards. With A, B, A the results are true, true, false. The dictionary must be
        /// non-null and is mutated, so it has to be rebuilt for each pass.
        /// </summary>
        private bool ProfondeurCalculDemande(Dictionary<String, Boolean> modalitesIdentiques, String nom)
        {
            var res = false;
            if (!modalitesIdentiques.ContainsKey(nom))
                res = true;
            else if (!modalitesIdentiques[nom])
            {
                modalitesIdentiques[nom] = true;
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Cette méthode permet de générer les blocs de changements de contrat de travail.
        /// </summary>
        /// <param name="dsnPaieParametres"></param>
        /// <param name="debutPeriodeChangement"></param>
        /// <param name="finPeriodeChangement"></param>
        /// <param name="debutPeriodeRechercheChangement"></param>
        /// <param name="finPeriodeRechercheChangement"></param>
        /// <returns></returns>
        public override Boolean GenerationBlocChangementsContrat(DSNPaieParametresPeriode dsnPaieParametres, DateTime? debutPeriodeChangement, DateTime? finPeriodeChangement, UbiDate debutPeriodeRechercheChangement, UbiDate finPeriodeRechercheChangement)
        {
            Boolean result = false;
            // Loads the changes into the shared state that GetModalitesIdentiques reads, so this
            // must come before that call.
            ChangementsDonneesContratTravailEnCours = GetChangementsContratTravailTriChrono(debutPeriodeRechercheChangement, finPeriodeRechercheChangement);
            // The flag stays false for the whole identifying pass.
            ChangementContratProfondeurCalculDemande = false;

            //Boucle sur les changements indépendants de l'identité du contrat
            foreach (ChangementDonnee changement in EnumerateurChangementsContratTravail(true, ChangementsDonneesContratTravailEnCours))
            {
                // Null rubric: identifying changes add no data-specific rubric to their block.
                GenerationBlocChangementContrat(null, changement, dsnPaieParametres, debutPeriodeChangement, finPeriodeChangement);
                // result ends up true if at least one block was generated in either pass.
                result = true;
            }

            //Boucle sur les changement dépendants de l'identité du contrat
            var modalitesIdentiques = GetModalitesIdentiques();
            foreach (ChangementDonnee changement in EnumerateurChangementsContratTravail(false, ChangementsDonneesContratTravailEnCours))
            {
                // Set before each block so that anything reading the flag while this block is
                // built, such as GetChangementProfondeurRecalculPaie, sees whether this is the
                // first occurrence of its name.
                ChangementContratProfondeurCalculDemande = ProfondeurCalculDemande(modalitesIdentiques, changement.nom);
                GenerationBlocChangementContrat(changement.nom, changement, dsnPaieParametres, debutPeriodeChangement, finPeriodeChangement);
                result = true;
            }

            // Both pieces of shared state are cleared, so later calls see no change in progress
            // and GetChangementProfondeurRecalculPaie returns null.
            ChangementsDonneesContratTravailEnCours = null;
            ChangementContratProfondeurCalculDemande = false;
            return result;
        }

        /// <summary>
        /// Cette méthode permet d'initialiser les correspondances du cahier dsn P3.
        /// </summary>
        protected override void InitialiseCorrespondancesDSNPaie()
        {
            // The base mappings go in first and these are added on top. Each maps a DSN rubric
            // code to a property name in the declaration, establishment, company, employee,
            // contract or payslip table.
            base.InitialiseCorrespondancesDSNPaie();

            // Declaration-level codes, including the last known SIRET field.
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.011", "Declaration_EvenementDeclencheur");
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.012", "Champ_DernierSiretConnu");

            // Each code goes into the table of the object that carries its property, so company
            // and establishment codes sit side by side here.
            CorrespondancesEtablissementDSNPaie.Add("S21.G00.12.002", "Etablissement_CoordonneesBancairesSpecBIC");
            CorrespondancesEtablissementDSNPaie.Add("S21.G00.12.003", "Etablissement_CoordonneesBancairesSpecIBAN");
            CorrespondancesEntrepriseDSNPaie.Add("S21.G00.06.015", "Entreprise_CodeConvention");
            CorrespondancesEtablissementDSNPaie.Add("S21.G00.11.022", "Etablissement_CodeConvention");
            CorrespondancesEtablissementDSNPaie.Add("S21.G00.11.023", "Etablissement_Opco");

            // Employee training and diploma levels.
            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.024", "Salarie_NiveauFormationIndividu");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.025", "Salarie_NiveauDiplome");

            // Contract codes for public-sector, show and other contract fields, each read from a
            // ContratTravail property.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.052", "ContratTravail_CodeEmploiStatutairePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.053", "ContratTravail_CodeModaliteExercicePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.054", "ContratTravail_QuotiteTravailPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.055", "ContratTravail_TauxTravailTempsPartielPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.056", "ContratTravail_CodeCategorieServicePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.057", "ContratTravail_IndiceBrutPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.058", "ContratTravail_IndiceMajorePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.059", "ContratTravail_NBIPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.060", "ContratTravail_IndiceBrutOriginePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.061", "ContratTravail_IndiceBrutCotisationPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.062", "ContratTravail_AncienSalariePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.063", "ContratTravail_IndiceBrutAncienPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.064", "ContratTravail_IndiceBrutOrigineSP");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.065", "ContratTravail_MaintienContractuelPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.066", "ContratTravail_TypeDetachementPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.048", "ContratTravail_NumLabelSpectacle");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.049", "ContratTravail_NumLicenceSpectacle");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.050", "ContratTravail_NumObjetSpectacle");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.051", "ContratTravail_StatutOrganisateurSpectacle");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.072", "ContratTravail_StatutBoeth");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.074", "ContratTravail_MisADispoExterne_Boeth");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.073", "ContratTravail_DispositifPublic_Boeth");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.068", "ContratTravail_TauxServiceActif_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.069", "ContratTravail_NiveauRemuneration_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.070", "ContratTravail_Echelon_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.071", "ContratTravail_CoefHierarchique_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.077", "ContratTravail_College_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.078", "ContratTravail_Amenagement_TT");
            // Change-block codes (S21.G00.41), most paired with the Changement property of a
            // contract field above. The recalculation-depth code is the one
            // GenerationBlocChangementContrat adds to every non-identifying change block.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.028", "ContratTravail_ChangementProfondeurRecalculPaie");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.029", "ContratTravail_ChangementCodeEmploiStatutairePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.030", "ContratTravail_ChangementCodeModaliteExercicePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.031", "ContratTravail_ChangementQuotiteTravailPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.032", "ContratTravail_ChangementTauxTravailTempsPartielPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.033", "ContratTravail_ChangementCodeCategorieServicePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.034", "ContratTravail_ChangementIndiceBrutPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.035", "ContratTravail_ChangementIndiceMajorePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.036", "ContratTravail_ChangementNBIPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.037", "ContratTravail_ChangementIndiceBrutOriginePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.038", "ContratTravail_ChangementIndiceBrutCotisationPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.039", "ContratTravail_ChangementAncienSalariePublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.040", "ContratTravail_ChangementIndiceBrutAncienPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.041", "ContratTravail_ChangementIndiceBrutOrigineSP");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.042", "ContratTravail_ChangementMaintienContractuelPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.057", "ContratTravail_ChangementTypeDetachementPublic");
            // S21.G00.65 codes, also filed under the contract table.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.65.004", "ContratTravail_PositionDetachementPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.65.005", "ContratTravail_NbJoursOuvresSuspensionFractionnee");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.058", "ContratTravail_ChangementPOSITIONNEMENT_CCN");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.059", "ContratTravail_ChangementRegimeObligatoireAccidentTravail");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.060", "ContratTravail_ChangementCodeStatutEmploi_SecteurPublic");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.061", "ContratTravail_ChangementEmploisMultiples");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.062", "ContratTravail_ChangementEmployeursMultiples");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.048", "ContratTravail_ChangementStatutBoeth");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.050", "ContratTravail_ChangementMisADispoExterne_Boeth");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.049", "ContratTravail_ChangementDispositifPublic_Boeth");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.043", "ContratTravail_ChangementTauxServiceActif_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.044", "ContratTravail_ChangementNiveauRemuneration_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.045", "ContratTravail_ChangementEchelon_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.046", "ContratTravail_ChangementCoefHierarchique_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.055", "ContratTravail_ChangementCollege_IEG");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.056", "ContratTravail_ChangementAmenagement_TT");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.052", "ContratTravail_ChangementRegime");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.053", "ContratTravail_ChangementRegimeVieillesse");
            // Establishment codes placed among the contract mappings; the table they are added to
            // decides where they apply, not their position.
            CorrespondancesEtablissementDSNPaie.Add("S21.G00.44.003", "Etablissement_MillesimeRattachement");
            CorrespondancesEtablissementDSNPaie.Add("S21.G00.44.004", "Etablissement_MotifNonAssujettissementTaxeApprentissage");

            // Contract-end codes.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.62.016", "ContratTravail_FinContratMaintienAffiliation");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.62.020", "ContratTravail_DateDSNMensuelleDonneesFCTU");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.62.021", "ContratTravail_RefusCDI");

            // Employee withholding-tax rate and payment fields.
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.006", "Salarie_PAS_Taux");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.007", "Salarie_PAS_TypeTaux");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.008", "Salarie_PAS_IDTaux");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.014", "Salarie_Paiement_ClasseDeRevenu");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.015", "Salarie_Paiement_CotisContribDeductibles");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.016", "Salarie_Paiement_CotSocNonDeductibles");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.017", "Salarie_Paiement_CotSalarialesComplementaires");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.50.018", "Salarie_Paiement_ContribEmployeurFraisDeSante");

            // Champs supplémentaires pour les Exploitations IEG
            CorrespondancesBulletinDSNPaie.Add("S21.G00.51.015", "Bulletin_TauxCentraleNucleaire_IEG");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.51.016", "Bulletin_TauxMajResidentielle_IEG");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.51.019", "Bulletin_TauxRemuneration_IEG");

            // Mapping for the S21.G00.56 block, the node that
            // TraiteRegularisationsPrelevementSource generates.
            CorrespondancesSalarieDSNPaie.Add("S21.G00.56.001", "Salarie_PAS_RegularisationMois_Erreur");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.079", "ContratTravail_Grade");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.080", "ContratTravail_CTI");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.081", "ContratTravail_Finess_Geographique");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.063", "ContratTravail_ChangementGrade");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.064", "ContratTravail_ChangementCTI");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.41.065", "ContratTravail_ChangementFiness_Geographique");

            // Previous-data codes (S21.G00.45), filed under the contract table.
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.45.001", "Champ_DonneesPrecedentes_Siret");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.45.002", "Champ_DonneesPrecedentes_NumeroContrat");

            // Payslip codes, including the S21.G00.58 and S21.G00.68 fields whose groups
            // BuildCalculatedIncomeItems and BuildElementsAllocationPension search for.
            CorrespondancesBulletinDSNPaie.Add("S21.G00.51.018", "Bulletin_ClasseRevenu");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.51.020", "Bulletin_TauxMajorationExApprenti");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.58.001", "Bulletin_DateDebutRattachementRevenuNet");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.58.002", "Bulletin_DateFinRattachementRevenuNet");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.004", "Bulletin_SiretEmployeurUnique");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.005", "Bulletin_CodeStatutConventionnel");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.006", "Bulletin_CodeStatutCategoriel");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.007", "Bulletin_CodeRegimeBaseVieillesse");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.008", "Bulletin_CodeRegimeRetraiteComplementaire");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.009", "Bulletin_StatutApprenti");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.010", "Bulletin_CategorieSocioPro");
            CorrespondancesBulletinDSNPaie.Add("S21.G00.68.011", "Bulletin_ComplementSocioPro");
        }

        internal override Boolean BoucleForcee(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {

            // The base class decides first; when it forces the loop, this override adds nothing.
            if (base.BoucleForcee(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation))
                return true;

            //Traitement du remboursement des regularisations de prélèvements à la Source
            if (noeud.Numero == "S21.G00.56")
            {
                // Handled before the parameter object is built; the result is that method's own,
                // which is false outside calculation mode.
                return this.TraiteRegularisationsPrelevementSource(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
            }

            // S21.G00.58 - Elements de revenu net fiscal
            var dsnParameters = new DSNPaieParametresPeriode(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
            // Income items need a stored monthly DSN; without one the node falls through to false.
            if (noeud.Numero == "S21.G00.58" && this.DsnStockeeMensuelle != null)
            {
                return BuildCalculatedIncomeItems(dsnParameters, this.BulletinsParPaiement, GetDatePaiement());
            }
            // S21.G00.68 - Eléments d'allocation de pension
            else if (noeud.Numero == "S21.G00.68" && this.DsnStockeeMensuelle != null && this.DsnStockeeMensuelle.EstPASRAU)
            {
                // Pension elements also require the stored monthly DSN to be PASRAU.
                return this.BuildElementsAllocationPension(dsnParameters, this.BulletinsParPaiement, GetDatePaiement());
            }

            // Any other node, or a node whose conditions failed, is left unforced.
            return false;
        }

        private bool BuildCalculatedIncomeItems(DSNPaieParametresPeriode dsnParameters, Dictionary<UbiDate, List<KeyBulletin>> PayrollByPaymentDate, UbiDate currentPaymentDate)
        {
            // The payslip path needs a non-empty map that contains a non-null current payment
            // date; a null or empty map, or a missing date, takes the fallback branch.
            if (PayrollByPaymentDate?.Count > 0 && currentPaymentDate != null && PayrollByPaymentDate.ContainsKey(currentPaymentDate))
            {
                foreach (var currentPaySlip in PayrollByPaymentDate[currentPaymentDate])
                {
                    // KeyPayslipCurrentKey is set before each search and cleared after it, so it
                    // names only the payslip being generated. Example: two payslips on the payment
                    // date give two searches, each over its own start and end dates with a key
                    // built from that payslip.
                    KeyPayslipCurrentKey = currentPaySlip;
                    DateTime? debutPeriode = UbiDate.ToNullableDateTime(currentPaySlip.DateDebut);
                    DateTime? finPeriode = UbiDate.ToNullableDateTime(currentPaySlip.DateFin);

                    ChercheSousGroupeNoeudAvecCles(dsnParameters.GroupeCached, dsnParameters.SourceInitiale, dsnParameters.Noeud, dsnParameters.Parent, dsnParameters.IdObjetPaie, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_REMUNERATION_S21_G00_58(currentPaySlip), dsnParameters.GroupesCachedActualisation, dsnParameters.RubriquesCachedActualisation, true);
                    KeyPayslipCurrentKey = null;
                }
            }
            else
            {
                // Si pas paiement (force O par exemple), on ne passe pas dans la boucle des paiements et on utilise les dates d'exigibilité.
                DateTime? debutPeriode = UbiDate.ToNullableDateTime(new UbiDate(dsnParameters.DebutPeriode.Value));
                // Both bounds use .Value, so the parameter period must be set here; the dates pass
                // through UbiDate before becoming DateTime? again.
                DateTime? finPeriode = UbiDate.ToNullableDateTime(new UbiDate(dsnParameters.FinPeriode.Value));

                // Here the key comes from GetPayslipCurrentKey rather than from a payslip of the
                // loop.
                ChercheSousGroupeNoeudAvecCles(dsnParameters.GroupeCached, dsnParameters.SourceInitiale, dsnParameters.Noeud, dsnParameters.Parent, dsnParameters.IdObjetPaie, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_REMUNERATION_S21_G00_58(GetPayslipCurrentKey()), dsnParameters.GroupesCachedActualisation, dsnParameters.RubriquesCachedActualisation, true);
            }

            // Always true: the node counts as handled even when only the fallback ran.
            return true;
        }

        private bool BuildElementsAllocationPension(DSNPaieParametres dsnParameters, Dictionary<UbiDate, List<KeyBulletin>> PayrollByPaymentDate, UbiDate currentPaymentDate)
        {
            // Same payment-date conditions as BuildCalculatedIncomeItems.
            if (PayrollByPaymentDate?.Count > 0 && currentPaymentDate != null && PayrollByPaymentDate.ContainsKey(currentPaymentDate))
            {
                foreach (var currentPaySlip in PayrollByPaymentDate[currentPaymentDate])
                {
                    // The current payslip key is set only for the duration of its own search.
                    KeyPayslipCurrentKey = currentPaySlip;
                    DateTime? debutPeriode = UbiDate.ToNullableDateTime(currentPaySlip.DateDebut);
                    DateTime? finPeriode = UbiDate.ToNullableDateTime(currentPaySlip.DateFin);

                    ChercheSousGroupeNoeudAvecCles(dsnParameters.GroupeCached, dsnParameters.SourceInitiale, dsnParameters.Noeud, dsnParameters.Parent, dsnParameters.IdObjetPaie, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_ELEMENT_REVENU_DROIT_RETRAITE_S21_G00_68(currentPaySlip), dsnParameters.GroupesCachedActualisation, dsnParameters.RubriquesCachedActualisation, true);
                    KeyPayslipCurrentKey = null;
                }
            }
            // Unlike BuildCalculatedIncomeItems there is no fallback: with no payslip on the
            // payment date nothing is generated, yet true is still returned.
            return true;
        }

        /// <summary>
        /// Traitement du remboursement des regularisations de prélèvements à la Source
        /// </summary>
        /// <param name="groupeCached"></param>
        /// <param name="sourceInitiale"></param>
        /// <param name="noeud"></param>
        /// <param name="idObjetPaie"></param>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        /// <param name="groupesCachedActualisation"></param>
        /// <param name="rubriquesCachedActualisation"></param>
        /// <returns></returns>
        private bool TraiteRegularisationsPrelevementSource(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
        {
            // Becomes true once at least one regularisation value has matched an element and led
            // to a keyed subgroup search.
            Boolean cleOk = false;
            // Regularisations are taken only from payslips paid on the current payment date.
            if (BulletinsParPaiement != null && GetDatePaiement() != null && BulletinsParPaiement.ContainsKey(GetDatePaiement()))
            {
                // Keeps only the regularisation payslips among those paid on that date.
                List<KeyBulletin> bulletinsRegularisation = DeclarationsHelper.GetBulletinsRegularisation(BulletinsParPaiement[GetDatePaiement()]);

                //Backup des bulletins rubriques en cours pour les rubaltis Salarié
                ListeBulletinsRubriques bulletinsRubriqueBackup = BulletinsRubriquesEnCours;

                // Each regularisation payslip can carry several values, and each matched value
                // gives its own subgroup. Example: two payslips with two values each, one of which
                // matches no element, give three subgroups.
                foreach (KeyBulletin currentPaySlip in bulletinsRegularisation)
                {
                    // The values are looked up against the same element list used below to find
                    // their rubric.
                    List<ValeursBulletinRubrique> regularisations = GetValeursBulletinRubriqueRegularisation(currentPaySlip, ElementsCalculsDsnPourRegularisationsCotisationsSalaries);
                    foreach (ValeursBulletinRubrique valeurBulletinRubrique in regularisations)
                    {
                        //Remplacement des bulletins rubriques en cours selon le remboursement
                        BulletinsRubriquesEnCours = new ListeBulletinsRubriques();
                        // The replacement list holds only this payslip mapped to this one value,
                        // so anything reading BulletinsRubriquesEnCours during the search sees a
                        // single regularisation.
                        List<ValeursBulletinRubrique> valeurBulletinRubriqueList = new List<ValeursBulletinRubrique>();
                        valeurBulletinRubriqueList.Add(valeurBulletinRubrique);
                        BulletinsRubriquesEnCours.Add(currentPaySlip, valeurBulletinRubriqueList);

                        // Payslip key used during the search for this value.
                        KeyPayslipCurrentKey = currentPaySlip;

                        // The regularisation end date is available through
                        // DateRattachementRegularisationPAS while the search runs.
                        this.DateRattachementRegularisationPAS = currentPaySlip.DateFinRegularisation;

                        //On récupère les élèments, pour récupérer leur numéro de rubrique
                        ElementCalculDonnee element = this.ElementsCalculsDsnPourRegularisationsCotisationsSalaries.Find(
                            (ElementCalculDonnee e) =>
                            {
                                // Matches the value's rubric id to the element id; Find returns
                                // the first match.
                                return valeurBulletinRubrique.IdRubrique == e.IdElement;
                            });

                        // Values with no matching element are skipped and leave cleOk unchanged.
                        if (element != null)
                        {
                            cleOk = true;
                            // The key combines the payslip, the element's rubric code (null when
                            // the element has no rubric), the value's index and the DSN version,
                            // so each value gets a distinct subgroup.
                            ChercheSousGroupeNoeudAvecCles(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, DSNGroupeCle.GetCles_Groupe_REGULPRELEVSOURCE_S21_G00_56(currentPaySlip, element.Rubrique?.Code, valeurBulletinRubrique.Indice, this.DSNVersion), groupesCachedActualisation, rubriquesCachedActualisation, true);
                        }

                        //On restore le backup
                        BulletinsRubriquesEnCours = bulletinsRubriqueBackup;
                    }
                }
                // Reset after all payslips rather than per value, so both keep the last value's
                // payslip data until here.
                DateRattachementRegularisationPAS = null;
                KeyPayslipCurrentKey = null;

            }
            // In calculation mode, a node with no matched regularisation still gets one keyless
            // group over the caller's period and true is returned. Outside calculation mode the
            // result is false even when keyed subgroups were searched.
            if (Mode == DADSUMode.Calcul)
            {
                if (!cleOk)
                    AjouteGroupeSansCle(new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, null, null), debutPeriode, finPeriode);
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Retourne la date de profondeur de recalcul de la paie pour le changement de contrat en cours.
        /// </summary>
        /// <returns></returns>
        public String GetChangementProfondeurRecalculPaie()
        {
            // A date is produced only while a non-identifying change that requests recalculation
            // is being generated and a current contract period exists; otherwise the result is
            // null.
            if (ChangementContratProfondeurCalculDemande && PeriodeContratTravailSalarieEnCours != null)
            {
                // Returns the later of the contract start and DebutPeriode. Example: a period
                // starting on the 1st with a contract starting on the 12th gives the 12th; a
                // contract that started before the 1st gives the 1st.
                if (PeriodeContratTravailSalarieEnCours.DebutPeriodeContrat.HasValue && PeriodeContratTravailSalarieEnCours.DebutPeriodeContrat > DebutPeriode)
                    return DADSUDateHelper.NullableDateTimeToString(PeriodeContratTravailSalarieEnCours.DebutPeriodeContrat);

                // Also reached when the contract start has no value.
                return DADSUDateHelper.NullableDateTimeToString(DebutPeriode);
            }

            return null;
        }
    }
}
