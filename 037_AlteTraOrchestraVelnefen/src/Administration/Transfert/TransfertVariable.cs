/*
 * Transfers payroll variables into the target plan through the TransfertObjet<IVariable> hooks.
 * Copie moves the descriptive and calculation settings, and CopieSK moves the Alias. When a new
 * target variable is built, Cree also carries the two front-end flags. Target matches are found by
 * InstanceId or by AliasUnique. Duplicates are renamed, and inserts and updates are both allowed.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertVariable : TransfertObjet<IVariable>
    {
        internal TransfertVariable(TransfertContext transfertContext) : base(transfertContext) { }

        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.VariableModel;
        protected override string LibelleClasse => "Variable";
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Rename;

        protected override string LibelleObjet(IVariable objet) => objet.Alias;

        /// <summary>
        /// Copies all non-key settings; FrontActivee and FrontFavori are not among them and are set
        /// only in Cree.
        /// </summary>
        protected override void Copie(IVariable source, IVariable destination)
        {
            destination.ConditionAffectation = source.ConditionAffectation;
            destination.EstConditionAffectation = source.EstConditionAffectation;
            destination.DeclenchementCalcul = source.DeclenchementCalcul;
            destination.Desactivee = source.Desactivee;
            destination.FrontSaisieElements = source.FrontSaisieElements;
            destination.Libelle = source.Libelle;
            destination.LibelleCourt = source.LibelleCourt;
            destination.MoisInitialisation = source.MoisInitialisation;
            destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
            destination.Niveau = source.Niveau;
            destination.Valeur = source.Valeur;
            destination.ValeurUnite = source.ValeurUnite;
            destination.Aide = source.Aide;
            destination.CalculDecalageDesactive = source.CalculDecalageDesactive;
            destination.EstFiscal = source.EstFiscal;
        }

        protected override void CopieSK(IVariable source, IVariable destination)
        {
            destination.Alias = source.Alias;
        }

        protected override IVariable RechercheById(IVariable source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetVariableByPK(source.InstanceId);
        }

        /// <summary>
        /// The secondary-key lookup uses AliasUnique, while CopieSK and RenameSK work on Alias.
        /// </summary>
        protected override IVariable RechercheBySK(IVariable source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetVariableByAliasUnique(source.AliasUnique);
        }

        /// <summary>
        /// Rewrites Alias with the value TransfertDonnees.ChangeValeurDoublon returns for the
        /// duplicate; sage is not read.
        /// </summary>
        protected override void RenameSK(IVariable doublon, bool sage)
        {
            doublon.Alias = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Alias);
        }

        /// <summary>
        /// After New builds the instance from the source, FrontActivee and FrontFavori are copied.
        /// A target variable therefore gets them when it is created, but Copie does not carry them
        /// onto an existing one. The cast throws InvalidCastException if source is not a
        /// PaieObject.
        /// </summary>
        protected override IVariable Cree(IVariable source)
        {
            IVariable destination = New((PaieObject)source);
            destination.FrontActivee = source.FrontActivee;
            destination.FrontFavori = source.FrontFavori;

            return destination;
        }

        protected override IEnumerable<IVariable> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.PlanPaieManager.GetAllVariables();
        }
    }
}
