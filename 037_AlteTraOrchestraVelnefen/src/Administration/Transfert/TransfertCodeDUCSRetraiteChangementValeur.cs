/*
 * Transfers DUCS Retraite code value changes through the generic transfer hooks, with insert and
 * update allowed. The DUCS code and the date form the key, and the label, DUCS code and date are
 * copied as values. Unlike the other value change transfer, the key uses the CodeDUCS value itself
 * rather than an id. ConvertFK also turns no property into a readable code. Duplicates are marked
 * for renaming, yet RenameSK changes nothing.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.Main;

    internal sealed class TransfertCodeDUCSRetraiteChangementValeur : TransfertObjet<ICodeDUCSRetraiteChangementValeur>
    {
        internal TransfertCodeDUCSRetraiteChangementValeur(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.DeclarationDUCSModel.CodeDUCSRetraiteChangementValeurModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Code DUCS Retraite Changement de valeur"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICodeDUCSRetraiteChangementValeur objet)
        {
            // The concatenation calls ToString on CodeDUCS and treats a null as an empty string.
            return objet.CodeDUCS + " - " + objet.Libelle;
        }

        protected override void Copie(ICodeDUCSRetraiteChangementValeur source, ICodeDUCSRetraiteChangementValeur destination)
        {
            destination.Libelle = source.Libelle;
            destination.CodeDUCS = source.CodeDUCS;
            destination.Date = source.Date;
        }

        protected override string ConvertFK(ICodeDUCSRetraiteChangementValeur source, string propertyName)
        {
            // Only the base conversion applies. CodeDUCS is not mapped to a code here.
            return base.ConvertFK(source, propertyName);
        }

        protected override void CopieSK(ICodeDUCSRetraiteChangementValeur source, ICodeDUCSRetraiteChangementValeur destination)
        {
            // The key copies CodeDUCS directly, together with Date. Copie also writes both of
            // these values.
            destination.CodeDUCS = source.CodeDUCS;
            destination.Date = source.Date;
        }

        protected override ICodeDUCSRetraiteChangementValeur RechercheById(ICodeDUCSRetraiteChangementValeur source)
        {
            return Context.TargetMainManager.DeclarationDUCSManager.GetCodeDUCSRetraiteChangementValeur(source.InstanceId);
        }

        protected override ICodeDUCSRetraiteChangementValeur RechercheBySK(ICodeDUCSRetraiteChangementValeur source)
        {
            // The lookup takes CodeDUCS and Date, the same pair that CopieSK sets.
            return Context.TargetMainManager.DeclarationDUCSManager.GetCodeDUCSRetraiteChangementValeurBySK(source.CodeDUCS, source.Date);
        }

        /// <summary>
        /// Empty, so the duplicate keeps its key unchanged.
        /// </summary>
        protected override void RenameSK(ICodeDUCSRetraiteChangementValeur doublon, bool sage)
        {
        }

        protected override ICodeDUCSRetraiteChangementValeur Cree(ICodeDUCSRetraiteChangementValeur source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            ICodeDUCSRetraiteChangementValeur cree = New((PaieObject)source);
            return cree;
        }

        protected override IEnumerable<ICodeDUCSRetraiteChangementValeur> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationDUCSManager.GetAllCodeDUCSRetraiteChangementValeurs();
        }
    }
}
