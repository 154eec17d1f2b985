/*
 * Wraps a cumul entity and gives access to the links that make up its value: links to variables,
 * links to its sub-cumuls, and the reverse links to the cumuls it belongs to. Each Get... method
 * with a FiltreVersion flag returns the entity's own collection when the flag is false. When it is
 * true, it builds a new collection holding only the links whose VersionEnCours is not null.
 * InitialiseEdition copies these links into a listing header, split by sign. The static
 * CalculeCumulVariableNonStocke computes the cumul's value for one payslip from the values already
 * present on that payslip.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.Bulletins;

namespace AlteTra.Model.PlanPaie
{
    public sealed class CumulVariableHelperObject : CalculHelperObject
    {
        public CumulVariableHelperObject(ICumulVariable cumulVariable)
            : base(cumulVariable)
        {
        }

        /// <summary>
        /// Delegates to the entity's lookup by variable id; the helper adds no logic of its own.
        /// </summary>
        public IAssociationCumulVariable GetAssociationCumulVariableByVariable(Guid idVariable)
        {
            return CumulVariable.GetFromAssociationsCumulVariable(idVariable);
        }

        /// <summary>
        /// Delegates to the entity's lookup by sub-cumul id.
        /// </summary>
        public IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableBySousCumulVariable(Guid idSousCumulVariable)
        {
            return CumulVariable.GetFromAssociationsCumulVariableSousCumulVariable(idSousCumulVariable);
        }


        /// <summary>
        /// Fills the listing header with the cumul's code and label, and the label of the pay plan
        /// update currently set on the thread. It then adds one row per variable link and one per
        /// sub-cumul link, each requested from the entity with the filter flag set to true.
        /// </summary>
        public void InitialiseEdition(IListeCumulsVariables cumulVariableEntete)
        {
            cumulVariableEntete.Code = CumulVariable.Code;
            cumulVariableEntete.Libelle = CumulVariable.Libelle;

            // Reads the plan update from thread-level state, and its Libelle is read with no null
            // check. A plan update must therefore be in progress before this method is called.
            IMiseAJourPlanPaie lPlanPaieEnCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
            cumulVariableEntete.PlanPaie = lPlanPaieEnCours.Libelle;

            IListeCumulsVariables_Variables ucv;
            foreach (IAssociationCumulVariable av in CumulVariable.GetAssociationsCumulVariable(true))
            {
                // Each row is created through the editions model with this helper passed in. It
                // then receives the linked variable's code and label.
                ucv = (IListeCumulsVariables_Variables)PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsVariables_VariablesModel.CreateObject(this);
                ucv.Code = av.CodeVariable;
                ucv.Libelle = av.Variable.Libelle;

                // Variables are split by sign: added ones in one list, subtracted ones in the
                // other.
                if (av.Sens == AjoutEnum.Addition)
                {
                    cumulVariableEntete.ListeVariablesAdditionnees.Add(ucv);
                }
                else
                {
                    cumulVariableEntete.ListeVariablesSoustraites.Add(ucv);
                }
            }

            IListeCumuls_SousCumuls ucvscv;
            foreach (IAssociationCumulVariableSousCumulVariable avscv in CumulVariable.GetAssociationsCumulVariableSousCumulVariable(true))
            {
                ucvscv = (IListeCumuls_SousCumuls)PaieModel.Instance.PlanPaieEditionsModel.ListeCumuls_SousCumulsModel.CreateObject(this);
                ucvscv.Code = avscv.CodeSousCumulVariable;
                ucvscv.Libelle = avscv.SousCumulVariable.Libelle;

                // Same rule as for variables: a sub-cumul link whose sign is Addition goes to the
                // added list, and any other sign goes to the subtracted list.
                if (avscv.Sens == AjoutEnum.Addition)
                {
                    cumulVariableEntete.ListeSousCumulsAdditionnes.Add(ucvscv);
                }
                else
                {
                    cumulVariableEntete.ListeSousCumulsSoustraits.Add(ucvscv);
                }
            }

        }

        /// <summary>
        /// With the flag false, the entity's collection is returned itself rather than a copy. With
        /// it true, the caller gets a fresh collection. For example, with three links of which one
        /// has no current version, the filtered result holds two.
        /// </summary>
        public UbiList<IAssociationCumulVariable> GetAssociationsCumulVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
            {
                return CumulVariable.AssociationsCumulVariable;
            }
            else
            {

                UbiList<IAssociationCumulVariable> lAssociationsCumulVariable = PaieUbiList.PlanPaie.NewAssociationCumulVariableCollection();

                foreach (IAssociationCumulVariable lAssociationCumulVariable in CumulVariable.AssociationsCumulVariable)
                {
                    // Ne pas utiliser lAssociationCumulVariable.IsValide pour éviter de sélectionner des versions obsolètes
                    if (lAssociationCumulVariable.VersionEnCours != null)
                    {
                        lAssociationsCumulVariable.Add(lAssociationCumulVariable);
                    }
                }

                return lAssociationsCumulVariable;
            }
        }

        /// <summary>
        /// Same filtering, applied to the links from this cumul down to its sub-cumuls.
        /// </summary>
        public UbiList<IAssociationCumulVariableSousCumulVariable> GetAssociationsCumulVariableSousCumulVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
            {
                return CumulVariable.AssociationsCumulVariableSousCumulVariable;
            }
            else
            {
                UbiList<IAssociationCumulVariableSousCumulVariable> lAssociationsCumulVariableSousCumulVariable = PaieUbiList.PlanPaie.NewAssociationCumulVariableSousCumulVariableCollection();

                foreach (IAssociationCumulVariableSousCumulVariable lAssociationCumulVariableSousCumulVariable in CumulVariable.AssociationsCumulVariableSousCumulVariable)
                {
                    // Ne pas utiliser lAssociationCumulVariable.IsValide pour éviter de sélectionner des versions obsolètes
                    if (lAssociationCumulVariableSousCumulVariable.VersionEnCours != null)
                    {
                        lAssociationsCumulVariableSousCumulVariable.Add(lAssociationCumulVariableSousCumulVariable);
                    }
                }

                return lAssociationsCumulVariableSousCumulVariable;
            }
        }

        /// <summary>
        /// Reverse direction: the links in which this cumul is the sub-cumul of another cumul. They
        /// are filtered the same way.
        /// </summary>
        public UbiList<IAssociationCumulVariableSousCumulVariable> GetAssociationsSousCumulVariableCumulVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
            {
                return CumulVariable.AssociationsSousCumulVariableCumulVariable;
            }
            else
            {
                UbiList<IAssociationCumulVariableSousCumulVariable> lAssociationsSousCumulVariableCumulVariable = PaieUbiList.PlanPaie.NewAssociationCumulVariableSousCumulVariableCollection();

                foreach (IAssociationCumulVariableSousCumulVariable lAssociationSousCumulVariableCumulVariable in CumulVariable.AssociationsSousCumulVariableCumulVariable)
                {
                    // Ne pas utiliser lAssociationCumulVariable.IsValide pour éviter de sélectionner des versions obsolètes
                    if (lAssociationSousCumulVariableCumulVariable.VersionEnCours != null)
                    {
                        lAssociationsSousCumulVariableCumulVariable.Add(lAssociationSousCumulVariableCumulVariable);
                    }
                }

                return lAssociationsSousCumulVariableCumulVariable;
            }
        }

        /// <summary>
        /// Walks the same links as GetAssociationsCumulVariableSousCumulVariable, but returns the
        /// linked sub-cumuls rather than the link objects. Only links with a current version are
        /// kept.
        /// </summary>
        public UbiList<ICumulVariable> GetSousCumulVariablesAssocies(bool FiltreVersion)
        {
            if (!FiltreVersion)
            {
                return CumulVariable.SousCumulVariablesAssocies;
            }
            else
            {
                UbiList<ICumulVariable> lSousCumulVariablesAssocies = PaieUbiList.PlanPaie.NewCumulVariableCollection();

                foreach (IAssociationCumulVariableSousCumulVariable lAssociationCumulVariableSousCumulVariable in CumulVariable.AssociationsCumulVariableSousCumulVariable)
                {
                    if (lAssociationCumulVariableSousCumulVariable.VersionEnCours != null)
                    {
                        lSousCumulVariablesAssocies.Add(lAssociationCumulVariableSousCumulVariable.SousCumulVariable);
                    }
                }

                return lSousCumulVariablesAssocies;
            }
        }

        /// <summary>
        /// Returns the variables behind the links that have a current version. With the flag false,
        /// the entity's own VariablesAssociees is returned as is.
        /// </summary>
        public UbiList<IVariable> GetVariablesAssociees(bool FiltreVersion)
        {

            if (!FiltreVersion)
            {
                return CumulVariable.VariablesAssociees;
            }

            UbiList<IVariable> lVariablesAssociees = PaieUbiList.PlanPaie.NewVariableCollection();

            foreach (IAssociationCumulVariable lAssociationCumulVariable in CumulVariable.AssociationsCumulVariable)
            {
                if (lAssociationCumulVariable.VersionEnCours != null)
                {
                    lVariablesAssociees.Add(lAssociationCumulVariable.Variable);
                }
            }

            return lVariablesAssociees;
        }

        /// <summary>
        /// Returns the parent cumuls, taken from the reverse links, that contain this cumul as a
        /// sub-cumul. Only links with a current version are kept.
        /// </summary>
        public UbiList<ICumulVariable> GetCumulVariables(bool FiltreVersion)
        {
            if (!FiltreVersion)
            {
                return CumulVariable.CumulVariables;
            }

            UbiList<ICumulVariable> lCumulVariables = PaieUbiList.PlanPaie.NewCumulVariableCollection();

            foreach (IAssociationCumulVariableSousCumulVariable lAssociationSousCumulVariableCumulVariable in CumulVariable.AssociationsSousCumulVariableCumulVariable)
            {
                if (lAssociationSousCumulVariableCumulVariable.VersionEnCours != null)
                {
                    lCumulVariables.Add(lAssociationSousCumulVariableCumulVariable.CumulVariable);
                }
            }

            return lCumulVariables;
        }


        /// <summary>
        /// Starts at zero. For each variable link, it adds or subtracts that variable's numeric
        /// value on the payslip. It then does the same with each sub-cumul's stored value on the
        /// payslip. Links are taken unfiltered (false), and a link with no matching entry on the
        /// payslip contributes nothing. Example: variable A (+) = 100, variable B (−) = 30,
        /// sub-cumul S (+) = 50 gives 100 − 30 + 50 = 120. With no links at all, the result is 0.
        /// </summary>
        public static decimal CalculeCumulVariableNonStocke(IBulletin bulletin, ICumulVariable cumulVariable)
        {
            decimal lResultCalcul = new Decimal(0);

            // On calcule les variables associées au cumul
            IBulletinVariable bulletinVariable;
            decimal lValeurNumerique;
            foreach (IAssociationCumulVariable lAssociationCumulVariable in cumulVariable.GetAssociationsCumulVariable(false))
            {
                // The payslip is searched by the link's IdVariable. A null result means the
                // variable is absent from this payslip, and it is skipped.
                bulletinVariable = bulletin.GetBulletinVariableByVariable(lAssociationCumulVariable.IdVariable);

                if (bulletinVariable != null)
                {
                    // The payslip stores a variant value, which is converted to decimal before the
                    // signed sum.
                    lValeurNumerique = PaieVariantHelper.ValeurNumerique(bulletinVariable.Valeur);

                    if (lAssociationCumulVariable.Sens == AjoutEnum.Addition)
                    {
                        lResultCalcul += lValeurNumerique;
                    }
                    else
                    {
                        lResultCalcul -= lValeurNumerique;
                    }
                }
            }

            // On calcule les sous-cumuls associés au cumul
            IBulletinCumulVariable bulletinCumulVariable;
            // Sub-cumuls are not recomputed here: their already-stored value on the payslip is
            // used. A sub-cumul that is missing from the payslip is skipped.
            foreach (IAssociationCumulVariableSousCumulVariable lAssociationCumulVariableSousCumulVariable in cumulVariable.GetAssociationsCumulVariableSousCumulVariable(false))
            {
                bulletinCumulVariable = bulletin.GetBulletinCumulVariableByCumulVariable(lAssociationCumulVariableSousCumulVariable.IdSousCumulVariable);

                if (bulletinCumulVariable != null)
                {
                    if (lAssociationCumulVariableSousCumulVariable.Sens == AjoutEnum.Addition)
                    {
                        lResultCalcul += bulletinCumulVariable.Valeur;
                    }
                    else
                    {
                        lResultCalcul -= bulletinCumulVariable.Valeur;
                    }
                }
            }

            return lResultCalcul;

        }
        /// <summary>
        /// The wrapped transactable, viewed as the cumul.
        /// </summary>
        public ICumulVariable CumulVariable
        {
            get
            {
                return (ICumulVariable)Transactable;
            }
        }
    }
}
