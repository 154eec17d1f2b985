/*
 * Copies Emploi records, which are identified by Code alone. CopieSK writes Code, RechercheBySK
 * searches by it, and Copie adds only Libelle. GetListeObjets takes every emploi from the given
 * manager. A duplicate is renamed instead of deleted: RenameSK passes its code and the sage flag
 * through TransfertDonnees.AddPrefixeDoublon.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertEmploi : TransfertObjet<IEmploi>
    {
        internal TransfertEmploi(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.InfosGlobalesModel.EmploiModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Emploi"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Both insert and update flags are set for this type.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // Rename is chosen here, so RenameSK below actually changes the Code.
            get { return TypeActionDoublon.Rename; }
        }

        #endregion

        #region Méthodes redéfinies

        protected override string LibelleObjet(IEmploi objet)
        {
            // The text shown for an emploi is just its Code.
            return objet.Code;
        }

        protected override void Copie(IEmploi source, IEmploi destination)
        {
            destination.Libelle = source.Libelle;
        }

        protected override void CopieSK(IEmploi source, IEmploi destination)
        {
            // Code is the only identifying field, and it is the value RechercheBySK searches by.
            destination.Code = source.Code;
        }

        protected override IEmploi RechercheById(IEmploi source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetEmploiByPK(source.InstanceId);
        }

        protected override IEmploi RechercheBySK(IEmploi source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetEmploiBySK(source.Code);
        }

        protected override void RenameSK(IEmploi doublon, bool sage)
        {
            // Changing the Code, the only identifying field, is enough for the duplicate to stop
            // sharing a code with the incoming emploi.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        protected override IEmploi Cree(IEmploi source)
        {
            return New((PaieObject)source);
        }

        protected override IEnumerable<IEmploi> GetListeObjets(IPaieMainManager mainManager)
        {
            // Takes every emploi from the given manager, with no filtering.
            return mainManager.InfosGlobalesManager.GetAllEmplois();
        }

        #endregion
    }
}
