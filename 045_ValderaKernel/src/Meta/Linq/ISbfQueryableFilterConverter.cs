/*
 * Converts LINQ expression nodes into UbiExpression nodes resolved against a factory, with helpers
 * for evaluating a node to a value and for looking up a property by name.
 */
using System.Linq.Expressions;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta.Linq
{
	public interface ISbfQueryableFilterConverter
	{
		/// <summary>
		/// The allTranslate out flag tells the caller whether the whole predicate was converted.
		/// </summary>
		UbiExpression CreatePredicateExpression(Expression node, UbiBaseObject.Factory mainFactory, out bool allTranslate);
		UbiExpression CreateExpression(Expression node, UbiBaseObject.Factory mainFactory);
		UbiExpression CreateMemberExpression(MemberExpression exp, UbiBaseObject.Factory mainFactory);
		bool Eval(Expression exp, UbiBaseObject.Factory mainFactory, out object result);
		UbiProperty GetProperty(string name, UbiBaseObject.Factory factory);
	}
}
