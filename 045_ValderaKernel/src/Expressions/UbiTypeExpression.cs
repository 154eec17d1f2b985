/*
 * Holds a domain as an expression. TypeConstant and GetValue both return that domain object. The
 * value domain is the one for the UbiClass type, and there is no receiver domain. Format writes
 * the held domain's name.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Expression that holds an object domain (static or instance)
	/// </summary>
	public class UbiTypeExpression : UbiExpression
	{
	    private readonly UbiDomain _type;
		public UbiTypeExpression(UbiDomain type)
		{
			_type = type;
		}
		
		public override UbiDomain TypeConstant {
			get {return _type;}
		}
		
		public override UbiDomain Domain {
			get {return UbiDomain.ForType(typeof(UbiClass));}
		}

		public override UbiDomain ThisDomain {
			get {return null;}
		}

		protected internal override object GetValue(SbfContext context, object thisObj) {
			return _type;
		}

		public override string Format(bool exact)
		{
			return _type.Name;
		}
	}
}
