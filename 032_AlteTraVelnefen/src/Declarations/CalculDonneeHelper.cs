/*
 * Computes one declared value for an employee's post over a date range from a calculation
 * definition, and builds per-payslip detail lists that explain that value. The definition's
 * TypeCalcul picks the route: a DonneeExterne calculation sums external values stored on payslips,
 * and a Somme calculation adds or subtracts each associated element according to its Sens. The
 * elements are rubrique lines, variables, cumuls, cumul variables and formula sub-calculations.
 * CalculeValeur reads preloaded payslip values when the caller passes them and otherwise reads
 * each payslip found by GetBulletins. Associations are first filtered by nature, unit, parent
 * nature, periodicity and a commune filter string. The same association lists feed the detail
 * builders and SetListeElementsImplementation, which writes edited Sens and Element choices back
 * inside a transaction.
 */
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Script;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.Declarations
{
    /// <summary>
    /// Holds no state besides the manager and the calculation definition given at construction;
    /// every list and value is rebuilt from CalculDonnee's associations on each call.
    /// </summary>
    internal class CalculDonneeHelper
    {
        /// <summary>
        /// Used only to open the transaction scope in SetListeElementsImplementation.
        /// </summary>
        private IDeclarationsManager DeclarationManager { get; }
        /// <summary>
        /// The calculation definition whose TypeCalcul, Code and association collections drive
        /// every method here.
        /// </summary>
        private ICalculDonnee CalculDonnee { get; }

        internal CalculDonneeHelper(IDeclarationsManager declarationManager, ICalculDonnee calculDonnee)
        {
            DeclarationManager = declarationManager;
            CalculDonnee = calculDonnee;
        }

        /// <summary>
        /// Adapts a live payslip line to the commune filter by passing its DS_CodeInseeCommune.
        /// </summary>
        private static bool KeepBulletinRubrique(IBulletinRubrique bulletinRubrique, IRubrique rubrique, string filtres)
        {
            return KeepBulletinRubrique(bulletinRubrique.DS_CodeInseeCommune, rubrique, filtres);
        } 

        /// <summary>
        /// Adapts a preloaded payslip value to the commune filter by passing its CodeInseeCommune.
        /// </summary>
        private static bool KeepBulletinRubrique(ValeursBulletinRubrique bulletinRubrique, IRubrique rubrique, string filtres)
        {
            return KeepBulletinRubrique(bulletinRubrique.CodeInseeCommune, rubrique, filtres);
        } 

        /// <summary>
        /// Applies the "CodeInsee" entry of a filter string shaped as "key=value|key=value"; a null
        /// or empty string, or one with no such entry, keeps the line.
        /// </summary>
        private static bool KeepBulletinRubrique(string CodeInseeCommuneBulletinRubrique, IRubrique rubrique, string filtres)
        {
            if (!string.IsNullOrEmpty(filtres))
            {
                string[] aFiltres = filtres.Split('|');
                foreach (string s in aFiltres)
                {
                    string[] aFiltre = s.Split('=');
                    // Entries that do not split into exactly one key and one value are skipped,
                    // and only the first CodeInsee entry decides; later ones are never read
                    // because this branch always returns.
                    if (aFiltre.Length == 2 && aFiltre[0] == "CodeInsee")
                    {
                        string curCodeInsee = CodeInseeCommuneBulletinRubrique;
                        // The line's own commune code wins; the rubrique's code is the fallback.
                        // For example, with filter "CodeInsee=X", a line with no code and a
                        // rubrique coded X is kept.
                        if (string.IsNullOrEmpty(curCodeInsee))
                        {
                            curCodeInsee = rubrique.CodeInseeCommune;
                        }

                        // A filter with an empty value matches a line whose commune code is empty
                        // both on the line and on the rubrique.
                        if (string.IsNullOrEmpty(curCodeInsee) && string.IsNullOrEmpty(aFiltre[1]))
                        {
                            return true;
                        }

                        // Otherwise the line is kept only when PaieOutils.CompareNullableProperty
                        // reports the two codes equal.
                        return PaieOutils.CompareNullableProperty(curCodeInsee , aFiltre[1]) == 0;
                    }
                }
            }

            return true;
        } 


        /// <summary>
        /// Decides whether an association belongs to the requested nature, unit and parent nature;
        /// a deactivated association is always dropped, even when no filtering is asked.
        /// </summary>
        private static bool KeepAsso(bool filtreNatureUnite, string natureDemandee, string uniteDemandee, 
            string natureParentDemandee, string natureAsso, string uniteAsso, string natureParentAsso, bool assoDesactivee)
        {
            if (assoDesactivee)
            {
                return false;
            }

            // Unfiltered listings keep every active association.
            if (!filtreNatureUnite)
            {
                return true;
            }
            bool keep = false;
            // Asking for neither a nature nor a unit keeps everything; asking for one of them
            // makes both checks strict.
            if (string.IsNullOrEmpty(natureDemandee) && string.IsNullOrEmpty(uniteDemandee))
            {
                keep = true;
            }
            else
            {
                // Each side matches when both values are empty or the strings are equal. For
                // example, a request for nature N with no unit keeps an association N with no unit
                // but drops N with unit U.
                keep = ((string.IsNullOrEmpty(natureDemandee) && string.IsNullOrEmpty(natureAsso)) || (natureAsso == natureDemandee)) &&
                        ((string.IsNullOrEmpty(uniteDemandee) && string.IsNullOrEmpty(uniteAsso)) || (uniteAsso == uniteDemandee));
            }

            // A null parent nature means no parent filter, while an empty string requires the
            // association's parent nature to be empty too.
            if (keep && natureParentDemandee != null)
            {
                keep = (string.IsNullOrEmpty(natureParentDemandee) && string.IsNullOrEmpty(natureParentAsso)) ||
                       (natureParentAsso == natureParentDemandee);
            }

            return keep;
        }



        /// <summary>
        /// Returns the value of the calculation for the post over the range. When both preloaded
        /// lists are null the work goes to CalculeValeurImplementation; otherwise values are read
        /// from the preloaded lists where given and from payslips where not. Each counted preloaded
        /// value is also recorded in the matching detail list when that list is non-null.
        /// </summary>
        internal decimal CalculeValeur(ISalarie salarie,ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool periodique,
            string codeRubriquePaie, bool bulletinsCouvrentPeriode,
            ListeBulletinsRubriques bulletinsRubriques,
            ListeBulletinsVariables bulletinsVariables, string filtres, ListeElementsCalculDonnee elementsBulletinsRubriques, ListeElementsCalculDonnee elementsBulletinsVariables)
        {
            string nature = null;
            string unite = null;
            // Fills nature and unite from the combined key codesNatureUnite; both stay null when
            // the key provides nothing.
            RubriqueGroupe.GetNatureUniteFromCle(codesNatureUnite, ref nature, ref unite);
            // Only when both preloaded lists are missing does the payslip-driven implementation
            // run; one list alone keeps the work in this method.
            if (bulletinsRubriques == null && bulletinsVariables == null)
            {
                return this.CalculeValeurImplementation(salariePoste, dateDebut, dateFin, nature, unite, idContrat, periodique, codeRubriquePaie, bulletinsCouvrentPeriode, filtres);
            }

            decimal valeur = default(decimal);
            // External data is the sum, over the selected payslips, of the value stored for this
            // calculation's code and the nature.
            if (CalculDonnee.TypeCalcul == TypeCalculDonnee.DonneeExterne)
            {
                UbiList<IBulletin> bulletins = GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode);
                foreach (IBulletin bulletin in bulletins)
                {
                    IBulletinDonneeExterne bulletinDonneeExterne = null;
                    // External values are read only when the calculation implements ICalculDADSU.
                    ICalculDADSU cadDADSU = CalculDonnee as ICalculDADSU;
                    if (cadDADSU != null)
                    {
                        bulletinDonneeExterne = bulletin.GetFromBulletinCumulsDADSUExternes(CalculDonnee.Code, nature);
                    }

                    if (bulletinDonneeExterne != null && bulletinDonneeExterne.Valeur != null)
                    {
                        // Payslips whose external value has no decimal form are skipped rather
                        // than counted as zero.
                        if (bulletinDonneeExterne.Valeur.AsNullableDecimal.HasValue)
                        {
                            valeur += bulletinDonneeExterne.Valeur.AsNullableDecimal.Value;
                        }

                    }
                }

            }
            else if (CalculDonnee.TypeCalcul == TypeCalculDonnee.Somme)
             { 
                // on commence par les rubriques de calcul de l'osalie

                ListeElementsCalculDonnee liste = GetListeElementsImplementation(true, nature, unite, codeNatureParent, periodique, codeRubriquePaie, true, filtres);
                // The list covers all five kinds of association, filtered by nature, unit and
                // parent nature, and is left unsorted. Each element yields elementValeur, which is
                // then added or subtracted as a whole according to its Sens.
                foreach (DeclarationsHelper.ElementCalculDonnee element in liste)
                {
                    decimal elementValeur = default(decimal);

                    // An element flagged Desactive fails this and the other two Desactive-guarded
                    // branches and, holding only its rubrique association, ends with an
                    // elementValeur of zero.
                    if (element.AssociationCalculDonneeRubrique != null && !element.Desactive)
                    {
                        // With preloaded values, lines are searched by rubrique id inside the
                        // range and then filtered by commune and contract.
                        if (bulletinsRubriques != null)
                        {
                            foreach (ValeursBulletinRubrique bulletinRubrique in bulletinsRubriques.FindAllRubriqueBetween(element.AssociationCalculDonneeRubrique.IdRubrique,
                                    dateDebut, dateFin, bulletinsCouvrentPeriode))
                            {
                                if (KeepBulletinRubrique(bulletinRubrique, element.AssociationCalculDonneeRubrique.Rubrique, filtres))
                                {
                                    // A null idContrat accepts every contract; otherwise the
                                    // preloaded line's IDContrat must be equal.
                                    if (idContrat == null || idContrat == bulletinRubrique.IDContrat)
                                    {
                                        decimal valeurBulletin = this.GetValeurBulletinRubrique(bulletinRubrique, element.ElementRubrique);
                                        elementValeur += valeurBulletin;
                                        // Each retained line is recorded with the start and end
                                        // dates of its payslip key, so the detail list has one
                                        // entry per counted line.
                                        if (elementsBulletinsRubriques != null)
                                        {
                                            KeyBulletin keyBulletin = bulletinsRubriques.GetKeyBulletin(bulletinRubrique);
                                            this.AddListeElementsBulletinsRubriques(elementsBulletinsRubriques, keyBulletin.DateDebut, keyBulletin.DateFin, element, salarie, valeurBulletin);
                                        }
                                    }
                                }
                            } 
                        }
                        else
                        {
                            // Without preloaded values, every line of the rubrique on each
                            // selected payslip is summed. The contract check uses IDContratDADSU,
                            // and the commune filter is not applied on this path.
                            foreach (IBulletin bulletin in GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode))
                            {
                                UbiList<IBulletinRubrique> bulletinRubriques = GetBulletinRubrique(bulletin, element.AssociationCalculDonneeRubrique.IdRubrique, idContrat);
                                if (bulletinRubriques != null)
                                {
                                    foreach (IBulletinRubrique bulletinR in bulletinRubriques)
                                    {
                                        elementValeur += GetValeurBulletinRubrique(bulletinR, element.ElementRubrique);
                                    }
                                }
                            }
                        }
                    }
                    else if (element.AssociationCalculDonneeVariable != null && !element.Desactive)
                    {
                        // Preloaded variable values are summed over the range with no contract or
                        // commune filter.
                        if (bulletinsVariables != null)
                        {
                            foreach (ValeursBulletinVariable bulletinVariable in bulletinsVariables.FindAllVariableBetween(element.AssociationCalculDonneeVariable.IdVariable, dateDebut, dateFin, bulletinsCouvrentPeriode))
                            {
                                elementValeur += bulletinVariable.Valeur;
                                if (elementsBulletinsVariables != null)
                                {
                                    KeyBulletin keyBulletin = bulletinsVariables.GetKeyBulletin(bulletinVariable);
                                    this.AddListeElementsBulletinsVariables(elementsBulletinsVariables, keyBulletin.DateDebut, keyBulletin.DateFin, element, salarie, bulletinVariable.Valeur);
                                }
                            }
                        }
                        else
                        {
                            // Without preloaded values the period sum of the variable comes from
                            // the post, found by its unique alias with the natural average type;
                            // this assigns rather than accumulates, since the call covers the
                            // whole range at once.
                            elementValeur = salariePoste.SommePeriodeVariable(RechercheDate.PlageDebut, element.AssociationCalculDonneeVariable.Variable.AliasUnique, false, dateDebut, dateFin, TypeMoyenneEnum.MoyenneNaturelle);
                        }
                    }
                    else if (element.AssociationCalculDonneeRubriqueRegularisation != null && !element.Desactive)
                    {
                        // A regularisation rubrique reads its preloaded lines over the
                        // association's own regularisation dates instead of the requested range.
                        if (bulletinsRubriques != null)
                        {
                            foreach (ValeursBulletinRubrique bulletinRubrique in bulletinsRubriques.FindAllRubriqueBetween(element.AssociationCalculDonneeRubriqueRegularisation.IdRubrique,
                                    element.AssociationCalculDonneeRubriqueRegularisation.DateDebutRegularisation,
                                    element.AssociationCalculDonneeRubriqueRegularisation.DateFinRegularisation, bulletinsCouvrentPeriode))
                            {
                                if (KeepBulletinRubrique(bulletinRubrique, element.AssociationCalculDonneeRubriqueRegularisation.Rubrique, filtres))
                                {
                                    if (idContrat == null || idContrat == bulletinRubrique.IDContrat)
                                    {
                                        decimal valeurBulletin = this.GetValeurBulletinRubrique(bulletinRubrique, element.ElementRubrique);
                                        elementValeur += valeurBulletin;
                                        if (elementsBulletinsRubriques != null)
                                        {
                                            KeyBulletin keyBulletin = bulletinsRubriques.GetKeyBulletin(bulletinRubrique);
                                            this.AddListeElementsBulletinsRubriques(elementsBulletinsRubriques, keyBulletin.DateDebut, keyBulletin.DateFin, element, salarie, valeurBulletin);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without preloaded values, the regularisation path reads the payslips
                            // of the requested range, not the regularisation dates.
                            foreach (IBulletin bulletin in GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode))
                            {
                                UbiList<IBulletinRubrique> bulletinRubriques = GetBulletinRubrique(bulletin, element.AssociationCalculDonneeRubriqueRegularisation.IdRubrique, idContrat);
                                if (bulletinRubriques != null)
                                {
                                    foreach (IBulletinRubrique bulletinR in bulletinRubriques)
                                    {
                                        elementValeur += GetValeurBulletinRubrique(bulletinR, element.ElementRubrique);
                                    }
                                }
                            }
                        }
                    }
                    else if (element.AssociationCalculDonneeCumul != null)
                    {
                        // Cumuls, cumul variables and sub-calculations are computed over the whole
                        // range by the post or the formula engine, and their branches do not check
                        // Desactive.
                        elementValeur = salariePoste.SommePeriodeCumul(RechercheDate.PlageDebut, true, element.AssociationCalculDonneeCumul.Cumul.Code, false, dateDebut, dateFin, TypeMoyenneEnum.MoyenneNaturelle, false);
                    }
                    else if (element.AssociationCalculDonneeCumulVariable != null)
                    {
                        elementValeur = salariePoste.SommePeriodeCumulVariable(RechercheDate.PlageDebut, element.AssociationCalculDonneeCumulVariable.CumulVariable.Code,
                            false, dateDebut, dateFin, TypeMoyenneEnum.MoyenneNaturelle, false);
                    }
                    else if (element.AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        // A sub-calculation contributes its formula result for the employee over
                        // the range, or zero when it is not a formula.
                        elementValeur = GetValeurScript(element.AssociationCalculDonneeSousCalculDonnee.SousCalculDonnee, salarie, dateDebut, dateFin);
                    }


                    // Any Sens other than Ajoute subtracts. For example, a rubrique element Ajoute
                    // at 100 and 50 on two payslips, plus a variable element with the other Sens
                    // at 30, gives 150 − 30 = 120.
                    if (element.Sens == AjoutEnum.Ajoute)
                    {
                        valeur += elementValeur;
                    }
                    else
                    {
                        valeur -= elementValeur;
                    }
                }
            }
            return valeur;
        }

        /// <summary>
        /// Payslip-driven version of CalculeValeur, used when no preloaded values exist. Rubrique
        /// lines are read in one pass per payslip, and the other kinds of element are then computed
        /// over the whole range in a second pass.
        /// </summary>
        private decimal CalculeValeurImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string nature, string unite, string idContrat, bool periodique,
            string codeRubriquePaie, bool bulletinsCouvrentPeriode, string filtres)
        {
            decimal valeur = default(decimal);
            ISalarie salarie = salariePoste.Salarie;
            // Unlike the preloaded path, a non-null external value is taken through AsDecimal
            // rather than skipped when it has no decimal form.
            if (CalculDonnee.TypeCalcul == TypeCalculDonnee.DonneeExterne)
            {
                UbiList<IBulletin> bulletins = GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode);
                foreach (IBulletin bulletin in bulletins)
                {
                    IBulletinDonneeExterne bulletinDonneeExterne = null;
                    ICalculDADSU cadDADSU = CalculDonnee as ICalculDADSU;
                    if (cadDADSU != null)
                    {
                        bulletinDonneeExterne = bulletin.GetFromBulletinCumulsDADSUExternes(CalculDonnee.Code, nature);
                    }

                    if (bulletinDonneeExterne != null && bulletinDonneeExterne.Valeur != null)
                    {
                        // The value's AsDecimal is added directly here, with no HasValue check.
                        valeur += bulletinDonneeExterne.Valeur.AsDecimal;
                    }
                }

            }
            else if (CalculDonnee.TypeCalcul == TypeCalculDonnee.Somme)
            {
                // on commence par les rubriques de calcul de l'osalie

                ListeElementsCalculDonnee liste = GetListeElementsRubriquesImplementation(true, nature, unite, null, periodique, codeRubriquePaie, true, filtres);

                // When no rubrique association survives the filters, the payslip loop is skipped
                // entirely.
                if (liste.Count > 0)
                {
                    foreach (IBulletin bulletin in GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode))
                    {
                        // A fresh copy per payslip lets each rubrique be matched once on every
                        // payslip while the shared list stays intact.
                        ListeElementsCalculDonnee liste2 = new ListeElementsCalculDonnee(liste);
                        foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques)
                        {
                            // optimisation :
                            // on ne recherche le cumul que pour les rubriques que l'on veut sur les bulletins
                            // et on enleve chaque rubrique de dateLis des qu'elle est retenue

                            DeclarationsHelper.ElementCalculDonnee element = liste2.Find(delegate (DeclarationsHelper.ElementCalculDonnee item) { return item.AssociationCalculDonneeRubrique.IdRubrique == bulletinRubrique.IdRubrique; });
                            // Lines whose rubrique is not in the remaining copy are ignored, so
                            // each payslip contributes at most one line per rubrique element: the
                            // first one that passes the filters.
                            if (element != null)
                            {
                                if (KeepBulletinRubrique(bulletinRubrique, element.AssociationCalculDonneeRubrique.Rubrique, filtres))
                                {
                                    // The contract is compared with IDContratDADSU; a null
                                    // idContrat accepts all lines.
                                    if (idContrat == null || idContrat == bulletinRubrique.IDContratDADSU)
                                    {
                                        if (element.Sens == AjoutEnum.Ajoute)
                                        {
                                            valeur += GetValeurBulletinRubrique(bulletinRubrique, element.ElementRubrique);
                                        }
                                        else
                                        {
                                            valeur -= GetValeurBulletinRubrique(bulletinRubrique, element.ElementRubrique);
                                        }
                                        // Removing the element stops later lines of the same
                                        // rubrique on this payslip from being counted a second
                                        // time.
                                        liste2.Remove(element);
                                    }

                                }



                                // The element is removed only once a line has been counted, so a
                                // line rejected by the commune filter or the contract leaves it
                                // for a later line of the same rubrique.

                            }

                            // Once every wanted rubrique has been matched, the rest of the
                            // payslip's lines are not scanned.
                            if (liste2.Count == 0)//on a enleve toutes les rubriques
                            {
                                break;
                            }
                        }
                    }
                }

                // The combined list includes the rubrique elements again, but the loop below has
                // no rubrique branch, so they add zero and are not counted twice. The list is
                // built with periodique false and no parent nature.
                liste = GetListeElementsImplementation(true, nature, unite, null, false, null, true, filtres);
                foreach (DeclarationsHelper.ElementCalculDonnee element in liste)
                {
                    decimal elementValeur = default(decimal);

                    // Only the variable branch checks Desactive; cumuls, cumul variables and
                    // sub-calculations are computed regardless.
                    if (element.AssociationCalculDonneeVariable != null && !element.Desactive)
                    {
                        elementValeur = salariePoste.SommePeriodeVariable(RechercheDate.PlageDebut, element.AssociationCalculDonneeVariable.Variable.AliasUnique, false, dateDebut, dateFin, TypeMoyenneEnum.MoyenneNaturelle);
                    }
                    else if (element.AssociationCalculDonneeCumul != null)
                    {
                        elementValeur = salariePoste.SommePeriodeCumul(RechercheDate.PlageDebut, true, element.AssociationCalculDonneeCumul.Cumul.Code, false, dateDebut, dateFin, TypeMoyenneEnum.MoyenneNaturelle, false);
                    }
                    else if (element.AssociationCalculDonneeCumulVariable != null)
                    {
                        elementValeur = salariePoste.SommePeriodeCumulVariable(RechercheDate.PlageDebut, element.AssociationCalculDonneeCumulVariable.CumulVariable.Code,
                            false, dateDebut, dateFin, TypeMoyenneEnum.MoyenneNaturelle, false);
                    }
                    else if (element.AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        elementValeur = GetValeurScript(element.AssociationCalculDonneeSousCalculDonnee.SousCalculDonnee, salarie, dateDebut, dateFin);
                    }



                    // Same sign rule as CalculeValeur: Ajoute adds and any other Sens subtracts.
                    if (element.Sens == AjoutEnum.Ajoute)
                    {
                        valeur += elementValeur;
                    }
                    else
                    {
                        valeur -= elementValeur;
                    }
                }
            }

            return valeur;
        }


        /// <summary>
        /// Evaluates a sub-calculation's formula for the employee over the range; any other
        /// calculation type, or an empty formula, yields zero without evaluating anything.
        /// </summary>
        private static decimal GetValeurScript(ICalculDonnee calcul, ISalarie salarie, UbiDate debut, UbiDate fin)
        {
            if (calcul.TypeCalcul != TypeCalculDonnee.Formule || string.IsNullOrEmpty(calcul.Formule))
            {
                return decimal.Zero;
            }

            // The DADSU evaluation context carries the employee and the range. The last argument
            // string, "Salarie = code; Numero = code", is passed to the script engine as the code
            // identifying this evaluation.
            PaieEvaluationContext evaluationContext = new DADSUEvaluationContext(salarie, debut, fin, false);
            return EvalueValeurAsDecimal(calcul.Formule, evaluationContext, "Salarie = " + salarie.Code + "; Numero = " + calcul.Code);
        }

        /// <summary>
        /// Ensures the script is in formula form before asking the script engine for a decimal
        /// result of type FormuleDADSU.
        /// </summary>
        private static decimal EvalueValeurAsDecimal(string script, PaieEvaluationContext evaluationContext, string code)
        {
            // The test ignores surrounding spaces, but the script itself is not trimmed. For
            // example, "A+B" becomes "=A+B" and " =A" is kept as it stands.
            if (!script.Trim().StartsWith("="))
            {
                script = "=" + script;
            }
            return ScriptEngineHelper.EvalueScriptAsDecimal(script, ScriptEngineHelper.TypeScriptEnum.FormuleDADSU, code, evaluationContext);
        }


        /// <summary>
        /// Chooses which of the post's payslips count for a range, using one of three CstBulletin
        /// filters.
        /// </summary>
        private UbiList<IBulletin> GetBulletins(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, bool bulletinsCouvrentPeriode)
        {

            // A single-day range always uses the covers-date filter, whatever
            // bulletinsCouvrentPeriode says.
            if (dateDebut == dateFin)
            {
                return salariePoste.Bulletins.SuchThat(CstBulletin.ScriptCouvreDate(dateDebut));
            }

            // With bulletinsCouvrentPeriode set, payslips are selected by the covers-period
            // filter.
            if (bulletinsCouvrentPeriode)
            {
                return salariePoste.Bulletins.SuchThat(CstBulletin.ScriptCouvrePeriode(dateDebut, dateFin));
            }

            // Default selection uses the work-period filter over the range.
            return salariePoste.Bulletins.SuchThat(CstBulletin.ScriptDansPeriodeTravail(dateDebut, dateFin));
        }
        #region GetListes

        /// <summary>
        /// Unfiltered listing of every kind of element, with the rubriques and variables sorted by
        /// code.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsImplementation()
        {
            return this.GetListeElementsImplementation(false,  null, null, null, false, null, false, null);
        }

        /// <summary>
        /// Merges the five kinds of element into one list with AddIfNewFromCollection. Nature, unit
        /// and parent-nature filtering applies to rubriques, variables and sub-calculations only;
        /// cumuls and cumul variables are always included.
        /// </summary>
        private ListeElementsCalculDonnee GetListeElementsImplementation(
            bool filtreNatureUnite, 
            string nature, 
            string unite, 
            string natureParent,
            bool periodique, string codeRubriquePaie, 
            bool pourCalcul, string filtres)
        {
            ListeElementsCalculDonnee liste = new ListeElementsCalculDonnee();

            // Periodicity and the rubrique code apply only to the rubrique part.
            liste.AddIfNewFromCollection(GetListeElementsRubriquesImplementation(filtreNatureUnite, nature, unite, natureParent, periodique, codeRubriquePaie, pourCalcul, filtres));
            liste.AddIfNewFromCollection(GetListeElementsVariablesImplementation(filtreNatureUnite, nature, unite, natureParent, pourCalcul));
            liste.AddIfNewFromCollection(GetListeElementsCumulsImplementation());
            liste.AddIfNewFromCollection(GetListeElementsCumulsVariablesImplementation());
            // Sub-calculations come last, so in the Somme loops they are evaluated after every
            // other kind of element.
            liste.AddIfNewFromCollection(GetListeElementsCalculsDonnees(filtreNatureUnite, nature, unite, natureParent));

            return liste;
        }

        /// <summary>
        /// Unfiltered rubrique listing sorted by code, for display or editing.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsRubriquesImplementation()
        {
            return this.GetListeElementsRubriquesImplementation(false, null, null, null, false, null, false, null);
        }

        /// <summary>
        /// Builds one element per rubrique association that passes KeepAsso and KeepRubrique.
        /// pourCalcul skips the sort because summation does not depend on order.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsRubriquesImplementation(
            bool filtreNatureUnite, 
            string nature, 
            string unite, 
            string natureParent,
            bool periodique, 
            string codeRubriquePaie, 
            bool pourCalcul,
            string filtres)
        {
            ListeElementsCalculDonnee liste = new ListeElementsCalculDonnee();

            foreach (IAssociationCalculDonneeRubrique assoCalcul in CalculDonnee.AssociationsCalculDonneeRubrique)
            {
                // KeepAsso drops deactivated associations even when filtreNatureUnite is false.
                if (KeepAsso(filtreNatureUnite, nature, unite, natureParent, assoCalcul.Nature, assoCalcul.Unite, assoCalcul.NatureParent, assoCalcul.Desactive) &&
                    KeepRubrique(assoCalcul.Rubrique, periodique, codeRubriquePaie, filtres))
                {
                    DeclarationsHelper.ElementCalculDonnee ele = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
                    ele.AssociationCalculDonneeRubrique = assoCalcul;
                    liste.Add(ele);
                }
            }
            // The filter string is forwarded to KeepRubrique, and the commune filter is applied
            // later, line by line, in KeepBulletinRubrique.
            if (pourCalcul)
            {
                // pas besoin de trier par code, car se fait juste apres
                return liste;
            }
            else
            {
                liste.SortByCode();
                return liste;
            }
        }

        /// <summary>
        /// Unfiltered variable listing sorted by code.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsVariablesImplementation()
        {
            return this.GetListeElementsVariablesImplementation(false, null, null, null, false);
        }

        /// <summary>
        /// Builds one element per variable association that passes KeepAsso; it is sorted by code
        /// unless it is built for a calculation.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsVariablesImplementation(bool filtreNatureUnite, string nature, 
            string unite, string natureParent, bool pourCalcul)
        {
            ListeElementsCalculDonnee liste = new ListeElementsCalculDonnee();

            foreach (IAssociationCalculDonneeVariable assoCalcul in CalculDonnee.AssociationsCalculDonneeVariable)
            {
                if (KeepAsso(filtreNatureUnite, nature, unite, natureParent, assoCalcul.Nature, assoCalcul.Unite, assoCalcul.NatureParent, assoCalcul.Desactive))
                {
                    DeclarationsHelper.ElementCalculDonnee ele = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
                    ele.AssociationCalculDonneeVariable = assoCalcul;
                    liste.Add(ele);
                }
            }

            if (pourCalcul)
            {
                return liste;
            }
            else
            {
                liste.SortByCode();
                return liste;
            }
        }

        /// <summary>
        /// Lists every cumul association unfiltered and unsorted; cumul associations carry no
        /// nature, unit or deactivation check here.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCumulsImplementation()
        {
            ListeElementsCalculDonnee liste = new ListeElementsCalculDonnee();

            foreach (IAssociationCalculDonneeCumul assoCalcul in CalculDonnee.AssociationsCalculDonneeCumul)
            {
                DeclarationsHelper.ElementCalculDonnee ele = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
                ele.AssociationCalculDonneeCumul = assoCalcul;
                liste.Add(ele);
            }

            return liste;
        }

        /// <summary>
        /// Writes edited Sens values back onto the stored associations, and for rubriques also the
        /// chosen Element, then commits once through the transaction scope. Elements of other kinds
        /// are ignored.
        /// </summary>
        internal void SetListeElementsImplementation(ListeElementsCalculDonnee liste, ref UbiErrorContainer errorContainer)
        {
            using (UbiTransactionScope transaction = new UbiTransactionScope(DeclarationManager.MainManager))
            {
                foreach (DeclarationsHelper.ElementCalculDonnee ele in liste)
                {
                    if (ele.AssociationCalculDonneeCumul != null)
                    {
                        // Cumul associations are found by InstanceId alone, and an element whose
                        // association no longer exists is silently skipped.
                        IAssociationCalculDonneeCumul assoCalcul = CalculDonnee.GetFromAssociationsCalculDonneeCumul(ele.AssociationCalculDonneeCumul.InstanceId);
                        if (assoCalcul != null)
                        {
                            assoCalcul.Sens = ele.Sens;
                        }
                    }
                    else if (ele.AssociationCalculDonneeRubrique != null)
                    {
                        // Rubrique associations are looked up by InstanceId together with the
                        // element's nature and unit, so the edited element must keep the same
                        // nature and unit as its association.
                        IAssociationCalculDonneeRubrique assoCalcul = CalculDonnee.GetFromAssociationsCalculDonneeRubrique(ele.AssociationCalculDonneeRubrique.InstanceId, ele.Nature, ele.Unite);
                        if (assoCalcul != null)
                        {
                            assoCalcul.Sens = ele.Sens;
                            assoCalcul.Element = ele.ElementRubrique.Value;
                        }
                    }
                }

                // All changes are committed together; errors go to the caller's errorContainer.
                transaction.Commit(errorContainer, true);
            }
        }


        /// <summary>
        /// Lists every cumul-variable association unfiltered and unsorted.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCumulsVariablesImplementation()
        {
            ListeElementsCalculDonnee liste = new ListeElementsCalculDonnee();

            foreach (IAssociationCalculDonneeCumulVariable assoCalcul in CalculDonnee.AssociationsCalculDonneeCumulVariable)
            {
                DeclarationsHelper.ElementCalculDonnee ele = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
                ele.AssociationCalculDonneeCumulVariable = assoCalcul;
                liste.Add(ele);
            }

            return liste;
        }

        /// <summary>
        /// Sub-calculation associations are filtered by nature, unit and parent nature, but never
        /// by deactivation, since false is passed for it.
        /// </summary>
        private ListeElementsCalculDonnee GetListeElementsCalculsDonnees(bool filtreNatureUnite, string nature, 
            string unite, string natureParent)
        {
            ListeElementsCalculDonnee liste = new ListeElementsCalculDonnee();

            foreach (IAssociationCalculDonneeSousCalculDonnee assoCalcul in CalculDonnee.AssociationsCalculDonneeSousCalculDonnee)
            {
                if (KeepAsso(filtreNatureUnite,  nature, unite,  natureParent, 
                        assoCalcul.Nature, assoCalcul.Unite, assoCalcul.NatureParent, false))
                {
                    DeclarationsHelper.ElementCalculDonnee ele = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
                    ele.AssociationCalculDonneeSousCalculDonnee = assoCalcul;
                    liste.Add(ele);
                }
            }

            return liste;
        }

        /// <summary>
        /// Outside periodic mode every rubrique is kept. In periodic mode a rubrique is kept when
        /// it is monthly and no rubrique code is given, or when its code equals the one asked for;
        /// the filter string plays no part here.
        /// </summary>
        private static bool KeepRubrique(IRubrique rubrique, bool periodique, string codeRubriquePaie, string filtres)
        {
            return !periodique || (((string.IsNullOrEmpty(codeRubriquePaie) && rubrique.Periodicite == PeriodiciteEnum.Mensuelle) || rubrique.Code == codeRubriquePaie));
        }


        /// <summary>
        /// Reads the part of a live payslip line selected by the element kind; a null kind, or a
        /// kind not listed, yields zero.
        /// </summary>
        private decimal GetValeurBulletinRubrique(IBulletinRubrique bulletinRubrique, TypeElementCalculDonneeEnum? elementEnum)
        {
            if (elementEnum != null)
            {
                switch (elementEnum.Value)
                {
                    case TypeElementCalculDonneeEnum.Base:
                        {
                            return bulletinRubrique.Base;
                        }
                    case TypeElementCalculDonneeEnum.ValeurPatronale:
                        {
                            return bulletinRubrique.ValeurPatronale;
                        }
                    case TypeElementCalculDonneeEnum.ValeurSalariale:
                        {
                            return bulletinRubrique.ValeurSalariale;
                        }
                    case TypeElementCalculDonneeEnum.TauxPatronal:
                        {
                            return bulletinRubrique.TauxPatronal;
                        }
                    case TypeElementCalculDonneeEnum.TauxSalarial:
                        {
                            return bulletinRubrique.TauxSalarial;
                        }
                    // A missing Nombre counts as zero.
                    case TypeElementCalculDonneeEnum.Nombre:
                        {
                            if (bulletinRubrique.Nombre == null)
                            {
                                return decimal.Zero;
                            }
                            else
                            {
                                return bulletinRubrique.Nombre.Value;
                            }
                        }
                    // The combined kind adds both shares. For example, a salariale of 120 and a
                    // patronale of 80 give 200.
                    case TypeElementCalculDonneeEnum.ValeurSalarialeEtPatronale:
                        {
                            return bulletinRubrique.ValeurSalariale + bulletinRubrique.ValeurPatronale;
                        }
                    // The assiette comes from DS_Assiette, and a missing value counts as zero.
                    case TypeElementCalculDonneeEnum.DADSAssiette:
                        {
                            if (bulletinRubrique.DS_Assiette == null)
                            {
                                return decimal.Zero;
                            }
                            else
                            {
                                return bulletinRubrique.DS_Assiette.Value;
                            }
                        }
                }
            }

            return decimal.Zero;
        }
        /// <summary>
        /// Same selection as the overload above, for preloaded values, where the assiette is read
        /// from Assiette.
        /// </summary>
        private decimal GetValeurBulletinRubrique(ValeursBulletinRubrique bulletinRubrique, TypeElementCalculDonneeEnum? elementEnum)
        {
            if (elementEnum != null)
            {
                switch (elementEnum.Value)
                {
                    case TypeElementCalculDonneeEnum.Base:
                        {
                            return bulletinRubrique.Base;
                        }
                    case TypeElementCalculDonneeEnum.ValeurPatronale:
                        {
                            return bulletinRubrique.ValeurPatronale;
                        }
                    case TypeElementCalculDonneeEnum.ValeurSalariale:
                        {
                            return bulletinRubrique.ValeurSalariale;
                        }
                    case TypeElementCalculDonneeEnum.TauxPatronal:
                        {
                            return bulletinRubrique.TauxPatronal;
                        }
                    case TypeElementCalculDonneeEnum.TauxSalarial:
                        {
                            return bulletinRubrique.TauxSalarial;
                        }
                    case TypeElementCalculDonneeEnum.Nombre:
                        {
                            if (bulletinRubrique.Nombre == null)
                            {
                                return decimal.Zero;
                            }
                            else
                            {
                                return bulletinRubrique.Nombre.Value;
                            }
                        }
                    case TypeElementCalculDonneeEnum.ValeurSalarialeEtPatronale:
                        {
                            return bulletinRubrique.ValeurSalariale + bulletinRubrique.ValeurPatronale;
                        }
                    case TypeElementCalculDonneeEnum.DADSAssiette:
                        {
                            if (bulletinRubrique.Assiette == null)
                            {
                                return decimal.Zero;
                            }
                            else
                            {
                                return bulletinRubrique.Assiette.Value;
                            }
                        }
                }
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Returns the payslip's lines for the rubrique restricted to the contract, or null when
        /// the payslip has no line list for that rubrique. The list may be empty when every line
        /// belongs to another contract, so callers must test for null.
        /// </summary>
        private UbiList<IBulletinRubrique> GetBulletinRubrique(IBulletin bulletin, Guid idRubrique, string idContrat)
        {
            UbiList<IBulletinRubrique> bulletinRubriques = bulletin.GetBulletinRubriquesByRubrique(idRubrique);
            UbiList<IBulletinRubrique> list = new UbiList<IBulletinRubrique>();
            if (bulletinRubriques != null)
            {
                foreach (IBulletinRubrique bulletinR in bulletinRubriques)
                {
                    if (idContrat == null || idContrat == bulletinR.IDContratDADSU)
                    {
                        list.Add(bulletinR);
                    }
                }
                return list;
            }

            return null;
        }

        #endregion

        #region Calcules a partir de bulletins


        /// <summary>
        /// Variable detail over the range with the default work-period payslip selection.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesVariablesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite)
        {
            return this.GetListeElementsCalculesVariablesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, false);
        }

        /// <summary>
        /// Builds one detail entry per selected payslip and active variable element, carrying the
        /// payslip dates and the signed variable value. Only Somme calculations produce entries;
        /// other types return an empty list.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesVariablesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite,
            bool bulletinsCouvrentPeriode)
        {
            string nature = null;
            string unite = null;
            RubriqueGroupe.GetNatureUniteFromCle(codesNatureUnite, ref nature, ref unite);
            ISalarie salarie = salariePoste.Salarie;
            ListeElementsCalculDonnee listElements = new ListeElementsCalculDonnee();

            if (CalculDonnee.TypeCalcul == TypeCalculDonnee.Somme)
            {
                foreach (IBulletin bulletin in GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode))
                {
                    // The variable list is rebuilt and sorted by code for every payslip, so
                    // entries come grouped by payslip and then ordered by code.
                    foreach (DeclarationsHelper.ElementCalculDonnee element in this.GetListeElementsVariablesImplementation(true, nature, unite, null, false))
                    {
                        if (!element.Desactive)
                        {

                            IBulletinVariable curBulletinVariable = bulletin.GetFromBulletinVariables(element.AssociationCalculDonneeVariable.IdVariable);
                            // A missing variable, or one with no decimal value, still gets an
                            // entry, with no calculated value, so every payslip shows every
                            // variable.
                            if (curBulletinVariable != null && curBulletinVariable.Valeur.AsNullableDecimal != null)
                            {
                                this.AddListeElementsBulletinsVariables(listElements, bulletin.DateDebut, bulletin.DateFin, element, salarie, curBulletinVariable.Valeur.AsNullableDecimal.Value);
                            }
                            else
                            {
                                this.AddListeElementsBulletinsVariables(listElements, bulletin.DateDebut, bulletin.DateFin, element, salarie, null);
                            }
                        }
                    }
                }
            }

            return listElements;
        } 

        /// <summary>
        /// Rubrique detail in non-periodic mode with the default payslip selection and no commune
        /// filter.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesRubriquesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat)
        {
            return this.GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, false, null, false);
        }

        internal ListeElementsCalculDonnee GetListeElementsCalculesRubriquesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode)
        {
            return this.GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, false, null, bulletinsCouvrentPeriode);
        }

        /// <summary>
        /// Forwards without a commune filter.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesRubriquesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat,
            bool periodique, string codeRubriquePaie, bool bulletinsCouvrentPeriode)
        {

            return this.GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, periodique, codeRubriquePaie, bulletinsCouvrentPeriode, null);
        }

        /// <summary>
        /// Rubrique detail in periodic mode, keeping monthly rubriques or only the one named by
        /// codeRubriquePaie.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesRubriquesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie,
            bool bulletinsCouvrentPeriode)
        {

            return this.GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, true, codeRubriquePaie, bulletinsCouvrentPeriode);
        }

        /// <summary>
        /// Periodic mode with a commune filter string.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesRubriquesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie,
            bool bulletinsCouvrentPeriode, string filtres)
        {

            return this.GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, true, codeRubriquePaie, bulletinsCouvrentPeriode, filtres);
        }

        /// <summary>
        /// Builds detail entries per selected payslip and per active rubrique element, one for each
        /// of the rubrique's lines that matches the contract, each carrying the signed value of the
        /// chosen element. Only Somme calculations produce entries.
        /// </summary>
        internal ListeElementsCalculDonnee GetListeElementsCalculesRubriquesImplementation(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat,
            bool periodique, string codeRubriquePaie, bool bulletinsCouvrentPeriode, string filtres)
        {
            string nature = null;
            string unite = null;
            RubriqueGroupe.GetNatureUniteFromCle(codesNatureUnite, ref nature, ref unite);
            ISalarie salarie = salariePoste.Salarie;
            ListeElementsCalculDonnee listeElements = new ListeElementsCalculDonnee();

            if (CalculDonnee.TypeCalcul == TypeCalculDonnee.Somme)
            {
                // on commence par les rubriques de calcul de l'osalie

                foreach (IBulletin bulletin in GetBulletins(salariePoste, dateDebut, dateFin, bulletinsCouvrentPeriode))
                {
                    // The commune filter only narrows the association list here; it is not
                    // re-applied to each payslip line.
                    foreach (DeclarationsHelper.ElementCalculDonnee element in this.GetListeElementsRubriquesImplementation(true, nature, unite, null, periodique, codeRubriquePaie, false, filtres))
                    {
                        // on doit recalculer la valeur sur le bulletin, car ca depend du sens du calcul

                        if (!element.Desactive)
                        {

                            // A payslip line is read once per element, so two elements on the same
                            // rubrique each get their own entries.
                            UbiList<IBulletinRubrique> bulletinRubriques = GetBulletinRubrique(bulletin, element.AssociationCalculDonneeRubrique.IdRubrique, idContrat);
                            if (bulletinRubriques != null)
                            {
                                foreach (IBulletinRubrique bulletinR in bulletinRubriques)
                                {
                                    this.AddListeElementsBulletinsRubriques(listeElements, bulletin.DateDebut, bulletin.DateFin, element, salarie, this.GetValeurBulletinRubrique(bulletinR, element.ElementRubrique));
                                }
                            }
                            else
                            {
                                // A payslip with no line list for the rubrique gets a single entry
                                // without a value. Lines that exist but belong only to other
                                // contracts leave an empty list and add no entry.
                                this.AddListeElementsBulletinsRubriques(listeElements, bulletin.DateDebut, bulletin.DateFin, element, salarie, null);
                            }
                        }
                    }
                }
            }

            return listeElements;
        }

        /// <summary>
        /// Records one rubrique detail entry for an employee and a payslip period; a null target
        /// list makes this a no-op that returns null. The value, when given, is stored with the
        /// sign rule of SetElementCalcule.
        /// </summary>
        private DeclarationsHelper.ElementCalculDonnee AddListeElementsBulletinsRubriques(ListeElementsCalculDonnee elementsBulletinsRubriques, UbiDate dateDebut, UbiDate dateFin, DeclarationsHelper.ElementCalculDonnee element, ISalarie salarie, decimal? valeur)
        {
            if (elementsBulletinsRubriques == null)
            {
                return null;
            }

            DeclarationsHelper.ElementCalculDonnee elementResult = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
            elementResult.CodeSalarie = salarie.Code;
            elementResult.NomSalarie = salarie.Nom;
            elementResult.PrenomSalarie = salarie.Prenom;
            // The association is assigned before SetElementCalcule runs, and that call reads the
            // new entry's own Sens.
            elementResult.AssociationCalculDonneeRubrique = element.AssociationCalculDonneeRubrique;
            elementResult.DateDebut = dateDebut;
            elementResult.DateFin = dateFin;
            // A null value leaves ValeurCalculee unset, which marks a payslip that has no value
            // for this element.
            if (valeur != null)
            {
                SetElementCalcule(elementResult, valeur.Value);
            }
            elementsBulletinsRubriques.Add(elementResult);
            return elementResult;
        }

        /// <summary>
        /// Variable counterpart of AddListeElementsBulletinsRubriques, with the same null-list
        /// no-op and the same sign rule.
        /// </summary>
        internal DeclarationsHelper.ElementCalculDonnee AddListeElementsBulletinsVariables(ListeElementsCalculDonnee elementsBulletinsVariables, UbiDate dateDebut, UbiDate dateFin, DeclarationsHelper.ElementCalculDonnee element, ISalarie salarie, decimal? valeur)
        {
            if (elementsBulletinsVariables == null)
            {
                return null;
            }

            DeclarationsHelper.ElementCalculDonnee elementResult = new DeclarationsHelper.ElementCalculDonnee(CalculDonnee);
            elementResult.CodeSalarie = salarie.Code;
            elementResult.NomSalarie = salarie.Nom;
            elementResult.PrenomSalarie = salarie.Prenom;
            elementResult.AssociationCalculDonneeVariable = element.AssociationCalculDonneeVariable;
            elementResult.DateDebut = dateDebut;
            elementResult.DateFin = dateFin;
            if (valeur != null)
            {
                SetElementCalcule(elementResult, valeur.Value);
            }
            elementsBulletinsVariables.Add(elementResult);
            return elementResult;
        }


        /// <summary>
        /// Stores the value as entered for an Ajoute entry and negated otherwise. For example, 250
        /// is stored as −250 for a subtracting entry, so the detail entries add up the same way as
        /// the total.
        /// </summary>
        private void SetElementCalcule(DeclarationsHelper.ElementCalculDonnee elementCalcule, decimal valeur)
        {
            if (elementCalcule.Sens == AjoutEnum.Ajoute)
            {
                elementCalcule.ValeurCalculee = valeur;
            }
            else
            {
                elementCalcule.ValeurCalculee = decimal.MinusOne * valeur;
            }
        }

        #endregion
    }
}
