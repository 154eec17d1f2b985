/*
 * Transfers contract-termination reasons (IMotifRuptureContrat) from the global information area
 * to a target database through the TransfertObjet hooks. A reason is matched in the target by
 * InstanceId or by its Code. Insert and update are both enabled, and a Code clash is resolved by
 * prefixing the duplicate's Code. Updates refresh only the label, and each reason is shown to the
 * user by its Code.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.InfosGlobales.IMotifRuptureContrat"/>
    /// </summary>
    internal sealed class TransfertMotifRuptureContrat : TransfertObjet<AlteTra.Model.InfosGlobales.IMotifRuptureContrat>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertMotifRuptureContrat"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertMotifRuptureContrat(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.InfosGlobalesModel.MotifRuptureContratModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "Motif de rupture de contrat";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Rename;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.InfosGlobales.IMotifRuptureContrat objet) =>
            objet.Code;

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.InfosGlobales.IMotifRuptureContrat source, AlteTra.Model.InfosGlobales.IMotifRuptureContrat destination)
        {
            // Only Libelle is refreshed; the Code, being the secondary key, is written by CopieSK.
            destination.Libelle = source.Libelle;
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.InfosGlobales.IMotifRuptureContrat source, AlteTra.Model.InfosGlobales.IMotifRuptureContrat destination)
        {
            // Code is the value that RechercheBySK searches on and RenameSK prefixes.
            destination.Code = source.Code;
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.InfosGlobales.IMotifRuptureContrat RechercheById(AlteTra.Model.InfosGlobales.IMotifRuptureContrat source)
        {
            // Uses the context's target manager, so the lookup runs against the destination
            // database.
            return Context.TargetMainManager.InfosGlobalesManager.GetMotifRuptureContratByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.InfosGlobales.IMotifRuptureContrat RechercheBySK(AlteTra.Model.InfosGlobales.IMotifRuptureContrat source)
        {
            // Matches on Code alone, so a reason with a different id but the same Code is found.
            return Context.TargetMainManager.InfosGlobalesManager.GetMotifRuptureContratBySK(source.Code);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.InfosGlobales.IMotifRuptureContrat doublon, bool sage)
        {
            // The sage flag is passed unchanged to AddPrefixeDoublon, which produces the new Code.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.InfosGlobales.IMotifRuptureContrat Cree(AlteTra.Model.InfosGlobales.IMotifRuptureContrat source)
        {
            // Created through New, with no extra fields set here.
            var result = New(source as PaieObject);
            return result;
        }

        /// <inheritdoc/>
        protected override System.Collections.Generic.IEnumerable<AlteTra.Model.InfosGlobales.IMotifRuptureContrat> GetListeObjets(IPaieMainManager mainManager)
        {
            // Lists every reason held by the manager passed in.
            return mainManager.InfosGlobalesManager.GetAllMotifRuptureContrats();
        }
    }
}
