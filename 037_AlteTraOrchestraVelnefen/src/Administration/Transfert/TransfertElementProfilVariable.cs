/*
 * Copies the elements linking a profile to a variable by overriding the TransfertObjet hooks for
 * IElementProfilVariable. Elements are collected from the profiles TransfertDonnees returns, and
 * duplicates are set to Delete. CopieSK writes the profile and variable ids, and Copie writes only
 * TypeProfil and Valeur. As with rubrique elements, a common source profile is replaced by the
 * target's ProfilCommun both when the key is written and when it is searched, so the two stay
 * consistent.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertElementProfilVariable : TransfertObjet<IElementProfilVariable>
    {
        internal TransfertElementProfilVariable(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Elément Profil - Variable"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Both insert and update flags are set for this type.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // Delete is the duplicate action, so RenameSK below is empty.
            get { return TypeActionDoublon.Delete; }
        }

        #endregion

        #region Méthodes redéfinies

        protected override string LibelleObjet(IElementProfilVariable objet)
        {
            // Joins the profile Label and the variable Alias, so "Standard" and "V_TAUX" give
            // "Standard - V_TAUX".
            return objet.Profil.Label + " - " + objet.Variable.Alias;
        }

        protected override void Copie(IElementProfilVariable source, IElementProfilVariable destination)
        {
            // Only TypeProfil and Valeur are copied. The profile and variable ids belong to
            // CopieSK.
            destination.TypeProfil = source.TypeProfil;
            destination.Valeur = source.Valeur;
        }

        protected override void CopieSK(IElementProfilVariable source, IElementProfilVariable destination)
        {
            // A common source profile is mapped to the id of the target's ProfilCommun. Any other
            // profile keeps its own IdProfil.
            if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
                destination.IdProfil = Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId;
            else
                destination.IdProfil = source.IdProfil;
            destination.IdVariable = source.IdVariable;
        }

        protected override string ConvertFK(IElementProfilVariable source, string propertyName)
        {
            // IdProfil is shown as the profile Label and IdVariable as the variable Alias. Any
            // other name is handled by the base class.
            if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel.IdProfilProperty.Name == propertyName)
                return source.Profil.Label;
            else if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableModel.IdVariableProperty.Name == propertyName)
                return source.Variable.Alias;
            return base.ConvertFK(source, propertyName);
        }

        protected override IElementProfilVariable RechercheById(IElementProfilVariable source)
        {
            // Looks up the target element that has the same InstanceId as the source.
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilVariableByPK(source.InstanceId);
        }

        protected override IElementProfilVariable RechercheBySK(IElementProfilVariable source)
        {
            // Searches with the same profile id as set in CopieSK: the common profile for an
            // common one.
            if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
                return Context.TargetMainManager.PlanPaieManager.GetElementProfilVariableBySK(Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdVariable);
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilVariableBySK(source.IdProfil, source.IdVariable);
        }

        protected override void RenameSK(IElementProfilVariable doublon, bool sage)
        {
			//Rien à renommer
        }

        protected override IElementProfilVariable Cree(IElementProfilVariable source)
        {
            // The source is cast to PaieObject to pass it to the inherited New.
            return New((PaieObject)source);
        }

        protected override IEnumerable<IElementProfilVariable> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IElementProfilVariable> liste = new List<IElementProfilVariable>();
            // Puts each profile's ElementsProfilVariable into one list. Profiles with no elements
            // add nothing.
            foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
                liste.AddRange(profil.ElementsProfilVariable);
            return liste;
        }

        #endregion
    }
}
