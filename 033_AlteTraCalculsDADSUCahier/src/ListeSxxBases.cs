/*
 * A serializable list of SxxBase items, with predicate queries that filter by ProfilRubrique
 * (Donnee or Groupe), by Numero, by a null Parent, or by the Source of group items. Queries for
 * many items return a new list from FindAll, and queries for one item return the first match in
 * list order, or null, from Find.
 */
using System;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class ListeSxxBases : List<SxxBase>
    {
        public List<SxxBase> FindAllDonnees() 
        {
            return FindAll(delegate(SxxBase item) 
            { return (item.ProfilRubrique == TypeProfilRubrique.Donnee); }
            );
        }
        
        internal List<SxxBase> FindAllGroupes()
        {
            return FindAll(delegate(SxxBase item)
            { return (item.ProfilRubrique == TypeProfilRubrique.Groupe); }
            );
        }
        
        internal List<SxxBase> FindAllGroupesBySource(SourceDADSU_Cahier source)
        {
            // The && short-circuit means the SxxGroupe cast runs only on items already marked
            // Groupe.
            return FindAll(delegate(SxxBase item)
            { return ((item.ProfilRubrique == TypeProfilRubrique.Groupe) && ((SxxGroupe)item).Source == source); }
            );
        }
        
        public List<SxxBase> FindRacines() 
        {
            return FindAll(delegate(SxxBase item) 
            { return (item.Parent == null); }
            );
        }
        
        public SxxBase FindDonneeByNumero(string numero)
        {
            return Find(delegate(SxxBase item)
            { return ((item.ProfilRubrique == TypeProfilRubrique.Donnee) && item.Numero == numero); }
            );
        }
        
        public SxxBase FindGroupeByNumero(string numero)
        {
            return Find(delegate(SxxBase item)
            { return ((item.ProfilRubrique == TypeProfilRubrique.Groupe) && item.Numero == numero); }
            );
        }
        
        public SxxBase FindByNumero(string numero)
        {
            // The profile is ignored here, so if a Donnee and a Groupe share a number, whichever
            // comes first in the list is returned.
            return Find(delegate(SxxBase item)
            { return (item.Numero == numero); }
            );
        }
        
        public SxxGroupe FindNoeudBySource(SourceDADSU_Cahier source)
        {
            // Casting null is allowed, so this returns null when no group matches.
            return (SxxGroupe) Find(delegate(SxxBase item)
            { return ((item.ProfilRubrique == TypeProfilRubrique.Groupe) && ((SxxGroupe)item).Source == source); }
            );
        }
    }
}
