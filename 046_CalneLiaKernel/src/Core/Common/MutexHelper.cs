using System;
using System.Collections.Generic;
using System.Threading;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    /// Named locks of the process: the text of the object the key function makes names the lock,
    /// so two callers giving the same name run one after the other. A thread may take a lock it
    /// holds again.
    /// </summary>
    public static class MutexHelper
    {
        private static readonly Dictionary<string, object> verrous = new Dictionary<string, object>();

        public static MutexReleaser LockExt(Func<object> cle)
        {
            string nom = cle().ToString();
            object verrou;
            lock (verrous)
            {
                if (!verrous.TryGetValue(nom, out verrou))
                {
                    verrou = new object();
                    verrous[nom] = verrou;
                }
            }
            Monitor.Enter(verrou);
            return new MutexReleaser(verrou);
        }

        /// <summary>
        /// Gives the lock back when disposed.
        /// </summary>
        public sealed class MutexReleaser : IDisposable
        {
            private object verrou;

            internal MutexReleaser(object verrou)
            {
                this.verrou = verrou;
            }

            public void Dispose()
            {
                if (verrou != null)
                {
                    Monitor.Exit(verrou);
                    verrou = null;
                }
            }
        }
    }

    /// <summary>
    /// A value whose text is its content, for naming a lock.
    /// </summary>
    public sealed class ac<T>
    {
        private readonly T valeur;

        public ac(T valeur)
        {
            this.valeur = valeur;
        }

        public override string ToString()
        {
            return Convert.ToString(valeur);
        }
    }
}
