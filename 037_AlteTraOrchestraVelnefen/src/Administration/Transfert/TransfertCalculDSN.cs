/*
 * Plugs DSN calculations into the generic TransfertObjet transfer in the same shape as the DADSU
 * one. It allows insert and update, and copies the label, external data, formula, calculation type
 * and computed zone as values. Code alone is the key, both for lookup and for renaming duplicates.
 * The objects to transfer are the DSN manager's full set of calculations.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.Main;

    internal sealed class TransfertCalculDSN : TransfertObjet<ICalculDSN>
    {
        internal TransfertCalculDSN(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.DeclarationDSNModel.CalculDSNModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Calcul DSN"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICalculDSN objet)
        {
            // Example: code C01 with label Base gives "C01 - Base".
            return objet.Code + " - " + objet.Libelle;
        }

        protected override void Copie(ICalculDSN source, ICalculDSN destination)
        {
            destination.Libelle = source.Libelle;
            destination.DonneeExterne = source.DonneeExterne;
            destination.Formule = source.Formule;
            destination.TypeCalcul = source.TypeCalcul;
            destination.ZoneCalculee = source.ZoneCalculee;
        }

        protected override string ConvertFK(ICalculDSN source, string propertyName)
        {
            // Only defers to the base. No property is mapped to a code here.
            return base.ConvertFK(source, propertyName);
        }

        protected override void CopieSK(ICalculDSN source, ICalculDSN destination)
        {
            destination.Code = source.Code;
        }

        protected override ICalculDSN RechercheById(ICalculDSN source)
        {
            return Context.TargetMainManager.DeclarationDSNManager.GetCalculDSNByPK(source.InstanceId);
        }

        protected override ICalculDSN RechercheBySK(ICalculDSN source)
        {
            // The lookup uses Code alone, the same field that CopieSK copies and RenameSK
            // rewrites.
            return Context.TargetMainManager.DeclarationDSNManager.GetCalculDSNBySK(source.Code);
        }

        protected override void RenameSK(ICalculDSN doublon, bool sage)
        {
            // The new code comes from ChangeValeurDoublon, which receives the duplicate itself and
            // its current code. The sage flag is not passed on, unlike the AddPrefixeDoublon calls
            // used for other types.
            doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
        }

        protected override ICalculDSN Cree(ICalculDSN source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            ICalculDSN cree = New((PaieObject)source);
            return cree;
        }

        protected override IEnumerable<ICalculDSN> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationDSNManager.GetAllCalculDSNs();
        }
    }
}
