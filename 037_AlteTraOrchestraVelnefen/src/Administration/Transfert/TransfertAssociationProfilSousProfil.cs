/*
 * Transfers profile–subprofile associations into a target database through the TransfertObjet
 * hooks. Source objects are the AssociationsProfilSousProfil of each profile returned by
 * TransfertDonnees.GetListeProfils. The secondary key is the pair of profile id and subprofile id,
 * with one case shared by CopieSK and RechercheBySK: an association on a common-type profile is
 * keyed on the target's own ProfilCommun id instead of the source id. Those two methods must
 * therefore stay in step, or a created row would not be found again. Copie carries the priority
 * and the two type fields.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Main;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
  internal sealed class TransfertAssociationProfilSousProfil : TransfertObjet<IAssociationProfilSousProfil>
  {
    internal TransfertAssociationProfilSousProfil(TransfertContext transfertContext)
      : base(transfertContext)
    {
    }

    protected override PaieTransactableModel Model
    {
      get { return PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel; }
    }

    protected override string LibelleClasse
    {
      get { return "Association Profil - Sous profil"; }
    }

    protected override TypeActionTransfert ActionTransfert
    {
      // The OR combines both actions, so the transfer may insert new associations and also update
      // existing ones.
      get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
    }

    protected override TypeActionDoublon ActionDoublon
    {
      get { return TypeActionDoublon.Delete; }
    }

    protected override string LibelleObjet(IAssociationProfilSousProfil objet)
    {
      // The label mixes the profile Label with the subprofile Code, for example "Standard - SP01".
      return objet.Profil.Label + " - " + objet.SousProfil.Code;
    }

    protected override void Copie(IAssociationProfilSousProfil source, IAssociationProfilSousProfil destination)
    {
        // Only non-key fields are copied here; the profile and subprofile ids are set by CopieSK.
        destination.Priorite = source.Priorite;
        destination.TypeProfil = source.TypeProfil;
        destination.TypeSousProfil = source.TypeSousProfil;
    }

    protected override void CopieSK(IAssociationProfilSousProfil source, IAssociationProfilSousProfil destination)
    {
        // The common profile is matched by its type, not by its id. If the source's common profile
        // has id 5 and the target's ProfilCommun has id 9, the destination gets 9, while any other
        // profile keeps its source id.
        if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
        {
            destination.IdProfil = Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId;
        }
        else
        {
            destination.IdProfil = source.IdProfil;
        }
        destination.IdSousProfil = source.IdSousProfil;
    }

    protected override string ConvertFK(IAssociationProfilSousProfil source, string propertyName)
    {
        // Profile and subprofile ids are rendered as their Label values, and any other property
        // goes to the base conversion.
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel.IdProfilProperty.Name == propertyName)
        {
          return source.Profil.Label;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel.IdSousProfilProperty.Name == propertyName)
        {
          return source.SousProfil.Label;
        }

        return base.ConvertFK(source, propertyName);

    }

    protected override IAssociationProfilSousProfil RechercheById(IAssociationProfilSousProfil source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilSousProfilByPK(source.InstanceId);
    }

    protected override IAssociationProfilSousProfil RechercheBySK(IAssociationProfilSousProfil source)
    {
      // The lookup uses the same profile id as CopieSK, mapping the common profile to the target's.
      var idProfil = source.Profil.TypeProfil == TypeProfilEnum.Commun
        ? Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId
        : source.IdProfil;
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilSousProfilBySK(idProfil, source.IdSousProfil);
    }

    protected override void RenameSK(IAssociationProfilSousProfil doublon, bool sage)
    {

    }

    protected override IAssociationProfilSousProfil Cree(IAssociationProfilSousProfil source)
    {
      // The cast requires the source to derive from PaieObject; otherwise InvalidCastException is
      // thrown.
      IAssociationProfilSousProfil copie = New((PaieObject)source);

      return copie;
    }

    protected override IEnumerable<IAssociationProfilSousProfil> GetListeObjets(IPaieMainManager mainManager)
    {
      // The list holds one entry per association of each listed profile, in profile order, and is
      // empty when there are no profiles.
      List<IAssociationProfilSousProfil> associationProfilSousProfils = new List<IAssociationProfilSousProfil>();

      foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
      {
        associationProfilSousProfils.AddRange(profil.AssociationsProfilSousProfil);
      }

      return associationProfilSousProfils;
    }
  }
}
