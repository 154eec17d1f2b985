/*
 * Transfers variable themes, inserting or updating them with the code as secondary key and
 * renaming duplicates. Copie moves the label and CopieSK the code; lookups go by instance id or by
 * code. Duplicates are renamed through ChangeValeurDoublon rather than the prefix helper the other
 * transfers use.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Transferer les thèmes de variable.
    /// </summary>
    internal sealed class TransfertThemeVariable : TransfertObjet<IThemeVariable>
    {
        internal TransfertThemeVariable(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.ThemeVariableModel;

        /// <inheritdoc />
        protected override string LibelleClasse => "Thème";

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Rename;

        #endregion

        #region Valeurs

        /// <inheritdoc />
        protected override String LibelleObjet(IThemeVariable objet)
        {
            // The code is both the display label and the key matched by RechercheBySK.
            return objet.Code;
        }
        #endregion

        #region Copies

        /// <inheritdoc />
        protected override void Copie(IThemeVariable source, IThemeVariable destination)
        {
            // Only the label is copied as data; the code goes through CopieSK.
            destination.Libelle = source.Libelle;
        }

        /// <inheritdoc />
        protected override void CopieSK(IThemeVariable source, IThemeVariable destination)
        {
            destination.Code = source.Code;
        }
        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override IThemeVariable RechercheById(IThemeVariable source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetThemeVariableByPK(source.InstanceId);
        }

        /// <inheritdoc />
        protected override IThemeVariable RechercheBySK(IThemeVariable source)
        {
            // A source theme with code X matches the target theme with code X, whatever its
            // instance id.
            return Context.TargetMainManager.PlanPaieManager.GetThemeVariableBySK(source.Code);
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(IThemeVariable doublon, bool sage)
        {
            // The sage flag plays no part here: ChangeValeurDoublon gets the duplicate object and
            // its current code, and its result replaces the code in place.
            doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
        }
        #endregion

        #region Créations
        /// <inheritdoc />
        protected override IThemeVariable Cree(IThemeVariable source)
        {
            // Création de l'objet
            var objet = New(source);
            return objet;
        }
        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<IThemeVariable> GetListeObjets(IPaieMainManager mainManager)
        {
            // Every theme of the given manager is returned, with no filtering.
            return mainManager.PlanPaieManager.GetAllThemeVariables();
        }

        #endregion
    }
}
