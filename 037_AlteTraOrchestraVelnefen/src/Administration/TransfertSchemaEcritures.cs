/*
 * Describes ISchemaEcritures objects to the TransfertObjet<TObject> base. All of them are listed
 * from the accounting manager and matched in the destination by instance id or by Code. They are
 * copied with Libelle and Code and renamed on a Code clash. Unlike the other transfers here, it
 * allows insertion only.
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
    private class TransfertSchemaEcritures : TransfertObjet<ISchemaEcritures>
    {
      #region Méthodes heritées
      protected override PaieTransactableModel Model
      {
        get { return PaieModel.Instance.ComptabiliteModel.SchemaEcrituresModel; }
      }

      protected override string LibelleClasse
      {
        get { return "SchemaEcritures"; }
      }

      protected override string LibelleObjet(ISchemaEcritures objet)
      {
        return objet.Code;
      }

      protected override void Copie(ISchemaEcritures source, ISchemaEcritures destination)
      {
        // Libelle is the sole plain field copied; Code goes through CopieSK.
        destination.Libelle = source.Libelle;
      }

      protected override void CopieSK(ISchemaEcritures source, ISchemaEcritures destination)
      {
        destination.Code = source.Code;
      }

      /// <summary>
      /// Recherche l'objet par son identifiant
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override ISchemaEcritures RechercheById(ISchemaEcritures source)
      {
        return DestinationMainManager.ComptabiliteManager.GetSchemaEcrituresByPK(source.InstanceId);
      }

      /// <summary>
      /// Recherche l'objet par sa clé fonctionnelle
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override ISchemaEcritures RechercheBySK(ISchemaEcritures source)
      {
        return DestinationMainManager.ComptabiliteManager.GetSchemaEcrituresBySK(source.Code);
      }

      protected override void RenameSK(ISchemaEcritures doublon, bool sage)
      {
        // Code becomes D plus the current time to the millisecond, after a one-second pause. The
        // old value and the sage flag are not used.
        doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
      }

      /// <summary>
      /// Crée un nouvel objet à partir d'un objet source.
      /// </summary>
      /// <param name="source">L'objet source</param>
      /// <returns>L'objet crée</returns>
      protected override ISchemaEcritures Cree(ISchemaEcritures source)
      {
        // Nothing beyond the source's InstanceId is set here; the object is built in the
        // destination cache.
        ISchemaEcritures destination = New((PaieObject)source);
        return destination;
      }

      protected override TypeActionTransfert ActionTransfert
      {
        get
        {
          // Insert alone, without Update, unlike the account, emploi, journal and event-nature
          // transfers.
          return TypeActionTransfert.Insert;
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

      protected override IEnumerable<ISchemaEcritures> GetListeObjets(IPaieMainManager mainManager)
      {
        // Every schema of the given manager is returned, with no filtering by parent or
        // association.
        return mainManager.ComptabiliteManager.GetAllSchemaEcrituress();
      }
      #endregion
    }
  }
}
