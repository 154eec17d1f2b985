/*
 * Keeps a per-thread stack of runtime scopes used while expressions are evaluated. Each scope
 * supplies either an array of values or the current collection element, and inherits the other
 * from the scope below it. Each scope also holds a cache of function results. Creating a scope
 * makes it the thread's current one and disposing it restores the parent, so scopes must be
 * disposed in reverse order of creation.
 */
using System;
using System.Collections.Generic;
using Valdera.Script.Expressions;
using Valdera.Script.Parser;

namespace Valdera.Script.Compiler
{
    internal class EvaluationScope : IDisposable
    {
        #region Construction
        /// <summary>
        /// ThreadStatic gives each thread its own stack, so concurrent evaluations on different
        /// threads do not see each other's scopes.
        /// </summary>
        [ThreadStatic]
        private static EvaluationScope _currentScope;

        private readonly EvaluationScope _parentScope;
        private readonly Dictionary<CacheKey, object> _cachedFunctionsResult = new Dictionary<CacheKey, object>();

        private readonly object[] _values;

        private EvaluationScope(object[] values)
        {
            _parentScope = _currentScope;
            _currentScope = this;
            _values = values;
            ElementValue = _parentScope?.ElementValue;
        }

        private EvaluationScope(object elementValue)
        {
            _parentScope = _currentScope;
            _currentScope = this;
            _values = _parentScope?._values;
            ElementValue = elementValue;
        }
        #endregion
        internal static EvaluationScope PushValues(object[] values)
        {
            return new EvaluationScope(values);
        }
        /// <summary>
        /// Looks from the innermost scope outward, so a result cached by an enclosing scope is
        /// found too.
        /// </summary>
        internal static bool TryToGetCachedResult(CacheKey cacheKey, out object result)
        {
            if (_currentScope == null)
            {
                result = null;
                return false;
            }
            for (var p = _currentScope; p != null; p = p._parentScope)
            {
                if (p._cachedFunctionsResult.TryGetValue(cacheKey, out result))
                    return true;
            }
            result = null;
            return false;
        }
        internal static void SetCachedResult(CacheKey cacheKey, object result)
        {
            if (_currentScope == null)
                return;
            // Stored only in the innermost scope, so the entry is dropped when that scope is
            // disposed; with no scope at all, nothing is cached.
            _currentScope._cachedFunctionsResult[cacheKey] = result;
        }
        internal static bool HasCurrentScope => _currentScope != null;

        internal static EvaluationScope PushElementValue(object val)
        {
            return new EvaluationScope(val);
        }

        /// <summary>
        /// Walks depth parents from the current scope; depth 0 returns the current scope itself.
        /// </summary>
        internal static EvaluationScope GetScope(int depth)
        {
            var scope = _currentScope;
            ParserHelper.Assert(scope != null);
            for (var i = 0; i < depth; i++)
                ParserHelper.Assert((scope = scope._parentScope) != null);
            return scope;
        }
        internal object GetValue(int index)
        {
            return _values[index];
        }
        internal object ElementValue { get; }
        void IDisposable.Dispose()
        {
            ParserHelper.Assert(_currentScope == this);
            _currentScope = _parentScope;
        }
    }
}
