/*
 * Supplies the TransfertObjet<TObject> base with the planning manager's INatureEvenement objects
 * and how to treat them. Destination lookups go by instance id and by Code, and Code clashes are
 * solved by renaming. Copie sets only Libelle and CodeMotifAbsenceDADSU, while a larger set of
 * fields is written only when Cree builds a new object.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    private class TransfertNatureEvenement : TransfertObjet<INatureEvenement>
    {
      #region Méthodes heritées
      protected override PaieTransactableModel Model
      {
        get { return PaieModel.Instance.PlanningsModel.NatureEvenementModel; }
      }

      protected override string LibelleClasse
      {
        get { return "Nature d'évènement"; }
      }

      protected override string LibelleObjet(INatureEvenement objet)
      {
        return objet.Code;
      }

      protected override void Copie(INatureEvenement source, INatureEvenement destination)
      {
        destination.Libelle = source.Libelle;
        // Only these two fields are copied. Couleur, DecalageConges, the Valorisee fields,
        // TypeValorisationJours and Utilisee are set only in Cree.
        destination.CodeMotifAbsenceDADSU = source.CodeMotifAbsenceDADSU;
      }

      protected override void CopieSK(INatureEvenement source, INatureEvenement destination)
      {
        destination.Code = source.Code;
      }

      /// <summary>
      /// Recherche l'objet par son identifiant
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override INatureEvenement RechercheById(INatureEvenement source)
      {
        return DestinationMainManager.PlanningsManager.GetNatureEvenementByPK(source.InstanceId);
      }

      /// <summary>
      /// Recherche l'objet par sa clé fonctionnelle
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override INatureEvenement RechercheBySK(INatureEvenement source)
      {
        return DestinationMainManager.PlanningsManager.GetNatureEvenementBySK(source.Code);
      }

      protected override void RenameSK(INatureEvenement doublon, bool sage)
      {
        // The new Code is a D followed by a yMMddhhmmssfff timestamp of the current time, taken
        // after a one-second sleep. Nothing of the old Code is kept.
        doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
      }

      /// <summary>
      /// Crée un nouvel objet à partir d'un objet source.
      /// </summary>
      /// <param name="source">L'objet source</param>
      /// <returns>L'objet crée</returns>
      protected override INatureEvenement Cree(INatureEvenement source)
      {
        // New reuses the source's InstanceId in the destination cache. The seven fields below are
        // copied only in this method, not in Copie.
        INatureEvenement destination = New((PaieObject)source);
        destination.Couleur = source.Couleur;
        destination.DecalageConges = source.DecalageConges;
        destination.TypeValorisationJours = source.TypeValorisationJours;
        destination.Utilisee = source.Utilisee;
        destination.ValoriseeHeure = source.ValoriseeHeure;
        destination.ValoriseeJour = source.ValoriseeJour;
        destination.ValoriseeMontant = source.ValoriseeMontant;
        return destination;
      }

      protected override TypeActionTransfert ActionTransfert
      {
        get
        {
          // Both insertion and update are allowed, as for accounts, emplois and journals; among
          // these transfers only TransfertSchemaEcritures restricts to Insert.
          return TypeActionTransfert.Insert | TypeActionTransfert.Update;
        }
      }

      protected override TypeActionDoublon ActionDoublon
      {
        get
        {
          return
              TypeActionDoublon.Rename;
        }
      }

      protected override IEnumerable<INatureEvenement> GetListeObjets(IPaieMainManager mainManager)
      {
        return mainManager.PlanningsManager.GetAllNaturesEvenement();
      }
      #endregion
    }
  }
}
