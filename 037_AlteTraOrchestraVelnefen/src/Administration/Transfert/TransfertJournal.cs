/*
 * Carries accounting journals (IJournal) to a target payroll database by overriding the hooks of
 * TransfertObjet. A journal is matched in the target by its InstanceId or by its Code, which
 * serves as the secondary key. Both insertion and update are enabled. On an update only the label
 * is refreshed, and a Code clash is resolved by renaming the duplicate.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.Comptabilite.IJournal"/>
    /// </summary>
    internal sealed class TransfertJournal : TransfertObjet<AlteTra.Model.Comptabilite.IJournal>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertJournal"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertJournal(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.ComptabiliteModel.JournalModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "Journal";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Rename;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.Comptabilite.IJournal objet) =>
            objet.Code;

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.Comptabilite.IJournal source, AlteTra.Model.Comptabilite.IJournal destination)
        {
            // Only Libelle is refreshed here; the Code is written separately by CopieSK.
            destination.Libelle = source.Libelle;
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.Comptabilite.IJournal source, AlteTra.Model.Comptabilite.IJournal destination)
        {
            // Code is the secondary key that RechercheBySK searches on and RenameSK rewrites.
            destination.Code = source.Code;
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.Comptabilite.IJournal RechercheById(AlteTra.Model.Comptabilite.IJournal source)
        {
            // Looks the journal up through the context's target manager, so the search runs
            // against the destination database.
            return Context.TargetMainManager.ComptabiliteManager.GetJournalByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.Comptabilite.IJournal RechercheBySK(AlteTra.Model.Comptabilite.IJournal source)
        {
            // Matches on Code alone, so a journal with another id but the same Code is found.
            return Context.TargetMainManager.ComptabiliteManager.GetJournalBySK(source.Code);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.Comptabilite.IJournal doublon, bool sage)
        {
            // Unlike the other transfers here, the new Code comes from ChangeValeurDoublon, which
            // receives the whole duplicate along with its current Code.
            doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.Comptabilite.IJournal Cree(AlteTra.Model.Comptabilite.IJournal source)
        {
            // The new journal is built from the source through New, and this override sets no
            // extra fields on it.
            var result = New(source as PaieObject);
            return result;
        }

        /// <inheritdoc/>
        protected override System.Collections.Generic.IEnumerable<AlteTra.Model.Comptabilite.IJournal> GetListeObjets(IPaieMainManager mainManager)
        {
            // Lists every journal held by the manager passed in.
            return mainManager.ComptabiliteManager.GetAllJournals();
        }
    }
}
