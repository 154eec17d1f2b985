/*
 * Describes general accounts to the shared TransfertObjet<TObject> base. They are listed from the
 * accounting manager and matched in the destination by instance id or by Code. They are copied
 * field by field and renamed when their Code clashes. Code is the functional key, so CopieSK and
 * RenameSK handle it apart from the other copied fields.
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
    private class TransfertCompteGeneral : TransfertObjet<ICompteGeneral>
    {
      #region Méthodes heritées
      protected override PaieTransactableModel Model
      {
        get { return PaieModel.Instance.ComptabiliteModel.CompteGeneralModel; }
      }

      protected override string LibelleClasse
      {
        get { return "Compte général"; }
      }

      protected override string LibelleObjet(ICompteGeneral objet)
      {
        return objet.Code;
      }

      protected override void Copie(ICompteGeneral source, ICompteGeneral destination)
      {
        // Only Libelle and Sens are copied here. Code goes through CopieSK, and Collectif and
        // Analytique are set only when Cree builds a new account.
        destination.Libelle = source.Libelle;
        destination.Sens = source.Sens;
      }

      protected override void CopieSK(ICompteGeneral source, ICompteGeneral destination)
      {
        destination.Code = source.Code;
      }

      /// <summary>
      /// Recherche l'objet par son identifiant
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override ICompteGeneral RechercheById(ICompteGeneral source)
      {
        return DestinationMainManager.ComptabiliteManager.GetCompteGeneralByPK(source.InstanceId);
      }

      /// <summary>
      /// Recherche l'objet par sa clé fonctionnelle
      /// </summary>
      /// <param name="source">Nom de l'objet</param>
      /// <returns>L'objet trouvé ou <c>null</c> sinon</returns>
      protected override ICompteGeneral RechercheBySK(ICompteGeneral source)
      {
        return DestinationMainManager.ComptabiliteManager.GetCompteGeneralBySK(source.Code);
      }

      protected override void RenameSK(ICompteGeneral doublon, bool sage)
      {
        // The previous Code is replaced outright by a D followed by the current time down to
        // milliseconds. The helper sleeps one second first, which keeps two renames in a row from
        // producing the same code.
        doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
      }

      /// <summary>
      /// Crée un nouvel objet à partir d'un objet source.
      /// </summary>
      /// <param name="source">L'objet source</param>
      /// <returns>L'objet crée</returns>
      protected override ICompteGeneral Cree(ICompteGeneral source)
      {
        // New builds the object in the destination cache with the source's InstanceId, so both
        // bases share the id. The cast throws InvalidCastException if the source is not a
        // PaieObject.
        ICompteGeneral destination = New((PaieObject)source);
        destination.Collectif = source.Collectif;
        destination.Analytique = source.Analytique;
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

      protected override IEnumerable<ICompteGeneral> GetListeObjets(IPaieMainManager mainManager)
      {
        return mainManager.ComptabiliteManager.GetAllCompteGenerals();
      }
      #endregion
    }
  }
}
