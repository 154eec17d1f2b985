/*
 * Transfers DUCS codes through the generic TransfertObjet hooks, with insert and update allowed
 * and Code as the key. The label, format id, substitution code, two substitution qualifiers and
 * RubriquesMontantNul are copied as values. The format link is the only foreign key it converts:
 * the format id becomes that format's own code. Duplicates are renamed by prefixing their code.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.Main;

    internal sealed class TransfertCodeDUCS : TransfertObjet<ICodeDUCS>
    {
        internal TransfertCodeDUCS(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.DeclarationDUCSModel.CodeDUCSModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Code DUCS"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICodeDUCS objet)
        {
            // Example: code 100 with label Base gives "100 - Base".
            return objet.Code + " - " + objet.Libelle;
        }

        protected override void Copie(ICodeDUCS source, ICodeDUCS destination)
        {
            destination.Libelle = source.Libelle;
            // The format id is copied as it is. ConvertFK below gives the readable form of this
            // same property.
            destination.IdFormatCodeDUCS = source.IdFormatCodeDUCS;
            destination.CodeSubstitution = source.CodeSubstitution;
            destination.QualifiantSubstitution1 = source.QualifiantSubstitution1;
            destination.QualifiantSubstitution2 = source.QualifiantSubstitution2;
            destination.RubriquesMontantNul = source.RubriquesMontantNul;
        }

        protected override string ConvertFK(ICodeDUCS source, string propertyName)
        {
            // Only IdFormatCodeDUCS is converted. This reads FormatCodeDUCS, so a DUCS code
            // without a loaded format throws here. Other properties go to the base.
            if (PaieModel.Instance.DeclarationDUCSModel.CodeDUCSModel.IdFormatCodeDUCSProperty.Name == propertyName)
                return source.FormatCodeDUCS.Code;

            return base.ConvertFK(source, propertyName);
        }

        protected override void CopieSK(ICodeDUCS source, ICodeDUCS destination)
        {
            destination.Code = source.Code;
        }

        protected override ICodeDUCS RechercheById(ICodeDUCS source)
        {
            return Context.TargetMainManager.DeclarationDUCSManager.GetCodeDUCSByPK(source.InstanceId);
        }

        protected override ICodeDUCS RechercheBySK(ICodeDUCS source)
        {
            // Code alone identifies the target object, matching what CopieSK copies and RenameSK
            // rewrites.
            return Context.TargetMainManager.DeclarationDUCSManager.GetCodeDUCSBySK(source.Code);
        }

        protected override void RenameSK(ICodeDUCS doublon, bool sage)
        {
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        protected override ICodeDUCS Cree(ICodeDUCS source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            ICodeDUCS cree = New((PaieObject)source);
            return cree;
        }

        protected override IEnumerable<ICodeDUCS> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationDUCSManager.GetAllCodeDUCSs();
        }
    }
}
