/*
 * Transfers script modules (IModuleScript) to the target database by overriding the TransfertObjet
 * hooks. A module is matched by InstanceId or by its Nom, which is both its displayed label and
 * its secondary key. A Nom clash is resolved by prefixing the duplicate's Nom. Copie refreshes a
 * module's name and type, but for two script types it keeps the target's script text.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.PlanPaie.IModuleScript"/>
    /// </summary>
    internal sealed class TransfertModuleScript : TransfertObjet<AlteTra.Model.PlanPaie.IModuleScript>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertModuleScript"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertModuleScript(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.PlanPaieModel.ModuleScriptModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "Module de script";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Rename;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.PlanPaie.IModuleScript objet) =>
            objet.Nom;

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.PlanPaie.IModuleScript source, AlteTra.Model.PlanPaie.IModuleScript destination)
        {
            // Nom is written here as well as in CopieSK, so the update step also carries the name.
            destination.Nom = source.Nom;
            // The test reads the source's type, so assigning TypeScript afterwards does not affect
            // it. For example, a CalculEditionBs source leaves the target's Script untouched while
            // still setting its type to CalculEditionBs; any other type copies the script.
            if (source.TypeScript != TypeScriptEnum.CalculEditionBs && source.TypeScript != TypeScriptEnum.DeclarationsOutilsAnnexes)
            {
                destination.Script = source.Script;
            }
            destination.TypeScript = source.TypeScript;
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.PlanPaie.IModuleScript source, AlteTra.Model.PlanPaie.IModuleScript destination)
        {
            // Nom is the secondary key that RechercheBySK searches on and RenameSK prefixes.
            destination.Nom = source.Nom;
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModuleScript RechercheById(AlteTra.Model.PlanPaie.IModuleScript source)
        {
            // Target lookup by the source's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetModuleScriptByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModuleScript RechercheBySK(AlteTra.Model.PlanPaie.IModuleScript source)
        {
            // Target lookup by Nom, which finds a module with another id but the same name.
            return Context.TargetMainManager.PlanPaieManager.GetModuleScriptBySK(source.Nom);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.PlanPaie.IModuleScript doublon, bool sage)
        {
            // The duplicate's Nom gets its new value from AddPrefixeDoublon, with the sage flag
            // passed through.
            doublon.Nom = TransfertDonnees.AddPrefixeDoublon(doublon.Nom, sage);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModuleScript Cree(AlteTra.Model.PlanPaie.IModuleScript source)
        {
            // Created through New; Script and TypeScript are not set here.
            var result = New(source as PaieObject);
            return result;
        }

        /// <inheritdoc/>
        protected override System.Collections.Generic.IEnumerable<AlteTra.Model.PlanPaie.IModuleScript> GetListeObjets(IPaieMainManager mainManager)
        {
            // Lists every script module of the given manager.
            return mainManager.PlanPaieManager.GetAllModuleScripts();
        }
    }
}
