/*
 * Transfers the links between collective-agreement statuses and rubrics into a target database
 * through TransfertObjet, using the InfosGlobales model and manager instead of the payroll plan
 * ones. GetListeObjets gathers AssociationsStatutRubrique from each status returned by
 * GetAllStatutConventionnels on the given manager. The secondary key is status id plus rubric id;
 * CopieSK copies it unchanged and RechercheBySK uses it for the lookup. Copie sets no field.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Main;
using System.Collections.Generic;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
  internal sealed class TransfertAssociationStatutRubrique : TransfertObjet<IAssociationStatutRubrique>
  {
    internal TransfertAssociationStatutRubrique(TransfertContext transfertContext)
      : base(transfertContext)
    {
    }

    protected override PaieTransactableModel Model
    {
      get { return PaieModel.Instance.InfosGlobalesModel.AssociationStatutRubriqueModel; }
    }

    protected override string LibelleClasse
    {
      get { return "Association Statut - Rubrique"; }
    }

    protected override TypeActionTransfert ActionTransfert
    {
      // Insert and Update are OR-ed, so absent links are created and present ones are updated.
      get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
    }

    protected override TypeActionDoublon ActionDoublon
    {
      get { return TypeActionDoublon.Delete; }
    }

    protected override string LibelleObjet(IAssociationStatutRubrique objet)
    {
      // The label is the status Code and the rubric Code, for example "ST1 - R10".
      return objet.StatutConventionnel.Code + " - " + objet.Rubrique.Code;
    }

    protected override void Copie(IAssociationStatutRubrique source, IAssociationStatutRubrique destination)
    {
        
    }

    protected override void CopieSK(IAssociationStatutRubrique source, IAssociationStatutRubrique destination)
    {
        // These two ids form the whole secondary key used by RechercheBySK, with no remapping like
        // the one applied to common profiles.
        destination.IdStatutConventionnel = source.IdStatutConventionnel;
        destination.IdRubrique = source.IdRubrique;
    }

    protected override string ConvertFK(IAssociationStatutRubrique source, string propertyName)
    {
        // Both ids are rendered as Code values, and other properties go to the base conversion.
        if (PaieModel.Instance.InfosGlobalesModel.AssociationStatutRubriqueModel.IdStatutConventionnelProperty.Name == propertyName)
        {
          return source.StatutConventionnel.Code;
        }
        else if (PaieModel.Instance.InfosGlobalesModel.AssociationStatutRubriqueModel.IdRubriqueProperty.Name == propertyName)
        {
          return source.Rubrique.Code;
        }

        return base.ConvertFK(source, propertyName);

    }

    protected override IAssociationStatutRubrique RechercheById(IAssociationStatutRubrique source)
    {
      return Context.TargetMainManager.InfosGlobalesManager.GetAssociationStatutRubriqueByPK(source.InstanceId);
    }

    protected override IAssociationStatutRubrique RechercheBySK(IAssociationStatutRubrique source)
    {
      return Context.TargetMainManager.InfosGlobalesManager.GetAssociationStatutRubriqueBySK(source.IdStatutConventionnel, source.IdRubrique);
    }

    protected override void RenameSK(IAssociationStatutRubrique doublon, bool sage)
    {

    }

    protected override IAssociationStatutRubrique Cree(IAssociationStatutRubrique source)
    {
      // The cast requires the source to derive from PaieObject; otherwise InvalidCastException is
      // thrown.
      IAssociationStatutRubrique copie = New((PaieObject)source);

      return copie;
    }

    protected override IEnumerable<IAssociationStatutRubrique> GetListeObjets(IPaieMainManager mainManager)
    {
      // Each status adds its associations in order, and the list is empty when the manager returns
      // no statuses.
      List<IAssociationStatutRubrique> associationStatutRubriques = new List<IAssociationStatutRubrique>();

      foreach (IStatutConventionnel statutConventionnel in mainManager.InfosGlobalesManager.GetAllStatutConventionnels())
      {
          associationStatutRubriques.AddRange(statutConventionnel.AssociationsStatutRubrique);
      }

      return associationStatutRubriques;
    }
  }
}
