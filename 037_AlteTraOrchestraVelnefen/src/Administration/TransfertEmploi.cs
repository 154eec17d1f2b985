/*
 * Gives the shared TransfertObjet<TObject> base what it needs to move IEmploi objects from one
 * base's infos-globales manager to another's. That is the full list to transfer, destination
 * lookups by instance id and by Code, the copy of Libelle and Code, and a rename of Code on a
 * clash.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.InfosGlobales;
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    private class TransfertEmploi : TransfertObjet<IEmploi>
    {

      #region Méthodes heritées
      protected override PaieTransactableModel Model
      {
        get { return PaieModel.Instance.InfosGlobalesModel.EmploiModel; }
      }

      protected override string LibelleClasse
      {
        get { return "Emploi"; }
      }

      protected override string LibelleObjet(IEmploi objet)
      {
        return objet.Code;
      }

      protected override void Copie(IEmploi source, IEmploi destination)
      {
        // Libelle is the only non-key field copied; Code is handled on its own by CopieSK.
        destination.Libelle = source.Libelle;
      }

      protected override void CopieSK(IEmploi source, IEmploi destination)
      {
        destination.Code = source.Code;
      }

      /// <summary>
      /// Recherche l'objet par son identifiant
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override IEmploi RechercheById(IEmploi source)
      {
        return DestinationMainManager.InfosGlobalesManager.GetEmploiByPK(source.InstanceId);
      }

      /// <summary>
      /// Recherche l'objet par sa clé fonctionnelle
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override IEmploi RechercheBySK(IEmploi source)
      {
        return DestinationMainManager.InfosGlobalesManager.GetEmploiBySK(source.Code);
      }

      protected override void RenameSK(IEmploi doublon, bool sage)
      {
        // The old Code is discarded and replaced by a D plus a millisecond timestamp. The
        // timestamp is taken after a one-second pause so consecutive renames differ.
        doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
      }

      /// <summary>
      /// Crée un nouvel objet à partir d'un objet source.
      /// </summary>
      /// <param name="source">L'objet source</param>
      /// <returns>L'objet crée</returns>
      protected override IEmploi Cree(IEmploi source)
      {
        // No extra field is set at creation, unlike accounts or event natures. The new object
        // carries only the source's InstanceId and is built in the destination cache.
        IEmploi destination = New((PaieObject)source);
        return destination;
      }

      protected override TypeActionTransfert ActionTransfert
      {
        get
        {
          // Both Insert and Update flags are set, whereas TransfertSchemaEcritures allows Insert
          // only.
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

      protected override IEnumerable<IEmploi> GetListeObjets(IPaieMainManager mainManager)
      {
        return mainManager.InfosGlobalesManager.GetAllEmplois();
      }
      #endregion
    }
  }
}
