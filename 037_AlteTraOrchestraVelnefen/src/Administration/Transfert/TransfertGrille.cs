/*
 * Copies Grille records of the plan paie by overriding the TransfertObjet hooks. A grille is
 * identified by Code: CopieSK writes it, RechercheBySK searches by it, and Copie carries Libelle,
 * Valeur, Description and EstFiscal. Every grille comes from the given manager. A duplicate is
 * renamed, with its new Code coming from TransfertDonnees.ChangeValeurDoublon.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertGrille : TransfertObjet<IGrille>
    {
        internal TransfertGrille(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.GrilleModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Grille"; }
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

        protected override string LibelleObjet(IGrille objet)
        {
            // The text shown for a grille is just its Code.
            return objet.Code;
        }

        protected override void Copie(IGrille source, IGrille destination)
        {
            // Copies every value except Code, which is left to CopieSK.
            destination.Libelle = source.Libelle;
            destination.Valeur = source.Valeur;
            destination.Description = source.Description;
            destination.EstFiscal = source.EstFiscal;
        }

        protected override void CopieSK(IGrille source, IGrille destination)
        {
            destination.Code = source.Code;
        }

        protected override IGrille RechercheById(IGrille source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetGrilleByPK(source.InstanceId);
        }

        protected override IGrille RechercheBySK(IGrille source)
        {
            // Searches by Code, the only value CopieSK writes.
            return Context.TargetMainManager.PlanPaieManager.GetGrilleBySK(source.Code);
        }

        protected override void RenameSK(IGrille doublon, bool sage)
        {
            // Unlike the other renaming types, the new Code comes from ChangeValeurDoublon, which
            // receives the whole duplicate and its current code. The sage flag is not used.
            doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
        }

        protected override IGrille Cree(IGrille source)
        {
            // The source is cast to PaieObject to pass it to the inherited New.
            return New((PaieObject)source);
        }

        protected override IEnumerable<IGrille> GetListeObjets(IPaieMainManager mainManager)
        {
            // Takes every grille from the given manager, with no filtering.
            return mainManager.PlanPaieManager.GetAllGrilles();
        }

        #endregion
    }
}
