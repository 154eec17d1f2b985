using System;
using System.Collections.Generic;

namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Représente un collection de document (déclaration ou pièce jointe)</summary>
    public class IjssDocuments : ICollection<IjssDocument>
    {
        internal IjssDocuments (IjssMessage pkm)
        {
            this._pkm = pkm;
            this._list = new List<IjssDocument>();
        }

        /// <summary>Retourne ou définie le document de type déclaration du message SEH</summary>
        public IjssDocument Declaration
        {
            // At most one document is expected to carry IsDeclaration; the first one found is
            // returned.
            get
            {
                int i = 0;
                for (; i < this._list.Count; i++)
                {
                    if (this._list[i].IsDeclaration)
                    {
                        return this._list[i];
                    }
                }
                return null;
            }
            set
            {
                // A new declaration takes the slot of the old one, keeping list order; otherwise
                // it is appended.
                for (int i = 0; i < this._list.Count; i++)
                {
                    if (this._list[i].IsDeclaration)
                    {
                        if (value != null) { value.IsDeclaration = true; }
                        this._replace (value, i);
                        return;
                    }
                }
                // Setting null removes the current declaration through _replace; if there is none,
                // Add(null) would dereference null.
                if (value != null)
                {
                    value.IsDeclaration = true;
                }
                this.Add (value);
            }
        }
        /// <summary>Retourne ou définie le document en index dans le message SEH.</summary>
        public IjssDocument this[int i]
        {
            get { return this._list[i]; }
            set
            {
                // A document whose DocId already appears anywhere in the list is ignored, even at
                // the same index, so assigning a slot its own element does nothing.
                for (int j = 0; j < this._list.Count; j++)
                {
                    if (String.Equals (this._list[j].DocId, value.DocId))
                    {
                        return;
                    }
                }
                this._replace (value, i);
            }
        }
        /// <summary>Retourne ou définie le document dont <see cref="P:IjssDocument.DocId"/> est spécifié dans le message SEH.</summary>
        public IjssDocument this[string name]
        {
            get
            {
                for (int i = 0; i < this._list.Count; i++)
                {
                    if (String.Equals (this._list[i].DocId, name))
                    {
                        return this._list[i];
                    }
                }
                return null;
            }
            // The name argument, not value.DocId, decides whether the item is already present; a
            // new item is always appended.
            set
            {
                for (int i = 0; i < this._list.Count; i++)
                {
                    if (String.Equals (this._list[i].DocId, name))
                    {
                        return;
                    }
                }
                this.Add (value);
            }
        }
        /// <summary>Nombre d'élément dans cet instance en lecture seule.</summary>
        public int Count { get { return this._list.Count; } }
        /// <summary>Libère les documents contenus dans cette instance.</summary>
        public void Clear ()
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                this._list[i]._docs = null;
            }
            this._list.Clear();
        }
        /// <summary>Détermine si l'élément existe dans la collection.</summary>
        public bool Contains (IjssDocument item)
        {
            // Membership is judged by the owner back-reference, not by DocId equality or list
            // search.
            return item._docs == this;
        }
        /// <summary>Transfert le contenue de cet instance vers un tableau indexé dans une plage spécifié.</summary>
        public void CopyTo (IjssDocument[] array, int arrayIndex)
        {
            this._list.CopyTo (array, arrayIndex);
        }
        /// <summary>Récupère l'index du document fournit</summary>
        public int IndexOf (IjssDocument doc)
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                if (this._list[i] == doc) { return i; }
            }
            return -1;
        }
        /// <summary>Supprime le document spécifié</summary>
        public bool Remove (IjssDocument item)
        {
            // The back-reference is cleared so the document can be added to another collection.
            if (item._docs == this)
            {
                this._list.Remove (item);
                item._docs = null;
                return true;
            }
            return false;
        }
        #region Implementation
        /// <summary>
        /// Ownership invariant: every listed document's _docs points to this collection; the
        /// displaced item is detached before the slot is overwritten.
        /// </summary>
        void _replace (IjssDocument item, int i)
        {
            if (item != null)
            {
                // When the item is moved from another collection, or from this one, Remove first
                // shifts indexes, so i is adjusted to keep denoting the same slot.
                if (item._docs != null)
                {
                    int j = this.IndexOf (item);
                    if (j == i) { return; }
                    item._docs.Remove (item);
                    if (j >= 0 && j < i) { i--; }
                }
                item._docs = this;
                this._list[i]._docs = null;
                this._list[i] = item;
            }
            else
            {
                this._list[i]._docs = null;
                this._list[i] = null;
                this._list.RemoveAt (i);
            }
        }
        /// <summary>Ajoute un document dans le message SEH.</summary>
        public void Add (IjssDocument item)
        {
            // A document belongs to at most one collection; adding it detaches it from its
            // previous owner first, so re-adding to the same collection moves it to the end.
            if (item._docs != null)
            {
                item._docs.Remove (item);
            }
            item._docs = this;
            this._list.Add (item);
        }
        #endregion
        /// <summary>Indique si cet instance est en lecture seule, toujours false.</summary>
        public bool IsReadOnly { get { return false; } }
        /// <summary>Renvoi l'énumérateur</summary>
        #region IEnumerable<IjssDocument> Members
        public IEnumerator<IjssDocument> GetEnumerator ()
        {
            return this._list.GetEnumerator();
        }
        #endregion
        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
        {
            return this._list.GetEnumerator();
        }
        #endregion
        /// <summary>Liste des documents en collection</summary>
        List<IjssDocument> _list;
        IjssMessage _pkm;
    }
}
