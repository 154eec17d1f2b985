using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Cache pour les groupes et rubriques
    /// </summary>
    public class DSNCacheGroupeRubrique
    {
        /// <summary>
        /// Dictionnaire des rubriques par groupe parent
        /// </summary>
        private Dictionary<Guid, List<IDSNRubrique>> RubriquesParGroupeParent;

        /// <summary>
        /// Dictionnaire des groupes par groupe parent
        /// </summary>
        private Dictionary<Guid, List<IDSNGroupe>> GroupeParGroupeParent;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DSNCacheGroupeRubrique"/>.
        /// </summary>
        public DSNCacheGroupeRubrique()
        {
            // Both maps start empty; a parent with nothing loaded has no key at all, so lookups
            // give null rather than an empty list.
            RubriquesParGroupeParent = new Dictionary<Guid, List<IDSNRubrique>>();
            GroupeParGroupeParent = new Dictionary<Guid, List<IDSNGroupe>>();
        }

        /// <summary>
        /// Charge les rubriques DSN dans le cache
        /// </summary>
        /// <param name="rubriques">Liste de rubriques DSN</param>
        public void LoadRubriques(List<IDSNRubrique> rubriques)
        {
            // Items are appended, never replaced: loading the same list twice stores every item
            // twice under its parent.
            foreach (IDSNRubrique rubrique in rubriques)
            {
                AddRubrique(rubrique.IdGroupeParent, rubrique);
            }
        }

        /// <summary>
        /// Charge les groupes DSN dans le cache
        /// </summary>
        /// <param name="groupes">Liste de groupes DSN</param>
        public void LoadGroupes(List<IDSNGroupe> groupes)
        {
            foreach (IDSNGroupe groupe in groupes)
            {
                AddGroupe(groupe.IdGroupeParent, groupe);
            }
        }

        /// <summary>
        /// Ajoute une rubrique au cache
        /// </summary>
        /// <param name="idGroupeParent">Identifiant du groupe parent de la rubrique</param>
        /// <param name="rubrique">DSN rubrique</param>
        public void AddRubrique(Guid idGroupeParent, IDSNRubrique rubrique)
        {
            // The list for a parent is created on first use, so each parent key maps to one shared
            // list that grows with every later add.
            if (!RubriquesParGroupeParent.ContainsKey(idGroupeParent))
            {
                RubriquesParGroupeParent.Add(idGroupeParent, new List<IDSNRubrique>());
            }

            RubriquesParGroupeParent[idGroupeParent].Add(rubrique);
        }

        /// <summary>
        /// Ajoute un groupe au cache
        /// </summary>
        /// <param name="idGroupeParent">Identifiant du groupe parent du groupe</param>
        /// <param name="groupe">DSN groupe</param>
        public void AddGroupe(Guid idGroupeParent, IDSNGroupe groupe)
        {
            if (!GroupeParGroupeParent.ContainsKey(idGroupeParent))
            {
                GroupeParGroupeParent.Add(idGroupeParent, new List<IDSNGroupe>());
            }

            GroupeParGroupeParent[idGroupeParent].Add(groupe);
        }

        /// <summary>
        /// Retourne les rubriques d'un groupe
        /// </summary>
        /// <param name="idGroupe">Groupe parent</param>
        /// <returns>Rubriques du groupe</returns>
        public List<IDSNRubrique> GetRubriquesByGroupeParent(Guid idGroupe)
        {
            List<IDSNRubrique> retour = null;
            // The stored list itself is returned, so a caller that edits it changes the cache for
            // every later lookup.
            if (this.RubriquesParGroupeParent.TryGetValue(idGroupe, out retour))
            {
                return retour;
            }

            // Null, not an empty list, means no item was ever added under this parent; callers
            // must test for it.
            return null;
        }

        /// <summary>
        /// Retourne les groupes d'un groupe
        /// </summary>
        /// <param name="idGroupe">Groupe parent</param>
        /// <returns>Groupes du groupe</returns>
        public List<IDSNGroupe> GetGroupesByGroupeParent(Guid idGroupe)
        {
            List<IDSNGroupe> retour = null;
            // Same rule as for items: the live list is returned, or null when the parent has no
            // child groups.
            if (this.GroupeParGroupeParent.TryGetValue(idGroupe, out retour))
            {
                return retour;
            }

            return null;
        }

        /// <summary>
        /// Supprime toutes les rubriques et tous les groupes du cache
        /// </summary>
        public void Clear()
        {
            // After Clear both maps are null, so any later Add or Get throws
            // NullReferenceException; the instance cannot be reused after Clear.
            if (this.RubriquesParGroupeParent != null)
            {
                this.RubriquesParGroupeParent.Clear();
                this.RubriquesParGroupeParent = null;
            }

            if (this.GroupeParGroupeParent != null)
            {
                this.GroupeParGroupeParent.Clear();
                this.GroupeParGroupeParent = null;
            }
        }
    }
}
