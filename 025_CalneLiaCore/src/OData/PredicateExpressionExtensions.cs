using System;
using System.Linq.Expressions;

namespace CalneLia.Core.OData
{
    public static class PredicateExpressionExtensions
    {
        //
        // Summary:
        //     Extends the Predicate to include an adaptor for Odata filters, returns the generated
        //     filter.
        public static string ToODataFilter<T>(this Expression<Func<T, bool>> expression)
        {
            var converter = new ODataFilterTranslator();
            return converter.Translate(expression);
        }
    }
}
