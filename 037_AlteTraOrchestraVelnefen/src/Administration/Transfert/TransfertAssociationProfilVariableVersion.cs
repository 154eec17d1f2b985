/*
 * Transfers the dated versions of profile–variable associations into a target database through
 * TransfertObjet. GetListeObjets flattens every version of every association of each profile from
 * TransfertDonnees.GetListeProfils. A version is matched in the target by primary key, or by the
 * secondary key of association id, starting plan update id and start date. CopieSK copies that key
 * unchanged, and Copie carries the end update id and end date. Since the key points at the
 * association id, no common-profile remapping is done here.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Main;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
  internal sealed class TransfertAssociationProfilVariableVersion : TransfertObjet<IAssociationProfilVariableVersion>
  {
    internal TransfertAssociationProfilVariableVersion(TransfertContext transfertContext)
      : base(transfertContext)
    {
    }

    protected override PaieTransactableModel Model
    {
      get { return PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel; }
    }

    protected override string LibelleClasse
    {
      get { return "AssociationProfilVariable - Plan paie"; }
    }

    protected override TypeActionTransfert ActionTransfert
    {
      // Combining the two flags with OR lets missing versions be inserted and existing versions be
      // updated.
      get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
    }

    protected override TypeActionDoublon ActionDoublon
    {
      get { return TypeActionDoublon.Delete; }
    }

    protected override string LibelleObjet(IAssociationProfilVariableVersion objet)
    {
      // The label uses the parent association's profile and variable codes plus the starting
      // update label, for example "P1 - SALBASE - M1".
      return objet.AssociationProfilVariable.CodeProfil + " - " + objet.AssociationProfilVariable.CodeVariable + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
    }

    protected override void Copie(IAssociationProfilVariableVersion source, IAssociationProfilVariableVersion destination)
    {
        // Only the closing bound is copied here, because the opening bound is part of the
        // secondary key written by CopieSK.
        destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
        destination.DateFin = source.DateFin;
    }

    protected override void CopieSK(IAssociationProfilVariableVersion source, IAssociationProfilVariableVersion destination)
    {
        // These three fields are exactly the arguments RechercheBySK gives to
        // GetAssociationProfilVariableVersionBySK, so a created copy is found again by that
        // lookup.
        destination.IdAssociationProfilVariable = source.IdAssociationProfilVariable;
        destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
        destination.DateDebut = source.DateDebut;
    }

    protected override string ConvertFK(IAssociationProfilVariableVersion source, string propertyName)
    {
        // Matching uses property names from the shared model. The association id becomes
        // "CodeProfil/CodeVariable" (for example "P1/SALBASE"), each plan update id becomes its
        // Libelle, and other properties reach the base.
        if (PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel.IdAssociationProfilVariableProperty.Name == propertyName)
        {
          return source.AssociationProfilVariable.CodeProfil + "/" + source.AssociationProfilVariable.CodeVariable;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
        {
          return source.MiseAJourPlanPaieDebut.Libelle;
        }
        else if (PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
        {
          return source.MiseAJourPlanPaieFin.Libelle;
        }
        return base.ConvertFK(source, propertyName);

    }

    protected override IAssociationProfilVariableVersion RechercheById(IAssociationProfilVariableVersion source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilVariableVersionByPK(source.InstanceId);
    }

    protected override IAssociationProfilVariableVersion RechercheBySK(IAssociationProfilVariableVersion source)
    {
      return Context.TargetMainManager.PlanPaieManager.GetAssociationProfilVariableVersionBySK(source.IdAssociationProfilVariable, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
    }

    protected override void RenameSK(IAssociationProfilVariableVersion doublon, bool sage)
    {
      
    }

    protected override IAssociationProfilVariableVersion Cree(IAssociationProfilVariableVersion source)
    {
      // The cast requires the source to derive from PaieObject; otherwise InvalidCastException is
      // thrown.
      IAssociationProfilVariableVersion copie = New((PaieObject)source);

      return copie;
    }

    protected override IEnumerable<IAssociationProfilVariableVersion> GetListeObjets(IPaieMainManager mainManager)
    {
      // Versions are gathered in profile order, then association order, and an empty profile list
      // gives an empty result.
      List<IAssociationProfilVariableVersion> associationProfilVariableVersions = new List<IAssociationProfilVariableVersion>();

      foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
      {
        foreach (IAssociationProfilVariable associationProfilVariable in profil.AssociationsProfilVariable)
        {
          associationProfilVariableVersions.AddRange(associationProfilVariable.Versions);
        }
      }

      return associationProfilVariableVersions;
    }
  }
}
