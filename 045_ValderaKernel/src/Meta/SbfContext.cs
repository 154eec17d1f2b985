/*
 * Carries per-operation state for kernel calls (main manager, transaction scope, evaluation
 * context and a query context) and recycles instances through a small per-thread pool. The static
 * factory methods take an instance from the pool, or allocate one when the pool is empty, and fill
 * it. Dispose clears the instance, marks it read-only and pushes it back onto the pool. The scope
 * is either fixed by SetScope or, while unresolved, looked up from the main manager on each read.
 * A context must be used only between acquisition and Dispose, because Clear and the setters throw
 * while it sits in the pool.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta
{
    public sealed class SbfContext : IDisposable
    {
        /// <summary>
        /// Scope given explicitly; it only takes effect once _scopeResolved is true, and null then
        /// means "no scope".
        /// </summary>
        private UbiTransactionScope _scopeToUse = null;
        private UbiEvaluationContext _expressionContext = null;
        private UbiMainManager _mainManager = null;
        private SbfQueryContext _queryContext = null;
        /// <summary>
        /// True when _queryContext belongs to another owner (see FromQueryContext); Clear then
        /// drops the reference instead of clearing that object.
        /// </summary>
        private bool _queryContextBorrowed = false;
        /// <summary>
        /// Set while the context sits in the pool; Clear and the setters throw when it is true.
        /// </summary>
        private bool _readOnly = false;
        /// <summary>
        /// False means Scope is computed from the main manager on each read; true means _scopeToUse
        /// is returned as is, even when it is null.
        /// </summary>
        private bool _scopeResolved = false;
        private UbiTransactionScope _realCurrentScope = null;

        /// <summary>
        /// Per-thread stack of released contexts. [ThreadStatic] gives each thread its own array,
        /// created lazily in ReleaseContext, so the pool needs no locking.
        /// </summary>
        [ThreadStatic]
        private static SbfContext[] _poolContexts = null;

        /// <summary>
        /// Number of filled slots in this thread's _poolContexts; slots at and above this index are
        /// null.
        /// </summary>
        [ThreadStatic]
        private static byte _poolContextsCurrentSize = 0;

        /// <summary>
        /// Capacity of each thread's pool. A context released when 5 are already pooled is not kept
        /// and is left to the garbage collector.
        /// </summary>
        private readonly int _POOL_CONTEXT_MAXSIZE = 5;

        private SbfContext()
        {
            _mainManager = null;
            _expressionContext = null;
            _scopeToUse = null;
            _queryContext = null;
            _scopeResolved = false;
        }

        private SbfContext(UbiMainManager mainManager, UbiEvaluationContext expressionContext)
        {
            _mainManager = mainManager;
            _expressionContext = expressionContext;
            _scopeToUse = null;
            _queryContext = null;
            _scopeResolved = false;
        }

        private SbfContext(UbiTransactionScope scope, UbiEvaluationContext expressionContext)
        {
            _scopeToUse = scope;
            _scopeResolved = true;            
            _mainManager = (SbfBaseMainManager)scope?.MainManager;
            _expressionContext = expressionContext;
            _queryContext = null;
        }

        internal static SbfContext FromLazyScopeEvaluator()
        {
            return AcquireContext();
        }

        /// <summary>
        /// Builds a fresh, unpooled context around an existing query context and flags it as
        /// borrowed, so Dispose detaches that query context instead of clearing it; the context
        /// itself still enters the pool on Dispose.
        /// </summary>
        internal static SbfContext FromQueryContext(SbfQueryContext queryContext)
        {
            SbfContext ctx = new SbfContext(queryContext.MainManager, null);
            ctx._queryContext = queryContext;
            ctx._queryContextBorrowed = true;

            return ctx;
        }

        /// <summary>
        /// The main manager stays unset, so Scope returns null until a main manager or a scope is
        /// supplied.
        /// </summary>
        public static SbfContext FromExpressionContext(UbiEvaluationContext expressionContext)
        {         
            SbfContext ctx = AcquireContext();
            ctx._expressionContext = expressionContext;

            return ctx;
        }

         
        internal static SbfContext FromSourceContext(SbfContext src)
        {
            return FromSourceContext(src, true);

        }
        /// <summary>
        /// Creates a context from a source context, taking it from the pool when available.
        /// </summary>
        /// <param name="src">The source context. If null, the context is returned empty.</param>
        /// <param name="copyQueryCtx">When true, copies the query context state of the source.</param>
        /// <returns>A context holding the source's state.</returns>
        internal static SbfContext FromSourceContext(SbfContext src, bool copyQueryCtx)
        {
            // Copies the main manager, scope, scope-resolved flag, real current scope and
            // evaluation context. The read-only and borrowed flags are not copied, so the result
            // is writable and owns any query context it ends up with.
            SbfContext ctx = AcquireContext();

            if (src != null)
            {
                ctx._expressionContext = src._expressionContext;
                ctx._realCurrentScope = src._realCurrentScope;
                ctx._mainManager = src._mainManager;

                ctx._scopeToUse = src._scopeToUse;
                ctx._scopeResolved = src._scopeResolved;

                // A pooled instance can still hold the owned query context that Clear kept; it is
                // rebound to the source's main manager before reuse.
                if (ctx._queryContext != null)
                {
                    ctx._queryContext.SetMainManager(src._mainManager);
                }
                
                // Reading QueryContext creates this context's own query context if it has none,
                // then copies the source's state into it.
                if (src._queryContext != null & copyQueryCtx)
                {
                    ctx.QueryContext.CopyFrom(src._queryContext);
                }
            }

            return ctx;
        }

        public static SbfContext FromMainManager(UbiMainManager mainManager)
        {
            // The manager is applied after the pooled instance was cleared, so it becomes this
            // context's main manager and Scope is then looked up from it on each read.
            SbfContext ctx = AcquireContext(mainManager);
            return ctx;
        }

        internal static SbfContext FromMainManager(UbiMainManager mainManager, UbiEvaluationContext expressionContext)
        {
            SbfContext ctx = AcquireContext(mainManager);
            ctx._expressionContext = expressionContext;

            return ctx;
        }

        internal static SbfContext FromScope(UbiTransactionScope scope)
        {
            // SetScope also takes the scope's main manager as this context's main manager when
            // none is set.
            SbfContext ctx = AcquireContext();
            ctx.SetScope(scope);

            return ctx;
        }

        public static SbfContext GetWithoutScope()
        {
            // Marks the scope as resolved to null, so Scope returns null even if a main manager is
            // set later, while CanReturnScope reports true.
            SbfContext ctx = AcquireContext();
            ctx.SetScope(null);

            return ctx;
        }

        internal bool IsReadOnly
        {
            get
            {
                return _readOnly;
            }
        }

        /// <summary>
        /// Created lazily on first read. An owned instance is kept across pool cycles and only
        /// reset by Clear.
        /// </summary>
        public SbfQueryContext QueryContext
        {
            get
            {
                if (_queryContext == null)
                {
                    _queryContext = SbfQueryContext.FromContext(this);
                }

                return _queryContext;
            }
        }

        /// <summary>
        /// True when Scope has a source: an explicit resolution (even to null), a main manager to
        /// look it up from, or a stored scope.
        /// </summary>
        internal bool CanReturnScope
        {
            get
            {
                if (_scopeResolved || _mainManager != null || _scopeToUse != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Example: a context from FromMainManager(m) returns UbiTransactionScope.GetScope(m) on
        /// every read, so it follows whatever that call yields at the time. After SetScope(s) it
        /// returns s regardless of m.
        /// </summary>
        internal UbiTransactionScope Scope
        {
            get
            {
                if (!_scopeResolved)
                {
                    if (_mainManager != null)
                    {
                        return UbiTransactionScope.GetScope(_mainManager);
                    }
                }

                return _scopeToUse;
            }
        }

        internal UbiMainManager MainManager
        { 
            get => _mainManager; 
        }

        internal UbiTransactionScope RealCurrentScope
        {
            get
            {
                return _realCurrentScope;
            }
        }

        /// <summary>
        /// Gets the expression evaluation context.
        /// </summary>
        public UbiEvaluationContext ExpressionContext => _expressionContext;

        private static SbfContext AcquireContext()
        {
            return AcquireContext(null);
        }

        /// <summary>
        /// Pops the most recently released context (LIFO), or allocates a new one when this
        /// thread's pool is empty. The popped slot is nulled so the pool holds no reference to a
        /// context in use. The read-only mark is lifted before SetMainManager, which would
        /// otherwise throw.
        /// </summary>
        private static SbfContext AcquireContext(UbiMainManager mainManager)
        {
            if (_poolContextsCurrentSize == 0)
            {
                return new SbfContext(mainManager, null);
            }

            _poolContextsCurrentSize -= 1;
            SbfContext ctx = _poolContexts[_poolContextsCurrentSize];
            _poolContexts[_poolContextsCurrentSize] = null;
            ctx._readOnly = false;

            if (mainManager != null)
            {
                ctx.SetMainManager(mainManager);
            }

            return ctx;
        }

        /// <summary>
        /// Returns this context to the thread-local pool for reuse.
        /// Resets all state and caches up to _POOL_CONTEXT_MAXSIZE contexts.
        /// </summary>
        /// <remarks>
        /// Called by Dispose().
        /// Each thread maintains its own pool (ThreadStatic).
        /// </remarks>
        private void ReleaseContext()
        {
            // Clear runs before the read-only mark is set because Clear itself throws on read-only
            // contexts. For the same reason, releasing a context that is already in the pool
            // throws.
            Clear();
            _readOnly = true;

            if (_poolContexts == null)
            {
                _poolContexts = new SbfContext[_POOL_CONTEXT_MAXSIZE];
            }
            // When the pool already holds _POOL_CONTEXT_MAXSIZE contexts, this one is not stored.
            if (_poolContextsCurrentSize < _POOL_CONTEXT_MAXSIZE)
            {
                _poolContexts[_poolContextsCurrentSize] = this;
                _poolContextsCurrentSize += 1;
            }
        }

        internal SbfContext Clear()
        {
            if (_readOnly)
            {
                throw new Exception("ReadOnly SbfContext !");
            }

            _mainManager = null;
            _scopeToUse = null;
            _scopeResolved = false;
            _realCurrentScope = null;
            _expressionContext = null;

            // An owned query context object is kept and only reset, so the next user of this pooled
            // context reuses it. A borrowed one is detached and left untouched.
            if (_queryContext != null)
            {
                if (_queryContextBorrowed)
                {
                    _queryContext = null;
                    _queryContextBorrowed = false;
                }
                else
                {
                    _queryContext.Clear();
                }
            }

            return this;
        }

        /// <summary>
        /// A null scope still marks the scope as resolved. A non-null scope supplies the main
        /// manager only if none is set yet; an existing main manager is kept even if it differs
        /// from the scope's.
        /// </summary>
        internal SbfContext SetScope(UbiTransactionScope scope)
        {
            if (_readOnly)
            {
                throw new Exception("ReadOnly SbfContext !");
            }

            _scopeToUse = scope;
            _scopeResolved = true;

            if (scope != null)
            {
                if (_mainManager == null)
                {
                    SetMainManager(scope.MainManager);
                }
            }

            return this;
        }

        internal SbfContext SetRealCurrentScope(UbiTransactionScope scope)
        {
            if (_readOnly)
            {
                throw new Exception("ReadOnly SbfContext !");
            }

            _realCurrentScope = scope;

            return this;
        }

        /// <summary>
        /// The first non-null manager wins. Later calls, and calls with null, leave the field
        /// unchanged and return without the read-only check. An existing query context is rebound
        /// to the new manager.
        /// </summary>
        internal SbfContext SetMainManager(UbiMainManager mainManager)
        {
            if (_mainManager == null)
            {
                if (mainManager != null)
                {
                    if (_readOnly)
                    {
                        throw new Exception("ReadOnly SbfContext !");
                    }

                    _mainManager = mainManager;

                    if (_queryContext != null)
                    {
                        _queryContext.SetMainManager(_mainManager);
                    }
                }
            }

            return this;
        }

        internal SbfContext SetEvaluationContext(UbiEvaluationContext expressionContext)
        {
            if (_readOnly)
            {
                throw new Exception("ReadOnly SbfContext !");
            }

            _expressionContext = expressionContext;

            return this;
        }

        public void Dispose()
        {
            ReleaseContext();
        }

        /// <summary>
        /// The clone is a separate pooled context that also copies the query context state, and it
        /// must be disposed on its own.
        /// </summary>
        internal SbfContext Clone()
        {
            return SbfContext.FromSourceContext(this);
        }

        /// <summary>
        /// After this call, Clear and the setters throw.
        /// </summary>
        internal SbfContext SetReadOnly()
        {
            _readOnly = true;

            return this;
        }
    }
}
