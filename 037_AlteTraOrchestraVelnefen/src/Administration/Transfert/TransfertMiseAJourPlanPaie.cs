/*
 * Transfers payroll-plan update records (IMiseAJourPlanPaie) to the target database through the
 * TransfertObjet hooks. A record is keyed by its Date: RechercheBySK searches the target on that
 * date and CopieSK writes it. Copie refreshes only Libelle and Description. Duplicates are set to
 * be deleted rather than renamed, which fits RenameSK leaving the record untouched. Each record is
 * shown to the user as its date followed by its label.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"/>
    /// </summary>
    internal sealed class TransfertMiseAJourPlanPaie : TransfertObjet<AlteTra.Model.PlanPaie.IMiseAJourPlanPaie>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertMiseAJourPlanPaie"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertMiseAJourPlanPaie(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.PlanPaieModel.MiseAJourPlanPaieModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "Mise à jour des plans de paie";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Delete;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie objet) =>
            $"{objet.Date} - {objet.Libelle}";

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie source, AlteTra.Model.PlanPaie.IMiseAJourPlanPaie destination)
        {
            // The Date is not copied here, because it is the secondary key and only CopieSK writes
            // it. This update step therefore leaves the target's date as it is.
            destination.Libelle = source.Libelle;
            destination.Description = source.Description;
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie source, AlteTra.Model.PlanPaie.IMiseAJourPlanPaie destination)
        {
            // Date is the secondary key, so RechercheBySK treats two records with the same Date as
            // the same record.
            destination.Date = source.Date;
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IMiseAJourPlanPaie RechercheById(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie source)
        {
            // Primary lookup in the target by the source's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetMiseAJourPlanPaieByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IMiseAJourPlanPaie RechercheBySK(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie source)
        {
            // Matches on Date alone, so a record with another id but the same date is found in the
            // target.
            return Context.TargetMainManager.PlanPaieManager.GetMiseAJourPlanPaieBySK(source.Date);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie doublon, bool sage)
        {
            // pas de renommage possible pour ce type d'objet
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IMiseAJourPlanPaie Cree(AlteTra.Model.PlanPaie.IMiseAJourPlanPaie source)
        {
            // Created through New from the source; no field is set here beyond what New provides.
            var result = New(source as PaieObject);
            return result;
        }

        /// <inheritdoc/>
        protected override System.Collections.Generic.IEnumerable<AlteTra.Model.PlanPaie.IMiseAJourPlanPaie> GetListeObjets(IPaieMainManager mainManager)
        {
            // Lists all update records held by the manager passed in.
            return mainManager.PlanPaieManager.GetAllMiseAJourPlanPaies();
        }
    }
}
