/*
 * Builds an object through a reflected constructor. Each argument expression is evaluated in order
 * against the same context and target object, and the results are passed to
 * UbiReflect.Instantiate. The result domain is supplied by the caller rather than derived from the
 * constructor.
 */
using System.Reflection;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiJavaConstructorExpression : UbiExpression
	{
		public UbiJavaConstructorExpression (ConstructorInfo constructor, UbiExpression[] args, UbiDomain domain)
		{
			_constructor = constructor;
			Args = args;
			Domain = domain;
		}

		public override UbiDomain ThisDomain
		{
			// The arguments are not consulted, so this expression reports no this-domain even when
			// an argument has one.
			get {return null;}
		}

		public UbiExpression[] Args {get;}
		
		internal override System.Collections.Generic.IEnumerable<UbiExpression> GetSubExpressions ()
		{
			return Args;
		}

		private readonly ConstructorInfo _constructor;

		public override UbiDomain Domain { get; }

		protected internal override object GetValue (SbfContext context, object thisObj)
		{
			object[] args = new object [Args.Length];
			for (int i = 0; i < Args.Length; ++i)
			{
				args [i] = Args [i].GetValue (context, thisObj);
			}
			return UbiReflect.Instantiate (_constructor, args);
		}
		
		public override string Format (bool exact)
		{
			return _constructor.DeclaringType.FullName + ".NewInstance" + FormatArray (Args, exact);
		}

		public override bool PropagateOperation (UbiOperation operation, UbiOperationParameter parameter)
		{
			return ArrayPropagate (Args, operation, parameter);
		}
	}
}
