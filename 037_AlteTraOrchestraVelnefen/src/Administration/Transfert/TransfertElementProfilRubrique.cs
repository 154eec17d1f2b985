/*
 * Copies the elements linking a profile to a rubrique by overriding the TransfertObjet hooks for
 * IElementProfilRub. Elements are collected from every profile TransfertDonnees returns. They are
 * matched in the target either by InstanceId or by profile and rubrique ids, and duplicates are
 * set to Delete. A common profile gets special handling: CopieSK and RechercheBySK both replace
 * its id with the id of the target's ProfilCommun. The two methods must apply the same rule, or a
 * search would miss elements that were just written.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertElementProfilRubrique : TransfertObjet<IElementProfilRub>
    {
        internal TransfertElementProfilRubrique(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.ElementProfilRubModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Elément Profil - Rubrique"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Both insert and update flags are set for this type.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // With Delete as the duplicate action, RenameSK below has nothing to do.
            get { return TypeActionDoublon.Delete; }
        }

        #endregion

        #region Méthodes redéfinies

        protected override string LibelleObjet(IElementProfilRub objet)
        {
            // Joins the profile Label and the rubrique Code, so "Standard" and "R10" give
            // "Standard - R10".
            return objet.Profil.Label + " - " + objet.Rubrique.Code;
        }

        protected override void Copie(IElementProfilRub source, IElementProfilRub destination)
        {
            // Copies the amounts, rates, base, regularisation date, Libelle and TypeProfil. The
            // profile and rubrique ids are set only in CopieSK.
            destination.Assiette = source.Assiette;
            destination.Base = source.Base;
            destination.DateRegularisation = source.DateRegularisation;
            destination.Libelle = source.Libelle;
            destination.MontantPatronal = source.MontantPatronal;
            destination.MontantSalarial = source.MontantSalarial;
            destination.TauxPatronal = source.TauxPatronal;
            destination.TauxSalarial = source.TauxSalarial;
            destination.TypeProfil = source.TypeProfil;
        }

        protected override void CopieSK(IElementProfilRub source, IElementProfilRub destination)
        {
            // For a common source profile, the target's ProfilCommun id is used instead. If the
            // source common profile has id 5 and the target one has id 12, the destination gets
            // 12. Any other profile keeps its source IdProfil.
            if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
                destination.IdProfil = Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId;
            else
                destination.IdProfil = source.IdProfil;
            destination.IdRubrique = source.IdRubrique;
        }

        protected override string ConvertFK(IElementProfilRub source, string propertyName)
        {
            // IdProfil is shown as the profile Label and IdRubrique as the rubrique Code. Any
            // other property name goes to the base class.
            if (PaieModel.Instance.PlanPaieModel.ElementProfilRubModel.IdProfilProperty.Name == propertyName)
                return source.Profil.Label;
            else if (PaieModel.Instance.PlanPaieModel.ElementProfilRubModel.IdRubriqueProperty.Name == propertyName)
                return source.Rubrique.Code;
            return base.ConvertFK(source, propertyName);
        }

        protected override IElementProfilRub RechercheById(IElementProfilRub source)
        {
            // Looks up the target element that has the same InstanceId as the source.
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilRubByPK(source.InstanceId);
        }

        /// <summary>
        /// Looks up by the same profile id that CopieSK writes: the target's common profile for a
        /// common one.
        /// </summary>
        protected override IElementProfilRub RechercheBySK(IElementProfilRub source)
        {
            if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
                return Context.TargetMainManager.PlanPaieManager.GetElementProfilRubBySK(Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdRubrique);
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilRubBySK(source.IdProfil, source.IdRubrique);
        }

        protected override void RenameSK(IElementProfilRub doublon, bool sage)
        {
			//Rien à renommer
        }

        protected override IElementProfilRub Cree(IElementProfilRub source)
        {
            // The source is cast to PaieObject to pass it to the inherited New.
            return New((PaieObject)source);
        }

        protected override IEnumerable<IElementProfilRub> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IElementProfilRub> liste = new List<IElementProfilRub>();
            // Puts the ElementsProfilRub of each profile into one flat list. A profile with no
            // elements adds nothing.
            foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
                liste.AddRange(profil.ElementsProfilRub);
            return liste;
        }

        #endregion
    }
}
