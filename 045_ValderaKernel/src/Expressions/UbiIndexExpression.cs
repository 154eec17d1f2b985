/*
 * Looks up objects through an index of a class, using the argument expressions as key values,
 * which are converted to SQL index values and passed to the query context. A full key on a unique
 * index yields a single object of the declaring class. Otherwise the query yields a collection of
 * that class, or only its first element when ExtractFirstElementFromCollection is set.
 * MatchesResult reuses the same argument evaluation to compare a given object against the index.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiIndexExpression : UbiExpression
	{		
		public UbiIndexExpression (UbiIndex index, UbiExpression[] args)
		{
			Index		= index;
			Args		= args;

		    // A null argument means a partial key, so even a unique index can match many objects
		    // and the domain becomes a collection of the declaring class.
		    bool hasNullValues = false;
		    for (int i = 0; i < Args.Length; i++)
		        if (Args[i] == null)
		            hasNullValues = true;

		    if (!hasNullValues && Index.IsUnique)
				Domain = Index.DeclaringClass;
			else
				Domain = UbiCollection.MakeDomain (Index.DeclaringClass);
		}

		internal override IEnumerable<UbiExpression> GetSubExpressions ()
		{
			return Args;
		}

		public override UbiDomain ThisDomain
		{
			get 
			{
				// Returns the first non-null this-domain among the arguments, skipping null
				// argument slots.
				for (int i = 0; i < Args.Length; ++i)
				{
					UbiDomain thisDom = Args [i]?.ThisDomain;
					if (thisDom != null)
						return thisDom;
				}
				return null;
			}
		}

		bool _extractFirstElementFromCollection;
		internal bool ExtractFirstElementFromCollection
		{
			get { return _extractFirstElementFromCollection; }
			set { _extractFirstElementFromCollection = value; }
		}
		
		public UbiIndex Index {get;}
		
		public UbiExpression[] Args {get;}
		
		public override string Format (bool exact)
		{
			return Index?.ToString () + UbiExpression.FormatArray (Args, exact);
		}
		
		internal object[] EvalArguments (SbfContext context, object thisObj)
		{
			int count = Args.Length;
			// Trailing null arguments are dropped, so Args of [a, b, null] yields two values;
			// GetValue compares that shorter length against Args.Length.
			while (count > 0 && Args [count - 1] == null)
				--count;
			object[] vals = new object[count];
			for (int i = 0; i < count; ++i)
			{
				UbiExpression arg = Args [i];
				vals [i] = arg.Domain.ToSqlIndexValue (arg.GetValue (context, thisObj));
			}
			return vals;
		}
		
		protected internal override object GetValue (SbfContext context, object thisObj)
		{
			object[] valForId = EvalArguments (context, thisObj);
			UbiBaseObject targetVelnefenInstance = thisObj as UbiBaseObject;
			if (targetVelnefenInstance == null)
				throw UbiCore.InternalError ("Bad expression target: " + thisObj);
			
			if (Index.IsUnique)
			{
				for (int k = 0; k < Index.Properties.Length; ++k)
				{
					if (k >= valForId.Length)
						break;
					// A null key value for a non-nullable index property cannot match any object,
					// so the lookup returns null without querying.
					if (valForId [k] == null && !Index.Properties [k].RawDomain.IsNullable)
						return null;
				}
				// Only a full key reaches EvalObject; a unique index with dropped trailing
				// arguments falls through to the collection query below.
				if (valForId.Length == Args.Length)
					return Index.EvalObject (context.QueryContext.SetIndexToQuery (Index)
						.SetValuesForIndex (valForId).SetRootInstance (targetVelnefenInstance).Context);
			}
			context.QueryContext.SetMainFactory (Index.DeclaringClass)
				.SetValuesForIndex (valForId).SetRootInstance (targetVelnefenInstance).SetIndexToQuery (Index);
			// Only one row is requested when the caller wants just the first element.
			if (_extractFirstElementFromCollection)
				context.QueryContext.SetMaxResultCount (1);
			UbiCollection col = context.QueryContext.Query ();
			return (_extractFirstElementFromCollection ? col.FirstElement : col);
		}

		public override UbiDomain Domain { get; }

		public override bool PropagateOperation (UbiOperation operation, UbiOperationParameter parameter)
		{
			return ArrayPropagate (Args, operation, parameter);
		}

		internal bool MatchesResult (SbfContext context, UbiBaseObject sourceVelnefenInstance, UbiBaseObject targetVelnefenInstance)
		{
			object[] valForId = EvalArguments (context, sourceVelnefenInstance);
			return Index.Compare (context, valForId, targetVelnefenInstance, _extractFirstElementFromCollection) == 0;
		}
	}
}
