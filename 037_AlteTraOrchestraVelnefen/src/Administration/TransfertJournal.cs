/*
 * Plugs IJournal objects from the ComptabiliteManager into the generic TransfertObjet<TObject>
 * transfer. It reads every journal of the given manager and finds a destination counterpart by
 * instance id or by Code. It copies Libelle and Code, and gives a clashing journal a new timestamp
 * Code.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Comptabilite;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    private class TransfertJournal : TransfertObjet<IJournal>
    {
      #region Méthodes heritées
      protected override PaieTransactableModel Model
      {
        get { return PaieModel.Instance.ComptabiliteModel.JournalModel; }
      }

      protected override string LibelleClasse
      {
        get { return "Journal"; }
      }

      protected override string LibelleObjet(IJournal objet)
      {
        return objet.Code;
      }

      protected override void Copie(IJournal source, IJournal destination)
      {
        // Libelle is the only plain field carried over; the functional key Code is copied
        // separately in CopieSK.
        destination.Libelle = source.Libelle;
      }

      protected override void CopieSK(IJournal source, IJournal destination)
      {
        destination.Code = source.Code;
      }

      /// <summary>
      /// Recherche l'objet par son identifiant
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override IJournal RechercheById(IJournal source)
      {
        return DestinationMainManager.ComptabiliteManager.GetJournalByPK(source.InstanceId);
      }

      /// <summary>
      /// Recherche l'objet par sa clé fonctionnelle
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override IJournal RechercheBySK(IJournal source)
      {
        // Only Code is passed, so this lookup does not depend on instance ids, unlike
        // RechercheById.
        return DestinationMainManager.ComptabiliteManager.GetJournalBySK(source.Code);
      }

      protected override void RenameSK(IJournal doublon, bool sage)
      {
        // Replaces Code with D plus the current time to the millisecond, taken after a one-second
        // sleep. Neither the sage flag nor the old Code affects the result.
        doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
      }

      /// <summary>
      /// Crée un nouvel objet à partir d'un objet source.
      /// </summary>
      /// <param name="source">L'objet source</param>
      /// <returns>L'objet crée</returns>
      protected override IJournal Cree(IJournal source)
      {
        // Only the instance id is taken over at creation; New builds the journal in the
        // destination manager's cache.
        IJournal destination = New((PaieObject)source);
        return destination;
      }

      protected override TypeActionTransfert ActionTransfert
      {
        get
        {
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

      protected override IEnumerable<IJournal> GetListeObjets(IPaieMainManager mainManager)
      {
        return mainManager.ComptabiliteManager.GetAllJournals();
      }
      #endregion
    }
  }
}
