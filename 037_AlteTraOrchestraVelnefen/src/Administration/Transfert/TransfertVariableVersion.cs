/*
 * Transfers variable versions, which hold a variable's value for each plan update, through the
 * TransfertObjet<IVariableVersion> hooks. Each version is identified by IdVariable plus
 * IdMiseAJourPlanPlaie. CopieSK sets that pair and RechercheBySK searches on it. ConvertFK and
 * LibelleObjet show the pair as the variable Alias and the update Libelle. Only Valeur is copied
 * as data. Candidates come from the Versions of every variable, and duplicates are deleted.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertVariableVersion : TransfertObjet<IVariableVersion>
    {
        internal TransfertVariableVersion(TransfertContext transfertContext) : base(transfertContext) { }

        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.VariableVersionModel;
        protected override string LibelleClasse => "Variable - Plan paie";
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        protected override string LibelleObjet(IVariableVersion objet) => $"{ objet.Variable.Alias } - { objet.MiseAJourPlanPaie.Libelle }";

        protected override void Copie(IVariableVersion source, IVariableVersion destination)
        {
            destination.Valeur = source.Valeur;
        }

        protected override void CopieSK(IVariableVersion source, IVariableVersion destination)
        {
            destination.IdVariable = source.IdVariable;
            destination.IdMiseAJourPlanPlaie = source.IdMiseAJourPlanPlaie;
        }

        /// <summary>
        /// A property name equal to IdVariable returns Variable.Alias, and one equal to
        /// IdMiseAJourPlanPlaie returns MiseAJourPlanPaie.Libelle; other names fall through to the
        /// base.
        /// </summary>
        protected override string ConvertFK(IVariableVersion source, string propertyName)
        {
            if (PaieModel.Instance.PlanPaieModel.VariableVersionModel.IdVariableProperty.Name == propertyName)
            {
                return source.Variable.Alias;
            }

            if (PaieModel.Instance.PlanPaieModel.VariableVersionModel.IdMiseAJourPlanPlaieProperty.Name == propertyName)
            {
                return source.MiseAJourPlanPaie.Libelle;
            }

            return base.ConvertFK(source, propertyName);
        }

        protected override IVariableVersion RechercheById(IVariableVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetVariableVersionByPK(source.InstanceId);
        }

        protected override IVariableVersion RechercheBySK(IVariableVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetVariableVersionBySK(source.IdVariable, source.IdMiseAJourPlanPlaie);
        }

        /// <summary>
        /// No change is made; duplicates of this type are handled by Delete, not Rename.
        /// </summary>
        protected override void RenameSK(IVariableVersion doublon, bool sage)
        {
        }

        protected override IVariableVersion Cree(IVariableVersion source)
        {
            // The cast to PaieObject throws InvalidCastException if the source does not derive
            // from it.
            IVariableVersion destination = New((PaieObject)source);

            return destination;
        }

        protected override IEnumerable<IVariableVersion> GetListeObjets(IPaieMainManager mainManager)
        {
            // Flattens versions variable by variable, in GetAllVariables order; an empty variable
            // list gives an empty result.
            var res = new List<IVariableVersion>();
            foreach (IVariable var in mainManager.PlanPaieManager.GetAllVariables())
            {
                res.AddRange(var.Versions);
            }
            return res;
        }
    }
}
