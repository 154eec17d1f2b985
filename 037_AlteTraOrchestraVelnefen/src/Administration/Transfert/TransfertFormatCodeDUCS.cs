/*
 * Copies FormatCodeDUCS records by overriding the TransfertObjet hooks. A record is identified by
 * Code: CopieSK writes it, RechercheBySK searches by it, and Copie adds only Libelle. ConvertFK
 * replaces some suffix key names with fixed text. Every format comes from the given manager. A
 * duplicate is renamed, with TransfertDonnees.AddPrefixeDoublon applied to its Code.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDUCS;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertFormatCodeDUCS : TransfertObjet<IFormatCodeDUCS>
    {
        internal TransfertFormatCodeDUCS(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Format Code DUCS"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Both insert and update flags are set for this type.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // Rename is the duplicate action, so RenameSK below changes the Code.
            get { return TypeActionDoublon.Rename; }
        }

        #endregion

        #region Méthodes redéfinies

        protected override string LibelleObjet(IFormatCodeDUCS objet)
        {
            // Joins Code and Libelle, so "F1" and "Montant" give "F1 - Montant".
            return objet.Code + " - " + objet.Libelle;
        }

        protected override void Copie(IFormatCodeDUCS source, IFormatCodeDUCS destination)
        {
            // Libelle is the only non-identifying value copied. Code is handled by CopieSK.
            destination.Libelle = source.Libelle;
        }

        protected override string ConvertFK(IFormatCodeDUCS source, string propertyName)
        {
            // For these suffix keys the method returns fixed text naming the field, not a value
            // read from source. Any other name goes to the base class.
            if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdSuffixeMontantProperty.Name == propertyName)
                return "Suffixe montant";
            else if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdxSuffixeMontant2Index.Name == propertyName)
                return "Suffixe montant 2";
            else if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdSuffixePourcentageCotisationProperty.Name == propertyName)
                return "Pourcentage cotisation";
            else if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdSuffixeQuantite2Property.Name == propertyName)
                return "Quantité 2";
            return base.ConvertFK(source, propertyName);
        }

        protected override void CopieSK(IFormatCodeDUCS source, IFormatCodeDUCS destination)
        {
            // Code is the value RechercheBySK searches by.
            destination.Code = source.Code;
        }

        protected override IFormatCodeDUCS RechercheById(IFormatCodeDUCS source)
        {
            return Context.TargetMainManager.DeclarationDUCSManager.GetFormatCodeDUCSByPK(source.InstanceId);
        }

        protected override IFormatCodeDUCS RechercheBySK(IFormatCodeDUCS source)
        {
            // Searches by Code, the same value CopieSK writes.
            return Context.TargetMainManager.DeclarationDUCSManager.GetFormatCodeDUCSBySK(source.Code);
        }

        protected override void RenameSK(IFormatCodeDUCS doublon, bool sage)
        {
            // The sage flag is passed through to AddPrefixeDoublon along with the current Code.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        protected override IFormatCodeDUCS Cree(IFormatCodeDUCS source)
        {
            // The source is cast to PaieObject to pass it to the inherited New.
            return New((PaieObject)source);
        }

        protected override IEnumerable<IFormatCodeDUCS> GetListeObjets(IPaieMainManager mainManager)
        {
            // Takes every format from the given manager, with no filtering.
            return mainManager.DeclarationDUCSManager.GetAllFormatCodeDUCSs();
        }

        #endregion
    }
}
