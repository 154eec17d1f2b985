/*
 * Base class for statements: a statement's value domain is the void domain, it has no receiver
 * domain, and it already is a statement, so MakeStatement returns it unchanged.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiStatement.
	/// </summary>
	public abstract class UbiStatement : UbiExpression
	{
		/// <summary>
		/// Sentinel compared by reference: a statement that yields it produces no result, so an
		/// enclosing block goes on to the next statement.
		/// </summary>
		public static readonly object VoidValue = new object();
		
		public override UbiDomain Domain
		{
			get
			{
				return UbiCSharpObject.VoidDomain;	
			}
		}
		
		public override UbiDomain ThisDomain
		{
			get
			{
				return null;
			}
		}

		public override UbiExpression MakeStatement()
        {
			return this;
		}
	}
}
