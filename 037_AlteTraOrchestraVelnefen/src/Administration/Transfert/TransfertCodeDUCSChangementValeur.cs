/*
 * Transfers DUCS code value changes, each identified by its DUCS code id together with a date
 * rather than by a code of its own. The label, the DUCS code and the date are copied as values.
 * The id and the date form the key used for lookup. The DUCS code id is the one foreign key turned
 * into a readable code. Duplicates are given the Rename action, but RenameSK leaves them
 * unchanged.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.Main;

    internal sealed class TransfertCodeDUCSChangementValeur : TransfertObjet<ICodeDUCSChangementValeur>
    {
        internal TransfertCodeDUCSChangementValeur(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.DeclarationDUCSModel.CodeDUCSChangementValeurModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Code DUCS Changement de valeur"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICodeDUCSChangementValeur objet)
        {
            // string.Format uses the DUCS code object's ToString for the first part. A null
            // CodeDUCS gives an empty first part instead of throwing.
            return string.Format("{0} - {1}", objet.CodeDUCS, objet.Libelle);
        }

        protected override void Copie(ICodeDUCSChangementValeur source, ICodeDUCSChangementValeur destination)
        {
            destination.Libelle = source.Libelle;
            destination.CodeDUCS = source.CodeDUCS;
            // Date is also part of the key set in CopieSK, so both methods write it.
            destination.Date = source.Date;
        }

        protected override string ConvertFK(ICodeDUCSChangementValeur source, string propertyName)
        {
            // Maps IdCodeDUCS to the linked code's Code, and throws if CodeDUCS is null. Any other
            // property goes to the base.
            if (PaieModel.Instance.DeclarationDUCSModel.CodeDUCSChangementValeurModel.IdCodeDUCSProperty.Name == propertyName)
                return source.CodeDUCS.Code;

            return base.ConvertFK(source, propertyName);
        }

        protected override void CopieSK(ICodeDUCSChangementValeur source, ICodeDUCSChangementValeur destination)
        {
            destination.IdCodeDUCS = source.IdCodeDUCS;
            destination.Date = source.Date;
        }

        protected override ICodeDUCSChangementValeur RechercheById(ICodeDUCSChangementValeur source)
        {
            // This lookup has no ByPK suffix but still receives the instance id.
            return Context.TargetMainManager.DeclarationDUCSManager.GetCodeDUCSChangementValeur(source.InstanceId);
        }

        protected override ICodeDUCSChangementValeur RechercheBySK(ICodeDUCSChangementValeur source)
        {
            // The key here is the pair copied by CopieSK: the DUCS code id and the date.
            return Context.TargetMainManager.DeclarationDUCSManager.GetCodeDUCSChangementValeurBySK(source.IdCodeDUCS, source.Date);
        }

        /// <summary>
        /// Leaves the duplicate as it is, because there is no code field to rename.
        /// </summary>
        protected override void RenameSK(ICodeDUCSChangementValeur doublon, bool sage)
        {
        }

        protected override ICodeDUCSChangementValeur Cree(ICodeDUCSChangementValeur source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            ICodeDUCSChangementValeur cree = New((PaieObject)source);
            return cree;
        }

        protected override IEnumerable<ICodeDUCSChangementValeur> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationDUCSManager.GetAllCodeDUCSChangementValeurs();
        }
    }
}
