/*
 * Transfers profile–variable associations into a target database through the TransfertObjet hooks.
 * GetListeObjets collects the AssociationsProfilVariable of each profile given by
 * TransfertDonnees.GetListeProfils. The secondary key is profile id plus variable id. CopieSK and
 * RechercheBySK both replace the id of a common-type profile with the target's ProfilCommun id, so
 * a lookup finds what a creation wrote. Copie carries only TypeProfil.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Main;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
  internal sealed class TransfertAssociationProfilVariable : TransfertObjet<IAssociationProfilVariable>
  {
    internal TransfertAssociationProfilVariable(TransfertContext transfertContext)
      : base(transfertContext)
    {
    }

    protected override PaieTransactableModel Model
    {
      get { return PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel; }
    }

    protected override string LibelleClasse
    {
      get { return "Association Profil - Variable"; }
    }

    protected override TypeActionTransfert ActionTransfert
    {
      // The OR of both flags allows the transfer to insert new associations and to update existing
      // ones.
      get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
    }

    protected override TypeActionDoublon ActionDoublon
    {
      get { return TypeActionDoublon.Delete; }
    }

    protected override string LibelleObjet(IAssociationProfilVariable objet)
    {
      // The label joins the profile Label to the variable Alias, for example "Standard - SALBASE".
      return objet.Profil.Label + " - " + objet.Variable.Alias;
    }

    protected override void Copie(IAssociationProfilVariable source, IAssociationProfilVariable destination)
    {
        // TypeProfil is the only non-key field copied on update.
        destination.TypeProfil = source.TypeProfil;
    }

    protected override void CopieSK(IAssociationProfilVariable source, IAssociationProfilVariable destination)
    {
        // For example, a common profile with source id 5 and a target ProfilCommun with id 9 gives
        // IdProfil 9, while other profiles keep their own id.
        if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
        {
            destination.IdProfil = Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId;
        }
        else
        {
            destination.IdProfil = source.IdProfil;
        }
        destination.IdVariable = source.IdVariable;
    }

    protected override string ConvertFK(IAssociationProfilVariable source, string propertyName)
    {
        // Ids are shown as the profile Label and the variable Alias, matching LibelleObjet, and
        // other properties go to the base conversion.
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel.IdProfilProperty.Name == propertyName)
        {
          return source.Profil.Label;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel.IdVariableProperty.Name == propertyName)
        {
          return source.Variable.Alias;
        }

        return base.ConvertFK(source, propertyName);

    }

    protected override IAssociationProfilVariable RechercheById(IAssociationProfilVariable source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilVariableByPK(source.InstanceId);
    }

    protected override IAssociationProfilVariable RechercheBySK(IAssociationProfilVariable source)
    {
      // The common profile is searched under the target's common profile id, as set by CopieSK.
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilVariableBySK(
        source.Profil.TypeProfil == TypeProfilEnum.Commun ? Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId : source.IdProfil,
        source.IdVariable);
    }

    protected override void RenameSK(IAssociationProfilVariable doublon, bool sage)
    {

    }

    protected override IAssociationProfilVariable Cree(IAssociationProfilVariable source)
    {
      // The cast requires the source to derive from PaieObject; otherwise InvalidCastException is
      // thrown.
      IAssociationProfilVariable copie = New((PaieObject)source);

      return copie;
    }

    protected override IEnumerable<IAssociationProfilVariable> GetListeObjets(IPaieMainManager mainManager)
    {
      // There is one entry per association of each profile, in profile order, and the list is
      // empty when no profiles are returned.
      List<IAssociationProfilVariable> associationProfilVariables = new List<IAssociationProfilVariable>();

      foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
      {
        associationProfilVariables.AddRange(profil.AssociationsProfilVariable);
      }

      return associationProfilVariables;
    }
  }
}
