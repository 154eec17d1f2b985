/*
 * Transfers CompteGeneral accounts, with insert and update allowed. Code is the key, and Libelle
 * and Sens are copied as values. Collectif and Analytique are set only when Cree builds a new
 * account, because Copie leaves them out. Duplicates are renamed through ChangeValeurDoublon.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.Comptabilite;
    using AlteTra.Model.Main;

    internal sealed class TransfertCompteGeneral : TransfertObjet<ICompteGeneral>
    {
        internal TransfertCompteGeneral(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.ComptabiliteModel.CompteGeneralModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Compte général"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICompteGeneral objet)
        {
            // Only the code is shown here, without the label.
            return objet.Code;
        }

        protected override void Copie(ICompteGeneral source, ICompteGeneral destination)
        {
            destination.Libelle = source.Libelle;
            destination.Sens = source.Sens;
        }

        protected override void CopieSK(ICompteGeneral source, ICompteGeneral destination)
        {
            destination.Code = source.Code;
        }

        protected override ICompteGeneral RechercheById(ICompteGeneral source)
        {
            return Context.TargetMainManager.ComptabiliteManager.GetCompteGeneralByPK(source.InstanceId);
        }

        protected override ICompteGeneral RechercheBySK(ICompteGeneral source)
        {
            return Context.TargetMainManager.ComptabiliteManager.GetCompteGeneralBySK(source.Code);
        }

        protected override void RenameSK(ICompteGeneral doublon, bool sage)
        {
            // The new code comes from ChangeValeurDoublon, which receives the duplicate and its
            // current code. The sage flag is not used.
            doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
        }

        protected override ICompteGeneral Cree(ICompteGeneral source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            ICompteGeneral cree = New((PaieObject)source);
            // Copie does not copy these two flags, so this is the only place they are taken from
            // the source.
            cree.Collectif = source.Collectif;
            cree.Analytique = source.Analytique;

            return cree;
        }

        protected override IEnumerable<ICompteGeneral> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.ComptabiliteManager.GetAllCompteGenerals();
        }
    }
}
