/*
 * Selects, from every association a base holds, those linked on either side to a listed object,
 * and hands them to the TransfertObjet<TObject> transfer as its object list. Subclasses supply the
 * two id lists, the full association list and the two guid accessors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.PlanPaie;
using Valdera.Kernel;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    private abstract class TransfertAssociation<TObject> : TransfertObjet<TObject> where TObject : IPaieTransactable
    {
      #region Méthodes abstraites

      protected abstract List<Guid> GetListeGauche(AlteTra.Model.Main.IPaieMainManager mainManager);
      protected abstract List<Guid> GetListeDroite(AlteTra.Model.Main.IPaieMainManager mainManager);
      protected abstract IEnumerable<TObject> GetListeAssos(AlteTra.Model.Main.IPaieMainManager mainManager);
      protected abstract Guid GetGuidGauche(TObject asso);
      protected abstract Guid GetGuidDroite(TObject asso);
      #endregion

      protected override IEnumerable<TObject> GetListeObjets(AlteTra.Model.Main.IPaieMainManager mainManager)
      {
        List<Guid> gauche = GetListeGauche(mainManager);
        List<Guid> droite = GetListeDroite(mainManager);

        List<TObject> objets = new List<TObject>();
        foreach (TObject asso in GetListeAssos(mainManager))
        {
          // An association is kept if either end matches: with gauche {A} and droite {Y}, (A, X)
          // and (B, Y) are kept and (B, X) is dropped.
          if (droite.Contains(GetGuidDroite(asso)) || gauche.Contains(GetGuidGauche(asso)))
          {
            objets.Add(asso);
          }
        }
        return objets;
      }
    }
  }
}
