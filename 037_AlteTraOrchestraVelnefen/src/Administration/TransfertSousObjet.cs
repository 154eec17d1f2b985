/*
 * Restricts the objects to transfer to the sub-objects whose parent guid appears in the parent
 * list. Subclasses supply that list along with the full sub-object list and the parent accessor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    private abstract class TransfertSousObjet<TObject> : TransfertObjet<TObject> where TObject : IPaieTransactable
    {
      #region Méthodes abstraites

      protected abstract List<Guid> GetListeParents(
                                 AlteTra.Model.Main.IPaieMainManager mainManager);
      protected abstract IEnumerable<TObject> GetListeSousObjets(
                                 AlteTra.Model.Main.IPaieMainManager mainManager);
      protected abstract Guid GetGuidParent(TObject sousObjet);
      #endregion

      protected override IEnumerable<TObject> GetListeObjets(AlteTra.Model.Main.IPaieMainManager mainManager)
      {
        List<Guid> parents = GetListeParents(mainManager);

        List<TObject> soussObjets = new List<TObject>();
        foreach (TObject sousObjet in GetListeSousObjets(mainManager))
        {
          // With parents {P1}, a sub-object pointing at P1 is kept and one pointing at P2 is
          // dropped; an empty parent list yields an empty result.
          if (parents.Contains(GetGuidParent(sousObjet)))
          {
            soussObjets.Add(sousObjet);
          }
        }
        return soussObjets;
      }
    }
  }
}
