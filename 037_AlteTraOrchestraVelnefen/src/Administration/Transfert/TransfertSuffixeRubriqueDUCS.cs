/*
 * Transfers the DUCS suffix settings attached to payroll rubriques, inserting or updating them and
 * deleting duplicates. The list is built by scanning every rubrique and keeping its suffix when
 * one is set; each suffix is keyed by its rubrique id alone. Copie moves the base, rate and amount
 * settings, CopieSK the rubrique id, and ConvertFK exports the rubrique link as the rubrique's
 * code, which also serves as the label.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Traiter pour transférer les objets SuffixeRubriqueDUCS
    /// </summary>
    internal sealed class TransfertSuffixeRubriqueDUCS : TransfertObjet<ISuffixeRubriqueDUCS>
    {
        #region Constructeur

        internal TransfertSuffixeRubriqueDUCS(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.DeclarationDUCSModel.SuffixeRubriqueDUCSModel;

        /// <inheritdoc />
        protected override string LibelleClasse => "Rubrique - Suffixe DUCS";

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        #endregion

        #region Valeurs

        /// <inheritdoc />
        protected override String LibelleObjet(ISuffixeRubriqueDUCS objet)
        {
            // A suffix is labeled by its rubrique's code; the navigation property must be set or
            // reading Code throws.
            return objet.Rubrique.Code;
        }
        #endregion

        #region Copies

        /// <inheritdoc />
        protected override void Copie(ISuffixeRubriqueDUCS source, ISuffixeRubriqueDUCS destination)
        {
            // The same eight settings as the format-code suffix are copied field by field; the
            // rubrique link is left to CopieSK.
            destination.TauxAT = source.TauxAT;
            destination.Base = source.Base;
            destination.BasePlafonnee = source.BasePlafonnee;
            destination.BaseDeplafonnee = source.BaseDeplafonnee;
            destination.MontantSalarial = source.MontantSalarial;
            destination.MontantPatronal = source.MontantPatronal;
            destination.MtsSalarialPatronalPlafonnes = source.MtsSalarialPatronalPlafonnes;
            destination.MtsSalarialPatronalDeplafonnes = source.MtsSalarialPatronalDeplafonnes;
        }

        /// <inheritdoc />
        protected override void CopieSK(ISuffixeRubriqueDUCS source, ISuffixeRubriqueDUCS destination)
        {
            // The rubrique id alone makes up the key used by RechercheBySK.
            destination.IdRubrique = source.IdRubrique;
        }
        #endregion

        #region Conversions
        /// <inheritdoc />
        protected override String ConvertFK(ISuffixeRubriqueDUCS source, String propertyName)
        {
            if (PaieModel.Instance.DeclarationDUCSModel.SuffixeRubriqueDUCSModel.IdRubriqueProperty.Name == propertyName)
            {
                // The rubrique link is exported as the rubrique's code rather than its id.
                return source.Rubrique.Code;
            }
            return base.ConvertFK(source, propertyName);
        }

        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override ISuffixeRubriqueDUCS RechercheById(ISuffixeRubriqueDUCS source)
        {
            return Context.TargetMainManager.DeclarationDUCSManager.GetSuffixeRubriqueDUCSByPK(source.InstanceId);
        }

        /// <inheritdoc />
        protected override ISuffixeRubriqueDUCS RechercheBySK(ISuffixeRubriqueDUCS source)
        {
            // Lookup by rubrique id: a source suffix matches the target suffix found for the
            // rubrique with that id.
            return Context.TargetMainManager.DeclarationDUCSManager.GetSuffixeRubriqueDUCSBySK(source.IdRubrique);
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(ISuffixeRubriqueDUCS doublon, bool sage)
        {
        }
        #endregion

        #region Créations
        /// <inheritdoc />
        protected override ISuffixeRubriqueDUCS Cree(ISuffixeRubriqueDUCS source)
        {
            var suffixe = New(source);

            return suffixe;
        }

        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<ISuffixeRubriqueDUCS> GetListeObjets(IPaieMainManager mainManager)
        {
            var resultat = new List<ISuffixeRubriqueDUCS>();
            // Each rubrique holds at most one suffix through its SuffixeRubriqueDUCS property, so
            // the result has no more entries than there are rubriques.
            foreach (IRubrique rubrique in mainManager.PlanPaieManager.GetAllRubriques())
            {
                // Rubriques with no suffix are skipped; with 10 rubriques of which 3 have a
                // suffix, the list has 3 entries.
                if (rubrique.SuffixeRubriqueDUCS != null)
                {
                    resultat.Add(rubrique.SuffixeRubriqueDUCS);
                }
            }

            return resultat;
        }
        #endregion
    }
}
