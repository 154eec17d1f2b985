/*
 * Caches query results under string keys, comparing keys case-insensitively in the current
 * culture. Each result is stored as an UbiCollectionReference, and Get turns it back into a
 * collection, returned through ShallowCopy. A private doubly linked list keeps insertion order and
 * evicts the oldest entry once SbfCacheConfigContainer.QueryCacheSize is reached. Each node it
 * unlinks is reported to CallbackRemoveNode, which drops the dictionary entry and queues the
 * reference. The dictionary, list and queue change only under one lock, and ReleaseOldColRefs
 * releases queued references after that lock is let go.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    internal class SbfQueryCache
    {
        /// <summary>
        /// Maps a query key to its node in _list, so that lookups and removals by key avoid walking
        /// the list.
        /// </summary>
        private readonly Dictionary<string, ListLink.NodeLink> _dico;
        private readonly ListLink _list;
        private readonly UbiCache _cache;
        private readonly List<UbiCollectionReference> _oldColRefs;

        /// <summary>
        /// Guards _dico, _list and _oldColRefs; every call into _list in this class is made while
        /// it is held.
        /// </summary>
        private readonly UbiLock _resultsSyncLock = new UbiLock();

        internal SbfQueryCache(UbiCache cache)
        {
            _cache = cache;
            _list = new ListLink(this);
            _oldColRefs = new List<UbiCollectionReference>();
            _dico = new Dictionary<string, ListLink.NodeLink>(StringComparer.CurrentCultureIgnoreCase);
        }

        internal IEnumerable<string> Keys
        {
            get { return _dico.Keys; }
        }

        internal UbiCollection Get(string key)
        {
            ListLink.NodeLink refNode = null;
            UbiCollectionReference colRef = null;
            using (new SbfLocker(_resultsSyncLock))
            {
                if (! _dico.TryGetValue(key, out refNode))
                {
                    return null;
                }
                colRef = refNode.Value;
            }
            // The reference is read under the lock; the collection is resolved outside it, so
            // another thread may remove or replace the entry in the meantime.
            UbiCollection col = colRef.GetCollection(true);
            // A detached or unresolvable collection counts as a miss, and its entry is dropped.
            if (col == null || col.IsDetached)
            {
                // La collection a été décrochée du cache. Donc l'instance a été detachée
                // On retire donc la collection du cache
                using (new SbfLocker(_resultsSyncLock))
                {
                    // Clearing Value first means the removal callback neither queues this
                    // reference for release nor finds a Key to remove, so the dictionary entry is
                    // removed by hand below.
                    refNode.Value = null;
                    _list.Remove(refNode);
                    _dico.Remove(key);
                }
                return null;
            }
            return col.ShallowCopy();
        }

        internal void Remove(string key)
        {
            using (new SbfLocker(_resultsSyncLock))
            {
                ListLink.NodeLink refNode = null;
                // Unlinking runs CallbackRemoveNode, which removes the dictionary entry and queues
                // the reference; an unknown key changes nothing.
                if (_dico.TryGetValue(key, out refNode))
                {
                    _list.Remove(refNode);
                }
            }
            ReleaseOldColRefs();
        }

        internal void Set(string key, UbiCollection col)
        {
            UbiCollectionReference colRef = new UbiCollectionReference(_cache, col, key);
            using (new SbfLocker(_resultsSyncLock))
            {
                ListLink.NodeLink refNode = null;
                // Replacing a key first removes its old node, whose callback drops the dictionary
                // entry under the node's key; Dictionary.Add below throws if the key is still
                // present.
                if (_dico.TryGetValue(key, out refNode))
                {
                    _list.Remove(refNode);
                }
                // The list may evict its oldest nodes first: with a size of 3 holding A, B, C,
                // adding D removes A. Get never moves nodes, so eviction follows insertion order,
                // not use.
                refNode = _list.Add(colRef);
                _dico.Add(key, refNode);
            }
            ReleaseOldColRefs();
        }

        internal void Clear()
        {
            using (new SbfLocker(_resultsSyncLock))
            {
                _list.Clear();
            }
            ReleaseOldColRefs();
        }

        /// <summary>
        /// Called from ListLink.Remove under the lock, before the node's Value and links are
        /// cleared. Returns false when Value is null, as in the detached path of Get.
        /// </summary>
        private bool CallbackRemoveNode(ListLink.NodeLink node)
        {
            if (node.Value != null)
            {
                _oldColRefs.Add(node.Value);
            }

            if (node.Key == null)
            {
                return false;
            }

            return _dico.Remove(node.Key);
        }

        /// <summary>
        /// The unlocked count check only avoids taking the lock when nothing is queued; the locked
        /// copy-and-clear hands each reference to exactly one caller, which releases it outside the
        /// lock.
        /// </summary>
        private void ReleaseOldColRefs()
        {
            if (_oldColRefs.Count > 0)
            {
                UbiCollectionReference[] colRefs = null;
                using (new SbfLocker(_resultsSyncLock))
                {
                    if (_oldColRefs.Count > 0)
                    {
                        colRefs = _oldColRefs.ToArray();
                        _oldColRefs.Clear();
                    }
                }
                if (colRefs != null)
                {
                    foreach (UbiCollectionReference r in colRefs)
                    {
                        r.Release();
                    }
                }
            }
        }

        private class ListLink
        {
            internal class NodeLink
            {
                internal NodeLink PrevNode { get; set; }

                internal NodeLink NextNode { get; set; }

                internal UbiCollectionReference Value { get; set; }

                internal string Key
                {
                    get { return Value == null ? null : Value.QueryKey; }
                }

                internal bool HasLink()
                {
                    return PrevNode != null || NextNode != null;
                }

                internal void Remove(ListLink list)
                {
                    if (NextNode != null)
                    {
                        NextNode.PrevNode = PrevNode;
                    }
                    if (PrevNode != null)
                    {
                        PrevNode.NextNode = NextNode;
                    }
                    Value = null;
                    PrevNode = null;
                    NextNode = null;
                }
            }

            private NodeLink _first;
            private NodeLink _last;
            private int _count;

            private readonly SbfQueryCache _requestCache;

            internal ListLink(SbfQueryCache rc)
            {
                _requestCache = rc;
            }

            /// <summary>
            /// A node is in the list if it has a neighbour or is the head, since a lone node has
            /// neither link. Already unlinked nodes are skipped, so the count is not decremented
            /// twice.
            /// </summary>
            internal void Remove(NodeLink node)
            {
                if (node.HasLink() || node == _first)
                {
                    _count--;

                    if (node == _first)
                    {
                        _first = node.NextNode;
                    }
                    if (node == _last)
                    {
                        _last = node.PrevNode;
                    }
                    
                    // Must run before node.Remove, which clears the Value the callback reads.
                    _requestCache.CallbackRemoveNode(node);
                    node.Remove(this);
                }
            }

            /// <summary>
            /// Removing the head each pass sends every node through CallbackRemoveNode, queueing
            /// all references for release.
            /// </summary>
            internal void Clear()
            {
                while (_count > 0)
                {
                    Remove(_first);
                }
            }

            internal NodeLink Add(UbiCollectionReference colRef)
            {
                while (_count >= SbfCacheConfigContainer.QueryCacheSize)
                {
                    Remove(_first);
                }
                NodeLink node = new NodeLink {PrevNode = _last, NextNode = null, Value = colRef};
                if (_count == 0)
                {
                    _first = node;
                }
                else
                {
                    _last.NextNode = node;
                }
                _last = node;
                _count++;
                return node;
            }
        }
    }
}
