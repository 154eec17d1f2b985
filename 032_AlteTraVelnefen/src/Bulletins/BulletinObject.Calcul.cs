/*
 * Computes one payslip. Each pass clears earlier results, seeds profile variables and stored
 * cumuls, computes counters, then walks the profile's ordered lines. At the first applicable
 * contribution line it computes the tranches, and it finalises cumuls and variables at the end.
 * CalculeIntermediaire runs one such pass under a lock. CalculeEnversImplementation calls it
 * repeatedly, stepping outward until the input is bracketed and then bisecting, to find the input
 * that gives a target net. Correction lines from earlier payslips are added before the ordinary
 * lines (normal corrections) and after them (withholding corrections), and each is fed into
 * cumuls. CalculeImplementationWithTelemetry runs a first pass and reruns it as a reverse
 * calculation when that pass switches on subrogation mode.
 */
using System;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Velnefen.Bulletins
{
    public sealed partial class BulletinObject : AlteTra.Velnefen.Main.PaieObject, IBulletin
    {
        # region Méthodes mettant à jour les données associées

        /// <summary>
        /// Builds a payslip variable owned by this payslip. When addToHashtable is true, it is
        /// stored under both the variable's instance id and its unique alias, so later lookups by
        /// either key during the pass reach this object.
        /// </summary>
        private IBulletinVariable AddBulletinVariable(IVariable variable, bool addToHashtable)
        {
            IBulletinVariable o = MainManager.BulletinsManager.CreateBulletinVariable();
            o.Bulletin = this;
            o.Variable = variable;

            if (addToHashtable)
            {
                _variablesById[variable.InstanceId] = o;
                _variablesByAliasUnique[variable.AliasUnique] = o;
            }

            return o;
        }

        /// <summary>
        /// Same pattern for counters, which are indexed by instance id and by counter code. Unlike
        /// the other two add methods, this one is public.
        /// </summary>
        public IBulletinCompteur AddBulletinCompteur(ICompteur compteur, bool addToHashtable)
        {
            IBulletinCompteur o = MainManager.BulletinsManager.CreateBulletinCompteur();
            o.Bulletin = this;
            o.Compteur = compteur;
            if (addToHashtable)
            {
                _compteursById[compteur.InstanceId] = o;
                _compteursByCode[compteur.Code] = o;
            }

            return o;
        }

        /// <summary>
        /// Tranches are indexed only by instance id. The cast to the concrete BulletinTrancheObject
        /// is needed because CalculeTranches calls Calcule(tranche) on that type, and it fails if
        /// the manager returns another implementation.
        /// </summary>
        private BulletinTrancheObject AddBulletinTranche(ITranche tranche, bool addToHashtable)
        {
            BulletinTrancheObject o = (BulletinTrancheObject)MainManager.BulletinsManager.CreateBulletinTranche();
            o.Bulletin = this;
            o.Tranche = tranche;

            if (addToHashtable)
            {
                _tranchesById[tranche.InstanceId] = o;
            }

            return o;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Runs first in CalculeIntermediaire, so every pass starts with empty rubrique, tranche,
        /// variable, cumul, cumul-variable and counter collections. Without it, each
        /// reverse-calculation iteration would pile its lines on top of the previous one's.
        /// </summary>
        private void SupprimeCalculPrecedent()
        {
            // Efface les anciennes versions des rubriques
            DeleteAllBulletinRubriques();

            // Efface les anciennes versions des tranches
            DeleteAllBulletinTranches();

            // Efface les anciennes versions des variables
            DeleteAllBulletinVariables();

            // Efface les anciennes versions des cumuls
            DeleteAllBulletinCumuls();

            // Efface les anciennes versions des cumulvariables
            DeleteAllBulletinCumulVariables();

            // Efface les anciennes versions des compteurs
            DeleteAllBulletinCompteurs();
        }

        /// <summary>
        /// Resets the thread flag so that CalculeRubriques can raise it at the first contribution
        /// line. Cumuls and cumul variables marked NonStocke get no payslip object, so associations
        /// pointing at them are skipped when lines update cumuls.
        /// </summary>
        private void InitialiseCalcul()
        {
            PaieVariablesThread.PremiereCotisationBulletin = false;

            // Recherche les Variables Réelles du profil
            foreach (IVariableReelleDto item in BulletinProfil.BulletinChercheVariablesReelles())
            {
                // The variable is indexed immediately, and DebutDuCalcul receives the profile's
                // value DTO before any counter or line is computed.
                IBulletinVariable bulletinVariable = AddBulletinVariable(item.Variable, true);
                bulletinVariable.DebutDuCalcul(item);
            }

            // Construit les cumuls normaux dans le bulletin
            foreach (ICumul cumul in MainManager.PlanPaieManager.GetAllCumuls())
            {
                if (!cumul.NonStocke)
                {
                    IBulletinCumul bulletinCumul = AddBulletinCumul(cumul, true);
                    bulletinCumul.DebutDuCalcul();
                }
            }

            // Construit les cumuls de variable dans le bulletin
            foreach (ICumulVariable cumulVariable in MainManager.PlanPaieManager.GetAllCumulVariables())
            {
                if (!cumulVariable.NonStocke)
                {
                    IBulletinCumulVariable bulletinCumulVariable = AddBulletinCumulVariable(cumulVariable, true);
                    bulletinCumulVariable.DebutDuCalcul();
                }
            }
        }

        /// <summary>
        /// Zero cumuls are collected first and deleted in a second loop, so the BulletinCumuls
        /// collection is not changed while it is being enumerated. The zero test comes after
        /// FinDuCalcul because the final value is settled there.
        /// </summary>
        private void FinaliseCalcul()
        {
            UbiList<IBulletinCumul> bulletinCumulsARetirer = new UbiList<IBulletinCumul>();
            foreach (IBulletinCumul bulletinCumul in BulletinCumuls)
            {
                // S'assure que les maps se mettent à champ
                bulletinCumul.FinDuCalcul();

                if (bulletinCumul.Valeur == Decimal.Zero)
                {
                    bulletinCumulsARetirer.Add(bulletinCumul);
                }
            }

            foreach (IBulletinCumul bulletinCumulARetirer in bulletinCumulsARetirer)
            {
                bulletinCumulARetirer.Delete();
            }

            // Variables and cumul variables are finalised after the zero cumuls are removed. They
            // are kept even when zero.
            foreach (IBulletinVariable bulletinVariable in BulletinVariables)
            {
                bulletinVariable.FinDuCalcul();
            }

            foreach (IBulletinCumulVariable bulletinCumulVariable in BulletinCumulVariables)
            {
                bulletinCumulVariable.FinDuCalcul();
            }

            // Clears the first-contribution flag so it does not carry over to whatever runs next
            // on this thread.
            PaieVariablesThread.PremiereCotisationBulletin = false;
        }

        /// <summary>
        /// Runs before CalculeRubriques in CalculeIntermediaire, so counter results already exist
        /// when the payslip lines are computed. Each counter is indexed and then computed from its
        /// profile DTO inside its own timing entry.
        /// </summary>
        private void CalculeCompteurs()
        {
            UbiList<ICompteurReelDto> m_compteursReels = null;
            using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "BulletinChercheCompteursReels"))
                m_compteursReels = BulletinProfil.BulletinChercheCompteursReels();
            foreach (ICompteurReelDto cr in m_compteursReels)
            {
                IBulletinCompteur bc = AddBulletinCompteur(cr.Compteur, true);

                using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "bulletinCompteur.Calcule() : " + cr.Code)) // cr.Code utilise IElementProfilCompteur.CodeCompteur
                {
                    bc.Calcule(cr);
                }
            }
        }

        /// <summary>
        /// Creates and computes a payslip tranche for every tranche in the plan. It is called at
        /// most once per pass, just before the first applicable contribution line. A pass with no
        /// such line therefore computes no tranches.
        /// </summary>
        private void CalculeTranches()
        {
            foreach (ITranche tranche in MainManager.PlanPaieManager.GetAllTranches())
            {
                BulletinTrancheObject bulletinTranche = AddBulletinTranche(tranche, true);
                bulletinTranche.Calcule(tranche);
            }
        }

        /// <summary>
        /// codeRubriqueEnvers names a line whose amount is imposed as valeurEnvers instead of
        /// computed. modeSubrogation is passed by reference to each line's Calcule. Once it turns
        /// true, later lines flagged ExclueGarantieNetAPayer are skipped and the closing
        /// withholding corrections are not added.
        /// </summary>
        private void CalculeRubriques(string codeRubriqueEnvers, decimal valeurEnvers, ref bool modeSubrogation, bool subrogationActive, IRubrique rubriqueSubrogation)
        {
            // Guard that makes CalculeTranches run only once, at the first contribution line that
            // passes its condition and is not the reversed line.
            bool seraTraiteTrancheLorsPremiereRubriqueCotisation = true;

            UbiList<IRubriqueReelleDto> rubriquesReelles = null;

            // Petite verification qu'on ne planterais pas
            IEtablissement etablissement = SalariePoste.GetEtablissementAtDate(this.DateFin);
            // Establishment and work place are read once, at the payslip end date. They only
            // supply the commune code for transport-levy contribution lines.
            ILieuTravail lieuTravail = SalariePoste.GetLieuTravailAtDate(this.DateFin);

            using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "BulletinChercheRubriquesReellesTrieesParOrdre"))
                rubriquesReelles = BulletinProfil.BulletinChercheRubriquesReellesTrieesParOrdre();
            // Normal corrections are created before the ordinary lines, which takes index values
            // first. Withholding corrections are added after the loop, at the end of this method.
            if (!modeSubrogation)
            {
                //On crée d'abord les lignes de régulariastion de la période
                AddBulletinRegularisations(false);
            }
            foreach (IRubriqueReelleDto rr in rubriquesReelles)
            {
                // Inactive lines, and lines whose application condition evaluates false, create
                // nothing and do not advance _indice.
                if (rr.Rubrique.Active)
                {
                    //Si on est en mode subrogation on ne traite pas les variables dans gardeA Net
                    if (!modeSubrogation || !rr.Rubrique.ExclueGarantieNetAPayer)
                    {
                        using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "_CALCULERUBRIQUES() = Rubrique : " + rr.Code))
                        {

                            if (ScriptEngineHelper.EvalueScriptAsBoolean(rr.Rubrique.ConditionApplication, true, ScriptEngineHelper.TypeScriptEnum.Regle,
                               rr.Rubrique.Code, this, "La condition d'application la rubrique " + rr.Code + ", n'est pas valide."))
                            {
                                // Each created line takes the next value of the shared _indice
                                // counter, which also numbers the correction lines. Creation order
                                // and index therefore match.
                                _indice++;
                                IBulletinRubrique bulletinRubrique = AddBulletinRubrique(rr.Rubrique, _indice, true);

                                // Il ne faut pas faire le calcul de la rubrique envers
                                // sinon cela ajoutera à nouveau son montant déjà calculé
                                if (codeRubriqueEnvers != rr.Code)
                                {
                                    // When subrogation is active, the profile element of the
                                    // company's subrogation line is deleted before that line is
                                    // computed.
                                    if (subrogationActive && rubriqueSubrogation != null && rr.Code == rubriqueSubrogation.Code)
                                    {
                                        IElementProfilRub elementProfilRub = BulletinProfil.GetFromElementsProfilRub(rr.IdRubrique);
                                        if (elementProfilRub != null)
                                        {
                                            elementProfilRub.Delete();
                                        }
                                    }

                                    // The tranches are computed just before the first contribution
                                    // line, after every earlier line in profile order, and the
                                    // thread flag marks that first contribution.
                                    if (seraTraiteTrancheLorsPremiereRubriqueCotisation && rr.Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                                    {
                                        PaieVariablesThread.PremiereCotisationBulletin = true;
                                        CalculeTranches();
                                        seraTraiteTrancheLorsPremiereRubriqueCotisation = false;
                                    }
                                    bulletinRubrique.Calcule(this, rr, ref modeSubrogation, subrogationActive);
                                }
                                else
                                {
                                    // The reversed line is not computed. The tried value is
                                    // written as a script value into its profile element's
                                    // employee amount (a modified element is created if the
                                    // profile has none) and set directly as the line's employee
                                    // value.
                                    IElementProfilRub elementProfilRub = BulletinProfil.GetFromElementsProfilRub(rr.IdRubrique);
                                    if (elementProfilRub == null)
                                    {
                                        elementProfilRub = BulletinProfil.AddRubriquesModifiees(rr.Rubrique);
                                    }

                                    elementProfilRub.MontantSalarial = PaieUbiquisHelper.DecimalToScript(valeurEnvers);
                                    bulletinRubrique.ValeurSalariale = valeurEnvers;
                                }

                                // Classement avant mise à jour des cumuls s'il y en a
                                if (rr.Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation && rr.Rubrique.VersementTransport)
                                {
                                    // The work place's commune code is preferred, and the
                                    // establishment's is used only when no work place exists at
                                    // the end date.
                                    if (lieuTravail != null)
                                    {
                                        bulletinRubrique.DS_CodeInseeCommune = lieuTravail.Adresse.CodeInseeCommune;
                                    }
                                    else
                                    {
                                        bulletinRubrique.DS_CodeInseeCommune = etablissement.Adresse.CodeInseeCommune;
                                    }
                                }

                                // A line with any non-zero base, rate or amount updates the
                                // cumuls. An all-zero line is deleted unless its rubrique forces
                                // display, in which case it stays on the payslip without touching
                                // cumuls.
                                if (bulletinRubrique.Base != Decimal.Zero || bulletinRubrique.TauxSalarial != Decimal.Zero || bulletinRubrique.TauxPatronal != Decimal.Zero || bulletinRubrique.MontantSalarial != Decimal.Zero || bulletinRubrique.MontantPatronal != Decimal.Zero)
                                {
                                    bulletinRubrique.MiseAJourCumuls(this, rr.Rubrique);
                                }
                                else if (!bulletinRubrique.Rubrique.ForceAffichage)
                                {
                                    bulletinRubrique.Delete();
                                }
                            }
                        }
                    }
                }
            }
            // Withholding corrections come last, so they follow every ordinary line.
            if (!modeSubrogation)
            {
                AddBulletinRegularisations(true);
            }
        }

        /// <summary>
        /// Adds the correction line to each payslip cumul linked to its rubrique. Links whose cumul
        /// has no payslip object (for example a NonStocke cumul) are skipped.
        /// </summary>
        private void MiseAJourCumulsRegularisation(IBulletin bulletin, IBulletinRubrique bulletinRubrique)
        {
            foreach (IAssociationCumulRub associationCumulRub in bulletinRubrique.Rubrique.GetAssociationsCumulRub(true))
            {
                IBulletinCumul bulletinCumul = bulletin.GetBulletinCumulByCumul(associationCumulRub.IdCumul);
                if (bulletinCumul != null)
                {
                    bulletinCumul.AjouteRubrique(bulletinRubrique, associationCumulRub);
                }
            }
        }

        /// <summary>
        /// The flag selects which kind is handled in this call, and entries with no Regularisation
        /// are ignored in both calls. A normal correction whose erroneous line is known yields a
        /// cancellation line and then the corrected line. Without a known erroneous line, only the
        /// corrected line is added.
        /// </summary>
        private void AddBulletinRegularisations(bool estRegularisationPas)
        {
            foreach (IBulletinRegularisation regularisation in BulletinCorrectifRegularisations)
            {
                if (regularisation.Regularisation != null && regularisation.Regularisation.EstRegularisationPas && estRegularisationPas)
                {
                    AddBulletinRegularisationPas(regularisation);
                }

                if (regularisation.Regularisation != null && !regularisation.Regularisation.EstRegularisationPas && !estRegularisationPas)
                {
                    if (regularisation.BulletinRubriqueEnErreur == null)
                    {
                        AddBulletinRegularisation(regularisation, false);
                    }
                    else
                    {
                        AddBulletinRegularisation(regularisation, true);
                        AddBulletinRegularisation(regularisation, false);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the corrected withholding figures with those of the erroneous payslip. The base
        /// and rate come from its erroneous line, or zero if there is none, and the prior net
        /// taxable income comes from its R_RNF line base, or zero. Example: corrected Rnf 1000
        /// against 900 gives an N91200 line with base 100 at the erroneous rate.
        /// </summary>
        private void AddBulletinRegularisationPas(IBulletinRegularisation ligneRegularisation)
        {
            IBulletin bulletinEnErreur = ligneRegularisation.BulletinEnErreur;
            IBulletinRubrique rubriqueErreur = ligneRegularisation.BulletinRubriqueEnErreur;
            decimal basePourPasErreur = rubriqueErreur == null ? decimal.Zero : rubriqueErreur.Base;
            decimal tauxPasErreur = rubriqueErreur == null ? decimal.Zero : rubriqueErreur.TauxSalarial;
            decimal rnfErreur = 0;
            // FirstOrDefault returns null when the erroneous payslip has no R_RNF line, which
            // leaves rnfErreur at zero.
            IBulletinRubrique rubriqueRNF = bulletinEnErreur.GetBulletinRubriquesByCodeRubrique("R_RNF").FirstOrDefault();
            if (rubriqueRNF != null)
            {
                rnfErreur = rubriqueRNF.Base;
            }

            // W92060 RNF Est au 31/12 W92050 RNF IJSS est le Rnf - les indemnités journalieres
            if (ligneRegularisation.Rnf != rnfErreur)
            {
                //R_TAI_RNF_081_REG	N91200	Régul. Montant revenu net fiscal année précédente
                InitialiseBulletinRubriquePas(MainManager.PlanPaieManager.GetRubriqueBySK("N91200"), bulletinEnErreur, ligneRegularisation.Rnf - rnfErreur, tauxPasErreur);
            }

            // The allowance part of the erroneous payslip is its base minus its income. Example:
            // base 1200 and income 900 give 300. A corrected RnfIjss of 350 yields a 50 base, on
            // N91200IJ if the income matched and on N91200IJRNF if the income also changed.
            if (ligneRegularisation.RnfIjss != (basePourPasErreur - rnfErreur))
            {
                if (ligneRegularisation.Rnf == rnfErreur)
                {
                    //R_TAI_RNFIJSS_081_REG	N91200IJ	Régul. Montant revenu net fiscal des indemnités journalières année précédente
                    InitialiseBulletinRubriquePas(MainManager.PlanPaieManager.GetRubriqueBySK("N91200IJ"), bulletinEnErreur, ligneRegularisation.RnfIjss - (basePourPasErreur - rnfErreur), tauxPasErreur);
                }
                else
                {
                    //R_TAI_RNFIJSS_204_REG	N91200IJRNF	Rappel montant impôt sur le revenu - régul. montant revenu net fiscal
                    InitialiseBulletinRubriquePas(MainManager.PlanPaieManager.GetRubriqueBySK("N91200IJRNF"), bulletinEnErreur, ligneRegularisation.RnfIjss - (basePourPasErreur - rnfErreur), tauxPasErreur);
                }
            }

            // W92051 Taux du PAS
            if (ligneRegularisation.TauxPas != tauxPasErreur)
            {
                // A rate change is applied to the corrected income and to the corrected allowance
                // amount, each only when non-zero. Example: rate 5 against 4 with Rnf 2000 gives
                // an N91300 line with base 2000 and rate 1.
                if (ligneRegularisation.Rnf != decimal.Zero)
                {
                    //R_TAI_RNF_314_REG	N91300	Régularisation du taux
                    InitialiseBulletinRubriquePas(MainManager.PlanPaieManager.GetRubriqueBySK("N91300"), bulletinEnErreur, ligneRegularisation.Rnf, ligneRegularisation.TauxPas - tauxPasErreur);
                }

                if (ligneRegularisation.RnfIjss != decimal.Zero)
                {
                    //R_TAI_RNFIJSS_314_REG	N91300IJ	Régul. Indemnités
                    InitialiseBulletinRubriquePas(MainManager.PlanPaieManager.GetRubriqueBySK("N91300IJ"), bulletinEnErreur, ligneRegularisation.RnfIjss, ligneRegularisation.TauxPas - tauxPasErreur);
                }
            }
        }

        /// <summary>
        /// Does nothing when the code was not found in the plan. The label gets the erroneous
        /// payslip's end date in short date format. The employee value is Base × TauxSalarial /
        /// 100, unrounded here: 100 × 1.5 / 100 = 1.5. Unlike AddBulletinRegularisation, it sets no
        /// Indice and leaves _indice unchanged.
        /// </summary>
        private void InitialiseBulletinRubriquePas(IRubrique rubrique, IBulletin bulletinEnErreur, decimal rnf, decimal taux)
        {
            if (rubrique != null)
            {
                IBulletinRubrique bulletinRubriqueRegularisation = MainManager.BulletinsManager.CreateBulletinRubrique();
                bulletinRubriqueRegularisation.IdBulletin = this.InstanceId;
                bulletinRubriqueRegularisation.IdRubrique = rubrique.InstanceId;
                bulletinRubriqueRegularisation.Libelle = rubrique.Libelle + " (" + bulletinEnErreur.DateFin.ToDateTime().ToShortDateString() + ")";
                bulletinRubriqueRegularisation.Ordre = rubrique.Ordre;
                bulletinRubriqueRegularisation.DateDebutRattachement = bulletinEnErreur.DateDebut;
                bulletinRubriqueRegularisation.DateFinRattachement = bulletinEnErreur.DateFin;

                bulletinRubriqueRegularisation.Sens = rubrique.Sens;

                bulletinRubriqueRegularisation.Base = rnf;
                bulletinRubriqueRegularisation.TauxSalarial = taux;
                bulletinRubriqueRegularisation.ValeurSalariale = bulletinRubriqueRegularisation.Base * bulletinRubriqueRegularisation.TauxSalarial / 100;

                // The line is registered in the rubrique tables before it is added to the cumuls.
                AddBulletinRubriqueInHashtables(rubrique, bulletinRubriqueRegularisation, _rubriquesById, _rubriquesByCode);
                MiseAJourCumulsRegularisation(this, bulletinRubriqueRegularisation);
            }
        }

        /// <summary>
        /// With annulation true, it copies the erroneous line with base and both values negated and
        /// rates unchanged, so the cumuls net out the earlier line. Example: base 2000 and employee
        /// value -150 become base -2000 and value 150. Otherwise it takes the corrected figures
        /// carried by the correction entry.
        /// </summary>
        private void AddBulletinRegularisation(IBulletinRegularisation ligneRegularisation, bool annulation)
        {
            IRubrique regularisation = ligneRegularisation.Regularisation.Rubrique;
            IBulletin bulletinEnErreur = ligneRegularisation.BulletinEnErreur;

            _indice++;

            IBulletinRubrique bulletinRubriqueRegularisation = MainManager.BulletinsManager.CreateBulletinRubrique();
            bulletinRubriqueRegularisation.IdBulletin = this.InstanceId;
            bulletinRubriqueRegularisation.IdRubrique = regularisation.InstanceId;
            bulletinRubriqueRegularisation.Libelle = "REG - " + regularisation.Libelle;
            bulletinRubriqueRegularisation.Ordre = regularisation.Ordre;
            bulletinRubriqueRegularisation.Indice = _indice;
            bulletinRubriqueRegularisation.DateDebutRattachement = bulletinEnErreur.DateDebut;
            bulletinRubriqueRegularisation.DateFinRattachement = bulletinEnErreur.DateFin;
            if (annulation)
            {
                IBulletinRubrique bulletinRubriqueEnErreur = ligneRegularisation.BulletinRubriqueEnErreur;

                bulletinRubriqueRegularisation.AnnulationRegularisation = true;

                bulletinRubriqueRegularisation.Sens = regularisation.Sens;

                bulletinRubriqueRegularisation.ValeurSalariale = decimal.MinusOne * bulletinRubriqueEnErreur.ValeurSalariale;
                bulletinRubriqueRegularisation.ValeurPatronale = decimal.MinusOne * bulletinRubriqueEnErreur.ValeurPatronale;

                bulletinRubriqueRegularisation.Base = decimal.MinusOne * bulletinRubriqueEnErreur.Base;
                bulletinRubriqueRegularisation.TauxSalarial = bulletinRubriqueEnErreur.TauxSalarial;
                bulletinRubriqueRegularisation.TauxPatronal = bulletinRubriqueEnErreur.TauxPatronal;
            }
            else
            {
                bulletinRubriqueRegularisation.Sens = regularisation.Sens;

                bulletinRubriqueRegularisation.ValeurSalariale = ligneRegularisation.ValeurSalariale;
                bulletinRubriqueRegularisation.ValeurPatronale = ligneRegularisation.ValeurPatronale;

                bulletinRubriqueRegularisation.Base = ligneRegularisation.Base;
                bulletinRubriqueRegularisation.TauxSalarial = ligneRegularisation.TauxSalarial;
                bulletinRubriqueRegularisation.TauxPatronal = ligneRegularisation.TauxPatronal;
            }

            // W23860 = Régularisation taux de cotisation si le calcul n'apparait pas à la période normale
            bulletinRubriqueRegularisation.RegularisationTauxCotisation = ligneRegularisation.BulletinRubriqueEnErreur != null && (ligneRegularisation.Base == ligneRegularisation.BulletinRubriqueEnErreur.Base && (ligneRegularisation.TauxSalarial != ligneRegularisation.BulletinRubriqueEnErreur.TauxSalarial || ligneRegularisation.TauxPatronal != ligneRegularisation.BulletinRubriqueEnErreur.TauxPatronal));

            AddBulletinRubriqueInHashtables(regularisation, bulletinRubriqueRegularisation, _rubriquesById, _rubriquesByCode);
            MiseAJourCumulsRegularisation(this, bulletinRubriqueRegularisation);
        }

        //################################################################################ CalculeIntermediaire
        private decimal CalculeIntermediaire(string codeRubriqueEnvers, decimal valeurEnvers, ref bool modeSubrogation, bool subrogationActive, IRubrique rubriqueSubrogation, bool enNetAPayerSouhaite)
        {
            // One full pass under _syncIntermediateCalculation. The caller
            // CalculeImplementationWithTelemetry already holds this lock, and C# locks are
            // re-entrant on the same thread, so the nested acquisition does not block. It returns
            // the net (before tax when NetAPayerAvantImpotSouhaite) only for reverse passes,
            // target-net passes, or passes that ended in subrogation mode, and zero otherwise.
            lock (_syncIntermediateCalculation)
            {
                // PrepareCache(true) is paired with PrepareCache(false) in the finally block, so
                // the cache state is reset even when a step throws.
                PrepareCache(true);
                try
                {
                    // The empty block only opens and closes a timing entry tagged with the
                    // employee code.
                    using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin du salarié : " + this.SalariePoste.Salarie.Code, ""))
                    {
                    }

                    using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "_supprimeCalculPrecedent()"))
                    {
                        SupprimeCalculPrecedent();
                    }

                    using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "_initialiseCalcul()"))
                    {
                        InitialiseCalcul();
                    }

                    // For a target net, the tried value is written into the hourly rate for
                    // hour-based salary types and into the monthly salary otherwise. This happens
                    // after initialisation but before counters and lines, so those steps see it.
                    if (enNetAPayerSouhaite)
                    {
                        // Il faut affecter le net à payer souhaité dans le bulletin!
                        if (SalariePoste.TypeSalaire == TypeSalaireEnum.Heures || SalariePoste.TypeSalaire == TypeSalaireEnum.Horaire)
                        {
                            // le salaire varie se qui fait que pour un SMB il n'est pas affecter suivant le temps passer.
                            // Il faut donc jouer avec taux horaire
                            SalariePoste.TauxHoraire = valeurEnvers;
                        }
                        else
                        {
                            SalariePoste.SalaireMensuel = valeurEnvers;
                        }
                    }

                    using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "_calculeCompteurs()"))
                    {
                        CalculeCompteurs();
                    }


                    using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "_CALCULERUBRIQUES()"))
                    {
                        CalculeRubriques(codeRubriqueEnvers, valeurEnvers, ref modeSubrogation, subrogationActive, rubriqueSubrogation);
                    }

                    using (PaieLogTemps.NewInstance("OPTIM_CalculBulletin", "_finaliseCalcul()"))
                    {
                        FinaliseCalcul();
                    }

                    // The non-short-circuit | evaluates all three operands. The outcome is the
                    // same as with ||.
                    if (!String.IsNullOrEmpty(codeRubriqueEnvers) | enNetAPayerSouhaite | modeSubrogation)
                    {
                        if (NetAPayerAvantImpotSouhaite)
                        {
                            return NetAPayerAvantImpot;
                        }
                        else
                        {
                            return NetAPayer;
                        }
                    }
                    else
                    {
                        return Decimal.Zero;
                    }
                }
                finally
                {
                    PrepareCache(false);
                }
            }
        }

        /// <summary>
        /// Tells whether the tried input lies below the solution. When a larger input raises the
        /// net, a computed net under target means too small. Otherwise, a computed net over target
        /// means too small. Example: target 1500, computed 1400, rising direction gives true.
        /// </summary>
        private bool ValeurEssayeeTropPetite(decimal netCalcule, decimal netAPayer, bool augmenteNetAPayer)
        {
            return (netCalcule < netAPayer & augmenteNetAPayer) || (netCalcule > netAPayer && !augmenteNetAPayer);
        }

        private decimal GetValeurBulletinCumulVariable(Guid? id)
        {
            // A missing id, or a cumul variable with no payslip object, counts as zero.
            if (!id.HasValue) return decimal.Zero;

            IBulletinCumulVariable bulletinCumulVariable = GetBulletinCumulVariableByCumulVariable(id.Value);
            return bulletinCumulVariable != null ? bulletinCumulVariable.Valeur : decimal.Zero;
        }

        private decimal GetValeurBulletinCumulVariableAsMontant(Guid? id)
        {
            // Rounded at the currency scale, so the target net compares against an amount with
            // currency precision.
            return PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Monnaie, GetValeurBulletinCumulVariable(id));
        }

        //################################################################################ CalculeEnvers 
        private bool CalculeEnversImplementation(string codeRubrique, decimal netAPayerLu, IRubrique rubriqueSubrogation, bool enNetAPayerSouhaite)
        {
            // The target net is the given net minus the company's subtracted-amount cumul
            // variable. It is recomputed after every pass because that cumul variable is rebuilt
            // by each pass.
            Guid? indexBulletinCumulVariableMontantSoustraitNetAPayer = null;
            ICumulVariable bulletinCumulVariableMontantSoustraitNetAPayer = MainManager.DossierManager.Societe.MontantSoustraitNetAPayer;
            if (bulletinCumulVariableMontantSoustraitNetAPayer != null)
            {
                indexBulletinCumulVariableMontantSoustraitNetAPayer = bulletinCumulVariableMontantSoustraitNetAPayer.InstanceId;
            }

            decimal netAPayerAttendu = netAPayerLu - GetValeurBulletinCumulVariableAsMontant(indexBulletinCumulVariableMontantSoustraitNetAPayer);

            // With no line code (target-net mode), a larger input is taken to raise the net. With
            // a code, the direction is (is contribution) XOR (sign removes): a non-removing
            // contribution or a removing non-contribution rises, and the other two cases fall.
            bool augmenteNetAPayer = true;
            if (!String.IsNullOrEmpty(codeRubrique))
            {
                IRubrique rubrique = MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
                augmenteNetAPayer = ((rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation) ^ (rubrique.Sens == SensEnum.Enlever));
            }

            bool modeSubrogation = false;

            #region Recherche intervalle à pas fixe
            decimal? BinaryAbove = null;
            decimal? BinaryBelow = null;

            // Inputs beyond this magnitude abort the search with an exception.
            decimal absoluteMaxValue = 9999999999.99M;
            decimal stepDivisor = 1;
            // The first step is twice the absolute target, or 1 when the target is zero. Example:
            // target 1500 gives step 3000, and the first try is 3000.
            if (netAPayerAttendu.Equals(Decimal.Zero))
            {
                stepDivisor = 1;
            }
            else
            {
                stepDivisor = System.Math.Abs(netAPayerAttendu * 2);
            }
            decimal stepForFindInterval = stepDivisor;
            decimal enversTmp = stepForFindInterval;
            decimal netAPayerCalculeIntermediaire = Decimal.Zero;
            // The step is multiplied by foncX = 1, 2, 3… after each try, so the moves are 3000,
            // 6000, 18000… This continues until one try falls below and one above the solution.
            // Example: 3000 gives net 2100 (above), then 0 gives net 0 (below), so the bracket is
            // [0, 3000].
            int foncX = 1;
            do
            {
                netAPayerCalculeIntermediaire = CalculeIntermediaire(codeRubrique, enversTmp, ref modeSubrogation, false, rubriqueSubrogation, enNetAPayerSouhaite);
                netAPayerAttendu = netAPayerLu - GetValeurBulletinCumulVariableAsMontant(indexBulletinCumulVariableMontantSoustraitNetAPayer);

                if (netAPayerCalculeIntermediaire == netAPayerAttendu)
                {
                    return true;
                }

                if (ValeurEssayeeTropPetite(netAPayerCalculeIntermediaire, netAPayerAttendu, augmenteNetAPayer))
                {
                    //Valeur envers Below la valeur  en envers correcte.
                    BinaryBelow = enversTmp;
                    enversTmp += stepForFindInterval;
                }
                else
                {
                    //Valeur envers Above la valeur en envers correcte.
                    BinaryAbove = enversTmp;
                    enversTmp -= stepForFindInterval;
                }

                //W39441: Seuil limite des calculs pour les salariés internationaux.
                if (Math.Abs(enversTmp) > absoluteMaxValue)
                {
                    throw new UbiException(MsgErreursModel.DepassementCapaciteEnCalcul);
                }

                //On incrémente pour le calcul de stepForFindInterval
                if (foncX > 0) stepForFindInterval *= foncX;
                foncX++;

            } while (!(BinaryAbove.HasValue && BinaryBelow.HasValue));
            #endregion

            #region Recherche intervalle Binaire
            // Bisects the bracket for at most 99 passes, rounding each midpoint at the currency
            // scale. In target-net mode for hour-based salaries it rounds at the amount scale
            // instead. Example: [0, 3000] tries 1500 first. An exact match returns true. Otherwise
            // it returns false and the payslip keeps the last pass's results.
            int MaxIterration = 99;
            int cpt = 0;
            while (netAPayerCalculeIntermediaire != netAPayerAttendu && cpt < MaxIterration)
            {
                enversTmp = (BinaryAbove.Value + BinaryBelow.Value) / 2;
                if (enNetAPayerSouhaite)
                {
                    // Il faut affecter le net à payer souhaité dans le bulletin!
                    if (SalariePoste.TypeSalaire == TypeSalaireEnum.Heures || SalariePoste.TypeSalaire == TypeSalaireEnum.Horaire)
                    {
                        // le salaire varie se qui fait que pour un SMB il n'est pas affecter suivant le temps passer.
                        // Il faut donc jouer avec taux horaire
                        enversTmp = PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Montant, enversTmp);
                    }
                    else
                    {
                        enversTmp = PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Monnaie, enversTmp);
                    }
                }
                else
                {
                    enversTmp = PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Monnaie, enversTmp);
                }
                cpt++;

                netAPayerCalculeIntermediaire = CalculeIntermediaire(codeRubrique, enversTmp, ref modeSubrogation, false, rubriqueSubrogation, enNetAPayerSouhaite);
                netAPayerAttendu = netAPayerLu - GetValeurBulletinCumulVariableAsMontant(indexBulletinCumulVariableMontantSoustraitNetAPayer);

                if (netAPayerCalculeIntermediaire == netAPayerAttendu)
                {
                    return true;
                }

                if (ValeurEssayeeTropPetite(netAPayerCalculeIntermediaire, netAPayerAttendu, augmenteNetAPayer))
                {
                    //Valeur envers Below la valeur  en envers correcte.
                    BinaryBelow = enversTmp;
                }
                else
                {
                    //Valeur envers Above la valeur en envers correcte.
                    BinaryAbove = enversTmp;
                }
            }
            #endregion

            return false;
        }

        /// <summary>
        /// A date-based continuation value at or after the initial-plan recovery date selects it,
        /// or DateFin when CotisationPeriodeEnCours, and forceSansDecalage is ignored there.
        /// Otherwise forceSansDecalage selects DateFin and the default is DateLegaleCalcul.
        /// </summary>
        public UbiDate GetDateEffectivePlanPaie(bool forceSansDecalage = false)
        {
            // Pour la reprise salaire on doit utiliser la date de fin de périiode
            if (this.DateFinRattachement != null && this.DateFinRattachement >= PaieHelperObject.DateDebutUtilisationPlanPaieInitialPourRepriseSalaire)
            {
                if (!CotisationPeriodeEnCours)
                {
                    return this.DateFinRattachement;
                }
                else
                {
                    return this.DateFin;
                }
            }
            else if (forceSansDecalage)
            {
                return this.DateFin;
            }
            else
            {
                return DateLegaleCalcul;
            }
        }

        public void PositionnePlanPaieEtDateEffetPourPeriode(bool init)
        {
            if (init)
            {
                // init true positions the plan from the start date, the unshifted effective date
                // and the shifted effective date. false clears the thread's current plan,
                // unshifted plan and effective date.
                AlteTra.Velnefen.Main.PlanPaieHelper.PositionnePlanPaieEtDateEffetPourPeriode(MainManager, this.DateDebut, GetDateEffectivePlanPaie(true), GetDateEffectivePlanPaie(false));
            }
            else
            {
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
                PaieVariablesThread.SetMiseAJourPlanPaieEnCoursSansDecalage(null);
                PaieVariablesThread.SetDateEffetEnCours(null);
            }
        }

        //############################################################################ IimplementationCalcule
        private void CalculeImplementationWithTelemetry(string origin)
        {
            // Entry point for a full calculation. It holds the lock for the whole run, wraps it in
            // a telemetry event and a usage log that are disposed at the end, and brackets the
            // work with parameter, cache and plan-context setup and teardown.
            lock (this._syncIntermediateCalculation)
            {
                // Créer une métrique pour le bulletin et renseigner sa target property
                using (var telemetryClient = AlteTra.Model.Outils.Telemetrics.TelemetryService.Instance.TrackEvent("PayslipCalculation"))
                using (var newInstance = new AlteTra.Model.Main.PaieLogUtilisation(MainManager, this, "", "CalculBulletin", "", origin))
                {
                    {
                        telemetryClient.SetProperty("Origin", origin);
                        telemetryClient.SetContextUuid(MainManager.DisplayName);

                        {
                            // Active le plan de paie en cache s'il ne l'ai pas déjà. Il faudra le désactiver à la fin!
                            bool contextPlanPaieActif = PaieVariablesThread.ContextPlanPaieActif;
                            // The plan context is activated only if it was off. Only in that case
                            // is it switched back off at the end, because contextPlanPaieActif is
                            // false there.
                            if (!contextPlanPaieActif)
                            {
                                PaieVariablesThread.ActiveContextPlanPaie(true);
                            }

                            // Paired with MiseAJourBulletinParametres(false) after the statistics,
                            // and PrepareCacheGlobal(true) is likewise paired with
                            // PrepareCacheGlobal(false).
                            MiseAJourBulletinParametres(true);

                            UbiSystemTimer timer1 = new UbiSystemTimer();
                            timer1.StartAll();
                            PrepareCacheGlobal(true);

                            RecalculeDates();

                            IRubrique rubriqueEnvers = MainManager.DossierManager.Societe.RubriqueSubrogation;

                            // This local is passed as subrogationActive. dummyFlag is the
                            // by-reference mode flag that the lines may switch on.
                            bool modeSubrogation = true;

                            bool dummyFlag = false;
                            // The first pass has no reversed line. It returns a net only if a line
                            // turned on subrogation mode, and that net becomes the target for the
                            // reverse calculation.
                            decimal enversCalcule = CalculeIntermediaire(null, Decimal.Zero, ref dummyFlag, modeSubrogation, rubriqueEnvers, false);
                            // In subrogation mode with a company subrogation line, the amount of
                            // that line is solved by reverse calculation. Each tried amount is
                            // written into its profile element. A last normal pass with
                            // subrogation inactive then rebuilds the payslip.
                            if (dummyFlag && modeSubrogation && rubriqueEnvers != null)
                            {
                                dummyFlag = false;
                                newInstance.SetAdditionnalDataAction("avec calculEnvers " + rubriqueEnvers.Code);
                                CalculeEnversImplementation(rubriqueEnvers.Code, enversCalcule, rubriqueEnvers, false);
                                CalculeIntermediaire(null, 0, ref dummyFlag, false, rubriqueEnvers, false);
                            }

                            //Met le Statut interne Calculé()
                            StatutInterne = StatutBulletinEnum.Calcule;

                            PrepareCacheGlobal(false);
                            timer1.StopAll();

                            //W42046: Ajouter des temps de calcul préparé par les développeurs

                            // Nombre de fois où le bulletin fut recalculé
                            StatsNombreDeCalculs++;
                            // Durée (en Secondes) du dernier calcul
                            StatsTempsDernierCalcul = (decimal)(timer1.EllapseProcessTime / 1000.0);
                            // Durée (en Secondes) de tout les calculs, dernier inclusivement
                            StatsTempsTotalCalculs += StatsTempsDernierCalcul;

                            MiseAJourBulletinParametres(false);

                            if (!contextPlanPaieActif)
                            {
                                PaieVariablesThread.ActiveContextPlanPaie(contextPlanPaieActif);
                            }
                        }
                    }
                }
            }
        }

        #endregion

    }
}
