/*
 * Transfers tranches from a source payroll plan into the target one by supplying the hooks of the
 * generic TransfertObjet<ITranche> pipeline. Model and the labels describe the type. Copie and
 * CopieSK move field values. RechercheById and RechercheBySK look for a matching target tranche by
 * primary key and by Code. Cree builds a new instance, and GetListeObjets lists the candidates.
 * Insert and Update are both allowed, and a clash on Code is settled by renaming.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertTranche : TransfertObjet<ITranche>
    {
        internal TransfertTranche(TransfertContext transfertContext) : base(transfertContext) { }

        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.TrancheModel;
        protected override string LibelleClasse => "Tranche";
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Rename;

        protected override string LibelleObjet(ITranche objet) => objet.Code;

        /// <summary>
        /// Copies the non-key fields; Code is not set here but in CopieSK.
        /// </summary>
        protected override void Copie(ITranche source, ITranche destination)
        {
            destination.Libelle = source.Libelle;
            destination.Plafond = source.Plafond;
            destination.Plancher = source.Plancher;
            destination.RapportPlafond = source.RapportPlafond;
            destination.RapportPlancher = source.RapportPlancher;
            destination.RapportReference = source.RapportReference;
            destination.EstFiscal = source.EstFiscal;
        }

        protected override void CopieSK(ITranche source, ITranche destination)
        {
            destination.Code = source.Code;
        }

        /// <summary>
        /// Uses the source's InstanceId, so it matches only when both sides share the same primary
        /// key.
        /// </summary>
        protected override ITranche RechercheById(ITranche source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetTrancheByPK(source.InstanceId);
        }

        protected override ITranche RechercheBySK(ITranche source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetTrancheBySK(source.Code);
        }

        /// <summary>
        /// Replaces the duplicate's Code with the value TransfertDonnees.ChangeValeurDoublon
        /// derives from it; sage is not read.
        /// </summary>
        protected override void RenameSK(ITranche doublon, bool sage)
        {
            doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
        }

        protected override ITranche Cree(ITranche source)
        {
            ITranche destination = New((PaieObject)source);

            return destination;
        }

        protected override IEnumerable<ITranche> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.PlanPaieManager.GetAllTranches();
        }
    }
}
