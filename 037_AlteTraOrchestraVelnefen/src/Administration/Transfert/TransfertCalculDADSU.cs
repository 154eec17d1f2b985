/*
 * Plugs DADSU calculations into the generic TransfertObjet transfer. It allows insert and update,
 * copies the label, external data, formula, calculation type and computed zone as values, and uses
 * Code alone as the key. That key serves both to match target objects and to rename duplicates.
 * The objects to transfer come straight from the DADSU manager's full list.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.Main;

    internal sealed class TransfertCalculDADSU : TransfertObjet<ICalculDADSU>
    {
        internal TransfertCalculDADSU(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.DeclarationDADSUModel.CalculDADSUModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Calcul DADSU"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICalculDADSU objet)
        {
            return objet.Code + " - " + objet.Libelle;
        }

        protected override void Copie(ICalculDADSU source, ICalculDADSU destination)
        {
            // Code is left to CopieSK. These five properties make up the whole value part of a
            // calculation here.
            destination.Libelle = source.Libelle;
            destination.DonneeExterne = source.DonneeExterne;
            destination.Formule = source.Formule;
            destination.TypeCalcul = source.TypeCalcul;
            destination.ZoneCalculee = source.ZoneCalculee;
        }

        protected override string ConvertFK(ICalculDADSU source, string propertyName)
        {
            // Defers entirely to the base. No calculation property is turned into a code here.
            return base.ConvertFK(source, propertyName);
        }

        protected override void CopieSK(ICalculDADSU source, ICalculDADSU destination)
        {
            destination.Code = source.Code;
        }

        protected override ICalculDADSU RechercheById(ICalculDADSU source)
        {
            return Context.TargetMainManager.DeclarationDADSUManager.GetCalculDADSUByPK(source.InstanceId);
        }

        protected override ICalculDADSU RechercheBySK(ICalculDADSU source)
        {
            // Code is the only lookup key. It is the same field that CopieSK copies and RenameSK
            // rewrites.
            return Context.TargetMainManager.DeclarationDADSUManager.GetCalculDADSUBySK(source.Code);
        }

        protected override void RenameSK(ICalculDADSU doublon, bool sage)
        {
            // The sage flag is passed on to AddPrefixeDoublon, and its result becomes the
            // duplicate's new code.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        protected override ICalculDADSU Cree(ICalculDADSU source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            ICalculDADSU cree = New((PaieObject)source);
            return cree;
        }

        protected override IEnumerable<ICalculDADSU> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationDADSUManager.GetAllCalculDADSUs();
        }
    }
}
