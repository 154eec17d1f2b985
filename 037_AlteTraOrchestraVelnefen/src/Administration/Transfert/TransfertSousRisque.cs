/*
 * Transfers sub-risks between payroll plans, inserting new ones and updating existing ones, with
 * the code as their secondary key. Target records are found by instance id or by code; Copie moves
 * the label, parent risk id and fiscal flag, and CopieSK the code. The parent risk link is
 * exported as the risk's code, and RenameSK prefixes the code of a duplicate.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Traiter pour transférer les objets SousRisque
    /// </summary>
    internal sealed class TransfertSousRisque : TransfertObjet<ISousRisque>
    {
        #region Constructeur

        internal TransfertSousRisque(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        protected override string LibelleClasse => "SousRisque";

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.SousRisqueModel;

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        #endregion

        #region Copies

        /// <inheritdoc />
        protected override void Copie(ISousRisque source, ISousRisque destination)
        {
            destination.Libelle = source.Libelle;
            // The raw risk id is copied here, while ConvertFK exports the same link as the risk's
            // code.
            destination.IdRisque = source.IdRisque;
            destination.EstFiscal = source.EstFiscal;
        }

        /// <inheritdoc />
        protected override void CopieSK(ISousRisque source, ISousRisque destination)
        {
            // The code is copied apart from the other fields because it is the key RechercheBySK
            // matches on.
            destination.Code = source.Code;
        }

        #endregion

        #region Créations
        /// <inheritdoc />
        protected override ISousRisque Cree(ISousRisque source)
        {
            return New(source);
        }
        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<ISousRisque> GetListeObjets(IPaieMainManager mainManager)
        {
            // Every sub-risk of the given manager is returned, with no filtering by parent risk.
            return mainManager.PlanPaieManager.GetAllSousRisques();
        }
        #endregion

        #region Valeurs

        /// <inheritdoc />
        protected override String LibelleObjet(ISousRisque objet)
        {
            return objet.Code;
        }
        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override ISousRisque RechercheById(ISousRisque source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetSousRisque(source.InstanceId);
        }

        /// <inheritdoc />
        protected override ISousRisque RechercheBySK(ISousRisque source)
        {
            // Lookup by code: a source sub-risk with code X matches the target sub-risk with code
            // X even when their instance ids differ.
            return Context.TargetMainManager.PlanPaieManager.GetSousRisqueBySK(source.Code);
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(ISousRisque doublon, bool sage)
        {
            // The sage flag is passed to the prefix helper unchanged; the result replaces the
            // duplicate's code in place.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }
        #endregion

        #region Conversions

        /// <inheritdoc />
        protected override String ConvertFK(ISousRisque source, String propertyName)
        {
            if (PaieModel.Instance.PlanPaieModel.SousRisqueModel.IdRisqueProperty.Name == propertyName)
            {
                // Reads source.Risque directly, so the parent risk must be loaded when this key is
                // converted.
                return source.Risque.Code;
            }
            return base.ConvertFK(source, propertyName);
        }
        #endregion
    }
}
