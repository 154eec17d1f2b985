/*
 * Transfers tranche versions, which hold a tranche's values for one plan update, through the same
 * TransfertObjet hooks. A version is keyed by the pair IdTranche and IdMiseAJourPlanPaie.
 * ConvertFK turns those two foreign keys into the tranche Code and the plan update Libelle, and
 * LibelleObjet joins the same two texts. Candidates are collected by walking the Versions of every
 * tranche, and duplicates are deleted rather than renamed.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertTrancheVersion : TransfertObjet<ITrancheVersion>
    {
        internal TransfertTrancheVersion(TransfertContext transfertContext) : base(transfertContext) { }

        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.TrancheVersionModel;
        protected override string LibelleClasse => "Tranche - Plan paie";
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        /// <summary>
        /// Example: tranche Code "T1" and update Libelle "Janvier" give "T1 - Janvier"; both
        /// navigation properties must be non-null.
        /// </summary>
        protected override string LibelleObjet(ITrancheVersion objet) => $"{ objet.Tranche.Code } - { objet.MiseAJourPlanPaie.Libelle }";

        protected override void Copie(ITrancheVersion source, ITrancheVersion destination)
        {
            destination.Plafond = source.Plafond;
            destination.Plancher = source.Plancher;
            destination.RapportReference = source.RapportReference;
        }

        protected override void CopieSK(ITrancheVersion source, ITrancheVersion destination)
        {
            destination.IdTranche = source.IdTranche;
            destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
        }

        /// <summary>
        /// Compares propertyName with the model's property names: IdTranche yields Tranche.Code,
        /// IdMiseAJourPlanPaie yields MiseAJourPlanPaie.Libelle, and any other name goes to the
        /// base implementation.
        /// </summary>
        protected override string ConvertFK(ITrancheVersion source, string propertyName)
        {
            if (PaieModel.Instance.PlanPaieModel.TrancheVersionModel.IdTrancheProperty.Name == propertyName)
            {
                return source.Tranche.Code;
            }

            if (PaieModel.Instance.PlanPaieModel.TrancheVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
            {
                return source.MiseAJourPlanPaie.Libelle;
            }

            return base.ConvertFK(source, propertyName);
        }

        protected override ITrancheVersion RechercheById(ITrancheVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetTrancheVersionByPK(source.InstanceId);
        }

        /// <summary>
        /// Matches on both foreign-key ids together, so a version is found only when the same
        /// tranche and plan update pair exists in the target.
        /// </summary>
        protected override ITrancheVersion RechercheBySK(ITrancheVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetTrancheVersionBySK(source.IdTranche, source.IdMiseAJourPlanPaie);
        }

        /// <summary>
        /// Leaves the duplicate unchanged; ActionDoublon for this type is Delete.
        /// </summary>
        protected override void RenameSK(ITrancheVersion doublon, bool sage)
        {
        }

        protected override ITrancheVersion Cree(ITrancheVersion source)
        {
            ITrancheVersion destination = New((PaieObject)source);

            return destination;
        }

        protected override IEnumerable<ITrancheVersion> GetListeObjets(IPaieMainManager mainManager)
        {
            // Versions are added tranche by tranche, in the order GetAllTranches returns them;
            // with no tranches the list is empty.
            var res = new List<ITrancheVersion>();
            foreach (ITranche tranche in mainManager.PlanPaieManager.GetAllTranches())
            {
                res.AddRange(tranche.Versions);
            }
            return res;
        }
    }
}
