/*
 * Base for transfers of child objects that keeps only children whose parent is in a given list.
 * Subclasses supply the parent GUIDs, the candidate children and each child's parent GUID;
 * GetListeObjets filters the candidates against the parents and keeps their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Tansfert d'un sous-objet en vérifiant que le parent existe
    /// </summary>
    /// <typeparam name="TObject"></typeparam>
    internal abstract class TransfertSousObjet<TObject> : TransfertObjet<TObject> where TObject : IPaieTransactable
    {
        /// <summary>
        /// Liste des guids des parents.
        /// </summary>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        protected abstract List<Guid> GetListeParents(IPaieMainManager mainManager);

        /// <inheritdoc />
        protected override IEnumerable<TObject> GetListeObjets(IPaieMainManager mainManager)
        {
            // The parent list is fetched once; List.Contains is a linear scan, so 5 parents and 20
            // children cost up to 100 comparisons.
            var listeParentGuids = GetListeParents(mainManager);
            var resultat = new List<TObject>();
            foreach (var source in GetListeSousObjets(mainManager))
            {
                // A child with no listed parent is dropped without notice; a child that appears
                // twice in the candidates is kept twice.
                if (listeParentGuids.Contains(GetGuidParent(source)))
                {
                    resultat.Add(source);
                }
            }

            return resultat;
        }

        protected abstract IEnumerable<TObject> GetListeSousObjets(IPaieMainManager mainManager);
        protected abstract Guid GetGuidParent(TObject sousObjet);

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="transfertContext"></param>
        internal TransfertSousObjet(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion
    }
}
