/*
 * Base for keys of the evaluation result cache; two keys are equal when their parameter arrays
 * match element by element.
 */
using System;
namespace Valdera.Script.Expressions
{
    internal abstract class CacheKey
    {
        private readonly object[] _paramValues;
        protected CacheKey(object[] paramValues)
        {
            _paramValues = paramValues;
        }
        public override int GetHashCode()
        {
            // Sums the hashes of non-null values, so the hash ignores order: (1L, null) and (null,
            // 1L) both hash to 1, yet Equals still tells them apart.
            var hashCode = 0;
            if (_paramValues != null)
            {
                foreach (var obj in _paramValues)
                {
                    if (obj != null)
                        hashCode += obj.GetHashCode();
                }
            }
            return hashCode;
        }
        /// <summary>
        /// Null-aware equality: two nulls match, and a null never matches a value.
        /// </summary>
        protected bool AreObjectEquals(object obj1, object obj2)
        {
            if (obj1 == null)
                return obj2 == null;
            return obj1.Equals(obj2);
        }
        public override bool Equals(object obj)
        {
            var cacheKey = obj as CacheKey;
            if (cacheKey == null)
                return false;
            // A null array only equals another null array, and two null arrays compare equal.
            if ((_paramValues == null) != (cacheKey._paramValues == null))
                return false;
            if (_paramValues != null)
            {
                if (_paramValues.Length != cacheKey._paramValues.Length)
                    return false;
                for (var index = 0; index < _paramValues.Length; ++index)
                {
                    if (!AreObjectEquals(_paramValues[index], cacheKey._paramValues[index]))
                        return false;
                }
            }
            return true;
        }
    }
}
