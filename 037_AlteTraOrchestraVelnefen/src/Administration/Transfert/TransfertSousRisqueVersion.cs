/*
 * Transfers the per-update versions of sub-risks, inserting or updating them. A version is keyed
 * by the pair of its sub-risk id and its plan update id: CopieSK copies both, RechercheBySK looks
 * the pair up in the target, and RenameSK leaves duplicates untouched. ConvertFK exports the three
 * links as codes or a label, and LibelleObjet joins the sub-risk code with the update label for
 * display.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Traiter pour transférer les objets SousRisqueVersion
    /// </summary>
    internal sealed class TransfertSousRisqueVersion : TransfertObjet<ISousRisqueVersion>
    {
        #region Constructeur

        internal TransfertSousRisqueVersion(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        protected override string LibelleClasse => "SousRisque - Plan paie";

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.SousRisqueVersionModel;

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        #endregion

        #region Copies

        /// <inheritdoc />
        protected override void Copie(ISousRisqueVersion source, ISousRisqueVersion destination)
        {
            // Only the risk id is treated as ordinary data; the two ids that form the key are
            // copied in CopieSK.
            destination.IdRisque = source.IdRisque;
        }

        /// <inheritdoc />
        protected override void CopieSK(ISousRisqueVersion source, ISousRisqueVersion destination)
        {
            // Copying these two ids makes the destination answer the same key lookup as its
            // source.
            destination.IdSousRisque = source.IdSousRisque;
            destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
        }
        #endregion

        #region Créations
        /// <inheritdoc />
        protected override ISousRisqueVersion Cree(ISousRisqueVersion source)
        {
            return New(source);
        }
        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<ISousRisqueVersion> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.PlanPaieManager.GetAllSousRisqueVersions();
        }

        #endregion

        #region Valeurs

        /// <inheritdoc />
        protected override String LibelleObjet(ISousRisqueVersion objet)
        {
            // Example: sub-risk code A with update label B gives "A - B"; both navigation
            // properties must be set or reading Code or Libelle throws.
            return objet.SousRisque.Code + " - " + objet.MiseAJourPlanPaie.Libelle;
        }
        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override ISousRisqueVersion RechercheById(ISousRisqueVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetSousRisqueVersion(source.InstanceId);
        }

        /// <inheritdoc />
        protected override ISousRisqueVersion RechercheBySK(ISousRisqueVersion source)
        {
            // Both ids must match; the same sub-risk under another plan update is a different
            // record.
            return Context.TargetMainManager.PlanPaieManager.GetSousRisqueVersionBySK(source.IdSousRisque, source.IdMiseAJourPlanPaie);
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(ISousRisqueVersion doublon, bool sage)
        {
        }
        #endregion

        #region Conversions

        /// <inheritdoc />
        protected override String ConvertFK(ISousRisqueVersion source, String propertyName)
        {
            // Each of the three links is checked in turn by property name; the first match decides
            // the exported value.
            if (PaieModel.Instance.PlanPaieModel.SousRisqueVersionModel.IdRisqueProperty.Name == propertyName)
            {
                return source.Risque.Code;
            }

            if (PaieModel.Instance.PlanPaieModel.SousRisqueVersionModel.IdSousRisqueProperty.Name == propertyName)
            {
                return source.SousRisque.Code;
            }

            if (PaieModel.Instance.PlanPaieModel.SousRisqueVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
            {
                // Unlike the other two links, the plan update is exported by its label rather than
                // a code.
                return source.MiseAJourPlanPaie.Libelle;
            }

            // Other properties use the base conversion.
            return base.ConvertFK(source, propertyName);
        }
        #endregion

    }
}
