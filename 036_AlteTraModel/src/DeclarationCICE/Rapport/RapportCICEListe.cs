/*
 * A serializable BindingList of report items that adds search, sorting and bulk-add helpers.
 * Searches walk the items in list order and treat a null predicate as matching nothing. Sort
 * rebuilds the contents in sorted order while holding back per-item change events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEListe<T> : BindingList<T> where T : RapportCICEBase
    {
        public RapportCICEListe()
        {
        }

        /// <summary>
        /// Items are added one by one through AddRange, so each element of liste must be a T.
        /// </summary>
        public RapportCICEListe(IEnumerable liste)
        {
            AddRange(liste);
        }

        /// <summary>
        /// Returns a new list holding the same item references in their original order; it is empty
        /// when match is null or nothing matches.
        /// </summary>
        public RapportCICEListe<T> FindAll(Predicate<T> match)
        {
            RapportCICEListe<T> result = new RapportCICEListe<T>();
            foreach (T item in this)
            {
                if (match != null && match(item))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Stops at the first match; returns null when nothing matches or match is null.
        /// </summary>
        public T Find(Predicate<T> match)
        {
            foreach (T item in this)
            {
                if (match != null && match(item))
                {
                    return item;
                }
            }
            return default(T);
        }

        public bool Exist(T value)
        {
            foreach (T item in this)
            {
                if (item == value)
                {
                    return true;
                }
            }
            return false;
        }

        public int IndexOf(Predicate<T> match)
        {
            for (int i = 0; i < Count; i++)
            {
                if (match != null && match(this[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sorts a copy, then empties and refills this list; when comp is null, List&lt;T&gt;.Sort
        /// uses its default comparer.
        /// </summary>
        public void Sort(Comparison<T> comp)
        {
            List<T> liste = new List<T>(this);
            if (comp != null)
            {
                liste.Sort(comp);
            }
            else
            {
                liste.Sort();
            }
            // The caller's event setting is saved so it is restored even if refilling throws, and
            // ResetBindings then tells bound views to reload once.
            bool raiseListChangedEvents = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                AddRange(liste);
            }
            finally
            {
                RaiseListChangedEvents = raiseListChangedEvents;
                ResetBindings();
            }
        }

        public void Sort()
        {
            Sort(null);
        }

        public void AddRange(IEnumerable liste)
        {
            foreach (T item in liste)
            {
                Add(item);
            }
        }
    }
}
