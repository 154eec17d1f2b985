/*
 * Represents an expression that evaluates to null and formats to null. It reports the shared
 * invalid domain as both its result domain and its this-domain, and MakeStatement returns the same
 * instance unchanged.
 */
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	public class UbiInvalidExpression : UbiExpression
	{
		static private readonly UbiInvalidDomain _invalidDomain = new UbiInvalidDomain ();

		public override UbiExpression MakeStatement()
		{
			return this;
		}

		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			return null;
		}

		public override string Format(bool exact)
		{
			return null;
		}

		public override UbiDomain Domain
		{
			get {return _invalidDomain;}
		}

		public override UbiDomain ThisDomain
		{
			get {return _invalidDomain;}
		}
	}
}
