namespace Valdera.Script.Compiler
{
    using System.Collections.Generic;
    using Valdera.Script.Expressions;

    /// <summary>
    /// Runtime context for evaluation of a parsed formula expression
    /// </summary>
    public abstract class EvaluationContext
    {
        /// <summary>
        /// Keys compare by function identity plus element-wise argument equality, so a fresh
        /// argument array with equal values finds an earlier result.
        /// </summary>
        private readonly Dictionary<FunctionCacheDef, object> _cachedResults = new Dictionary<FunctionCacheDef, object>();
        private int _cacheQueryCount = 0;
        private int _cacheHitCount = 0;

        /// <summary>
        /// Should be protected - derived classes should inherit same protection level as this class
        /// </summary>
        protected EvaluationContext()
        {
        }

        /// <summary>Get the value of a global variable</summary>
        /// <param name="name">variable name</param>
        /// <returns>value of the variable</returns>
        protected internal abstract object GetGlobalVariableValue(string name);

        /// <summary>Cache the result of a user-defined library function</summary>
        /// <param name="functionDef">function definition</param>
        /// <param name="paramValues">actual values of the parameters passed to the function</param>
        /// <param name="result">result of calling the function</param>
        internal void SetFunctionCachedResult(FunctionDefinition functionDef, object[] paramValues, object result)
        {
            // The array is held by reference, not copied; changing its elements after caching
            // changes the key's hash and can make the entry unreachable.
            var key = new FunctionCacheDef(functionDef, paramValues);
            _cachedResults[key] = result;
        }

        /// <summary>Check for cached result from a user-defined function</summary>
        /// <param name="functionDef">function definition</param>
        /// <param name="paramValues">actual values of the parameters passed to the function</param>
        /// <param name="result">cached result of calling the function</param>
        /// <returns>true if cached result has been found</returns>
        internal bool TryGetFunctionCachedResult(FunctionDefinition functionDef, object[] paramValues, out object result)
        {
            // Every lookup counts as a query, hit or miss, so CacheHitCount never exceeds
            // CacheQueryCount.
            _cacheQueryCount++;
            var key = new FunctionCacheDef(functionDef, paramValues);
            var retVal = _cachedResults.TryGetValue(key, out result);
            if (retVal)
            {
                _cacheHitCount++;
            }

            return retVal;
        }

        /// <summary>
        /// The number of cache queries that have been made against this context.<br />
        /// This is really just a diagnostic to make sure that we're really caching
        /// the right amount.
        /// </summary>
        public int CacheQueryCount => _cacheQueryCount;

        /// <summary>
        /// How many times the cached result was found<br />
        /// This is really just a diagnostic to make sure that we're really caching
        /// the right amount.
        /// </summary>
        public int CacheHitCount => _cacheHitCount;

        /// <summary>
        /// Cache key for one function call: the definition by reference plus the argument values.
        /// </summary>
        private class FunctionCacheDef
        {
            private readonly FunctionDefinition _functionDef;
            private readonly object[]  _paramValues;

            internal FunctionCacheDef(FunctionDefinition functionDef, object[] paramValues)
            {
                _functionDef = functionDef;
                _paramValues = paramValues;
            }

            public override int GetHashCode()
            {
                // Hash uses the definition's own GetHashCode while Equals uses reference identity;
                // the two agree only if FunctionDefinition keeps default reference hashing.
                int hash = _functionDef.GetHashCode();

                if (_paramValues != null)
                {
                    foreach (var param in _paramValues)
                    {
                        // Summing ignores order, so arguments (1, 2) and (2, 1) share a hash;
                        // Equals still tells them apart by position. Null arguments add 0.
                        hash += param?.GetHashCode() ?? 0;
                    }
                }

                return hash;
            }

            public override bool Equals(object obj)
            {
                FunctionCacheDef that = obj as FunctionCacheDef;
                if (that == null)
                    return false;

                if (!ReferenceEquals(_functionDef, that._functionDef))
                    return false;

                // A null array and an empty array are different keys.
                if (_paramValues == null != (that._paramValues == null))
                    return false;

                if (_paramValues != null)
                {
                    if (_paramValues.Length != that._paramValues.Length)
                        return false;

                    for (int i = 0; i < _paramValues.Length; i++)
                    {
                        // object.Equals treats two nulls as equal and otherwise defers to the
                        // argument's Equals, so boxed values such as 3 and 3 match.
                        if (!object.Equals(_paramValues[i], that._paramValues[i]))
                            return false;
                    }
                }

                return true;
            }
        }
    }
}
