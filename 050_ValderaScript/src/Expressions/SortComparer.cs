/*
 * Orders two elements by a list of sort criteria, trying each criterion in turn until one tells
 * the elements apart.
 */
using System;
using System.Collections.Generic;
using Valdera.Script.Compiler;
namespace Valdera.Script.Expressions
{
    internal class SortComparer<T> : IComparer<T>
    {
        private readonly Expression[] _criterias;
        public SortComparer(Expression[] criterias)
        {
            _criterias = criterias;
        }
        public int Compare(T x, T y)
        {
            // For each comparison, the criterion is evaluated separately for x and for y, each
            // pushed as the scope's element value, so the criterion reads the element from the
            // scope rather than from a context.
            foreach (SortCriteriaExpression c in _criterias)
            {
                IComparable objA;
                using (EvaluationScope.PushElementValue(x))
                    objA = (IComparable)c.Expression.GetValue(null);
                IComparable objB;
                using (EvaluationScope.PushElementValue(y))
                    objB = (IComparable)c.Expression.GetValue(null);
                int result;
                // A null value sorts after a non-null one in ascending order, and two nulls are
                // equal; Descending negates this, which puts nulls first.
                if (objA == null || objB == null)
                    result = objA != null ? -1 : (objB != null ? 1 : 0);
                else
                    result = objA.CompareTo(objB);
                if (result != 0)
                    return c.Direction == SortDirection.Descending ? -result : result;
            }
            return 0;
        }
    }
}
