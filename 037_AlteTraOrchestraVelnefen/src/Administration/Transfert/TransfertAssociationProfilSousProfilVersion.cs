/*
 * Transfers the dated versions of profile–subprofile associations into a target database through
 * TransfertObjet. GetListeObjets flattens every version under every association of each profile
 * from TransfertDonnees.GetListeProfils. In the target, a version is found by primary key or by a
 * secondary key of association id, starting plan update id and start date, which CopieSK copies
 * unchanged. Copie adds the end update id and the end date. No common-profile remapping happens
 * here, because the key refers to the association id directly rather than to a profile id.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Main;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
  internal sealed class TransfertAssociationProfilSousProfilVersion : TransfertObjet<IAssociationProfilSousProfilVersion>
  {
    internal TransfertAssociationProfilSousProfilVersion(TransfertContext transfertContext)
      : base(transfertContext)
    {
    }

    protected override PaieTransactableModel Model
    {
      get { return PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel; }
    }

    protected override string LibelleClasse
    {
      get { return "AssociationProfilSousProfil - Plan paie"; }
    }

    protected override TypeActionTransfert ActionTransfert
    {
      // Insert and Update are OR-ed together, so missing versions are created and versions already
      // present are updated.
      get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
    }

    protected override TypeActionDoublon ActionDoublon
    {
      get { return TypeActionDoublon.Delete; }
    }

    protected override string LibelleObjet(IAssociationProfilSousProfilVersion objet)
    {
      // The label is built from the parent association's codes and the starting update label, for
      // example "P1 - SP01 - M1".
      return objet.AssociationProfilSousProfil.CodeProfil + " - " + objet.AssociationProfilSousProfil.CodeSousProfil + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
    }

    protected override void Copie(IAssociationProfilSousProfilVersion source, IAssociationProfilSousProfilVersion destination)
    {
        // Only the closing bound is copied on update, because the opening bound is part of the
        // secondary key.
        destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
        destination.DateFin = source.DateFin;
    }

    protected override void CopieSK(IAssociationProfilSousProfilVersion source, IAssociationProfilSousProfilVersion destination)
    {
        // These are the same three values that RechercheBySK passes to
        // GetAssociationProfilSousProfilVersionBySK, so a newly created copy is located again by
        // that lookup.
        destination.IdAssociationProfilSousProfil = source.IdAssociationProfilSousProfil;
        destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
        destination.DateDebut = source.DateDebut;
    }

    protected override string ConvertFK(IAssociationProfilSousProfilVersion source, string propertyName)
    {
        // Property names come from the shared model. The association id is rendered as
        // "CodeProfil/CodeSousProfil" (for example "P1/SP01"), each plan update id is rendered as
        // its Libelle, and anything else goes to the base.
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel.IdAssociationProfilSousProfilProperty.Name == propertyName)
        {
          return source.AssociationProfilSousProfil.CodeProfil + "/" + source.AssociationProfilSousProfil.CodeSousProfil;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
        {
          return source.MiseAJourPlanPaieDebut.Libelle;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
        {
          return source.MiseAJourPlanPaieFin.Libelle;
        }
        return base.ConvertFK(source, propertyName);

    }

    protected override IAssociationProfilSousProfilVersion RechercheById(IAssociationProfilSousProfilVersion source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilSousProfilVersionByPK(source.InstanceId);
    }

    protected override IAssociationProfilSousProfilVersion RechercheBySK(IAssociationProfilSousProfilVersion source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilSousProfilVersionBySK(source.IdAssociationProfilSousProfil, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
    }

    protected override void RenameSK(IAssociationProfilSousProfilVersion doublon, bool sage)
    {
      
    }

    protected override IAssociationProfilSousProfilVersion Cree(IAssociationProfilSousProfilVersion source)
    {
      // The cast requires the source to derive from PaieObject; otherwise InvalidCastException is
      // thrown.
      IAssociationProfilSousProfilVersion copie = New((PaieObject)source);

      return copie;
    }

    protected override IEnumerable<IAssociationProfilSousProfilVersion> GetListeObjets(IPaieMainManager mainManager)
    {
      // Versions are collected in profile order, then association order, and an empty profile list
      // yields an empty result.
      List<IAssociationProfilSousProfilVersion> associationProfilSousProfilVersions = new List<IAssociationProfilSousProfilVersion>();

      foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
      {
        foreach (IAssociationProfilSousProfil associationProfilSousProfil in profil.AssociationsProfilSousProfil)
        {
          associationProfilSousProfilVersions.AddRange(associationProfilSousProfil.Versions);
        }
      }

      return associationProfilSousProfilVersions;
    }
  }
}
