/*
 * Imports the URSSAF/DUCS details of either a plan rubric (IRubrique) or a payslip rubric
 * (IBulletinRubrique). TrouvePaieObject writes the CTP code and INSEE commune straight onto the
 * parent, then returns its DUCS suffix, creating one when missing. For a payslip rubric the suffix
 * is kept only if one of the ElementDeplafonne, ElementPlafonne or ElementTaux cells is filled;
 * otherwise an existing suffix is deleted and null is returned. RemplitPaieObject turns those
 * three element cells into the suffix flags. The static Purge clears the same parent fields and
 * deletes the suffix.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class RubriqueInfosUrssafImportHelperBis : DonneeImportHelperBis
    {
        public RubriqueInfosUrssafImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// No key column: every row is accepted, as the parent alone identifies what is updated.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        /// <summary>
        /// Returns null; suffixes are created inside TrouvePaieObject instead.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            return null;
        }

        /// <summary>
        /// Resets the CTP and INSEE fields and deletes the DUCS suffix for either parent kind; a
        /// parent of any other type is left untouched.
        /// </summary>
        internal static void Purge(IPaieTransactable parent)
        {
            IRubrique rubrique = parent as IRubrique;
            if (rubrique != null)
            {
                rubrique.IdCodeDUCS = null;
                rubrique.CodeInseeCommune = null;
                ISuffixeRubriqueDUCS suffixeDUCS = rubrique.SuffixeRubriqueDUCS;
                if (suffixeDUCS != null)
                {
                    suffixeDUCS.Delete();
                }

            }
            else
            {
                IBulletinRubrique bulletinRubrique = parent as IBulletinRubrique;
                if (bulletinRubrique != null)
                {
                    bulletinRubrique.DS_CodeCtp = null;
                    bulletinRubrique.DS_CodeInseeCommune = null;
                    ISuffixeBulletinRubriqueDUCS suffixeDUCS = bulletinRubrique.SuffixeBulletinRubriqueDUCS;
                    if (suffixeDUCS != null)
                    {
                        suffixeDUCS.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// True as soon as one of the three element cells yields a non-empty string, checked in the
        /// order deplafonne, plafonne, taux.
        /// </summary>
        private bool EstSuffixeElementsSignificatifs()
        {
            string valeurCell;
            if (SetValueAsString("ElementDeplafonne", out valeurCell) && !string.IsNullOrEmpty(valeurCell))
            {
                return true;
            }
            if (SetValueAsString("ElementPlafonne", out valeurCell) && !string.IsNullOrEmpty(valeurCell))
            {
                return true;
            }
            if (SetValueAsString("ElementTaux", out valeurCell) && !string.IsNullOrEmpty(valeurCell))
            {
                return true;
            }

            return false;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            IRubrique rubrique = parent as IRubrique;
            if (rubrique != null)
            {
                // For a plan rubric the CTP code is turned into an id through SetCodeDucs, given
                // the current CodeDUCSEdi and true. A payslip rubric below keeps the raw CTP
                // string instead.
                rubrique.IdCodeDUCS = SetCodeDucs("CodeCTP", rubrique.CodeDUCSEdi, true);
                rubrique.CodeInseeCommune = SetString("CodeINSEE", rubrique.CodeInseeCommune);
                ISuffixeRubriqueDUCS suffixeDUCS = rubrique.SuffixeRubriqueDUCS;
                // A plan rubric gets a suffix whatever the element cells hold; only payslip
                // rubrics test EstSuffixeElementsSignificatifs.
                if (suffixeDUCS == null)
                {
                    suffixeDUCS = MainManager.DeclarationDUCSManager.CreateSuffixeRubriqueDUCS();
                    suffixeDUCS.IdRubrique = rubrique.InstanceId;
                }
                return suffixeDUCS;
            }
            else
            {
                IBulletinRubrique bulletinRubrique = parent as IBulletinRubrique;
                if (bulletinRubrique != null)
                {
                    bulletinRubrique.DS_CodeCtp = SetString("CodeCTP", bulletinRubrique.DS_CodeCtp);
                    bulletinRubrique.DS_CodeInseeCommune = SetString("CodeINSEE", bulletinRubrique.DS_CodeInseeCommune);
                    if (EstSuffixeElementsSignificatifs())
                    {
                        ISuffixeBulletinRubriqueDUCS suffixeDUCS = bulletinRubrique.SuffixeBulletinRubriqueDUCS;
                        if (suffixeDUCS == null)
                        {
                            suffixeDUCS = MainManager.DeclarationDUCSManager.CreateSuffixeBulletinRubriqueDUCS();
                            suffixeDUCS.IdBulletinRubrique = bulletinRubrique.InstanceId;
                        }
                        return suffixeDUCS;
                    }
                    else
                    {
                        // With no element cell filled, an existing suffix is deleted and detached
                        // from the payslip rubric, and null tells the caller there is nothing to
                        // fill.
                        if (bulletinRubrique.SuffixeBulletinRubriqueDUCS != null)
                        {
                            bulletinRubrique.SuffixeBulletinRubriqueDUCS.Delete();
                            bulletinRubrique.SuffixeBulletinRubriqueDUCS = null;
                        }

                        return null;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Maps the enum value of the given cell to one true flag. All six flags stay false when
        /// the cell is missing, null or holds a TypeElementCalculDonneeEnum value not listed. For
        /// example, an ElementPlafonne cell holding SalarialMontant sets only avecMontantSalarial.
        /// </summary>
        private void GetElementsSuffixe(string key, out bool avecBase, out bool avecMontantSalarial, out bool avecMontantPatronal,
            out bool avecMtsSalarialPatronal, out bool avecTauxSalarial, out bool avecTauxPatronal)
        {
            avecBase = avecMontantSalarial = avecMontantPatronal = avecMtsSalarialPatronal = avecTauxSalarial = avecTauxPatronal = false;

            short? valeurCell;
            if (SetValueAsEnum(key, out valeurCell) && valeurCell != null)
            {
                TypeElementCalculDonneeEnum valeurEnum = (TypeElementCalculDonneeEnum)valeurCell.Value;
                switch (valeurEnum)
                {
                    case TypeElementCalculDonneeEnum.Base:
                        avecBase = true;
                        break;
                    case TypeElementCalculDonneeEnum.SalarialMontant:
                        avecMontantSalarial = true;
                        break;
                    case TypeElementCalculDonneeEnum.PatronalMontant:
                        avecMontantPatronal = true;
                        break;
                    case TypeElementCalculDonneeEnum.SalarialPatronalMontant:
                        avecMtsSalarialPatronal = true;
                        break;
                    case TypeElementCalculDonneeEnum.SalarialTaux:
                        avecTauxSalarial = true;
                        break;
                    case TypeElementCalculDonneeEnum.PatronalTaux:
                        avecTauxPatronal = true;
                        break;
                }
            }
        }

        protected override void RemplitPaieObject()
        {
            ISuffixeDUCS suffixeDUCS = (ISuffixeDUCS)Transactable;

            // Null when TrouvePaieObject found no significant element for a payslip rubric, so
            // there is nothing to fill.
            if (suffixeDUCS == null)
            {
                return;
            }

            // Both amount flags are cleared first because the deplafonne and plafonne cells can
            // only turn them on. For example, SalarialMontant in the first cell and
            // PatronalMontant in the second leaves both true.
            suffixeDUCS.MontantSalarial = suffixeDUCS.MontantPatronal = false;

            bool avecBase, avecMontantSalarial, avecMontantPatronal, avecMtsSalarialPatronal, avecTauxSalarial, avecTauxPatronal;
            GetElementsSuffixe("ElementDeplafonne", out avecBase, out avecMontantSalarial,
               out avecMontantPatronal, out avecMtsSalarialPatronal, out avecTauxSalarial, out avecTauxPatronal);
            suffixeDUCS.BaseDeplafonnee = avecBase;
            suffixeDUCS.MtsSalarialPatronalDeplafonnes = avecMtsSalarialPatronal;
            if (avecMontantSalarial)
            {
                suffixeDUCS.MontantSalarial = true;
            }
            if (avecMontantPatronal)
            {
                suffixeDUCS.MontantPatronal = true;
            }


            GetElementsSuffixe("ElementPlafonne", out avecBase, out avecMontantSalarial,
                out avecMontantPatronal, out avecMtsSalarialPatronal, out avecTauxSalarial, out avecTauxPatronal);
            suffixeDUCS.BasePlafonnee = avecBase;
            suffixeDUCS.MtsSalarialPatronalPlafonnes = avecMtsSalarialPatronal;
            if (avecMontantSalarial)
            {
                suffixeDUCS.MontantSalarial = true;
            }
            if (avecMontantPatronal)
            {
                suffixeDUCS.MontantPatronal = true;
            }

            GetElementsSuffixe("ElementTaux", out avecBase, out avecMontantSalarial,
               out avecMontantPatronal, out avecMtsSalarialPatronal, out avecTauxSalarial, out avecTauxPatronal);
            // Only a salarial or patronal rate in the taux cell sets TauxAT; a base or amount
            // value in that cell leaves it false.
            suffixeDUCS.TauxAT = avecTauxSalarial || avecTauxPatronal;
        }
    }
}
