/*
 * Turns each row of a SQL result set into an object built by the factory, using the cache and
 * dialect given at construction. MoveNext closes the result set once rows run out, and Dispose
 * releases it if iteration stops early.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql
{
    ///<summary>
    /// Sql iterator class
    ///</summary>
    // It computes its addresses (i.e. object references) from the result-set.
    public sealed class UbiSqlIterator : UbiIterator, IDisposable
    {
        private readonly UbiCache _cache;
        private readonly SbfSqlDialect _dialect;
        private readonly UbiBaseObject.Factory _factory;
        public UbiSqlResultSet Rs { get; private set; }

        internal UbiSqlIterator(SbfSqlDialect dialect, UbiCache cache, UbiBaseObject.Factory factory, UbiSqlResultSet rs)
        {
            _dialect = dialect;
            _cache = cache;
            _factory = factory;
            Rs = rs;
        }

        public override bool MoveNext()
        {
            bool existsNextTuple = Rs.MoveNext();
            if (!existsNextTuple)
            {
                // Closing on the last row frees the reader without waiting for Dispose; nulling Rs
                // lets Dispose skip it.
                Rs.Close();
                Rs = null;
            }
            return existsNextTuple;
        }

        public override object Current
        {
            // Each read builds a new instance from the current row, so read it once per row.
            get { return _factory.NewInstance(_cache, _dialect, Rs); }
        }

        public override void Reset()
        {
            throw new UbiException("Reset not supported on SQL readers");
        }

        public void Dispose()
        {
            if (Rs != null)
            {
                Rs.Dispose();
                Rs = null;
            }
        }
    }
}
