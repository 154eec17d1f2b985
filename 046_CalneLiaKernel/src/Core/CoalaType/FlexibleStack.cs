using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// Pile accessible à n'importe quelle position, avec sauvegarde et restauration de son état.
    /// </summary>
    public sealed class FlexibleStack<T> : IDisposable
    {
        private bool disposed;
        private Stack<T> current = new Stack<T>();
        /// <summary>
        /// Saved stacks, most recent on top; Save and Restore nest last-in, first-out.
        /// </summary>
        private Stack<Stack<T>> backups = new Stack<Stack<T>>();

        public FlexibleStack()
        {
        }

        ~FlexibleStack()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After disposal both fields are null, so any later member call throws
        /// NullReferenceException. The finalizer path only sets the flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (current != null)
                {
                    current.Clear();
                    current = null;
                }

                if (backups != null)
                {
                    foreach (Stack<T> sauvegarde in backups.ToArray())
                    {
                        if (sauvegarde != null)
                        {
                            sauvegarde.Clear();
                        }
                    }
                    backups.Clear();
                    backups = null;
                }
            }

            disposed = true;
        }

        public int Count
        {
            // Count, Push, Peek, Pop and Clear act on the current stack only; saved stacks are
            // untouched.
            get { return current.Count; }
        }

        public void Push(T item)
        {
            current.Push(item);
        }

        public T Peek()
        {
            return current.Peek();
        }

        public T Pop()
        {
            return current.Pop();
        }

        /// <summary>
        /// Sauvegarde la pile courante et repart d'une pile vide.
        /// </summary>
        public void Save()
        {
            // The stack object itself is saved, not a copy; later changes go to the new empty
            // stack.
            backups.Push(current);
            current = new Stack<T>();
        }

        /// <summary>
        /// Rétablit la dernière pile sauvegardée.
        /// </summary>
        public void Restore()
        {
            // The current contents are dropped. Without a matching Save, Pop throws
            // InvalidOperationException.
            current = backups.Pop();
        }

        /// <summary>
        /// Retourne l'élément à la position donnée, comptée depuis le bas de la pile.
        /// </summary>
        public T Get(int n)
        {
            // Position 0 is the bottom; with 5 items, Get(0) reads depth 4.
            int profondeur = current.Count - 1 - n;
            return Peek(profondeur);
        }

        /// <summary>
        /// Retourne l'élément à la profondeur donnée, comptée depuis le haut de la pile.
        /// </summary>
        public T Peek(int depth)
        {
            // Depth 0 is the top. A negative depth makes this capacity throw
            // ArgumentOutOfRangeException; a depth of Count or more makes Pop or Peek throw
            // InvalidOperationException.
            Stack<T> temporaire = new Stack<T>(depth);
            for (int i = 0; i < depth; i++)
            {
                temporaire.Push(current.Pop());
            }

            T resultat = current.Peek();

            // Popping the temporary stack puts the lifted items back in their original order.
            while (temporaire.Count > 0)
            {
                current.Push(temporaire.Pop());
            }

            return resultat;
        }

        public bool IsEmpty()
        {
            return current.Count == 0;
        }

        public void Clear()
        {
            current.Clear();
        }

        /// <summary>
        /// Retire et retourne l'élément à la position donnée, comptée depuis le bas de la pile.
        /// </summary>
        public T Remove(int index)
        {
            Stack<T> temporaire = new Stack<T>();
            // Index runs from 0 to Count - 1, counted from the bottom as in Get.
            int profondeur = current.Count - 1 - index;
            for (int i = 0; i < profondeur; i++)
            {
                temporaire.Push(current.Pop());
            }

            T resultat = current.Pop();

            while (temporaire.Count > 0)
            {
                current.Push(temporaire.Pop());
            }

            return resultat;
        }

        /// <summary>
        /// Insère un élément à la position donnée, comptée depuis le bas de la pile.
        /// </summary>
        public void Insert(int idx, T elem)
        {
            Stack<T> temporaire = new Stack<T>();
            // idx runs from 0 to Count: Count pushes on top, 0 puts elem at the bottom. With 3
            // items, Insert(1, x) lifts 2, so x lands at index 1.
            int profondeur = current.Count - idx;
            for (int i = 0; i < profondeur; i++)
            {
                temporaire.Push(current.Pop());
            }

            current.Push(elem);

            while (temporaire.Count > 0)
            {
                current.Push(temporaire.Pop());
            }
        }
    }
}
