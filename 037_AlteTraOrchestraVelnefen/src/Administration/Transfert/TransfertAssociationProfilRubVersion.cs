/*
 * Transfers the dated versions of profile–rubric associations into a target database through the
 * TransfertObjet hooks. GetListeObjets flattens every version of every association of each profile
 * that TransfertDonnees.GetListeProfils returns. Lookups in the target go through
 * Context.TargetMainManager.PlanPaieManager, either by primary key or by a secondary key made of
 * the association id, the starting plan update id and the start date. CopieSK writes exactly those
 * three key fields, and Copie carries only the end-of-validity fields. ConvertFK turns foreign-key
 * ids into readable codes and labels.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Main;
using System.Collections.Generic;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
  internal sealed class TransfertAssociationProfilRubVersion : TransfertObjet<IAssociationProfilRubVersion>
  {
    internal TransfertAssociationProfilRubVersion(TransfertContext transfertContext)
      : base(transfertContext)
    {
    }

    protected override PaieTransactableModel Model
    {
      get { return PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel; }
    }

    protected override string LibelleClasse
    {
      get { return "AssociationProfilRub - Plan paie"; }
    }

    protected override TypeActionTransfert ActionTransfert
    {
      // The two flags are combined with a bitwise OR, so objects missing from the target can be
      // inserted and objects already there can be updated.
      get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
    }

    protected override TypeActionDoublon ActionDoublon
    {
      get { return TypeActionDoublon.Delete; }
    }

    protected override string LibelleObjet(IAssociationProfilRubVersion objet)
    {
      IAssociationProfilRub association = objet.AssociationProfilRub;
      // When the association has no profile the label is empty rather than built from codes. With
      // codes P1 and R10 and a start update labelled M1, the label is "P1 - R10 - M1".
      if (association.Profil != null)
      {
        return association.CodeProfil + " - " + association.CodeRubrique + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
      }
      return string.Empty;
    }

    protected override void Copie(IAssociationProfilRubVersion source, IAssociationProfilRubVersion destination)
    {
        // Only the closing bound is copied here, because the opening bound belongs to the
        // secondary key that CopieSK sets.
        destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
        destination.DateFin = source.DateFin;
    }

    protected override void CopieSK(IAssociationProfilRubVersion source, IAssociationProfilRubVersion destination)
    {
        // These are the three values that RechercheBySK passes to
        // GetAssociationProfilRubVersionBySK, so a copy created with them is found again by that
        // lookup.
        destination.IdAssociationProfilRub = source.IdAssociationProfilRub;
        destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
        destination.DateDebut = source.DateDebut;
    }

    protected override string ConvertFK(IAssociationProfilRubVersion source, string propertyName)
    {
        // Each branch compares against a property name taken from the shared model. The
        // association id becomes "CodeProfil/CodeRubrique" (for example "P1/R10"), and each plan
        // update id becomes its Libelle. Any other property falls through to the base conversion.
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel.IdAssociationProfilRubProperty.Name == propertyName)
        {
          return source.AssociationProfilRub.CodeProfil + "/" + source.AssociationProfilRub.CodeRubrique;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
        {
          return source.MiseAJourPlanPaieDebut.Libelle;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
        {
          return source.MiseAJourPlanPaieFin.Libelle;
        }
        return base.ConvertFK(source, propertyName);

    }

    protected override IAssociationProfilRubVersion RechercheById(IAssociationProfilRubVersion source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilRubVersionByPK(source.InstanceId);
    }

    protected override IAssociationProfilRubVersion RechercheBySK(IAssociationProfilRubVersion source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilRubVersionBySK(source.IdAssociationProfilRub, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
    }

    protected override void RenameSK(IAssociationProfilRubVersion doublon, bool sage)
    {

    }

    protected override IAssociationProfilRubVersion Cree(IAssociationProfilRubVersion source)
    {
      // The cast throws InvalidCastException if the source instance does not derive from
      // PaieObject.
      return New((PaieObject)source);
    }

    protected override IEnumerable<IAssociationProfilRubVersion> GetListeObjets(IPaieMainManager mainManager)
    {
      // Versions are gathered in profile order, then association order. Profiles without
      // associations, and associations without versions, add nothing, and an empty profile list
      // gives an empty result.
      List<IAssociationProfilRubVersion> associationProfilRubVersions = new List<IAssociationProfilRubVersion>();

      foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
      {
        foreach (IAssociationProfilRub associationProfilRub in profil.AssociationsProfilRub)
        {
          associationProfilRubVersions.AddRange(associationProfilRub.Versions);
        }
      }

      return associationProfilRubVersions;
    }
  }
}
