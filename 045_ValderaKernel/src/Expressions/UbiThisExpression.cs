/*
 * Evaluates to the current target object itself; its given domain is both its value domain and its
 * receiver domain, and it formats as "this".
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiThisExpression.
	/// </summary>
	public sealed class UbiThisExpression : UbiExpression {
	    private readonly UbiDomain _domain;
		public UbiThisExpression(UbiDomain domain)
		{
			_domain = domain;
		}
		
		public override UbiDomain Domain
		{
			get {return _domain;}
		}

		public override UbiDomain ThisDomain	{
			get {return _domain;}
		}
		
		protected internal override object GetValue(SbfContext context, object thisObj) {
			return thisObj;
		}
		
		public override string Format(bool exact)		{
			return "this";
		}
	}
}
